using System;
using System.Data.SqlServerCe;
using System.IO;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WeltaTra.Tests
{
    /// <summary>
    /// Points Session's files at a fresh folder, so each test has its own database and settings.
    /// </summary>
    static class Fresh
    {
        public static string Folder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "weltatra-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            Session.CompassPath = Session.FilePath = folder;
            Session.LocalDatabasePath = Path.Combine(folder, "CalrivioDatabase.sdf");
            Session.SettingsFile = Path.Combine(folder, "Settings.config");
            Session.ServiceSettingsFile = Path.Combine(folder, "ServiceSettings.config");
            Session.PreferencesFile = Path.Combine(folder, "Preferences.config");
            Session.LocalDatabasePathRepair = Path.Combine(folder, "CalrivioDatabaseRepair.bak");
            Session.LocalDatabasePathBackup = Path.Combine(folder, "CalrivioDatabase.bak");
            if (Session.Database != null) Session.Database.Close();
            Session.Database = null;
            Session.Command = new SqlCeCommand();
            Session.OperativeId = Session.OrganisationId = null;
            Session.TaskFilter = string.Empty;
            Session.UseProxyServer = Session.UseTaskTiming = Session.UseTemperatureProfiles = Session.TasksOnRequest = false;
            return folder;
        }

        /// <summary>A fresh folder with the program's database in it.</summary>
        public static LocalDatabase Database()
        {
            Folder();
            LocalDatabase database = new LocalDatabase();
            database.ConnectToDatabase();
            return database;
        }

        public static object Scalar(string sql)
        {
            SqlCeDataReader reader = new LocalDatabase().ExecuteSQLReader(sql);
            object value = reader.Read() ? reader.GetValue(0) : null;
            reader.Close();
            return value;
        }
    }

    /// <summary>
    /// Answers the windows a job opens (Mono's MessageBox is a Form too) from a WinForms timer.
    /// The handler gets each new top form and returns true once it has dealt with it.
    /// </summary>
    sealed class Answer : IDisposable
    {
        private readonly Timer _Timer = new Timer { Interval = 200 };
        private readonly System.Collections.Generic.HashSet<Form> _Busy = new System.Collections.Generic.HashSet<Form>();

        public Answer(Func<Form, bool> handler)
        {
            _Timer.Tick += (sender, e) =>
            {
                Form top = null;
                foreach (Form form in Application.OpenForms) if (form.Visible) top = form;
                // Each answer runs from the message loop, not inside the tick (Mono's timer does not
                // tick again while a tick runs), so a window it opens is answered in turn; a window
                // being answered is not answered again meanwhile.
                if (top == null || !_Busy.Add(top)) return;
                top.BeginInvoke((Action)(() =>
                {
                    try { handler(top); }
                    finally { _Busy.Remove(top); }
                }));
            };
            _Timer.Start();
        }

        /// <summary>Clicks the first of these buttons that the window has, or closes it.</summary>
        public static void Press(Form form, params string[] texts)
        {
            foreach (string text in texts)
                foreach (Control control in form.Controls)
                    if (control is Button && control.Text.Replace("&", "") == text) { ((Button)control).PerformClick(); return; }
            form.Close();
        }

        /// <summary>Answers every message box Yes (or OK), noting what each said.</summary>
        public static Answer Yes(System.Collections.Generic.List<string> said = null)
        {
            return new Answer(form =>
            {
                System.Reflection.FieldInfo text = form.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                if (said != null && text != null) said.Add((string)text.GetValue(form));
                Press(form, "Yes", "OK");
                return true;
            });
        }

        public void Dispose() { _Timer.Stop(); _Timer.Dispose(); }
    }
}

namespace WeltaTra.Tests
{
    /// <summary>
    /// The SOAP service stand-in on a free loopback port, with its own copy of the tests' data file.
    /// </summary>
    sealed class Service : System.IDisposable
    {
        public readonly PDAUtilityServer.Server Server;
        public readonly string DataFile;

        public Service()
        {
            System.Net.Sockets.TcpListener probe = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            probe.Start();
            int port = ((System.Net.IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "weltatra-service-" + System.Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(folder);
            DataFile = System.IO.Path.Combine(folder, "ServiceData.xml");
            System.IO.File.Copy(System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "ServiceData.xml"), DataFile);
            Server = new PDAUtilityServer.Server(DataFile);
            Server.Start(port);
            Session.PDAUtilityUrl = "http://127.0.0.1:" + port + "/services/servicepdautility2.asmx";
        }

        public void Dispose() { Server.Dispose(); }
    }

    static class Handler
    {
        /// <summary>Runs a form's private event handler, as a click would.</summary>
        public static void Run(object form, string name, object sender = null)
        {
            form.GetType().GetMethod(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public)
                .Invoke(form, new object[] { sender ?? form, System.EventArgs.Empty });
        }

        /// <summary>A form's control or field, private ones included.</summary>
        public static T Get<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public).GetValue(form);
        }
    }
}
