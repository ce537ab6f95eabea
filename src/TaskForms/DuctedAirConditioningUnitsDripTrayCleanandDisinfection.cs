/*
 * Records the result of a drip-tray clean and disinfection check on a ducted air-conditioning
 * unit, for a task held in the local database. The Load handler reads the task row and its joined
 * asset row by the task id given to the constructor, then fills the header fields. The three
 * Yes/No combo boxes enable or disable their "specify" boxes, and the Accessible choice also
 * switches the other two checks on or off. On Update, ValidateEntry must pass first; then one
 * UPDATE is written per task parameter and a final UPDATE sets the task status, all stamped with
 * the same time. The two temperature handlers share _DialogPanel and FloatingButton with the
 * Utility helpers.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Drawing;

namespace WeltaTra.TaskForms
{
    /// <summary>
    /// A Form is shown as a modal dialog: Back sets DialogResult to Cancel, and a successful Update
    /// sets it to OK, which closes the form and tells the caller whether the task was saved.
    /// </summary>
    public class DuctedAirConditioningUnitsDripTrayCleanandDisinfection : Form
    {
        /// <summary>
        /// Holds designer components; it is disposed only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        internal System.Windows.Forms.Button ScanButton;
        internal System.Windows.Forms.TextBox AlternateAssetCode;
        internal System.Windows.Forms.Button EditButton;
        internal System.Windows.Forms.Label AlternateAssetNumberLabel;
        internal System.Windows.Forms.CheckBox RemoveAsset;
        internal System.Windows.Forms.TextBox AddtionalNotes;
        internal System.Windows.Forms.Label LabelAddtionalNotes;
        internal System.Windows.Forms.TextBox DisinfectedSpecify;
        internal System.Windows.Forms.TextBox CleanedSpecify;
        internal System.Windows.Forms.Label DisinfectedLabel;
        internal System.Windows.Forms.Label CleanedLabel;
        /// <summary>
        /// The menu holds just Back and Update, which are the only ways to leave the form because
        /// ControlBox is turned off.
        /// </summary>
        private System.Windows.Forms.MainMenu MainMenuForm;
        private System.Windows.Forms.MenuItem MenuItemBack;
        private System.Windows.Forms.MenuItem MenuItemUpdate;
        internal System.Windows.Forms.TextBox AccessibleSpecify;
        internal System.Windows.Forms.ComboBox Accessible;
        internal System.Windows.Forms.Label TankAccessibleLabel;
        internal System.Windows.Forms.TextBox AssetNumber;
        internal System.Windows.Forms.Label AssetNumberLabel;
        internal System.Windows.Forms.TextBox TaskReference;
        internal System.Windows.Forms.Label TaskReferenceLabel;
        internal System.Windows.Forms.Label AssetLocation;
        internal System.Windows.Forms.Label LabelTaskType;
        internal System.Windows.Forms.Label LabelTaskAssetType;
        internal System.Windows.Forms.ComboBox Cleaned;
        internal System.Windows.Forms.ComboBox Disinfected;
        /// <summary>
        /// A 1x1 button at the top-left corner, passed to the keypad and temperature helpers in
        /// place of a visible control.
        /// </summary>
        private System.Windows.Forms.Button FloatingButton;

        // temperature entry panel object
        TemperaturePanel _DialogPanel = new TemperaturePanel();
       
        /// <summary>
        /// True only when the session has a probe address above zero and the probe reports as
        /// connected; it is set once when the form loads.
        /// </summary>
        bool _ProbeStatus;

        // variables
        Guid _TaskId;
        /// <summary>
        /// Filled from the task's AssetId column at load and later passed to
        /// Utility.SetAlternateAssetCode; it keeps its default value when no task row is found.
        /// </summary>
        Guid _AssetId;

        /// <summary>
        /// Builds the controls only; _TaskId keeps its default until the other constructor sets it.
        /// </summary>
        public DuctedAirConditioningUnitsDripTrayCleanandDisinfection()
        {

            InitializeComponent();

        }

        /// <summary>
        /// Chains to the parameterless constructor so the controls exist first; the task id must be
        /// in place before the form is shown, because the Load query and every Update statement
        /// filter on it.
        /// </summary>
        public DuctedAirConditioningUnitsDripTrayCleanandDisinfection(Guid TaskId)
            : this()
        {
            _TaskId = TaskId;
        }

        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose, not when the form is finalized.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the controls from top to bottom on a 240-wide client area with AutoScroll on,
        /// so the lower fields scroll into view. Each combo box gets the items "Yes" and "No", and
        /// each specify box starts disabled with "Not applicable" so that it passes validation
        /// until a "No" answer clears it.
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
            this.DisinfectedSpecify = new System.Windows.Forms.TextBox();
            this.CleanedSpecify = new System.Windows.Forms.TextBox();
            this.DisinfectedLabel = new System.Windows.Forms.Label();
            this.CleanedLabel = new System.Windows.Forms.Label();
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
            this.Cleaned = new System.Windows.Forms.ComboBox();
            this.Disinfected = new System.Windows.Forms.ComboBox();
            this.FloatingButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // ScanButton
            // 
            this.ScanButton.Location = new System.Drawing.Point(142, 382);
            this.ScanButton.Name = "ScanButton";
            this.ScanButton.Size = new System.Drawing.Size(82, 21);
            this.ScanButton.TabIndex = 11;
            this.ScanButton.Text = "Scan";
            this.ScanButton.Visible = false;
            // 
            // AlternateAssetCode
            // 
            this.AlternateAssetCode.Location = new System.Drawing.Point(0, 382);
            this.AlternateAssetCode.Name = "AlternateAssetCode";
            this.AlternateAssetCode.ReadOnly = true;
            this.AlternateAssetCode.Size = new System.Drawing.Size(224, 21);
            this.AlternateAssetCode.TabIndex = 12;
            // 
            // EditButton
            // 
            this.EditButton.Location = new System.Drawing.Point(142, 366);
            this.EditButton.Name = "EditButton";
            this.EditButton.Size = new System.Drawing.Size(82, 15);
            this.EditButton.TabIndex = 10;
            this.EditButton.Text = "Edit";
            this.EditButton.Click += new System.EventHandler(this.EditButton_Click);
            // 
            // AlternateAssetNumberLabel
            // 
            this.AlternateAssetNumberLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.AlternateAssetNumberLabel.Location = new System.Drawing.Point(0, 367);
            this.AlternateAssetNumberLabel.Name = "AlternateAssetNumberLabel";
            this.AlternateAssetNumberLabel.Size = new System.Drawing.Size(148, 12);
            this.AlternateAssetNumberLabel.Text = "Alternative Asset No";
            // 
            // RemoveAsset
            // 
            this.RemoveAsset.BackColor = System.Drawing.Color.Red;
            this.RemoveAsset.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.RemoveAsset.Location = new System.Drawing.Point(0, 339);
            this.RemoveAsset.Name = "RemoveAsset";
            this.RemoveAsset.Size = new System.Drawing.Size(224, 20);
            this.RemoveAsset.TabIndex = 9;
            this.RemoveAsset.Text = "Remove Asset";
            // 
            // AddtionalNotes
            // 
            this.AddtionalNotes.Location = new System.Drawing.Point(0, 272);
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
            this.LabelAddtionalNotes.Location = new System.Drawing.Point(0, 259);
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
            this.DisinfectedSpecify.TabIndex = 7;
            this.DisinfectedSpecify.Text = "Not applicable";
            // 
            // CleanedSpecify
            // 
            this.CleanedSpecify.Enabled = false;
            this.CleanedSpecify.Location = new System.Drawing.Point(65, 197);
            this.CleanedSpecify.Name = "CleanedSpecify";
            this.CleanedSpecify.Size = new System.Drawing.Size(159, 21);
            this.CleanedSpecify.TabIndex = 5;
            this.CleanedSpecify.Text = "Not applicable";
            // 
            // DisinfectedLabel
            // 
            this.DisinfectedLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.DisinfectedLabel.Location = new System.Drawing.Point(-1, 221);
            this.DisinfectedLabel.Name = "DisinfectedLabel";
            this.DisinfectedLabel.Size = new System.Drawing.Size(218, 19);
            this.DisinfectedLabel.Text = "Disinfected? If No Specify";
            // 
            // CleanedLabel
            // 
            this.CleanedLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.CleanedLabel.Location = new System.Drawing.Point(0, 184);
            this.CleanedLabel.Name = "CleanedLabel";
            this.CleanedLabel.Size = new System.Drawing.Size(217, 19);
            this.CleanedLabel.Text = "Cleaned? If No specify";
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
            this.LabelTaskType.Text = "Drip Tray Clean and Disinfection";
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
            this.LabelTaskAssetType.Text = "Air Handling Unit";
            this.LabelTaskAssetType.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // Cleaned
            // 
            this.Cleaned.Items.Add("Yes");
            this.Cleaned.Items.Add("No");
            this.Cleaned.Location = new System.Drawing.Point(0, 197);
            this.Cleaned.Name = "Cleaned";
            this.Cleaned.Size = new System.Drawing.Size(59, 22);
            this.Cleaned.TabIndex = 4;
            this.Cleaned.SelectedIndexChanged += new System.EventHandler(this.Cleaned_SelectedIndexChanged);
            // 
            // Disinfected
            // 
            this.Disinfected.Items.Add("Yes");
            this.Disinfected.Items.Add("No");
            this.Disinfected.Location = new System.Drawing.Point(0, 234);
            this.Disinfected.Name = "Disinfected";
            this.Disinfected.Size = new System.Drawing.Size(59, 22);
            this.Disinfected.TabIndex = 6;
            this.Disinfected.SelectedIndexChanged += new System.EventHandler(this.Disinfected_SelectedIndexChanged);
            // 
            // FloatingButton
            // 
            this.FloatingButton.Location = new System.Drawing.Point(0, 0);
            this.FloatingButton.Name = "FloatingButton";
            this.FloatingButton.Size = new System.Drawing.Size(1, 1);
            this.FloatingButton.TabIndex = 24;
            // 
            // DuctedAirConditioningUnitsDripTrayCleanandDisinfection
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
            this.Name = "DuctedAirConditioningUnitsDripTrayCleanDisinfection";
            this.Text = "Calrivio";
            this.Load += new System.EventHandler(this.DuctedAirConditioningUnitsDripTrayCleanDisinfection_Load);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Runs on Load, so the form is already built and _TaskId is set.
        /// </summary>
        private void DuctedAirConditioningUnitsDripTrayCleanDisinfection_Load(object sender, EventArgs e)
        {

            // Both conditions must hold, so a probe address of 0 gives false even when the probe
            // reports as connected.
            _ProbeStatus = (Session.ProbeAddress > 0 && Session.ProbeConnected);

            LocalDatabase ld = new LocalDatabase();

            // When the connection fails, the fields keep their designer sample text and the combo
            // lists are left as the designer filled them.
            if (ld.ConnectToDatabase())
            {
                StringBuilder SqlQuery = new StringBuilder();

                // task data
                SqlQuery.Append("SELECT [Task].[LocationName], [Task].[AssetType], [Task].[TaskRef], [Task].[AssetId], [Asset].[HotType], [Asset].[ColdType], [Task].[AssetNumber], [Task].[RowId] FROM [Task] "
                    + "INNER JOIN [Asset] ON [Task].[AssetId] = [Asset].[RowId] ");
                // The task id is the only filter; the inner join means a task whose asset row is
                // missing also returns no rows.
                SqlQuery.Append("WHERE [Task].[RowId] = '" + _TaskId.ToString() + "' ");

                DataTable dt = ld.GetTableData("TaskData", SqlQuery.ToString());
                // Only the first row is used.
                if (dt.Rows.Count > 0)
                {

                    AssetLocation.Text = dt.Rows[0]["LocationName"].ToString();
                    TaskReference.Text = dt.Rows[0]["TaskRef"].ToString();
                    AssetNumber.Text = dt.Rows[0]["AssetNumber"].ToString();

                    // A direct cast, so the column must hold a Guid value; a DBNull would throw
                    // here.
                    _AssetId = (Guid)dt.Rows[0]["AssetId"];
                }
                else
                {
                    // With no matching row, the header shows a not-found message and the reference
                    // boxes are blanked.
                    AssetLocation.Text = "Asset not Found";
                    TaskReference.Text = string.Empty;
                    AssetNumber.Text = string.Empty;
                }

                // All three answer boxes load the same "YN" reference list, with an empty string
                // as the third argument.
                Utility.GetReferenceList(Accessible, "YN", string.Empty);
                Utility.GetReferenceList(Cleaned, "YN", string.Empty);
                Utility.GetReferenceList(Disinfected, "YN", string.Empty);

            }

        }


        /// <summary>
        /// The form closes only when Utility.ConfirmClosing returns true; otherwise nothing
        /// changes.
        /// </summary>
        private void MenuItemBack_Click(object sender, EventArgs e)
        {
            // close form
            if (Utility.ConfirmClosing()) DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Validation failures stop here before any write, so a partly filled form never touches
        /// the database.
        /// </summary>
        private void MenuItemUpdate_Click(object sender, EventArgs e)
        {
            if (ValidateEntry() == false)
            {
                MessageBox.Show("Please complete all fields highlighted in blue", "Incomplete record", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }
            else
            {

                // The wait cursor is set here and is not reset in this method.
                Cursor.Current = Cursors.WaitCursor;

                // Captured once so that every parameter row and the task row carry the same
                // LastUpdatedOn, and CompletedDate matches them.
                DateTime CompleteDate = DateTime.Now;

                // attach to database
                LocalDatabase ld = new LocalDatabase();

                // Each branch that does not save shows its own message and leaves DialogResult
                // unset, so the form stays open for another try.
                if (ld.ConnectToDatabase())
                {
                    // Create task parameters for this task
                    if (Utility.CreateTaskParameters(_TaskId))
                    {
                        
                        // The alternate code is written only when the box is enabled and
                        // non-empty; the parameter row and the scanning lookup are updated
                        // together from the same text.
                        if ((AlternateAssetCode.Enabled) && AlternateAssetCode.Text != string.Empty)
                        {
                            // update alternate asset code
                            ld.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + CompleteDate.ToString("dd-MMM-yyyy HH:mm:ss")
                               + "',ParameterValue='" + Utility.CleanseInput(AlternateAssetCode.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='AlternateAssetCode'");
                            // make alternate asset code available for scanning
                            Utility.SetAlternateAssetCode(_AssetId, AlternateAssetCode.Text);
                        }

                        // update result
                        ld.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + CompleteDate.ToString("dd-MMM-yyyy HH:mm:ss")
                               + "',ParameterValue='" + Accessible.Text.Replace("'", "''") + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='Accessible'");

                        // update comment
                        ld.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + CompleteDate.ToString("dd-MMM-yyyy HH:mm:ss")
                               + "',ParameterValue='" + Utility.CleanseInput(AccessibleSpecify.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='AccessibleSpecify'");

                        // update result
                        ld.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + CompleteDate.ToString("dd-MMM-yyyy HH:mm:ss")
                               + "',ParameterValue='" + Cleaned.Text.Replace("'", "''") + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='Cleaned'");

                        // update comment
                        ld.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + CompleteDate.ToString("dd-MMM-yyyy HH:mm:ss")
                               + "',ParameterValue='" + Utility.CleanseInput(CleanedSpecify.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='CleanedSpecify'");

                        // update result
                        ld.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + CompleteDate.ToString("dd-MMM-yyyy HH:mm:ss")
                               + "',ParameterValue='" + Disinfected.Text.Replace("'", "''") + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='Disinfected'");

                        // update comment
                        ld.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + CompleteDate.ToString("dd-MMM-yyyy HH:mm:ss")
                               + "',ParameterValue='" + Utility.CleanseInput(DisinfectedSpecify.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='DisinfectedSpecify'");
                        
                        // additional notes
                        ld.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + CompleteDate.ToString("dd-MMM-yyyy HH:mm:ss")
                               + "',ParameterValue='" + Utility.CleanseInput(AddtionalNotes.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='AddtionalNotes'");

                        // remove asset
                        ld.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + CompleteDate.ToString("dd-MMM-yyyy HH:mm:ss")
                               + "',ParameterValue='" + (RemoveAsset.Checked ? "Yes" : "No") + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='RemoveAsset'");

                        // mark task as complete, or outstanding when the unit was not accessible
                        string command = "UPDATE [Task] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + CompleteDate.ToString("dd-MMM-yyyy HH:mm:ss")
                            + "',CompletedDate = '" + CompleteDate.ToString("dd-MMM-yyyy HH:mm:ss") + "',[Status]='"
                            + (Accessible.Text == "No" ? "Outstanding" : "Complete") + "', OperativeId = '" + Session.OperativeId.ToString() + "' WHERE RowId ='" + _TaskId + "'";


                        // The status is "Outstanding" when Accessible reads "No" and "Complete"
                        // otherwise, including when validation was skipped because Remove Asset is
                        // ticked; CompletedDate is set in both cases.
                        ld.ExecuteSQLQuery(command);
                       
                        // The confirmation is shown after every statement has been sent; the
                        // return values of ExecuteSQLQuery are not checked.
                        MessageBox.Show("Task saved to the local database", "Task Saved", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);

                        // Setting OK closes the dialog and reports a save to the caller.
                        DialogResult = DialogResult.OK;

                    }
                    else
                    {
                        // Parameter creation must succeed first, because each of the statements
                        // above only updates an existing row matched by TaskId and ParameterName.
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
        /// Gives the sender a TemperatureProfile tag when it has none, runs the keypad entry, and
        /// passes the result to ProcessTemperatureResult only when the keypad returns a non-empty
        /// command.
        /// </summary>
        private void NumberBox_GotFocus(object sender, EventArgs e)
        {
            // capturing the temperature from the temperature logger        
            Utility ut = new Utility();

            // A tag that is null or renders as an empty string is replaced, so the helpers below
            // always find a profile on the box.
            if ((((TextBox)sender).Tag == null) || (((TextBox)sender).Tag.ToString() == string.Empty))
            {
                ((TextBox)sender).Tag = new TemperatureProfile();
            }

            // process the data from the keypad
            string cmd = ut.TypeOnKeyPad((TextBox)sender, FloatingButton);

            if (cmd != string.Empty)
            {
                // determine temperature use via the control name
                bool feedtemperature = false;
                // The kind of temperature comes from substrings of the control's name, so renaming
                // a box changes how its reading is processed.
                string type = ((TextBox)sender).Name;
                string assettype = string.Empty;

                // "Feed" only sets the feed flag and is checked separately from the hot/cold type.
                if (type.Contains("Feed"))
                {
                    feedtemperature = true;
                }
                // Flow, Return or Contact mean Hot; Inlet means Cold, but only when none of the
                // first three is present.
                if ((type.Contains("Flow")) || (type.Contains("Return")) || (type.Contains("Contact")))
                {
                    assettype = "Hot";
                }
                else if (type.Contains("Inlet"))
                {
                    assettype = "Cold";
                }

                // Explicit "Hot" and "Cold" are checked last and override the earlier choice, with
                // "Cold" winning when both appear; for example "HotFlowInlet" gives Hot, while
                // "FlowColdFeed" gives Cold with the feed flag set.
                if (type.Contains("Hot"))
                {
                    assettype = "Hot";
                }

                if (type.Contains("Cold"))
                {
                    assettype = "Cold";
                }

                // process the temperature value
                ut.ProcessTemperatureResult((TextBox)sender, _DialogPanel, FloatingButton, assettype, feedtemperature, false, 1);


            }


        }

        /// <summary>
        /// Works like NumberBox_GotFocus, but the target box is found from the clicked control
        /// through GetRelatedTempertureTextBox, and the value comes from the probe instead of the
        /// keypad.
        /// </summary>
        private void TemperatureProbe_Click(object sender, EventArgs e)
        {
            // read the temperature
            Utility ut = new Utility();
            // The result is dereferenced at once, so the helper must find a related box for the
            // sender.
            TextBox tb = ut.GetRelatedTempertureTextBox(sender, this);

            if ((tb.Tag == null) || (tb.Tag.ToString() == string.Empty))
            {
                tb.Tag = new TemperatureProfile();
            }

            //read a temperature from a probe
            string mode = ut.GetTemperatureFromProbe(tb);

            // An empty mode means no reading was taken, and the box is left as it is.
            if (mode != string.Empty)
            {
                // determine temperature use via the control name
                bool feedtemperature = false;
                // Uses the same name rules as NumberBox_GotFocus; for example "ContactTemp" gives
                // Hot with no feed flag.
                string type = tb.Name;
                string assettype = string.Empty;

                if (type.Contains("Feed"))
                {
                    feedtemperature = true;
                }
                if ((type.Contains("Flow")) || (type.Contains("Return")) || (type.Contains("Contact")))
                {
                    assettype = "Hot";
                }
                else if (type.Contains("Inlet"))
                {
                    assettype = "Cold";
                }

                if (type.Contains("Hot"))
                {
                    assettype = "Hot";
                }

                if (type.Contains("Cold"))
                {
                    assettype = "Cold";
                }

                // process the value
                ut.ProcessTemperatureResult(tb, _DialogPanel, FloatingButton, assettype, feedtemperature, false, 1);

            }


        }

        /// <summary>
        /// Unlocks the alternate code box for typing; the Update handler then saves its text when
        /// it is non-empty.
        /// </summary>
        private void EditButton_Click(object sender, EventArgs e)
        {

            AlternateAssetCode.ReadOnly = false;
            AlternateAssetCode.Focus();

        }

        /// <summary>
        /// A "No" answer opens AccessibleSpecify for a reason and locks both the Cleaned and
        /// Disinfected groups with "Not applicable", since neither check can be done. Any other
        /// answer does the reverse, reopens both combo boxes for a new choice and resets their
        /// specify boxes.
        /// </summary>
        private void Accessible_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (Accessible.Text == "No")
            {
                AccessibleSpecify.Enabled = true;
                // Cleared so that ValidateEntry flags it until the operative types a reason.
                AccessibleSpecify.Text = string.Empty;

                Cleaned.Enabled = false;
                Cleaned.SelectedItem = "Not applicable";
                CleanedSpecify.Enabled = false;
                CleanedSpecify.Text = "Not applicable";

                Disinfected.Enabled = false;
                Disinfected.SelectedItem = "Not applicable";
                DisinfectedSpecify.Enabled = false;
                DisinfectedSpecify.Text = "Not applicable";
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
            }
        }

        /// <summary>
        /// "No" opens CleanedSpecify empty, so a reason is required; "Yes" or any other text
        /// restores "Not applicable", which passes validation.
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
        /// Same rule as Cleaned, applied to the disinfection answer and its specify box.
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

        /// <summary>
        /// Checks every blank field instead of stopping at the first, and colours each one blue so
        /// the warning in MenuItemUpdate_Click can point to all of them at once. Returns true when
        /// nothing is missing.
        /// </summary>
        bool ValidateEntry()
        {

            // default
            bool validationpassed = true;
            // Stays false unless Accessible reads exactly "Yes", so a "No" answer skips the
            // Cleaned and Disinfected checks.
            bool isaccessible = false;
            // unit accessible?
            if (!RemoveAsset.Checked)
            {
                // The reason box is checked whatever the answer; after "Yes" it holds "Not
                // applicable" and passes, and after "No" it starts empty.
                if (string.IsNullOrEmpty(Accessible.Text))
                {
                    Accessible.BackColor = Color.Blue;
                    validationpassed = false;
                }
                else
                {
                    if (Accessible.Text == "Yes")
                    {
                        isaccessible = true;
                    }
                }
                if (string.IsNullOrEmpty(AccessibleSpecify.Text))
                {
                    AccessibleSpecify.BackColor = Color.Blue;
                    validationpassed = false;
                }

               
                // For example, Accessible "Yes" and Cleaned "No" with an empty CleanedSpecify
                // fails here, and only that specify box turns blue.
                if (isaccessible)
                {
                    if (string.IsNullOrEmpty(Cleaned.Text))
                    {
                        Cleaned.BackColor = Color.Blue;
                        validationpassed = false;
                    }
                    if (string.IsNullOrEmpty(CleanedSpecify.Text))
                    {
                        CleanedSpecify.BackColor = Color.Blue;
                        validationpassed = false;
                    }

                    if (string.IsNullOrEmpty(Disinfected.Text))
                    {
                        Disinfected.BackColor = Color.Blue;
                        validationpassed = false;
                    }
                    if (string.IsNullOrEmpty(DisinfectedSpecify.Text))
                    {
                        DisinfectedSpecify.BackColor = Color.Blue;
                        validationpassed = false;
                    }
                }
            }
            // With Remove Asset ticked, nothing above is checked and the result is always true.
            return validationpassed;
        }
    }
}
