/*
 * Base controller for work items that gets shared services from the injected WorkItem, adds an
 * Administration menu when allowed, receives shell parameter events, and shows views in named
 * workspaces. Every ShowViewInWorkspace overload builds a ViewParameter and passes it to the one
 * overload that takes a ViewParameter. That overload reuses or creates the smart part, lets a
 * BaseView take the parameter, and then picks window settings by workspace name. WorkItem must be
 * injected before any service property or view method is used, because they all read it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.Utility;
using Microsoft.Practices.CompositeUI.EventBroker;
using SolneVik.Infrastructure.Interface.Services;
using NCS.IConnect.Hierarchy.Parameter;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using System.Drawing;
using SolneVik.Infrastructure.Interface.BusinessEntities;
using SolneVik.Infrastructure.Interface.UI;
using Microsoft.Practices.CompositeUI.Collections;

namespace SolneVik.Infrastructure.Interface
{
    public abstract class WorkItemController : IWorkItemController
    {
        /// <summary>
        /// Filled in by CompositeUI dependency injection, so it stays null until the controller is
        /// built through the container.
        /// </summary>
        [ServiceDependency]
        public WorkItem WorkItem { get; set; }

        public IActionCatalogService ActionCatalogService
        {
            // Looked up on every access rather than cached, so the service present in WorkItem at
            // that moment is used.
            get { return WorkItem.Services.Get<IActionCatalogService>(); }
        }
        public IUIElementBuilder UIElementBuilder
        {
            get { return WorkItem.Services.Get<IUIElementBuilder>(); }
        }
        /// <summary>
        /// Only builds the menu when the "SystemAdmin" action can run. If the "Administration" site
        /// is already registered, it returns early, so calling this again does not add a second
        /// menu.
        /// </summary>
        protected void LoadAdministrationMenu()
        {
            if (ActionCatalogService.CanExecute("SystemAdmin"))
            {
                if (WorkItem.UIExtensionSites.Contains("Administration"))
                    return;

                UIElementBuilder.BuildMenuItem(WorkItem, "Administration");
            }
        }
        public virtual void Run()
        {
        }
        /// <summary>
        /// The event broker runs this on the user interface thread, so ParseParameter overrides can
        /// work with controls directly.
        /// </summary>
        [EventSubscription("EventTopic://Shell.ParameterResponse", ThreadOption.UserInterface)]
        public void OnParameterResponse(object sender, EventArgs<Dictionary<String, String>> e)
        {
            try
            {
                this.ParseParameter(e.Data);
            }
            catch (Exception ex)
            {
                // The error goes through the "UI Policy" handler first and is then rethrown, so it
                // still reaches the publisher of the event.
                ExceptionPolicy.HandleException(ex, "UI Policy");
                throw;
            }
        }
        /// <summary>
        /// The default does nothing; subclasses override it to read the shell's key/value
        /// parameters.
        /// </summary>
        public virtual void ParseParameter(Dictionary<String, String> param)
        {
        }
        protected virtual TView ShowViewInWorkspace<TView>()
        {
            // Relies on the default ViewParameter already having a ViewId and WorkspaceName,
            // because the core overload rejects empty values.
            return ShowViewInWorkspace<TView>(new ViewParameter());
        }
        protected virtual TView ShowViewInWorkspace<TView>(string viewId)
        {
            return ShowViewInWorkspace<TView>(new ViewParameter(viewId));
        }
        protected virtual TView ShowViewInWorkspace<TView>(string viewId, string key)
        {
            ViewParameter parameter = new ViewParameter(viewId);
            parameter.Key = key;
            return ShowViewInWorkspace<TView>(parameter);
        }
        protected virtual TView ShowViewInWorkspace<TView>(string viewId, AppTitleData appTitleData)
        {
            return ShowViewInWorkspace<TView>(new ViewParameter(viewId, appTitleData));
        }
        protected virtual TView ShowViewInWorkspace<TView>(ViewParameter parameter)
        {
            // Both names are required: ViewId keys the smart part and WorkspaceName chooses where,
            // and how, the view is shown.
            Guard.ArgumentNotNullOrEmptyString(parameter.ViewId, "ViewId");
            Guard.ArgumentNotNullOrEmptyString(parameter.WorkspaceName, "WorkspaceName");

            // Writes the controller's WorkItem into the caller's parameter object, so the caller
            // sees this change.
            if (parameter.WorkItem == null)
                parameter.WorkItem = WorkItem;

            // Kept for later: the modeless branch uses it to avoid showing an existing window a
            // second time.
            bool exist = parameter.WorkItem.SmartParts.Contains(parameter.ViewId);

            TView view = exist ? 
            parameter.WorkItem.SmartParts.Get<TView>(parameter.ViewId) :
            parameter.WorkItem.SmartParts.AddNew<TView>(parameter.ViewId);

            // Views that are not BaseView skip ProcessParameter.
            BaseView viewEntity = view as BaseView;
            if (viewEntity != null)
            {
                viewEntity.ProcessParameter(parameter);
            }
            // A view that is not a BaseView is shown with the parameter's title.
            AppTitleData appTitle = viewEntity != null ? viewEntity.AppTitle : parameter.AppTitleData;
            // If the workspace is not registered, the view is still created or fetched and
            // returned, but it is not shown.
            if (parameter.WorkItem.Workspaces.Contains(parameter.WorkspaceName))
            {
                switch (parameter.WorkspaceName)
                {
                    // Modal window SmartPartInfo
                    case "ModalWindows":

                        WindowSmartPartInfo modalInfo = new WindowSmartPartInfo();
                        modalInfo.ViewId = parameter.ViewId;
                        modalInfo.Modal = true;
                        modalInfo.MinimizeBox = false;
                        modalInfo.MaximizeBox = false;
                        modalInfo.ControlBox = true;
                        modalInfo.TopMost = false;
                        modalInfo.StartPosition = FormStartPosition.CenterScreen;
                        modalInfo.FormBorderStyle = FormBorderStyle.FixedDialog;
                        modalInfo.BackColor = System.Drawing.Color.FromArgb(237, 244, 253);
                        modalInfo.Title = appTitle.FunctionName;
                        // An empty description falls back to the title. For example, FunctionName
                        // "Orders" with FunctionDescription "" gives the description "Orders".
                        modalInfo.Description = (string.IsNullOrEmpty(appTitle.FunctionDescription)) ? appTitle.FunctionName : appTitle.FunctionDescription;
                        SetDefaultIcon(view.GetType().ToString(), modalInfo);
                        // Unlike the modeless case, a modal view is shown again on every call,
                        // even when it already existed.
                        parameter.WorkItem.Workspaces[parameter.WorkspaceName].Show(view, modalInfo);

                        break;
                    // Modeless window SmartPartInfo
                    case "ModelessWindows":
                        // A modeless window is only opened when the smart part was newly created.
                        if (!exist)
                        {
                            WindowSmartPartInfo modelessInfo = new WindowSmartPartInfo();
                            modelessInfo.ViewId = parameter.ViewId;
                            modelessInfo.Modal = false;
                            modelessInfo.MinimizeBox = false;
                            modelessInfo.MaximizeBox = false;
                            modelessInfo.ControlBox = true;
                            modelessInfo.TopMost = true;
                            modelessInfo.StartPosition = FormStartPosition.CenterScreen;
                            modelessInfo.FormBorderStyle = FormBorderStyle.FixedDialog;
                            modelessInfo.BackColor = System.Drawing.Color.FromArgb(237, 244, 253);
                            modelessInfo.Title = appTitle.FunctionName;
                            modelessInfo.Description = (string.IsNullOrEmpty(appTitle.FunctionDescription)) ? appTitle.FunctionName : appTitle.FunctionDescription;
                            SetDefaultIcon(view.GetType().ToString(), modelessInfo);
                            parameter.WorkItem.Workspaces[parameter.WorkspaceName].Show(view, modelessInfo);
                        }
                        else
                        {
                            // Returns the stored smart part for this ViewId instead of showing it
                            // again.
                            return parameter.WorkItem.SmartParts.Get<TView>(parameter.ViewId);
                        }
                        break;
                    default:
                        // Any other workspace name gets a plain SmartPartInfo that only carries
                        // the title and the description.
                        SmartPartInfo inplaceInfo = new SmartPartInfo(appTitle.FunctionName, (string.IsNullOrEmpty(appTitle.FunctionDescription)) ? appTitle.FunctionName : appTitle.FunctionDescription);
                        parameter.WorkItem.Workspaces[parameter.WorkspaceName].Show(view, inplaceInfo);
                        break;
                }
            }
            return view;
        }
        /// <summary>
        /// Matches the full type name as a string, so renaming or moving those view classes changes
        /// which icon they get.
        /// </summary>
        private void SetDefaultIcon(string viewType, WindowSmartPartInfo smartPartInfo)
        {
            // Home.ico is only set when no icon was given; the type checks below may then replace
            // it.
            if (smartPartInfo.Icon == null)
                smartPartInfo.Icon = new Icon(Application.StartupPath + "/Resources/Home.ico");
            
            if(viewType.Equals("SolneVik.Shell.ISIP.ISIPLoginView"))
            {                
                // The current icon is disposed before it is replaced, so its resource is released.
                smartPartInfo.Icon.Dispose();
                smartPartInfo.Icon = new Icon(Application.StartupPath + "/Resources/Computer.ico");
            }
            if (viewType.Equals("SolneVik.Shell.Help.HelpForm"))
            {
                smartPartInfo.Icon.Dispose();
                // The help form ends up with no icon at all.
                smartPartInfo.Icon = null;
            }
        }
    }
}
