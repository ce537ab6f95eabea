using System.Diagnostics;

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace WeltaTra
{
	public partial class BluetoothTemperature : System.Windows.Forms.Form
	{
		//Form overrides dispose to clean up the component list.
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			if (disposing && Session.Probe != null) {
				Session.Probe.buttonPressed -= ButtonPressed;
				Session.Probe.newReading -= NewReading;
				Session.Probe.probeShuttingDown -= ProbeShuttingDown;
			}
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			CancelButton = new Button();
			Label3 = new Label();
			Label2 = new Label();
			StableLabel = new Label();
			TimerLabel = new Label();
			Label1 = new Label();
			ErrorLabel = new Label();
			ReadingLabel = new Label();
			StopButton = new Button();
			StartButton = new Button();
			BatteryLabel = new Label();
			ProbeBattery = new Label();
			ProbePresentLabel = new Label();
			ProbePresent = new Label();
			label4 = new Label();
			SuspendLayout();
			//
			//CancelButton
			//
			CancelButton.ForeColor = Color.Black;
			CancelButton.Location = new Point(132, 255);
			CancelButton.Name = "CancelButton";
			CancelButton.Size = new Size(88, 20);
			CancelButton.TabIndex = 33;
			CancelButton.Text = "Cancel";
			CancelButton.Click += new System.EventHandler(this.ButtonCancel_Click);
			//
			//Label3
			//
			Label3.BackColor = Color.Silver;
			Label3.Font = new Font("Tahoma", 9, FontStyle.Bold);
			Label3.Location = new Point(10, 120);
			Label3.Name = "Label3";
			Label3.Size = new Size(57, 24);
			Label3.Text = "Current:";
			//
			//Label2
			//
			Label2.BackColor = Color.Silver;
			Label2.Font = new Font("Tahoma", 9, FontStyle.Bold);
			Label2.Location = new Point(10, 170);
			Label2.Name = "Label2";
			Label2.Size = new Size(57, 24);
			Label2.Text = "Stable:";
			//
			//StableLabel
			//
			StableLabel.BackColor = Color.Silver;
			StableLabel.Font = new Font("Tahoma", 24, FontStyle.Bold);
			StableLabel.Location = new Point(70, 170);
			StableLabel.Name = "StableLabel";
			StableLabel.Size = new Size(150, 35);
			StableLabel.TextAlign = ContentAlignment.MiddleCenter;
			//
			//TimerLabel
			//
			TimerLabel.Location = new Point(110, 90);
			TimerLabel.Name = "TimerLabel";
			TimerLabel.Size = new Size(112, 25);
			TimerLabel.Text = "Timer";
			//
			//Label1
			//
			Label1.Font = new Font("Tahoma", 9, FontStyle.Bold);
			Label1.Location = new Point(10, 70);
			Label1.Name = "Label1";
			Label1.Size = new Size(192, 20);
			Label1.Text = "Temperature Monitor:";
			//
			//ErrorLabel
			//
			ErrorLabel.Location = new Point(20, 250);
			ErrorLabel.Name = "ErrorLabel";
			ErrorLabel.Size = new Size(100, 25);
			ErrorLabel.TextAlign = ContentAlignment.MiddleRight;
			//
			//ReadingLabel
			//
			ReadingLabel.BackColor = Color.Silver;
			ReadingLabel.Font = new Font("Tahoma", 20, FontStyle.Bold);
			ReadingLabel.Location = new Point(70, 120);
			ReadingLabel.Name = "ReadingLabel";
			ReadingLabel.Size = new Size(148, 43);
			ReadingLabel.TextAlign = ContentAlignment.MiddleCenter;
			//
			//StopButton
			//
			StopButton.BackColor = Color.Red;
			StopButton.Enabled = false;
			StopButton.ForeColor = Color.White;
			StopButton.Location = new Point(133, 222);
			StopButton.Name = "StopButton";
			StopButton.Size = new Size(88, 20);
			StopButton.TabIndex = 31;
			StopButton.Text = "Stop";
			StopButton.Click += new System.EventHandler(this.StopButton_Click);
			//
			//StartButton
			//
			StartButton.BackColor = Color.Green;
			StartButton.ForeColor = Color.White;
			StartButton.Location = new Point(39, 222);
			StartButton.Name = "StartButton";
			StartButton.Size = new Size(88, 20);
			StartButton.TabIndex = 32;
			StartButton.Text = "Start";
			StartButton.Click += new System.EventHandler(this.StartButton_Click);
			//
			//BatteryLabel
			//
			BatteryLabel.BackColor = Color.Silver;
			BatteryLabel.Font = new Font("Tahoma", 9, FontStyle.Bold);
			BatteryLabel.Location = new Point(10, 40);
			BatteryLabel.Name = "BatteryLabel";
			BatteryLabel.Size = new Size(100, 24);
			BatteryLabel.Text = "Probe Battery:";
			//
			//ProbeBattery
			//
			ProbeBattery.BackColor = Color.Silver;
			ProbeBattery.Location = new Point(110, 40);
			ProbeBattery.Name = "ProbeBattery";
			ProbeBattery.Size = new Size(100, 20);
			ProbeBattery.TextAlign = ContentAlignment.MiddleCenter;
			//
			//ProbePresentLabel
			//
			ProbePresentLabel.BackColor = Color.Silver;
			ProbePresentLabel.Font = new Font("Tahoma", 9, FontStyle.Bold);
			ProbePresentLabel.Location = new Point(10, 10);
			ProbePresentLabel.Name = "ProbePresentLabel";
			ProbePresentLabel.Size = new Size(100, 24);
			ProbePresentLabel.Text = "Probe Present:";
			//
			//ProbePresent
			//
			ProbePresent.BackColor = Color.Silver;
			ProbePresent.Location = new Point(110, 10);
			ProbePresent.Name = "ProbePresent";
			ProbePresent.Size = new Size(100, 20);
			ProbePresent.TextAlign = ContentAlignment.MiddleCenter;
			//
			//label4
			//
			label4.Font = new Font("Tahoma", 9, FontStyle.Bold);
			label4.Location = new Point(10, 90);
			label4.Name = "label4";
			label4.Size = new Size(100, 20);
			label4.Text = "Time Running:";
			//
			//BluetoothTemperature
			//
			AutoScaleDimensions = new SizeF(96.0F, 96.0F);
			AutoScaleMode = AutoScaleMode.Dpi;
			AutoScroll = true;
			BackColor = SystemColors.InactiveBorder;
			ClientSize = new Size(240, 294);
			Controls.Add(label4);
			Controls.Add(Label1);
			Controls.Add(ProbePresentLabel);
			Controls.Add(ProbePresent);
			Controls.Add(BatteryLabel);
			Controls.Add(ProbeBattery);
			Controls.Add(CancelButton);
			Controls.Add(Label3);
			Controls.Add(Label2);
			Controls.Add(StableLabel);
			Controls.Add(TimerLabel);
			Controls.Add(ErrorLabel);
			Controls.Add(ReadingLabel);
			Controls.Add(StopButton);
			Controls.Add(StartButton);
			Name = "BluetoothTemperature";
			Text = "Temperature";
			TopMost = true;
			Load += BluetoothTemperature_Load;
			ResumeLayout(false);
		}
		private new Button CancelButton;
		internal Label Label3;
		internal Label Label2;
		internal Label StableLabel;
		internal Label TimerLabel;
		internal Label Label1;
		internal Label ErrorLabel;
		internal Label ReadingLabel;
		private Button StopButton;
		private Button StartButton;
		internal Label BatteryLabel;
		internal Label ProbeBattery;
		internal Label ProbePresentLabel;
		internal Label ProbePresent;
		internal Label label4;
	}
}
