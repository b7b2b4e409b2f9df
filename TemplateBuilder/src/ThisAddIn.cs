/*
 * Links the add-in to Word. The constructor stores the factory and the add-in in Globals and keeps
 * the Word application. It leaves every other component to the Startup handler, so those
 * properties stay null until Startup has run. The panes that CustomTaskPanes returns are kept
 * beside their controls.
 */
using System;
using Microsoft.Office.Tools;
using Microsoft.Office.Tools.Ribbon;
using TemplateBuilder.Forms;
using TemplateBuilder.Model.Services;
using Word = Microsoft.Office.Interop.Word;

namespace TemplateBuilder
{
    /// <summary>
    /// The Word add-in: Word creates it, runs its startup, which creates the dialogs, the metadata
    /// loader and both task panes, then creates its ribbon.
    /// </summary>
    public class ThisAddIn : AddInBase
    {
        internal Word.Application Application { get; private set; }
        internal Dialogs Dialogs { get; private set; }
        internal MetadataLoader MetadataLoader { get; private set; }
        internal TemplateTaskPane TemplateTaskPane { get; private set; }
        internal ErrorTaskPane ErrorTaskPane { get; private set; }
        internal CustomTaskPane CustomTaskPaneTemplate { get; private set; }
        internal CustomTaskPane CustomTaskPaneError { get; private set; }

        public ThisAddIn(Microsoft.Office.Tools.Word.ApplicationFactory factory, Word.Application application)
        {
            // These are set first, so that anything made later, such as the panes built in Startup
            // and the ribbon, can reach the add-in and its factory through Globals.
            Globals.Factory = factory;
            Globals.ThisAddIn = this;
            Application = application;
            Startup += new EventHandler(ThisAddIn_Startup);
        }

        private void ThisAddIn_Startup(object sender, EventArgs e)
        {
            Dialogs = new Dialogs();
            MetadataLoader = new MetadataLoader();
            TemplateTaskPane = new TemplateTaskPane();
            ErrorTaskPane = new ErrorTaskPane();
            // Each control is wrapped in a pane with this title. The returned pane, not the
            // control, is what other code shows or hides.
            CustomTaskPaneTemplate = CustomTaskPanes.Add(TemplateTaskPane, "Template Builder");
            CustomTaskPaneError = CustomTaskPanes.Add(ErrorTaskPane, "Errors");
        }

        protected override IRibbonExtension[] CreateRibbonObjects()
        {
            return new IRibbonExtension[] { new TemplateRibbon() };
        }
    }
}
