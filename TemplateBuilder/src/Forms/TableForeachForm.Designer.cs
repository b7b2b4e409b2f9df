namespace TemplateBuilder.Forms
{
    partial class TableForeachForm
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
            this.addColumnButton = new System.Windows.Forms.Button();
            this.removeColumnButton = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.valueLabel = new System.Windows.Forms.Label();
            this.rowNumberLabel = new System.Windows.Forms.Label();
            this.tableTextBox2 = new System.Windows.Forms.TextBox();
            this.tableComboBox1 = new System.Windows.Forms.ComboBox();
            this.tableComboBox2 = new System.Windows.Forms.ComboBox();
            this.headerLabel = new System.Windows.Forms.Label();
            this.tableTextBox1 = new System.Windows.Forms.TextBox();
            this.no1Label = new System.Windows.Forms.Label();
            this.no2Label = new System.Windows.Forms.Label();
            this.no3Label = new System.Windows.Forms.Label();
            this.tableTextBox3 = new System.Windows.Forms.TextBox();
            this.tableComboBox3 = new System.Windows.Forms.ComboBox();
            this.tableDesignGroupBox = new System.Windows.Forms.GroupBox();
            this.stornoButton = new System.Windows.Forms.Button();
            this.addButton = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableDesignGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // addColumnButton
            // 
            this.addColumnButton.Location = new System.Drawing.Point(6, 19);
            this.addColumnButton.Name = "addColumnButton";
            this.addColumnButton.Size = new System.Drawing.Size(111, 23);
            this.addColumnButton.TabIndex = 1;
            this.addColumnButton.Text = "Add Column";
            this.addColumnButton.UseVisualStyleBackColor = true;
            this.addColumnButton.Click += new System.EventHandler(this.AddColumnButton_Click);
            // 
            // removeColumnButton
            // 
            this.removeColumnButton.Location = new System.Drawing.Point(123, 19);
            this.removeColumnButton.Name = "removeColumnButton";
            this.removeColumnButton.Size = new System.Drawing.Size(111, 23);
            this.removeColumnButton.TabIndex = 2;
            this.removeColumnButton.Text = "Remove Column";
            this.removeColumnButton.UseVisualStyleBackColor = true;
            this.removeColumnButton.Click += new System.EventHandler(this.RemoveColumnButton_Click);
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.tableLayoutPanel1);
            this.panel1.Location = new System.Drawing.Point(6, 58);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(531, 118);
            this.panel1.TabIndex = 3;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoScrollMargin = new System.Drawing.Size(5, 5);
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.InsetDouble;
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.valueLabel, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.rowNumberLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableTextBox2, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableComboBox1, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.tableComboBox2, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.headerLabel, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableTextBox1, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.no1Label, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.no2Label, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.no3Label, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableTextBox3, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableComboBox3, 3, 2);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(481, 99);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // valueLabel
            // 
            this.valueLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.valueLabel.Location = new System.Drawing.Point(6, 67);
            this.valueLabel.Name = "valueLabel";
            this.valueLabel.Size = new System.Drawing.Size(79, 29);
            this.valueLabel.TabIndex = 14;
            this.valueLabel.Text = "Value";
            this.valueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rowNumberLabel
            // 
            this.rowNumberLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rowNumberLabel.Location = new System.Drawing.Point(6, 3);
            this.rowNumberLabel.Name = "rowNumberLabel";
            this.rowNumberLabel.Size = new System.Drawing.Size(79, 29);
            this.rowNumberLabel.TabIndex = 8;
            this.rowNumberLabel.Text = "Row Number";
            this.rowNumberLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableTextBox2
            // 
            this.tableTextBox2.AcceptsReturn = true;
            this.tableTextBox2.AllowDrop = true;
            this.tableTextBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableTextBox2.Location = new System.Drawing.Point(224, 38);
            this.tableTextBox2.Name = "tableTextBox2";
            this.tableTextBox2.Size = new System.Drawing.Size(121, 20);
            this.tableTextBox2.TabIndex = 2;
            // 
            // tableComboBox1
            // 
            this.tableComboBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableComboBox1.FormattingEnabled = true;
            this.tableComboBox1.Location = new System.Drawing.Point(94, 70);
            this.tableComboBox1.Name = "tableComboBox1";
            this.tableComboBox1.Size = new System.Drawing.Size(121, 21);
            this.tableComboBox1.TabIndex = 4;
            // 
            // tableComboBox2
            // 
            this.tableComboBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableComboBox2.FormattingEnabled = true;
            this.tableComboBox2.Location = new System.Drawing.Point(224, 70);
            this.tableComboBox2.Name = "tableComboBox2";
            this.tableComboBox2.Size = new System.Drawing.Size(121, 21);
            this.tableComboBox2.TabIndex = 5;
            // 
            // headerLabel
            // 
            this.headerLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.headerLabel.Location = new System.Drawing.Point(6, 35);
            this.headerLabel.Name = "headerLabel";
            this.headerLabel.Size = new System.Drawing.Size(79, 29);
            this.headerLabel.TabIndex = 6;
            this.headerLabel.Text = "Header";
            this.headerLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableTextBox1
            // 
            this.tableTextBox1.AcceptsReturn = true;
            this.tableTextBox1.AllowDrop = true;
            this.tableTextBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableTextBox1.Location = new System.Drawing.Point(94, 38);
            this.tableTextBox1.Name = "tableTextBox1";
            this.tableTextBox1.Size = new System.Drawing.Size(121, 20);
            this.tableTextBox1.TabIndex = 1;
            // 
            // no1Label
            // 
            this.no1Label.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.no1Label.Location = new System.Drawing.Point(94, 3);
            this.no1Label.Name = "no1Label";
            this.no1Label.Size = new System.Drawing.Size(121, 29);
            this.no1Label.TabIndex = 9;
            this.no1Label.Text = "1";
            this.no1Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // no2Label
            // 
            this.no2Label.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.no2Label.Location = new System.Drawing.Point(224, 3);
            this.no2Label.Name = "no2Label";
            this.no2Label.Size = new System.Drawing.Size(121, 29);
            this.no2Label.TabIndex = 10;
            this.no2Label.Text = "2";
            this.no2Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // no3Label
            // 
            this.no3Label.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.no3Label.Location = new System.Drawing.Point(354, 3);
            this.no3Label.Name = "no3Label";
            this.no3Label.Size = new System.Drawing.Size(121, 29);
            this.no3Label.TabIndex = 11;
            this.no3Label.Text = "3";
            this.no3Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableTextBox3
            // 
            this.tableTextBox3.AcceptsReturn = true;
            this.tableTextBox3.AllowDrop = true;
            this.tableTextBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableTextBox3.Location = new System.Drawing.Point(354, 38);
            this.tableTextBox3.Name = "tableTextBox3";
            this.tableTextBox3.Size = new System.Drawing.Size(121, 20);
            this.tableTextBox3.TabIndex = 12;
            // 
            // tableComboBox3
            // 
            this.tableComboBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableComboBox3.FormattingEnabled = true;
            this.tableComboBox3.Location = new System.Drawing.Point(354, 70);
            this.tableComboBox3.Name = "tableComboBox3";
            this.tableComboBox3.Size = new System.Drawing.Size(121, 21);
            this.tableComboBox3.TabIndex = 13;
            // 
            // tableDesignGroupBox
            // 
            this.tableDesignGroupBox.Controls.Add(this.addColumnButton);
            this.tableDesignGroupBox.Controls.Add(this.panel1);
            this.tableDesignGroupBox.Controls.Add(this.removeColumnButton);
            this.tableDesignGroupBox.Location = new System.Drawing.Point(12, 12);
            this.tableDesignGroupBox.Name = "tableDesignGroupBox";
            this.tableDesignGroupBox.Size = new System.Drawing.Size(546, 187);
            this.tableDesignGroupBox.TabIndex = 4;
            this.tableDesignGroupBox.TabStop = false;
            this.tableDesignGroupBox.Text = "Table Design";
            // 
            // stornoButton
            // 
            this.stornoButton.Location = new System.Drawing.Point(483, 214);
            this.stornoButton.Name = "stornoButton";
            this.stornoButton.Size = new System.Drawing.Size(75, 23);
            this.stornoButton.TabIndex = 5;
            this.stornoButton.Text = "Storno";
            this.stornoButton.UseVisualStyleBackColor = true;
            this.stornoButton.Click += new System.EventHandler(this.StornoButton_Click);
            // 
            // addButton
            // 
            this.addButton.Location = new System.Drawing.Point(402, 214);
            this.addButton.Name = "addButton";
            this.addButton.Size = new System.Drawing.Size(75, 23);
            this.addButton.TabIndex = 6;
            this.addButton.Text = "Add";
            this.addButton.UseVisualStyleBackColor = true;
            this.addButton.Click += new System.EventHandler(this.AddButton_Click);
            // 
            // TableForeachForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(570, 250);
            this.Controls.Add(this.addButton);
            this.Controls.Add(this.stornoButton);
            this.Controls.Add(this.tableDesignGroupBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "TableForeachForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Create Table Foreach";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableDesignGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button addColumnButton;
        private System.Windows.Forms.Button removeColumnButton;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label valueLabel;
        private System.Windows.Forms.Label rowNumberLabel;
        private System.Windows.Forms.TextBox tableTextBox2;
        private System.Windows.Forms.ComboBox tableComboBox1;
        private System.Windows.Forms.ComboBox tableComboBox2;
        private System.Windows.Forms.Label headerLabel;
        private System.Windows.Forms.TextBox tableTextBox1;
        private System.Windows.Forms.Label no1Label;
        private System.Windows.Forms.Label no2Label;
        private System.Windows.Forms.Label no3Label;
        private System.Windows.Forms.TextBox tableTextBox3;
        private System.Windows.Forms.ComboBox tableComboBox3;
        private System.Windows.Forms.GroupBox tableDesignGroupBox;
        private System.Windows.Forms.Button stornoButton;
        private System.Windows.Forms.Button addButton;
    }
}
