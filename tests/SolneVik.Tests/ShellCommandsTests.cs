/*
 * Exercises the shell's menus, toolbars, status bar and dock panes through a running TestShell.
 * Tests act as a user would: they click items, press keys through protected handlers, or fire the
 * topics other modules publish. They then read the Recorder's log, the programs log, the message
 * box texts or private fields of the layout to see what happened. The default "admin" user gets
 * the report, dashboard and external-program items; "guest" gets none of them.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinToolTip;
using SolneVik.Infrastructure.Interface;
using SolneVik.Infrastructure.Interface.BusinessEntities;
using SolneVik.Infrastructure.Layout;
using Xunit;

namespace SolneVik.Tests
{
    public class ShellCommandsTests
    {
        /// <summary>
        /// Sends a key to the control hosted in a toolbar item by invoking its protected OnKeyDown,
        /// then pumps so posted work finishes before the test checks. The item must be a
        /// ToolStripControlHost or the cast throws.
        /// </summary>
        private static void Press(ToolStripItem item, Keys key)
        {
            Control box = ((ToolStripControlHost)item).Control;
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { new KeyEventArgs(key) });
            TestShell.Pump(50);
        }

        [Fact]
        public void QuickSearchPublishesTextAndCategoryAndAsksForItsHelp()
        {
            using (TestShell shell = TestShell.Start())
            {
                ToolStripItem text = shell.ToolItem("Quick Search");
                ToolStripComboBox category = (ToolStripComboBox)shell.ToolItem("Quick Search Category");
                // Quick search starts disabled until a module enables it with the topic below.
                Assert.False(text.Enabled);
                shell.Fire("EnableQuickSearchToolBarEvent", new EventArgs<bool>(true));
                Assert.True(shell.ToolItem("Quick Search").Enabled && shell.ToolItem("Advanced Search").Enabled);

                // ChangeQuickSearch fills the text box from Data and the category box from Key.
                shell.Fire("ChangeQuickSearch", new EventArgs<ViewParameter>(new ViewParameter { Data = "Main Street", Key = "Property" }));
                // The item is fetched again after the event rather than reusing the reference
                // taken above.
                text = shell.ToolItem("Quick Search");
                Assert.Equal("Main Street", text.Text);
                Assert.Equal("Property", ((ToolStripComboBox)shell.ToolItem("Quick Search Category")).Text);

                text.Text = "High Street";
                // The Advanced Search button and Return in the box each publish ShowQuickSearch.
                // Each carries the current text as Data and the category as Key, so the two
                // recorded searches are equal.
                shell.ToolItem("Advanced Search").PerformClick();
                Press(shell.ToolItem("Quick Search"), Keys.Return);
                ViewParameter[] searches = shell.Recorder.Events.Where(e => e.Key == "ShowQuickSearch")
                    .Select(e => ((EventArgs<ViewParameter>)e.Value).Data).ToArray();
                Assert.Equal(new[] { "High Street|Property", "High Street|Property" }, searches.Select(s => s.Data + "|" + s.Key));

                // F1 in the box loads the search help page into the help workspace and activates
                // the Help pane.
                Press(shell.ToolItem("Quick Search"), Keys.F1);
                Control help = (Control)shell.RootWorkItem.Workspaces["HelpDockWorkspace"].ActiveSmartPart;
                Assert.Equal("http://localhost/help/F1Help/SS/Search/002.htm", help.Text);
                Assert.True(TestShell.Private<UltraDockManager>(shell.Layout, "_mainDockManager").ControlPanes["Help"].IsActive);
            }
        }

        [Fact]
        public void ViewMenuShowsAndActivatesDockPanes()
        {
            using (TestShell shell = TestShell.Start())
            {
                UltraDockManager dock = TestShell.Private<UltraDockManager>(shell.Layout, "_mainDockManager");
                // Maps each View menu caption to the key of the dock pane it should activate.
                // Captions and keys differ: "Navigation tree" activates pane "Navigation" and
                // "Message of the day" activates "MotD".
                foreach (var pane in new Dictionary<string, string> { { "Alerts", "Alerts" }, { "Appointments", "Appointments" }, { "Navigation tree", "Navigation" }, { "Message of the day", "MotD" } })
                {
                    shell.Click("View", pane.Key);
                    Assert.True(dock.ControlPanes[pane.Value].IsActive, pane.Key);
                }
                // Asking the private ShowDockPanel for an unknown pane shows a message box rather
                // than throwing. The dialog timer answers it and records its text in Messages.
                typeof(ShellLayoutView).GetMethod("ShowDockPanel", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(shell.Layout, new object[] { "Calendar" });
                Assert.Equal(new[] { "Not contain pane: 'Calendar'" }, shell.Messages);
            }
        }

        [Fact]
        public void MenuCommandsArePublishedToOtherModules()
        {
            using (TestShell shell = TestShell.Start())
            {
                shell.ToolItem("Home Page").PerformClick();
                shell.Click("View", "ISIP");
                shell.ToolItem("SolneVik Help").PerformClick();
                // The File menu has no User Information or About entries of its own here, so the
                // test adds them through the FileMenu extension site before clicking.
                shell.RootWorkItem.UIExtensionSites["FileMenu"].Add(new ButtonTool("User Information"));
                shell.RootWorkItem.UIExtensionSites["FileMenu"].Add(new ButtonTool("About"));
                shell.Click("File", "User Information");
                shell.Click("File", "About");
                // "Add my reports to home page" publishes ShowManagerMyReportsView, as the
                // expected order below shows; the two dashboard items pair the same way.
                shell.Click("View", "My reports", "Manage my reports", "Add to my reports");
                shell.Click("View", "My reports", "Manage my reports", "Add my reports to home page");
                shell.Item("View", "My dashboards", "Manage my dashboards", "Add to my dashboards").PerformClick();
                shell.Item("View", "My dashboards", "Manage my dashboards", "Add my dashboards to home page").PerformClick();
                // Refreshing with one report adds a "Sales" item under My reports. Clicking it
                // publishes ShowMyReportView with the report path as a string, which is the last
                // recorded event.
                shell.Fire("RefreshMyReportsInToolBarEvent", new EventArgs<IList<MyReportItem>>(new[] { new MyReportItem { ReportPath = "/SolneVik Reports/Sales", ReportName = "Sales" } }));
                shell.Click("View", "My reports", "Sales");
                shell.Click("View", "Repairs");

                // Only topics starting with "Show" are compared, which leaves out the Load topics
                // recorded while the shell started.
                Assert.Equal(new[] { "ShowHomepage", "ShowISIP", "ShowHelp", "ShowUserInformation", "ShowAbout", "ShowAddToMyReportsView", "ShowManagerMyReportsView", "ShowAddToMyDashboardsView", "ShowManagerMyDashboardsView", "ShowMyReportView" },
                    shell.Recorder.Topics.Where(t => t.StartsWith("Show")));
                Assert.Equal("/SolneVik Reports/Sales", ((EventArgs<string>)shell.Recorder.Events.Last().Value).Data);
                // The Repairs item starts the browser on its address; each started command line
                // appears as one line of the programs log.
                Assert.Equal(new[] { "IExplore.exe http://localhost/repairs/" }, shell.ProgramsStarted());
            }
        }

        [Fact]
        public void ReportsAndDashboardsLoadAndRefreshForAUserWhoMay()
        {
            using (TestShell shell = TestShell.Start())
            {
                // Starting as admin publishes each load topic exactly once, reports before
                // dashboards.
                Assert.Equal(new[] { "LoadMyReportsInToolBarEvent", "LoadMyDashboardsInToolBarEvent" }, shell.Recorder.Topics);
                Assert.True(shell.Item("View", "My reports").Enabled);
                Assert.True(shell.Item("View", "My reports", "Manage my reports", "Add to my reports").Enabled);

                // A refresh replaces the previous entries: after Sales and then Stock, only Stock
                // remains next to the manage item. The manage item's caption keeps its '&', and
                // separators are filtered out.
                shell.Fire("RefreshMyReportsInToolBarEvent", new EventArgs<IList<MyReportItem>>(new[] { new MyReportItem { ReportPath = "/SolneVik Reports/Sales", ReportName = "Sales" } }));
                shell.Fire("RefreshMyReportsInToolBarEvent", new EventArgs<IList<MyReportItem>>(new[] { new MyReportItem { ReportPath = "/SolneVik Reports/Stock", ReportName = "Stock" } }));
                shell.Fire("RefreshMyDashboardsInToolBarEvent", new EventArgs<IList<MyReportItem>>(new[] { new MyReportItem { ReportPath = "/SolneVik Reports/Board", ReportName = "Board" } }));
                Assert.Equal(new[] { "&Manage my reports", "Stock" }, ((ToolStripDropDownItem)shell.Item("View", "My reports")).DropDownItems.Cast<ToolStripItem>().Where(i => !(i is ToolStripSeparator)).Select(i => i.Text));
                Assert.Equal(new[] { "&Manage my dashboards", "Board" }, ((ToolStripDropDownItem)shell.Item("View", "My dashboards")).DropDownItems.Cast<ToolStripItem>().Where(i => !(i is ToolStripSeparator)).Select(i => i.Text));
            }
        }

        [Fact]
        public void AUserWithoutRightsOrUnderSoftSignInGetsNeitherReportsNorIsipAndRepairs()
        {
            using (TestShell shell = TestShell.Start("guest"))
            {
                // With no rights nothing is recorded at start and the report items are disabled.
                // The ISIP and Repairs tools are on no shown toolbar, so ToolItem returns null.
                Assert.Empty(shell.Recorder.Topics);
                Assert.False(shell.Item("View", "My reports").Enabled);
                Assert.False(shell.Item("View", "My reports", "Manage my reports", "Add to my reports").Enabled);
                Assert.Null(shell.ToolItem("ISIP"));
                Assert.Null(shell.ToolItem("Repairs"));
            }
        }

        [Fact]
        public void AnAlertShowsAtTheBottomRightAndItsLinkShowsTheMessageOfTheDay()
        {
            using (TestShell shell = TestShell.Start())
            {
                shell.Click("View", "Alerts");
                shell.Fire("ShowAlertMessage", new EventArgs<string>("Office closes at 5 pm"));
                // The alert is a window of its own, not a child of the shell form, so it is found
                // through Application.OpenForms rather than Find.
                Form alert = Application.OpenForms.Cast<Form>().Single(f => f.Controls.OfType<LinkLabel>().Any(l => l.Text == "Office closes at 5 pm"));
                System.Drawing.Rectangle screen = Screen.AllScreens.Last().WorkingArea;
                // Its right and bottom edges must lie within 20 pixels of the working area of the
                // last screen.
                Assert.InRange(screen.Right - alert.Right, 0, 20);
                Assert.InRange(screen.Bottom - alert.Bottom, 0, 20);

                LinkLabel link = alert.Controls.OfType<LinkLabel>().Single();
                // Invokes the protected OnLinkClicked with the first link, as a click on the text
                // would.
                typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
                Assert.True(TestShell.Private<UltraDockManager>(shell.Layout, "_mainDockManager").ControlPanes["MotD"].IsActive);
                // Closing the alert keeps it from staying open into later tests.
                alert.Close();
            }
        }

        [Fact]
        public void StatusBarButtonsStartTheirPrograms()
        {
            using (TestShell shell = TestShell.Start())
            {
                UltraStatusBar statusBar = shell.Find<UltraStatusBar>().Single();
                foreach (string program in new[] { "WinWord", "Excel", "cmd" })
                    statusBar.Panels[program].Visible = true;
                TestShell.Pump(50);
                foreach (ToolStripButton button in statusBar.Controls.OfType<StatusStrip>().Single().Items.OfType<ToolStripButton>())
                    button.PerformClick();
                // The test waits until three lines are logged and compares them sorted ordinally,
                // so the launch order does not matter. Ordinal sorting puts uppercase first, so
                // "Excel" and "WinWord" come before "cmd".
                shell.WaitFor(() => shell.ProgramsStarted().Length == 3);
                Assert.Equal(new[] { "Excel", "WinWord", "cmd" }, shell.ProgramsStarted().Select(line => line.Trim()).OrderBy(p => p, System.StringComparer.Ordinal));
            }
        }

        [Fact]
        public void HoveringAToolShowsItsCaptionWithoutMnemonicAsTooltip()
        {
            using (TestShell shell = TestShell.Start())
            {
                ToolStripItem reports = shell.ToolItem("My Reports");
                // Simulates the pointer entering the "My Reports" tool. The tooltip manager then
                // holds an entry in its private _infos dictionary for the layout view, whose text
                // is the caption without its mnemonic.
                typeof(ToolStripItem).GetMethod("OnMouseEnter", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(reports, new object[] { System.EventArgs.Empty });
                UltraToolTipManager tips = ((ExtendedUltraToolbarsManager)shell.Toolbars).ToolTipManager;
                Dictionary<Control, UltraToolTipInfo> infos = TestShell.Private<Dictionary<Control, UltraToolTipInfo>>(tips, "_infos");
                Assert.Equal("My reports", infos[shell.Layout].ToolTipText);
            }
        }
    }
}
