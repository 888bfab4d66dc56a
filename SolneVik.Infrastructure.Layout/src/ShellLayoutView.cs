/*
 * A WinForms user control that acts as the application shell. It hosts a tab workspace for views,
 * dock panes around it, a menu bar and main toolbar, and a status bar with a progress indicator.
 * The injected presenter and WorkItem supply services, and layouts are saved through
 * ICustomizationService: dock and toolbar layouts as XML strings, favourites as
 * "key;command;caption" lines. OnLoad stores the dock layout built at design time, restores the
 * saved one and disables quick search. The status message "All modules loaded" loads favourites,
 * reports and dashboards and turns on _beginToSaveFlag, which gates later menu-layout saves. Tool
 * clicks are dispatched by key, and tab closes go through each BaseView's dirty check.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.ObjectBuilder;
using SolneVik.Infrastructure.Interface;
using SolneVik.Infrastructure.Interface.BusinessEntities;
using SolneVik.Infrastructure.Interface.Services;
using SolneVik.Framework.Common.Client;


namespace SolneVik.Infrastructure.Layout {

    public partial class ShellLayoutView : UserControl {
        /// <summary>
        /// Set to true by _mainTabWorkspace_TabClosing when a view refuses to close. CloseAllTabs
        /// clears it and reads it after each tab.Close() to decide whether the form close must be
        /// cancelled.
        /// </summary>
        bool _cancelValueForCloseAllTabs = false;

        /// <summary>
        /// Assigned through the Presenter setter, which also links the presenter back to this view.
        /// OnLoad returns early if it is disposing or disposed, and the Dispose override in the
        /// designer part disposes it.
        /// </summary>
        private ShellLayoutViewPresenter _presenter;
        /// <summary>
        /// Stays empty until ResetMenuLayout captures the toolbar XML after a toolbar reset. The
        /// Exit command loads it, and LoadMenuLayout ignores an empty string, so Exit before any
        /// reset changes nothing.
        /// </summary>
        private string _defaultMenuLayoutSetting;
        /// <summary>
        /// Captured in OnLoad before any saved dock layout is applied, so it holds the designer's
        /// dock arrangement. ResetLayout reloads it.
        /// </summary>
        private string _defaultDockLayoutSetting;
        /// <summary>
        /// Snapshot of the quick search category items. SaveQuickSearchData takes it before toolbar
        /// tools are restored, and LoadQuickSearchData replays it afterwards. It is null until the
        /// first snapshot.
        /// </summary>
        private List<ValueListItem> _quickSearchData;
        /// <summary>
        /// IUIElementBuilder fetched from WorkItem.Services on first use and then reused by the
        /// favourites, reports and dashboards builders.
        /// </summary>
        private IUIElementBuilder _builderMenuService;
        /// <summary>
        /// Reassigned every time the FavoritesMenu getter runs, so it always points at the current
        /// "My Favorites" popup under View.
        /// </summary>
        private PopupMenuTool _favMenu;
        /// <summary>
        /// Reassigned by the MyReportsMenu getter. ShellLayoutView_Load reads it to apply the
        /// reports permission.
        /// </summary>
        private PopupMenuTool _myReportsMenu;
        /// <summary>
        /// Reassigned by the MyDashboardMenu getter.
        /// </summary>
        private PopupMenuTool _myDashboardMenu;
        /// <summary>
        /// False until SetStatusMessage sees "All modules loaded". While false, ResetMenuLayout
        /// does nothing, the PropertyChanged and MouseLeaveElement handlers skip saving, and
        /// LoadMenuLayout skips re-registering favourites. CloseAllTabs clears it while tabs close.
        /// </summary>
        private bool _beginToSaveFlag;
        /// <summary>
        /// Maps each toolbar key other than MainMenu and MainToolbar to the keys of the tools it
        /// held after the saved menu layout was loaded. RestoreOtherToolsOnToolbar uses it to put
        /// those tools back.
        /// </summary>
        private Dictionary<string, List<string>> _rememberMenuKeysOnToolbar;
        /// <summary>
        /// True from OnLoad until modules have loaded. While it is true, every status message
        /// brings the MotD pane forward again.
        /// </summary>
        private bool _isNeedShowMsg;
        /// <summary>
        /// Set only through the HelpProvider property.
        /// </summary>
        private HelpProvider helpProvider1;


        /// <summary>
        /// Builds the designer controls, then replaces toolbar library strings with British
        /// spellings, turns on double-buffered painting and renames the workspaces.
        /// </summary>
        public ShellLayoutView() {
            InitializeComponent();

            // The designer sets this to null inside InitializeComponent, so the tooltip container
            // can only be bound after that call.
            _mainToolbarsManager.ContainerToBindToolTip = this;

            // The customizer is reached through the Resources type, not through this control's
            // manager, so these string overrides apply beyond this instance.
            Infragistics.Shared.ResourceCustomizer rc = Infragistics.Win.UltraWinToolbars.Resources.Customizer;
            #region Customise "customize" with "customise"
            // Each override reads the library's current text and swaps only the exact casing
            // written here. For example, "Customize" becomes "Customise", while a resource that
            // contains only "customizations" needs the lower-case pair used below.
            rc.SetCustomizedString("Customize",
                ( Infragistics.Win.UltraWinToolbars.Resources.GetString("Customize").Replace("Customize", "Customise") ));
            rc.SetCustomizedString("CustomizeDialog_CustomizeMain",
                ( Infragistics.Win.UltraWinToolbars.Resources.GetString("CustomizeDialog_CustomizeMain").Replace("Customize", "Customise") ));
            rc.SetCustomizedString("CustomizeConfirmResetUsageData",
                ( Infragistics.Win.UltraWinToolbars.Resources.GetString("CustomizeConfirmResetUsageData").Replace("customizations", "customisations") ));
            rc.SetCustomizedString("CustomizeConfirmShortcutRemovalTitle",
                ( Infragistics.Win.UltraWinToolbars.Resources.GetString("CustomizeConfirmShortcutRemovalTitle").Replace("Customizations", "Customisations") ));
            rc.SetCustomizedString("CustomizeConfirmShortcutRemoval",
                ( Infragistics.Win.UltraWinToolbars.Resources.GetString("CustomizeConfirmShortcutRemoval").Replace("customizations", "customisations") ));
            rc.SetCustomizedString("CustomizeConfirmToolbarReset",
                ( Infragistics.Win.UltraWinToolbars.Resources.GetString("CustomizeConfirmToolbarReset").Replace("Customizations", "Customisations") ));
            rc.SetCustomizedString("CustomizeDlgKbdResetAll_AccessibleDescription",
                ( Infragistics.Win.UltraWinToolbars.Resources.GetString("CustomizeDlgKbdResetAll_AccessibleDescription").Replace("customization", "customisation") ));
            rc.SetCustomizedString("UltraToolbarsManagerActionList_P_RuntimeCustomizationOptions_DisplayName",
                ( Infragistics.Win.UltraWinToolbars.Resources.GetString("UltraToolbarsManagerActionList_P_RuntimeCustomizationOptions_DisplayName").Replace("customization", "customisation") ));
            rc.SetCustomizedString("CustomizeDlgKbdTitle",
                ( Infragistics.Win.UltraWinToolbars.Resources.GetString("CustomizeDlgKbdTitle").Replace("Customize", "Customise") ));
            rc.SetCustomizedString("CustomizeKeyboardTitle",
                ( Infragistics.Win.UltraWinToolbars.Resources.GetString("CustomizeKeyboardTitle").Replace("Customize", "Customise") ));
            #endregion

            // UserPaint, AllPaintingInWmPaint and OptimizedDoubleBuffer together make the control
            // paint through an off-screen buffer in WM_PAINT only.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            // These names replace the designer names after InitializeComponent, so at run time the
            // workspaces carry these values.
            _mainTabWorkspace.Name = "MainWorkspace";
            _mainAlertsDockWorkspace.Name = "AlertsDockWorkspace";
            _mainAppointmentsDockWorkspace.Name = "AppointmentsDockWorkspace";
            _mainNavigationTreeDockWorkspace.Name = "NavigationTreeDockWorkspace";
            _mainMotDDockWorkspace.Name = "MotDDockWorkspace";
            _mainHelpDockWorkspace.Name = "HelpDockWorkspace";
        }

        #region Overrides

        /// <summary>
        /// Switches toolbar tooltips off again after every paint, so any code that turns
        /// ShowToolTips on is undone at the next repaint.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e) {
            base.OnPaint(e);
            _mainToolbarsManager.ShowToolTips = false;
        }

        /// <summary>
        /// Startup order: capture the default dock layout, let the presenter prepare, raise Load,
        /// restore the saved dock layout, then adjust menus and quick search.
        /// </summary>
        protected override void OnLoad(EventArgs e) {
            // Stops a view whose presenter is already being torn down from starting up.
            if (_presenter.Disposing || _presenter.Disposed) { return; }
            try {
                // Only the first load captures the layout, and it does so before any saved layout
                // is applied, so the value reflects the designer arrangement.
                if (string.IsNullOrEmpty(_defaultDockLayoutSetting))
                    _defaultDockLayoutSetting = GetDefaultDockLayoutData();

                // OnViewReady runs before base.OnLoad, so the presenter is ready when base.OnLoad
                // raises Load and ShellLayoutView_Load runs.
                _presenter.OnViewReady();
                base.OnLoad(e);

                // When the reset flag is set, the designer layout stays. An empty saved layout is
                // also ignored, because LoadDockLayout returns on empty input.
                if (! CustomizationService.ResetDockLayoutFlag)
                    LoadDockLayout(CustomizationService.GetDockLayout());
                // The MotD pane is brought forward on every load.
                ShowDockPanel("MotD");

                // Makes every status message re-show MotD until SetStatusMessage receives "All
                // modules loaded".
                _isNeedShowMsg = true;

                // Reapplies the docking and customising limits on the menu bar and main toolbar.
                InitMainMenuToolbarSetting();
                // Quick search starts empty and disabled. EnableQuickSearchToolBarEvent turns the
                // text box, button and category combo on or off together later.
                if (null != QuickSearchTextBox) {
                    QuickSearchTextBox.Text = "";
                    QuickSearchTextBox.SharedProps.Enabled = false;
                }

                if (null != QuickSearchButton) {
                    QuickSearchButton.SharedProps.Enabled = false;
                }

                if (null != QuickSearchDropDown) {
                    QuickSearchDropDown.SharedProps.Enabled = false;
                    QuickSearchDropDown.SharedProps.Caption = "Quick search category";
                }

                // Overwrites captions and tooltips on every load, whatever the toolbar layout
                // contained.
                CleanObsoleteData();

                ChangeAdvanceSearchToQuickSearch();
            } catch (Exception generalException) {
                // ExceptionManager.Handle decides the outcome. When it returns true the exception
                // is rethrown, and when it returns false the exception is swallowed. Every handler
                // in this class follows this pattern.
                if (ExceptionManager.Handle(generalException)) throw;
            }
        }

        /// <summary>
        /// Renames only the View menu's instance of "Advanced Search" to "&amp;Quick search".
        /// Because it sets InstanceProps, the toolbar button keeps its shared caption "Quick
        /// &amp;search".
        /// </summary>
        private void ChangeAdvanceSearchToQuickSearch() {
            // If the menu bar has no View menu, or View has no "Advanced Search" entry, nothing
            // changes.
            if (-1 < this.MainMenu.IndexOf("View")) {

                PopupMenuTool viewMenu = this.MainMenu["View"] as PopupMenuTool;

                if (null == viewMenu)
                    return;

                if (0 > viewMenu.Tools.IndexOf("Advanced Search"))
                    return;

                viewMenu.Tools["Advanced Search"].InstanceProps.Caption = "&Quick search";

            }
        }

        /// <summary>
        /// Sets fixed captions on the report and dashboard management tools, rewrites tooltips for
        /// every tool and clears tooltip titles. ResetMenuLayout never calls this, so it runs once
        /// per load.
        /// </summary>
        private void CleanObsoleteData() {
            _mainToolbarsManager.Tools["ManageMyReports"].SharedProps.Caption = "&Manage my reports";
            _mainToolbarsManager.Tools["AddToMyReports"].SharedProps.Caption = "Add to &my reports";
            _mainToolbarsManager.Tools["AddToMyReportsInHomePage"].SharedProps.Caption = "Add my reports to &home page";

            _mainToolbarsManager.Tools["AddToMyDashboard"].SharedProps.Caption = "&Add to my dashboards";
            _mainToolbarsManager.Tools["AddToMyDashboardInHomePage"].SharedProps.Caption = "A&dd my dashboards to home page";
            _mainToolbarsManager.Tools["ManageMyDashboard"].SharedProps.Caption = "&Manage my dashboards";

            // make some tooltip's content useful.
            foreach ( ToolBase tool in this._mainToolbarsManager.Tools ) {
                // A tooltip with "future release" and without "My query" loses both "future
                // release" and " - ". For example, "Map - future release" becomes "Map - ", then
                // "Map", and TrimEnd with an empty array removes any trailing white space. An
                // empty tooltip instead takes the caption without ampersands, so "&Toolbar"
                // becomes "Toolbar".
                string toolTip = tool.SharedProps.ToolTipText;
                if ( !toolTip.Contains( "My query" ) && toolTip.Contains( "future release" ) ) {
                    tool.SharedProps.ToolTipText = toolTip.Replace( "future release", "" ).Replace( " - ", "" ).TrimEnd( new char[] { } );
                } else {
                    if ( string.IsNullOrEmpty( toolTip ) ) {
                        tool.SharedProps.ToolTipText = tool.SharedProps.Caption.Replace( "&", "" );
                    }
                }
                // remove the ToolTipTitle base on the requirement.
                if ( !string.IsNullOrEmpty( tool.SharedProps.ToolTipTitle ) ) {
                    // All tooltip titles are blanked, so tooltips show text only.
                    tool.SharedProps.ToolTipTitle = string.Empty;
                }
            }

            // Set after the loop so these two tooltips end up with these exact texts.
            _mainToolbarsManager.Tools["ResetHomePage"].SharedProps.ToolTipText = "Reset home page";
            _mainToolbarsManager.Tools["ResetMenu"].SharedProps.ToolTipText = "Reset toolbar";

            // Unpinned panes fly out on hover. ResetLayout sets this again after reloading the
            // default dock layout.
            _mainDockManager.UnpinnedTabHoverAction = UnpinnedTabHoverAction.Flyout;

        }

        /// <summary>
        /// Reapplies the same restrictions the designer sets, because a loaded menu layout can
        /// change toolbar settings. The bars can dock only at the top and cannot be hidden, floated
        /// or customised.
        /// </summary>
        private void InitMainMenuToolbarSetting() {
            // Each step checks that its key exists first, so a layout without a tool or toolbar is
            // skipped quietly.
            if (-1 < _mainToolbarsManager.Tools.IndexOf("ResetMenu")) {
                this._mainToolbarsManager.Tools["ResetMenu"].SharedProps.Caption = "&Toolbar";
            }

            if (-1 < _mainToolbarsManager.Toolbars.IndexOf("MainMenu")) {
                ToolbarSettings mainMenuSetting = _mainToolbarsManager.Toolbars["MainMenu"].Settings;

                mainMenuSetting.AllowCustomize = DefaultableBoolean.False;
                mainMenuSetting.AllowDockBottom = DefaultableBoolean.False;
                mainMenuSetting.AllowDockLeft = DefaultableBoolean.False;
                mainMenuSetting.AllowDockRight = DefaultableBoolean.False;
                mainMenuSetting.AllowFloating = DefaultableBoolean.False;
                mainMenuSetting.AllowDockTop = DefaultableBoolean.Default;
                mainMenuSetting.AllowHiding = DefaultableBoolean.False;

                // File and View are hidden from the customise dialog so they cannot be dragged or
                // removed there. Each menu needs both a present tool and non-null SharedProps.
                if ( -1 < _mainToolbarsManager.Toolbars["MainMenu"].Tools.IndexOf( "File" )
                    && null != _mainToolbarsManager.Toolbars["MainMenu"].Tools["File"].SharedProps ){
                    _mainToolbarsManager.Toolbars["MainMenu"].Tools["File"].SharedProps.ShowInCustomizer = false;
                }
                if ( -1 < _mainToolbarsManager.Toolbars["MainMenu"].Tools.IndexOf( "View" )
                    && null != _mainToolbarsManager.Toolbars["MainMenu"].Tools["View"].SharedProps ) {
                    _mainToolbarsManager.Toolbars["MainMenu"].Tools["View"].SharedProps.ShowInCustomizer = false;
                }
            }
            // MainToolbar's text is set again because ResetMainToolbar and the customise dialog
            // work with the toolbar by this name.
            if (-1 < _mainToolbarsManager.Toolbars.IndexOf("MainToolbar")) {
                UltraToolbar mainToolbar = _mainToolbarsManager.Toolbars["MainToolbar"];
                mainToolbar.Text = "MainToolbar";

                mainToolbar.Settings.AllowCustomize = DefaultableBoolean.False;
                mainToolbar.Settings.AllowDockBottom = DefaultableBoolean.False;
                mainToolbar.Settings.AllowDockLeft = DefaultableBoolean.False;
                mainToolbar.Settings.AllowDockRight = DefaultableBoolean.False;
                mainToolbar.Settings.AllowFloating = DefaultableBoolean.False;
                mainToolbar.Settings.AllowDockTop = DefaultableBoolean.Default;
                mainToolbar.Settings.AllowHiding = DefaultableBoolean.False;

            }
        }

        /// <summary>
        /// Runs from the Load event that base.OnLoad raises in OnLoad. It applies
        /// authentication-mode visibility, selects a default search category and applies report
        /// permissions.
        /// </summary>
        private void ShellLayoutView_Load(object sender, EventArgs e) {
            try {
                // Setting SharedProps hides or shows every instance of ISIP and Repairs, on the
                // toolbar and in the View menu alike.
                if (SolneVik.Framework.Common.ApplicationContexts.AppContext.Current.AuthenticationMode == SolneVik.Framework.Common.ApplicationContexts.AuthenticationMode.Soft) {
                    this._mainToolbarsManager.Tools["ISIP"].SharedProps.Visible = false;
                    this._mainToolbarsManager.Tools["Repairs"].SharedProps.Visible = false;
                } else {
                    this._mainToolbarsManager.Tools["ISIP"].SharedProps.Visible = true;
                    this._mainToolbarsManager.Tools["Repairs"].SharedProps.Visible = true;
                }

                // Selects the first category only when the list has items. The designer list holds
                // a single "Property" entry.
                ComboBoxTool comboBoxTool = this._mainToolbarsManager.Tools["Quick Search Category"] as ComboBoxTool;
                if(comboBoxTool != null && comboBoxTool.ValueList.ItemCount > 0) {
                    comboBoxTool.SelectedIndex = 0;
                }

                // The reports popup and its two add commands are each enabled according to their
                // own permission string.
                this._myReportsMenu.SharedProps.Enabled = _presenter.UIAccessControl.IsAuthorised("Reports.MaintainMyReports");

                this._mainToolbarsManager.Tools["AddToMyReports"].SharedProps.Enabled = _presenter.UIAccessControl.IsAuthorised("Reports.MaintainMyReports.AddToMyReports");
                this._mainToolbarsManager.Tools["AddToMyReportsInHomePage"].SharedProps.Enabled = _presenter.UIAccessControl.IsAuthorised("Reports.MaintainMyReports.AddMyReportsToHomePage");

                // Lets the presenter set the F1 help target for the tab that has focus.
                _presenter.SetF1HelpForFocusTab();
            } catch (Exception generalException) {
                if (ExceptionManager.Handle(generalException)) throw;
            }
        }

        /// <summary>
        /// Gives the presenter and other classes in this assembly direct access to the tab
        /// workspace.
        /// </summary>
        internal Infragistics.Practices.CompositeUI.WinForms.UltraTabWorkspace MainTabWorkspace {
            get {
                return _mainTabWorkspace;
            }
        }

        internal HelpProvider HelpProvider {
            get { return helpProvider1; }
            set { helpProvider1 = value; }
        }

        /// <summary>
        /// Static, so it is shared by every instance. Only _mainTabWorkspace_SelectedTabChanged
        /// sets it, to the BaseView of the tab just selected.
        /// </summary>
        public static BaseView ActiveView { get; private set; }

        #endregion

        #region Properties

        /// <summary>
        /// Get or Set work item.
        /// </summary>
        [ServiceDependency]
        public WorkItem WorkItem { get; set; }


        /// <summary>
        /// Get action catalog service.
        /// </summary>
        public IActionCatalogService ActionCatalogService {
            // Resolved from WorkItem on each access, so the WorkItem must already be injected.
            get {
                return WorkItem.Services.Get<IActionCatalogService>();
            }
        }

        /// <summary>
        /// Get customization service.
        /// </summary>
        public ICustomizationService CustomizationService {
            // Resolved on each access. OnLoad, the reset commands and every layout save depend on
            // this service.
            get {
                return WorkItem.Services.Get<ICustomizationService>();
            }
        }

        /// <summary>
        /// Set presenter.
        /// </summary>
        [CreateNew]
        public ShellLayoutViewPresenter Presenter {
            // [CreateNew] makes ObjectBuilder create a new presenter and assign it here. The
            // setter then gives the presenter its View.
            set {
                _presenter = value;
                _presenter.View = this;
            }
        }

        /// <summary>
        /// Get main menu collection.
        /// </summary>
        public ToolsCollection MainMenu {
            // Tools of the "MainMenu" toolbar. Several methods here use it to reach the View menu.
            get {
                return _mainToolbarsManager.Toolbars["MainMenu"].Tools;
            }
        }

        /// <summary>
        /// Get all status panels.
        /// </summary>
        public UltraStatusPanelsCollection MainStatusBar {
            // Panels are addressed by the keys set in the designer: "UserID", "LastLogonTime",
            // "Message", "WinWord", "Excel" and "cmd".
            get {
                return this._mainStatusBar.Panels;
            }
        }

        /// <summary>
        /// Returns the combo instance placed on MainToolbar, not the manager's root tool. Returns
        /// null if MainToolbar or the tool is absent, for example after a layout that dropped it.
        /// </summary>
        public ComboBoxTool QuickSearchDropDown {
            get {
                string key = "Quick Search Category";
                if ( -1 >= _mainToolbarsManager.Toolbars.IndexOf( "MainToolbar" ) )
                    return null;
                else if (-1 < _mainToolbarsManager.Toolbars["MainToolbar"].Tools.IndexOf(key)) {
                    return (ComboBoxTool)_mainToolbarsManager.Toolbars["MainToolbar"].Tools[key];
                } else
                    return null;
            }
        }

        /// <summary>
        /// Same lookup as QuickSearchDropDown, for the "Quick Search" text box instance.
        /// </summary>
        public TextBoxTool QuickSearchTextBox {
            get {
                if ( -1 >= _mainToolbarsManager.Toolbars.IndexOf( "MainToolbar" ) )
                    return null;
                else if (-1 < _mainToolbarsManager.Toolbars["MainToolbar"].Tools.IndexOf("Quick Search")) {
                    return (TextBoxTool)_mainToolbarsManager.Toolbars["MainToolbar"].Tools["Quick Search"];
                } else
                    return null;
            }
        }

        /// <summary>
        /// Returns null when MainToolbar or the tool is absent.
        /// </summary>
        public ButtonTool QuickSearchButton {
            get {
                if ( -1 >= _mainToolbarsManager.Toolbars.IndexOf( "MainToolbar" ) )
                    return null;
                else if ( -1 < _mainToolbarsManager.Toolbars["MainToolbar"].Tools.IndexOf( "Advanced Search" ) ) { // "Advanced Search" is the name of "Quick Search button"
                    return (ButtonTool)_mainToolbarsManager.Toolbars["MainToolbar"].Tools["Advanced Search"];
                } else
                    return null;
            }
        }

        /// <summary>
        /// Null when the main toolbar is absent, unlike MainMenu, which indexes directly.
        /// </summary>
        public ToolsCollection MainToolbar {
            get
            {
                if ( -1 >= _mainToolbarsManager.Toolbars.IndexOf( "MainToolbar" ) )
                    return null;
                else 
                return _mainToolbarsManager.Toolbars["MainToolbar"].Tools;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Writes the message to the "Message" panel. The exact text "All modules loaded" acts as
        /// the one-time startup signal.
        /// </summary>
        public void SetStatusMessage(string message) {
            try {
                // Keeps MotD in front while modules load.
                if (_isNeedShowMsg) ShowDockPanel("MotD");

                _mainStatusBar.Panels["Message"].Text = message;

                // Favourites, reports and dashboards are rebuilt first. Unless the menu reset flag
                // is set, the category list is then snapshotted, the remembered toolbar tools are
                // restored and the category list is rebuilt. _beginToSaveFlag is set last, so the
                // tool changes made during these steps do not trigger menu-layout saves through
                // PropertyChanged.
                if (message.Equals("All modules loaded")) {
                    _isNeedShowMsg = false;

                    LoadFavoritesMenu();
                    OnLoadMyReportsInToolBar();
                    OnLoadMyDashboardsInToolBar();
                    if (!CustomizationService.ResetMenuFlag) {
                        SaveQuickSearchData();
                        RestoreOtherToolsOnToolbar();
                        LoadQuickSearchData();
                    }
                    _beginToSaveFlag = true;
                }

            } catch (Exception generalException) {
                if (ExceptionManager.Handle(generalException)) throw;
            }

        }

        /// <summary>
        /// Copies the current ValueListItem objects into a new list and leaves the combo untouched.
        /// </summary>
        private void SaveQuickSearchData() {
            if (null == QuickSearchDropDown)
                return;

            _quickSearchData = new List<ValueListItem>();

            foreach (ValueListItem item in this.QuickSearchDropDown.ValueList.ValueListItems) {
                _quickSearchData.Add(item);
            }
        }

        /// <summary>
        /// Clears the combo's value list and re-adds each saved item by DataValue and DisplayText,
        /// creating new items. It relies on SaveQuickSearchData having run first, as it does in
        /// SetStatusMessage.
        /// </summary>
        private void LoadQuickSearchData() {
            if (null == QuickSearchDropDown)
                return;

            QuickSearchDropDown.ResetValueList();
            foreach (ValueListItem valueListItem in _quickSearchData)
            {
                QuickSearchDropDown.ValueList.ValueListItems.Add(valueListItem.DataValue, valueListItem.DisplayText);
            }
        }

        /// <summary>
        /// The UserID panel shows info.ToString() and the LastLogonTime panel shows
        /// GetLastLogonTime().
        /// </summary>
        public void UpdateLogonInfo(LogonInfo info) {
            _mainStatusBar.Panels["UserID"].Text = info.ToString();
            _mainStatusBar.Panels["LastLogonTime"].Text = info.GetLastLogonTime();
        }

        #region ToolsMaintenance
        /// <summary>
        /// Dispatch order matters. First come the favourites add and manage keys, then any tool
        /// inside the "My Favorites" popup, then the two reset keys, then report paths. Only the
        /// remaining keys reach the switch, and keys with no case are ignored.
        /// </summary>
        private void _mainToolbarsManager_ToolClick(object sender, ToolClickEventArgs e) {
            try {
                if (DetermineFavorite(e.Tool.Key)) return;
                if (DetermineAccessControlForFavorite(e.Tool)) return;
                if (DetermineReset(e.Tool.Key)) return;
                // Lower-casing makes the "/solnevik reports" prefix match regardless of case. The
                // original key is still passed on as the report path.
                if (e.Tool.Key.ToLower().StartsWith("/solnevik reports")) {
                    OnShowMyReportView(e.Tool.Key);
                    return;
                }
                switch (e.Tool.Key) {
                    #region File
                    // After the presenter handles exit, the stored default menu layout is loaded.
                    // That layout is empty, and so does nothing, unless a toolbar reset has
                    // captured it.
                    case "Exit":
                        _presenter.OnFileExit();
                        LoadMenuLayout(_defaultMenuLayoutSetting);
                        break;
                    #endregion

                    #region View
                    // The toolbar button keyed "Advanced Search" runs a quick search. It reads the
                    // text and category from the manager-level tools, just as Enter does in
                    // _mainToolbarsManager_ToolKeyDown.
                    case "Advanced Search":
                        string searchCondition = ((TextBoxTool)(_mainToolbarsManager.Tools["Quick Search"])).Text;
                        string searchCategory = ((ComboBoxTool)_mainToolbarsManager.Tools["Quick Search Category"]).Value.ToString();
                        _presenter.OnShowQuickSearch(searchCondition, searchCategory);
                        break;
                    case "Home Page":
                        _presenter.OnShowHomepage();
                        break;
                    case "Alerts":
                        ShowDockPanel("Alerts");
                        break;
                    case "Appointments":
                        ShowDockPanel("Appointments");
                        break;
                    // The tool key "NavigationTree" maps to the dock pane key "Navigation".
                    case "NavigationTree":
                        ShowDockPanel("Navigation");
                        break;
                    case "Message of the Day":
                        ShowDockPanel("MotD");
                        break;
                    case "To-do List":
                        break;
                    case "ISIP":
                        _presenter.OnShowISIP();
                        break;
                    case "Repairs":
                        _presenter.OnShowRepairs();
                        break;
                    case "SolneVik Help":
                        _presenter.OnShowHelp();
                        break;
                    #endregion

                    #region Profile
                    case "User Information":
                        _presenter.OnShowUserInformation();
                        break;
                    case "About":
                        _presenter.OnShowAbout();
                        break;
                    case "ChangeProfile":
                        _presenter.ShowChangeProfileView();
                        break;
                    case "AddToMyReports":
                        OnShowAddToMyReportsView();
                        break;
                    // The home-page variants publish the manager events rather than the add
                    // events.
                    case "AddToMyReportsInHomePage":
                        OnShowManagerMyReportsView();
                        break;
                    case "AddToMyDashboard":
                        OnShowAddToMyDashboardsView();
                        break;
                    case "AddToMyDashboardInHomePage":
                        OnShowManagerMyDashboardsView();
                        break;
                    #endregion
                }
            } catch (System.Exception generalException) {
                if (ExceptionManager.Handle(generalException)) throw;
            }
        }

        #region Decrease the code for the tool Click Method
        /// <summary>
        /// Returns true when it handled one of the two reset keys, which ends ToolClick's dispatch.
        /// </summary>
        private bool DetermineReset(string key)
        {
            if (key.Equals("ResetMenu")) {
                ResetMenuLayout();
                return true;
            } else if (key.Equals("ResetHomePage")) {
                // Home page reset restores the default dock layout, sets both reset flags for the
                // customization service and closes the home tab "SS-HOME-000" if it is open. It
                // then asks the presenter to show the home page again, so the page is built with
                // the flags set.
                ResetLayout();
                CustomizationService.ResetHomFlag = true;
                CustomizationService.ResetTodoFlag = true;

                string homeViewKey = "SS-HOME-000";
                if (this._mainTabWorkspace.Tabs.Exists(homeViewKey)) {
                    UltraTab homeTab = _mainTabWorkspace.Tabs[homeViewKey];
                    if(homeTab != null) 
                        homeTab.Close();
                }

                _presenter.OnShowHomepage();
                return true;
            }
            return false;
        }
        /// <summary>
        /// After adding or managing favourites, separators are recomputed, the favourites site is
        /// re-registered and the list is saved. SetFavoritesMenu runs last, so it saves the final
        /// order.
        /// </summary>
        private bool DetermineFavorite(string key) {
            if (key.Equals("Add favourites")) {
                AddFavoriteMenu();
                SetFirstGroupInFavoritesMenu();
                ReRegisterFavoriteSite();
                SetFavoritesMenu();
                return true;
            } else if (key.Equals("Managefavourites")) {
                _presenter.ShowManageFavoriteView();
                SetFirstGroupInFavoritesMenu();
                ReRegisterFavoriteSite();
                SetFavoritesMenu();
                return true;
            }

            return false;
        }
        /// <summary>
        /// Every tool whose owner popup is "My Favorites" is consumed here, so favourites never
        /// reach the switch in ToolClick.
        /// </summary>
        private bool DetermineAccessControlForFavorite(ToolBase tool)
        {
            PopupMenuTool groupTool = tool.Owner as PopupMenuTool;
            if (null == groupTool) return false;
            
            if (groupTool.Key.Equals("My Favorites")) {                    
                // "[web]" favourites are launched in IExplore.exe with the prefix stripped. Each
                // double quote in the address becomes %22, so the quoted argument stays one
                // argument.
                if (tool.Key.StartsWith("[web]")) {
                    string url = tool.Key.Replace("[web]", string.Empty);
                    Process.Start("IExplore.exe", "\"" + url.Replace("\"", "%22") + "\"");
                    return true;
                } else {
                    // Other favourites only get a check: a message appears when the tool's Tag
                    // holds no command name or that name is not registered. Either way, true is
                    // returned.
                    if (null == tool.InstanceProps.Tag || !IsUpdateAccessControl(tool.InstanceProps.Tag.ToString())) {
                        MessageBox.Show("The current role(s) do not access the function.", "My favourites", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    return true;
                }
            }
            // Every "My Favorites" owner has already returned above, so this line returns false.
            return groupTool.Key.Equals("My Favorites");
        }

        /// <summary>
        /// Returns true when the root WorkItem has no "RegisterCommands" item or that item is not a
        /// List&lt;string&gt;. Otherwise it checks membership, for example true only if the list
        /// contains the tool's Tag text.
        /// </summary>
        private bool IsUpdateAccessControl(string commandName)
        {
            string favoriteCommandsKey = "RegisterCommands";
            if (WorkItem.RootWorkItem.Items.Contains(favoriteCommandsKey)) {
                List<string> favoriteCommands = WorkItem.RootWorkItem.Items[favoriteCommandsKey] as List<string>;
                if (null == favoriteCommands) return true;

                return favoriteCommands.Contains(commandName);
            } else
                return true;
        }
        /// <summary>
        /// The existence test compares pane keys ignoring case. A closed pane is pinned and shown,
        /// an open but inactive pane is activated, and an unknown key shows a message box.
        /// </summary>
        private void ShowDockPanel(string key) {
            bool exist = false;
            foreach ( DockableControlPane control in _mainDockManager.ControlPanes ) {
                if ( !control.Key.Equals( key, StringComparison.InvariantCultureIgnoreCase ) )
                    continue;
                exist = true;
                break;
            }
            if (!exist) {
                MessageBox.Show("Not contain pane: '" + key + "'");
            } else if (_mainDockManager.ControlPanes[key].Closed) {
                // The designer creates these panes unpinned, so pinning here makes a reopened pane
                // show docked instead of as a flyout.
                _mainDockManager.ControlPanes[key].Pinned = true;
                _mainDockManager.ControlPanes[key].Show();
            } else {
                if ( !_mainDockManager.ControlPanes[key].IsActive ) {
                    _mainDockManager.ControlPanes[key].Activate();
                }
            }
        }
        #endregion


        /// <summary>
        /// Shows the "Help" dock pane, keyed "Help" in the designer.
        /// </summary>
        public void ShowDynamicHelp() {
            ShowDockPanel("Help");
        }

        /// <summary>
        /// Enter in either the search text or the category combo runs the same quick search as the
        /// button. F1 in either opens help for screen "SS-Search-002".
        /// </summary>
        private void _mainToolbarsManager_ToolKeyDown(object sender, ToolKeyEventArgs e) {
            if ((e.Tool.Key == "Quick Search" && e.KeyCode == Keys.Return) || (e.Tool.Key == "Quick Search Category" && e.KeyCode == Keys.Return)) {
                string searchCondition = ((TextBoxTool)(_mainToolbarsManager.Tools["Quick Search"])).Text;
                string searchCategory = ((ComboBoxTool)_mainToolbarsManager.Tools["Quick Search Category"]).Value.ToString();
                _presenter.OnShowQuickSearch(searchCondition, searchCategory);
            }

            if ((e.Tool.Key == "Quick Search" && e.KeyCode == Keys.F1) || (e.Tool.Key == "Quick Search Category" && e.KeyCode == Keys.F1)) {
                IDynamicHelp dynamicHelpService = this.WorkItem.Services.Get<IDynamicHelp>();
                if (null != dynamicHelpService) {
                    dynamicHelpService.ShowHelp(null, GetHelpUrl("SS-Search-002"));
                }
            }
        }

        /// <summary>
        /// Dashes become folder separators. For example, "SS-Search-002" with a help path P gives P
        /// + "F1Help/SS/Search/002.htm". P is joined with no separator, so it has to end with one.
        /// </summary>
        private string GetHelpUrl(string screenId) {
            string path = WorkItem.RootWorkItem.Items["SolneVikOnlineHelpPath"].ToString();
            string screenIdResolve = screenId.Replace("-", "/");
            return string.Format(@"{0}F1Help/{1}.htm", path, screenIdResolve);
        }

        /// <summary>
        /// An empty condition or category leaves the current value in place.
        /// </summary>
        public void ModifyQuickSearchData(string condition, string category) {
            if(condition.Length > 0) ((TextBoxTool)(_mainToolbarsManager.Tools["Quick Search"])).Text = condition;
            if(category.Length > 0) ((ComboBoxTool)_mainToolbarsManager.Tools["Quick Search Category"]).Value = category;
        }

        /// <summary>
        /// Finds the tab's BaseView, which is either the first control on its page or, failing
        /// that, the only smart part in the workspace. It then syncs the progress bar, tab key,
        /// navigation highlight, shell title, help URL and ActiveView.
        /// </summary>
        private void _mainTabWorkspace_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e) {
            try {
                BaseView baseView = null;
                string tabHelpInfo = string.Empty;
                Control parent = null;

                if (e.Tab != null && e.Tab.TabPage != null) {
                    baseView = (e.Tab.TabPage.Controls.Count == 0) ? null : e.Tab.TabPage.Controls[0] as BaseView;
                    parent = e.Tab.TabControl;
                }

                if (baseView != null) {
                    // The bar is first set idle, then set running only if this view still has work
                    // in progress, so each view's state shows when its tab is selected.
                    UpdateProgressBar(ProgressBarStatus.Free);
                    if (baseView.ProgressCounter > 0) UpdateProgressBar(ProgressBarStatus.Running);

                    // The tab key is set to the view's ViewId here. TabClosing and TabClosed find
                    // the closing view by comparing ViewId with this key.
                    e.Tab.Key = baseView.ViewId;
                    if (!String.IsNullOrEmpty(baseView.Key)) _presenter.OnHighlightNavigationTreeNode(baseView.Key);

                    // A view with no AppTitle gets an empty help screen ID.
                    tabHelpInfo = baseView.AppTitle == null ? "" : baseView.AppTitle.ScreenID;

                    _presenter.OnUpdateShellTitle(baseView.AppTitle);
                    ActiveView = baseView;
                } else if (baseView == null && e.Tab != null && this._mainTabWorkspace.SmartParts.Count == 1) {
                    BaseView baseViewForOneSmartPart = _mainTabWorkspace.SmartParts[0] as BaseView;
                    if (baseViewForOneSmartPart != null) {
                        UpdateProgressBar(ProgressBarStatus.Free);
                        if (baseViewForOneSmartPart.ProgressCounter > 0) UpdateProgressBar(ProgressBarStatus.Running);

                        e.Tab.Key = baseViewForOneSmartPart.ViewId;
                        if (!String.IsNullOrEmpty(baseViewForOneSmartPart.Key)) _presenter.OnHighlightNavigationTreeNode(baseViewForOneSmartPart.Key);

                        tabHelpInfo = baseViewForOneSmartPart.AppTitle == null ? "" : baseViewForOneSmartPart.AppTitle.ScreenID;
                        
                        _presenter.OnUpdateShellTitle(baseViewForOneSmartPart.AppTitle);
                        ActiveView = baseViewForOneSmartPart;
                    }
                }
                // The help URL is updated whenever the event carried a tab page, even with an
                // empty screen ID.
                if (null != parent) {
                    this._presenter.SetTabHelpUrl(parent, tabHelpInfo);
                }
            } catch (System.Exception generalException) {
                if (ExceptionManager.Handle(generalException)) throw;
            }
        }

        /// <summary>
        /// For the view whose ViewId matches the tab key, either OnClosing or
        /// OnDirtyCheckDialogClosed can veto the close. A veto cancels the event and sets
        /// _cancelValueForCloseAllTabs, so CloseAllTabs can stop the form from closing.
        /// </summary>
        private void _mainTabWorkspace_TabClosing(object sender, TabClosingEventArgs e) {
            foreach (object part in _mainTabWorkspace.SmartParts) {
                BaseView sp = part as BaseView;
                if (sp != null) {
                    if (sp.ViewId == e.Tab.Key) {
                        if (sp.OnClosing()) {
                            _cancelValueForCloseAllTabs = e.Cancel = true;
                            return;
                        }
                        
                        // The confirm dialog result goes straight to the view, which decides
                        // whether to cancel.
                        DialogResult result = sp.GetConfirmDialog();

                        if (sp.OnDirtyCheckDialogClosed(result)) {
                            _cancelValueForCloseAllTabs = e.Cancel = true;
                            return;
                        }

                        // When the home view closes, the presenter is told through CloseHomeView.
                        if (sp.ViewId.Equals("SS-HOME-000")) {
                            CloseHomeView();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Passes the to-do list close to the presenter. It is used when the whole shell closes.
        /// </summary>
        private void CloseTodoList() {
            _presenter.OnClosingTodoList();
        }
        /// <summary>
        /// Does nothing when no tabs remain. Errors are only logged, so a failure here never stops
        /// a close.
        /// </summary>
        private void CloseHomeView() {
            try {
                if (_mainTabWorkspace.Tabs.Count == 0) {
                    return;
                }
                _presenter.OnClosingHomeView();
            } catch (Exception generalException) {
                ExceptionManager.HandleWithLogOnly(generalException);
            }
        }
        /// <summary>
        /// Cleans up the closed view: gives it a new AsyncID, returns the progress bar to idle,
        /// calls OnClosed, disposes it and resets the shell title when no smart parts remain.
        /// </summary>
        private void _mainTabWorkspace_TabClosed(object sender, TabClosedEventArgs e) {
            foreach (object part in _mainTabWorkspace.SmartParts) {
                BaseView sp = part as BaseView;
                if (sp != null) {
                    if (sp.ViewId == e.Tab.Key) {
                        // A new Guid replaces the view's AsyncID, so nothing compared against the
                        // previous ID matches it any more.
                        sp.AsyncID = Guid.NewGuid();

                        // Runs once per outstanding progress count. With a count of 0 the bar
                        // keeps its current style.
                        for (int i = 0; i < sp.ProgressCounter; i++) {
                            UpdateProgressBar(ProgressBarStatus.Free);
                        }

                        sp.OnClosed();


                        IDisposable disposedPart = part as IDisposable;
                        if (disposedPart != null) {
                            disposedPart.Dispose();

                            // Once the last smart part is disposed, the shell title is cleared
                            // with an empty AppTitleData.
                            if (_mainTabWorkspace.SmartParts.Count == 0) {
                                _presenter.OnUpdateShellTitle(new AppTitleData());
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The clicked panel's key is passed to Process.Start as the program to run. The button
        /// panels keyed "WinWord", "Excel" and "cmd" start hidden. Any failure is swallowed.
        /// </summary>
        private void _mainStatusBar_ButtonClick(object sender, PanelEventArgs e) {
            try {
                Process.Start(e.Panel.Key);
            } catch {
            }
        }

        #region UpdateProgressBar
        /// <summary>
        /// Running shows the animated marquee and Free shows the static block style. The designer
        /// starts the bar in marquee. Any other status value leaves the bar unchanged.
        /// </summary>
        public void UpdateProgressBar(ProgressBarStatus status) {
            switch (status) {
                case ProgressBarStatus.Running:
                    _progressBar.Style = ProgressBarStyle.Marquee;
                    break;
                case ProgressBarStatus.Free:
                    _progressBar.Style = ProgressBarStyle.Blocks;
                    break;
                default:
                    break;
            }
        }
        #endregion

        /// <summary>
        /// Shows a desktop alert at the bottom right of the last screen in Screen.AllScreens. Each
        /// alert gets a new Guid key, and the caption is wrapped in formatted markup before the
        /// message text.
        /// </summary>
        public void ShowAlertMessage(string message, string caption) {
            UltraDesktopAlertShowWindowInfo info = new UltraDesktopAlertShowWindowInfo();
            info.Key = Guid.NewGuid().ToString();
            info.Caption = string.Format("<span style=\"font-weight:bold_x003B_\">{0}</span>              <br/>", caption);
            info.Text = message;
            info.ScreenPosition = ScreenPosition.BottomRight;
            info.Screen = Screen.AllScreens[Screen.AllScreens.Length - 1];
            info.Image = SolneVik.Infrastructure.Layout.Properties.Resources.Comments;
            ultraDesktopAlertMain.Show(info);
        }

        /// <summary>
        /// Clicking a link in a desktop alert brings the MotD pane forward.
        /// </summary>
        private void ultraDesktopAlertMain_DesktopAlertLinkClicked(object sender, DesktopAlertLinkClickedEventArgs e) {
            ShowDockPanel("MotD");
        }
        #endregion

        #region CloseTabsAndSaveLayout
        /// <summary>
        /// Saves favourites, suspends menu-layout saving and, when the user is closing, closes
        /// every tab so each view can veto. Layout is saved only if nothing vetoed. For other close
        /// reasons no tab is asked, so the save path always runs.
        /// </summary>
        public void CloseAllTabs(FormClosingEventArgs e) {
            SetFavoritesMenu();
            bool beginToSave = _beginToSaveFlag;
            // Clearing the flag stops MouseLeaveElement and PropertyChanged from saving the menu
            // layout while tabs close.
            _beginToSaveFlag = false;

            e.Cancel = _cancelValueForCloseAllTabs = false;
            if (e.CloseReason == CloseReason.UserClosing) {
                _cancelValueForCloseAllTabs = false;

                int tabsCount = _mainTabWorkspace.Tabs.Count;
                // Tabs are closed from the last index down, so closing one does not shift the
                // indexes still to be visited.
                for (int i = tabsCount - 1; i >= 0; i--) {
                    UltraTab tab = _mainTabWorkspace.Tabs[i];
                    Trace.WriteLine("Start to Close tab - " + tab.Text);
                    tab.Close();
                    // A veto by any one view cancels the form close, yet the loop still tries the
                    // remaining tabs.
                    if(_cancelValueForCloseAllTabs) {
                        e.Cancel = true;
                    }
                    Trace.WriteLine("End to Close tab - " + tab.Text);
                }
            }
            // A cancelled close keeps the window open, so layout saving starts again.
            if (e.Cancel) _beginToSaveFlag = beginToSave;
            if (!e.Cancel) {
                // Runs only when the window really closes: to-do list and home view first, then
                // the layout save, then the ISIP and home tabs.
                CloseTodoList();
                CloseHomeView();
                CustomizationService.SaveLayout();
                CloseSpecialTabOfHomePageAndISIP();
            }
        }

        /// <summary>
        /// Closes the tabs keyed "ISIPView" and "SS-HOME-000" if present. Errors are only logged.
        /// </summary>
        private void CloseSpecialTabOfHomePageAndISIP()
        {
            try {
                List<string> closeKeys = new List<string>(2);
                closeKeys.Add("ISIPView");
                closeKeys.Add("SS-HOME-000");

                UltraTab closeGroupViewTab = null;
                foreach (string closeKey in closeKeys) {
                    if (_mainTabWorkspace.Tabs.IndexOf(closeKey) > -1) {
                        closeGroupViewTab = _mainTabWorkspace.Tabs[closeKey];
                        closeGroupViewTab.Close();
                    }
                }
            } catch (Exception generalException) {
                ExceptionManager.HandleWithLogOnly(generalException);
            }

        }

        #endregion

        #region Customization
        /// <summary>
        /// Unless the menu reset flag is set, this loads the saved toolbar XML, records the tools
        /// on custom toolbars and then removes non-File and non-View tools. Recording comes before
        /// removal, so RestoreOtherToolsOnToolbar can later re-add the tools that are still
        /// defined.
        /// </summary>
        internal void LoadMenuAndToolbarLayout() {
            if ( !CustomizationService.ResetMenuFlag ) {
                LoadMenuLayout( CustomizationService.GetMenuLayout() );
                InitOtherToolBars();

                RemoveMenusOnMainMenuToolbar();
            }
        }

        /// <summary>
        /// Removes the keys of tools reachable from the menu bar whose category is not File or
        /// View, then removes other tools outside the allowed categories.
        /// </summary>
        private void RemoveMenusOnMainMenuToolbar() {
            try {
                // based on requirement to remove some menu on Menus bar list:
                // remove all menus which not belong to view.
                ToolsCollection currentMenuTools = this.MainMenu;

                List<string> needRemovedKeys = GetMenuKeysFromCollection( currentMenuTools );

                RemoveMenuFromToolbarManager( needRemovedKeys );

                RemoveOtherKeys();
            } catch (Exception generalException) {
                if (ExceptionManager.Handle(generalException)) throw;

            }
        }

        /// <summary>
        /// Keeps tools with no category and tools in "file", "view" or "search", compared
        /// case-insensitively. Every other tool with a category is removed from the manager. For
        /// example, a "Search" tool or an uncategorised tool survives.
        /// </summary>
        private void RemoveOtherKeys() {
            List<string> needRemovedKeys = new List<string>();

            foreach ( ToolBase tool in this._mainToolbarsManager.Tools ) {
                if ( null == tool.SharedProps ) continue;
                
                if (string.IsNullOrEmpty(tool.SharedProps.Category)) {
                    continue;
                }
                if (tool.SharedProps.Category.ToLower().Equals("file")
                    || tool.SharedProps.Category.ToLower().Equals("view") 
                    || tool.SharedProps.Category.ToLower().Equals("search")){
                    continue;
                }
                needRemovedKeys.Add( tool.Key );
            }

            RemoveMenuFromToolbarManager( needRemovedKeys );
        }

        /// <summary>
        /// Each key is looked up again before removal, because every removal shifts indexes. Keys
        /// already gone are skipped.
        /// </summary>
        private void RemoveMenuFromToolbarManager( List<string> needRemovedKeys ) {
            int ind = -1;
            foreach ( string key in needRemovedKeys ) {
                ind = this._mainToolbarsManager.Tools.IndexOf( key );
                if ( -1 < ind ) {
                    this._mainToolbarsManager.Tools.RemoveAt( ind );
                }
            }
        }

        /// <summary>
        /// The comparison is case-sensitive. A tool in "File" or "View" is skipped together with
        /// everything under it, so the whole View popup and its children are kept.
        /// </summary>
        private List<string> GetMenuKeysFromCollection(ToolsCollection collection) {
            List<string> result = new List<string>();
            foreach ( ToolBase t in collection ) {
                if ( t.SharedProps.Category.Equals( "File" )
                    || t.SharedProps.Category.Equals( "View" ) 
                    ){
                    continue;
                }
                result.Add( t.Key );
                GetMenuKeys( t, result );
            }
            return result;
        }

        /// <summary>
        /// Walks popup menus recursively and applies the same File and View skip at each level.
        /// </summary>
        private void GetMenuKeys( ToolBase toolBase, List<string> menuKeys )
        {
            if ( toolBase is PopupMenuTool ) {
                PopupMenuTool popupMenuToolBase = toolBase as PopupMenuTool;
                ToolsCollection collection = popupMenuToolBase.Tools;
                foreach ( ToolBase t in collection ) {
                    if ( t.SharedProps.Category.Equals( "File" )
                        || t.SharedProps.Category.Equals( "View" ) 
                        ){
                        continue;
                    }
                    menuKeys.Add( t.Key );
                    GetMenuKeys( t, menuKeys );
                }
            }
        }

        /// <summary>
        /// Reloads the dock layout captured in OnLoad and restores flyout-on-hover. It then stores
        /// an empty dock layout, so the next OnLoad has nothing to restore and keeps the designer
        /// layout.
        /// </summary>
        public void ResetLayout() {
            LoadDockLayout(_defaultDockLayoutSetting);
            _mainDockManager.UnpinnedTabHoverAction = UnpinnedTabHoverAction.Flyout;

            CustomizationService.SetDockLayout(string.Empty);
        }
        /// <summary>
        /// Does nothing before modules have loaded. Otherwise it removes custom toolbars, rebuilds
        /// MainToolbar and favourites, and captures the default menu layout once, after the reset,
        /// for the Exit command.
        /// </summary>
        public void ResetMenuLayout() {
            if (!_beginToSaveFlag) return;

            ResetToolBars();
            LoadFavoritesMenu();
            if (string.IsNullOrEmpty(_defaultMenuLayoutSetting)) {
                _defaultMenuLayoutSetting = GetDefaultMenuLayoutData();
            }
        }

        /// <summary>
        /// Removes every toolbar except MainMenu and MainToolbar, then rebuilds the main toolbar,
        /// inside BeginUpdate and EndUpdate. The wait cursor is always restored in finally.
        /// </summary>
        private void ResetToolBars() {
            try {
                this.Cursor = Cursors.WaitCursor;

                _mainToolbarsManager.BeginUpdate();
                List<UltraToolbar> deleteToolbars = new List<UltraToolbar>();

                // Toolbars to delete are collected first and removed in a second loop, so the
                // collection does not change while it is being enumerated.
                foreach (UltraToolbar toolbar in _mainToolbarsManager.Toolbars) {
                    if (toolbar.Key.Equals("MainMenu")) {
                        continue;
                    } else if (toolbar.Key.Equals("MainToolbar")) {
                        continue;
                    } else {
                        deleteToolbars.Add(toolbar);
                    }
                }

                foreach (UltraToolbar toolbar in deleteToolbars) {
                    _mainToolbarsManager.Toolbars.Remove(toolbar);
                }

                ResetMainToolbar();

                _mainToolbarsManager.EndUpdate();
            } catch (Exception generalException) {
                if (ExceptionManager.Handle(generalException)) throw;
            } finally {
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Remember the tools on the other toolbars
        /// </summary>
        private void InitOtherToolBars() {
            // Starts a new map on each call, so only toolbars present in the layout just loaded
            // are remembered.
            _rememberMenuKeysOnToolbar = new Dictionary<string, List<string>>();
            List<string> menuKeys = null;
            this._mainToolbarsManager.BeginUpdate();
            foreach (UltraToolbar toolbar in _mainToolbarsManager.Toolbars) {
                if (toolbar.Key.Equals("MainMenu")) {
                    continue;
                } else if (toolbar.Key.Equals("MainToolbar")) {
                    continue;
                } else {
                    menuKeys = new List<string>();
                    foreach (ToolBase t in toolbar.Tools) {
                        menuKeys.Add(t.Key);
                    }
                    _rememberMenuKeysOnToolbar.Add(toolbar.Key, menuKeys);
                }
            }
            this._mainToolbarsManager.EndUpdate();
        }
        /// <summary>
        /// restore Toolbar changes
        /// </summary>
        private void RestoreOtherToolsOnToolbar() {
            // Shows the quick search button again, handles the help tool according to the saved
            // flag and re-adds remembered tools to their custom toolbars.
            this._mainToolbarsManager.BeginUpdate();
            UltraToolbar mainTools = _mainToolbarsManager.Toolbars["MainToolbar"];
            if (-1 < mainTools.Tools.IndexOf("Advanced Search")) {
                mainTools.Tools["Advanced Search"].InstanceProps.Visible = DefaultableBoolean.True;
            }

            // SetMenuLayoutData writes this flag as "1" when the help tool is on MainToolbar and
            // "0" otherwise. Only "1" adds the tool when it is absent. In both cases a present
            // tool is made visible.
            string helpFlag = CustomizationService.GetSolneVikHelpFlag();
            if (helpFlag.Equals("1"))
            {
                if (-1 < mainTools.Tools.IndexOf("SolneVik Help"))
                {
                    mainTools.Tools["SolneVik Help"].InstanceProps.Visible = DefaultableBoolean.True;
                }
                else
                {
                    mainTools.Tools.AddTool("SolneVik Help");
                }
            }
            else
            {
                if (-1 < mainTools.Tools.IndexOf("SolneVik Help"))
                {
                    mainTools.Tools["SolneVik Help"].InstanceProps.Visible = DefaultableBoolean.True;
                }
            }

            // With no remembered toolbars, the update is ended before returning so the manager is
            // not left suspended.
            if (null == _rememberMenuKeysOnToolbar) {
                this._mainToolbarsManager.EndUpdate();
                return;
            }

            foreach (string key in _rememberMenuKeysOnToolbar.Keys) {
                List<string> menuKeys = _rememberMenuKeysOnToolbar[key];
                foreach (string menuKey in menuKeys) {
                    // A remembered tool is added back only if the manager still defines it, the
                    // toolbar lacks it and the toolbar's tools are not read-only. Re-added buttons
                    // show both image and text.
                    if (-1 < _mainToolbarsManager.Tools.IndexOf(menuKey))
                    {
                        if (-1 < _mainToolbarsManager.Toolbars[key].Tools.IndexOf(menuKey)) continue;
                        if (_mainToolbarsManager.Toolbars[key].Tools.IsReadOnly) continue;
                        ToolBase newTool = _mainToolbarsManager.Toolbars[key].Tools.AddTool(menuKey);
                        if (newTool is ButtonTool)
                        {
                            newTool.InstanceProps.DisplayStyle = ToolDisplayStyle.ImageAndText;
                        }
                    }
                }
            }


            this._mainToolbarsManager.EndUpdate();
        }

        /// <summary>
        /// Returns MainToolbar to its stored definition and then reapplies this shell's changes:
        /// caption, visible quick search, help tool, restrictions and the View menu's quick search
        /// caption.
        /// </summary>
        private void ResetMainToolbar() {

            this._mainToolbarsManager.BeginUpdate();
            UltraToolbar mainTools = _mainToolbarsManager.Toolbars["MainToolbar"];

            // restore saved all original data.
            mainTools.Reset();
            mainTools.ResetState();
            mainTools.Text = "MainToolbar";
            mainTools.Tools["Advanced Search"].InstanceProps.Visible = DefaultableBoolean.True;
            if (-1 < mainTools.Tools.IndexOf("SolneVik Help")) {
                mainTools.Tools["SolneVik Help"].InstanceProps.Visible = DefaultableBoolean.True;
            } else {
                mainTools.Tools.AddTool("SolneVik Help");
            }

            // do special reset setting.
            mainTools.Settings.AllowCustomize = DefaultableBoolean.False;
            // Same limits as InitMainMenuToolbarSetting, because Reset can restore settings that
            // allow more.
            mainTools.Settings.AllowDockBottom = DefaultableBoolean.False;
            mainTools.Settings.AllowDockLeft = DefaultableBoolean.False;
            mainTools.Settings.AllowDockRight = DefaultableBoolean.False;
            mainTools.Settings.AllowFloating = DefaultableBoolean.False;
            mainTools.Settings.AllowHiding = DefaultableBoolean.False;
            mainTools.Settings.GrabHandleStyle = GrabHandleStyle.Caption;
            this.ChangeAdvanceSearchToQuickSearch();
            this._mainToolbarsManager.EndUpdate();
        }
        #endregion

        #region Saved DockLayout
        /// <summary>
        /// Every dock change, splitter drag, dock toggle and pane button click saves the whole dock
        /// layout right away.
        /// </summary>
        private void _mainDockManager_AfterDockChange(object sender, PaneEventArgs e) {
            SetDockLayoutData();
        }

        private void _mainDockManager_AfterSplitterDrag(object sender, PanesEventArgs e) {
            SetDockLayoutData();
        }

        private void _mainDockManager_AfterToggleDockState(object sender, PaneEventArgs e) {
            SetDockLayoutData();
        }

        private void _mainDockManager_AfterPaneButtonClick(object sender, PaneButtonEventArgs e) {
            SetDockLayoutData();
        }
        /// <summary>
        /// Writes the XML string into a memory stream, rewinds it and hands it to the dock manager.
        /// Empty input is ignored.
        /// </summary>
        void LoadDockLayout(string value) {
            if (string.IsNullOrEmpty(value)) return;

            using (MemoryStream ms = new MemoryStream()) {
                using (StreamWriter sw = new StreamWriter(ms)) {
                    sw.Write(value);
                    sw.Flush();
                    ms.Seek(0, SeekOrigin.Begin);
                    _mainDockManager.LoadFromXML(ms);
                }
            }
        }
        /// <summary>
        /// Same string-to-stream pattern for the toolbars manager. The favourites site is
        /// registered again afterwards, but only once modules have loaded.
        /// </summary>
        void LoadMenuLayout(string value) {
            if (string.IsNullOrEmpty(value)) return;

            using (MemoryStream ms = new MemoryStream()) {
                using (StreamWriter sw = new StreamWriter(ms)) {
                    sw.Write(value);
                    sw.Flush();
                    ms.Seek(0, SeekOrigin.Begin);
                    _mainToolbarsManager.LoadFromXml(ms);
                }
            }
            if (_beginToSaveFlag) ReRegisterFavoriteSite();
        }
        /// <summary>
        /// Serialises the current dock layout and saves it. An empty result is not written, so an
        /// earlier saved layout stays.
        /// </summary>
        void SetDockLayoutData() {
            string result;
            using (MemoryStream ms = new MemoryStream()) {
                _mainDockManager.SaveAsXML(ms);
                ms.Seek(0, SeekOrigin.Begin);
                using (StreamReader sr = new StreamReader(ms)) {
                    result = sr.ReadToEnd();
                }
            }
            if (!string.IsNullOrEmpty(result))
                CustomizationService.SetDockLayout(result);
        }

        /// <summary>
        /// Saves the toolbar XML and then records whether MainToolbar holds the help tool.
        /// RestoreOtherToolsOnToolbar reads that flag on the next start.
        /// </summary>
        void SetMenuLayoutData() {
            string result;
            using (MemoryStream ms = new MemoryStream()) {
                _mainToolbarsManager.SaveAsXml(ms, true);
                ms.Seek(0, SeekOrigin.Begin);
                using (StreamReader sr = new StreamReader(ms)) {
                    result = sr.ReadToEnd();
                }
            }
            if (!string.IsNullOrEmpty(result))
                CustomizationService.SetMenuLayout(result);

            UltraToolbar mainTools = _mainToolbarsManager.Toolbars["MainToolbar"];
            if (-1 < mainTools.Tools.IndexOf("SolneVik Help")) {
                CustomizationService.SetSolneVikHelpFlag("1");
            } else {
                CustomizationService.SetSolneVikHelpFlag("0");
            }
        }

        /// <summary>
        /// Same serialisation as SetDockLayoutData, but the string is returned instead of saved.
        /// OnLoad stores it as the default.
        /// </summary>
        string GetDefaultDockLayoutData() {
            string result;
            using (MemoryStream ms = new MemoryStream()) {
                _mainDockManager.SaveAsXML(ms);
                ms.Seek(0, SeekOrigin.Begin);
                using (StreamReader sr = new StreamReader(ms)) {
                    result = sr.ReadToEnd();
                }
            }
            return result;
        }
        /// <summary>
        /// Returns the current toolbar XML. ResetMenuLayout stores it as the default used by Exit.
        /// </summary>
        string GetDefaultMenuLayoutData() {
            string result;
            using (MemoryStream ms = new MemoryStream()) {
                _mainToolbarsManager.SaveAsXml(ms, true);
                ms.Seek(0, SeekOrigin.Begin);
                using (StreamReader sr = new StreamReader(ms)) {
                    result = sr.ReadToEnd();
                }
            }
            return result;
        }
        #endregion

        #region Saved MenuLayout
        /// <summary>
        /// Before modules have loaded, nothing is saved. Afterwards, a change is saved when the
        /// name of its property ID contains "Tool", "Toolbar" or "Menu".
        /// </summary>
        private void _mainToolbarsManager_PropertyChanged(object sender, Infragistics.Win.PropertyChangedEventArgs e) {
            if (!_beginToSaveFlag) return;
            if (e.ChangeInfo.PropId.ToString().IndexOf("Tool") > -1 || e.ChangeInfo.PropId.ToString().IndexOf("Toolbar") > -1 || e.ChangeInfo.PropId.ToString().IndexOf("Menu") > -1) {
                SetMenuLayoutData();
            }
        }

        /// <summary>
        /// Saves the full menu layout every time the mouse leaves a toolbar element, once modules
        /// have loaded.
        /// </summary>
        private void _mainToolbarsManager_MouseLeaveElement(object sender, UIElementEventArgs e) {
            if (!_beginToSaveFlag) return;

            SetMenuLayoutData();
        }

        /// <summary>
        /// Unlike the two handlers above, these save even before modules have loaded.
        /// </summary>
        private void _mainToolbarsManager_ToolbarModified(object sender, ToolbarModifiedEventArgs e) {
            SetMenuLayoutData();
        }
        private void _mainToolbarsManager_AfterCustomizeDialogClosed(object sender, EventArgs e) {
            SetMenuLayoutData();
        }
        #endregion

        #region Saved favourites
        /// <summary>
        /// Save the favourites
        /// </summary>
        private void SetFavoritesMenu() {
            // Writes one "key;command;caption" line per favourite, skipping the add and manage
            // entries. For example, key "X" with no Tag and caption "Y" becomes "X;;Y".
            // LoadFavoritesMenu reads the first and third fields back.
            if (null == FavoritesMenu) return;

            StringBuilder favorMenuCollection = new StringBuilder();
            string format = "{0};{1};{2}";
            string commandName;
            foreach (ToolBase tool in FavoritesMenu) {
                if ( tool.Key.Equals( "Add favourites" ) ) continue; 
                if ( tool.Key.Equals( "Managefavourites" ) ) continue;

                commandName = string.Empty;
                if (null != tool.InstanceProps.Tag) commandName = tool.InstanceProps.Tag.ToString();

                favorMenuCollection.AppendLine(string.Format(format, tool.Key, commandName, tool.InstanceProps.Caption));

            }
            CustomizationService.SetFavorMenu(favorMenuCollection.ToString());
        }
        /// <summary>
        /// Load saved favourites
        /// </summary>
        private void LoadFavoritesMenu() {
            // Rebuilds the favourites menu from the saved string: non-web entries are built first,
            // "[web]" entries are added after them, and separators are set last.
            List<string> keys = new List<string>();
            foreach ( ToolBase tool in FavoritesMenu ) {
                if ( tool.Key.Equals( "Add favourites" ) ) continue;
                if ( tool.Key.Equals( "Managefavourites" ) ) continue;
                // Every saved favourite is built again below, so the ones already in the menu (from
                // the restored menu layout, or kept through a toolbar reset) are removed first.
                keys.Add( tool.Key );
            }
            foreach ( string key in keys ) {
                FavoritesMenu.Remove( FavoritesMenu[key] );
            }

            string favorString = CustomizationService.GetFavorMenu();
            Dictionary<string, string> externalCollection = new Dictionary<string, string>();
            // Lines are split on CRLF or LF, and blank lines are dropped.
            string[] favoriteCollection = favorString.Split( new string[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries );
            if ( null == _builderMenuService )
                _builderMenuService = WorkItem.Services.Get<IUIElementBuilder>();
            foreach (string item in favoriteCollection) {
                string key = string.Empty;
                string commandName = string.Empty;
                
                // "A;cmd;Caption" gives key "A" and caption "Caption". "A;cmd" gives key "A" with
                // no caption override. A line with no semicolon gives an empty key and is skipped.
                // The middle field is never used here.
                string[] values = item.Split(new char[] { ';' });
                if (values.Length > 1) key = values[0];
                if (values.Length > 2) commandName = values[2];

                if (key.Equals(string.Empty)) continue;
                else if (key.StartsWith("[web]")) {
                    externalCollection.Add(key, commandName);
                    continue;
                } else {
                    // The menu item is built with a null WorkItem, and its caption is then
                    // replaced by the saved one when present.
                    _builderMenuService.BuildFavourMenuItem(_presenter.FavoritesMenu, null, key);
                    if (commandName.Equals(string.Empty)) continue;
                    FavoritesMenu[key].InstanceProps.Caption = commandName;
                    
                }
            }
            
            foreach(KeyValuePair<string, string> externalData in externalCollection)
            {
                // Web entries are added after all built items, so they come after them in the
                // menu.
                AddExternal(externalData.Key, externalData.Value);
            }

            SetFirstGroupInFavoritesMenu();  
        }

        /// <summary>
        /// Adds a "[web]" favourite button. If it does not appear in the menu, the site is
        /// registered again and the add is repeated. The button then gets its caption,
        /// image-and-text style and browser icon.
        /// </summary>
        public void AddExternal(string key, string caption) {
            ButtonTool externalPageAction = new ButtonTool(key);
            _presenter.FavoritesMenu.Add<ButtonTool>(externalPageAction);
            
            if (!FavoritesMenu.Contains(externalPageAction)) {
                ReRegisterFavoriteSite();
                _presenter.FavoritesMenu.Add<ButtonTool>(externalPageAction);
            }

            FavoritesMenu[key].InstanceProps.Caption = caption;
            FavoritesMenu[key].InstanceProps.DisplayStyle = ToolDisplayStyle.ImageAndText;
            Infragistics.Win.Appearance favoriteAppearance = new Infragistics.Win.Appearance();
            favoriteAppearance.Image = SolneVik.Infrastructure.Layout.Properties.Resources.IEPIC;
            FavoritesMenu[key].InstanceProps.AppearancesSmall.Appearance = favoriteAppearance;
        }


        /// <summary>
        /// Returns null when the menu bar has no View menu. Otherwise it returns the tools of the
        /// View menu's "My Favorites" popup and refreshes _favMenu.
        /// </summary>
        internal ToolsCollection FavoritesMenu {
            get {
                if (!MainMenu.Exists("View")) return null;
                PopupMenuTool viewMenu = MainMenu["View"] as PopupMenuTool;
                _favMenu = viewMenu.Tools["My Favorites"] as PopupMenuTool;
                return _favMenu.Tools;
            }
        }

        /// <summary>
        /// The first call also stores the popup's tools in WorkItem.Items as "MyReportsToolBar".
        /// Later calls find that key and skip the add.
        /// </summary>
        internal ToolsCollection MyReportsMenu {
            get {
                if (!MainMenu.Exists("View")) return null;
                PopupMenuTool viewMenu = MainMenu["View"] as PopupMenuTool; //main menu : [view]
                _myReportsMenu = viewMenu.Tools["My Reports"] as PopupMenuTool;
                if(!WorkItem.Items.Contains("MyReportsToolBar")) {
                    WorkItem.Items.Add(_myReportsMenu.Tools, "MyReportsToolBar");
                }
                return _myReportsMenu.Tools;
            }
        }

        /// <summary>
        /// Looks up "My Dashboards" under View and stores its tools in WorkItem.Items as
        /// "MyDashboardsToolBar" on first use.
        /// </summary>
        internal ToolsCollection MyDashboardMenu
        {
            get
            {
                if (!MainMenu.Exists("View")) return null;
                PopupMenuTool viewMenu = MainMenu["View"] as PopupMenuTool; //main menu : [view]
                _myDashboardMenu = viewMenu.Tools["My Dashboards"] as PopupMenuTool;
                if (!WorkItem.Items.Contains("MyDashboardsToolBar"))
                {
                    WorkItem.Items.Add(_myDashboardMenu.Tools, "MyDashboardsToolBar");
                }
                return _myDashboardMenu.Tools;
            }
        }

        /// <summary>
        /// Rejects the active view when it is missing, has no Key or has a screen ID ending in
        /// "003". Otherwise it builds the favourite and moves it to its sorted place.
        /// </summary>
        private void AddFavoriteMenu() {
            BaseView activeBaseView = _mainTabWorkspace.ActiveSmartPart as BaseView;

            if (activeBaseView == null || (activeBaseView != null && string.IsNullOrEmpty(activeBaseView.Key)) || IsUpdateStatusForActiveView(activeBaseView))
            {
                MessageBox.Show("The current view does not support the function of My favourites.", "Add to favourites", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            } else {
                if (null == _builderMenuService)
                    _builderMenuService = WorkItem.Services.Get<IUIElementBuilder>();
                _builderMenuService.BuildFavourMenuItem(_presenter.FavoritesMenu, activeBaseView.WorkItem, activeBaseView.Key);

                // The new item is removed before GetIndex runs, so it does not count itself, and
                // is then inserted at the computed position.
                string key = activeBaseView.Key;
                string caption = FavoritesMenu[key].InstanceProps.Caption;
                ToolBase tool = FavoritesMenu[key];
                FavoritesMenu.Remove( FavoritesMenu[key] );
                int position = GetIndex( caption );
                FavoritesMenu.Insert( position, tool );
            }
        }

        /// <summary>
        /// get the insert index of favorites
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private int GetIndex(string name)
        {
            // Counts the add and manage entries plus the leading non-web items whose caption sorts
            // before the name, stopping at the first web item or the first caption that does not.
            // For example, [Add, Manage, "Alpha", "Gamma", "[web]x"] with "Beta" gives 3, between
            // Alpha and Gamma.
            int index = 0;
            foreach (ToolBase tool in FavoritesMenu) {
                if ( tool.Key.Equals( "Add favourites" ) ) {
                    index++;
                    continue; 
                }

                if ( tool.Key.Equals( "Managefavourites" ) ) {
                    index++;
                    continue;
                }

                if ( !tool.Key.StartsWith( "[web]" ) ) {
                    if ( tool.InstanceProps.Caption.CompareTo( name ) < 0 ) {
                        index++;
                        continue;
                    }
                }

                return index;
            }
            return index;
        }

        /// <summary>
        /// A null view counts as rejected. Otherwise the screen ID's last dash-separated part is
        /// compared with "003", so "SS-ABC-003" gives true and the view cannot be added.
        /// </summary>
        private bool IsUpdateStatusForActiveView(BaseView activeView)
        {
            if (null == activeView) return true;
            else
            {
                string ns = "003";
                string[] screenIDs = activeView.AppTitle.ScreenID.Split(new char[]{'-'});
                if (screenIDs.Length > 0)
                    return screenIDs[screenIDs.Length - 1].Equals(ns);
                else
                    return false;
            }
        }

        /// <summary>
        /// The presenter registers the favourites menu site again after its tools change.
        /// </summary>
        private void ReRegisterFavoriteSite() {
            _presenter.RegisterFavoriteSite();
        }

        /// <summary>
        /// The presenter registers the reports menu site again. The refresh handler calls this
        /// before and after rebuilding.
        /// </summary>
        private void ReRegisterMyReportSite()
        {
            _presenter.RegisterMyReportsSite();
        }
        private void ReRegisterMyDashboardSite()
        {
            _presenter.RegisterMyDashboardSite();
        }

        /// <summary>
        /// With fewer than three tools, which means only add and manage, nothing changes. Otherwise
        /// the first user favourite and the first "[web]" favourite each start a group. For
        /// example, [Add, Manage, A, B, [web]x, [web]y] puts separators before A and [web]x only.
        /// </summary>
        private void SetFirstGroupInFavoritesMenu() {
            if (null == FavoritesMenu) return;
            if (FavoritesMenu.All.Length < 3) return;
            
            int index = 0;
            int webIndex = 0;

            foreach (ToolBase tool in FavoritesMenu) {
                if (tool.Key.Equals("Add favourites")) {
                    index++;
                    tool.InstanceProps.IsFirstInGroup = false;
                    continue;
                }

                if (tool.Key.Equals("Managefavourites")) {
                    index++;
                    tool.InstanceProps.IsFirstInGroup = false;
                    continue;
                }

                // After the add and manage entries the count is 2, so the next tool gets the
                // separator. Later tools push the count past 2 and get none.
                if (index >= 2) {
                    if (index == 2) {
                        tool.InstanceProps.IsFirstInGroup = true;
                        index++;
                    } else {
                        tool.InstanceProps.IsFirstInGroup = false;
                        index++;
                    }
                }

                // The first web item starts its own group, and the count is reset to 0 so later
                // web items skip the block above.
                if (tool.Key.StartsWith("[web]")) {
                    if (webIndex == 0) {
                        tool.InstanceProps.IsFirstInGroup = true;
                        index = 0;
                    } else {
                        tool.InstanceProps.IsFirstInGroup = false;
                    }
                    webIndex++;
                }
            }

        }
        #endregion

        /// <summary>
        /// Published globally through the event broker. It is raised only when there are
        /// subscribers and the user holds the add-to-my-reports permission.
        /// </summary>
        [EventPublication("LoadMyReportsInToolBarEvent", PublicationScope.Global)]
        public event EventHandler<EventArgs> LoadMyReportsInToolBar;
        private void OnLoadMyReportsInToolBar() {
            if (null != LoadMyReportsInToolBar) {
                if (_presenter.UIAccessControl.IsAuthorised("Reports.MaintainMyReports.AddToMyReports")) {
                    LoadMyReportsInToolBar(this, EventArgs.Empty);
                }
            }
        }
        [EventPublication("LoadMyDashboardsInToolBarEvent", PublicationScope.Global)]
        public event EventHandler<EventArgs> LoadMyDashboardsInToolBar;
        /// <summary>
        /// Checks the same add-to-my-reports permission string before raising the dashboards event.
        /// </summary>
        private void OnLoadMyDashboardsInToolBar()
        {
            if (null != LoadMyDashboardsInToolBar)
            {
                if (_presenter.UIAccessControl.IsAuthorised("Reports.MaintainMyReports.AddToMyReports"))
                {
                    LoadMyDashboardsInToolBar(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Carries the clicked tool key, which is the report path, to subscribers.
        /// </summary>
        [EventPublication("ShowMyReportView", PublicationScope.Global)]
        public event EventHandler<EventArgs<string>> ShowMyReportView;
        private void OnShowMyReportView(string reportPath) {
            if (null != ShowMyReportView) {
                ShowMyReportView(this, new EventArgs<string>(reportPath));
            }
        }

        [EventPublication("ShowAddToMyReportsView", PublicationScope.Global)]
        public event EventHandler<EventArgs> ShowAddToMyReportsView;
        /// <summary>
        /// Raised by the "AddToMyReports" tool.
        /// </summary>
        private void OnShowAddToMyReportsView() {
            if (null != ShowAddToMyReportsView) {
                ShowAddToMyReportsView(this, EventArgs.Empty);
            }
        }
        
        [EventPublication("ShowAddToMyDashboardsView", PublicationScope.Global)]
        public event EventHandler<EventArgs> ShowAddToMyDashboardsView;
        /// <summary>
        /// Raised by the "AddToMyDashboard" tool.
        /// </summary>
        private void OnShowAddToMyDashboardsView()
        {
            if (null != ShowAddToMyDashboardsView)
            {
                ShowAddToMyDashboardsView(this, EventArgs.Empty);
            }
        }

        [EventPublication("ShowManagerMyReportsView", PublicationScope.Global)]
        public event EventHandler<EventArgs> ShowManagerMyReportsView;
        /// <summary>
        /// Raised by the "AddToMyReportsInHomePage" tool.
        /// </summary>
        private void OnShowManagerMyReportsView() {
            if (null != ShowManagerMyReportsView) {
                ShowManagerMyReportsView(this, EventArgs.Empty);
            }
        }

        [EventPublication("ShowManagerMyDashboardsView", PublicationScope.Global)]
        public event EventHandler<EventArgs> ShowManagerMyDashboardsView;
        /// <summary>
        /// Raised by the "AddToMyDashboardInHomePage" tool.
        /// </summary>
        private void OnShowManagerMyDashboardsView()
        {
            if (null != ShowManagerMyDashboardsView)
            {
                ShowManagerMyDashboardsView(this, EventArgs.Empty);
            }
        }
        #endregion


        #region Subscribe Events
        /// <summary>
        /// Runs on the UI thread. It removes every report entry except "ManageMyReports", then
        /// builds one item per report with a non-empty path, using the report name as caption when
        /// there is one. The site is registered again before and after building.
        /// </summary>
        [EventSubscription("RefreshMyReportsInToolBarEvent", ThreadOption.UserInterface)]
        public void RefreshMyReportsInToolBarEvent(object sender, EventArgs<IList<MyReportItem>> eventArgs) {
            try {
                ToolsCollection menuToolCollection = MyReportsMenu;
                // Removal runs from the end backwards, so removing an item does not shift the ones
                // still to be checked.
                for (int i = menuToolCollection.Count - 1; i >= 0; i--) {
                    ToolBase tool = menuToolCollection[i];
                    if (!tool.Key.Equals("ManageMyReports")) {
                        menuToolCollection.Remove(tool);
                    }
                }
                ReRegisterMyReportSite();

                IList<MyReportItem> reports = eventArgs.Data;
                if (null == _builderMenuService)
                    _builderMenuService = WorkItem.Services.Get<IUIElementBuilder>();
                
                foreach (MyReportItem report in reports) {
                    string key = report.ReportPath;
                    string commandName = report.ReportName;

                    if (key.Equals(string.Empty)) continue;

                    _builderMenuService.BuildMyReportMenuItem(_presenter.MyReportsMenu, WorkItem, key, commandName);

                    if (commandName.Equals(string.Empty)) continue;
                    MyReportsMenu[key].InstanceProps.Caption = commandName;
                
                }
                ReRegisterMyReportSite();
            } catch (Exception generalException) {
                if (ExceptionManager.Handle(generalException)) {
                    throw;
                }
            }
        }

        /// <summary>
        /// Same rebuild as the reports handler for the dashboards popup, keeping only
        /// "ManageMyDashboard" and building items through the report item builder.
        /// </summary>
        [EventSubscription("RefreshMyDashboardsInToolBarEvent", ThreadOption.UserInterface)]
        public void RefreshMyDashboardsInToolBarEvent(object sender, EventArgs<IList<MyReportItem>> eventArgs)
        {
            try
            {
                ToolsCollection menuToolCollection = MyDashboardMenu;
                for (int i = menuToolCollection.Count - 1; i >= 0; i--)
                {
                    ToolBase tool = menuToolCollection[i];
                    if (!tool.Key.Equals("ManageMyDashboard"))
                    {
                        menuToolCollection.Remove(tool);
                    }
                }
                ReRegisterMyDashboardSite();

                IList<MyReportItem> reports = eventArgs.Data;
                if (null == _builderMenuService)
                    _builderMenuService = WorkItem.Services.Get<IUIElementBuilder>();

                foreach (MyReportItem report in reports)
                {
                    string key = report.ReportPath;
                    string commandName = report.ReportName;

                    if (key.Equals(string.Empty)) continue;

                    _builderMenuService.BuildMyReportMenuItem(_presenter.MyDashboardMenu, WorkItem, key, commandName);

                    if (commandName.Equals(string.Empty)) continue;
                    MyDashboardMenu[key].InstanceProps.Caption = commandName;

                }
                ReRegisterMyDashboardSite();
            }
            catch (Exception generalException)
            {
                if (ExceptionManager.Handle(generalException))
                {
                    throw;
                }
            }
        }
        #endregion
        
        #region Subscribe Events
        /// <summary>
        /// Enables or disables the category combo, search button and text box together with the
        /// event's value. If any of them is absent, its getter returns null and the resulting
        /// exception goes to ExceptionManager.
        /// </summary>
        [EventSubscription("EnableQuickSearchToolBarEvent", ThreadOption.UserInterface)]
        public void EnableQuickSearchToolBarEvent(object sender, EventArgs<bool> eventArgs)
        {
            try {
                this.QuickSearchDropDown.SharedProps.Enabled = eventArgs.Data;
                this.QuickSearchButton.SharedProps.Enabled = eventArgs.Data;
                this.QuickSearchTextBox.SharedProps.Enabled = eventArgs.Data;
            } catch (Exception generalException) {
                if (ExceptionManager.Handle(generalException))
                {
                    throw;
                }
            }
        }
        #endregion
        #region private constants
        /// <summary>
        /// Key strings for favourites, reports, dashboards, the reset tools and the web prefix. The
        /// methods above spell the same keys as literals, so a key change must be made in both
        /// places.
        /// </summary>
        private class KeyNameConsts
        {
            public const string FAVORITEGROUP = "My Favorites";
            public const string ADDFAVORITE = "Add favourites";
            public const string MANAGEFAVORITE = "Managefavourites";
            public const string MYREPORTSGROUP = "My Reports";
            public const string MYDASHBOARDSGROUP = "My Dashboards";
            public const string RESETHOMEPAGEKEY = "ResetHomePage";
            public const string RESETMENUKEY = "ResetMenu";
            public const string WEB = "[web]";
        }
        #endregion
    }
}
