/*
 * Holds a read-only snapshot of the signed-in user and formats two status bar texts from it: the
 * user with id, and the last logon time.
 */
using System;

namespace SolneVik.Infrastructure.Interface.BusinessEntities
{
    /// <summary>
    /// The signed-in user as the status bar shows it.
    /// </summary>
    public class LogonInfo
    {
        public LogonInfo(string userName, string userId, string[] userRoles, DateTime lastLoginDate)
        {
            UserName = userName;
            UserID = userId;
            UserRoles = userRoles;
            LastLoginDate = lastLoginDate;
        }

        public string UserName { get; private set; }

        public string UserID { get; private set; }

        public string[] UserRoles { get; private set; }

        public DateTime LastLoginDate { get; private set; }

        public override string ToString()
        {
            // For example, user name "admin" with id "7" gives "User: admin (7)".
            return string.Format("User: {0} ({1})", UserName, UserID);
        }

        public string GetLastLogonTime()
        {
            // The day and month are two digits and the hour is on a 24-hour clock; the "/" is
            // replaced by the current culture's date separator.
            return "Last logon: " + LastLoginDate.ToString("dd/MM/yyyy HH:mm");
        }
    }
}
