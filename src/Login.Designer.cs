namespace WeltaTra
{
    partial class Login
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MainMenu MenuMain;
        private System.Windows.Forms.MenuItem MenuExit;
        private System.Windows.Forms.MenuItem MenuSettings;
        internal System.Windows.Forms.PictureBox LogoCompass4PDA;
        internal System.Windows.Forms.TextBox Username;
        internal System.Windows.Forms.TextBox Password;
        internal System.Windows.Forms.Label UsernameLabel;
        internal System.Windows.Forms.Label PasswordLabel;
        internal System.Windows.Forms.Button LoginButton;
        internal System.Windows.Forms.Label LoginLabel;
        internal System.Windows.Forms.Label VersionLabel;
        private System.Windows.Forms.Label MessageLabel;
        internal System.Windows.Forms.PictureBox LogoGreyBKG225x47;
        private System.Windows.Forms.MenuItem MenuItemNetwork;
        private System.Windows.Forms.MenuItem MenuItemBluetoothProbe;
        private System.Windows.Forms.MenuItem MenuItemService;
        private System.Windows.Forms.MenuItem MenuItemPreferences;
        private System.Windows.Forms.MenuItem MenuItemResetReceiveSynch;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem MenuItemResetAllData;
        private System.Windows.Forms.MenuItem MenuItemRepairDatabase;
        private System.Windows.Forms.MenuItem MenuItemCompactDatabase;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.MenuItem MenuItemResetTaskData;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Login));
            this.MenuMain = new System.Windows.Forms.MainMenu();
            this.MenuExit = new System.Windows.Forms.MenuItem();
            this.MenuSettings = new System.Windows.Forms.MenuItem();
            this.MenuItemNetwork = new System.Windows.Forms.MenuItem();
            this.MenuItemService = new System.Windows.Forms.MenuItem();
            this.MenuItemPreferences = new System.Windows.Forms.MenuItem();
            this.MenuItemBluetoothProbe = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.MenuItemResetReceiveSynch = new System.Windows.Forms.MenuItem();
            this.MenuItemResetAllData = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.MenuItemRepairDatabase = new System.Windows.Forms.MenuItem();
            this.MenuItemCompactDatabase = new System.Windows.Forms.MenuItem();
            this.LogoCompass4PDA = new System.Windows.Forms.PictureBox();
            this.Username = new System.Windows.Forms.TextBox();
            this.Password = new System.Windows.Forms.TextBox();
            this.UsernameLabel = new System.Windows.Forms.Label();
            this.PasswordLabel = new System.Windows.Forms.Label();
            this.LoginButton = new System.Windows.Forms.Button();
            this.LoginLabel = new System.Windows.Forms.Label();
            this.VersionLabel = new System.Windows.Forms.Label();
            this.MessageLabel = new System.Windows.Forms.Label();
            this.LogoGreyBKG225x47 = new System.Windows.Forms.PictureBox();
            this.MenuItemResetTaskData = new System.Windows.Forms.MenuItem();
            this.SuspendLayout();
            // 
            // MenuMain
            // 
            this.MenuMain.MenuItems.Add(this.MenuExit);
            this.MenuMain.MenuItems.Add(this.MenuSettings);
            // 
            // MenuExit
            // 
            this.MenuExit.Text = "Exit";
            this.MenuExit.Click += new System.EventHandler(this.MenuExit_Click);
            // 
            // MenuSettings
            // 
            this.MenuSettings.MenuItems.Add(this.MenuItemNetwork);
            this.MenuSettings.MenuItems.Add(this.MenuItemService);
            this.MenuSettings.MenuItems.Add(this.MenuItemPreferences);
            this.MenuSettings.MenuItems.Add(this.MenuItemBluetoothProbe);
            this.MenuSettings.MenuItems.Add(this.menuItem1);
            this.MenuSettings.MenuItems.Add(this.MenuItemResetReceiveSynch);
            this.MenuSettings.MenuItems.Add(this.MenuItemResetTaskData);
            this.MenuSettings.MenuItems.Add(this.MenuItemResetAllData);
            this.MenuSettings.MenuItems.Add(this.menuItem2);
            this.MenuSettings.MenuItems.Add(this.MenuItemRepairDatabase);
            this.MenuSettings.MenuItems.Add(this.MenuItemCompactDatabase);
            this.MenuSettings.Text = "Settings";
            // 
            // MenuItemNetwork
            // 
            this.MenuItemNetwork.Text = "Network";
            this.MenuItemNetwork.Click += new System.EventHandler(this.MenuItemNetwork_Click);
            // 
            // MenuItemService
            // 
            this.MenuItemService.Text = "Service";
            this.MenuItemService.Click += new System.EventHandler(this.MenuItemService_Click);
            // 
            // MenuItemPreferences
            // 
            this.MenuItemPreferences.Text = "Preferences";
            this.MenuItemPreferences.Click += new System.EventHandler(this.MenuItemPreferences_Click);
            // 
            // MenuItemBluetoothProbe
            // 
            this.MenuItemBluetoothProbe.Text = "Bluetooth Probe";
            this.MenuItemBluetoothProbe.Click += new System.EventHandler(this.MenuItemBluetoothProbe_Click);
            // 
            // menuItem1
            // 
            this.menuItem1.Text = "-";
            // 
            // MenuItemResetReceiveSynch
            // 
            this.MenuItemResetReceiveSynch.Text = "Reset Receive Synch";
            this.MenuItemResetReceiveSynch.Click += new System.EventHandler(this.MenuItemResetReceiveSynch_Click);
            // 
            // MenuItemResetAllData
            // 
            this.MenuItemResetAllData.Text = "Reset All Data";
            this.MenuItemResetAllData.Click += new System.EventHandler(this.MenuItemResetAllData_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Text = "-";
            // 
            // MenuItemRepairDatabase
            // 
            this.MenuItemRepairDatabase.Text = "Repair Database";
            this.MenuItemRepairDatabase.Click += new System.EventHandler(this.MenuItemRepairDatabase_Click);
            // 
            // MenuItemCompactDatabase
            // 
            this.MenuItemCompactDatabase.Text = "Compact Database";
            this.MenuItemCompactDatabase.Click += new System.EventHandler(this.MenuItemCompactDatabase_Click);
            // 
            // LogoCompass4PDA
            // 
            this.LogoCompass4PDA.BackColor = System.Drawing.Color.White;
            this.LogoCompass4PDA.Dock = System.Windows.Forms.DockStyle.Top;
            this.LogoCompass4PDA.Image = ((System.Drawing.Image)(resources.GetObject("LogoCompass4PDA.Image")));
            this.LogoCompass4PDA.Location = new System.Drawing.Point(0, 0);
            this.LogoCompass4PDA.Name = "LogoCompass4PDA";
            this.LogoCompass4PDA.Size = new System.Drawing.Size(240, 47);
            this.LogoCompass4PDA.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // Username
            // 
            this.Username.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Username.Location = new System.Drawing.Point(90, 80);
            this.Username.Name = "Username";
            this.Username.Size = new System.Drawing.Size(129, 21);
            this.Username.TabIndex = 5;
            // 
            // Password
            // 
            this.Password.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Password.Location = new System.Drawing.Point(90, 104);
            this.Password.Name = "Password";
            this.Password.PasswordChar = '*';
            this.Password.Size = new System.Drawing.Size(129, 21);
            this.Password.TabIndex = 6;
            // 
            // UsernameLabel
            // 
            this.UsernameLabel.Location = new System.Drawing.Point(6, 81);
            this.UsernameLabel.Name = "UsernameLabel";
            this.UsernameLabel.Size = new System.Drawing.Size(83, 20);
            this.UsernameLabel.Text = "User Name";
            // 
            // PasswordLabel
            // 
            this.PasswordLabel.Location = new System.Drawing.Point(6, 105);
            this.PasswordLabel.Name = "PasswordLabel";
            this.PasswordLabel.Size = new System.Drawing.Size(83, 20);
            this.PasswordLabel.Text = "Password";
            // 
            // LoginButton
            // 
            this.LoginButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LoginButton.Location = new System.Drawing.Point(90, 130);
            this.LoginButton.Name = "LoginButton";
            this.LoginButton.Size = new System.Drawing.Size(129, 21);
            this.LoginButton.TabIndex = 8;
            this.LoginButton.Text = "Login";
            this.LoginButton.Click += new System.EventHandler(this.LoginButton_Click);
            // 
            // LoginLabel
            // 
            this.LoginLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LoginLabel.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.LoginLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.LoginLabel.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.LoginLabel.Location = new System.Drawing.Point(0, 50);
            this.LoginLabel.Name = "LoginLabel";
            this.LoginLabel.Size = new System.Drawing.Size(168, 20);
            this.LoginLabel.Text = "Login";
            this.LoginLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // VersionLabel
            // 
            this.VersionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.VersionLabel.BackColor = System.Drawing.Color.NavajoWhite;
            this.VersionLabel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.VersionLabel.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.VersionLabel.Location = new System.Drawing.Point(168, 50);
            this.VersionLabel.Name = "VersionLabel";
            this.VersionLabel.Size = new System.Drawing.Size(72, 20);
            this.VersionLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // MessageLabel
            // 
            this.MessageLabel.Location = new System.Drawing.Point(90, 160);
            this.MessageLabel.Name = "MessageLabel";
            this.MessageLabel.Size = new System.Drawing.Size(140, 50);
            this.MessageLabel.Text = "Local login only.               Device is not connected to a network. ";
            // 
            // LogoGreyBKG225x47
            // 
            this.LogoGreyBKG225x47.BackColor = System.Drawing.Color.White;
            this.LogoGreyBKG225x47.Dock = System.Windows.Forms.DockStyle.Top;
            this.LogoGreyBKG225x47.Image = ((System.Drawing.Image)(resources.GetObject("LogoGreyBKG225x47.Image")));
            this.LogoGreyBKG225x47.Location = new System.Drawing.Point(0, 47);
            this.LogoGreyBKG225x47.Name = "LogoGreyBKG225x47";
            this.LogoGreyBKG225x47.Size = new System.Drawing.Size(240, 47);
            this.LogoGreyBKG225x47.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // MenuItemResetTaskData
            // 
            this.MenuItemResetTaskData.Text = "Reset Task Data";
            this.MenuItemResetTaskData.Click += new System.EventHandler(this.MenuItemResetTaskData_Click);
            // 
            // Login
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.ControlBox = false;
            this.Controls.Add(this.LogoGreyBKG225x47);
            this.Controls.Add(this.MessageLabel);
            this.Controls.Add(this.LoginLabel);
            this.Controls.Add(this.VersionLabel);
            this.Controls.Add(this.Username);
            this.Controls.Add(this.Password);
            this.Controls.Add(this.UsernameLabel);
            this.Controls.Add(this.PasswordLabel);
            this.Controls.Add(this.LoginButton);
            this.Controls.Add(this.LogoCompass4PDA);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Menu = this.MenuMain;
            this.Name = "Login";
            this.Text = "Login";
            this.Load += new System.EventHandler(this.Login_Load);
            this.ResumeLayout(false);

        }
    }
}
