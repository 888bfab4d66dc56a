// Stand-in for the sign-in service: a plain look-up of the named user on the application server
// stand-in, with no password or directory check. Written from this project's needs.
using System;
using System.Globalization;
using System.Security.Authentication;

namespace Stubs.Server
{
    public class SignInRecord
    {
        public string UserName { get; set; }
        public string UserId { get; set; }
        public string[] Roles { get; set; }
        /// <summary>The previous sign-in's time.</summary>
        public DateTime LastLoginDate { get; set; }
        public string AuthenticationMode { get; set; }
        public string OfficeId { get; set; }
        public string OfficeName { get; set; }
    }

    public static class SignInService
    {
        /// <summary>Answers the user's record and stores now as the user's last sign-in.</summary>
        public static SignInRecord SignIn(string userName)
        {
            ApplicationServer server = ApplicationServer.Current;
            if (string.IsNullOrEmpty(userName) || !server.HasUser(userName))
            {
                throw new AuthenticationException("Sign-in refused: '" + userName + "' is not a known user.");
            }

            SignInRecord record = new SignInRecord();
            record.UserName = userName;
            record.UserId = server.GetUserField(userName, "Id");
            record.Roles = (server.GetUserField(userName, "Roles") ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            string lastLogin = server.GetUserField(userName, "LastLogin");
            record.LastLoginDate = string.IsNullOrEmpty(lastLogin) ? DateTime.MinValue : DateTime.Parse(lastLogin, CultureInfo.InvariantCulture);
            record.AuthenticationMode = server.GetUserField(userName, "AuthenticationMode");
            record.OfficeId = server.GetUserField(userName, "OfficeId");
            ServerOffice office = server.Office(record.OfficeId);
            record.OfficeName = office == null ? "" : office.Name;

            server.SetUserField(userName, "LastLogin", DateTime.Now.ToString("s", CultureInfo.InvariantCulture));
            return record;
        }
    }
}
