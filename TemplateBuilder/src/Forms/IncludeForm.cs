/*
 * Lets the user pick one file, inserts an include directive for it into the document through
 * WordManager, then closes. Choosing a file stores its path and enables Add; Add checks the path
 * before inserting.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DocsGen.Services;
using TemplateBuilder.Model.Entities.GeneralObjects.GeneralObjectDirectives;

namespace TemplateBuilder.Forms
{
    public class IncludeForm : Form
    {
        #region Attributes
        private Dialogs _dialogs;
        /// <summary>
        /// Full path from the last chooser call; it stays null until ChooseFileButton_Click runs.
        /// </summary>
        private string _filePath;
        #endregion

        private IContainer components = null;
        private Button addIncludeButton;
        private Button stornoIncludeButton;
        private Button chooseFileButton;
        private Label chooseFileLabel;
        private GroupBox groupBox1;

        public IncludeForm()
        {
            _dialogs = Globals.ThisAddIn.Dialogs;
            InitializeComponent();
        }

        private void StornoIncludeButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void ChooseFileButton_Click(object sender, EventArgs e)
        {
            _filePath = _dialogs.IncludeFileChooseDialog();
            string fileName = Path.GetFileName(_filePath);
            chooseFileLabel.Text = fileName;
            addIncludeButton.Enabled = true;
        }

        private void AddIncludeButton_Click(object sender, EventArgs e)
        {
            // A null path means no file has been chosen; the dialog then stays open after the
            // error so the user can choose one.
            if (_filePath != null)
            {
                PrintIncludeMark();
                Close();
            }
            else
            {
                MessageBox.Show("Include file path not specified. Specify the path and try it again.",
                    "Error: Path not specified",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error
                );
            }
        }
        private void PrintIncludeMark()
        {
            // The directive is built from the full path, not the file name shown in the label, and
            // its string form is what gets inserted as the mark.
            WordManager.InsertMark(new GeneralObjectIncludeDirective(_filePath).ToString());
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
            this.addIncludeButton = new Button();
            this.stornoIncludeButton = new Button();
            this.chooseFileButton = new Button();
            this.chooseFileLabel = new Label();
            this.groupBox1 = new GroupBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // addIncludeButton
            // 
            this.addIncludeButton.Enabled = false;
            this.addIncludeButton.Location = new Point(134, 90);
            this.addIncludeButton.Name = "addIncludeButton";
            this.addIncludeButton.Size = new Size(75, 23);
            this.addIncludeButton.TabIndex = 0;
            this.addIncludeButton.Text = "Add";
            this.addIncludeButton.UseVisualStyleBackColor = true;
            this.addIncludeButton.Click += new EventHandler(this.AddIncludeButton_Click);
            // 
            // stornoIncludeButton
            // 
            this.stornoIncludeButton.Location = new Point(215, 90);
            this.stornoIncludeButton.Name = "stornoIncludeButton";
            this.stornoIncludeButton.Size = new Size(75, 23);
            this.stornoIncludeButton.TabIndex = 1;
            this.stornoIncludeButton.Text = "Storno";
            this.stornoIncludeButton.UseVisualStyleBackColor = true;
            this.stornoIncludeButton.Click += new EventHandler(this.StornoIncludeButton_Click);
            // 
            // chooseFileButton
            // 
            this.chooseFileButton.Location = new Point(6, 19);
            this.chooseFileButton.Name = "chooseFileButton";
            this.chooseFileButton.Size = new Size(86, 23);
            this.chooseFileButton.TabIndex = 2;
            this.chooseFileButton.Text = "Choose File";
            this.chooseFileButton.UseVisualStyleBackColor = true;
            this.chooseFileButton.Click += new EventHandler(this.ChooseFileButton_Click);
            // 
            // chooseFileLabel
            // 
            this.chooseFileLabel.Location = new Point(98, 16);
            this.chooseFileLabel.Name = "chooseFileLabel";
            this.chooseFileLabel.Size = new Size(174, 27);
            this.chooseFileLabel.TabIndex = 3;
            this.chooseFileLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chooseFileButton);
            this.groupBox1.Controls.Add(this.chooseFileLabel);
            this.groupBox1.Location = new Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(278, 54);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "File to Include";
            // 
            // IncludeForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(302, 125);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.stornoIncludeButton);
            this.Controls.Add(this.addIncludeButton);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "IncludeForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Insert Include Directive";
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
