/*
 * Wraps the file dialogs the program uses. The three open dialogs differ only in filter and title
 * and share FileChooseDialog. A separate save dialog handles the generated document. Every method
 * returns the chosen path, or null when the user cancels; the save dialog also returns null when
 * the file cannot be opened.
 */
using System;
using System.Windows.Forms;

namespace TemplateBuilder.Forms
{
    public class Dialogs
    {
        public string MetadataFileChooseDialog()
        {
            string filter = "JSON|*.json";
            string title = "Select a metadata JSON file";
            return FileChooseDialog(filter, title);
        }

        public string DataFileChooseDialog()
        {
            string filter = "JSON|*.json";
            string title = "Select a data JSON file";
            return FileChooseDialog(filter, title);
        }

        public string IncludeFileChooseDialog()
        {
            string filter = "DOCX|*.docx|DOC|*.doc";
            string title = "Select a Word document to include";
            return FileChooseDialog(filter, title);
        }

        /// <summary>
        /// Only an OK result returns the path; cancelling or closing gives null, so callers must
        /// check for null.
        /// </summary>
        private string FileChooseDialog(string filter, string title)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = filter;
            openFileDialog.Title = title;

            if (openFileDialog.ShowDialog() == DialogResult.OK)
                return openFileDialog.FileName;

            return null;
        }

        public string GeneratedDocSaveDialog()
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Title = "Save generated Word document";

            // Filter entries are label|pattern pairs. DefaultExt adds .docx when the typed name
            // has no extension.
            saveFileDialog.Filter = "DOCX|*.docx|DOC|*.doc|All files (*.*)|*.*";
            saveFileDialog.FileName = "Generated Document";
            saveFileDialog.DefaultExt = "docx";
            saveFileDialog.CheckPathExists = true;
            saveFileDialog.RestoreDirectory = true;

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                var fileName = saveFileDialog.FileName;
                if (fileName != null)
                {
                    try
                    {
                        // OpenFile creates the chosen file, emptying an existing one, and the
                        // stream is closed at once so the path can be written later. If opening
                        // fails, for example because the file is locked, the message is shown and
                        // null is returned.
                        var fs = (System.IO.FileStream)saveFileDialog.OpenFile();
                        if (fs != null)
                        {
                            fs.Close();
                            return fileName;
                        }
                    }
                    catch (Exception exception)
                    {
                        MessageBox.Show("Unable to save file: " + exception.Message, "Error: Unable to save file.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            return null;
        }
    }
}
