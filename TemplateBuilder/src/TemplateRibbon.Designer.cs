using Microsoft.Office.Tools.Ribbon;

namespace TemplateBuilder
{
    public partial class TemplateRibbon : RibbonBase
    {
        private System.ComponentModel.IContainer components = null;

        internal RibbonTab templateRibbonTab;
        internal RibbonGroup metadataGroup;
        internal RibbonGroup toolsGroup;
        internal RibbonGroup generationGroup;
        internal RibbonButton loadButton;
        internal RibbonButton showTreeButton;
        internal RibbonButton collapseTreeButton;
        internal RibbonGallery methodsGallery;
        internal RibbonGallery directivesGallery;
        internal RibbonButton showErrorsButton;
        internal RibbonButton collapseErrorsButton;
        internal RibbonButton generateButton;

        public TemplateRibbon()
            : base(Globals.Factory.GetRibbonFactory())
        {
            InitializeComponent();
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
            RibbonDropDownItem currentDateItem = this.Factory.CreateRibbonDropDownItem();
            RibbonDropDownItem includeTemplateItem = this.Factory.CreateRibbonDropDownItem();
            this.templateRibbonTab = this.Factory.CreateRibbonTab();
            this.metadataGroup = this.Factory.CreateRibbonGroup();
            this.loadButton = this.Factory.CreateRibbonButton();
            this.showTreeButton = this.Factory.CreateRibbonButton();
            this.collapseTreeButton = this.Factory.CreateRibbonButton();
            this.toolsGroup = this.Factory.CreateRibbonGroup();
            this.methodsGallery = this.Factory.CreateRibbonGallery();
            this.directivesGallery = this.Factory.CreateRibbonGallery();
            this.showErrorsButton = this.Factory.CreateRibbonButton();
            this.collapseErrorsButton = this.Factory.CreateRibbonButton();
            this.generationGroup = this.Factory.CreateRibbonGroup();
            this.generateButton = this.Factory.CreateRibbonButton();
            this.templateRibbonTab.SuspendLayout();
            this.metadataGroup.SuspendLayout();
            this.toolsGroup.SuspendLayout();
            this.generationGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // templateRibbonTab
            // 
            this.templateRibbonTab.Groups.Add(this.metadataGroup);
            this.templateRibbonTab.Groups.Add(this.toolsGroup);
            this.templateRibbonTab.Groups.Add(this.generationGroup);
            this.templateRibbonTab.Label = "Template Builder";
            this.templateRibbonTab.Name = "templateRibbonTab";
            // 
            // metadataGroup
            // 
            this.metadataGroup.Items.Add(this.loadButton);
            this.metadataGroup.Items.Add(this.showTreeButton);
            this.metadataGroup.Items.Add(this.collapseTreeButton);
            this.metadataGroup.Label = "Metadata";
            this.metadataGroup.Name = "metadataGroup";
            // 
            // loadButton
            // 
            this.loadButton.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.loadButton.Label = "Load";
            this.loadButton.Name = "loadButton";
            this.loadButton.OfficeImageId = "FileUpdate";
            this.loadButton.ShowImage = true;
            this.loadButton.Click += new RibbonControlEventHandler(this.LoadButton_Click);
            // 
            // showTreeButton
            // 
            this.showTreeButton.Label = "Show Tree";
            this.showTreeButton.Name = "showTreeButton";
            this.showTreeButton.OfficeImageId = "WebSiteMapHierarchView";
            this.showTreeButton.Position = this.Factory.RibbonPosition.AfterOfficeId("loadButton");
            this.showTreeButton.ShowImage = true;
            this.showTreeButton.Click += new RibbonControlEventHandler(this.ShowTreeButton_Click);
            // 
            // collapseTreeButton
            // 
            this.collapseTreeButton.Label = "Hide Tree";
            this.collapseTreeButton.Name = "collapseTreeButton";
            this.collapseTreeButton.OfficeImageId = "CollapseSearchPane";
            this.collapseTreeButton.ShowImage = true;
            this.collapseTreeButton.Click += new RibbonControlEventHandler(this.HideTreeButton_Click);
            // 
            // toolsGroup
            // 
            this.toolsGroup.Items.Add(this.methodsGallery);
            this.toolsGroup.Items.Add(this.directivesGallery);
            this.toolsGroup.Items.Add(this.showErrorsButton);
            this.toolsGroup.Items.Add(this.collapseErrorsButton);
            this.toolsGroup.Label = "Tools";
            this.toolsGroup.Name = "toolsGroup";
            // 
            // methodsGallery
            // 
            this.methodsGallery.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            currentDateItem.Label = "Current Date";
            currentDateItem.OfficeImageId = "DataTypeDateTime";
            currentDateItem.Tag = "";
            this.methodsGallery.Items.Add(currentDateItem);
            this.methodsGallery.Label = "Methods";
            this.methodsGallery.Name = "methodsGallery";
            this.methodsGallery.OfficeImageId = "FunctionInsertVisio";
            this.methodsGallery.ShowImage = true;
            this.methodsGallery.Click += new RibbonControlEventHandler(this.MethodsGallery_Click);
            // 
            // directivesGallery
            // 
            this.directivesGallery.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            includeTemplateItem.Label = "Include Template";
            includeTemplateItem.OfficeImageId = "InsertColumns";
            includeTemplateItem.Tag = "";
            this.directivesGallery.Items.Add(includeTemplateItem);
            this.directivesGallery.Label = "Directives";
            this.directivesGallery.Name = "directivesGallery";
            this.directivesGallery.OfficeImageId = "ToolboxGallery";
            this.directivesGallery.ShowImage = true;
            this.directivesGallery.Click += new RibbonControlEventHandler(this.DirectivesGallery_Click);
            // 
            // showErrorsButton
            // 
            this.showErrorsButton.Enabled = false;
            this.showErrorsButton.Label = "Show Errors";
            this.showErrorsButton.Name = "showErrorsButton";
            this.showErrorsButton.OfficeImageId = "MenuDeclineInvitation";
            this.showErrorsButton.ShowImage = true;
            this.showErrorsButton.Click += new RibbonControlEventHandler(this.ShowErrorsButton_Click);
            // 
            // collapseErrorsButton
            // 
            this.collapseErrorsButton.Enabled = false;
            this.collapseErrorsButton.Label = "Hide Errors";
            this.collapseErrorsButton.Name = "collapseErrorsButton";
            this.collapseErrorsButton.OfficeImageId = "CollapseSearchPane";
            this.collapseErrorsButton.ShowImage = true;
            this.collapseErrorsButton.Click += new RibbonControlEventHandler(this.HideErrorsButton_Click);
            // 
            // generationGroup
            // 
            this.generationGroup.Items.Add(this.generateButton);
            this.generationGroup.Label = "Generation";
            this.generationGroup.Name = "generationGroup";
            // 
            // generateButton
            // 
            this.generateButton.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.generateButton.Label = "Generate";
            this.generateButton.Name = "generateButton";
            this.generateButton.OfficeImageId = "MediaPlayPreview";
            this.generateButton.ShowImage = true;
            this.generateButton.Click += new RibbonControlEventHandler(this.GenerateButton_Click);
            // 
            // TemplateRibbon
            // 
            this.Name = "TemplateRibbon";
            this.RibbonType = "Microsoft.Word.Document";
            this.Tabs.Add(this.templateRibbonTab);
            this.Load += new RibbonUIEventHandler(this.TemplateRibbon_Load);
            this.templateRibbonTab.ResumeLayout(false);
            this.templateRibbonTab.PerformLayout();
            this.metadataGroup.ResumeLayout(false);
            this.metadataGroup.PerformLayout();
            this.toolsGroup.ResumeLayout(false);
            this.toolsGroup.PerformLayout();
            this.generationGroup.ResumeLayout(false);
            this.generationGroup.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
