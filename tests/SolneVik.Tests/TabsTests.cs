/*
 * Checks the tab workspace that holds the views. The selected tab sets the window title, the
 * progress bar, the navigation tree's active node and the help page. Closing a tab or the window
 * first asks the view. For a dirty view it then asks the unsaved-changes question, answered from
 * TestShell.Answers.
 */
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Practices.CompositeUI.WinForms;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using Stubs.Server;
using Xunit;

namespace SolneVik.Tests
{
    public class TabsTests
    {
        /// <summary>
        /// Text of the unsaved-changes message box, as the dialog timer records it in Messages.
        /// </summary>
        private const string Unsaved = "The changes you made have not been saved. Are you sure you want to close this screen?";

        [Fact]
        public void SelectingATabUpdatesTitleProgressNavigationAndHelp()
        {
            using (TestShell shell = TestShell.Start())
            {
                // Adds a tree node whose key matches the first view's key, so that selecting that
                // view can activate it.
                shell.RootWorkItem.UIExtensionSites["MainMenu-NAV"].Add(new UltraTreeNode("SS-First", "First"));
                KeyedView first = shell.ShowView<KeyedView>("v1", "SS-First", "First view", "SS-FV-001");
                // A nonzero progress counter makes the bar Marquee while this tab is selected; the
                // second view has none, hence Blocks.
                first.ProgressCounter = 1;
                KeyedView second = shell.ShowView<KeyedView>("v2", "SS-Second", "Second view", "SS-SV-001");
                Assert.Equal("SolneVik - Second view", shell.Form.Text);
                Assert.Equal(ProgressBarStyle.Blocks, shell.Find<ProgressBar>().Single().Style);

                UltraTabWorkspace tabs = shell.Find<UltraTabWorkspace>().Single();
                // Selects through the TabControl inside the workspace, as a click on the tab does.
                tabs.Controls.OfType<TabControl>().Single().SelectedIndex = 0;
                TestShell.Pump(50);
                Assert.Equal("SolneVik - First view", shell.Form.Text);
                Assert.Equal(ProgressBarStyle.Marquee, shell.Find<ProgressBar>().Single().Style);
                Assert.Equal("SS-First", shell.Find<UltraTree>().Single().ActiveNode.Key);

                // F1 on the tab header and in a field of the view shows the tab's help.
                TextBox field = new TextBox();
                first.Controls.Add(field);
                foreach (Control focused in new Control[] { tabs.Controls.OfType<TabControl>().Single(), field })
                {
                    Control help = (Control)shell.RootWorkItem.Workspaces["HelpDockWorkspace"].ActiveSmartPart;
                    // Clearing the help text first makes each assertion prove that this F1 set it.
                    // The help view may be absent before the first F1, hence the null check.
                    if (help != null) help.Text = "";
                    focused.Focus();
                    // Sends a real F1 key to the shell window through the xdotool program and
                    // waits for that program to exit.
                    Process.Start("xdotool", "key --window " + shell.Form.Handle + " F1").WaitForExit();
                    TestShell.Pump(200);
                    // Screen id "SS-FV-001" is expected as help path SS/FV/001.
                    Assert.Equal("http://localhost/help/F1Help/SS/FV/001.htm", ((Control)shell.RootWorkItem.Workspaces["HelpDockWorkspace"].ActiveSmartPart).Text);
                }

                // Closing the selected tab shows the next one.
                tabs.Tabs[0].Close();
                Assert.True(second.Visible);
                Assert.Equal("SolneVik - Second view", shell.Form.Text);
            }
        }

        [Fact]
        public void ClosingATabAsksTheViewThenTheUnsavedChangesQuestion()
        {
            using (TestShell shell = TestShell.Start())
            {
                UltraTabWorkspace tabs = shell.Find<UltraTabWorkspace>().Single();
                KeyedView view = shell.ShowView<KeyedView>("v1", "SS-First", "First view", "SS-FV-001");
                // A veto keeps the tab open. With the veto lifted and the view dirty, answering No
                // keeps it open too.
                view.VetoClosing = true;
                tabs.Tabs[0].Close();
                view.VetoClosing = false;
                view.CheckDirtyRequired = true;
                view.SetDirtyStatus(true);
                shell.Answers.Enqueue(DialogResult.No);
                tabs.Tabs[0].Close();
                Assert.Equal(1, tabs.Tabs.Count);

                // No answer is queued now, so the question is answered Yes and the tab closes. The
                // event log shows the three attempts in order, and the view is disposed.
                tabs.Tabs[0].Close();
                Assert.Equal(0, tabs.Tabs.Count);
                Assert.Equal("Closing;Closing;Dirty:No;Closing;Dirty:Yes;Closed;", view.Events);
                Assert.Equal(new[] { Unsaved, Unsaved }, shell.Messages);
                Assert.True(view.IsDisposed);
                Assert.Equal("SolneVik", shell.Form.Text);
            }
        }

        [Fact]
        public void ClosingTheWindowClosesTheTabsUnlessOneSaysNoAndSavesTheLayout()
        {
            using (TestShell shell = TestShell.Start())
            {
                KeyedView view = shell.ShowView<KeyedView>("v1", "SS-First", "First view", "SS-FV-001");
                view.CheckDirtyRequired = true;
                view.SetDirtyStatus(true);
                // Answering No to the unsaved question cancels closing the window, so the form
                // stays visible.
                shell.Answers.Enqueue(DialogResult.No);
                shell.Close();
                Assert.True(shell.Form.Visible);
                ToolsCollection mainToolbar = shell.Toolbars.Toolbars["MainToolbar"].Tools;
                // Removing a tool and then resetting the toolbar customisation must bring the tool
                // back.
                mainToolbar.Remove(mainToolbar["My Queries"]);
                shell.Click("View", "Reset customisation", "Toolbar");
                Assert.NotNull(shell.ToolItem("My Queries"));

                shell.Click("View", "Alerts");
                // Calls LayoutTests' private static PressPaneButton with the shell, the Alerts
                // workspace and "X" before exiting.
                typeof(LayoutTests).GetMethod("PressPaneButton", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { shell, "AlertsDockWorkspace", "X" });
                shell.Click("File", "Exit");
                Assert.True(shell.Form.IsDisposed);
                Assert.True(view.IsDisposed);
                // Exiting answers the unsaved question Yes by default and saves the dock layout to
                // the stub server's DockLayout field for "tester", which must mention Alerts.
                Assert.Contains("Alerts", ApplicationServer.Current.GetUserField("tester", "DockLayout"));
            }
        }
    }
}
