/*
 * Lets the user manage a favourites menu held in the ToolsCollection passed as view data,
 * splitting it into application favourites, whose keys lack the "[web]" prefix and are listed in
 * the list view, and web favourites, whose URL is the key minus that prefix and which are edited
 * as rows of a DataTable bound to the grid. Renames and deletes in the list view are written to
 * the collection at once through ChangeOrRemoveTools. Grid edits only change the table until the
 * view's Closed event, when the table's pending changes are replayed onto the collection and new
 * web tools are created through the presenter. A changed tool is reinserted by caption: GetIndex
 * places application tools before the first web tool, GetExternalIndex places web tools among the
 * web tools, and both count the two fixed menu entries as slots. ProcessParameter must supply the
 * collection before OnLoad builds the list and the table.
 */
namespace SolneVik.Infrastructure.Layout
{
    #region Using Directive

    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;
    using SolneVik.Framework.Common.Client;
    using SolneVik.Infrastructure.Interface;
    using SolneVik.Infrastructure.Interface.BusinessEntities;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinListView;
    using Infragistics.Win.UltraWinToolbars;
    using Microsoft.Practices.ObjectBuilder;

    #endregion

    /// <summary>
    /// ManageFavoritesView
    /// </summary>
    [Microsoft.Practices.CompositeUI.SmartParts.SmartPart]
    public partial class ManagerFavoritesView : BaseView, IManagerFavoritesView
    {
        #region private field

        /// <summary>
        /// ManagerFavoritesViewPresenter
        /// </summary>
        private ManagerFavoritesViewPresenter _presenter = null;

        /// <summary>
        /// Holds the keys of the two fixed menu entries, which are skipped when listing and counted
        /// as slots when finding an insert index, the column names shared by the table and the
        /// grid, and the key prefix that marks a web favourite.
        /// </summary>
        private class KeyNameConsts
        {
            public const string AddFavourite = "Add favourites";
            public const string ManageFavourite = "Managefavourites";
            public const string Name = "Name";
            public const string Url = "URL";
            public const string Web = "[web]";
        }

        /// <summary>
        /// components
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// One listed application favourite: Caption is the menu text with every '&amp;' removed,
        /// and Location is the zero-based word index where the '&amp;' belongs, so
        /// GetResolvedCaption can rebuild the menu caption after a rename.
        /// </summary>
        internal class FavMenuItem
        {
            private int _location;
            private string _caption;
            private bool _isDeleted;

            public FavMenuItem(string caption)
            {
                // Example: "Open &Sales Report" gives Location 1 and Caption "Open Sales
                // Report".
                this.ResolveLocationAndCaption(caption);
            }

            /// <summary>
            /// resolve caption
            /// </summary>
            /// <param name="caption">caption</param>
            private void ResolveLocationAndCaption(string caption)
            {
                // An '&' at the very start marks the first word. A caption with no '&' at all also
                // ends with Location 0, because the loop below never assigns it and the field
                // starts at 0.
                if (caption.IndexOf("&") == 0)
                {
                    this.Location = 0;
                }
                else
                {
                    // Runs of spaces count as one separator, so word indexes match the split in
                    // GetResolvedCaption.
                    string[] captions = caption.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);

                    int index = 0;
                    foreach (string c in captions)
                    {
                        // The first word containing '&' wins, even when the '&' is inside the
                        // word: "Re&port Daily" gives Location 0, and the rebuilt caption becomes
                        // "&Report Daily".
                        if (c.IndexOf("&") > -1)
                        {
                            this.Location = index;
                            break;
                        }

                        ++index;
                    }
                }

                // The plain caption is what the list view shows, and ChangeOrRemoveTools compares
                // the edited item text against it.
                this.Caption = caption.Replace("&", string.Empty);
            }

            /// <summary>
            /// restore caption
            /// </summary>
            /// <param name="caption"></param>
            public FavMenuItem(int location, string caption)
            {
                // Unlike the other constructor, this one takes location and caption as given and
                // parses neither.
                this.Location = location;
                this.Caption = caption;
            }

            public int Location
            {
                get { return this._location; }
                set { this._location = value; }
            }

            /// <summary>
            /// get caption
            /// </summary>
            public string Caption
            {
                get
                {
                    return this._caption;
                }
                set
                {
                    this._caption = value;
                }
            }

            /// <summary>
            /// get Resolved Caption
            /// </summary>
            /// <returns></returns>
            public string GetResolvedCaption()
            {
                // Splitting on spaces collapses runs of spaces and drops leading and trailing
                // ones. If Location is past the last word, no '&' is added. Example: Caption
                // "Daily Sales Report" with Location 1 gives "Daily &Sales Report".
                string[] captions = this.Caption.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
                StringBuilder sb = new StringBuilder();
                int index = 0;
                foreach (string c in captions)
                {
                    if (index - this.Location == 0)
                    {
                        sb.Append(string.Format("&{0} ", c));
                    }
                    else
                    {
                        sb.Append(string.Format("{0} ", c));
                    }

                    ++index;
                }

                // Each word is followed by a space, so trimming removes only the last one. An
                // empty caption gives an empty string.
                return sb.ToString().TrimEnd(new char[] { ' ' });
            }

            /// <summary>
            /// Set by the list-view Delete handler just before the entry is taken out of the
            /// dictionary.
            /// </summary>
            public bool IsDeleted
            {
                get { return this._isDeleted; }
                set { this._isDeleted = value; }
            }
        }

        /// <summary>
        /// The ToolsCollection from the view parameter. It is the same object reference, so every
        /// Remove and Insert here changes that collection. It is null until ProcessParameter runs,
        /// or when the data is not a ToolsCollection.
        /// </summary>
        private ToolsCollection _favMenus = null;

        /// <summary>
        /// favourite menu items by tool key
        /// </summary>
        private Dictionary<string, FavMenuItem> _keysLocationList = null;
        #endregion

        #region Constructed function

        /// <summary>
        /// The ManagerFavoritesView'constructed function
        /// </summary>
        public ManagerFavoritesView()
        {
            this.InitializeComponent();
        }

        #endregion

        #region Override method
        /// <summary>
        /// The ManagerFavoritesView'ProcessParameter Method
        /// </summary>
        /// <param name="parameter">ViewParameter</param>
        public override void ProcessParameter(ViewParameter parameter)
        {
            // The "as" cast yields null for any other data type, and InitMenuListView then returns
            // without filling anything.
            this._favMenus = parameter.Data as ToolsCollection;
            AppTitle = new AppTitleData("Manage my favourites", "SS-MM-003");
            base.ProcessParameter(parameter);
        }

        /// <summary>
        /// init menu listview
        /// </summary>
        private void InitMenuListView()
        {
            // With no collection, the grid is never bound, so the Closed handler finds no
            // DataSource and saves nothing.
            if (this._favMenus == null)
            {
                return;
            }

            this.ultraListViewFavorites.Items.Clear();
            // The dictionary is rebuilt on each call. Its keys are the tool keys, which are also
            // the list-view item keys; the handlers rely on this to map an item back to its
            // FavMenuItem and tool.
            this._keysLocationList = new Dictionary<string, FavMenuItem>();
            DataTable table = new DataTable("table");
            table.Columns.Add(KeyNameConsts.Name);
            table.Columns.Add(KeyNameConsts.Url);
            foreach (ToolBase tool in this._favMenus)
            {
                if (tool.Key.Equals(KeyNameConsts.AddFavourite))
                {
                    continue;
                }
                else if (tool.Key.Equals(KeyNameConsts.ManageFavourite))
                {
                    continue;
                }
                else
                {
                    if (!tool.Key.StartsWith(KeyNameConsts.Web))
                    {
                        // A key already seen is removed from the collection through its key
                        // indexer and is not listed a second time.
                        if (this._keysLocationList.ContainsKey(tool.Key))
                        {
                            this._favMenus.Remove(this._favMenus[tool.Key]);
                        }
                        else
                        {
                            FavMenuItem item = new FavMenuItem(tool.InstanceProps.Caption);

                            this._keysLocationList.Add(tool.Key, item);
                            // The item key is the tool key and its text is the caption with '&'
                            // stripped.
                            this.ultraListViewFavorites.Items.Add(tool.Key, item.Caption);
                        }
                    }
                    else
                    {
                        DataRow dr = table.NewRow();
                        dr[KeyNameConsts.Name] = tool.InstanceProps.Caption;
                        // Replace removes every "[web]" in the key, not only the prefix. For
                        // example, the key "[web]abc" gives the URL "abc".
                        dr[KeyNameConsts.Url] = tool.Key.Replace(KeyNameConsts.Web, string.Empty);

                        table.Rows.Add(dr);
                    }
                }
            }

            // Marking the loaded rows Unchanged means GetChanges in the Closed handler returns
            // only the rows the user added, edited or deleted.
            table.AcceptChanges();

            this.BindForm(table);

            // Loaded cells are set to ActivateOnly, so they can be focused but not edited until
            // Rename or Edit URL unlocks a cell of the active row. Rows added later keep the
            // grid's default activation.
            if (this.ultraGridExternal.Rows.Count > 0)
            {
                this.ultraButtonDeleteForExternal.Enabled = true;

                for (int i = 0; i <= this.ultraGridExternal.Rows.Count - 1; i++)
                {
                    this.ultraGridExternal.Rows[i].Cells[KeyNameConsts.Name].Activation = Activation.ActivateOnly;
                    this.ultraGridExternal.Rows[i].Cells[KeyNameConsts.Url].Activation = Activation.ActivateOnly;
                }
            }
        }
        #endregion

        #region Event method

        /// <summary>
        /// Occurs when[before the form is first displayed.]
        /// </summary>
        /// <param name="e">Event data</param>
        protected override void OnLoad(EventArgs e)
        {
            try
            {
                // The presenter must already be set through the Presenter property; OnViewReady
                // runs before the base load and before the list and grid are filled.
                this._presenter.OnViewReady();

                base.OnLoad(e);

                this.InitMenuListView();

                // Grid changes reach the collection only through this handler, that is, only when
                // the view closes.
                this.Closed += this.ManagerFavoritesView_Closed;

                // Runs after filling, so the Delete button matches the starting selection and the
                // active item, if any, becomes the single selected item.
                this.DetermineDeleteButtonDisabled();
                this.SelectedOneItem();
            }
            catch (Exception ex)
            {
                // When Handle returns true, the bare throw rethrows with the original stack trace;
                // otherwise the exception stops here. Every handler below uses the same pattern.
                if (ExceptionManager.Handle(ex))
                {
                    throw;
                }
            }
        }

        private void ManagerFavoritesView_Closed(object sender, EventArgs e)
        {
            bool hasError = false;
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // No bound table means the view was never filled, so there is nothing to write
                // back.
                DataTable dt = this.ultraGridExternal.DataSource as DataTable;
                if (dt == null)
                {
                    return;
                }

                // GetChanges returns null when no row changed since AcceptChanges.
                DataTable newData = dt.GetChanges();
                if (newData == null)
                {
                    return;
                }

                string name, url, fullUrl;
                foreach (DataRow dr in newData.Rows)
                {
                    try
                    {
                        ToolBase tool = null;
                        // Rows still carrying a column error from ValidateCell, such as an empty
                        // or duplicate URL, are not written to the collection.
                        if (dr.HasErrors)
                        {
                            continue;
                        }

                        switch (dr.RowState)
                        {
                            // An empty name falls back to the URL: a name of "" with the URL "abc"
                            // adds the tool "[web]abc" with the caption "abc".
                            case DataRowState.Added:
                                {
                                    name = dr[KeyNameConsts.Name].ToString();
                                    url = dr[KeyNameConsts.Url].ToString();

                                    if (name.Equals(string.Empty))
                                    {
                                        name = url;
                                    }

                                    this.AddExternal(KeyNameConsts.Web + url, name);
                                }

                                break;
                            case DataRowState.Deleted:
                                // A deleted row allows only its Original version to be read. A row
                                // that was added and then deleted in the same session is dropped
                                // from the table by Delete, so it never appears here.
                                url = dr[KeyNameConsts.Url, DataRowVersion.Original].ToString();
                                fullUrl = KeyNameConsts.Web + url;

                                tool = this.FindFavorite(fullUrl);
                                if (tool != null)
                                {
                                    this._favMenus.Remove(tool);
                                }

                                break;
                            case DataRowState.Modified:
                                name = dr[KeyNameConsts.Name].ToString();
                                url = dr[KeyNameConsts.Url].ToString();

                                if (name.Equals(string.Empty))
                                {
                                    name = url;
                                }

                                // The tool is looked up by the original URL, because its key still
                                // holds the old URL.
                                fullUrl = KeyNameConsts.Web + dr[KeyNameConsts.Url, DataRowVersion.Original].ToString();

                                tool = this.FindFavorite(fullUrl);
                                if (tool == null)
                                {
                                    continue;
                                }

                                // Both comparisons ignore case, so edits that differ from the
                                // originals only in letter case are not written back. When only
                                // the name changed, the caption is updated in place. The tool is
                                // removed before GetExternalIndex runs, so it does not count
                                // itself.
                                if (!name.Equals(dr[KeyNameConsts.Name, DataRowVersion.Original].ToString(), StringComparison.InvariantCultureIgnoreCase)
                                    && url.Equals(dr[KeyNameConsts.Url, DataRowVersion.Original].ToString(), StringComparison.InvariantCultureIgnoreCase))
                                {
                                    tool.InstanceProps.Caption = name;

                                    this._favMenus.Remove(tool);
                                    int index = this.GetExternalIndex(name);
                                    this._favMenus.Insert(index, tool);
                                }
                                else if (!url.Equals(dr[KeyNameConsts.Url, DataRowVersion.Original].ToString(), StringComparison.InvariantCultureIgnoreCase))
                                {
                                    // The key carries the URL, so a changed URL replaces the tool:
                                    // the old tool is dropped and a new one is added with the new
                                    // key and the current name.
                                    this._favMenus.Remove(tool);

                                    this.AddExternal(KeyNameConsts.Web + url, name);
                                }

                                break;
                        }
                    }
                    catch (Exception ex)
                    {
                        // The catch is per row, so one failing row does not stop the rest. A
                        // single message box follows once the cursor is restored.
                        hasError = true;

                        ExceptionManager.HandleWithLogOnly(ex);
                    }
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }

            if (hasError)
            {
                MessageBox.Show("Encounter error. Please check the detail in the error log.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private ToolBase FindFavorite(string key)
        {
            // Exact, case-sensitive key match; returns null when no tool has that key.
            return this._favMenus.Cast<ToolBase>().Where(x => x.Key == key).FirstOrDefault();
        }

        /// <summary>
        /// ultraButtonRename_Click
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void ultraButtonRename_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // Narrows the selection to the active item, so only that item enters edit mode.
                this.SelectedOneItem();
                if (this.ultraListViewFavorites.ActiveItem != null)
                {
                    // Editing is enabled only for this edit; ItemExitedEditMode turns it off
                    // again.
                    this.ultraListViewFavorites.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.True;
                    this.ultraListViewFavorites.ActiveItem.BeginEdit();
                }
            }
            catch (Exception ex)
            {
                if (ExceptionManager.Handle(ex))
                {
                    throw;
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Determine Delete Button Disabled
        /// </summary>
        private void DetermineDeleteButtonDisabled()
        {
            if (this.ultraListViewFavorites.SelectedItems == null)
            {
                return;
            }

            // Delete stays enabled only while at least one list item is selected.
            if (this.ultraListViewFavorites.SelectedItems.Count > 0)
            {
                this.ultraButtonDelete.Enabled = true;
            }
            else
            {
                this.ultraButtonDelete.Enabled = false;
            }
        }

        /// <summary>
        /// selected one item
        /// </summary>
        private void SelectedOneItem()
        {
            // Clearing and then adding the active item leaves at most one item selected and moves
            // focus to the list view.
            this.ultraListViewFavorites.SelectedItems.Clear();

            this.ultraListViewFavorites.Focus();

            if (this.ultraListViewFavorites.ActiveItem != null)
            {
                this.ultraListViewFavorites.SelectedItems.Add(this.ultraListViewFavorites.ActiveItem);
            }
        }

        /// <summary>
        ///  ultraButtonDelete_Click
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void ultraButtonDelete_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                List<UltraListViewItem> collection = new List<UltraListViewItem>();

                foreach (UltraListViewItem item in this.ultraListViewFavorites.SelectedItems)
                {
                    // The selection is copied first, so removing items from the list view does not
                    // change the collection being looped over. The clones are used only for their
                    // Key.
                    collection.Add(item.Clone());
                }

                foreach (UltraListViewItem item in collection)
                {
                    // A key missing from the dictionary throws KeyNotFoundException, which goes to
                    // the handler below.
                    FavMenuItem fav = this._keysLocationList[item.Key];
                    fav.IsDeleted = true;

                    // The tool and the dictionary entry are removed first. The clone is not in
                    // Items, so the real item is then found by key.
                    this.ChangeOrRemoveTools(item, true);

                    int index = this.ultraListViewFavorites.Items.IndexOf(item.Key);

                    if (index > -1)
                    {
                        this.ultraListViewFavorites.Items.RemoveAt(index);
                    }
                }

                this.DetermineDeleteButtonDisabled();
            }
            catch (Exception ex)
            {
                if (ExceptionManager.Handle(ex))
                {
                    throw;
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// ultraButtonClose_Click
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void ultraButtonClose_Click(object sender, EventArgs e)
        {
            // Closing goes through the presenter; the Closed handler then writes the grid changes
            // back.
            this._presenter.OnCloseView();
        }

        private void ultraListViewFavorites_ItemExitedEditMode(object sender, ItemExitedEditModeEventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                if (this.ultraListViewFavorites.ActiveItem != null)
                {
                    // ChangeOrRemoveTools then compares the item's text with the stored caption to
                    // decide whether a rename happened.
                    this.ultraListViewFavorites.ActiveItem.EndEdit(false);
                    this.ChangeOrRemoveTools(this.ultraListViewFavorites.ActiveItem, false);
                }

                // Edit mode is switched off again, so items can be edited only through the Rename
                // button.
                this.ultraListViewFavorites.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            }
            catch (Exception ex)
            {
                if (ExceptionManager.Handle(ex))
                {
                    throw;
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Deleting removes the tool through the key indexer and drops the dictionary entry.
        /// Renaming does nothing if the text equals the stored caption (case-sensitive) or no tool
        /// has the key. Otherwise it stores the new plain caption, gives the tool the caption with
        /// '&amp;' restored, and moves the tool to its sorted place.
        /// </summary>
        private void ChangeOrRemoveTools(UltraListViewItem item, bool isDeleted)
        {
            if (isDeleted)
            {
                this._favMenus.Remove(this._favMenus[item.Key]);
                this._keysLocationList.Remove(item.Key);
            }
            else
            {
                FavMenuItem fav = this._keysLocationList[item.Key];
                if (fav.Caption.Equals(item.Text))
                {
                    return;
                }

                ToolBase tool = this.FindFavorite(item.Key);
                if (tool == null)
                {
                    return;
                }

                fav.Caption = item.Text;
                // With Location 1, the new text "Daily Sales" becomes the tool caption "Daily
                // &Sales".
                tool.InstanceProps.Caption = fav.GetResolvedCaption();

                // The tool is removed before GetIndex runs, so its old position is not counted.
                this._favMenus.Remove(tool);

                int index = this.GetIndex(fav.GetResolvedCaption());
                this._favMenus.Insert(index, tool);
            }
        }

        /// <summary>
        /// Returns the insert position for an application tool. Fixed entries count as slots,
        /// application tools with smaller captions push the index on, and the first larger-or-equal
        /// application caption or the first web tool ends the walk. Example: Add, Manage,
        /// "&amp;Alpha", "&amp;Gamma", a web tool; the name "&amp;Beta" gives 3.
        /// </summary>
        private int GetIndex(string name)
        {
            int index = 0;
            foreach (ToolBase tool in this._favMenus)
            {
                if (tool.Key.Equals(KeyNameConsts.AddFavourite))
                {
                    index = index + 1;
                    continue;
                }
                else if (tool.Key.Equals(KeyNameConsts.ManageFavourite))
                {
                    index = index + 1;
                    continue;
                }
                else
                {
                    if (!tool.Key.StartsWith(KeyNameConsts.Web))
                    {
                        // CompareTo is culture-sensitive, and both sides still contain their '&'
                        // markers.
                        if (tool.InstanceProps.Caption.CompareTo(name) >= 0)
                        {
                            return index;
                        }
                        else
                        {
                            index = index + 1;
                        }
                    }
                    else
                    {
                        // The first web tool ends the search, so the tool goes just before it.
                        return index;
                    }
                }
            }

            // With no web tool and no larger caption, the index equals the count, and Insert
            // appends at the end.
            return index;
        }

        private void ultraListViewFavorites_ItemSelectionChanged(object sender, ItemSelectionChangedEventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                this.DetermineDeleteButtonDisabled();
            }
            catch (Exception ex)
            {
                if (ExceptionManager.Handle(ex))
                {
                    throw;
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void ultraButtonRenameForExternal_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                if (this.ultraGridExternal.ActiveRow == null)
                {
                    return;
                }

                // Only the Name cell of the active row is unlocked, and it stays editable
                // afterwards. The grid's click action then puts the cell into edit mode.
                this.ultraGridExternal.ActiveRow.Cells[KeyNameConsts.Name].Activation = Activation.AllowEdit;
            }
            catch (Exception ex)
            {
                if (ExceptionManager.Handle(ex))
                {
                    throw;
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void ultraButtonEditURL_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                if (this.ultraGridExternal.ActiveRow == null)
                {
                    return;
                }

                this.ultraGridExternal.ActiveRow.Cells[KeyNameConsts.Url].Activation = Activation.AllowEdit;
            }
            catch (Exception ex)
            {
                if (ExceptionManager.Handle(ex))
                {
                    throw;
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void ultraButtonAdd_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // Removes any message left over from earlier validation.
                errorProvider1.Clear();

                DataTable dt = this.ultraGridExternal.DataSource as DataTable;
                // The new row is in the Added state with empty Name and URL. The Closed handler
                // turns it into a new tool unless validation left an error on it.
                DataRow dr = dt.NewRow();
                dt.Rows.Add(dr);

                this.ultraGridExternal.Refresh();
            }
            catch (Exception ex)
            {
                if (ExceptionManager.Handle(ex))
                {
                    throw;
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void ultraButtonDeleteForExternal_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // Delete on a loaded row marks it Deleted, and the Closed handler then removes its
                // tool. A row added in this session is removed from the table outright.
                DataRow dr = this.ExtractDataRow(this.ultraGridExternal.ActiveRow);

                if (null == dr)
                {
                    return;
                }

                // remember removing this row from datatable
                dr.Delete();
                this.DeleteButtonDisabled();
                // After the last row goes, the Delete button is turned off whatever the active-row
                // check above decided.
                if (this.ultraGridExternal.Rows.Count == 0)
                {
                    this.ultraButtonDeleteForExternal.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                if (ExceptionManager.Handle(ex))
                {
                    throw;
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Maps a grid row to the DataRow behind it. Returns null for a null row or when the row's
        /// list object is not a DataRowView.
        /// </summary>
        private DataRow ExtractDataRow(UltraGridRow gridRow)
        {
            if (null == gridRow)
            {
                return null;
            }

            DataRowView rowView = gridRow.ListObject as DataRowView;

            if (null == rowView)
            {
                return null;
            }

            return rowView.Row;
        }

        public void BindForm(DataTable table)
        {
            // The empty data member binds the table itself; its Name and URL columns match the
            // columns of the grid's band.
            this.ultraGridExternal.SetDataBinding(table, string.Empty);
        }

        /// <summary>
        /// Adds a web favourite through the presenter, then moves it to its sorted place among the
        /// web tools. The count is taken before the add. If the sorted index is at or past the end
        /// (count 5 and index 5, for example), the tool is left where the presenter put it.
        /// </summary>
        private void AddExternal(string key, string caption)
        {
            // The index is computed before the presenter adds the tool, so the new tool takes no
            // part in the walk.
            int index = this.GetExternalIndex(caption);

            int locationIndex = this._favMenus.Count;
            this._presenter.AddExternal(new string[] { key, caption });

            if (index >= locationIndex)
            {
                return;
            }

            // The presenter's new tool is found by key; if it was not added, nothing is moved.
            ToolBase tool = this.FindFavorite(key);
            if (tool == null)
            {
                return;
            }

            this._favMenus.Remove(tool);
            this._favMenus.Insert(index, tool);
        }

        /// <summary>
        /// Returns the insert position for a web tool. Fixed entries and application tools count as
        /// slots, and the first web tool with a larger-or-equal caption ends the walk. Example:
        /// Add, Manage, "&amp;Alpha", web "Bravo", web "Delta"; the name "Charlie" gives 4.
        /// </summary>
        private int GetExternalIndex(string name)
        {
            int index = 0;
            foreach (ToolBase tool in this._favMenus)
            {
                if (tool.Key.Equals(KeyNameConsts.AddFavourite))
                {
                    index = index + 1;
                    continue;
                }
                else if (tool.Key.Equals(KeyNameConsts.ManageFavourite))
                {
                    index = index + 1;
                    continue;
                }
                else
                {
                    if (!tool.Key.StartsWith(KeyNameConsts.Web))
                    {
                        // Application tools are counted but not compared, so web tools always land
                        // after all of them.
                        index = index + 1;
                    }
                    else
                    {
                        if (tool.InstanceProps.Caption.CompareTo(name) >= 0)
                        {
                            return index;
                        }
                        else
                        {
                            index = index + 1;
                        }
                    }
                }
            }

            // No web caption is larger, so the count is returned, which is past the end.
            return index;
        }

        private void ultraGridExternal_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            this.DeleteButtonDisabled();
        }

        /// <summary>
        /// The grid's Delete button is enabled exactly when the grid has an active row.
        /// </summary>
        private void DeleteButtonDisabled()
        {
            if (this.ultraGridExternal.ActiveRow == null)
            {
                this.ultraButtonDeleteForExternal.Enabled = false;
            }
            else
            {
                this.ultraButtonDeleteForExternal.Enabled = true;
            }
        }

        private void ultraGridExternal_AfterEnterEditMode(object sender, EventArgs e)
        {
            // Rechecked when editing starts, which covers rows that become active by being edited
            // rather than by a selection change.
            this.DeleteButtonDisabled();
        }

        private void ultraGridExternal_BeforeExitEditMode(object sender, BeforeExitEditModeEventArgs e)
        {
            // Get the current data row
            DataRow dr = this.ExtractDataRow(this.ultraGridExternal.ActiveRow);

            // Validate the changes
            if (null == dr)
            {
                return;
            }

            // The header caption serves as the column name, so this relies on the header captions
            // matching the table's column names.
            string col = this.ultraGridExternal.ActiveCell.Column.Header.Caption;

            // Setting Cancel keeps the cell in edit mode until its value is valid.
            e.Cancel = !this.ValidateCell(dr, col, this.ultraGridExternal.ActiveCell.Text);
        }

        /// <summary>
        /// Returns true when the column has no error once the checks have run. A null row counts as
        /// valid. Only the URL column is checked; any Name value passes, because its error is reset
        /// first.
        /// </summary>
        private bool ValidateCell(DataRow row, string column, string value)
        {
            if (null == row)
            {
                return true;
            }

            // reset the column error
            row.SetColumnError(column, "");
            if (column.Equals(KeyNameConsts.Url))
            {
                // warning:url not null
                string message = null;
                if (string.IsNullOrEmpty(value))
                {
                    message = string.Format("{0} is mandatory.", column);

                    row.SetColumnError(column, message);
                    this.errorProvider1.SetError(this.ultraGridExternal, message);
                }
                else
                {
                    this.errorProvider1.Clear();
                }

                // warning:url not repeat
                if (!row[KeyNameConsts.Url].ToString().Equals(value))
                {
                    DataTable dt = row.Table;
                    if (null != dt)
                    {
                        DataRow[] rs = dt.Select("URL='" + value.Replace("'", "''") + "'");

                        if (rs.Length > 0)
                        {
                            message = "URL already exists.";

                            row.SetColumnError(KeyNameConsts.Url, message);
                            this.errorProvider1.SetError(this.ultraGridExternal, message);
                        }
                        else if (message == null)
                        {
                            this.errorProvider1.Clear();
                        }
                    }
                }
            }
            else
            {
                this.errorProvider1.Clear();
            }

            // A URL that is empty or already used leaves an error, which makes the caller cancel
            // the exit.
            return string.IsNullOrEmpty(row.GetColumnError(column));
        }
        #endregion

        #region Property

        /// <summary>
        /// The ManagerFavoritesViewPresenter Property
        /// </summary>
        [CreateNew]
        public ManagerFavoritesViewPresenter Presenter
        {
            // The CreateNew attribute has ObjectBuilder supply a new presenter. The setter links
            // it back to this view, and Dispose later disposes it.
            set
            {
                this._presenter = value;
                this._presenter.View = this;
            }
        }
        #endregion
    }
}
