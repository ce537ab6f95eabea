using System;
using System.Windows.Forms;
using System.Drawing;
using InTheHand.Net.Sockets;
using InTheHand.Net;
using InTheHand.Net.Bluetooth;

namespace WeltaTra
{
    partial class SettingsBluetooth
    {
        private System.ComponentModel.IContainer components;
        private Label LabelList;
        private ListBox ListOfProbes;
        private ProgressBar progressBar1;
        private Button SelectButton;
        private Timer DiscoveryTimer;
        private Label LabelProgress;
        private Button CancelButton;
        private CheckBox KeepConnected;
        BluetoothClient client;
        #region "Windows Form Designer generated code"

        //Form overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.LabelList = new System.Windows.Forms.Label();
            this.ListOfProbes = new System.Windows.Forms.ListBox();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.SelectButton = new System.Windows.Forms.Button();
            this.DiscoveryTimer = new System.Windows.Forms.Timer();
            this.LabelProgress = new System.Windows.Forms.Label();
            this.CancelButton = new System.Windows.Forms.Button();
            this.KeepConnected = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            //
            //LabelList
            //
            this.LabelList.Font = new System.Drawing.Font("Tahoma", 10.0f, System.Drawing.FontStyle.Regular);
            this.LabelList.Location = new System.Drawing.Point(10, 30);
            this.LabelList.Name = "LabelList";
            this.LabelList.Size = new System.Drawing.Size(137, 20);
            this.LabelList.Text = "Select probe to use:";
            //
            //ListOfProbes
            //
            this.ListOfProbes.BackColor = System.Drawing.Color.White;
            this.ListOfProbes.Font = new System.Drawing.Font("Tahoma", 10.0f, System.Drawing.FontStyle.Regular);
            this.ListOfProbes.Location = new System.Drawing.Point(10, 50);
            this.ListOfProbes.Name = "ListOfProbes";
            this.ListOfProbes.Size = new System.Drawing.Size(221, 178);
            this.ListOfProbes.TabIndex = 4;
            //
            //progressBar1
            //
            this.progressBar1.Location = new System.Drawing.Point(20, 120);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(200, 20);
            //
            //SelectButton
            //
            this.SelectButton.Enabled = false;
            this.SelectButton.Font = new System.Drawing.Font("Tahoma", 10.0f, System.Drawing.FontStyle.Bold);
            this.SelectButton.Location = new System.Drawing.Point(10, 230);
            this.SelectButton.Name = "SelectButton";
            this.SelectButton.Size = new System.Drawing.Size(100, 23);
            this.SelectButton.TabIndex = 7;
            this.SelectButton.Text = "Select";
            this.SelectButton.Click += new System.EventHandler(this.SelectButtonClick);
            //
            //DiscoveryTimer
            //
            this.DiscoveryTimer.Interval = 1000;
            this.DiscoveryTimer.Tick += new System.EventHandler(this.DiscoveryTimerTick);
            //
            //LabelProgress
            //
            this.LabelProgress.Font = new System.Drawing.Font("Tahoma", 10.0f, System.Drawing.FontStyle.Regular);
            this.LabelProgress.Location = new System.Drawing.Point(20, 100);
            this.LabelProgress.Name = "LabelProgress";
            this.LabelProgress.Size = new System.Drawing.Size(200, 20);
            this.LabelProgress.Text = "Discovering Bluetooth Devices:";
            //
            //CancelButton
            //
            this.CancelButton.Enabled = false;
            this.CancelButton.Font = new System.Drawing.Font("Tahoma", 10.0f, System.Drawing.FontStyle.Bold);
            this.CancelButton.Location = new System.Drawing.Point(130, 230);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new System.Drawing.Size(100, 23);
            this.CancelButton.TabIndex = 11;
            this.CancelButton.Text = "Cancel";
            this.CancelButton.Visible = false;
            this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            //
            //KeepConnected
            //
            this.KeepConnected.Checked = true;
            this.KeepConnected.CheckState = System.Windows.Forms.CheckState.Checked;
            this.KeepConnected.Enabled = false;
            this.KeepConnected.Location = new System.Drawing.Point(10, 10);
            this.KeepConnected.Name = "KeepConnected";
            this.KeepConnected.Size = new System.Drawing.Size(220, 20);
            this.KeepConnected.TabIndex = 12;
            this.KeepConnected.Text = "Keep Connected?";
            this.KeepConnected.Visible = false;
            //
            //Form1
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96.0f, 96.0f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.ClientSize = new System.Drawing.Size(240, 294);
            this.ControlBox = false;
            this.Controls.Add(this.KeepConnected);
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.SelectButton);
            this.Controls.Add(this.LabelList);
            this.Controls.Add(this.ListOfProbes);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.LabelProgress);
            this.Name = "Bluetooth";
            this.Text = "Bluetooth Probe";
            this.Load += new System.EventHandler(this.Bluetooth_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
