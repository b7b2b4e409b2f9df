/*
 * Side panel listing template syntax errors: each distinct message becomes one label row in a
 * one-column table, and a status icon and text switch between error and no-error states. The
 * Errors set mirrors the rows and blocks duplicate messages; RemoveErrors resets both to the empty
 * state.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using TemplateBuilder.Model.Utils;
using System.Drawing;

namespace TemplateBuilder.Forms
{
    public partial class ErrorTaskPane : UserControl
    {
        Image OkImage { get; set; }
        Image ErrorImage { get; set; }
        /// <summary>
        /// Holds every message shown, so the same error reported by repeated refreshes appears
        /// once.
        /// </summary>
        HashSet<string> Errors { get; set; }

        public ErrorTaskPane()
        {
            InitializeComponent();
            InitializeCustomComponent();
        }

        public void InitializeCustomComponent()
        {
            OkImage = ImageConvertor.Convert(
                Globals.ThisAddIn.Application.CommandBars.GetImageMso("MenuAcceptInvitation", 16, 16));
            ErrorImage = ImageConvertor.Convert(
                Globals.ThisAddIn.Application.CommandBars.GetImageMso("MenuDeclineInvitation", 16, 16));
            this.tableLayoutPanel1.CellBorderStyle = TableLayoutPanelCellBorderStyle.None;
            this.Errors = new HashSet<string>();
            // Also removes the designer's placeholder label in row 0, since RowCount is 1 at this
            // point.
            this.RemoveErrors();  // set to initial state
        }


        public void AddError(string errorMessage)
        {
            if (ContainsError(errorMessage))
            {
                return;
            }

            statusImage.Image = ErrorImage;
            statusLbl.Text = "Errors";

            // The new row's index is the old count: with an empty table the first error goes to
            // row 0 and RowCount becomes 1.
            int rowCount = this.tableLayoutPanel1.RowCount;
            this.tableLayoutPanel1.RowCount += 1;
            this.tableLayoutPanel1.RowStyles.Insert(rowCount, new RowStyle(SizeType.Absolute, 20f));

            this.tableLayoutPanel1.Controls.Add(
                new Label()
                {
                    Size = new Size(929, 30),
                    TextAlign = ContentAlignment.MiddleLeft,
                    Text = errorMessage
                }, 0, rowCount
            );
            this.Errors.Add(errorMessage);
        }

        private bool ContainsError(string errorMessage)
        {
            if (this.Errors != null && this.Errors.Count > 0)
            {
                if (this.Errors.Contains(errorMessage))
                {
                    return true;
                }
            }
            return false;
        }

        public void RemoveErrors()
        {
            statusImage.Image = OkImage;
            statusLbl.Text = "No Errors";
            // Removes and disposes the label in each row before the row count is reset.
            for (int inx = 0; inx < this.tableLayoutPanel1.RowCount; inx++)
            {
                Control control = tableLayoutPanel1.GetControlFromPosition(0, inx);
                tableLayoutPanel1.Controls.Remove(control);
                control?.Dispose();
            }
            // Resets rows so the next AddError starts again at row 0.
            this.tableLayoutPanel1.RowCount = 0;
            if (this.Errors != null)
            {
                this.Errors.Clear();
            }
        }
    }
}
