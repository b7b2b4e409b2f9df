namespace TemplateBuilder.Forms
{
    partial class ErrorTaskPane
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.statusLbl = new System.Windows.Forms.Label();
            this.errorsGroupBox = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.statusImage = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.errorsGroupBox.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusImage)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.557377F));
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(953, 19);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(947, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "label1";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // statusLbl
            // 
            this.statusLbl.Location = new System.Drawing.Point(35, 12);
            this.statusLbl.Margin = new System.Windows.Forms.Padding(3, 12, 12, 12);
            this.statusLbl.Name = "statusLbl";
            this.statusLbl.Size = new System.Drawing.Size(100, 22);
            this.statusLbl.TabIndex = 4;
            this.statusLbl.Text = "No Errors";
            this.statusLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // errorsGroupBox
            // 
            this.errorsGroupBox.Controls.Add(this.panel1);
            this.errorsGroupBox.Location = new System.Drawing.Point(16, 41);
            this.errorsGroupBox.Name = "errorsGroupBox";
            this.errorsGroupBox.Size = new System.Drawing.Size(977, 111);
            this.errorsGroupBox.TabIndex = 5;
            this.errorsGroupBox.TabStop = false;
            this.errorsGroupBox.Text = "Errors";
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.tableLayoutPanel1);
            this.panel1.Location = new System.Drawing.Point(6, 19);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(965, 79);
            this.panel1.TabIndex = 1;
            // 
            // statusImage
            // 
            this.statusImage.Location = new System.Drawing.Point(16, 15);
            this.statusImage.Margin = new System.Windows.Forms.Padding(12, 3, 0, 3);
            this.statusImage.Name = "statusImage";
            this.statusImage.Size = new System.Drawing.Size(16, 16);
            this.statusImage.TabIndex = 3;
            this.statusImage.TabStop = false;
            // 
            // ErrorTaskPane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.errorsGroupBox);
            this.Controls.Add(this.statusLbl);
            this.Controls.Add(this.statusImage);
            this.Name = "ErrorTaskPane";
            this.Size = new System.Drawing.Size(1006, 164);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.errorsGroupBox.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusImage)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label statusLbl;
        private System.Windows.Forms.GroupBox errorsGroupBox;
        private System.Windows.Forms.PictureBox statusImage;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
    }
}
