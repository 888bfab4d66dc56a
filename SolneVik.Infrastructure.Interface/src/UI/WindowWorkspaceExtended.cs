/*
 * Extends the Composite UI window workspace so each smart part's form runs BaseView's close
 * sequence, remembers where modeless windows were, and disposes the view once its form has closed.
 * OnShow creates or reuses the form, hooks FormClosing and FormClosed, then applies the window
 * settings, which restore a saved location per view id or center the window. On FormClosing the
 * hosted BaseView is found, its location stored, and its Closing handlers and dirty prompt may
 * cancel the close; on FormClosed the view found the same way is disposed. The fields _smartPart
 * and _viewId hold only the most recently shown part and view id, shared by every window of the
 * workspace.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.CompositeUI.Utility;
using Microsoft.Practices.CompositeUI.WinForms;

namespace SolneVik.Infrastructure.Interface.UI
{
    public class WindowWorkspaceExtended : WindowWorkspace
    {
        /// <summary>
        /// Keyed by view id and filled only for modeless windows as they close; entries are
        /// overwritten, never removed, for the life of the workspace.
        /// </summary>
        private Dictionary<string, Point> _lastWindowsLocation;

        [System.ComponentModel.Browsable(false)]
        public ReadOnlyDictionary<string, Point> LastWindowsLocation
        {
            get
            {
                // A new read-only wrapper over the live dictionary on each read.
                return new ReadOnlyDictionary<string, Point>(_lastWindowsLocation);
            }
        }

        /// <summary>
        /// Null when the parameterless constructor is used, which puts the forms in the taskbar.
        /// </summary>
        private IWin32Window _owner;
        /// <summary>
        /// Last shown smart part, used only when a closing event's sender is not a Form.
        /// </summary>
        private Control _smartPart;
        /// <summary>
        /// View id from the last OnApplySmartPartInfo call; SetLastLocation falls back to it for
        /// smart parts that are not BaseViews.
        /// </summary>
        private string _viewId;

        public WindowWorkspaceExtended()
        {
            _lastWindowsLocation = new Dictionary<string, Point>();
        }

        public WindowWorkspaceExtended(IWin32Window owner)
            : base(owner)
        {
            _owner = owner;
            _lastWindowsLocation = new Dictionary<string, Point>();
        }

        protected override void OnShow(Control smartPart, Microsoft.Practices.CompositeUI.WinForms.WindowSmartPartInfo smartPartInfo)
        {
            _smartPart = smartPart;
            
            // The form must exist before OnApplySmartPartInfo, which indexes Windows[smartPart]
            // and throws if no form is registered.
            Form form = GetOrCreateForm(smartPart);
            form.FormClosing += new FormClosingEventHandler(ViewClosing);
            form.FormClosed += new FormClosedEventHandler(ViewClosed);
            OnApplySmartPartInfo(smartPart, smartPartInfo);

            base.OnShow(smartPart, smartPartInfo);
        }

        private void ViewClosed(object sender, FormClosedEventArgs e)
        {
            Form form = sender as Form;
            if (form == null)
            {
                BaseView smartPartView = _smartPart as BaseView;
                if (null != smartPartView)
                {
                    smartPartView.Dispose();
                }
                return;
            }

            // Disposes the first BaseView found, checking the form's direct children before
            // searching deeper, the same order ViewClosing uses.
            foreach (Control control in form.Controls)
            {
                BaseView view = control as BaseView;
                if (view != null)
                {
                    view.Dispose();
                    return;
                }
            }

            foreach (Control control in form.Controls)
            {
                BaseView view = LookForView(control);
                if (view != null)
                {
                    view.Dispose();
                    return;
                }
            }
        }

        /// <summary>
        /// Depth-first search that tests each child before descending into it and returns the first
        /// BaseView met; the starting control itself is not tested.
        /// </summary>
        private BaseView LookForView(Control control)
        {
            foreach (Control child in control.Controls)
            {
                BaseView view = child as BaseView;
                if (view != null)
                {
                    return view;
                }

                view = LookForView(child);
                if (view != null)
                {
                    return view;
                }
            }
            return null;
        }

        /// <summary>
        /// Stores the location under the view's own ViewId; a smart part that is not a BaseView
        /// uses the _viewId from the last OnApplySmartPartInfo call.
        /// </summary>
        private void SetLastLocation(Control smartPart)
        {
            Form window = null;
            if (Windows.ContainsKey(smartPart))
            {
                window = Windows[smartPart];
            }

            // Smart parts without a registered window are ignored.
            if (window == null) return;

            string viewId = smartPart is BaseView ? ((BaseView)smartPart).ViewId : _viewId;
            // Modal windows and views without an id are not recorded.
            if (!window.Modal && !string.IsNullOrEmpty(viewId))
            {
                if (_lastWindowsLocation.ContainsKey(viewId))
                {
                    _lastWindowsLocation[viewId] = window.Location;
                }
                else
                {
                    _lastWindowsLocation.Add(viewId, window.Location);
                }
            }
        }

        private void ViewClosing(object sender, FormClosingEventArgs e)
        {
            // Get Form associated to smartpart
            Form form = sender as Form;
            if (form == null)
            {
                HandleViewBeforeClosing(_smartPart, e);
                return;
            }
            // Smartpart has containter form
            // Look for BaseView among form controls
            foreach (Control control in form.Controls)
            {
                BaseView baseView = control as BaseView;
                if (baseView != null)
                {
                    HandleViewBeforeClosing(baseView, e);
                    return;
                }
            }
            // Haven't found baseview, search recursively
            foreach (Control control in form.Controls)
            {
                BaseView baseView = LookForView(control);
                if (baseView != null)
                {
                    HandleViewBeforeClosing(baseView, e);
                    return;
                }
            }
        }

        /// <summary>
        /// The location is saved before the checks run, so it is kept even when closing is
        /// cancelled. A smart part that is not a BaseView only has its location stored. If closing
        /// goes ahead the view gets a new AsyncID and is hidden.
        /// </summary>
        private void HandleViewBeforeClosing(Control smartPart, FormClosingEventArgs e)
        {
            SetLastLocation(smartPart);
            BaseView view = smartPart as BaseView;
            if (null != view)
            {
                view.Show();
                if (!BeforeViewClosed(view))
                {
                    e.Cancel = true;
                }
                else
                {
                    view.AsyncID = Guid.NewGuid();
                    view.Hide();
                }
            }             
        }

        /// <summary>
        /// Closing handlers are asked first, the dirty prompt appears only if none cancelled, and
        /// Closed is raised only when both let the close proceed. Returns false to cancel.
        /// </summary>
        private bool BeforeViewClosed(BaseView baseView)
        {
            if (baseView.OnClosing())
                return false;

            DialogResult dialogResult = baseView.GetConfirmDialog();
            if (baseView.OnDirtyCheckDialogClosed(dialogResult))
                return false;

            baseView.OnClosed();
            return true;
        }

        /// <summary>
        /// Closing the form raises FormClosing, so the view's checks can still cancel this; a smart
        /// part without a window makes the Windows indexer throw KeyNotFoundException.
        /// </summary>
        protected override void OnClose(Control smartPart)
        {
            Form form = Windows[smartPart];
            form.Close();
        }

        protected override  void OnApplySmartPartInfo(Control smartPart, Microsoft.Practices.CompositeUI.WinForms.WindowSmartPartInfo smartPartInfo)
        {
            base.OnApplySmartPartInfo(smartPart, smartPartInfo);

            // Extra settings apply only when the info is the unqualified WindowSmartPartInfo,
            // which carries ViewId and Keys; any other info gets only the base handling.
            WindowSmartPartInfo partInfo = smartPartInfo as WindowSmartPartInfo;
            if (partInfo != null)
            {
                Windows[smartPart].StartPosition = partInfo.StartPosition;
                Windows[smartPart].FormBorderStyle = partInfo.FormBorderStyle;
                Windows[smartPart].TopMost = partInfo.TopMost;
                Windows[smartPart].BackColor = partInfo.BackColor;
                _viewId = partInfo.ViewId;
                if (partInfo.Keys.ContainsKey("AcceptButton"))
                    Windows[smartPart].AcceptButton = (IButtonControl)partInfo.Keys["AcceptButton"];
                if (partInfo.Keys.ContainsKey("CancelButton"))
                    Windows[smartPart].CancelButton = (IButtonControl)partInfo.Keys["CancelButton"];
                // A FormBorderStyle entry in Keys overrides the FormBorderStyle property set just
                // above.
                if (partInfo.Keys.ContainsKey("FormBorderStyle"))
                    Windows[smartPart].FormBorderStyle = (FormBorderStyle)partInfo.Keys["FormBorderStyle"];
                // Modeless windows with an id reopen where they last closed, otherwise they are
                // centered on the primary screen; for example an 800x600 window on a 1920x1080
                // screen goes to (560, 240). Modal windows keep the StartPosition from the info.
                if (!partInfo.Modal && !string.IsNullOrEmpty(_viewId))
                {
                    if (LastWindowsLocation.ContainsKey(_viewId))
                    {
                        Windows[smartPart].StartPosition = FormStartPosition.Manual;
                        Windows[smartPart].Location = LastWindowsLocation[_viewId];
                    }
                    else
                    {
                        Windows[smartPart].StartPosition = FormStartPosition.Manual;

                        //Default Position: Center Screen
                        int x = (Screen.PrimaryScreen.Bounds.Width - Windows[smartPart].Width) / 2;
                        int y = (Screen.PrimaryScreen.Bounds.Height - Windows[smartPart].Height) / 2;
                        Point location = new Point(x, y);

                        Windows[smartPart].Location = location;
                    }
                }

                BaseView view = smartPart as BaseView;
                if (view != null)
                {
                    // The view may still change the form here, and the final location is then
                    // copied back into the info.
                    view.OnApplyWindowsProperties(Windows[smartPart]);
                    partInfo.Location = Windows[smartPart].Location;
                }
            }
        }

        /// <summary>
        /// Declared without override, so it hides the base method; ShowInTaskbar is reset on every
        /// call, whether the form is new or reused.
        /// </summary>
        protected Form GetOrCreateForm(Control control)
        {
            // Only a newly created form is sized to the control, so reused windows keep their size.
            bool isNewForm = !Windows.ContainsKey(control);

            Form form = base.GetOrCreateForm(control);

            // if the window is owned by another window taskbar should not be used.
            // to stay below root window
            form.ShowInTaskbar = _owner == null;

            if (isNewForm)
                form.ClientSize = control.Size;

            return form;
        }
        
        /// <summary>
        /// Defers entirely to the base; hiding does not touch stored locations.
        /// </summary>
        protected override void OnHide(Control smartPart)
        {
            base.OnHide(smartPart);
        }
    }
}
