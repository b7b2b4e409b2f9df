/*
 * Runs the add-in for the tests on a dedicated UI thread that owns Word, the document, the add-in
 * and its ribbon, and keeps a message loop going there. Every test reaches that state through Run,
 * which queues an action on the loop and waits for it. Dialogs opened by the add-in block the
 * loop, so AnswerDialogs must be started before the click that opens them; it answers them from a
 * pool thread. Find, All, Field and ClickNode reach controls and private members that a user would
 * reach by clicking.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using TemplateBuilder;
using Xunit;
using Word = Microsoft.Office.Interop.Word;

namespace DocsGen.Tests
{
    /// <summary>
    /// xUnit builds one AddInFixture for every test class in the "add-in" collection, runs those
    /// tests one at a time, and disposes the fixture after the last of them.
    /// </summary>
    [CollectionDefinition("add-in")]
    public class AddInCollection : ICollectionFixture<AddInFixture>
    {
    }

    /// <summary>
    /// Starts the add-in as WordHost does, once (its Globals can be set once), on one UI thread with
    /// a message loop; tests act on it through Run, as a user's clicks would.
    /// </summary>
    public sealed class AddInFixture : IDisposable
    {
        private readonly Thread uiThread;
        private Control invoker;

        public AddInFixture()
        {
            // The constructor blocks on this until the UI thread has built the add-in; without it
            // the properties below could still be null when a test reads them.
            var ready = new ManualResetEventSlim();
            uiThread = new Thread(() =>
            {
                // Everything is created on the UI thread, so its forms and controls belong to the
                // thread that Run marshals to.
                Word = new Word.Application();
                Document = (Word.DocumentClass)Word.Documents.Open(Path.GetTempFileName());
                AddIn = new ThisAddIn(new Microsoft.Office.Tools.Word.ApplicationFactory(), Word);
                AddIn.OnStartup();
                Ribbon = (TemplateRibbon)AddIn.CreateRibbons().Single();
                Ribbon.PerformLoad();
                // Read before any test runs, because the instance is shared and a test that clicks
                // a node enables these buttons for all later tests.
                ErrorButtonsEnabledAtStart = Ribbon.showErrorsButton.Enabled || Ribbon.collapseErrorsButton.Enabled;
                invoker = new Control();
                // Reading Handle creates the window handle on this thread; BeginInvoke needs a
                // handle, and it marshals calls to the thread that created it.
                IntPtr handle = invoker.Handle;
                ready.Set();
                // A loop with no main form keeps running until Dispose posts
                // Application.ExitThread.
                Application.Run();
            });
            // WinForms controls and the file dialogs need a single-threaded apartment.
            uiThread.SetApartmentState(ApartmentState.STA);
            // As a background thread it cannot keep the test process alive if Dispose's 30 second
            // join gives up.
            uiThread.IsBackground = true;
            uiThread.Start();
            ready.Wait();
        }

        public Word.Application Word { get; private set; }
        public Word.DocumentClass Document { get; private set; }
        internal ThisAddIn AddIn { get; private set; }
        internal TemplateRibbon Ribbon { get; private set; }
        public bool ErrorButtonsEnabledAtStart { get; private set; }

        public void Run(Action action)
        {
            Exception error = null;
            // The action runs inside the UI thread's loop; an exception is caught there so the
            // loop survives, and it is handed back through the closure.
            IAsyncResult call = invoker.BeginInvoke(new Action(() =>
            {
                try
                {
                    action();
                }
                catch (Exception exception)
                {
                    error = exception;
                }
            }));
            // A modal dialog keeps the action from returning, so a missing AnswerDialogs shows up
            // as this failed assertion after 30 seconds instead of a hung test.
            Assert.True(call.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(30)), "the UI thread is held, by a message box or dialog");
            if (error != null)
            {
                // Rethrows on the test thread with the stack trace from the UI thread kept.
                ExceptionDispatchInfo.Capture(error).Throw();
            }
        }

        public T Run<T>(Func<T> function)
        {
            T result = default(T);
            Run(() => { result = function(); });
            return result;
        }

        /// <summary>Sets the document's text, in its file form, and puts the cursor at the given text.</summary>
        public void SetDocument(string text, string cursorAt = null)
        {
            Run(() =>
            {
                Document.FileForm = text;
                // For example, text "Dear \n" with cursorAt "\n" gives position 5, an empty
                // selection just after "Dear ".
                int position = cursorAt == null ? 0 : text.IndexOf(cursorAt);
                Word.Selection.SetRange(position, position);
            });
        }

        public string DocumentText => Run(() => Document.FileForm);

        public void Dispose()
        {
            invoker.BeginInvoke(new Action(Application.ExitThread));
            uiThread.Join(TimeSpan.FromSeconds(30));
        }

        /// <summary>
        /// Searches the whole control tree depth first, each control before its children; First
        /// throws when nothing matches.
        /// </summary>
        public static T Find<T>(Control parent, Func<T, bool> match = null) where T : Control => All(parent).OfType<T>().First(control => match == null || match(control));

        private static IEnumerable<Control> All(Control parent) => parent.Controls.Cast<Control>().SelectMany(child => new[] { child }.Concat(All(child)));

        public static T Field<T>(object owner, string name) => (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);

        public static void ClickNode(TreeView treeView, string name)
        {
            // Nodes.Find matches a node's Name, the key, and with true it searches every level of
            // the tree.
            TreeNode node = treeView.Nodes.Find(name, true).First();
            // Calls the protected OnNodeMouseClick, so the tree's NodeMouseClick handlers run as
            // for a left click at (0, 0), with no mouse involved.
            typeof(TreeView).GetMethod("OnNodeMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(treeView, new object[] { new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 0, 0) });
        }

        /// <summary>
        /// Single throws unless exactly one form of that type is open.
        /// </summary>
        public Form OpenForm<T>() where T : Form => Run(() => Application.OpenForms.OfType<T>().Single());

        /// <summary>
        /// Answers the modal dialogs that open next, one answer each in turn, on each dialog's own
        /// thread; gives their captions.
        /// </summary>
        public static Task<string[]> AnswerDialogs(params Action<Form>[] answers)
        {
            // Runs on a pool thread, because the thread that would answer is the UI thread, and
            // that thread is held by the dialog.
            return Task.Run(() =>
            {
                var captions = new List<string>();
                var answered = new List<Form>();
                foreach (Action<Form> answer in answers)
                {
                    Form dialog = null;
                    // Polls every 50 ms, for up to 400 tries (about 20 seconds) per dialog.
                    for (int wait = 0; dialog == null; wait++)
                    {
                        Assert.True(wait < 400, "no dialog opened");
                        Thread.Sleep(50);
                        try
                        {
                            // Enumerating OpenForms from this thread can throw while the UI thread
                            // opens or closes forms; that attempt is skipped and the next poll
                            // tries again.
                            dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Modal && form.Visible && !answered.Contains(form));
                        }
                        catch (InvalidOperationException)
                        {
                        }
                    }
                    // A dialog that is already answered can still be listed as open and modal
                    // while it closes; this list keeps it from taking a second answer.
                    answered.Add(dialog);
                    // Invoke runs the answer on the dialog's own thread and returns its caption,
                    // which is read after the answer has run.
                    captions.Add((string)dialog.Invoke(new Func<string>(() =>
                    {
                        answer(dialog);
                        return dialog.Text;
                    })));
                }
                return captions.ToArray();
            });
        }

        /// <summary>Types a path into a file dialog and presses its Open or Save button.</summary>
        public static Action<Form> ChooseFile(string path)
        {
            return dialog =>
            {
                // The path goes into the first combo box in the dialog's control tree that has an
                // editable (DropDown) style.
                Find<ComboBox>(dialog, comboBox => comboBox.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                Find<Button>(dialog, button => button.Text == "Open" || button.Text == "Save").PerformClick();
            };
        }

        /// <summary>
        /// Closes a message box without choosing any of its buttons, and so answers it as
        /// dismissed.
        /// </summary>
        public static readonly Action<Form> CloseMessage = dialog => dialog.Close();
    }
}
