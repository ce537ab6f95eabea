using System;
using System.Windows.Forms;
using System.Drawing;

namespace WeltaTra
{
    partial class SettingsNetwork
    {
        private System.ComponentModel.IContainer components;
        private MainMenu MenuMain;
        private MenuItem MenuItemSave;
        private MenuItem MenuItemCancel;
        internal CheckBox UseProxyServer;
        internal Label ProxyServerLabel;
        internal TextBox ProxyServer;
        internal Label PortLabel;
        internal TextBox Port;
        internal Label UsernameLabel;
        internal TextBox Username;
        internal Label PasswordLabel;
        internal TextBox Password;
        internal Label DomainLabel;
        internal TextBox Domain;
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
            this.UseProxyServer = new System.Windows.Forms.CheckBox();
            this.ProxyServerLabel = new System.Windows.Forms.Label();
            this.ProxyServer = new System.Windows.Forms.TextBox();
            this.PortLabel = new System.Windows.Forms.Label();
            this.Port = new System.Windows.Forms.TextBox();
            this.UsernameLabel = new System.Windows.Forms.Label();
            this.Username = new System.Windows.Forms.TextBox();
            this.PasswordLabel = new System.Windows.Forms.Label();
            this.Password = new System.Windows.Forms.TextBox();
            this.DomainLabel = new System.Windows.Forms.Label();
            this.Domain = new System.Windows.Forms.TextBox();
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
            //UseProxyServer
            //
            this.UseProxyServer.Font = new System.Drawing.Font("Tahoma", 9.0f, System.Drawing.FontStyle.Bold);
            this.UseProxyServer.Location = new System.Drawing.Point(8, 4);
            this.UseProxyServer.Name = "UseProxyServer";
            this.UseProxyServer.Size = new System.Drawing.Size(220, 20);
            this.UseProxyServer.TabIndex = 5;
            this.UseProxyServer.Text = "Use Proxy Server";
            //
            //ProxyServerLabel
            //
            this.ProxyServerLabel.Font = new System.Drawing.Font("Tahoma", 9.0f, System.Drawing.FontStyle.Bold);
            this.ProxyServerLabel.Location = new System.Drawing.Point(8, 31);
            this.ProxyServerLabel.Name = "ProxyServerLabel";
            this.ProxyServerLabel.Size = new System.Drawing.Size(100, 20);
            this.ProxyServerLabel.Text = "Proxy Server";
            //
            //ProxyServer
            //
            this.ProxyServer.Location = new System.Drawing.Point(108, 30);
            this.ProxyServer.Name = "ProxyServer";
            this.ProxyServer.Size = new System.Drawing.Size(124, 21);
            this.ProxyServer.TabIndex = 6;
            //
            //PortLabel
            //
            this.PortLabel.Font = new System.Drawing.Font("Tahoma", 9.0f, System.Drawing.FontStyle.Bold);
            this.PortLabel.Location = new System.Drawing.Point(8, 57);
            this.PortLabel.Name = "PortLabel";
            this.PortLabel.Size = new System.Drawing.Size(100, 20);
            this.PortLabel.Text = "Port";
            //
            //Port
            //
            this.Port.Location = new System.Drawing.Point(108, 56);
            this.Port.Name = "Port";
            this.Port.Size = new System.Drawing.Size(124, 21);
            this.Port.TabIndex = 7;
            //
            //UsernameLabel
            //
            this.UsernameLabel.Font = new System.Drawing.Font("Tahoma", 9.0f, System.Drawing.FontStyle.Bold);
            this.UsernameLabel.Location = new System.Drawing.Point(8, 83);
            this.UsernameLabel.Name = "UsernameLabel";
            this.UsernameLabel.Size = new System.Drawing.Size(100, 20);
            this.UsernameLabel.Text = "Username";
            //
            //Username
            //
            this.Username.Location = new System.Drawing.Point(108, 82);
            this.Username.Name = "Username";
            this.Username.Size = new System.Drawing.Size(124, 21);
            this.Username.TabIndex = 8;
            //
            //PasswordLabel
            //
            this.PasswordLabel.Font = new System.Drawing.Font("Tahoma", 9.0f, System.Drawing.FontStyle.Bold);
            this.PasswordLabel.Location = new System.Drawing.Point(8, 109);
            this.PasswordLabel.Name = "PasswordLabel";
            this.PasswordLabel.Size = new System.Drawing.Size(100, 20);
            this.PasswordLabel.Text = "Password";
            //
            //Password
            //
            this.Password.Location = new System.Drawing.Point(108, 108);
            this.Password.Name = "Password";
            this.Password.PasswordChar = '*';
            this.Password.Size = new System.Drawing.Size(124, 21);
            this.Password.TabIndex = 9;
            //
            //DomainLabel
            //
            this.DomainLabel.Font = new System.Drawing.Font("Tahoma", 9.0f, System.Drawing.FontStyle.Bold);
            this.DomainLabel.Location = new System.Drawing.Point(8, 135);
            this.DomainLabel.Name = "DomainLabel";
            this.DomainLabel.Size = new System.Drawing.Size(100, 20);
            this.DomainLabel.Text = "Domain";
            //
            //Domain
            //
            this.Domain.Location = new System.Drawing.Point(108, 134);
            this.Domain.Name = "Domain";
            this.Domain.Size = new System.Drawing.Size(124, 21);
            this.Domain.TabIndex = 10;
            //
            //SettingsNetwork
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96.0f, 96.0f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.ControlBox = false;
            this.Controls.Add(this.Domain);
            this.Controls.Add(this.DomainLabel);
            this.Controls.Add(this.Password);
            this.Controls.Add(this.PasswordLabel);
            this.Controls.Add(this.Username);
            this.Controls.Add(this.UsernameLabel);
            this.Controls.Add(this.Port);
            this.Controls.Add(this.PortLabel);
            this.Controls.Add(this.ProxyServer);
            this.Controls.Add(this.ProxyServerLabel);
            this.Controls.Add(this.UseProxyServer);
            this.Menu = this.MenuMain;
            this.Name = "SettingsNetwork";
            this.Text = "Network Settings";
            this.Load += new System.EventHandler(this.NetworkSettings_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
