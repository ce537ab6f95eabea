using System;
using System.Windows.Forms;
using System.Drawing;

namespace WeltaTra
{
    partial class SettingsPreferences
    {
        private System.ComponentModel.IContainer components;
        private MainMenu MenuMain;
        private MenuItem MenuItemSave;
        private MenuItem MenuItemCancel;
        internal CheckBox UseTemperatureProfiles;
        internal CheckBox UseTaskTiming;
        internal CheckBox RememberBluetoothProbe;
        internal CheckBox TasksOnRequest;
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
            this.MenuMain = new System.Windows.Forms.MainMenu();
            this.MenuItemSave = new System.Windows.Forms.MenuItem();
            this.MenuItemCancel = new System.Windows.Forms.MenuItem();
            this.UseTemperatureProfiles = new System.Windows.Forms.CheckBox();
            this.UseTaskTiming = new System.Windows.Forms.CheckBox();
            this.RememberBluetoothProbe = new System.Windows.Forms.CheckBox();
            this.TasksOnRequest = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            //
            //MenuMain
            //
            this.MenuMain.MenuItems.Add(this.MenuItemSave);
            this.MenuMain.MenuItems.Add(this.MenuItemCancel);
            //
            //MenuItemsave
            //
            this.MenuItemSave.Text = "Save";
            this.MenuItemSave.Click += new System.EventHandler(this.MenuItemSave_Click);
            //
            //MenuItemCancel
            //
            this.MenuItemCancel.Text = "Cancel";
            this.MenuItemCancel.Click += new System.EventHandler(this.MenuItemCancel_Click);
            //
            //UseTemperatureProfiles
            //
            this.UseTemperatureProfiles.Font = new System.Drawing.Font("Tahoma", 9.0f, System.Drawing.FontStyle.Bold);
            this.UseTemperatureProfiles.Location = new System.Drawing.Point(8, 4);
            this.UseTemperatureProfiles.Name = "UseTemperatureProfiles";
            this.UseTemperatureProfiles.Size = new System.Drawing.Size(220, 20);
            this.UseTemperatureProfiles.TabIndex = 5;
            this.UseTemperatureProfiles.Text = "Use Temperature Profiles";
            //
            //UseTaskTiming
            //
            this.UseTaskTiming.Font = new System.Drawing.Font("Tahoma", 9.0f, System.Drawing.FontStyle.Bold);
            this.UseTaskTiming.Location = new System.Drawing.Point(8, 30);
            this.UseTaskTiming.Name = "UseTaskTiming";
            this.UseTaskTiming.Size = new System.Drawing.Size(220, 20);
            this.UseTaskTiming.TabIndex = 6;
            this.UseTaskTiming.Text = "Use Task Timing";
            //
            //RememberBluetoothProbe
            //
            this.RememberBluetoothProbe.Enabled = false;
            this.RememberBluetoothProbe.Font = new System.Drawing.Font("Tahoma", 9.0f, System.Drawing.FontStyle.Bold);
            this.RememberBluetoothProbe.Location = new System.Drawing.Point(8, 56);
            this.RememberBluetoothProbe.Name = "RememberBluetoothProbe";
            this.RememberBluetoothProbe.Size = new System.Drawing.Size(220, 20);
            this.RememberBluetoothProbe.TabIndex = 7;
            this.RememberBluetoothProbe.Text = "Remember Bluetooth Probe";
            //
            //TasksOnRequest
            //
            this.TasksOnRequest.Font = new System.Drawing.Font("Tahoma", 9.0f, System.Drawing.FontStyle.Bold);
            this.TasksOnRequest.Location = new System.Drawing.Point(8, 82);
            this.TasksOnRequest.Name = "TasksOnRequest";
            this.TasksOnRequest.Size = new System.Drawing.Size(220, 20);
            this.TasksOnRequest.TabIndex = 8;
            this.TasksOnRequest.Text = "Download Tasks  on request";
            //
            //SettingsPreferences
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96.0f, 96.0f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.ControlBox = false;
            this.Controls.Add(this.TasksOnRequest);
            this.Controls.Add(this.RememberBluetoothProbe);
            this.Controls.Add(this.UseTaskTiming);
            this.Controls.Add(this.UseTemperatureProfiles);
            this.Menu = this.MenuMain;
            this.Name = "SettingsPreferences";
            this.Text = "Preferences";
            this.Load += new System.EventHandler(this.NetworkSettings_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
