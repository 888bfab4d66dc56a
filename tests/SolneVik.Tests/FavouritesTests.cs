/*
 * Tests the My favourites menu: loading saved entries, opening them, adding the current view, and
 * the manage dialog. Each test starts from the same saved list. StartWithFavourites writes the
 * FavorMenu field for user "tester" on the server and restarts the shell so that the new shell
 * reads it. Menu turns the drop-down into its item texts, with "-" for each separator, for the
 * assertions to compare.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinToolbars;
using SolneVik.Infrastructure.Interface.Services;
using SolneVik.Infrastructure.Layout;
using Stubs.Server;
using Xunit;

namespace SolneVik.Tests
{
    public class FavouritesTests
    {
        /// <summary>
        /// Each line is either key;key;caption for a command or [web]address;;caption for a web
        /// page. The expected menu shows the commands Alpha then Gamma, a separator, then the web
        /// entries B site then A site, in the order saved.
        /// </summary>
        private const string Saved = "SS-Alpha;SS-Alpha;Alpha report\n[web]http://b.example/;;B site\nSS-Gamma;SS-Gamma;Gamma report\n[web]http://a.example/;;A site\n";
        private static readonly string NotSupported = "The current view does not support the function of My favourites.";

        private static TestShell StartWithFavourites()
        {
            TestShell.PrepareData("admin");
            // This is written after PrepareData and before Restart, so the restarted shell reads
            // the list above.
            ApplicationServer.Current.SetUserField("tester", "FavorMenu", Saved);
            return TestShell.Restart();
        }

        private static string[] Menu(TestShell shell)
        {
            return ((ToolStripDropDownItem)shell.Item("View", "My favourites")).DropDownItems.Cast<ToolStripItem>()
                .Select(item => item is ToolStripSeparator ? "-" : item.Text).ToArray();
        }

        [Fact]
        public void SavedFavouritesComeBackWithWebOnesGroupedAtTheEnd()
        {
            using (TestShell shell = StartWithFavourites())
            {
                string[] saved = new[] { "&Add to my favourites", "&Manage my favourites", "-", "Alpha report", "Gamma report", "-", "B site", "A site" };
                Assert.Equal(saved, Menu(shell));
                // Resetting the toolbar customisation must leave the favourites as they were.
                shell.Click("View", "Reset customisation", "Toolbar");
                Assert.Equal(saved, Menu(shell));
                // Each favourite item's Tag is a toolbar tool whose instance tag holds the entry's
                // key, "SS-Alpha" here.
                ToolBase alpha = (ToolBase)shell.Item("View", "My favourites", "Alpha report").Tag;
                Assert.Equal("SS-Alpha", alpha.InstanceProps.Tag);
            }
        }

        [Fact]
        public void OpeningAFavouriteOpensItsAddressOrRunsItsCommandWhenTheRoleMay()
        {
            using (TestShell shell = StartWithFavourites())
            {
                // A web entry starts IExplore.exe with its address, which ProgramsStarted reports
                // as a single command line.
                shell.Click("View", "My favourites", "A site");
                Assert.Equal(new[] { "IExplore.exe http://a.example/" }, shell.ProgramsStarted());

                int runs = 0;
                // This counts runs of the root command named by the entry's key, so the click must
                // run "SS-Alpha" exactly once without a message.
                shell.RootWorkItem.Commands["SS-Alpha"].ExecuteAction += delegate { runs++; };
                shell.Click("View", "My favourites", "Alpha report");
                Assert.Equal(1, runs);
                Assert.Empty(shell.Messages);

                // Once a RegisterCommands list naming only SS-Gamma is in the root work item, the
                // same click is refused with the role message instead of running the command.
                shell.RootWorkItem.Items.Add(new List<string> { "SS-Gamma" }, "RegisterCommands");
                shell.Click("View", "My favourites", "Alpha report");
                Assert.Equal(new[] { "The current role(s) do not access the function." }, shell.Messages);
            }
        }

        [Fact]
        public void AddingAFavouriteTakesTheKeyedViewInCaptionOrderAndRefusesOthers()
        {
            using (TestShell shell = StartWithFavourites())
            {
                // Each of these three tries is refused with the same message: with no view open,
                // with Change profile open, and with the SS-Update keyed view open.
                shell.Click("View", "My favourites", "Add to my favourites");
                shell.Click("My profile", "Change profile");
                shell.Click("View", "My favourites", "Add to my favourites");
                shell.ShowView<KeyedView>("v-update", "SS-Update", "Update report", "SS-UR-003");
                shell.Click("View", "My favourites", "Add to my favourites");
                Assert.Equal(new[] { NotSupported, NotSupported, NotSupported }, shell.Messages);

                // The Delta view is accepted. It lands between Alpha and Gamma by caption, and it
                // is saved through the customisation service.
                shell.ShowView<KeyedView>("v-delta", "SS-Delta", "Delta report", "SS-DR-001");
                shell.Click("View", "My favourites", "Add to my favourites");
                Assert.Equal(new[] { "&Add to my favourites", "&Manage my favourites", "-", "Alpha report", "Delta report", "Gamma report", "-", "B site", "A site" }, Menu(shell));
                Assert.Contains("SS-Delta;SS-Delta;Delta report", shell.RootWorkItem.Services.Get<ICustomizationService>().GetFavorMenu());
            }
        }

        /// <summary>Edits a grid cell as a user does; false when the grid keeps the cell in edit mode.</summary>
        private static bool Edit(UltraGrid grid, int row, string column, string text)
        {
            // UltraGrid is used here as a DataGridView, so the edit drives the base grid's own
            // edit API.
            DataGridView baseGrid = grid;
            baseGrid.CurrentCell = baseGrid.Rows[row].Cells[column];
            baseGrid.BeginEdit(true);
            baseGrid.EditingControl.Text = text;
            // EndEdit gives false when validation keeps the cell in edit mode. CancelEdit then
            // restores the old value so the second EndEdit can leave edit mode, and the grid stays
            // ready for the next edit.
            bool ended = baseGrid.EndEdit();
            if (!ended) baseGrid.CancelEdit();
            baseGrid.EndEdit();
            return ended;
        }

        [Fact]
        public void ManagingFavouritesRenamesDeletesAddsAndValidatesThenSaves()
        {
            using (TestShell shell = StartWithFavourites())
            {
                string urlError = null, duplicateError = null;
                // The manage dialog is modal, so the work runs in OnDialog while it is shown. The
                // error texts are kept in locals and asserted after the click returns.
                shell.OnDialog = form =>
                {
                    ManagerFavoritesView view = form.Controls.OfType<ManagerFavoritesView>().Single();
                    UltraListView list = TestShell.Private<UltraListView>(view, "ultraListViewFavorites");
                    ListView baseList = list;
                    // Only the command entries are listed here; the web entries are in the grid.
                    Assert.Equal(new[] { "Alpha report", "Gamma report" }, baseList.Items.Cast<ListViewItem>().Select(i => i.Text));

                    // Gamma report, item 1, is renamed to Beta report, and then Alpha report, item
                    // 0, is selected and deleted.
                    baseList.FocusedItem = baseList.Items[1];
                    TestShell.Private<UltraButton>(view, "ultraButtonRename").PerformClick();
                    // The list's in-place editor is a TextBox child of the list, and
                    // EndEdit(false) commits the new text.
                    list.Controls.OfType<TextBox>().Single().Text = "Beta report";
                    list.ActiveItem.EndEdit(false);
                    baseList.SelectedItems.Clear();
                    baseList.FocusedItem = baseList.Items[0];
                    baseList.Items[0].Selected = true;
                    TestShell.Private<UltraButton>(view, "ultraButtonDelete").PerformClick();

                    UltraGrid grid = TestShell.Private<UltraGrid>(view, "ultraGridExternal");
                    ErrorProvider errors = TestShell.Private<ErrorProvider>(view, "errorProvider1");
                    ((DataGridView)grid).CurrentCell = ((DataGridView)grid).Rows[0].Cells["Name"];
                    TestShell.Private<UltraButton>(view, "ultraButtonRenameForExternal").PerformClick();
                    // The first web row, B site, becomes Bee site.
                    Assert.True(Edit(grid, 0, "Name", "Bee site"));
                    TestShell.Private<UltraButton>(view, "ultraButtonEditURL").PerformClick();
                    // An empty URL is refused as mandatory, A site's address is refused as a
                    // duplicate, and only a new address is accepted. The error provider's text is
                    // read after each refusal.
                    Assert.False(Edit(grid, 0, "URL", ""));
                    urlError = errors.GetError(grid);
                    Assert.False(Edit(grid, 0, "URL", "http://a.example/"));
                    duplicateError = errors.GetError(grid);
                    Assert.True(Edit(grid, 0, "URL", "http://bee.example/"));

                    // Add appends a third row, index 2, which is then given a name and a URL.
                    TestShell.Private<UltraButton>(view, "ultraButtonAdd").PerformClick();
                    Assert.True(Edit(grid, 2, "Name", "C site"));
                    Assert.True(Edit(grid, 2, "URL", "http://c.example/"));
                    ((DataGridView)grid).CurrentCell = ((DataGridView)grid).Rows[1].Cells["Name"];
                    TestShell.Private<UltraButton>(view, "ultraButtonDeleteForExternal").PerformClick();

                    TestShell.Private<UltraButton>(view, "ultraButtonClose").PerformClick();
                };
                shell.Click("View", "My favourites", "Manage my favourites");

                Assert.Equal("URL is mandatory.", urlError);
                Assert.Equal("URL already exists.", duplicateError);
                // The renamed caption is kept with the ampersand as typed, so the menu shows
                // "&Beta report" among its items.
                Assert.Equal(new[] { "&Add to my favourites", "&Manage my favourites", "-", "&Beta report", "-", "Bee site", "C site" }, Menu(shell));
                // Closing the shell writes the list back to the server. Carriage returns are
                // stripped before comparing, and the renamed entry keeps its key SS-Gamma.
                shell.Close();
                Assert.Equal("SS-Gamma;SS-Gamma;&Beta report\n[web]http://bee.example/;;Bee site\n[web]http://c.example/;;C site\n",
                    ApplicationServer.Current.GetUserField("tester", "FavorMenu").Replace("\r", ""));
            }
        }
    }
}
