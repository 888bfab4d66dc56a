/*
 * Reads seven profile fields of the signed-in user from the application server into a ProfileInfo,
 * with one GetUserField call per field. ChangeCurrentUserProfile writes the same fields back with
 * SetUserField. Both methods look up the current server and user name on every call rather than
 * keeping them.
 */
using SolneVik.Framework.Common.ApplicationContexts;
using SolneVik.Infrastructure.Interface.BusinessEntities;
using Stubs.Server;

namespace SolneVik.Infrastructure.Interface
{
    /// <summary>Reads and writes the signed-in user's profile on the application server.</summary>
    public static class ProfileHelper
    {
        public static ProfileInfo GetCurrentUserProfile()
        {
            ApplicationServer server = ApplicationServer.Current;
            string user = AppContext.Current.UserName;
            ProfileInfo profile = new ProfileInfo();
            profile.Title = server.GetUserField(user, "Title");
            profile.TelephoneNo = server.GetUserField(user, "TelephoneNo");
            profile.FaxNo = server.GetUserField(user, "FaxNo");
            profile.MobileNo = server.GetUserField(user, "MobileNo");
            // The PageNo property is kept under the server field name PagerNo.
            // ChangeCurrentUserProfile writes under that same name, so changing either method's
            // field name breaks the round trip.
            profile.PageNo = server.GetUserField(user, "PagerNo");
            profile.Email = server.GetUserField(user, "Email");
            profile.Office = server.GetUserField(user, "Office");
            return profile;
        }

        /// <summary>Stores the profile; its office also becomes the user's office id.</summary>
        public static void ChangeCurrentUserProfile(ProfileInfo profile)
        {
            ApplicationServer server = ApplicationServer.Current;
            string user = AppContext.Current.UserName;
            server.SetUserField(user, "Title", profile.Title);
            server.SetUserField(user, "TelephoneNo", profile.TelephoneNo);
            server.SetUserField(user, "FaxNo", profile.FaxNo);
            server.SetUserField(user, "MobileNo", profile.MobileNo);
            server.SetUserField(user, "PagerNo", profile.PageNo);
            server.SetUserField(user, "Email", profile.Email);
            server.SetUserField(user, "Office", profile.Office);
            // Office is stored a second time as OfficeId, which GetCurrentUserProfile does not
            // read back.
            server.SetUserField(user, "OfficeId", profile.Office);
        }
    }
}
