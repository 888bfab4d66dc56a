/*
 * Shows the signed-in user's profile (title, telephone, fax, mobile and pager numbers, email,
 * office) and an email-notification flag for editing, and leaves loading and saving to a
 * presenter. The presenter is injected through the Presenter setter, which also points it back at
 * this view, and OnLoad then tells it the view is ready. InitializeView fills the title and office
 * combos from lookup data. LoadCurrentProfile copies a ProfileInfo into the controls, and
 * GetCurrentProfile reads them back into a new one. Save asks the presenter to save, clears the
 * dirty flag and closes; Cancel only closes.
 */
using System;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Practices.CompositeUI.WinForms;
using Infragistics.Win;

using SolneVik.Infrastructure.Interface;
using SolneVik.Infrastructure.Interface.BusinessEntities;
using SolneVik.Framework.Common.Client;
using SolneVik.Framework.Common.ApplicationContexts;
using AppContext = SolneVik.Framework.Common.ApplicationContexts.AppContext;
using ZENDAVO.IConnect.CodeTable;
using SolneVik.Framework.Security.UserManagement.BusinessEntity;


namespace SolneVik.Infrastructure.Layout
{
    [SmartPart()]
    public partial class ChangeProfile : BaseView, IChangeProfile
    {
        #region Constructors

        public ChangeProfile()
        {
            InitializeComponent();
        }

        #endregion

        #region Overwrite Methods

        protected override void OnLoad(EventArgs e)
        {
            try
            {
                this.Enabled = true;
                // The Presenter setter must already have run, or this call fails on a null
                // presenter. Enabled is set first so a failed load can turn it off again in the
                // catch.
                _presenter.OnViewReady();

                base.OnLoad(e);
            }
            catch (Exception ex)
            {
                // A failed load leaves the view disabled, so the user cannot edit a half-loaded
                // profile. When ExceptionManager.Handle returns true, the exception is rethrown.
                this.Enabled = false;

                if (ExceptionManager.Handle(ex)) throw;
            }
        }

        public override void ProcessParameter(ViewParameter parameter)
        {
            base.AppTitle = new AppTitleData("Change profile", "SS-CP-003");
            base.ProcessParameter(parameter);
        }

        #endregion

        #region Public Properties

        [CreateNew()]
        public ChangeProfilePresenter Presenter
        {
            // Besides storing the presenter, this links it back to this view, so the two reference
            // each other. There is no getter.
            set { _presenter = value; _presenter.View = this; }
        }

        #endregion

        #region Control Events

        private void saveButton_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                _presenter.SaveMyProfile();
                // The dirty flag is cleared only after SaveMyProfile returns. If the save throws,
                // the flag stays set and OnCloseView is never reached, so the view stays open with
                // its edits.
                this.SetDirtyStatus(false);
                _presenter.OnCloseView();                
            }
            catch (Exception ex)
            {
                if (ExceptionManager.Handle(ex)) throw;
            }
            finally
            {
                // Runs even when the handler rethrows, so the wait cursor is never left showing.
                this.Cursor = Cursors.Default;
            }
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            try
            {
                _presenter.OnCloseView();
            }
            catch (Exception ex)
            {
                if (ExceptionManager.Handle(ex)) throw;
            }
        }
        
        #endregion

        #region Public Methods

        public void InitializeView()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // Bind data to combo box.
                CodeTableAdapter.BindComboByCodeTable(cb_title, "Title");

                // Bind data to Current Office combo box.
                CodeBindingOptions options = new CodeBindingOptions("{CODE}", "{Id}", true);
                // Only the offices returned for the current user name are offered. Ids go in as
                // the combo's values and names as its display text.
                OfficesDataSet.CM_LookupOrganisationalUnitByTypeDataTable officesTable = OrganizationUtility.GetAllOfficesOfUser(AppContext.Current.UserName).CM_LookupOrganisationalUnitByType;
                CodeTableAdapter.BindComboByGenericDataTable(ultraComboEditorCurrentOffice, officesTable, officesTable.OrganisationalUnitIDColumn.ColumnName, officesTable.OrganisationalUnitNameColumn.ColumnName, options);
            }
            catch (Exception ex)
            {
                // As in OnLoad, a failure while filling the combos disables the whole view.
                this.Enabled = false;

                if (ExceptionManager.Handle(ex)) throw;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        public void LoadCurrentProfile(ProfileInfo profile, bool isReceiveNotifications)
        {
            // profile is dereferenced without a check, so a null argument throws here.
            CodeTableAdapter.SetUltraComboEditor(cb_title, profile.Title);
            txt_telephoneno.Text = profile.TelephoneNo;
            txt_faxno.Text = profile.FaxNo;
            txt_mobileno.Text = profile.MobileNo;
            txt_pagerno.Text = profile.PageNo;
            txt_email.Text = profile.Email;
            chkRN.Checked = isReceiveNotifications;
            CodeTableAdapter.SetUltraComboEditor(ultraComboEditorCurrentOffice, profile.Office);
        }

        public ProfileInfo GetCurrentProfile()
        {
            ProfileInfo profile = new ProfileInfo();
            // An empty title combo becomes a null Title rather than an empty string.
            profile.Title = cb_title.Value != null ? cb_title.Value.ToString() : null;
            profile.TelephoneNo = txt_telephoneno.Text;
            profile.FaxNo = txt_faxno.Text;
            profile.MobileNo = txt_mobileno.Text;
            profile.PageNo = txt_pagerno.Text;
            profile.Email = txt_email.Text;

            // When no office is chosen, Office keeps whatever default ProfileInfo gives it, unlike
            // Title, which is set to null explicitly.
            if(ultraComboEditorCurrentOffice.Value != null)
            {
                profile.Office = ultraComboEditorCurrentOffice.Value.ToString();
            }

            return profile;
        }

        public bool GetReceiveNotificationsStatus()
        {
            return chkRN.Checked;
        }
        
        #endregion

        #region Private Methods

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The presenter is disposed together with the view, so it must not be reused after
                // the view closes.
                if (_presenter != null) _presenter.Dispose();
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Fields

        /// <summary>
        /// Stays null until the Presenter setter assigns it.
        /// </summary>
        ChangeProfilePresenter _presenter = null;

        #endregion

    }
}
