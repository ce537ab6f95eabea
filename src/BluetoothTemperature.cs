/*
 * Runs one temperature reading session with a Bluetooth probe, showing live readings, battery
 * level and elapsed time, and taking a temperature as stable once five rounded readings in a row
 * are equal. The probe object, its address, the connection flag and the result all live on the
 * shared Session. The constructor hooks the probe events. Start connects if needed and starts the
 * clock. NewReading updates the display only while Start is disabled. Stop saves the stable value
 * to Session.LastProbeTemperature and closes with OK, while Cancel closes with Cancel.
 */
using System;
using System.Windows.Forms;
using BlueTherm_Library;
using ETI.BlueTherm;

namespace WeltaTra
{
    public partial class BluetoothTemperature : System.Windows.Forms.Form
    {
        /// <summary>
        /// Set by Start and read by UpdateClock; it stays at its default until Start is clicked.
        /// </summary>
        DateTime _StartTime = default(DateTime);

        public BluetoothTemperature()
        {
            InitializeComponent();
            // Subscribe to probe events.
            Session.Probe.buttonPressed += ButtonPressed;
            // The probe lives on Session and outlives this form, so Cancel, Stop and Dispose each
            // remove these handlers again; otherwise the probe would keep calling a closed form.
            Session.Probe.newReading += NewReading;
            Session.Probe.probeShuttingDown += ProbeShuttingDown;

        }

        private void BluetoothTemperature_Load(object sender, System.EventArgs e)
        {
            // display initial instructions/status information	
            Session.LastProbeTemperature = string.Empty;
            // An address of zero means no probe is configured, so Start is disabled and Connect is
            // never called with zero.
            if (Session.ProbeAddress != 0)
            {
                ProbePresent.Text = "Yes";
            }
            else
            {
                // no probe specified, can't connect
                ProbePresent.Text = "No";
                StartButton.Enabled = false;
            }
        }

        private void ButtonCancel_Click(object sender, System.EventArgs e)
        {
            // The flag stays true when Disconnect fails, so later code still treats the probe as
            // connected.
            if (Session.ProbeConnected)
            {
                ETI.BlueTherm.Result result = Session.Probe.Disconnect();
                if (result == Result.Success)
                {
                    Session.ProbeConnected = false;
                }
                else
                {
                    MessageBox.Show("Failed to disconnect probe");
                }
            }
            Session.Probe.buttonPressed -= ButtonPressed;
            Session.Probe.newReading -= NewReading;
            Session.Probe.probeShuttingDown -= ProbeShuttingDown;
            // Setting DialogResult closes the modal form; the cleared LastProbeTemperature set at
            // load tells the caller no value was taken.
            DialogResult = DialogResult.Cancel;
        }

        private void StartButton_Click(object sender, System.EventArgs e)
        {
            // Disabling Start is what lets NewReading process readings, so this comes before
            // connecting.
            StartButton.Enabled = false;
            StopButton.Enabled = true;
            ErrorLabel.Text = "Connecting to probe";

            // The probe may still be connected from an earlier form when KeepProbeConnected is
            // set; Connect is then skipped and only the clock restarts.
            if ((Session.ProbeAddress != 0) && !Session.ProbeConnected)
            {
                ETI.BlueTherm.FullResult result = Session.Probe.Connect(Session.ProbeAddress);
                if ((Result)result == Result.Success)
                {
                    Session.ProbeConnected = true;
                    ErrorLabel.Text = "Connected";
                }
                else
                {
                    MessageBox.Show("failed to connect to probe" + "\r\n" + "Exception was" + result.TheException.GetType());
                }

            }

            // The clock restarts even when the connect attempt failed.
            _StartTime = DateTime.Now;
        }

        private void StopButton_Click(object sender, System.EventArgs e)
        {
            StartButton.Enabled = true;
            StopButton.Enabled = false;

            // An empty StableLabel means five equal readings never occurred.
            if (StableLabel.Text == string.Empty)
            {
                DialogResult _DialogResult = MessageBox.Show("You have not reached a stable temperature.  Are you sure you wish to stop?", "Confirm?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

                // if the user doesn't want to stop, return w/o updating the display
                if (_DialogResult == DialogResult.No)
                {
                    // These restore the running state, so NewReading keeps handling readings.
                    StartButton.Enabled = false;
                    StopButton.Enabled = true;
                    return;
                }
                else
                {
                    // If the user confirms, the current reading is used as the stable value.
                    StableLabel.Text = ReadingLabel.Text;
                }
            }

            // put the last temp in the global var before disconnecting
            try
            {
                // capture the last temp so it's not lost after disconnecting
                Session.LastProbeTemperature = Convert.ToDouble(StableLabel.Text).ToString();
            }
            catch (FormatException)
            {
                // Parsing the label back through double rejects non-numeric text, such as an empty
                // label when no reading ever arrived.
                Session.LastProbeTemperature = string.Empty;
            }

            // With KeepProbeConnected set, the link is left open for later use and Start will skip
            // Connect next time.
            if (!Session.KeepProbeConnected)
            {
                if (Session.ProbeConnected)
                {
                    // disconnect since entered this page
                    ETI.BlueTherm.Result result = Session.Probe.Disconnect();
                    if (result == Result.Success)
                    {
                        Session.ProbeConnected = false;
                    }
                    else
                    {
                        MessageBox.Show("Failed to disconnect probe");
                    }
                }
            }
            Session.Probe.buttonPressed -= ButtonPressed;
            Session.Probe.newReading -= NewReading;
            Session.Probe.probeShuttingDown -= ProbeShuttingDown;
            DialogResult = DialogResult.OK;
        }

        private void UpdateClock()
        {
            TimeSpan _Elapsed = DateTime.Now - _StartTime;

            // Minutes is only the minutes part of the span and hours are dropped, so 75 minutes
            // shows as "15 Min(s)".
            TimerLabel.Text = _Elapsed.Minutes.ToString() + " Min(s) " + _Elapsed.Seconds.ToString() + " Sec(s)";
        }

        private void ProbeShuttingDown(object sender, ProbeShutdownEventArgs e)
        {
            MessageBox.Show("Probe is shutting down");

        }

        /// <summary>
        /// A history of the last five readings, from _SteadyState1 (newest) to _SteadyState5
        /// (oldest), plus the last stable value. The slots start at zero and are not reset between
        /// runs.
        /// </summary>
        private double _SteadyState;
        private double _SteadyState1;
        private double _SteadyState2;
        private double _SteadyState3;
        private double _SteadyState4;
        private double _SteadyState5;

        /// <summary>
        /// New Reading event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NewReading(object sender, BlueTherm_Library.ProbeResultEventArgs e)
        {
            // display the probe temperature - if necessary, invoke a method that modifies UI on the correct thread
            if (InvokeRequired)
            {
                // Probe events can arrive on another thread, so the call is passed synchronously
                // to the UI thread and this call ends.
                Invoke(new Action<object, BlueTherm_Library.ProbeResultEventArgs>(NewReading), sender, e);
                return;
            }

            // Readings are used only while a run is active, which is when Start is disabled.
            if (!StartButton.Enabled)
            {
                // assume default probe 
                // get the reading
                ReadingLabel.Text = e.Probe1Reading.ToString("00.0");
                // get the probe battery
                ProbeBattery.Text = e.BatteryLevel + "%";
                // update the clock
                UpdateClock();
                // calculate the stable temp
                try
                {
                    // shift the previous readings
                    _SteadyState5 = _SteadyState4;
                    // Shifting from the oldest slot down keeps each value from being overwritten
                    // before it has moved.
                    _SteadyState4 = _SteadyState3;
                    _SteadyState3 = _SteadyState2;
                    _SteadyState2 = _SteadyState1;

                    // use probe 1
                    if (ReadingLabel.Text != string.Empty)
                    {
                        // The reading was shown as "00.0" and is parsed back here, so 21.26 and
                        // 21.34 both become 21.3 and count as equal.
                        _SteadyState1 = Math.Round(Convert.ToDouble(ReadingLabel.Text), 1);
                    }

                    // Five equal rounded readings, for example 21.3 five times, mark the value as
                    // stable. It stays shown until a different run of five equal readings replaces
                    // it.
                    if ((_SteadyState1 == _SteadyState2 && _SteadyState1 == _SteadyState3 && _SteadyState1 == _SteadyState4) && _SteadyState1 == _SteadyState5)
                    {
                        _SteadyState = _SteadyState1;
                        StableLabel.Text = _SteadyState.ToString("00.0");
                    }
                    ErrorLabel.Text = "No Error";
                }
                catch (Exception ex)
                {
                    // Re-enabling Start ends the run, so later readings are ignored until Start is
                    // clicked again.
                    StartButton.Enabled = true;
                    StopButton.Enabled = false;

                    MessageBox.Show(ex.Message);
                }
            }
        }

        private void ButtonPressed(object sender, ButtonPressedEventArgs e)
        {


        }
    }
}
