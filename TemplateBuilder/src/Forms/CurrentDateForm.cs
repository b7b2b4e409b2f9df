/*
 * Dialog that inserts a current-date mark. When the check box is ticked, the text box's format
 * string is passed to GeneralObjectCurrentDateMethod; otherwise the parameterless form is used.
 * The resulting text goes to WordManager.InsertMark.
 */
using DocsGen.Services;
using System;
using System.Windows.Forms;
using TemplateBuilder.Model.Entities.GeneralObjects.GeneralObjectMethods;
using TemplateBuilder.Model.Entities.NodeObjects.Methods;

namespace TemplateBuilder.Forms
{
    public partial class CurrentDateForm : Form
    {
        public CurrentDateForm()
        {
            InitializeComponent();
        }

        private void StornoCurrentDateButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void AddCurrentDateButton_Click(object sender, EventArgs e)
        {
            PrintCurrentDateMark();
        }

        private void PrintCurrentDateMark()
        {
            try
            {
                GeneralObjectCurrentDateMethod method;
                // If the box is ticked but the text box is empty, the empty string yields the
                // plain mark with no formatDate call.
                if (this.formatCurrentDateCheckBox.Checked)
                    method = new GeneralObjectCurrentDateMethod(this.formatCurrentDateTextBox.Text);
                else
                    method = new GeneralObjectCurrentDateMethod();
                // The format is checked only when ToString builds the mark. A rejected format
                // throws here, before InsertMark, so nothing is inserted and the dialog stays
                // open.
                WordManager.InsertMark(method.ToString());
                this.Close();
            }
            catch (Exception exception)
            {
                MessageBox.Show("Adding Format Date method failed.\nError:\n" + exception.Message, "Error: Format Date method", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void FormatCurrentDateCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Assumes the handler is wired only to a CheckBox.
            if ((sender as CheckBox).Checked)
                this.formatCurrentDateTextBox.Enabled = true;
            else
                this.formatCurrentDateTextBox.Enabled = false;
        }
    }
}
