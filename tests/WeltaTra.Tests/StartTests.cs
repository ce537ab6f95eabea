/*
 * Starts the program through its entry point from an empty folder with no settings files. The
 * single form it shows is cancelled, and the test checks that this form was the login, that a
 * local database with 16 tables was created, and that Session's Probe and Version were set.
 */
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace WeltaTra.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartCreatesTheDatabaseAndShowsLoginWithoutSettingsFiles()
        {
            Fresh.Folder();
            string seen = null;
            // Records the type name of the form it is handed and cancels it, so start-up ends
            // there.
            using (new Answer(form => { seen = form.GetType().Name; form.DialogResult = DialogResult.Cancel; return true; }))
            {
                typeof(Login).Assembly.EntryPoint.Invoke(null, null);
            }
            Assert.Equal("Login", seen);
            Assert.True(File.Exists(Session.LocalDatabasePath));
            Assert.Equal(16, (int)Fresh.Scalar("SELECT COUNT(*) FROM sqlite_master WHERE type = 'table'"));
            Assert.NotNull(Session.Probe);
            Assert.NotEqual(string.Empty, Session.Version);
        }
    }
}
