/*
 * Tests three behaviours of the base view: unsaved-changes flags passing up to enclosing views,
 * Enter and Escape pressing the accept and cancel buttons, and the close sequence of a view in its
 * own window. The first two tests build controls on plain forms. The third starts the test shell,
 * closes the window three times, and then reopens the same key to check where it appears.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using SolneVik.Infrastructure.Interface;
using Xunit;

namespace SolneVik.Tests
{
    public class BaseViewTests
    {
        [Fact]
        public void TheUnsavedChangesFlagReachesTheEnclosingViews()
        {
            Form form = new Form();
            BaseView outer = new BaseView();
            Panel panel = new Panel();
            BaseView inner = new BaseView();
            form.Controls.Add(outer);
            outer.Controls.Add(panel);
            panel.Controls.Add(inner);

            // With the second argument false, the inner view is marked dirty but the outer view
            // still reports clean. The one-argument call does reach the outer view, even across
            // the Panel between them.
            inner.SetDirtyStatus(true, false);
            Assert.False(outer.HasDirtyData());
            inner.SetDirtyStatus(true);
            Assert.True(outer.HasDirtyData());
            inner.SetDirtyStatus(false);
            Assert.False(outer.HasDirtyData());

            // After the outer view is taken off the form, the flag still reaches it, so the
            // passing-up follows the control parent chain between the views and does not need a
            // form.
            form.Controls.Remove(outer);
            inner.SetDirtyStatus(true);
            Assert.True(outer.HasDirtyData());
        }

        [Fact]
        public void EnterAndEscapePressTheAcceptAndCancelButtonsUnlessAGridHasFocus()
        {
            using (Form form = new Form())
            {
                BaseView view = new BaseView();
                UltraButton accept = new UltraButton(), cancel = new UltraButton();
                UltraGrid grid = new UltraGrid();
                string pressed = string.Empty;
                accept.Click += delegate { pressed += "accept;"; };
                cancel.Click += delegate { pressed += "cancel;"; };
                view.Controls.AddRange(new Control[] { accept, cancel, grid });
                view.AcceptButton = accept;
                view.CancelButton = cancel;
                form.Controls.Add(view);
                form.Show();
                // ProcessDialogKey is not public, so reflection calls it directly instead of
                // sending real key messages to the window.
                MethodInfo processDialogKey = typeof(BaseView).GetMethod("ProcessDialogKey", BindingFlags.NonPublic | BindingFlags.Instance);

                processDialogKey.Invoke(view, new object[] { Keys.Enter });
                processDialogKey.Invoke(view, new object[] { Keys.Escape });
                // The focus change takes effect only after messages are pumped. By the third Enter
                // the grid holds focus, and that Enter presses nothing, which leaves only the
                // first two clicks in pressed.
                grid.Focus();
                TestShell.Pump(50);
                processDialogKey.Invoke(view, new object[] { Keys.Enter });
                Assert.Equal("accept;cancel;", pressed);
            }
        }

        [Fact]
        public void AWindowClosesInOrderDisposesItsViewAndReopensWhereItWasClosed()
        {
            using (TestShell shell = TestShell.Start())
            {
                // The view goes into the "ModelessWindows" workspace. Its ParentForm is the window
                // that the test moves, closes and later expects back at the same point.
                KeyedView view = shell.ShowView<KeyedView>("m1", "K1", "Window view", "SS-W-001", "ModelessWindows");
                Form window = view.ParentForm;
                window.Location = new Point(100, 120);
                // The first close is vetoed by the view, so it adds only "Closing" to Events and
                // the window stays open.
                view.VetoClosing = true;
                window.Close();
                view.VetoClosing = false;
                view.CheckDirtyRequired = true;
                view.SetDirtyStatus(true);
                // The queued No answers the unsaved-changes question on the second close,
                // recording "Dirty:No" and keeping the window visible. The third close has no
                // queued answer and records "Dirty:Yes" followed by "Closed".
                shell.Answers.Enqueue(DialogResult.No);
                window.Close();
                TestShell.Pump(50);
                Assert.True(window.Visible);

                window.Close();
                TestShell.Pump(50);
                Assert.Equal("Closing;Closing;Dirty:No;Closing;Dirty:Yes;Closed;", view.Events);
                Assert.True(view.IsDisposed);

                // The same key is shown again after the view was disposed. The new window must
                // open at (100, 120), where the old one was when closed.
                KeyedView again = shell.ShowView<KeyedView>("m1", "K1", "Window view", "SS-W-001", "ModelessWindows");
                Assert.Equal(new Point(100, 120), again.ParentForm.Location);
                again.ParentForm.Close();
            }
        }
    }
}
