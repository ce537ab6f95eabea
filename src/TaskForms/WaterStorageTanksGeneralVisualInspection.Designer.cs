namespace WeltaTra.TaskForms
{
    public partial class WaterStorageTanksGeneralVisualInspection
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.LabelTaskAssetType = new System.Windows.Forms.Label();
            this.EditButton = new System.Windows.Forms.Button();
            this.AlternateAssetCode = new System.Windows.Forms.TextBox();
            this.ScanButton = new System.Windows.Forms.Button();
            this.AlternateAssetNumberLabel = new System.Windows.Forms.Label();
            this.RemoveAsset = new System.Windows.Forms.CheckBox();
            this.AddtionalNotes = new System.Windows.Forms.TextBox();
            this.LabelAddtionalNotes = new System.Windows.Forms.Label();
            this.OverallCondition = new System.Windows.Forms.ComboBox();
            this.OverallConditionLabel = new System.Windows.Forms.Label();
            this.OrganicMaterialsUsed = new System.Windows.Forms.ComboBox();
            this.OrganicMaterialsUsedLabel = new System.Windows.Forms.Label();
            this.TankSpaceAdequatelyVentilated = new System.Windows.Forms.ComboBox();
            this.TankSpaceAdequatelyVentilatedLabel = new System.Windows.Forms.Label();
            this.WaterSurfaceDirtScore = new System.Windows.Forms.ComboBox();
            this.WaterSurfaceDirtScoreLabel = new System.Windows.Forms.Label();
            this.BiologicalGrowthVisibleScore = new System.Windows.Forms.ComboBox();
            this.BiologicalGrowthVisibleScoreLabel = new System.Windows.Forms.Label();
            this.StagnationPresent = new System.Windows.Forms.ComboBox();
            this.StagnationPresentLabel = new System.Windows.Forms.Label();
            this.SludgeDebrisScore = new System.Windows.Forms.ComboBox();
            this.SludgeDebrisScoreLabel = new System.Windows.Forms.Label();
            this.CorrosionScore = new System.Windows.Forms.ComboBox();
            this.CorrosionScoreLabel = new System.Windows.Forms.Label();
            this.ConditionInternalCoating = new System.Windows.Forms.ComboBox();
            this.ConditionInternalCoatingLabel = new System.Windows.Forms.Label();
            this.InternalCoatingMaterial = new System.Windows.Forms.ComboBox();
            this.InternalCoatingMaterialLabel = new System.Windows.Forms.Label();
            this.TankInternalyCoated = new System.Windows.Forms.ComboBox();
            this.TankInternalyCoatedLabel = new System.Windows.Forms.Label();
            this.SparagePipePresent = new System.Windows.Forms.ComboBox();
            this.SparagePipePresentLabel = new System.Windows.Forms.Label();
            this.InletsOppositeOutlets = new System.Windows.Forms.ComboBox();
            this.InletsOppositeOutletsLabel = new System.Windows.Forms.Label();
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
            this.LeadPipeWorkIdentified = new System.Windows.Forms.ComboBox();
            this.LeadPipeWorkIdentifiedLabel = new System.Windows.Forms.Label();
            this.HotSourceExpansonPipesTightlyFitted = new System.Windows.Forms.ComboBox();
            this.HotSourceExpansonPipesTightlyFittedLabel = new System.Windows.Forms.Label();
            this.NumberOfHotSourceExpansionPipes = new System.Windows.Forms.TextBox();
            this.NumberOfHotSourceExpansionPipesLabel = new System.Windows.Forms.Label();
            this.HotSourceExpasionPipesIntoTank = new System.Windows.Forms.ComboBox();
            this.HotSourceExpasionPipesIntoTankLabel = new System.Windows.Forms.Label();
            this.LocalPipeWorkAdequatelyInsulated = new System.Windows.Forms.ComboBox();
            this.LocalPipeWorkAdequatelyInsulatedLabel = new System.Windows.Forms.Label();
            this.UnitAdequatelyInsulated = new System.Windows.Forms.ComboBox();
            this.UnitAdequatelyInsulatedLabel = new System.Windows.Forms.Label();
            this.TankAllowsOtherVerminAccess = new System.Windows.Forms.ComboBox();
            this.TankAllowsOtherVerminAccessLabel = new System.Windows.Forms.Label();
            this.RodentInsectScreensFitted = new System.Windows.Forms.ComboBox();
            this.RodentInsectScreensFittedLabel = new System.Windows.Forms.Label();
            this.TopOfLidClean = new System.Windows.Forms.ComboBox();
            this.TopOfLidCleanLabel = new System.Windows.Forms.Label();
            this.LidMaterialOfConstruction = new System.Windows.Forms.ComboBox();
            this.LidMaterialOfConstructionLabel = new System.Windows.Forms.Label();
            this.LidInsulatedAdequately = new System.Windows.Forms.ComboBox();
            this.LidInsulatedAdequatelyLabel = new System.Windows.Forms.Label();
            this.LidTightlyFitted = new System.Windows.Forms.ComboBox();
            this.LidTightlyFittedLabel = new System.Windows.Forms.Label();
            this.LidScreened = new System.Windows.Forms.ComboBox();
            this.LidScreenedLabel = new System.Windows.Forms.Label();
            this.LidVented = new System.Windows.Forms.ComboBox();
            this.LidVentedLabel = new System.Windows.Forms.Label();
            this.LidFitted = new System.Windows.Forms.ComboBox();
            this.LidFittedLabel = new System.Windows.Forms.Label();
            this.TankSpaceVerminAccess = new System.Windows.Forms.ComboBox();
            this.TankSpaceVerminAccessLabel = new System.Windows.Forms.Label();
            this.TankSpaceRecievesNaturalLight = new System.Windows.Forms.ComboBox();
            this.TankSpaceRecievesNaturalLightLabel = new System.Windows.Forms.Label();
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
            this.MainMenuForm = new System.Windows.Forms.MainMenu();
            this.MenuItemBack = new System.Windows.Forms.MenuItem();
            this.MenuItemUpdate = new System.Windows.Forms.MenuItem();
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
            this.LabelTaskAssetType.Text = "Water Storage Tank";
            this.LabelTaskAssetType.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // EditButton
            // 
            this.EditButton.Location = new System.Drawing.Point(142, 1963);
            this.EditButton.Name = "EditButton";
            this.EditButton.Size = new System.Drawing.Size(82, 15);
            this.EditButton.TabIndex = 1835;
            this.EditButton.Text = "Edit";
            this.EditButton.Click += new System.EventHandler(this.EditButton_Click);
            // 
            // AlternateAssetCode
            // 
            this.AlternateAssetCode.Location = new System.Drawing.Point(0, 1979);
            this.AlternateAssetCode.Name = "AlternateAssetCode";
            this.AlternateAssetCode.ReadOnly = true;
            this.AlternateAssetCode.Size = new System.Drawing.Size(224, 21);
            this.AlternateAssetCode.TabIndex = 1834;
            // 
            // ScanButton
            // 
            this.ScanButton.Location = new System.Drawing.Point(142, 1979);
            this.ScanButton.Name = "ScanButton";
            this.ScanButton.Size = new System.Drawing.Size(82, 21);
            this.ScanButton.TabIndex = 1836;
            this.ScanButton.Text = "Scan";
            this.ScanButton.Visible = false;
            // 
            // AlternateAssetNumberLabel
            // 
            this.AlternateAssetNumberLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.AlternateAssetNumberLabel.Location = new System.Drawing.Point(0, 1964);
            this.AlternateAssetNumberLabel.Name = "AlternateAssetNumberLabel";
            this.AlternateAssetNumberLabel.Size = new System.Drawing.Size(148, 12);
            this.AlternateAssetNumberLabel.Text = "Alternative Asset No";
            // 
            // RemoveAsset
            // 
            this.RemoveAsset.BackColor = System.Drawing.Color.Red;
            this.RemoveAsset.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.RemoveAsset.Location = new System.Drawing.Point(0, 1936);
            this.RemoveAsset.Name = "RemoveAsset";
            this.RemoveAsset.Size = new System.Drawing.Size(224, 20);
            this.RemoveAsset.TabIndex = 1839;
            this.RemoveAsset.Text = "Remove Asset";
            // 
            // AddtionalNotes
            // 
            this.AddtionalNotes.Location = new System.Drawing.Point(0, 1869);
            this.AddtionalNotes.MaxLength = 255;
            this.AddtionalNotes.Multiline = true;
            this.AddtionalNotes.Name = "AddtionalNotes";
            this.AddtionalNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.AddtionalNotes.Size = new System.Drawing.Size(225, 62);
            this.AddtionalNotes.TabIndex = 1838;
            // 
            // LabelAddtionalNotes
            // 
            this.LabelAddtionalNotes.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.LabelAddtionalNotes.Location = new System.Drawing.Point(0, 1856);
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
            this.OverallCondition.Location = new System.Drawing.Point(0, 1831);
            this.OverallCondition.Name = "OverallCondition";
            this.OverallCondition.Size = new System.Drawing.Size(225, 22);
            this.OverallCondition.TabIndex = 1817;
            // 
            // OverallConditionLabel
            // 
            this.OverallConditionLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.OverallConditionLabel.Location = new System.Drawing.Point(0, 1818);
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
            this.OrganicMaterialsUsed.Location = new System.Drawing.Point(0, 1793);
            this.OrganicMaterialsUsed.Name = "OrganicMaterialsUsed";
            this.OrganicMaterialsUsed.Size = new System.Drawing.Size(225, 22);
            this.OrganicMaterialsUsed.TabIndex = 1829;
            // 
            // OrganicMaterialsUsedLabel
            // 
            this.OrganicMaterialsUsedLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.OrganicMaterialsUsedLabel.Location = new System.Drawing.Point(0, 1780);
            this.OrganicMaterialsUsedLabel.Name = "OrganicMaterialsUsedLabel";
            this.OrganicMaterialsUsedLabel.Size = new System.Drawing.Size(219, 14);
            this.OrganicMaterialsUsedLabel.Text = "Organic Materials used?";
            // 
            // TankSpaceAdequatelyVentilated
            // 
            this.TankSpaceAdequatelyVentilated.Items.Add("Yes");
            this.TankSpaceAdequatelyVentilated.Items.Add("No");
            this.TankSpaceAdequatelyVentilated.Location = new System.Drawing.Point(0, 1755);
            this.TankSpaceAdequatelyVentilated.Name = "TankSpaceAdequatelyVentilated";
            this.TankSpaceAdequatelyVentilated.Size = new System.Drawing.Size(225, 22);
            this.TankSpaceAdequatelyVentilated.TabIndex = 1828;
            // 
            // TankSpaceAdequatelyVentilatedLabel
            // 
            this.TankSpaceAdequatelyVentilatedLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.TankSpaceAdequatelyVentilatedLabel.Location = new System.Drawing.Point(0, 1742);
            this.TankSpaceAdequatelyVentilatedLabel.Name = "TankSpaceAdequatelyVentilatedLabel";
            this.TankSpaceAdequatelyVentilatedLabel.Size = new System.Drawing.Size(224, 15);
            this.TankSpaceAdequatelyVentilatedLabel.Text = "TANK SPACE Adequate ventilation?";
            // 
            // WaterSurfaceDirtScore
            // 
            this.WaterSurfaceDirtScore.Items.Add("0");
            this.WaterSurfaceDirtScore.Items.Add("1");
            this.WaterSurfaceDirtScore.Items.Add("2");
            this.WaterSurfaceDirtScore.Items.Add("3");
            this.WaterSurfaceDirtScore.Items.Add("4");
            this.WaterSurfaceDirtScore.Items.Add("5");
            this.WaterSurfaceDirtScore.Items.Add("6");
            this.WaterSurfaceDirtScore.Items.Add("7");
            this.WaterSurfaceDirtScore.Items.Add("8");
            this.WaterSurfaceDirtScore.Items.Add("9");
            this.WaterSurfaceDirtScore.Items.Add("10");
            this.WaterSurfaceDirtScore.Items.Add("N/A");
            this.WaterSurfaceDirtScore.Items.Add("Not Known");
            this.WaterSurfaceDirtScore.Location = new System.Drawing.Point(0, 1717);
            this.WaterSurfaceDirtScore.Name = "WaterSurfaceDirtScore";
            this.WaterSurfaceDirtScore.Size = new System.Drawing.Size(225, 22);
            this.WaterSurfaceDirtScore.TabIndex = 1814;
            // 
            // WaterSurfaceDirtScoreLabel
            // 
            this.WaterSurfaceDirtScoreLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.WaterSurfaceDirtScoreLabel.Location = new System.Drawing.Point(0, 1704);
            this.WaterSurfaceDirtScoreLabel.Name = "WaterSurfaceDirtScoreLabel";
            this.WaterSurfaceDirtScoreLabel.Size = new System.Drawing.Size(219, 14);
            this.WaterSurfaceDirtScoreLabel.Text = "Water surface dirt (0-10)";
            // 
            // BiologicalGrowthVisibleScore
            // 
            this.BiologicalGrowthVisibleScore.Items.Add("0");
            this.BiologicalGrowthVisibleScore.Items.Add("1");
            this.BiologicalGrowthVisibleScore.Items.Add("2");
            this.BiologicalGrowthVisibleScore.Items.Add("3");
            this.BiologicalGrowthVisibleScore.Items.Add("4");
            this.BiologicalGrowthVisibleScore.Items.Add("5");
            this.BiologicalGrowthVisibleScore.Items.Add("6");
            this.BiologicalGrowthVisibleScore.Items.Add("7");
            this.BiologicalGrowthVisibleScore.Items.Add("8");
            this.BiologicalGrowthVisibleScore.Items.Add("9");
            this.BiologicalGrowthVisibleScore.Items.Add("10");
            this.BiologicalGrowthVisibleScore.Items.Add("N/A");
            this.BiologicalGrowthVisibleScore.Items.Add("Not Known");
            this.BiologicalGrowthVisibleScore.Location = new System.Drawing.Point(0, 1679);
            this.BiologicalGrowthVisibleScore.Name = "BiologicalGrowthVisibleScore";
            this.BiologicalGrowthVisibleScore.Size = new System.Drawing.Size(225, 22);
            this.BiologicalGrowthVisibleScore.TabIndex = 1816;
            // 
            // BiologicalGrowthVisibleScoreLabel
            // 
            this.BiologicalGrowthVisibleScoreLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.BiologicalGrowthVisibleScoreLabel.Location = new System.Drawing.Point(0, 1666);
            this.BiologicalGrowthVisibleScoreLabel.Name = "BiologicalGrowthVisibleScoreLabel";
            this.BiologicalGrowthVisibleScoreLabel.Size = new System.Drawing.Size(219, 14);
            this.BiologicalGrowthVisibleScoreLabel.Text = "Biological Growth Visible (0-10)";
            // 
            // StagnationPresent
            // 
            this.StagnationPresent.Items.Add("Yes");
            this.StagnationPresent.Items.Add("No");
            this.StagnationPresent.Items.Add("N/A");
            this.StagnationPresent.Items.Add("Not Known");
            this.StagnationPresent.Location = new System.Drawing.Point(0, 1641);
            this.StagnationPresent.Name = "StagnationPresent";
            this.StagnationPresent.Size = new System.Drawing.Size(225, 22);
            this.StagnationPresent.TabIndex = 1815;
            // 
            // StagnationPresentLabel
            // 
            this.StagnationPresentLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.StagnationPresentLabel.Location = new System.Drawing.Point(0, 1628);
            this.StagnationPresentLabel.Name = "StagnationPresentLabel";
            this.StagnationPresentLabel.Size = new System.Drawing.Size(219, 14);
            this.StagnationPresentLabel.Text = "Staganation present?";
            // 
            // SludgeDebrisScore
            // 
            this.SludgeDebrisScore.Items.Add("0");
            this.SludgeDebrisScore.Items.Add("1");
            this.SludgeDebrisScore.Items.Add("2");
            this.SludgeDebrisScore.Items.Add("3");
            this.SludgeDebrisScore.Items.Add("4");
            this.SludgeDebrisScore.Items.Add("5");
            this.SludgeDebrisScore.Items.Add("6");
            this.SludgeDebrisScore.Items.Add("7");
            this.SludgeDebrisScore.Items.Add("8");
            this.SludgeDebrisScore.Items.Add("9");
            this.SludgeDebrisScore.Items.Add("10");
            this.SludgeDebrisScore.Items.Add("N/A");
            this.SludgeDebrisScore.Items.Add("Not Known");
            this.SludgeDebrisScore.Location = new System.Drawing.Point(0, 1603);
            this.SludgeDebrisScore.Name = "SludgeDebrisScore";
            this.SludgeDebrisScore.Size = new System.Drawing.Size(225, 22);
            this.SludgeDebrisScore.TabIndex = 1813;
            // 
            // SludgeDebrisScoreLabel
            // 
            this.SludgeDebrisScoreLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.SludgeDebrisScoreLabel.Location = new System.Drawing.Point(0, 1590);
            this.SludgeDebrisScoreLabel.Name = "SludgeDebrisScoreLabel";
            this.SludgeDebrisScoreLabel.Size = new System.Drawing.Size(219, 14);
            this.SludgeDebrisScoreLabel.Text = "Sludge/Debris (0-10)";
            // 
            // CorrosionScore
            // 
            this.CorrosionScore.Items.Add("0");
            this.CorrosionScore.Items.Add("1");
            this.CorrosionScore.Items.Add("2");
            this.CorrosionScore.Items.Add("3");
            this.CorrosionScore.Items.Add("4");
            this.CorrosionScore.Items.Add("5");
            this.CorrosionScore.Items.Add("6");
            this.CorrosionScore.Items.Add("7");
            this.CorrosionScore.Items.Add("8");
            this.CorrosionScore.Items.Add("9");
            this.CorrosionScore.Items.Add("10");
            this.CorrosionScore.Items.Add("N/A");
            this.CorrosionScore.Items.Add("Not Known");
            this.CorrosionScore.Location = new System.Drawing.Point(0, 1565);
            this.CorrosionScore.Name = "CorrosionScore";
            this.CorrosionScore.Size = new System.Drawing.Size(225, 22);
            this.CorrosionScore.TabIndex = 1812;
            // 
            // CorrosionScoreLabel
            // 
            this.CorrosionScoreLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.CorrosionScoreLabel.Location = new System.Drawing.Point(0, 1552);
            this.CorrosionScoreLabel.Name = "CorrosionScoreLabel";
            this.CorrosionScoreLabel.Size = new System.Drawing.Size(219, 14);
            this.CorrosionScoreLabel.Text = "Corrosion present (0-10)";
            // 
            // ConditionInternalCoating
            // 
            this.ConditionInternalCoating.Items.Add("Good");
            this.ConditionInternalCoating.Items.Add("Fair");
            this.ConditionInternalCoating.Items.Add("Poor");
            this.ConditionInternalCoating.Items.Add("Not Visible");
            this.ConditionInternalCoating.Items.Add("N/A");
            this.ConditionInternalCoating.Location = new System.Drawing.Point(0, 1527);
            this.ConditionInternalCoating.Name = "ConditionInternalCoating";
            this.ConditionInternalCoating.Size = new System.Drawing.Size(225, 22);
            this.ConditionInternalCoating.TabIndex = 1827;
            // 
            // ConditionInternalCoatingLabel
            // 
            this.ConditionInternalCoatingLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.ConditionInternalCoatingLabel.Location = new System.Drawing.Point(0, 1514);
            this.ConditionInternalCoatingLabel.Name = "ConditionInternalCoatingLabel";
            this.ConditionInternalCoatingLabel.Size = new System.Drawing.Size(219, 14);
            this.ConditionInternalCoatingLabel.Text = "Condition of Internal Coating";
            // 
            // InternalCoatingMaterial
            // 
            this.InternalCoatingMaterial.Items.Add("Bitumen");
            this.InternalCoatingMaterial.Items.Add("Integral");
            this.InternalCoatingMaterial.Items.Add("GRP");
            this.InternalCoatingMaterial.Items.Add("Coroless");
            this.InternalCoatingMaterial.Items.Add("Epoxy Resin");
            this.InternalCoatingMaterial.Items.Add("Butyl");
            this.InternalCoatingMaterial.Location = new System.Drawing.Point(0, 1489);
            this.InternalCoatingMaterial.Name = "InternalCoatingMaterial";
            this.InternalCoatingMaterial.Size = new System.Drawing.Size(225, 22);
            this.InternalCoatingMaterial.TabIndex = 1862;
            // 
            // InternalCoatingMaterialLabel
            // 
            this.InternalCoatingMaterialLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.InternalCoatingMaterialLabel.Location = new System.Drawing.Point(0, 1476);
            this.InternalCoatingMaterialLabel.Name = "InternalCoatingMaterialLabel";
            this.InternalCoatingMaterialLabel.Size = new System.Drawing.Size(219, 14);
            this.InternalCoatingMaterialLabel.Text = "Internal coating material";
            // 
            // TankInternalyCoated
            // 
            this.TankInternalyCoated.Items.Add("Yes");
            this.TankInternalyCoated.Items.Add("No");
            this.TankInternalyCoated.Items.Add("N/A");
            this.TankInternalyCoated.Items.Add("Not Known");
            this.TankInternalyCoated.Location = new System.Drawing.Point(0, 1451);
            this.TankInternalyCoated.Name = "TankInternalyCoated";
            this.TankInternalyCoated.Size = new System.Drawing.Size(225, 22);
            this.TankInternalyCoated.TabIndex = 1810;
            this.TankInternalyCoated.SelectedIndexChanged += new System.EventHandler(this.TankInternallyCoated_SelectedIndexChanged);
            // 
            // TankInternalyCoatedLabel
            // 
            this.TankInternalyCoatedLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.TankInternalyCoatedLabel.Location = new System.Drawing.Point(0, 1438);
            this.TankInternalyCoatedLabel.Name = "TankInternalyCoatedLabel";
            this.TankInternalyCoatedLabel.Size = new System.Drawing.Size(222, 14);
            this.TankInternalyCoatedLabel.Text = "Tank internally coated/lined?";
            // 
            // SparagePipePresent
            // 
            this.SparagePipePresent.Items.Add("Yes");
            this.SparagePipePresent.Items.Add("No");
            this.SparagePipePresent.Items.Add("N/A");
            this.SparagePipePresent.Location = new System.Drawing.Point(0, 1413);
            this.SparagePipePresent.Name = "SparagePipePresent";
            this.SparagePipePresent.Size = new System.Drawing.Size(225, 22);
            this.SparagePipePresent.TabIndex = 1811;
            // 
            // SparagePipePresentLabel
            // 
            this.SparagePipePresentLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.SparagePipePresentLabel.Location = new System.Drawing.Point(0, 1400);
            this.SparagePipePresentLabel.Name = "SparagePipePresentLabel";
            this.SparagePipePresentLabel.Size = new System.Drawing.Size(222, 14);
            this.SparagePipePresentLabel.Text = "Sparge pipe present?";
            // 
            // InletsOppositeOutlets
            // 
            this.InletsOppositeOutlets.Items.Add("Yes");
            this.InletsOppositeOutlets.Items.Add("No");
            this.InletsOppositeOutlets.Location = new System.Drawing.Point(0, 1375);
            this.InletsOppositeOutlets.Name = "InletsOppositeOutlets";
            this.InletsOppositeOutlets.Size = new System.Drawing.Size(225, 22);
            this.InletsOppositeOutlets.TabIndex = 1809;
            // 
            // InletsOppositeOutletsLabel
            // 
            this.InletsOppositeOutletsLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.InletsOppositeOutletsLabel.Location = new System.Drawing.Point(0, 1362);
            this.InletsOppositeOutletsLabel.Name = "InletsOppositeOutletsLabel";
            this.InletsOppositeOutletsLabel.Size = new System.Drawing.Size(219, 14);
            this.InletsOppositeOutletsLabel.Text = "Inlets on opposite side to outlets?";
            // 
            // TraceHeatingOperatingTemperature
            // 
            this.TraceHeatingOperatingTemperature.Enabled = false;
            this.TraceHeatingOperatingTemperature.Location = new System.Drawing.Point(115, 1337);
            this.TraceHeatingOperatingTemperature.Name = "TraceHeatingOperatingTemperature";
            this.TraceHeatingOperatingTemperature.Size = new System.Drawing.Size(110, 21);
            this.TraceHeatingOperatingTemperature.TabIndex = 1826;
            // 
            // TraceHeatingOperatingTemperatureLabel
            // 
            this.TraceHeatingOperatingTemperatureLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.TraceHeatingOperatingTemperatureLabel.Location = new System.Drawing.Point(115, 1324);
            this.TraceHeatingOperatingTemperatureLabel.Name = "TraceHeatingOperatingTemperatureLabel";
            this.TraceHeatingOperatingTemperatureLabel.Size = new System.Drawing.Size(110, 14);
            this.TraceHeatingOperatingTemperatureLabel.Text = "Operating temp";
            // 
            // TraceHeatingControlMode
            // 
            this.TraceHeatingControlMode.Items.Add("Constant");
            this.TraceHeatingControlMode.Items.Add("Thermostatic");
            this.TraceHeatingControlMode.Items.Add("Manual");
            this.TraceHeatingControlMode.Location = new System.Drawing.Point(0, 1337);
            this.TraceHeatingControlMode.Name = "TraceHeatingControlMode";
            this.TraceHeatingControlMode.Size = new System.Drawing.Size(110, 22);
            this.TraceHeatingControlMode.TabIndex = 1825;
            // 
            // TraceHeatingControlModeLabel
            // 
            this.TraceHeatingControlModeLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.TraceHeatingControlModeLabel.Location = new System.Drawing.Point(0, 1324);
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
            this.TraceHeatingPresent.Location = new System.Drawing.Point(0, 1299);
            this.TraceHeatingPresent.Name = "TraceHeatingPresent";
            this.TraceHeatingPresent.Size = new System.Drawing.Size(225, 22);
            this.TraceHeatingPresent.TabIndex = 1824;
            this.TraceHeatingPresent.SelectedIndexChanged += new System.EventHandler(this.TraceHeatingPresent_SelectedIndexChanged);
            // 
            // TraceHeatingPresentLabel
            // 
            this.TraceHeatingPresentLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.TraceHeatingPresentLabel.Location = new System.Drawing.Point(0, 1286);
            this.TraceHeatingPresentLabel.Name = "TraceHeatingPresentLabel";
            this.TraceHeatingPresentLabel.Size = new System.Drawing.Size(220, 14);
            this.TraceHeatingPresentLabel.Text = "Frost protection present?";
            // 
            // ExpansionVesselFlushed
            // 
            this.ExpansionVesselFlushed.Items.Add("Yes");
            this.ExpansionVesselFlushed.Items.Add("No");
            this.ExpansionVesselFlushed.Location = new System.Drawing.Point(0, 1261);
            this.ExpansionVesselFlushed.Name = "ExpansionVesselFlushed";
            this.ExpansionVesselFlushed.Size = new System.Drawing.Size(110, 22);
            this.ExpansionVesselFlushed.TabIndex = 1859;
            // 
            // ExpansionVesselFlushedLabel
            // 
            this.ExpansionVesselFlushedLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.ExpansionVesselFlushedLabel.Location = new System.Drawing.Point(0, 1248);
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
            this.ExpansionVesselDrainFunctional.Location = new System.Drawing.Point(115, 1223);
            this.ExpansionVesselDrainFunctional.Name = "ExpansionVesselDrainFunctional";
            this.ExpansionVesselDrainFunctional.Size = new System.Drawing.Size(110, 22);
            this.ExpansionVesselDrainFunctional.TabIndex = 1858;
            // 
            // ExpansionVesselDrainFunctionalLabel
            // 
            this.ExpansionVesselDrainFunctionalLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.ExpansionVesselDrainFunctionalLabel.Location = new System.Drawing.Point(115, 1210);
            this.ExpansionVesselDrainFunctionalLabel.Name = "ExpansionVesselDrainFunctionalLabel";
            this.ExpansionVesselDrainFunctionalLabel.Size = new System.Drawing.Size(110, 14);
            this.ExpansionVesselDrainFunctionalLabel.Text = "Drain working?";
            // 
            // ExpansionVesselDrainPresent
            // 
            this.ExpansionVesselDrainPresent.Items.Add("Yes");
            this.ExpansionVesselDrainPresent.Items.Add("No");
            this.ExpansionVesselDrainPresent.Location = new System.Drawing.Point(0, 1223);
            this.ExpansionVesselDrainPresent.Name = "ExpansionVesselDrainPresent";
            this.ExpansionVesselDrainPresent.Size = new System.Drawing.Size(110, 22);
            this.ExpansionVesselDrainPresent.TabIndex = 1857;
            this.ExpansionVesselDrainPresent.SelectedIndexChanged += new System.EventHandler(this.ExpansionVesselDrainPresent_SelectedIndexChanged);
            // 
            // ExpansionVesselDrainPresentLabel
            // 
            this.ExpansionVesselDrainPresentLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.ExpansionVesselDrainPresentLabel.Location = new System.Drawing.Point(0, 1210);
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
            this.ExpansionVesselFlowThrough.Location = new System.Drawing.Point(115, 1185);
            this.ExpansionVesselFlowThrough.Name = "ExpansionVesselFlowThrough";
            this.ExpansionVesselFlowThrough.Size = new System.Drawing.Size(110, 22);
            this.ExpansionVesselFlowThrough.TabIndex = 1856;
            // 
            // ExpansionVesselFlowThroughLabel
            // 
            this.ExpansionVesselFlowThroughLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.ExpansionVesselFlowThroughLabel.Location = new System.Drawing.Point(115, 1172);
            this.ExpansionVesselFlowThroughLabel.Name = "ExpansionVesselFlowThroughLabel";
            this.ExpansionVesselFlowThroughLabel.Size = new System.Drawing.Size(110, 14);
            this.ExpansionVesselFlowThroughLabel.Text = "Flow through?";
            // 
            // ExpansionVesselCondition
            // 
            this.ExpansionVesselCondition.Items.Add("Not Known");
            this.ExpansionVesselCondition.Items.Add("N/A");
            this.ExpansionVesselCondition.Items.Add("Yes - Flushed");
            this.ExpansionVesselCondition.Items.Add("Yes - Not Flushed ");
            this.ExpansionVesselCondition.Items.Add("No");
            this.ExpansionVesselCondition.Location = new System.Drawing.Point(0, 1185);
            this.ExpansionVesselCondition.Name = "ExpansionVesselCondition";
            this.ExpansionVesselCondition.Size = new System.Drawing.Size(110, 22);
            this.ExpansionVesselCondition.TabIndex = 1855;
            // 
            // ExpansionVesselConditionLabel
            // 
            this.ExpansionVesselConditionLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.ExpansionVesselConditionLabel.Location = new System.Drawing.Point(0, 1172);
            this.ExpansionVesselConditionLabel.Name = "ExpansionVesselConditionLabel";
            this.ExpansionVesselConditionLabel.Size = new System.Drawing.Size(110, 14);
            this.ExpansionVesselConditionLabel.Text = "Vessel condition";
            // 
            // ExpansionVesselVolume
            // 
            this.ExpansionVesselVolume.Enabled = false;
            this.ExpansionVesselVolume.Location = new System.Drawing.Point(115, 1147);
            this.ExpansionVesselVolume.MaxLength = 49;
            this.ExpansionVesselVolume.Multiline = true;
            this.ExpansionVesselVolume.Name = "ExpansionVesselVolume";
            this.ExpansionVesselVolume.Size = new System.Drawing.Size(110, 22);
            this.ExpansionVesselVolume.TabIndex = 1854;
            // 
            // ExpansionVesselVolumeLabel
            // 
            this.ExpansionVesselVolumeLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.ExpansionVesselVolumeLabel.Location = new System.Drawing.Point(115, 1134);
            this.ExpansionVesselVolumeLabel.Name = "ExpansionVesselVolumeLabel";
            this.ExpansionVesselVolumeLabel.Size = new System.Drawing.Size(110, 14);
            this.ExpansionVesselVolumeLabel.Text = "Vessel volume";
            // 
            // ExpansionVesselInspected
            // 
            this.ExpansionVesselInspected.Items.Add("Yes");
            this.ExpansionVesselInspected.Items.Add("No");
            this.ExpansionVesselInspected.Location = new System.Drawing.Point(0, 1147);
            this.ExpansionVesselInspected.Name = "ExpansionVesselInspected";
            this.ExpansionVesselInspected.Size = new System.Drawing.Size(110, 22);
            this.ExpansionVesselInspected.TabIndex = 1853;
            this.ExpansionVesselInspected.SelectedIndexChanged += new System.EventHandler(this.ExpansionVesselInspected_SelectedIndexChanged);
            // 
            // ExpansionVesselInspectedLabel
            // 
            this.ExpansionVesselInspectedLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.ExpansionVesselInspectedLabel.Location = new System.Drawing.Point(0, 1134);
            this.ExpansionVesselInspectedLabel.Name = "ExpansionVesselInspectedLabel";
            this.ExpansionVesselInspectedLabel.Size = new System.Drawing.Size(110, 14);
            this.ExpansionVesselInspectedLabel.Text = "Vessel inspected?";
            // 
            // ExpansionVesselPosition
            // 
            this.ExpansionVesselPosition.Enabled = false;
            this.ExpansionVesselPosition.Location = new System.Drawing.Point(0, 1109);
            this.ExpansionVesselPosition.MaxLength = 49;
            this.ExpansionVesselPosition.Multiline = true;
            this.ExpansionVesselPosition.Name = "ExpansionVesselPosition";
            this.ExpansionVesselPosition.Size = new System.Drawing.Size(224, 22);
            this.ExpansionVesselPosition.TabIndex = 1861;
            // 
            // ExpansionVesselPositionLabel
            // 
            this.ExpansionVesselPositionLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.ExpansionVesselPositionLabel.Location = new System.Drawing.Point(0, 1096);
            this.ExpansionVesselPositionLabel.Name = "ExpansionVesselPositionLabel";
            this.ExpansionVesselPositionLabel.Size = new System.Drawing.Size(219, 14);
            this.ExpansionVesselPositionLabel.Text = "Vessel connected to";
            // 
            // ExpansionVesselPresent
            // 
            this.ExpansionVesselPresent.Items.Add("Yes");
            this.ExpansionVesselPresent.Items.Add("No");
            this.ExpansionVesselPresent.Items.Add("N/A");
            this.ExpansionVesselPresent.Location = new System.Drawing.Point(0, 1071);
            this.ExpansionVesselPresent.Name = "ExpansionVesselPresent";
            this.ExpansionVesselPresent.Size = new System.Drawing.Size(225, 22);
            this.ExpansionVesselPresent.TabIndex = 1823;
            this.ExpansionVesselPresent.SelectedIndexChanged += new System.EventHandler(this.ExpansionVesselPresent_SelectedIndexChanged);
            // 
            // ExpansionVesselPresentLabel
            // 
            this.ExpansionVesselPresentLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.ExpansionVesselPresentLabel.Location = new System.Drawing.Point(0, 1058);
            this.ExpansionVesselPresentLabel.Name = "ExpansionVesselPresentLabel";
            this.ExpansionVesselPresentLabel.Size = new System.Drawing.Size(219, 15);
            this.ExpansionVesselPresentLabel.Text = "Pressurisation vessels present?";
            // 
            // LeadPipeWorkIdentified
            // 
            this.LeadPipeWorkIdentified.Items.Add("Yes");
            this.LeadPipeWorkIdentified.Items.Add("No");
            this.LeadPipeWorkIdentified.Location = new System.Drawing.Point(0, 1033);
            this.LeadPipeWorkIdentified.Name = "LeadPipeWorkIdentified";
            this.LeadPipeWorkIdentified.Size = new System.Drawing.Size(225, 22);
            this.LeadPipeWorkIdentified.TabIndex = 1821;
            // 
            // LeadPipeWorkIdentifiedLabel
            // 
            this.LeadPipeWorkIdentifiedLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.LeadPipeWorkIdentifiedLabel.Location = new System.Drawing.Point(0, 1020);
            this.LeadPipeWorkIdentifiedLabel.Name = "LeadPipeWorkIdentifiedLabel";
            this.LeadPipeWorkIdentifiedLabel.Size = new System.Drawing.Size(221, 14);
            this.LeadPipeWorkIdentifiedLabel.Text = "Lead pipework identified?";
            // 
            // HotSourceExpansonPipesTightlyFitted
            // 
            this.HotSourceExpansonPipesTightlyFitted.Items.Add("Yes");
            this.HotSourceExpansonPipesTightlyFitted.Items.Add("No");
            this.HotSourceExpansonPipesTightlyFitted.Items.Add("N/A");
            this.HotSourceExpansonPipesTightlyFitted.Location = new System.Drawing.Point(0, 995);
            this.HotSourceExpansonPipesTightlyFitted.Name = "HotSourceExpansonPipesTightlyFitted";
            this.HotSourceExpansonPipesTightlyFitted.Size = new System.Drawing.Size(225, 22);
            this.HotSourceExpansonPipesTightlyFitted.TabIndex = 1820;
            // 
            // HotSourceExpansonPipesTightlyFittedLabel
            // 
            this.HotSourceExpansonPipesTightlyFittedLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.HotSourceExpansonPipesTightlyFittedLabel.Location = new System.Drawing.Point(0, 982);
            this.HotSourceExpansonPipesTightlyFittedLabel.Name = "HotSourceExpansonPipesTightlyFittedLabel";
            this.HotSourceExpansonPipesTightlyFittedLabel.Size = new System.Drawing.Size(225, 14);
            this.HotSourceExpansonPipesTightlyFittedLabel.Text = "H/E pipes fitted tight through lid?";
            // 
            // NumberOfHotSourceExpansionPipes
            // 
            this.NumberOfHotSourceExpansionPipes.Enabled = false;
            this.NumberOfHotSourceExpansionPipes.Location = new System.Drawing.Point(0, 957);
            this.NumberOfHotSourceExpansionPipes.MaxLength = 49;
            this.NumberOfHotSourceExpansionPipes.Multiline = true;
            this.NumberOfHotSourceExpansionPipes.Name = "NumberOfHotSourceExpansionPipes";
            this.NumberOfHotSourceExpansionPipes.Size = new System.Drawing.Size(224, 22);
            this.NumberOfHotSourceExpansionPipes.TabIndex = 1860;
            // 
            // NumberOfHotSourceExpansionPipesLabel
            // 
            this.NumberOfHotSourceExpansionPipesLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.NumberOfHotSourceExpansionPipesLabel.Location = new System.Drawing.Point(0, 944);
            this.NumberOfHotSourceExpansionPipesLabel.Name = "NumberOfHotSourceExpansionPipesLabel";
            this.NumberOfHotSourceExpansionPipesLabel.Size = new System.Drawing.Size(225, 14);
            this.NumberOfHotSourceExpansionPipesLabel.Text = "Number of hot expansion pipes";
            // 
            // HotSourceExpasionPipesIntoTank
            // 
            this.HotSourceExpasionPipesIntoTank.Items.Add("Yes");
            this.HotSourceExpasionPipesIntoTank.Items.Add("No");
            this.HotSourceExpasionPipesIntoTank.Items.Add("N/A");
            this.HotSourceExpasionPipesIntoTank.Items.Add("Not Known");
            this.HotSourceExpasionPipesIntoTank.Location = new System.Drawing.Point(0, 919);
            this.HotSourceExpasionPipesIntoTank.Name = "HotSourceExpasionPipesIntoTank";
            this.HotSourceExpasionPipesIntoTank.Size = new System.Drawing.Size(225, 22);
            this.HotSourceExpasionPipesIntoTank.TabIndex = 1807;
            this.HotSourceExpasionPipesIntoTank.SelectedIndexChanged += new System.EventHandler(this.HotSourceExpasionPipesIntoTank_SelectedIndexChanged);
            // 
            // HotSourceExpasionPipesIntoTankLabel
            // 
            this.HotSourceExpasionPipesIntoTankLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.HotSourceExpasionPipesIntoTankLabel.Location = new System.Drawing.Point(0, 906);
            this.HotSourceExpasionPipesIntoTankLabel.Name = "HotSourceExpasionPipesIntoTankLabel";
            this.HotSourceExpasionPipesIntoTankLabel.Size = new System.Drawing.Size(225, 14);
            this.HotSourceExpasionPipesIntoTankLabel.Text = "Hot expansion pipes fed into Tank?";
            // 
            // LocalPipeWorkAdequatelyInsulated
            // 
            this.LocalPipeWorkAdequatelyInsulated.Items.Add("Yes");
            this.LocalPipeWorkAdequatelyInsulated.Items.Add("No");
            this.LocalPipeWorkAdequatelyInsulated.Items.Add("Not Known");
            this.LocalPipeWorkAdequatelyInsulated.Items.Add("N/A");
            this.LocalPipeWorkAdequatelyInsulated.Location = new System.Drawing.Point(0, 881);
            this.LocalPipeWorkAdequatelyInsulated.Name = "LocalPipeWorkAdequatelyInsulated";
            this.LocalPipeWorkAdequatelyInsulated.Size = new System.Drawing.Size(225, 22);
            this.LocalPipeWorkAdequatelyInsulated.TabIndex = 1822;
            // 
            // LocalPipeWorkAdequatelyInsulatedLabel
            // 
            this.LocalPipeWorkAdequatelyInsulatedLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.LocalPipeWorkAdequatelyInsulatedLabel.Location = new System.Drawing.Point(0, 868);
            this.LocalPipeWorkAdequatelyInsulatedLabel.Name = "LocalPipeWorkAdequatelyInsulatedLabel";
            this.LocalPipeWorkAdequatelyInsulatedLabel.Size = new System.Drawing.Size(219, 29);
            this.LocalPipeWorkAdequatelyInsulatedLabel.Text = "Local pipework insul. adequate?";
            // 
            // UnitAdequatelyInsulated
            // 
            this.UnitAdequatelyInsulated.Items.Add("Yes");
            this.UnitAdequatelyInsulated.Items.Add("No");
            this.UnitAdequatelyInsulated.Items.Add("Not Known");
            this.UnitAdequatelyInsulated.Items.Add("N/A");
            this.UnitAdequatelyInsulated.Location = new System.Drawing.Point(0, 843);
            this.UnitAdequatelyInsulated.Name = "UnitAdequatelyInsulated";
            this.UnitAdequatelyInsulated.Size = new System.Drawing.Size(225, 22);
            this.UnitAdequatelyInsulated.TabIndex = 1808;
            // 
            // UnitAdequatelyInsulatedLabel
            // 
            this.UnitAdequatelyInsulatedLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.UnitAdequatelyInsulatedLabel.Location = new System.Drawing.Point(0, 830);
            this.UnitAdequatelyInsulatedLabel.Name = "UnitAdequatelyInsulatedLabel";
            this.UnitAdequatelyInsulatedLabel.Size = new System.Drawing.Size(221, 15);
            this.UnitAdequatelyInsulatedLabel.Text = "Unit adequately insulated?";
            // 
            // TankAllowsOtherVerminAccess
            // 
            this.TankAllowsOtherVerminAccess.Location = new System.Drawing.Point(0, 805);
            this.TankAllowsOtherVerminAccess.Name = "TankAllowsOtherVerminAccess";
            this.TankAllowsOtherVerminAccess.Size = new System.Drawing.Size(225, 22);
            this.TankAllowsOtherVerminAccess.TabIndex = 1852;
            // 
            // TankAllowsOtherVerminAccessLabel
            // 
            this.TankAllowsOtherVerminAccessLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.TankAllowsOtherVerminAccessLabel.Location = new System.Drawing.Point(0, 792);
            this.TankAllowsOtherVerminAccessLabel.Name = "TankAllowsOtherVerminAccessLabel";
            this.TankAllowsOtherVerminAccessLabel.Size = new System.Drawing.Size(224, 14);
            this.TankAllowsOtherVerminAccessLabel.Text = "TANK Bird/Rodent ingress?";
            // 
            // RodentInsectScreensFitted
            // 
            this.RodentInsectScreensFitted.Items.Add("Yes");
            this.RodentInsectScreensFitted.Items.Add("No");
            this.RodentInsectScreensFitted.Items.Add("Not Known");
            this.RodentInsectScreensFitted.Location = new System.Drawing.Point(0, 767);
            this.RodentInsectScreensFitted.Name = "RodentInsectScreensFitted";
            this.RodentInsectScreensFitted.Size = new System.Drawing.Size(225, 22);
            this.RodentInsectScreensFitted.TabIndex = 1806;
            // 
            // RodentInsectScreensFittedLabel
            // 
            this.RodentInsectScreensFittedLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.RodentInsectScreensFittedLabel.Location = new System.Drawing.Point(0, 754);
            this.RodentInsectScreensFittedLabel.Name = "RodentInsectScreensFittedLabel";
            this.RodentInsectScreensFittedLabel.Size = new System.Drawing.Size(222, 14);
            this.RodentInsectScreensFittedLabel.Text = "Rodent/Insect screen fitted?";
            // 
            // TopOfLidClean
            // 
            this.TopOfLidClean.Items.Add("Yes");
            this.TopOfLidClean.Items.Add("No");
            this.TopOfLidClean.Location = new System.Drawing.Point(0, 729);
            this.TopOfLidClean.Name = "TopOfLidClean";
            this.TopOfLidClean.Size = new System.Drawing.Size(225, 22);
            this.TopOfLidClean.TabIndex = 1849;
            // 
            // TopOfLidCleanLabel
            // 
            this.TopOfLidCleanLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.TopOfLidCleanLabel.Location = new System.Drawing.Point(0, 716);
            this.TopOfLidCleanLabel.Name = "TopOfLidCleanLabel";
            this.TopOfLidCleanLabel.Size = new System.Drawing.Size(219, 14);
            this.TopOfLidCleanLabel.Text = "Top of lid clean?";
            // 
            // LidMaterialOfConstruction
            // 
            this.LidMaterialOfConstruction.Items.Add("Steel");
            this.LidMaterialOfConstruction.Items.Add("GRP");
            this.LidMaterialOfConstruction.Items.Add("Polypropylene");
            this.LidMaterialOfConstruction.Items.Add("Other");
            this.LidMaterialOfConstruction.Location = new System.Drawing.Point(0, 691);
            this.LidMaterialOfConstruction.Name = "LidMaterialOfConstruction";
            this.LidMaterialOfConstruction.Size = new System.Drawing.Size(225, 22);
            this.LidMaterialOfConstruction.TabIndex = 1805;
            // 
            // LidMaterialOfConstructionLabel
            // 
            this.LidMaterialOfConstructionLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.LidMaterialOfConstructionLabel.Location = new System.Drawing.Point(0, 678);
            this.LidMaterialOfConstructionLabel.Name = "LidMaterialOfConstructionLabel";
            this.LidMaterialOfConstructionLabel.Size = new System.Drawing.Size(219, 14);
            this.LidMaterialOfConstructionLabel.Text = "Lid material?";
            // 
            // LidInsulatedAdequately
            // 
            this.LidInsulatedAdequately.Items.Add("Yes");
            this.LidInsulatedAdequately.Items.Add("No");
            this.LidInsulatedAdequately.Items.Add("N/A");
            this.LidInsulatedAdequately.Location = new System.Drawing.Point(0, 653);
            this.LidInsulatedAdequately.Name = "LidInsulatedAdequately";
            this.LidInsulatedAdequately.Size = new System.Drawing.Size(225, 22);
            this.LidInsulatedAdequately.TabIndex = 1804;
            // 
            // LidInsulatedAdequatelyLabel
            // 
            this.LidInsulatedAdequatelyLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.LidInsulatedAdequatelyLabel.Location = new System.Drawing.Point(0, 640);
            this.LidInsulatedAdequatelyLabel.Name = "LidInsulatedAdequatelyLabel";
            this.LidInsulatedAdequatelyLabel.Size = new System.Drawing.Size(219, 14);
            this.LidInsulatedAdequatelyLabel.Text = "Lid adequately insulated?";
            // 
            // LidTightlyFitted
            // 
            this.LidTightlyFitted.Items.Add("Yes");
            this.LidTightlyFitted.Items.Add("No");
            this.LidTightlyFitted.Items.Add("N/A");
            this.LidTightlyFitted.Location = new System.Drawing.Point(0, 615);
            this.LidTightlyFitted.Name = "LidTightlyFitted";
            this.LidTightlyFitted.Size = new System.Drawing.Size(225, 22);
            this.LidTightlyFitted.TabIndex = 1803;
            // 
            // LidTightlyFittedLabel
            // 
            this.LidTightlyFittedLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.LidTightlyFittedLabel.Location = new System.Drawing.Point(0, 602);
            this.LidTightlyFittedLabel.Name = "LidTightlyFittedLabel";
            this.LidTightlyFittedLabel.Size = new System.Drawing.Size(219, 14);
            this.LidTightlyFittedLabel.Text = "Lid fits tightly?";
            // 
            // LidScreened
            // 
            this.LidScreened.Items.Add("N/A");
            this.LidScreened.Items.Add("None");
            this.LidScreened.Items.Add("Vented and Screened");
            this.LidScreened.Items.Add("Vented, NOT Screened");
            this.LidScreened.Location = new System.Drawing.Point(0, 577);
            this.LidScreened.Name = "LidScreened";
            this.LidScreened.Size = new System.Drawing.Size(225, 22);
            this.LidScreened.TabIndex = 1845;
            // 
            // LidScreenedLabel
            // 
            this.LidScreenedLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.LidScreenedLabel.Location = new System.Drawing.Point(0, 564);
            this.LidScreenedLabel.Name = "LidScreenedLabel";
            this.LidScreenedLabel.Size = new System.Drawing.Size(224, 19);
            this.LidScreenedLabel.Text = "Lid screened?";
            // 
            // LidVented
            // 
            this.LidVented.Items.Add("N/A");
            this.LidVented.Items.Add("None");
            this.LidVented.Items.Add("Vented and Screened");
            this.LidVented.Items.Add("Vented, NOT Screened");
            this.LidVented.Location = new System.Drawing.Point(0, 539);
            this.LidVented.Name = "LidVented";
            this.LidVented.Size = new System.Drawing.Size(225, 22);
            this.LidVented.TabIndex = 1819;
            // 
            // LidVentedLabel
            // 
            this.LidVentedLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.LidVentedLabel.Location = new System.Drawing.Point(0, 526);
            this.LidVentedLabel.Name = "LidVentedLabel";
            this.LidVentedLabel.Size = new System.Drawing.Size(224, 19);
            this.LidVentedLabel.Text = "Lid vented?";
            // 
            // LidFitted
            // 
            this.LidFitted.Items.Add("Yes");
            this.LidFitted.Items.Add("No");
            this.LidFitted.Items.Add("Not Known");
            this.LidFitted.Items.Add("N/A");
            this.LidFitted.Location = new System.Drawing.Point(0, 501);
            this.LidFitted.Name = "LidFitted";
            this.LidFitted.Size = new System.Drawing.Size(225, 22);
            this.LidFitted.TabIndex = 1802;
            this.LidFitted.SelectedIndexChanged += new System.EventHandler(this.LidFitted_SelectedIndexChanged);
            // 
            // LidFittedLabel
            // 
            this.LidFittedLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.LidFittedLabel.Location = new System.Drawing.Point(0, 488);
            this.LidFittedLabel.Name = "LidFittedLabel";
            this.LidFittedLabel.Size = new System.Drawing.Size(221, 14);
            this.LidFittedLabel.Text = "Lid fitted?";
            // 
            // TankSpaceVerminAccess
            // 
            this.TankSpaceVerminAccess.Items.Add("Yes");
            this.TankSpaceVerminAccess.Items.Add("No");
            this.TankSpaceVerminAccess.Items.Add("Tank located outside");
            this.TankSpaceVerminAccess.Location = new System.Drawing.Point(0, 463);
            this.TankSpaceVerminAccess.Name = "TankSpaceVerminAccess";
            this.TankSpaceVerminAccess.Size = new System.Drawing.Size(225, 22);
            this.TankSpaceVerminAccess.TabIndex = 1801;
            // 
            // TankSpaceVerminAccessLabel
            // 
            this.TankSpaceVerminAccessLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.TankSpaceVerminAccessLabel.Location = new System.Drawing.Point(0, 450);
            this.TankSpaceVerminAccessLabel.Name = "TankSpaceVerminAccessLabel";
            this.TankSpaceVerminAccessLabel.Size = new System.Drawing.Size(221, 14);
            this.TankSpaceVerminAccessLabel.Text = "TANK SPACE Bird/Rodent ingress?";
            // 
            // TankSpaceRecievesNaturalLight
            // 
            this.TankSpaceRecievesNaturalLight.Items.Add("Yes");
            this.TankSpaceRecievesNaturalLight.Items.Add("No");
            this.TankSpaceRecievesNaturalLight.Items.Add("Tank located outside");
            this.TankSpaceRecievesNaturalLight.Location = new System.Drawing.Point(0, 425);
            this.TankSpaceRecievesNaturalLight.Name = "TankSpaceRecievesNaturalLight";
            this.TankSpaceRecievesNaturalLight.Size = new System.Drawing.Size(225, 22);
            this.TankSpaceRecievesNaturalLight.TabIndex = 1800;
            // 
            // TankSpaceRecievesNaturalLightLabel
            // 
            this.TankSpaceRecievesNaturalLightLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.TankSpaceRecievesNaturalLightLabel.Location = new System.Drawing.Point(0, 412);
            this.TankSpaceRecievesNaturalLightLabel.Name = "TankSpaceRecievesNaturalLightLabel";
            this.TankSpaceRecievesNaturalLightLabel.Size = new System.Drawing.Size(225, 14);
            this.TankSpaceRecievesNaturalLightLabel.Text = "TANK SPACE Natural light ingress?";
            // 
            // DeadLegDescription
            // 
            this.DeadLegDescription.Enabled = false;
            this.DeadLegDescription.Location = new System.Drawing.Point(0, 387);
            this.DeadLegDescription.MaxLength = 49;
            this.DeadLegDescription.Multiline = true;
            this.DeadLegDescription.Name = "DeadLegDescription";
            this.DeadLegDescription.Size = new System.Drawing.Size(224, 22);
            this.DeadLegDescription.TabIndex = 1818;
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
            this.DeadLegFromIsolation.TabIndex = 1799;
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
            this.SupplyLive.TabIndex = 1798;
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
            this.FullEmpty.TabIndex = 1797;
            // 
            // FullEmptyLabel
            // 
            this.FullEmptyLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.FullEmptyLabel.Location = new System.Drawing.Point(0, 260);
            this.FullEmptyLabel.Name = "FullEmptyLabel";
            this.FullEmptyLabel.Size = new System.Drawing.Size(221, 14);
            this.FullEmptyLabel.Text = "Full or Empty?";
            // 
            // OnlineOffline
            // 
            this.OnlineOffline.Items.Add("Online");
            this.OnlineOffline.Items.Add("Offline");
            this.OnlineOffline.Location = new System.Drawing.Point(0, 235);
            this.OnlineOffline.Name = "OnlineOffline";
            this.OnlineOffline.Size = new System.Drawing.Size(225, 22);
            this.OnlineOffline.TabIndex = 1796;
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
            this.UnitInspected.TabIndex = 1796;
            // 
            // UnitInspectedLabel
            // 
            this.UnitInspectedLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.UnitInspectedLabel.Location = new System.Drawing.Point(0, 184);
            this.UnitInspectedLabel.Name = "UnitInspectedLabel";
            this.UnitInspectedLabel.Size = new System.Drawing.Size(221, 14);
            this.UnitInspectedLabel.Text = "Unit inspected?";
            // 
            // AccessibleSpecify
            // 
            this.AccessibleSpecify.Enabled = false;
            this.AccessibleSpecify.Location = new System.Drawing.Point(65, 159);
            this.AccessibleSpecify.Multiline = true;
            this.AccessibleSpecify.Name = "AccessibleSpecify";
            this.AccessibleSpecify.Size = new System.Drawing.Size(159, 22);
            this.AccessibleSpecify.TabIndex = 1831;
            this.AccessibleSpecify.Text = "N/A";
            // 
            // Accessible
            // 
            this.Accessible.Items.Add("Yes");
            this.Accessible.Items.Add("No");
            this.Accessible.Location = new System.Drawing.Point(0, 159);
            this.Accessible.Name = "Accessible";
            this.Accessible.Size = new System.Drawing.Size(59, 22);
            this.Accessible.TabIndex = 1830;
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
            this.AssetNumber.TabIndex = 1833;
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
            // TaskReference
            // 
            this.TaskReference.Location = new System.Drawing.Point(100, 93);
            this.TaskReference.Multiline = true;
            this.TaskReference.Name = "TaskReference";
            this.TaskReference.ReadOnly = true;
            this.TaskReference.Size = new System.Drawing.Size(124, 22);
            this.TaskReference.TabIndex = 1832;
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
            this.LabelTaskType.Text = "General Visual Inspection";
            this.LabelTaskType.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // FloatingButton
            // 
            this.FloatingButton.Location = new System.Drawing.Point(0, 0);
            this.FloatingButton.Name = "FloatingButton";
            this.FloatingButton.Size = new System.Drawing.Size(1, 1);
            this.FloatingButton.TabIndex = 1908;
            // 
            // WaterStorageTanksGeneralVisualInspection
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
            this.Controls.Add(this.TankSpaceAdequatelyVentilated);
            this.Controls.Add(this.TankSpaceAdequatelyVentilatedLabel);
            this.Controls.Add(this.WaterSurfaceDirtScore);
            this.Controls.Add(this.WaterSurfaceDirtScoreLabel);
            this.Controls.Add(this.BiologicalGrowthVisibleScore);
            this.Controls.Add(this.BiologicalGrowthVisibleScoreLabel);
            this.Controls.Add(this.StagnationPresent);
            this.Controls.Add(this.StagnationPresentLabel);
            this.Controls.Add(this.SludgeDebrisScore);
            this.Controls.Add(this.SludgeDebrisScoreLabel);
            this.Controls.Add(this.CorrosionScore);
            this.Controls.Add(this.CorrosionScoreLabel);
            this.Controls.Add(this.ConditionInternalCoating);
            this.Controls.Add(this.ConditionInternalCoatingLabel);
            this.Controls.Add(this.InternalCoatingMaterial);
            this.Controls.Add(this.InternalCoatingMaterialLabel);
            this.Controls.Add(this.TankInternalyCoated);
            this.Controls.Add(this.TankInternalyCoatedLabel);
            this.Controls.Add(this.SparagePipePresent);
            this.Controls.Add(this.SparagePipePresentLabel);
            this.Controls.Add(this.InletsOppositeOutlets);
            this.Controls.Add(this.InletsOppositeOutletsLabel);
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
            this.Controls.Add(this.LeadPipeWorkIdentified);
            this.Controls.Add(this.LeadPipeWorkIdentifiedLabel);
            this.Controls.Add(this.HotSourceExpansonPipesTightlyFitted);
            this.Controls.Add(this.HotSourceExpansonPipesTightlyFittedLabel);
            this.Controls.Add(this.NumberOfHotSourceExpansionPipes);
            this.Controls.Add(this.NumberOfHotSourceExpansionPipesLabel);
            this.Controls.Add(this.HotSourceExpasionPipesIntoTank);
            this.Controls.Add(this.HotSourceExpasionPipesIntoTankLabel);
            this.Controls.Add(this.LocalPipeWorkAdequatelyInsulated);
            this.Controls.Add(this.LocalPipeWorkAdequatelyInsulatedLabel);
            this.Controls.Add(this.UnitAdequatelyInsulated);
            this.Controls.Add(this.UnitAdequatelyInsulatedLabel);
            this.Controls.Add(this.TankAllowsOtherVerminAccess);
            this.Controls.Add(this.TankAllowsOtherVerminAccessLabel);
            this.Controls.Add(this.RodentInsectScreensFitted);
            this.Controls.Add(this.RodentInsectScreensFittedLabel);
            this.Controls.Add(this.TopOfLidClean);
            this.Controls.Add(this.TopOfLidCleanLabel);
            this.Controls.Add(this.LidMaterialOfConstruction);
            this.Controls.Add(this.LidMaterialOfConstructionLabel);
            this.Controls.Add(this.LidInsulatedAdequately);
            this.Controls.Add(this.LidInsulatedAdequatelyLabel);
            this.Controls.Add(this.LidTightlyFitted);
            this.Controls.Add(this.LidTightlyFittedLabel);
            this.Controls.Add(this.LidScreened);
            this.Controls.Add(this.LidScreenedLabel);
            this.Controls.Add(this.LidVented);
            this.Controls.Add(this.LidVentedLabel);
            this.Controls.Add(this.LidFitted);
            this.Controls.Add(this.LidFittedLabel);
            this.Controls.Add(this.TankSpaceVerminAccess);
            this.Controls.Add(this.TankSpaceVerminAccessLabel);
            this.Controls.Add(this.TankSpaceRecievesNaturalLight);
            this.Controls.Add(this.TankSpaceRecievesNaturalLightLabel);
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
            this.Name = "WaterStorageTanksGeneralVisualInspection";
            this.Text = "Calrivio";
            this.Load += new System.EventHandler(this.WaterStorageTanksGeneralVisualInspection_Load);
            this.ResumeLayout(false);
        }

        #endregion

        internal System.Windows.Forms.Label LabelTaskAssetType;
        internal System.Windows.Forms.Button EditButton;
        internal System.Windows.Forms.TextBox AlternateAssetCode;
        internal System.Windows.Forms.Button ScanButton;
        internal System.Windows.Forms.Label AlternateAssetNumberLabel;
        internal System.Windows.Forms.CheckBox RemoveAsset;
        internal System.Windows.Forms.TextBox AddtionalNotes;
        internal System.Windows.Forms.Label LabelAddtionalNotes;
        internal System.Windows.Forms.ComboBox OverallCondition;
        internal System.Windows.Forms.Label OverallConditionLabel;
        internal System.Windows.Forms.ComboBox OrganicMaterialsUsed;
        internal System.Windows.Forms.Label OrganicMaterialsUsedLabel;
        internal System.Windows.Forms.ComboBox TankSpaceAdequatelyVentilated;
        internal System.Windows.Forms.Label TankSpaceAdequatelyVentilatedLabel;
        internal System.Windows.Forms.ComboBox WaterSurfaceDirtScore;
        internal System.Windows.Forms.Label WaterSurfaceDirtScoreLabel;
        internal System.Windows.Forms.ComboBox BiologicalGrowthVisibleScore;
        internal System.Windows.Forms.Label BiologicalGrowthVisibleScoreLabel;
        internal System.Windows.Forms.ComboBox StagnationPresent;
        internal System.Windows.Forms.Label StagnationPresentLabel;
        internal System.Windows.Forms.ComboBox SludgeDebrisScore;
        internal System.Windows.Forms.Label SludgeDebrisScoreLabel;
        internal System.Windows.Forms.ComboBox CorrosionScore;
        internal System.Windows.Forms.Label CorrosionScoreLabel;
        internal System.Windows.Forms.ComboBox ConditionInternalCoating;
        internal System.Windows.Forms.Label ConditionInternalCoatingLabel;
        internal System.Windows.Forms.ComboBox InternalCoatingMaterial;
        internal System.Windows.Forms.Label InternalCoatingMaterialLabel;
        internal System.Windows.Forms.ComboBox TankInternalyCoated;
        internal System.Windows.Forms.Label TankInternalyCoatedLabel;
        internal System.Windows.Forms.ComboBox SparagePipePresent;
        internal System.Windows.Forms.Label SparagePipePresentLabel;
        internal System.Windows.Forms.ComboBox InletsOppositeOutlets;
        internal System.Windows.Forms.Label InletsOppositeOutletsLabel;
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
        internal System.Windows.Forms.ComboBox LeadPipeWorkIdentified;
        internal System.Windows.Forms.Label LeadPipeWorkIdentifiedLabel;
        internal System.Windows.Forms.ComboBox HotSourceExpansonPipesTightlyFitted;
        internal System.Windows.Forms.Label HotSourceExpansonPipesTightlyFittedLabel;
        internal System.Windows.Forms.TextBox NumberOfHotSourceExpansionPipes;
        internal System.Windows.Forms.Label NumberOfHotSourceExpansionPipesLabel;
        internal System.Windows.Forms.ComboBox HotSourceExpasionPipesIntoTank;
        internal System.Windows.Forms.Label HotSourceExpasionPipesIntoTankLabel;
        internal System.Windows.Forms.ComboBox LocalPipeWorkAdequatelyInsulated;
        internal System.Windows.Forms.Label LocalPipeWorkAdequatelyInsulatedLabel;
        internal System.Windows.Forms.ComboBox UnitAdequatelyInsulated;
        internal System.Windows.Forms.Label UnitAdequatelyInsulatedLabel;
        internal System.Windows.Forms.ComboBox TankAllowsOtherVerminAccess;
        internal System.Windows.Forms.Label TankAllowsOtherVerminAccessLabel;
        internal System.Windows.Forms.ComboBox RodentInsectScreensFitted;
        internal System.Windows.Forms.Label RodentInsectScreensFittedLabel;
        internal System.Windows.Forms.ComboBox TopOfLidClean;
        internal System.Windows.Forms.Label TopOfLidCleanLabel;
        internal System.Windows.Forms.ComboBox LidMaterialOfConstruction;
        internal System.Windows.Forms.Label LidMaterialOfConstructionLabel;
        internal System.Windows.Forms.ComboBox LidInsulatedAdequately;
        internal System.Windows.Forms.Label LidInsulatedAdequatelyLabel;
        internal System.Windows.Forms.ComboBox LidTightlyFitted;
        internal System.Windows.Forms.Label LidTightlyFittedLabel;
        internal System.Windows.Forms.ComboBox LidScreened;
        internal System.Windows.Forms.Label LidScreenedLabel;
        internal System.Windows.Forms.ComboBox LidVented;
        internal System.Windows.Forms.Label LidVentedLabel;
        internal System.Windows.Forms.ComboBox LidFitted;
        internal System.Windows.Forms.Label LidFittedLabel;
        internal System.Windows.Forms.ComboBox TankSpaceVerminAccess;
        internal System.Windows.Forms.Label TankSpaceVerminAccessLabel;
        internal System.Windows.Forms.ComboBox TankSpaceRecievesNaturalLight;
        internal System.Windows.Forms.Label TankSpaceRecievesNaturalLightLabel;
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
        private System.Windows.Forms.MainMenu MainMenuForm;
        private System.Windows.Forms.MenuItem MenuItemBack;
        private System.Windows.Forms.MenuItem MenuItemUpdate;
        internal System.Windows.Forms.TextBox TaskReference;
        internal System.Windows.Forms.Label TaskReferenceLabel;
        internal System.Windows.Forms.Label AssetLocation;
        internal System.Windows.Forms.Label LabelTaskType;
        private System.Windows.Forms.Button FloatingButton;
    }
}
