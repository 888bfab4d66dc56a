namespace SolneVik.Infrastructure.Layout {
    partial class ShellLayoutView {
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (_presenter != null) {
                _presenter.Dispose();
            }
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel statusBarPanel0 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel statusBarPanel1 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel statusBarPanel2 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel statusBarPanel3 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel statusBarPanel4 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel statusBarPanel5 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel statusBarPanel6 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane1 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedTop, new System.Guid("dfb192e7-4015-43bd-adc4-a10036ab1ab0"));
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane1 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("12f4e5f2-2be4-4156-a179-c4a8607f213f"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("dfb192e7-4015-43bd-adc4-a10036ab1ab0"), -1);
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane2 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedLeft, new System.Guid("b65dfc3b-c330-4032-9a2c-ea5b13b2079f"));
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane2 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("ddf2f96c-74b5-4b5c-ac69-ecec9b68dff4"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("b65dfc3b-c330-4032-9a2c-ea5b13b2079f"), -1);
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane3 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("f5ba10b2-484a-49d7-a46c-b63f8183e58f"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("b65dfc3b-c330-4032-9a2c-ea5b13b2079f"), -1);
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane4 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("fc9f8069-6340-481b-8378-532b506b1433"), new System.Guid("393b7d90-bf05-4f84-9aa0-3be57809e9fb"), -1, new System.Guid("b65dfc3b-c330-4032-9a2c-ea5b13b2079f"), 0);
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShellLayoutView));
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane3 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedRight, new System.Guid("67fb024d-f8dd-4402-a314-6938775dcb37"));
            Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane5 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("94fa8139-1a9d-4778-8f6c-f1ec35c187cb"), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, new System.Guid("67fb024d-f8dd-4402-a314-6938775dcb37"), -1);
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDock.DockAreaPane dockAreaPane4 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.Floating, new System.Guid("393b7d90-bf05-4f84-9aa0-3be57809e9fb"));
            Infragistics.Win.UltraWinToolbars.UltraToolbar toolbar5 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("MainMenu");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool view2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("File");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool view3 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("View");
            Infragistics.Win.UltraWinToolbars.UltraToolbar toolbar6 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("MainToolbar");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnHomePageView2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Home Page");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popMyQueries = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("My Queries");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popMyReports = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("My Reports");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popMyDashboards = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("My dashboards");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popMyFavorites = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("My Favorites");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popMyProfile = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("MyProfile");
            Infragistics.Win.UltraWinToolbars.TextBoxTool txtQuickSearch = new Infragistics.Win.UltraWinToolbars.TextBoxTool("Quick Search");
            Infragistics.Win.UltraWinToolbars.ComboBoxTool cmbQuickSearchCategory = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("Quick Search Category");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnAdvancedSearchView = new Infragistics.Win.UltraWinToolbars.ButtonTool("Advanced Search");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnISIPView = new Infragistics.Win.UltraWinToolbars.ButtonTool("ISIP");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnRepairsView = new Infragistics.Win.UltraWinToolbars.ButtonTool("Repairs");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnHelpView = new Infragistics.Win.UltraWinToolbars.ButtonTool("SolneVik Help");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popFileMenu = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("File");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnExitView = new Infragistics.Win.UltraWinToolbars.ButtonTool("Exit");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnExit2View = new Infragistics.Win.UltraWinToolbars.ButtonTool("Exit");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popViewMenu = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("View");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popMyQueries2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("My Queries");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popMyReports2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("My Reports");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popMyDashboards2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("My dashboards");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popFavorites = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("My Favorites");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnAdvancedSearchView2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Advanced Search");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnHomePageView = new Infragistics.Win.UltraWinToolbars.ButtonTool("Home Page");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popResetMenu = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ResetCustomise");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnAlertView = new Infragistics.Win.UltraWinToolbars.ButtonTool("Alerts");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnMessageOfDayView = new Infragistics.Win.UltraWinToolbars.ButtonTool("Message of the Day");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnAppointmentView = new Infragistics.Win.UltraWinToolbars.ButtonTool("Appointments");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnNavigationTreeView = new Infragistics.Win.UltraWinToolbars.ButtonTool("NavigationTree");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnISIP2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ISIP");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnRepairsView2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Repairs");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnAdvancedSearchQuickSearchView = new Infragistics.Win.UltraWinToolbars.ButtonTool("Advanced Search");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool btnHomePageView1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Home Page");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool btnAlertView2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Alerts");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnMessageOfDayView2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Message of the Day");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnAlertView1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("To-do List");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnAppointmentView2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Appointments");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnISIP1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ISIP");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool btnRepairsView1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Repairs");
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popMyQueries1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("My Queries");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popMyReports1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("My Reports");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popMyReportsManage = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ManageMyReports");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popMyFavorites1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("My Favorites");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnAddFavorView = new Infragistics.Win.UltraWinToolbars.ButtonTool("Add favourites");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnManageFavorView = new Infragistics.Win.UltraWinToolbars.ButtonTool("Managefavourites");
            Infragistics.Win.UltraWinToolbars.ComboBoxTool cmbQuickSearchCategoryView1 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("Quick Search Category");
            Infragistics.Win.ValueList valueList1 = new Infragistics.Win.ValueList(0);
            Infragistics.Win.ValueListItem valueListItem49 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinToolbars.ButtonTool btnMap = new Infragistics.Win.UltraWinToolbars.ButtonTool("Map");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popMyDashboards1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("My dashboards");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popMyDashboardsManage = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ManageMyDashboard");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnHelpView1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SolneVik Help");
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool btnAddFavorViewm = new Infragistics.Win.UltraWinToolbars.ButtonTool("Add favourites");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnManageFavorView1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Managefavourites");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popProfileMenu = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("MyProfile");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnChangeProfileViewProf = new Infragistics.Win.UltraWinToolbars.ButtonTool("ChangeProfile");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnChangeProfileView = new Infragistics.Win.UltraWinToolbars.ButtonTool("ChangeProfile");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popResetMenuM = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ResetCustomise");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnResetHomePage = new Infragistics.Win.UltraWinToolbars.ButtonTool("ResetHomePage");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnResetMenu = new Infragistics.Win.UltraWinToolbars.ButtonTool("ResetMenu");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnResetHomePage2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ResetHomePage");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnResetMenu2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ResetMenu");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popMyReportsManage1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ManageMyReports");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnAddToMyReports = new Infragistics.Win.UltraWinToolbars.ButtonTool("AddToMyReports");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnAddToHomePage = new Infragistics.Win.UltraWinToolbars.ButtonTool("AddToMyReportsInHomePage");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnAddToMyReports1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AddToMyReports");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnAddToHomePage1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AddToMyReportsInHomePage");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popMyDashboardsManage1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ManageMyDashboard");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnAddToMyDashboard = new Infragistics.Win.UltraWinToolbars.ButtonTool("AddToMyDashboard");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnAddToHomePage2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AddToMyDashboardInHomePage");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnAddToMyDashboard1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AddToMyDashboard");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnAddToHomePage3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AddToMyDashboardInHomePage");
            Infragistics.Win.UltraWinToolbars.ButtonTool btnNavigationTree = new Infragistics.Win.UltraWinToolbars.ButtonTool("NavigationTree");
            Infragistics.Win.UltraWinToolbars.TextBoxTool textBoxTool1 = new Infragistics.Win.UltraWinToolbars.TextBoxTool("Quick Search");
            this._progressBar = new System.Windows.Forms.ProgressBar();
            this._mainMotDDockWorkspace = new Microsoft.Practices.CompositeUI.WinForms.DeckWorkspace();
            this._mainAlertsDockWorkspace = new Microsoft.Practices.CompositeUI.WinForms.DeckWorkspace();
            this._mainAppointmentsDockWorkspace = new Microsoft.Practices.CompositeUI.WinForms.DeckWorkspace();
            this._mainNavigationTreeDockWorkspace = new Microsoft.Practices.CompositeUI.WinForms.DeckWorkspace();
            this._mainHelpDockWorkspace = new Microsoft.Practices.CompositeUI.WinForms.DeckWorkspace();
            this.ShellLayoutView_Fill_Panel = new System.Windows.Forms.Panel();
            this._mainTabWorkspace = new Infragistics.Practices.CompositeUI.WinForms.UltraTabWorkspace();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this._mainStatusBar = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
            this._mainDockManager = new Infragistics.Win.UltraWinDock.UltraDockManager(this.components);
            this._ShellLayoutViewUnpinnedTabAreaLeft = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._ShellLayoutViewUnpinnedTabAreaRight = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._ShellLayoutViewUnpinnedTabAreaTop = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._ShellLayoutViewUnpinnedTabAreaBottom = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._ShellLayoutViewAutoHideControl = new Infragistics.Win.UltraWinDock.AutoHideControl();
            this.dockableWindow2 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.dockableWindow4 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.dockableWindow1 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.dockableWindow3 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.dockableWindow7 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.dockableWindow6 = new Infragistics.Win.UltraWinDock.DockableWindow();
            this.ultraDesktopAlertMain = new Infragistics.Win.Misc.UltraDesktopAlert(this.components);
            this.windowDockingArea4 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this.windowDockingArea7 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this.windowDockingArea1 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this.windowDockingArea2 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            this._ShellLayoutView_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._mainToolbarsManager = new ExtendedUltraToolbarsManager(this.components);
            this._ShellLayoutView_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ShellLayoutView_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ShellLayoutView_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ShellLayoutView_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._mainTabWorkspace)).BeginInit();
            this._mainTabWorkspace.SuspendLayout();
            this._mainStatusBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._mainDockManager)).BeginInit();
            this._ShellLayoutViewAutoHideControl.SuspendLayout();
            this.dockableWindow2.SuspendLayout();
            this.dockableWindow4.SuspendLayout();
            this.dockableWindow1.SuspendLayout();
            this.dockableWindow3.SuspendLayout();
            this.dockableWindow7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDesktopAlertMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._mainToolbarsManager)).BeginInit();
            this.SuspendLayout();
            // 
            // _progressBar
            // 
            this._progressBar.BackColor = System.Drawing.Color.AliceBlue;
            this._progressBar.ForeColor = System.Drawing.Color.Silver;
            this._progressBar.Location = new System.Drawing.Point(1, 3);
            this._progressBar.Name = "_progressBar";
            this._progressBar.Size = new System.Drawing.Size(118, 16);
            this._progressBar.Step = 1;
            this._progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this._progressBar.TabIndex = 0;
            // 
            // _mainMotDDockWorkspace
            // 
            this._mainMotDDockWorkspace.BackColor = System.Drawing.Color.FromArgb(237, 244, 253);
            this._mainMotDDockWorkspace.Location = new System.Drawing.Point(0, 18);
            this._mainMotDDockWorkspace.Name = "_mainMotDDockWorkspace";
            this._mainMotDDockWorkspace.Size = new System.Drawing.Size(758, 118);
            this._mainMotDDockWorkspace.TabIndex = 0;
            // 
            // _mainAlertsDockWorkspace
            // 
            this._mainAlertsDockWorkspace.BackColor = System.Drawing.Color.FromArgb(237, 244, 253);
            this._mainAlertsDockWorkspace.Location = new System.Drawing.Point(0, 18);
            this._mainAlertsDockWorkspace.Name = "_mainAlertsDockWorkspace";
            this._mainAlertsDockWorkspace.Size = new System.Drawing.Size(250, 450);
            this._mainAlertsDockWorkspace.TabIndex = 0;
            // 
            // _mainAppointmentsDockWorkspace
            // 
            this._mainAppointmentsDockWorkspace.BackColor = System.Drawing.Color.FromArgb(237, 244, 253);
            this._mainAppointmentsDockWorkspace.Location = new System.Drawing.Point(0, 18);
            this._mainAppointmentsDockWorkspace.Name = "_mainAppointmentsDockWorkspace";
            this._mainAppointmentsDockWorkspace.Size = new System.Drawing.Size(250, 497);
            this._mainAppointmentsDockWorkspace.TabIndex = 0;
            // 
            // _mainNavigationTreeDockWorkspace
            // 
            this._mainNavigationTreeDockWorkspace.BackColor = System.Drawing.Color.FromArgb(237, 244, 253);
            this._mainNavigationTreeDockWorkspace.Location = new System.Drawing.Point(0, 18);
            this._mainNavigationTreeDockWorkspace.Name = "_mainNavigationTreeDockWorkspace";
            this._mainNavigationTreeDockWorkspace.Size = new System.Drawing.Size(250, 497);
            this._mainNavigationTreeDockWorkspace.TabIndex = 0;
            // 
            // _mainHelpDockWorkspace
            // 
            this._mainHelpDockWorkspace.BackColor = System.Drawing.Color.FromArgb(237, 244, 253);
            this._mainHelpDockWorkspace.Dock = System.Windows.Forms.DockStyle.Fill;
            this._mainHelpDockWorkspace.Location = new System.Drawing.Point(0, 18);
            this._mainHelpDockWorkspace.Name = "_mainHelpDockWorkspace";
            this._mainHelpDockWorkspace.Size = new System.Drawing.Size(250, 450);
            this._mainHelpDockWorkspace.TabIndex = 0;
            // 
            // ShellLayoutView_Fill_Panel
            // 
            this.ShellLayoutView_Fill_Panel.Controls.Add(this._mainTabWorkspace);
            this.ShellLayoutView_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ShellLayoutView_Fill_Panel.Location = new System.Drawing.Point(21, 48);
            this.ShellLayoutView_Fill_Panel.Name = "ShellLayoutView_Fill_Panel";
            this.ShellLayoutView_Fill_Panel.Size = new System.Drawing.Size(758, 511);
            this.ShellLayoutView_Fill_Panel.TabIndex = 0;
            // 
            // _mainTabWorkspace
            // 
            appearance1.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._mainTabWorkspace.ActiveTabAppearance = appearance1;
            this._mainTabWorkspace.AllowTabMoving = true;
            this._mainTabWorkspace.CausesValidation = false;
            this._mainTabWorkspace.CloseButtonLocation = Infragistics.Win.UltraWinTabs.TabCloseButtonLocation.HeaderArea;
            this._mainTabWorkspace.Controls.Add(this.ultraTabSharedControlsPage1);
            this._mainTabWorkspace.Dock = System.Windows.Forms.DockStyle.Fill;
            this._mainTabWorkspace.Location = new System.Drawing.Point(0, 0);
            this._mainTabWorkspace.MaxTabWidth = 180;
            this._mainTabWorkspace.Name = "_mainTabWorkspace";
            this._mainTabWorkspace.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this._mainTabWorkspace.ShowTabListButton = Infragistics.Win.DefaultableBoolean.True;
            this._mainTabWorkspace.Size = new System.Drawing.Size(758, 511);
            this._mainTabWorkspace.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.VisualStudio;
            this._mainTabWorkspace.TabCloseButtonVisibility = Infragistics.Win.UltraWinTabs.TabCloseButtonVisibility.WhenSelected;
            appearance2.TextHAlignAsString = "Left";
            this._mainTabWorkspace.TabHeaderAreaAppearance = appearance2;
            this._mainTabWorkspace.TabIndex = 0;
            this._mainTabWorkspace.UseMnemonics = Infragistics.Win.DefaultableBoolean.False;
            this._mainTabWorkspace.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.Office2007;
            this._mainTabWorkspace.TabClosed += new Infragistics.Win.UltraWinTabControl.TabClosedEventHandler(this._mainTabWorkspace_TabClosed);
            this._mainTabWorkspace.TabClosing += new Infragistics.Win.UltraWinTabControl.TabClosingEventHandler(this._mainTabWorkspace_TabClosing);
            this._mainTabWorkspace.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this._mainTabWorkspace_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(2, 21);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(754, 488);
            // 
            // _mainStatusBar
            // 
            this._mainStatusBar.Controls.Add(this._progressBar);
            this._mainStatusBar.Location = new System.Drawing.Point(0, 580);
            this._mainStatusBar.Name = "_mainStatusBar";
            statusBarPanel0.Control = this._progressBar;
            statusBarPanel0.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Fixed;
            statusBarPanel0.Style = Infragistics.Win.UltraWinStatusBar.PanelStyle.Control;
            statusBarPanel0.Width = 120;
            statusBarPanel1.Key = "UserID";
            statusBarPanel1.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Automatic;
            statusBarPanel2.Key = "LastLogonTime";
            statusBarPanel2.Width = 200;
            statusBarPanel3.Key = "Message";
            statusBarPanel3.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Spring;
            statusBarPanel3.Style = Infragistics.Win.UltraWinStatusBar.PanelStyle.Text;
            appearance3.Image = global::SolneVik.Infrastructure.Layout.Properties.Resources.Word;
            statusBarPanel4.Appearance = appearance3;
            statusBarPanel4.Key = "WinWord";
            statusBarPanel4.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Automatic;
            statusBarPanel4.Style = Infragistics.Win.UltraWinStatusBar.PanelStyle.Button;
            statusBarPanel4.Visible = false;
            appearance8.Image = global::SolneVik.Infrastructure.Layout.Properties.Resources.Excel;
            statusBarPanel5.Appearance = appearance8;
            statusBarPanel5.Key = "Excel";
            statusBarPanel5.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Automatic;
            statusBarPanel5.Style = Infragistics.Win.UltraWinStatusBar.PanelStyle.Button;
            statusBarPanel5.Visible = false;
            appearance7.Image = global::SolneVik.Infrastructure.Layout.Properties.Resources.Command;
            statusBarPanel6.Appearance = appearance7;
            statusBarPanel6.Key = "cmd";
            statusBarPanel6.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Automatic;
            statusBarPanel6.Style = Infragistics.Win.UltraWinStatusBar.PanelStyle.Button;
            statusBarPanel6.Visible = false;
            this._mainStatusBar.Panels.AddRange(new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel[] {
            statusBarPanel0,
            statusBarPanel1,
            statusBarPanel2,
            statusBarPanel3,
            statusBarPanel4,
            statusBarPanel5,
            statusBarPanel6});
            this._mainStatusBar.Size = new System.Drawing.Size(800, 20);
            this._mainStatusBar.TabIndex = 0;
            this._mainStatusBar.ButtonClick += new Infragistics.Win.UltraWinStatusBar.PanelEventHandler(this._mainStatusBar_ButtonClick);
            // 
            // _mainDockManager
            // 
            this._mainDockManager.AnimationSpeed = Infragistics.Win.UltraWinDock.AnimationSpeed.UltraFast;
            this._mainDockManager.AutoHideDelay = 100;
            dockAreaPane1.ChildPaneStyle = Infragistics.Win.UltraWinDock.ChildPaneStyle.TabGroup;
            dockAreaPane1.DockedBefore = new System.Guid("b65dfc3b-c330-4032-9a2c-ea5b13b2079f");
            dockAreaPane1.Key = "MOD";
            dockableControlPane1.Control = this._mainMotDDockWorkspace;
            dockableControlPane1.FlyoutSize = new System.Drawing.Size(379, 136);
            dockableControlPane1.Key = "MotD";
            dockableControlPane1.OriginalControlBounds = new System.Drawing.Rectangle(0, 0, 779, 350);
            dockableControlPane1.Pinned = false;
            dockableControlPane1.Settings.AllowFloating = Infragistics.Win.DefaultableBoolean.True;
            dockableControlPane1.Settings.AllowMaximize = Infragistics.Win.DefaultableBoolean.True;
            dockableControlPane1.Settings.AllowMinimize = Infragistics.Win.DefaultableBoolean.True;
            dockableControlPane1.Settings.AllowPin = Infragistics.Win.DefaultableBoolean.True;
            dockableControlPane1.Settings.AllowResize = Infragistics.Win.DefaultableBoolean.True;
            appearance9.Image = global::SolneVik.Infrastructure.Layout.Properties.Resources.Comments;
            dockableControlPane1.Settings.Appearance = appearance9;
            dockableControlPane1.Size = new System.Drawing.Size(100, 100);
            dockableControlPane1.Text = "Message of the day";
            dockableControlPane1.TextTab = "Message of the day";
            dockableControlPane1.ToolTipCaption = "Message of the day";
            dockableControlPane1.ToolTipTab = "Message of the day";
            dockAreaPane1.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane1});
            dockAreaPane1.Size = new System.Drawing.Size(758, 160);
            dockAreaPane2.ChildPaneStyle = Infragistics.Win.UltraWinDock.ChildPaneStyle.TabGroup;
            dockAreaPane2.DockedBefore = new System.Guid("67fb024d-f8dd-4402-a314-6938775dcb37");
            dockableControlPane2.Control = this._mainAlertsDockWorkspace;
            dockableControlPane2.FlyoutSize = new System.Drawing.Size(250, -1);
            dockableControlPane2.Key = "Alerts";
            dockableControlPane2.OriginalControlBounds = new System.Drawing.Rectangle(0, 0, 250, 529);
            dockableControlPane2.Pinned = false;
            appearance10.Image = global::SolneVik.Infrastructure.Layout.Properties.Resources.News;
            dockableControlPane2.Settings.Appearance = appearance10;
            dockableControlPane2.Size = new System.Drawing.Size(100, 100);
            dockableControlPane2.Text = "Alerts";
            dockableControlPane2.TextTab = "Alerts";
            dockableControlPane3.Control = this._mainAppointmentsDockWorkspace;
            dockableControlPane3.FlyoutSize = new System.Drawing.Size(250, -1);
            dockableControlPane3.Key = "Appointments";
            dockableControlPane3.OriginalControlBounds = new System.Drawing.Rectangle(0, 0, 250, 529);
            dockableControlPane3.Pinned = false;
            appearance11.Image = global::SolneVik.Infrastructure.Layout.Properties.Resources.Date;
            dockableControlPane3.Settings.Appearance = appearance11;
            dockableControlPane3.Size = new System.Drawing.Size(100, 100);
            dockableControlPane3.Text = "Appointments";
            dockableControlPane3.TextTab = "Appointments";
            dockableControlPane3.ToolTipCaption = "Appointments";
            dockableControlPane3.ToolTipTab = "Appointments";
            dockableControlPane4.Control = this._mainNavigationTreeDockWorkspace;
            dockableControlPane4.FlyoutSize = new System.Drawing.Size(250, -1);
            dockableControlPane4.Key = "Navigation";
            dockableControlPane4.OriginalControlBounds = new System.Drawing.Rectangle(81, 79, 75, 23);
            dockableControlPane4.Pinned = false;
            dockableControlPane4.Settings.AllowClose = Infragistics.Win.DefaultableBoolean.False;
            appearance12.Image = ((object)(resources.GetObject("appearance7.Image")));
            dockableControlPane4.Settings.Appearance = appearance12;
            dockableControlPane4.Size = new System.Drawing.Size(100, 100);
            dockableControlPane4.Text = "Navigation tree";
            dockableControlPane4.TextTab = "Navigation tree";
            dockableControlPane4.ToolTipCaption = "Navigation tree";
            dockableControlPane4.ToolTipTab = "Navigation tree";
            dockAreaPane2.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane2,
            dockableControlPane3,
            dockableControlPane4});
            dockAreaPane2.SelectedTabIndex = 2;
            dockAreaPane2.Size = new System.Drawing.Size(250, 515);
            dockAreaPane3.ChildPaneStyle = Infragistics.Win.UltraWinDock.ChildPaneStyle.TabGroup;
            dockAreaPane3.DockedBefore = new System.Guid("393b7d90-bf05-4f84-9aa0-3be57809e9fb");
            dockableControlPane5.Control = this._mainHelpDockWorkspace;
            dockableControlPane5.FlyoutSize = new System.Drawing.Size(250, -1);
            dockableControlPane5.Key = "Help";
            dockableControlPane5.OriginalControlBounds = new System.Drawing.Rectangle(0, 0, 250, 529);
            dockableControlPane5.Pinned = false;
            dockableControlPane5.Settings.AllowClose = Infragistics.Win.DefaultableBoolean.False;
            appearance13.Image = global::SolneVik.Infrastructure.Layout.Properties.Resources.Help;
            dockableControlPane5.Settings.Appearance = appearance13;
            dockableControlPane5.Size = new System.Drawing.Size(100, 100);
            dockableControlPane5.Text = "Dynamic help";
            dockableControlPane5.TextTab = "Dynamic help";
            dockAreaPane3.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {
            dockableControlPane5});
            dockAreaPane3.Size = new System.Drawing.Size(250, 512);
            dockAreaPane4.FloatingLocation = new System.Drawing.Point(43, 384);
            dockAreaPane4.Size = new System.Drawing.Size(95, 515);
            this._mainDockManager.DockAreas.AddRange(new Infragistics.Win.UltraWinDock.DockAreaPane[] {
            dockAreaPane1,
            dockAreaPane2,
            dockAreaPane3,
            dockAreaPane4});
            this._mainDockManager.DragWindowStyle = Infragistics.Win.UltraWinDock.DragWindowStyle.LayeredWindowWithoutDropShadow;
            this._mainDockManager.HostControl = this;
            this._mainDockManager.ShowDisabledButtons = false;
            this._mainDockManager.ShowMenuButton = Infragistics.Win.DefaultableBoolean.False;
            this._mainDockManager.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this._mainDockManager.AfterDockChange += new Infragistics.Win.UltraWinDock.PaneEventHandler(this._mainDockManager_AfterDockChange);
            this._mainDockManager.AfterToggleDockState += new Infragistics.Win.UltraWinDock.PaneEventHandler(this._mainDockManager_AfterToggleDockState);
            this._mainDockManager.AfterSplitterDrag += new Infragistics.Win.UltraWinDock.PanesEventHandler(this._mainDockManager_AfterSplitterDrag);
            this._mainDockManager.AfterPaneButtonClick += new Infragistics.Win.UltraWinDock.PaneButtonEventHandler(this._mainDockManager_AfterPaneButtonClick);
            // 
            // _ShellLayoutViewUnpinnedTabAreaLeft
            // 
            this._ShellLayoutViewUnpinnedTabAreaLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this._ShellLayoutViewUnpinnedTabAreaLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this._ShellLayoutViewUnpinnedTabAreaLeft.Location = new System.Drawing.Point(0, 48);
            this._ShellLayoutViewUnpinnedTabAreaLeft.Name = "_ShellLayoutViewUnpinnedTabAreaLeft";
            this._ShellLayoutViewUnpinnedTabAreaLeft.Owner = this._mainDockManager;
            this._ShellLayoutViewUnpinnedTabAreaLeft.Size = new System.Drawing.Size(21, 532);
            this._ShellLayoutViewUnpinnedTabAreaLeft.TabIndex = 0;
            // 
            // _ShellLayoutViewUnpinnedTabAreaRight
            // 
            this._ShellLayoutViewUnpinnedTabAreaRight.Dock = System.Windows.Forms.DockStyle.Right;
            this._ShellLayoutViewUnpinnedTabAreaRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this._ShellLayoutViewUnpinnedTabAreaRight.Location = new System.Drawing.Point(779, 48);
            this._ShellLayoutViewUnpinnedTabAreaRight.Name = "_ShellLayoutViewUnpinnedTabAreaRight";
            this._ShellLayoutViewUnpinnedTabAreaRight.Owner = this._mainDockManager;
            this._ShellLayoutViewUnpinnedTabAreaRight.Size = new System.Drawing.Size(21, 532);
            this._ShellLayoutViewUnpinnedTabAreaRight.TabIndex = 0;
            // 
            // _ShellLayoutViewUnpinnedTabAreaTop
            // 
            this._ShellLayoutViewUnpinnedTabAreaTop.Dock = System.Windows.Forms.DockStyle.Top;
            this._ShellLayoutViewUnpinnedTabAreaTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this._ShellLayoutViewUnpinnedTabAreaTop.Location = new System.Drawing.Point(21, 48);
            this._ShellLayoutViewUnpinnedTabAreaTop.Name = "_ShellLayoutViewUnpinnedTabAreaTop";
            this._ShellLayoutViewUnpinnedTabAreaTop.Owner = this._mainDockManager;
            this._ShellLayoutViewUnpinnedTabAreaTop.Size = new System.Drawing.Size(758, 0);
            this._ShellLayoutViewUnpinnedTabAreaTop.TabIndex = 0;
            // 
            // _ShellLayoutViewUnpinnedTabAreaBottom
            // 
            this._ShellLayoutViewUnpinnedTabAreaBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._ShellLayoutViewUnpinnedTabAreaBottom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this._ShellLayoutViewUnpinnedTabAreaBottom.Location = new System.Drawing.Point(21, 559);
            this._ShellLayoutViewUnpinnedTabAreaBottom.Name = "_ShellLayoutViewUnpinnedTabAreaBottom";
            this._ShellLayoutViewUnpinnedTabAreaBottom.Owner = this._mainDockManager;
            this._ShellLayoutViewUnpinnedTabAreaBottom.Size = new System.Drawing.Size(758, 21);
            this._ShellLayoutViewUnpinnedTabAreaBottom.TabIndex = 0;
            // 
            // _ShellLayoutViewAutoHideControl
            // 
            this._ShellLayoutViewAutoHideControl.Controls.Add(this.dockableWindow2);
            this._ShellLayoutViewAutoHideControl.Controls.Add(this.dockableWindow4);
            this._ShellLayoutViewAutoHideControl.Controls.Add(this.dockableWindow1);
            this._ShellLayoutViewAutoHideControl.Controls.Add(this.dockableWindow3);
            this._ShellLayoutViewAutoHideControl.Controls.Add(this.dockableWindow7);
            this._ShellLayoutViewAutoHideControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this._ShellLayoutViewAutoHideControl.Location = new System.Drawing.Point(799, 91);
            this._ShellLayoutViewAutoHideControl.Name = "_ShellLayoutViewAutoHideControl";
            this._ShellLayoutViewAutoHideControl.Owner = this._mainDockManager;
            this._ShellLayoutViewAutoHideControl.Size = new System.Drawing.Size(0, 468);
            this._ShellLayoutViewAutoHideControl.TabIndex = 0;
            // 
            // dockableWindow2
            // 
            this.dockableWindow2.Controls.Add(this._mainMotDDockWorkspace);
            this.dockableWindow2.Location = new System.Drawing.Point(0, 5);
            this.dockableWindow2.Name = "dockableWindow2";
            this.dockableWindow2.Owner = this._mainDockManager;
            this.dockableWindow2.Size = new System.Drawing.Size(758, 136);
            this.dockableWindow2.TabIndex = 5;
            // 
            // dockableWindow4
            // 
            this.dockableWindow4.Controls.Add(this._mainAlertsDockWorkspace);
            this.dockableWindow4.Location = new System.Drawing.Point(-10000, 0);
            this.dockableWindow4.Name = "dockableWindow4";
            this.dockableWindow4.Owner = this._mainDockManager;
            this.dockableWindow4.Size = new System.Drawing.Size(250, 515);
            this.dockableWindow4.TabIndex = 6;
            // 
            // dockableWindow1
            // 
            this.dockableWindow1.Controls.Add(this._mainAppointmentsDockWorkspace);
            this.dockableWindow1.Location = new System.Drawing.Point(-10000, 0);
            this.dockableWindow1.Name = "dockableWindow1";
            this.dockableWindow1.Owner = this._mainDockManager;
            this.dockableWindow1.Size = new System.Drawing.Size(250, 515);
            this.dockableWindow1.TabIndex = 7;
            // 
            // dockableWindow3
            // 
            this.dockableWindow3.Controls.Add(this._mainNavigationTreeDockWorkspace);
            this.dockableWindow3.Location = new System.Drawing.Point(0, 0);
            this.dockableWindow3.Name = "dockableWindow3";
            this.dockableWindow3.Owner = this._mainDockManager;
            this.dockableWindow3.Size = new System.Drawing.Size(250, 515);
            this.dockableWindow3.TabIndex = 8;
            // 
            // dockableWindow7
            // 
            this.dockableWindow7.Controls.Add(this._mainHelpDockWorkspace);
            this.dockableWindow7.Location = new System.Drawing.Point(0, 0);
            this.dockableWindow7.Name = "dockableWindow7";
            this.dockableWindow7.Owner = this._mainDockManager;
            this.dockableWindow7.Size = new System.Drawing.Size(0, 0);
            this.dockableWindow7.TabIndex = 9;
            // 
            // dockableWindow6
            // 
            this.dockableWindow6.Location = new System.Drawing.Point(0, 0);
            this.dockableWindow6.Name = "dockableWindow6";
            this.dockableWindow6.Size = new System.Drawing.Size(0, 0);
            this.dockableWindow6.TabIndex = 0;
            // 
            // ultraDesktopAlertMain
            // 
            this.ultraDesktopAlertMain.Style = Infragistics.Win.Misc.DesktopAlertStyle.Compatible;
            this.ultraDesktopAlertMain.DesktopAlertLinkClicked += new Infragistics.Win.Misc.DesktopAlertLinkClickedEventHandler(this.ultraDesktopAlertMain_DesktopAlertLinkClicked);
            // 
            // windowDockingArea4
            // 
            this.windowDockingArea4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.windowDockingArea4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.windowDockingArea4.Location = new System.Drawing.Point(0, 0);
            this.windowDockingArea4.Name = "windowDockingArea4";
            this.windowDockingArea4.Owner = this._mainDockManager;
            this.windowDockingArea4.Size = new System.Drawing.Size(758, 165);
            this.windowDockingArea4.TabIndex = 0;
            // 
            // windowDockingArea7
            // 
            this.windowDockingArea7.Dock = System.Windows.Forms.DockStyle.Left;
            this.windowDockingArea7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.windowDockingArea7.Location = new System.Drawing.Point(4, 4);
            this.windowDockingArea7.Name = "windowDockingArea7";
            this.windowDockingArea7.Owner = this._mainDockManager;
            this.windowDockingArea7.Size = new System.Drawing.Size(255, 515);
            this.windowDockingArea7.TabIndex = 0;
            // 
            // windowDockingArea1
            // 
            this.windowDockingArea1.Dock = System.Windows.Forms.DockStyle.Right;
            this.windowDockingArea1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.windowDockingArea1.Location = new System.Drawing.Point(0, 44);
            this.windowDockingArea1.Name = "windowDockingArea1";
            this.windowDockingArea1.Owner = this._mainDockManager;
            this.windowDockingArea1.Size = new System.Drawing.Size(255, 512);
            this.windowDockingArea1.TabIndex = 0;
            // 
            // windowDockingArea2
            // 
            this.windowDockingArea2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.windowDockingArea2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.windowDockingArea2.Location = new System.Drawing.Point(0, 44);
            this.windowDockingArea2.Name = "windowDockingArea2";
            this.windowDockingArea2.Owner = this._mainDockManager;
            this.windowDockingArea2.Size = new System.Drawing.Size(95, 515);
            this.windowDockingArea2.TabIndex = 16;
            // 
            // _ShellLayoutView_Toolbars_Dock_Area_Left
            // 
            this._ShellLayoutView_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ShellLayoutView_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._ShellLayoutView_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._ShellLayoutView_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ShellLayoutView_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 48);
            this._ShellLayoutView_Toolbars_Dock_Area_Left.Name = "_ShellLayoutView_Toolbars_Dock_Area_Left";
            this._ShellLayoutView_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 532);
            this._ShellLayoutView_Toolbars_Dock_Area_Left.ToolbarsManager = this._mainToolbarsManager;
            // 
            // _mainToolbarsManager
            // 
            this._mainToolbarsManager.ContainerToBindToolTip = null;
            this._mainToolbarsManager.DesignerFlags = 1;
            this._mainToolbarsManager.DockWithinContainer = this;
            this._mainToolbarsManager.MdiMergeable = false;
            this._mainToolbarsManager.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.AllowCustomizeDialog | Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.AllowAltClickToolDragging | Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.AllowImageEditing;
            this._mainToolbarsManager.ShowFullMenusDelay = 500;
            this._mainToolbarsManager.ShowToolTips = false;
            toolbar5.DockedColumn = 0;
            toolbar5.DockedRow = 0;
            toolbar5.FloatingLocation = new System.Drawing.Point(68, 94);
            toolbar5.FloatingSize = new System.Drawing.Size(100, 40);
            toolbar5.IsMainMenuBar = true;
            toolbar5.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            view2,
            view3});
            toolbar5.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            toolbar5.Settings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            toolbar5.Settings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            toolbar5.Settings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            toolbar5.Settings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            toolbar5.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            toolbar5.Settings.GrabHandleStyle = Infragistics.Win.UltraWinToolbars.GrabHandleStyle.Caption;
            toolbar5.Text = "MainMenu";
            toolbar6.DockedColumn = 0;
            toolbar6.DockedRow = 1;
            toolbar6.FloatingLocation = new System.Drawing.Point(62, 89);
            toolbar6.FloatingSize = new System.Drawing.Size(372, 66);
            popMyQueries.InstanceProps.IsFirstInGroup = true;
            txtQuickSearch.InstanceProps.IsFirstInGroup = true;
            cmbQuickSearchCategory.InstanceProps.Width = 106;
            btnAdvancedSearchView.InstanceProps.IsFirstInGroup = true;
            btnAdvancedSearchView.InstanceProps.Visible = Infragistics.Win.DefaultableBoolean.True;
            btnISIPView.InstanceProps.IsFirstInGroup = true;
            btnRepairsView.InstanceProps.IsFirstInGroup = true;
            toolbar6.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            btnHomePageView2,
            popMyQueries,
            popMyReports,
            popMyDashboards,
            popMyFavorites,
            popMyProfile,
            txtQuickSearch,
            cmbQuickSearchCategory,
            btnAdvancedSearchView,
            btnISIPView,
            btnRepairsView,
            btnHelpView});
            toolbar6.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            toolbar6.Settings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            toolbar6.Settings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            toolbar6.Settings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            toolbar6.Settings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            toolbar6.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            toolbar6.Settings.GrabHandleStyle = Infragistics.Win.UltraWinToolbars.GrabHandleStyle.Caption;
            toolbar6.Text = "MainToolbar";
            this._mainToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            toolbar5,
            toolbar6});
            popFileMenu.SharedProps.Caption = "&File";
            popFileMenu.SharedProps.Category = "File";
            popFileMenu.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            btnExitView});
            btnExit2View.SharedProps.Caption = "E&xit";
            btnExit2View.SharedProps.Category = "File";
            popViewMenu.SharedProps.Caption = "&View";
            popViewMenu.SharedProps.Category = "View";
            btnAdvancedSearchView2.InstanceProps.IsFirstInGroup = true;
            btnHomePageView.InstanceProps.IsFirstInGroup = true;
            popResetMenu.InstanceProps.IsFirstInGroup = true;
            btnAlertView.InstanceProps.IsFirstInGroup = true;
            btnISIP2.InstanceProps.IsFirstInGroup = true;
            btnRepairsView2.InstanceProps.IsFirstInGroup = true;
            popViewMenu.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popMyQueries2,
            popMyReports2,
            popMyDashboards2,
            popFavorites,
            btnAdvancedSearchView2,
            btnHomePageView,
            popResetMenu,
            btnAlertView,
            btnMessageOfDayView,
            btnAppointmentView,
            btnNavigationTreeView,
            btnISIP2,
            btnRepairsView2});
            appearance4.Image = ((object)(resources.GetObject("appearance13.Image")));
            btnAdvancedSearchQuickSearchView.SharedProps.AppearancesSmall.Appearance = appearance4;
            btnAdvancedSearchQuickSearchView.SharedProps.Caption = "Quick &search";
            btnAdvancedSearchQuickSearchView.SharedProps.Category = "Search";
            btnAdvancedSearchQuickSearchView.SharedProps.ToolTipText = "Quick search button";
            appearance5.Image = ((object)(resources.GetObject("appearance11.Image")));
            btnHomePageView1.SharedProps.AppearancesSmall.Appearance = appearance5;
            btnHomePageView1.SharedProps.Caption = "&Home page";
            btnHomePageView1.SharedProps.Category = "View";
            btnHomePageView1.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
            btnHomePageView1.SharedProps.ToolTipText = "Home page";
            btnAlertView2.SharedProps.Caption = "&Alerts";
            btnAlertView2.SharedProps.Category = "View";
            btnAlertView2.SharedProps.ToolTipText = "Alerts";
            btnMessageOfDayView2.SharedProps.Caption = "Messa&ge of the day";
            btnMessageOfDayView2.SharedProps.Category = "View";
            btnMessageOfDayView2.SharedProps.ToolTipText = "Message of the day";
            btnAlertView1.SharedProps.Caption = "&To-do list";
            btnAlertView1.SharedProps.Category = "View";
            btnAlertView1.SharedProps.ToolTipText = "To-do list";
            btnAppointmentView2.SharedProps.Caption = "A&ppointments";
            btnAppointmentView2.SharedProps.Category = "View";
            btnAppointmentView2.SharedProps.ToolTipText = "Appointments";
            appearance6.Image = global::SolneVik.Infrastructure.Layout.Properties.Resources.Computer;
            btnISIP1.SharedProps.AppearancesSmall.Appearance = appearance6;
            btnISIP1.SharedProps.Caption = "&ISIP";
            btnISIP1.SharedProps.Category = "View";
            btnISIP1.SharedProps.ToolTipText = "ISIP";
            appearance14.Image = global::SolneVik.Infrastructure.Layout.Properties.Resources.Repair;
            btnRepairsView1.SharedProps.AppearancesSmall.Appearance = appearance14;
            btnRepairsView1.SharedProps.Caption = "R&epairs";
            btnRepairsView1.SharedProps.Category = "View";
            btnRepairsView1.SharedProps.ToolTipText = "Repairs";
            popMyQueries1.SharedProps.Caption = "My &queries";
            popMyQueries1.SharedProps.Category = "View";
            popMyQueries1.SharedProps.Enabled = false;
            popMyQueries1.SharedProps.ToolTipText = "My queries - future release";
            popMyReports1.SharedProps.Caption = "My &reports";
            popMyReports1.SharedProps.Category = "View";
            popMyReports1.SharedProps.ToolTipText = "My reports";
            popMyReportsManage.InstanceProps.IsFirstInGroup = true;
            popMyReports1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popMyReportsManage});
            popMyFavorites1.SharedProps.Caption = "My favo&urites";
            popMyFavorites1.SharedProps.Category = "View";
            popMyFavorites1.SharedProps.ToolTipText = "My favourites";
            popMyFavorites1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            btnAddFavorView,
            btnManageFavorView});
            cmbQuickSearchCategoryView1.SharedProps.AllowMultipleInstances = false;
            cmbQuickSearchCategoryView1.SharedProps.Caption = "Quick search category";
            cmbQuickSearchCategoryView1.SharedProps.Category = "Search";
            cmbQuickSearchCategoryView1.SharedProps.ToolTipText = "Quick search category";
            cmbQuickSearchCategoryView1.SharedProps.Width = 60;
            valueList1.DropDownListAlignment = Infragistics.Win.DropDownListAlignment.LeftEdge;
            valueList1.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            valueListItem49.DataValue = "Property";
            valueListItem49.DisplayText = "Property";
            valueList1.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem49});
            cmbQuickSearchCategoryView1.ValueList = valueList1;
            btnMap.SharedProps.Caption = "&Map";
            btnMap.SharedProps.Category = "View";
            btnMap.SharedProps.ToolTipText = "Map - future release";
            popMyDashboards1.SharedProps.Caption = "My &dashboards";
            popMyDashboards1.SharedProps.Category = "View";
            popMyDashboards1.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            popMyDashboards1.SharedProps.Enabled = false;
            popMyDashboards1.SharedProps.ToolTipText = "My dashboard";
            popMyDashboards1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popMyDashboardsManage});
            appearance15.Image = global::SolneVik.Infrastructure.Layout.Properties.Resources.Help;
            btnHelpView1.SharedProps.AppearancesSmall.Appearance = appearance15;
            btnHelpView1.SharedProps.Caption = "SolneVik &help";
            btnHelpView1.SharedProps.Category = "Help";
            btnHelpView1.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
            btnHelpView1.SharedProps.ToolTipText = "Help";
            btnAddFavorViewm.SharedProps.Caption = "&Add to my favourites";
            btnAddFavorViewm.SharedProps.ToolTipText = "Add to my favourites";
            btnManageFavorView1.SharedProps.Caption = "&Manage my favourites";
            btnManageFavorView1.SharedProps.Category = "View";
            btnManageFavorView1.SharedProps.ToolTipText = "Manage my favourites";
            popProfileMenu.SharedProps.Caption = "My pr&ofile";
            popProfileMenu.SharedProps.ToolTipText = "My profile";
            popProfileMenu.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            btnChangeProfileViewProf});
            btnChangeProfileView.SharedProps.Caption = "&Change profile";
            btnChangeProfileView.SharedProps.ToolTipText = "Change profile";
            popResetMenuM.SharedProps.Caption = "Reset &customisation";
            popResetMenuM.SharedProps.ToolTipText = "Reset customisation";
            popResetMenuM.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            btnResetHomePage,
            btnResetMenu});
            btnResetHomePage2.SharedProps.Caption = "&Home page";
            btnResetHomePage2.SharedProps.ToolTipText = "Reset home page";
            btnResetMenu2.SharedProps.Caption = "&Toolbar";
            btnResetMenu2.SharedProps.ToolTipText = "Reset toolbar";
            popMyReportsManage1.SharedProps.Caption = "&Manage my reports";
            popMyReportsManage1.SharedProps.ToolTipText = "Manage my reports";
            popMyReportsManage1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            btnAddToMyReports,
            btnAddToHomePage});
            btnAddToMyReports1.SharedProps.Caption = "&Add to my reports";
            btnAddToMyReports1.SharedProps.ToolTipText = "Add to my reports";
            btnAddToHomePage1.SharedProps.Caption = "A&dd my reports to home page";
            btnAddToHomePage1.SharedProps.ToolTipText = "Add my reports to home page";
            popMyDashboardsManage1.SharedProps.Caption = "&Manage my dashboards";
            popMyDashboardsManage1.SharedProps.ToolTipText = "Manage my dashboards";
            popMyDashboardsManage1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            btnAddToMyDashboard,
            btnAddToHomePage2});
            btnAddToMyDashboard1.SharedProps.Caption = "&Add to my dashboards";
            btnAddToMyDashboard1.SharedProps.ToolTipText = "Add to my dashboards";
            btnAddToHomePage3.SharedProps.Caption = "A&dd to my dashboards (Home page)";
            btnAddToHomePage3.SharedProps.ToolTipText = "Add to my dashboards (Home page)";
            btnNavigationTree.SharedProps.Caption = "&Navigation tree";
            btnNavigationTree.SharedProps.Category = "View";
            btnNavigationTree.SharedProps.CustomizerCaption = "&Navigation tree";
            btnNavigationTree.SharedProps.ToolTipText = "Navigation tree";
            textBoxTool1.SharedProps.AllowMultipleInstances = false;
            textBoxTool1.SharedProps.Caption = "Quick search:";
            textBoxTool1.SharedProps.Category = "Search";
            textBoxTool1.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            textBoxTool1.SharedProps.ToolTipText = "Quick search";
            textBoxTool1.SharedProps.Width = 200;
            this._mainToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popFileMenu,
            btnExit2View,
            popViewMenu,
            btnAdvancedSearchQuickSearchView,
            btnHomePageView1,
            btnAlertView2,
            btnMessageOfDayView2,
            btnAlertView1,
            btnAppointmentView2,
            btnISIP1,
            btnRepairsView1,
            popMyQueries1,
            popMyReports1,
            popMyFavorites1,
            cmbQuickSearchCategoryView1,
            btnMap,
            popMyDashboards1,
            btnHelpView1,
            btnAddFavorViewm,
            btnManageFavorView1,
            popProfileMenu,
            btnChangeProfileView,
            popResetMenuM,
            btnResetHomePage2,
            btnResetMenu2,
            popMyReportsManage1,
            btnAddToMyReports1,
            btnAddToHomePage1,
            popMyDashboardsManage1,
            btnAddToMyDashboard1,
            btnAddToHomePage3,
            btnNavigationTree,
            textBoxTool1});
            this._mainToolbarsManager.ToolbarModified += new Infragistics.Win.UltraWinToolbars.ToolbarModifiedEventHandler(this._mainToolbarsManager_ToolbarModified);
            this._mainToolbarsManager.MouseLeaveElement += new Infragistics.Win.UIElementEventHandler(this._mainToolbarsManager_MouseLeaveElement);
            this._mainToolbarsManager.PropertyChanged += new Infragistics.Win.PropertyChangedEventHandler(this._mainToolbarsManager_PropertyChanged);
            this._mainToolbarsManager.ToolKeyDown += new Infragistics.Win.UltraWinToolbars.ToolKeyEventHandler(this._mainToolbarsManager_ToolKeyDown);
            this._mainToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this._mainToolbarsManager_ToolClick);
            this._mainToolbarsManager.AfterCustomizeDialogClosed += new System.EventHandler(this._mainToolbarsManager_AfterCustomizeDialogClosed);
            // 
            // _ShellLayoutView_Toolbars_Dock_Area_Right
            // 
            this._ShellLayoutView_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ShellLayoutView_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._ShellLayoutView_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._ShellLayoutView_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ShellLayoutView_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(800, 48);
            this._ShellLayoutView_Toolbars_Dock_Area_Right.Name = "_ShellLayoutView_Toolbars_Dock_Area_Right";
            this._ShellLayoutView_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 532);
            this._ShellLayoutView_Toolbars_Dock_Area_Right.ToolbarsManager = this._mainToolbarsManager;
            // 
            // _ShellLayoutView_Toolbars_Dock_Area_Top
            // 
            this._ShellLayoutView_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ShellLayoutView_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._ShellLayoutView_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._ShellLayoutView_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ShellLayoutView_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._ShellLayoutView_Toolbars_Dock_Area_Top.Name = "_ShellLayoutView_Toolbars_Dock_Area_Top";
            this._ShellLayoutView_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(800, 48);
            this._ShellLayoutView_Toolbars_Dock_Area_Top.ToolbarsManager = this._mainToolbarsManager;
            // 
            // _ShellLayoutView_Toolbars_Dock_Area_Bottom
            // 
            this._ShellLayoutView_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ShellLayoutView_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._ShellLayoutView_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._ShellLayoutView_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ShellLayoutView_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 580);
            this._ShellLayoutView_Toolbars_Dock_Area_Bottom.Name = "_ShellLayoutView_Toolbars_Dock_Area_Bottom";
            this._ShellLayoutView_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(800, 0);
            this._ShellLayoutView_Toolbars_Dock_Area_Bottom.ToolbarsManager = this._mainToolbarsManager;
            // 
            // ShellLayoutView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.Controls.Add(this._ShellLayoutViewAutoHideControl);
            this.Controls.Add(this.ShellLayoutView_Fill_Panel);
            this.Controls.Add(this.dockableWindow6);
            this.Controls.Add(this.windowDockingArea4);
            this.Controls.Add(this.windowDockingArea7);
            this.Controls.Add(this.windowDockingArea1);
            this.Controls.Add(this._ShellLayoutViewUnpinnedTabAreaTop);
            this.Controls.Add(this._ShellLayoutViewUnpinnedTabAreaBottom);
            this.Controls.Add(this._ShellLayoutViewUnpinnedTabAreaLeft);
            this.Controls.Add(this._ShellLayoutViewUnpinnedTabAreaRight);
            this.Controls.Add(this._ShellLayoutView_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._ShellLayoutView_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._ShellLayoutView_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._ShellLayoutView_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._mainStatusBar);
            this.Name = "ShellLayoutView";
            this.Size = new System.Drawing.Size(800, 600);
            this.Load += new System.EventHandler(this.ShellLayoutView_Load);
            this.ShellLayoutView_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._mainTabWorkspace)).EndInit();
            this._mainTabWorkspace.ResumeLayout(false);
            this._mainStatusBar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._mainDockManager)).EndInit();
            this._ShellLayoutViewAutoHideControl.ResumeLayout(false);
            this.dockableWindow2.ResumeLayout(false);
            this.dockableWindow4.ResumeLayout(false);
            this.dockableWindow1.ResumeLayout(false);
            this.dockableWindow3.ResumeLayout(false);
            this.dockableWindow7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraDesktopAlertMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._mainToolbarsManager)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion Component Designer generated code

        private System.ComponentModel.IContainer components = null;
        ExtendedUltraToolbarsManager _mainToolbarsManager;
        Infragistics.Practices.CompositeUI.WinForms.UltraTabWorkspace _mainTabWorkspace;
        System.Windows.Forms.Panel ShellLayoutView_Fill_Panel;
        Infragistics.Win.UltraWinStatusBar.UltraStatusBar _mainStatusBar;
        Infragistics.Win.UltraWinDock.AutoHideControl _ShellLayoutViewAutoHideControl;
        Infragistics.Win.UltraWinDock.UltraDockManager _mainDockManager;
        Infragistics.Win.UltraWinDock.UnpinnedTabArea _ShellLayoutViewUnpinnedTabAreaTop;
        Infragistics.Win.UltraWinDock.UnpinnedTabArea _ShellLayoutViewUnpinnedTabAreaBottom;
        Infragistics.Win.UltraWinDock.UnpinnedTabArea _ShellLayoutViewUnpinnedTabAreaLeft;
        Infragistics.Win.UltraWinDock.UnpinnedTabArea _ShellLayoutViewUnpinnedTabAreaRight;
        Microsoft.Practices.CompositeUI.WinForms.DeckWorkspace _mainAlertsDockWorkspace;
        Microsoft.Practices.CompositeUI.WinForms.DeckWorkspace _mainMotDDockWorkspace;
        Microsoft.Practices.CompositeUI.WinForms.DeckWorkspace _mainAppointmentsDockWorkspace;
        Microsoft.Practices.CompositeUI.WinForms.DeckWorkspace _mainHelpDockWorkspace;
        Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea1;
        Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        Infragistics.Win.UltraWinDock.DockableWindow dockableWindow6;
        System.Windows.Forms.ProgressBar _progressBar;
        Infragistics.Win.Misc.UltraDesktopAlert ultraDesktopAlertMain;
        Infragistics.Win.UltraWinDock.DockableWindow dockableWindow2;
        Infragistics.Win.UltraWinDock.DockableWindow dockableWindow4;
        Infragistics.Win.UltraWinDock.DockableWindow dockableWindow1;
        Microsoft.Practices.CompositeUI.WinForms.DeckWorkspace _mainNavigationTreeDockWorkspace;
        Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea2;
        Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea4;
        Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea7;
        Infragistics.Win.UltraWinDock.DockableWindow dockableWindow3;
        Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ShellLayoutView_Toolbars_Dock_Area_Left;
        Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ShellLayoutView_Toolbars_Dock_Area_Right;
        Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ShellLayoutView_Toolbars_Dock_Area_Top;
        Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ShellLayoutView_Toolbars_Dock_Area_Bottom;
        Infragistics.Win.UltraWinDock.DockableWindow dockableWindow7;
    }
}
