/*
 * Records the result of one temperature-monitoring task. On load it reads the task and its asset
 * from the local database, fills the header fields, and enables the hot and cold inputs according
 * to the asset's hot and cold types and whether a probe is connected. A temperature comes either
 * from the on-screen keypad, when a box gains focus, or from a probe button. Both paths classify
 * the box by its name and pass the value to Utility.ProcessTemperatureResult. Update validates the
 * entries, writes each answer into its TaskParameter row, then sets the Task row's status and
 * closes the form with OK; Back closes it with Cancel after confirmation.
 */
namespace WeltaTra.TaskForms
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;

    /// <summary>
    /// Modal entry form for a single task; callers read DialogResult to learn whether the task was
    /// saved (OK) or abandoned (Cancel).
    /// </summary>
    public class DistributionServicesTemperatureMonitoring : System.Windows.Forms.Form
    {
        private IContainer components;
        internal Button ScanButton;
        internal TextBox AlternateAssetCode;
        internal Button EditButton;
        internal Label AlternateAssetNumberLabel;
        internal CheckBox RemoveAsset;
        internal TextBox AddtionalNotes;
        internal Label LabelAddtionalNotes;
        internal Button TemperatureColdT;
        internal TextBox TemperatureCold;
        internal Button TemperatureHotT;
        internal TextBox TemperatureHot;
        internal Label TemperatureColdLabel;
        internal Label TemperatureHotLabel;
        private MainMenu MainMenuForm;
        private MenuItem MenuItemBack;
        private MenuItem MenuItemUpdate;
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
        /// One panel instance is shared by the keypad path and the probe path and handed to every
        /// ProcessTemperatureResult call.
        /// </summary>
        private TemperaturePanel _DialogPanel = new TemperaturePanel();
        /// <summary>
        /// Computed once on load and not refreshed; it gates only the "T" probe buttons, never the
        /// text boxes.
        /// </summary>
        private bool _ProbeStatus;
        /// <summary>
        /// Derived from the asset's HotType on load and reapplied whenever Accessible changes away
        /// from "No".
        /// </summary>
        private bool _Hot;
        /// <summary>
        /// True only when HotType is exactly "Blended"; it relabels the hot box and is passed on to
        /// temperature processing.
        /// </summary>
        private bool _Blended;
        private bool _Cold;
        /// <summary>
        /// Set only by the Guid constructor; the parameterless constructor leaves it Guid.Empty,
        /// and the load query then looks up that value.
        /// </summary>
        private Guid _TaskId;
        /// <summary>
        /// Filled from the loaded row and used when an alternate asset code is saved against the
        /// asset.
        /// </summary>
        private Guid _AssetId;

        public DistributionServicesTemperatureMonitoring()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Chains to the parameterless constructor, so every control exists before the task id is
        /// stored.
        /// </summary>
        public DistributionServicesTemperatureMonitoring(Guid TaskId)
            : this()
        {
            this._TaskId = TaskId;
        }

        /// <summary>
        /// Releases the component container only on an explicit dispose, then lets the base form
        /// release the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed layout and wires all event handlers. The header texts set here stay on
        /// screen only if the database cannot be opened on load. FloatingButton is a 1×1 control
        /// that is handed to the keypad and result helpers.
        /// </summary>
        private void InitializeComponent()
        {
            this.ScanButton = new Button();
            this.AlternateAssetCode = new TextBox();
            this.EditButton = new Button();
            this.AlternateAssetNumberLabel = new Label();
            this.RemoveAsset = new CheckBox();
            this.AddtionalNotes = new TextBox();
            this.LabelAddtionalNotes = new Label();
            this.TemperatureColdT = new Button();
            this.TemperatureCold = new TextBox();
            this.TemperatureHotT = new Button();
            this.TemperatureHot = new TextBox();
            this.TemperatureColdLabel = new Label();
            this.TemperatureHotLabel = new Label();
            this.MainMenuForm = new MainMenu();
            this.MenuItemBack = new MenuItem();
            this.MenuItemUpdate = new MenuItem();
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

            this.ScanButton.Location = new Point(142, 344);
            this.ScanButton.Name = "ScanButton";
            this.ScanButton.Size = new Size(82, 21);
            this.ScanButton.TabIndex = 1423;
            this.ScanButton.Text = "Scan";
            this.ScanButton.Visible = false;

            this.AlternateAssetCode.Location = new Point(0, 344);
            this.AlternateAssetCode.Name = "AlternateAssetCode";
            this.AlternateAssetCode.ReadOnly = true;
            this.AlternateAssetCode.Size = new Size(224, 21);
            this.AlternateAssetCode.TabIndex = 1421;

            this.EditButton.Location = new Point(142, 328);
            this.EditButton.Name = "EditButton";
            this.EditButton.Size = new Size(82, 15);
            this.EditButton.TabIndex = 1422;
            this.EditButton.Text = "Edit";
            this.EditButton.Click += new EventHandler(this.EditButton_Click);

            this.AlternateAssetNumberLabel.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            this.AlternateAssetNumberLabel.Location = new Point(0, 329);
            this.AlternateAssetNumberLabel.Name = "AlternateAssetNumberLabel";
            this.AlternateAssetNumberLabel.Size = new Size(148, 12);
            this.AlternateAssetNumberLabel.Text = "Alternative Asset No";

            this.RemoveAsset.BackColor = Color.Red;
            this.RemoveAsset.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            this.RemoveAsset.Location = new Point(0, 301);
            this.RemoveAsset.Name = "RemoveAsset";
            this.RemoveAsset.Size = new Size(224, 20);
            this.RemoveAsset.TabIndex = 1430;
            this.RemoveAsset.Text = "Remove Asset";

            this.AddtionalNotes.Location = new Point(0, 234);
            this.AddtionalNotes.MaxLength = 255;
            this.AddtionalNotes.Multiline = true;
            this.AddtionalNotes.Name = "AddtionalNotes";
            this.AddtionalNotes.ScrollBars = ScrollBars.Vertical;
            this.AddtionalNotes.Size = new Size(225, 62);
            this.AddtionalNotes.TabIndex = 1429;

            this.LabelAddtionalNotes.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            this.LabelAddtionalNotes.Location = new Point(0, 221);
            this.LabelAddtionalNotes.Name = "LabelAddtionalNotes";
            this.LabelAddtionalNotes.Size = new Size(225, 19);
            this.LabelAddtionalNotes.Text = "Additional Notes";

            this.TemperatureColdT.Font = new Font("Tahoma", 9F, FontStyle.Bold | FontStyle.Underline);
            this.TemperatureColdT.Location = new Point(209, 197);
            this.TemperatureColdT.Name = "TemperatureColdT";
            this.TemperatureColdT.Size = new Size(15, 21);
            this.TemperatureColdT.TabIndex = 1428;
            this.TemperatureColdT.Text = "T";
            this.TemperatureColdT.Click += new EventHandler(this.TemperatureProbe_Click);

            this.TemperatureCold.AcceptsTab = true;
            this.TemperatureCold.Location = new Point(115, 197);
            this.TemperatureCold.Name = "TemperatureCold";
            this.TemperatureCold.Size = new Size(95, 21);
            this.TemperatureCold.TabIndex = 1427;
            this.TemperatureCold.GotFocus += new EventHandler(this.NumberBox_GotFocus);

            this.TemperatureHotT.Font = new Font("Tahoma", 9F, FontStyle.Bold | FontStyle.Underline);
            this.TemperatureHotT.Location = new Point(94, 197);
            this.TemperatureHotT.Name = "TemperatureHotT";
            this.TemperatureHotT.Size = new Size(15, 21);
            this.TemperatureHotT.TabIndex = 1426;
            this.TemperatureHotT.Text = "T";
            this.TemperatureHotT.Click += new EventHandler(this.TemperatureProbe_Click);

            this.TemperatureHot.Location = new Point(0, 197);
            this.TemperatureHot.Name = "TemperatureHot";
            this.TemperatureHot.Size = new Size(95, 21);
            this.TemperatureHot.TabIndex = 1425;
            this.TemperatureHot.GotFocus += new EventHandler(this.NumberBox_GotFocus);

            this.TemperatureColdLabel.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            this.TemperatureColdLabel.Location = new Point(115, 184);
            this.TemperatureColdLabel.Name = "TemperatureColdLabel";
            this.TemperatureColdLabel.Size = new Size(106, 19);
            this.TemperatureColdLabel.Text = "Cold Temp";

            this.TemperatureHotLabel.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            this.TemperatureHotLabel.Location = new Point(0, 184);
            this.TemperatureHotLabel.Name = "TemperatureHotLabel";
            this.TemperatureHotLabel.Size = new Size(95, 19);
            this.TemperatureHotLabel.Text = "Hot Temp";

            this.MainMenuForm.MenuItems.Add(this.MenuItemBack);
            this.MainMenuForm.MenuItems.Add(this.MenuItemUpdate);

            this.MenuItemBack.Text = "Back";
            this.MenuItemBack.Click += new EventHandler(this.MenuItemBack_Click);

            this.MenuItemUpdate.Text = "Update";
            this.MenuItemUpdate.Click += new EventHandler(this.MenuItemUpdate_Click);

            this.AccessibleSpecify.Enabled = false;
            this.AccessibleSpecify.Location = new Point(65, 159);
            this.AccessibleSpecify.Multiline = true;
            this.AccessibleSpecify.Name = "AccessibleSpecify";
            this.AccessibleSpecify.Size = new Size(159, 22);
            this.AccessibleSpecify.TabIndex = 1420;
            this.AccessibleSpecify.Text = "N/A";

            this.Accessible.Items.Add("Yes");
            this.Accessible.Items.Add("No");
            this.Accessible.Location = new Point(0, 159);
            this.Accessible.Name = "Accessible";
            this.Accessible.Size = new Size(59, 22);
            this.Accessible.TabIndex = 1419;
            this.Accessible.SelectedIndexChanged += new EventHandler(this.Accessible_SelectedIndexChanged);

            this.TankAccessibleLabel.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            this.TankAccessibleLabel.Location = new Point(0, 146);
            this.TankAccessibleLabel.Name = "TankAccessibleLabel";
            this.TankAccessibleLabel.Size = new Size(217, 19);
            this.TankAccessibleLabel.Text = "Is Unit Accessible?  If No specify ";

            this.AssetNumber.Location = new Point(100, 121);
            this.AssetNumber.Multiline = true;
            this.AssetNumber.Name = "AssetNumber";
            this.AssetNumber.ReadOnly = true;
            this.AssetNumber.Size = new Size(124, 22);
            this.AssetNumber.TabIndex = 1435;
            this.AssetNumber.Text = "(000123) WHB1234";

            this.AssetNumberLabel.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            this.AssetNumberLabel.Location = new Point(0, 121);
            this.AssetNumberLabel.Name = "AssetNumberLabel";
            this.AssetNumberLabel.Size = new Size(113, 20);
            this.AssetNumberLabel.Text = "Asset Number:";

            this.TaskReference.Location = new Point(100, 93);
            this.TaskReference.Multiline = true;
            this.TaskReference.Name = "TaskReference";
            this.TaskReference.ReadOnly = true;
            this.TaskReference.Size = new Size(124, 22);
            this.TaskReference.TabIndex = 1432;
            this.TaskReference.Text = "LEG12345";

            this.TaskReferenceLabel.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            this.TaskReferenceLabel.Location = new Point(0, 93);
            this.TaskReferenceLabel.Name = "TaskReferenceLabel";
            this.TaskReferenceLabel.Size = new Size(105, 20);
            this.TaskReferenceLabel.Text = "Task Reference:";

            this.AssetLocation.BackColor = SystemColors.ScrollBar;
            this.AssetLocation.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            this.AssetLocation.ForeColor = SystemColors.ActiveBorder;
            this.AssetLocation.Location = new Point(0, 44);
            this.AssetLocation.Name = "AssetLocation";
            this.AssetLocation.Size = new Size(227, 46);
            this.AssetLocation.Text = "Sample Suite, Ward 1, Ground Floor, Consulting Room 1, G4/053, Ensuite.";
            this.AssetLocation.TextAlign = ContentAlignment.TopCenter;

            this.LabelTaskType.BackColor = SystemColors.InactiveCaption;
            this.LabelTaskType.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            this.LabelTaskType.Location = new Point(0, 22);
            this.LabelTaskType.Name = "LabelTaskType";
            this.LabelTaskType.Size = new Size(227, 22);
            this.LabelTaskType.Text = "Temperature Monitoring";
            this.LabelTaskType.TextAlign = ContentAlignment.TopCenter;

            this.LabelTaskAssetType.BackColor = SystemColors.ActiveBorder;
            this.LabelTaskAssetType.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            this.LabelTaskAssetType.ForeColor = SystemColors.ActiveCaptionText;
            this.LabelTaskAssetType.Location = new Point(0, 0);
            this.LabelTaskAssetType.Name = "LabelTaskAssetType";
            this.LabelTaskAssetType.Size = new Size(227, 22);
            this.LabelTaskAssetType.Text = "DWS - Wash Hand Basin";
            this.LabelTaskAssetType.TextAlign = ContentAlignment.TopCenter;

            this.FloatingButton.Location = new Point(0, 0);
            this.FloatingButton.Name = "FloatingButton";
            this.FloatingButton.Size = new Size(1, 1);
            this.FloatingButton.TabIndex = 1441;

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
            this.Name = "DistributionServicesTemperatureMonitoring";
            this.Text = "Calrivio";
            this.Load += new EventHandler(this.DistributionServicesTemperatureMonitoring_Load);
            this.ResumeLayout(false);
        }

        private void DistributionServicesTemperatureMonitoring_Load(object sender, EventArgs e)
        {
            // A probe counts as available only when it has a positive address and reports a
            // connection.
            this._ProbeStatus = (Session.ProbeAddress > 0) && Session.ProbeConnected;
            LocalDatabase localDatabase = new LocalDatabase();
            if (localDatabase.ConnectToDatabase())
            {
                StringBuilder stringBuilder = new StringBuilder();
                stringBuilder.Append("SELECT [Task].[LocationName], [Task].[AssetType], [Task].[TaskRef], [Task].[AssetId], ");
                stringBuilder.Append("[Asset].[HotType], [Asset].[ColdType], [Task].[AssetNumber], [Task].[RowId] ");
                stringBuilder.Append("FROM [Task] INNER JOIN [Asset] ON [Task].[AssetId] = [Asset].[RowId] ");
                // Because of the inner join, a task whose AssetId has no Asset row returns nothing
                // and falls to the "Asset not Found" branch.
                stringBuilder.Append("WHERE [Task].[RowId] = '" + this._TaskId.ToString() + "' ");
                DataTable dataTable = localDatabase.GetTableData("TaskData", stringBuilder.ToString());
                // Only the first row is read; the query filters on the task's RowId.
                if (dataTable.Rows.Count > 0)
                {
                    // The raw asset type is translated through Utility.SystemKey with fixed lookup
                    // keys before it is shown.
                    this.LabelTaskAssetType.Text = "Distribution Services - " + Utility.SystemKey(dataTable.Rows[0]["AssetType"].ToString(), "PPMAssetType", "PPMAssetGroup", "DistributionServices");
                    this.AssetLocation.Text = dataTable.Rows[0]["LocationName"].ToString();
                    this.TaskReference.Text = dataTable.Rows[0]["TaskRef"].ToString();
                    this.AssetNumber.Text = dataTable.Rows[0]["AssetNumber"].ToString();
                    // Direct cast, so the AssetId column must hold a Guid value.
                    this._AssetId = (Guid)dataTable.Rows[0]["AssetId"];
                    // Example: HotType "Blended" sets _Hot and _Blended; "None" clears both; any
                    // other value sets _Hot only.
                    this._Hot = dataTable.Rows[0]["HotType"].ToString() != "None";
                    this._Blended = dataTable.Rows[0]["HotType"].ToString() == "Blended";
                    // ColdType "None" leaves the cold input disabled; any other value enables it.
                    this._Cold = dataTable.Rows[0]["ColdType"].ToString() != "None";
                }
                else
                {
                    this.LabelTaskAssetType.Text = "Distribution Services";
                    this.AssetLocation.Text = "Asset not Found";
                    this.TaskReference.Text = string.Empty;
                    this.AssetNumber.Text = string.Empty;
                }

                // The Yes/No choices are loaded from the "YN" reference list.
                Utility.GetReferenceList(this.Accessible, "YN", string.Empty);
            }

            // Runs even if the database could not be opened; the flags then stay false and both
            // temperature inputs stay disabled.
            this.TemperatureHot.Enabled = this._Hot;
            this.TemperatureHotT.Enabled = this._Hot && this._ProbeStatus;
            // The blended check is nested under _Hot, but since "Blended" already makes _Hot true,
            // the label changes exactly when HotType is "Blended".
            if (this._Hot && this._Blended)
            {
                this.TemperatureHotLabel.Text = "Blended Temp.";
            }

            this.TemperatureCold.Enabled = this._Cold;
            this.TemperatureColdT.Enabled = this._Cold && this._ProbeStatus;
        }

        private void MenuItemBack_Click(object sender, EventArgs e)
        {
            // The form closes only if the user confirms leaving.
            if (Utility.ConfirmClosing())
            {
                this.DialogResult = DialogResult.Cancel;
            }
        }

        private void MenuItemUpdate_Click(object sender, EventArgs e)
        {
            // Validation marks missing fields blue before this message, so the user sees which
            // ones to complete.
            if (!this.ValidateEntry())
            {
                MessageBox.Show("Please complete all fields highlighted in blue", "Incomplete record", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }

            Cursor.Current = Cursors.WaitCursor;

            // One timestamp is shared by every UPDATE, so all parameter rows and the task's
            // CompletedDate carry the same time.
            DateTime currentTimestamp = DateTime.Now;
            LocalDatabase localDatabase = new LocalDatabase();
            if (localDatabase.ConnectToDatabase())
            {
                // The statements below only UPDATE rows matched by TaskId and ParameterName, so
                // the parameter rows must be created first; an UPDATE that matches no row changes
                // nothing.
                if (Utility.CreateTaskParameters(this._TaskId))
                {
                    // The alternate code is written only when the field is enabled and non-empty.
                    // It is stored on the task and also pushed to the asset.
                    if (this.AlternateAssetCode.Enabled && this.AlternateAssetCode.Text != string.Empty)
                    {
                        localDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + currentTimestamp.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(this.AlternateAssetCode.Text) + "' WHERE TaskId ='" + this._TaskId + "' AND ParameterName ='AlternateAssetCode'");
                        Utility.SetAlternateAssetCode(this._AssetId, this.AlternateAssetCode.Text);
                    }

                    // User-entered text goes through Utility.CleanseInput before it is placed in
                    // the statement.
                    localDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + currentTimestamp.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(this.Accessible.Text) + "' WHERE TaskId ='" + this._TaskId + "' AND ParameterName ='Accessible'");
                    localDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + currentTimestamp.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(this.AccessibleSpecify.Text) + "' WHERE TaskId ='" + this._TaskId + "' AND ParameterName ='AccessibleSpecify'");

                    // Skipped when the box is disabled (no hot supply, or unit not accessible) or
                    // when the asset is being removed. The value written is the box's Tag, not its
                    // Text.
                    if (this.TemperatureHot.Enabled && !this.RemoveAsset.Checked)
                    {
                        localDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + currentTimestamp.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Convert.ToString(this.TemperatureHot.Tag) + "' WHERE TaskId ='" + this._TaskId + "' AND ParameterName ='TemperatureHot'");
                    }

                    // Same rule as the hot reading, applied to the cold box's Tag.
                    if (this.TemperatureCold.Enabled && !this.RemoveAsset.Checked)
                    {
                        localDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + currentTimestamp.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Convert.ToString(this.TemperatureCold.Tag) + "' WHERE TaskId ='" + this._TaskId + "' AND ParameterName ='TemperatureCold'");
                    }

                    localDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + currentTimestamp.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(this.AddtionalNotes.Text) + "' WHERE TaskId ='" + this._TaskId + "' AND ParameterName ='AddtionalNotes'");
                    // The checkbox is stored as "Yes" or "No" text.
                    localDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + currentTimestamp.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + (this.RemoveAsset.Checked ? "Yes" : "No") + "' WHERE TaskId ='" + this._TaskId + "' AND ParameterName ='RemoveAsset'");
                    
                    // Only "No" gives Outstanding. "Yes", or an empty choice (possible when
                    // RemoveAsset skipped validation), gives Complete.
                    string taskStatus = this.Accessible.Text == "No" ? "Outstanding" : "Complete";
                    // CompletedDate is stamped with the shared timestamp whatever the status, and
                    // the current operative is recorded on the task.
                    localDatabase.ExecuteSQLQuery("UPDATE [Task] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + currentTimestamp.ToString("dd-MMM-yyyy HH:mm:ss") + "',CompletedDate = '" + currentTimestamp.ToString("dd-MMM-yyyy HH:mm:ss") + "',[Status]='" + taskStatus + "', OperativeId = '" + Session.OperativeId.ToString() + "' WHERE RowId ='" + this._TaskId + "'");

                    MessageBox.Show("Task saved to the local database", "Task Saved", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    // Setting DialogResult closes the modal form and reports success to the
                    // caller.
                    this.DialogResult = DialogResult.OK;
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
        /// Keypad entry: seeds an empty Tag with a fresh TemperatureProfile, shows the keypad, and
        /// processes whatever was typed.
        /// </summary>
        private void NumberBox_GotFocus(object sender, EventArgs e)
        {
            Utility utility = new Utility();
            if (((TextBox)sender).Tag == null || ((TextBox)sender).Tag.ToString() == string.Empty)
            {
                ((TextBox)sender).Tag = new TemperatureProfile();
            }

            // An empty string means nothing was entered, so no processing happens.
            string value = utility.TypeOnKeyPad((TextBox)sender, this.FloatingButton);
            if (value != string.Empty)
            {
                bool feedValue = false;
                string componentName = ((TextBox)sender).Name;
                string temperatureProfile = string.Empty;
                // Any box whose name contains "Feed" is flagged as a feed reading.
                if (componentName.Contains("Feed"))
                {
                    feedValue = true;
                }

                // The checks below run in order, and later ones override earlier ones. "Hot" or
                // "Cold" in the name beats Flow/Return/Contact/Inlet. Example: "TemperatureHot"
                // gives "Hot", and a name containing both words ends as "Cold".
                if (componentName.Contains("Flow") || componentName.Contains("Return") || componentName.Contains("Contact"))
                {
                    temperatureProfile = "Hot";
                }
                else if (componentName.Contains("Inlet"))
                {
                    temperatureProfile = "Cold";
                }

                if (componentName.Contains("Hot"))
                {
                    temperatureProfile = "Hot";
                }

                if (componentName.Contains("Cold"))
                {
                    temperatureProfile = "Cold";
                }

                // The form's blended flag travels with every reading.
                utility.ProcessTemperatureResult((TextBox)sender, this._DialogPanel, this.FloatingButton, temperatureProfile, this._Blended, feedValue, 1);
            }
        }

        /// <summary>
        /// Probe entry: the same steps as the keypad path, but the value comes from the probe for
        /// the text box paired with the pressed "T" button. Any change to the name classification
        /// must be made in both handlers.
        /// </summary>
        private void TemperatureProbe_Click(object sender, EventArgs e)
        {
            Utility utility = new Utility();
            // Maps the clicked button to its temperature box on this form.
            TextBox relatedTextBox = utility.GetRelatedTempertureTextBox(sender, this);
            if (relatedTextBox.Tag == null || relatedTextBox.Tag.ToString() == string.Empty)
            {
                relatedTextBox.Tag = new TemperatureProfile();
            }

            // An empty reading means the probe returned nothing, so no processing happens.
            string value = utility.GetTemperatureFromProbe(relatedTextBox);
            if (value != string.Empty)
            {
                bool feedValue = false;
                string componentName = relatedTextBox.Name;
                string temperatureProfile = string.Empty;
                if (componentName.Contains("Feed"))
                {
                    feedValue = true;
                }

                if (componentName.Contains("Flow") || componentName.Contains("Return") || componentName.Contains("Contact"))
                {
                    temperatureProfile = "Hot";
                }
                else if (componentName.Contains("Inlet"))
                {
                    temperatureProfile = "Cold";
                }

                if (componentName.Contains("Hot"))
                {
                    temperatureProfile = "Hot";
                }

                if (componentName.Contains("Cold"))
                {
                    temperatureProfile = "Cold";
                }

                utility.ProcessTemperatureResult(relatedTextBox, this._DialogPanel, this.FloatingButton, temperatureProfile, this._Blended, feedValue, 1);
            }
        }

        private void EditButton_Click(object sender, EventArgs e)
        {
            // Unlocks the alternate code for typing; Update saves it only while the field is
            // enabled and non-empty.
            this.AlternateAssetCode.ReadOnly = false;
            this.AlternateAssetCode.Focus();
        }

        private void Accessible_SelectedIndexChanged(object sender, EventArgs e)
        {
            // "No" clears the reason box so validation requires a typed reason, and it disables
            // every temperature input so no readings are saved.
            if (this.Accessible.Text == "No")
            {
                this.AccessibleSpecify.Enabled = true;
                this.AccessibleSpecify.Text = string.Empty;
                this.TemperatureHot.Enabled = false;
                this.TemperatureHotT.Enabled = false;
                this.TemperatureCold.Enabled = false;
                this.TemperatureColdT.Enabled = false;
            }
            else
            {
                this.AccessibleSpecify.Enabled = false;
                // Any other choice restores the inputs from the asset flags and fills the reason
                // box, which also satisfies validation.
                this.AccessibleSpecify.Text = "Not applicable";
                this.TemperatureHot.Enabled = this._Hot;
                this.TemperatureHotT.Enabled = this._Hot && this._ProbeStatus;
                this.TemperatureCold.Enabled = this._Cold;
                this.TemperatureColdT.Enabled = this._Cold && this._ProbeStatus;
            }
        }

        /// <summary>
        /// Paints each missing required field blue and resets it to the window colour once filled.
        /// A checked RemoveAsset skips every check, so the result is then always true.
        /// </summary>
        private bool ValidateEntry()
        {
            bool validateStatus = true;
            bool assetAccessible = false;
            if (!this.RemoveAsset.Checked)
            {
                if (string.IsNullOrEmpty(this.Accessible.Text))
                {
                    this.Accessible.BackColor = Color.Blue;
                    validateStatus = false;
                }
                else
                {
                    this.Accessible.BackColor = SystemColors.Window;
                    if (this.Accessible.Text == "Yes")
                    {
                        assetAccessible = true;
                    }
                }

                // Required whatever the choice: "No" empties it so a reason must be typed, while
                // "Yes" fills it with "Not applicable".
                if (string.IsNullOrEmpty(this.AccessibleSpecify.Text))
                {
                    this.AccessibleSpecify.BackColor = Color.Blue;
                    validateStatus = false;
                }
                else
                {
                    this.AccessibleSpecify.BackColor = SystemColors.Window;
                }

                // Temperatures are required only when the unit is accessible ("Yes") and the box
                // is enabled. Example: a cold-only asset never needs the disabled hot box.
                if (assetAccessible)
                {
                    if (string.IsNullOrEmpty(this.TemperatureHot.Text) && this.TemperatureHot.Enabled)
                    {
                        this.TemperatureHot.BackColor = Color.Blue;
                        validateStatus = false;
                    }
                    else
                    {
                        this.TemperatureHot.BackColor = SystemColors.Window;
                    }

                    if (string.IsNullOrEmpty(this.TemperatureCold.Text) && this.TemperatureCold.Enabled)
                    {
                        this.TemperatureCold.BackColor = Color.Blue;
                        validateStatus = false;
                    }
                    else
                    {
                        this.TemperatureCold.BackColor = SystemColors.Window;
                    }
                }
            }

            // True only if no field was marked blue during this pass.
            return validateStatus;
        }
    }
}
