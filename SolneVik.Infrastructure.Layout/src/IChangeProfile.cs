namespace SolneVik.Infrastructure.Layout
{
    using SolneVik.Infrastructure.Interface.BusinessEntities;
    using System.Windows.Forms;

    /// <summary>
    /// Define user changes profile
    /// </summary>
    public interface IChangeProfile
    {
        /// <summary>
        /// Initializes this instance.
        /// </summary>
        void InitializeView();

        /// <summary>
        /// Loads the current profile.
        /// </summary>
        /// <param name="profile">The profile.</param>
        /// <param name="isReceiveNotifications">is receive notifications</param>
        void LoadCurrentProfile(ProfileInfo profile, bool isReceiveNotifications);

        /// <summary>
        /// Gets the current profile.
        /// </summary>
        /// <returns></returns>
        ProfileInfo GetCurrentProfile();

        /// <summary>
        /// Get the status of receive notification
        /// </summary>
        /// <returns></returns>
        bool GetReceiveNotificationsStatus();
    }

   
}
