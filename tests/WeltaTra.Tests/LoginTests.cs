/*
 * Logs in through the Login form against a Service started for the test, then reads back what the
 * download left in a new SQL Server CE database through Fresh.Scalar. Every test starts from
 * Fresh.Database or Fresh.Folder, so Session holds no operative and its paths point at an empty
 * folder. LogIn fills the username and password boxes, runs the private click handler and answers
 * OK to any window that opens meanwhile. Tests that log in twice set Session.OperativeId back to
 * null in between, and may change the service's data file before the second login.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace WeltaTra.Tests
{
    public class LoginTests
    {
        /// <summary>
        /// Passing an existing Login lets a test hook its controls before the click, and the same
        /// form is returned so its DialogResult and labels can be read. The Answer exists only
        /// while the handler runs, so message boxes raised during the synchronisation are closed
        /// through their OK button and the handler can return.
        /// </summary>
        internal static Login LogIn(string username, string password, Login login = null)
        {
            login = login ?? new Login();
            login.Username.Text = username;
            login.Password.Text = password;
            using (new Answer(form => { Answer.Press(form, "OK"); return true; }))
            {
                Handler.Run(login, "LoginButton_Click");
            }
            return login;
        }

        [Fact]
        public void LoginDownloadsEveryStage()
        {
            Fresh.Database();
            using (new Service())
            {
                Login login = LogIn("operative", "hygiene1");
                Assert.Equal(DialogResult.OK, login.DialogResult);
            }
            // The expected counts are those of the rows in the service's copy of ServiceData.xml.
            Assert.Equal(1, Fresh.Scalar("SELECT COUNT(*) FROM Operative"));
            Assert.Equal(2, Fresh.Scalar("SELECT COUNT(*) FROM Property"));
            Assert.Equal(3, Fresh.Scalar("SELECT COUNT(*) FROM Task WHERE Status = 'Pending'"));
            Assert.Equal("Instruction", Fresh.Scalar("SELECT ParameterName FROM TaskParameter"));
            Assert.Equal(17, Fresh.Scalar("SELECT COUNT(*) FROM TaskTemplateParameter"));
            // Only presence is checked, as the date comes from the clock.
            Assert.NotNull(Fresh.Scalar("SELECT LastSynchronisationDate FROM Synchronisation WHERE Type = 'Receive'"));
        }
    

        [Fact]
        public void LoginDownloadsEveryStageUnderACultureWithAnotherCalendar()
        {
            Fresh.Database();
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // The default calendar of ar-SA is not the Gregorian one, so any date the
            // synchronisation writes or reads through the current culture would not match the
            // service's dates.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("ar-SA");
            try
            {
                using (new Service())
                {
                    Assert.Equal(DialogResult.OK, LogIn("operative", "hygiene1").DialogResult);
                }
            }
            finally
            {
                // Restored in finally so that a failed login does not leave later tests under this
                // culture.
                Thread.CurrentThread.CurrentCulture = culture;
            }
            Assert.Equal(3, Fresh.Scalar("SELECT COUNT(*) FROM Task"));
        }

        [Fact]
        public void AWrongPasswordIsRefused()
        {
            Fresh.Database();
            using (new Service())
            {
                Login login = LogIn("operative", "wrong");
                Assert.NotEqual(DialogResult.OK, login.DialogResult);
                Assert.Equal("Invalid User Credentials", Handler.Get<Label>(login, "MessageLabel").Text);
            }
            // Fresh.Database left it null, so null here shows that the refused login never set an
            // operative.
            Assert.Null(Session.OperativeId);
        }

        [Fact]
        public void TheServiceAddressSavedInSettingsIsReadAtTheNextStart()
        {
            Fresh.Folder();
            SettingsService settings = new SettingsService();
            Handler.Get<TextBox>(settings, "RemoteService").Text = "http://127.0.0.1:8095/services/servicepdautility2.asmx";
            Handler.Run(settings, "MenuItemSave_Click");
            // Cleared so that the assertion can only pass if start-up reads the address back from
            // the saved settings.
            Session.PDAUtilityUrl = string.Empty;
            // The handler sets Cancel as the DialogResult of every window that start-up shows,
            // which ends a modal form, so the entry point returns and the test goes on.
            using (new Answer(form => { form.DialogResult = DialogResult.Cancel; return true; }))
            {
                typeof(Login).Assembly.EntryPoint.Invoke(null, null);
            }
            Assert.Equal("http://127.0.0.1:8095/services/servicepdautility2.asmx", Session.PDAUtilityUrl);
        }

        [Fact]
        public void ASecondLoginDownloadsOnlyWhatChanged()
        {
            Fresh.Database();
            using (Service service = new Service())
            {
                LogIn("operative", "hygiene1");
                XDocument data = XDocument.Load(service.DataFile);
                XElement[] properties = data.Root.Elements("Property").ToArray();
                properties[0].SetAttributeValue("Name", "Renamed and updated");
                // A minute ahead keeps this stamp later than the first login's Receive date, while
                // the second property keeps its old stamp, so only the first rename is expected to
                // be downloaded.
                properties[0].SetAttributeValue("LastUpdatedOn", DateTime.Now.AddMinutes(1).ToString("yyyy-MM-ddTHH:mm:ss"));
                properties[1].SetAttributeValue("Name", "Renamed without an update date");
                data.Save(service.DataFile);
                Session.OperativeId = null;
                LogIn("operative", "hygiene1");
            }
            Assert.Equal(1, Fresh.Scalar("SELECT COUNT(*) FROM Property WHERE Name = 'Renamed and updated'"));
            Assert.Equal(0, Fresh.Scalar("SELECT COUNT(*) FROM Property WHERE Name = 'Renamed without an update date'"));
        }

        // The server renames a property while the tasks are fetched, and the synchronisation goes on
        // for over a second after that.
        [Fact]
        public void AChangeMadeOnTheServerDuringASynchronisationComesAtTheNextLogin()
        {
            Fresh.Database();
            using (Service service = new Service())
            {
                Login login = new Login();
                // The handler only acts when the label shows the Tasks stage message, so the
                // rename happens in the middle of this synchronisation.
                Handler.Get<Label>(login, "MessageLabel").TextChanged += (sender, e) =>
                {
                    if (((Label)sender).Text != "Synchronising..\nTasks") return;
                    XDocument data = XDocument.Load(service.DataFile);
                    XElement property = data.Root.Elements("Property").First();
                    property.SetAttributeValue("Name", "Renamed during the synchronisation");
                    property.SetAttributeValue("LastUpdatedOn", DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss"));
                    data.Save(service.DataFile);
                    // LastUpdatedOn holds whole seconds, so sleeping past a second makes this
                    // synchronisation end in a later second than the rename. The second login must
                    // still fetch the rename, so the date it compares against cannot be the moment
                    // this synchronisation ended.
                    Thread.Sleep(1100);
                };
                LogIn("operative", "hygiene1", login);
                Session.OperativeId = null;
                LogIn("operative", "hygiene1");
            }
            Assert.Equal(1, Fresh.Scalar("SELECT COUNT(*) FROM Property WHERE Name = 'Renamed during the synchronisation'"));
        }

        [Fact]
        public void ACompletedTaskIsSentAtTheNextLogin()
        {
            LocalDatabase database = Fresh.Database();
            using (Service service = new Service())
            {
                LogIn("operative", "hygiene1");
                Guid taskId = (Guid)Fresh.Scalar("SELECT RowId FROM Task WHERE TaskName = 'FailSafeTesting'");
                // Creates the task's parameter rows. The UPDATE that follows answers Serviced Yes,
                // and the one after marks the task Complete with a date in the program's own
                // format.
                Utility.CreateTaskParameters(taskId);
                database.ExecuteSQLQuery("UPDATE TaskParameter SET ParameterValue = 'Yes' WHERE ParameterName = 'Serviced'");
                database.ExecuteSQLQuery("UPDATE Task SET Status = 'Complete', LastUpdatedOn = '" + DateTime.Now.ToString(Constants.DATE_FORMAT) + "' WHERE RowId = '" + taskId + "'");
                Session.OperativeId = null;
                LogIn("operative", "hygiene1");
                // A sent task is removed from the local database. The upload file and the
                // service's data file then show what was sent and what was applied.
                Assert.Equal(0, Fresh.Scalar("SELECT COUNT(*) FROM Task WHERE RowId = '" + taskId + "'"));
                Assert.Contains(Directory.GetFiles(service.Server.UploadsFolder), file => File.ReadAllText(file).Contains("<Task Id=\"" + taskId + "\"><CreatedBy>"));
                XDocument data = XDocument.Load(service.DataFile);
                Assert.Equal("Complete", (string)data.Root.Elements("Task").Single(task => (string)task.Attribute("RowId") == taskId.ToString()).Attribute("Status"));
                Assert.Equal("Yes", (string)data.Root.Elements("TaskParameter").Single(parameter => (string)parameter.Attribute("ParameterName") == "Serviced").Attribute("ParameterValue"));
            }
        }
    }
}
