using System;
using System.Windows.Forms;
using Infragistics.Practices.CompositeUI.WinForms;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.CompositeUI.SmartParts;
using SolneVik.Infrastructure.Interface.BusinessEntities;
using SolneVik.Infrastructure.Interface.Constants;
using SolneVik.Infrastructure.Interface.Services;

namespace SolneVik.Infrastructure.Interface
{
    /// <summary>
    /// Base for the presenters of the views: holds the view and its work item, opens and closes
    /// views, posts status and title changes, and sets the F1 help of the focused tab.
    /// </summary>
    public abstract class Presenter<TView> : IDisposable
    {
        private TView _view;

        [ServiceDependency]
        public WorkItem WorkItem { get; set; }

        /// <summary>
        /// Setting the view calls OnViewSet.
        /// </summary>
        public TView View
        {
            get { return _view; }
            set
            {
                _view = value;
                OnViewSet();
            }
        }

        public bool Disposing { get; private set; }

        public bool Disposed { get; private set; }

        public UIAccessControl UIAccessControl
        {
            get { return new UIAccessControl(WorkItem); }
        }

        public IDynamicHelp DynamicHelpService
        {
            get { return WorkItem.Services.Get<IDynamicHelp>(); }
        }

        protected virtual void OnViewSet()
        {
        }

        public virtual void OnViewReady()
        {
            InitData();
        }

        protected virtual void InitData()
        {
        }

        /// <summary>
        /// Closes the view in the workspace that shows it.
        /// </summary>
        public virtual void OnCloseView()
        {
            IWorkspace workspace = WorkItem.Services.Get<IWorkspaceLocatorService>(true).FindContainingWorkspace(WorkItem, View);
            if (workspace != null)
                workspace.Close(View);
        }

        protected void OnUpdateStatusBarMessage(string message)
        {
            WorkItem.EventTopics["UpdateStatusBarMessage"].Fire(this, new EventArgs<string>(message), WorkItem, PublicationScope.Global);
        }

        public void OnUpdateShellTitle(AppTitleData appTitleData)
        {
            WorkItem.EventTopics["UpdateShellTitle"].Fire(this, new EventArgs<AppTitleData>(appTitleData), WorkItem, PublicationScope.Global);
        }

        protected TTView ShowViewInWorkspace<TTView>(string viewId)
        {
            return ShowViewInWorkspace<TTView>(new ViewParameter(viewId));
        }

        protected TTView ShowViewInWorkspace<TTView>(ViewParameter parameter)
        {
            ViewController controller = new ViewController();
            controller.WorkItem = WorkItem;
            return controller.Show<TTView>(parameter);
        }

        /// <summary>
        /// Opens views the way the work item controllers do.
        /// </summary>
        private class ViewController : WorkItemController
        {
            public TTView Show<TTView>(ViewParameter parameter)
            {
                return ShowViewInWorkspace<TTView>(parameter);
            }
        }

        public void SetF1HelpForFocusTab()
        {
            SetF1HelpOnUltraTabWorkspace(WorkItem.Workspaces[WorkspaceNames.MainTabWorkspace] as UltraTabWorkspace);
        }

        protected void SetF1HelpOnUltraTabWorkspace(UltraTabWorkspace workspace)
        {
            if (workspace == null)
                return;
            BaseView view = workspace.ActiveSmartPart as BaseView;
            SetHelpUrl(workspace, view == null ? string.Empty : view.AppTitle.ScreenID);
        }

        /// <summary>
        /// F1 on the control opens the help page of the screen id, for example "SS-CP-003" gives
        /// "{help path}F1Help/SS/CP/003.htm".
        /// </summary>
        protected void SetHelpUrl(Control control, string screenID)
        {
            HelpProvider helpProvider = GetHelpProvider();
            if (helpProvider == null)
                return;
            string url = null;
            if (!string.IsNullOrEmpty(screenID))
                url = string.Format("{0}F1Help/{1}.htm", WorkItem.RootWorkItem.Items["SolneVikOnlineHelpPath"], screenID.Replace("-", "/"));
            helpProvider.SetHelpKeyword(control, url);
        }

        protected virtual HelpProvider GetHelpProvider()
        {
            BaseView view = View as BaseView;
            return view == null ? null : view.HelpProvider;
        }

        /// <summary>
        /// Leaves the work item, so the presenter no longer receives events.
        /// </summary>
        public virtual void Dispose()
        {
            Disposing = true;
            if (WorkItem != null && WorkItem.Items.ContainsObject(this))
                WorkItem.Items.Remove(this);
            Disposing = false;
            Disposed = true;
        }
    }
}
