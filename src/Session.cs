/*
 * Holds process-wide static state: the SQL Server Compact connection and one shared command, the
 * probe object and its address, fixed file paths, proxy and preference flags, and lookup
 * dictionaries. Properties are plain get/set pairs over private fields, so they keep their
 * defaults (empty strings, false, 0, null Guids) until assigned. GetServiceSettings and
 * GetSettings fill part of this state from line-based text files and have to run before those
 * values are read. Each returns true on success and otherwise lets the exception reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.IO;
using ETI.BlueTherm;

namespace WeltaTra
{
    /// <summary>
    /// Static class: one set of values shared by all callers for the life of the process.
    /// </summary>
    internal static class Session
    {
        /// <summary>
        /// This is the class the Session object builds its database connection on.
        /// </summary>
        public static SqlCeConnection Database;

        /// <summary>
        /// This is the probe representative for the device handshake.
        /// </summary>
        public static IProbe Probe;

        /// <summary>
        /// Starts false, and nothing in this class changes it.
        /// </summary>
        public static bool NewDatabase = false;

        /// <summary>
        /// The database, backup and config paths below repeat these folders as literal strings
        /// rather than being built from them, so moving a folder means editing each string.
        /// </summary>
        public static string CompassPath = @".\Program Files\WELTATRA";

        public static string FilePath = @".\My Documents\WELTATRA";

        /// <summary>
        /// The location of the local database.
        /// </summary>
        public static string LocalDatabasePath = @".\My Documents\WELTATRA\CalrivioDatabase.sdf";

        public static string SettingsFile = @".\My Documents\WELTATRA\Settings.config";

        public static string ServiceSettingsFile = @".\Program Files\WELTATRA\ServiceSettings.config";

        public static string PreferencesFile = @".\My Documents\WELTATRA\Preferences.config";

        public static string LocalDatabasePathRepair = @".\My Documents\WELTATRA\CalrivioDatabaseRepair.bak";

        public static string LocalDatabasePathBackup = @".\My Documents\WELTATRA\CalrivioDatabase.bak";

        /// <summary>
        /// A shared database command object (to save consecutive object instantiation).
        /// </summary>
        public static SqlCeCommand Command = new SqlCeCommand();

        /// <summary>
        /// The probe address.
        /// </summary>
        private static long _ProbeAddress = 0;

        /// <summary>
        /// Allows the ProbeAddress to be set.
        /// </summary>
        public static long ProbeAddress
        {
            get { return _ProbeAddress; }
            set { _ProbeAddress = value; }
        }

        /// <summary>
        /// Nullable, so an unset id can be told apart from Guid.Empty; OperativeId and NewTaskId
        /// work the same way.
        /// </summary>
        private static Guid? _OrganisationId = null;

        public static Guid? OrganisationId
        {
            get { return _OrganisationId; }
            set { _OrganisationId = value; }
        }

        private static Guid? _OperativeId = null;

        public static Guid? OperativeId
        {
            get { return _OperativeId; }
            set { _OperativeId = value; }
        }

        /// <summary>
        /// Filled from the first line of the service settings file by GetServiceSettings.
        /// </summary>
        private static string _PDAUtilityUrl = string.Empty;

        public static string PDAUtilityUrl
        {
            get { return _PDAUtilityUrl; }
            set { _PDAUtilityUrl = value; }
        }

        /// <summary>
        /// UseProxyServer through Domain are filled, in this order, from the six lines of the
        /// settings file by GetSettings.
        /// </summary>
        private static Boolean _UseProxyServer = false;

        public static Boolean UseProxyServer
        {
            get { return _UseProxyServer; }
            set { _UseProxyServer = value; }
        }

        private static string _ProxyServer = string.Empty;

        public static string ProxyServer
        {
            get { return _ProxyServer; }
            set { _ProxyServer = value; }
        }

        private static string _Port = string.Empty;

        public static string Port
        {
            get { return _Port; }
            set { _Port = value; }
        }

        private static string _Username = string.Empty;

        public static string Username
        {
            get { return _Username; }
            set { _Username = value; }
        }

        private static string _Password = string.Empty;

        public static string Password
        {
            get { return _Password; }
            set { _Password = value; }
        }

        private static string _Domain = string.Empty;

        public static string Domain
        {
            get { return _Domain; }
            set { _Domain = value; }
        }

        private static Boolean _KeepProbeConnected = false;

        public static Boolean KeepProbeConnected
        {
            get { return _KeepProbeConnected; }
            set { _KeepProbeConnected = value; }
        }

        private static Boolean _ProbeConnected = false;

        public static Boolean ProbeConnected
        {
            get { return _ProbeConnected; }
            set { _ProbeConnected = value; }
        }

        private static string _LastProbeTemperature = string.Empty;

        public static string LastProbeTemperature
        {
            get { return _LastProbeTemperature; }
            set { _LastProbeTemperature = value; }
        }

        private static double _LastKeyPadNumber = 0;

        public static double LastKeyPadNumber
        {
            get { return _LastKeyPadNumber; }
            set { _LastKeyPadNumber = value; }
        }

        private static string _TaskFilter = string.Empty;

        public static string TaskFilter
        {
            get { return _TaskFilter; }
            set { _TaskFilter = value; }
        }

        /// <summary>
        /// Fixed at two slots, both null until assigned; a third entry needs a new array.
        /// </summary>
        public static string[] ElapsedTime = new string[2];

        private static Guid? _NewTaskId = null;

        public static Guid? NewTaskId
        {
            get { return _NewTaskId; }
            set { _NewTaskId = value; }
        }

        private static string _Version = string.Empty;

        public static string Version
        {
            get { return _Version; }
            set { _Version = value; }
        }

        //these don't get loaded into memory from the Settings file
        public static Dictionary<string, List<string>> LookupLists = new Dictionary<string, List<string>>();
        /// <summary>
        /// ReferenceLists and ReverseReferenceLists are separate string-keyed dictionaries, and
        /// nothing here fills them or keeps them in step.
        /// </summary>
        public static Dictionary<string, Dictionary<string, string>> ReferenceLists = new Dictionary<string, Dictionary<string, string>>();
        public static Dictionary<string, Dictionary<string, string>> ReverseReferenceLists = new Dictionary<string, Dictionary<string, string>>();

        /// <summary>
        /// UseTemperatureProfiles through TasksOnRequest are read, in this order, as four booleans
        /// from the preferences file by GetSettings.
        /// </summary>
        private static Boolean _UseTemperatureProfiles = false;

        public static Boolean UseTemperatureProfiles
        {
            get { return _UseTemperatureProfiles; }
            set { _UseTemperatureProfiles = value; }
        }

        private static Boolean _UseTaskTiming = false;

        public static Boolean UseTaskTiming
        {
            get { return _UseTaskTiming; }
            set { _UseTaskTiming = value; }
        }

        private static Boolean _RememberBluetoothProbe = false;

        public static Boolean RememberBluetoothProbe
        {
            get { return _RememberBluetoothProbe; }
            set { _RememberBluetoothProbe = value; }
        }

        private static Boolean _TasksOnRequest = false;

        public static Boolean TasksOnRequest
        {
            get { return _TasksOnRequest; }
            set { _TasksOnRequest = value; }
        }

        /// <summary>
        /// Native ExtractIconEx from coredll, the Windows CE core library; the icon handle comes
        /// back through hIcon.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("coredll", EntryPoint = "ExtractIconEx")]
        private static extern IntPtr ExtractIconEx(string lpszFile, int nIconIndex, int hiconLarge, ref IntPtr hIcon, int nIcons);

        public static bool GetServiceSettings()
        {
            try
            {
                // A missing file throws, so the method either returns true or throws and never
                // returns false.
                if (File.Exists(ServiceSettingsFile))
                {
                    using (StreamReader SR = new StreamReader(ServiceSettingsFile))
                    {
                        // The loop runs at most once, so it reads only the first line, and an
                        // empty file leaves PDAUtilityUrl unchanged.
                        while (SR.Peek() != -1)
                        {
                            Session.PDAUtilityUrl = SR.ReadLine();
                            break;
                        }
                        SR.Close();
                    }
                }
                else
                {
                    throw new Exception("Service Settings file is missing");
                }
            }
            catch (Exception)
            {
                // Rethrows unchanged, keeping the original stack trace.
                throw;
            }
            return true;
        }

        public static bool GetSettings()
        {
            try
            {
                // When the settings file is missing, the exception is thrown before the
                // preferences file is read.
                if (File.Exists(Session.SettingsFile))
                {
                    using (StreamReader SR = new StreamReader(Session.SettingsFile))
                    {
                        while (SR.Peek() != -1)
                        {
                            // Line order is fixed: proxy flag, server, port, username, password,
                            // domain. Convert.ToBoolean accepts True or False in any case and
                            // returns false for null, so a file with fewer lines leaves the later
                            // strings null rather than failing. Any other first-line text throws
                            // FormatException.
                            Session.UseProxyServer = Convert.ToBoolean(SR.ReadLine());
                            Session.ProxyServer = SR.ReadLine();
                            Session.Port = SR.ReadLine();
                            Session.Username = SR.ReadLine();
                            Session.Password = SR.ReadLine();
                            Session.Domain = SR.ReadLine();
                            break;
                        }
                        SR.Close();
                    }
                }
                else
                {
                    throw new Exception("Settings file is missing");
                }

                // Reached only after the settings values are assigned, so a missing preferences
                // file throws with those values already changed.
                if (File.Exists(Session.PreferencesFile))
                {
                    using (StreamReader SR = new StreamReader(Session.PreferencesFile))
                    {
                        while (SR.Peek() != -1)
                        {
                            // Four booleans in fixed order; a short file sets the missing ones to
                            // false.
                            Session.UseTemperatureProfiles = Convert.ToBoolean(SR.ReadLine());
                            Session.UseTaskTiming = Convert.ToBoolean(SR.ReadLine());
                            Session.RememberBluetoothProbe = Convert.ToBoolean(SR.ReadLine());
                            Session.TasksOnRequest = Convert.ToBoolean(SR.ReadLine());
                            break;
                        }
                        SR.Close();
                    }
                }
                else
                {
                    // Uses the same message as the settings check, so the message alone does not
                    // tell which file is missing.
                    throw new Exception("Settings file is missing");
                }
            }
            catch (Exception)
            {
                throw;
            }
            return true;
        }
    }
}
