using System;
using System.Windows.Forms;
using System.Drawing;

namespace WeltaTra
{
    partial class SettingsService
    {
        private System.ComponentModel.IContainer components;
        private MainMenu MenuMain;
        private MenuItem MenuItemSave;
        private MenuItem MenuItemCancel;
        private Label RemoteServiceLabel;
        private TextBox RemoteService;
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
            this.RemoteServiceLabel = new System.Windows.Forms.Label();
            this.RemoteService = new System.Windows.Forms.TextBox();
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
            //RemoteServiceLabel
            //
            this.RemoteServiceLabel.Font = new System.Drawing.Font("Tahoma", 9.0f, System.Drawing.FontStyle.Bold);
            this.RemoteServiceLabel.Location = new System.Drawing.Point(8, 27);
            this.RemoteServiceLabel.Name = "RemoteServiceLabel";
            this.RemoteServiceLabel.Size = new System.Drawing.Size(164, 20);
            this.RemoteServiceLabel.Text = "Remote Service";
            //
            //RemoteService
            //
            this.RemoteService.Anchor = (((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right);
            this.RemoteService.Location = new System.Drawing.Point(8, 40);
            this.RemoteService.Multiline = true;
            this.RemoteService.Name = "RemoteService";
            this.RemoteService.Size = new System.Drawing.Size(229, 63);
            this.RemoteService.TabIndex = 2;
            //
            //SettingsService
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96.0f, 96.0f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.ControlBox = false;
            this.Controls.Add(this.RemoteService);
            this.Controls.Add(this.RemoteServiceLabel);
            this.Menu = this.MenuMain;
            this.Name = "SettingsService";
            this.Text = "Service Settings";
            this.Load += new System.EventHandler(this.ServiceSettings_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
