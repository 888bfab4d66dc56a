/*
 * Tests the Change profile view against the user data held by the server: stored values loading
 * into the fields, edits being saved, and a fresh shell reading them back. It also tests Cancel,
 * and saving with the title cleared. Field looks a control up by name anywhere in the view's
 * control tree. Open clicks the menu and takes the active smart part of the main workspace.
 */
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using SolneVik.Infrastructure.Layout;
using Xunit;
using AppContext = SolneVik.Framework.Common.ApplicationContexts.AppContext;

namespace SolneVik.Tests
{
    public class ChangeProfileTests
    {
        /// <summary>
        /// Single throws when the name matches no control or more than one, so a renamed or
        /// duplicated control fails here rather than at an assertion.
        /// </summary>
        private static T Field<T>(Control view, string name) where T : Control
        {
            return (T)view.Controls.Find(name, true).Single();
        }

        private static ChangeProfile Open(TestShell shell)
        {
            shell.Click("My profile", "Change profile");
            // The cast works only if the menu click leaves the profile view as the active smart
            // part of MainWorkspace.
            return (ChangeProfile)shell.RootWorkItem.Workspaces["MainWorkspace"].ActiveSmartPart;
        }

        [Fact]
        public void SavedProfileIsStoredSetsTheOfficeAndComesBackAfterARestart()
        {
            using (TestShell shell = TestShell.Start())
            {
                ChangeProfile view = Open(shell);
                Assert.Equal("Mr", Field<UltraComboEditor>(view, "cb_title").Value);
                Assert.Equal("6123 4567", Field<UltraTextEditor>(view, "txt_telephoneno").Text);
                Assert.Equal("admin@example.com", Field<UltraTextEditor>(view, "txt_email").Text);
                Assert.True(Field<UltraCheckEditor>(view, "chkRN").Checked);
                UltraComboEditor office = Field<UltraComboEditor>(view, "ultraComboEditorCurrentOffice");
                Assert.Equal("North Branch", office.Text);

                Field<UltraComboEditor>(view, "cb_title").Value = "Dr";
                Field<UltraTextEditor>(view, "txt_telephoneno").Text = "6000 0001";
                Field<UltraTextEditor>(view, "txt_faxno").Text = "6000 0002";
                Field<UltraTextEditor>(view, "txt_mobileno").Text = "9000 0003";
                Field<UltraTextEditor>(view, "txt_pagerno").Text = "9000 0004";
                Field<UltraTextEditor>(view, "txt_email").Text = "new@example.com";
                Field<UltraCheckEditor>(view, "chkRN").Checked = false;
                // The office is picked by its display text, and FindStringExact gives the index of
                // "South Branch" in the combo.
                office.SelectedIndex = office.FindStringExact("South Branch");
                Field<UltraButton>(view, "saveButton").PerformClick();
                // Pumping lets queued messages run before the status message, the workspace and
                // the application context are checked.
                TestShell.Pump(50);

                Assert.Equal("Personal profile has been changed successfully.", shell.StatusMessage);
                // A successful save closes the view, leaving the main workspace empty. It also
                // switches the application context to the chosen office's name and id, "102" here.
                Assert.Empty(shell.RootWorkItem.Workspaces["MainWorkspace"].SmartParts);
                Assert.Equal("South Branch", AppContext.Current.Office);
                Assert.Equal("102", AppContext.Current.OfficeID);
            }
            // Restart opens a new shell over the saved data, so every field checked below must
            // come from storage and not from the first shell's memory.
            using (TestShell shell = TestShell.Restart())
            {
                ChangeProfile view = Open(shell);
                Assert.Equal("Dr", Field<UltraComboEditor>(view, "cb_title").Value);
                Assert.Equal("6000 0001", Field<UltraTextEditor>(view, "txt_telephoneno").Text);
                Assert.Equal("6000 0002", Field<UltraTextEditor>(view, "txt_faxno").Text);
                Assert.Equal("9000 0003", Field<UltraTextEditor>(view, "txt_mobileno").Text);
                Assert.Equal("9000 0004", Field<UltraTextEditor>(view, "txt_pagerno").Text);
                Assert.Equal("new@example.com", Field<UltraTextEditor>(view, "txt_email").Text);
                Assert.False(Field<UltraCheckEditor>(view, "chkRN").Checked);
                Assert.Equal("South Branch", Field<UltraComboEditor>(view, "ultraComboEditorCurrentOffice").Text);
                Assert.Equal("South Branch", AppContext.Current.Office);

                // Cancel closes the view as well, leaving the workspace empty.
                Field<UltraButton>(view, "cancelButton").PerformClick();
                Assert.Empty(shell.RootWorkItem.Workspaces["MainWorkspace"].SmartParts);

                view = Open(shell);
                // Saving with a null title is accepted: the view closes, and a reopened view shows
                // the title as null.
                Field<UltraComboEditor>(view, "cb_title").Value = null;
                Field<UltraButton>(view, "saveButton").PerformClick();
                TestShell.Pump(50);
                Assert.Empty(shell.RootWorkItem.Workspaces["MainWorkspace"].SmartParts);
                Assert.Null(Field<UltraComboEditor>(Open(shell), "cb_title").Value);
            }
        }
    }
}
