using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace WeltaTra
{
	partial class TemperaturePanel : System.Windows.Forms.Form
	{
		//Form overrides dispose to clean up the component list.
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		//Required by the Windows Form Designer

		private System.ComponentModel.IContainer components;
		internal System.Windows.Forms.Button ButtonStop;
		internal System.Windows.Forms.Label TimerLabel;
		internal System.Windows.Forms.TextBox TemperatureReading;
		internal System.Windows.Forms.Label TemperaturePanelLabel;
		internal System.Windows.Forms.Button TemperatureReadingT;
		private System.Windows.Forms.Button FloatingButton;
		internal System.Windows.Forms.Button BtnX;
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.ButtonStop = new System.Windows.Forms.Button();
			this.TimerLabel = new System.Windows.Forms.Label();
			this.TemperatureReading = new System.Windows.Forms.TextBox();
			this.TemperaturePanelLabel = new System.Windows.Forms.Label();
			this.TemperatureReadingT = new System.Windows.Forms.Button();
			this.FloatingButton = new System.Windows.Forms.Button();
			this.BtnX = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// ButtonStop
			// 
			this.ButtonStop.BackColor = System.Drawing.SystemColors.InactiveBorder;
			this.ButtonStop.Location = new System.Drawing.Point(150, 24);
			this.ButtonStop.Name = "ButtonStop";
			this.ButtonStop.Size = new System.Drawing.Size(73, 21);
			this.ButtonStop.TabIndex = 37;
			this.ButtonStop.Text = "Stop Clock";
			this.ButtonStop.Click += new System.EventHandler(this.ButtonStop_Click);
			// 
			// TimerLabel
			// 
			this.TimerLabel.Location = new System.Drawing.Point(110, 24);
			this.TimerLabel.Name = "TimerLabel";
			this.TimerLabel.Size = new System.Drawing.Size(39, 20);
			this.TimerLabel.Text = "...";
			// 
			// TemperatureReading
			// 
			this.TemperatureReading.Location = new System.Drawing.Point(0, 24);
			this.TemperatureReading.Name = "TemperatureReading";
			this.TemperatureReading.Size = new System.Drawing.Size(95, 21);
			this.TemperatureReading.TabIndex = 36;
			this.TemperatureReading.GotFocus += new System.EventHandler(this.NumberBox_GotFocus);
			// 
			// TemperaturePanelLabel
			// 
			this.TemperaturePanelLabel.BackColor = System.Drawing.Color.FromArgb(192, 224, 255);
			this.TemperaturePanelLabel.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Bold);
			this.TemperaturePanelLabel.Location = new System.Drawing.Point(0, 0);
			this.TemperaturePanelLabel.Name = "TemperaturePanelLabel";
			this.TemperaturePanelLabel.Size = new System.Drawing.Size(202, 24);
			this.TemperaturePanelLabel.Text = "Cold Temp Readings:";
			this.TemperaturePanelLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// TemperatureReadingT
			// 
			this.TemperatureReadingT.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
			this.TemperatureReadingT.Location = new System.Drawing.Point(94, 24);
			this.TemperatureReadingT.Name = "TemperatureReadingT";
			this.TemperatureReadingT.Size = new System.Drawing.Size(15, 21);
			this.TemperatureReadingT.TabIndex = 1403;
			this.TemperatureReadingT.Text = "T";
			this.TemperatureReadingT.Click += new System.EventHandler(this.TemperatureProbe_Click);
			// 
			// FloatingButton
			// 
			this.FloatingButton.Location = new System.Drawing.Point(113, 23);
			this.FloatingButton.Name = "FloatingButton";
			this.FloatingButton.Size = new System.Drawing.Size(1, 1);
			this.FloatingButton.TabIndex = 1420;
			// 
			// BtnX
			// 
			this.BtnX.BackColor = System.Drawing.SystemColors.InactiveBorder;
			this.BtnX.Location = new System.Drawing.Point(205, 0);
			this.BtnX.Name = "BtnX";
			this.BtnX.Size = new System.Drawing.Size(19, 15);
			this.BtnX.TabIndex = 1421;
			this.BtnX.Text = "X";
			this.BtnX.Visible = false;
			this.BtnX.Click += new System.EventHandler(this.BtnX_Click);
			// 
			// TemperaturePanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(227, 46);
			this.ControlBox = false;
			this.Controls.Add(this.BtnX);
			this.Controls.Add(this.FloatingButton);
			this.Controls.Add(this.TemperatureReadingT);
			this.Controls.Add(this.ButtonStop);
			this.Controls.Add(this.TimerLabel);
			this.Controls.Add(this.TemperatureReading);
			this.Controls.Add(this.TemperaturePanelLabel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "TemperaturePanel";
			this.Text = "TemperaturePanel";
			this.Load += new System.EventHandler(this.TempPanel_Load);
			this.ResumeLayout(false);

		}
	}

}
