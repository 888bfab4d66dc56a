/*
 * Saves the user's personal profile and notification preference, then refreshes the office stored
 * in the application context. InitData fills the view from the current profile and from the
 * "ProfileSettings" section of the user configuration. SaveMyProfile reads both values back from
 * the view and saves the profile. It then writes the notification flag back into that section and
 * looks up the office name and ID from the numeric office ID. It ends by posting a success message
 * to the status bar.
 */
using System;
using SolneVik.Infrastructure.Interface;
using SolneVik.Framework.Common.Client;
using SolneVik.Infrastructure.Interface.BusinessEntities;
using Infragistics.Win.UltraWinGrid;
using SolneVik.Framework.Common.UserConfigurationInfo;
using SolneVik.Framework.Common.UserConfigurationInfo.PersonalizedSettings;
using SolneVik.Framework.Common;
using SolneVik.Framework.Common.ApplicationContexts;
using AppContext = SolneVik.Framework.Common.ApplicationContexts.AppContext;
using OfficesDataSet = SolneVik.Framework.Security.UserManagement.BusinessEntity.OfficesDataSet;

namespace SolneVik.Infrastructure.Layout
{
    public class ChangeProfilePresenter : Interface.Presenter<IChangeProfile>
    {
        protected override void InitData()
        {
            base.InitData();
            View.InitializeView();
            // The notification flag comes from stored user configuration, so the view shows the
            // saved choice rather than a default.
            View.LoadCurrentProfile(ProfileHelper.GetCurrentUserProfile(), GetIsReceiveNotifications());
        }
        //--------------------------Presenter method--------------------------		

        #region //--UserConfigurationInfo--
        private bool GetIsReceiveNotifications()
        {
            IConfigurationSection<ProfileSettingsEntity> profileSettings = new ConfigureProfileSettings();
            // The raw "ProfileSettings" section is translated into an entity, and only its
            // IsReceiveNotifications value is used.
            ProfileSettingsEntity profileSettingsEntity = profileSettings.TranslateConfigurationSectionToEntity(UserHelper.GetSpecificConfigurationSection("ProfileSettings"));
            return profileSettingsEntity.IsReceiveNotifications;
        }

        private void SetIsReceiveNotifications()
        {
            ProfileSettingsEntity profileEntity = new ProfileSettingsEntity();
            profileEntity.IsReceiveNotifications = View.GetReceiveNotificationsStatus();

            IConfigurationSection<ProfileSettingsEntity> configManager = new ConfigureProfileSettings();

            // A new entity holding only the flag from the view is translated back into a section.
            // UpdateSpecificConfigurationSection merges it into the user configuration, and the
            // result is stored.
            UserHelper.SetUserConfigurationInformation(UserHelper.UpdateSpecificConfigurationSection(configManager.TranslateEntityToConfigurationSection(profileEntity)));
        }
        #endregion

        internal void SaveMyProfile()
        {
            ProfileInfo profileInfo = View.GetCurrentProfile();
            ProfileHelper.ChangeCurrentUserProfile(profileInfo);

            // Runs before the office handling, so the notification choice is saved even when an
            // invalid office makes the method return early.
            SetIsReceiveNotifications();

            // change office
            if(!string.IsNullOrEmpty(profileInfo.Office))
            {
                int officeId = 0;
                // A non-numeric office such as "HQ" clears both Office and OfficeID and returns
                // before the status message, so no success message is shown.
                if(!int.TryParse(profileInfo.Office, out officeId))
                {
                    AppContext.Current.Office = "";
                    AppContext.Current.OfficeID = "";
                    return;
                }
                // updating the office's profile
                OfficesDataSet.CM_LookupOrganisationalUnitByTypeDataTable officeInfos = OrganizationUtility.GetOffice(officeId).CM_LookupOrganisationalUnitByType;
                // When the lookup returns no rows, both values become empty. When it returns
                // several rows, only the first is used.
                AppContext.Current.Office = officeInfos.Count > 0 ? officeInfos[0].OrganisationalUnitName : "";
                AppContext.Current.OfficeID = officeInfos.Count > 0 ? officeInfos[0].OrganisationalUnitID : "";
            }
            else
            {
                AppContext.Current.Office = "";
                AppContext.Current.OfficeID = "";
            }
            base.OnUpdateStatusBarMessage("Personal profile has been changed successfully.");
        }
    }
}
