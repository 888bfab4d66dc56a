using System;

namespace SolneVik.Framework.Common.ApplicationContexts
{
    /// <summary>How the user signed in; ISIP and Repairs are offered only when it is not Soft.</summary>
    public enum AuthenticationMode
    {
        Hard,
        Soft
    }

    /// <summary>The signed-in user's details, filled at start-up.</summary>
    public class AppContext
    {
        public static AppContext Current { get; set; } = new AppContext();

        public string UserName { get; set; }
        public string UserID { get; set; }
        public string[] UserRoles { get; set; } = new string[0];
        public DateTime LastLoginDate { get; set; }
        public AuthenticationMode AuthenticationMode { get; set; }
        public string Office { get; set; }
        public string OfficeID { get; set; }
    }
}
