/*
 * Drives the field-tree side panel: clicking a tree node fills the Details box with controls for
 * that node, and its Add button records a date-format method or a loop directive on the node and
 * inserts its template mark into the Word document. A one-second timer, started by the first node
 * click, polls the cursor and on any move triggers the refresh button. That refresh parses the
 * document at the cursor, sends syntax errors to the error pane and re-roots the tree at the item
 * shape of the enclosing loop. Option controls are built once and reused, while the Add button is
 * rebuilt per click so its handler binds the clicked node.
 */
using DocsGen.Services;
using GenLib;
using GenLib.Document;
using GenLib.Document.Entity;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TemplateBuilder.Model.Entities;
using TemplateBuilder.Model.Entities.Metadata;
using TemplateBuilder.Model.Entities.NodeObjects;
using TemplateBuilder.Model.Entities.NodeObjects.Directives;
using TemplateBuilder.Model.Entities.NodeObjects.Methods;

namespace TemplateBuilder.Forms
{
    public partial class TemplateTaskPane : UserControl
    {
        /// <summary>
        /// Cursor position seen at the last timer tick; starting at -1, which no Word range start
        /// can equal, makes the first tick always refresh.
        /// </summary>
        private int lastStartIndex = -1;
        
        #region GUI elements

        private Label nodeTextLabel;
        private Label nodeValueLabel;
        private Button addButton;

        private Label directivesLabel;
        private ComboBox directivesComboBox;

        private Label methodsLabel;
        private CheckBox formatDateMethodCheckBox;
        private TextBox formatDateMethodParamsTextBox;
        
        private Label foreachDirectiveControlVariableLabel;
        private TextBox foreachDirectiveParamsTextBox;

        private Label tableForeachDirectiveControlVariableLabel;
        private TextBox tableForeachDirectiveParamsTextBox;

        #endregion

        /// <summary>
        /// Replaced by every TreeViewInit call; RefreshTreeView asks it whether the wanted root is
        /// already shown, so it must exist before a refresh reaches that check.
        /// </summary>
        private TemplateBuilder.Model.Services.TreeViewManager treeViewManager;

        public TemplateTaskPane()
        {
            InitializeComponent();
            InitializeCustomComponent();
        }

        private void InitializeCustomComponent()
        {
            // Uses Word's built-in Refresh icon at 18x18 as the button image.
            refreshButton.Image = TemplateBuilder.Model.Utils.ImageConvertor.Convert(
                Globals.ThisAddIn.Application.CommandBars.GetImageMso("Refresh", 18, 18));
            
            // These controls are built once and re-added on each node click; Controls.Clear in the
            // click handler only detaches them, so their text and checked state carry over between
            // nodes.
            nodeTextLabel = new Label
            {
                Size = new System.Drawing.Size(34, 20),
                Location = new System.Drawing.Point(6, 25),
                Text = "Node:"
            };

            nodeValueLabel = new Label
            {
                Size = new System.Drawing.Size(121, 20),
                Location = new System.Drawing.Point(45, 25)
            };

            directivesLabel = new Label
            {
                Size = new System.Drawing.Size(60, 20),
                Location = new System.Drawing.Point(6, 45),
                Text = "Directives"
            };

            directivesComboBox = new ComboBox
            {
                Size = new System.Drawing.Size(121, 20),
                Location = new System.Drawing.Point(20, 68),
            };

            // Shares its position with directivesLabel; the two never show together, since a node
            // is handled either as an attribute or as an element.
            methodsLabel = new Label
            {
                Size = new System.Drawing.Size(60, 20),
                Location = new System.Drawing.Point(6, 45),
                Text = "Methods"
            };

            formatDateMethodCheckBox = new CheckBox
            {
                Size = new System.Drawing.Size(86, 20),
                Location = new System.Drawing.Point(20, 68),
                CheckState = CheckState.Unchecked,
                Text = "Format Date",
            };

            // Default parameter for the FormatDate method, a .NET custom pattern of day, month and
            // four-digit year separated by dots.
            formatDateMethodParamsTextBox = new TextBox
            {
                Size = new System.Drawing.Size(184, 20),
                Location = new System.Drawing.Point(110, 66),
                Enabled = false,
                Text = "dd.MM.yyyy"
            };

            formatDateMethodCheckBox.CheckedChanged += new EventHandler((s, e) => FormatDateMethodCheckBox_CheckedChanged(s, e));

            foreachDirectiveControlVariableLabel = new Label
            {
                Size = new System.Drawing.Size(120, 20),
                Location = new System.Drawing.Point(20, 98),
                Text = "Controlling variable:"
            };

            foreachDirectiveParamsTextBox = new TextBox
            {
                Size = new System.Drawing.Size(100, 46),
                Location = new System.Drawing.Point(22, 120),
                MaxLength = 16,
                Text = "variable"
            };

            // Same spot as the foreach controls; the selection handler removes both pairs before
            // adding one, so they never overlap.
            tableForeachDirectiveControlVariableLabel = new Label
            {
                Size = new System.Drawing.Size(120, 20),
                Location = new System.Drawing.Point(20, 98),
                Text = "Controlling variable:"
            };

            tableForeachDirectiveParamsTextBox = new TextBox
            {
                Size = new System.Drawing.Size(100, 46),
                Location = new System.Drawing.Point(22, 120),
                MaxLength = 16,
                Text = "variable"
            };

            directivesComboBox.SelectedIndexChanged += new EventHandler((s, e) => DirectivesComboBox_SelectedIndexChanged(s, e));
        }

        #region Methods

        /// <summary>
        /// The date pattern can be edited only while Format Date is ticked; its text is read only
        /// when Add is pressed.
        /// </summary>
        private void FormatDateMethodCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if ((sender as CheckBox).Checked)
            {
                formatDateMethodParamsTextBox.Enabled = true;
            }
            else
            {
                formatDateMethodParamsTextBox.Enabled = false;
            }
        }

        #endregion

        #region Directives
        
        /// <summary>
        /// The combo box is shared by all array nodes, so its selection persists; this handler
        /// resets the parameter controls and the Add button, then re-enables Add only for a
        /// recognised directive.
        /// </summary>
        private void DirectivesComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox comboBox = sender as ComboBox;

            // remove all previously directive params
            detailsGroupBox.Controls.Remove(foreachDirectiveControlVariableLabel);
            detailsGroupBox.Controls.Remove(foreachDirectiveParamsTextBox);
            detailsGroupBox.Controls.Remove(tableForeachDirectiveControlVariableLabel);
            detailsGroupBox.Controls.Remove(tableForeachDirectiveParamsTextBox);

            // addButton is null until the first node with an Add button is clicked, and a
            // selection made before then must not throw.
            if(addButton != null)
            {
                addButton.Enabled = false;
            }

            // Index -1 means no selection, which leaves Add disabled.
            if (comboBox.SelectedIndex > -1)
            {
                // show params for selected directive
                if (comboBox.SelectedItem.Equals(Directives.FOREACH))
                {
                    DirectivesComboBoxShowForeach(comboBox);
                }
                else if (comboBox.SelectedItem.Equals(Directives.TABLE_FOREACH))
                {
                    DirectivesComboBoxShowTableForeach(comboBox);
                }
            }
        }

        /// <summary>
        /// Shows the foreach variable controls and allows Add; addButton must already exist when
        /// this runs.
        /// </summary>
        private void DirectivesComboBoxShowForeach(ComboBox comboBox)
        {
            detailsGroupBox.Controls.Add(foreachDirectiveControlVariableLabel);
            detailsGroupBox.Controls.Add(foreachDirectiveParamsTextBox);

            addButton.Enabled = true;
        }
        private void DirectivesComboBoxShowTableForeach(ComboBox comboBox)
        {
            detailsGroupBox.Controls.Add(tableForeachDirectiveControlVariableLabel);
            detailsGroupBox.Controls.Add(tableForeachDirectiveParamsTextBox);

            addButton.Enabled = true;
        }
        
        #endregion

        #region TreeView

        /// <summary>
        /// Shows the full metadata tree with no loop control variable.
        /// </summary>
        public void TreeViewInit(MetadataObject root)
        {
            TreeViewInit(root, null, null);
        }

        /// <summary>
        /// Both strings are null for the full tree; for a loop they name the loop variable and the
        /// dotted array path the new root came from.
        /// </summary>
        public void TreeViewInit(MetadataObject root, string controlVariableId, string controlArray)
        {
            treeViewManager = new TemplateBuilder.Model.Services.TreeViewManager(treeView);
            treeViewManager.UpdateTreeView(root, controlVariableId, controlArray);
        }


        private void TreeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Any failure while building the details is shown in a message box rather than
            // escaping the tree's click event.
            try
            {
                // Start timer
                this.timer1.Enabled = true;

                // Enable ShowErrorsButton
                Globals.Ribbons.TemplateRibbon.showErrorsButton.Enabled = true;

                // Enable CollapseErrorButton
                Globals.Ribbons.TemplateRibbon.collapseErrorsButton.Enabled = true;

                // Wraps the clicked tree node; later steps read its Node, NodeObject and
                // TemplateMark.
                TemplateBuilder.Model.Services.NodeManager nodeManager = new TemplateBuilder.Model.Services.NodeManager(e.Node);

                // Drops the previous node's controls, including its Add button, before the new set
                // is added.
                detailsGroupBox.Controls.Clear();

                // Node name
                ShowNodeName(nodeManager);

                ShowNodeInfo(nodeManager);
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Metadata tree view error.\nError:\n{ex.Message}", "Error: Metadata Tree View", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ShowNodeName(TemplateBuilder.Model.Services.NodeManager nodeManager)
        {
            nodeValueLabel.Text = nodeManager.Node.Name;

            detailsGroupBox.Controls.Add(nodeTextLabel);
            detailsGroupBox.Controls.Add(nodeValueLabel);
        }
        private void ShowNodeInfo(TemplateBuilder.Model.Services.NodeManager nodeManager)
        {
            // Attribute nodes get method options; every other node type is treated as an element.
            if (nodeManager.NodeObject.ObjectType.Equals(ENodeObjectType.Attribute))
            {
                ShowAttributeInfo(nodeManager);
            }
            else
            {
                ShowElementInfo(nodeManager);
            }
        }

        private void ShowAttributeInfo(TemplateBuilder.Model.Services.NodeManager nodeManager)
        {
            // The cast relies on ObjectType matching the runtime type of NodeObject.
            NodeObjectAttribute attribute = (NodeObjectAttribute)nodeManager.NodeObject;

            GenerateMethodsSection(attribute);

            // Add button
            ShowAddButton();

            // An attribute can be inserted with no option chosen, so Add is enabled at once,
            // unlike for elements.
            addButton.Enabled = true;

            // The handler is attached to this click's new button only, capturing the clicked
            // attribute; earlier buttons were removed from the box, so their handlers cannot be
            // clicked.
            addButton.Click += new EventHandler((s, e) => AddButtonAttribute_Click(s, e, attribute, nodeManager));
        }

        private void ShowElementInfo(TemplateBuilder.Model.Services.NodeManager nodeManager)
        {
            NodeObjectElement element = (NodeObjectElement)nodeManager.NodeObject;

            // Non-array elements show only their name and get no Add button.
            if (element.IsArray)
            {
                // Add button
                ShowAddButton();

                // Must follow ShowAddButton: a remembered directive selection enables addButton
                // here, which must already be the new button.
                GenerateDirectivesSection();

                addButton.Click += new EventHandler((s, e) => AddButtonElement_Click(s, e, element, nodeManager));
            }
        }

        private void ShowAddButton()
        {
            // A fresh button per click, the previous one disposed; it starts disabled and is
            // enabled by the attribute path or by a directive choice.
            addButton?.Dispose();
            addButton = new Button
            {
                Size = new System.Drawing.Size(75, 23),
                Location = new System.Drawing.Point(233, 184),
                UseVisualStyleBackColor = true,
                Enabled = false,
                Text = "Add"
            };

            detailsGroupBox.Controls.Add(addButton);
        }

        private void AddButtonAttribute_Click(object sender, EventArgs e, NodeObjectAttribute attribute, TemplateBuilder.Model.Services.NodeManager nodeManager)
        {
            try
            {
                // FormatDateMethod
                if (detailsGroupBox.Contains(formatDateMethodCheckBox))
                {
                    // The checkbox is in the box only for DateTime attributes. Ticked adds
                    // FormatDate with the pattern as its single parameter; unticked removes it, so
                    // an earlier choice on the same attribute does not linger.
                    if (formatDateMethodCheckBox.Checked)
                    {
                        attribute.AddMethod(ENodeObjectMethodType.FormatDate, new string[] { formatDateMethodParamsTextBox.Text });
                    }
                    else
                    {
                        attribute.RemoveMethod(ENodeObjectMethodType.FormatDate);
                    }
                }

                // Inserts the node manager's template mark into the document after any method
                // change above.
                WordManager.InsertMark(nodeManager.TemplateMark);
            }
            catch(Exception ex)
            {
                MessageBox.Show($"Adding Format Date method failed.\nError:\n{ex.Message}", "Error: Format Date method", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void AddButtonElement_Click(object sender, EventArgs e, NodeObjectElement element, TemplateBuilder.Model.Services.NodeManager nodeManager)
        {
            try
            {
                // A directive is always selected when Add is enabled here, since the selection
                // handler enables Add only for a chosen directive.
                if(directivesComboBox.SelectedItem.Equals(Directives.FOREACH))
                {
                    // The text box value, at most 16 characters, becomes the loop's control
                    // variable.
                    element.AddDirective(ENodeObjectDirectiveType.Foreach, new string[] { foreachDirectiveParamsTextBox.Text });
                    WordManager.InsertMark(nodeManager.TemplateMark);
                }
                else if(directivesComboBox.SelectedItem.Equals(Directives.TABLE_FOREACH))
                {
                    // A table loop inserts nothing directly; the table creator form takes over.
                    element.AddDirective(ENodeObjectDirectiveType.TableForeach, new string[] { tableForeachDirectiveParamsTextBox.Text });

                    OpenForeachTableCreator(nodeManager);
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show($"Adding directive failed.\nError:\n{ex.Message}", "Error: Adding directive", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The form is shown modelessly, so Word stays usable; Add stays disabled until it closes,
        /// so one click opens only one creator.
        /// </summary>
        private void OpenForeachTableCreator(TemplateBuilder.Model.Services.NodeManager nodeManager)
        {
            // Disable button
            addButton.Enabled = false;

            // Show TableForeachForm in a new window
            TableForeachForm tableForeachForm = new TableForeachForm(nodeManager);
            tableForeachForm.Show();

            // Enable Button after Form is closed
            tableForeachForm.FormClosed += new FormClosedEventHandler((s, e) => addButton.Enabled = true);
        }

        private void GenerateDirectivesSection()
        {
            detailsGroupBox.Controls.Add(directivesLabel);
            detailsGroupBox.Controls.Add(directivesComboBox);

            // Items are added only when missing, so repeated element clicks never duplicate
            // entries.
            AddForeachDirective(directivesComboBox);
            AddTableForeachDirective(directivesComboBox);
        }

        private void AddForeachDirective(ComboBox directivesComboBox)
        {
            if (!directivesComboBox.Items.Contains(Directives.FOREACH))
            {
                directivesComboBox.Items.Add(Directives.FOREACH);
            }

            // A directive still selected from an earlier node gets its parameter controls back
            // here, because SelectedIndexChanged does not fire again for an unchanged selection.
            if (directivesComboBox.SelectedItem != null && directivesComboBox.SelectedItem.Equals(Directives.FOREACH))
            {
                DirectivesComboBoxShowForeach(directivesComboBox);
            }
        }

        private void AddTableForeachDirective(ComboBox directivesComboBox)
        {
            if (!directivesComboBox.Items.Contains(Directives.TABLE_FOREACH))
            {
                directivesComboBox.Items.Add(Directives.TABLE_FOREACH);
            }

            if (directivesComboBox.SelectedItem != null && directivesComboBox.SelectedItem.Equals(Directives.TABLE_FOREACH))
            {
                DirectivesComboBoxShowTableForeach(directivesComboBox);
            }
        }

        private void GenerateMethodsSection(NodeObjectAttribute attribute)
        {
            // methodsLabel appears for every attribute, even when no method applies to its data
            // type.
            detailsGroupBox.Controls.Add(methodsLabel);

            // DateTime methods
            if (attribute.DataType.Equals(EDataType.DateTime))
            {
                AddFormatDateMethod(attribute);
            }
        }

        private void AddFormatDateMethod(NodeObjectAttribute attribute)
        {
            detailsGroupBox.Controls.Add(formatDateMethodCheckBox);
            detailsGroupBox.Controls.Add(formatDateMethodParamsTextBox);
        }
        #endregion

        #region RefreshButton

        /// <summary>
        /// Also run by the timer through PerformClick whenever the cursor moves.
        /// </summary>
        private void RefreshButton_Click(object sender, EventArgs e)
        {
            // With no metadata loaded there is no tree to re-root.
            if (Globals.ThisAddIn.MetadataLoader.Root == null)
            {
                return;
            }
            
            var app = Globals.ThisAddIn.Application;
            int cursorPosition = app.Selection.Range.Start;
            
            DocumentManager documentManager = DocumentManager.Instance;
            // Old errors are cleared only after a successful analysis; a syntax failure adds its
            // message and leaves the tree as it is. Other exception types propagate.
            try
            {
                DocumentParams documentParams = documentManager.AnalyzeDocument(
                    app.ActiveDocument, cursorPosition
                );
                Globals.ThisAddIn.ErrorTaskPane.RemoveErrors();
                RefreshTreeView(documentParams);
            } 
            catch (AntlrSyntaxException ex) 
            {
                Globals.ThisAddIn.ErrorTaskPane.AddError(ex.Message);
            }
            catch (CustomSyntaxException ex) 
            {
                Globals.ThisAddIn.ErrorTaskPane.AddError(ex.Message);
            }
        }

        

        /// <summary>
        /// A null result means the cursor is outside any loop, giving the full tree. A loop result
        /// re-roots the tree at the first descendant of the loop's array: ControlArray
        /// "order.items" splits into the path order, items, and the tree then shows that element's
        /// first child with the loop variable.
        /// </summary>
        private void RefreshTreeView(DocumentParams documentParams)
        {
            MetadataObject root = Globals.ThisAddIn.MetadataLoader.Root;
            // After this branch both casts below yield null, so nothing else runs.
            if (documentParams == null) {
                if (treeViewManager.IsSameTree(root)) {
                    return;
                }
                TreeViewInit(root);
            }

            MetadataObject elem;
            var foreachDirectiveParams = documentParams as DocumentParamsForeachDirective;
            if (foreachDirectiveParams != null) 
            {
                elem = TemplateBuilder.Model.Services.MetadataExecutor.FindElementByPath(root,
                    foreachDirectiveParams.ControlArray.Split('.')
                );
                // An array with no descendants has no item shape to show, so the current tree
                // stays.
                if (elem.Descendants == null || elem.Descendants.Count <= 0) {
                    return;
                }
                elem = elem.Descendants[0];
                // Avoids rebuilding the tree on every cursor move inside the same loop.
                if (treeViewManager.IsSameTree(elem)) {
                    return;
                }
                TreeViewInit(elem,
                    foreachDirectiveParams.ControlVariableId,
                    foreachDirectiveParams.ControlArray
                );
            } 
            else 
            {
                // Same steps as the foreach branch, for table loops.
                var tableForeachDirectiveParams = documentParams as DocumentParamsTableForeachDirective;
                if (tableForeachDirectiveParams != null)
                {
                    elem = TemplateBuilder.Model.Services.MetadataExecutor.FindElementByPath(root, 
                        tableForeachDirectiveParams.ControlArray.Split('.')
                    );
                    if (elem.Descendants == null || elem.Descendants.Count <= 0) {
                        return;
                    }
                    elem = elem.Descendants[0];
                    if (treeViewManager.IsSameTree(elem)) {
                        return;
                    }
                    TreeViewInit(elem,
                        tableForeachDirectiveParams.ControlVariableId,
                        tableForeachDirectiveParams.ControlArray
                    );
                }
            }
        }

        #endregion

        #region Timer

        private void Timer1_Tick(object sender, EventArgs e)
        {
            CheckCursorPositionChanged();
        }

        /// <summary>
        /// Any change of the selection start, even by one character, triggers a full refresh;
        /// lastStartIndex is updated only afterwards.
        /// </summary>
        private void CheckCursorPositionChanged()
        {
            var app = Globals.ThisAddIn.Application;
            
            // If the app is null, return
            if (app == null)
            {
                return;
            }

            if (app.Selection != null)
            {
                // Get Selection Start Index
                int startIndex = app.Selection.Range.Start;

                // if Last index and current stard index does not match
                if (this.lastStartIndex != startIndex)
                {
                    // Refresh Current Node
                    this.refreshButton.PerformClick();

                    // Set last start index to current one
                    this.lastStartIndex = startIndex;
                }
            }
        }
        #endregion
    }
}
