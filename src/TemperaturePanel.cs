using WeltaTra;
using System; 
using System.Windows.Forms;
using System.Threading;


namespace WeltaTra
{
	//Create a public class for the storing and retrieval of temperature
	public partial class TemperaturePanel : System.Windows.Forms.Form
	{

		#region Declares

			// declare to streamline naming of variables
			private bool _ProbeStatus;
			private static System.Windows.Forms.Timer _TemperatureTimer;
			public System.TimeSpan TimeGone;
			private int _Count;

			#endregion 

		public TemperaturePanel()
		{
			InitializeComponent();
		}


		private void TempPanel_Load(object sender, System.EventArgs e)
		{
			// disable the probe button
			_ProbeStatus = (Session.ProbeAddress > 0 && Session.ProbeConnected);

			TemperatureReadingT.Enabled = false;

			// Change the colours to reflect Temperature panel is ON
			this.BackColor = System.Drawing.Color.Red;
			this.TemperaturePanelLabel.BackColor = System.Drawing.Color.Red;
			this.TemperaturePanelLabel.ForeColor = System.Drawing.Color.White;
			this.TimerLabel.ForeColor = System.Drawing.Color.White;
			this.TimerLabel.Text = "";

			// Restart the temperature clock start time
			_TemperatureTimer = new System.Windows.Forms.Timer();

			// The timer is static and a new one is made on every load, so the handler is attached
			// to the fresh instance each time.
			_TemperatureTimer.Tick += new System.EventHandler(this.Updateclock);

			TimeStarted();
		}

		// Showing increment of timer on panel
		private void Updateclock(System.Object myobj, System.EventArgs e)
		{
				
			_Count += 1;
			// Each tick adds one second, so the shown time counts ticks and runs behind if ticks
			// are delayed. Minutes only, so after 59:59 the label wraps back to 0:00.
			this.TimeGone = new System.TimeSpan(0, 0, _Count);
			// Show the amount of time gone
			this.TimerLabel.Text = this.TimeGone.Minutes.ToString() + ":" + this.TimeGone.Seconds.ToString("00");


		}

		// Reset the text  and colors for the temperature clock
		private void TimeStarted()
		{
			_Count = 0; 
			// The reading box stays disabled while the clock runs and is only enabled by
			// TimeStopped.
			this.TemperatureReading.Text = "wait..";
			this.TemperatureReading.Enabled = false;
			this.TemperatureReading.BackColor = System.Drawing.Color.Blue;
			this.TemperatureReading.ForeColor = System.Drawing.Color.White;

			try
			{
				_TemperatureTimer.Interval = 1000;
			}

			catch ( Exception ex) 
			{
				MessageBox.Show ("Time error casting: " + ex.Message);
			}

			// The clock starts even if setting the interval failed.
			_TemperatureTimer.Enabled = true;
		}

		// Clean up the temperature timer and readings
		private void TimeStopped()
			{
			this.TemperatureReading.Text = "";
			this.TemperatureReading.Enabled = true;
			this.TemperatureReading.BackColor = System.Drawing.Color.Empty;
			this.TemperatureReading.ForeColor = System.Drawing.Color.Black;
			// Switch off timer
			_TemperatureTimer.Enabled = false;
			// Once stopped kill the clock
			_TemperatureTimer.Dispose();
		}



		//close the temperature panel - once a reading has been provided
		private void ClosePanel()
		{
			// ClosePanel clears the Tag and sets DialogResult to OK, which closes a form shown
			// modally.
			this.TemperatureReading.Tag = null;
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
		}

		// ---------------------------------------------------------------------
		// Mainly used for hand entered temperature readings

		private void NumberBox_GotFocus(object sender, System.EventArgs e)
		{
			Utility objUtil = new Utility();
			// An empty string from the keypad means no value was typed, and the result becomes
			// Retry instead of OK.
			string temp = objUtil.TypeOnKeyPad((TextBox)sender, this.FloatingButton);
			if (temp != string.Empty)
			{
				ClosePanel();
			}
			else
			{
				this.DialogResult = System.Windows.Forms.DialogResult.Retry;
			}	
		}





		// Pull out the temperature of ice in the cooler
		// Uses the probe connected the cradle
		private void TemperatureProbe_Click(object sender, System.EventArgs e)
		{
			Utility objUtil = new Utility();
			TextBox temptextbox = objUtil.GetRelatedTempertureTextBox(sender, this);
			string temp = objUtil.GetTemperatureFromProbe(temptextbox);

			if (temp != string.Empty)
			{
				ClosePanel();
			}
			else
			{
				// An empty probe reading ends with Retry here.
				this.DialogResult = System.Windows.Forms.DialogResult.Retry;
			}
		}	

			// ----------- Buttons -----------	

			// Stopping clock
		private void ButtonStop_Click(object sender, System.EventArgs e)
		{
			this.TimeStopped();
			this.TimerLabel.Text = "";
			// The probe button is only enabled after the clock is stopped, and only when a probe
			// address is set and the probe is connected.
			this.TemperatureReadingT.Enabled = _ProbeStatus;
		}


		private void BtnX_Click(object sender, System.EventArgs e)
		{
		}

	}

}
