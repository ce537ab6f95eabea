/*
 * Records one temperature-monitoring result for a single task and its asset. Load looks up the
 * task joined to its asset by _TaskId, fills the read-only header boxes and the hot/cold flags,
 * and loads the three answer combos from reference lists. The Accessible and SetTemperatureKnown
 * handlers switch the reading inputs on and off and clear them. A reading arrives from the
 * on-screen keypad when a box gets focus, or from the probe when a T button is pressed; both paths
 * work out a temperature type from the box name and hand the value to
 * Utility.ProcessTemperatureResult. Update validates the form, writes each answer as a
 * TaskParameter row, sets the task status and closes with OK, while Back closes with Cancel once
 * the user confirms.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace WeltaTra.TaskForms
{
    public class CisternWaterHeaterTemperatureMonitoring : Form
    {
        /// <summary>
        /// Dispose releases this only when it is non-null.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Hidden when the form is laid out.
        /// </summary>
        internal Button ScanButton;
        private MenuItem MenuItemUpdate;
        /// <summary>
        /// Read-only until EditButton is pressed; Update writes it only when the box is enabled and
        /// its text is non-empty.
        /// </summary>
        internal TextBox AlternateAssetCode;
        internal Button EditButton;
        private MenuItem MenuItemBack;
        internal Label AlternateAssetNumberLabel;
        /// <summary>
        /// When checked, ValidateEntry accepts the form without checking any field, and Update
        /// stores "Yes" or "No".
        /// </summary>
        internal CheckBox RemoveAsset;
        internal TextBox AddtionalNotes;
        internal Label LabelAddtionalNotes;
        internal TextBox AssetNumber;
        internal Label AssetNumberLabel;
        internal TextBox TaskReference;
        internal Label TaskReferenceLabel;
        internal Label AssetLocation;
        private MainMenu MainMenuForm;
        /// <summary>
        /// Starts disabled and becomes editable only when Accessible reads "No".
        /// </summary>
        internal TextBox AccessibleSpecify;
        internal ComboBox Accessible;
        internal Label TankAccessibleLabel;
        internal Label LabelTaskType;
        internal Label LabelTaskAssetType;
        internal Label TemperatureFlowLabel;
        internal TextBox TemperatureFlow;
        internal Button TemperatureFlowT;
        internal Button TemperatureSetT;
        internal TextBox TemperatureSet;
        internal Label SetTemperatureKnownLabel;
        internal ComboBox OnlineOffline;
        internal Label OnLineLabel;
        internal Label TemperatureSetLabel;
        /// <summary>
        /// A 1x1 button at the top-left corner, passed to the keypad and result-processing helpers
        /// alongside the active text box.
        /// </summary>
        private Button FloatingButton;
        internal ComboBox SetTemperatureKnown;
        /// <summary>
        /// True only when Session reports a probe address above zero and a connected probe; it
        /// decides whether a T button is enabled when its box is switched back on.
        /// </summary>
        private bool _ProbeStatus;
        /// <summary>
        /// Set in Load from the asset row: false only when HotType is "None".
        /// </summary>
        private bool _Hot;
        /// <summary>
        /// True only when HotType is exactly "Blended", so a blended asset also has _Hot set.
        /// </summary>
        private bool _Blended;
        /// <summary>
        /// False only when ColdType is "None".
        /// </summary>
        private bool _Cold;
        /// <summary>
        /// Key of the task row to load and update; it stays Guid.Empty when the parameterless
        /// constructor is used.
        /// </summary>
        private Guid _TaskId;
        /// <summary>
        /// Taken from the joined task row and passed to Utility.SetAlternateAssetCode on Update.
        /// </summary>
        private Guid _AssetId;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both T buttons share TemperatureProbe_Click, and both reading boxes share
        /// NumberBox_GotFocus. The client area is 240x268, but controls reach down to y=438
        /// (417+21), so AutoScroll lets the user scroll to the lower fields.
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
            this.TemperatureFlowLabel = new System.Windows.Forms.Label();
            this.TemperatureFlow = new System.Windows.Forms.TextBox();
            this.TemperatureFlowT = new System.Windows.Forms.Button();
            this.TemperatureSetT = new System.Windows.Forms.Button();
            this.TemperatureSet = new System.Windows.Forms.TextBox();
            this.SetTemperatureKnownLabel = new System.Windows.Forms.Label();
            this.OnlineOffline = new System.Windows.Forms.ComboBox();
            this.OnLineLabel = new System.Windows.Forms.Label();
            this.TemperatureSetLabel = new System.Windows.Forms.Label();
            this.FloatingButton = new System.Windows.Forms.Button();
            this.SetTemperatureKnown = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // ScanButton
            // 
            this.ScanButton.Location = new System.Drawing.Point(142, 417);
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
            this.AlternateAssetCode.Location = new System.Drawing.Point(0, 417);
            this.AlternateAssetCode.Name = "AlternateAssetCode";
            this.AlternateAssetCode.ReadOnly = true;
            this.AlternateAssetCode.Size = new System.Drawing.Size(224, 21);
            this.AlternateAssetCode.TabIndex = 1445;
            // 
            // EditButton
            // 
            this.EditButton.Location = new System.Drawing.Point(142, 401);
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
            this.AlternateAssetNumberLabel.Location = new System.Drawing.Point(0, 402);
            this.AlternateAssetNumberLabel.Name = "AlternateAssetNumberLabel";
            this.AlternateAssetNumberLabel.Size = new System.Drawing.Size(148, 12);
            this.AlternateAssetNumberLabel.Text = "Alternative Asset No";
            // 
            // RemoveAsset
            // 
            this.RemoveAsset.BackColor = System.Drawing.Color.Red;
            this.RemoveAsset.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.RemoveAsset.Location = new System.Drawing.Point(0, 374);
            this.RemoveAsset.Name = "RemoveAsset";
            this.RemoveAsset.Size = new System.Drawing.Size(224, 20);
            this.RemoveAsset.TabIndex = 1454;
            this.RemoveAsset.Text = "Remove Asset";
            // 
            // AddtionalNotes
            // 
            this.AddtionalNotes.Location = new System.Drawing.Point(0, 307);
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
            this.LabelAddtionalNotes.Location = new System.Drawing.Point(0, 294);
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
            this.AssetLocation.Text = "Riverside Suite, Ward 1, Ground Floor, Consulting Room 1, G4/053, Ensuite";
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
            this.LabelTaskAssetType.Text = "Cistern Water Heater";
            this.LabelTaskAssetType.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // TemperatureFlowLabel
            // 
            this.TemperatureFlowLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.TemperatureFlowLabel.Location = new System.Drawing.Point(0, 257);
            this.TemperatureFlowLabel.Name = "TemperatureFlowLabel";
            this.TemperatureFlowLabel.Size = new System.Drawing.Size(95, 19);
            this.TemperatureFlowLabel.Text = "Flow Temp";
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
            // CisternWaterHeaterTemperatureMonitoring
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
            this.Name = "CisternWaterHeaterTemperatureMonitoring";
            this.Text = "Calrivio";
            this.Load += new System.EventHandler(this.WaterStorageCalorifiersTemperatureMonitoringManual_Load);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// One panel instance is shared by the keypad path and the probe path whenever a result is
        /// processed.
        /// </summary>
        private TemperaturePanel _DialogPanel = new TemperaturePanel();

        public CisternWaterHeaterTemperatureMonitoring()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The parameterless constructor runs InitializeComponent first, so the controls exist
        /// before the task id is stored.
        /// </summary>
        public CisternWaterHeaterTemperatureMonitoring(Guid TaskId)
            : this()
        {
            _TaskId = TaskId;
        }

        private void WaterStorageCalorifiersTemperatureMonitoringManual_Load(object sender, EventArgs e)
        {
            // Worked out once at load; the two handlers reuse it to enable the T buttons.
            _ProbeStatus = (Session.ProbeAddress > 0) && (Session.ProbeConnected == true);
            LocalDatabase Con = new LocalDatabase();
            // If the connection fails, the header and combos keep their designer contents, and
            // only the Accessible default below is applied.
            if (Con.ConnectToDatabase() == true)
            {
                StringBuilder sbSQL = new StringBuilder();
                sbSQL.Append("SELECT [Task].[LocationName], [Task].[AssetType], [Task].[TaskRef], [Task].[AssetId], [Asset].[HotType], [Asset].[ColdType], [Task].[AssetNumber], [Task].[RowId] FROM [Task] INNER JOIN [Asset] ON [Task].[AssetId] = [Asset].[RowId] ");
                sbSQL.Append("WHERE [Task].[RowId] = '" + _TaskId.ToString() + "' ");
                System.Data.DataTable Locations = Con.GetTableData("TaskData", sbSQL.ToString());
                if (Locations.Rows.Count > 0)
                {
                    AssetLocation.Text = Locations.Rows[0]["LocationName"].ToString();
                    TaskReference.Text = Locations.Rows[0]["TaskRef"].ToString();
                    AssetNumber.Text = Locations.Rows[0]["AssetNumber"].ToString();
                    // An unboxing cast, so an AssetId value that is not a Guid (including DBNull)
                    // throws here.
                    _AssetId = (Guid)Locations.Rows[0]["AssetId"];
                    // Example: a HotType of "Blended" gives _Hot true and _Blended true; "None"
                    // gives both false.
                    _Hot = (Locations.Rows[0]["HotType"].ToString() == "None" ? false : true);
                    _Blended = (Locations.Rows[0]["HotType"].ToString() == "Blended");
                    _Cold = (Locations.Rows[0]["ColdType"].ToString() == "None" ? false : true);
                }
                else
                {
                    AssetLocation.Text = "Asset not Found";
                    TaskReference.Text = String.Empty;
                    AssetNumber.Text = String.Empty;
                }
                Utility.GetReferenceList(Accessible, "YN", String.Empty);
                Utility.GetReferenceList(OnlineOffline, "OnlineOffline", String.Empty);
                Utility.GetReferenceList(SetTemperatureKnown, "YN", String.Empty);
            }
            // Sets the default answer to "Yes" whether or not the database was reached.
            Accessible.Text = "Yes";
        }

        private void MenuItemBack_Click(object sender, EventArgs e)
        {
            // If the user declines, the form stays open with its entries intact.
            if (Utility.ConfirmClosing())
            {
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Steps run in a fixed order: validate, connect, create the parameter rows, update them,
        /// then update the task. Every UPDATE matches an existing row by TaskId and ParameterName,
        /// so CreateTaskParameters must succeed first, and a false result stops before any write.
        /// If it fails or the connection fails, the form stays open.
        /// </summary>
        private void MenuItemUpdate_Click(object sender, EventArgs e)
        {
            if (ValidateEntry() == false)
            {
                MessageBox.Show("Please complete all fields highlighted in blue", "Incomplete record", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }
            Cursor.Current = Cursors.WaitCursor;
            String TaskStatus = String.Empty;
            // Captured once so every parameter row and the task row carry the same timestamp.
            DateTime RightNow = DateTime.Now;
            LocalDatabase Con = new LocalDatabase();
            if (Con.ConnectToDatabase() == true)
            {
                if (Utility.CreateTaskParameters(_TaskId))
                {
                    if (((AlternateAssetCode.Enabled == true) && (AlternateAssetCode.Text != String.Empty)))
                    {
                        Con.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + RightNow.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(AlternateAssetCode.Text) + "' WHERE TaskId ='" + _TaskId.ToString() + "' AND ParameterName ='AlternateAssetCode'");
                        Utility.SetAlternateAssetCode(_AssetId, AlternateAssetCode.Text);
                    }
                    // Combo and number values only have single quotes doubled, while the free-text
                    // boxes go through Utility.CleanseInput.
                    Con.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + RightNow.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Accessible.Text.Replace("'", "''") + "' WHERE TaskId ='" + _TaskId.ToString() + "' AND ParameterName ='Accessible'");
                    Con.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + RightNow.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(AccessibleSpecify.Text) + "' WHERE TaskId ='" + _TaskId.ToString() + "' AND ParameterName ='AccessibleSpecify'");
                    Con.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + RightNow.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + OnlineOffline.Text.Replace("'", "''") + "' WHERE TaskId ='" + _TaskId.ToString() + "' AND ParameterName ='OnlineOffline'");
                    Con.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + RightNow.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + SetTemperatureKnown.Text.Replace("'", "''") + "' WHERE TaskId ='" + _TaskId.ToString() + "' AND ParameterName ='SetTemperatureKnown'");
                    Con.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + RightNow.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + TemperatureSet.Text.Replace("'", "''") + "' WHERE TaskId ='" + _TaskId.ToString() + "' AND ParameterName ='TemperatureSet'");
                    Con.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + RightNow.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + TemperatureFlow.Text.Replace("'", "''") + "' WHERE TaskId ='" + _TaskId.ToString() + "' AND ParameterName ='TemperatureFlow'");
                    Con.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + RightNow.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(AddtionalNotes.Text) + "' WHERE TaskId ='" + _TaskId.ToString() + "' AND ParameterName ='AddtionalNotes'");
                    Con.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + RightNow.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + (RemoveAsset.Checked ? "Yes" : "No") + "' WHERE TaskId ='" + _TaskId.ToString() + "' AND ParameterName ='RemoveAsset'");
                    // "No" leaves the task Outstanding; any other answer, including blank when
                    // RemoveAsset skipped validation, marks it Complete.
                    if (Accessible.Text == "No")
                    {
                        TaskStatus = "Outstanding";
                    }
                    else
                    {
                        TaskStatus = "Complete";
                    }
                    // CompletedDate and OperativeId are written whatever the status is.
                    Con.ExecuteSQLQuery("UPDATE [Task] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + RightNow.ToString("dd-MMM-yyyy HH:mm:ss") + "',CompletedDate = '" + RightNow.ToString("dd-MMM-yyyy HH:mm:ss") + "',[Status]='" + TaskStatus + "', OperativeId = '" + Session.OperativeId.ToString() + "' WHERE RowId ='" + _TaskId.ToString() + "'");
                    MessageBox.Show("Task saved to the local database", "Task Saved", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    // Setting DialogResult closes the modal form and reports success to the
                    // caller.
                    DialogResult = System.Windows.Forms.DialogResult.OK;
                }
                else
                {
                    MessageBox.Show("Task not saved to the local database - unable to create parameters", "Task Not Saved", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
            }
            else
            {
                MessageBox.Show("Task not saved to the local database - unable to connect to database", "Task Not Saved", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Runs each time a reading box gets focus and opens the keypad for it. An empty Tag is
        /// first replaced with a new TemperatureProfile so the helpers have one to work with.
        /// </summary>
        private void NumberBox_GotFocus(object sender, EventArgs e)
        {
            Utility myUtility = new Utility();
            if (((TextBox)sender).Tag == null || ((TextBox)sender).Tag.ToString() == String.Empty)
            {
                ((TextBox)sender).Tag = new TemperatureProfile();
            }
            String Number = myUtility.TypeOnKeyPad((TextBox)sender, FloatingButton);
            // An empty keypad result means nothing was entered, so nothing is processed.
            if (Number != String.Empty)
            {
                Boolean FlowReturn = false;
                String TextboxName = ((TextBox)sender).Name;
                String TemperatureType = String.Empty;
                if (TextboxName.Contains("Feed"))
                {
                    FlowReturn = true;
                }
                // Later tests override earlier ones. Example: "TemperatureFlow" contains "Flow",
                // giving "Hot", and has no "Feed", so FlowReturn stays false; "TemperatureSet"
                // matches no test, so the type stays an empty string.
                if ((TextboxName.Contains("Flow")) || (TextboxName.Contains("Return")) || (TextboxName.Contains("Contact")))
                {
                    TemperatureType = "Hot";
                }
                else if (TextboxName.Contains("Inlet"))
                {
                    TemperatureType = "Cold";
                }
                if (TextboxName.Contains("Hot"))
                {
                    TemperatureType = "Hot";
                }
                if (TextboxName.Contains("Cold"))
                {
                    TemperatureType = "Cold";
                }
                myUtility.ProcessTemperatureResult((TextBox)sender, _DialogPanel, FloatingButton, TemperatureType, FlowReturn, false, 1);
            }
        }

        /// <summary>
        /// The probe counterpart of NumberBox_GotFocus. The related text box is found from the
        /// clicked button, a reading is taken from the probe, and it is classified by box name with
        /// the same rules.
        /// </summary>
        private void TemperatureProbe_Click(object sender, EventArgs e)
        {
            Utility myUtility = new Utility();
            TextBox Textbox = myUtility.GetRelatedTempertureTextBox(sender, this);
            if (Textbox.Tag == null || Textbox.Tag.ToString() == String.Empty)
            {
                Textbox.Tag = new TemperatureProfile();
            }
            String Temperature = myUtility.GetTemperatureFromProbe(Textbox);
            // An empty probe reading leaves the box untouched.
            if (Temperature != String.Empty)
            {
                Boolean FlowReturn = false;
                String TextboxName = Textbox.Name;
                String TemperatureType = String.Empty;
                if (TextboxName.Contains("Feed"))
                {
                    FlowReturn = true;
                }
                if ((TextboxName.Contains("Flow")) || (TextboxName.Contains("Return")) || (TextboxName.Contains("Contact")))
                {
                    TemperatureType = "Hot";
                }
                else if (TextboxName.Contains("Inlet"))
                {
                    TemperatureType = "Cold";
                }
                if (TextboxName.Contains("Hot"))
                {
                    TemperatureType = "Hot";
                }
                if (TextboxName.Contains("Cold"))
                {
                    TemperatureType = "Cold";
                }
                myUtility.ProcessTemperatureResult(Textbox, _DialogPanel, FloatingButton, TemperatureType, FlowReturn, false, 1);
            }
        }

        /// <summary>
        /// Only makes the box editable and focuses it; Update still requires the box to be enabled
        /// and non-empty before the value is saved.
        /// </summary>
        private void EditButton_Click(object sender, EventArgs e)
        {
            AlternateAssetCode.ReadOnly = false;
            AlternateAssetCode.Focus();
        }

        /// <summary>
        /// "No" disables and clears every reading input so an inaccessible unit needs only the
        /// reason. Any other answer re-enables OnlineOffline, SetTemperatureKnown and the flow
        /// reading, and puts "Not applicable" back in the reason box.
        /// </summary>
        private void Accessible_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Accessible.Text == "No")
            {
                AccessibleSpecify.Enabled = true;
                AccessibleSpecify.Text = string.Empty;
                OnlineOffline.Enabled = false;
                OnlineOffline.SelectedItem = "Not applicable";
                SetTemperatureKnown.Enabled = false;
                SetTemperatureKnown.SelectedItem = "Not applicable";
                TemperatureSet.Enabled = false;
                TemperatureSet.Text = string.Empty;
                TemperatureSetT.Enabled = false;
                TemperatureFlow.Enabled = false;
                TemperatureFlow.Text = string.Empty;
                TemperatureFlowT.Enabled = false;
            }
            else
            {
                AccessibleSpecify.Enabled = false;
                AccessibleSpecify.Text = "Not applicable";
                OnlineOffline.Enabled = true;
                OnlineOffline.SelectedItem = string.Empty;
                SetTemperatureKnown.Enabled = true;
                SetTemperatureKnown.SelectedItem = string.Empty;
                // TemperatureSet and its T button are left unchanged here;
                // SetTemperatureKnown_SelectedIndexChanged switches them.
                TemperatureFlow.Enabled = true;
                TemperatureFlow.Text = string.Empty;
                // The probe button comes back only when a probe was available at load.
                TemperatureFlowT.Enabled = _ProbeStatus;
            }
        }

        /// <summary>
        /// Only "Yes" enables the set-temperature box. Its text is cleared on every change, so
        /// switching answers discards any value already entered.
        /// </summary>
        private void SetTemperatureKnown_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SetTemperatureKnown.Text == "Yes")
            {
                TemperatureSet.Enabled = true;
                TemperatureSet.Text = string.Empty;
                TemperatureSetT.Enabled = _ProbeStatus;
            }
            else
            {
                TemperatureSet.Enabled = false;
                TemperatureSet.Text = string.Empty;
                TemperatureSetT.Enabled = false;
            }
        }

        /// <summary>
        /// Valid is only ever cleared, never returned early, so every missing field is painted blue
        /// in one pass. Example: Accessible "No" with a blank reason returns false and marks only
        /// the reason box, because readings are checked only when Accessible is "Yes".
        /// </summary>
        private bool ValidateEntry()
        {
            Boolean Valid = true;
            Boolean ReturnTempExpected = false;
            if (RemoveAsset.Checked == false)
            {
                if (String.IsNullOrEmpty(Accessible.Text))
                {
                    Accessible.BackColor = System.Drawing.Color.Blue;
                    Valid = false;
                }
                else if (Accessible.Text == "Yes")
                    ReturnTempExpected = true;

                // The reason is checked whatever the Accessible answer is; the "Not applicable"
                // text set for accessible units meets this check.
                if (String.IsNullOrEmpty(AccessibleSpecify.Text))
                {
                    AccessibleSpecify.BackColor = System.Drawing.Color.Blue;
                    Valid = false;
                }
                if (ReturnTempExpected)
                {
                    if (String.IsNullOrEmpty(OnlineOffline.Text))
                    {
                        OnlineOffline.BackColor = System.Drawing.Color.Blue;
                        Valid = false;
                    }
                    if (String.IsNullOrEmpty(SetTemperatureKnown.Text))
                    {
                        SetTemperatureKnown.BackColor = System.Drawing.Color.Blue;
                        Valid = false;
                    }
                    // The set temperature is required only while its box is enabled, which happens
                    // when SetTemperatureKnown is "Yes".
                    if ((String.IsNullOrEmpty(TemperatureSet.Text)) && (TemperatureSet.Enabled == true))
                    {
                        TemperatureSet.BackColor = System.Drawing.Color.Blue;
                        Valid = false;
                    }
                    if (String.IsNullOrEmpty(TemperatureFlow.Text))
                    {
                        TemperatureFlow.BackColor = System.Drawing.Color.Blue;
                        Valid = false;
                    }
                }
            }
            return Valid;
        }
    }
}
