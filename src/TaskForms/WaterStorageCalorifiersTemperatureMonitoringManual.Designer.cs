using System;
using System.Windows.Forms;
using System.Drawing;

namespace WeltaTra.TaskForms
{
    public partial class WaterStorageCalorifiersTemperatureMonitoringManual : Form
    {
        private System.ComponentModel.IContainer components;

        #region Windows Form Designer generated code

        /// <summary>
        /// Dispose of objects when closing
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Create the task form and buttons
        /// </summary>
        private void InitializeComponent()
        {
            this.ScanButton = new System.Windows.Forms.Button();
            this.MenuItemUpdate = new System.Windows.Forms.MenuItem();
            this.AlternateAssetCode = new System.Windows.Forms.TextBox();
            this.EditButton = new System.Windows.Forms.Button();
            this.MenuItemBack = new System.Windows.Forms.MenuItem();
            this.AlternateAssetNumberLabel = new System.Windows.Forms.Label();
            this.RemoveAsset = new System.Windows.Forms.CheckBox();
            this.AddtionalNotes = new System.Windows.Forms.TextBox();
            this.LabelAddtionalNotes = new System.Windows.Forms.Label();
            this.AssetNumber = new System.Windows.Forms.TextBox();
            this.AssetNumberLabel = new System.Windows.Forms.Label();
            this.TaskReference = new System.Windows.Forms.TextBox();
            this.TaskReferenceLabel = new System.Windows.Forms.Label();
            this.AssetLocation = new System.Windows.Forms.Label();
            this.MainMenuForm = new System.Windows.Forms.MainMenu();
            this.AccessibleSpecify = new System.Windows.Forms.TextBox();
            this.Accessible = new System.Windows.Forms.ComboBox();
            this.TankAccessibleLabel = new System.Windows.Forms.Label();
            this.LabelTaskType = new System.Windows.Forms.Label();
            this.LabelTaskAssetType = new System.Windows.Forms.Label();
            this.TemperatureReturnT = new System.Windows.Forms.Button();
            this.TemperatureFlowLabel = new System.Windows.Forms.Label();
            this.TemperatureReturnLabel = new System.Windows.Forms.Label();
            this.TemperatureFlow = new System.Windows.Forms.TextBox();
            this.TemperatureFlowT = new System.Windows.Forms.Button();
            this.TemperatureReturn = new System.Windows.Forms.TextBox();
            this.TemperatureDrainLabel = new System.Windows.Forms.Label();
            this.TemperatureDrain = new System.Windows.Forms.TextBox();
            this.TemperatureDrainT = new System.Windows.Forms.Button();
            this.TemperatureContactLabel = new System.Windows.Forms.Label();
            this.TemperatureContact = new System.Windows.Forms.TextBox();
            this.TemperatureContactT = new System.Windows.Forms.Button();
            this.TemperatureSetT = new System.Windows.Forms.Button();
            this.TemperatureSet = new System.Windows.Forms.TextBox();
            this.SetTemperatureKnownLabel = new System.Windows.Forms.Label();
            this.OnlineOffline = new System.Windows.Forms.ComboBox();
            this.OnLineLabel = new System.Windows.Forms.Label();
            this.ReturnFitted = new System.Windows.Forms.ComboBox();
            this.ReturnFittedLabel = new System.Windows.Forms.Label();
            this.DrainPointLabel = new System.Windows.Forms.Label();
            this.DrainPointAccessible = new System.Windows.Forms.ComboBox();
            this.DrainPointAccessibleLabel = new System.Windows.Forms.Label();
            this.DrainPointOperational = new System.Windows.Forms.ComboBox();
            this.DrainPointOperationalLabel = new System.Windows.Forms.Label();
            this.TemperatureSetLabel = new System.Windows.Forms.Label();
            this.FloatingButton = new System.Windows.Forms.Button();
            this.SetTemperatureKnown = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // ScanButton
            // 
            this.ScanButton.Location = new System.Drawing.Point(142, 588);
            this.ScanButton.Name = "ScanButton";
            this.ScanButton.Size = new System.Drawing.Size(82, 21);
            this.ScanButton.TabIndex = 1447;
            this.ScanButton.Text = "Scan";
            this.ScanButton.Visible = false;
            // 
            // MenuItemUpdate
            // 
            this.MenuItemUpdate.Text = "Update";
            this.MenuItemUpdate.Click += new System.EventHandler(this.MenuItemUpdate_Click);
            // 
            // AlternateAssetCode
            // 
            this.AlternateAssetCode.Location = new System.Drawing.Point(0, 588);
            this.AlternateAssetCode.Name = "AlternateAssetCode";
            this.AlternateAssetCode.ReadOnly = true;
            this.AlternateAssetCode.Size = new System.Drawing.Size(224, 21);
            this.AlternateAssetCode.TabIndex = 1445;
            // 
            // EditButton
            // 
            this.EditButton.Location = new System.Drawing.Point(142, 572);
            this.EditButton.Name = "EditButton";
            this.EditButton.Size = new System.Drawing.Size(82, 15);
            this.EditButton.TabIndex = 1446;
            this.EditButton.Text = "Edit";
            this.EditButton.Click += new System.EventHandler(this.EditButton_Click);
            // 
            // MenuItemBack
            // 
            this.MenuItemBack.Text = "Back";
            this.MenuItemBack.Click += new System.EventHandler(this.MenuItemBack_Click);
            // 
            // AlternateAssetNumberLabel
            // 
            this.AlternateAssetNumberLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.AlternateAssetNumberLabel.Location = new System.Drawing.Point(0, 573);
            this.AlternateAssetNumberLabel.Name = "AlternateAssetNumberLabel";
            this.AlternateAssetNumberLabel.Size = new System.Drawing.Size(148, 12);
            this.AlternateAssetNumberLabel.Text = "Alternative Asset No";
            // 
            // RemoveAsset
            // 
            this.RemoveAsset.BackColor = System.Drawing.Color.Red;
            this.RemoveAsset.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.RemoveAsset.Location = new System.Drawing.Point(0, 545);
            this.RemoveAsset.Name = "RemoveAsset";
            this.RemoveAsset.Size = new System.Drawing.Size(224, 20);
            this.RemoveAsset.TabIndex = 1454;
            this.RemoveAsset.Text = "Remove Asset";
            // 
            // AddtionalNotes
            // 
            this.AddtionalNotes.Location = new System.Drawing.Point(0, 478);
            this.AddtionalNotes.MaxLength = 255;
            this.AddtionalNotes.Multiline = true;
            this.AddtionalNotes.Name = "AddtionalNotes";
            this.AddtionalNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.AddtionalNotes.Size = new System.Drawing.Size(225, 62);
            this.AddtionalNotes.TabIndex = 1453;
            // 
            // LabelAddtionalNotes
            // 
            this.LabelAddtionalNotes.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.LabelAddtionalNotes.Location = new System.Drawing.Point(0, 465);
            this.LabelAddtionalNotes.Name = "LabelAddtionalNotes";
            this.LabelAddtionalNotes.Size = new System.Drawing.Size(225, 19);
            this.LabelAddtionalNotes.Text = "Additional Notes";
            // 
            // AssetNumber
            // 
            this.AssetNumber.Location = new System.Drawing.Point(100, 118);
            this.AssetNumber.Multiline = true;
            this.AssetNumber.Name = "AssetNumber";
            this.AssetNumber.ReadOnly = true;
            this.AssetNumber.Size = new System.Drawing.Size(124, 22);
            this.AssetNumber.TabIndex = 1458;
            this.AssetNumber.Text = "(000123) WHB1234";
            // 
            // AssetNumberLabel
            // 
            this.AssetNumberLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.AssetNumberLabel.Location = new System.Drawing.Point(0, 118);
            this.AssetNumberLabel.Name = "AssetNumberLabel";
            this.AssetNumberLabel.Size = new System.Drawing.Size(113, 20);
            this.AssetNumberLabel.Text = "Asset Number:";
            // 
            // TaskReference
            // 
            this.TaskReference.Location = new System.Drawing.Point(100, 90);
            this.TaskReference.Multiline = true;
            this.TaskReference.Name = "TaskReference";
            this.TaskReference.ReadOnly = true;
            this.TaskReference.Size = new System.Drawing.Size(124, 22);
            this.TaskReference.TabIndex = 1456;
            this.TaskReference.Text = "LEG12345";
            // 
            // TaskReferenceLabel
            // 
            this.TaskReferenceLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.TaskReferenceLabel.Location = new System.Drawing.Point(0, 90);
            this.TaskReferenceLabel.Name = "TaskReferenceLabel";
            this.TaskReferenceLabel.Size = new System.Drawing.Size(105, 20);
            this.TaskReferenceLabel.Text = "Task Reference:";
            // 
            // AssetLocation
            // 
            this.AssetLocation.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.AssetLocation.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.AssetLocation.ForeColor = System.Drawing.SystemColors.ActiveBorder;
            this.AssetLocation.Location = new System.Drawing.Point(0, 41);
            this.AssetLocation.Name = "AssetLocation";
            this.AssetLocation.Size = new System.Drawing.Size(227, 46);
            this.AssetLocation.Text = "Maple Grove Suite, Ward 1, Ground Floor, Consulting Room 1, G4/053, Ensuite";
            this.AssetLocation.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // MainMenuForm
            // 
            this.MainMenuForm.MenuItems.Add(this.MenuItemBack);
            this.MainMenuForm.MenuItems.Add(this.MenuItemUpdate);
            // 
            // AccessibleSpecify
            // 
            this.AccessibleSpecify.Enabled = false;
            this.AccessibleSpecify.Location = new System.Drawing.Point(65, 156);
            this.AccessibleSpecify.Multiline = true;
            this.AccessibleSpecify.Name = "AccessibleSpecify";
            this.AccessibleSpecify.Size = new System.Drawing.Size(159, 22);
            this.AccessibleSpecify.TabIndex = 1444;
            this.AccessibleSpecify.Text = "N/A";
            // 
            // Accessible
            // 
            this.Accessible.Items.Add("Yes");
            this.Accessible.Items.Add("No");
            this.Accessible.Location = new System.Drawing.Point(0, 156);
            this.Accessible.Name = "Accessible";
            this.Accessible.Size = new System.Drawing.Size(59, 22);
            this.Accessible.TabIndex = 1443;
            this.Accessible.SelectedIndexChanged += new System.EventHandler(this.Accessible_SelectedIndexChanged);
            // 
            // TankAccessibleLabel
            // 
            this.TankAccessibleLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.TankAccessibleLabel.Location = new System.Drawing.Point(0, 143);
            this.TankAccessibleLabel.Name = "TankAccessibleLabel";
            this.TankAccessibleLabel.Size = new System.Drawing.Size(217, 19);
            this.TankAccessibleLabel.Text = "Is Unit Accessible?  If No specify ";
            // 
            // LabelTaskType
            // 
            this.LabelTaskType.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.LabelTaskType.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.LabelTaskType.Location = new System.Drawing.Point(0, 19);
            this.LabelTaskType.Name = "LabelTaskType";
            this.LabelTaskType.Size = new System.Drawing.Size(227, 22);
            this.LabelTaskType.Text = "Temperature Monitoring";
            this.LabelTaskType.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // LabelTaskAssetType
            // 
            this.LabelTaskAssetType.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.LabelTaskAssetType.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.LabelTaskAssetType.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.LabelTaskAssetType.Location = new System.Drawing.Point(0, -3);
            this.LabelTaskAssetType.Name = "LabelTaskAssetType";
            this.LabelTaskAssetType.Size = new System.Drawing.Size(227, 22);
            this.LabelTaskAssetType.Text = "Hot Water Generation Plant";
            this.LabelTaskAssetType.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // TemperatureReturnT
            // 
            this.TemperatureReturnT.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
            this.TemperatureReturnT.Location = new System.Drawing.Point(210, 308);
            this.TemperatureReturnT.Name = "TemperatureReturnT";
            this.TemperatureReturnT.Size = new System.Drawing.Size(15, 21);
            this.TemperatureReturnT.TabIndex = 1452;
            this.TemperatureReturnT.Text = "T";
            this.TemperatureReturnT.Click += new System.EventHandler(this.TemperatureProbe_Click);
            // 
            // TemperatureFlowLabel
            // 
            this.TemperatureFlowLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.TemperatureFlowLabel.Location = new System.Drawing.Point(0, 257);
            this.TemperatureFlowLabel.Name = "TemperatureFlowLabel";
            this.TemperatureFlowLabel.Size = new System.Drawing.Size(95, 19);
            this.TemperatureFlowLabel.Text = "Flow Temp";
            // 
            // TemperatureReturnLabel
            // 
            this.TemperatureReturnLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.TemperatureReturnLabel.Location = new System.Drawing.Point(116, 295);
            this.TemperatureReturnLabel.Name = "TemperatureReturnLabel";
            this.TemperatureReturnLabel.Size = new System.Drawing.Size(106, 19);
            this.TemperatureReturnLabel.Text = "Return Temp";
            // 
            // TemperatureFlow
            // 
            this.TemperatureFlow.Location = new System.Drawing.Point(0, 270);
            this.TemperatureFlow.Name = "TemperatureFlow";
            this.TemperatureFlow.Size = new System.Drawing.Size(95, 21);
            this.TemperatureFlow.TabIndex = 1449;
            this.TemperatureFlow.GotFocus += new System.EventHandler(this.NumberBox_GotFocus);
            // 
            // TemperatureFlowT
            // 
            this.TemperatureFlowT.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
            this.TemperatureFlowT.Location = new System.Drawing.Point(94, 270);
            this.TemperatureFlowT.Name = "TemperatureFlowT";
            this.TemperatureFlowT.Size = new System.Drawing.Size(15, 21);
            this.TemperatureFlowT.TabIndex = 1450;
            this.TemperatureFlowT.Text = "T";
            this.TemperatureFlowT.Click += new System.EventHandler(this.TemperatureProbe_Click);
            // 
            // TemperatureReturn
            // 
            this.TemperatureReturn.AcceptsTab = true;
            this.TemperatureReturn.Location = new System.Drawing.Point(116, 308);
            this.TemperatureReturn.Name = "TemperatureReturn";
            this.TemperatureReturn.Size = new System.Drawing.Size(95, 21);
            this.TemperatureReturn.TabIndex = 1451;
            this.TemperatureReturn.GotFocus += new System.EventHandler(this.NumberBox_GotFocus);
            // 
            // TemperatureDrainLabel
            // 
            this.TemperatureDrainLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.TemperatureDrainLabel.Location = new System.Drawing.Point(0, 387);
            this.TemperatureDrainLabel.Name = "TemperatureDrainLabel";
            this.TemperatureDrainLabel.Size = new System.Drawing.Size(106, 19);
            this.TemperatureDrainLabel.Text = "Drain Temp";
            // 
            // TemperatureDrain
            // 
            this.TemperatureDrain.AcceptsTab = true;
            this.TemperatureDrain.Location = new System.Drawing.Point(0, 400);
            this.TemperatureDrain.Name = "TemperatureDrain";
            this.TemperatureDrain.Size = new System.Drawing.Size(95, 21);
            this.TemperatureDrain.TabIndex = 1467;
            this.TemperatureDrain.GotFocus += new System.EventHandler(this.NumberBox_GotFocus);
            // 
            // TemperatureDrainT
            // 
            this.TemperatureDrainT.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
            this.TemperatureDrainT.Location = new System.Drawing.Point(94, 400);
            this.TemperatureDrainT.Name = "TemperatureDrainT";
            this.TemperatureDrainT.Size = new System.Drawing.Size(15, 21);
            this.TemperatureDrainT.TabIndex = 1468;
            this.TemperatureDrainT.Text = "T";
            this.TemperatureDrainT.Click += new System.EventHandler(this.TemperatureProbe_Click);
            // 
            // TemperatureContactLabel
            // 
            this.TemperatureContactLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.TemperatureContactLabel.Location = new System.Drawing.Point(0, 425);
            this.TemperatureContactLabel.Name = "TemperatureContactLabel";
            this.TemperatureContactLabel.Size = new System.Drawing.Size(106, 19);
            this.TemperatureContactLabel.Text = "Contact Temp";
            // 
            // TemperatureContact
            // 
            this.TemperatureContact.AcceptsTab = true;
            this.TemperatureContact.Location = new System.Drawing.Point(0, 438);
            this.TemperatureContact.Name = "TemperatureContact";
            this.TemperatureContact.Size = new System.Drawing.Size(95, 21);
            this.TemperatureContact.TabIndex = 1475;
            this.TemperatureContact.GotFocus += new System.EventHandler(this.NumberBox_GotFocus);
            // 
            // TemperatureContactT
            // 
            this.TemperatureContactT.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
            this.TemperatureContactT.Location = new System.Drawing.Point(94, 438);
            this.TemperatureContactT.Name = "TemperatureContactT";
            this.TemperatureContactT.Size = new System.Drawing.Size(15, 21);
            this.TemperatureContactT.TabIndex = 1476;
            this.TemperatureContactT.Text = "T";
            this.TemperatureContactT.Click += new System.EventHandler(this.TemperatureProbe_Click);
            // 
            // TemperatureSetT
            // 
            this.TemperatureSetT.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
            this.TemperatureSetT.Location = new System.Drawing.Point(210, 232);
            this.TemperatureSetT.Name = "TemperatureSetT";
            this.TemperatureSetT.Size = new System.Drawing.Size(15, 21);
            this.TemperatureSetT.TabIndex = 1486;
            this.TemperatureSetT.Text = "T";
            this.TemperatureSetT.Click += new System.EventHandler(this.TemperatureProbe_Click);
            // 
            // TemperatureSet
            // 
            this.TemperatureSet.Location = new System.Drawing.Point(116, 232);
            this.TemperatureSet.Name = "TemperatureSet";
            this.TemperatureSet.Size = new System.Drawing.Size(95, 21);
            this.TemperatureSet.TabIndex = 1485;
            this.TemperatureSet.GotFocus += new System.EventHandler(this.NumberBox_GotFocus);
            // 
            // SetTemperatureKnownLabel
            // 
            this.SetTemperatureKnownLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.SetTemperatureKnownLabel.Location = new System.Drawing.Point(0, 219);
            this.SetTemperatureKnownLabel.Name = "SetTemperatureKnownLabel";
            this.SetTemperatureKnownLabel.Size = new System.Drawing.Size(120, 16);
            this.SetTemperatureKnownLabel.Text = "Set Temp Known?";
            // 
            // OnlineOffline
            // 
            this.OnlineOffline.Items.Add("On-Line");
            this.OnlineOffline.Items.Add("Off-Line");
            this.OnlineOffline.Items.Add("N/A");
            this.OnlineOffline.Location = new System.Drawing.Point(0, 194);
            this.OnlineOffline.Name = "OnlineOffline";
            this.OnlineOffline.Size = new System.Drawing.Size(225, 22);
            this.OnlineOffline.TabIndex = 1484;
            // 
            // OnLineLabel
            // 
            this.OnLineLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.OnLineLabel.Location = new System.Drawing.Point(0, 181);
            this.OnLineLabel.Name = "OnLineLabel";
            this.OnLineLabel.Size = new System.Drawing.Size(225, 19);
            this.OnLineLabel.Text = "Online or Offline?";
            // 
            // ReturnFitted
            // 
            this.ReturnFitted.Items.Add("Yes");
            this.ReturnFitted.Items.Add("No");
            this.ReturnFitted.Items.Add("N/A");
            this.ReturnFitted.Location = new System.Drawing.Point(0, 308);
            this.ReturnFitted.Name = "ReturnFitted";
            this.ReturnFitted.Size = new System.Drawing.Size(110, 22);
            this.ReturnFitted.TabIndex = 1491;
            this.ReturnFitted.SelectedIndexChanged += new System.EventHandler(this.ReturnFitted_SelectedIndexChanged);
            // 
            // ReturnFittedLabel
            // 
            this.ReturnFittedLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.ReturnFittedLabel.Location = new System.Drawing.Point(0, 295);
            this.ReturnFittedLabel.Name = "ReturnFittedLabel";
            this.ReturnFittedLabel.Size = new System.Drawing.Size(108, 14);
            this.ReturnFittedLabel.Text = "Is return fitted?";
            // 
            // DrainPointLabel
            // 
            this.DrainPointLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.DrainPointLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.DrainPointLabel.Location = new System.Drawing.Point(0, 333);
            this.DrainPointLabel.Name = "DrainPointLabel";
            this.DrainPointLabel.Size = new System.Drawing.Size(220, 19);
            this.DrainPointLabel.Text = "Drain Point";
            // 
            // DrainPointAccessible
            // 
            this.DrainPointAccessible.Items.Add("Yes");
            this.DrainPointAccessible.Items.Add("No");
            this.DrainPointAccessible.Items.Add("N/A");
            this.DrainPointAccessible.Location = new System.Drawing.Point(0, 362);
            this.DrainPointAccessible.Name = "DrainPointAccessible";
            this.DrainPointAccessible.Size = new System.Drawing.Size(110, 22);
            this.DrainPointAccessible.TabIndex = 1496;
            this.DrainPointAccessible.SelectedIndexChanged += new System.EventHandler(this.DrainPointAccessible_SelectedIndexChanged);
            // 
            // DrainPointAccessibleLabel
            // 
            this.DrainPointAccessibleLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.DrainPointAccessibleLabel.Location = new System.Drawing.Point(0, 349);
            this.DrainPointAccessibleLabel.Name = "DrainPointAccessibleLabel";
            this.DrainPointAccessibleLabel.Size = new System.Drawing.Size(108, 14);
            this.DrainPointAccessibleLabel.Text = "Accessible?";
            // 
            // DrainPointOperational
            // 
            this.DrainPointOperational.Items.Add("Yes");
            this.DrainPointOperational.Items.Add("No");
            this.DrainPointOperational.Items.Add("N/A");
            this.DrainPointOperational.Location = new System.Drawing.Point(116, 362);
            this.DrainPointOperational.Name = "DrainPointOperational";
            this.DrainPointOperational.Size = new System.Drawing.Size(110, 22);
            this.DrainPointOperational.TabIndex = 1499;
            this.DrainPointOperational.SelectedIndexChanged += new System.EventHandler(this.DrainPointOperational_SelectedIndexChanged);
            // 
            // DrainPointOperationalLabel
            // 
            this.DrainPointOperationalLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.DrainPointOperationalLabel.Location = new System.Drawing.Point(116, 349);
            this.DrainPointOperationalLabel.Name = "DrainPointOperationalLabel";
            this.DrainPointOperationalLabel.Size = new System.Drawing.Size(108, 14);
            this.DrainPointOperationalLabel.Text = "Operational?";
            // 
            // TemperatureSetLabel
            // 
            this.TemperatureSetLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.TemperatureSetLabel.Location = new System.Drawing.Point(116, 219);
            this.TemperatureSetLabel.Name = "TemperatureSetLabel";
            this.TemperatureSetLabel.Size = new System.Drawing.Size(108, 15);
            this.TemperatureSetLabel.Text = "Temp";
            // 
            // FloatingButton
            // 
            this.FloatingButton.Location = new System.Drawing.Point(0, 0);
            this.FloatingButton.Name = "FloatingButton";
            this.FloatingButton.Size = new System.Drawing.Size(1, 1);
            this.FloatingButton.TabIndex = 1519;
            // 
            // SetTemperatureKnown
            // 
            this.SetTemperatureKnown.Items.Add("Yes");
            this.SetTemperatureKnown.Items.Add("No");
            this.SetTemperatureKnown.Items.Add("N/A");
            this.SetTemperatureKnown.Location = new System.Drawing.Point(0, 232);
            this.SetTemperatureKnown.Name = "SetTemperatureKnown";
            this.SetTemperatureKnown.Size = new System.Drawing.Size(110, 22);
            this.SetTemperatureKnown.TabIndex = 1539;
            this.SetTemperatureKnown.SelectedIndexChanged += new System.EventHandler(this.SetTemperatureKnown_SelectedIndexChanged);
            // 
            // WaterStorageCalorifiersTemperatureMonitoringManual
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
            this.Controls.Add(this.TemperatureContactT);
            this.Controls.Add(this.TemperatureContact);
            this.Controls.Add(this.TemperatureContactLabel);
            this.Controls.Add(this.TemperatureDrainT);
            this.Controls.Add(this.TemperatureDrain);
            this.Controls.Add(this.TemperatureDrainLabel);
            this.Controls.Add(this.DrainPointOperational);
            this.Controls.Add(this.DrainPointOperationalLabel);
            this.Controls.Add(this.DrainPointAccessible);
            this.Controls.Add(this.DrainPointAccessibleLabel);
            this.Controls.Add(this.DrainPointLabel);
            this.Controls.Add(this.TemperatureReturnT);
            this.Controls.Add(this.TemperatureReturn);
            this.Controls.Add(this.TemperatureReturnLabel);
            this.Controls.Add(this.ReturnFitted);
            this.Controls.Add(this.ReturnFittedLabel);
            this.Controls.Add(this.TemperatureFlowT);
            this.Controls.Add(this.TemperatureFlow);
            this.Controls.Add(this.TemperatureFlowLabel);
            this.Controls.Add(this.TemperatureSetT);
            this.Controls.Add(this.TemperatureSet);
            this.Controls.Add(this.TemperatureSetLabel);
            this.Controls.Add(this.SetTemperatureKnown);
            this.Controls.Add(this.SetTemperatureKnownLabel);
            this.Controls.Add(this.OnlineOffline);
            this.Controls.Add(this.OnLineLabel);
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
            this.Name = "WaterStorageCalorifiersTemperatureMonitoringManual";
            this.Text = "Calrivio";
            this.Load += new System.EventHandler(this.WaterStorageCalorifiersTemperatureMonitoringManual_Load);
            this.ResumeLayout(false);
        }
        #endregion

        internal Button ScanButton;
        private MenuItem MenuItemUpdate;
        internal Button EditButton;
        internal TextBox AlternateAssetCode;
        private MenuItem MenuItemBack;
        internal Label AlternateAssetNumberLabel;
        internal CheckBox RemoveAsset;
        internal TextBox AddtionalNotes;
        internal Label LabelAddtionalNotes;
        internal TextBox AssetNumber;
        internal Label AssetNumberLabel;
        internal TextBox TaskReference;
        internal Label TaskReferenceLabel;
        internal Label AssetLocation;
        private MainMenu MainMenuForm;
        internal TextBox AccessibleSpecify;
        internal ComboBox Accessible;
        internal Label TankAccessibleLabel;
        internal Label LabelTaskType;
        internal Label LabelTaskAssetType;
        internal Button TemperatureReturnT;
        internal Label TemperatureFlowLabel;
        internal Label TemperatureReturnLabel;
        internal TextBox TemperatureFlow;
        internal Button TemperatureFlowT;
        internal TextBox TemperatureReturn;
        internal Label TemperatureDrainLabel;
        internal TextBox TemperatureDrain;
        internal Button TemperatureDrainT;
        internal Label TemperatureContactLabel;
        internal TextBox TemperatureContact;
        internal Button TemperatureContactT;
        internal Button TemperatureSetT;
        internal TextBox TemperatureSet;
        internal Label SetTemperatureKnownLabel;
        internal ComboBox OnlineOffline;
        internal Label OnLineLabel;
        internal ComboBox ReturnFitted;
        internal Label ReturnFittedLabel;
        internal Label DrainPointLabel;
        internal ComboBox DrainPointAccessible;
        internal Label DrainPointAccessibleLabel;
        internal ComboBox DrainPointOperational;
        internal Label DrainPointOperationalLabel;
        internal Label TemperatureSetLabel;
        private Button FloatingButton;
        internal ComboBox SetTemperatureKnown;
    }
}
