/*
 * Records the outcome of one clean-and-disinfection task for an "Other Plant" asset in the local
 * database. On load it looks up the task and its asset by the task id given to the constructor,
 * fills the header fields, and loads the three Yes/No questions. Selection handlers keep the
 * "specify" boxes and the dependent questions in step: answering "No" to accessibility disables
 * the clean and disinfect questions. Update validates the answers, has Utility create the task's
 * parameter rows, overwrites each row with its answer, stamps the task with a status, and sets
 * DialogResult to OK; Back sets Cancel once the user confirms.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace WeltaTra.TaskForms
{
    /// <summary>
    /// Form holding one task's answers; every save goes through MenuItemUpdate_Click, and
    /// ValidateEntry decides which fields must be filled.
    /// </summary>
    public class OtherPlantCleanDisinfection : Form
    {
        #region Designer Declarations

        /// <summary>
        /// Designer container released in Dispose.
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
        /// A 1x1 button at the origin, passed to the keypad and temperature helpers in Utility.
        /// </summary>
        private System.Windows.Forms.Button FloatingButton;

        #endregion

        #region Private Declarations

        /// <summary>
        /// Single panel instance shared by both temperature handlers and passed to
        /// ProcessTemperatureResult.
        /// </summary>
        private TemperaturePanel _DialogPanel = new TemperaturePanel();

        /// <summary>
        /// Set on load to true only when Session reports a probe address above zero and a connected
        /// probe.
        /// </summary>
        private bool _ProbeStatus = false;

        /// <summary>
        /// Row id of the task being edited; it is assigned only by the Guid constructor and keys
        /// every query and update.
        /// </summary>
        private Guid _TaskId;
        /// <summary>
        /// Asset id read from the task row on load; it is assigned only when that row is found, and
        /// Update passes it to SetAlternateAssetCode.
        /// </summary>
        private Guid _AssetId;

        #endregion

        #region Constructors

        public OtherPlantCleanDisinfection()
        {
            //
            // The Windows Form Designer requires this call.
            //
            InitializeComponent();
        }

        /// <summary>
        /// Chains to the parameterless constructor so the controls exist before the task id is
        /// stored.
        /// </summary>
        public OtherPlantCleanDisinfection(Guid TaskId)
            : this()
        {
            _TaskId = TaskId;
        }

        #endregion

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout; the sample texts in the header fields are replaced on load. Controls
        /// reach y=403 while the client area is 268 high, so AutoScroll makes the form scroll.
        /// ControlBox is off, so the Back and Update menu items are the only ways out.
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
            this.LabelTaskAssetType.Text = "Other Plant";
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
            // OtherPlantCleanDisinfection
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
            this.Name = "OtherPlantCleanDisinfection";
            this.Text = "Calrivio";
            this.Load += new System.EventHandler(this.OtherPlantCleanDisinfection_Load);
            this.ResumeLayout(false);
        }

        #endregion

        #region Events

        private void OtherPlantCleanDisinfection_Load(object sender, EventArgs e)
        {
            // Probe availability is captured once here and not refreshed while the form is open.
            _ProbeStatus = ((Session.ProbeAddress > 0) && Session.ProbeConnected);
            LocalDatabase SQL = new LocalDatabase();

            // If the connection fails, nothing is loaded and the header keeps its designer sample
            // text.
            if (SQL.ConnectToDatabase())
            {
                StringBuilder SQLQuery = new StringBuilder();
                SQLQuery.Append("SELECT [Task].[LocationName], [Task].[AssetType], [Task].[TaskRef], [Task].[AssetId], [Asset].[HotType], [Asset].[ColdType], [Task].[AssetNumber], [Task].[RowId] FROM [Task] INNER JOIN [Asset] ON [Task].[AssetId] = [Asset].[RowId] ");
                // The task id is embedded as a quoted string literal in the WHERE clause; the
                // inner join means a task whose asset row is missing also returns no rows.
                SQLQuery.Append("WHERE [Task].[RowId] = '" + this._TaskId.ToString() + "' ");

                DataTable Results = SQL.GetTableData("TaskData", SQLQuery.ToString());
                // Only the first row is read; with no match the header shows "Asset not Found".
                if (Results.Rows.Count > 0)
                {
                    LabelTaskAssetType.Text = "Other Plant - " + Results.Rows[0]["AssetType"].ToString();
                    AssetLocation.Text = Results.Rows[0]["LocationName"].ToString();
                    TaskReference.Text = Results.Rows[0]["TaskRef"].ToString();
                    AssetNumber.Text = Results.Rows[0]["AssetNumber"].ToString();
                    // The cast requires the AssetId column to come back as a Guid, or it throws.
                    _AssetId = (Guid)Results.Rows[0]["AssetId"];
                }
                else
                {
                    LabelTaskAssetType.Text = "Other Plant";
                    AssetLocation.Text = "Asset not Found";
                    TaskReference.Text = string.Empty;
                    AssetNumber.Text = string.Empty;
                }

                // The three questions are filled from the "YN" reference list, and only when the
                // database connection succeeded.
                Utility.GetReferenceList(this.Accessible, "YN", string.Empty);
                Utility.GetReferenceList(this.Cleaned, "YN", string.Empty);
                Utility.GetReferenceList(this.Disinfected, "YN", string.Empty);
            }
        }

        private void MenuItemBack_Click(object sender, EventArgs e)
        {
            // Leaving is not automatic: DialogResult is set only if the user confirms.
            bool ExitForm = Utility.ConfirmClosing();
            if (ExitForm == true)
            {
                DialogResult = DialogResult.Cancel;
            }
        }

        private void MenuItemUpdate_Click(object sender, EventArgs e)
        {
            string TaskStatus = string.Empty;

            // Invalid fields were already coloured blue by ValidateEntry; nothing is written.
            if (ValidateEntry() == false)
            {
                MessageBox.Show("Please complete all fields highlighted in blue", "Incomplete record", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }

            Cursor.Current = Cursors.WaitCursor;
            // One timestamp is taken so that every parameter row and the task row get the same
            // LastUpdatedOn, formatted as "dd-MMM-yyyy HH:mm:ss".
            DateTime LastUpdatedOn = DateTime.Now;

            LocalDatabase LocalSQL = new LocalDatabase();
            if (LocalSQL.ConnectToDatabase())
            {
                // The statements below are UPDATEs only, so they change nothing unless the
                // parameter rows already exist; this call must therefore succeed first.
                bool ParametersCreated = Utility.CreateTaskParameters(_TaskId);
                if (ParametersCreated == true)
                {
                    // The alternate code is saved, both as a task parameter and on the asset, only
                    // when the box is enabled and holds text.
                    if (AlternateAssetCode.Enabled && AlternateAssetCode.Text != string.Empty)
                    {
                        LocalSQL.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + LastUpdatedOn.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(AlternateAssetCode.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='AlternateAssetCode'");
                        Utility.SetAlternateAssetCode(_AssetId, AlternateAssetCode.Text);
                    }

                    // Each answer updates the row whose ParameterName matches exactly. Combo-box
                    // text only has single quotes doubled, while free-text boxes go through
                    // Utility.CleanseInput.
                    LocalSQL.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + LastUpdatedOn.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + this.Accessible.Text.Replace("'", "''") + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='Accessible'");
                    LocalSQL.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + LastUpdatedOn.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(this.AccessibleSpecify.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='AccessibleSpecify'");

                    LocalSQL.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + LastUpdatedOn.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + this.Cleaned.Text.Replace("'", "''") + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='Cleaned'");
                    LocalSQL.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + LastUpdatedOn.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(this.CleanedSpecify.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='CleanedSpecify'");

                    LocalSQL.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + LastUpdatedOn.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + this.Disinfected.Text.Replace("'", "''") + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='Disinfected'");
                    LocalSQL.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + LastUpdatedOn.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(this.DisinfectedSpecify.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='DisinfectedSpecify'");

                    LocalSQL.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + LastUpdatedOn.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(this.AddtionalNotes.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='AddtionalNotes'");
                    // The checkbox is stored as the text "Yes" or "No".
                    LocalSQL.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + LastUpdatedOn.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + (RemoveAsset.Checked ? "Yes" : "No") + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='RemoveAsset'");

                    // Only an Accessible answer of "No" leaves the task Outstanding; any other
                    // value, including blank when Remove Asset skips validation, marks it
                    // Complete. CompletedDate is stamped in both cases.
                    TaskStatus = (this.Accessible.Text == "No") ? "Outstanding" : "Complete";
                    LocalSQL.ExecuteSQLQuery("UPDATE [Task] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + LastUpdatedOn.ToString("dd-MMM-yyyy HH:mm:ss") + "',CompletedDate = '" + LastUpdatedOn.ToString("dd-MMM-yyyy HH:mm:ss") + "',[Status]='" + TaskStatus + "', OperativeId = '" + Session.OperativeId.ToString() + "' WHERE RowId ='" + _TaskId + "'");

                    MessageBox.Show("Task saved to the local database", "Task Saved", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    // OK is set only on this path; both failure messages leave the form open with
                    // its entries intact.
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    MessageBox.Show("Task not saved to the local database - unable to create parameters", "Task Not Saved", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
            }
            else
            {
                MessageBox.Show("Task not saved to the local database - unable to connect to database", "Task Not Saved", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Opens the keypad for the focused box, giving it a TemperatureProfile tag first if the
        /// tag is empty, then classifies the reading from the box's name. "Feed" in the name sets
        /// the feed flag. The later checks override the earlier ones: for "ColdFlowTemp", "Flow"
        /// first gives "Hot" and then "Cold" replaces it.
        /// </summary>
        private void NumberBox_GotFocus(object sender, System.EventArgs e)
        {
            Utility Helper = new Utility();
            if ((((TextBox)sender).Tag == null) || (((TextBox)sender).Tag.ToString() == string.Empty))
            {
                ((TextBox)sender).Tag = new TemperatureProfile();
            }

            string Tempval = Helper.TypeOnKeyPad((TextBox)sender, FloatingButton);
            // An empty string from the keypad means no value, and the reading is not processed.
            if (Tempval != string.Empty)
            {
                bool Feed = false;
                string inputname = ((TextBox)sender).Name;
                string GasSource = string.Empty;

                if (inputname.Contains("Feed"))
                {
                    Feed = true;
                }

                if (inputname.Contains("Flow") || inputname.Contains("Return") || inputname.Contains("Contact"))
                {
                    GasSource = "Hot";
                }
                else if (inputname.Contains("Inlet"))
                {
                    GasSource = "Cold";
                }

                // "Hot" and "Cold" are tested after Flow/Return/Contact/Inlet, so they take
                // precedence, with "Cold" checked last.
                if (inputname.Contains("Hot"))
                {
                    GasSource = "Hot";
                }

                if (inputname.Contains("Cold"))
                {
                    GasSource = "Cold";
                }

                Helper.ProcessTemperatureResult((TextBox)sender, _DialogPanel, FloatingButton, GasSource, Feed, false, 1);
            }
        }

        /// <summary>
        /// Same classification as NumberBox_GotFocus, but the box is found from the clicked control
        /// via GetRelatedTempertureTextBox and the value is read from the probe rather than the
        /// keypad.
        /// </summary>
        private void TemperatureProbe_Click(object sender, EventArgs e)
        {
            Utility Helper = new Utility();

            TextBox AssociatedInput = Helper.GetRelatedTempertureTextBox(sender, this);
            if ((AssociatedInput.Tag == null) || (AssociatedInput.Tag.ToString() == string.Empty))
            {
                AssociatedInput.Tag = new TemperatureProfile();
            }

            // An empty result means no reading, and nothing is processed.
            string Tempval = Helper.GetTemperatureFromProbe(AssociatedInput);
            if (Tempval != string.Empty)
            {
                bool Feed = false;
                string inputname = AssociatedInput.Name;
                string GasSource = string.Empty;

                if (inputname.Contains("Feed"))
                {
                    Feed = true;
                }

                if (inputname.Contains("Flow") || inputname.Contains("Return") || inputname.Contains("Contact"))
                {
                    GasSource = "Hot";
                }
                else if (inputname.Contains("Inlet"))
                {
                    GasSource = "Cold";
                }

                if (inputname.Contains("Hot"))
                {
                    GasSource = "Hot";
                }

                if (inputname.Contains("Cold"))
                {
                    GasSource = "Cold";
                }

                Helper.ProcessTemperatureResult(AssociatedInput, _DialogPanel, FloatingButton, GasSource, Feed, false, 1);
            }
        }

        /// <summary>
        /// The alternate code box is read-only from the designer, so it can be typed into only
        /// after Edit is pressed.
        /// </summary>
        private void EditButton_Click(object sender, EventArgs e)
        {
            this.AlternateAssetCode.ReadOnly = false;
            this.AlternateAssetCode.Focus();
        }

        /// <summary>
        /// "No" enables the reason box and clears it, so the user must type a reason, and the clean
        /// and disinfect questions are switched off with their reasons set to "Not applicable". Any
        /// other answer reverses this and re-enables both questions with their selections cleared.
        /// </summary>
        private void Accessible_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.Accessible.Text == "No")
            {
                this.AccessibleSpecify.Enabled = true;
                this.AccessibleSpecify.Text = string.Empty;
                this.Cleaned.Enabled = false;
                // The disabled questions are set to the item "Not applicable", which is not among
                // the Yes/No items the designer adds.
                this.Cleaned.SelectedItem = "Not applicable";
                this.CleanedSpecify.Enabled = false;
                this.CleanedSpecify.Text = "Not applicable";
                this.Disinfected.Enabled = false;
                this.Disinfected.SelectedItem = "Not applicable";
                this.DisinfectedSpecify.Enabled = false;
                this.DisinfectedSpecify.Text = "Not applicable";
            }
            else
            {
                this.AccessibleSpecify.Enabled = false;
                this.AccessibleSpecify.Text = "Not applicable";
                this.Cleaned.Enabled = true;
                // Re-enabled questions have their selection cleared, so ValidateEntry will require
                // fresh answers.
                this.Cleaned.SelectedItem = string.Empty;
                this.CleanedSpecify.Enabled = false;
                this.CleanedSpecify.Text = "Not applicable";
                this.Disinfected.Enabled = true;
                this.Disinfected.SelectedItem = string.Empty;
                this.DisinfectedSpecify.Enabled = false;
                this.DisinfectedSpecify.Text = "Not applicable";
            }
        }

        private void Cleaned_SelectedIndexChanged(object sender, EventArgs e)
        {
            // "No" enables the reason box and clears it so a reason must be typed; any other
            // answer puts back "Not applicable" and disables it.
            if (this.Cleaned.Text == "No")
            {
                this.CleanedSpecify.Enabled = true;
                this.CleanedSpecify.Text = string.Empty;
            }
            else
            {
                this.CleanedSpecify.Enabled = false;
                this.CleanedSpecify.Text = "Not applicable";
            }
        }

        private void Disinfected_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same rule as the Cleaned question, applied to the disinfection reason.
            if (this.Disinfected.Text == "No")
            {
                this.DisinfectedSpecify.Enabled = true;
                this.DisinfectedSpecify.Text = string.Empty;
            }
            else
            {
                this.DisinfectedSpecify.Enabled = false;
                this.DisinfectedSpecify.Text = "Not applicable";
            }
        }

        #endregion

        #region Utility Functions

        /// <summary>
        /// Returns false if any required field is empty and colours each such field blue. With
        /// Remove Asset ticked nothing is checked, so it returns true. The accessibility answer and
        /// its reason are always required; the clean and disinfect answers and their reasons are
        /// checked only when the accessibility answer is "Yes".
        /// </summary>
        private bool ValidateEntry()
        {
            bool ValidEntry = true;
            bool LookForSecons = false;

            if (!RemoveAsset.Checked)
            {
                // Example: Accessible "No" with an empty reason gives only the reason box blue,
                // and the result is false; the other questions are not examined.
                if (string.IsNullOrEmpty(Accessible.Text)) { this.Accessible.BackColor = Color.Blue; ValidEntry = false; }
                else if (Accessible.Text == "Yes") { LookForSecons = true; }
                // After "Yes", the selection handler has already filled this box with "Not
                // applicable", so it passes.
                if (string.IsNullOrEmpty(AccessibleSpecify.Text)) { this.AccessibleSpecify.BackColor = Color.Blue; ValidEntry = false; }

                if (LookForSecons)
                {
                    // Each reason box holds either "Not applicable" or text the user typed, so it
                    // is empty only after "No" was chosen and no reason was entered.
                    if (string.IsNullOrEmpty(Cleaned.Text)) { this.Cleaned.BackColor = Color.Blue; ValidEntry = false; }
                    if (string.IsNullOrEmpty(CleanedSpecify.Text)) { this.CleanedSpecify.BackColor = Color.Blue; ValidEntry = false; }
                    if (string.IsNullOrEmpty(Disinfected.Text)) { this.Disinfected.BackColor = Color.Blue; ValidEntry = false; }
                    if (string.IsNullOrEmpty(DisinfectedSpecify.Text)) { this.DisinfectedSpecify.BackColor = Color.Blue; ValidEntry = false; }
                }
            }

            return ValidEntry;
        }

        #endregion
    }
}
