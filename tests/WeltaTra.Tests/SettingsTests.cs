/*
 * Checks that the network and preference settings forms write their files, that a restart through
 * the assembly's entry point reads them back into Session, that a ticked proxy is applied at
 * sign-in, and how the temperature profile keypad behaves. Restart runs the entry point while an
 * Answer callback cancels every form, so start-up only loads settings and returns. SaveNetwork
 * fills every field of the network form and saves it. Tests clear the Session values before
 * Restart so that each assertion shows a value read from file.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace WeltaTra.Tests
{
    public class SettingsTests
    {
        private static void Restart()
        {
            // Cancelling each form it is handed lets the entry point run to its end without a
            // sign-in.
            using (new Answer(form => { form.DialogResult = DialogResult.Cancel; return true; }))
            {
                typeof(Login).Assembly.EntryPoint.Invoke(null, null);
            }
        }

        private static void SaveNetwork(bool useProxy, string proxyServer, string port)
        {
            SettingsNetwork network = new SettingsNetwork();
            network.UseProxyServer.Checked = useProxy;
            network.ProxyServer.Text = proxyServer;
            network.Port.Text = port;
            // The credentials are fixed, so tests only choose the proxy flag, the server and the
            // port.
            network.Username.Text = "proxyuser";
            network.Password.Text = "proxypass";
            network.Domain.Text = "HYGIENE";
            Handler.Run(network, "MenuItemSave_Click");
        }

        [Fact]
        public void NetworkSettingsAreSavedReopenedAndReadAtTheNextStart()
        {
            Fresh.Folder();
            SaveNetwork(true, "http://proxy.local", "3128");
            // The file holds one line per field, in form order: flag, server, port, username,
            // password, domain.
            Assert.Equal(new[] { "True", "http://proxy.local", "3128", "proxyuser", "proxypass", "HYGIENE" }, File.ReadAllLines(Session.SettingsFile));
            SettingsNetwork reopened = new SettingsNetwork();
            // The Load handler is run by hand to read the file into a new form, as reopening it
            // would.
            Handler.Run(reopened, "NetworkSettings_Load");
            Assert.True(reopened.UseProxyServer.Checked);
            Assert.Equal("proxypass", reopened.Password.Text);
            Session.UseProxyServer = false;
            // These values are cleared so that their values after Restart can only come from the
            // file.
            Session.Port = Session.Domain = string.Empty;
            Restart();
            Assert.True(Session.UseProxyServer);
            Assert.Equal("3128", Session.Port);
            Assert.Equal("HYGIENE", Session.Domain);
        }

        [Fact]
        public void APreferenceSavedIsInForceAfterARestartAndTasksOnRequestSkipsTheTaskStage()
        {
            Fresh.Database();
            SaveNetwork(false, string.Empty, string.Empty);
            SettingsPreferences preferences = new SettingsPreferences();
            preferences.TasksOnRequest.Checked = true;
            Handler.Run(preferences, "MenuItemSave_Click");
            // Four lines with only the last set to True, the one written by the TasksOnRequest
            // box.
            Assert.Equal(new[] { "False", "False", "False", "True" }, File.ReadAllLines(Session.PreferencesFile));
            Session.TasksOnRequest = false;
            Restart();
            Assert.True(Session.TasksOnRequest);
            using (new Service())
            {
                Assert.Equal(DialogResult.OK, LoginTests.LogIn("operative", "hygiene1").DialogResult);
            }
            // With tasks on request, sign-in downloads properties but no tasks.
            Assert.Equal(0, Fresh.Scalar("SELECT COUNT(*) FROM Task"));
            Assert.Equal(2, Fresh.Scalar("SELECT COUNT(*) FROM Property"));
        }

        // Mono, like .NET Framework, never sends a loopback address through a proxy, so the
        // stand-in's calls still succeed; the test checks the proxy Login builds from the settings.
        [Fact]
        public void WithAProxyTickedLoginSetsThatProxyForTheServiceCalls()
        {
            Fresh.Database();
            using (new Service())
            {
                SaveNetwork(true, "http://127.0.0.1", "3128");
                Assert.Equal(DialogResult.OK, LoginTests.LogIn("operative", "hygiene1").DialogResult);
                System.Net.WebProxy proxy = (System.Net.WebProxy)System.Net.GlobalProxySelection.Select;
                // The proxy address joins the saved server and port.
                Assert.Equal(new Uri("http://127.0.0.1:3128"), proxy.Address);
                System.Net.NetworkCredential credential = (System.Net.NetworkCredential)proxy.Credentials;
                Assert.Equal("proxyuser|proxypass|HYGIENE", credential.UserName + "|" + credential.Password + "|" + credential.Domain);
            }
        }
    

        [Fact]
        public void WithTemperatureProfilesOnAHotKeypadReadingUnder50OpensTheRepeatReadingPanel()
        {
            Fresh.Database();
            Session.UseTemperatureProfiles = true;
            // The task form is built with a new id and is never shown. The handler is run directly
            // on its hot temperature box.
            TaskForms.SentinelOutletsTemperatureMonitoring taskForm = new TaskForms.SentinelOutletsTemperatureMonitoring(Guid.NewGuid());
            // The box is on screen, as when it is tapped.
            Assert.NotEqual(IntPtr.Zero, taskForm.TemperatureHot.Handle);
            string panel = null;
            using (new Answer(form =>
            {
                // Every call scans the open forms, so the panel's label is captured as soon as a
                // TemperaturePanel exists.
                foreach (Form open in Application.OpenForms) if (open is TemperaturePanel) panel = ((TemperaturePanel)open).TemperaturePanelLabel.Text;
                if (form is KeyPad)
                {
                    Answer.Press(form, "4");
                    // The first keypad, raised from the hot box, is answered 45, which is under
                    // 50. Keypads raised while the panel is open are answered 46.
                    Answer.Press(form, panel == null ? "5" : "6");
                    Handler.Get<Button>(form, "Button_Close").PerformClick();
                }
                if (form is TemperaturePanel)
                {
                    // The panel's handlers are run directly: first stop, then focus its reading
                    // box, which raises another keypad.
                    Handler.Run(form, "ButtonStop_Click");
                    Handler.Run(form, "NumberBox_GotFocus", ((TemperaturePanel)form).TemperatureReading);
                }
                return true;
            }))
            {
                Handler.Run(taskForm, "NumberBox_GotFocus", taskForm.TemperatureHot);
            }
            // The hot box keeps the first reading, 45. The panel's readings go into the profile
            // held in the box's Tag.
            Assert.Equal("45", taskForm.TemperatureHot.Text);
            Assert.Equal("Hot Temperature Readings:", panel);
            Assert.Equal(5, ((TemperatureProfile)taskForm.TemperatureHot.Tag).Count);
        }
    }
}
