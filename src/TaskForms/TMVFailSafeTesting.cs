/*
 * Shows one task's details for a fail-safe test, collects the operative's answers, and writes them
 * to a local database. On load the form looks up the task and its asset by the id given to the
 * constructor, fills the read-only header fields, and fills the three answer lists. Choosing an
 * accessibility answer turns the dependent fields on or off. The Update menu validates first, then
 * updates a TaskParameter row for each answer and finally the task's status, and closes with OK,
 * while Back closes with Abort after the user confirms. Both temperature handlers work out a hot
 * or cold type from the text box's name before passing the reading to shared processing.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using System.Data;
using System.Text;
using Microsoft.VisualBasic;
using WeltaTra;

namespace WeltaTra.TaskForms
{
	public class TMVFailSafeTesting : System.Windows.Forms.Form
	{
        /// <summary>
        /// Set on load, and true only when the session's probe address is above zero and the probe
        /// reports it is connected.
        /// </summary>
        private bool _ProbeStatus;
        /// <summary>
        /// Identifies the task row and is used to filter every query and update. It stays
        /// Guid.Empty unless the task-id constructor was used.
        /// </summary>
        private System.Guid _TaskId;
        /// <summary>
        /// Filled on load from the task's AssetId column and passed on when an alternate asset code
        /// is saved. It stays Guid.Empty if the task row is not found.
        /// </summary>
        private System.Guid _AssetId;
        /// <summary>
        /// A single panel instance that both temperature handlers share and pass to the result
        /// processing on every call.
        /// </summary>
        private TemperaturePanel _DialogPanel = new TemperaturePanel();

        #region " Windows Form Designer generated code "

        //Constructors
       public TMVFailSafeTesting()
		{
			//This call is required by the Windows Form Designer.
			InitializeComponent();
		}

        /// <summary>
        /// Chains to the parameterless constructor so the controls exist before the id is stored.
        /// The id is only read in the Load handler, so it must be set before the form is shown.
        /// </summary>
        public TMVFailSafeTesting(System.Guid TaskId):this()
        {
            _TaskId = TaskId;
        }

		//Form overrides dispose to clean up the component list.
        private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing)
		{
            if (disposing && (components != null))
            {
                components.Dispose();
            }
			base.Dispose(disposing);
		}

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.
		//Do not modify it using the code editor.
        private System.Windows.Forms.MainMenu MainMenuForm;
        private System.Windows.Forms.MenuItem MenuItemBack;
        private System.Windows.Forms.MenuItem MenuItemUpdate;
        internal System.Windows.Forms.Button ScanButton;
        internal System.Windows.Forms.ComboBox Serviced;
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
        internal System.Windows.Forms.TextBox AlternateAssetCode;
        internal System.Windows.Forms.Button EditButton;
        internal System.Windows.Forms.Label AlternateAssetNumberLabel;
        internal System.Windows.Forms.CheckBox RemoveAsset;
        internal System.Windows.Forms.TextBox AddtionalNotes;
        internal System.Windows.Forms.Label LabelAddtionalNotes;
        internal System.Windows.Forms.ComboBox FailsafeTesting;
        internal System.Windows.Forms.Label ServicedLabel;
        internal System.Windows.Forms.Label FailsafeTestingLabel;
        /// <summary>
        /// A one-pixel button in the corner. It is passed with the text box to the keypad helper
        /// and to the temperature processing helper.
        /// </summary>
        private System.Windows.Forms.Button FloatingButton;
	
		[System.Diagnostics.DebuggerStepThrough()]private void InitializeComponent()
		{
            this.MainMenuForm = new System.Windows.Forms.MainMenu();
            this.MenuItemBack = new System.Windows.Forms.MenuItem();
            this.MenuItemUpdate = new System.Windows.Forms.MenuItem();
            this.ScanButton = new System.Windows.Forms.Button();
            this.Serviced = new System.Windows.Forms.ComboBox();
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
            this.AlternateAssetCode = new System.Windows.Forms.TextBox();
            this.EditButton = new System.Windows.Forms.Button();
            this.AlternateAssetNumberLabel = new System.Windows.Forms.Label();
            this.RemoveAsset = new System.Windows.Forms.CheckBox();
            this.AddtionalNotes = new System.Windows.Forms.TextBox();
            this.LabelAddtionalNotes = new System.Windows.Forms.Label();
            this.FailsafeTesting = new System.Windows.Forms.ComboBox();
            this.ServicedLabel = new System.Windows.Forms.Label();
            this.FailsafeTestingLabel = new System.Windows.Forms.Label();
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
            this.ScanButton.Location = new System.Drawing.Point(142, 385);
            this.ScanButton.Name = "ScanButton";
            this.ScanButton.Size = new System.Drawing.Size(82, 21);
            this.ScanButton.TabIndex = 68;
            this.ScanButton.Text = "Scan";
            this.ScanButton.Visible = false;
            // 
            // Serviced
            // 
            this.Serviced.Items.Add("Yes");
            this.Serviced.Items.Add("No");
            this.Serviced.Location = new System.Drawing.Point(0, 197);
            this.Serviced.Name = "Serviced";
            this.Serviced.Size = new System.Drawing.Size(225, 22);
            this.Serviced.TabIndex = 61;
            // 
            // AccessibleSpecify
            // 
            this.AccessibleSpecify.Enabled = false;
            this.AccessibleSpecify.Location = new System.Drawing.Point(65, 159);
            this.AccessibleSpecify.Multiline = true;
            this.AccessibleSpecify.Name = "AccessibleSpecify";
            this.AccessibleSpecify.Size = new System.Drawing.Size(159, 22);
            this.AccessibleSpecify.TabIndex = 60;
            this.AccessibleSpecify.Text = "Not applicable";
            // 
            // Accessible
            // 
            this.Accessible.Items.Add("Yes");
            this.Accessible.Items.Add("No");
            this.Accessible.Location = new System.Drawing.Point(0, 159);
            this.Accessible.Name = "Accessible";
            this.Accessible.Size = new System.Drawing.Size(59, 22);
            this.Accessible.TabIndex = 59;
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
            this.AssetNumber.TabIndex = 58;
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
            this.TaskReference.TabIndex = 57;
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
            this.LabelTaskType.Text = "Fail Safe Testing";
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
            this.LabelTaskAssetType.Text = "Thermostatic Mixer";
            this.LabelTaskAssetType.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // AlternateAssetCode
            // 
            this.AlternateAssetCode.Location = new System.Drawing.Point(0, 385);
            this.AlternateAssetCode.Name = "AlternateAssetCode";
            this.AlternateAssetCode.ReadOnly = true;
            this.AlternateAssetCode.Size = new System.Drawing.Size(224, 21);
            this.AlternateAssetCode.TabIndex = 69;
            // 
            // EditButton
            // 
            this.EditButton.Location = new System.Drawing.Point(142, 369);
            this.EditButton.Name = "EditButton";
            this.EditButton.Size = new System.Drawing.Size(82, 15);
            this.EditButton.TabIndex = 67;
            this.EditButton.Text = "Edit";
            this.EditButton.Click += new System.EventHandler(this.EditButton_Click);
            // 
            // AlternateAssetNumberLabel
            // 
            this.AlternateAssetNumberLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.AlternateAssetNumberLabel.Location = new System.Drawing.Point(0, 370);
            this.AlternateAssetNumberLabel.Name = "AlternateAssetNumberLabel";
            this.AlternateAssetNumberLabel.Size = new System.Drawing.Size(148, 12);
            this.AlternateAssetNumberLabel.Text = "Alternative Asset No";
            // 
            // RemoveAsset
            // 
            this.RemoveAsset.BackColor = System.Drawing.Color.Red;
            this.RemoveAsset.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.RemoveAsset.Location = new System.Drawing.Point(0, 342);
            this.RemoveAsset.Name = "RemoveAsset";
            this.RemoveAsset.Size = new System.Drawing.Size(224, 20);
            this.RemoveAsset.TabIndex = 66;
            this.RemoveAsset.Text = "Remove Asset";
            // 
            // AddtionalNotes
            // 
            this.AddtionalNotes.Location = new System.Drawing.Point(0, 275);
            this.AddtionalNotes.MaxLength = 255;
            this.AddtionalNotes.Multiline = true;
            this.AddtionalNotes.Name = "AddtionalNotes";
            this.AddtionalNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.AddtionalNotes.Size = new System.Drawing.Size(225, 62);
            this.AddtionalNotes.TabIndex = 65;
            // 
            // LabelAddtionalNotes
            // 
            this.LabelAddtionalNotes.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.LabelAddtionalNotes.Location = new System.Drawing.Point(0, 262);
            this.LabelAddtionalNotes.Name = "LabelAddtionalNotes";
            this.LabelAddtionalNotes.Size = new System.Drawing.Size(225, 19);
            this.LabelAddtionalNotes.Text = "Additional Notes";
            // 
            // FailsafeTesting
            // 
            this.FailsafeTesting.Items.Add("Yes");
            this.FailsafeTesting.Items.Add("No");
            this.FailsafeTesting.Location = new System.Drawing.Point(0, 234);
            this.FailsafeTesting.Name = "FailsafeTesting";
            this.FailsafeTesting.Size = new System.Drawing.Size(225, 22);
            this.FailsafeTesting.TabIndex = 63;
            // 
            // ServicedLabel
            // 
            this.ServicedLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.ServicedLabel.Location = new System.Drawing.Point(0, 184);
            this.ServicedLabel.Name = "ServicedLabel";
            this.ServicedLabel.Size = new System.Drawing.Size(217, 19);
            this.ServicedLabel.Text = "Serviced?";
            // 
            // FailsafeTestingLabel
            // 
            this.FailsafeTestingLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.FailsafeTestingLabel.Location = new System.Drawing.Point(0, 221);
            this.FailsafeTestingLabel.Name = "FailsafeTestingLabel";
            this.FailsafeTestingLabel.Size = new System.Drawing.Size(218, 19);
            this.FailsafeTestingLabel.Text = "Fail Safe tested?";
            // 
            // FloatingButton
            // 
            this.FloatingButton.Location = new System.Drawing.Point(0, 0);
            this.FloatingButton.Name = "FloatingButton";
            this.FloatingButton.Size = new System.Drawing.Size(1, 1);
            this.FloatingButton.TabIndex = 79;
            // 
            // TMVFailSafeTesting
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
            this.Controls.Add(this.FailsafeTesting);
            this.Controls.Add(this.FailsafeTestingLabel);
            this.Controls.Add(this.Serviced);
            this.Controls.Add(this.ServicedLabel);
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
            this.Name = "TMVFailSafeTesting";
            this.Text = "Calrivio";
            this.Load += new System.EventHandler(this.TMVFailSafeTesting_Load);
            this.ResumeLayout(false);

		}
		
		#endregion

        private void TMVFailSafeTesting_Load(object sender, System.EventArgs e)
        {
            // Worked out once per load, so the value does not change if the probe connects after
            // the form has opened.
            this._ProbeStatus = (Session.ProbeAddress > 0 && Session.ProbeConnected);

            //Get the Task/Asset Information
            LocalDatabase databaseConnection = new LocalDatabase();
            // If the connection fails, nothing is filled in. The header keeps its design-time
            // sample text and the lists keep only the Yes and No items added in the designer.
            if (databaseConnection.ConnectToDatabase())
            {
                StringBuilder strSQL = new StringBuilder();

                // Because of the inner join, a task whose AssetId matches no Asset row returns no
                // rows and ends up in the not-found branch.
                strSQL.Append("SELECT [Task].[LocationName], [Task].[AssetType], [Task].[TaskRef], [Task].[AssetId], [Asset].[HotType], [Asset].[ColdType], [Task].[AssetNumber], [Task].[RowId] FROM [Task] INNER JOIN [Asset] ON [Task].[AssetId] = [Asset].[RowId] ");
                strSQL.Append("WHERE [Task].[RowId] = '" + this._TaskId.ToString() + "' ");

                DataTable dtLocation = databaseConnection.GetTableData("TaskData", strSQL.ToString());

                // The filter is on the task's RowId, and only the first row is read.
                if (dtLocation.Rows.Count > 0)
                {
                    this.AssetLocation.Text = dtLocation.Rows[0]["LocationName"].ToString();
                    this.TaskReference.Text = dtLocation.Rows[0]["TaskRef"].ToString();
                    this.AssetNumber.Text = dtLocation.Rows[0]["AssetNumber"].ToString();
                    this._AssetId = (Guid)dtLocation.Rows[0]["AssetId"];
                }
                else
                {
                    // In this branch the asset id is left as it was, so a later alternate-code
                    // save uses Guid.Empty.
                    this.AssetLocation.Text = "Asset not Found";
                    this.TaskReference.Text = String.Empty;
                    this.AssetNumber.Text = String.Empty;
                }
                // The same reference list, chosen by its code and an empty filter, is loaded into
                // all three answer lists. Utility decides which items are added.
                Utility.GetReferenceList(Accessible, "YN", String.Empty);
                Utility.GetReferenceList(Serviced, "YN", String.Empty);
                Utility.GetReferenceList(FailsafeTesting, "YN", String.Empty);   
            }
        }
        private void MenuItemBack_Click(object sender, System.EventArgs e)
        {
            // The dialog result changes only after confirmation. Setting DialogResult closes a
            // modal form, and Abort lets the caller tell a cancelled form from a saved one.
            if (Utility.ConfirmClosing())
            {
                this.DialogResult = DialogResult.Abort;
            }      
        }
        private void MenuItemUpdate_Click(object sender, System.EventArgs e)
        {
            // Validation runs before anything is written. Every failing field has already been
            // coloured blue by ValidateEntry when this message appears.
            if (!ValidateEntry())
            {
                MessageBox.Show("Please complete all fields highlighted in blue", "Incomplete record", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
 
                return;
            }

            Cursor.Current = Cursors.WaitCursor;

            string status = String.Empty;
            
            // One timestamp is taken so that every update in this save has the same LastUpdatedOn
            // and CompletedDate. It is written as day, abbreviated month name, four-digit year and
            // 24-hour time.
            DateTime currentDateTime = DateTime.Now;
    

            LocalDatabase databaseConnection = new LocalDatabase();

            //Save the record
            if (databaseConnection.ConnectToDatabase())
            {
                // The UPDATE statements below only change rows that already match TaskId and
                // ParameterName, so the parameter rows have to be created first. If creating them
                // fails, no answer is written.
                if (Utility.CreateTaskParameters(this._TaskId))
                {

                    // The alternate code is saved only when the box has text. It is written both
                    // as a task parameter and, through Utility, against the asset loaded for this
                    // task.
                    if (this.AlternateAssetCode.Enabled && this.AlternateAssetCode.Text != String.Empty)
                    {
                        databaseConnection.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + currentDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(this.AlternateAssetCode.Text) + "' WHERE TaskId ='" + this._TaskId + "' AND ParameterName ='AlternateAssetCode'");
                        Utility.SetAlternateAssetCode(this._AssetId, this.AlternateAssetCode.Text);
                    }

                    
                    // Each answer is stored as the control's displayed text after
                    // Utility.CleanseInput, so a combo box saves the text it shows, not an index.
                    databaseConnection.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + currentDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(this.Accessible.Text) + "' WHERE TaskId ='" + this._TaskId + "' AND ParameterName ='Accessible'");
                    databaseConnection.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + currentDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(this.AccessibleSpecify.Text) + "' WHERE TaskId ='" + this._TaskId + "' AND ParameterName ='AccessibleSpecify'");
                    databaseConnection.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + currentDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(this.Serviced.Text) + "' WHERE TaskId ='" + this._TaskId + "' AND ParameterName ='Serviced'");
                    databaseConnection.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + currentDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(this.FailsafeTesting.Text) + "' WHERE TaskId ='" + this._TaskId + "' AND ParameterName ='FailsafeTesting'");
                    databaseConnection.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + currentDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(this.AddtionalNotes.Text) + "' WHERE TaskId ='" + this._TaskId + "' AND ParameterName ='AddtionalNotes'");
                    // The check box is stored as the text "Yes" or "No" rather than as a boolean.
                    databaseConnection.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + currentDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + (this.RemoveAsset.Checked ? "Yes" : "No") + "' WHERE TaskId ='" + this._TaskId + "' AND ParameterName ='RemoveAsset'");

                    // An Accessible value of "No" gives Outstanding. Any other value, including
                    // blank when Remove Asset skipped validation, gives Complete. CompletedDate is
                    // stamped in both cases.
                    status = this.Accessible.Text == "No" ? "Outstanding" : "Complete";
                    databaseConnection.ExecuteSQLQuery("UPDATE [Task] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + currentDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',CompletedDate = '" + currentDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',[Status]='" + status + "', OperativeId = '" + Session.OperativeId.ToString() + "' WHERE RowId ='" + this._TaskId + "'");

                    MessageBox.Show("Task saved to the local database", "Task Saved", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);

                   
                    // OK is set only after every update has been issued. The error branches below
                    // leave the form open so the user can try again.
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;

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
        /// Opens the keypad for a numeric text box and processes the typed value only when the
        /// keypad returns a non-empty result.
        /// </summary>
        private void NumberBox_GotFocus(object sender, EventArgs e)
        {
            Utility utilityFunctions = new Utility();

            // Attaches a TemperatureProfile to the box's Tag the first time it is used, so the
            // later processing finds one. A Tag that is already non-empty is kept.
            if(((TextBox)sender).Tag == null || ((TextBox)sender).Tag.ToString() == String.Empty)
            {
                ((TextBox)sender).Tag = new TemperatureProfile();
            }

            string strResult = utilityFunctions.TypeOnKeyPad((TextBox)sender, this.FloatingButton);

            if (strResult != String.Empty)
            {
                bool isFeed = false;
                string strTextControlName = ((TextBox)sender).Name;
                string mixValveType = string.Empty;
              
                // Any name that contains "Feed" sets the feed flag, no matter which temperature
                // type is chosen.
                if (strTextControlName.Contains("Feed")) isFeed = true;
                
                // The first pass picks a type from the name. Flow, Return or Contact gives Hot;
                // otherwise Inlet gives Cold; otherwise the type stays empty.
                if (strTextControlName.Contains("Flow") || strTextControlName.Contains("Return") || strTextControlName.Contains("Contact")) mixValveType = "Hot";
                else if(strTextControlName.Contains("Inlet")) mixValveType = "Cold";

                // Hot or Cold in the name overrides the first pass, and Cold wins when both
                // appear. For example, "HotInletTemp" first gets Cold from Inlet and then Hot.
                if (strTextControlName.Contains("Hot")) mixValveType = "Hot";
                if (strTextControlName.Contains("Cold")) mixValveType = "Cold";

                utilityFunctions.ProcessTemperatureResult((TextBox)sender, this._DialogPanel, this.FloatingButton, mixValveType, isFeed, false, 1);
                   
            }

        }
       
        /// <summary>
        /// Works like the keypad handler, but the value comes from the probe. Utility finds the
        /// text box linked to the clicked control.
        /// </summary>
        private void TemperatureProbe_Click(object sender, EventArgs e)
        {
            Utility utilityFunctions = new Utility();
            TextBox probeTextBox = utilityFunctions.GetRelatedTempertureTextBox(sender, this);

            // Makes sure the linked box has a TemperatureProfile before the probe reading is
            // attached.
            if (probeTextBox.Tag == null || probeTextBox.Tag.ToString() == String.Empty)
            {
                probeTextBox.Tag = new TemperatureProfile();
            }

            // An empty result means no reading was taken, and nothing is processed.
            string strResult = utilityFunctions.GetTemperatureFromProbe(probeTextBox);

            if (strResult != String.Empty)
            {
                bool isFeed = false;
                string strTextControlName = probeTextBox.Name;

                string mixValveType = string.Empty;

                // Uses the same naming rules as the keypad handler, so both ways of entering a
                // temperature give the same type for a given box.
                if (strTextControlName.Contains("Feed")) isFeed = true;

                if (strTextControlName.Contains("Flow") || strTextControlName.Contains("Return") || strTextControlName.Contains("Contact")) mixValveType = "Hot";
                else if (strTextControlName.Contains("Inlet")) mixValveType = "Cold";

                if (strTextControlName.Contains("Hot")) mixValveType = "Hot";
                if (strTextControlName.Contains("Cold")) mixValveType = "Cold";

                utilityFunctions.ProcessTemperatureResult(probeTextBox, this._DialogPanel, this.FloatingButton, mixValveType, isFeed, false, 1);
            }

        }
        /// <summary>
        /// Makes the alternate code box editable and moves focus to it. Nothing shown here makes it
        /// read-only again.
        /// </summary>
        private void EditButton_Click(object sender, EventArgs e)
        {
            this.AlternateAssetCode.ReadOnly = false;
            this.AlternateAssetCode.Focus();
        }
        private void Accessible_SelectedIndexChanged(object sender, EventArgs e)
        {
            // "No" enables the explanation box and clears it so the user has to type a reason, and
            // it disables the two follow-up lists.
            if (this.Accessible.Text == "No")
            {
                this.AccessibleSpecify.Enabled = true;
                this.AccessibleSpecify.Text = String.Empty;
                this.Serviced.Enabled = false;
                this.Serviced.SelectedItem = "Not applicable";
                this.FailsafeTesting.Enabled = false;
                this.FailsafeTesting.SelectedItem = "Not applicable";
            }
            else
            {
                // Any other choice puts back "Not applicable" as the explanation, which keeps that
                // required field filled, and re-enables the follow-up lists.
                this.AccessibleSpecify.Enabled = false;
                this.AccessibleSpecify.Text = "Not applicable";
                this.Serviced.Enabled = true;
                this.Serviced.SelectedItem = String.Empty;
                this.FailsafeTesting.Enabled = true;
                this.FailsafeTesting.SelectedItem = String.Empty;
            }
        }

        #region " Validation "
        /// <summary>
        /// Returns false if any required field is empty and colours each empty control blue. Every
        /// check runs, so all missing fields are marked together. When Remove Asset is ticked,
        /// nothing is checked and the result is true.
        /// </summary>
        private bool ValidateEntry()
        {
            bool blnEntryValid = true;

            bool blnAccIsYes = false;

            if (!this.RemoveAsset.Checked)
            {

                if (String.IsNullOrEmpty(this.Accessible.Text))
                {
                    this.Accessible.BackColor = Color.Blue;
                    blnEntryValid = false;
                }
                else
                {
                    if (this.Accessible.Text == "Yes") blnAccIsYes = true;
                }

                // The explanation is checked whatever the answer. It only passes after "No" is
                // chosen if the user types something, because the selection handler clears it.
                if (String.IsNullOrEmpty(this.AccessibleSpecify.Text))
                {
                    this.AccessibleSpecify.BackColor = Color.Blue;
                    blnEntryValid = false;
                }


                // Serviced and FailsafeTesting are required only when Accessible is "Yes". After
                // "No" they are disabled and not checked.
                if (blnAccIsYes)
                {
                    if (String.IsNullOrEmpty(this.Serviced.Text))
                    {
                        this.Serviced.BackColor = Color.Blue;
                        blnEntryValid = false;
                    }

                    if (String.IsNullOrEmpty(this.FailsafeTesting.Text))
                    {
                        this.FailsafeTesting.BackColor = Color.Blue;
                        blnEntryValid = false;
                    }
                }
            }
            return blnEntryValid;
        }
        #endregion
    }
}
