/*
 * Test-side view types: ViewOpener makes the controller's workspace-showing call public, and
 * KeyedView copies each parameter's key and logs its closing events into a string that tests
 * compare. The views are created and shown by the shell under test.
 */
using System.ComponentModel;
using Microsoft.Practices.CompositeUI.SmartParts;
using SolneVik.Infrastructure.Interface;

namespace SolneVik.Tests
{
    /// <summary>Opens views as a module's controller does.</summary>
    public class ViewOpener : WorkItemController
    {
        public TView Show<TView>(ViewParameter parameter)
        {
            return ShowViewInWorkspace<TView>(parameter);
        }
    }

    /// <summary>A module's screen: takes its key from the parameter and records its closing.</summary>
    [SmartPart]
    public class KeyedView : BaseView
    {
        /// <summary>
        /// When true, the Closing handler cancels the close.
        /// </summary>
        public bool VetoClosing;
        /// <summary>
        /// Each event appends a tag and a semicolon, so a full close yields
        /// "Closing;Dirty:None;Closed;".
        /// </summary>
        public string Events = string.Empty;

        public KeyedView()
        {
            Closing += delegate(object sender, CancelEventArgs e) { Events += "Closing;"; e.Cancel = VetoClosing; };
            DirtyCheckDialogClosed += delegate(object sender, EventArgs<System.Windows.Forms.DialogResult> e) { Events += "Dirty:" + e.Data + ";"; };
            Closed += delegate { Events += "Closed;"; };
        }

        public override void ProcessParameter(ViewParameter parameter)
        {
            // The key is copied before the base call, so it is already set when the base
            // processing runs.
            Key = parameter.Key;
            base.ProcessParameter(parameter);
        }
    }
}
