/*
 * Opens a dialog for designing a table. Header cells take free text, and each value cell takes an
 * attribute's template mark. The Add button writes a template mark, the table and an "#end" mark
 * through WordManager. On construction, the node's full name is resolved to a metadata object, and
 * that object's first descendant supplies the attributes offered in every combo box. TextBoxes and
 * ComboBoxes are kept in the same column order as the layout, so the column handlers and the Add
 * button all read the same columns. Columns are only appended or removed at the right-hand end.
 */
using DocsGen.Services;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TemplateBuilder.Model.Entities;
using TemplateBuilder.Model.Entities.Metadata;
using TemplateBuilder.Model.Entities.NodeObjects;
using TemplateBuilder.Model.Entities.NodeObjects.Directives;
using TemplateBuilder.Model.Services;

namespace TemplateBuilder.Forms
{
    public partial class TableForeachForm : Form
    {
        /// <summary>
        /// Node being edited; GenerateNodeObjectAttributes casts its NodeObject to an element
        /// carrying a table foreach directive.
        /// </summary>
        private NodeManager NodeManager { get; set; }
        /// <summary>
        /// Choices shared by every combo box; stays null when the data object fails
        /// IsDataObjectCorrect.
        /// </summary>
        private List<NodeObjectAttribute> Attributes { get; set; }

        /// <summary>
        /// Entry i belongs to layout column i + 1, because column 0 holds the row labels; the
        /// header and value arrays are read in this order.
        /// </summary>
        private List<TextBox> TextBoxes { get; set; }
        private List<ComboBox> ComboBoxes { get; set; }

        public TableForeachForm(NodeManager nodeManager)
        {
            NodeManager = nodeManager;
            InitializeComponent();
            // InitializeComponent must run first, because the custom step fills designer-created
            // controls; any failure here is shown to the user and the form is closed.
            try
            {
                InitializeCustomComponent();
            }
            catch (Exception e)
            {
                MessageBox.Show($"Opening Table Foreach Form failed.\nError:\n{e.Message}", "Error: Table Foreach Form", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
            }
        }
        private void InitializeCustomComponent()
        {
            var dataObject = GetDataObjectForTableForeach();
            // If the check fails, Attributes stays null, so the following test throws
            // ATTRIBUTES_EMPTY instead.
            if (IsDataObjectCorrect(dataObject))
            {
                Attributes = GenerateNodeObjectAttributes(dataObject);
            }
            if (Attributes == null || Attributes.Count <= 0)
            {
                throw new AttributeException(ErrorType.ATTRIBUTES_EMPTY);
            }
            ComboBoxes = new List<ComboBox>();
            TextBoxes = new List<TextBox>();

            tableComboBox1.Items.AddRange(Attributes.ToArray());
            ComboBoxes.Add(tableComboBox1);
            tableComboBox1.SelectedIndex = 0;
            tableTextBox1.Text = Attributes[0].Label;
            TextBoxes.Add(tableTextBox1);

            tableComboBox2.Items.AddRange(Attributes.ToArray());
            ComboBoxes.Add(tableComboBox2);
            // Modulo wraps the default when there are fewer than three attributes: with two,
            // column 3 gets index 2 % 2 = 0 (the first attribute again); with one, all columns use
            // index 0.
            tableComboBox2.SelectedIndex = 1 % Attributes.Count;
            tableTextBox2.Text = Attributes[1 % Attributes.Count].Label;
            TextBoxes.Add(tableTextBox2);

            tableComboBox3.Items.AddRange(Attributes.ToArray());
            ComboBoxes.Add(tableComboBox3);
            tableComboBox3.SelectedIndex = 2 % Attributes.Count;
            tableTextBox3.Text = Attributes[2 % Attributes.Count].Label;
            TextBoxes.Add(tableTextBox3);
        }
        /// <summary>
        /// Builds a throwaway tree with a root for the object and one child per attribute, whose
        /// MetadataParams carry the directive's controlling variable and the node's full name. A
        /// NodeManager on each child yields the NodeObjectAttribute, and the list keeps attribute
        /// order.
        /// </summary>
        private List<NodeObjectAttribute> GenerateNodeObjectAttributes(MetadataObject dataObject)
        {
            List<NodeObjectAttribute> nodeObjectAttributes = new List<NodeObjectAttribute>();
            TreeNode root = new TreeNode(dataObject.Name) { Tag = new MetadataParams(dataObject) };
            foreach (MetadataAttribute attribute in dataObject.Attributes)
            {
                var treeNode = new TreeNode()
                {
                    Name = attribute.Name,
                    Tag = new MetadataParams(attribute, ((NodeObjectTableForeachDirective)((NodeObjectElement)NodeManager.NodeObject).Directive).ControllingVariable, NodeManager.NodeObjectFullName)
                };
                root.Nodes.Add(treeNode);
                NodeManager attributeNodeManager = new NodeManager(treeNode);
                nodeObjectAttributes.Add((NodeObjectAttribute)attributeNodeManager.NodeObject);
            }
            return nodeObjectAttributes;
        }
        private bool IsDataObjectCorrect(MetadataObject dataObject)
        {
            // Accepts only a leaf object (no Descendants list) that has at least one attribute.
            if (dataObject.Descendants != null) { return false; }
            if (dataObject.Attributes == null || dataObject.Attributes.Count <= 0) { return false; }
            return true;
        }
        private MetadataObject GetDataObjectForTableForeach()
        {
            // The dotted full name is split into the lookup path; only the first descendant is
            // used, and an object with none throws DATA_OBJECT_NOT_FOUND.
            var dataObject = MetadataExecutor.FindElementByPath(Globals.ThisAddIn.MetadataLoader.Root, NodeManager.NodeObjectFullName.Split('.'));
            if (dataObject.Descendants == null || dataObject.Descendants.Count <= 0)
            {
                throw new MetadataException(ErrorType.DATA_OBJECT_NOT_FOUND);
            }
            return dataObject.Descendants[0];
        }
        private void AddColumnButton_Click(object sender, EventArgs e)
        {
            // column is the old count, which is the new column's index. After the increment, the
            // label shows ColumnCount - 1, which equals column, so a fourth column reads "4".
            var column = tableLayoutPanel1.ColumnCount;
            tableLayoutPanel1.ColumnCount++;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            tableLayoutPanel1.Controls.Add(new Label()
            {
                Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
                | AnchorStyles.Left)
                | AnchorStyles.Right)),
                Size = new System.Drawing.Size(121, 29),
                Text = (tableLayoutPanel1.ColumnCount - 1).ToString(),
                TextAlign = System.Drawing.ContentAlignment.MiddleCenter
            }, column, 0);
            var textBox = new TextBox()
            {
                AllowDrop = true,
                Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
                | AnchorStyles.Left)
                | AnchorStyles.Right)),
                AcceptsReturn = true,
                Size = new System.Drawing.Size(121, 20),
                Text = Attributes[(column - 1) % Attributes.Count].Label
            };
            tableLayoutPanel1.Controls.Add(textBox,
                column, 1);
            var comboBox = new ComboBox()
            {
                Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
                | AnchorStyles.Left)
                | AnchorStyles.Right)),
                FormattingEnabled = true,
                Size = new System.Drawing.Size(121, 21),
                DataSource = Attributes.ToArray()
            };
            tableLayoutPanel1.Controls.Add(comboBox,
               column, 2);
            // The selection is set only after the combo joins the panel, where it gains the
            // binding context that its DataSource list needs.
            comboBox.SelectedIndex = (column - 1) % Attributes.Count;
            TextBoxes.Add(textBox);
            ComboBoxes.Add(comboBox);
            removeColumnButton.Enabled = true;
        }

        private void RemoveColumnButton_Click(object sender, EventArgs e)
        {
            // Column 0 holds the row labels and is never removed; the loop clears all three rows
            // of the last column before the count shrinks.
            var column = tableLayoutPanel1.ColumnCount - 1;
            if (column == 0) { return; }

            for (int row = 0; row < tableLayoutPanel1.RowCount; row++)
            {
                var control = tableLayoutPanel1.GetControlFromPosition(column, row);
                this.tableLayoutPanel1.Controls.Remove(control);
            }
            tableLayoutPanel1.ColumnCount--;
            // Dropping the last entries keeps both lists aligned with the remaining columns.
            TextBoxes.RemoveAt(TextBoxes.Count - 1);
            ComboBoxes.RemoveAt(ComboBoxes.Count - 1);
            if (tableLayoutPanel1.ColumnCount == 1) { removeColumnButton.Enabled = false; }
        }

        private void StornoButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void AddButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Both rows are read before anything is inserted, so a failure while reading
                // inserts nothing.
                string[] headerRowValues = GetHeaderRowValues();
                string[] valueRowValues = GetValueRowValues();

                // templatemark pro tabulku
                WordManager.InsertMark(NodeManager.TemplateMark);

                // Order matters: the opening mark, then the table, then "#end" closes the block.
                // The form closes whether or not insertion succeeded.
                WordManager.InsertForeachTableWithValues(headerRowValues, valueRowValues);

                // konec foreach bloku
                WordManager.InsertMark("#end");
            }
            catch (Exception ex)
            {

                MessageBox.Show(
                   $"Inserting tableforeach directive failed.\nError:\n{ex.Message}",
                   "Error: Table Foreach Form",
                   MessageBoxButtons.OK,
                   MessageBoxIcon.Error);
            }
            Close();
        }

        private string[] GetValueRowValues()
        {
            var values = new List<string>();
            foreach (var comboBox in ComboBoxes)
            {
                // Both Items and DataSource hold NodeObjectAttribute instances, so the selected
                // item casts directly.
                var comboBoxValue = ((NodeObjectAttribute)comboBox.SelectedItem).TemplateMark;
                values.Add(comboBoxValue);
            }
            return values.ToArray();
        }
        private string[] GetHeaderRowValues()
        {
            var values = new List<string>();
            foreach (var textBox in TextBoxes)
            {
                // Header text is taken exactly as typed, including empty strings.
                values.Add(textBox.Text);
            }
            return values.ToArray();
        }
    }
}
