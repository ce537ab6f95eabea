/*
 * Covers Bluetooth probe pairing, a probe reading fed into a task form, and offline login, with
 * the device list and the reading served from files named in BLUETOOTH_DEVICES and
 * BLUETHERM_READING. xUnit creates a new instance for each test, so the constructor rewrites both
 * files and resets Session's probe fields every time, and Dispose clears NETWORK_CONNECTED and
 * disconnects any probe left connected.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using ETI.BlueTherm;
using WeltaTra.TaskForms;
using Xunit;

namespace WeltaTra.Tests
{
    public class DevicesTests : IDisposable
    {
        private readonly string _Folder = Fresh.Folder();

        public DevicesTests()
        {
            // Each line holds an address and a name; only the first device is a probe, and the
            // pairing test expects its colon-separated address as 0x001122334455.
            File.WriteAllText(Path.Combine(_Folder, "devices.txt"), "00:11:22:33:44:55 BlueTherm Probe\nAABBCCDDEEFF Office Phone\n");
            File.WriteAllText(Path.Combine(_Folder, "reading.txt"), "48.2,80\n");
            Environment.SetEnvironmentVariable("BLUETOOTH_DEVICES", Path.Combine(_Folder, "devices.txt"));
            Environment.SetEnvironmentVariable("BLUETHERM_READING", Path.Combine(_Folder, "reading.txt"));
            Session.Probe = new BlueThermProbe();
            // An address of zero and both flags false start every test with no probe paired or
            // connected.
            Session.ProbeAddress = 0;
            Session.ProbeConnected = Session.KeepProbeConnected = false;
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("NETWORK_CONNECTED", null);
            if (Session.ProbeConnected) Session.Probe.Disconnect();
        }

        [Fact]
        public void BluetoothSettingsListPairAndConnectTheProbe()
        {
            SettingsBluetooth settings = new SettingsBluetooth();
            List<string> listed = new List<string>();
            DialogResult result;
            // The callback acts only on SettingsBluetooth once its probe list has items: it
            // records the names, selects the first, ticks KeepConnected and presses Select.
            using (new Answer(form =>
            {
                ListBox probes = Handler.Get<ListBox>(form, "ListOfProbes");
                if (form is SettingsBluetooth && probes.Items.Count > 0)
                {
                    foreach (object probe in probes.Items) listed.Add(probe.ToString());
                    probes.SelectedIndex = 0;
                    Handler.Get<CheckBox>(form, "KeepConnected").Checked = true;
                    Handler.Run(form, "SelectButtonClick");
                }
                return true;
            }))
            {
                result = settings.ShowDialog();
            }
            Assert.Equal(DialogResult.OK, result);
            Assert.Equal(new List<string> { "BlueTherm™ Probe" }, listed);
            // The address text 00:11:22:33:44:55 becomes 0x001122334455, and the ticked
            // KeepConnected leaves the probe connected.
            Assert.Equal(0x001122334455L, Session.ProbeAddress);
            Assert.True(Session.ProbeConnected);
        }

        [Fact]
        public void BluetoothSettingsSayNoProbesFoundWhenNoneIsInRange()
        {
            // With only the phone left in the list, the dialog reports No Probes Found and closes
            // with Cancel.
            File.WriteAllText(Path.Combine(_Folder, "devices.txt"), "AABBCCDDEEFF Office Phone\n");
            List<string> said = new List<string>();
            DialogResult result;
            using (Answer.Yes(said))
            {
                result = new SettingsBluetooth().ShowDialog();
            }
            Assert.Equal(DialogResult.Cancel, result);
            Assert.Contains("No Probes Found", said);
        }

        [Fact]
        public void AProbeReadingLandsInTheTaskFormsTemperatureBox()
        {
            Session.ProbeAddress = 0x001122334455L;
            WaterStorageTanksTemperatureMonitoring taskForm = new WaterStorageTanksTemperatureMonitoring(Guid.NewGuid());
            // One call presses Start while it is enabled, and a later call presses Stop once
            // StableLabel shows text; the reading's 48.2 then fills the box and its
            // TemperatureProfile, and with KeepProbeConnected false the probe ends disconnected.
            using (new Answer(form =>
            {
                if (form is BluetoothTemperature && Handler.Get<Button>(form, "StartButton").Enabled)
                    Handler.Run(form, "StartButton_Click");
                else if (form is BluetoothTemperature && Handler.Get<Label>(form, "StableLabel").Text != string.Empty)
                    Handler.Run(form, "StopButton_Click");
                return true;
            }))
            {
                Handler.Run(taskForm, "TemperatureProbe_Click", taskForm.TemperatureStoredT);
            }
            Assert.Equal("48.2", taskForm.TemperatureStored.Text);
            Assert.Equal("48.2", ((TemperatureProfile)taskForm.TemperatureStored.Tag).BaseTemperature);
            Assert.False(Session.ProbeConnected);
        }

        [Fact]
        public void WithoutANetworkLoginChecksTheLocalOperativeTable()
        {
            LocalDatabase database = Fresh.Database();
            database.ExecuteSQLQuery("INSERT Operative (RowId, CreatedBy, CreatedOn, OrganisationId, Username, Password) VALUES ('" + Guid.NewGuid() + "','" + Guid.NewGuid() + "','01-Jan-2024 08:00:00','" + Guid.NewGuid() + "','operative','hygiene1')");
            Environment.SetEnvironmentVariable("NETWORK_CONNECTED", "false");
            Login login = new Login();
            Handler.Run(login, "Login_Load");
            Assert.Equal(Constants.LOCALLOGIN, Handler.Get<Label>(login, "MessageLabel").Text);
            // The username is typed as Operative while the row holds operative, so the login is
            // expected to succeed without regard to case.
            login.Username.Text = "Operative";
            login.Password.Text = "hygiene1";
            List<string> said = new List<string>();
            using (Answer.Yes(said))
            {
                Handler.Run(login, "LoginButton_Click");
            }
            Assert.Equal(DialogResult.OK, login.DialogResult);
            Assert.Contains("Local log in only", said);
        }
    }
}
