/*
 * Records one temperature-monitoring visit for a single sentinel outlet task in the local
 * database. On Load the form reads the task joined to its asset by the id given to the
 * constructor, fills the header fields, and uses the asset's hot and cold types to decide which
 * temperature boxes are enabled; probe buttons also need a connected probe. Readings come either
 * from the on-screen keypad or from the probe; both paths put a TemperatureProfile in the box's
 * Tag and pass it to the shared Utility processing. Update validates the entry, creates the task's
 * parameter rows, updates each one and then sets the task's status.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using System.Data.SqlServerCe;
using InTheHand.Net.Sockets;
using InTheHand.Net;
using NetworkConnectivity;
using System.Xml.XPath;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace WeltaTra.TaskForms
{
    public partial class SentinelOutletsTemperatureMonitoring : Form
    {

        // Overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose and only when it
            // exists; the base call always runs.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  		
        // Do not modify it using the code editor.
        private System.Windows.Forms.MainMenu MainMenuForm;
        private System.Windows.Forms.MenuItem MenuItemBack;
        private System.Windows.Forms.MenuItem MenuItemUpdate;
        internal System.Windows.Forms.Button ScanButton;
        internal System.Windows.Forms.Button EditButton;
        internal System.Windows.Forms.TextBox AlternateAssetCode;
        internal System.Windows.Forms.Label AlternateAssetNumberLabel;
        internal System.Windows.Forms.Label LabelTaskAssetType;
        internal System.Windows.Forms.TextBox AccessibleSpecify;
        internal System.Windows.Forms.Label LabelTaskType;
        internal System.Windows.Forms.Label TaskReferenceLabel;
        internal System.Windows.Forms.ComboBox Accessible;
        internal System.Windows.Forms.Label TankAccessibleLabel;
        internal System.Windows.Forms.Label AssetLocation;
        internal System.Windows.Forms.Label AssetNumberLabel;
        internal System.Windows.Forms.Button TemperatureColdT;
        internal System.Windows.Forms.Button TemperatureHotT;
        internal System.Windows.Forms.TextBox TemperatureCold;
        internal System.Windows.Forms.TextBox TemperatureHot;
        internal System.Windows.Forms.Label TemperatureColdLabel;
        internal System.Windows.Forms.Label TemperatureHotLabel;
        internal System.Windows.Forms.CheckBox RemoveAsset;
        internal System.Windows.Forms.TextBox AddtionalNotes;
        internal System.Windows.Forms.Label LabelAddtionalNotes;
        internal System.Windows.Forms.TextBox TaskReference;
        internal System.Windows.Forms.TextBox AssetNumber;
        /// <summary>
        /// A 1x1 button at the top-left corner that is handed to the keypad and to result
        /// processing alongside the box being edited.
        /// </summary>
        private Button FloatingButton;

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The debugger steps over this method rather than into it.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.MainMenuForm = new System.Windows.Forms.MainMenu();
            this.MenuItemBack = new System.Windows.Forms.MenuItem();
            this.MenuItemUpdate = new System.Windows.Forms.MenuItem();
            this.ScanButton = new System.Windows.Forms.Button();
            this.EditButton = new System.Windows.Forms.Button();
            this.AlternateAssetCode = new System.Windows.Forms.TextBox();
            this.AlternateAssetNumberLabel = new System.Windows.Forms.Label();
            this.LabelTaskAssetType = new System.Windows.Forms.Label();
            this.AccessibleSpecify = new System.Windows.Forms.TextBox();
            this.LabelTaskType = new System.Windows.Forms.Label();
            this.TaskReferenceLabel = new System.Windows.Forms.Label();
            this.Accessible = new System.Windows.Forms.ComboBox();
            this.TankAccessibleLabel = new System.Windows.Forms.Label();
            this.AssetLocation = new System.Windows.Forms.Label();
            this.AssetNumberLabel = new System.Windows.Forms.Label();
            this.TemperatureColdT = new System.Windows.Forms.Button();
            this.TemperatureHotT = new System.Windows.Forms.Button();
            this.TemperatureCold = new System.Windows.Forms.TextBox();
            this.TemperatureHot = new System.Windows.Forms.TextBox();
            this.TemperatureColdLabel = new System.Windows.Forms.Label();
            this.TemperatureHotLabel = new System.Windows.Forms.Label();
            this.RemoveAsset = new System.Windows.Forms.CheckBox();
            this.AddtionalNotes = new System.Windows.Forms.TextBox();
            this.LabelAddtionalNotes = new System.Windows.Forms.Label();
            this.TaskReference = new System.Windows.Forms.TextBox();
            this.AssetNumber = new System.Windows.Forms.TextBox();
            this.FloatingButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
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
            // ScanButton
            // 
            this.ScanButton.Location = new System.Drawing.Point(142, 344);
            this.ScanButton.Name = "ScanButton";
            this.ScanButton.Size = new System.Drawing.Size(82, 21);
            this.ScanButton.TabIndex = 1389;
            this.ScanButton.Text = "Scan";
            this.ScanButton.Visible = false;
            // 
            // EditButton
            // 
            this.EditButton.Location = new System.Drawing.Point(142, 328);
            this.EditButton.Name = "EditButton";
            this.EditButton.Size = new System.Drawing.Size(82, 15);
            this.EditButton.TabIndex = 1388;
            this.EditButton.Text = "Edit";
            this.EditButton.Click += new System.EventHandler(this.EditButton_Click);
            // 
            // AlternateAssetCode
            // 
            this.AlternateAssetCode.Location = new System.Drawing.Point(0, 344);
            this.AlternateAssetCode.Name = "AlternateAssetCode";
            this.AlternateAssetCode.ReadOnly = true;
            this.AlternateAssetCode.Size = new System.Drawing.Size(224, 21);
            this.AlternateAssetCode.TabIndex = 1387;
            // 
            // AlternateAssetNumberLabel
            // 
            this.AlternateAssetNumberLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.AlternateAssetNumberLabel.Location = new System.Drawing.Point(0, 329);
            this.AlternateAssetNumberLabel.Name = "AlternateAssetNumberLabel";
            this.AlternateAssetNumberLabel.Size = new System.Drawing.Size(148, 12);
            this.AlternateAssetNumberLabel.Text = "Alternative Asset No";
            // 
            // LabelTaskAssetType
            // 
            this.LabelTaskAssetType.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.LabelTaskAssetType.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.LabelTaskAssetType.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.LabelTaskAssetType.Location = new System.Drawing.Point(0, 0);
            this.LabelTaskAssetType.Name = "LabelTaskAssetType";
            this.LabelTaskAssetType.Size = new System.Drawing.Size(227, 22);
            this.LabelTaskAssetType.Text = "Sentinel Outlet - Wash Hand Basin";
            this.LabelTaskAssetType.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // AccessibleSpecify
            // 
            this.AccessibleSpecify.Enabled = false;
            this.AccessibleSpecify.Location = new System.Drawing.Point(65, 159);
            this.AccessibleSpecify.Multiline = true;
            this.AccessibleSpecify.Name = "AccessibleSpecify";
            this.AccessibleSpecify.Size = new System.Drawing.Size(159, 22);
            this.AccessibleSpecify.TabIndex = 1386;
            this.AccessibleSpecify.Text = "Not applicable";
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
            // TaskReferenceLabel
            // 
            this.TaskReferenceLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.TaskReferenceLabel.Location = new System.Drawing.Point(0, 93);
            this.TaskReferenceLabel.Name = "TaskReferenceLabel";
            this.TaskReferenceLabel.Size = new System.Drawing.Size(105, 20);
            this.TaskReferenceLabel.Text = "Task Reference:";
            // 
            // Accessible
            // 
            this.Accessible.Items.Add("Yes");
            this.Accessible.Items.Add("No");
            this.Accessible.Location = new System.Drawing.Point(0, 159);
            this.Accessible.Name = "Accessible";
            this.Accessible.Size = new System.Drawing.Size(59, 22);
            this.Accessible.TabIndex = 1385;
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
            // AssetNumberLabel
            // 
            this.AssetNumberLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.AssetNumberLabel.Location = new System.Drawing.Point(0, 121);
            this.AssetNumberLabel.Name = "AssetNumberLabel";
            this.AssetNumberLabel.Size = new System.Drawing.Size(113, 20);
            this.AssetNumberLabel.Text = "Asset Number:";
            // 
            // TemperatureColdT
            // 
            this.TemperatureColdT.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
            this.TemperatureColdT.Location = new System.Drawing.Point(209, 197);
            this.TemperatureColdT.Name = "TemperatureColdT";
            this.TemperatureColdT.Size = new System.Drawing.Size(15, 21);
            this.TemperatureColdT.TabIndex = 1404;
            this.TemperatureColdT.Text = "T";
            this.TemperatureColdT.Click += new System.EventHandler(this.TemperatureProbe_Click);
            // 
            // TemperatureHotT
            // 
            this.TemperatureHotT.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
            this.TemperatureHotT.Location = new System.Drawing.Point(94, 197);
            this.TemperatureHotT.Name = "TemperatureHotT";
            this.TemperatureHotT.Size = new System.Drawing.Size(15, 21);
            this.TemperatureHotT.TabIndex = 1402;
            this.TemperatureHotT.Text = "T";
            this.TemperatureHotT.Click += new System.EventHandler(this.TemperatureProbe_Click);
            // 
            // TemperatureCold
            // 
            this.TemperatureCold.AcceptsTab = true;
            this.TemperatureCold.Location = new System.Drawing.Point(115, 197);
            this.TemperatureCold.Name = "TemperatureCold";
            this.TemperatureCold.Size = new System.Drawing.Size(95, 21);
            this.TemperatureCold.TabIndex = 1403;
            this.TemperatureCold.GotFocus += new System.EventHandler(this.NumberBox_GotFocus);
            // 
            // TemperatureHot
            // 
            this.TemperatureHot.Location = new System.Drawing.Point(0, 197);
            this.TemperatureHot.Name = "TemperatureHot";
            this.TemperatureHot.Size = new System.Drawing.Size(95, 21);
            this.TemperatureHot.TabIndex = 1401;
            this.TemperatureHot.GotFocus += new System.EventHandler(this.NumberBox_GotFocus);
            // 
            // TemperatureColdLabel
            // 
            this.TemperatureColdLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.TemperatureColdLabel.Location = new System.Drawing.Point(119, 184);
            this.TemperatureColdLabel.Name = "TemperatureColdLabel";
            this.TemperatureColdLabel.Size = new System.Drawing.Size(106, 19);
            this.TemperatureColdLabel.Text = "Cold Temp";
            // 
            // TemperatureHotLabel
            // 
            this.TemperatureHotLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.TemperatureHotLabel.Location = new System.Drawing.Point(0, 184);
            this.TemperatureHotLabel.Name = "TemperatureHotLabel";
            this.TemperatureHotLabel.Size = new System.Drawing.Size(95, 19);
            this.TemperatureHotLabel.Text = "Hot Temp";
            // 
            // RemoveAsset
            // 
            this.RemoveAsset.BackColor = System.Drawing.Color.Red;
            this.RemoveAsset.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.RemoveAsset.Location = new System.Drawing.Point(0, 301);
            this.RemoveAsset.Name = "RemoveAsset";
            this.RemoveAsset.Size = new System.Drawing.Size(224, 20);
            this.RemoveAsset.TabIndex = 1409;
            this.RemoveAsset.Text = "Remove Asset";
            // 
            // AddtionalNotes
            // 
            this.AddtionalNotes.Location = new System.Drawing.Point(0, 234);
            this.AddtionalNotes.MaxLength = 255;
            this.AddtionalNotes.Multiline = true;
            this.AddtionalNotes.Name = "AddtionalNotes";
            this.AddtionalNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.AddtionalNotes.Size = new System.Drawing.Size(225, 62);
            this.AddtionalNotes.TabIndex = 1408;
            // 
            // LabelAddtionalNotes
            // 
            this.LabelAddtionalNotes.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.LabelAddtionalNotes.Location = new System.Drawing.Point(0, 221);
            this.LabelAddtionalNotes.Name = "LabelAddtionalNotes";
            this.LabelAddtionalNotes.Size = new System.Drawing.Size(225, 19);
            this.LabelAddtionalNotes.Text = "Additional Notes";
            // 
            // TaskReference
            // 
            this.TaskReference.Location = new System.Drawing.Point(100, 93);
            this.TaskReference.Multiline = true;
            this.TaskReference.Name = "TaskReference";
            this.TaskReference.ReadOnly = true;
            this.TaskReference.Size = new System.Drawing.Size(124, 22);
            this.TaskReference.TabIndex = 1411;
            this.TaskReference.Text = "LEG12345";
            // 
            // AssetNumber
            // 
            this.AssetNumber.Location = new System.Drawing.Point(100, 121);
            this.AssetNumber.Multiline = true;
            this.AssetNumber.Name = "AssetNumber";
            this.AssetNumber.ReadOnly = true;
            this.AssetNumber.Size = new System.Drawing.Size(124, 22);
            this.AssetNumber.TabIndex = 1412;
            this.AssetNumber.Text = "(000123) WHB1234";
            // 
            // FloatingButton
            // 
            this.FloatingButton.Location = new System.Drawing.Point(0, 0);
            this.FloatingButton.Name = "FloatingButton";
            this.FloatingButton.Size = new System.Drawing.Size(1, 1);
            this.FloatingButton.TabIndex = 1419;
            // 
            // SentinelOutletsTemperatureMonitoring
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
            this.Controls.Add(this.TemperatureColdT);
            this.Controls.Add(this.TemperatureCold);
            this.Controls.Add(this.TemperatureHotT);
            this.Controls.Add(this.TemperatureHot);
            this.Controls.Add(this.TemperatureColdLabel);
            this.Controls.Add(this.TemperatureHotLabel);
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
            this.Name = "SentinelOutletsTemperatureMonitoring";
            this.Text = "Calrivio";
            this.Load += new System.EventHandler(this.SentinelOutletsTemperatureMonitoring_Load);
            this.ResumeLayout(false);

        }

        #region "SentinelOutlets"

        /// <summary>
        /// One panel instance shared by the keypad and probe paths for every reading on this form.
        /// </summary>
        private TemperaturePanel _DialogPanel = new TemperaturePanel();
        /// <summary>
        /// Set once in Load, so a probe connected after the form opens does not enable the T
        /// buttons.
        /// </summary>
        private bool _ProbeStatus;
        /// <summary>
        /// _Hot, _Blended and _Cold stay false when no task row is found or the database connection
        /// fails, which leaves both temperature boxes disabled.
        /// </summary>
        private bool _Hot;
        private bool _Blended;
        private bool _Cold;
        /// <summary>
        /// Stays Guid.Empty when only the parameterless constructor is used.
        /// </summary>
        private Guid _TaskId;
        /// <summary>
        /// Set only when the task row is found; Update passes it to Utility.SetAlternateAssetCode.
        /// </summary>
        private Guid _AssetId;

        #endregion
        #region "Events"

        /// <summary>
        /// Builds the controls only; no task is loaded until Load runs with _TaskId.
        /// </summary>
        public SentinelOutletsTemperatureMonitoring()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to this() so the controls exist before the task id is stored for Load to use.
        /// </summary>
        public SentinelOutletsTemperatureMonitoring(Guid TaskId): this()
        {
            _TaskId = TaskId;
        }

        private void SentinelOutletsTemperatureMonitoring_Load(object sender, System.EventArgs e)
        {
            // The probe counts as usable only with a non-zero address and a live connection.
            _ProbeStatus = (Session.ProbeAddress > 0 && Session.ProbeConnected);

            LocalDatabase locDB = new LocalDatabase();
            // If the connection fails, the designer's sample text stays on screen and the
            // Accessible list is not loaded.
            if (locDB.ConnectToDatabase())
            {
                StringBuilder sbSQL = new StringBuilder();
                sbSQL.Append("SELECT [Task].[LocationName], [Task].[AssetType], [Task].[TaskRef], [Task].[AssetId], ");
                sbSQL.Append("[Asset].[HotType], [Asset].[ColdType], [Task].[AssetNumber], [Task].[RowId] FROM [Task] ");
                sbSQL.Append("INNER JOIN [Asset] ON [Task].[AssetId] = [Asset].[RowId] ");
                // The task id goes into the WHERE clause as its Guid string.
                sbSQL.Append("WHERE [Task].[RowId] = '" + _TaskId.ToString() + "' ");
                var dtMain = locDB.GetTableData("TaskData", sbSQL.ToString());
                // Only the first row is read; with no rows the header shows "Asset not Found" and
                // the flags keep their defaults.
                if (dtMain.Rows.Count > 0)
                {
                    // The raw AssetType value is turned into display text by Utility.SystemKey
                    // using the given key names.
                    LabelTaskAssetType.Text = "Sentinel Outlet - " + Utility.SystemKey(dtMain.Rows[0]["AssetType"].ToString(), "PPMAssetType", "PPMAssetGroup", "DistributionServices");
                    AssetLocation.Text = dtMain.Rows[0]["LocationName"].ToString();
                    TaskReference.Text = dtMain.Rows[0]["TaskRef"].ToString();
                    AssetNumber.Text = dtMain.Rows[0]["AssetNumber"].ToString();
                    // The unboxing cast needs a non-null Guid in the AssetId column.
                    _AssetId = (Guid)dtMain.Rows[0]["AssetId"];
                    // Example: HotType "Blended" gives _Hot and _Blended true; "None" gives both
                    // false; any other value gives _Hot true and _Blended false.
                    _Hot = (dtMain.Rows[0]["HotType"].ToString() != "None");
                    _Blended = (dtMain.Rows[0]["HotType"].ToString() == "Blended");
                    _Cold = (dtMain.Rows[0]["ColdType"].ToString() != "None");
                }
                else
                {
                    LabelTaskAssetType.Text = "Sentinel Outlet";
                    AssetLocation.Text = "Asset not Found";
                    TaskReference.Text = string.Empty;
                    AssetNumber.Text = string.Empty;
                }

                // Loads the Accessible choices from the reference list keyed "YN".
                Utility.GetReferenceList(Accessible, "YN", string.Empty);
            }

            // A box is enabled by its line flag alone; its T button also needs the probe status.
            TemperatureHot.Enabled = _Hot;
            TemperatureHotT.Enabled = _Hot && _ProbeStatus;
            // Only the label changes for a blended outlet; the same TemperatureHot box and
            // parameter are used.
            if (_Hot && _Blended)
            {
                TemperatureHotLabel.Text = "Blended Temp.";
            }
            TemperatureCold.Enabled = _Cold;
            TemperatureColdT.Enabled = _Cold && _ProbeStatus;
        }

        /// <summary>
        /// Cancels and closes the task screen
        /// </summary>
        private void MenuItemBack_Click(object sender, System.EventArgs e)
        {
            // The form stays open unless the user confirms; setting DialogResult ends a ShowDialog
            // call.
            if (Utility.ConfirmClosing())
            {
                DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Saves the task data back to the local database
        /// </summary>
        private void MenuItemUpdate_Click(object sender, System.EventArgs e)
        {
            // ValidateEntry has already coloured each failing field blue before this message is
            // shown.
            if (!ValidateEntry())
            {
                MessageBox.Show("Please complete all fields highlighted in blue", "Incomplete record", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }

            Cursor.Current = Cursors.WaitCursor;
            string sbSQL = string.Empty;
            // One timestamp is taken so that every row written in this save carries the same
            // LastUpdatedOn, formatted as dd-MMM-yyyy HH:mm:ss.
            DateTime dtNow = DateTime.Now;

            LocalDatabase locDB = new LocalDatabase();
            if (locDB.ConnectToDatabase())
            {
                // Each write below is an UPDATE matched on TaskId and ParameterName, which changes
                // nothing when the row is missing, so the parameter rows must be created first.
                if (Utility.CreateTaskParameters(_TaskId))
                {
                    //Alternate Asset Code
                    if (AlternateAssetCode.Enabled && AlternateAssetCode.Text != string.Empty)
                    {
                        // Runs only for non-empty text; the text is cleansed for the parameter
                        // row, and the raw text is also passed on to the asset through
                        // SetAlternateAssetCode.
                        locDB.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + dtNow.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(AlternateAssetCode.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='AlternateAssetCode'");
                        Utility.SetAlternateAssetCode(_AssetId, AlternateAssetCode.Text);
                    }

                    //Accessible
                    locDB.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + dtNow.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(Accessible.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='Accessible'");
                    // Saved on every update, so the "Not applicable" default is stored when the
                    // unit is accessible.
                    locDB.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + dtNow.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(AccessibleSpecify.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='AccessibleSpecify'");

                    //Hot Temperature
                    if (TemperatureHot.Enabled && !RemoveAsset.Checked)
                    {
                        // The reading is stored from the TemperatureProfile in Tag, not from the
                        // box text. Tag is set by the keypad and probe handlers; a box never
                        // touched has none and saves an empty string.
                        locDB.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + dtNow.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Convert.ToString(TemperatureHot.Tag) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='TemperatureHot'");
                    }

                    //Cold Temperature
                    if (TemperatureCold.Enabled && !RemoveAsset.Checked)
                    {
                        // Like the hot reading, this is skipped when the box is disabled, either
                        // by the asset type or by Accessible "No", or when Remove Asset is
                        // checked; the stored value comes from the Tag, not the box text.
                        locDB.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + dtNow.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Convert.ToString(TemperatureCold.Tag) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='TemperatureCold'");
                    }

                    //Additional Notes
                    locDB.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + dtNow.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(AddtionalNotes.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='AddtionalNotes'");

                    //Remove Asset
                    locDB.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + dtNow.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + (RemoveAsset.Checked ? "Yes" : "No") + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='RemoveAsset'");

                    //Completion  - update the task record with no further log entries
                    string sStatus = Accessible.Text == "No" ? "Outstanding" : "Complete";
                    // Accessible "No" leaves the task Outstanding, and any other value, including
                    // "Yes" or a blank with Remove Asset checked, marks it Complete; CompletedDate
                    // and OperativeId are written in both cases.
                    locDB.ExecuteSQLQuery("UPDATE [Task] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + dtNow.ToString("dd-MMM-yyyy HH:mm:ss") + "',CompletedDate = '" + dtNow.ToString("dd-MMM-yyyy HH:mm:ss") + "',[Status]='" + sStatus + "', OperativeId = '" + Session.OperativeId.ToString() + "' WHERE RowId ='" + _TaskId + "'");

                    MessageBox.Show("Task saved to the local database", "Task Saved", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    // Setting DialogResult to OK closes a form shown with ShowDialog and tells the
                    // caller the save went through.
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    // No rows are written on this path and the form stays open.
                    MessageBox.Show("Task not saved to the local database - unable to create parameters", "Task Not Saved", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
            }
            else
            {
                MessageBox.Show("Task not saved to the local database - unable to connect to database", "Task Not Saved", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }

        //Handles the TextBox.GotFocus
        private void NumberBox_GotFocus(object sender, EventArgs e)
        {
            // The box gets a fresh TemperatureProfile in its Tag when the Tag is null or an empty
            // string, so later processing always has a profile to fill.
            Utility objUtility = new Utility();
            //Extra Stuff for the Temperature Profile
            if (((TextBox)sender).Tag == null || ((TextBox)sender).Tag.ToString() == string.Empty)
            {
                ((TextBox)sender).Tag = new TemperatureProfile();
            }

            // The keypad returns an empty string when nothing is entered, and then no processing
            // takes place.
            string sEntered = objUtility.TypeOnKeyPad((TextBox)sender, FloatingButton);
            if (sEntered != string.Empty)
            {
                bool isFeed = false;
                string tbName = ((TextBox)sender).Name;
                string sLine = string.Empty;
                // The hot/cold line is worked out from the control's name; the Hot and Cold checks
                // run last, so they override Flow, Return, Contact or Inlet.
                if (tbName.Contains("Feed"))
                {
                    isFeed = true;
                }
                if (tbName.Contains("Flow") || tbName.Contains("Return") || tbName.Contains("Contact"))
                {
                    sLine = "Hot";
                }
                else if (tbName.Contains("Inlet"))
                {
                    sLine = "Cold";
                }
                // Example: "TemperatureHot" gives sLine "Hot" and "TemperatureCold" gives "Cold",
                // both with isFeed false; a name containing both words ends up as "Cold".
                if (tbName.Contains("Hot"))
                {
                    sLine = "Hot";
                }
                if (tbName.Contains("Cold"))
                {
                    sLine = "Cold";
                }

                // The blended flag is passed so that a blended outlet's hot box is handled as
                // blended.
                objUtility.ProcessTemperatureResult((TextBox)sender, _DialogPanel, FloatingButton, sLine, _Blended, isFeed, 1);
            }
        }

        private void TemperatureProbe_Click(object sender, EventArgs e)
        {
            Utility objUtility = new Utility();
            // Finds the temperature text box paired with the clicked T button.
            TextBox tbSource = objUtility.GetRelatedTempertureTextBox(sender, this);

            //Extra Stuff for the Temperature Profile
            if (tbSource.Tag == null || tbSource.Tag.ToString() == string.Empty)
            {
                tbSource.Tag = new TemperatureProfile();
            }

            // An empty result means no reading was taken, and the box and its profile are left as
            // they are.
            string sRetVal = objUtility.GetTemperatureFromProbe(tbSource);
            if (sRetVal != string.Empty)
            {
                bool isFeed = false;
                // Same name-based derivation of isFeed and sLine as the keypad path, so both
                // sources are processed alike.
                string tbName = tbSource.Name;
                string sLine = string.Empty;
                if (tbName.Contains("Feed"))
                {
                    isFeed = true;
                }
                if (tbName.Contains("Flow") || tbName.Contains("Return") || tbName.Contains("Contact"))
                {
                    sLine = "Hot";
                }
                else if (tbName.Contains("Inlet"))
                {
                    sLine = "Cold";
                }
                if (tbName.Contains("Hot"))
                {
                    sLine = "Hot";
                }

                if (tbName.Contains("Cold"))
                {
                    sLine = "Cold";
                }
                objUtility.ProcessTemperatureResult(tbSource, _DialogPanel, FloatingButton, sLine, _Blended, isFeed, 1);

            }
        }

        private void EditButton_Click(object sender, System.EventArgs e)
        {
            // Unlocks the read-only alternate code for typing; Update saves it only if it is then
            // non-empty.
            AlternateAssetCode.ReadOnly = false;
            AlternateAssetCode.Focus();
        }

        private void Accessible_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Choosing "No" clears the reason box, and because validation rejects an empty reason,
            // the user must type one before saving.
            if (Accessible.Text == "No")
            {
                AccessibleSpecify.Enabled = true;
                AccessibleSpecify.Text = string.Empty;
                // Disabled boxes keep any text and Tag they hold, but Update skips disabled boxes.
                TemperatureHot.Enabled = false;
                TemperatureHotT.Enabled = false;
                TemperatureCold.Enabled = false;
                TemperatureColdT.Enabled = false;

            }
            else
            {
                // Any value other than "No" restores "Not applicable" and recomputes enablement
                // from the Load flags, so a line the asset lacks stays disabled.
                AccessibleSpecify.Enabled = false;
                AccessibleSpecify.Text = "Not applicable";
                TemperatureHot.Enabled = _Hot;
                TemperatureHotT.Enabled = _Hot && _ProbeStatus;
                TemperatureCold.Enabled = _Cold;
                TemperatureColdT.Enabled = _Cold && _ProbeStatus;
            }
        }

        #endregion
        #region "Validation"

        /// <summary>
        /// Returns false when any required field fails, after colouring every failing field blue
        /// and resetting passing fields to the window colour.
        /// </summary>
        private bool ValidateEntry()
        {
            bool bRetVal = true;

            bool isAccessible = false;
            // With Remove Asset checked nothing is checked and the result is true; colours from an
            // earlier failed attempt are left unchanged.
            if (!RemoveAsset.Checked)
            {
                // An empty Accessible selection fails, and only "Yes" makes the temperatures
                // required.
                if (string.IsNullOrEmpty(Accessible.Text))
                {
                    Accessible.BackColor = Color.Blue;
                    bRetVal = false;
                }
                else
                {
                    Accessible.BackColor = SystemColors.Window;
                    if (Accessible.Text == "Yes")
                    {
                        isAccessible = true;
                    }
                }

                //AccessibleSpecify Validation
                if (string.IsNullOrEmpty(AccessibleSpecify.Text))
                {
                    // Empty only after "No" has cleared the box and no reason has been typed.
                    AccessibleSpecify.BackColor = Color.Blue;
                    bRetVal = false;
                }
                else
                {
                    AccessibleSpecify.BackColor = SystemColors.Window;
                }

                // Each required temperature is checked on the box's text and only while the box is
                // enabled; a disabled box passes and is reset to the window colour.
                if (isAccessible)
                {
                    //Temperature Hot Required Validation
                    if (string.IsNullOrEmpty(TemperatureHot.Text) && TemperatureHot.Enabled)
                    {
                        TemperatureHot.BackColor = Color.Blue;
                        bRetVal = false;
                    }
                    else
                    {
                        TemperatureHot.BackColor = SystemColors.Window;
                    }

                    //Temperature Cold Required Validation
                    if (string.IsNullOrEmpty(TemperatureCold.Text) && TemperatureCold.Enabled)
                    {
                        TemperatureCold.BackColor = Color.Blue;
                        bRetVal = false;
                    }
                    else
                    {
                        TemperatureCold.BackColor = SystemColors.Window;
                    }
                }

            }
            // True only if no check above set the result to false.
            return bRetVal;
        }

        #endregion

    }
}
