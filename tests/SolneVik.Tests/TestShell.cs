/*
 * Runs the real shell inside the test process. The static constructor puts the stub programs on
 * PATH, names the programs log and copies icons. Start prepares a copy of the server data for a
 * user, and Restart builds the form and root work item as Main does, then pumps until the status
 * bar reports the modules loaded. While a shell lives, a 50 ms Windows Forms timer answers message
 * boxes from Answers and hands other modal windows to OnDialog, so code blocked on a dialog keeps
 * going. Dispose closes the window and restores the previous synchronization context.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinToolbars;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.EventBroker;
using SolneVik.Infrastructure.Interface;
using SolneVik.Infrastructure.Interface.BusinessEntities;
using SolneVik.Infrastructure.Layout;
using SolneVik.Shell;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SolneVik.Tests
{
    /// <summary>
    /// Starts the program as Main does (on a fresh copy of the server data, signed in as the given
    /// user), drives it through its windows and answers its message boxes.
    /// </summary>
    internal sealed class TestShell : IDisposable
    {
        public static readonly string BaseDirectory = AppDomain.CurrentDomain.BaseDirectory;
        public static readonly string DataFile = Path.Combine(BaseDirectory, "test-server-data.xml");
        public static readonly string ProgramsLog = Path.Combine(BaseDirectory, "programs.log");

        /// <summary>
        /// Exception thrown by OnDialog inside the timer tick, kept so Click can rethrow it on the
        /// test's side.
        /// </summary>
        private Exception _dialogError;
        /// <summary>
        /// Captured by the field initializer, which runs before the constructor replaces the
        /// context, so Dispose can put the original back.
        /// </summary>
        private readonly SynchronizationContext _previousContext = SynchronizationContext.Current;
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread from whatever message loop is running,
        /// including a modal dialog's own loop, which is how it reaches dialogs that block the
        /// test.
        /// </summary>
        private readonly System.Windows.Forms.Timer _dialogTimer = new System.Windows.Forms.Timer { Interval = 50 };

        /// <summary>Texts of the message boxes shown, in order.</summary>
        public readonly List<string> Messages = new List<string>();
        /// <summary>Answers given to Yes/No message boxes, in order; Yes when none is left.</summary>
        public readonly Queue<DialogResult> Answers = new Queue<DialogResult>();
        /// <summary>Called with any other modal window that opens; the test closes it.</summary>
        public Action<Form> OnDialog;

        static TestShell()
        {
            string root = BaseDirectory;
            while (!Directory.Exists(Path.Combine(root, "stubs", "programs"))) root = Path.GetDirectoryName(root.TrimEnd('/'));
            Environment.SetEnvironmentVariable("PATH", Path.Combine(root, "stubs", "programs") + ":" + Environment.GetEnvironmentVariable("PATH"));
            Environment.SetEnvironmentVariable("SOLNEVIK_PROGRAMS_LOG", ProgramsLog);

            // Windows take their icons from Resources beside the running executable, which under
            // dotnet test is the test host.
            string icons = Path.Combine(Application.StartupPath, "Resources");
            Directory.CreateDirectory(icons);
            foreach (string icon in Directory.GetFiles(Path.Combine(BaseDirectory, "Resources")))
                File.Copy(icon, Path.Combine(icons, Path.GetFileName(icon)), true);
        }

        private TestShell()
        {
            // Installs a Windows Forms context so work posted to it runs on this thread whenever
            // Pump processes messages.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            _dialogTimer.Tick += delegate { AnswerDialogs(); };
            _dialogTimer.Start();
        }

        public ShellForm Form { get; private set; }
        public WorkItem RootWorkItem { get; private set; }

        public ShellLayoutView Layout
        {
            // Exactly one ShellLayoutView must be among the root work item's items, or Single
            // throws.
            get { return RootWorkItem.Items.Select(item => item.Value).OfType<ShellLayoutView>().Single(); }
        }

        public Recorder Recorder
        {
            get { return RootWorkItem.Items.Get<Recorder>("Recorder"); }
        }

        public UltraToolbarsManager Toolbars
        {
            get { return Find<UltraToolbarsDockArea>().First().ToolbarsManager; }
        }

        public string StatusMessage
        {
            get { return Find<UltraStatusBar>().Single().Panels["Message"].Text; }
        }

        /// <summary>A fresh copy of the shipped data in which the given user is the configured one.</summary>
        public static void PrepareData(string user)
        {
            XDocument data = XDocument.Load(Path.Combine(BaseDirectory, "server-data.xml"));
            // Renames the chosen user's record and memberships to "tester", the name the shell
            // signs in with. For a name absent from the data, nothing is renamed.
            foreach (XElement element in data.Descendants("User").Where(u => (string)u.Attribute("Name") == user))
                element.SetAttributeValue("Name", "tester");
            foreach (XElement element in data.Descendants("Member").Where(m => m.Value == user))
                element.Value = "tester";
            data.Save(DataFile);
            // Deleting the log lets ProgramsStarted see only the programs started by this test.
            File.Delete(ProgramsLog);
        }

        public static TestShell Start(string user = "admin", string loaded = "All modules loaded")
        {
            PrepareData(user);
            return Restart(loaded);
        }

        /// <summary>Starts the program again on the data as it is, until the status bar shows that the modules are loaded.</summary>
        public static TestShell Restart(string loaded = "All modules loaded")
        {
            TestShell shell = new TestShell();
            shell.Form = new ShellForm();
            shell.RootWorkItem = Program.BuildRootWorkItem(shell.Form);
            shell.Form.Show();
            // Waits up to WaitFor's default of 15 seconds. A different loaded text lets a test
            // wait for another final status.
            shell.WaitFor(() => shell.StatusMessage == loaded);
            return shell;
        }

        public TView ShowView<TView>(string viewId, string key, string title, string screenId, string workspace = "MainWorkspace")
        {
            ViewParameter parameter = new ViewParameter(viewId, new AppTitleData(title, screenId));
            parameter.Key = key;
            parameter.WorkspaceName = workspace;
            TView view = RootWorkItem.Items.AddNew<ViewOpener>().Show<TView>(parameter);
            Pump(50);
            return view;
        }

        /// <summary>Publishes a topic to every subscriber, as another module does.</summary>
        public void Fire(string topic, EventArgs e)
        {
            // Publishes globally with the shell as sender, then pumps so handlers that post work
            // finish before the test checks.
            RootWorkItem.EventTopics[topic].Fire(this, e, RootWorkItem, PublicationScope.Global);
            Pump(50);
        }

        public IEnumerable<T> Find<T>() where T : Control
        {
            // Depth-first walk of the form's child controls; separate windows such as alerts and
            // dialogs are not searched.
            return Descendants(Form).OfType<T>();
        }

        private static IEnumerable<Control> Descendants(Control control)
        {
            foreach (Control child in control.Controls)
            {
                yield return child;
                foreach (Control grandChild in Descendants(child)) yield return grandChild;
            }
        }

        /// <summary>The menu or toolbar item reached through the captions (without '&amp;').</summary>
        public ToolStripItem Item(params string[] captions)
        {
            // Pumps first so queued UI updates land before the search.
            Pump(100);
            IEnumerable<ToolStripItem> items = Find<ToolStrip>().Where(strip => strip.Visible).SelectMany(strip => strip.Items.Cast<ToolStripItem>());
            ToolStripItem item = null;
            foreach (string caption in captions)
            {
                // The first caption is matched on every visible tool strip, and each later caption
                // among the drop-down items of the item before. '&' is stripped before comparing,
                // so "Manage my reports" matches "&Manage my reports". A caption following an item
                // without a drop-down always fails.
                item = items.FirstOrDefault(i => i.Text.Replace("&", "") == caption);
                Assert.True(item != null, "No item '" + caption + "'.");
                ToolStripDropDownItem dropDown = item as ToolStripDropDownItem;
                items = dropDown == null ? Enumerable.Empty<ToolStripItem>() : dropDown.DropDownItems.Cast<ToolStripItem>();
            }
            return item;
        }

        /// <summary>The item of the tool with that key on a shown toolbar, or null.</summary>
        public ToolStripItem ToolItem(string key)
        {
            Pump(100);
            // Matches the tool key stored in the item's Tag, not its caption. Returns null when no
            // shown toolbar has it, which tests use to assert a tool is absent.
            return Find<ToolStrip>().Where(strip => strip.Visible).SelectMany(strip => strip.Items.Cast<ToolStripItem>())
                .FirstOrDefault(item => item.Tag is ToolBase && ((ToolBase)item.Tag).Key == key);
        }

        public static T Private<T>(object owner, string name)
        {
            // The field must be declared on the object's runtime type; this lookup does not find
            // private fields of base classes.
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        public void Click(params string[] captions)
        {
            Item(captions).PerformClick();
            Pump(100);
            // Turns a failure inside OnDialog, which the timer caught, into a test failure here.
            if (_dialogError != null) throw new Exception("The dialog failed.", _dialogError);
        }

        public void WaitFor(Func<bool> condition, int milliseconds = 15000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            // Polls the condition, pumping 20 ms between checks, and fails once the deadline
            // passes.
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "Timed out waiting.");
                Pump(20);
            }
        }

        public static void Pump(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            // A do-while loop, so even Pump(0) processes pending messages once; each round sleeps
            // 10 ms.
            do
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            while (DateTime.Now < end);
        }

        public string[] ProgramsStarted()
        {
            // Waits up to 5 seconds for the log named in SOLNEVIK_PROGRAMS_LOG to appear, then
            // returns one entry per line.
            WaitFor(() => File.Exists(ProgramsLog), 5000);
            return File.ReadAllLines(ProgramsLog);
        }

        private void AnswerDialogs()
        {
            // Iterates over a snapshot, because answering closes forms and so changes OpenForms.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                // Message boxes are recognised by their form's type name, and their text is read
                // from its private msgbox_text field.
                if (form.GetType().Name == "MessageBoxForm")
                {
                    Messages.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
                    // Setting DialogResult on the modal form ends it with that answer; when the
                    // queue is empty, the answer is Yes.
                    form.DialogResult = Answers.Count > 0 ? Answers.Dequeue() : DialogResult.Yes;
                }
                else if (form.Modal && OnDialog != null)
                {
                    // The timer stops while OnDialog runs, so its ticks cannot re-enter and pass
                    // the same form again. The finally block restarts it even if the handler
                    // throws.
                    _dialogTimer.Stop();
                    try { OnDialog(form); }
                    catch (Exception ex)
                    {
                        _dialogError = ex;
                        // Closing the form lets its modal loop return, so the test does not hang.
                        form.Close();
                    }
                    finally { _dialogTimer.Start(); }
                }
            }
        }

        /// <summary>Closes the window as a user does, which saves the layout.</summary>
        public void Close()
        {
            Form.Close();
            Pump(50);
        }

        public void Dispose()
        {
            // Closing may be cancelled, for example by a No to the unsaved question, so the form
            // is disposed directly if it is still alive.
            if (!Form.IsDisposed) Close();
            if (!Form.IsDisposed) Form.Dispose();
            _dialogTimer.Dispose();
            SynchronizationContext.SetSynchronizationContext(_previousContext);
        }
    }
}
