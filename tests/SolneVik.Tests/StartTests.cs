/*
 * Checks start-up. As the default user, the main window has its File, View and quick-search items,
 * and the status bar shows the signed-in user and last logon. All modules load, each dock
 * workspace is registered and the navigation tree fills its pane. A name absent from the data is
 * refused.
 */
using System.Linq;
using System.Security.Authentication;
using Infragistics.Win.UltraWinStatusBar;
using SolneVik.Infrastructure.Layout;
using SolneVik.Shell;
using Xunit;

namespace SolneVik.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartShowsTheMainWindowWithMenusStatusAndPanes()
        {
            using (TestShell shell = TestShell.Start())
            {
                Assert.NotNull(shell.Item("File", "Exit"));
                Assert.NotNull(shell.Item("View", "My favourites", "Manage my favourites"));
                Assert.NotNull(shell.Item("Quick search:"));
                UltraStatusPanelsCollection panels = shell.Find<UltraStatusBar>().Single().Panels;
                Assert.Equal("User: tester (U0001)", panels["UserID"].Text);
                Assert.Equal("Last logon: 01/03/2024 08:30", panels["LastLogonTime"].Text);
                Assert.Equal("All modules loaded", shell.StatusMessage);
                foreach (string pane in new[] { "MotD", "Alerts", "Appointments", "NavigationTree", "Help" })
                    Assert.True(shell.RootWorkItem.Workspaces.Contains(pane + "DockWorkspace"), pane);
                Assert.IsType<NavigationTree>(shell.RootWorkItem.Workspaces["NavigationTreeDockWorkspace"].ActiveSmartPart);
            }
        }

        [Fact]
        public void AnUnknownUserIsRefused()
        {
            TestShell.PrepareData("nobody");
            // PrepareData renames no record for "nobody", so building the root work item throws.
            // No TestShell is started and the form is never shown.
            Assert.Throws<AuthenticationException>(() => Program.BuildRootWorkItem(new ShellForm()));
        }
    }
}
