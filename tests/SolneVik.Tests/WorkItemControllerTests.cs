/*
 * Tests that drive a TestShell through its public calls. The first test shows views in tabs, in
 * modeless windows and in modal windows. It checks that an open modeless view is reused and that
 * bad arguments are rejected. The second test checks that launch parameters reach a module's
 * controller, and that a controller failure during loading shows up in the shell's messages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Practices.CompositeUI.WinForms;
using SolneVik.Infrastructure.Interface;
using Xunit;

namespace SolneVik.Tests
{
    public class WorkItemControllerTests
    {
        public class ParameterController : WorkItemController
        {
            /// <summary>
            /// This flag is static so the test can make controllers created during shell start
            /// fail. It is reset in the finally block.
            /// </summary>
            public static bool Fail;
            public Dictionary<string, string> Received;

            public override void ParseParameter(Dictionary<string, string> param)
            {
                if (Fail) throw new InvalidOperationException("Bad parameter.");
                // The dictionary is kept so the test can read it back from the root work item's
                // items under "Parameters".
                Received = param;
            }
        }

        [Fact]
        public void ViewsShowInTabsModalAndModelessWindowsAndAnOpenModelessViewIsReused()
        {
            using (TestShell shell = TestShell.Start())
            {
                KeyedView tab = shell.ShowView<KeyedView>("t1", "K1", "Tab view", "SS-T-001");
                Assert.Equal("Tab view", shell.Find<UltraTabWorkspace>().Single().Tabs[0].Text);
                shell.ShowView<UserControl>("p1", null, "Plain view", "SS-P-001");
                Assert.Equal("Plain view", shell.Find<UltraTabWorkspace>().Single().Tabs[1].Text);

                KeyedView window = shell.ShowView<KeyedView>("m1", "K1", "Window view", "SS-W-001", "ModelessWindows");
                Assert.Equal("Window view", window.ParentForm.Text);
                // Showing "m1" again returns the same instance, and the new key K2 replaces K1.
                // Only one form with that title stays open.
                Assert.Same(window, shell.ShowView<KeyedView>("m1", "K2", "Window view", "SS-W-001", "ModelessWindows"));
                Assert.Equal("K2", window.Key);
                Assert.Single(Application.OpenForms.Cast<Form>(), f => f.Text == "Window view");

                string dialogTitle = null;
                // The callback gets the modal form, records its title and closes it, so the show
                // call can return.
                shell.OnDialog = form =>
                {
                    dialogTitle = form.Text;
                    form.Close();
                };
                KeyedView dialog = shell.ShowView<KeyedView>("d1", "K3", "Dialog view", "SS-D-001", "ModalWindows");
                Assert.Equal("Dialog view", dialogTitle);
                // Once the dialog is closed, the view it held has been disposed.
                Assert.True(dialog.IsDisposed);

                // An empty view id and an empty workspace name are each rejected with
                // ArgumentException.
                Assert.Throws<ArgumentException>(() => shell.ShowView<KeyedView>("", "K4", "No id", "SS-N-001"));
                Assert.Throws<ArgumentException>(() => shell.ShowView<KeyedView>("n1", "K4", "No workspace", "SS-N-001", ""));
                window.ParentForm.Close();
                // Closing is logged first, then the dirty-check event with DialogResult.None, then
                // Closed.
                Assert.Equal("Closing;Dirty:None;Closed;", window.Events);
            }
        }

        [Fact]
        public void LaunchParametersReachAModulesControllerOnceLoadedAndItsFailureFailsTheLoading()
        {
            using (TestShell shell = TestShell.Start())
            {
                Dictionary<string, string> received = shell.RootWorkItem.Items.Get<ParameterController>("Parameters").Received;
                Assert.NotNull(received);
                // With no launch parameters, the controller still receives a non-null, empty
                // dictionary.
                Assert.Empty(received);
            }

            ParameterController.Fail = true;
            try
            {
                using (TestShell shell = TestShell.Start(loaded: "Loaded modules failed"))
                {
                    // The test waits until at least one message is recorded, then expects exactly
                    // the thrown exception's text.
                    shell.WaitFor(() => shell.Messages.Count > 0);
                    Assert.Equal(new[] { "Bad parameter." }, shell.Messages);
                }
            }
            finally
            {
                ParameterController.Fail = false;
            }
        }
    }
}
