using System;
using System.Collections.Generic;
using System.Windows.Forms;
using InTheHand.Net.Sockets;
using InTheHand.Net;
using InTheHand.Net.Bluetooth;

namespace WeltaTra

{
    public partial class SettingsBluetooth : Form
    {
        //constructors
        public SettingsBluetooth()
        {
            InitializeComponent();
        }

        //form load event
        private void Bluetooth_Load(object sender, EventArgs e)
        {
            //turn off controls
             ListOfProbes.Visible = false;
            LabelList.Visible = false;
            SelectButton.Visible = false;

            //setup initial values
            progressBar1.Maximum = 15;
            // Both controls get a tenth of the form width as left margin and four fifths as width,
            // so they sit centred; a 240 wide form gives left 24 and width 192.
            progressBar1.Left = LabelProgress.Left = Width / 10;
            progressBar1.Width = LabelProgress.Width = Width * 4 / 5;
            // Centres the label and bar vertically as one block with a 5 pixel gap between them;
            // the bar is then placed 5 below the label.
            LabelProgress.Top = (Height - ( LabelProgress.Height + progressBar1.Height + 5)) / 2;
            progressBar1.Top = LabelProgress.Bottom + 5;

            //used to either discover or keep track for probes.
            client = BluetoothRadio.PrimaryRadio.StackFactory.CreateBluetoothClient();
            // Asks for at most 255 devices; DiscoverCallback runs when discovery ends, possibly on
            // another thread, while the timer fills the 15 step bar about once a second.
            client.BeginDiscoverDevices(255, false, false, true, true, DiscoverCallback, this);

            //start discovery timer.
            DiscoveryTimer.Enabled = true;

            // set focus to list of probes but probably not needed since it is hidden now.
            ListOfProbes.Focus();
        }

        /// <summary>
        /// Runs when discovery ends: stops the timer, keeps only devices whose name contains
        /// "bluetherm" in any letter case, and closes with Cancel when none are found.
        /// </summary>
        private void DiscoverCallback(IAsyncResult value)
        {
            //this could be a thread so lets invoke if necessary
            if (progressBar1.InvokeRequired)
            {
                // Re-enters this method on the UI thread with the same result, so
                // EndDiscoverDevices and every control change happen there.
                progressBar1.Invoke(new Action<IAsyncResult>(DiscoverCallback), new object[] { value });
                return;
            }
            
            //make sure the timer isnt going to cause issuesb
            DiscoveryTimer.Enabled = false;
            progressBar1.Value = progressBar1.Maximum;
            progressBar1.Visible = false;

            //get frilterd list of probes with bluetherm in the name.
            System.Collections.Generic.List<BluetoothDeviceInfo> li = new System.Collections.Generic.List<BluetoothDeviceInfo>();
            // Must receive the IAsyncResult handed to this callback to collect the devices found
            // by BeginDiscoverDevices.
            BluetoothDeviceInfo[] devices = client.EndDiscoverDevices(value);
            if (devices != null)
            {
                foreach (var foo in devices)
                {
                    if (foo.DeviceName.ToLower().Contains("bluetherm"))
                    {
                        li.Add(foo);
                    }
                }
            }

            //lets make sure there is at least 1 probe.
            if (li.Count == 0)
            {
 
                MessageBox.Show("No Probes Found", "No Probes",MessageBoxButtons.OK,MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                //if not return cancel.
                DialogResult = DialogResult.Cancel;
                // Setting DialogResult closes the modal form; returning keeps the empty selection
                // controls hidden.
                return;
            }

            //add probes names to list to be displayed
            foreach (var bbb in li)
            {
                // The wrapper shows a friendly name, and SelectButtonClick turns the selected item
                // back into a BluetoothDeviceInfo.
                ListOfProbes.Items.Add(new BluetoothDeviceInfoVisibilityWrapper(bbb));
            }

            // hide discovery and show selection controls
            LabelProgress.Visible = false;
            ListOfProbes.Visible = true;
            LabelList.Visible = true;
            SelectButton.Visible = true;

            //set position on controls
            SelectButton.Left = ListOfProbes.Left = LabelList.Left = Width / 20;
            // List, label and buttons use a twentieth of the width as margin and nine tenths as
            // width; at 240 wide that is left 12 and width 216, each button (216 - 10) / 2 = 103,
            // and Cancel at 12 + 103 + 10 = 125.
            KeepConnected.Width = ListOfProbes.Width = LabelList.Width = 9 * Width / 10;
            SelectButton.Width = CancelButton.Width = ((9 * Width / 10) - 10) / 2;
            CancelButton.Visible = true;
            CancelButton.Left = ListOfProbes.Left + SelectButton.Width + 10;
            // The list takes the remaining height, leaving 95 pixels below it for the buttons.
            ListOfProbes.Height = Height-ListOfProbes.Top - 95;
            SelectButton.Top = ListOfProbes.Top + ListOfProbes.Height + 5;
            SelectButton.Enabled = true;
            CancelButton.Top = ListOfProbes.Top + ListOfProbes.Height + 5;
            CancelButton.Enabled = true;
        }

        //return the probe selected.
        public BluetoothDeviceInfo SelectedProbe
        {
            get;
            set;
        }

        //progress bar timer tick event
        private void DiscoveryTimerTick(object sender, EventArgs e)
        {
            //could be a thread so lets invoke if there is the need.
            if (progressBar1.InvokeRequired)
            {
                progressBar1.Invoke(new Action<object, EventArgs>(DiscoveryTimerTick), new object[] { sender, e });
                return;
            }

            //make sure we dont go above the max in cause discover takes to long.
            int value = progressBar1.Value;
            // Stops at Maximum because a ProgressBar throws when Value is set above it, which
            // happens when discovery outlasts the 15 ticks.
            if (value < progressBar1.Maximum)
            {
                progressBar1.Value = value + 1;
            }
        }

        //select button was clicked
        private void SelectButtonClick(object sender, EventArgs e)
        {
            //while we work lets show the wait cursor.
            Cursor.Current = Cursors.WaitCursor;

            //set the system wide keepconnected here and then decide if we need to connect or not
            Session.KeepProbeConnected = KeepConnected.Checked;


            //make sure we have a selected probe
            if (ListOfProbes.SelectedItem != null)
            {
                // Only wrapped probes are accepted; with nothing selected the dialog stays open.
                if (ListOfProbes.SelectedItem is BluetoothDeviceInfoVisibilityWrapper)
                {
                    //get a BluetoothDeviceInfo object from the selected item and save it to the system wide probe address
                    SelectedProbe = (BluetoothDeviceInfoVisibilityWrapper)ListOfProbes.SelectedItem;

                    // When checked the probe is paired and connected now; otherwise only its
                    // address is stored for later use.
                    if (Session.KeepProbeConnected)
                    {
                        //disconnect a probe if we are using up the only connection to the probe we have
                        if (Session.ProbeConnected)
                        {
                            // The probe takes a single connection, so any current one is released
                            // before connecting again.
                            if (Session.Probe.Disconnect() == ETI.BlueTherm.Result.NoError)
                            {
                                Session.ProbeConnected = false;
                            }
                            else
                            {
                                MessageBox.Show("Failed to disconnect probe");
                                Cursor.Current = Cursors.Default;
                                DialogResult = DialogResult.Cancel;
                            }
                        }

                        //make sure it is paired correctly
                        Session.ProbeAddress = SelectedProbe.DeviceAddress.ToInt64();
                        // Pairing is requested before Connect so the link to the new address can
                        // be made.
                        InTheHand.Net.Bluetooth.BluetoothSecurity.PairRequest(SelectedProbe.DeviceAddress, "0");

                        //connect up to the probe
                        ETI.BlueTherm.FullResult result = Session.Probe.Connect(Session.ProbeAddress);
                        if (result == ETI.BlueTherm.Result.NoError)
                        {
                            //close down and return our selected results.
                            Session.ProbeConnected = true; // connection is made so set flag true
                            Cursor.Current = Cursors.Default;
                            // Closes with OK only once Connect reports NoError; SelectedProbe and
                            // Session.ProbeAddress are set by then.
                            DialogResult = DialogResult.OK;
                        }
                        else //connection failed
                        {
                            MessageBox.Show("failed to connect to probe" + "\r\n" + "Exception was" + result.TheException.GetType());
                            Cursor.Current = Cursors.Default;
                            DialogResult = DialogResult.Cancel;
                        }
                    }
                    else
                    {
                        //close down and return our selected results
                        Session.ProbeAddress = SelectedProbe.DeviceAddress.ToInt64();
                        Cursor.Current = Cursors.Default;
                        DialogResult = DialogResult.OK;
                    }
                }
            }

            //end wait cursor
            Cursor.Current = Cursors.Default;
        }

        //handle close event
        private void CancelButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Private sealed class for friendly display of bluethooth variables
        /// </summary>
        sealed class BluetoothDeviceInfoVisibilityWrapper
        {
            private readonly BluetoothDeviceInfo info;
            
            //constructor
            internal BluetoothDeviceInfoVisibilityWrapper(BluetoothDeviceInfo value)
            {
                info = value;
            }

            //override to make the string a friendly version for display
            public override String ToString()
            {
                // Adds the trademark sign for display only, so "ETI S1" shows as "BlueTherm™ S1";
                // Replace is case-sensitive, so names that matched the filter only in another case
                // are shown unchanged.
                return info.DeviceName.Replace("BlueTherm", "BlueTherm™").Replace("ETI S", "BlueTherm™ S");
            }

            //override since we are replacing the name with the name and the friendly indicator.
            public override bool Equals(Object obj)
            {
                return info.Equals(obj);
            }
            //just because we overide equals we should override gethashcode.
            public override int GetHashCode()
            {
                return info.GetHashCode();
            }

            //bring down the BluetoothDeviceInfo so it can be used like my copy of it.
            static public implicit operator BluetoothDeviceInfo(BluetoothDeviceInfoVisibilityWrapper value)
            {
                // Lets the selected list item be assigned straight to a BluetoothDeviceInfo, as
                // SelectedProbe is.
                return value.info;
            }
        }
    }
}
