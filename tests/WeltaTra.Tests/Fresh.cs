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

        public Answer(Func<Form, bool> handler)
        {
            _Timer.Tick += (sender, e) =>
            {
                Form top = Form.ActiveForm;
                foreach (Form form in Application.OpenForms) if (form.Modal) top = form;
                if (top != null && top.Visible) handler(top);
            };
            _Timer.Start();
        }

        /// <summary>Clicks the button with this text on a message box, or closes a form.</summary>
        public static void Press(Form form, string text)
        {
            foreach (Control control in form.Controls)
                if (control is Button && control.Text.Replace("&", "") == text) { ((Button)control).PerformClick(); return; }
            form.Close();
        }

        public void Dispose() { _Timer.Stop(); _Timer.Dispose(); }
    }
}
