/*
 * Fires the status topics that other modules publish and reads the status bar back. It covers
 * module-loader messages, the progress bar's running and free states, the logon panels, and a
 * plain message that is erased after a delay.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.EventBroker;
using SolneVik.Infrastructure.Interface;
using SolneVik.Infrastructure.Interface.BusinessEntities;
using Infragistics.Win.UltraWinStatusBar;
using Xunit;

namespace SolneVik.Tests
{
    public class StatusBarTests
    {
        [Fact]
        public void StatusEventsShowOnTheStatusBarAndMessagesAreErased()
        {
            using (TestShell shell = TestShell.Start())
            {
                UltraStatusPanelsCollection panels = shell.Find<UltraStatusBar>().Single().Panels;
                ProgressBar progressBar = shell.Find<ProgressBar>().Single();

                shell.Fire("UpdateStatusBarMessage_ModuleLoader", new EventArgs<string>("Loading module X..."));
                Assert.Equal("Loading module X...", shell.StatusMessage);

                // Running switches the bar to Marquee, and Free switches it back to Blocks.
                shell.Fire("UpdateProgressBar", new EventArgs<ProgressBarStatus>(ProgressBarStatus.Running));
                Assert.Equal(ProgressBarStyle.Marquee, progressBar.Style);
                shell.Fire("UpdateProgressBar", new EventArgs<ProgressBarStatus>(ProgressBarStatus.Free));
                Assert.Equal(ProgressBarStyle.Blocks, progressBar.Style);

                shell.Fire("UpdateLogonInfo", new EventArgs<LogonInfo>(new LogonInfo("someone", "U9", new string[0], new DateTime(2025, 1, 2, 3, 4, 0))));
                Assert.Equal("User: someone (U9)", panels["UserID"].Text);
                // The logon time is shown day first with a 24-hour clock, so day 2 of month 1 at
                // 03:04 appears as "02/01" followed by the year and "03:04".
                Assert.Equal("Last logon: 02/01/2025 03:04", panels["LastLogonTime"].Text);

                // The erase timer starts 10 s after the presenter; the test setting erases after 1 s.
                shell.Fire("UpdateStatusBarMessage", new EventArgs<string>("Saved."));
                Assert.Equal("Saved.", shell.StatusMessage);
                // The 20-second wait exceeds WaitFor's 15-second default, to cover the delay
                // before erasing starts.
                shell.WaitFor(() => shell.StatusMessage == string.Empty, 20000);
            }
        }
    }
}
