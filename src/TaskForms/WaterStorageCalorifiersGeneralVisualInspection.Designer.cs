namespace WeltaTra.TaskForms
{
    partial class WaterStorageCalorifiersGeneralVisualInspection
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code
        internal System.Windows.Forms.Label LabelTaskAssetType;
        internal System.Windows.Forms.Button ScanButton;
        private System.Windows.Forms.MenuItem MenuItemBack;
        internal System.Windows.Forms.Button EditButton;
        private System.Windows.Forms.MenuItem MenuItemUpdate;
        internal System.Windows.Forms.TextBox AlternateAssetCode;
        internal System.Windows.Forms.Label AlternateAssetNumberLabel;
        internal System.Windows.Forms.CheckBox RemoveAsset;
        private System.Windows.Forms.MainMenu MainMenuForm;
        internal System.Windows.Forms.TextBox AddtionalNotes;
        internal System.Windows.Forms.Label LabelAddtionalNotes;
        internal System.Windows.Forms.ComboBox OverallCondition;
        internal System.Windows.Forms.Label OverallConditionLabel;
        internal System.Windows.Forms.ComboBox OrganicMaterialsUsed;
        internal System.Windows.Forms.Label OrganicMaterialsUsedLabel;
        internal System.Windows.Forms.TextBox TraceHeatingOperatingTemperature;
        internal System.Windows.Forms.Label TraceHeatingOperatingTemperatureLabel;
        internal System.Windows.Forms.ComboBox TraceHeatingControlMode;
        internal System.Windows.Forms.Label TraceHeatingControlModeLabel;
        internal System.Windows.Forms.ComboBox TraceHeatingPresent;
        internal System.Windows.Forms.Label TraceHeatingPresentLabel;
        internal System.Windows.Forms.ComboBox ExpansionVesselFlushed;
        internal System.Windows.Forms.Label ExpansionVesselFlushedLabel;
        internal System.Windows.Forms.ComboBox ExpansionVesselDrainFunctional;
        internal System.Windows.Forms.Label ExpansionVesselDrainFunctionalLabel;
        internal System.Windows.Forms.ComboBox ExpansionVesselDrainPresent;
        internal System.Windows.Forms.Label ExpansionVesselDrainPresentLabel;
        internal System.Windows.Forms.ComboBox ExpansionVesselFlowThrough;
        internal System.Windows.Forms.Label ExpansionVesselFlowThroughLabel;
        internal System.Windows.Forms.ComboBox ExpansionVesselCondition;
        internal System.Windows.Forms.Label ExpansionVesselConditionLabel;
        internal System.Windows.Forms.TextBox ExpansionVesselVolume;
        internal System.Windows.Forms.Label ExpansionVesselVolumeLabel;
        internal System.Windows.Forms.ComboBox ExpansionVesselInspected;
        internal System.Windows.Forms.Label ExpansionVesselInspectedLabel;
        internal System.Windows.Forms.TextBox ExpansionVesselPosition;
        internal System.Windows.Forms.Label ExpansionVesselPositionLabel;
        internal System.Windows.Forms.ComboBox ExpansionVesselPresent;
        internal System.Windows.Forms.Label ExpansionVesselPresentLabel;
        internal System.Windows.Forms.ComboBox LocalPipeWorkAdequatelyInsulated;
        internal System.Windows.Forms.Label LocalPipeWorkAdequatelyInsulatedLabel;
        internal System.Windows.Forms.ComboBox UnitAdequatelyInsulated;
        internal System.Windows.Forms.Label UnitAdequatelyInsulatedLabel;
        internal System.Windows.Forms.ComboBox ColdWaterSupplyNRVWithin1mFromCalorifier;
        internal System.Windows.Forms.Label ColdWaterSupplyNRVWithin1mFromCalorifierLabel;
        internal System.Windows.Forms.ComboBox NRVOnColdWaterSupply;
        internal System.Windows.Forms.Label NRVOnColdWaterSupplyLabel;
        internal System.Windows.Forms.ComboBox RecirculationPumpOperational;
        internal System.Windows.Forms.Label RecirculationPumpOperationalLabel;
        internal System.Windows.Forms.ComboBox RecirculationPumpLocation;
        internal System.Windows.Forms.Label RecirculationPumpLocationLabel;
        internal System.Windows.Forms.ComboBox RecirculationPumpFitted;
        internal System.Windows.Forms.Label RecirculationPumpFittedLabel;
        internal System.Windows.Forms.ComboBox PrimaryHeatingMethod;
        internal System.Windows.Forms.Label PrimaryHeatingMethodLabel;
        internal System.Windows.Forms.TextBox DeadLegDescription;
        internal System.Windows.Forms.Label DeadLegDescriptionLabel;
        internal System.Windows.Forms.ComboBox DeadLegFromIsolation;
        internal System.Windows.Forms.Label DeadLegFromIsolationLabel;
        internal System.Windows.Forms.ComboBox SupplyLive;
        internal System.Windows.Forms.Label SupplyLiveLabel;
        internal System.Windows.Forms.ComboBox FullEmpty;
        internal System.Windows.Forms.Label FullEmptyLabel;
        internal System.Windows.Forms.ComboBox OnlineOffline;
        internal System.Windows.Forms.Label OnlineOfflineLabel;
        internal System.Windows.Forms.ComboBox UnitInspected;
        internal System.Windows.Forms.Label UnitInspectedLabel;
        internal System.Windows.Forms.TextBox AccessibleSpecify;
        internal System.Windows.Forms.ComboBox Accessible;
        internal System.Windows.Forms.Label AccessibleLabel;
        internal System.Windows.Forms.TextBox AssetNumber;
        internal System.Windows.Forms.Label AssetNumberLabel;
        internal System.Windows.Forms.TextBox TaskReference;
        internal System.Windows.Forms.Label TaskReferenceLabel;
        internal System.Windows.Forms.Label AssetLocation;
        internal System.Windows.Forms.Label LabelTaskType;
        private System.Windows.Forms.Button FloatingButton;
        private TemperaturePanel _DialogPanel = new TemperaturePanel();

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.LabelTaskAssetType = new System.Windows.Forms.Label();
            this.ScanButton = new System.Windows.Forms.Button();
            this.MenuItemBack = new System.Windows.Forms.MenuItem();
            this.EditButton = new System.Windows.Forms.Button();
            this.MenuItemUpdate = new System.Windows.Forms.MenuItem();
            this.AlternateAssetCode = new System.Windows.Forms.TextBox();
            this.AlternateAssetNumberLabel = new System.Windows.Forms.Label();
            this.RemoveAsset = new System.Windows.Forms.CheckBox();
            this.MainMenuForm = new System.Windows.Forms.MainMenu();
            this.AddtionalNotes = new System.Windows.Forms.TextBox();
            this.LabelAddtionalNotes = new System.Windows.Forms.Label();
            this.OverallCondition = new System.Windows.Forms.ComboBox();
            this.OverallConditionLabel = new System.Windows.Forms.Label();
            this.OrganicMaterialsUsed = new System.Windows.Forms.ComboBox();
            this.OrganicMaterialsUsedLabel = new System.Windows.Forms.Label();
            this.TraceHeatingOperatingTemperature = new System.Windows.Forms.TextBox();
            this.TraceHeatingOperatingTemperatureLabel = new System.Windows.Forms.Label();
            this.TraceHeatingControlMode = new System.Windows.Forms.ComboBox();
            this.TraceHeatingControlModeLabel = new System.Windows.Forms.Label();
            this.TraceHeatingPresent = new System.Windows.Forms.ComboBox();
            this.TraceHeatingPresentLabel = new System.Windows.Forms.Label();
            this.ExpansionVesselFlushed = new System.Windows.Forms.ComboBox();
            this.ExpansionVesselFlushedLabel = new System.Windows.Forms.Label();
            this.ExpansionVesselDrainFunctional = new System.Windows.Forms.ComboBox();
            this.ExpansionVesselDrainFunctionalLabel = new System.Windows.Forms.Label();
            this.ExpansionVesselDrainPresent = new System.Windows.Forms.ComboBox();
            this.ExpansionVesselDrainPresentLabel = new System.Windows.Forms.Label();
            this.ExpansionVesselFlowThrough = new System.Windows.Forms.ComboBox();
            this.ExpansionVesselFlowThroughLabel = new System.Windows.Forms.Label();
            this.ExpansionVesselCondition = new System.Windows.Forms.ComboBox();
            this.ExpansionVesselConditionLabel = new System.Windows.Forms.Label();
            this.ExpansionVesselVolume = new System.Windows.Forms.TextBox();
            this.ExpansionVesselVolumeLabel = new System.Windows.Forms.Label();
            this.ExpansionVesselInspected = new System.Windows.Forms.ComboBox();
            this.ExpansionVesselInspectedLabel = new System.Windows.Forms.Label();
            this.ExpansionVesselPosition = new System.Windows.Forms.TextBox();
            this.ExpansionVesselPositionLabel = new System.Windows.Forms.Label();
            this.ExpansionVesselPresent = new System.Windows.Forms.ComboBox();
            this.ExpansionVesselPresentLabel = new System.Windows.Forms.Label();
            this.LocalPipeWorkAdequatelyInsulated = new System.Windows.Forms.ComboBox();
            this.LocalPipeWorkAdequatelyInsulatedLabel = new System.Windows.Forms.Label();
            this.UnitAdequatelyInsulated = new System.Windows.Forms.ComboBox();
            this.UnitAdequatelyInsulatedLabel = new System.Windows.Forms.Label();
            this.ColdWaterSupplyNRVWithin1mFromCalorifier = new System.Windows.Forms.ComboBox();
            this.ColdWaterSupplyNRVWithin1mFromCalorifierLabel = new System.Windows.Forms.Label();
            this.NRVOnColdWaterSupply = new System.Windows.Forms.ComboBox();
            this.NRVOnColdWaterSupplyLabel = new System.Windows.Forms.Label();
            this.RecirculationPumpOperational = new System.Windows.Forms.ComboBox();
            this.RecirculationPumpOperationalLabel = new System.Windows.Forms.Label();
            this.RecirculationPumpLocation = new System.Windows.Forms.ComboBox();
            this.RecirculationPumpLocationLabel = new System.Windows.Forms.Label();
            this.RecirculationPumpFitted = new System.Windows.Forms.ComboBox();
            this.RecirculationPumpFittedLabel = new System.Windows.Forms.Label();
            this.PrimaryHeatingMethod = new System.Windows.Forms.ComboBox();
            this.PrimaryHeatingMethodLabel = new System.Windows.Forms.Label();
            this.DeadLegDescription = new System.Windows.Forms.TextBox();
            this.DeadLegDescriptionLabel = new System.Windows.Forms.Label();
            this.DeadLegFromIsolation = new System.Windows.Forms.ComboBox();
            this.DeadLegFromIsolationLabel = new System.Windows.Forms.Label();
            this.SupplyLive = new System.Windows.Forms.ComboBox();
            this.SupplyLiveLabel = new System.Windows.Forms.Label();
            this.FullEmpty = new System.Windows.Forms.ComboBox();
            this.FullEmptyLabel = new System.Windows.Forms.Label();
            this.OnlineOffline = new System.Windows.Forms.ComboBox();
            this.OnlineOfflineLabel = new System.Windows.Forms.Label();
            this.UnitInspected = new System.Windows.Forms.ComboBox();
            this.UnitInspectedLabel = new System.Windows.Forms.Label();
            this.AccessibleSpecify = new System.Windows.Forms.TextBox();
            this.Accessible = new System.Windows.Forms.ComboBox();
            this.AccessibleLabel = new System.Windows.Forms.Label();
            this.AssetNumber = new System.Windows.Forms.TextBox();
            this.AssetNumberLabel = new System.Windows.Forms.Label();
            this.TaskReference = new System.Windows.Forms.TextBox();
            this.TaskReferenceLabel = new System.Windows.Forms.Label();
            this.AssetLocation = new System.Windows.Forms.Label();
            this.LabelTaskType = new System.Windows.Forms.Label();
            this.FloatingButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LabelTaskAssetType
            // 
            this.LabelTaskAssetType.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.LabelTaskAssetType.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.LabelTaskAssetType.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.LabelTaskAssetType.Location = new System.Drawing.Point(0, 0);
            this.LabelTaskAssetType.Name = "LabelTaskAssetType";
            this.LabelTaskAssetType.Size = new System.Drawing.Size(227, 22);
            this.LabelTaskAssetType.Text = "Hot Water Generation Plant";
            this.LabelTaskAssetType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ScanButton
            // 
            this.ScanButton.Location = new System.Drawing.Point(142, 1221);
            this.ScanButton.Name = "ScanButton";
            this.ScanButton.Size = new System.Drawing.Size(82, 21);
            this.ScanButton.TabIndex = 1948;
            this.ScanButton.Text = "Scan";
            this.ScanButton.Visible = false;
            // 
            // MenuItemBack
            // 
            this.MenuItemBack.Text = "Back";
            this.MenuItemBack.Click += new System.EventHandler(this.MenuItemBack_Click);
            // 
            // EditButton
            // 
            this.EditButton.Location = new System.Drawing.Point(142, 1205);
            this.EditButton.Name = "EditButton";
            this.EditButton.Size = new System.Drawing.Size(82, 15);
            this.EditButton.TabIndex = 1947;
            this.EditButton.Text = "Edit";
            this.EditButton.Click += new System.EventHandler(this.EditButton_Click);
            // 
            // MenuItemUpdate
            // 
            this.MenuItemUpdate.Text = "Update";
            this.MenuItemUpdate.Click += new System.EventHandler(this.MenuItemUpdate_Click);
            // 
            // AlternateAssetCode
            // 
            this.AlternateAssetCode.Location = new System.Drawing.Point(0, 1221);
            this.AlternateAssetCode.Name = "AlternateAssetCode";
            this.AlternateAssetCode.ReadOnly = true;
            this.AlternateAssetCode.Size = new System.Drawing.Size(224, 21);
            this.AlternateAssetCode.TabIndex = 1946;
            // 
            // AlternateAssetNumberLabel
            // 
            this.AlternateAssetNumberLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.AlternateAssetNumberLabel.Location = new System.Drawing.Point(0, 1206);
            this.AlternateAssetNumberLabel.Name = "AlternateAssetNumberLabel";
            this.AlternateAssetNumberLabel.Size = new System.Drawing.Size(148, 12);
            this.AlternateAssetNumberLabel.Text = "Alternative Asset No";
            // 
            // RemoveAsset
            // 
            this.RemoveAsset.BackColor = System.Drawing.Color.Red;
            this.RemoveAsset.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.RemoveAsset.Location = new System.Drawing.Point(0, 1178);
            this.RemoveAsset.Name = "RemoveAsset";
            this.RemoveAsset.Size = new System.Drawing.Size(224, 20);
            this.RemoveAsset.TabIndex = 1951;
            this.RemoveAsset.Text = "Remove Asset";
            // 
            // MainMenuForm
            // 
            this.MainMenuForm.MenuItems.Add(this.MenuItemBack);
            this.MainMenuForm.MenuItems.Add(this.MenuItemUpdate);
            // 
            // AddtionalNotes
            // 
            this.AddtionalNotes.Location = new System.Drawing.Point(0, 1111);
            this.AddtionalNotes.MaxLength = 255;
            this.AddtionalNotes.Multiline = true;
            this.AddtionalNotes.Name = "AddtionalNotes";
            this.AddtionalNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.AddtionalNotes.Size = new System.Drawing.Size(225, 62);
            this.AddtionalNotes.TabIndex = 1950;
            // 
            // LabelAddtionalNotes
            // 
            this.LabelAddtionalNotes.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.LabelAddtionalNotes.Location = new System.Drawing.Point(0, 1098);
            this.LabelAddtionalNotes.Name = "LabelAddtionalNotes";
            this.LabelAddtionalNotes.Size = new System.Drawing.Size(225, 19);
            this.LabelAddtionalNotes.Text = "Additional Notes";
            // 
            // OverallCondition
            // 
            this.OverallCondition.Items.Add("Good");
            this.OverallCondition.Items.Add("Fair");
            this.OverallCondition.Items.Add("Poor");
            this.OverallCondition.Items.Add("Not Visible");
            this.OverallCondition.Items.Add("N/A");
            this.OverallCondition.Location = new System.Drawing.Point(0, 1073);
            this.OverallCondition.Name = "OverallCondition";
            this.OverallCondition.Size = new System.Drawing.Size(225, 22);
            this.OverallCondition.TabIndex = 1929;
            // 
            // OverallConditionLabel
            // 
            this.OverallConditionLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.OverallConditionLabel.Location = new System.Drawing.Point(0, 1058);
            this.OverallConditionLabel.Name = "OverallConditionLabel";
            this.OverallConditionLabel.Size = new System.Drawing.Size(219, 14);
            this.OverallConditionLabel.Text = "Overall condition";
            // 
            // OrganicMaterialsUsed
            // 
            this.OrganicMaterialsUsed.Items.Add("Yes");
            this.OrganicMaterialsUsed.Items.Add("No");
            this.OrganicMaterialsUsed.Items.Add("Not Known");
            this.OrganicMaterialsUsed.Items.Add("N/A");
            this.OrganicMaterialsUsed.Location = new System.Drawing.Point(0, 1035);
            this.OrganicMaterialsUsed.Name = "OrganicMaterialsUsed";
            this.OrganicMaterialsUsed.Size = new System.Drawing.Size(225, 22);
            this.OrganicMaterialsUsed.TabIndex = 1941;
            // 
            // OrganicMaterialsUsedLabel
            // 
            this.OrganicMaterialsUsedLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.OrganicMaterialsUsedLabel.Location = new System.Drawing.Point(0, 1020);
            this.OrganicMaterialsUsedLabel.Name = "OrganicMaterialsUsedLabel";
            this.OrganicMaterialsUsedLabel.Size = new System.Drawing.Size(219, 14);
            this.OrganicMaterialsUsedLabel.Text = "Organic materials used?";
            // 
            // TraceHeatingOperatingTemperature
            // 
            this.TraceHeatingOperatingTemperature.Enabled = false;
            this.TraceHeatingOperatingTemperature.Location = new System.Drawing.Point(115, 997);
            this.TraceHeatingOperatingTemperature.Name = "TraceHeatingOperatingTemperature";
            this.TraceHeatingOperatingTemperature.Size = new System.Drawing.Size(110, 21);
            this.TraceHeatingOperatingTemperature.TabIndex = 1938;
            // 
            // TraceHeatingOperatingTemperatureLabel
            // 
            this.TraceHeatingOperatingTemperatureLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.TraceHeatingOperatingTemperatureLabel.Location = new System.Drawing.Point(115, 982);
            this.TraceHeatingOperatingTemperatureLabel.Name = "TraceHeatingOperatingTemperatureLabel";
            this.TraceHeatingOperatingTemperatureLabel.Size = new System.Drawing.Size(110, 14);
            this.TraceHeatingOperatingTemperatureLabel.Text = "Operating Temp";
            // 
            // TraceHeatingControlMode
            // 
            this.TraceHeatingControlMode.Items.Add("Constant");
            this.TraceHeatingControlMode.Items.Add("Thermostatic");
            this.TraceHeatingControlMode.Items.Add("Manual");
            this.TraceHeatingControlMode.Location = new System.Drawing.Point(0, 997);
            this.TraceHeatingControlMode.Name = "TraceHeatingControlMode";
            this.TraceHeatingControlMode.Size = new System.Drawing.Size(110, 22);
            this.TraceHeatingControlMode.TabIndex = 1937;
            // 
            // TraceHeatingControlModeLabel
            // 
            this.TraceHeatingControlModeLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.TraceHeatingControlModeLabel.Location = new System.Drawing.Point(0, 982);
            this.TraceHeatingControlModeLabel.Name = "TraceHeatingControlModeLabel";
            this.TraceHeatingControlModeLabel.Size = new System.Drawing.Size(110, 14);
            this.TraceHeatingControlModeLabel.Text = "Control mode";
            // 
            // TraceHeatingPresent
            // 
            this.TraceHeatingPresent.Items.Add("Yes");
            this.TraceHeatingPresent.Items.Add("No");
            this.TraceHeatingPresent.Items.Add("Not Known");
            this.TraceHeatingPresent.Items.Add("N/A");
            this.TraceHeatingPresent.Location = new System.Drawing.Point(0, 959);
            this.TraceHeatingPresent.Name = "TraceHeatingPresent";
            this.TraceHeatingPresent.Size = new System.Drawing.Size(225, 22);
            this.TraceHeatingPresent.TabIndex = 1936;
            this.TraceHeatingPresent.SelectedIndexChanged += new System.EventHandler(this.TraceHeatingPresent_SelectedIndexChanged);
            // 
            // TraceHeatingPresentLabel
            // 
            this.TraceHeatingPresentLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.TraceHeatingPresentLabel.Location = new System.Drawing.Point(0, 944);
            this.TraceHeatingPresentLabel.Name = "TraceHeatingPresentLabel";
            this.TraceHeatingPresentLabel.Size = new System.Drawing.Size(220, 14);
            this.TraceHeatingPresentLabel.Text = "Frost protection present?";
            // 
            // ExpansionVesselFlushed
            // 
            this.ExpansionVesselFlushed.Items.Add("Yes");
            this.ExpansionVesselFlushed.Items.Add("No");
            this.ExpansionVesselFlushed.Location = new System.Drawing.Point(0, 921);
            this.ExpansionVesselFlushed.Name = "ExpansionVesselFlushed";
            this.ExpansionVesselFlushed.Size = new System.Drawing.Size(110, 22);
            this.ExpansionVesselFlushed.TabIndex = 1971;
            // 
            // ExpansionVesselFlushedLabel
            // 
            this.ExpansionVesselFlushedLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.ExpansionVesselFlushedLabel.Location = new System.Drawing.Point(0, 906);
            this.ExpansionVesselFlushedLabel.Name = "ExpansionVesselFlushedLabel";
            this.ExpansionVesselFlushedLabel.Size = new System.Drawing.Size(110, 14);
            this.ExpansionVesselFlushedLabel.Text = "Vessel flushed?";
            // 
            // ExpansionVesselDrainFunctional
            // 
            this.ExpansionVesselDrainFunctional.Items.Add("Not Known");
            this.ExpansionVesselDrainFunctional.Items.Add("N/A");
            this.ExpansionVesselDrainFunctional.Items.Add("Yes - Flushed");
            this.ExpansionVesselDrainFunctional.Items.Add("Yes - Not Flushed ");
            this.ExpansionVesselDrainFunctional.Items.Add("No");
            this.ExpansionVesselDrainFunctional.Location = new System.Drawing.Point(115, 883);
            this.ExpansionVesselDrainFunctional.Name = "ExpansionVesselDrainFunctional";
            this.ExpansionVesselDrainFunctional.Size = new System.Drawing.Size(110, 22);
            this.ExpansionVesselDrainFunctional.TabIndex = 1970;
            // 
            // ExpansionVesselDrainFunctionalLabel
            // 
            this.ExpansionVesselDrainFunctionalLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.ExpansionVesselDrainFunctionalLabel.Location = new System.Drawing.Point(115, 868);
            this.ExpansionVesselDrainFunctionalLabel.Name = "ExpansionVesselDrainFunctionalLabel";
            this.ExpansionVesselDrainFunctionalLabel.Size = new System.Drawing.Size(110, 14);
            this.ExpansionVesselDrainFunctionalLabel.Text = "Drain working?";
            // 
            // ExpansionVesselDrainPresent
            // 
            this.ExpansionVesselDrainPresent.Items.Add("Yes");
            this.ExpansionVesselDrainPresent.Items.Add("No");
            this.ExpansionVesselDrainPresent.Location = new System.Drawing.Point(0, 883);
            this.ExpansionVesselDrainPresent.Name = "ExpansionVesselDrainPresent";
            this.ExpansionVesselDrainPresent.Size = new System.Drawing.Size(110, 22);
            this.ExpansionVesselDrainPresent.TabIndex = 1969;
            this.ExpansionVesselDrainPresent.SelectedIndexChanged += new System.EventHandler(this.ExpansionVesselDrainPresent_SelectedIndexChanged);
            // 
            // ExpansionVesselDrainPresentLabel
            // 
            this.ExpansionVesselDrainPresentLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.ExpansionVesselDrainPresentLabel.Location = new System.Drawing.Point(0, 868);
            this.ExpansionVesselDrainPresentLabel.Name = "ExpansionVesselDrainPresentLabel";
            this.ExpansionVesselDrainPresentLabel.Size = new System.Drawing.Size(110, 14);
            this.ExpansionVesselDrainPresentLabel.Text = "Drain fitted?";
            // 
            // ExpansionVesselFlowThrough
            // 
            this.ExpansionVesselFlowThrough.Items.Add("Not Known");
            this.ExpansionVesselFlowThrough.Items.Add("N/A");
            this.ExpansionVesselFlowThrough.Items.Add("Yes - Flushed");
            this.ExpansionVesselFlowThrough.Items.Add("Yes - Not Flushed ");
            this.ExpansionVesselFlowThrough.Items.Add("No");
            this.ExpansionVesselFlowThrough.Location = new System.Drawing.Point(115, 845);
            this.ExpansionVesselFlowThrough.Name = "ExpansionVesselFlowThrough";
            this.ExpansionVesselFlowThrough.Size = new System.Drawing.Size(110, 22);
            this.ExpansionVesselFlowThrough.TabIndex = 1968;
            // 
            // ExpansionVesselFlowThroughLabel
            // 
            this.ExpansionVesselFlowThroughLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.ExpansionVesselFlowThroughLabel.Location = new System.Drawing.Point(115, 830);
            this.ExpansionVesselFlowThroughLabel.Name = "ExpansionVesselFlowThroughLabel";
            this.ExpansionVesselFlowThroughLabel.Size = new System.Drawing.Size(110, 14);
            this.ExpansionVesselFlowThroughLabel.Text = "Flow through?";
            // 
            // ExpansionVesselCondition
            // 
            this.ExpansionVesselCondition.Items.Add("Good");
            this.ExpansionVesselCondition.Items.Add("Fair");
            this.ExpansionVesselCondition.Items.Add("Poor");
            this.ExpansionVesselCondition.Location = new System.Drawing.Point(0, 845);
            this.ExpansionVesselCondition.Name = "ExpansionVesselCondition";
            this.ExpansionVesselCondition.Size = new System.Drawing.Size(110, 22);
            this.ExpansionVesselCondition.TabIndex = 1967;
            // 
            // ExpansionVesselConditionLabel
            // 
            this.ExpansionVesselConditionLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.ExpansionVesselConditionLabel.Location = new System.Drawing.Point(0, 830);
            this.ExpansionVesselConditionLabel.Name = "ExpansionVesselConditionLabel";
            this.ExpansionVesselConditionLabel.Size = new System.Drawing.Size(110, 14);
            this.ExpansionVesselConditionLabel.Text = "Vessel condition";
            // 
            // ExpansionVesselVolume
            // 
            this.ExpansionVesselVolume.Enabled = false;
            this.ExpansionVesselVolume.Location = new System.Drawing.Point(115, 807);
            this.ExpansionVesselVolume.MaxLength = 49;
            this.ExpansionVesselVolume.Multiline = true;
            this.ExpansionVesselVolume.Name = "ExpansionVesselVolume";
            this.ExpansionVesselVolume.Size = new System.Drawing.Size(110, 22);
            this.ExpansionVesselVolume.TabIndex = 1966;
            // 
            // ExpansionVesselVolumeLabel
            // 
            this.ExpansionVesselVolumeLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.ExpansionVesselVolumeLabel.Location = new System.Drawing.Point(115, 792);
            this.ExpansionVesselVolumeLabel.Name = "ExpansionVesselVolumeLabel";
            this.ExpansionVesselVolumeLabel.Size = new System.Drawing.Size(110, 14);
            this.ExpansionVesselVolumeLabel.Text = "Vessel volume";
            // 
            // ExpansionVesselInspected
            // 
            this.ExpansionVesselInspected.Items.Add("Yes");
            this.ExpansionVesselInspected.Items.Add("No");
            this.ExpansionVesselInspected.Location = new System.Drawing.Point(0, 807);
            this.ExpansionVesselInspected.Name = "ExpansionVesselInspected";
            this.ExpansionVesselInspected.Size = new System.Drawing.Size(110, 22);
            this.ExpansionVesselInspected.TabIndex = 1965;
            this.ExpansionVesselInspected.SelectedIndexChanged += new System.EventHandler(this.ExpansionVesselInspected_SelectedIndexChanged);
            // 
            // ExpansionVesselInspectedLabel
            // 
            this.ExpansionVesselInspectedLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.ExpansionVesselInspectedLabel.Location = new System.Drawing.Point(0, 792);
            this.ExpansionVesselInspectedLabel.Name = "ExpansionVesselInspectedLabel";
            this.ExpansionVesselInspectedLabel.Size = new System.Drawing.Size(110, 14);
            this.ExpansionVesselInspectedLabel.Text = "Vessel inspected?";
            // 
            // ExpansionVesselPosition
            // 
            this.ExpansionVesselPosition.Enabled = false;
            this.ExpansionVesselPosition.Location = new System.Drawing.Point(0, 769);
            this.ExpansionVesselPosition.MaxLength = 49;
            this.ExpansionVesselPosition.Multiline = true;
            this.ExpansionVesselPosition.Name = "ExpansionVesselPosition";
            this.ExpansionVesselPosition.Size = new System.Drawing.Size(224, 22);
            this.ExpansionVesselPosition.TabIndex = 1973;
            // 
            // ExpansionVesselPositionLabel
            // 
            this.ExpansionVesselPositionLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.ExpansionVesselPositionLabel.Location = new System.Drawing.Point(0, 754);
            this.ExpansionVesselPositionLabel.Name = "ExpansionVesselPositionLabel";
            this.ExpansionVesselPositionLabel.Size = new System.Drawing.Size(219, 14);
            this.ExpansionVesselPositionLabel.Text = "Vessel connected to?";
            // 
            // ExpansionVesselPresent
            // 
            this.ExpansionVesselPresent.Items.Add("Yes");
            this.ExpansionVesselPresent.Items.Add("No");
            this.ExpansionVesselPresent.Items.Add("N/A");
            this.ExpansionVesselPresent.Location = new System.Drawing.Point(0, 731);
            this.ExpansionVesselPresent.Name = "ExpansionVesselPresent";
            this.ExpansionVesselPresent.Size = new System.Drawing.Size(225, 22);
            this.ExpansionVesselPresent.TabIndex = 1935;
            this.ExpansionVesselPresent.SelectedIndexChanged += new System.EventHandler(this.ExpansionVesselPresent_SelectedIndexChanged);
            // 
            // ExpansionVesselPresentLabel
            // 
            this.ExpansionVesselPresentLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.ExpansionVesselPresentLabel.Location = new System.Drawing.Point(0, 716);
            this.ExpansionVesselPresentLabel.Name = "ExpansionVesselPresentLabel";
            this.ExpansionVesselPresentLabel.Size = new System.Drawing.Size(219, 15);
            this.ExpansionVesselPresentLabel.Text = "Expansion vessels present?";
            // 
            // LocalPipeWorkAdequatelyInsulated
            // 
            this.LocalPipeWorkAdequatelyInsulated.Items.Add("Yes");
            this.LocalPipeWorkAdequatelyInsulated.Items.Add("No");
            this.LocalPipeWorkAdequatelyInsulated.Items.Add("Not Known");
            this.LocalPipeWorkAdequatelyInsulated.Items.Add("N/A");
            this.LocalPipeWorkAdequatelyInsulated.Location = new System.Drawing.Point(0, 693);
            this.LocalPipeWorkAdequatelyInsulated.Name = "LocalPipeWorkAdequatelyInsulated";
            this.LocalPipeWorkAdequatelyInsulated.Size = new System.Drawing.Size(225, 22);
            this.LocalPipeWorkAdequatelyInsulated.TabIndex = 1934;
            // 
            // LocalPipeWorkAdequatelyInsulatedLabel
            // 
            this.LocalPipeWorkAdequatelyInsulatedLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.LocalPipeWorkAdequatelyInsulatedLabel.Location = new System.Drawing.Point(0, 678);
            this.LocalPipeWorkAdequatelyInsulatedLabel.Name = "LocalPipeWorkAdequatelyInsulatedLabel";
            this.LocalPipeWorkAdequatelyInsulatedLabel.Size = new System.Drawing.Size(224, 14);
            this.LocalPipeWorkAdequatelyInsulatedLabel.Text = "Local pipework adequately insul.?";
            // 
            // UnitAdequatelyInsulated
            // 
            this.UnitAdequatelyInsulated.Items.Add("Yes");
            this.UnitAdequatelyInsulated.Items.Add("No");
            this.UnitAdequatelyInsulated.Items.Add("Not Known");
            this.UnitAdequatelyInsulated.Items.Add("N/A");
            this.UnitAdequatelyInsulated.Location = new System.Drawing.Point(0, 655);
            this.UnitAdequatelyInsulated.Name = "UnitAdequatelyInsulated";
            this.UnitAdequatelyInsulated.Size = new System.Drawing.Size(225, 22);
            this.UnitAdequatelyInsulated.TabIndex = 1920;
            // 
            // UnitAdequatelyInsulatedLabel
            // 
            this.UnitAdequatelyInsulatedLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.UnitAdequatelyInsulatedLabel.Location = new System.Drawing.Point(0, 640);
            this.UnitAdequatelyInsulatedLabel.Name = "UnitAdequatelyInsulatedLabel";
            this.UnitAdequatelyInsulatedLabel.Size = new System.Drawing.Size(221, 15);
            this.UnitAdequatelyInsulatedLabel.Text = "Unit Adequately Insulated?";
            // 
            // ColdWaterSupplyNRVWithin1mFromCalorifier
            // 
            this.ColdWaterSupplyNRVWithin1mFromCalorifier.Items.Add("Yes");
            this.ColdWaterSupplyNRVWithin1mFromCalorifier.Items.Add("No");
            this.ColdWaterSupplyNRVWithin1mFromCalorifier.Items.Add("N/A");
            this.ColdWaterSupplyNRVWithin1mFromCalorifier.Location = new System.Drawing.Point(0, 615);
            this.ColdWaterSupplyNRVWithin1mFromCalorifier.Name = "ColdWaterSupplyNRVWithin1mFromCalorifier";
            this.ColdWaterSupplyNRVWithin1mFromCalorifier.Size = new System.Drawing.Size(225, 22);
            this.ColdWaterSupplyNRVWithin1mFromCalorifier.TabIndex = 1915;
            // 
            // ColdWaterSupplyNRVWithin1mFromCalorifierLabel
            // 
            this.ColdWaterSupplyNRVWithin1mFromCalorifierLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.ColdWaterSupplyNRVWithin1mFromCalorifierLabel.Location = new System.Drawing.Point(0, 602);
            this.ColdWaterSupplyNRVWithin1mFromCalorifierLabel.Name = "ColdWaterSupplyNRVWithin1mFromCalorifierLabel";
            this.ColdWaterSupplyNRVWithin1mFromCalorifierLabel.Size = new System.Drawing.Size(219, 14);
            this.ColdWaterSupplyNRVWithin1mFromCalorifierLabel.Text = "NRV less than 1m from unit?";
            // 
            // NRVOnColdWaterSupply
            // 
            this.NRVOnColdWaterSupply.Items.Add("Yes");
            this.NRVOnColdWaterSupply.Items.Add("No");
            this.NRVOnColdWaterSupply.Location = new System.Drawing.Point(0, 577);
            this.NRVOnColdWaterSupply.Name = "NRVOnColdWaterSupply";
            this.NRVOnColdWaterSupply.Size = new System.Drawing.Size(225, 22);
            this.NRVOnColdWaterSupply.TabIndex = 1957;
            this.NRVOnColdWaterSupply.SelectedIndexChanged += new System.EventHandler(this.NRVOnColdWaterSupply_SelectedIndexChanged);
            // 
            // NRVOnColdWaterSupplyLabel
            // 
            this.NRVOnColdWaterSupplyLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.NRVOnColdWaterSupplyLabel.Location = new System.Drawing.Point(0, 564);
            this.NRVOnColdWaterSupplyLabel.Name = "NRVOnColdWaterSupplyLabel";
            this.NRVOnColdWaterSupplyLabel.Size = new System.Drawing.Size(224, 19);
            this.NRVOnColdWaterSupplyLabel.Text = "NRV on cold water supply?";
            // 
            // RecirculationPumpOperational
            // 
            this.RecirculationPumpOperational.Items.Add("Yes");
            this.RecirculationPumpOperational.Items.Add("No");
            this.RecirculationPumpOperational.Location = new System.Drawing.Point(0, 539);
            this.RecirculationPumpOperational.Name = "RecirculationPumpOperational";
            this.RecirculationPumpOperational.Size = new System.Drawing.Size(225, 22);
            this.RecirculationPumpOperational.TabIndex = 1931;
            // 
            // RecirculationPumpOperationalLabel
            // 
            this.RecirculationPumpOperationalLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.RecirculationPumpOperationalLabel.Location = new System.Drawing.Point(0, 526);
            this.RecirculationPumpOperationalLabel.Name = "RecirculationPumpOperationalLabel";
            this.RecirculationPumpOperationalLabel.Size = new System.Drawing.Size(224, 19);
            this.RecirculationPumpOperationalLabel.Text = "Recirculation pump operational";
            // 
            // RecirculationPumpLocation
            // 
            this.RecirculationPumpLocation.Items.Add("Yes");
            this.RecirculationPumpLocation.Items.Add("No");
            this.RecirculationPumpLocation.Items.Add("Not Known");
            this.RecirculationPumpLocation.Items.Add("N/A");
            this.RecirculationPumpLocation.Location = new System.Drawing.Point(0, 501);
            this.RecirculationPumpLocation.Name = "RecirculationPumpLocation";
            this.RecirculationPumpLocation.Size = new System.Drawing.Size(225, 22);
            this.RecirculationPumpLocation.TabIndex = 1914;
            // 
            // RecirculationPumpLocationLabel
            // 
            this.RecirculationPumpLocationLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.RecirculationPumpLocationLabel.Location = new System.Drawing.Point(0, 488);
            this.RecirculationPumpLocationLabel.Name = "RecirculationPumpLocationLabel";
            this.RecirculationPumpLocationLabel.Size = new System.Drawing.Size(221, 14);
            this.RecirculationPumpLocationLabel.Text = "Recirculation pump location";
            // 
            // RecirculationPumpFitted
            // 
            this.RecirculationPumpFitted.Items.Add("Yes");
            this.RecirculationPumpFitted.Items.Add("No");
            this.RecirculationPumpFitted.Location = new System.Drawing.Point(0, 463);
            this.RecirculationPumpFitted.Name = "RecirculationPumpFitted";
            this.RecirculationPumpFitted.Size = new System.Drawing.Size(225, 22);
            this.RecirculationPumpFitted.TabIndex = 1913;
            this.RecirculationPumpFitted.SelectedIndexChanged += new System.EventHandler(this.RecirculationPumpFitted_SelectedIndexChanged);
            // 
            // RecirculationPumpFittedLabel
            // 
            this.RecirculationPumpFittedLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.RecirculationPumpFittedLabel.Location = new System.Drawing.Point(0, 450);
            this.RecirculationPumpFittedLabel.Name = "RecirculationPumpFittedLabel";
            this.RecirculationPumpFittedLabel.Size = new System.Drawing.Size(221, 14);
            this.RecirculationPumpFittedLabel.Text = "Recirculation pump fitted";
            // 
            // PrimaryHeatingMethod
            // 
            this.PrimaryHeatingMethod.Items.Add("Yes");
            this.PrimaryHeatingMethod.Items.Add("No");
            this.PrimaryHeatingMethod.Items.Add("Tank located Outside");
            this.PrimaryHeatingMethod.Location = new System.Drawing.Point(0, 425);
            this.PrimaryHeatingMethod.Name = "PrimaryHeatingMethod";
            this.PrimaryHeatingMethod.Size = new System.Drawing.Size(225, 22);
            this.PrimaryHeatingMethod.TabIndex = 1912;
            // 
            // PrimaryHeatingMethodLabel
            // 
            this.PrimaryHeatingMethodLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.PrimaryHeatingMethodLabel.Location = new System.Drawing.Point(0, 412);
            this.PrimaryHeatingMethodLabel.Name = "PrimaryHeatingMethodLabel";
            this.PrimaryHeatingMethodLabel.Size = new System.Drawing.Size(225, 14);
            this.PrimaryHeatingMethodLabel.Text = "Primay Heating Method";
            // 
            // DeadLegDescription
            // 
            this.DeadLegDescription.Enabled = false;
            this.DeadLegDescription.Location = new System.Drawing.Point(0, 387);
            this.DeadLegDescription.MaxLength = 49;
            this.DeadLegDescription.Multiline = true;
            this.DeadLegDescription.Name = "DeadLegDescription";
            this.DeadLegDescription.Size = new System.Drawing.Size(224, 22);
            this.DeadLegDescription.TabIndex = 1930;
            this.DeadLegDescription.Text = "N/A";
            // 
            // DeadLegDescriptionLabel
            // 
            this.DeadLegDescriptionLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.DeadLegDescriptionLabel.Location = new System.Drawing.Point(0, 374);
            this.DeadLegDescriptionLabel.Name = "DeadLegDescriptionLabel";
            this.DeadLegDescriptionLabel.Size = new System.Drawing.Size(65, 14);
            this.DeadLegDescriptionLabel.Text = "Describe";
            // 
            // DeadLegFromIsolation
            // 
            this.DeadLegFromIsolation.Items.Add("Yes");
            this.DeadLegFromIsolation.Items.Add("No");
            this.DeadLegFromIsolation.Items.Add("N/A");
            this.DeadLegFromIsolation.Location = new System.Drawing.Point(0, 349);
            this.DeadLegFromIsolation.Name = "DeadLegFromIsolation";
            this.DeadLegFromIsolation.Size = new System.Drawing.Size(225, 22);
            this.DeadLegFromIsolation.TabIndex = 1911;
            this.DeadLegFromIsolation.SelectedIndexChanged += new System.EventHandler(this.DeadLegFromIsolation_SelectedIndexChanged);
            // 
            // DeadLegFromIsolationLabel
            // 
            this.DeadLegFromIsolationLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.DeadLegFromIsolationLabel.Location = new System.Drawing.Point(0, 336);
            this.DeadLegFromIsolationLabel.Name = "DeadLegFromIsolationLabel";
            this.DeadLegFromIsolationLabel.Size = new System.Drawing.Size(222, 14);
            this.DeadLegFromIsolationLabel.Text = "Has isolation created deadlegs?";
            // 
            // SupplyLive
            // 
            this.SupplyLive.Items.Add("Yes");
            this.SupplyLive.Items.Add("No");
            this.SupplyLive.Location = new System.Drawing.Point(0, 311);
            this.SupplyLive.Name = "SupplyLive";
            this.SupplyLive.Size = new System.Drawing.Size(225, 22);
            this.SupplyLive.TabIndex = 1910;
            // 
            // SupplyLiveLabel
            // 
            this.SupplyLiveLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.SupplyLiveLabel.Location = new System.Drawing.Point(0, 298);
            this.SupplyLiveLabel.Name = "SupplyLiveLabel";
            this.SupplyLiveLabel.Size = new System.Drawing.Size(221, 14);
            this.SupplyLiveLabel.Text = "Supply still Live?";
            // 
            // FullEmpty
            // 
            this.FullEmpty.Items.Add("Full");
            this.FullEmpty.Items.Add("Empty");
            this.FullEmpty.Location = new System.Drawing.Point(0, 273);
            this.FullEmpty.Name = "FullEmpty";
            this.FullEmpty.Size = new System.Drawing.Size(225, 22);
            this.FullEmpty.TabIndex = 1909;
            // 
            // FullEmptyLabel
            // 
            this.FullEmptyLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.FullEmptyLabel.Location = new System.Drawing.Point(0, 260);
            this.FullEmptyLabel.Name = "FullEmptyLabel";
            this.FullEmptyLabel.Size = new System.Drawing.Size(221, 14);
            this.FullEmptyLabel.Text = "Full/Empty?";
            // 
            // OnlineOffline
            // 
            this.OnlineOffline.Items.Add("Online");
            this.OnlineOffline.Items.Add("Offline");
            this.OnlineOffline.Location = new System.Drawing.Point(0, 235);
            this.OnlineOffline.Name = "OnlineOffline";
            this.OnlineOffline.Size = new System.Drawing.Size(225, 22);
            this.OnlineOffline.TabIndex = 1908;
            // 
            // OnlineOfflineLabel
            // 
            this.OnlineOfflineLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.OnlineOfflineLabel.Location = new System.Drawing.Point(0, 222);
            this.OnlineOfflineLabel.Name = "OnlineOfflineLabel";
            this.OnlineOfflineLabel.Size = new System.Drawing.Size(221, 14);
            this.OnlineOfflineLabel.Text = "Online or Offline?";
            // 
            // UnitInspected
            // 
            this.UnitInspected.Items.Add("Yes");
            this.UnitInspected.Items.Add("No");
            this.UnitInspected.Location = new System.Drawing.Point(0, 197);
            this.UnitInspected.Name = "UnitInspected";
            this.UnitInspected.Size = new System.Drawing.Size(225, 22);
            this.UnitInspected.TabIndex = 1907;
            // 
            // UnitInspectedLabel
            // 
            this.UnitInspectedLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.UnitInspectedLabel.Location = new System.Drawing.Point(0, 184);
            this.UnitInspectedLabel.Name = "UnitInspectedLabel";
            this.UnitInspectedLabel.Size = new System.Drawing.Size(221, 14);
            this.UnitInspectedLabel.Text = "Unit Inspected?";
            // 
            // AccessibleSpecify
            // 
            this.AccessibleSpecify.Enabled = false;
            this.AccessibleSpecify.Location = new System.Drawing.Point(65, 159);
            this.AccessibleSpecify.Multiline = true;
            this.AccessibleSpecify.Name = "AccessibleSpecify";
            this.AccessibleSpecify.Size = new System.Drawing.Size(159, 22);
            this.AccessibleSpecify.TabIndex = 1943;
            this.AccessibleSpecify.Text = "N/A";
            // 
            // Accessible
            // 
            this.Accessible.Items.Add("Yes");
            this.Accessible.Items.Add("No");
            this.Accessible.Location = new System.Drawing.Point(0, 159);
            this.Accessible.Name = "Accessible";
            this.Accessible.Size = new System.Drawing.Size(59, 22);
            this.Accessible.TabIndex = 1942;
            this.Accessible.SelectedIndexChanged += new System.EventHandler(this.Accessible_SelectedIndexChanged);
            // 
            // AccessibleLabel
            // 
            this.AccessibleLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.AccessibleLabel.Location = new System.Drawing.Point(0, 146);
            this.AccessibleLabel.Name = "AccessibleLabel";
            this.AccessibleLabel.Size = new System.Drawing.Size(217, 19);
            this.AccessibleLabel.Text = "Is Unit Accessible?  If No specify ";
            // 
            // AssetNumber
            // 
            this.AssetNumber.Location = new System.Drawing.Point(100, 121);
            this.AssetNumber.Multiline = true;
            this.AssetNumber.Name = "AssetNumber";
            this.AssetNumber.ReadOnly = true;
            this.AssetNumber.Size = new System.Drawing.Size(124, 22);
            this.AssetNumber.TabIndex = 1945;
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
            this.TaskReference.TabIndex = 1944;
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
            this.AssetLocation.Text = "Maple Suite, Ward 1, Ground Floor, Consulting Room 1, G4/053, Ensuite";
            this.AssetLocation.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelTaskType
            // 
            this.LabelTaskType.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.LabelTaskType.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.LabelTaskType.Location = new System.Drawing.Point(0, 22);
            this.LabelTaskType.Name = "LabelTaskType";
            this.LabelTaskType.Size = new System.Drawing.Size(227, 22);
            this.LabelTaskType.Text = "General Visual Inspection";
            this.LabelTaskType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FloatingButton
            // 
            this.FloatingButton.Location = new System.Drawing.Point(0, 0);
            this.FloatingButton.Name = "FloatingButton";
            this.FloatingButton.Size = new System.Drawing.Size(1, 1);
            this.FloatingButton.TabIndex = 2001;
            // 
            // WaterStorageCalorifiersGeneralVisualInspection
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
            this.Controls.Add(this.OverallCondition);
            this.Controls.Add(this.OverallConditionLabel);
            this.Controls.Add(this.OrganicMaterialsUsed);
            this.Controls.Add(this.OrganicMaterialsUsedLabel);
            this.Controls.Add(this.TraceHeatingOperatingTemperature);
            this.Controls.Add(this.TraceHeatingOperatingTemperatureLabel);
            this.Controls.Add(this.TraceHeatingControlMode);
            this.Controls.Add(this.TraceHeatingControlModeLabel);
            this.Controls.Add(this.TraceHeatingPresent);
            this.Controls.Add(this.TraceHeatingPresentLabel);
            this.Controls.Add(this.ExpansionVesselFlushed);
            this.Controls.Add(this.ExpansionVesselFlushedLabel);
            this.Controls.Add(this.ExpansionVesselDrainFunctional);
            this.Controls.Add(this.ExpansionVesselDrainFunctionalLabel);
            this.Controls.Add(this.ExpansionVesselDrainPresent);
            this.Controls.Add(this.ExpansionVesselDrainPresentLabel);
            this.Controls.Add(this.ExpansionVesselFlowThrough);
            this.Controls.Add(this.ExpansionVesselFlowThroughLabel);
            this.Controls.Add(this.ExpansionVesselCondition);
            this.Controls.Add(this.ExpansionVesselConditionLabel);
            this.Controls.Add(this.ExpansionVesselVolume);
            this.Controls.Add(this.ExpansionVesselVolumeLabel);
            this.Controls.Add(this.ExpansionVesselInspected);
            this.Controls.Add(this.ExpansionVesselInspectedLabel);
            this.Controls.Add(this.ExpansionVesselPosition);
            this.Controls.Add(this.ExpansionVesselPositionLabel);
            this.Controls.Add(this.ExpansionVesselPresent);
            this.Controls.Add(this.ExpansionVesselPresentLabel);
            this.Controls.Add(this.LocalPipeWorkAdequatelyInsulated);
            this.Controls.Add(this.LocalPipeWorkAdequatelyInsulatedLabel);
            this.Controls.Add(this.UnitAdequatelyInsulated);
            this.Controls.Add(this.UnitAdequatelyInsulatedLabel);
            this.Controls.Add(this.ColdWaterSupplyNRVWithin1mFromCalorifier);
            this.Controls.Add(this.ColdWaterSupplyNRVWithin1mFromCalorifierLabel);
            this.Controls.Add(this.NRVOnColdWaterSupply);
            this.Controls.Add(this.NRVOnColdWaterSupplyLabel);
            this.Controls.Add(this.RecirculationPumpOperational);
            this.Controls.Add(this.RecirculationPumpOperationalLabel);
            this.Controls.Add(this.RecirculationPumpLocation);
            this.Controls.Add(this.RecirculationPumpLocationLabel);
            this.Controls.Add(this.RecirculationPumpFitted);
            this.Controls.Add(this.RecirculationPumpFittedLabel);
            this.Controls.Add(this.PrimaryHeatingMethod);
            this.Controls.Add(this.PrimaryHeatingMethodLabel);
            this.Controls.Add(this.DeadLegDescription);
            this.Controls.Add(this.DeadLegDescriptionLabel);
            this.Controls.Add(this.DeadLegFromIsolation);
            this.Controls.Add(this.DeadLegFromIsolationLabel);
            this.Controls.Add(this.SupplyLive);
            this.Controls.Add(this.SupplyLiveLabel);
            this.Controls.Add(this.FullEmpty);
            this.Controls.Add(this.FullEmptyLabel);
            this.Controls.Add(this.OnlineOffline);
            this.Controls.Add(this.OnlineOfflineLabel);
            this.Controls.Add(this.UnitInspected);
            this.Controls.Add(this.UnitInspectedLabel);
            this.Controls.Add(this.AccessibleSpecify);
            this.Controls.Add(this.Accessible);
            this.Controls.Add(this.AccessibleLabel);
            this.Controls.Add(this.AssetNumber);
            this.Controls.Add(this.AssetNumberLabel);
            this.Controls.Add(this.TaskReference);
            this.Controls.Add(this.TaskReferenceLabel);
            this.Controls.Add(this.AssetLocation);
            this.Controls.Add(this.LabelTaskType);
            this.Controls.Add(this.LabelTaskAssetType);
            this.Menu = this.MainMenuForm;
            this.Name = "WaterStorageCalorifiersGeneralVisualInspection";
            this.Text = "Calrivio";
            this.Load += new System.EventHandler(this.WaterStorageCalorifiersGeneralVisualInspection_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
