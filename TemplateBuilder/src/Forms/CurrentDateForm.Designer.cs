namespace TemplateBuilder.Forms
{
    partial class CurrentDateForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button addCurrentDateButton;
        private System.Windows.Forms.Button stornoCurrentDateButton;
        private System.Windows.Forms.CheckBox formatCurrentDateCheckBox;
        private System.Windows.Forms.TextBox formatCurrentDateTextBox;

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
            this.addCurrentDateButton = new System.Windows.Forms.Button();
            this.stornoCurrentDateButton = new System.Windows.Forms.Button();
            this.formatCurrentDateCheckBox = new System.Windows.Forms.CheckBox();
            this.formatCurrentDateTextBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // addCurrentDateButton
            // 
            this.addCurrentDateButton.Location = new System.Drawing.Point(134, 90);
            this.addCurrentDateButton.Name = "addCurrentDateButton";
            this.addCurrentDateButton.Size = new System.Drawing.Size(75, 23);
            this.addCurrentDateButton.TabIndex = 0;
            this.addCurrentDateButton.Text = "Add";
            this.addCurrentDateButton.UseVisualStyleBackColor = true;
            this.addCurrentDateButton.Click += new System.EventHandler(this.AddCurrentDateButton_Click);
            // 
            // stornoCurrentDateButton
            // 
            this.stornoCurrentDateButton.Location = new System.Drawing.Point(215, 90);
            this.stornoCurrentDateButton.Name = "stornoCurrentDateButton";
            this.stornoCurrentDateButton.Size = new System.Drawing.Size(75, 23);
            this.stornoCurrentDateButton.TabIndex = 1;
            this.stornoCurrentDateButton.Text = "Storno";
            this.stornoCurrentDateButton.UseVisualStyleBackColor = true;
            this.stornoCurrentDateButton.Click += new System.EventHandler(this.StornoCurrentDateButton_Click);
            // 
            // formatCurrentDateCheckBox
            // 
            this.formatCurrentDateCheckBox.Location = new System.Drawing.Point(12, 22);
            this.formatCurrentDateCheckBox.Name = "formatCurrentDateCheckBox";
            this.formatCurrentDateCheckBox.Size = new System.Drawing.Size(86, 20);
            this.formatCurrentDateCheckBox.TabIndex = 2;
            this.formatCurrentDateCheckBox.Text = "Format Date";
            this.formatCurrentDateCheckBox.UseVisualStyleBackColor = true;
            this.formatCurrentDateCheckBox.CheckedChanged += new System.EventHandler(this.FormatCurrentDateCheckBox_CheckedChanged);
            // 
            // formatCurrentDateTextBox
            // 
            this.formatCurrentDateTextBox.Enabled = false;
            this.formatCurrentDateTextBox.Location = new System.Drawing.Point(104, 20);
            this.formatCurrentDateTextBox.Name = "formatCurrentDateTextBox";
            this.formatCurrentDateTextBox.Size = new System.Drawing.Size(184, 20);
            this.formatCurrentDateTextBox.TabIndex = 3;
            // 
            // CurrentDateForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(302, 125);
            this.Controls.Add(this.formatCurrentDateTextBox);
            this.Controls.Add(this.formatCurrentDateCheckBox);
            this.Controls.Add(this.stornoCurrentDateButton);
            this.Controls.Add(this.addCurrentDateButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "CurrentDateForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Insert Current Date Method";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
