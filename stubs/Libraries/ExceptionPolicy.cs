// Stand-in for the Enterprise Library exception handling block (ExceptionPolicy): logs the
// exception under the policy's name and never recommends a rethrow. Written from this
// project's calls; it is not the vendor's code.
using System;
using System.Configuration;
using System.Diagnostics;
using System.Globalization;
using System.IO;

namespace Microsoft.Practices.EnterpriseLibrary.ExceptionHandling
{
    public static class ExceptionPolicy
    {
        private static readonly object _lock = new object();

        /// <summary>Writes the exception to Trace and to the ExceptionLogFile setting's file
        /// (default exceptions.log beside the exe); returns whether to rethrow (always false).</summary>
        public static bool HandleException(Exception exceptionToHandle, string policyName)
        {
            string entry = string.Format(CultureInfo.InvariantCulture, "{0:s} [{1}] {2}", DateTime.Now, policyName, exceptionToHandle);
            Trace.WriteLine(entry);

            string path = ConfigurationManager.AppSettings["ExceptionLogFile"];
            path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, string.IsNullOrEmpty(path) ? "exceptions.log" : path);
            lock (_lock)
            {
                File.AppendAllText(path, entry + Environment.NewLine);
            }
            return false;
        }
    }
}
