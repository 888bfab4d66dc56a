/*
 * Tests that dock pane and toolbar changes made in one session come back after a restart, and that
 * the two reset commands undo them. PressPaneButton climbs from a workspace control to its
 * enclosing AreaView and clicks the header button with the given text.
 */
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinToolbars;
using Xunit;

namespace SolneVik.Tests
{
    public class LayoutTests
    {
        /// <summary>Presses a button in the header of the dock area that shows the pane.</summary>
        private static void PressPaneButton(TestShell shell, string workspace, string button)
        {
            Control area = (Control)shell.RootWorkItem.Workspaces[workspace];
            while (area.GetType().Name != "AreaView") area = area.Parent;
            // Buttons are searched only two levels below the area, and Single needs exactly one
            // button with that text.
            area.Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>()).OfType<Button>().Single(b => b.Text == button).PerformClick();
            TestShell.Pump(50);
        }

        [Fact]
        public void PaneAndToolbarChangesComeBackAfterARestartAndResetRestoresThem()
        {
            using (TestShell shell = TestShell.Start())
            {
                shell.Click("View", "Alerts");
                PressPaneButton(shell, "AlertsDockWorkspace", "X");
                shell.Click("View", "Navigation tree");
                PressPaneButton(shell, "NavigationTreeDockWorkspace", "Pin");
                ToolsCollection mainToolbar = shell.Toolbars.Toolbars["MainToolbar"].Tools;
                mainToolbar.Remove(mainToolbar["My Queries"]);
                // The shell is closed before Restart so that the changed layout is saved for the
                // next shell to read.
                shell.Close();
            }
            using (TestShell shell = TestShell.Restart())
            {
                UltraDockManager dock = TestShell.Private<UltraDockManager>(shell.Layout, "_mainDockManager");
                Assert.True(dock.ControlPanes["Alerts"].Closed);
                Assert.True(dock.ControlPanes["Navigation"].Pinned);
                Assert.Null(shell.ToolItem("My Queries"));

                // The toolbar reset brings back the removed tool and leaves the cursor at Default,
                // but it leaves the panes alone. The home page reset restores the panes and
                // publishes ShowHomepage.
                shell.Click("View", "Reset customisation", "Toolbar");
                Assert.NotNull(shell.ToolItem("My Queries"));
                Assert.Equal(Cursors.Default, shell.Layout.Cursor);

                shell.Click("View", "Reset customisation", "Home page");
                Assert.False(dock.ControlPanes["Alerts"].Closed);
                Assert.False(dock.ControlPanes["Navigation"].Pinned);
                Assert.Contains("ShowHomepage", shell.Recorder.Topics);
            }
        }
    }
}
