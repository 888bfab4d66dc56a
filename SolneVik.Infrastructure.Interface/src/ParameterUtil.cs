/*
 * Reads the query string of the ClickOnce activation URL into a key/value dictionary, and supplies
 * refresh intervals and a cache lifetime from configuration. GetParameters returns an empty
 * dictionary whenever the application is not network deployed or no usable activation URL exists.
 * RetrieveRefreshInterval maps a category to a parameter path, reads it through one shared
 * ParameterManager and falls back to 60 when the value cannot be parsed. DefaultCacheTimeSpan
 * turns a minute count from the application settings into hours and minutes.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Deployment.Application;
using System.Runtime.Hosting;
using System.Windows.Forms;
using NCS.IConnect.Hierarchy.Parameter;

namespace SolneVik.Infrastructure.Interface
{
    public class ParameterUtil
    {
        public const string HomepagePath = "SCS/HomepageRefershInterval";
        public const string ToDoListPath = "SCS/HomepageRefershInterval/TodoList";
        public const string AlertPath = "SCS/HomepageRefershInterval/Alert";
        public const string MessageOfTheDayPath = "SCS/HomepageRefershInterval/MOTD";
        public const string MyAppointmentPath = "SCS/HomepageRefershInterval/MyAppointments";
        public const string MyReportPath = "SCS/HomepageRefershInterval/MyReport";
        public const string MyDashboardPath = "SCS/HomepageRefershInterval/MyDashboard";
        /// <summary>
        /// Created once when the class is first used; if that construction throws, every member of
        /// the class fails with a TypeInitializationException.
        /// </summary>
        private static ParameterManager parameterManager = new ParameterManager("wcfParameterProvider"); 

        public static Dictionary<string, string> GetParameters()
        {
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            if (!ApplicationDeployment.IsNetworkDeployed)
                return parameters;

            ActivationArguments activationArguments = AppDomain.CurrentDomain.SetupInformation.ActivationArguments;
            if (!IsValidParameter(activationArguments))
                return parameters;

            // Only the first activation entry is read.
            string activationData = activationArguments.ActivationData[0];
            if (activationData == null)
                return parameters;

            // The Uri constructor throws UriFormatException when the entry is not an absolute URI.
            Uri uri = new Uri(activationData);
            string uriQuery = uri.Query;
            if (string.IsNullOrEmpty(uriQuery)) return parameters;
            
            // Drops the leading '?' that Uri.Query includes.
            uriQuery = uriQuery.Substring(1, uriQuery.Length - 1);
            string[] ps = uriQuery.Split(new char[] { '&' });
            foreach (string p in ps)
            {
                // Example: "a=1&b=2&c&a=9" gives a=1 and b=2; c has no '=' and is skipped, and the
                // later a is ignored. Values are not URL-decoded, and for "k=x=y" only "x" is
                // kept.
                string[] keyValue = p.Split(new char[] { '=' });
                if (keyValue != null && keyValue.Length > 1)
                {
                    if (!parameters.ContainsKey(keyValue[0]))
                    {
                        parameters.Add(keyValue[0], keyValue[1]);
                    }
                }
            }

            return parameters;
        }


        private static bool IsValidParameter(ActivationArguments activationArguments)
        {
            return activationArguments != null && activationArguments.ActivationData != null &&
                   activationArguments.ActivationData.Length > 0;
        }

        /// <summary>
        /// A key counts as available only when present, non-null and not empty or whitespace; param
        /// itself must not be null.
        /// </summary>
        public static bool IsAvailableParam(Dictionary<string, string> param, string paramKey)
        {
            return param.ContainsKey(paramKey) && param[paramKey] != null && param[paramKey].Trim() != string.Empty;
        }
        
        public enum CategoryForRefreshInterval
        {
            ToDoList,
            Alert,
            MessageOfTheDay,
            MyAppointment,
            MyReport,
            MyDashboard
        }

        public static int RetrieveRefreshInterval(CategoryForRefreshInterval category)
        {
            int interval = 0;

            string path = GetConfigurationPath(category);

            string intervalString = parameterManager.GetValueByPath(path);

            // A missing or non-numeric value yields 60; a parsed value, including zero or a
            // negative number, is returned unchanged.
            if (!int.TryParse(intervalString, out interval))
            {
                interval = 60;
            }

            return interval;
        }

        private static string GetConfigurationPath(CategoryForRefreshInterval category)
        {
            switch (category)
            {
                case CategoryForRefreshInterval.MessageOfTheDay:
                    return MessageOfTheDayPath;
                case CategoryForRefreshInterval.Alert:
                    return AlertPath;
                case CategoryForRefreshInterval.ToDoList:
                    return ToDoListPath;
                case CategoryForRefreshInterval.MyAppointment:
                    return MyAppointmentPath;
                case CategoryForRefreshInterval.MyReport:
                    return MyReportPath;
                case CategoryForRefreshInterval.MyDashboard:
                    return MyDashboardPath;
                // An unlisted category maps to an empty path.
                default:
                    return string.Empty;                        
            }
        }

        public static TimeSpan DefaultCacheTimeSpan
        { 
            get
            {
                // The setting is a minute count: 90 gives 1 hour 30 minutes. A missing or
                // non-integer setting makes int.Parse throw on every read.
                int time = int.Parse(ConfigurationManager.AppSettings["DefaultCacheExpirationTime"]);
                return new TimeSpan(time / 60, time % 60, 0);
            }
        }
    }
}
