/*
 * Drives the main shell window. It registers the shell's menus, toolbar, status bar and
 * quick-search controls with the work item, shows the navigation tree, and starts deferred message
 * caching and module loading. It turns menu actions into global events and subscribes to
 * shell-wide events, forwarding each to the view on the UI thread. Every handler passes failures
 * to ExceptionManager and rethrows only when Handle returns true. A timer clears the status bar
 * after an idle interval, sharing _latestStatusBarChangedTime with StatusUpdateHandler, which
 * stamps the time of every status message.
 */
using System;
using System.Configuration;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.EventBroker;
using SolneVik.Infrastructure.Interface;
using SolneVik.Infrastructure.Interface.BusinessEntities;
using SolneVik.Infrastructure.Interface.Services;
using System.ComponentModel;
using SolneVik.Framework.Common.ApplicationContexts;
using AppContext = SolneVik.Framework.Common.ApplicationContexts.AppContext;
using SolneVik.Framework.Common.Client;
using SolneVik.Framework.Common;

namespace SolneVik.Infrastructure.Layout
{
    public class ShellLayoutViewPresenter : Presenter<ShellLayoutView>
    {
        /// <summary>
        /// Each of the three site fields is overwritten by its property getter on every read and is
        /// not read anywhere else.
        /// </summary>
        private UIExtensionSite _favExtensionSite;
        /// <summary>
        /// Time the status bar last changed through StatusUpdateHandler. It starts at construction
        /// time, so the first automatic clear waits at least one full interval.
        /// </summary>
        private DateTime        _latestStatusBarChangedTime = DateTime.Now;
        /// <summary>
        /// Idle time after which the status bar is cleared. It defaults to 10 seconds and can be
        /// overridden from appSettings in the constructor.
        /// </summary>
        private TimeSpan        _statusBarEraseScheduleInterval = new TimeSpan(0, 0, 10);
        private UIExtensionSite _myReportsExtensionSite;
        private UIExtensionSite _myDashboardExtensionSite;
        /// <summary>
        /// Held in a field so the timer stays referenced, and keeps ticking, for as long as the
        /// presenter lives.
        /// </summary>
        private readonly System.Threading.Timer  _scheduler;

         // default value is 10 seconds
        public ShellLayoutViewPresenter()
        {
            // The optional appSettings key "autoStatusbarEraseInterval" is parsed as a TimeSpan,
            // so "00:00:30" gives 30 seconds. A missing key keeps the 10-second default. A
            // malformed value throws ConfigurationErrorsException, so the presenter is never
            // built.
            string intervalSetting;
            TimeSpan intervalValue;
            if (Array.Exists<string>(ConfigurationManager.AppSettings.AllKeys, 
                                item => item == "autoStatusbarEraseInterval"))
            {
                intervalSetting = ConfigurationManager.AppSettings["autoStatusbarEraseInterval"];
                if (!TimeSpan.TryParse(intervalSetting, out intervalValue))
                {
                    throw new ConfigurationErrorsException("Invalid autoStatusbarEraseInterval setting, the correct format should be like \"##:##:##\"");
                }
                _statusBarEraseScheduleInterval = intervalValue;
            }

             // create timer each 10s
            _scheduler = new System.Threading.Timer(
                state =>
                    {
                        // Runs on a thread-pool thread: first after 10 s, then once per interval.
                        // With a 10 s interval and a message at 3 s, the tick at 10 s sees 7 s
                        // elapsed and keeps it, and the tick at 20 s sees 17 s and clears it. The
                        // empty message goes through StatusUpdateHandler, which restamps the time,
                        // so the next clear needs another full idle interval.
                        if (null != UpdateStatusBarMessage
                            && _statusBarEraseScheduleInterval < (DateTime.Now - _latestStatusBarChangedTime))
                        {
                            UpdateStatusBarMessage(this, new EventArgs<string>(string.Empty));
                        }
                    },
                null,
                10*1000,
                (int) _statusBarEraseScheduleInterval.TotalMilliseconds
                );
        }

        #region Interface method

        /// <summary>
        /// This class both publishes and subscribes to this topic: the erase timer raises it with
        /// an empty string, and StatusUpdateHandler receives it on the UI thread.
        /// </summary>
        [EventPublication("UpdateStatusBarMessage", PublicationScope.Global)]
        public event EventHandler<EventArgs<string>> UpdateStatusBarMessage;

        [EventPublication("ClosedSelectionOnHomepage", PublicationScope.Global)]
        public event EventHandler<EventArgs<string>> ClosedSelectionOnHomepage; 

        public void OnClosingTodoList()
        {
            if (ClosedSelectionOnHomepage != null)
            {
                // The closed selection is identified to subscribers by the fixed name "To-do
                // list".
                ClosedSelectionOnHomepage(this, new EventArgs<string>("To-do list"));
            }
        }

        [EventPublication("ClosingHomeView", PublicationScope.Global)]
        public event EventHandler<EventArgs> ClosingHomeView;

        public void OnClosingHomeView()
        {
            if (ClosingHomeView != null)
            {
                ClosingHomeView(this, EventArgs.Empty);
            }
        }

        #endregion //Interface method

        #region Event handler

        protected override void OnViewSet()
        {
            try
            {
                // The view must load its menu and toolbar layout first, because the "File" and
                // "View" lookups below need the loaded menu.
                base.OnViewSet();
                View.LoadMenuAndToolbarLayout();
                WorkItem.UIExtensionSites.RegisterSite("MainMenu", View.MainMenu);
                WorkItem.UIExtensionSites.RegisterSite("MainStatusBar", View.MainStatusBar);
                // Only the main menu and status bar are registered unconditionally. Every other
                // site is registered only when the view provides it.
                if (View.MainToolbar != null)
                {
                    WorkItem.UIExtensionSites.RegisterSite("MainToolbar", View.MainToolbar);
                }

                if (View.MainMenu.IndexOf("File") > -1)
                {
                    WorkItem.UIExtensionSites.RegisterSite("FileMenu", View.MainMenu["File"]);
                }

                if (View.MainMenu.IndexOf("View") > -1)
                {
                    WorkItem.UIExtensionSites.RegisterSite("ViewMenu", View.MainMenu["View"]);
                }

                if (View.FavoritesMenu != null)
                {
                    WorkItem.UIExtensionSites.RegisterSite("FavMenu", View.FavoritesMenu);
                }

                // The quick-search controls are added as work item items under fixed names, so
                // other code can fetch them by those names.
                if (this.View.QuickSearchDropDown != null) this.WorkItem.Items.Add(this.View.QuickSearchDropDown, "QuickSearchDropDown");
                if (this.View.QuickSearchTextBox != null) this.WorkItem.Items.Add(this.View.QuickSearchTextBox, "QuickSearchTextBox");
                if (this.View.QuickSearchButton != null) this.WorkItem.Items.Add(this.View.QuickSearchButton, "QuickSearchButton");

                // add my report
                if (View.MyReportsMenu != null)
                {
                    WorkItem.UIExtensionSites.RegisterSite("My Reports", View.MyReportsMenu);
                }

                // add my dashboard
                if (View.MyDashboardMenu != null)
                {
                    WorkItem.UIExtensionSites.RegisterSite("My Dashboards", View.MyDashboardMenu);
                }

                // Pushes the current user's logon details to the view by calling the subscription
                // handler directly, so the shell shows them without waiting for an
                // "UpdateLogonInfo" event.
                LogonInfo updatedInfo = new LogonInfo(AppContext.Current.UserName, AppContext.Current.UserID,AppContext.Current.UserRoles, AppContext.Current.LastLoginDate);
                OnLogonInfoUpdate(this, new EventArgs<LogonInfo>(updatedInfo));
            }
            catch(Exception ex)
            {
                // The exception is swallowed unless ExceptionManager asks for a rethrow. A failure
                // part-way leaves the earlier sites registered and the later ones missing.
                if (ExceptionManager.Handle(ex)) throw;
            }
        }

        public void RegisterFavoriteSite()
        {
            // Does nothing when the view has no favorites menu. Otherwise any existing "FavMenu"
            // registration is removed, so the name is bound to the menu object the view holds now.
            if (View.FavoritesMenu == null)
                return;
            if (WorkItem.UIExtensionSites.Contains("FavMenu"))
            {
                WorkItem.UIExtensionSites.UnregisterSite("FavMenu");
            }

            WorkItem.UIExtensionSites.RegisterSite("FavMenu", View.FavoritesMenu);
        }

        public void RegisterMyReportsSite()
        {
            // Unlike RegisterFavoriteSite, there is no check that the view's menu exists before
            // registering it.
            if (WorkItem.UIExtensionSites.Contains("My Reports"))
            {
                WorkItem.UIExtensionSites.UnregisterSite("My Reports");
            }

            WorkItem.UIExtensionSites.RegisterSite("My Reports", View.MyReportsMenu);
        }

        public void RegisterMyDashboardSite()
        {
            if (WorkItem.UIExtensionSites.Contains("My Dashboards"))
            {
                WorkItem.UIExtensionSites.UnregisterSite("My Dashboards");
            }

            WorkItem.UIExtensionSites.RegisterSite("My Dashboards", View.MyDashboardMenu);
        }

        public UIExtensionSite MyReportsMenu
        {
            get
            {
                // The site is read from the root work item's collection, not from this presenter's
                // work item.
                _myReportsExtensionSite = WorkItem.RootWorkItem.UIExtensionSites["My Reports"]; 
                return _myReportsExtensionSite;
            }
        }

        public UIExtensionSite MyDashboardMenu
        {
            get 
            {
                _myDashboardExtensionSite = WorkItem.RootWorkItem.UIExtensionSites["My Dashboards"]; 
                return _myDashboardExtensionSite;
            }
        }

        public UIExtensionSite FavoritesMenu
        {
            get
            {
                _favExtensionSite = WorkItem.RootWorkItem.UIExtensionSites["FavMenu"];
                return _favExtensionSite;
            }
        }

        public override void OnViewReady()
        {
            base.OnViewReady();
            // The navigation tree is shown before the background work starts, so it appears while
            // messages are being cached.
            this.ShowNavigationTreeOnLeft();
   
            this.View.SetStatusMessage("Caching messages, please wait...");
            BackgroundWorker worker = new BackgroundWorker();
            // The worker only sleeps one second off the UI thread. The real work runs in
            // RunWorkerCompleted, which BackgroundWorker raises back on the thread that started
            // it, here the UI thread.
            worker.DoWork += delegate                                                                
                             {
                                 Thread.Sleep(1000);
                             };
            worker.RunWorkerCompleted += delegate
                                         {
                                             try
                                             {
                                                 // cache message to client std
                                                 NCS.IConnect.Messaging.MessageManager msgMgr = NCS.IConnect.Messaging.MessageManagerFactory.Create();
                                                 // Fetching one framework message through the
                                                 // messaging manager is what caches messages on the
                                                 // client. If it fails, the status text changes, and
                                                 // the progress bar closes only when ExceptionManager
                                                 // asks for a rethrow. Otherwise module loading below
                                                 // still runs.
                                                 msgMgr.GetMessage("Framework", "FWC001");
 
                                                 worker.Dispose();
                                             }
                                             catch (Exception ex1)
                                             {
                                                 this.View.SetStatusMessage("Cached messages failed");
                                                 if (ExceptionManager.Handle(ex1))
                                                 {
                                                     this.View.UpdateProgressBar(ProgressBarStatus.CloseOnFailure);
                                                     throw;
                                                 }
                                             }

                                             // The help provider is set before modules load, so
                                             // GetHelpProvider returns it from this point on.
                                             try
                                             {
                                                 // add help provider
                                                 View.HelpProvider = new HelpProviderExtend(DynamicHelpService);
                                                 // read module list
                                                 IProfileCatalogOnDemandService profileOnDemandServ = WorkItem.Services.Get<IProfileCatalogOnDemandService>(true);
                                                 profileOnDemandServ.LoadModulesOnDemand(WorkItem);
                                             }
                                             catch (AuthorizationFailedException ue)
                                             {
                                                 // An authorization failure is not rethrown. When
                                                 // ExceptionManager returns true, the progress bar
                                                 // closes and the application exits.
                                                 if (ExceptionManager.Handle(ue))
                                                 {
                                                     this.View.UpdateProgressBar(ProgressBarStatus.CloseOnFailure);
                                                     Application.Exit() ;
                                                 }
                                             }
                                             catch (Exception ex)
                                             {
                                                 // Any other load failure updates the status text and
                                                 // closes the progress bar even when the exception is
                                                 // then swallowed.
                                                 this.View.SetStatusMessage("Loaded modules failed");
                                                 this.View.UpdateProgressBar(ProgressBarStatus.CloseOnFailure);
                                                 if (ExceptionManager.Handle(ex))
                                                 {
                                                     this.View.UpdateProgressBar(ProgressBarStatus.CloseOnFailure);
                                                     throw;
                                                 }
                                             }
                                         };
            worker.RunWorkerAsync();
        }

        private void ShowNavigationTreeOnLeft()
        {
            ViewParameter viewParameter = new ViewParameter("NavigationTreeOnLeft");
            viewParameter.WorkspaceName = "NavigationTreeDockWorkspace";
            // The shown tree is kept in _navigationTree and initialized right after it is placed
            // in the dock workspace.
            _navigationTree = this.ShowViewInWorkspace<NavigationTree>(viewParameter);
            _navigationTree.InitNavigationTree();
        }
        /// <summary>
        /// Unlike the other publications, this one uses WorkItem scope, so only subscribers in this
        /// work item receive it.
        /// </summary>
        [EventPublication("HighlightNavigationTreeNode", PublicationScope.WorkItem)]
        public event EventHandler<EventArgs<string>> HighlightNavigationTreeNode;
        public void OnHighlightNavigationTreeNode(string key)
        {
            if (HighlightNavigationTreeNode != null)
            {
                HighlightNavigationTreeNode(this, new EventArgs<string>(key));
            }
        }

        public void OnFileExit()
        {
            // Nothing happens when the view is not hosted in a form.
            if (View.ParentForm != null)
            {
                View.ParentForm.Close();
            }
        }

        [EventSubscription("ChangeQuickSearch", ThreadOption.UserInterface)]
        public void ChangeQuickSearch(object sender,EventArgs<ViewParameter> eventArgs)
        {
            try
            {
                // An empty parameter is ignored. A parameter whose Data or Key is null throws in
                // ToString, and that exception goes to ExceptionManager.
                if (eventArgs.Data == null) return;

                if (eventArgs.Data != null)
                {
                    View.ModifyQuickSearchData(eventArgs.Data.Data.ToString(), eventArgs.Data.Key.ToString());
                } 
            }
            catch (Exception ex)
            {
                if (ExceptionManager.Handle(ex))
                {
                    throw;
                }
            }
        }

        [EventPublication("ShowQuickSearch", PublicationScope.Global)]
        public event EventHandler<EventArgs<ViewParameter>> ShowQuickSearch;
        public void OnShowQuickSearch(string condition,string category)
        {
            if(ShowQuickSearch != null)
            {
                // The search category travels as Key and the typed condition as Data, along with
                // the view's work item. No parameter is built when nobody has subscribed.
                ViewParameter viewPar = new ViewParameter()
                {
                    Key = category,
                    Data = condition,
                    WorkItem = this.View.WorkItem
                };

                ShowQuickSearch(this, new EventArgs<ViewParameter>(viewPar));
            }


        }

        [EventPublication("ShowAdvancedSearch", PublicationScope.Global)]
        public event EventHandler<EventArgs> ShowAdvancedSearch;
        public void OnShowAdvancedSearch(string condition, string category)
        {
            if (ShowAdvancedSearch != null)
            {
                ViewParameter viewPar = new ViewParameter()
                {
                    Key = category,
                    Data = condition,
                    WorkItem = this.View.WorkItem
                };

                // The event is declared with plain EventArgs, so subscribers must cast to
                // EventArgs<ViewParameter> to read the condition and category.
                ShowAdvancedSearch(this, new EventArgs<ViewParameter>(viewPar));
            }


        }

        [EventPublication("ShowHomepage", PublicationScope.Global)]
        public event EventHandler<EventArgs> ShowHomepage;
        public void OnShowHomepage()
        {
            if (ShowHomepage != null)
            {
                ShowHomepage(this, EventArgs.Empty);
            }
        }

        [EventPublication("ShowISIP", PublicationScope.Global)]
        public event EventHandler<EventArgs> ShowISIP;
        public void OnShowISIP()
        {
            if (ShowISIP != null)
            {
                ShowISIP(this, EventArgs.Empty);
            }
        }

        public void OnShowRepairs()
        {
            // No event is published here: Internet Explorer is started directly with the path
            // stored in the root work item's items under "SolneVikRepairPath".
            System.Diagnostics.Process.Start("IExplore.exe", this.WorkItem.RootWorkItem.Items["SolneVikRepairPath"].ToString());
        }

        [EventPublication("ShowHelp", PublicationScope.Global)]
        public event EventHandler<EventArgs> ShowHelp;
        public void OnShowHelp()
        {
            if (ShowHelp != null)
            {
                ShowHelp(this, EventArgs.Empty);
            }
        }

        [EventPublication("ShowUserInformation", PublicationScope.Global)]
        public event EventHandler<EventArgs> ShowUserInformation;
        public void OnShowUserInformation()
        {
            if (ShowUserInformation != null)
            {
                ShowUserInformation(this, EventArgs.Empty);
            }
        }

        [EventPublication("ShowAbout", PublicationScope.Global)]
        public event EventHandler<EventArgs> ShowAbout;
        public void OnShowAbout()
        {
            if (ShowAbout != null)
            {
                ShowAbout(this, EventArgs.Empty);
            }
        }

        [EventSubscription("UpdateStatusBarMessage", ThreadOption.UserInterface)]
        public void StatusUpdateHandler(object sender, EventArgs<string> e)
        {
            try
            {
                View.SetStatusMessage(e.Data);
                // Stamped after the message is shown, so the erase timer measures idle time from
                // the latest message, including the empty one it publishes itself.
                _latestStatusBarChangedTime = DateTime.Now;
            }
            catch (Exception ex)
            {
                if (ExceptionManager.Handle(ex))
                {
                    throw;
                }
            }
        }

        [EventSubscription("UpdateStatusBarMessage_ModuleLoader", ThreadOption.UserInterface)]
        public void StatusUpdateForModuleLoaderHandler(object sender, EventArgs<string> e)
        {
            try
            {
                // Module-loader messages are not stamped, so they do not delay the erase timer. A
                // loader message can be cleared on the next tick if the last stamped message is
                // already older than the interval.
                View.SetStatusMessage(e.Data);
            }
            catch (Exception ex)
            {
                if (ExceptionManager.Handle(ex))
                {
                    throw;
                }
            }
        }

        [EventSubscription("UpdateLogonInfo", ThreadOption.UserInterface)]
        public void OnLogonInfoUpdate(object sender, EventArgs<LogonInfo> eventArgs)
        {
            try
            {
                // Also called directly from OnViewSet with the logon details from AppContext.
                View.UpdateLogonInfo(eventArgs.Data);
            }
            catch (Exception ex)
            {
                if (ExceptionManager.Handle(ex))
                {
                    throw;
                }
            }
        }

        [EventSubscription("ShowDynamicHelp", Thread = ThreadOption.UserInterface)]
        public void OnHelpUriUpdated(object sender, System.EventArgs eventArgs)
        {
            try
            {
                View.ShowDynamicHelp();
            }
            catch (Exception ex)
            {
                if (ExceptionManager.Handle(ex))
                {
                    throw;
                }
            }
        }

        [EventSubscription("UpdateProgressBar", Thread = ThreadOption.UserInterface)]
        public void OnUpdateProgressBar(object sender, EventArgs<ProgressBarStatus> eventArgs)
        {
            try
            {
                // Lets other parts of the program drive the shell's progress bar through the event
                // broker, on the UI thread.
                View.UpdateProgressBar(eventArgs.Data);
            }
            catch (Exception ex)
            {
                if (ExceptionManager.Handle(ex))
                {
                    throw;
                }
            }
        }

        [EventSubscription("ShowAlertMessage", Thread = ThreadOption.UserInterface)]
        public void OnShowAlertMessage(object sender, EventArgs<string> eventArgs)
        {
            try
            {
                // The alert text from the event is shown with "Information" as the view's second
                // argument.
                View.ShowAlertMessage(eventArgs.Data, "Information");
            }
            catch (Exception ex)
            {
                if (ExceptionManager.Handle(ex))
                {
                    throw;
                }
            }
        }

        [EventSubscription("CloseAllTabs", Thread = ThreadOption.UserInterface)]
        public void OnCloseAllTabs(object sender, EventArgs<System.Windows.Forms.FormClosingEventArgs> eventArgs)
        {
            try
            {
                // The same FormClosingEventArgs object is handed to the view, so any change the
                // view makes to it is visible to the publisher.
                View.CloseAllTabs(eventArgs.Data);
            }
            catch (Exception ex)
            {
                if (ExceptionManager.Handle(ex))
                {
                    throw;
                }
            }
        }

        public void ShowManageFavoriteView()
        {
            // The favorites manager opens in the "ModalWindows" workspace and receives the view's
            // favorites menu as its data.
            ViewParameter viewParameter = new ViewParameter("ManagerFavortieForm");
            viewParameter.WorkspaceName = "ModalWindows";
            viewParameter.Data = View.FavoritesMenu;
            this.ShowViewInWorkspace<ManagerFavoritesView>(viewParameter);
        }

        [EventSubscription("AddExternal", ThreadOption.UserInterface)]
        public void OnAddExternalEvent(object sender, EventArgs<string[]> eventArgs)
        {
            try
            {
                string[] key = eventArgs.Data;
                // Only arrays of exactly two entries are passed to the view as two separate
                // strings. A null array throws on Length and goes to ExceptionManager.
                if (key.Length == 2)
                {
                    View.AddExternal(key[0], key[1]);
                }
            }
            catch (Exception ex)
            {
                if (ExceptionManager.Handle(ex)) throw;
            }
        }

        public void ShowChangeProfileView()
        {
            // Shows the ChangeProfile view under the key "Change-My-Profile".
            ShowViewInWorkspace<ChangeProfile>("Change-My-Profile");
        }

        public void ShowMyReportView(string reportPath)
        {

        }
        #endregion //Event handler

        new public void SetF1HelpForFocusTab()
        {
            // Hides the base method with new and applies F1 help to the view's main tab workspace.
            base.SetF1HelpOnUltraTabWorkspace(View.MainTabWorkspace);
        }

        private NavigationTree _navigationTree;

        internal void SetTabHelpUrl(Control control, string screenID)
        {
            // Exposes the base class's protected SetHelpUrl to callers in this assembly.
            base.SetHelpUrl(control, screenID);
        }

        protected override HelpProvider GetHelpProvider()
        {
            // Returns whatever HelpProvider the view holds. OnViewReady's completion handler sets
            // it, so earlier calls get the view's previous value.
            return View.HelpProvider;
        }
    }
}
