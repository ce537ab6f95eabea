/*
 * Shows one inspection task as a scrolling entry screen, fills its header and drop-down lists from
 * the local database, and saves each answer back as a task parameter. Load reads the task by
 * _TaskId and sets up the combo boxes. Selection handlers then enable or disable dependent fields
 * and fill them with placeholder text. Update runs ValidateEntry, asks Utility to create the
 * parameter rows, runs one UPDATE per field, and finally marks the task Outstanding or Complete.
 * Two temperature helpers pass a text box to Utility for keypad or probe capture, and the form
 * reports its outcome through DialogResult.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Data;

namespace WeltaTra.TaskForms
{
    /// <summary>
    /// Create the form with the Guid constructor so that Load and Update use a real task id; the
    /// parameterless constructor leaves _TaskId at its default.
    /// </summary>
    public class CisternWaterHeaterGeneralVisualInspection : System.Windows.Forms.Form
    {
        /// <summary>
        /// Component container that Dispose releases; Dispose skips it when it is null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.Label LabelTaskAssetType;
        internal System.Windows.Forms.Button EditButton;
        /// <summary>
        /// Read-only until EditButton is clicked. Update writes its text as the AlternateAssetCode
        /// parameter only when the text is not empty.
        /// </summary>
        internal System.Windows.Forms.TextBox AlternateAssetCode;
        internal System.Windows.Forms.Button ScanButton;
        internal System.Windows.Forms.Label AlternateAssetNumberLabel;
        /// <summary>
        /// When ticked, ValidateEntry skips every required-field check and Update stores "Yes" in
        /// the RemoveAsset parameter instead of "No".
        /// </summary>
        internal System.Windows.Forms.CheckBox RemoveAsset;
        /// <summary>
        /// The field is written to the parameter named 'AddtionalNotes', and that literal must keep
        /// this spelling to match the stored row.
        /// </summary>
        internal System.Windows.Forms.TextBox AddtionalNotes;
        internal System.Windows.Forms.Label LabelAddtionalNotes;
        internal System.Windows.Forms.ComboBox OverallCondition;
        internal System.Windows.Forms.Label OverallConditionLabel;
        internal System.Windows.Forms.ComboBox SludgeDebrisScore;
        internal System.Windows.Forms.Label SludgeDebrisScoreLabel;
        internal System.Windows.Forms.TextBox TraceHeatingOperatingTemperature;
        internal System.Windows.Forms.Label TraceHeatingOperatingTemperatureLabel;
        internal System.Windows.Forms.ComboBox TraceHeatingControlMode;
        internal System.Windows.Forms.Label TraceHeatingControlModeLabel;
        internal System.Windows.Forms.ComboBox TraceHeatingPresent;
        internal System.Windows.Forms.Label TraceHeatingPresentLabel;
        internal System.Windows.Forms.ComboBox InternallyAccessibleForSurvey;
        internal System.Windows.Forms.Label InternallyAccessibleForSurveyLabel;
        internal System.Windows.Forms.ComboBox OverUnderCapacity;
        internal System.Windows.Forms.Label OverUnderCapacityLabel;
        internal System.Windows.Forms.ComboBox LocalPipeWorkAdequatelyInsulated;
        internal System.Windows.Forms.Label LocalPipeWorkAdequatelyInsulatedLabel;
        internal System.Windows.Forms.ComboBox UnitAdequatelyInsulated;
        internal System.Windows.Forms.Label UnitAdequatelyInsulatedLabel;
        internal System.Windows.Forms.ComboBox LidScreened;
        internal System.Windows.Forms.Label LidScreenedLabel;
        internal System.Windows.Forms.ComboBox LidVented;
        internal System.Windows.Forms.Label LidVentedLabel;
        internal System.Windows.Forms.ComboBox LidFitted;
        internal System.Windows.Forms.Label LidFittedLabel;
        /// <summary>
        /// Enabled and cleared when DeadLegFromIsolation is Yes, or when Accessible moves away from
        /// No. Otherwise it holds placeholder text, so the empty-text check in ValidateEntry
        /// passes.
        /// </summary>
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
        /// <summary>
        /// Reason text for an inaccessible unit. The Accessible handler clears and enables it only
        /// for No, and ValidateEntry rejects it when empty whatever Accessible holds.
        /// </summary>
        internal System.Windows.Forms.TextBox AccessibleSpecify;
        internal System.Windows.Forms.ComboBox Accessible;
        internal System.Windows.Forms.Label AccessibleLabel;
        /// <summary>
        /// Read-only display filled from the Task row's AssetNumber column in Load.
        /// </summary>
        internal System.Windows.Forms.TextBox AssetNumber;
        internal System.Windows.Forms.Label AssetNumberLabel;
        private System.Windows.Forms.MainMenu MainMenuForm;
        private System.Windows.Forms.MenuItem MenuItemBack;
        private System.Windows.Forms.MenuItem MenuItemUpdate;
        /// <summary>
        /// Read-only display filled from the Task row's TaskRef column in Load.
        /// </summary>
        internal System.Windows.Forms.TextBox TaskReference;
        internal System.Windows.Forms.Label TaskReferenceLabel;
        internal System.Windows.Forms.Label AssetLocation;
        internal System.Windows.Forms.Label LabelTaskType;
        
        /// <summary>
        /// Releases the component container only on an explicit dispose (disposing true), then lets
        /// the base Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (!(this.components == null))
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Builds every control and stacks them in one column, from y=0 down to about y=973, inside
        /// a 240 by 268 client area. AutoScroll lets the user reach the lower fields. It also wires
        /// the Load, menu, Edit and six SelectedIndexChanged handlers. FloatingButton is a 1 by 1
        /// button at the origin that the temperature helpers pass to Utility.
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
            this.SludgeDebrisScore = new System.Windows.Forms.ComboBox();
            this.SludgeDebrisScoreLabel = new System.Windows.Forms.Label();
            this.TraceHeatingOperatingTemperature = new System.Windows.Forms.TextBox();
            this.TraceHeatingOperatingTemperatureLabel = new System.Windows.Forms.Label();
            this.TraceHeatingControlMode = new System.Windows.Forms.ComboBox();
            this.TraceHeatingControlModeLabel = new System.Windows.Forms.Label();
            this.TraceHeatingPresent = new System.Windows.Forms.ComboBox();
            this.TraceHeatingPresentLabel = new System.Windows.Forms.Label();
            this.InternallyAccessibleForSurvey = new System.Windows.Forms.ComboBox();
            this.InternallyAccessibleForSurveyLabel = new System.Windows.Forms.Label();
            this.OverUnderCapacity = new System.Windows.Forms.ComboBox();
            this.OverUnderCapacityLabel = new System.Windows.Forms.Label();
            this.LocalPipeWorkAdequatelyInsulated = new System.Windows.Forms.ComboBox();
            this.LocalPipeWorkAdequatelyInsulatedLabel = new System.Windows.Forms.Label();
            this.UnitAdequatelyInsulated = new System.Windows.Forms.ComboBox();
            this.UnitAdequatelyInsulatedLabel = new System.Windows.Forms.Label();
            this.LidScreened = new System.Windows.Forms.ComboBox();
            this.LidScreenedLabel = new System.Windows.Forms.Label();
            this.LidVented = new System.Windows.Forms.ComboBox();
            this.LidVentedLabel = new System.Windows.Forms.Label();
            this.LidFitted = new System.Windows.Forms.ComboBox();
            this.LidFittedLabel = new System.Windows.Forms.Label();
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
            this.LabelTaskAssetType.Text = "Cistern Water Heater";
            this.LabelTaskAssetType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // EditButton
            // 
            this.EditButton.Location = new System.Drawing.Point(142, 936);
            this.EditButton.Name = "EditButton";
            this.EditButton.Size = new System.Drawing.Size(82, 15);
            this.EditButton.TabIndex = 25;
            this.EditButton.Text = "Edit";
            this.EditButton.Click += new System.EventHandler(this.EditButton_Click);
            // 
            // AlternateAssetCode
            // 
            this.AlternateAssetCode.Location = new System.Drawing.Point(0, 952);
            this.AlternateAssetCode.Name = "AlternateAssetCode";
            this.AlternateAssetCode.ReadOnly = true;
            this.AlternateAssetCode.Size = new System.Drawing.Size(224, 21);
            this.AlternateAssetCode.TabIndex = 24;
            // 
            // ScanButton
            // 
            this.ScanButton.Location = new System.Drawing.Point(142, 952);
            this.ScanButton.Name = "ScanButton";
            this.ScanButton.Size = new System.Drawing.Size(82, 21);
            this.ScanButton.TabIndex = 26;
            this.ScanButton.Text = "Scan";
            this.ScanButton.Visible = false;
            // 
            // AlternateAssetNumberLabel
            // 
            this.AlternateAssetNumberLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.AlternateAssetNumberLabel.Location = new System.Drawing.Point(0, 937);
            this.AlternateAssetNumberLabel.Name = "AlternateAssetNumberLabel";
            this.AlternateAssetNumberLabel.Size = new System.Drawing.Size(148, 12);
            this.AlternateAssetNumberLabel.Text = "Alternative Asset No";
            // 
            // RemoveAsset
            // 
            this.RemoveAsset.BackColor = System.Drawing.Color.Red;
            this.RemoveAsset.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.RemoveAsset.Location = new System.Drawing.Point(0, 909);
            this.RemoveAsset.Name = "RemoveAsset";
            this.RemoveAsset.Size = new System.Drawing.Size(224, 20);
            this.RemoveAsset.TabIndex = 23;
            this.RemoveAsset.Text = "Remove Asset";
            // 
            // AddtionalNotes
            // 
            this.AddtionalNotes.Location = new System.Drawing.Point(0, 842);
            this.AddtionalNotes.MaxLength = 255;
            this.AddtionalNotes.Multiline = true;
            this.AddtionalNotes.Name = "AddtionalNotes";
            this.AddtionalNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.AddtionalNotes.Size = new System.Drawing.Size(225, 62);
            this.AddtionalNotes.TabIndex = 22;
            // 
            // LabelAddtionalNotes
            // 
            this.LabelAddtionalNotes.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.LabelAddtionalNotes.Location = new System.Drawing.Point(0, 829);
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
            this.OverallCondition.Location = new System.Drawing.Point(0, 804);
            this.OverallCondition.Name = "OverallCondition";
            this.OverallCondition.Size = new System.Drawing.Size(225, 22);
            this.OverallCondition.TabIndex = 21;
            // 
            // OverallConditionLabel
            // 
            this.OverallConditionLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.OverallConditionLabel.Location = new System.Drawing.Point(0, 791);
            this.OverallConditionLabel.Name = "OverallConditionLabel";
            this.OverallConditionLabel.Size = new System.Drawing.Size(219, 14);
            this.OverallConditionLabel.Text = "Overall condition";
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
            this.SludgeDebrisScore.Location = new System.Drawing.Point(0, 690);
            this.SludgeDebrisScore.Name = "SludgeDebrisScore";
            this.SludgeDebrisScore.Size = new System.Drawing.Size(225, 22);
            this.SludgeDebrisScore.TabIndex = 17;
            // 
            // SludgeDebrisScoreLabel
            // 
            this.SludgeDebrisScoreLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.SludgeDebrisScoreLabel.Location = new System.Drawing.Point(0, 677);
            this.SludgeDebrisScoreLabel.Name = "SludgeDebrisScoreLabel";
            this.SludgeDebrisScoreLabel.Size = new System.Drawing.Size(219, 14);
            this.SludgeDebrisScoreLabel.Text = "Sludge/Debris (0-10)";
            // 
            // TraceHeatingOperatingTemperature
            // 
            this.TraceHeatingOperatingTemperature.Enabled = false;
            this.TraceHeatingOperatingTemperature.Location = new System.Drawing.Point(115, 766);
            this.TraceHeatingOperatingTemperature.Name = "TraceHeatingOperatingTemperature";
            this.TraceHeatingOperatingTemperature.Size = new System.Drawing.Size(110, 21);
            this.TraceHeatingOperatingTemperature.TabIndex = 20;
            // 
            // TraceHeatingOperatingTemperatureLabel
            // 
            this.TraceHeatingOperatingTemperatureLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.TraceHeatingOperatingTemperatureLabel.Location = new System.Drawing.Point(115, 753);
            this.TraceHeatingOperatingTemperatureLabel.Name = "TraceHeatingOperatingTemperatureLabel";
            this.TraceHeatingOperatingTemperatureLabel.Size = new System.Drawing.Size(110, 14);
            this.TraceHeatingOperatingTemperatureLabel.Text = "Operating temp";
            // 
            // TraceHeatingControlMode
            // 
            this.TraceHeatingControlMode.Items.Add("Constant");
            this.TraceHeatingControlMode.Items.Add("Thermostatic");
            this.TraceHeatingControlMode.Items.Add("Manual");
            this.TraceHeatingControlMode.Location = new System.Drawing.Point(0, 766);
            this.TraceHeatingControlMode.Name = "TraceHeatingControlMode";
            this.TraceHeatingControlMode.Size = new System.Drawing.Size(110, 22);
            this.TraceHeatingControlMode.TabIndex = 19;
            // 
            // TraceHeatingControlModeLabel
            // 
            this.TraceHeatingControlModeLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.TraceHeatingControlModeLabel.Location = new System.Drawing.Point(0, 753);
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
            this.TraceHeatingPresent.Location = new System.Drawing.Point(0, 728);
            this.TraceHeatingPresent.Name = "TraceHeatingPresent";
            this.TraceHeatingPresent.Size = new System.Drawing.Size(225, 22);
            this.TraceHeatingPresent.TabIndex = 18;
            this.TraceHeatingPresent.SelectedIndexChanged += new System.EventHandler(this.TraceHeatingPresent_SelectedIndexChanged);
            // 
            // TraceHeatingPresentLabel
            // 
            this.TraceHeatingPresentLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.TraceHeatingPresentLabel.Location = new System.Drawing.Point(0, 715);
            this.TraceHeatingPresentLabel.Name = "TraceHeatingPresentLabel";
            this.TraceHeatingPresentLabel.Size = new System.Drawing.Size(220, 14);
            this.TraceHeatingPresentLabel.Text = "Frost protection present?";
            // 
            // InternallyAccessibleForSurvey
            // 
            this.InternallyAccessibleForSurvey.Items.Add("Yes");
            this.InternallyAccessibleForSurvey.Items.Add("No");
            this.InternallyAccessibleForSurvey.Location = new System.Drawing.Point(0, 652);
            this.InternallyAccessibleForSurvey.Name = "InternallyAccessibleForSurvey";
            this.InternallyAccessibleForSurvey.Size = new System.Drawing.Size(225, 22);
            this.InternallyAccessibleForSurvey.TabIndex = 16;
            this.InternallyAccessibleForSurvey.SelectedIndexChanged += new System.EventHandler(this.InternallyAccessibleForSurvey_SelectedIndexChanged);
            // 
            // InternallyAccessibleForSurveyLabel
            // 
            this.InternallyAccessibleForSurveyLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.InternallyAccessibleForSurveyLabel.Location = new System.Drawing.Point(0, 639);
            this.InternallyAccessibleForSurveyLabel.Name = "InternallyAccessibleForSurveyLabel";
            this.InternallyAccessibleForSurveyLabel.Size = new System.Drawing.Size(221, 14);
            this.InternallyAccessibleForSurveyLabel.Text = "Internal access gained?";
            // 
            // OverUnderCapacity
            // 
            this.OverUnderCapacity.Items.Add("Yes");
            this.OverUnderCapacity.Items.Add("No");
            this.OverUnderCapacity.Items.Add("N/A");
            this.OverUnderCapacity.Items.Add("Not Known");
            this.OverUnderCapacity.Location = new System.Drawing.Point(0, 614);
            this.OverUnderCapacity.Name = "OverUnderCapacity";
            this.OverUnderCapacity.Size = new System.Drawing.Size(225, 22);
            this.OverUnderCapacity.TabIndex = 15;
            // 
            // OverUnderCapacityLabel
            // 
            this.OverUnderCapacityLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.OverUnderCapacityLabel.Location = new System.Drawing.Point(0, 601);
            this.OverUnderCapacityLabel.Name = "OverUnderCapacityLabel";
            this.OverUnderCapacityLabel.Size = new System.Drawing.Size(225, 14);
            this.OverUnderCapacityLabel.Text = "Evidence of over/under capacity?";
            // 
            // LocalPipeWorkAdequatelyInsulated
            // 
            this.LocalPipeWorkAdequatelyInsulated.Items.Add("Yes");
            this.LocalPipeWorkAdequatelyInsulated.Items.Add("No");
            this.LocalPipeWorkAdequatelyInsulated.Items.Add("Not Known");
            this.LocalPipeWorkAdequatelyInsulated.Items.Add("N/A");
            this.LocalPipeWorkAdequatelyInsulated.Location = new System.Drawing.Point(0, 576);
            this.LocalPipeWorkAdequatelyInsulated.Name = "LocalPipeWorkAdequatelyInsulated";
            this.LocalPipeWorkAdequatelyInsulated.Size = new System.Drawing.Size(225, 22);
            this.LocalPipeWorkAdequatelyInsulated.TabIndex = 14;
            // 
            // LocalPipeWorkAdequatelyInsulatedLabel
            // 
            this.LocalPipeWorkAdequatelyInsulatedLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.LocalPipeWorkAdequatelyInsulatedLabel.Location = new System.Drawing.Point(0, 563);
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
            this.UnitAdequatelyInsulated.Location = new System.Drawing.Point(0, 538);
            this.UnitAdequatelyInsulated.Name = "UnitAdequatelyInsulated";
            this.UnitAdequatelyInsulated.Size = new System.Drawing.Size(225, 22);
            this.UnitAdequatelyInsulated.TabIndex = 13;
            // 
            // UnitAdequatelyInsulatedLabel
            // 
            this.UnitAdequatelyInsulatedLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.UnitAdequatelyInsulatedLabel.Location = new System.Drawing.Point(0, 525);
            this.UnitAdequatelyInsulatedLabel.Name = "UnitAdequatelyInsulatedLabel";
            this.UnitAdequatelyInsulatedLabel.Size = new System.Drawing.Size(221, 15);
            this.UnitAdequatelyInsulatedLabel.Text = "Unit adequately insulated?";
            // 
            // LidScreened
            // 
            this.LidScreened.Items.Add("N/A");
            this.LidScreened.Items.Add("None");
            this.LidScreened.Items.Add("Vented and Screened");
            this.LidScreened.Items.Add("Vented, NOT Screened");
            this.LidScreened.Location = new System.Drawing.Point(0, 501);
            this.LidScreened.Name = "LidScreened";
            this.LidScreened.Size = new System.Drawing.Size(225, 22);
            this.LidScreened.TabIndex = 12;
            // 
            // LidScreenedLabel
            // 
            this.LidScreenedLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.LidScreenedLabel.Location = new System.Drawing.Point(0, 488);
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
            this.LidVented.Location = new System.Drawing.Point(0, 463);
            this.LidVented.Name = "LidVented";
            this.LidVented.Size = new System.Drawing.Size(225, 22);
            this.LidVented.TabIndex = 11;
            // 
            // LidVentedLabel
            // 
            this.LidVentedLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.LidVentedLabel.Location = new System.Drawing.Point(0, 450);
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
            this.LidFitted.Location = new System.Drawing.Point(0, 425);
            this.LidFitted.Name = "LidFitted";
            this.LidFitted.Size = new System.Drawing.Size(225, 22);
            this.LidFitted.TabIndex = 10;
            this.LidFitted.SelectedIndexChanged += new System.EventHandler(this.LidFitted_SelectedIndexChanged);
            // 
            // LidFittedLabel
            // 
            this.LidFittedLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.LidFittedLabel.Location = new System.Drawing.Point(0, 412);
            this.LidFittedLabel.Name = "LidFittedLabel";
            this.LidFittedLabel.Size = new System.Drawing.Size(221, 14);
            this.LidFittedLabel.Text = "Lid fitted?";
            // 
            // DeadLegDescription
            // 
            this.DeadLegDescription.Enabled = false;
            this.DeadLegDescription.Location = new System.Drawing.Point(0, 387);
            this.DeadLegDescription.MaxLength = 49;
            this.DeadLegDescription.Multiline = true;
            this.DeadLegDescription.Name = "DeadLegDescription";
            this.DeadLegDescription.Size = new System.Drawing.Size(224, 22);
            this.DeadLegDescription.TabIndex = 9;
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
            this.DeadLegFromIsolation.TabIndex = 8;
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
            this.SupplyLive.TabIndex = 7;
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
            this.FullEmpty.TabIndex = 6;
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
            this.OnlineOffline.TabIndex = 5;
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
            this.UnitInspected.TabIndex = 4;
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
            this.AccessibleSpecify.TabIndex = 3;
            this.AccessibleSpecify.Text = "N/A";
            // 
            // Accessible
            // 
            this.Accessible.Items.Add("Yes");
            this.Accessible.Items.Add("No");
            this.Accessible.Location = new System.Drawing.Point(0, 159);
            this.Accessible.Name = "Accessible";
            this.Accessible.Size = new System.Drawing.Size(59, 22);
            this.Accessible.TabIndex = 2;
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
            this.AssetNumber.TabIndex = 1;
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
            this.TaskReference.TabIndex = 0;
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
            this.AssetLocation.Text = "Riverside Suite, Ward 1, Ground Floor, Consulting Room 1, G4/053, Ensuite";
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
            this.FloatingButton.TabIndex = 1908;
            // 
            // CisternWaterHeaterGeneralVisualInspection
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
            this.Controls.Add(this.SludgeDebrisScore);
            this.Controls.Add(this.SludgeDebrisScoreLabel);
            this.Controls.Add(this.TraceHeatingOperatingTemperature);
            this.Controls.Add(this.TraceHeatingOperatingTemperatureLabel);
            this.Controls.Add(this.TraceHeatingControlMode);
            this.Controls.Add(this.TraceHeatingControlModeLabel);
            this.Controls.Add(this.TraceHeatingPresent);
            this.Controls.Add(this.TraceHeatingPresentLabel);
            this.Controls.Add(this.InternallyAccessibleForSurvey);
            this.Controls.Add(this.InternallyAccessibleForSurveyLabel);
            this.Controls.Add(this.OverUnderCapacity);
            this.Controls.Add(this.OverUnderCapacityLabel);
            this.Controls.Add(this.LocalPipeWorkAdequatelyInsulated);
            this.Controls.Add(this.LocalPipeWorkAdequatelyInsulatedLabel);
            this.Controls.Add(this.UnitAdequatelyInsulated);
            this.Controls.Add(this.UnitAdequatelyInsulatedLabel);
            this.Controls.Add(this.LidScreened);
            this.Controls.Add(this.LidScreenedLabel);
            this.Controls.Add(this.LidVented);
            this.Controls.Add(this.LidVentedLabel);
            this.Controls.Add(this.LidFitted);
            this.Controls.Add(this.LidFittedLabel);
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
            this.Name = "CisternWaterHeaterGeneralVisualInspection";
            this.Text = "Calrivio";
            this.Load += new System.EventHandler(this.CisternWaterHeaterGeneralVisualInspection_Load);
            this.ResumeLayout(false);

        }
        
        /// <summary>
        /// Row id of the task being edited. Every query in Load and Update filters on it.
        /// </summary>
        private Guid _TaskId;
        /// <summary>
        /// Asset row id read in Load. It stays at its default when the task query returns no row,
        /// and Update passes it to SetAlternateAssetCode.
        /// </summary>
        private Guid _AssetId;
        /// <summary>
        /// True only when Session reports a probe address above zero and a connected probe; set
        /// once in Load.
        /// </summary>
        private bool _ProbeStatus;
        /// <summary>
        /// One panel instance that both temperature helpers reuse for every
        /// ProcessTemperatureResult call.
        /// </summary>
        private TemperaturePanel _DialogPanel = new TemperaturePanel();
        /// <summary>
        /// Tiny off-screen-sized button used as a helper target by the keypad and temperature
        /// routines.
        /// </summary>
        private System.Windows.Forms.Button FloatingButton;

        /// <summary>
        /// InitializeComponent must run before any handler touches the controls, so the task-id
        /// constructor chains here first.
        /// </summary>
        public CisternWaterHeaterGeneralVisualInspection()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the task id after the controls exist; Load reads it later, when the form is
        /// shown.
        /// </summary>
        public CisternWaterHeaterGeneralVisualInspection(Guid TaskId):this()
        {
            _TaskId = TaskId;
        }

        /// <summary>
        /// Fills the header labels and every drop-down list. If the database connection fails,
        /// nothing is loaded and the designer's placeholder texts and item lists stay on screen.
        /// </summary>
        private void CisternWaterHeaterGeneralVisualInspection_Load(object sender, EventArgs e)
        {
            // Works out the probe state before any database work, so it is set even if the
            // connection fails.
            _ProbeStatus = (Session.ProbeAddress > 0 && Session.ProbeConnected);
            
            LocalDatabase oLocalDatabase = new LocalDatabase();
            // Everything below depends on the connection; a false result leaves the form
            // unpopulated.
            if (oLocalDatabase.ConnectToDatabase())
            {
                //Populate the default screen values
                StringBuilder sbSQLQuery = new StringBuilder();
                // The INNER JOIN returns a row only when the task's AssetId matches an Asset
                // RowId. A task with no matching asset falls to the "Asset not Found" branch.
                sbSQLQuery.Append("SELECT [Task].[LocationName], [Task].[AssetType], [Task].[TaskRef], [Task].[AssetId], [Asset].[HotType], [Asset].[ColdType], [Task].[AssetNumber], [Task].[RowId] FROM [Task] INNER JOIN [Asset] ON [Task].[AssetId] = [Asset].[RowId] ");
                // The Guid text is placed inside quotes so that it compares with the RowId column
                // value.
                sbSQLQuery.Append("WHERE [Task].[RowId] = '" + _TaskId.ToString() + "' ");
                DataTable oTaskData = oLocalDatabase.GetTableData("TaskData", sbSQLQuery.ToString());
                // Only the first row is read. A row id filter should match at most one task.
                if (oTaskData.Rows.Count > 0)
                {
                    AssetLocation.Text = oTaskData.Rows[0]["LocationName"].ToString();
                    TaskReference.Text = oTaskData.Rows[0]["TaskRef"].ToString();
                    AssetNumber.Text = oTaskData.Rows[0]["AssetNumber"].ToString();
                    // Direct cast, so the AssetId column must hold a Guid value for this line to
                    // succeed.
                    _AssetId = (Guid)oTaskData.Rows[0]["AssetId"];
                }
                else
                {
                    // Clears the reference fields so stale designer text is not shown for a
                    // missing task. _AssetId keeps its default.
                    AssetLocation.Text = "Asset not Found";
                    TaskReference.Text = string.Empty;
                    AssetNumber.Text = string.Empty;
                }

                // Populate data for each of the comboboxes
                Utility.GetReferenceList(Accessible, "YN", string.Empty);
                // Each call hands a combo, a list name and a second qualifier to Utility. Combos
                // that share "YN" differ only by that qualifier, for example "Deferrable" here and
                // "BySight" for the lid fields.
                Utility.GetReferenceList(UnitInspected, "YN", "Deferrable");
                Utility.GetReferenceList(OnlineOffline, "OnlineOffline", string.Empty);
                Utility.GetReferenceList(FullEmpty, "FullEmpty", "Extended");
                Utility.GetReferenceList(SupplyLive, "YN", "Deferrable");
                Utility.GetReferenceList(DeadLegFromIsolation, "YN", string.Empty);
                Utility.GetReferenceList(LidFitted, "YN", "BySight");
                Utility.GetReferenceList(LidVented, "YN", "BySight");
                Utility.GetReferenceList(LidScreened, "YN", "BySight");
                Utility.GetReferenceList(UnitAdequatelyInsulated, "YN", "Extended");
                Utility.GetReferenceList(LocalPipeWorkAdequatelyInsulated, "YN", "Extended");
                Utility.GetReferenceList(OverUnderCapacity, "YN", "BySight");
                Utility.GetReferenceList(InternallyAccessibleForSurvey, "YN", "Extended");
                Utility.GetReferenceList(TraceHeatingPresent, "YN", "ByEnquiry");
                Utility.GetReferenceList(TraceHeatingControlMode, "TraceHeatingControlMode", "ByEnquiry");
                Utility.GetReferenceList(SludgeDebrisScore, "ConditionScore", "BySight");
                // OverallCondition comes from the "Condition3" list. The Accessible and
                // SelectedIndexChanged handlers later compare against literal texts such as "Yes",
                // "No" and "Not applicable".
                Utility.GetReferenceList(OverallCondition, "Condition3", "Deferrable");
            }
        }

        /// <summary>
        /// Leaves without saving, but only after the user confirms through Utility.ConfirmClosing.
        /// </summary>
        private void MenuItemBack_Click(object sender, EventArgs e)
        {
            if (Utility.ConfirmClosing())
            {
                // Setting DialogResult on a modally shown form closes it and returns Cancel to the
                // caller.
                DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Saves every field to the TaskParameter table, then stamps the Task row with status,
        /// completion time and operative. It closes with OK only when the whole path succeeds.
        /// Validation failure, a failed connection or failed parameter creation each show a message
        /// and leave the form open.
        /// </summary>
        private void MenuItemUpdate_Click(object sender, EventArgs e)
        {
            string sTaskStatus;
            // One timestamp is captured up front, so every parameter row and the Task row carry
            // the same LastUpdatedOn value.
            DateTime LocalDateTime = System.DateTime.Now;
            
            // ValidateEntry has already coloured the failing controls blue, and the message tells
            // the user to look for that colour.
            if (ValidateEntry() == false)
            {
                System.Windows.Forms.MessageBox.Show("Please complete all fields highlighted in blue", "Incomplete record", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            LocalDatabase oLocalDatabase = new LocalDatabase();

            if (oLocalDatabase.ConnectToDatabase())
            {
                // The statements below are UPDATEs keyed on TaskId and ParameterName. They change
                // only rows that already exist, so the parameter rows must be created first.
                if (Utility.CreateTaskParameters(_TaskId))
                {
                    // Writes the alternate code only when the user supplied one. It also updates
                    // the asset record through Utility, using the _AssetId loaded earlier.
                    if ((AlternateAssetCode.Enabled) && (AlternateAssetCode.Text != string.Empty))
                    {
                        // Dates are written as two-digit day, abbreviated month name, four-digit
                        // year and 24-hour time. The month name follows the current culture.
                        oLocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + LocalDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(AlternateAssetCode.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='AlternateAssetCode'");
                        Utility.SetAlternateAssetCode(_AssetId, AlternateAssetCode.Text);
                    }

                    //Task Parameters
                    oLocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + LocalDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(Accessible.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='Accessible'");
                    // Disabled fields are still written. Their placeholder text, such as "Not
                    // applicable", is stored as the parameter value.
                    oLocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + LocalDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(AccessibleSpecify.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='AccessibleSpecify'");
                    oLocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + LocalDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(UnitInspected.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='UnitInspected'");
                    oLocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + LocalDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(OnlineOffline.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='OnlineOffline'");
                    oLocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + LocalDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(FullEmpty.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='FullEmpty'");
                    oLocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + LocalDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(SupplyLive.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='SupplyLive'");
                    oLocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + LocalDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(DeadLegFromIsolation.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='DeadLegFromIsolation'");
                    oLocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + LocalDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(DeadLegDescription.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='DeadLegDescription'");
                    oLocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + LocalDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(LidFitted.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='LidFitted'");
                    oLocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + LocalDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(LidVented.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='LidVented'");
                    oLocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + LocalDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(LidScreened.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='LidScreened'");
                    oLocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + LocalDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(UnitAdequatelyInsulated.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='UnitAdequatelyInsulated'");
                    oLocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + LocalDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(LocalPipeWorkAdequatelyInsulated.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='LocalPipeWorkAdequatelyInsulated'");
                    oLocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + LocalDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(OverUnderCapacity.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='OverUnderCapacity'");
                    oLocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + LocalDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(InternallyAccessibleForSurvey.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='InternallyAccessibleForSurvey'");
                    oLocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + LocalDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(TraceHeatingPresent.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='TraceHeatingPresent'");
                    oLocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + LocalDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(TraceHeatingControlMode.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='TraceHeatingControlMode'");
                    // The operating temperature is free text from a TextBox and is saved as
                    // entered, after CleanseInput.
                    oLocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + LocalDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(TraceHeatingOperatingTemperature.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='TraceHeatingOperatingTemperature'");
                    oLocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + LocalDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(SludgeDebrisScore.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='SludgeDebrisScore'");
                    oLocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + LocalDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(OverallCondition.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='OverallCondition'");

                    // Additional notes and remove asset
                    oLocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + LocalDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(AddtionalNotes.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='AddtionalNotes'");
                    // The checkbox is stored as the literal "Yes" or "No", not as a boolean.
                    oLocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + LocalDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + (RemoveAsset.Checked ? "Yes" : "No") + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='RemoveAsset'");
                    // Only an Accessible value of exactly "No" gives Outstanding. "Yes", and an
                    // empty value allowed when RemoveAsset bypasses validation, both give
                    // Complete.
                    sTaskStatus = (Accessible.Text == "No") ? "Outstanding" : "Complete";
                    // CompletedDate is set for both statuses, and OperativeId records the session
                    // operative.
                    oLocalDatabase.ExecuteSQLQuery("UPDATE [Task] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + LocalDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',CompletedDate = '" + LocalDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',[Status]='" + sTaskStatus + "', OperativeId = '" + Session.OperativeId.ToString() + "' WHERE RowId ='" + _TaskId + "'");

                    MessageBox.Show("Task saved to the local database", "Task Saved", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    // Returning OK tells the caller the task was saved; this also closes the modal
                    // form.
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    // The parameter rows could not be created, so nothing was written and the form
                    // stays open.
                    MessageBox.Show("Task not saved to the local database - unable to create parameters", "Task Not Saved", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
            }
            else
            {
                // No connection was made, so no write was attempted and the form stays open.
                MessageBox.Show("Task not saved to the local database - unable to connect to database", "Task Not Saved", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Keypad entry for a temperature text box. It makes sure the box carries a temperature
        /// profile in its Tag, captures a value, and then classifies the box by its Name before
        /// Utility processes the result.
        /// </summary>
        private void NumberBox_GotFocus(object sender, EventArgs e)
        {
            Utility oUtility = new Utility();
                    
            //check to see if tag is empty and if so populate it with a temperature profile
            if (((TextBox)sender).Tag == null || ((TextBox)sender).Tag.ToString()==string.Empty)
            {
                //Create a new temperature profile
                ((TextBox)sender).Tag = new WeltaTra.TemperatureProfile();
            }

            //Sender is the textbox
            string sCapturedTemperature = oUtility.TypeOnKeyPad((TextBox)sender, this.FloatingButton);
            // An empty return means nothing was captured, so no processing takes place.
            if (sCapturedTemperature != string.Empty)
            {
                //What kind of temperature text box is it
                bool IsFeed = false;
                string TextBoxName = ((TextBox)sender).Name;
                string WaterType = string.Empty;
                // Any name containing "Feed" marks the reading as a feed reading, independent of
                // the water type below.
                if (TextBoxName.Contains("Feed")) IsFeed = true;

                // Base names decide the water type: "Flow", "Return" or "Contact" give Hot,
                // otherwise "Inlet" gives Cold. A name with none of these leaves WaterType empty.
                if (TextBoxName.Contains("Flow") || TextBoxName.Contains("Return") || TextBoxName.Contains("Contact")) WaterType = "Hot";
                else if (TextBoxName.Contains("Inlet")) WaterType = "Cold";
                    
                // A custom name overrides the base names
                if (TextBoxName.Contains("Hot")) WaterType = "Hot";
                // Checked last, so "Cold" wins over "Hot". For example, a box named HotInlet is
                // first Cold from "Inlet", then Hot from the override; ColdFlowHot ends as Cold.
                if (TextBoxName.Contains("Cold")) WaterType = "Cold";

                //Process the result
                oUtility.ProcessTemperatureResult((TextBox)sender, _DialogPanel, this.FloatingButton, WaterType, IsFeed, false, 1);
            }
        }

        /// <summary>
        /// Probe reading for a temperature field. The clicked control is mapped to its text box
        /// through Utility, and the reading then goes through the same Tag, name and water-type
        /// steps as the keypad path.
        /// </summary>
        private void TemperatureProbe_Click(object sender, EventArgs e)
        {
            Utility oUtility = new Utility();

            // Utility looks up the text box related to the clicked control from this form's
            // controls. Every later line uses that box, not the sender.
            TextBox RelatedTextBox = oUtility.GetRelatedTempertureTextBox(sender, this);

            //check to see if tag is empty and if so populate it with a temperature profile
            if (RelatedTextBox.Tag == null || RelatedTextBox.Tag.ToString()==string.Empty)
            {
                //Create a new temperature profile
                RelatedTextBox.Tag = new WeltaTra.TemperatureProfile();
            }
            //Sender is the button pressed so get the releated textbox and obtain the reading
            string sCapturedTemperature = oUtility.GetTemperatureFromProbe(RelatedTextBox);
            // An empty probe result skips processing, so the box's profile and text are left as
            // Utility returned them.
            if (sCapturedTemperature != string.Empty)
            {
                //What kind of temperature text box is it
                bool IsFeed = false;
                string TextBoxName = RelatedTextBox.Name;
                string WaterType = string.Empty;
                // Same rule as the keypad path: "Feed" anywhere in the name makes this a feed
                // reading.
                if (TextBoxName.Contains("Feed")) IsFeed = true;

                // Same base-name mapping as the keypad path: Flow, Return or Contact give Hot,
                // otherwise Inlet gives Cold.
                if (TextBoxName.Contains("Flow") || TextBoxName.Contains("Return") || TextBoxName.Contains("Contact")) WaterType = "Hot";
                else if (TextBoxName.Contains("Inlet")) WaterType = "Cold";
                    
                // A custom name overrides the base names
                if (TextBoxName.Contains("Hot")) WaterType = "Hot";
                // "Hot" and then "Cold" in the name override the base mapping. A name containing
                // both ends as Cold.
                if (TextBoxName.Contains("Cold")) WaterType = "Cold";

                //Process the result
                oUtility.ProcessTemperatureResult(RelatedTextBox, _DialogPanel, this.FloatingButton, WaterType, IsFeed, false, 1);
            }
        }

        /// <summary>
        /// Only unlocks the alternate code box and moves focus there. Nothing is saved until Update
        /// runs.
        /// </summary>
        private void EditButton_Click(object sender, EventArgs e)
        {
            //Enabled the alternate asset code field to allow changes
            AlternateAssetCode.ReadOnly = false;
            // Focus puts the caret in the box so typing or scanning goes straight into it.
            AlternateAssetCode.Focus();
        }

        /// <summary>
        /// Sets up the whole form around the accessibility answer. "No" locks every dependent field
        /// with placeholder text and opens the reason box. Any other value reopens the fields and
        /// clears them for entry.
        /// </summary>
        private void Accessible_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Exact text compare, so only the literal "No" takes this branch. "Yes", and an empty text
        // after a reset, take the else branch.
        if (Accessible.Text == "No")
        {
            AccessibleSpecify.Enabled = true;
            // Cleared so that ValidateEntry flags it until the user gives a reason.
            AccessibleSpecify.Text = string.Empty;

            UnitInspected.Enabled = false;
            // Assigning SelectedItem can change the combo's selection. Where a combo has its own
            // SelectedIndexChanged handler, such as LidFitted or TraceHeatingPresent, that handler
            // then runs and updates its own dependent fields.
            UnitInspected.SelectedItem = "Not applicable";
            OnlineOffline.Enabled = false;
            OnlineOffline.SelectedItem = "Not applicable";
            FullEmpty.Enabled = false;
            FullEmpty.SelectedItem = "Not applicable";
            SupplyLive.Enabled = false;
            SupplyLive.SelectedItem = "Not applicable";
            DeadLegFromIsolation.Enabled = false;
            DeadLegFromIsolation.SelectedItem = "Not applicable";
            DeadLegDescription.Enabled = false;
            // Placeholder text keeps the description non-empty, so it passes validation while
            // locked.
            DeadLegDescription.Text = "Not applicable";
            LidFitted.Enabled = false;
            LidFitted.SelectedItem = "Not applicable";
            UnitAdequatelyInsulated.Enabled = false;
            UnitAdequatelyInsulated.SelectedItem = "Not applicable";
            LocalPipeWorkAdequatelyInsulated.Enabled = false;
            LocalPipeWorkAdequatelyInsulated.SelectedItem = "Not applicable";
            OverUnderCapacity.Enabled = false;
            OverUnderCapacity.SelectedItem = "Not applicable";
            InternallyAccessibleForSurvey.Enabled = false;
            InternallyAccessibleForSurvey.SelectedItem = "Not applicable";
            TraceHeatingPresent.Enabled = false;
            TraceHeatingPresent.SelectedItem = "Not applicable";
            OverallCondition.Enabled = false;
            OverallCondition.SelectedItem = "Not applicable";
        }
        else
        {
            AccessibleSpecify.Enabled = false;
            // Filled with placeholder text because ValidateEntry rejects an empty reason even when
            // Accessible is Yes.
            AccessibleSpecify.Text = "Not applicable";

            UnitInspected.Enabled = true;
            // Resets the answer to empty so the user must choose again after a change of
            // accessibility.
            UnitInspected.SelectedItem = string.Empty;
            OnlineOffline.Enabled = true;
            OnlineOffline.SelectedItem = string.Empty;
            FullEmpty.Enabled = true;
            FullEmpty.SelectedItem = string.Empty;
            SupplyLive.Enabled = true;
            SupplyLive.SelectedItem = string.Empty;
            DeadLegFromIsolation.Enabled = true;
            DeadLegFromIsolation.SelectedItem = string.Empty;
            DeadLegDescription.Enabled = true;
            DeadLegDescription.Text = string.Empty;
            LidFitted.Enabled = true;
            LidFitted.SelectedItem = string.Empty;
            UnitAdequatelyInsulated.Enabled = true;
            UnitAdequatelyInsulated.SelectedItem = string.Empty;
            LocalPipeWorkAdequatelyInsulated.Enabled = true;
            LocalPipeWorkAdequatelyInsulated.SelectedItem = string.Empty;
            OverUnderCapacity.Enabled = true;
            OverUnderCapacity.SelectedItem = string.Empty;
            InternallyAccessibleForSurvey.Enabled = true;
            InternallyAccessibleForSurvey.SelectedItem = string.Empty;
            TraceHeatingPresent.Enabled = true;
            TraceHeatingPresent.SelectedItem = string.Empty;
            OverallCondition.Enabled = true;
            OverallCondition.SelectedItem = string.Empty;
        }
    }

    /// <summary>
    /// Lid vent and screen questions apply only when a lid is fitted. Any answer other than exactly
    /// "Yes" locks both.
    /// </summary>
    private void LidFitted_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (LidFitted.Text == "Yes")
        {
            LidVented.Enabled = true;
            // Cleared on re-enable so a previous "Not applicable" is not carried into a fitted
            // lid.
            LidVented.SelectedItem = string.Empty;
            LidScreened.Enabled = true;
            LidScreened.SelectedItem = string.Empty;
        }
        else
        {
            LidVented.Enabled = false;
            // Locked fields get placeholder text so ValidateEntry sees them as filled.
            LidVented.SelectedItem = "Not applicable";
            LidScreened.Enabled = false;
            LidScreened.SelectedItem = "Not applicable";
        }
    }

    /// <summary>
    /// A dead-leg description is needed only when isolation created dead legs. Any answer other
    /// than "Yes" locks it with placeholder text.
    /// </summary>
    private void DeadLegFromIsolation_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (DeadLegFromIsolation.Text == "Yes")
        {
            DeadLegDescription.Enabled = true;
            // Emptied so the required-field check in ValidateEntry forces the user to describe the
            // dead legs.
            DeadLegDescription.Text = string.Empty;
        }
        else
        {
            DeadLegDescription.Enabled = false;
            DeadLegDescription.Text = "Not applicable";
        }
    }

    /// <summary>
    /// The sludge and debris score applies only after internal access was gained. Other answers
    /// lock it.
    /// </summary>
    private void InternallyAccessibleForSurvey_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (InternallyAccessibleForSurvey.Text == "Yes")
        {
            SludgeDebrisScore.Enabled = true;
            // Cleared so a score must be picked again; ValidateEntry rejects an empty score when
            // Accessible is Yes.
            SludgeDebrisScore.SelectedItem = string.Empty;
        }
        else
        {
            SludgeDebrisScore.Enabled = false;
            SludgeDebrisScore.SelectedItem = "Not applicable";
        }
    }

    /// <summary>
    /// Control mode and operating temperature are asked only when frost protection is present. Any
    /// other answer locks both with placeholder text.
    /// </summary>
    private void TraceHeatingPresent_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (TraceHeatingPresent.Text == "Yes")
        {
            TraceHeatingControlMode.Enabled = true;
            TraceHeatingControlMode.SelectedItem = string.Empty;
            TraceHeatingOperatingTemperature.Enabled = true;
            // Emptied so a temperature must be entered; the empty check in ValidateEntry enforces
            // it.
            TraceHeatingOperatingTemperature.Text = string.Empty;
        }
        else
        {
            TraceHeatingControlMode.Enabled = false;
            TraceHeatingControlMode.SelectedItem = "Not applicable";
            TraceHeatingOperatingTemperature.Enabled = false;
            // Placeholder text lets the temperature pass validation and is saved as the parameter
            // value.
            TraceHeatingOperatingTemperature.Text = "Not applicable";
        }
    }

    /// <summary>
    /// Checks required fields and returns false if any is empty, colouring each empty one blue.
    /// Every check runs, rather than stopping at the first failure, so all missing fields are
    /// highlighted together.
    /// </summary>
    private bool ValidateEntry()
    {
        // Starts valid, and any single empty field clears it. It never flips back to true.
        bool TaskValid = true;
        // Gate for the long block of dependent checks. It is set only when Accessible reads
        // exactly "Yes".
        bool AccessibleYes = false;
    
        //this is only required when the removal checkbox has not been ticked
        if (!RemoveAsset.Checked)
        {
            // An empty Accessible fails here and also leaves AccessibleYes false, so the dependent
            // fields are not checked in that pass.
            if (string.IsNullOrEmpty(Accessible.Text))
            {
                Accessible.BackColor = System.Drawing.Color.Blue;
                TaskValid = false;
            }
            else if (Accessible.Text == "Yes")
            {
                AccessibleYes = true;
            }

            // Checked whatever Accessible holds. The Accessible handler keeps this box filled with
            // placeholder text except when the answer is No.
            if (string.IsNullOrEmpty(AccessibleSpecify.Text))
            {
                AccessibleSpecify.BackColor = System.Drawing.Color.Blue;
                TaskValid = false;
            }

            // If the Accessible drop down is selected as Yes then the following fields are mandatory
            if (AccessibleYes)
            {
                if (string.IsNullOrEmpty(UnitInspected.Text))
                {
                    UnitInspected.BackColor = System.Drawing.Color.Blue;
                    TaskValid = false;
                }

                if (string.IsNullOrEmpty(OnlineOffline.Text))
                {
                    OnlineOffline.BackColor = System.Drawing.Color.Blue;
                    TaskValid = false;
                }

                if (string.IsNullOrEmpty(FullEmpty.Text))
                {
                    FullEmpty.BackColor = System.Drawing.Color.Blue;
                    TaskValid = false;
                }

                if (string.IsNullOrEmpty(SupplyLive.Text))
                {
                    SupplyLive.BackColor = System.Drawing.Color.Blue;
                    TaskValid = false;
                }

                if (string.IsNullOrEmpty(DeadLegFromIsolation.Text))
                {
                    DeadLegFromIsolation.BackColor = System.Drawing.Color.Blue;
                    TaskValid = false;
                }

                if (string.IsNullOrEmpty(DeadLegDescription.Text))
                {
                    DeadLegDescription.BackColor = System.Drawing.Color.Blue;
                    TaskValid = false;
                }

                if (string.IsNullOrEmpty(LidFitted.Text))
                {
                    LidFitted.BackColor = System.Drawing.Color.Blue;
                    TaskValid = false;
                }

                // Disabled lid fields carry placeholder text, so they fail only when left truly
                // empty after a Yes on LidFitted.
                if (string.IsNullOrEmpty(LidVented.Text))
                {
                    LidVented.BackColor = System.Drawing.Color.Blue;
                    TaskValid = false;
                }

                if (string.IsNullOrEmpty(LidScreened.Text))
                {
                    LidScreened.BackColor = System.Drawing.Color.Blue;
                    TaskValid = false;
                }

                if (string.IsNullOrEmpty(UnitAdequatelyInsulated.Text))
                {
                    UnitAdequatelyInsulated.BackColor = System.Drawing.Color.Blue;
                    TaskValid = false;
                }

                if (string.IsNullOrEmpty(LocalPipeWorkAdequatelyInsulated.Text))
                {
                    LocalPipeWorkAdequatelyInsulated.BackColor = System.Drawing.Color.Blue;
                    TaskValid = false;
                }

                if (string.IsNullOrEmpty(OverUnderCapacity.Text))
                {
                    OverUnderCapacity.BackColor = System.Drawing.Color.Blue;
                    TaskValid = false;
                }

                if (string.IsNullOrEmpty(InternallyAccessibleForSurvey.Text))
                {
                    InternallyAccessibleForSurvey.BackColor = System.Drawing.Color.Blue;
                    TaskValid = false;
                }

                if (string.IsNullOrEmpty(TraceHeatingPresent.Text))
                {
                    TraceHeatingPresent.BackColor = System.Drawing.Color.Blue;
                    TaskValid = false;
                }

                // Control mode and operating temperature are checked even when frost protection is
                // absent. There they pass because their handler filled them with placeholder text.
                if (string.IsNullOrEmpty(TraceHeatingControlMode.Text))
                {
                    TraceHeatingControlMode.BackColor = System.Drawing.Color.Blue;
                    TaskValid = false;
                }

                if (string.IsNullOrEmpty(TraceHeatingOperatingTemperature.Text))
                {
                    TraceHeatingOperatingTemperature.BackColor = System.Drawing.Color.Blue;
                    TaskValid = false;
                }

                // The sludge score passes when locked because InternallyAccessibleForSurvey filled
                // it with placeholder text.
                if (string.IsNullOrEmpty(SludgeDebrisScore.Text))
                {
                    SludgeDebrisScore.BackColor = System.Drawing.Color.Blue;
                    TaskValid = false;
                }

                if (string.IsNullOrEmpty(OverallCondition.Text))
                {
                    OverallCondition.BackColor = System.Drawing.Color.Blue;
                    TaskValid = false;
                }
            }
        }
        // Highlighted controls keep their blue background on later passes, because this method
        // only ever sets BackColor.
        return TaskValid;
    }
    }
}
