namespace TemplateBuilder.Forms
{
    partial class WaitingForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.waitProgressBar = new System.Windows.Forms.ProgressBar();
            this.waitLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // waitProgressBar
            // 
            this.waitProgressBar.Location = new System.Drawing.Point(44, 54);
            this.waitProgressBar.MarqueeAnimationSpeed = 10;
            this.waitProgressBar.Name = "waitProgressBar";
            this.waitProgressBar.Size = new System.Drawing.Size(214, 22);
            this.waitProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.waitProgressBar.TabIndex = 0;
            // 
            // waitLabel
            // 
            this.waitLabel.AutoSize = true;
            this.waitLabel.Location = new System.Drawing.Point(61, 22);
            this.waitLabel.Name = "waitLabel";
            this.waitLabel.Size = new System.Drawing.Size(178, 13);
            this.waitLabel.TabIndex = 1;
            this.waitLabel.Text = "Generating document. Please wait...";
            // 
            // WaitingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(302, 102);
            this.Controls.Add(this.waitLabel);
            this.Controls.Add(this.waitProgressBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "WaitingForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Please wait...";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ProgressBar waitProgressBar;
        private System.Windows.Forms.Label waitLabel;
    }
}
