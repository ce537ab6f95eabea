/*
 * Shared string constants: two login-mode status messages, a date-time format pattern and a
 * remedial task label.
 */
namespace WeltaTra
{
    public static class Constants
    {

        public const string LOCALLOGIN = "Local Login only.  Device is not connected to a network";
        public const string REMOTELOGIN = "Remote Login.  Device is connected to a network";
        /// <summary>
        /// Two-digit day, abbreviated month name, four-digit year, then 24-hour time to seconds.
        /// </summary>
        public const string DATE_FORMAT = "dd-MMM-yyyy HH:mm:ss";
        public const string REMEDIALTASK = "Remedial Task";

    }
}
