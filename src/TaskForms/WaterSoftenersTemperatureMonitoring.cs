/*
 * Records one water softener task: the unit's accessibility, its on-line state, a cold input
 * temperature, notes and an optional alternate asset code, all kept in a local database. A caller
 * builds the form with the task's Guid. Load reads the task and its asset to fill the header and
 * set the hot and cold flags, and checks whether a probe is available. A reading comes in either
 * by focusing the cold box (keypad) or by pressing its "T" button (probe), and both paths end in
 * Utility.ProcessTemperatureResult with the box's Tag holding a TemperatureProfile. Update
 * validates the fields, makes sure parameter rows exist, writes each value, then sets the task's
 * status.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace WeltaTra.TaskForms
{
	public class WaterSoftenersTemperatureMonitoring : Form
	{
		
		#region Class Scope Declarations

        private System.ComponentModel.IContainer components = null;
        private MenuItem MenuItemUpdate;
        internal ComboBox OnlineOffline;
        internal Label OnlineOfflineLabel;
        private MainMenu MainMenuForm;
        private MenuItem MenuItemBack;
        internal Button ScanButton;
        internal TextBox AlternateAssetCode;
        internal Button EditButton;
        internal Label AlternateAssetNumberLabel;
        internal CheckBox RemoveAsset;
        internal TextBox AddtionalNotes;
        internal Label LabelAddtionalNotes;
        internal Button TemperatureFeedColdT;
        internal TextBox TemperatureFeedCold;
        internal Label TemperatureFeedColdLabel;
        internal TextBox AccessibleSpecify;
        internal ComboBox Accessible;
        internal Label TankAccessibleLabel;
        internal TextBox AssetNumber;
        internal Label AssetNumberLabel;
        internal TextBox TaskReference;
        internal Label TaskReferenceLabel;
        internal Label AssetLocation;
        internal Label LabelTaskType;
        internal Label LabelTaskAssetType;
        private Button FloatingButton;
				
		/// <summary>
		/// One panel instance is passed to every ProcessTemperatureResult call, so keypad and probe
		/// readings share it.
		/// </summary>
		private TemperaturePanel _DialogPanel = new TemperaturePanel();
		/// <summary>
		/// Set once in Load, true only when Session.ProbeAddress is above zero and
		/// Session.ProbeConnected is true; later session changes are not picked up.
		/// </summary>
		private bool _ProbeStatus;
		/// <summary>
		/// Any HotType other than "None" counts as hot; _Blended is true only for exactly
		/// "Blended".
		/// </summary>
		private bool _Hot;
		private bool _Blended;
		private bool _Cold;				
        /// <summary>
        /// Only the Guid constructor assigns this; the parameterless constructor leaves it at its
        /// default value.
        /// </summary>
        private Guid _TaskId;
        /// <summary>
        /// Filled from the task query and used when saving an alternate asset code; it keeps its
        /// default when no task row is found.
        /// </summary>
        private Guid _AssetId;
		
		#endregion
		
        #region Constructors

        public WaterSoftenersTemperatureMonitoring()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chaining to this() builds the controls first; Load runs later, when the form is shown,
        /// so _TaskId is already set when the query uses it.
        /// </summary>
        public WaterSoftenersTemperatureMonitoring(Guid TaskId) :
            this()
        {
            _TaskId = TaskId;
        }
        #endregion

        #region Form Layout

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The controls reach about y=406 while ClientSize is 240x268, so AutoScroll lets the user
        /// reach the lower fields. FloatingButton is a 1x1 button at the origin that is handed to
        /// the keypad and result helpers.
        /// </summary>
        private void InitializeComponent()
        {
            this.MenuItemUpdate = new MenuItem();
            this.OnlineOffline = new ComboBox();
            this.OnlineOfflineLabel = new Label();
            this.MainMenuForm = new MainMenu();
            this.MenuItemBack = new MenuItem();
            this.ScanButton = new Button();
            this.AlternateAssetCode = new TextBox();
            this.EditButton = new Button();
            this.AlternateAssetNumberLabel = new Label();
            this.RemoveAsset = new CheckBox();
            this.AddtionalNotes = new TextBox();
            this.LabelAddtionalNotes = new Label();
            this.TemperatureFeedColdT = new Button();
            this.TemperatureFeedCold = new TextBox();
            this.TemperatureFeedColdLabel = new Label();
            this.AccessibleSpecify = new TextBox();
            this.Accessible = new ComboBox();
            this.TankAccessibleLabel = new Label();
            this.AssetNumber = new TextBox();
            this.AssetNumberLabel = new Label();
            this.TaskReference = new TextBox();
            this.TaskReferenceLabel = new Label();
            this.AssetLocation = new Label();
            this.LabelTaskType = new Label();
            this.LabelTaskAssetType = new Label();
            this.FloatingButton = new Button();
            this.SuspendLayout();
            // 
            // MenuItemUpdate
            // 
            this.MenuItemUpdate.Text = "Update";
            this.MenuItemUpdate.Click += new EventHandler(this.MenuItemUpdate_Click);
            // 
            // OnlineOffline
            // 
            this.OnlineOffline.Items.Add("On-Line");
            this.OnlineOffline.Items.Add("Off-Line");
            this.OnlineOffline.Items.Add("N/A");
            this.OnlineOffline.Location = new Point(0, 197);
            this.OnlineOffline.Name = "OnlineOffline";
            this.OnlineOffline.Size = new Size(225, 22);
            this.OnlineOffline.TabIndex = 1528;
            // 
            // OnlineOfflineLabel
            // 
            this.OnlineOfflineLabel.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            this.OnlineOfflineLabel.Location = new Point(0, 184);
            this.OnlineOfflineLabel.Name = "OnlineOfflineLabel";
            this.OnlineOfflineLabel.Size = new Size(225, 19);
            this.OnlineOfflineLabel.Text = "Online or Offline?";
            // 
            // MainMenuForm
            // 
            this.MainMenuForm.MenuItems.Add(this.MenuItemBack);
            this.MainMenuForm.MenuItems.Add(this.MenuItemUpdate);
            // 
            // MenuItemBack
            // 
            this.MenuItemBack.Text = "Back";
            this.MenuItemBack.Click += new EventHandler(this.MenuItemBack_Click);
            // 
            // ScanButton
            // 
            this.ScanButton.Location = new Point(142, 385);
            this.ScanButton.Name = "ScanButton";
            this.ScanButton.Size = new Size(82, 21);
            this.ScanButton.TabIndex = 1517;
            this.ScanButton.Text = "Scan";
            this.ScanButton.Visible = false;
            // 
            // AlternateAssetCode
            // 
            this.AlternateAssetCode.Location = new Point(0, 385);
            this.AlternateAssetCode.Name = "AlternateAssetCode";
            this.AlternateAssetCode.ReadOnly = true;
            this.AlternateAssetCode.Size = new Size(224, 21);
            this.AlternateAssetCode.TabIndex = 1515;
            // 
            // EditButton
            // 
            this.EditButton.Location = new Point(142, 369);
            this.EditButton.Name = "EditButton";
            this.EditButton.Size = new Size(82, 15);
            this.EditButton.TabIndex = 1516;
            this.EditButton.Text = "Edit";
            this.EditButton.Click += new EventHandler(this.EditButton_Click);
            // 
            // AlternateAssetNumberLabel
            // 
            this.AlternateAssetNumberLabel.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            this.AlternateAssetNumberLabel.Location = new Point(0, 370);
            this.AlternateAssetNumberLabel.Name = "AlternateAssetNumberLabel";
            this.AlternateAssetNumberLabel.Size = new Size(148, 12);
            this.AlternateAssetNumberLabel.Text = "Alternative Asset No";
            // 
            // RemoveAsset
            // 
            this.RemoveAsset.BackColor = Color.Red;
            this.RemoveAsset.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            this.RemoveAsset.Location = new Point(0, 342);
            this.RemoveAsset.Name = "RemoveAsset";
            this.RemoveAsset.Size = new Size(224, 20);
            this.RemoveAsset.TabIndex = 1523;
            this.RemoveAsset.Text = "Remove Asset";
            // 
            // AddtionalNotes
            // 
            this.AddtionalNotes.Location = new Point(0, 275);
            this.AddtionalNotes.MaxLength = 255;
            this.AddtionalNotes.Multiline = true;
            this.AddtionalNotes.Name = "AddtionalNotes";
            this.AddtionalNotes.ScrollBars = ScrollBars.Vertical;
            this.AddtionalNotes.Size = new Size(225, 62);
            this.AddtionalNotes.TabIndex = 1522;
            // 
            // LabelAddtionalNotes
            // 
            this.LabelAddtionalNotes.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            this.LabelAddtionalNotes.Location = new Point(0, 262);
            this.LabelAddtionalNotes.Name = "LabelAddtionalNotes";
            this.LabelAddtionalNotes.Size = new Size(225, 19);
            this.LabelAddtionalNotes.Text = "Additional Notes";
            // 
            // TemperatureFeedColdT
            // 
            this.TemperatureFeedColdT.Font = new Font("Tahoma", 9F, FontStyle.Bold | FontStyle.Underline);
            this.TemperatureFeedColdT.Location = new Point(94, 235);
            this.TemperatureFeedColdT.Name = "TemperatureFeedColdT";
            this.TemperatureFeedColdT.Size = new Size(15, 21);
            this.TemperatureFeedColdT.TabIndex = 1521;
            this.TemperatureFeedColdT.Text = "T";
            this.TemperatureFeedColdT.Click += new EventHandler(this.TemperatureProbe_Click);
            // 
            // TemperatureFeedCold
            // 
            this.TemperatureFeedCold.AcceptsTab = true;
            this.TemperatureFeedCold.Location = new Point(0, 235);
            this.TemperatureFeedCold.Name = "TemperatureFeedCold";
            this.TemperatureFeedCold.Size = new Size(95, 21);
            this.TemperatureFeedCold.TabIndex = 1520;
            this.TemperatureFeedCold.GotFocus += new EventHandler(this.NumberBox_GotFocus);
            // 
            // TemperatureFeedColdLabel
            // 
            this.TemperatureFeedColdLabel.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            this.TemperatureFeedColdLabel.Location = new Point(0, 222);
            this.TemperatureFeedColdLabel.Name = "TemperatureFeedColdLabel";
            this.TemperatureFeedColdLabel.Size = new Size(120, 19);
            this.TemperatureFeedColdLabel.Text = "Cold Input Temp";
            // 
            // AccessibleSpecify
            // 
            this.AccessibleSpecify.Enabled = false;
            this.AccessibleSpecify.Location = new Point(65, 159);
            this.AccessibleSpecify.Multiline = true;
            this.AccessibleSpecify.Name = "AccessibleSpecify";
            this.AccessibleSpecify.Size = new Size(159, 22);
            this.AccessibleSpecify.TabIndex = 1514;
            this.AccessibleSpecify.Text = "N/A";
            // 
            // Accessible
            // 
            this.Accessible.Items.Add("Yes");
            this.Accessible.Items.Add("No");
            this.Accessible.Location = new Point(0, 159);
            this.Accessible.Name = "Accessible";
            this.Accessible.Size = new Size(59, 22);
            this.Accessible.TabIndex = 1513;
            this.Accessible.SelectedIndexChanged += new EventHandler(this.Accessible_SelectedIndexChanged);
            // 
            // TankAccessibleLabel
            // 
            this.TankAccessibleLabel.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            this.TankAccessibleLabel.Location = new Point(0, 146);
            this.TankAccessibleLabel.Name = "TankAccessibleLabel";
            this.TankAccessibleLabel.Size = new Size(217, 19);
            this.TankAccessibleLabel.Text = "Is Unit Accessible?  If No specify ";
            // 
            // AssetNumber
            // 
            this.AssetNumber.Location = new Point(100, 121);
            this.AssetNumber.Multiline = true;
            this.AssetNumber.Name = "AssetNumber";
            this.AssetNumber.ReadOnly = true;
            this.AssetNumber.Size = new Size(124, 22);
            this.AssetNumber.TabIndex = 1525;
            this.AssetNumber.Text = "(000123) WHB1234";
            // 
            // AssetNumberLabel
            // 
            this.AssetNumberLabel.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            this.AssetNumberLabel.Location = new Point(0, 121);
            this.AssetNumberLabel.Name = "AssetNumberLabel";
            this.AssetNumberLabel.Size = new Size(113, 20);
            this.AssetNumberLabel.Text = "Asset Number:";
            // 
            // TaskReference
            // 
            this.TaskReference.Location = new Point(100, 93);
            this.TaskReference.Multiline = true;
            this.TaskReference.Name = "TaskReference";
            this.TaskReference.ReadOnly = true;
            this.TaskReference.Size = new Size(124, 22);
            this.TaskReference.TabIndex = 1524;
            this.TaskReference.Text = "LEG12345";
            // 
            // TaskReferenceLabel
            // 
            this.TaskReferenceLabel.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            this.TaskReferenceLabel.Location = new Point(0, 93);
            this.TaskReferenceLabel.Name = "TaskReferenceLabel";
            this.TaskReferenceLabel.Size = new Size(105, 20);
            this.TaskReferenceLabel.Text = "Task Reference:";
            // 
            // AssetLocation
            // 
            this.AssetLocation.BackColor = SystemColors.ScrollBar;
            this.AssetLocation.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            this.AssetLocation.ForeColor = SystemColors.ActiveBorder;
            this.AssetLocation.Location = new Point(0, 44);
            this.AssetLocation.Name = "AssetLocation";
            this.AssetLocation.Size = new Size(227, 46);
            this.AssetLocation.Text = "Sample Suite, Ward 1, Ground Floor, Consulting Room 1, G4/053, Ensuite";
            this.AssetLocation.TextAlign = ContentAlignment.TopCenter;
            // 
            // LabelTaskType
            // 
            this.LabelTaskType.BackColor = SystemColors.InactiveCaption;
            this.LabelTaskType.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            this.LabelTaskType.Location = new Point(0, 22);
            this.LabelTaskType.Name = "LabelTaskType";
            this.LabelTaskType.Size = new Size(227, 22);
            this.LabelTaskType.Text = "Temperature Monitoring";
            this.LabelTaskType.TextAlign = ContentAlignment.TopCenter;
            // 
            // LabelTaskAssetType
            // 
            this.LabelTaskAssetType.BackColor = SystemColors.ActiveBorder;
            this.LabelTaskAssetType.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            this.LabelTaskAssetType.ForeColor = SystemColors.ActiveCaptionText;
            this.LabelTaskAssetType.Location = new Point(0, 0);
            this.LabelTaskAssetType.Name = "LabelTaskAssetType";
            this.LabelTaskAssetType.Size = new Size(227, 22);
            this.LabelTaskAssetType.Text = "Water Softener";
            this.LabelTaskAssetType.TextAlign = ContentAlignment.TopCenter;
            // 
            // FloatingButton
            // 
            this.FloatingButton.Location = new Point(0, 0);
            this.FloatingButton.Name = "FloatingButton";
            this.FloatingButton.Size = new Size(1, 1);
            this.FloatingButton.TabIndex = 1539;
            // 
            // WaterSoftenersTemperatureMonitoring
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = SystemColors.InactiveBorder;
            this.ClientSize = new Size(240, 268);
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
            this.Controls.Add(this.OnlineOffline);
            this.Controls.Add(this.OnlineOfflineLabel);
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
            this.Name = "WaterSoftenersTemperatureMonitoring";
            this.Text = "Compass 2";
            this.Load += new EventHandler(this.WaterSoftenersTemperatureMonitoring_Load);
            this.ResumeLayout(false);
        }

        #endregion

        #region Events

        /// <summary>
        /// If the connection fails, the labels keep their designer sample text and all flags stay
        /// false, so the cold box and probe button end up disabled.
        /// </summary>
        private void WaterSoftenersTemperatureMonitoring_Load(object sender, EventArgs e)
		{
			_ProbeStatus = Session.ProbeAddress > 0 && Session.ProbeConnected;
			LocalDatabase localDatabase = new LocalDatabase();
			if (localDatabase.ConnectToDatabase())
			{				
				StringBuilder sqlCommandBuilder;
				sqlCommandBuilder = new StringBuilder();
				sqlCommandBuilder.Append("SELECT [Task].[LocationName], [Task].[AssetType], [Task].[TaskRef], [Task].[AssetId], [Asset].[HotType], [Asset].[ColdType], [Task].[AssetNumber], [Task].[RowId] FROM [Task] INNER JOIN [Asset] ON [Task].[AssetId] = [Asset].[RowId] ");
				// The task Guid is put into the WHERE clause as its string form, and only the
				// first returned row is read.
				sqlCommandBuilder.Append("WHERE [Task].[RowId] = '" + _TaskId.ToString()  + "' ");
                DataTable returnData = localDatabase.GetTableData("TaskData", sqlCommandBuilder.ToString());
                if (returnData.Rows.Count > 0)
                {
                    AssetLocation.Text = returnData.Rows[0]["LocationName"].ToString();
                    TaskReference.Text = returnData.Rows[0]["TaskRef"].ToString();
                    AssetNumber.Text = returnData.Rows[0]["AssetNumber"].ToString();                   
                    // A direct cast, so the AssetId column must come back as a Guid or an
                    // InvalidCastException is thrown.
                    _AssetId = (Guid)returnData.Rows[0]["AssetId"];
                    // Example: HotType "Blended" gives _Hot true and _Blended true; HotType "None"
                    // gives both false.
                    _Hot = (returnData.Rows[0]["HotType"].ToString() == "None" ? false : true);
                    _Blended = (returnData.Rows[0]["HotType"].ToString() == "Blended");
                    _Cold = (returnData.Rows[0]["ColdType"].ToString() == "None" ? false : true);
                }
                else
                {                    
                    AssetLocation.Text = "Asset not Found";                    
                    TaskReference.Text = string.Empty;               
                    AssetNumber.Text = string.Empty;
                }
                Utility.GetReferenceList(Accessible, "YN", string.Empty);
                Utility.GetReferenceList(OnlineOffline, "OnlineOffline", string.Empty);
            }
            // The probe button needs both a cold feed and a probe; with _Cold true and no probe,
            // only manual keypad entry is possible.
            TemperatureFeedCold.Enabled = _Cold;           
            TemperatureFeedColdT.Enabled = (_Cold && _ProbeStatus);            
        }

        private void MenuItemBack_Click(object sender, EventArgs e)
        {
            // The form closes with Cancel only when the confirmation returns true; otherwise it
            // stays open with its entries.
            if (Utility.ConfirmClosing())
                this.DialogResult = DialogResult.Cancel;
        }

        private void MenuItemUpdate_Click(object sender, EventArgs e)
        {
            // ValidateEntry has already painted the missing fields blue; nothing is written to the
            // database.
            if (!ValidateEntry())
            {
                MessageBox.Show("Please complete all fields highlighted in blue", "Incomplete record", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }
            Cursor.Current = Cursors.WaitCursor;
            // One timestamp is shared by every UPDATE below, so all rows saved together carry the
            // same LastUpdatedOn.
            DateTime dateTimeNow = DateTime.Now;
            LocalDatabase localDatabase = new LocalDatabase();
            if (localDatabase.ConnectToDatabase())
            {
                // Every write below is an UPDATE, which changes nothing when no matching row
                // exists, so the parameter rows must be created first.
                if (Utility.CreateTaskParameters(_TaskId))
                {
                    // AlternateAssetCode.Enabled is never changed in this form, so in practice the
                    // code is saved whenever text is present, and it is also written to the asset
                    // through _AssetId.
                    if (AlternateAssetCode.Enabled && AlternateAssetCode.Text != string.Empty)
                    {
                        localDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + dateTimeNow.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(AlternateAssetCode.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='AlternateAssetCode'");
                        Utility.SetAlternateAssetCode(_AssetId, AlternateAssetCode.Text);
                    }
                    localDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + dateTimeNow.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(Accessible.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='Accessible'");
                    localDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + dateTimeNow.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(AccessibleSpecify.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='AccessibleSpecify'");
                    localDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + dateTimeNow.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(OnlineOffline.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='OnlineOffline'");
                    // The checkbox is stored as the text "Yes" or "No", not as a boolean.
                    localDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + dateTimeNow.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + (RemoveAsset.Checked == true ? "Yes" : "No") + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='RemoveAsset'");

                    // The temperature is written only when the box is enabled and the asset is not
                    // being removed. The stored value is the string form of the Tag profile, not
                    // the box's Text.
                    if (TemperatureFeedCold.Enabled && !RemoveAsset.Checked)
                    {
                        localDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + dateTimeNow.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Convert.ToString(TemperatureFeedCold.Tag) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='TemperatureFeedCold'");
                    }
                    localDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + dateTimeNow.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(AddtionalNotes.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='AddtionalNotes'");                   

                    // Only "No" leaves the task Outstanding; "Yes" or anything else marks it
                    // Complete.
                    string updateStatus = (Accessible.Text == "No" ? "Outstanding" : "Complete");                    
                    // CompletedDate is stamped even when the status is Outstanding.
                    localDatabase.ExecuteSQLQuery("UPDATE [Task] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + dateTimeNow.ToString("dd-MMM-yyyy HH:mm:ss") + "',CompletedDate = '" + dateTimeNow.ToString("dd-MMM-yyyy HH:mm:ss") + "',[Status]='" + updateStatus + "', OperativeId = '" + Session.OperativeId.ToString() + "' WHERE RowId ='" + _TaskId + "'");
                    
                    MessageBox.Show("Task saved to the local database", "Task Saved", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    // Setting DialogResult ends a modal ShowDialog, returning OK to the caller.
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    MessageBox.Show("Task not saved to the local database - unable to create parameters", "Task Not Saved", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
            }
            else
                MessageBox.Show("Task not saved to the local database - unable to connect to database", "Task Not Saved", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
        }

        private void NumberBox_GotFocus(object sender, EventArgs e)
        {         
            Utility utility = new Utility();
            // The result helpers need a TemperatureProfile in Tag, so an empty Tag is replaced
            // before the keypad opens.
            if (((TextBox)sender).Tag == null || ((TextBox)sender).Tag.ToString()== string.Empty)
                ((TextBox)sender).Tag = new TemperatureProfile();          
            string returnData;
            returnData = utility.TypeOnKeyPad((TextBox)sender, this.FloatingButton);
            // An empty keypad result skips all processing, leaving the box and its Tag as they
            // were.
            if (returnData != string.Empty)
            {
                bool feedControl = false;
                string controlName = ((TextBox)sender).Name;
                string measuredLocation = string.Empty;
                // The measured location comes from the control name, and the later Hot and Cold
                // checks override the earlier ones. Example: "TemperatureFeedCold" contains "Feed"
                // and "Cold", so feedControl is true and measuredLocation is "Cold".
                if (controlName.Contains("Feed"))         
                    feedControl = true;               
                if (controlName.Contains("Flow") || controlName.Contains("Return") || controlName.Contains("Contact"))                
                    measuredLocation = "Hot";
                else if (controlName.Contains("Inlet"))                
                    measuredLocation = "Cold";
                if (controlName.Contains("Hot"))
                    measuredLocation = "Hot";
                if (controlName.Contains("Cold"))
                    measuredLocation = "Cold";
                utility.ProcessTemperatureResult((TextBox)sender, _DialogPanel, this.FloatingButton, measuredLocation, feedControl, false, 1);
            }
        }
		
		/// <summary>
		/// Runs the same classification as NumberBox_GotFocus, but on the text box paired with the
		/// pressed "T" button, and takes the reading from the probe instead of the keypad.
		/// </summary>
		private void TemperatureProbe_Click(object sender, EventArgs e)
		{			
            Utility utility = new Utility();
            TextBox sourceControl = utility.GetRelatedTempertureTextBox(sender, this);
            if (sourceControl.Tag == null || sourceControl.Tag.ToString() == string.Empty)
            sourceControl.Tag = new TemperatureProfile();            
            string returnData = utility.GetTemperatureFromProbe(sourceControl);
            if (returnData != string.Empty)
            {
                bool feedControl = false;
                string controlName = (sourceControl).Name;
                string measuredLocation = string.Empty;
                if (controlName.Contains("Feed"))
                    feedControl = true;
                if (controlName.Contains("Flow") || controlName.Contains("Return") || controlName.Contains("Contact"))
                    measuredLocation = "Hot";
                else if (controlName.Contains("Inlet"))
                    measuredLocation = "Cold";
                if (controlName.Contains("Hot"))
                    measuredLocation = "Hot";
                if (controlName.Contains("Cold"))
                    measuredLocation = "Cold";
                utility.ProcessTemperatureResult(sourceControl, _DialogPanel, this.FloatingButton, measuredLocation, feedControl, false, 1);
            }
		}

        /// <summary>
        /// Unlocks the read-only alternate code box so a value can be typed; MenuItemUpdate_Click
        /// saves it once it holds text.
        /// </summary>
        private void EditButton_Click(object sender, EventArgs e)
        {
            AlternateAssetCode.ReadOnly = false;
            AlternateAssetCode.Focus();
        }

        private void Accessible_SelectedIndexChanged(object sender, EventArgs e)
        {
            // "No" clears AccessibleSpecify so the reason must be typed, and turns off temperature
            // entry.
            if (Accessible .Text  == "No")
            {
                AccessibleSpecify.Enabled = true;
                AccessibleSpecify.Text = string.Empty;
                OnlineOffline.Enabled = true;
                OnlineOffline.SelectedItem = "Not applicable";
                TemperatureFeedCold.Enabled = false;                
                TemperatureFeedColdT.Enabled = false;
            }
            else
            {
                AccessibleSpecify.Enabled = false;
                // Filling in "Not applicable" lets the non-empty AccessibleSpecify check in
                // ValidateEntry pass when the unit is accessible.
                AccessibleSpecify.Text = "Not applicable";
                OnlineOffline.Enabled = true;
                OnlineOffline.SelectedItem = string.Empty;
                TemperatureFeedCold.Enabled = true;                
                // The box is enabled, but probe entry still depends on the probe state captured at
                // load.
                TemperatureFeedColdT.Enabled = _ProbeStatus;               
            }
        }                       
        
        #endregion

        #region Methods
        /// <summary>
        /// Returns true at once when RemoveAsset is checked. Otherwise, each empty field is turned
        /// blue and the result becomes false. Example: Accessible "Yes" with an empty OnlineOffline
        /// fails on that field, even if AccessibleSpecify holds "Not applicable".
        /// </summary>
        private bool ValidateEntry()
        {
            bool returnValue = true;
            bool additionalTestsRequired = false;
            if (!RemoveAsset.Checked)
            {               
                if (string.IsNullOrEmpty(Accessible.Text))
                {
                    Accessible.BackColor = Color.Blue;
                    returnValue = false;
                }
                else if (Accessible.Text == "Yes")                
                    additionalTestsRequired = true;
                                   
                if (string.IsNullOrEmpty(AccessibleSpecify.Text))
                {
                    AccessibleSpecify.BackColor = Color.Blue;
                    returnValue = false;
                }
                // On-line state and cold temperature are required only for an accessible unit; for
                // "No" they may stay empty.
                if (additionalTestsRequired)
                {                    
                    if (string.IsNullOrEmpty(OnlineOffline.Text))
                    {
                        OnlineOffline.BackColor = Color.Blue;
                        returnValue = false;
                    }                    
                    if (string.IsNullOrEmpty(TemperatureFeedCold.Text))
                    {
                        TemperatureFeedCold.BackColor = Color.Blue;
                        returnValue = false;
                    }
                }
            }
            return returnValue;
        }

        #endregion
        
	}
}
