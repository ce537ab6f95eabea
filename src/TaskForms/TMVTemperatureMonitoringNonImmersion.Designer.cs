#pragma warning disable 1591

namespace WeltaTra.TaskForms
{
    partial class TMVTemperatureMonitoringNonImmersion
    {
        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.Button ScanButton;
        internal System.Windows.Forms.TextBox AlternateAssetCode;
        internal System.Windows.Forms.Button EditButton;
        internal System.Windows.Forms.Label AlternateAssetNumberLabel;
        internal System.Windows.Forms.CheckBox RemoveAsset;
        internal System.Windows.Forms.TextBox AddtionalNotes;
        internal System.Windows.Forms.Label LabelAddtionalNotes;
        internal System.Windows.Forms.Button TemperatureFeedColdT;
        internal System.Windows.Forms.TextBox TemperatureFeedCold;
        internal System.Windows.Forms.Label TemperatureFeedColdLabel;
        internal System.Windows.Forms.Button TemperatureFeedHotT;
        internal System.Windows.Forms.TextBox TemperatureFeedHot;
        internal System.Windows.Forms.Label TemperatureFeedHotLabel;
        internal System.Windows.Forms.Button TemperatureStableT;
        private System.Windows.Forms.MainMenu MainMenuForm;
        private System.Windows.Forms.MenuItem MenuItemBack;
        private System.Windows.Forms.MenuItem MenuItemUpdate;
        internal System.Windows.Forms.TextBox TemperatureStable;
        internal System.Windows.Forms.Label TemperatureStableLabel;
        internal System.Windows.Forms.Button TemperatureInitialT;
        internal System.Windows.Forms.TextBox TemperatureInitial;
        internal System.Windows.Forms.Label TemperatureInitialLabel;
        internal System.Windows.Forms.TextBox AccessibleSpecify;
        internal System.Windows.Forms.ComboBox Accessible;
        internal System.Windows.Forms.Label TankAccessibleLabel;
        internal System.Windows.Forms.TextBox AssetNumber;
        internal System.Windows.Forms.Label AssetNumberLabel;
        internal System.Windows.Forms.TextBox TaskReference;
        internal System.Windows.Forms.Label TaskReferenceLabel;
        internal System.Windows.Forms.Label AssetLocation;
        internal System.Windows.Forms.Label LabelTaskType;
        internal System.Windows.Forms.Label LabelTaskAssetType;
        private System.Windows.Forms.Button FloatingButton;
        private bool _ProbeStatus;
        private bool _Hot;
        private bool _Blended;
        private bool _Cold;
        private System.Guid _TaskId;
        private System.Guid _AssetId;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.ScanButton = new System.Windows.Forms.Button();
            this.AlternateAssetCode = new System.Windows.Forms.TextBox();
            this.EditButton = new System.Windows.Forms.Button();
            this.AlternateAssetNumberLabel = new System.Windows.Forms.Label();
            this.RemoveAsset = new System.Windows.Forms.CheckBox();
            this.AddtionalNotes = new System.Windows.Forms.TextBox();
            this.LabelAddtionalNotes = new System.Windows.Forms.Label();
            this.TemperatureFeedColdT = new System.Windows.Forms.Button();
            this.TemperatureFeedCold = new System.Windows.Forms.TextBox();
            this.TemperatureFeedColdLabel = new System.Windows.Forms.Label();
            this.TemperatureFeedHotT = new System.Windows.Forms.Button();
            this.TemperatureFeedHot = new System.Windows.Forms.TextBox();
            this.TemperatureFeedHotLabel = new System.Windows.Forms.Label();
            this.TemperatureStableT = new System.Windows.Forms.Button();
            this.MainMenuForm = new System.Windows.Forms.MainMenu();
            this.MenuItemBack = new System.Windows.Forms.MenuItem();
            this.MenuItemUpdate = new System.Windows.Forms.MenuItem();
            this.TemperatureStable = new System.Windows.Forms.TextBox();
            this.TemperatureStableLabel = new System.Windows.Forms.Label();
            this.TemperatureInitialT = new System.Windows.Forms.Button();
            this.TemperatureInitial = new System.Windows.Forms.TextBox();
            this.TemperatureInitialLabel = new System.Windows.Forms.Label();
            this.AccessibleSpecify = new System.Windows.Forms.TextBox();
            this.Accessible = new System.Windows.Forms.ComboBox();
            this.TankAccessibleLabel = new System.Windows.Forms.Label();
            this.AssetNumber = new System.Windows.Forms.TextBox();
            this.AssetNumberLabel = new System.Windows.Forms.Label();
            this.TaskReference = new System.Windows.Forms.TextBox();
            this.TaskReferenceLabel = new System.Windows.Forms.Label();
            this.AssetLocation = new System.Windows.Forms.Label();
            this.LabelTaskType = new System.Windows.Forms.Label();
            this.LabelTaskAssetType = new System.Windows.Forms.Label();
            this.FloatingButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // ScanButton
            // 
            this.ScanButton.Location = new System.Drawing.Point(142, 424);
            this.ScanButton.Name = "ScanButton";
            this.ScanButton.Size = new System.Drawing.Size(82, 21);
            this.ScanButton.TabIndex = 1487;
            this.ScanButton.Text = "Scan";
            this.ScanButton.Visible = false;
            // 
            // AlternateAssetCode
            // 
            this.AlternateAssetCode.Location = new System.Drawing.Point(0, 424);
            this.AlternateAssetCode.Name = "AlternateAssetCode";
            this.AlternateAssetCode.ReadOnly = true;
            this.AlternateAssetCode.Size = new System.Drawing.Size(224, 21);
            this.AlternateAssetCode.TabIndex = 1485;
            // 
            // EditButton
            // 
            this.EditButton.Location = new System.Drawing.Point(142, 408);
            this.EditButton.Name = "EditButton";
            this.EditButton.Size = new System.Drawing.Size(82, 15);
            this.EditButton.TabIndex = 1486;
            this.EditButton.Text = "Edit";
            this.EditButton.Click += new System.EventHandler(this.EditButton_Click);
            // 
            // AlternateAssetNumberLabel
            // 
            this.AlternateAssetNumberLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.AlternateAssetNumberLabel.Location = new System.Drawing.Point(0, 409);
            this.AlternateAssetNumberLabel.Name = "AlternateAssetNumberLabel";
            this.AlternateAssetNumberLabel.Size = new System.Drawing.Size(148, 12);
            this.AlternateAssetNumberLabel.Text = "Alternative Asset No";
            // 
            // RemoveAsset
            // 
            this.RemoveAsset.BackColor = System.Drawing.Color.Red;
            this.RemoveAsset.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.RemoveAsset.Location = new System.Drawing.Point(0, 381);
            this.RemoveAsset.Name = "RemoveAsset";
            this.RemoveAsset.Size = new System.Drawing.Size(224, 20);
            this.RemoveAsset.TabIndex = 1494;
            this.RemoveAsset.Text = "Remove Asset";
            // 
            // AddtionalNotes
            // 
            this.AddtionalNotes.Location = new System.Drawing.Point(0, 314);
            this.AddtionalNotes.MaxLength = 255;
            this.AddtionalNotes.Multiline = true;
            this.AddtionalNotes.Name = "AddtionalNotes";
            this.AddtionalNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.AddtionalNotes.Size = new System.Drawing.Size(225, 62);
            this.AddtionalNotes.TabIndex = 1493;
            // 
            // LabelAddtionalNotes
            // 
            this.LabelAddtionalNotes.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.LabelAddtionalNotes.Location = new System.Drawing.Point(0, 301);
            this.LabelAddtionalNotes.Name = "LabelAddtionalNotes";
            this.LabelAddtionalNotes.Size = new System.Drawing.Size(225, 19);
            this.LabelAddtionalNotes.Text = "Additional Notes";
            // 
            // TemperatureFeedColdT
            // 
            this.TemperatureFeedColdT.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
            this.TemperatureFeedColdT.Location = new System.Drawing.Point(94, 273);
            this.TemperatureFeedColdT.Name = "TemperatureFeedColdT";
            this.TemperatureFeedColdT.Size = new System.Drawing.Size(15, 21);
            this.TemperatureFeedColdT.TabIndex = 1501;
            this.TemperatureFeedColdT.Text = "T";
            this.TemperatureFeedColdT.Click += new System.EventHandler(this.TemperatureProbe_Click);
            // 
            // TemperatureFeedCold
            // 
            this.TemperatureFeedCold.Location = new System.Drawing.Point(0, 273);
            this.TemperatureFeedCold.Name = "TemperatureFeedCold";
            this.TemperatureFeedCold.Size = new System.Drawing.Size(95, 21);
            this.TemperatureFeedCold.TabIndex = 1500;
            this.TemperatureFeedCold.GotFocus += new System.EventHandler(this.NumberBox_GotFocus);
            // 
            // TemperatureFeedColdLabel
            // 
            this.TemperatureFeedColdLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.TemperatureFeedColdLabel.Location = new System.Drawing.Point(0, 260);
            this.TemperatureFeedColdLabel.Name = "TemperatureFeedColdLabel";
            this.TemperatureFeedColdLabel.Size = new System.Drawing.Size(130, 19);
            this.TemperatureFeedColdLabel.Text = "Cold Supply Temp";
            // 
            // TemperatureFeedHotT
            // 
            this.TemperatureFeedHotT.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
            this.TemperatureFeedHotT.Location = new System.Drawing.Point(94, 235);
            this.TemperatureFeedHotT.Name = "TemperatureFeedHotT";
            this.TemperatureFeedHotT.Size = new System.Drawing.Size(15, 21);
            this.TemperatureFeedHotT.TabIndex = 1499;
            this.TemperatureFeedHotT.Text = "T";
            this.TemperatureFeedHotT.Click += new System.EventHandler(this.TemperatureProbe_Click);
            // 
            // TemperatureFeedHot
            // 
            this.TemperatureFeedHot.Location = new System.Drawing.Point(0, 235);
            this.TemperatureFeedHot.Name = "TemperatureFeedHot";
            this.TemperatureFeedHot.Size = new System.Drawing.Size(95, 21);
            this.TemperatureFeedHot.TabIndex = 1498;
            this.TemperatureFeedHot.GotFocus += new System.EventHandler(this.NumberBox_GotFocus);
            // 
            // TemperatureFeedHotLabel
            // 
            this.TemperatureFeedHotLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.TemperatureFeedHotLabel.Location = new System.Drawing.Point(0, 222);
            this.TemperatureFeedHotLabel.Name = "TemperatureFeedHotLabel";
            this.TemperatureFeedHotLabel.Size = new System.Drawing.Size(130, 19);
            this.TemperatureFeedHotLabel.Text = "Hot Supply Temp";
            // 
            // TemperatureStableT
            // 
            this.TemperatureStableT.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
            this.TemperatureStableT.Location = new System.Drawing.Point(209, 197);
            this.TemperatureStableT.Name = "TemperatureStableT";
            this.TemperatureStableT.Size = new System.Drawing.Size(15, 21);
            this.TemperatureStableT.TabIndex = 1492;
            this.TemperatureStableT.Text = "T";
            this.TemperatureStableT.Click += new System.EventHandler(this.TemperatureProbe_Click);
            // 
            // MainMenuForm
            // 
            this.MainMenuForm.MenuItems.Add(this.MenuItemBack);
            this.MainMenuForm.MenuItems.Add(this.MenuItemUpdate);
            // 
            // MenuItemBack
            // 
            this.MenuItemBack.Text = "Back";
            this.MenuItemBack.Click += new System.EventHandler(this.MenuItemBack_Click);
            // 
            // MenuItemUpdate
            // 
            this.MenuItemUpdate.Text = "Update";
            this.MenuItemUpdate.Click += new System.EventHandler(this.MenuItemUpdate_Click);
            // 
            // TemperatureStable
            // 
            this.TemperatureStable.AcceptsTab = true;
            this.TemperatureStable.Location = new System.Drawing.Point(115, 197);
            this.TemperatureStable.Name = "TemperatureStable";
            this.TemperatureStable.Size = new System.Drawing.Size(95, 21);
            this.TemperatureStable.TabIndex = 1491;
            this.TemperatureStable.GotFocus += new System.EventHandler(this.NumberBox_GotFocus);
            // 
            // TemperatureStableLabel
            // 
            this.TemperatureStableLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.TemperatureStableLabel.Location = new System.Drawing.Point(115, 184);
            this.TemperatureStableLabel.Name = "TemperatureStableLabel";
            this.TemperatureStableLabel.Size = new System.Drawing.Size(106, 19);
            this.TemperatureStableLabel.Text = "Stable Temp";
            // 
            // TemperatureInitialT
            // 
            this.TemperatureInitialT.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
            this.TemperatureInitialT.Location = new System.Drawing.Point(94, 197);
            this.TemperatureInitialT.Name = "TemperatureInitialT";
            this.TemperatureInitialT.Size = new System.Drawing.Size(15, 21);
            this.TemperatureInitialT.TabIndex = 1490;
            this.TemperatureInitialT.Text = "T";
            this.TemperatureInitialT.Click += new System.EventHandler(this.TemperatureProbe_Click);
            // 
            // TemperatureInitial
            // 
            this.TemperatureInitial.Location = new System.Drawing.Point(0, 197);
            this.TemperatureInitial.Name = "TemperatureInitial";
            this.TemperatureInitial.Size = new System.Drawing.Size(95, 21);
            this.TemperatureInitial.TabIndex = 1489;
            this.TemperatureInitial.GotFocus += new System.EventHandler(this.NumberBox_GotFocus);
            // 
            // TemperatureInitialLabel
            // 
            this.TemperatureInitialLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.TemperatureInitialLabel.Location = new System.Drawing.Point(0, 184);
            this.TemperatureInitialLabel.Name = "TemperatureInitialLabel";
            this.TemperatureInitialLabel.Size = new System.Drawing.Size(95, 19);
            this.TemperatureInitialLabel.Text = "Initial Temp";
            // 
            // AccessibleSpecify
            // 
            this.AccessibleSpecify.Enabled = false;
            this.AccessibleSpecify.Location = new System.Drawing.Point(65, 159);
            this.AccessibleSpecify.Multiline = true;
            this.AccessibleSpecify.Name = "AccessibleSpecify";
            this.AccessibleSpecify.Size = new System.Drawing.Size(159, 22);
            this.AccessibleSpecify.TabIndex = 1484;
            this.AccessibleSpecify.Text = "N/A";
            // 
            // Accessible
            // 
            this.Accessible.Items.Add("Yes");
            this.Accessible.Items.Add("No");
            this.Accessible.Location = new System.Drawing.Point(0, 159);
            this.Accessible.Name = "Accessible";
            this.Accessible.Size = new System.Drawing.Size(59, 22);
            this.Accessible.TabIndex = 1483;
            this.Accessible.SelectedIndexChanged += new System.EventHandler(this.Accessible_SelectedIndexChanged);
            // 
            // TankAccessibleLabel
            // 
            this.TankAccessibleLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.TankAccessibleLabel.Location = new System.Drawing.Point(0, 146);
            this.TankAccessibleLabel.Name = "TankAccessibleLabel";
            this.TankAccessibleLabel.Size = new System.Drawing.Size(217, 19);
            this.TankAccessibleLabel.Text = "Is Unit Accessible?  If No specify ";
            // 
            // AssetNumber
            // 
            this.AssetNumber.Location = new System.Drawing.Point(100, 121);
            this.AssetNumber.Multiline = true;
            this.AssetNumber.Name = "AssetNumber";
            this.AssetNumber.ReadOnly = true;
            this.AssetNumber.Size = new System.Drawing.Size(124, 22);
            this.AssetNumber.TabIndex = 1497;
            this.AssetNumber.Text = "(000123) WHB1234";
            // 
            // AssetNumberLabel
            // 
            this.AssetNumberLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.AssetNumberLabel.Location = new System.Drawing.Point(0, 121);
            this.AssetNumberLabel.Name = "AssetNumberLabel";
            this.AssetNumberLabel.Size = new System.Drawing.Size(113, 20);
            this.AssetNumberLabel.Text = "Asset Number:";
            // 
            // TaskReference
            // 
            this.TaskReference.Location = new System.Drawing.Point(100, 93);
            this.TaskReference.Multiline = true;
            this.TaskReference.Name = "TaskReference";
            this.TaskReference.ReadOnly = true;
            this.TaskReference.Size = new System.Drawing.Size(124, 22);
            this.TaskReference.TabIndex = 1496;
            this.TaskReference.Text = "LEG12345";
            // 
            // TaskReferenceLabel
            // 
            this.TaskReferenceLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.TaskReferenceLabel.Location = new System.Drawing.Point(0, 93);
            this.TaskReferenceLabel.Name = "TaskReferenceLabel";
            this.TaskReferenceLabel.Size = new System.Drawing.Size(105, 20);
            this.TaskReferenceLabel.Text = "Task Reference:";
            // 
            // AssetLocation
            // 
            this.AssetLocation.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.AssetLocation.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.AssetLocation.ForeColor = System.Drawing.SystemColors.ActiveBorder;
            this.AssetLocation.Location = new System.Drawing.Point(0, 44);
            this.AssetLocation.Name = "AssetLocation";
            this.AssetLocation.Size = new System.Drawing.Size(227, 46);
            this.AssetLocation.Text = "Sample Suite, Ward 1, Ground Floor, Consulting Room 1, G4/053, Ensuite";
            this.AssetLocation.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // LabelTaskType
            // 
            this.LabelTaskType.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.LabelTaskType.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.LabelTaskType.Location = new System.Drawing.Point(0, 22);
            this.LabelTaskType.Name = "LabelTaskType";
            this.LabelTaskType.Size = new System.Drawing.Size(227, 22);
            this.LabelTaskType.Text = "Temp. Monitoring - Non-Immersion";
            this.LabelTaskType.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // LabelTaskAssetType
            // 
            this.LabelTaskAssetType.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.LabelTaskAssetType.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.LabelTaskAssetType.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.LabelTaskAssetType.Location = new System.Drawing.Point(0, 0);
            this.LabelTaskAssetType.Name = "LabelTaskAssetType";
            this.LabelTaskAssetType.Size = new System.Drawing.Size(227, 22);
            this.LabelTaskAssetType.Text = "Thermostatic Mixer";
            this.LabelTaskAssetType.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // FloatingButton
            // 
            this.FloatingButton.Location = new System.Drawing.Point(0, 0);
            this.FloatingButton.Name = "FloatingButton";
            this.FloatingButton.Size = new System.Drawing.Size(1, 1);
            this.FloatingButton.TabIndex = 1512;
            // 
            // TMVTemperatureMonitoringNonImmersion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.ControlBox = false;
            this.Controls.Add(this.FloatingButton);
            this.Controls.Add(this.ScanButton);
            this.Controls.Add(this.AlternateAssetCode);
            this.Controls.Add(this.EditButton);
            this.Controls.Add(this.AlternateAssetNumberLabel);
            this.Controls.Add(this.RemoveAsset);
            this.Controls.Add(this.AddtionalNotes);
            this.Controls.Add(this.LabelAddtionalNotes);
            this.Controls.Add(this.TemperatureFeedColdT);
            this.Controls.Add(this.TemperatureFeedCold);
            this.Controls.Add(this.TemperatureFeedColdLabel);
            this.Controls.Add(this.TemperatureFeedHotT);
            this.Controls.Add(this.TemperatureFeedHot);
            this.Controls.Add(this.TemperatureFeedHotLabel);
            this.Controls.Add(this.TemperatureStableT);
            this.Controls.Add(this.TemperatureStable);
            this.Controls.Add(this.TemperatureStableLabel);
            this.Controls.Add(this.TemperatureInitialT);
            this.Controls.Add(this.TemperatureInitial);
            this.Controls.Add(this.TemperatureInitialLabel);
            this.Controls.Add(this.AccessibleSpecify);
            this.Controls.Add(this.Accessible);
            this.Controls.Add(this.TankAccessibleLabel);
            this.Controls.Add(this.AssetNumber);
            this.Controls.Add(this.AssetNumberLabel);
            this.Controls.Add(this.TaskReference);
            this.Controls.Add(this.TaskReferenceLabel);
            this.Controls.Add(this.AssetLocation);
            this.Controls.Add(this.LabelTaskType);
            this.Controls.Add(this.LabelTaskAssetType);
            this.Menu = this.MainMenuForm;
            this.Name = "TMVTemperatureMonitoringNonImmersion";
            this.Text = "Calrivio";
            this.Load += new System.EventHandler(this.TMVTemperatureMonitoringNonImmersion_Load);
            this.ResumeLayout(false);

        }
    }
}

#pragma warning restore 1591
