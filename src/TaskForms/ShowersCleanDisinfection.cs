/*
 * Records the answers to a shower clean-and-disinfection task and saves them to the local
 * database. Load looks up the task by the id given to the constructor and shows its location,
 * reference and asset number. The Accessible, Cleaned and Disinfected choices switch their
 * "specify" boxes and the later questions on or off. Update checks the entries with ValidateEntry,
 * makes sure the task's parameter rows exist, writes one TaskParameter row per answer, then stamps
 * the Task row with a status and closes the form with OK. Back closes it with Cancel after a
 * confirmation.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Data;

namespace WeltaTra.TaskForms
{
    public class ShowersCleanDisinfection : System.Windows.Forms.Form
    {
        #region Class attributes
        private bool _ProbeStatus;
        /// <summary>
        /// Set only by the TaskId constructor. It keys the lookup in Load and the WHERE clause of
        /// every UPDATE in MenuItemUpdate_Click, so the parameterless constructor leaves it at its
        /// default value.
        /// </summary>
        private Guid _TaskId;
        /// <summary>
        /// Filled from the AssetId column when Load finds the task row, and passed to
        /// Utility.SetAlternateAssetCode. If no row is found it keeps its default value.
        /// </summary>
        private Guid _AssetId;
        private TemperaturePanel _DialogPanel = new TemperaturePanel();

        #endregion

        #region Constructor and dispose

        public ShowersCleanDisinfection()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Chaining to this() runs InitializeComponent before the id is stored. The controls
        /// therefore exist first, and _TaskId is in place before the Load event reads it.
        /// </summary>
        public ShowersCleanDisinfection(Guid TaskId)
            : this()
        {
            _TaskId = TaskId;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			// Owned components are released only on an explicit dispose, not from a finalizer.
			// base.Dispose runs in both cases.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        #endregion

        #region Windows Form Designer generated code

        internal System.Windows.Forms.Button ScanButton;
        internal System.Windows.Forms.ComboBox Cleaned;
        internal System.Windows.Forms.TextBox AccessibleSpecify;
        internal System.Windows.Forms.ComboBox Accessible;
        internal System.Windows.Forms.Label TankAccessibleLabel;
        internal System.Windows.Forms.TextBox AssetNumber;
        internal System.Windows.Forms.Label AssetNumberLabel;
        internal System.Windows.Forms.TextBox TaskReference;
        internal System.Windows.Forms.Label TaskReferenceLabel;
        private System.Windows.Forms.MenuItem MenuItemUpdate;
        internal System.Windows.Forms.Label AssetLocation;
        internal System.Windows.Forms.Label LabelTaskType;
        internal System.Windows.Forms.Label LabelTaskAssetType;
        internal System.Windows.Forms.TextBox AlternateAssetCode;
        internal System.Windows.Forms.Button EditButton;
        internal System.Windows.Forms.Label AlternateAssetNumberLabel;
        internal System.Windows.Forms.CheckBox RemoveAsset;
        private System.Windows.Forms.MenuItem MenuItemBack;
        internal System.Windows.Forms.TextBox AddtionalNotes;
        internal System.Windows.Forms.Label LabelAddtionalNotes;
        internal System.Windows.Forms.TextBox DisinfectedSpecify;
        internal System.Windows.Forms.ComboBox Disinfected;
        internal System.Windows.Forms.TextBox CleanedSpecify;
        internal System.Windows.Forms.Label CleanedLabel;
        internal System.Windows.Forms.Label DisinfectedLabel;
        private System.Windows.Forms.MainMenu MainMenuForm;
        internal System.Windows.Forms.ComboBox HoseReplaced;
        internal System.Windows.Forms.Label HoseReplacedLabel;
        private Button FloatingButton;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The location, reference and asset number texts set here stay on screen unless Load
        /// connects to the database, because Load overwrites them only in that case. The three
        /// specify boxes start disabled and hold "Not applicable", so they pass the non-empty
        /// checks in ValidateEntry until a "No" answer clears them. HoseReplaced gets no change
        /// handler, so it never enables or disables other controls.
        /// </summary>
        private void InitializeComponent()
        {
            this.ScanButton = new System.Windows.Forms.Button();
            this.Cleaned = new System.Windows.Forms.ComboBox();
            this.AccessibleSpecify = new System.Windows.Forms.TextBox();
            this.Accessible = new System.Windows.Forms.ComboBox();
            this.TankAccessibleLabel = new System.Windows.Forms.Label();
            this.AssetNumber = new System.Windows.Forms.TextBox();
            this.AssetNumberLabel = new System.Windows.Forms.Label();
            this.TaskReference = new System.Windows.Forms.TextBox();
            this.TaskReferenceLabel = new System.Windows.Forms.Label();
            this.MenuItemUpdate = new System.Windows.Forms.MenuItem();
            this.AssetLocation = new System.Windows.Forms.Label();
            this.LabelTaskType = new System.Windows.Forms.Label();
            this.LabelTaskAssetType = new System.Windows.Forms.Label();
            this.AlternateAssetCode = new System.Windows.Forms.TextBox();
            this.EditButton = new System.Windows.Forms.Button();
            this.AlternateAssetNumberLabel = new System.Windows.Forms.Label();
            this.RemoveAsset = new System.Windows.Forms.CheckBox();
            this.MenuItemBack = new System.Windows.Forms.MenuItem();
            this.AddtionalNotes = new System.Windows.Forms.TextBox();
            this.LabelAddtionalNotes = new System.Windows.Forms.Label();
            this.DisinfectedSpecify = new System.Windows.Forms.TextBox();
            this.Disinfected = new System.Windows.Forms.ComboBox();
            this.CleanedSpecify = new System.Windows.Forms.TextBox();
            this.CleanedLabel = new System.Windows.Forms.Label();
            this.DisinfectedLabel = new System.Windows.Forms.Label();
            this.MainMenuForm = new System.Windows.Forms.MainMenu();
            this.HoseReplaced = new System.Windows.Forms.ComboBox();
            this.HoseReplacedLabel = new System.Windows.Forms.Label();
            this.FloatingButton = new Button();
            this.SuspendLayout();
            // 
            // ScanButton
            // 
            this.ScanButton.Location = new System.Drawing.Point(142, 420);
            this.ScanButton.Name = "ScanButton";
            this.ScanButton.Size = new System.Drawing.Size(82, 21);
            this.ScanButton.TabIndex = 33;
            this.ScanButton.Text = "Scan";
            this.ScanButton.Visible = false;
            // 
            // Cleaned
            // 
            this.Cleaned.Items.Add("Yes");
            this.Cleaned.Items.Add("No");
            this.Cleaned.Location = new System.Drawing.Point(0, 197);
            this.Cleaned.Name = "Cleaned";
            this.Cleaned.Size = new System.Drawing.Size(59, 22);
            this.Cleaned.TabIndex = 26;
            this.Cleaned.SelectedIndexChanged += new System.EventHandler(this.Cleaned_SelectedIndexChanged);
            // 
            // AccessibleSpecify
            // 
            this.AccessibleSpecify.Enabled = false;
            this.AccessibleSpecify.Location = new System.Drawing.Point(65, 159);
            this.AccessibleSpecify.Multiline = true;
            this.AccessibleSpecify.Name = "AccessibleSpecify";
            this.AccessibleSpecify.Size = new System.Drawing.Size(159, 22);
            this.AccessibleSpecify.TabIndex = 25;
            this.AccessibleSpecify.Text = "Not applicable";
            // 
            // Accessible
            // 
            this.Accessible.Items.Add("Yes");
            this.Accessible.Items.Add("No");
            this.Accessible.Location = new System.Drawing.Point(0, 159);
            this.Accessible.Name = "Accessible";
            this.Accessible.Size = new System.Drawing.Size(59, 22);
            this.Accessible.TabIndex = 24;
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
            this.AssetNumber.TabIndex = 23;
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
            this.TaskReference.TabIndex = 22;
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
            // MenuItemUpdate
            // 
            this.MenuItemUpdate.Text = "Update";
            this.MenuItemUpdate.Click += new System.EventHandler(this.MenuItemUpdate_Click);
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
            this.LabelTaskType.Text = "Clean and Disinfection";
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
            this.LabelTaskAssetType.Text = "Shower";
            this.LabelTaskAssetType.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // AlternateAssetCode
            // 
            this.AlternateAssetCode.Location = new System.Drawing.Point(0, 420);
            this.AlternateAssetCode.Name = "AlternateAssetCode";
            this.AlternateAssetCode.ReadOnly = true;
            this.AlternateAssetCode.Size = new System.Drawing.Size(224, 21);
            this.AlternateAssetCode.TabIndex = 35;
            // 
            // EditButton
            // 
            this.EditButton.Location = new System.Drawing.Point(142, 404);
            this.EditButton.Name = "EditButton";
            this.EditButton.Size = new System.Drawing.Size(82, 15);
            this.EditButton.TabIndex = 32;
            this.EditButton.Text = "Edit";
            this.EditButton.Click += new System.EventHandler(this.EditButton_Click);
            // 
            // AlternateAssetNumberLabel
            // 
            this.AlternateAssetNumberLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.AlternateAssetNumberLabel.Location = new System.Drawing.Point(0, 405);
            this.AlternateAssetNumberLabel.Name = "AlternateAssetNumberLabel";
            this.AlternateAssetNumberLabel.Size = new System.Drawing.Size(148, 12);
            this.AlternateAssetNumberLabel.Text = "Alternative Asset No";
            // 
            // RemoveAsset
            // 
            this.RemoveAsset.BackColor = System.Drawing.Color.Red;
            this.RemoveAsset.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.RemoveAsset.Location = new System.Drawing.Point(0, 377);
            this.RemoveAsset.Name = "RemoveAsset";
            this.RemoveAsset.Size = new System.Drawing.Size(224, 20);
            this.RemoveAsset.TabIndex = 31;
            this.RemoveAsset.Text = "Remove Asset";
            // 
            // MenuItemBack
            // 
            this.MenuItemBack.Text = "Back";
            this.MenuItemBack.Click += new System.EventHandler(this.MenuItemBack_Click);
            // 
            // AddtionalNotes
            // 
            this.AddtionalNotes.Location = new System.Drawing.Point(0, 310);
            this.AddtionalNotes.MaxLength = 255;
            this.AddtionalNotes.Multiline = true;
            this.AddtionalNotes.Name = "AddtionalNotes";
            this.AddtionalNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.AddtionalNotes.Size = new System.Drawing.Size(225, 62);
            this.AddtionalNotes.TabIndex = 30;
            // 
            // LabelAddtionalNotes
            // 
            this.LabelAddtionalNotes.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.LabelAddtionalNotes.Location = new System.Drawing.Point(0, 297);
            this.LabelAddtionalNotes.Name = "LabelAddtionalNotes";
            this.LabelAddtionalNotes.Size = new System.Drawing.Size(225, 19);
            this.LabelAddtionalNotes.Text = "Additional Notes";
            // 
            // DisinfectedSpecify
            // 
            this.DisinfectedSpecify.AcceptsTab = true;
            this.DisinfectedSpecify.Enabled = false;
            this.DisinfectedSpecify.Location = new System.Drawing.Point(65, 234);
            this.DisinfectedSpecify.Name = "DisinfectedSpecify";
            this.DisinfectedSpecify.Size = new System.Drawing.Size(159, 21);
            this.DisinfectedSpecify.TabIndex = 29;
            this.DisinfectedSpecify.Text = "Not applicable";
            // 
            // Disinfected
            // 
            this.Disinfected.Items.Add("Yes");
            this.Disinfected.Items.Add("No");
            this.Disinfected.Location = new System.Drawing.Point(0, 234);
            this.Disinfected.Name = "Disinfected";
            this.Disinfected.Size = new System.Drawing.Size(59, 22);
            this.Disinfected.TabIndex = 28;
            this.Disinfected.SelectedIndexChanged += new System.EventHandler(this.Disinfected_SelectedIndexChanged);
            // 
            // CleanedSpecify
            // 
            this.CleanedSpecify.Enabled = false;
            this.CleanedSpecify.Location = new System.Drawing.Point(65, 197);
            this.CleanedSpecify.Name = "CleanedSpecify";
            this.CleanedSpecify.Size = new System.Drawing.Size(159, 21);
            this.CleanedSpecify.TabIndex = 27;
            this.CleanedSpecify.Text = "Not applicable";
            // 
            // CleanedLabel
            // 
            this.CleanedLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.CleanedLabel.Location = new System.Drawing.Point(0, 184);
            this.CleanedLabel.Name = "CleanedLabel";
            this.CleanedLabel.Size = new System.Drawing.Size(217, 19);
            this.CleanedLabel.Text = "Cleaned? If No specify";
            // 
            // DisinfectedLabel
            // 
            this.DisinfectedLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.DisinfectedLabel.Location = new System.Drawing.Point(-1, 221);
            this.DisinfectedLabel.Name = "DisinfectedLabel";
            this.DisinfectedLabel.Size = new System.Drawing.Size(218, 19);
            this.DisinfectedLabel.Text = "Disinfected? If No Specify";
            // 
            // MainMenuForm
            // 
            this.MainMenuForm.MenuItems.Add(this.MenuItemBack);
            this.MainMenuForm.MenuItems.Add(this.MenuItemUpdate);
            // 
            // HoseReplaced
            // 
            this.HoseReplaced.Items.Add("Yes");
            this.HoseReplaced.Items.Add("No");
            this.HoseReplaced.Location = new System.Drawing.Point(0, 272);
            this.HoseReplaced.Name = "HoseReplaced";
            this.HoseReplaced.Size = new System.Drawing.Size(59, 22);
            this.HoseReplaced.TabIndex = 45;
            // 
            // HoseReplacedLabel
            // 
            this.HoseReplacedLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.HoseReplacedLabel.Location = new System.Drawing.Point(0, 259);
            this.HoseReplacedLabel.Name = "HoseReplacedLabel";
            this.HoseReplacedLabel.Size = new System.Drawing.Size(218, 19);
            this.HoseReplacedLabel.Text = "Hose replaced?";
            // 
            // FloatingButton
            // 
            this.FloatingButton.Location = new System.Drawing.Point(0, 0);
            this.FloatingButton.Name = "FloatingButton";
            this.FloatingButton.Size = new System.Drawing.Size(1, 1);
            this.FloatingButton.TabIndex = 57;
            // 
            // ShowersCleanDisinfection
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
            this.Controls.Add(this.HoseReplaced);
            this.Controls.Add(this.HoseReplacedLabel);
            this.Controls.Add(this.DisinfectedSpecify);
            this.Controls.Add(this.Disinfected);
            this.Controls.Add(this.DisinfectedLabel);
            this.Controls.Add(this.CleanedSpecify);
            this.Controls.Add(this.Cleaned);
            this.Controls.Add(this.CleanedLabel);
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
            this.Name = "ShowersCleanDisinfection";
            this.Text = "Calrivio";
            this.Load += new System.EventHandler(this.ShowersCleanDisinfection_Load);
            this.ResumeLayout(false);

        }
        #endregion

        #region UI events

        /// <summary>
        /// Runs once when the form is first shown. It fills the header fields from the Task row
        /// joined to its Asset row, then makes the same Utility.GetReferenceList call for each of
        /// the four answer combo boxes. If the database connection fails, none of this happens and
        /// the designer texts and items remain.
        /// </summary>
        private void ShowersCleanDisinfection_Load(object sender, EventArgs e)
        {
            _ProbeStatus = (Session.ProbeAddress > 0 && Session.ProbeConnected);

            LocalDatabase Database = new LocalDatabase();

            if (Database.ConnectToDatabase())
            {
                System.Text.StringBuilder SQLQuery = new System.Text.StringBuilder();

                SQLQuery.Append("SELECT [Task].[LocationName], [Task].[AssetType], [Task].[TaskRef], [Task].[AssetId], [Asset].[HotType], [Asset].[ColdType], [Task].[AssetNumber], [Task].[RowId] FROM [Task] INNER JOIN [Asset] ON [Task].[AssetId] = [Asset].[RowId] ");
                // The task id is matched through its Guid string form inside quotes, so exactly
                // one task row is expected.
                SQLQuery.Append("WHERE [Task].[RowId] = '" + _TaskId.ToString() + "' ");

                DataTable AssestInfoTable = Database.GetTableData("TaskData", SQLQuery.ToString());

                // Only the first row is used. An empty result drops to the "Asset not Found"
                // branch.
                if (AssestInfoTable.Rows.Count > 0)
                {
                    AssetLocation.Text = AssestInfoTable.Rows[0]["LocationName"].ToString();
                    TaskReference.Text = AssestInfoTable.Rows[0]["TaskRef"].ToString();
                    AssetNumber.Text = AssestInfoTable.Rows[0]["AssetNumber"].ToString();
                    // The unboxing cast needs the column to hold a Guid. A DBNull value would
                    // throw InvalidCastException here.
                    _AssetId = (System.Guid)AssestInfoTable.Rows[0]["AssetId"];
                }
                else
                {
                    // _AssetId is left unchanged on this path, so a later alternate asset code is
                    // saved against its default value.
                    AssetLocation.Text = "Asset not Found";
                    TaskReference.Text = string.Empty;
                    AssetNumber.Text = string.Empty;
                }

                // These calls run whether or not the task row was found, so the answer lists are
                // set up in both cases.
                Utility.GetReferenceList(Accessible, "YN", string.Empty);
                Utility.GetReferenceList(Cleaned, "YN", string.Empty);
                Utility.GetReferenceList(Disinfected, "YN", string.Empty);
                Utility.GetReferenceList(HoseReplaced, "YN", string.Empty);
            }
        }

        /// <summary>
        /// DialogResult is set only when the confirmation returns true. Setting it closes a modally
        /// shown form; otherwise the form stays open with its entries intact.
        /// </summary>
        private void MenuItemBack_Click(object sender, System.EventArgs e)
        {
            if(Utility.ConfirmClosing())
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Every failure path shows a message and leaves the form open. DialogResult becomes OK
        /// only after all the UPDATEs have been issued.
        /// </summary>
        private void MenuItemUpdate_Click(object sender, System.EventArgs e)
        {
            //validate entry form - user has entered all necess
            if (!this.ValidateEntry())
            {
                //tell the user and exit this sub
                MessageBox.Show("Please complete all fields highlighted in blue", "Incomplete record", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
            else
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                string UpdateTaskQuery = string.Empty;
                // One timestamp is taken for the whole save. Every parameter row and the Task row
                // therefore get the same LastUpdatedOn, and CompletedDate equals it too. It is
                // written in dd-MMM-yyyy HH:mm:ss form.
                DateTime Timestamp = DateTime.Now;

                //update the record in the local database
                LocalDatabase Database = new LocalDatabase();

                if (Database.ConnectToDatabase())
                {
                    // This must succeed before the UPDATEs below. An UPDATE changes only rows that
                    // already match TaskId and ParameterName, so a missing row would silently
                    // receive nothing.
                    if (Utility.CreateTaskParameters(_TaskId))
                    {
                        // The alternate code is saved only when the box is enabled and not empty.
                        // Enabled is never changed in this form. The raw, uncleansed text is also
                        // handed to SetAlternateAssetCode for the asset record.
                        if (AlternateAssetCode.Enabled && AlternateAssetCode.Text != string.Empty)
                        {
                            Database.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + Timestamp.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(AlternateAssetCode.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='AlternateAssetCode'");
                            Utility.SetAlternateAssetCode(_AssetId, AlternateAssetCode.Text);
                        }

                        // Combo box answers have single quotes doubled before being embedded.
                        // Free-text answers go through Utility.CleanseInput instead. Each
                        // ParameterName literal, including 'AddtionalNotes', must match the name
                        // of a row that CreateTaskParameters produced, or that answer is not
                        // stored.
                        Database.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + Timestamp.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Accessible.Text.Replace("'", "''") + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='Accessible'");
                        Database.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + Timestamp.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(AccessibleSpecify.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='AccessibleSpecify'");
                        Database.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + Timestamp.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Cleaned.Text.Replace("'", "''") + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='Cleaned'");
                        Database.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + Timestamp.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(CleanedSpecify.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='CleanedSpecify'");
                        Database.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + Timestamp.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Disinfected.Text.Replace("'", "''") + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='Disinfected'");
                        Database.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + Timestamp.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(DisinfectedSpecify.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='DisinfectedSpecify'");
                        Database.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + Timestamp.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + HoseReplaced.Text.Replace("'", "''") + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='HoseReplaced'");
                        Database.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + Timestamp.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(AddtionalNotes.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='AddtionalNotes'");
                        // The checkbox is stored as the literal text "Yes" or "No", not as a
                        // boolean.
                        Database.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + Timestamp.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + (RemoveAsset.Checked ? "Yes" : "No") + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='RemoveAsset'");

                        // Only an Accessible answer of exactly "No" gives Outstanding. Any other
                        // text gives Complete, including a blank answer when RemoveAsset skipped
                        // validation. For example, "Yes" gives Complete and "No" gives
                        // Outstanding.
                        string Status = Accessible.Text == "No" ? "Outstanding" : "Complete";

                        // Each fragment ends by opening a quoted value and the next fragment
                        // begins by closing it, so the pieces must stay in this order to form
                        // valid SQL.
                        UpdateTaskQuery = "UPDATE [Task] SET LastUpdatedBy ='" + Session.OperativeId;
                        UpdateTaskQuery += "',LastUpdatedOn = '" + Timestamp.ToString("dd-MMM-yyyy HH:mm:ss");
                        UpdateTaskQuery += "',CompletedDate = '" + Timestamp.ToString("dd-MMM-yyyy HH:mm:ss");
                        UpdateTaskQuery += "',[Status]='" + Status;
                        UpdateTaskQuery += "', OperativeId = '" + Session.OperativeId.ToString();
                        UpdateTaskQuery += "' WHERE RowId ='" + _TaskId + "'";

                        // The Task row is written last, after all of its parameter rows, and it
                        // sets CompletedDate even when the status is Outstanding.
                        Database.ExecuteSQLQuery(UpdateTaskQuery);

                        //let the user know has saved
                        MessageBox.Show("Task saved to the local database", "Task Saved", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);

                        //close the form indicating an update has occured
                        this.DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        //unable to create the task parameters
                        MessageBox.Show("Task not saved to the local database - unable to create parameters", "Task Not Saved", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    //unable to open the local database
                    MessageBox.Show("Task not saved to the local database - unable to connect to database", "Task Not Saved", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
            }
        }
        #endregion

        #region Compass API interface support

        private void NumberBox_GotFocus(object sender, EventArgs e)
        {
            Utility ControlUtility = new Utility();

            if (((TextBox)sender).Tag == null || ((TextBox)sender).Tag.ToString() == string.Empty)
                ((TextBox)sender).Tag = new TemperatureProfile();

            string Result = ControlUtility.TypeOnKeyPad((TextBox)sender, FloatingButton);

            if (Result != string.Empty)
            {
                bool IsFeed = false;
                string TemperatureType = ((TextBox)sender).Name;
                string SiteType = string.Empty;

                if (TemperatureType.Contains("Feed")) IsFeed = true;

                if (TemperatureType.Contains("Flow") || TemperatureType.Contains("Return") || TemperatureType.Contains("Contact"))
                    SiteType = "Hot";
                else if (TemperatureType.Contains("Inlet"))
                    SiteType = "Cold";

                if (TemperatureType.Contains("Hot")) SiteType = "Hot";
                if (TemperatureType.Contains("Cold")) SiteType = "Cold";

                ControlUtility.ProcessTemperatureResult((TextBox)sender, _DialogPanel, FloatingButton, SiteType, IsFeed, false, 1);
            }
        }

        private void TemperatureProbe_Click(object sender, EventArgs e)
        {
            Utility ControlUtility = new Utility();
            TextBox Control;

            Control = ControlUtility.GetRelatedTempertureTextBox(sender, this);

            //check if profile exists
            if (Control.Tag == null || Control.Tag.ToString() == string.Empty)
                Control.Tag = new TemperatureProfile();

            //get the temperature from the probe
            string TempertureResult = ControlUtility.GetTemperatureFromProbe(Control);

            if (TempertureResult != string.Empty)
            {
                bool IsFeed = false;
                string TemperatureType = Control.Name;
                string SiteType = string.Empty;

                if (TemperatureType.Contains("Feed")) IsFeed = true;

                if (TemperatureType.Contains("Flow") || TemperatureType.Contains("Return") || TemperatureType.Contains("Contact"))
                    SiteType = "Hot";
                else if (TemperatureType.Contains("Inlet"))
                    SiteType = "Cold";

                if (TemperatureType.Contains("Hot")) SiteType = "Hot";
                if (TemperatureType.Contains("Cold")) SiteType = "Cold";

                //process result
                ControlUtility.ProcessTemperatureResult(Control, _DialogPanel, FloatingButton, SiteType, IsFeed, false, 1);
            }
        }

        #endregion

        /// <summary>
        /// AlternateAssetCode starts read-only. This makes it editable and moves focus to it, so
        /// that Update can then save a typed code.
        /// </summary>
        private void EditButton_Click(object sender, EventArgs e)
        {
            AlternateAssetCode.ReadOnly = false;
            AlternateAssetCode.Focus();
        }

        /// <summary>
        /// A "No" answer enables AccessibleSpecify and empties it, so ValidateEntry requires a
        /// reason. It also disables the cleaned, disinfected and hose questions and puts "Not
        /// applicable" into their specify boxes. Any other choice reverses this and resets both
        /// specify boxes to "Not applicable", which discards a reason typed after an earlier "No".
        /// </summary>
        private void Accessible_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Accessible.Text == "No")
            {
                AccessibleSpecify.Enabled = true;
                AccessibleSpecify.Text = string.Empty;

                Cleaned.Enabled = false;
                Cleaned.SelectedItem= "Not applicable";
                CleanedSpecify.Enabled = false;
                CleanedSpecify.Text = "Not applicable";

                Disinfected.Enabled = false;
                Disinfected.SelectedItem = "Not applicable";
                DisinfectedSpecify.Enabled = false;
                DisinfectedSpecify.Text = "Not applicable";

                HoseReplaced.Enabled = false;
                HoseReplaced.SelectedItem = "Not applicable";
            }
            else
            {
                AccessibleSpecify.Enabled = false;
                AccessibleSpecify.Text = "Not applicable";

                Cleaned.Enabled = true;
                Cleaned.SelectedItem = string.Empty;
                CleanedSpecify.Enabled = false;
                CleanedSpecify.Text = "Not applicable";

                Disinfected.Enabled = true;
                Disinfected.SelectedItem = string.Empty;
                DisinfectedSpecify.Enabled = false;
                DisinfectedSpecify.Text = "Not applicable";

                HoseReplaced.Enabled = true;
                HoseReplaced.SelectedItem = string.Empty;

            }
        }

        /// <summary>
        /// A "No" answer empties and enables CleanedSpecify, so the non-empty check in
        /// ValidateEntry forces a reason. Any other answer restores "Not applicable", which passes
        /// that check.
        /// </summary>
        private void Cleaned_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Cleaned.Text == "No")
            {
                CleanedSpecify.Enabled = true;
                CleanedSpecify.Text = string.Empty;
            }
            else
            {
                CleanedSpecify.Enabled = false;
                CleanedSpecify.Text = "Not applicable";

            }
        
        }

        /// <summary>
        /// Same pattern as Cleaned: "No" requires a typed reason, and anything else fills in "Not
        /// applicable".
        /// </summary>
        private void Disinfected_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Disinfected.Text == "No")
            {
                DisinfectedSpecify.Enabled = true;
                DisinfectedSpecify.Text = string.Empty;
            }
            else
            {
                DisinfectedSpecify.Enabled = false;
                DisinfectedSpecify.Text = "Not applicable";
            }
        }

        #region Support functions

        /// <summary>
        /// Validate Data Entered
        /// </summary>
        /// <returns>True for validated, False for errors </returns>
        private bool ValidateEntry()
        {
            // Each failed check colours its control blue and clears Validated, but checking
            // continues. All missing fields are therefore highlighted in one pass, not just the
            // first one found.
            bool Validated = true;
            bool CheckSubParameters = false;

            // When RemoveAsset is ticked, no field is checked and the method returns true. The
            // record can then be saved with blank answers.
            if (!RemoveAsset.Checked)
            {
                if (string.IsNullOrEmpty(Accessible.Text))
                {
                    Accessible.BackColor = Color.Blue;
                    Validated = false;
                }
                else if (Accessible.Text == "Yes")
                    CheckSubParameters = true;

                // AccessibleSpecify is checked whenever the asset is kept. It holds "Not
                // applicable" unless Accessible is "No", and then it must contain a typed reason.
                if (string.IsNullOrEmpty(AccessibleSpecify.Text))
                {
                    AccessibleSpecify.BackColor = Color.Blue;
                    Validated = false;
                }

                // The sub-questions are checked only when Accessible is exactly "Yes". For
                // example, "No" with a filled AccessibleSpecify passes even though Cleaned,
                // Disinfected and HoseReplaced are blank.
                if (CheckSubParameters)
                {
                    if (string.IsNullOrEmpty(Cleaned.Text))
                    {
                        Cleaned.BackColor = Color.Blue;
                        Validated = false;
                    }

                    if (string.IsNullOrEmpty(CleanedSpecify.Text))
                    {
                        CleanedSpecify.BackColor = Color.Blue;
                        Validated = false;
                    }

                    if (string.IsNullOrEmpty(Disinfected.Text))
                    {
                        Disinfected.BackColor = Color.Blue;
                        Validated = false;
                    }

                    if (string.IsNullOrEmpty(DisinfectedSpecify.Text))
                    {
                        DisinfectedSpecify.BackColor = Color.Blue;
                        Validated = false;
                    }

                    // HoseReplaced has no specify box, so only its own answer needs to be present.
                    if (string.IsNullOrEmpty(HoseReplaced.Text))
                    {
                        HoseReplaced.BackColor = Color.Blue;
                        Validated = false;
                    }

                }
            }

            // Returns true only if every check that applied found a value.
            return Validated;
        }
        #endregion
    }
}
