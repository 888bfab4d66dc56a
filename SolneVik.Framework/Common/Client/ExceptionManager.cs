/*
 * Routes exceptions through Enterprise Library policies. Handle applies "UI Policy" and then shows
 * the message to the user; HandleWithLogOnly applies "Log Only Policy" and shows nothing.
 */
using System;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;

namespace SolneVik.Framework.Common.Client
{
    public static class ExceptionManager
    {
        /// <summary>Logs the exception, shows its message and returns whether to rethrow.</summary>
        public static bool Handle(Exception ex)
        {
            // The message box appears whatever the policy returns; the policy's result only
            // decides whether the caller should rethrow.
            bool rethrow = ExceptionPolicy.HandleException(ex, "UI Policy");
            MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return rethrow;
        }

        public static void HandleWithLogOnly(Exception ex)
        {
            ExceptionPolicy.HandleException(ex, "Log Only Policy");
        }
    }
}
