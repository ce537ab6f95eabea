/*
 * Records a drain-flush check for one task. Load reads the task and its asset from the local
 * database using the task id the constructor stored. It fills the header fields and the Yes/No and
 * water-condition lists. The two selection handlers then enable, blank or fill the dependent
 * fields with "Not applicable", so only the questions that apply stay open. Update runs
 * ValidateEntry, writes each answer to its TaskParameter row, and marks the task Outstanding or
 * Complete; Back asks for confirmation and cancels. Load sets _AssetId, and Update reuses it when
 * saving an alternative asset code.
 */
namespace WeltaTra.TaskForms
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Text;

    /// <summary>
    /// Task Form Water Storage Calorifiers Drain Flush.
    /// </summary>
    public class WaterStorageCalorifiersDrainFlush : System.Windows.Forms.Form
    {
        /// <summary>
        /// COntainer
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Scan Button.
        /// </summary>
        internal System.Windows.Forms.Button ScanButton;

        /// <summary>
        /// Alternate Asset Code.
        /// </summary>
        internal System.Windows.Forms.TextBox AlternateAssetCode;

        /// <summary>
        /// Edit Button.
        /// </summary>
        internal System.Windows.Forms.Button EditButton;

        /// <summary>
        /// Alternate Asset umber Label.
        /// </summary>
        internal System.Windows.Forms.Label AlternateAssetNumberLabel;

        /// <summary>
        /// Remove Asset.
        /// </summary>
        internal System.Windows.Forms.CheckBox RemoveAsset;

        /// <summary>
        /// Additional Notes.
        /// </summary>
        internal System.Windows.Forms.TextBox AddtionalNotes;

        /// <summary>
        /// Label Additional Notes.
        /// </summary>
        internal System.Windows.Forms.Label LabelAddtionalNotes;

        /// <summary>
        /// Drain flushed Specify.
        /// </summary>
        internal System.Windows.Forms.TextBox DrainFlushedSpecify;

        /// <summary>
        /// Drain flushed label.
        /// </summary>
        internal System.Windows.Forms.Label DrainFlushedLabel;

        /// <summary>
        /// Main Menu back key.
        /// </summary>
        private System.Windows.Forms.MainMenu MainMenuForm;

        /// <summary>
        /// Menu Item Update.
        /// </summary>
        private System.Windows.Forms.MenuItem MenuItemUpdate;

        /// <summary>
        /// Menu Item Back.
        /// </summary>
        private System.Windows.Forms.MenuItem MenuItemBack;

        /// <summary>
        /// Accessible Specify.
        /// </summary>
        internal System.Windows.Forms.TextBox AccessibleSpecify;

        /// <summary>
        /// Accessible.
        /// </summary>
        internal System.Windows.Forms.ComboBox Accessible;

        /// <summary>
        /// Accessible Label.
        /// </summary>
        internal System.Windows.Forms.Label TankAccessibleLabel;

        /// <summary>
        /// Aseet Number.
        /// </summary>
        internal System.Windows.Forms.TextBox AssetNumber;

        /// <summary>
        /// Asset Number Label.
        /// </summary>
        internal System.Windows.Forms.Label AssetNumberLabel;

        /// <summary>
        /// Task Reference.
        /// </summary>
        internal System.Windows.Forms.TextBox TaskReference;

        /// <summary>
        /// Task Reference Lable.
        /// </summary>
        internal System.Windows.Forms.Label TaskReferenceLabel;

        /// <summary>
        /// Asset Location.
        /// </summary>
        internal System.Windows.Forms.Label AssetLocation;

        /// <summary>
        /// Asset type.
        /// </summary>
        internal System.Windows.Forms.Label LabelTaskType;

        /// <summary>
        /// Asset Type Label.
        /// </summary>
        internal System.Windows.Forms.Label LabelTaskAssetType;

        /// <summary>
        /// Drain flushed.
        /// </summary>
        internal System.Windows.Forms.ComboBox DrainFlushed;

        /// <summary>
        /// Water Condition.
        /// </summary>
        internal System.Windows.Forms.ComboBox WaterCondition;

        /// <summary>
        /// Water Condition Label.
        /// </summary>
        internal System.Windows.Forms.Label WaterConditionLabel;

        /// <summary>
        /// Floating button event.
        /// </summary>
        private System.Windows.Forms.Button FloatingButton;

        /// <summary>
        /// Dialog panel.
        /// </summary>
        private TemperaturePanel _DialogPanel = new TemperaturePanel();

        /// <summary>
        /// Probe Status.
        /// </summary>
        private bool _ProbeStatus;

        /// <summary>
        /// Task Id.
        /// </summary>
        private Guid _TaskId;

        /// <summary>
        /// Asset Id.
        /// </summary>
        private Guid _AssetId;

        /// <summary>
        /// Initializes a new instance of the WaterStorageCalorifiersDrainFlush class.
        /// </summary>
        public WaterStorageCalorifiersDrainFlush()
        {
            // The controls must be built here before any constructor body touches them, which is
            // why the task-id constructor chains to this one.
            this.InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the WaterStorageCalorifiersDrainFlush class.
        /// </summary>
        /// <param name="TaskId">Task Id.</param>
        public WaterStorageCalorifiersDrainFlush(Guid TaskId) : this()
        {
            // Stored only; the task row is not read until the Load event, so the id must be
            // supplied through this constructor before the form is shown.
            this._TaskId = TaskId;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">Dispose value.</param>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are released when called from Dispose(); a finalizer call
            // (disposing false) skips straight to the base class.
            if (disposing)
            {
                // components is never assigned in InitializeComponent, so this null check is what
                // keeps disposal from throwing.
                if (this.components != null)
                {
                    // Disposes everything registered with the container in one call.
                    this.components.Dispose();
                }
            }

            // The base call must run in both cases so the form's own window resources are
            // released.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initialize Components.
        /// </summary>
        private void InitializeComponent()
        {
            this.ScanButton = new System.Windows.Forms.Button();
            this.AlternateAssetCode = new System.Windows.Forms.TextBox();
            this.EditButton = new System.Windows.Forms.Button();
            this.AlternateAssetNumberLabel = new System.Windows.Forms.Label();
            this.RemoveAsset = new System.Windows.Forms.CheckBox();
            this.AddtionalNotes = new System.Windows.Forms.TextBox();
            this.LabelAddtionalNotes = new System.Windows.Forms.Label();
            this.DrainFlushedSpecify = new System.Windows.Forms.TextBox();
            this.DrainFlushedLabel = new System.Windows.Forms.Label();
            this.MainMenuForm = new System.Windows.Forms.MainMenu();
            this.MenuItemBack = new System.Windows.Forms.MenuItem();
            this.MenuItemUpdate = new System.Windows.Forms.MenuItem();
            this.AccessibleSpecify = new System.Windows.Forms.TextBox();
            this.Accessible = new System.Windows.Forms.ComboBox();
            this.TankAccessibleLabel = new System.Windows.Forms.Label();
            this.AssetNumber = new System.Windows.Forms.TextBox();
            this.AssetNumberLabel = new System.Windows.Forms.Label();
            this.TaskReference = new System.Windows.Forms.TextBox();
            this.TaskReferenceLabel = new System.Windows.Forms.Label();
            this.AssetLocation = new System.Windows.Forms.Label();
            this.LabelTaskType = new System.Windows.Forms.Label();
            this.LabelTaskAssetType = new System.Windows.Forms.Label();
            this.DrainFlushed = new System.Windows.Forms.ComboBox();
            this.WaterCondition = new System.Windows.Forms.ComboBox();
            this.WaterConditionLabel = new System.Windows.Forms.Label();
            this.FloatingButton = new System.Windows.Forms.Button();
            this.SuspendLayout();

            // 
            // ScanButton
            // 
            this.ScanButton.Location = new System.Drawing.Point(142, 386);
            this.ScanButton.Name = "ScanButton";
            this.ScanButton.Size = new System.Drawing.Size(82, 21);
            this.ScanButton.TabIndex = 11;
            this.ScanButton.Text = "Scan";
            this.ScanButton.Visible = false;
            
            // 
            // AlternateAssetCode
            // 
            this.AlternateAssetCode.Location = new System.Drawing.Point(0, 386);
            this.AlternateAssetCode.Name = "AlternateAssetCode";
            this.AlternateAssetCode.ReadOnly = true;
            this.AlternateAssetCode.Size = new System.Drawing.Size(224, 21);
            this.AlternateAssetCode.TabIndex = 12;
            
            // 
            // EditButton
            // 
            this.EditButton.Location = new System.Drawing.Point(142, 370);
            this.EditButton.Name = "EditButton";
            this.EditButton.Size = new System.Drawing.Size(82, 15);
            this.EditButton.TabIndex = 10;
            this.EditButton.Text = "Edit";
            this.EditButton.Click += new System.EventHandler(this.EditButton_Click);
            
            // 
            // AlternateAssetNumberLabel
            // 
            this.AlternateAssetNumberLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.AlternateAssetNumberLabel.Location = new System.Drawing.Point(0, 371);
            this.AlternateAssetNumberLabel.Name = "AlternateAssetNumberLabel";
            this.AlternateAssetNumberLabel.Size = new System.Drawing.Size(148, 12);
            this.AlternateAssetNumberLabel.Text = "Alternative Asset No";
            
            // 
            // RemoveAsset
            // 
            this.RemoveAsset.BackColor = System.Drawing.Color.Red;
            this.RemoveAsset.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.RemoveAsset.Location = new System.Drawing.Point(0, 343);
            this.RemoveAsset.Name = "RemoveAsset";
            this.RemoveAsset.Size = new System.Drawing.Size(224, 20);
            this.RemoveAsset.TabIndex = 9;
            this.RemoveAsset.Text = "Remove Asset";
            
            // 
            // AddtionalNotes
            // 
            this.AddtionalNotes.Location = new System.Drawing.Point(0, 276);
            this.AddtionalNotes.MaxLength = 255;
            this.AddtionalNotes.Multiline = true;
            this.AddtionalNotes.Name = "AddtionalNotes";
            this.AddtionalNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.AddtionalNotes.Size = new System.Drawing.Size(225, 62);
            this.AddtionalNotes.TabIndex = 8;
            
            // 
            // LabelAddtionalNotes
            // 
            this.LabelAddtionalNotes.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.LabelAddtionalNotes.Location = new System.Drawing.Point(0, 263);
            this.LabelAddtionalNotes.Name = "LabelAddtionalNotes";
            this.LabelAddtionalNotes.Size = new System.Drawing.Size(225, 19);
            this.LabelAddtionalNotes.Text = "Additional Notes";
            
            // 
            // DrainFlushedSpecify
            // 
            this.DrainFlushedSpecify.Enabled = false;
            this.DrainFlushedSpecify.Location = new System.Drawing.Point(65, 197);
            this.DrainFlushedSpecify.Name = "DrainFlushedSpecify";
            this.DrainFlushedSpecify.Size = new System.Drawing.Size(159, 21);
            this.DrainFlushedSpecify.TabIndex = 5;
            this.DrainFlushedSpecify.Text = "Not applicable";
            
            // 
            // DrainFlushedLabel
            // 
            this.DrainFlushedLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.DrainFlushedLabel.Location = new System.Drawing.Point(0, 184);
            this.DrainFlushedLabel.Name = "DrainFlushedLabel";
            this.DrainFlushedLabel.Size = new System.Drawing.Size(217, 19);
            this.DrainFlushedLabel.Text = "Drain flushed? If No specify";
            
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
            // AccessibleSpecify
            // 
            this.AccessibleSpecify.Enabled = false;
            this.AccessibleSpecify.Location = new System.Drawing.Point(65, 159);
            this.AccessibleSpecify.Multiline = true;
            this.AccessibleSpecify.Name = "AccessibleSpecify";
            this.AccessibleSpecify.Size = new System.Drawing.Size(159, 22);
            this.AccessibleSpecify.TabIndex = 3;
            this.AccessibleSpecify.Text = "Not applicable";
            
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
            this.LabelTaskType.Text = "Drain Flush";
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
            this.LabelTaskAssetType.Text = "Hot Water Generation Plant";
            this.LabelTaskAssetType.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            
            // 
            // DrainFlushed
            // 
            this.DrainFlushed.Items.Add("Yes");
            this.DrainFlushed.Items.Add("No");
            this.DrainFlushed.Location = new System.Drawing.Point(0, 197);
            this.DrainFlushed.Name = "DrainFlushed";
            this.DrainFlushed.Size = new System.Drawing.Size(59, 22);
            this.DrainFlushed.TabIndex = 4;
            this.DrainFlushed.SelectedIndexChanged += new System.EventHandler(this.DrainFlushed_SelectedIndexChanged);
            
            // 
            // WaterCondition
            // 
            this.WaterCondition.Items.Add("Yes");
            this.WaterCondition.Items.Add("No");
            this.WaterCondition.Location = new System.Drawing.Point(0, 235);
            this.WaterCondition.Name = "WaterCondition";
            this.WaterCondition.Size = new System.Drawing.Size(225, 22);
            this.WaterCondition.TabIndex = 23;
            
            // 
            // WaterConditionLabel
            // 
            this.WaterConditionLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.WaterConditionLabel.Location = new System.Drawing.Point(0, 222);
            this.WaterConditionLabel.Name = "WaterConditionLabel";
            this.WaterConditionLabel.Size = new System.Drawing.Size(217, 19);
            this.WaterConditionLabel.Text = "Water condition";
            
            // 
            // FloatingButton
            // 
            this.FloatingButton.Location = new System.Drawing.Point(0, 0);
            this.FloatingButton.Name = "FloatingButton";
            this.FloatingButton.Size = new System.Drawing.Size(1, 1);
            this.FloatingButton.TabIndex = 1520;
            
            // 
            // WaterStorageCalorifiersDrainFlush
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
            this.Controls.Add(this.WaterCondition);
            this.Controls.Add(this.WaterConditionLabel);
            this.Controls.Add(this.DrainFlushedSpecify);
            this.Controls.Add(this.DrainFlushed);
            this.Controls.Add(this.DrainFlushedLabel);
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
            this.Name = "WaterStorageCalorifiersDrainFlush";
            this.Text = "Calrivio";
            this.Load += new System.EventHandler(this.WaterStorageCalorifiersDrainFlush_Load);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Load form control and task details.
        /// </summary>
        /// <param name="sender">Sender Event Arguments</param>
        /// <param name="e">Event Arguments for Load form</param>
        private void WaterStorageCalorifiersDrainFlush_Load(object sender, System.EventArgs e)
        {
            // True only when a probe address above zero is recorded and the session reports the
            // probe as connected.
            this._ProbeStatus = Session.ProbeAddress > 0 && Session.ProbeConnected;

            // If the connection fails, the whole body is skipped, so the header keeps its designer
            // sample text and the lists are not loaded from reference data.
            LocalDatabase Localdb = new LocalDatabase();
            if (Localdb.ConnectToDatabase())
            {
                System.Text.StringBuilder sqlQuery = new System.Text.StringBuilder();
                // The inner join returns nothing for a task whose AssetId has no matching Asset
                // row, so such a task falls into the "Asset not Found" branch below.
                sqlQuery.Append("SELECT [Task].[LocationName], [Task].[AssetType], [Task].[TaskRef], [Task].[AssetId], [Asset].[HotType], [Asset].[ColdType], [Task].[AssetNumber], [Task].[RowId] FROM [Task] INNER JOIN [Asset] ON [Task].[AssetId] = [Asset].[RowId] ");
                // The task GUID is written into the SQL as a quoted string to match
                // [Task].[RowId].
                sqlQuery.Append("WHERE [Task].[RowId] = '" + this._TaskId.ToString() + "' ");

                // The result comes back as a DataTable named "TaskData"; only its first row is
                // read.
                System.Data.DataTable localDataSet = Localdb.GetTableData("TaskData", sqlQuery.ToString());

                // Any rows after the first are ignored, and with a RowId filter at most one task
                // is expected.
                if (localDataSet.Rows.Count > 0)
                {
                    this.AssetLocation.Text = localDataSet.Rows[0]["LocationName"].ToString();
                    this.TaskReference.Text = localDataSet.Rows[0]["TaskRef"].ToString();
                    this.AssetNumber.Text = localDataSet.Rows[0]["AssetNumber"].ToString();
                    // The cast is direct; the inner join means this AssetId matched an Asset row,
                    // so it is not null here, and Update later uses it for SetAlternateAssetCode.
                    this._AssetId = (System.Guid)localDataSet.Rows[0]["AssetId"];
                }
                else
                {
                    // _AssetId is left unchanged in this branch, and the location label carries
                    // the not-found message in place of an address.
                    this.AssetLocation.Text = "Asset not Found";
                    this.TaskReference.Text = string.Empty;
                    this.AssetNumber.Text = string.Empty;
                }

                // The lists are filled whether or not the task was found; Accessible and
                // DrainFlushed both use the "YN" list, while WaterCondition uses
                // "ConditionOfWater" with the "Extended" option.
                Utility.GetReferenceList(this.Accessible, "YN", string.Empty);
                Utility.GetReferenceList(this.DrainFlushed, "YN", string.Empty);
                Utility.GetReferenceList(this.WaterCondition, "ConditionOfWater", "Extended");
            }
        }

        /// <summary>
        /// Return the user back to the calling form.
        /// </summary>
        /// <param name="sender">Sender Event Arguments.</param>
        /// <param name="e">Click Event Arguments.</param>
        private void MenuItemBack_Click(object sender, System.EventArgs e)
        {
            // When the user declines, nothing changes and the form stays open with its entries
            // intact.
            if (WeltaTra.Utility.ConfirmClosing())
            {
                // Setting DialogResult on a modal form closes it, and Cancel tells the caller that
                // nothing was saved.
                this.DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Perform the click event of UpdateButton.
        /// </summary>
        /// <param name="sender">Sender event name.</param>
        /// <param name="e">Event information.</param>
        private void MenuItemUpdate_Click(object sender, System.EventArgs e)
        {
            // Validation runs before any database work, so an incomplete form never writes a
            // partial set of parameters.
            if (this.ValidateEntry() == false)
            {
                // ValidateEntry has already painted the missing fields blue, and this message
                // points the user to them.
                MessageBox.Show("Please complete all fields highlighted in blue", "Incomplete record", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }

            // The wait cursor covers the series of database writes that follow.
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            string taskStatus = string.Empty;
            // Captured once so that every parameter row and the task row share the same
            // LastUpdatedOn and CompletedDate.
            DateTime currentDate = System.DateTime.Now;
            LocalDatabase Localdb = new LocalDatabase();

            // Each failure path shows its own message and leaves DialogResult unset, so the form
            // stays open for another attempt.
            if (Localdb.ConnectToDatabase())
            {
                // The UPDATE statements below only change TaskParameter rows that already exist,
                // and an UPDATE that matches no row changes nothing. That is why they run only
                // after CreateTaskParameters reports success for this task.
                if (Utility.CreateTaskParameters(this._TaskId))
                {
                    // - Update [TaskParameter]
                    if (AlternateAssetCode.Enabled && AlternateAssetCode.Text != string.Empty)
                    {
                        // This runs only when Edit has made the box writable and text was typed.
                        // The code is stored both as a task parameter and on the asset through
                        // SetAlternateAssetCode, using the _AssetId found in Load.
                        Localdb.ExecuteSQLQuery(
                            "UPDATE [TaskParameter] SET LastUpdatedBy =" + "'" + Session.OperativeId + "'" +
                            ",LastUpdatedOn = '" + currentDate.ToString("dd-MMM-yyyy HH:mm:ss") + "'" +
                            ",ParameterValue=" + "'" + Utility.CleanseInput(this.AlternateAssetCode.Text) + "'" +
                            " WHERE TaskId =" + "'" + this._TaskId + "'" +
                            " AND ParameterName =" + "'" + "AlternateAssetCode" + "'");

                        // - Update Asset table with the value from AlternateAssetCode.
                        WeltaTra.Utility.SetAlternateAssetCode(this._AssetId, this.AlternateAssetCode.Text);
                    }

                    // Every write follows one pattern: stamp the operative and time, store the
                    // control's text after CleanseInput, and match the row by TaskId and a fixed
                    // ParameterName. Dates use the dd-MMM-yyyy HH:mm:ss format, a two-digit day,
                    // abbreviated month name, four-digit year and 24-hour time.
                    Localdb.ExecuteSQLQuery(
                            "UPDATE [TaskParameter] SET LastUpdatedBy =" + "'" + Session.OperativeId + "'" +
                            ",LastUpdatedOn = '" + currentDate.ToString("dd-MMM-yyyy HH:mm:ss") + "'" +
                            ",ParameterValue=" + "'" + Utility.CleanseInput(this.Accessible.Text) + "'" +
                            " WHERE TaskId =" + "'" + this._TaskId + "'" +
                            " AND ParameterName =" + "'" + "Accessible" + "'");

                    // When the unit was accessible, this stores the "Not applicable" placeholder
                    // that Accessible_SelectedIndexChanged put in the box.
                    Localdb.ExecuteSQLQuery(
                           "UPDATE [TaskParameter] SET LastUpdatedBy =" + "'" + Session.OperativeId + "'" +
                           ",LastUpdatedOn = '" + currentDate.ToString("dd-MMM-yyyy HH:mm:ss") + "'" +
                           ",ParameterValue=" + "'" + Utility.CleanseInput(this.AccessibleSpecify.Text) + "'" +
                           " WHERE TaskId =" + "'" + this._TaskId + "'" +
                           " AND ParameterName =" + "'" + "AccessibleSpecify" + "'");

                    // The combo's displayed text is saved, so a disabled list holding "Not
                    // applicable" stores that phrase.
                    Localdb.ExecuteSQLQuery(
                            "UPDATE [TaskParameter] SET LastUpdatedBy =" + "'" + Session.OperativeId + "'" +
                            ",LastUpdatedOn = '" + currentDate.ToString("dd-MMM-yyyy HH:mm:ss") + "'" +
                            ",ParameterValue=" + "'" + Utility.CleanseInput(this.DrainFlushed.Text) + "'" +
                            " WHERE TaskId =" + "'" + this._TaskId + "'" +
                            " AND ParameterName =" + "'" + "DrainFlushed" + "'");

                    // This holds the reason typed after a "No", or the "Not applicable"
                    // placeholder otherwise.
                    Localdb.ExecuteSQLQuery(
                            "UPDATE [TaskParameter] SET LastUpdatedBy =" + "'" + Session.OperativeId + "'" +
                            ",LastUpdatedOn = '" + currentDate.ToString("dd-MMM-yyyy HH:mm:ss") + "'" +
                            ",ParameterValue=" + "'" + Utility.CleanseInput(this.DrainFlushedSpecify.Text) + "'" +
                            " WHERE TaskId =" + "'" + this._TaskId + "'" +
                            " AND ParameterName =" + "'" + "DrainFlushedSpecify" + "'");

                    // This stores the chosen condition only when the drain was flushed, or the
                    // placeholder otherwise.
                    Localdb.ExecuteSQLQuery(
                            "UPDATE [TaskParameter] SET LastUpdatedBy =" + "'" + Session.OperativeId + "'" +
                            ",LastUpdatedOn = '" + currentDate.ToString("dd-MMM-yyyy HH:mm:ss") + "'" +
                            ",ParameterValue=" + "'" + Utility.CleanseInput(this.WaterCondition.Text) + "'" +
                            " WHERE TaskId =" + "'" + this._TaskId + "'" +
                            " AND ParameterName =" + "'" + "WaterCondition" + "'");

                    // The ParameterName "AddtionalNotes" must match the parameter row spelled that
                    // way, or this update changes nothing.
                    Localdb.ExecuteSQLQuery(
                            "UPDATE [TaskParameter] SET LastUpdatedBy =" + "'" + Session.OperativeId + "'" +
                            ",LastUpdatedOn = '" + currentDate.ToString("dd-MMM-yyyy HH:mm:ss") + "'" +
                            ",ParameterValue=" + "'" + Utility.CleanseInput(this.AddtionalNotes.Text) + "'" +
                            " WHERE TaskId =" + "'" + this._TaskId + "'" +
                            " AND ParameterName =" + "'" + "AddtionalNotes" + "'");

                    // The checkbox is stored as the literal "Yes" or "No" and is not passed
                    // through CleanseInput.
                    Localdb.ExecuteSQLQuery(
                            "UPDATE [TaskParameter] SET LastUpdatedBy =" + "'" + Session.OperativeId + "'" +
                            ",LastUpdatedOn = '" + currentDate.ToString("dd-MMM-yyyy HH:mm:ss") + "'" +
                            ",ParameterValue=" + "'" + (this.RemoveAsset.Checked ? "Yes" : "No") + "'" +
                            " WHERE TaskId =" + "'" + this._TaskId + "'" +
                            " AND ParameterName =" + "'" + "RemoveAsset" + "'");

                    // - Determine the task status
                    taskStatus = (this.Accessible.Text == "No") ? "Outstanding" : "Complete";

                    // - Update [Task] SET LastUpdatedOn, CompletedDate and Status values
                    Localdb.ExecuteSQLQuery(
                            "UPDATE [Task] SET LastUpdatedBy =" + "'" + Session.OperativeId + "'" +
                            ",LastUpdatedOn = '" + currentDate.ToString("dd-MMM-yyyy HH:mm:ss") + "'" +
                            ",CompletedDate = '" + currentDate.ToString("dd-MMM-yyyy HH:mm:ss") + "'" +
                            ",[Status]=" + "'" + taskStatus + "'" +
                            ", OperativeId = '" + Session.OperativeId.ToString() + "'" +
                            " WHERE RowId =" + "'" + this._TaskId + "'");

                    // This confirmation appears after every statement has been issued, and the
                    // code does not check their individual results.
                    MessageBox.Show("Task saved to the local database", "Task Saved", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);

                    // OK closes the modal form and tells the caller the task was saved.
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    // Nothing has been written at this point, because the parameter check comes
                    // before every UPDATE.
                    MessageBox.Show("Task not saved to the local database - unable to create parameters", "Task Not Saved", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
            }
            else
            {
                // No connection means no writes at all, and the form stays open.
                MessageBox.Show("Task not saved to the local database - unable to connect to database", "Task Not Saved", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Get type on keypad.
        /// </summary>
        /// <param name="sender">Sender event name.</param>
        /// <param name="e">Event information.</param>
        private void NumberBox_GotFocus(object sender, System.EventArgs e)
        {
            // This is a fresh helper instance per call, and no state is kept between calls.
            Utility EmbeddedUtil = new Utility();

            // Initialise TemperatureProfile object
            if (((TextBox)sender).Tag == null || ((TextBox)sender).Tag.ToString() == string.Empty)
            {
                ((TextBox)sender).Tag = new TemperatureProfile();
            }

            // An empty result means no reading was entered, and the method then ends without
            // changing anything.
            string rawTemperature = EmbeddedUtil.TypeOnKeyPad((TextBox)sender, this.FloatingButton);

            if (rawTemperature != string.Empty)
            {
                bool isFeed = false;
                string senderName = ((TextBox)sender).Name;
                string tempIndicator = string.Empty;

                // Feed-related names are flagged separately from the hot/cold choice; both are
                // passed on to ProcessTemperatureResult.
                if (senderName.Contains("Feed"))
                {
                    isFeed = true;
                }

                // The order matters because later checks override earlier ones. For example,
                // "ColdReturnTemp" first gets "Hot" from "Return", then "Cold" replaces it, so it
                // ends as Cold.
                if (senderName.Contains("Flow") || senderName.Contains("Return") || senderName.Contains("Contact"))
                {
                    tempIndicator = "Hot";
                }
                else if (senderName.Contains("Inlet"))
                {
                    tempIndicator = "Cold";
                }

                if (senderName.Contains("Hot"))
                {
                    tempIndicator = "Hot";
                }

                if (senderName.Contains("Cold"))
                {
                    tempIndicator = "Cold";
                }

                // The constants false and 1 are passed unchanged for every control on this form.
                EmbeddedUtil.ProcessTemperatureResult((TextBox)sender, this._DialogPanel, this.FloatingButton, tempIndicator, isFeed, false, 1);
            }
        }

        /// <summary>
        /// Get temperature from probe.
        /// </summary>
        /// <param name="sender">Sender event name.</param>
        /// <param name="e">Event information.</param>
        private void TemperatureProbe_Click(object sender, System.EventArgs e)
        {
            // Unlike NumberBox_GotFocus, the sender here is the clicked control, so the matching
            // temperature TextBox is looked up before use.
            Utility EmbeddedUtil = new Utility();
            TextBox OurControl = EmbeddedUtil.GetRelatedTempertureTextBox(sender, this);

            // Initialise TemperatureProfile object
            if (OurControl.Tag == null || OurControl.Tag.ToString() == string.Empty)
            {
                OurControl.Tag = new TemperatureProfile();
            }

            // An empty string here means no usable reading came back from the probe, and
            // processing is skipped.
            string rawTemperature = EmbeddedUtil.GetTemperatureFromProbe(OurControl);

            if (rawTemperature != string.Empty)
            {
                bool isFeed = false;
                string senderName = OurControl.Name;
                string tempIndicator = string.Empty;

                if (senderName.Contains("Feed"))
                {
                    isFeed = true;
                }

                // This uses the same name rules as the keypad handler: "Hot" or "Cold" anywhere in
                // the name has the final say over the Flow/Return/Contact/Inlet result.
                if (senderName.Contains("Flow") || senderName.Contains("Return") || senderName.Contains("Contact"))
                {
                    tempIndicator = "Hot";
                }
                else if (senderName.Contains("Inlet"))
                {
                    tempIndicator = "Cold";
                }

                if (senderName.Contains("Hot"))
                {
                    tempIndicator = "Hot";
                }

                if (senderName.Contains("Cold"))
                {
                    tempIndicator = "Cold";
                }

                // The result is processed against this form's shared dialog panel and floating
                // button.
                EmbeddedUtil.ProcessTemperatureResult(OurControl, this._DialogPanel, this.FloatingButton, tempIndicator, isFeed, false, 1);
            }
        }

        /// <summary>
        /// Enable the Alternate Asset Code Text input
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void EditButton_Click(object sender, System.EventArgs e)
        {
            // AlternateAssetCode starts read-only; once unlocked it stays editable, and any text
            // in it is saved by Update.
            this.AlternateAssetCode.ReadOnly = false;
            // Focus moves the cursor straight into the box so the code can be typed at once.
            this.AlternateAssetCode.Focus();
        }

        /// <summary>
        /// Perform the SelectedIndexChanged event of Accessible field.
        /// </summary>
        /// <param name="sender">Sender event name.</param>
        /// <param name="e">Event information.</param>
        private void Accessible_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // "No" opens the reason box and closes every drain question. The placeholders let
            // ValidateEntry pass on them, since it only checks that text is not empty.
            if (this.Accessible.Text == "No")
            {
                this.AccessibleSpecify.Enabled = true;
                this.AccessibleSpecify.Text = string.Empty;

                this.DrainFlushed.Enabled = false;
                this.DrainFlushed.Text = "Not applicable";

                this.DrainFlushedSpecify.Enabled = false;
                this.DrainFlushedSpecify.Text = "Not applicable";

                this.WaterCondition.Enabled = false;
                this.WaterCondition.Text = "Not applicable";
            }
            else
            {
                // Any value other than "No" reaches this branch. DrainFlushed is blanked so it
                // must be answered, while the later fields stay locked until DrainFlushed itself
                // changes.
                this.AccessibleSpecify.Enabled = false;
                this.AccessibleSpecify.Text = "Not applicable";

                this.DrainFlushed.Enabled = true;
                this.DrainFlushed.Text = string.Empty;

                this.DrainFlushedSpecify.Enabled = false;
                this.DrainFlushedSpecify.Text = "Not applicable";

                this.WaterCondition.Enabled = false;
                this.WaterCondition.Text = "Not applicable";
            }
        }

        /// <summary>
        /// Perform the SelectedIndexChanged event of Drain Flushed field.
        /// </summary>
        /// <param name="sender">Sender event name.</param>
        /// <param name="e">Event information.</param>
        private void DrainFlushed_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // "No" asks for a reason and locks WaterCondition. Any other value closes the reason
            // with "Not applicable" and blanks WaterCondition, so a condition must then be chosen.
            if (this.DrainFlushed.Text == "No")
            {
                this.DrainFlushedSpecify.Enabled = true;
                this.DrainFlushedSpecify.Text = string.Empty;

                this.WaterCondition.Enabled = false;
                this.WaterCondition.Text = "Not applicable";
            }
            else
            {
                this.DrainFlushedSpecify.Enabled = false;
                this.DrainFlushedSpecify.Text = "Not applicable";

                this.WaterCondition.Enabled = true;
                this.WaterCondition.Text = string.Empty;
            }
        }

        /// <summary>
        /// Validate form data to see if all data are completed.
        /// </summary>
        /// <returns>Status of the entry as boolean.</returns>
        private bool ValidateEntry()
        {
            // Status is only ever cleared, never returned early, so every missing field is painted
            // blue in a single pass.
            bool Status = true;
            bool isAccessible = false;
            // A checked Remove Asset skips every check, so removal can be saved with the questions
            // left empty.
            if (this.RemoveAsset.Checked == false)
            {
                // An empty answer fails validation, and both an empty answer and "No" leave
                // isAccessible false, which skips the drain checks.
                if (string.IsNullOrEmpty(this.Accessible.Text))
                {
                    this.Accessible.BackColor = Color.Blue;
                    Status = false;
                }
                else if (this.Accessible.Text == "Yes")
                {
                    isAccessible = true;
                }

                // This passes after a "Yes", because the handler filled the box with "Not
                // applicable"; after a "No" it needs a typed reason.
                if (string.IsNullOrEmpty(this.AccessibleSpecify.Text))
                {
                    this.AccessibleSpecify.BackColor = Color.Blue;
                    Status = false;
                }

                // Drain fields are checked only for an accessible unit. Placeholder text from the
                // selection handlers satisfies the checks for questions that do not apply.
                if (isAccessible)
                {
                    if (string.IsNullOrEmpty(this.DrainFlushed.Text))
                    {
                        this.DrainFlushed.BackColor = Color.Blue;
                        Status = false;
                    }

                    if (string.IsNullOrEmpty(this.DrainFlushedSpecify.Text))
                    {
                        this.DrainFlushedSpecify.BackColor = Color.Blue;
                        Status = false;
                    }

                   // After a DrainFlushed "Yes" this box was blanked, so a condition must be
                   // picked; after a "No" it holds "Not applicable" and passes.
                   if (string.IsNullOrEmpty(this.WaterCondition.Text))
                    {
                        this.WaterCondition.BackColor = Color.Blue;
                        Status = false;
                    }
                }
            }

            // True only when no check above cleared it; the caller then shows the warning and
            // saves nothing.
            return Status;
        }
    }
}
