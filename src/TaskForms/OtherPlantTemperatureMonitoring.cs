/*
 * Records a temperature-monitoring task for one "Other Plant" asset on a form that reads and
 * writes a local SQL Server Compact database. On load it looks up the task joined to its asset,
 * fills the header fields and decides from the asset's hot and cold types which temperature boxes
 * start enabled. The accessibility and presence combos then switch the temperature boxes on and
 * off, and readings come from a keypad or a probe into each box's TemperatureProfile tag. Update
 * validates, writes each answer into its TaskParameter row using one shared timestamp, then marks
 * the Task Outstanding or Complete.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using System.Text;

namespace WeltaTra.TaskForms
{
    public class OtherPlantTemperatureMonitoring : System.Windows.Forms.Form
    {
        #region Windows Form Designer generated code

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
        internal System.Windows.Forms.Button TemperatureFeedHotT;
        internal System.Windows.Forms.TextBox TemperatureFeedHot;
        internal System.Windows.Forms.Label TemperatureFeedColdLabel;
        internal System.Windows.Forms.Label TemperatureFeedHotLabel;
        internal System.Windows.Forms.TextBox AccessibleSpecify;
        internal System.Windows.Forms.ComboBox Accessible;
        internal System.Windows.Forms.Label TankAccessibleLabel;
        internal System.Windows.Forms.TextBox AssetNumber;
        internal System.Windows.Forms.Label AssetNumberLabel;
        internal System.Windows.Forms.TextBox TaskReference;
        internal System.Windows.Forms.Label TaskReferenceLabel;
        internal System.Windows.Forms.Label AssetLocation;
        internal System.Windows.Forms.Label LabelTaskType;
        private System.Windows.Forms.MenuItem MenuItemUpdate;
        private System.Windows.Forms.MainMenu MainMenuForm;
        private System.Windows.Forms.MenuItem MenuItemBack;
        internal System.Windows.Forms.Label LabelTaskAssetType;
        internal System.Windows.Forms.ComboBox ColdPresent;
        internal System.Windows.Forms.Label ColdPresentLabel;
        internal System.Windows.Forms.ComboBox HotPresent;
        internal System.Windows.Forms.Label HotPresentLabel;
        private System.Windows.Forms.Button FloatingButton;

        /// <summary>
        /// Only the components container is released here; the base call handles the child
        /// controls.
        /// </summary>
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
            this.TemperatureFeedHotT = new System.Windows.Forms.Button();
            this.TemperatureFeedHot = new System.Windows.Forms.TextBox();
            this.TemperatureFeedColdLabel = new System.Windows.Forms.Label();
            this.TemperatureFeedHotLabel = new System.Windows.Forms.Label();
            this.AccessibleSpecify = new System.Windows.Forms.TextBox();
            this.Accessible = new System.Windows.Forms.ComboBox();
            this.TankAccessibleLabel = new System.Windows.Forms.Label();
            this.AssetNumber = new System.Windows.Forms.TextBox();
            this.AssetNumberLabel = new System.Windows.Forms.Label();
            this.TaskReference = new System.Windows.Forms.TextBox();
            this.TaskReferenceLabel = new System.Windows.Forms.Label();
            this.AssetLocation = new System.Windows.Forms.Label();
            this.LabelTaskType = new System.Windows.Forms.Label();
            this.MenuItemUpdate = new System.Windows.Forms.MenuItem();
            this.MainMenuForm = new System.Windows.Forms.MainMenu();
            this.MenuItemBack = new System.Windows.Forms.MenuItem();
            this.LabelTaskAssetType = new System.Windows.Forms.Label();
            this.ColdPresent = new System.Windows.Forms.ComboBox();
            this.ColdPresentLabel = new System.Windows.Forms.Label();
            this.HotPresent = new System.Windows.Forms.ComboBox();
            this.HotPresentLabel = new System.Windows.Forms.Label();
            this.FloatingButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // ScanButton
            // 
            this.ScanButton.Location = new System.Drawing.Point(142, 392);
            this.ScanButton.Name = "ScanButton";
            this.ScanButton.Size = new System.Drawing.Size(82, 21);
            this.ScanButton.TabIndex = 1445;
            this.ScanButton.Text = "Scan";
            this.ScanButton.Visible = false;
            // 
            // AlternateAssetCode
            // 
            this.AlternateAssetCode.Location = new System.Drawing.Point(0, 392);
            this.AlternateAssetCode.Name = "AlternateAssetCode";
            this.AlternateAssetCode.ReadOnly = true;
            this.AlternateAssetCode.Size = new System.Drawing.Size(224, 21);
            this.AlternateAssetCode.TabIndex = 1443;
            // 
            // EditButton
            // 
            this.EditButton.Location = new System.Drawing.Point(142, 376);
            this.EditButton.Name = "EditButton";
            this.EditButton.Size = new System.Drawing.Size(82, 15);
            this.EditButton.TabIndex = 1444;
            this.EditButton.Text = "Edit";
            this.EditButton.Click += new System.EventHandler(this.EditButton_Click);
            // 
            // AlternateAssetNumberLabel
            // 
            this.AlternateAssetNumberLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.AlternateAssetNumberLabel.Location = new System.Drawing.Point(0, 377);
            this.AlternateAssetNumberLabel.Name = "AlternateAssetNumberLabel";
            this.AlternateAssetNumberLabel.Size = new System.Drawing.Size(148, 12);
            this.AlternateAssetNumberLabel.Text = "Alternative Asset No";
            // 
            // RemoveAsset
            // 
            this.RemoveAsset.BackColor = System.Drawing.Color.Red;
            this.RemoveAsset.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.RemoveAsset.Location = new System.Drawing.Point(0, 349);
            this.RemoveAsset.Name = "RemoveAsset";
            this.RemoveAsset.Size = new System.Drawing.Size(224, 20);
            this.RemoveAsset.TabIndex = 1452;
            this.RemoveAsset.Text = "Remove Asset";
            // 
            // AddtionalNotes
            // 
            this.AddtionalNotes.Location = new System.Drawing.Point(0, 282);
            this.AddtionalNotes.MaxLength = 255;
            this.AddtionalNotes.Multiline = true;
            this.AddtionalNotes.Name = "AddtionalNotes";
            this.AddtionalNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.AddtionalNotes.Size = new System.Drawing.Size(225, 62);
            this.AddtionalNotes.TabIndex = 1451;
            // 
            // LabelAddtionalNotes
            // 
            this.LabelAddtionalNotes.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.LabelAddtionalNotes.Location = new System.Drawing.Point(0, 269);
            this.LabelAddtionalNotes.Name = "LabelAddtionalNotes";
            this.LabelAddtionalNotes.Size = new System.Drawing.Size(225, 19);
            this.LabelAddtionalNotes.Text = "Additional Notes";
            // 
            // TemperatureFeedColdT
            // 
            this.TemperatureFeedColdT.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
            this.TemperatureFeedColdT.Location = new System.Drawing.Point(209, 200);
            this.TemperatureFeedColdT.Name = "TemperatureFeedColdT";
            this.TemperatureFeedColdT.Size = new System.Drawing.Size(15, 21);
            this.TemperatureFeedColdT.TabIndex = 1450;
            this.TemperatureFeedColdT.Text = "T";
            this.TemperatureFeedColdT.Click += new System.EventHandler(this.TemperatureProbe_Click);
            // 
            // TemperatureFeedCold
            // 
            this.TemperatureFeedCold.AcceptsTab = true;
            this.TemperatureFeedCold.Location = new System.Drawing.Point(115, 200);
            this.TemperatureFeedCold.Name = "TemperatureFeedCold";
            this.TemperatureFeedCold.Size = new System.Drawing.Size(95, 21);
            this.TemperatureFeedCold.TabIndex = 1449;
            this.TemperatureFeedCold.GotFocus += new System.EventHandler(this.NumberBox_GotFocus);
            // 
            // TemperatureFeedHotT
            // 
            this.TemperatureFeedHotT.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
            this.TemperatureFeedHotT.Location = new System.Drawing.Point(209, 238);
            this.TemperatureFeedHotT.Name = "TemperatureFeedHotT";
            this.TemperatureFeedHotT.Size = new System.Drawing.Size(15, 21);
            this.TemperatureFeedHotT.TabIndex = 1448;
            this.TemperatureFeedHotT.Text = "T";
            this.TemperatureFeedHotT.Click += new System.EventHandler(this.TemperatureProbe_Click);
            // 
            // TemperatureFeedHot
            // 
            this.TemperatureFeedHot.Location = new System.Drawing.Point(115, 238);
            this.TemperatureFeedHot.Name = "TemperatureFeedHot";
            this.TemperatureFeedHot.Size = new System.Drawing.Size(95, 21);
            this.TemperatureFeedHot.TabIndex = 1447;
            this.TemperatureFeedHot.GotFocus += new System.EventHandler(this.NumberBox_GotFocus);
            // 
            // TemperatureFeedColdLabel
            // 
            this.TemperatureFeedColdLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.TemperatureFeedColdLabel.Location = new System.Drawing.Point(115, 184);
            this.TemperatureFeedColdLabel.Name = "TemperatureFeedColdLabel";
            this.TemperatureFeedColdLabel.Size = new System.Drawing.Size(106, 19);
            this.TemperatureFeedColdLabel.Text = "Cold Temp";
            // 
            // TemperatureFeedHotLabel
            // 
            this.TemperatureFeedHotLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.TemperatureFeedHotLabel.Location = new System.Drawing.Point(115, 225);
            this.TemperatureFeedHotLabel.Name = "TemperatureFeedHotLabel";
            this.TemperatureFeedHotLabel.Size = new System.Drawing.Size(95, 19);
            this.TemperatureFeedHotLabel.Text = "Hot Temp";
            // 
            // AccessibleSpecify
            // 
            this.AccessibleSpecify.Enabled = false;
            this.AccessibleSpecify.Location = new System.Drawing.Point(65, 159);
            this.AccessibleSpecify.Multiline = true;
            this.AccessibleSpecify.Name = "AccessibleSpecify";
            this.AccessibleSpecify.Size = new System.Drawing.Size(159, 22);
            this.AccessibleSpecify.TabIndex = 1442;
            this.AccessibleSpecify.Text = "N/A";
            // 
            // Accessible
            // 
            this.Accessible.Items.Add("Yes");
            this.Accessible.Items.Add("No");
            this.Accessible.Location = new System.Drawing.Point(0, 159);
            this.Accessible.Name = "Accessible";
            this.Accessible.Size = new System.Drawing.Size(59, 22);
            this.Accessible.TabIndex = 1441;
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
            this.AssetNumber.TabIndex = 1458;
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
            this.TaskReference.TabIndex = 1454;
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
            this.LabelTaskType.Text = "Temperature Monitoring";
            this.LabelTaskType.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // MenuItemUpdate
            // 
            this.MenuItemUpdate.Text = "Update";
            this.MenuItemUpdate.Click += new System.EventHandler(this.MenuItemUpdate_Click);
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
            // LabelTaskAssetType
            // 
            this.LabelTaskAssetType.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.LabelTaskAssetType.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.LabelTaskAssetType.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.LabelTaskAssetType.Location = new System.Drawing.Point(0, 0);
            this.LabelTaskAssetType.Name = "LabelTaskAssetType";
            this.LabelTaskAssetType.Size = new System.Drawing.Size(227, 22);
            this.LabelTaskAssetType.Text = "Other Plant";
            this.LabelTaskAssetType.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // ColdPresent
            // 
            this.ColdPresent.Items.Add("Yes");
            this.ColdPresent.Items.Add("No");
            this.ColdPresent.Items.Add("N/A");
            this.ColdPresent.Location = new System.Drawing.Point(0, 200);
            this.ColdPresent.Name = "ColdPresent";
            this.ColdPresent.Size = new System.Drawing.Size(110, 22);
            this.ColdPresent.TabIndex = 1493;
            this.ColdPresent.SelectedIndexChanged += new System.EventHandler(this.ColdPresent_SelectedIndexChanged);
            // 
            // ColdPresentLabel
            // 
            this.ColdPresentLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.ColdPresentLabel.Location = new System.Drawing.Point(0, 184);
            this.ColdPresentLabel.Name = "ColdPresentLabel";
            this.ColdPresentLabel.Size = new System.Drawing.Size(108, 14);
            this.ColdPresentLabel.Text = "Cold present?";
            // 
            // HotPresent
            // 
            this.HotPresent.Items.Add("Yes");
            this.HotPresent.Items.Add("No");
            this.HotPresent.Items.Add("N/A");
            this.HotPresent.Location = new System.Drawing.Point(0, 238);
            this.HotPresent.Name = "HotPresent";
            this.HotPresent.Size = new System.Drawing.Size(110, 22);
            this.HotPresent.TabIndex = 1496;
            this.HotPresent.SelectedIndexChanged += new System.EventHandler(this.HotPresent_SelectedIndexChanged);
            // 
            // HotPresentLabel
            // 
            this.HotPresentLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.HotPresentLabel.Location = new System.Drawing.Point(0, 225);
            this.HotPresentLabel.Name = "HotPresentLabel";
            this.HotPresentLabel.Size = new System.Drawing.Size(108, 14);
            this.HotPresentLabel.Text = "Hot present?";
            // 
            // FloatingButton
            // 
            this.FloatingButton.Location = new System.Drawing.Point(0, 0);
            this.FloatingButton.Name = "FloatingButton";
            this.FloatingButton.Size = new System.Drawing.Size(1, 1);
            this.FloatingButton.TabIndex = 1513;
            // 
            // OtherPlantTemperatureMonitoring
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
            this.Controls.Add(this.TemperatureFeedHotT);
            this.Controls.Add(this.TemperatureFeedHot);
            this.Controls.Add(this.TemperatureFeedHotLabel);
            this.Controls.Add(this.HotPresent);
            this.Controls.Add(this.HotPresentLabel);
            this.Controls.Add(this.TemperatureFeedColdT);
            this.Controls.Add(this.TemperatureFeedCold);
            this.Controls.Add(this.TemperatureFeedColdLabel);
            this.Controls.Add(this.ColdPresent);
            this.Controls.Add(this.ColdPresentLabel);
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
            this.Name = "OtherPlantTemperatureMonitoring";
            this.Text = "Calrivio";
            this.Load += new System.EventHandler(this.OtherPlantTemperatureMonitoring_Load);
            this.ResumeLayout(false);
        }

        #endregion Windows Form Designer generated code

        #region Private Parameters

        /// <summary>
        /// Set once in Load to whether a probe has an address above zero and is connected; every
        /// probe "T" button is enabled only while this is true.
        /// </summary>
        private bool _ProbeStatus;
        /// <summary>
        /// True unless the asset's HotType is exactly "None"; an empty or DBNull HotType reads as
        /// "" and so counts as having a hot feed.
        /// </summary>
        private bool _Hot;
        /// <summary>
        /// True only when HotType is exactly "Blended", in which case the hot label is renamed.
        /// </summary>
        private bool _Blended;
        /// <summary>
        /// Same rule as _Hot, applied to ColdType.
        /// </summary>
        private bool _Cold;

        /// <summary>
        /// Task row id, read in Load for the lookup and in Update for every WHERE clause.
        /// </summary>
        private Guid _TaskId;
        /// <summary>
        /// Asset id from the task row, used when saving an alternate asset code; it keeps its
        /// default value when no task row is found.
        /// </summary>
        private Guid _AssetId;        

        /// <summary>
        /// One panel instance shared by both temperature boxes and passed to every
        /// ProcessTemperatureResult call.
        /// </summary>
        private TemperaturePanel _DialogPanel = new TemperaturePanel();
        
        #endregion Private Parameters

        #region Constructor

        public OtherPlantTemperatureMonitoring()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to the parameterless constructor so all controls exist before the task id is
        /// stored.
        /// </summary>
        public OtherPlantTemperatureMonitoring(Guid TaskId)
            : this()
        {
            this._TaskId = TaskId;
        }

        #endregion Constructor

        #region Events

        private void OtherPlantTemperatureMonitoring_Load(object sender, EventArgs e)
        {
            // Evaluated only at load, so a probe connecting or dropping later does not change
            // which T buttons the presence handlers enable.
            this._ProbeStatus = Session.ProbeAddress > 0 && Session.ProbeConnected;

            LocalDatabase ctx = new LocalDatabase();
            if (ctx.ConnectToDatabase() == true)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("SELECT [Task].[LocationName], [Task].[AssetType], [Task].[TaskRef], [Task].[AssetId], [Asset].[HotType], [Asset].[ColdType], [Task].[AssetNumber], [Task].[RowId] FROM [Task] INNER JOIN [Asset] ON [Task].[AssetId] = [Asset].[RowId] ");
                // The Guid is formatted into the string, so the value matches RowId as text.
                sb.Append("WHERE [Task].[RowId] = '" + this._TaskId.ToString() + "' ");

                DataTable dT = ctx.GetTableData("TaskData", sb.ToString());

                // Only the first row is used; with no match the header shows "Asset not Found" and
                // the hot and cold flags stay false.
                if (dT.Rows.Count > 0)
                {
                    this.LabelTaskAssetType.Text = "Other Plant - " + dT.Rows[0]["AssetType"].ToString();
                    this.AssetLocation.Text = dT.Rows[0]["LocationName"].ToString();
                    this.TaskReference.Text = dT.Rows[0]["TaskRef"].ToString();
                    this.AssetNumber.Text = dT.Rows[0]["AssetNumber"].ToString();
                    this._AssetId = (Guid)dT.Rows[0]["AssetId"];

                    // Example: HotType "Blended" gives _Hot true and _Blended true; "None" gives
                    // both false.
                    this._Hot = dT.Rows[0]["HotType"].ToString() == "None" ? false : true;
                    this._Blended = dT.Rows[0]["HotType"].ToString() == "Blended" ? true : false;
                    this._Cold = dT.Rows[0]["ColdType"].ToString() == "None" ? false : true;
                }
                else
                {
                    this.LabelTaskAssetType.Text = "Other Plant";
                    this.AssetLocation.Text = "Asset not Found";
                    this.TaskReference.Text = string.Empty;
                    this.AssetNumber.Text = string.Empty; 
                }
                                
                // All three combos go through GetReferenceList with the same "YN" argument, only
                // when the database connection succeeded.
                Utility.GetReferenceList(this.Accessible, "YN", string.Empty);
                Utility.GetReferenceList(this.ColdPresent, "YN", string.Empty);
                Utility.GetReferenceList(this.HotPresent, "YN", string.Empty);
            }

           // If the connection failed, _Hot and _Cold are still false, so both temperature boxes
           // and both probe buttons end up disabled.
           this.TemperatureFeedHot.Enabled = this._Hot;
           this.TemperatureFeedHotT.Enabled = (this._Hot && this._ProbeStatus);
           // _Blended alone is not enough; the label only changes when the asset also has a hot
           // feed.
           if (this._Hot && this._Blended)
              this.TemperatureFeedHotLabel.Text = "Blended Temp.";
           this.TemperatureFeedCold.Enabled = this._Cold;
           this.TemperatureFeedColdT.Enabled = (this._Cold && this._ProbeStatus); 
        }

        /// <summary>
        /// Setting DialogResult on a modal form closes it; when the confirmation is declined
        /// nothing happens and the form stays open.
        /// </summary>
        private void MenuItemBack_Click(object sender, EventArgs e)
        {
            if (Utility.ConfirmClosing() == true)
                this.DialogResult = DialogResult.Cancel;
        }

        private void MenuItemUpdate_Click(object sender, EventArgs e)
        {
            // Carry out mandatory entry checks
            if (ValidateEntry() == false)
            {
                // ValidateEntry has already painted the missing fields blue, which this message
                // refers to.
                MessageBox.Show("Please complete all fields highlighted in blue", "Incomplete record", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }

            Cursor.Current = Cursors.WaitCursor;

            string status = string.Empty;
            // Captured once so every parameter row and the task row carry the same LastUpdatedOn
            // and CompletedDate.
            DateTime currentDateTime = System.DateTime.Now;

            LocalDatabase ctx = new LocalDatabase();
            if (ctx.ConnectToDatabase() == true)
            {
                // Every statement below is an UPDATE matched on TaskId and ParameterName, changing
                // only rows already present, so they run only after CreateTaskParameters returns
                // true.
                if (Utility.CreateTaskParameters(this._TaskId) == true)
                {
                    // The alternate code is saved only when non-empty, both as a task parameter
                    // and through SetAlternateAssetCode against the asset id found at load.
                    if (this.AlternateAssetCode.Enabled && this.AlternateAssetCode.Text != string.Empty)
                    {
                        ctx.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + currentDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(this.AlternateAssetCode.Text) + "' WHERE TaskId ='" + this._TaskId + "' AND ParameterName ='AlternateAssetCode'");
                        Utility.SetAlternateAssetCode(this._AssetId, this.AlternateAssetCode.Text);
                    }
                    
                    // Combo texts are embedded with single quotes doubled; free-text fields go
                    // through CleanseInput instead.
                    ctx.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + currentDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + this.Accessible.Text.Replace("'", "''") + "' WHERE TaskId ='" + this._TaskId + "' AND ParameterName ='Accessible'");
                    ctx.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + currentDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(this.AccessibleSpecify.Text) + "' WHERE TaskId ='" + this._TaskId + "' AND ParameterName ='AccessibleSpecify'");
                    ctx.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + currentDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + this.ColdPresent.Text.Replace("'", "''") + "' WHERE TaskId ='" + this._TaskId + "' AND ParameterName ='ColdPresent'");

                    // The stored value is the TemperatureProfile text held in the Tag, not the box
                    // text. The Tag is assigned in NumberBox_GotFocus or TemperatureProbe_Click; a
                    // box never touched has none and saves an empty string.
                    // Temperatures are skipped when the asset is flagged for removal or the feed
                    // is disabled.
                    if (this.TemperatureFeedCold.Enabled && this.RemoveAsset.Checked == false)
                        ctx.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + currentDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Convert.ToString(this.TemperatureFeedCold.Tag) + "' WHERE TaskId ='" + this._TaskId + "' AND ParameterName ='TemperatureFeedCold'");

                    // Presence answers are always written, even when the matching temperature is
                    // skipped.
                    ctx.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + currentDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + this.HotPresent.Text.Replace("'", "''") + "' WHERE TaskId ='" + this._TaskId + "' AND ParameterName ='HotPresent'");
                    if (this.TemperatureFeedHot.Enabled && this.RemoveAsset.Checked == false)
                        ctx.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + currentDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Convert.ToString(this.TemperatureFeedHot.Tag) + "' WHERE TaskId ='" + this._TaskId + "' AND ParameterName ='TemperatureFeedHot'");
                   
                    ctx.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + currentDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(this.AddtionalNotes.Text) + "' WHERE TaskId ='" + this._TaskId + "' AND ParameterName ='AddtionalNotes'");
                    // The checkbox is stored as the text "Yes" or "No".
                    ctx.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + currentDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + (this.RemoveAsset.Checked == true ? "Yes" : "No") + "' WHERE TaskId ='" + this._TaskId + "' AND ParameterName ='RemoveAsset'");

                    // An "No" accessibility answer leaves the task Outstanding; any other answer,
                    // including removal with no answer, marks it Complete, and CompletedDate is
                    // set in both cases.
                    status = this.Accessible.Text == "No" ? "Outstanding" : "Complete";
                    ctx.ExecuteSQLQuery("UPDATE [Task] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + currentDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',CompletedDate = '" + currentDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',[Status]='" + status + "', OperativeId = '" + Session.OperativeId.ToString() + "' WHERE RowId ='" + this._TaskId + "'");

                    MessageBox.Show("Task saved to the local database", "Task Saved", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    // Closes the modal form with OK only after a full save; the failure branches
                    // leave the form open.
                    this.DialogResult = DialogResult.OK;
                }
                else
                    MessageBox.Show("Task not saved to the local database - unable to create parameters", "Task Not Saved", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
            else
                MessageBox.Show("Task not saved to the local database - unable to connect to database", "Task Not Saved", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
        }      

        /// <summary>
        /// Handles focus on either temperature box, opening a keypad instead of accepting typed
        /// input.
        /// </summary>
        private void NumberBox_GotFocus(object sender, EventArgs e)
        {
            Utility myUtility = new Utility();

            // We need to ensure that the TextBox tag is initialized
            if (((TextBox)sender).Tag == null || ((TextBox)sender).Tag.ToString() == string.Empty)
                ((TextBox)sender).Tag = new TemperatureProfile();

            // TypeOnKeyPad is given the box and the 1x1 FloatingButton; an empty result means no
            // reading was entered and nothing else happens.
            string result = myUtility.TypeOnKeyPad((TextBox)sender, this.FloatingButton);
            if (result != string.Empty)
            {
                bool feed = false;
                string textboxName = ((TextBox)sender).Name;
                string temperatureType = string.Empty;

                // The reading type is inferred from the box's Name. Later checks override earlier
                // ones, so "Hot" or "Cold" in the name wins over Flow, Return, Contact or Inlet,
                // and "Cold" is checked last.
                if (textboxName.Contains("Feed") == true)
                    feed = true;

                // Example: "TemperatureFeedCold" contains "Feed" and "Cold", giving feed true and
                // type "Cold"; "TemperatureFeedHot" gives feed true and type "Hot".
                if (textboxName.Contains("Flow") == true || textboxName.Contains("Return") == true || textboxName.Contains("Contact") == true)
                    temperatureType = "Hot";
                else if (textboxName.Contains("Inlet") == true)
                    temperatureType = "Cold";

                if (textboxName.Contains("Hot") == true)
                    temperatureType = "Hot";

                if (textboxName.Contains("Cold") == true)
                    temperatureType = "Cold";

                myUtility.ProcessTemperatureResult((TextBox)sender, this._DialogPanel, this.FloatingButton, temperatureType, feed, false, 1);
            }
        }

        /// <summary>
        /// Shared by both T buttons; GetRelatedTempertureTextBox maps the clicked button to its
        /// temperature box, then the same Tag setup and name-based type inference as the keypad
        /// path are applied.
        /// </summary>
        private void TemperatureProbe_Click(object sender, EventArgs e)
        {
            Utility myUtility = new Utility();
            TextBox  control = myUtility.GetRelatedTempertureTextBox(sender, this);
                       
            // We need to ensure that the TextBox tag is initialized
            if (control.Tag == null || control.Tag.ToString() == string.Empty)
                control.Tag = new TemperatureProfile();

            // An empty string from the probe leaves the box and its Tag untouched.
            string result = myUtility.GetTemperatureFromProbe(control);

            if (result != string.Empty)
            {
                bool feed = false;
                string textboxName = ((TextBox)control).Name;
                string temperatureType = string.Empty;

                if (textboxName.Contains("Feed") == true)
                    feed = true;

                if (textboxName.Contains("Flow") == true || textboxName.Contains("Return") == true || textboxName.Contains("Contact") == true)
                    temperatureType = "Hot";
                else if (textboxName.Contains("Inlet") == true)
                    temperatureType = "Cold";

                if (textboxName.Contains("Hot") == true)
                    temperatureType = "Hot";

                if (textboxName.Contains("Cold") == true)
                    temperatureType = "Cold";

                myUtility.ProcessTemperatureResult((TextBox)control, this._DialogPanel, this.FloatingButton, temperatureType, feed, false, 1);
            }
        }

        /// <summary>
        /// Unlocks the alternate asset code for typing; Update saves it only if text has been
        /// entered.
        /// </summary>
        private void EditButton_Click(object sender, EventArgs e)
        {
            this.AlternateAssetCode.ReadOnly = false;
            this.AlternateAssetCode.Focus();
        }

        /// <summary>
        /// A "No" answer clears the reason box for the user to fill and locks out both presence
        /// combos and all temperature controls.
        /// </summary>
        private void Accessible_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.Accessible.Text == "No")
            {
                this.AccessibleSpecify.Enabled = true;
                this.AccessibleSpecify.Text = string.Empty;
                
                this.ColdPresent.Enabled = false;
                // Both presence combos are also disabled here, so ValidateEntry skips them because
                // it only checks them when the answer is "Yes".
                this.ColdPresent.SelectedItem = "Not applicable";
                this.TemperatureFeedCold.Enabled = false;
                this.TemperatureFeedColdT.Enabled = false;

                this.HotPresent.Enabled = false;
                this.HotPresent.SelectedItem = "Not applicable";
                this.TemperatureFeedHot.Enabled = false;
                this.TemperatureFeedHotT.Enabled = false;
            }
            else
            {
                // Any answer other than "No" puts "Not applicable" in the reason box, which is
                // enough to pass its non-empty check.
                this.AccessibleSpecify.Enabled = false;
                this.AccessibleSpecify.Text = "Not applicable";

                this.ColdPresent.Enabled = true;
                this.ColdPresent.SelectedItem = string.Empty;
                // The temperature boxes stay disabled after a "Yes" until the matching presence
                // combo is set to "Yes".
                this.TemperatureFeedCold.Enabled = false;
                this.TemperatureFeedColdT.Enabled = false;                

                this.HotPresent.Enabled = true;
                this.HotPresent.SelectedItem = string.Empty;
                this.TemperatureFeedHot.Enabled = false;
                this.TemperatureFeedHotT.Enabled = false;
            }
        }

        /// <summary>
        /// "Yes" enables the cold box without looking at _Cold; its T button also needs the probe
        /// status from load. Any other value disables both.
        /// </summary>
        private void ColdPresent_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.ColdPresent.Text == "Yes")
            {
                this.TemperatureFeedCold.Enabled = true;
                this.TemperatureFeedColdT.Enabled = this._ProbeStatus;
            }
            else
            {
                this.TemperatureFeedCold.Enabled = false;
                this.TemperatureFeedColdT.Enabled = false;
            }
        }

        /// <summary>
        /// Mirrors the cold handler for the hot box and its T button.
        /// </summary>
        private void HotPresent_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.HotPresent.Text == "Yes")
            {
                this.TemperatureFeedHot.Enabled = true;
                this.TemperatureFeedHotT.Enabled = this._ProbeStatus;
            }
            else
            {
                this.TemperatureFeedHot.Enabled = false;
                this.TemperatureFeedHotT.Enabled = false;
            }
        }

        #endregion Events

        #region Validation

        /// <summary>
        /// Flagging the asset for removal skips every check. Otherwise, missing fields are painted
        /// blue and the result is false. The presence and temperature fields are checked only when
        /// the accessibility answer is "Yes", a temperature only while its box is enabled. Colours
        /// set here are not cleared on a later pass.
        /// </summary>
        private bool ValidateEntry()
        {
            bool valid = true;
            // Becomes true only when the accessibility answer is exactly "Yes"; a "No" answer
            // still needs the reason box filled but skips the presence and temperature checks.
            bool yesNoChecks = false;

            // Example: Accessible "Yes", ColdPresent "Yes", cold box empty and enabled, HotPresent
            // "No" gives a blue cold box and false; ticking RemoveAsset instead returns true at
            // once.
            if (this.RemoveAsset.Checked == false)
            {
                // Accessible?
                if (string.IsNullOrEmpty(this.Accessible.Text) == true)
                {
                    this.Accessible.BackColor = Color.Blue;
                    valid = false;
                }
                else if (this.Accessible.Text == "Yes")
                    yesNoChecks = true;
                
                // Accessible - specify
                if (string.IsNullOrEmpty(this.AccessibleSpecify.Text) == true)
                {
                    this.AccessibleSpecify.BackColor = Color.Blue;
                    valid = false;
                }
                
                
                if (yesNoChecks == true)
                {
                    // Cold Present?
                    if (string.IsNullOrEmpty(this.ColdPresent.Text) == true)
                    {
                        this.ColdPresent.BackColor = Color.Blue;
                        valid = false;
                    }

                    // Cold Temperature - Feed?
                    if (string.IsNullOrEmpty(this.TemperatureFeedCold.Text) == true && this.TemperatureFeedCold.Enabled)
                    {
                        this.TemperatureFeedCold.BackColor = Color.Blue;
                        valid = false;
                    }
                                       
                    // Hot Present?
                    if (string.IsNullOrEmpty(this.HotPresent.Text) == true)
                    {
                        this.HotPresent.BackColor = Color.Blue;
                        valid = false;
                    }
                    
                    // Hot Temperature - Feed?
                    if (string.IsNullOrEmpty(this.TemperatureFeedHot.Text) == true && this.TemperatureFeedHot.Enabled)
                    {
                        this.TemperatureFeedHot.BackColor = Color.Blue;
                        valid = false;
                    }
                }
            }
            
            return valid;
        }

        #endregion Validation
    }
}
