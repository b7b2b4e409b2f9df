/*
 * Stand-in for Microsoft Word as the host of a VSTO add-in, which can't be had here. It does the
 * host's part and no more: it opens the document named on its command line (or an empty one) in
 * the Word stand-in, creates the add-in, runs its startup, creates its ribbons and raises their
 * Load, then shows one window: the ribbons' groups as buttons and drop-downs, the document's text
 * in its file form (the caret is Word's cursor), and the add-in's task panes while they are visible.
 *
 * Usage: WordHost <add-in assembly> [document]
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Office.Tools;
using Microsoft.Office.Tools.Ribbon;
using Word = Microsoft.Office.Interop.Word;

namespace WordHost
{
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.WriteLine("Usage: WordHost <add-in assembly> [document]");
                Environment.Exit(1);
            }
            Word.Application application = new Word.Application();
            var document = (Word.DocumentClass)application.Documents.Open(args.Length > 1 ? args[1] : Path.GetTempFileName());
            Type addInType = Assembly.LoadFrom(args[0]).GetTypes().First(type => typeof(AddInBase).IsAssignableFrom(type));
            var addIn = (AddInBase)Activator.CreateInstance(addInType, new Microsoft.Office.Tools.Word.ApplicationFactory(), application);
            addIn.OnStartup();
            RibbonBase[] ribbons = addIn.CreateRibbons().Cast<RibbonBase>().ToArray();
            foreach (RibbonBase ribbon in ribbons)
            {
                ribbon.PerformLoad();
            }
            Application.Run(new HostForm(application, document, addIn, ribbons));
        }
    }

    public class HostForm : Form
    {
        private readonly Word.Application application;
        private readonly Word.DocumentClass document;
        private readonly TextBox documentTextBox;
        private bool updating;

        public HostForm(Word.Application application, Word.DocumentClass document, AddInBase addIn, RibbonBase[] ribbons)
        {
            this.application = application;
            this.document = document;
            Text = "Word";
            Size = new Size(1300, 900);

            documentTextBox = new TextBox
            {
                Multiline = true,
                ScrollBars = ScrollBars.Both,
                Dock = DockStyle.Fill,
                Font = new Font(FontFamily.GenericMonospace, 10),
                Text = document.FileForm
            };
            documentTextBox.TextChanged += (sender, e) => DocumentTextBox_TextChanged();
            documentTextBox.KeyUp += (sender, e) => SetCursor();
            documentTextBox.MouseUp += (sender, e) => SetCursor();
            document.Changed += (sender, e) => Document_Changed();
            Controls.Add(documentTextBox);

            foreach (CustomTaskPane taskPane in addIn.CustomTaskPanes)
            {
                var panel = new GroupBox { Text = taskPane.Title, Visible = taskPane.Visible };
                panel.Controls.Add(taskPane.Control);
                taskPane.Control.Location = new Point(3, 16);
                panel.Size = new Size(taskPane.Control.Width + 6, taskPane.Control.Height + 19);
                // a pane wider than tall docks at the bottom, the others at the right
                panel.Dock = taskPane.Control.Width > taskPane.Control.Height ? DockStyle.Bottom : DockStyle.Right;
                taskPane.VisibleChanged += (sender, e) => panel.Visible = taskPane.Visible;
                Controls.Add(panel);
            }

            var ribbonPanel = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            foreach (RibbonTab tab in ribbons.SelectMany(ribbon => ribbon.Tabs))
            {
                ribbonPanel.Controls.Add(new Label { Text = tab.Label, AutoSize = true, Font = new Font(Font, FontStyle.Bold) });
                foreach (RibbonGroup group in tab.Groups)
                {
                    var groupBox = new GroupBox { Text = group.Label, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink };
                    var items = new FlowLayoutPanel { Location = new Point(3, 16), AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink };
                    foreach (RibbonControl control in group.Items)
                    {
                        items.Controls.Add(CreateButton(control));
                    }
                    groupBox.Controls.Add(items);
                    ribbonPanel.Controls.Add(groupBox);
                }
            }
            Controls.Add(ribbonPanel);
            Shown += (sender, e) => documentTextBox.Select(0, 0);
        }

        /// <summary>A ribbon button as a button; a gallery as a button that drops its items down.</summary>
        private static Button CreateButton(RibbonControl control)
        {
            var button = new Button { Text = control.Label, Name = control.Name, AutoSize = true };
            button.DataBindings.Add("Enabled", control, "Enabled");
            if (control is RibbonGallery gallery)
            {
                var menu = new ContextMenuStrip();
                foreach (RibbonDropDownItem item in gallery.Items)
                {
                    menu.Items.Add(item.Label, null, (sender, e) =>
                    {
                        gallery.SelectedItem = item;
                        gallery.PerformClick();
                    });
                }
                button.Text += " \u25BE";
                button.Click += (sender, e) => menu.Show(button, new Point(0, button.Height));
            }
            else
            {
                button.Click += (sender, e) => control.PerformClick();
            }
            return button;
        }

        private void DocumentTextBox_TextChanged()
        {
            if (updating)
            {
                return;
            }
            updating = true;
            document.FileForm = documentTextBox.Text;
            updating = false;
            SetCursor();
        }

        private void SetCursor()
        {
            application.Selection.SetRange(documentTextBox.SelectionStart, documentTextBox.SelectionStart + documentTextBox.SelectionLength);
        }

        /// <summary>Shows what the add-in wrote, with Word's cursor as the caret.</summary>
        private void Document_Changed()
        {
            if (updating)
            {
                return;
            }
            Word.Range cursor = application.Selection.Range;
            updating = true;
            documentTextBox.Text = document.FileForm;
            documentTextBox.Select(cursor.Start, cursor.End - cursor.Start);
            updating = false;
        }
    }
}
