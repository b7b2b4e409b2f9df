/*
 * Drives the add-in's ribbon, task panes and forms through the shared AddInFixture and checks the
 * text they insert into the document. Each test sets the document and loads metadata itself,
 * because the fixture, and with it the tree, the document and the enabled ribbon buttons, carries
 * over from earlier tests in any order. Every click goes through addIn.Run; a click that opens a
 * dialog is preceded by AnswerDialogs with one answer per expected dialog, since Run waits until
 * the click returns.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TemplateBuilder.Forms;
using Xunit;
using static DocsGen.Tests.AddInFixture;

namespace DocsGen.Tests
{
    [Collection("add-in")]
    public class AddInTests
    {
        /// <summary>
        /// Describes a root "invoice" with attribute number and three descendants: header (date),
        /// customer (name) and items, an array whose item has name, price and quantity.
        /// </summary>
        private const string METADATA = @"{ ""Name"": ""invoice"", ""Label"": ""Invoice"", ""IsExpanded"": true,
            ""Attributes"": [ { ""DataType"": ""String"", ""Name"": ""number"", ""Label"": ""Number"" } ],
            ""Descendants"": [
                { ""Name"": ""header"", ""Label"": ""Header"", ""Attributes"": [ { ""DataType"": ""DateTime"", ""Name"": ""date"", ""Label"": ""Date"" } ] },
                { ""Name"": ""customer"", ""Label"": ""Customer"", ""Attributes"": [ { ""DataType"": ""String"", ""Name"": ""name"", ""Label"": ""Name"" } ] },
                { ""Name"": ""items"", ""Label"": ""Items"", ""IsArray"": true, ""Descendants"": [ { ""Name"": ""item"", ""Label"": ""Item"", ""Attributes"": [
                    { ""DataType"": ""String"", ""Name"": ""name"", ""Label"": ""Name"" },
                    { ""DataType"": ""String"", ""Name"": ""price"", ""Label"": ""Price"" }" + QUANTITY + @" ] } ] } ] }";
        /// <summary>
        /// Kept as its own constant so that a test can strip the quantity attribute from METADATA
        /// with Replace.
        /// </summary>
        private const string QUANTITY = @",
                    { ""DataType"": ""Integer"", ""Name"": ""quantity"", ""Label"": ""Quantity"" }";

        private readonly AddInFixture addIn;
        private readonly TreeView tree;
        private readonly GroupBox details;

        public AddInTests(AddInFixture addIn)
        {
            this.addIn = addIn;
            // xUnit creates this class again for each test, but the task pane and its controls
            // come from the shared fixture, so these are the same controls each time.
            tree = Find<TreeView>(addIn.AddIn.TemplateTaskPane);
            details = Find<GroupBox>(addIn.AddIn.TemplateTaskPane, box => box.Name == "detailsGroupBox");
        }

        private static string WriteFile(string name, string content)
        {
            // Each call asks GenerationTests.NewFolder for a folder and writes the file there
            // under the given name.
            string path = Path.Combine(GenerationTests.NewFolder(), name);
            File.WriteAllText(path, content);
            return path;
        }

        /// <summary>Clicks Load and chooses the file; gives the captions of the dialogs that open.</summary>
        private string[] Load(string metadata, params System.Action<Form>[] furtherAnswers)
        {
            // Queued before the click, because the click does not return until the file dialog and
            // any later message box are answered.
            var dialogs = AnswerDialogs(new[] { ChooseFile(WriteFile("metadata.json", metadata)) }.Concat(furtherAnswers).ToArray());
            addIn.Run(() => addIn.Ribbon.loadButton.PerformClick());
            // Index 0 holds the file dialog's caption, and further dialogs follow in the order
            // they opened.
            return dialogs.Result;
        }

        private void ClickNodeAndAdd(string node)
        {
            // Kept as two Run calls, so the Add button is searched for in the details box only
            // after the node click's handlers have filled it.
            addIn.Run(() => ClickNode(tree, node));
            addIn.Run(() => Find<Button>(details, button => button.Text == "Add").PerformClick());
        }

        [Fact]
        public void TheRibbonShowsItsGroupsAndEnablesTheErrorButtonsOnceANodeIsClicked()
        {
            var tab = addIn.Ribbon.Tabs.Single();
            Assert.Equal("Template Builder", tab.Label);
            Assert.Equal(new[] { "Metadata: Load, Show Tree, Hide Tree", "Tools: Methods, Directives, Show Errors, Hide Errors", "Generation: Generate" },
                tab.Groups.Select(group => group.Label + ": " + string.Join(", ", group.Items.Select(item => item.Label))));
            Assert.Equal("Current Date", addIn.Ribbon.methodsGallery.Items.Single().Label);
            Assert.Equal("Include Template", addIn.Ribbon.directivesGallery.Items.Single().Label);
            // Read when the fixture started, before any test could click a node.
            Assert.False(addIn.ErrorButtonsEnabledAtStart);

            Load(METADATA);
            addIn.Run(() => ClickNode(tree, "customer"));

            Assert.True(addIn.Ribbon.showErrorsButton.Enabled && addIn.Ribbon.collapseErrorsButton.Enabled);
        }

        [Fact]
        public void LoadFillsTheTree()
        {
            Load(METADATA);

            TreeNode root = addIn.Run(() => tree.Nodes.Cast<TreeNode>().Single());
            Assert.Equal("Invoice", root.Text);
            // The root's attributes come before its descendants: number first, then header,
            // customer and items.
            Assert.Equal(new[] { "number", "header", "customer", "items" }, root.Nodes.Cast<TreeNode>().Select(node => node.Name));
        }

        /// <summary>
        /// Metadata without a Name, or input that is not JSON, fails as a metadata file; duplicate
        /// names among descendants or among attributes fail while the tree is filled.
        /// </summary>
        [Theory]
        [InlineData(@"{ ""Label"": ""No name"" }", "Error: Metadata JSON file")]
        [InlineData("no JSON", "Error: Metadata JSON file")]
        [InlineData(@"{ ""Name"": ""a"", ""Descendants"": [ { ""Name"": ""b"" }, { ""Name"": ""b"" } ] }", "Error: Updating metadata treeview")]
        [InlineData(@"{ ""Name"": ""a"", ""Attributes"": [ { ""DataType"": ""String"", ""Name"": ""b"" }, { ""DataType"": ""String"", ""Name"": ""b"" } ] }", "Error: Updating metadata treeview")]
        public void LoadShowsTheErrorBoxForBadMetadata(string metadata, string caption)
        {
            // Index 1 is the caption of the message box that opens after the file dialog;
            // CloseMessage dismisses it.
            Assert.Equal(caption, Load(metadata, CloseMessage)[1]);
        }

        [Fact]
        public void TheShowAndHideButtonsShowAndHideTheirPanes()
        {
            Load(METADATA);
            // Clicking a node enables the error buttons, as the first test checks, so the show and
            // hide clicks below act on enabled buttons.
            addIn.Run(() => ClickNode(tree, "customer"));
            var ribbon = addIn.Ribbon;

            addIn.Run(() => ribbon.showTreeButton.PerformClick());
            Assert.True(addIn.AddIn.CustomTaskPaneTemplate.Visible);
            addIn.Run(() => ribbon.collapseTreeButton.PerformClick());
            Assert.False(addIn.AddIn.CustomTaskPaneTemplate.Visible);

            addIn.Run(() => ribbon.showErrorsButton.PerformClick());
            Assert.True(addIn.AddIn.CustomTaskPaneError.Visible);
            addIn.Run(() => ribbon.collapseErrorsButton.PerformClick());
            Assert.False(addIn.AddIn.CustomTaskPaneError.Visible);
        }

        [Fact]
        public void AnAttributeNodeShowsItsDetailsAndAddTypesItsMark()
        {
            Load(METADATA);
            // The cursor sits at position 5, after "Dear ", so each Add inserts its mark there, in
            // front of the newline.
            addIn.SetDocument("Dear \n", cursorAt: "\n");

            ClickNodeAndAdd("name");
            Assert.Equal("name", addIn.Run(() => details.Controls[1].Text));
            Assert.Equal("Dear ${invoice.customer.name}\n", addIn.DocumentText);

            addIn.Run(() => ClickNode(tree, "date"));
            // The first text box in the details box is the date format box; it is kept so that
            // later steps can change the same control.
            var format = addIn.Run(() => Find<TextBox>(details));
            addIn.Run(() =>
            {
                Find<CheckBox>(details, box => box.Text == "Format Date").Checked = true;
                format.Text = "dd.MM.yyyy";
                Find<Button>(details, button => button.Text == "Add").PerformClick();
            });
            // The second mark follows the first, so the insertion point moves to the end of each
            // inserted text.
            Assert.Equal("Dear ${invoice.customer.name}${invoice.header.date.formatDate(\"dd.MM.yyyy\")}\n", addIn.DocumentText);

            // Queued before the click, because the invalid format opens a message box that holds
            // the UI thread.
            var error = AnswerDialogs(CloseMessage);
            addIn.Run(() =>
            {
                format.Text = "DD.MM.YYYY";
                Find<Button>(details, button => button.Text == "Add").PerformClick();
            });
            Assert.Equal("Error: Format Date method", error.Result.Single());
            // Refusing the format leaves the document as it was.
            Assert.Equal("Dear ${invoice.customer.name}${invoice.header.date.formatDate(\"dd.MM.yyyy\")}\n", addIn.DocumentText);
        }

        [Fact]
        public void AnArrayNodeWithForeachTypesTheLoop()
        {
            Load(METADATA);
            addIn.SetDocument("Lines:\n", cursorAt: "\n");

            addIn.Run(() => ClickNode(tree, "items"));
            addIn.Run(() =>
            {
                Find<ComboBox>(details).SelectedItem = "Foreach";
                Find<TextBox>(details).Text = "line";
                Find<Button>(details, button => button.Text == "Add").PerformClick();
            });

            // The loop's header, an empty body line and #end are inserted at position 6, in front
            // of the document's own newline.
            Assert.Equal("Lines:#foreach ($line in $invoice.items)\n\n#end\n", addIn.DocumentText);
        }

        [Theory]
        [InlineData(true, "Name|Price|Quantity|\n${row.name}|${row.price}|${row.quantity}|")]
        [InlineData(false, "Name|Price|Name|\n${row.name}|${row.price}|${row.name}|")]
        public void AnArrayNodeWithTableForeachTypesTheTableOfTheChosenColumns(bool withQuantity, string table)
        {
            // Without QUANTITY the item has only name and price; the expected table then repeats
            // Name in its third column.
            Load(withQuantity ? METADATA : METADATA.Replace(QUANTITY, ""));
            addIn.SetDocument("Lines:\n", cursorAt: "\n");

            addIn.Run(() => ClickNode(tree, "items"));
            addIn.Run(() =>
            {
                Find<ComboBox>(details).SelectedItem = "Table foreach";
                Find<TextBox>(details).Text = "row";
                Find<Button>(details, button => button.Text == "Add").PerformClick();
            });
            // Run has returned from the Add click while this form is open, so the form is
            // modeless; had it been modal, Run would have timed out.
            Form form = addIn.OpenForm<TableForeachForm>();
            var columns = addIn.Run(() => Find<TableLayoutPanel>(form));
            // ColumnCount is 4 with or without quantity; adding a column and removing it again
            // must leave both the count and the inserted table as they were.
            Assert.Equal(4, columns.ColumnCount);
            addIn.Run(() => Find<Button>(form, button => button.Text == "Add Column").PerformClick());
            Assert.Equal(5, columns.ColumnCount);
            addIn.Run(() => Find<Button>(form, button => button.Text == "Remove Column").PerformClick());
            Assert.Equal(4, columns.ColumnCount);
            addIn.Run(() => Find<Button>(form, button => button.Text == "Add").PerformClick());

            Assert.Equal("Lines:#tableforeach ($row in $invoice.items)\n" + table + "\n#end\n", addIn.DocumentText);
        }

        [Fact]
        public void CurrentDateTypesTheMethodWithOrWithoutAFormat()
        {
            // No Load is needed: the Current Date method takes no metadata path.
            addIn.SetDocument("On \n", cursorAt: "\n");
            var ribbon = addIn.Ribbon;

            // The first pass leaves the format unchecked and the box empty, giving
            // ${currentDate()}; the second adds formatDate with the given format.
            foreach (string format in new[] { null, "yyyy-MM-dd" })
            {
                addIn.Run(() =>
                {
                    ribbon.methodsGallery.SelectedItem = ribbon.methodsGallery.Items[0];
                    ribbon.methodsGallery.PerformClick();
                });
                Form form = addIn.OpenForm<CurrentDateForm>();
                addIn.Run(() =>
                {
                    Find<CheckBox>(form).Checked = format != null;
                    Find<TextBox>(form).Text = format;
                    Find<Button>(form, button => button.Text == "Add").PerformClick();
                });
            }

            Assert.Equal("On ${currentDate()}${currentDate().formatDate(\"yyyy-MM-dd\")}\n", addIn.DocumentText);
        }

        [Fact]
        public void IncludeTemplateTypesTheDirectiveForTheChosenFile()
        {
            string included = WriteFile("footer.docx", "Thanks\n");
            addIn.SetDocument("End\n", cursorAt: "\n");
            var ribbon = addIn.Ribbon;

            addIn.Run(() =>
            {
                ribbon.directivesGallery.SelectedItem = ribbon.directivesGallery.Items[0];
                ribbon.directivesGallery.PerformClick();
            });
            Form form = addIn.OpenForm<IncludeForm>();
            // Queued after the form is open but before Choose File, whose click waits on the file
            // dialog.
            var dialog = AnswerDialogs(ChooseFile(included));
            addIn.Run(() => Find<Button>(form, button => button.Text == "Choose File").PerformClick());
            // Waiting here ensures the path has been chosen before Add reads it.
            dialog.Wait();
            addIn.Run(() => Find<Button>(form, button => button.Text == "Add").PerformClick());

            // The directive holds the chosen path as it was typed into the file dialog.
            Assert.Equal("End#include (\"" + included + "\")\n", addIn.DocumentText);
        }

        [Theory]
        [InlineData(GenerationTests.DATA, "Information: Document Generation", "Dear ACME\n")]
        [InlineData(@"{ ""Name"": 1 }", "Error: Document Generation", "Dear ${invoice.customer.name}\n")]
        public void GenerateWritesTheDocumentFromTheOpenTemplateAndReportsTheResult(string data, string caption, string output)
        {
            addIn.SetDocument("Dear ${invoice.customer.name}\n");
            string dataFile = WriteFile("data.json", data);
            string outputFile = Path.Combine(GenerationTests.NewFolder(), "output.docx");

            addIn.Run(() => addIn.Ribbon.generateButton.PerformClick());
            Form form = addIn.OpenForm<GenerateForm>();
            var dialogs = AnswerDialogs(ChooseFile(dataFile), ChooseFile(outputFile));
            // The two Choose File buttons differ only in the text of the group box that holds each
            // one.
            addIn.Run(() => Find<Button>(form, button => button.Text == "Choose File" && button.Parent.Text == "Data File").PerformClick());
            addIn.Run(() => Find<Button>(form, button => button.Text == "Choose File" && button.Parent.Text == "Output Document").PerformClick());
            // Both file dialogs must be answered before Generate, whose result message box gets
            // its own AnswerDialogs.
            dialogs.Wait();
            var result = AnswerDialogs(CloseMessage);
            addIn.Run(() => Find<Button>(form, button => button.Text == "Generate").PerformClick());

            Assert.Equal(caption, result.Result.Single());
            Assert.Equal(output, File.ReadAllText(outputFile));
            // The form closes after the result message box is dismissed; the test polls every 50
            // ms, for up to about 20 seconds, for that.
            for (int wait = 0; !addIn.Run(() => form.IsDisposed); wait++)
            {
                Assert.True(wait < 400, "the form stays open");
                System.Threading.Thread.Sleep(50);
            }
        }

        [Fact]
        public void InsideALoopTheTreeShowsTheItemUnderTheLoopVariableAndSyntaxErrorsAreListed()
        {
            Load(METADATA);
            var refresh = Find<Button>(addIn.AddIn.TemplateTaskPane, button => button.Name == "refreshButton");
            var status = Find<Label>(addIn.AddIn.ErrorTaskPane, label => label.Name == "statusLbl");

            // IndexOf finds the newline just before #end, so the cursor lands on the empty line
            // inside the loop.
            addIn.SetDocument("#foreach ($line in $invoice.items)\n\n#end\n", cursorAt: "\n#end");
            addIn.Run(() => refresh.PerformClick());
            // Inside the loop the tree's root becomes item, the array's element, and Add writes
            // its marks under the loop variable line.
            Assert.Equal("item", addIn.Run(() => tree.Nodes[0].Name));
            ClickNodeAndAdd("name");
            Assert.Equal("#foreach ($line in $invoice.items)\n${line.name}\n#end\n", addIn.DocumentText);

            addIn.SetDocument("Dear ${invoice.customer.name\n");
            addIn.Run(() => refresh.PerformClick());
            Assert.Equal("Errors", status.Text);
            Assert.StartsWith("SYNTAX ERROR: line 1:", addIn.Run(() => Find<TableLayoutPanel>(addIn.AddIn.ErrorTaskPane).Controls[0].Text));

            addIn.SetDocument("Dear ${invoice.customer.name}\n");
            addIn.Run(() => refresh.PerformClick());
            Assert.Equal("No Errors", status.Text);
            // A valid document outside any loop brings the tree's root back to invoice.
            Assert.Equal("invoice", addIn.Run(() => tree.Nodes[0].Name));
        }
    }
}
