namespace SolneVik.Infrastructure.Layout
{
    partial class ManagerFavoritesView
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_presenter != null) _presenter.Dispose();
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Name");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("URL");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Name");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("URL");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("NameCopy");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("URLCopy");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Type");
            this.ultraGroupBoxExpend = new Infragistics.Win.Misc.UltraGroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ultraButtonClose = new Infragistics.Win.Misc.UltraButton();
            this.ultraGroupBoxExternal = new Infragistics.Win.Misc.UltraGroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.ultraGridExternal = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraButtonDeleteForExternal = new Infragistics.Win.Misc.UltraButton();
            this.ultraButtonEditURL = new Infragistics.Win.Misc.UltraButton();
            this.ultraButtonAdd = new Infragistics.Win.Misc.UltraButton();
            this.ultraButtonRenameForExternal = new Infragistics.Win.Misc.UltraButton();
            this.ultraGroupBoxInternal = new Infragistics.Win.Misc.UltraGroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.ultraListViewFavorites = new Infragistics.Win.UltraWinListView.UltraListView();
            this.ultraButtonRename = new Infragistics.Win.Misc.UltraButton();
            this.ultraButtonDelete = new Infragistics.Win.Misc.UltraButton();
            this.ultraDataSource4 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxExpend)).BeginInit();
            this.ultraGroupBoxExpend.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxExternal)).BeginInit();
            this.ultraGroupBoxExternal.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridExternal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxInternal)).BeginInit();
            this.ultraGroupBoxInternal.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraListViewFavorites)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraGroupBoxExpend
            // 
            this.ultraGroupBoxExpend.Controls.Add(this.panel1);
            this.ultraGroupBoxExpend.Controls.Add(this.ultraGroupBoxExternal);
            this.ultraGroupBoxExpend.Controls.Add(this.ultraGroupBoxInternal);
            this.ultraGroupBoxExpend.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBoxExpend.Name = "ultraGroupBoxExpend";
            this.ultraGroupBoxExpend.Size = new System.Drawing.Size(471, 514);
            this.ultraGroupBoxExpend.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ultraButtonClose);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(3, 479);
            this.panel1.Name = "panel1";
            this.panel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.panel1.Size = new System.Drawing.Size(465, 32);
            this.panel1.TabIndex = 3;
            // 
            // ultraButtonClose
            // 
            this.ultraButtonClose.Location = new System.Drawing.Point(387, 3);
            this.ultraButtonClose.Name = "ultraButtonClose";
            this.ultraButtonClose.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ultraButtonClose.Size = new System.Drawing.Size(75, 25);
            this.ultraButtonClose.TabIndex = 2;
            this.ultraButtonClose.Text = "Close";
            this.ultraButtonClose.Click += new System.EventHandler(this.ultraButtonClose_Click);
            // 
            // ultraGroupBoxExternal
            // 
            this.ultraGroupBoxExternal.Controls.Add(this.tableLayoutPanel1);
            this.ultraGroupBoxExternal.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraGroupBoxExternal.Location = new System.Drawing.Point(3, 222);
            this.ultraGroupBoxExternal.Name = "ultraGroupBoxExternal";
            this.ultraGroupBoxExternal.Size = new System.Drawing.Size(465, 258);
            this.ultraGroupBoxExternal.TabIndex = 1;
            this.ultraGroupBoxExternal.Text = "Web Favorites";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 18.72146F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 81.27854F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel1.Controls.Add(this.ultraGridExternal, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.ultraButtonDeleteForExternal, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.ultraButtonEditURL, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.ultraButtonAdd, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.ultraButtonRenameForExternal, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 18);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25.5F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 13.5F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 13.5F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 47.5F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(459, 237);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // ultraGridExternal
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ultraGridExternal.DisplayLayout.Appearance = appearance1;
            this.ultraGridExternal.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Edit;
            ultraGridColumn1.Width = 152;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Edit;
            ultraGridColumn2.Width = 187;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2});
            this.ultraGridExternal.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ultraGridExternal.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGridExternal.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraGridExternal.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraGridExternal.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.ultraGridExternal.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraGridExternal.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.ultraGridExternal.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraGridExternal.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraGridExternal.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ultraGridExternal.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.ultraGridExternal.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            this.ultraGridExternal.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.ultraGridExternal.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGridExternal.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.ultraGridExternal.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultraGridExternal.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.ultraGridExternal.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ultraGridExternal.DisplayLayout.Override.CellAppearance = appearance8;
            this.ultraGridExternal.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ultraGridExternal.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraGridExternal.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.ultraGridExternal.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.ultraGridExternal.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ultraGridExternal.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.ultraGridExternal.DisplayLayout.Override.RowAppearance = appearance11;
            this.ultraGridExternal.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ultraGridExternal.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.ultraGridExternal.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraGridExternal.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraGridExternal.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
            this.ultraGridExternal.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraGridExternal.Location = new System.Drawing.Point(82, 3);
            this.ultraGridExternal.Name = "ultraGridExternal";
            this.tableLayoutPanel1.SetRowSpan(this.ultraGridExternal, 4);
            this.ultraGridExternal.Size = new System.Drawing.Size(341, 230);
            this.ultraGridExternal.TabIndex = 4;
            this.ultraGridExternal.Text = "ultraGrid1";
            this.ultraGridExternal.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.ultraGridExternal_AfterSelectChange);
            this.ultraGridExternal.BeforeExitEditMode += new Infragistics.Win.UltraWinGrid.BeforeExitEditModeEventHandler(this.ultraGridExternal_BeforeExitEditMode);
            this.ultraGridExternal.AfterEnterEditMode += new System.EventHandler(this.ultraGridExternal_AfterEnterEditMode);
            // 
            // ultraButtonDeleteForExternal
            // 
            this.ultraButtonDeleteForExternal.Enabled = false;
            this.ultraButtonDeleteForExternal.Location = new System.Drawing.Point(3, 125);
            this.ultraButtonDeleteForExternal.Name = "ultraButtonDeleteForExternal";
            this.ultraButtonDeleteForExternal.Size = new System.Drawing.Size(73, 25);
            this.ultraButtonDeleteForExternal.TabIndex = 3;
            this.ultraButtonDeleteForExternal.Text = "Delete";
            this.ultraButtonDeleteForExternal.Click += new System.EventHandler(this.ultraButtonDeleteForExternal_Click);
            // 
            // ultraButtonEditURL
            // 
            this.ultraButtonEditURL.Location = new System.Drawing.Point(3, 63);
            this.ultraButtonEditURL.Name = "ultraButtonEditURL";
            this.ultraButtonEditURL.Size = new System.Drawing.Size(73, 25);
            this.ultraButtonEditURL.TabIndex = 1;
            this.ultraButtonEditURL.Text = "Edit URL";
            this.ultraButtonEditURL.Click += new System.EventHandler(this.ultraButtonEditURL_Click);
            // 
            // ultraButtonAdd
            // 
            this.ultraButtonAdd.Location = new System.Drawing.Point(3, 94);
            this.ultraButtonAdd.Name = "ultraButtonAdd";
            this.ultraButtonAdd.Size = new System.Drawing.Size(73, 25);
            this.ultraButtonAdd.TabIndex = 2;
            this.ultraButtonAdd.Text = "Add";
            this.ultraButtonAdd.Click += new System.EventHandler(this.ultraButtonAdd_Click);
            // 
            // ultraButtonRenameForExternal
            // 
            this.ultraButtonRenameForExternal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ultraButtonRenameForExternal.Location = new System.Drawing.Point(3, 32);
            this.ultraButtonRenameForExternal.Name = "ultraButtonRenameForExternal";
            this.ultraButtonRenameForExternal.Size = new System.Drawing.Size(73, 25);
            this.ultraButtonRenameForExternal.TabIndex = 0;
            this.ultraButtonRenameForExternal.Text = "Rename";
            this.ultraButtonRenameForExternal.Click += new System.EventHandler(this.ultraButtonRenameForExternal_Click);
            // 
            // ultraGroupBoxInternal
            // 
            this.ultraGroupBoxInternal.Controls.Add(this.tableLayoutPanel2);
            this.ultraGroupBoxInternal.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraGroupBoxInternal.Location = new System.Drawing.Point(3, 0);
            this.ultraGroupBoxInternal.Name = "ultraGroupBoxInternal";
            this.ultraGroupBoxInternal.Size = new System.Drawing.Size(465, 222);
            this.ultraGroupBoxInternal.TabIndex = 0;
            this.ultraGroupBoxInternal.Text = "SolneVik Favorites";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 18.55F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 81.45F));
            this.tableLayoutPanel2.Controls.Add(this.ultraListViewFavorites, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.ultraButtonRename, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.ultraButtonDelete, 0, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 18);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 83.33334F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(459, 198);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // ultraListViewFavorites
            // 
            this.ultraListViewFavorites.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraListViewFavorites.ItemSettings.HideSelection = false;
            this.ultraListViewFavorites.Location = new System.Drawing.Point(88, 3);
            this.ultraListViewFavorites.MainColumn.AutoSizeMode = Infragistics.Win.UltraWinListView.ColumnAutoSizeMode.AllItems;
            this.ultraListViewFavorites.MainColumn.DataType = typeof(string);
            this.ultraListViewFavorites.MainColumn.Width = 250;
            this.ultraListViewFavorites.Name = "ultraListViewFavorites";
            this.tableLayoutPanel2.SetRowSpan(this.ultraListViewFavorites, 2);
            this.ultraListViewFavorites.Size = new System.Drawing.Size(368, 192);
            this.ultraListViewFavorites.TabIndex = 2;
            this.ultraListViewFavorites.Text = "Manage my favorites";
            this.ultraListViewFavorites.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
            this.ultraListViewFavorites.ViewSettingsDetails.AllowColumnMoving = false;
            this.ultraListViewFavorites.ViewSettingsDetails.AllowColumnSizing = false;
            this.ultraListViewFavorites.ViewSettingsDetails.AllowColumnSorting = false;
            this.ultraListViewFavorites.ViewSettingsDetails.AutoFitColumns = Infragistics.Win.UltraWinListView.AutoFitColumns.ResizeAllColumns;
            this.ultraListViewFavorites.ViewSettingsDetails.ColumnAutoSizeMode = Infragistics.Win.UltraWinListView.ColumnAutoSizeMode.AllItems;
            this.ultraListViewFavorites.ViewSettingsDetails.FullRowSelect = true;
            this.ultraListViewFavorites.ViewSettingsDetails.ImageSize = new System.Drawing.Size(0, 0);
            this.ultraListViewFavorites.ViewSettingsList.ImageSize = new System.Drawing.Size(0, 0);
            this.ultraListViewFavorites.ViewSettingsList.MultiColumn = false;
            this.ultraListViewFavorites.ItemSelectionChanged += new Infragistics.Win.UltraWinListView.ItemSelectionChangedEventHandler(this.ultraListViewFavorites_ItemSelectionChanged);
            this.ultraListViewFavorites.ItemExitedEditMode += new Infragistics.Win.UltraWinListView.ItemExitedEditModeEventHandler(this.ultraListViewFavorites_ItemExitedEditMode);
            // 
            // ultraButtonRename
            // 
            this.ultraButtonRename.Location = new System.Drawing.Point(3, 3);
            this.ultraButtonRename.Name = "ultraButtonRename";
            this.ultraButtonRename.Size = new System.Drawing.Size(75, 25);
            this.ultraButtonRename.TabIndex = 0;
            this.ultraButtonRename.Text = "Rename";
            this.ultraButtonRename.Click += new System.EventHandler(this.ultraButtonRename_Click);
            // 
            // ultraButtonDelete
            // 
            this.ultraButtonDelete.Location = new System.Drawing.Point(3, 36);
            this.ultraButtonDelete.Name = "ultraButtonDelete";
            this.ultraButtonDelete.Size = new System.Drawing.Size(75, 25);
            this.ultraButtonDelete.TabIndex = 1;
            this.ultraButtonDelete.Text = "Delete";
            this.ultraButtonDelete.Click += new System.EventHandler(this.ultraButtonDelete_Click);
            // 
            // ultraDataSource4
            // 
            this.ultraDataSource4.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2,
            ultraDataColumn3,
            ultraDataColumn4,
            ultraDataColumn5});
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // ManagerFavoritesView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraGroupBoxExpend);
            this.Name = "ManagerFavoritesView";
            this.Size = new System.Drawing.Size(475, 521);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxExpend)).EndInit();
            this.ultraGroupBoxExpend.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxExternal)).EndInit();
            this.ultraGroupBoxExternal.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridExternal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBoxInternal)).EndInit();
            this.ultraGroupBoxInternal.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraListViewFavorites)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxExpend;
        private Infragistics.Win.Misc.UltraButton ultraButtonClose;
        private Infragistics.Win.Misc.UltraButton ultraButtonRename;
        private Infragistics.Win.UltraWinListView.UltraListView ultraListViewFavorites;
        private Infragistics.Win.Misc.UltraButton ultraButtonDeleteForExternal;
        private Infragistics.Win.Misc.UltraButton ultraButtonAdd;
        private Infragistics.Win.Misc.UltraButton ultraButtonEditURL;
        private Infragistics.Win.Misc.UltraButton ultraButtonRenameForExternal;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxInternal;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBoxExternal;
        private Infragistics.Win.UltraWinGrid.UltraGrid ultraGridExternal;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource4;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private Infragistics.Win.Misc.UltraButton ultraButtonDelete;


    }
}
