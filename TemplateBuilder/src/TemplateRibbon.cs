/*
 * Handles clicks on the Template Builder ribbon tab. On load it caches the add-in's dialogs,
 * metadata loader and template task pane. The Load button uses all three to read a chosen metadata
 * JSON file and fill the tree view, and it reports any failure in a message box. The other buttons
 * show or hide the template and error task panes, or open forms for the current date, include
 * directives and generation.
 */
using System;
using Microsoft.Office.Tools.Ribbon;
using TemplateBuilder.Model.Services;
using TemplateBuilder.Forms;
using System.Windows.Forms;

namespace TemplateBuilder
{
    public partial class TemplateRibbon
    {
        private Dialogs _dialogs;
        private MetadataLoader _metadataLoader;
        private TemplateTaskPane _templateTaskPane;

        /// <summary>
        /// The three fields stay null until this event runs, so every click handler that uses them
        /// depends on it having run first.
        /// </summary>
        private void TemplateRibbon_Load(object sender, RibbonUIEventArgs e)
        {
            // must be inside load function
            _dialogs = Globals.ThisAddIn.Dialogs;
            _metadataLoader = Globals.ThisAddIn.MetadataLoader;
            _templateTaskPane = Globals.ThisAddIn.TemplateTaskPane;
        }

        private void LoadButton_Click(object sender, RibbonControlEventArgs e)
        {
            String metadataFilePath = _dialogs.MetadataFileChooseDialog();

            // A null or empty path skips loading, leaving the current tree untouched.
            if (metadataFilePath != null && metadataFilePath.Length > 0)
            {
                try
                {
                    _metadataLoader.LoadMetadataJson(metadataFilePath);
                    // The tree is rebuilt only if loading succeeds; if LoadMetadataJson throws,
                    // TreeViewInit is skipped.
                    _templateTaskPane.TreeViewInit(_metadataLoader.Root);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Loading metadata JSON file failed.\nError:\n" + ex.Message, "Error: Metadata JSON file", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void ShowTreeButton_Click(object sender, RibbonControlEventArgs e)
        {
            Globals.ThisAddIn.CustomTaskPaneTemplate.Visible = true;
        }

        private void HideTreeButton_Click(object sender, RibbonControlEventArgs e)
        {
            Globals.ThisAddIn.CustomTaskPaneTemplate.Visible = false;
        }

        private void MethodsGallery_Click(object sender, RibbonControlEventArgs e)
        {
            // The match is on the item's label text, so renaming the "Current Date" item in the
            // designer stops this branch from firing.
            if (methodsGallery.SelectedItem.Label.Equals("Current Date"))
            {
                TemplateBuilder.Forms.CurrentDateForm currentDateForm = new TemplateBuilder.Forms.CurrentDateForm();
                currentDateForm.Show();
            }
        }
        private void DirectivesGallery_Click(object sender, RibbonControlEventArgs e)
        {
            if (directivesGallery.SelectedItem.Label.Equals("Include Template"))
            {
                TemplateBuilder.Forms.IncludeForm includeForm = new TemplateBuilder.Forms.IncludeForm();
                includeForm.Show();
            }
        }
        
        private void GenerateButton_Click(object sender, RibbonControlEventArgs e)
        {
            // Show opens the form without blocking, and a new form is made on each click, so
            // several can be open at once.
            GenerateForm generateForm = new GenerateForm();
            generateForm.Show();
        }

        private void ShowErrorsButton_Click(object sender, RibbonControlEventArgs e)
        {
            Globals.ThisAddIn.CustomTaskPaneError.Visible = true;
        }

        private void HideErrorsButton_Click(object sender, RibbonControlEventArgs e)
        {
            Globals.ThisAddIn.CustomTaskPaneError.Visible = false;
        }
    }
}
