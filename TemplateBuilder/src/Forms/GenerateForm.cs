/*
 * Collects a data file path and an output path, then builds a document from the Word document that
 * was active when the dialog opened. The work runs on a BackgroundWorker while a WaitingForm is
 * shown. Each chooser click stores a path and sets its flag, and Generate is enabled once both
 * flags are set. Generate disables the dialog and starts the worker, which drives the
 * DocumentManager singleton and reports the result in a message box. The completion handler then
 * closes both windows.
 */
using GenLib.Document;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace TemplateBuilder.Forms
{
    public class GenerateForm : Form
    {
        #region Attributes
        private Dialogs _dialogs;
        private Microsoft.Office.Interop.Word.Document _currentTemplate;
        private string _dataFilePath;
        private string _generatedDocFilePath;
        private bool _isDataFilePathChosen;
        private bool _isGeneratedDocFilePathChosen;
        /// <summary>
        /// True only after both chooser handlers have run at least once; it reads the flags, not
        /// the path strings.
        /// </summary>
        private bool IsPathChosen
        {
            get
            {
                if (_isDataFilePathChosen && _isGeneratedDocFilePathChosen)
                    return true;
                else
                    return false;
            }
        }
        private BackgroundWorker _generateDocumentBW;
        private WaitingForm _waitingForm;
        #endregion

        private IContainer components = null;
        private Button stornoGenerateButton;
        private Button generateButton;
        private GroupBox dataFileGroupBox;
        private GroupBox outputGroupBox;
        private Button chooseDataFileButton;
        private Button chooseOutputButton;
        private Label chooseDataFileLabel;
        private Label chooseOutputLabel;

        public GenerateForm()
        {
            _dialogs = Globals.ThisAddIn.Dialogs;
            // Captured once here, so generation uses the document that was active when the dialog
            // was created, even if the user switches documents later.
            _currentTemplate = Globals.ThisAddIn.Application.ActiveDocument;

            _generateDocumentBW = new BackgroundWorker();
            
            InitializeComponent();

            // DoWork runs on a worker thread; RunWorkerCompleted comes back on the UI thread that
            // called RunWorkerAsync.
            _generateDocumentBW.DoWork += DoWork_GenerateDocument;
            _generateDocumentBW.RunWorkerCompleted += RunWorkerCompleted_GenerateDocument;
        }

        private void StornoGenerateButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void ChooseDataFileButton_Click(object sender, EventArgs e)
        {
            _dataFilePath = _dialogs.DataFileChooseDialog();
            string fileName = Path.GetFileName(_dataFilePath);
            chooseDataFileLabel.Text = fileName;
            _isDataFilePathChosen = true;
            if (IsPathChosen)
                generateButton.Enabled = true;
        }

        private void ChooseOutputButton_Click(object sender, EventArgs e)
        {
            _generatedDocFilePath = _dialogs.GeneratedDocSaveDialog();
            string fileName = Path.GetFileName(_generatedDocFilePath);
            chooseOutputLabel.Text = fileName;
            _isGeneratedDocFilePathChosen = true;
            if (IsPathChosen)
                generateButton.Enabled = true;
        }

        private void GenerateButton_Click(object sender, EventArgs e)
        {
            // Disabling the dialog blocks a second click while the worker is busy, which would
            // make RunWorkerAsync throw InvalidOperationException.
            Enabled = false;

            if (IsPathChosen)
            {
                _waitingForm = new WaitingForm();
                _waitingForm.Show();

                _generateDocumentBW.RunWorkerAsync();
            }
            else
            {
                MessageBox.Show("Path(s) are not specified. Specify the path(s) and try it again.",
                    "Error: Path(s) not specified",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error
                );
                Enabled = true;
            }
        }

        private void DoWork_GenerateDocument(object sender, DoWorkEventArgs e)
        {
            DocumentManager docManager = DocumentManager.Instance;
            // Sets the UI culture only for this worker thread, so culture-dependent resources
            // looked up here, such as framework exception messages, come out in English.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
            try
            {
                // The steps run in this fixed order: load the template, preprocess it, create the
                // output file, fill it from the data file, then close.
                docManager.LoadTempTemplate(_currentTemplate);
                docManager.Preprocess();
                docManager.CreateDocument(_generatedDocFilePath);
                docManager.GenerateDocument(_dataFilePath);
                docManager.Close();

                MessageBox.Show("Document generation successfull.",
                    "Information: Document Generation",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information
                );
            }
            catch (Exception ex)
            {
                // Close is also called when a step throws; the catch shows ex.Message instead of
                // rethrowing it.
                docManager.Close();

                MessageBox.Show($"Document generation failed. Generated document is possibly invalid.\nError:\n{ex.Message}",
                    "Error: Document Generation",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error
                );
            }

            try
            {
                // Kept in its own try, so a failure here only adds a warning and does not replace
                // the result message already shown.
                docManager.CloseWordProcesses();
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Unable to close MS Word processes: {ex.Message}",
                    "Warning: Template Builder",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning
                );
            }
        }

        private void RunWorkerCompleted_GenerateDocument(object sender, RunWorkerCompletedEventArgs e)
        {
            // Raised once DoWork returns, which is after its message boxes are dismissed, because
            // MessageBox.Show blocks the worker thread until then.
            _waitingForm.Close();
            Enabled = true;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.stornoGenerateButton = new Button();
            this.generateButton = new Button();
            this.dataFileGroupBox = new GroupBox();
            this.chooseDataFileLabel = new Label();
            this.chooseDataFileButton = new Button();
            this.outputGroupBox = new GroupBox();
            this.chooseOutputLabel = new Label();
            this.chooseOutputButton = new Button();
            this.dataFileGroupBox.SuspendLayout();
            this.outputGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // stornoGenerateButton
            // 
            this.stornoGenerateButton.Location = new Point(215, 142);
            this.stornoGenerateButton.Name = "stornoGenerateButton";
            this.stornoGenerateButton.Size = new Size(75, 23);
            this.stornoGenerateButton.TabIndex = 0;
            this.stornoGenerateButton.Text = "Storno";
            this.stornoGenerateButton.UseVisualStyleBackColor = true;
            this.stornoGenerateButton.Click += new EventHandler(this.StornoGenerateButton_Click);
            // 
            // generateButton
            // 
            this.generateButton.Enabled = false;
            this.generateButton.Location = new Point(134, 142);
            this.generateButton.Name = "generateButton";
            this.generateButton.Size = new Size(75, 23);
            this.generateButton.TabIndex = 1;
            this.generateButton.Text = "Generate";
            this.generateButton.UseVisualStyleBackColor = true;
            this.generateButton.Click += new EventHandler(this.GenerateButton_Click);
            // 
            // dataFileGroupBox
            // 
            this.dataFileGroupBox.Controls.Add(this.chooseDataFileLabel);
            this.dataFileGroupBox.Controls.Add(this.chooseDataFileButton);
            this.dataFileGroupBox.Location = new Point(12, 12);
            this.dataFileGroupBox.Name = "dataFileGroupBox";
            this.dataFileGroupBox.Size = new Size(278, 54);
            this.dataFileGroupBox.TabIndex = 2;
            this.dataFileGroupBox.TabStop = false;
            this.dataFileGroupBox.Text = "Data File";
            // 
            // chooseDataFileLabel
            // 
            this.chooseDataFileLabel.Location = new Point(98, 16);
            this.chooseDataFileLabel.Name = "chooseDataFileLabel";
            this.chooseDataFileLabel.Size = new Size(174, 27);
            this.chooseDataFileLabel.TabIndex = 4;
            this.chooseDataFileLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // chooseDataFileButton
            // 
            this.chooseDataFileButton.Location = new Point(6, 19);
            this.chooseDataFileButton.Name = "chooseDataFileButton";
            this.chooseDataFileButton.Size = new Size(86, 23);
            this.chooseDataFileButton.TabIndex = 3;
            this.chooseDataFileButton.Text = "Choose File";
            this.chooseDataFileButton.UseVisualStyleBackColor = true;
            this.chooseDataFileButton.Click += new EventHandler(this.ChooseDataFileButton_Click);
            // 
            // outputGroupBox
            // 
            this.outputGroupBox.Controls.Add(this.chooseOutputLabel);
            this.outputGroupBox.Controls.Add(this.chooseOutputButton);
            this.outputGroupBox.Location = new Point(12, 72);
            this.outputGroupBox.Name = "outputGroupBox";
            this.outputGroupBox.Size = new Size(278, 54);
            this.outputGroupBox.TabIndex = 3;
            this.outputGroupBox.TabStop = false;
            this.outputGroupBox.Text = "Output Document";
            // 
            // chooseOutputLabel
            // 
            this.chooseOutputLabel.Location = new Point(98, 16);
            this.chooseOutputLabel.Name = "chooseOutputLabel";
            this.chooseOutputLabel.Size = new Size(174, 27);
            this.chooseOutputLabel.TabIndex = 5;
            this.chooseOutputLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // chooseOutputButton
            // 
            this.chooseOutputButton.Location = new Point(6, 19);
            this.chooseOutputButton.Name = "chooseOutputButton";
            this.chooseOutputButton.Size = new Size(86, 23);
            this.chooseOutputButton.TabIndex = 4;
            this.chooseOutputButton.Text = "Choose File";
            this.chooseOutputButton.UseVisualStyleBackColor = true;
            this.chooseOutputButton.Click += new EventHandler(this.ChooseOutputButton_Click);
            // 
            // GenerateForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(302, 177);
            this.Controls.Add(this.outputGroupBox);
            this.Controls.Add(this.dataFileGroupBox);
            this.Controls.Add(this.generateButton);
            this.Controls.Add(this.stornoGenerateButton);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "GenerateForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Generate Document";
            this.dataFileGroupBox.ResumeLayout(false);
            this.outputGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
