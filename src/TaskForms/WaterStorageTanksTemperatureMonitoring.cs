/*
 * Windows Forms screen for recording a temperature-monitoring visit to one water storage tank in a
 * local database. On load it reads the task and its asset using the task id given to the
 * constructor, shows the location, task reference and asset number, and fills the two dropdowns
 * from reference lists. Readings come in either through an on-screen keypad when a reading box
 * gets focus or from a probe through the small T buttons, and both routes pass the result to the
 * same Utility handler. The Accessible choice switches the reading boxes on and off. That Enabled
 * state later decides which readings Update writes before it stamps the Task row and closes with
 * OK.
 */
#region Usings

using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

#endregion

namespace WeltaTra.TaskForms
{
    public class WaterStorageTanksTemperatureMonitoring : Form
    {
        /// <summary>
        /// Set once in Load from the session's probe address and connection flag. It decides
        /// whether each T probe button is enabled, both at load and whenever Accessible changes.
        /// </summary>
        bool _ProbeStatus;
        /// <summary>
        /// One panel instance is shared by every keypad and probe reading and passed into
        /// Utility.ProcessTemperatureResult each time.
        /// </summary>
        private TemperaturePanel _DialogPanel = new TemperaturePanel();
        /// <summary>
        /// Hot and cold flags are taken from the asset row in Load. "None" in HotType or ColdType
        /// gives false, and any other text gives true. Blended is true only for the exact text
        /// "Blended", so an asset with HotType "Blended" ends up with both _Hot and _Blended true.
        /// </summary>
        bool _Hot;
        bool _Blended;
        bool _Cold;
        #region Constructor

        public WaterStorageTanksTemperatureMonitoring()
        {
            InitializeComponent();
        }

        private Guid _TaskId;
        private Guid _AssetId;
        /// <summary>
        /// Chains to this() so the controls exist before the id is stored. Load reads _TaskId
        /// later, so the parameterless constructor leaves it as Guid.Empty and the lookup runs with
        /// that value.
        /// </summary>
        public WaterStorageTanksTemperatureMonitoring(Guid TaskId)
            : this()
        {
            _TaskId = TaskId;
        }

        #endregion

        #region Form Control Events

        /// <summary>
        /// The task row is joined to its asset row on Task.AssetId = Asset.RowId, so a task whose
        /// asset row is missing returns no rows and takes the "Asset not Found" branch. In that
        /// branch _AssetId and the hot and cold flags keep their defaults. If the database cannot
        /// be opened, the labels keep their designer text and the dropdowns are not filled from
        /// reference lists.
        /// </summary>
        private void WaterStorageTanksTemperatureMonitoring_Load(object sender, EventArgs e)
        {
            _ProbeStatus = Session.ProbeAddress > 0 && Session.ProbeConnected;
            LocalDatabase myDatabase = new LocalDatabase();

            if (myDatabase.ConnectToDatabase())
            {
                // Asset Location and Task Reference
                System.Text.StringBuilder sqlQuery = new System.Text.StringBuilder();
                sqlQuery.Append("SELECT [Task].[LocationName], [Task].[AssetType], [Task].[TaskRef], [Task].[AssetId], [Asset].[HotType], [Asset].[ColdType], [Task].[AssetNumber], [Task].[RowId] FROM [Task] INNER JOIN [Asset] ON [Task].[AssetId] = [Asset].[RowId] ");
                sqlQuery.Append("WHERE [Task].[RowId] = '" + _TaskId.ToString() + "' ");
                DataTable taskTable = myDatabase.GetTableData("TaskData", sqlQuery.ToString());
                if (taskTable.Rows.Count > 0)
                {
                    AssetLocation.Text = taskTable.Rows[0]["LocationName"].ToString();
                    TaskReference.Text = taskTable.Rows[0]["TaskRef"].ToString();
                    AssetNumber.Text = taskTable.Rows[0]["AssetNumber"].ToString();
                    // A direct cast, so the AssetId column must hold a Guid value.
                    _AssetId = (Guid)taskTable.Rows[0]["AssetId"];
                    _Hot = (taskTable.Rows[0]["HotType"].ToString() == "None" ? false : true);
                    _Blended = (taskTable.Rows[0]["HotType"].ToString() == "Blended" ? true : false);
                    _Cold = (taskTable.Rows[0]["ColdType"].ToString() == "None" ? false : true);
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

            // Only the stored and inlet boxes are set here. The ambient and room boxes and their T
            // buttons keep their designer state until Accessible_SelectedIndexChanged runs.
            TemperatureStored.Enabled = true;
            TemperatureStoredT.Enabled = _ProbeStatus;
            TemperatureInlet.Enabled = true;
            TemperatureInletT.Enabled = _ProbeStatus;
        }
        private void MenuItemBack_Click(object sender, EventArgs e)
        {
            // The dialog is cancelled only when the user confirms. Otherwise the form stays open
            // and nothing is written.
            if (Utility.ConfirmClosing())
            {
                DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Saving happens in a fixed order: validate, open the database, have
        /// Utility.CreateTaskParameters succeed for this task, write each TaskParameter row, then
        /// update the Task row. Every write in one save uses the same workDate, formatted
        /// dd-MMM-yyyy HH:mm:ss, for LastUpdatedOn. Each failure point shows its own message and
        /// leaves DialogResult unset, so the form stays open.
        /// </summary>
        private void MenuItemUpdate_Click(object sender, EventArgs e)
        {
            if (!this.ValidateEntry())
            {
                MessageBox.Show("Please complete all fields highlighted in blue", "Incomplete record", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
            else
            {

                Cursor.Current = Cursors.WaitCursor;

                // process data
                DateTime workDate = DateTime.Now;
                LocalDatabase myDatabase = new LocalDatabase();
                if (myDatabase.ConnectToDatabase())
                {
                    // None of the UPDATE statements run unless this returns true. Each one matches
                    // a single row by TaskId and ParameterName.
                    if (Utility.CreateTaskParameters(_TaskId))
                    {
                        string taskStatus;
                        // AlternateAssetCode starts read-only and empty, so in practice it is
                        // written only after Edit was pressed and text was typed. The code is also
                        // passed to Utility.SetAlternateAssetCode together with the asset id from
                        // Load.
                        if (AlternateAssetCode.Enabled && AlternateAssetCode.Text != String.Empty)
                        {
                            myDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + workDate.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(AlternateAssetCode.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='AlternateAssetCode'");
                            Utility.SetAlternateAssetCode(_AssetId, AlternateAssetCode.Text);
                        }
                        // Dropdown values have their single quotes doubled for the SQL literal.
                        // Free-text fields such as AccessibleSpecify and the notes go through
                        // Utility.CleanseInput instead.
                        myDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + workDate.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Accessible.Text.Replace("'", "''") + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='Accessible'");
                        myDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + workDate.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(AccessibleSpecify.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='AccessibleSpecify'");
                        myDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + workDate.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + OnlineOffline.Text.Replace("'", "''") + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='OnlineOffline'");
                        // A reading is written only when its box is enabled and Remove Asset is
                        // unticked. When Accessible is "No" the boxes are disabled, so the reading
                        // rows keep whatever value they already held.
                        if (TemperatureStored.Enabled && !RemoveAsset.Checked)
                            myDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + workDate.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + TemperatureStored.Text.Replace("'", "''") + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='TemperatureStored'");
                        // The inlet reading is saved from the TemperatureProfile kept in the box's
                        // Tag, not from the box's Text. That Tag is created on first focus or on
                        // the first probe press; an inlet never touched saves an empty string.
                        if (TemperatureInlet.Enabled && !RemoveAsset.Checked)
                            myDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + workDate.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Convert.ToString(TemperatureInlet.Tag).Replace("'", "''") + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='TemperatureInlet'");
                        if (TemperatureAmbient.Enabled && !RemoveAsset.Checked)
                            myDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + workDate.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + TemperatureAmbient.Text.Replace("'", "''") + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='TemperatureAmbient'");
                        if (TemperatureTankRoom.Enabled && !RemoveAsset.Checked)
                            myDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + workDate.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + TemperatureTankRoom.Text.Replace("'", "''") + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='TemperatureTankRoom'");
                        myDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + workDate.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(AddtionalNotes.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='AddtionalNotes'");
                        // This row is always written, as the literal "Yes" or "No".
                        myDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + workDate.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + (RemoveAsset.Checked ? "Yes" : "No") + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='RemoveAsset'");

                        // Only an Accessible value of exactly "No" leaves the task Outstanding.
                        // "Yes", and an empty value allowed through when Remove Asset is ticked,
                        // both give Complete. CompletedDate is stamped in either case.
                        taskStatus = Accessible.Text == "No" ? "Outstanding" : "Complete";
                        myDatabase.ExecuteSQLQuery("UPDATE [Task] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + workDate.ToString("dd-MMM-yyyy HH:mm:ss") + "',CompletedDate = '" + workDate.ToString("dd-MMM-yyyy HH:mm:ss") + "',[Status]='" + taskStatus + "', OperativeId = '" + Session.OperativeId.ToString() + "' WHERE RowId ='" + _TaskId + "'");

                        MessageBox.Show("Task saved to the local database", "Task Saved", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                        // Setting DialogResult ends a modal ShowDialog, so the caller sees OK only
                        // after every write above has been issued.
                        DialogResult = DialogResult.OK;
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
        }

        /// <summary>
        /// Runs whenever a reading box gains focus. A TemperatureProfile is put in Tag first
        /// because the keypad and result helpers work with it, and an existing profile is kept. An
        /// empty result from the keypad means nothing is processed.
        /// </summary>
        private void NumberBox_GotFocus(object sender, EventArgs e)
        {
            Utility myFunction = new Utility();

            if ((((TextBox)sender).Tag == null) || (((TextBox)sender).Tag.ToString() == string.Empty))
            {
                ((TextBox)sender).Tag = new TemperatureProfile();
            }
            string result = myFunction.TypeOnKeyPad((TextBox)sender, FloatingButton);
            if (result != string.Empty)
            {
                bool isFeed = false;
                string controlName = ((TextBox)sender).Name;
                string tempType = string.Empty;
                // The control name picks the temperature type. Flow, Return or Contact give Hot,
                // otherwise Inlet gives Cold, and Hot or Cold in the name then override both. On
                // this form only TemperatureInlet gets "Cold". TemperatureStored,
                // TemperatureAmbient and TemperatureTankRoom match none of the words and pass an
                // empty type, and none of them contain Feed.
                if (controlName.Contains("Feed"))
                {
                    isFeed = true;
                }
                if (controlName.Contains("Flow") || controlName.Contains("Return") || controlName.Contains("Contact"))
                {
                    tempType = "Hot";
                }
                else if (controlName.Contains("Inlet")) 
                {
                    tempType = "Cold";
                }
                if (controlName.Contains("Hot"))
                {
                    tempType = "Hot";
                }
                if (controlName.Contains("Cold"))
                {
                    tempType = "Cold";
                }
                myFunction.ProcessTemperatureResult((TextBox)sender, _DialogPanel, FloatingButton, tempType, isFeed, false, 1);
            }
        }
        /// <summary>
        /// Probe counterpart of NumberBox_GotFocus. The sending T button is mapped to its reading
        /// box by Utility, the reading comes from the probe instead of the keypad, and the type
        /// rules and the final call are the same.
        /// </summary>
        private void TemperatureProbe_Click(object sender, EventArgs e)
        {
            Utility myFunction = new Utility();
            TextBox myTextBox = myFunction.GetRelatedTempertureTextBox(sender, this);
            // The Tag is created here as well, so the first probe press on an untouched box also
            // gets a TemperatureProfile.
            if ((myTextBox.Tag == null) || (myTextBox.Tag.ToString() == string.Empty))
            {
                myTextBox.Tag = new TemperatureProfile();
            }
            string result = myFunction.GetTemperatureFromProbe(myTextBox);
            if (result != string.Empty)
            {
                bool isFeed = false;
                string controlName = myTextBox.Name;
                string tempType = string.Empty;
                if (controlName.Contains("Feed"))
                {
                    isFeed = true;
                }
                if (controlName.Contains("Flow") || controlName.Contains("Return") || controlName.Contains("Contact"))
                {
                    tempType = "Hot";
                }
                else if (controlName.Contains("Inlet"))
                {
                    tempType = "Cold";
                }
                if (controlName.Contains("Hot"))
                {
                    tempType = "Hot";
                }
                if (controlName.Contains("Cold"))
                {
                    tempType = "Cold";
                }
                myFunction.ProcessTemperatureResult(myTextBox, _DialogPanel, FloatingButton, tempType, isFeed, false, 1);
            }
        }

        /// <summary>
        /// Unlocking the box is what allows an alternate asset code to be typed, and Update writes
        /// it only when the text is not empty.
        /// </summary>
        private void EditButton_Click(object sender, EventArgs e)
        {
            AlternateAssetCode.ReadOnly = false;
            AlternateAssetCode.Focus();
        }

        #endregion

        /// <summary>
        /// "No" opens AccessibleSpecify and clears it, so validation forces a reason to be typed.
        /// It also disables all four reading boxes and their probe buttons, and that stops Update
        /// from writing them. Any other choice sets the reason to "Not applicable", re-enables the
        /// boxes and gives the probe buttons the load-time probe status.
        /// </summary>
        private void Accessible_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Accessible.Text == "No")
            {
                AccessibleSpecify.Enabled = true;
                AccessibleSpecify.Text = String.Empty;
                TemperatureStored.Enabled = false;
                TemperatureStoredT.Enabled = false;
                TemperatureInlet.Enabled = false;
                TemperatureInletT.Enabled = false;
                TemperatureAmbient.Enabled = false;
                TemperatureAmbientT.Enabled = false;
                TemperatureTankRoom.Enabled = false;
                TemperatureTankRoomT.Enabled = false;
            }
            else
            {
                AccessibleSpecify.Enabled = false;
                AccessibleSpecify.Text = "Not applicable";
                TemperatureStored.Enabled = true;
                TemperatureStoredT.Enabled = _ProbeStatus;
                TemperatureInlet.Enabled = true;
                TemperatureInletT.Enabled = _ProbeStatus;
                TemperatureAmbient.Enabled = true;
                TemperatureAmbientT.Enabled = _ProbeStatus;
                TemperatureTankRoom.Enabled = true;
                TemperatureTankRoomT.Enabled = _ProbeStatus;
            }

        }

        /// <summary>
        /// Returns true straight away when Remove Asset is ticked, without checking any field.
        /// Otherwise an empty Accessible value or an empty reason fails, and the temperatures are
        /// checked only when Accessible is "Yes". For example, "No" with the reason "Locked" passes
        /// without any temperatures. Every failing control is painted blue, and all failures are
        /// marked in one pass instead of stopping at the first.
        /// </summary>
        private bool ValidateEntry()
        {
            bool noMissingEntries = true;
            bool Validate = false;
            if (!RemoveAsset.Checked)
            {
                if (string.IsNullOrEmpty(Accessible.Text))
                {
                    Accessible.BackColor = Color.Blue;
                    noMissingEntries = false;
                }
                else if (Accessible.Text == "Yes")
                {
                    Validate = true;
                }
                if (string.IsNullOrEmpty(AccessibleSpecify.Text))
                {
                    AccessibleSpecify.BackColor = Color.Blue;
                    noMissingEntries = false;
                }
                if (Validate)
                {
                    if (string.IsNullOrEmpty(OnlineOffline.Text))
                    {
                        OnlineOffline.BackColor = Color.Blue;
                        noMissingEntries = false;
                    }
                    // Any OnlineOffline text other than exactly "Offline", including an empty
                    // value that has already failed above, makes the stored and inlet readings
                    // required. The ambient and room readings below are required whenever
                    // Accessible is "Yes".
                    if (OnlineOffline.Text != "Offline")
                    {
                        if (string.IsNullOrEmpty(TemperatureStored.Text))
                        {
                            TemperatureStored.BackColor = Color.Blue;
                            noMissingEntries = false;
                        }
                        if (string.IsNullOrEmpty(TemperatureInlet.Text))
                        {
                            TemperatureInlet.BackColor = Color.Blue;
                            noMissingEntries = false;
                        }
                    }
                    if (string.IsNullOrEmpty(TemperatureAmbient.Text))
                    {
                        TemperatureAmbient.BackColor = Color.Blue;
                        noMissingEntries = false;
                    }
                    if (string.IsNullOrEmpty(TemperatureTankRoom.Text))
                    {
                        TemperatureTankRoom.BackColor = Color.Blue;
                        noMissingEntries = false;
                    }
                }
            }

            return noMissingEntries;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer-managed container. Dispose releases it only when it has been assigned.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        internal System.Windows.Forms.ComboBox OnlineOffline;
        internal System.Windows.Forms.Label OnlineOfflineLabel;
        internal System.Windows.Forms.Button ScanButton;
        internal System.Windows.Forms.TextBox AlternateAssetCode;
        internal System.Windows.Forms.Button EditButton;
        internal System.Windows.Forms.Label AlternateAssetNumberLabel;
        internal System.Windows.Forms.CheckBox RemoveAsset;
        internal System.Windows.Forms.TextBox AddtionalNotes;
        internal System.Windows.Forms.Label LabelAddtionalNotes;
        internal System.Windows.Forms.Button TemperatureInletT;
        internal System.Windows.Forms.TextBox TemperatureInlet;
        internal System.Windows.Forms.Button TemperatureStoredT;
        internal System.Windows.Forms.TextBox TemperatureStored;
        internal System.Windows.Forms.Label TemperatureInletLabel;
        internal System.Windows.Forms.TextBox AssetNumber;
        private System.Windows.Forms.MenuItem MenuItemBack;
        private System.Windows.Forms.MenuItem MenuItemUpdate;
        internal System.Windows.Forms.Label AssetNumberLabel;
        internal System.Windows.Forms.TextBox TaskReference;
        internal System.Windows.Forms.Label TaskReferenceLabel;
        internal System.Windows.Forms.Label AssetLocation;
        internal System.Windows.Forms.Label TankAccessibleLabel;
        internal System.Windows.Forms.Label LabelTaskType;
        internal System.Windows.Forms.Label LabelTaskAssetType;
        private System.Windows.Forms.MainMenu MainMenuForm;
        internal System.Windows.Forms.Label TemperatureStoredLabel;
        internal System.Windows.Forms.TextBox AccessibleSpecify;
        internal System.Windows.Forms.ComboBox Accessible;
        internal System.Windows.Forms.Button TemperatureTankRoomT;
        internal System.Windows.Forms.TextBox TemperatureTankRoom;
        internal System.Windows.Forms.Button TemperatureAmbientT;
        internal System.Windows.Forms.TextBox TemperatureAmbient;
        internal System.Windows.Forms.Label TemperatureTankRoomLabel;
        internal System.Windows.Forms.Label TemperatureAmbientLabel;
        /// <summary>
        /// A 1x1 button at the form origin. It is handed to the keypad and result helpers along
        /// with each reading box.
        /// </summary>
        private System.Windows.Forms.Button FloatingButton;

        /// <summary>
        /// Standard designer dispose. The components container is released only on an explicit
        /// dispose, and then the base form cleans up its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The client area is 240x268 with AutoScroll on, and the controls reach
        /// down to about y=443, so the lower fields are reached by scrolling. Reading boxes are
        /// wired to NumberBox_GotFocus, T buttons to TemperatureProbe_Click, and Back and Update
        /// through MainMenuForm. The sample texts shown here are replaced in Load when the task is
        /// found.
        /// </summary>
        private void InitializeComponent()
        {
            this.OnlineOffline = new System.Windows.Forms.ComboBox();
            this.OnlineOfflineLabel = new System.Windows.Forms.Label();
            this.ScanButton = new System.Windows.Forms.Button();
            this.AlternateAssetCode = new System.Windows.Forms.TextBox();
            this.EditButton = new System.Windows.Forms.Button();
            this.AlternateAssetNumberLabel = new System.Windows.Forms.Label();
            this.RemoveAsset = new System.Windows.Forms.CheckBox();
            this.AddtionalNotes = new System.Windows.Forms.TextBox();
            this.LabelAddtionalNotes = new System.Windows.Forms.Label();
            this.TemperatureInletT = new System.Windows.Forms.Button();
            this.TemperatureInlet = new System.Windows.Forms.TextBox();
            this.TemperatureStoredT = new System.Windows.Forms.Button();
            this.TemperatureStored = new System.Windows.Forms.TextBox();
            this.TemperatureInletLabel = new System.Windows.Forms.Label();
            this.AssetNumber = new System.Windows.Forms.TextBox();
            this.MenuItemBack = new System.Windows.Forms.MenuItem();
            this.MenuItemUpdate = new System.Windows.Forms.MenuItem();
            this.AssetNumberLabel = new System.Windows.Forms.Label();
            this.TaskReference = new System.Windows.Forms.TextBox();
            this.TaskReferenceLabel = new System.Windows.Forms.Label();
            this.AssetLocation = new System.Windows.Forms.Label();
            this.TankAccessibleLabel = new System.Windows.Forms.Label();
            this.LabelTaskType = new System.Windows.Forms.Label();
            this.LabelTaskAssetType = new System.Windows.Forms.Label();
            this.MainMenuForm = new System.Windows.Forms.MainMenu();
            this.TemperatureStoredLabel = new System.Windows.Forms.Label();
            this.AccessibleSpecify = new System.Windows.Forms.TextBox();
            this.Accessible = new System.Windows.Forms.ComboBox();
            this.TemperatureTankRoomT = new System.Windows.Forms.Button();
            this.TemperatureTankRoom = new System.Windows.Forms.TextBox();
            this.TemperatureAmbientT = new System.Windows.Forms.Button();
            this.TemperatureAmbient = new System.Windows.Forms.TextBox();
            this.TemperatureTankRoomLabel = new System.Windows.Forms.Label();
            this.TemperatureAmbientLabel = new System.Windows.Forms.Label();
            this.FloatingButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // OnlineOffline
            // 
            this.OnlineOffline.Items.Add("On-Line");
            this.OnlineOffline.Items.Add("Off-Line");
            this.OnlineOffline.Items.Add("N/A");
            this.OnlineOffline.Location = new System.Drawing.Point(0, 197);
            this.OnlineOffline.Name = "OnlineOffline";
            this.OnlineOffline.Size = new System.Drawing.Size(225, 22);
            this.OnlineOffline.TabIndex = 1536;
            // 
            // OnlineOfflineLabel
            // 
            this.OnlineOfflineLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.OnlineOfflineLabel.Location = new System.Drawing.Point(0, 184);
            this.OnlineOfflineLabel.Name = "OnlineOfflineLabel";
            this.OnlineOfflineLabel.Size = new System.Drawing.Size(225, 19);
            this.OnlineOfflineLabel.Text = "Online or Offline?";
            // 
            // ScanButton
            // 
            this.ScanButton.Location = new System.Drawing.Point(142, 422);
            this.ScanButton.Name = "ScanButton";
            this.ScanButton.Size = new System.Drawing.Size(82, 21);
            this.ScanButton.TabIndex = 1523;
            this.ScanButton.Text = "Scan";
            this.ScanButton.Visible = false;
            // 
            // AlternateAssetCode
            // 
            this.AlternateAssetCode.Location = new System.Drawing.Point(0, 422);
            this.AlternateAssetCode.Name = "AlternateAssetCode";
            this.AlternateAssetCode.ReadOnly = true;
            this.AlternateAssetCode.Size = new System.Drawing.Size(224, 21);
            this.AlternateAssetCode.TabIndex = 1521;
            // 
            // EditButton
            // 
            this.EditButton.Location = new System.Drawing.Point(142, 406);
            this.EditButton.Name = "EditButton";
            this.EditButton.Size = new System.Drawing.Size(82, 15);
            this.EditButton.TabIndex = 1522;
            this.EditButton.Text = "Edit";
            this.EditButton.Click += new System.EventHandler(this.EditButton_Click);
            // 
            // AlternateAssetNumberLabel
            // 
            this.AlternateAssetNumberLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.AlternateAssetNumberLabel.Location = new System.Drawing.Point(0, 407);
            this.AlternateAssetNumberLabel.Name = "AlternateAssetNumberLabel";
            this.AlternateAssetNumberLabel.Size = new System.Drawing.Size(148, 12);
            this.AlternateAssetNumberLabel.Text = "Alternative Asset No";
            // 
            // RemoveAsset
            // 
            this.RemoveAsset.BackColor = System.Drawing.Color.Red;
            this.RemoveAsset.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.RemoveAsset.Location = new System.Drawing.Point(0, 379);
            this.RemoveAsset.Name = "RemoveAsset";
            this.RemoveAsset.Size = new System.Drawing.Size(224, 20);
            this.RemoveAsset.TabIndex = 1529;
            this.RemoveAsset.Text = "Remove Asset";
            // 
            // AddtionalNotes
            // 
            this.AddtionalNotes.Location = new System.Drawing.Point(0, 312);
            this.AddtionalNotes.MaxLength = 255;
            this.AddtionalNotes.Multiline = true;
            this.AddtionalNotes.Name = "AddtionalNotes";
            this.AddtionalNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.AddtionalNotes.Size = new System.Drawing.Size(225, 62);
            this.AddtionalNotes.TabIndex = 1528;
            // 
            // LabelAddtionalNotes
            // 
            this.LabelAddtionalNotes.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.LabelAddtionalNotes.Location = new System.Drawing.Point(0, 299);
            this.LabelAddtionalNotes.Name = "LabelAddtionalNotes";
            this.LabelAddtionalNotes.Size = new System.Drawing.Size(225, 19);
            this.LabelAddtionalNotes.Text = "Additional Notes";
            // 
            // TemperatureInletT
            // 
            this.TemperatureInletT.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
            this.TemperatureInletT.Location = new System.Drawing.Point(209, 235);
            this.TemperatureInletT.Name = "TemperatureInletT";
            this.TemperatureInletT.Size = new System.Drawing.Size(15, 21);
            this.TemperatureInletT.TabIndex = 1527;
            this.TemperatureInletT.Text = "T";
            this.TemperatureInletT.Click += new System.EventHandler(this.TemperatureProbe_Click);
            // 
            // TemperatureInlet
            // 
            this.TemperatureInlet.AcceptsTab = true;
            this.TemperatureInlet.Location = new System.Drawing.Point(115, 235);
            this.TemperatureInlet.Name = "TemperatureInlet";
            this.TemperatureInlet.Size = new System.Drawing.Size(95, 21);
            this.TemperatureInlet.TabIndex = 1526;
            this.TemperatureInlet.GotFocus += new System.EventHandler(this.NumberBox_GotFocus);
            // 
            // TemperatureStoredT
            // 
            this.TemperatureStoredT.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
            this.TemperatureStoredT.Location = new System.Drawing.Point(94, 235);
            this.TemperatureStoredT.Name = "TemperatureStoredT";
            this.TemperatureStoredT.Size = new System.Drawing.Size(15, 21);
            this.TemperatureStoredT.TabIndex = 1525;
            this.TemperatureStoredT.Text = "T";
            this.TemperatureStoredT.Click += new System.EventHandler(this.TemperatureProbe_Click);
            // 
            // TemperatureStored
            // 
            this.TemperatureStored.Location = new System.Drawing.Point(0, 235);
            this.TemperatureStored.Name = "TemperatureStored";
            this.TemperatureStored.Size = new System.Drawing.Size(95, 21);
            this.TemperatureStored.TabIndex = 1524;
            this.TemperatureStored.GotFocus += new System.EventHandler(this.NumberBox_GotFocus);
            // 
            // TemperatureInletLabel
            // 
            this.TemperatureInletLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.TemperatureInletLabel.Location = new System.Drawing.Point(115, 222);
            this.TemperatureInletLabel.Name = "TemperatureInletLabel";
            this.TemperatureInletLabel.Size = new System.Drawing.Size(106, 19);
            this.TemperatureInletLabel.Text = "Inlet Temp";
            // 
            // AssetNumber
            // 
            this.AssetNumber.Location = new System.Drawing.Point(100, 121);
            this.AssetNumber.Multiline = true;
            this.AssetNumber.Name = "AssetNumber";
            this.AssetNumber.ReadOnly = true;
            this.AssetNumber.Size = new System.Drawing.Size(124, 22);
            this.AssetNumber.TabIndex = 1531;
            this.AssetNumber.Text = "(000123) WHB1234";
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
            this.TaskReference.TabIndex = 1530;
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
            this.AssetLocation.Text = "Sample Wing, Ward 1, Ground Floor, Consulting Room 1, G4/053, Ensuite";
            this.AssetLocation.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // TankAccessibleLabel
            // 
            this.TankAccessibleLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.TankAccessibleLabel.Location = new System.Drawing.Point(0, 146);
            this.TankAccessibleLabel.Name = "TankAccessibleLabel";
            this.TankAccessibleLabel.Size = new System.Drawing.Size(217, 19);
            this.TankAccessibleLabel.Text = "Is Unit Accessible?  If No specify ";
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
            // MainMenuForm
            // 
            this.MainMenuForm.MenuItems.Add(this.MenuItemBack);
            this.MainMenuForm.MenuItems.Add(this.MenuItemUpdate);
            // 
            // TemperatureStoredLabel
            // 
            this.TemperatureStoredLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.TemperatureStoredLabel.Location = new System.Drawing.Point(0, 222);
            this.TemperatureStoredLabel.Name = "TemperatureStoredLabel";
            this.TemperatureStoredLabel.Size = new System.Drawing.Size(95, 19);
            this.TemperatureStoredLabel.Text = "Stored Temp";
            // 
            // AccessibleSpecify
            // 
            this.AccessibleSpecify.Enabled = false;
            this.AccessibleSpecify.Location = new System.Drawing.Point(65, 159);
            this.AccessibleSpecify.Multiline = true;
            this.AccessibleSpecify.Name = "AccessibleSpecify";
            this.AccessibleSpecify.Size = new System.Drawing.Size(159, 22);
            this.AccessibleSpecify.TabIndex = 1520;
            this.AccessibleSpecify.Text = "N/A";
            // 
            // Accessible
            // 
            this.Accessible.Items.Add("Yes");
            this.Accessible.Items.Add("No");
            this.Accessible.Location = new System.Drawing.Point(0, 159);
            this.Accessible.Name = "Accessible";
            this.Accessible.Size = new System.Drawing.Size(59, 22);
            this.Accessible.TabIndex = 1519;
            this.Accessible.SelectedIndexChanged += new System.EventHandler(this.Accessible_SelectedIndexChanged);
            // 
            // TemperatureTankRoomT
            // 
            this.TemperatureTankRoomT.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
            this.TemperatureTankRoomT.Location = new System.Drawing.Point(209, 273);
            this.TemperatureTankRoomT.Name = "TemperatureTankRoomT";
            this.TemperatureTankRoomT.Size = new System.Drawing.Size(15, 21);
            this.TemperatureTankRoomT.TabIndex = 1566;
            this.TemperatureTankRoomT.Text = "T";
            this.TemperatureTankRoomT.Click += new System.EventHandler(this.TemperatureProbe_Click);
            // 
            // TemperatureTankRoom
            // 
            this.TemperatureTankRoom.AcceptsTab = true;
            this.TemperatureTankRoom.Location = new System.Drawing.Point(115, 273);
            this.TemperatureTankRoom.Name = "TemperatureTankRoom";
            this.TemperatureTankRoom.Size = new System.Drawing.Size(95, 21);
            this.TemperatureTankRoom.TabIndex = 1565;
            this.TemperatureTankRoom.GotFocus += new System.EventHandler(this.NumberBox_GotFocus);
            // 
            // TemperatureAmbientT
            // 
            this.TemperatureAmbientT.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
            this.TemperatureAmbientT.Location = new System.Drawing.Point(94, 273);
            this.TemperatureAmbientT.Name = "TemperatureAmbientT";
            this.TemperatureAmbientT.Size = new System.Drawing.Size(15, 21);
            this.TemperatureAmbientT.TabIndex = 1564;
            this.TemperatureAmbientT.Text = "T";
            this.TemperatureAmbientT.Click += new System.EventHandler(this.TemperatureProbe_Click);
            // 
            // TemperatureAmbient
            // 
            this.TemperatureAmbient.Location = new System.Drawing.Point(0, 273);
            this.TemperatureAmbient.Name = "TemperatureAmbient";
            this.TemperatureAmbient.Size = new System.Drawing.Size(95, 21);
            this.TemperatureAmbient.TabIndex = 1563;
            this.TemperatureAmbient.GotFocus += new System.EventHandler(this.NumberBox_GotFocus);
            // 
            // TemperatureTankRoomLabel
            // 
            this.TemperatureTankRoomLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.TemperatureTankRoomLabel.Location = new System.Drawing.Point(115, 260);
            this.TemperatureTankRoomLabel.Name = "TemperatureTankRoomLabel";
            this.TemperatureTankRoomLabel.Size = new System.Drawing.Size(106, 19);
            this.TemperatureTankRoomLabel.Text = "Room Temp";
            // 
            // TemperatureAmbientLabel
            // 
            this.TemperatureAmbientLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.TemperatureAmbientLabel.Location = new System.Drawing.Point(0, 260);
            this.TemperatureAmbientLabel.Name = "TemperatureAmbientLabel";
            this.TemperatureAmbientLabel.Size = new System.Drawing.Size(95, 19);
            this.TemperatureAmbientLabel.Text = "Outside Temp";
            // 
            // FloatingButton
            // 
            this.FloatingButton.Location = new System.Drawing.Point(0, 0);
            this.FloatingButton.Name = "FloatingButton";
            this.FloatingButton.Size = new System.Drawing.Size(1, 1);
            this.FloatingButton.TabIndex = 2002;
            // 
            // WaterStorageTanksTemperatureMonitoring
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
            this.Controls.Add(this.TemperatureTankRoomT);
            this.Controls.Add(this.TemperatureTankRoom);
            this.Controls.Add(this.TemperatureTankRoomLabel);
            this.Controls.Add(this.TemperatureAmbientT);
            this.Controls.Add(this.TemperatureAmbient);
            this.Controls.Add(this.TemperatureAmbientLabel);
            this.Controls.Add(this.TemperatureInletT);
            this.Controls.Add(this.TemperatureInlet);
            this.Controls.Add(this.TemperatureInletLabel);
            this.Controls.Add(this.TemperatureStoredT);
            this.Controls.Add(this.TemperatureStored);
            this.Controls.Add(this.TemperatureStoredLabel);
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
            this.Name = "WaterStorageTanksTemperatureMonitoring";
            this.Text = "Calrivio";
            this.Load += new System.EventHandler(this.WaterStorageTanksTemperatureMonitoring_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
