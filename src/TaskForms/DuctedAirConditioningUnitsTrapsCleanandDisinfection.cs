/*
 * Loads one task by its id, shows its location, reference and asset number, and asks the operative
 * whether the unit was accessible, cleaned and disinfected, with a specify box for each "No".
 * Control runs from the id-taking constructor to the Load handler, which fills the header and
 * keeps the asset id. The selection handlers then keep each specify box in step with its yes/no
 * list, and Update validates the entries before writing them. Update writes each answer to its
 * TaskParameter row and sets the Task status. The form reports the outcome to its caller through
 * DialogResult: OK after a save, Abort after a confirmed Back.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace WeltaTra.TaskForms
{
    /// <summary>
    /// Designer-built layout: the controls run down to about 403 pixels while the client area is
    /// only 268 high, so AutoScroll is what lets the lower fields be reached.
    /// </summary>
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public class DuctedAirConditioningUnitsTrapsCleanandDisinfection : System.Windows.Forms.Form
    {
        //Form overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // The finally block makes sure the base form releases its own resources even if
            // disposing the component list throws.
            try
            {
                // InitializeComponent never assigns components, so this branch only runs if
                // something else has filled the container.
                if (disposing && components is object)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        // Required by the Windows Form Designer

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Tab order follows the form top to bottom: reference 0, asset number 1, then the
        /// accessible, cleaned and disinfected pairs 2 to 7, notes 8, remove 9, edit 10, scan 11,
        /// alternate code 12.
        /// </summary>
        internal System.Windows.Forms.Label TaskReferenceLabel;
        internal System.Windows.Forms.TextBox TaskReference;
        internal System.Windows.Forms.TextBox AssetNumber;
        internal System.Windows.Forms.Label AssetNumberLabel;
        internal System.Windows.Forms.Label TankAccessibleLabel;
        internal System.Windows.Forms.ComboBox Accessible;
        internal System.Windows.Forms.TextBox AccessibleSpecify;

        internal System.Windows.Forms.Label AssetLocation;
        private System.Windows.Forms.MainMenu MainMenuForm;
        private System.Windows.Forms.MenuItem MenuItemBack;
        private System.Windows.Forms.MenuItem MenuItemUpdate;
        internal System.Windows.Forms.Label LabelTaskType;
        internal System.Windows.Forms.Label LabelTaskAssetType;
        internal System.Windows.Forms.Button ScanButton;
        internal System.Windows.Forms.TextBox AlternateAssetCode;
        internal System.Windows.Forms.Button EditButton;
        internal System.Windows.Forms.Label AlternateAssetNumberLabel;
        internal System.Windows.Forms.CheckBox RemoveAsset;
        /// <summary>
        /// MaxLength 255 stops input at 255 characters before it reaches the notes parameter.
        /// </summary>
        internal System.Windows.Forms.TextBox AddtionalNotes;
        internal System.Windows.Forms.Label LabelAddtionalNotes;
        internal System.Windows.Forms.TextBox DisinfectedSpecify;
        internal System.Windows.Forms.ComboBox Cleaned;
        internal System.Windows.Forms.TextBox CleanedSpecify;
        internal System.Windows.Forms.Label DisinfectedLabel;
        internal System.Windows.Forms.Label CleanedLabel;
        internal System.Windows.Forms.ComboBox Disinfected;
        /// <summary>
        /// Sized 1 by 1 at the origin so it takes no visible space; it is handed to the keypad and
        /// temperature helpers alongside the box being edited.
        /// </summary>
        private System.Windows.Forms.Button FloatingButton;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            ScanButton = new Button();
            AlternateAssetCode = new TextBox();
            EditButton = new Button();
            AlternateAssetNumberLabel = new Label();
            RemoveAsset = new CheckBox();
            AddtionalNotes = new TextBox();
            LabelAddtionalNotes = new Label();
            DisinfectedSpecify = new TextBox();
            CleanedSpecify = new TextBox();
            DisinfectedLabel = new Label();
            CleanedLabel = new Label();
            MainMenuForm = new MainMenu();
            MenuItemBack = new MenuItem();
            MenuItemUpdate = new MenuItem();
            AccessibleSpecify = new TextBox();
            Accessible = new ComboBox();
            TankAccessibleLabel = new Label();
            AssetNumber = new TextBox();
            AssetNumberLabel = new Label();
            TaskReference = new TextBox();
            TaskReferenceLabel = new Label();
            AssetLocation = new Label();
            LabelTaskType = new Label();
            LabelTaskAssetType = new Label();
            Cleaned = new ComboBox();
            Disinfected = new ComboBox();
            FloatingButton = new Button();
            SuspendLayout();
            // 
            // ScanButton
            // 
            ScanButton.Location = new System.Drawing.Point(142, 382);
            ScanButton.Name = "ScanButton";
            ScanButton.Size = new System.Drawing.Size(82, 21);
            ScanButton.TabIndex = 11;
            ScanButton.Text = "Scan";
            ScanButton.Visible = false;
            // 
            // AlternateAssetCode
            // 
            AlternateAssetCode.Location = new System.Drawing.Point(0, 382);
            AlternateAssetCode.Name = "AlternateAssetCode";
            AlternateAssetCode.ReadOnly = true;
            AlternateAssetCode.Size = new System.Drawing.Size(224, 21);
            AlternateAssetCode.TabIndex = 12;
            // 
            // EditButton
            // 
            EditButton.Location = new System.Drawing.Point(142, 366);
            EditButton.Name = "EditButton";
            EditButton.Size = new System.Drawing.Size(82, 15);
            EditButton.TabIndex = 10;
            EditButton.Text = "Edit";
            EditButton.Click += new System.EventHandler(EditButton_Click);
            // 
            // AlternateAssetNumberLabel
            // 
            AlternateAssetNumberLabel.Font = new Font("Tahoma", 9.0f, System.Drawing.FontStyle.Bold);
            AlternateAssetNumberLabel.Location = new System.Drawing.Point(0, 367);
            AlternateAssetNumberLabel.Name = "AlternateAssetNumberLabel";
            AlternateAssetNumberLabel.Size = new System.Drawing.Size(148, 12);
            AlternateAssetNumberLabel.Text = "Alternative Asset No";
            // 
            // RemoveAsset
            // 
            RemoveAsset.BackColor = System.Drawing.Color.Red;
            RemoveAsset.Font = new Font("Tahoma", 9.0f, System.Drawing.FontStyle.Bold);
            RemoveAsset.Location = new System.Drawing.Point(0, 339);
            RemoveAsset.Name = "RemoveAsset";
            RemoveAsset.Size = new System.Drawing.Size(224, 20);
            RemoveAsset.TabIndex = 9;
            RemoveAsset.Text = "Remove Asset";
            // 
            // AddtionalNotes
            // 
            AddtionalNotes.Location = new System.Drawing.Point(0, 272);
            AddtionalNotes.MaxLength = 255;
            AddtionalNotes.Multiline = true;
            AddtionalNotes.Name = "AddtionalNotes";
            AddtionalNotes.ScrollBars = ScrollBars.Vertical;
            AddtionalNotes.Size = new System.Drawing.Size(225, 62);
            AddtionalNotes.TabIndex = 8;
            // 
            // LabelAddtionalNotes
            // 
            LabelAddtionalNotes.Font = new Font("Tahoma", 9.0f, System.Drawing.FontStyle.Bold);
            LabelAddtionalNotes.Location = new System.Drawing.Point(0, 259);
            LabelAddtionalNotes.Name = "LabelAddtionalNotes";
            LabelAddtionalNotes.Size = new System.Drawing.Size(225, 19);
            LabelAddtionalNotes.Text = "Additional Notes";
            // 
            // DisinfectedSpecify
            // 
            DisinfectedSpecify.AcceptsTab = true;
            DisinfectedSpecify.Enabled = false;
            DisinfectedSpecify.Location = new System.Drawing.Point(65, 234);
            DisinfectedSpecify.Name = "DisinfectedSpecify";
            DisinfectedSpecify.Size = new System.Drawing.Size(159, 21);
            DisinfectedSpecify.TabIndex = 7;
            DisinfectedSpecify.Text = "Not applicable";
            // 
            // CleanedSpecify
            // 
            CleanedSpecify.Enabled = false;
            CleanedSpecify.Location = new System.Drawing.Point(65, 197);
            CleanedSpecify.Name = "CleanedSpecify";
            CleanedSpecify.Size = new System.Drawing.Size(159, 21);
            CleanedSpecify.TabIndex = 5;
            CleanedSpecify.Text = "Not applicable";
            // 
            // DisinfectedLabel
            // 
            DisinfectedLabel.Font = new Font("Tahoma", 9.0f, System.Drawing.FontStyle.Bold);
            DisinfectedLabel.Location = new System.Drawing.Point(-1, 221);
            DisinfectedLabel.Name = "DisinfectedLabel";
            DisinfectedLabel.Size = new System.Drawing.Size(218, 19);
            DisinfectedLabel.Text = "Disinfected? If No Specify";
            // 
            // CleanedLabel
            // 
            CleanedLabel.Font = new Font("Tahoma", 9.0f, System.Drawing.FontStyle.Bold);
            CleanedLabel.Location = new System.Drawing.Point(0, 184);
            CleanedLabel.Name = "CleanedLabel";
            CleanedLabel.Size = new System.Drawing.Size(217, 19);
            CleanedLabel.Text = "Cleaned? If No specify";
            // 
            // MainMenuForm
            // 
            MainMenuForm.MenuItems.Add(MenuItemBack);
            MainMenuForm.MenuItems.Add(MenuItemUpdate);
            // 
            // MenuItemBack
            // 
            MenuItemBack.Text = "Back";
            MenuItemBack.Click += new System.EventHandler(MenuItemBack_Click);
            // 
            // MenuItemUpdate
            // 
            MenuItemUpdate.Text = "Update";
            MenuItemUpdate.Click += new System.EventHandler(MenuItemUpdate_Click);
            // 
            // AccessibleSpecify
            // 
            AccessibleSpecify.Enabled = false;
            AccessibleSpecify.Location = new System.Drawing.Point(65, 159);
            AccessibleSpecify.Multiline = true;
            AccessibleSpecify.Name = "AccessibleSpecify";
            AccessibleSpecify.Size = new System.Drawing.Size(159, 22);
            AccessibleSpecify.TabIndex = 3;
            AccessibleSpecify.Text = "Not applicable";
            // 
            // Accessible
            // 
            Accessible.Items.Add((object)"Yes");
            Accessible.Items.Add((object)"No");
            Accessible.Location = new System.Drawing.Point(0, 159);
            Accessible.Name = "Accessible";
            Accessible.Size = new System.Drawing.Size(59, 22);
            Accessible.TabIndex = 2;
            Accessible.SelectedIndexChanged += new System.EventHandler(Accessible_SelectedIndexChanged);
            // 
            // TankAccessibleLabel
            // 
            TankAccessibleLabel.Font = new Font("Tahoma", 9.0f, System.Drawing.FontStyle.Bold);
            TankAccessibleLabel.Location = new System.Drawing.Point(0, 146);
            TankAccessibleLabel.Name = "TankAccessibleLabel";
            TankAccessibleLabel.Size = new System.Drawing.Size(217, 19);
            TankAccessibleLabel.Text = "Is Unit Accessible?  If No specify ";
            // 
            // AssetNumber
            // 
            AssetNumber.Location = new System.Drawing.Point(100, 121);
            AssetNumber.Multiline = true;
            AssetNumber.Name = "AssetNumber";
            AssetNumber.ReadOnly = true;
            AssetNumber.Size = new System.Drawing.Size(124, 22);
            AssetNumber.TabIndex = 1;
            AssetNumber.Text = "(000123) WHB1234";
            // 
            // AssetNumberLabel
            // 
            AssetNumberLabel.Font = new Font("Tahoma", 9.0f, System.Drawing.FontStyle.Bold);
            AssetNumberLabel.Location = new System.Drawing.Point(0, 121);
            AssetNumberLabel.Name = "AssetNumberLabel";
            AssetNumberLabel.Size = new System.Drawing.Size(113, 20);
            AssetNumberLabel.Text = "Asset Number:";
            // 
            // TaskReference
            // 
            TaskReference.Location = new System.Drawing.Point(100, 93);
            TaskReference.Multiline = true;
            TaskReference.Name = "TaskReference";
            TaskReference.ReadOnly = true;
            TaskReference.Size = new System.Drawing.Size(124, 22);
            TaskReference.TabIndex = 0;
            TaskReference.Text = "LEG12345";
            // 
            // TaskReferenceLabel
            // 
            TaskReferenceLabel.Font = new Font("Tahoma", 9.0f, System.Drawing.FontStyle.Bold);
            TaskReferenceLabel.Location = new System.Drawing.Point(0, 93);
            TaskReferenceLabel.Name = "TaskReferenceLabel";
            TaskReferenceLabel.Size = new System.Drawing.Size(105, 20);
            TaskReferenceLabel.Text = "Task Reference:";
            // 
            // AssetLocation
            // 
            AssetLocation.BackColor = System.Drawing.SystemColors.ScrollBar;
            AssetLocation.Font = new Font("Tahoma", 9.0f, System.Drawing.FontStyle.Bold);
            AssetLocation.ForeColor = System.Drawing.SystemColors.ActiveBorder;
            AssetLocation.Location = new System.Drawing.Point(0, 44);
            AssetLocation.Name = "AssetLocation";
            AssetLocation.Size = new System.Drawing.Size(227, 46);
            AssetLocation.Text = "Sample Wing, Ward 1, Ground Floor, Consulting Room 1, G4/053, Ensuite";
            AssetLocation.TextAlign = ContentAlignment.TopCenter;
            // 
            // LabelTaskType
            // 
            LabelTaskType.BackColor = System.Drawing.SystemColors.InactiveCaption;
            LabelTaskType.Font = new Font("Tahoma", 9.0f, System.Drawing.FontStyle.Bold);
            LabelTaskType.Location = new System.Drawing.Point(0, 22);
            LabelTaskType.Name = "LabelTaskType";
            LabelTaskType.Size = new System.Drawing.Size(227, 22);
            LabelTaskType.Text = "Trap Clean and Disinfection";
            LabelTaskType.TextAlign = ContentAlignment.TopCenter;
            // 
            // LabelTaskAssetType
            // 
            LabelTaskAssetType.BackColor = System.Drawing.SystemColors.ActiveBorder;
            LabelTaskAssetType.Font = new Font("Tahoma", 9.0f, System.Drawing.FontStyle.Bold);
            LabelTaskAssetType.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            LabelTaskAssetType.Location = new System.Drawing.Point(0, 0);
            LabelTaskAssetType.Name = "LabelTaskAssetType";
            LabelTaskAssetType.Size = new System.Drawing.Size(227, 22);
            LabelTaskAssetType.Text = "Air Handling Unit";
            LabelTaskAssetType.TextAlign = ContentAlignment.TopCenter;
            // 
            // Cleaned
            // 
            Cleaned.Items.Add((object)"Yes");
            Cleaned.Items.Add((object)"No");
            Cleaned.Location = new System.Drawing.Point(0, 197);
            Cleaned.Name = "Cleaned";
            Cleaned.Size = new System.Drawing.Size(59, 22);
            Cleaned.TabIndex = 4;
            Cleaned.SelectedIndexChanged += new System.EventHandler(Cleaned_SelectedIndexChanged);
            // 
            // Disinfected
            // 
            Disinfected.Items.Add((object)"Yes");
            Disinfected.Items.Add((object)"No");
            Disinfected.Location = new System.Drawing.Point(0, 234);
            Disinfected.Name = "Disinfected";
            Disinfected.Size = new System.Drawing.Size(59, 22);
            Disinfected.TabIndex = 6;
            Disinfected.SelectedIndexChanged += new System.EventHandler(Disinfected_SelectedIndexChanged);
            // 
            // FloatingButton
            // 
            FloatingButton.Location = new System.Drawing.Point(0, 0);
            FloatingButton.Name = "FloatingButton";
            FloatingButton.Size = new System.Drawing.Size(1, 1);
            FloatingButton.TabIndex = 24;
            // 
            // DuctedAirConditioningUnitsTrapsCleanDisinfection
            // 
            AutoScaleDimensions = new SizeF(96.0f, 96.0f);
            AutoScaleMode = AutoScaleMode.Dpi;
            AutoScroll = true;
            BackColor = System.Drawing.SystemColors.InactiveBorder;
            ClientSize = new System.Drawing.Size(240, 268);
            ControlBox = false;
            Controls.Add(FloatingButton);
            Controls.Add(ScanButton);
            Controls.Add(AlternateAssetCode);
            Controls.Add(EditButton);
            Controls.Add(AlternateAssetNumberLabel);
            Controls.Add(RemoveAsset);
            Controls.Add(AddtionalNotes);
            Controls.Add(LabelAddtionalNotes);
            Controls.Add(DisinfectedSpecify);
            Controls.Add(Disinfected);
            Controls.Add(DisinfectedLabel);
            Controls.Add(CleanedSpecify);
            Controls.Add(Cleaned);
            Controls.Add(CleanedLabel);
            Controls.Add(AccessibleSpecify);
            Controls.Add(Accessible);
            Controls.Add(TankAccessibleLabel);
            Controls.Add(AssetNumber);
            Controls.Add(AssetNumberLabel);
            Controls.Add(TaskReference);
            Controls.Add(TaskReferenceLabel);
            Controls.Add(AssetLocation);
            Controls.Add(LabelTaskType);
            Controls.Add(LabelTaskAssetType);
            Menu = MainMenuForm;
            Name = "DuctedAirConditioningUnitsTrapsCleanDisinfection";
            Text = "Calrivio";
            Load += new System.EventHandler(DuctedAirConditioningUnitsTrapsCleanDisinfection_Load);
            ResumeLayout(false);
        }

        /// <summary>
        /// One panel instance is shared by both temperature handlers, so every reading on this form
        /// goes through the same dialog object.
        /// </summary>
        private TemperaturePanel _DialogPanel = new TemperaturePanel();
        /// <summary>
        /// True only when a probe address above zero is set and the session reports the probe as
        /// connected.
        /// </summary>
        private bool _ProbeStatus;
        /// <summary>
        /// Stays Guid.Empty when the parameterless constructor is used, and the Load query then
        /// looks for a task with that id.
        /// </summary>
        private Guid _TaskId;
        /// <summary>
        /// Set only when the Load query finds a row; Update passes it to SetAlternateAssetCode.
        /// </summary>
        private Guid _AssetId;

        public DuctedAirConditioningUnitsTrapsCleanandDisinfection()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to the parameterless constructor so the controls exist before the task id is
        /// stored.
        /// </summary>
        public DuctedAirConditioningUnitsTrapsCleanandDisinfection(Guid TaskId) : this()
        {
            _TaskId = TaskId;
        }

        private void DuctedAirConditioningUnitsTrapsCleanDisinfection_Load(object sender, EventArgs e)
        {
            _ProbeStatus = Session.ProbeAddress > 0L && Session.ProbeConnected;

            // Get the task data
            var db = new LocalDatabase();
            if (db.ConnectToDatabase())
            {
                var sb = new System.Text.StringBuilder();
                // The inner join drops a task whose asset row is missing, so such a task lands in
                // the "Asset not Found" branch just like an unknown task id.
                sb.Append("SELECT [Task].[LocationName], [Task].[AssetType], [Task].[TaskRef], [Task].[AssetId], [Asset].[HotType], [Asset].[ColdType], [Task].[AssetNumber], [Task].[RowId] FROM [Task] INNER JOIN [Asset] ON [Task].[AssetId] = [Asset].[RowId] ");
                sb.Append("WHERE [Task].[RowId] = '" + _TaskId.ToString() + "' ");
                var TaskDataInstruction = db.GetTableData("TaskData", sb.ToString());
                if (TaskDataInstruction.Rows.Count > 0)
                {
                    AssetLocation.Text = TaskDataInstruction.Rows[0]["LocationName"].ToString();
                    TaskReference.Text = TaskDataInstruction.Rows[0]["TaskRef"].ToString();
                    AssetNumber.Text = TaskDataInstruction.Rows[0]["AssetNumber"].ToString();
                    // The cast expects the AssetId column to hold a Guid value.
                    _AssetId = (Guid)TaskDataInstruction.Rows[0]["AssetId"];
                }
                else
                {
                    // The fields are cleared so no designer text is shown for a task that could
                    // not be read.
                    AssetLocation.Text = "Asset not Found";
                    TaskReference.Text = string.Empty;
                    AssetNumber.Text = string.Empty;
                }

                // Get any list values
                Utility.GetReferenceList(Accessible, "YN", string.Empty);
                // The three lists are reloaded from the "YN" reference list only when the database
                // connects; otherwise they keep the Yes and No items added in InitializeComponent.
                Utility.GetReferenceList(Cleaned, "YN", string.Empty);
                Utility.GetReferenceList(Disinfected, "YN", string.Empty);
            }
        }

        private void MenuItemBack_Click(object sender, EventArgs e)
        {
            // Abort closes a modal form, and it is set only when the operative confirms leaving,
            // so nothing is saved on Back.
            if (Utility.ConfirmClosing() == true)
                DialogResult = DialogResult.Abort;
        }

        private void MenuItemUpdate_Click(object sender, EventArgs e)
        {
            // ValidateEntry paints every missing field blue before returning false, which the
            // message refers to.
            if (ValidateEntry() == false)
            {
                MessageBox.Show("Please complete all fields highlighted in blue", "Incomplete record", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }

            // Update the Task Parameters
            Cursor.Current = Cursors.WaitCursor;
            // Captured once so every parameter row and the task row carry the same LastUpdatedOn
            // and CompletedDate.
            var UpdatedDate = DateTime.Now;
            var db = new LocalDatabase();
            if (!db.ConnectToDatabase())
            {
                MessageBox.Show("Task not saved to the local database - unable to connect to database", "Task Not Saved", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }

            // Create task parameters if they do not already exist
            if (!Utility.CreateTaskParameters(_TaskId))
            {
                // The parameter rows must exist before the UPDATE statements below, since an
                // UPDATE that matches no row changes nothing.
                MessageBox.Show("Task not saved to the local database - unable to create parameters", "Task Not Saved", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }

            // Update the alternate asset code field
            if (AlternateAssetCode.Enabled == true && AlternateAssetCode.Text != string.Empty)
            {
                // The text only becomes editable after Edit is pressed, and an empty code is never
                // written, so an existing code is kept unless a new one is typed.
                db.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + UpdatedDate.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(AlternateAssetCode.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='AlternateAssetCode'");
                // Also stores the code against the asset itself, using the asset id read in Load.
                Utility.SetAlternateAssetCode(_AssetId, AlternateAssetCode.Text);
            }

            // Update any amended parameters
            db.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + UpdatedDate.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(Accessible.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='Accessible'");
            // The specify boxes hold "Not applicable" when their answer is not "No", so that text
            // is what gets stored for them.
            db.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + UpdatedDate.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(AccessibleSpecify.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='AccessibleSpecify'");
            db.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + UpdatedDate.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(Cleaned.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='Cleaned'");
            db.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + UpdatedDate.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(CleanedSpecify.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='CleanedSpecify'");
            db.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + UpdatedDate.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(Disinfected.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='Disinfected'");
            db.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + UpdatedDate.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(DisinfectedSpecify.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='DisinfectedSpecify'");
            db.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + UpdatedDate.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(AddtionalNotes.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='AddtionalNotes'");
            // The checkbox is stored as the text "Yes" or "No", in the same form as the list
            // answers.
            db.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + UpdatedDate.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Conversions.ToString(RemoveAsset.Checked ? "Yes" : "No") + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='RemoveAsset'");

            // Update the task record
            var TaskStatus = Accessible.Text == "No" ? "Outstanding" : "Complete";

            // Only an Accessible answer of "No" leaves the task Outstanding; "Yes", or an empty
            // answer when Remove Asset skipped validation, marks it Complete, and CompletedDate is
            // set in both cases.
            db.ExecuteSQLQuery("UPDATE [Task] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + UpdatedDate.ToString("dd-MMM-yyyy HH:mm:ss") + "',CompletedDate = '" + UpdatedDate.ToString("dd-MMM-yyyy HH:mm:ss") + "',[Status]='" + TaskStatus + "', OperativeId = '" + Session.OperativeId.ToString() + "' WHERE RowId ='" + _TaskId + "'");
            MessageBox.Show("Task saved to the local database", "Task Saved", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            // OK tells the caller the task was saved, after the confirmation message is closed.
            DialogResult = DialogResult.OK;
        }

        private void NumberBox_GotFocus(object sender, EventArgs e)
        {
            var utility = new Utility();
            // A box without a profile gets a fresh TemperatureProfile in its Tag before the keypad
            // uses it.
            if (((TextBox)sender).Tag is null || ((TextBox)sender).Tag.ToString() == string.Empty)
                ((TextBox)sender).Tag = new TemperatureProfile();
            var KeyPadResult = utility.TypeOnKeyPad((TextBox)sender, FloatingButton);
            if (KeyPadResult != string.Empty)
            {
                bool IsFeed = false;
                var sTextBox = ((TextBox)sender).Name;
                var sType = string.Empty;
                // InStr is 1-based and returns 0 when the text is absent, so "> 0" means the name
                // contains the word.
                if (Strings.InStr(sTextBox, "Feed") > 0)
                    IsFeed = true;
                if (Strings.InStr(sTextBox, "Flow") > 0 || Strings.InStr(sTextBox, "Return") > 0 || Strings.InStr(sTextBox, "Contact") > 0)
                    sType = "Hot";
                else if (Strings.InStr(sTextBox, "Inlet") > 0)
                    sType = "Cold";
                // The Hot and Cold checks run after the Flow, Return, Contact and Inlet checks and
                // override them, so a box named "ColdFlowFeed" ends as Cold with IsFeed true.
                if (Strings.InStr(sTextBox, "Hot") > 0)
                    sType = "Hot";
                if (Strings.InStr(sTextBox, "Cold") > 0)
                    sType = "Cold";
                // Runs only when the keypad returned text, so dismissing it without a value leaves
                // the box untouched.
                utility.ProcessTemperatureResult((TextBox)sender, _DialogPanel, FloatingButton, sType, IsFeed, false, 1);
            }
        }

        private void TemperatureProbe_Click(object sender, EventArgs e)
        {
            var utility = new Utility();
            // The probe button is mapped to the temperature box it belongs to, and the same name
            // rules then decide the type.
            var textBox = utility.GetRelatedTempertureTextBox(sender, this);
            if (textBox.Tag is null || textBox.Tag.ToString() == string.Empty)
                textBox.Tag = new TemperatureProfile();
            // An empty result means no reading was taken, and the box is left as it was.
            var ProbeResult = utility.GetTemperatureFromProbe(textBox);
            if (ProbeResult != string.Empty)
            {
                bool IsFeed = false;
                var sTextBox = textBox.Name;
                var sType = string.Empty;
                if (Strings.InStr(sTextBox, "Feed") > 0)
                    IsFeed = true;
                if (Strings.InStr(sTextBox, "Flow") > 0 || Strings.InStr(sTextBox, "Return") > 0 || Strings.InStr(sTextBox, "Contact") > 0)
                    sType = "Hot";
                else if (Strings.InStr(sTextBox, "Inlet") > 0)
                    sType = "Cold";
                if (Strings.InStr(sTextBox, "Hot") > 0)
                    sType = "Hot";
                if (Strings.InStr(sTextBox, "Cold") > 0)
                    sType = "Cold";
                utility.ProcessTemperatureResult(textBox, _DialogPanel, FloatingButton, sType, IsFeed, false, 1);
            }
        }

        private void EditButton_Click(object sender, EventArgs e)
        {
            // Unlocks the read-only alternate code box so Update can pick up the new text.
            AlternateAssetCode.ReadOnly = false;
            AlternateAssetCode.Focus();
        }

        private void Accessible_SelectedIndexChanged(object sender, EventArgs e)
        {
            // "No" is the only answer that asks for a reason here; any other selection, including
            // a blank one, takes the else branch.
            if (Accessible.Text == "No")
            {
                AccessibleSpecify.Enabled = true;
                AccessibleSpecify.Text = string.Empty;
                Cleaned.Enabled = false;
                // Each specify box is disabled and set to "Not applicable" after its list is
                // changed, so its final state holds whatever the list's own change handler does in
                // between.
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
                // When accessible, the cleaned and disinfected lists are unlocked and their
                // specify boxes are reset until a "No" is chosen there.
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

        private void Cleaned_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Choosing "No" empties the specify box, so ValidateEntry flags it until a reason is
            // typed; any other answer refills it with "Not applicable".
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

        private void Disinfected_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same rule as the Cleaned list: "No" clears and enables the reason box, any other
            // answer restores "Not applicable".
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

        private bool ValidateEntry()
        {
            bool Response = true;
            bool FurtherValidation = false;

            // A checked Remove Asset skips every check, so the record saves whatever the fields
            // hold.
            if (RemoveAsset.Checked == false)
            {
                if (string.IsNullOrEmpty(Accessible.Text))
                {
                    Accessible.BackColor = Color.Blue;
                    Response = false;
                }
                else if (Accessible.Text == "Yes")
                {
                    FurtherValidation = true;
                }

                // The accessible reason is checked whatever the answer is, but it only becomes
                // empty after "No" is chosen.
                if (string.IsNullOrEmpty(AccessibleSpecify.Text))
                {
                    AccessibleSpecify.BackColor = Color.Blue;
                    Response = false;
                }

                // The cleaned and disinfected pairs are required only after an explicit "Yes" for
                // access; a "No" leaves them at "Not applicable" and unchecked.
                if (FurtherValidation)
                {
                    if (string.IsNullOrEmpty(Cleaned.Text))
                    {
                        Cleaned.BackColor = Color.Blue;
                        Response = false;
                    }

                    if (string.IsNullOrEmpty(CleanedSpecify.Text))
                    {
                        CleanedSpecify.BackColor = Color.Blue;
                        Response = false;
                    }

                    if (string.IsNullOrEmpty(Disinfected.Text))
                    {
                        Disinfected.BackColor = Color.Blue;
                        Response = false;
                    }

                    if (string.IsNullOrEmpty(DisinfectedSpecify.Text))
                    {
                        DisinfectedSpecify.BackColor = Color.Blue;
                        Response = false;
                    }
                }
            }
            // True means nothing was flagged; one missing field is enough to return false, but all
            // fields are still checked and coloured.
            return Response;
        }
    }
}
