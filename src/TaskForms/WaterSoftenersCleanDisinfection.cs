/*
 * Records a clean-and-disinfection check for one water softener task in the local database. Load
 * uses the task id passed to the constructor to read the task's location, reference, asset number
 * and asset id, then fills the three yes/no choices. The selection handlers keep the specify boxes
 * and the dependent choices in step, so a disabled box holds "Not applicable" and only an answer
 * of No calls for a typed reason. Update first runs ValidateEntry, then needs both a database
 * connection and CreateTaskParameters to succeed before it writes each answer as a TaskParameter
 * row and sets the task's status. The temperature handlers pass the shared _DialogPanel and
 * FloatingButton to the Utility calls.
 */
namespace WeltaTra.TaskForms
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;

    /// <summary>
    /// WaterSoftenersCleanDisinfection
    /// </summary>
    public class WaterSoftenersCleanDisinfection : Form
    {
        /// <summary>
        /// FloatingButton
        /// </summary>
        private Button FloatingButton;

        /// <summary>
        /// _DialogPanel
        /// </summary>
        private TemperaturePanel _DialogPanel = new TemperaturePanel();

        /// <summary>
        /// _ProbeStatus
        /// </summary>
        private bool _ProbeStatus;

        /// <summary>
        /// _TaskId
        /// </summary>
        private Guid _TaskId;

        /// <summary>
        /// _AssetId
        /// </summary>
        private Guid _AssetId;

        /// <summary>
        /// components
        /// </summary>
        private IContainer components;

        /// <summary>
        /// ScanButton
        /// </summary>
        internal Button ScanButton;

        /// <summary>
        /// AlternateAssetCode
        /// </summary>
        internal TextBox AlternateAssetCode;

        /// <summary>
        /// EditButton
        /// </summary>
        internal Button EditButton;

        /// <summary>
        /// AlternateAssetNumberLabel
        /// </summary>
        internal Label AlternateAssetNumberLabel;

        /// <summary>
        /// RemoveAsset
        /// </summary>
        internal CheckBox RemoveAsset;

        /// <summary>
        /// AddtionalNotes
        /// </summary>
        internal TextBox AddtionalNotes;

        /// <summary>
        /// LabelAddtionalNotes
        /// </summary>
        internal Label LabelAddtionalNotes;

        /// <summary>
        /// DisinfectedSpecify
        /// </summary>
        internal TextBox DisinfectedSpecify;

        /// <summary>
        /// CleanedSpecify
        /// </summary>
        internal TextBox CleanedSpecify;

        /// <summary>
        /// DisinfectedLabel
        /// </summary>
        internal Label DisinfectedLabel;

        /// <summary>
        /// CleanedLabel
        /// </summary>
        internal Label CleanedLabel;

        /// <summary>
        /// MainMenuForm
        /// </summary>
        private MainMenu MainMenuForm;

        /// <summary>
        /// MenuItemBack
        /// </summary>
        private MenuItem MenuItemBack;

        /// <summary>
        /// MenuItemUpdate
        /// </summary>
        private MenuItem MenuItemUpdate;

        /// <summary>
        /// AccessibleSpecify
        /// </summary>
        internal TextBox AccessibleSpecify;

        /// <summary>
        /// Accessible
        /// </summary>
        internal ComboBox Accessible;

        /// <summary>
        /// TankAccessibleLabel
        /// </summary>
        internal Label TankAccessibleLabel;

        /// <summary>
        /// AssetNumber
        /// </summary>
        internal TextBox AssetNumber;

        /// <summary>
        /// AssetNumberLabel
        /// </summary>
        internal Label AssetNumberLabel;

        /// <summary>
        /// TaskReference
        /// </summary>
        internal TextBox TaskReference;

        /// <summary>
        /// TaskReferenceLabel
        /// </summary>
        internal Label TaskReferenceLabel;

        /// <summary>
        /// AssetLocation
        /// </summary>
        internal Label AssetLocation;

        /// <summary>
        /// LabelTaskType
        /// </summary>
        internal Label LabelTaskType;

        /// <summary>
        /// LabelTaskAssetType
        /// </summary>
        internal Label LabelTaskAssetType;

        /// <summary>
        /// Cleaned
        /// </summary>
        internal ComboBox Cleaned;

        /// <summary>
        /// Disinfected
        /// </summary>
        internal ComboBox Disinfected;

        /// <summary>
        /// Initializes a new instance of the <see cref="WaterSoftenersCleanDisinfection"/> class.
        /// </summary>
        public WaterSoftenersCleanDisinfection()
        {
            // Required for Windows Form Designer support
            this.InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WaterSoftenersCleanDisinfection"/> class.
        /// </summary>
        /// <param name="TaskId">TaskId parameter</param>
        public WaterSoftenersCleanDisinfection(Guid TaskId)
            : this()
        {
            // Store the unique identifier for the task
            this._TaskId = TaskId;
        }

        /// <summary>
        /// WaterSoftenersCleanDisinfection_Load
        /// </summary>
        /// <param name="sender">sender parameter</param>
        /// <param name="e">e parameter</param>
        private void WaterSoftenersCleanDisinfection_Load(object sender, EventArgs e)
        {
            // Update class variables
            this._ProbeStatus = Session.ProbeAddress > 0L && 
                Session.ProbeConnected == true;

            // Use a local database object to connect to the database
            LocalDatabase Database = new LocalDatabase();
            // Everything below, including filling the combo boxes, runs only when the connection
            // succeeds; on failure the form keeps the text set in InitializeComponent and shows no
            // message.
            if(Database.ConnectToDatabase() == true)
            {
                StringBuilder Query = new StringBuilder();
                // The query reads LocationName, TaskRef, AssetNumber and AssetId, which are used
                // below; HotType, ColdType, AssetType and RowId are selected but never read in
                // this form.
                Query.Append("SELECT [Task].[LocationName], [Task].[AssetType], [Task].[TaskRef], [Task].[AssetId], ");
                Query.Append("[Asset].[HotType], [Asset].[ColdType], [Task].[AssetNumber], [Task].[RowId] ");
                Query.Append("FROM [Task] ");
                Query.Append("INNER JOIN [Asset] ");
                // An INNER JOIN returns no row when the task's AssetId has no matching Asset row,
                // so such a task is handled like a missing task.
                Query.Append("ON [Task].[AssetId] = [Asset].[RowId] ");
                Query.Append("WHERE [Task].[RowId] = '" + this._TaskId.ToString() + "' ");
                
                // The result is a DataTable named "TaskData"; because RowId is the key being
                // matched, only the first row is read.
                DataTable Details = Database.GetTableData("TaskData", Query.ToString());
                // An empty table means either an unknown task id or a task without an asset row,
                // and both lead to the "Asset not Found" branch.
                if(Details.Rows.Count > 0)
                {
                    this.AssetLocation.Text = Details.Rows[0]["LocationName"].ToString();
                    this.TaskReference.Text = Details.Rows[0]["TaskRef"].ToString();
                    this.AssetNumber.Text = Details.Rows[0]["AssetNumber"].ToString();
                    // The direct cast needs a Guid value; the join condition means the joined
                    // row's AssetId equals an Asset RowId, so it is not DBNull here.
                    this._AssetId = (Guid)Details.Rows[0]["AssetId"];
                }
                else
                {
                    // _AssetId is not set in this branch, so it keeps its default of Guid.Empty,
                    // and that value is later passed to SetAlternateAssetCode.
                    this.AssetLocation.Text = "Asset not Found";
                    this.TaskReference.Text = string.Empty;
                    this.AssetNumber.Text = string.Empty;
                }

                // Populate all of the combo boxes
                Utility.GetReferenceList(this.Accessible, "YN", string.Empty);
                Utility.GetReferenceList(this.Cleaned, "YN", string.Empty);
                Utility.GetReferenceList(this.Disinfected, "YN", string.Empty);
            }
        }

        /// <summary>
        /// MenuItemBack_Click
        /// </summary>
        /// <param name="sender">sender parameter</param>
        /// <param name="e">e parameter</param>
        private void MenuItemBack_Click(object sender, EventArgs e)
        {
            // Check that the user wants to leave this task
            if (Utility.ConfirmClosing() == true)
            {
                // Exit the form
                this.DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// MenuItemUpdate_Click
        /// </summary>
        /// <param name="sender">sender parameter</param>
        /// <param name="e">e parameter</param>
        private void MenuItemUpdate_Click(object sender, EventArgs e)
        {
            // When validation fails, the empty fields have already been coloured blue by
            // ValidateEntry, which is what the message below refers to.
            if (!this.ValidateEntry())
            {
                MessageBox.Show("Please complete all fields highlighted in blue", "Incomplete record", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                // Returning here leaves the form open with nothing written, so the user can
                // correct the entries and press Update again.
                return;
            }

            // Update the screen
            Cursor.Current = Cursors.WaitCursor;
            
            // Calculate the current timestamp
            DateTime Timestamp = DateTime.Now;

            // Use a local database object to connect to the database
            LocalDatabase Database = new LocalDatabase();
            // If the connection fails, no parameter or task row is touched and the form stays open
            // behind the warning shown at the end.
            if (Database.ConnectToDatabase() == true)
            {
                // Attempt to save the task details
                if (Utility.CreateTaskParameters(this._TaskId))
                {
                    // Enabled is never changed in this form, so in practice only a non-empty code
                    // is written; the field becomes editable only after Edit clears its ReadOnly
                    // flag.
                    if (this.AlternateAssetCode.Enabled && this.AlternateAssetCode.Text != string.Empty)
                    {
                        // Each UPDATE changes only a row that already exists for this TaskId and
                        // ParameterName, and an UPDATE that matches no row changes nothing. All of
                        // them reuse the same Timestamp, so every row written by one save carries
                        // an identical LastUpdatedOn. The "dd-MMM-yyyy" pattern takes its month
                        // abbreviation from the current culture.
                        Database.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId +
                        "',LastUpdatedOn = '" + Timestamp.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" +
                        Utility.CleanseInput(this.AlternateAssetCode.Text) + "' WHERE TaskId ='" + this._TaskId + "' AND ParameterName ='AlternateAssetCode'");

                        // Besides being saved as a task parameter, the code is recorded against
                        // the asset id that Load read for this task.
                        Utility.SetAlternateAssetCode(this._AssetId, this.AlternateAssetCode.Text);
                    }

                    // Combo box answers are saved from their displayed Text, so the stored value
                    // is whatever string the list shows, for example "Yes" or "No".
                    Database.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId +
                        "',LastUpdatedOn = '" + Timestamp.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" +
                        Utility.CleanseInput(this.Accessible.Text) + "' WHERE TaskId ='" + this._TaskId + "' AND ParameterName ='Accessible'");

                    // When Accessible is not No, this box was set to "Not applicable", and that
                    // text is what gets stored.
                    Database.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId +
                    "',LastUpdatedOn = '" + Timestamp.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" +
                    Utility.CleanseInput(this.AccessibleSpecify.Text) + "' WHERE TaskId ='" + this._TaskId + "' AND ParameterName ='AccessibleSpecify'");

                    Database.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId +
                        "',LastUpdatedOn = '" + Timestamp.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" +
                        Utility.CleanseInput(this.Cleaned.Text) + "' WHERE TaskId ='" + this._TaskId + "' AND ParameterName ='Cleaned'");

                    Database.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId +
                    "',LastUpdatedOn = '" + Timestamp.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" +
                    Utility.CleanseInput(this.CleanedSpecify.Text) + "' WHERE TaskId ='" + this._TaskId + "' AND ParameterName ='CleanedSpecify'");

                    Database.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId +
                        "',LastUpdatedOn = '" + Timestamp.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" +
                        Utility.CleanseInput(this.Disinfected.Text) + "' WHERE TaskId ='" + this._TaskId + "' AND ParameterName ='Disinfected'");

                    Database.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId +
                    "',LastUpdatedOn = '" + Timestamp.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" +
                    Utility.CleanseInput(this.DisinfectedSpecify.Text) + "' WHERE TaskId ='" + this._TaskId + "' AND ParameterName ='DisinfectedSpecify'");

                    // The parameter name keeps the same spelling as the control, and the UPDATE
                    // only matches a row stored under that exact name.
                    Database.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId +
                    "',LastUpdatedOn = '" + Timestamp.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" +
                    Utility.CleanseInput(this.AddtionalNotes.Text) + "' WHERE TaskId ='" + this._TaskId + "' AND ParameterName ='AddtionalNotes'");
                                        
                    // RemoveAsset has no text to store, so its checked state is turned into "Yes"
                    // or "No" before saving.
                    Database.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId +
                        "',LastUpdatedOn = '" + Timestamp.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" +
                        (this.RemoveAsset.Checked ? "Yes" : "No") + "' WHERE TaskId ='" + this._TaskId + "' AND ParameterName ='RemoveAsset'");

                    // Only an answer of exactly "No" leaves the task Outstanding; "Yes", or an
                    // empty answer accepted because Remove Asset was ticked, marks it Complete.
                    string AssetStatus = (this.Accessible.Text == "No" ? "Outstanding" : "Complete");
                    
                    // Mark the task as complete
                    Database.ExecuteSQLQuery("UPDATE [Task] SET LastUpdatedBy ='" + Session.OperativeId + 
                        "',LastUpdatedOn = '" + Timestamp.ToString("dd-MMM-yyyy HH:mm:ss") + "',CompletedDate = '" + Timestamp.ToString("dd-MMM-yyyy HH:mm:ss") + 
                        "',[Status]='" + AssetStatus + "', OperativeId = '" + Session.OperativeId.ToString() +
                        "' WHERE RowId ='" + this._TaskId + "'");

                    // This confirmation appears after all the UPDATE calls have been issued; their
                    // results are not checked here.
                    MessageBox.Show("Task saved to the local database", "Task Saved", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    // Setting DialogResult on a form shown with ShowDialog closes it and returns
                    // OK to the caller; Back returns Cancel instead.
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    // The form stays open, so the user can retry the save without re-entering
                    // anything.
                    MessageBox.Show("Task not saved to the local database - unable to create parameters", "Task Not Saved", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);    
                }
            }
            else
            {
                MessageBox.Show("Task not saved to the local database - unable to connect to database", "Task Not Saved", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }
        
        /// <summary>
        /// NumberBox_GotFocus
        /// </summary>
        /// <returns>GotFocus of the Temperature textboxes</returns>
        private void NumberBox_GotFocus(object sender, EventArgs e)
        {
            // Create a new instance of the Utility class
            Utility Utility = new Utility();
            
            // Check for the existence of a temperature profile object
            if (((TextBox)sender).Tag == null || ((TextBox)sender).Tag.ToString() == string.Empty)
            {
                // Store a new temperature profile object in the tag
                ((TextBox)sender).Tag = new TemperatureProfile();
            }

            // Process the value from the touch screen/keypad
            string Value = Utility.TypeOnKeyPad((TextBox)sender, this.FloatingButton);
            // An empty value from the keypad means nothing was entered, so no temperature
            // processing takes place.
            if (Value != string.Empty) 
            {
                bool Feed = false;
                string ControlName = ((TextBox)sender).Name;
                string ControlType = string.Empty;
                // Any control name containing "Feed" sets the Feed flag, whatever its hot or cold
                // type turns out to be.
                if (ControlName.Contains("Feed"))
                {
                    Feed = true;
                }
                
                // The type is worked out in two passes. Flow, Return or Contact in the name gives
                // Hot, and otherwise Inlet gives Cold. After that, an explicit Hot or Cold in the
                // name overrides the first result. For example, "HotInletTemp" is first Cold
                // because of Inlet, and then Hot because of the name check.
                if (ControlName.Contains("Flow") || 
                    ControlName.Contains("Return") ||
                    ControlName.Contains("Contact"))
                { 
                    ControlType = "Hot";
                }
                else if (ControlName.Contains("Inlet"))
                {
                    ControlType = "Cold";
                }

                // Check the name of the control
                if (ControlName.Contains("Hot")) { ControlType = "Hot"; }
                // Cold is tested last, so a name containing both "Hot" and "Cold" ends up typed as
                // Cold, and a name matching none of these words passes an empty type.
                if (ControlName.Contains("Cold")) { ControlType = "Cold"; }

                // Process the measurement captured
                Utility.ProcessTemperatureResult((TextBox)sender, this._DialogPanel, this.FloatingButton, ControlType, Feed, false, 1);
            }
        }

        /// <summary>
        /// TemperatureProbe_Click
        /// </summary>
        /// <returns>Click of a temperature probe</returns>
        private void TemperatureProbe_Click(object sender, EventArgs e)
        {
            // Create a new instance of the Utility class
            Utility Utility = new Utility();

            // Retrieve the related temperature textbox
            TextBox RelatedTextBox = Utility.GetRelatedTempertureTextBox(sender, this);

            // Check for the existence of a temperature profile object
            if (RelatedTextBox.Tag == null || RelatedTextBox.Tag.ToString() == string.Empty)
            {
                // Store a new temperature profile object in the tag
                RelatedTextBox.Tag = new TemperatureProfile();
            }

            // Process the value from the touch screen/keypad
            string Value = Utility.GetTemperatureFromProbe(RelatedTextBox);
            // The probe reading follows the same rules as keypad entry. An empty string skips
            // processing, and otherwise the type and Feed flag come from the related text box's
            // name.
            if (Value != string.Empty)
            {
                bool Feed = false;
                string ControlName = RelatedTextBox.Name;
                string ControlType = string.Empty;
                if (ControlName.Contains("Feed"))
                {
                    Feed = true;
                }

                // The order is the same as in NumberBox_GotFocus: Flow, Return or Contact gives
                // Hot, otherwise Inlet gives Cold, and then an explicit Hot or Cold in the name
                // overrides.
                if (ControlName.Contains("Flow") ||
                    ControlName.Contains("Return") ||
                    ControlName.Contains("Contact"))
                {
                    ControlType = "Hot";
                }
                else if (ControlName.Contains("Inlet"))
                {
                    ControlType = "Cold";
                }

                // Check the name of the control
                if (ControlName.Contains("Hot")) { ControlType = "Hot"; }
                if (ControlName.Contains("Cold")) { ControlType = "Cold"; }

                // Process the measurement captured
                Utility.ProcessTemperatureResult(RelatedTextBox, this._DialogPanel, this.FloatingButton, ControlType, Feed, false, 1);
            }
        }
        
        /// <summary>
        /// EditButton_Click
        /// </summary>
        /// <param name="sender">sender parameter</param>
        /// <param name="e">e parameter</param>
        private void EditButton_Click(object sender, EventArgs e)
        {
            // The alternate asset code is read-only from InitializeComponent onward, and this is
            // the only place in the form that lets it be edited.
            this.AlternateAssetCode.ReadOnly = false;
            this.AlternateAssetCode.Focus();
        }

        /// <summary>
        /// Accessible_SelectedIndexChanged
        /// </summary>
        /// <param name="sender">sender parameter</param>
        /// <param name="e">e parameter</param>
        private void Accessible_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The check compares the displayed text, so only an exact "No" switches the form into
            // the not-accessible layout.
            if (this.Accessible.Text == "No")
            {
                // A No answer needs a typed reason, so the box is cleared; an empty box then fails
                // the AccessibleSpecify check in ValidateEntry.
                this.AccessibleSpecify.Enabled = true;
                this.AccessibleSpecify.Text = string.Empty;

                // Cleaning and disinfection cannot be answered for a unit that cannot be reached,
                // so both choices and their specify boxes are disabled and filled with "Not
                // applicable".
                this.Cleaned.Enabled = false;                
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
                // When the answer is anything other than No, no reason is needed, and the box gets
                // "Not applicable" so that it passes validation and is saved with that text.
                this.AccessibleSpecify.Enabled = false;
                this.AccessibleSpecify.Text = "Not applicable";

                // Both choices are enabled again with their selection reset, so they have to be
                // answered afresh; ValidateEntry requires them while Accessible is Yes.
                this.Cleaned.Enabled = true;
                this.Cleaned.SelectedItem = string.Empty;

                // The specify boxes are reset here, and only a later answer of No in Cleaned or
                // Disinfected enables them again.
                this.CleanedSpecify.Enabled = false;
                this.CleanedSpecify.Text = "Not applicable";

                this.Disinfected.Enabled = true;
                this.Disinfected.SelectedItem = string.Empty;

                this.DisinfectedSpecify.Enabled = false;
                this.DisinfectedSpecify.Text = "Not applicable";
            }
        }

        /// <summary>
        /// Cleaned_SelectedIndexChanged
        /// </summary>
        /// <param name="sender">sender parameter</param>
        /// <param name="e">e parameter</param>
        private void Cleaned_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The same pattern applies to both choices: No enables the reason box and clears it
            // for typing, and any other answer disables it and fills it with "Not applicable".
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

        /// <summary>
        /// Disinfected_SelectedIndexChanged
        /// </summary>
        /// <param name="sender">sender parameter</param>
        /// <param name="e">e parameter</param>
        private void Disinfected_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With "Not applicable" filled in, the box is never empty while disabled, so it only
            // fails validation after No has been chosen and the box left blank.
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

        /// <summary>
        /// ValidateEntry
        /// </summary>
        /// <returns>Boolean</returns>
        /// <returns>Confirm valid entry</returns>
        private bool ValidateEntry()
        {
            // Every check runs even after an earlier one fails, so all empty fields are coloured
            // in the same pass instead of only the first one found.
            bool Confirmed = true;
            bool AssetAccessible = false;

            // A ticked Remove Asset skips every check, so the method returns true even when
            // nothing else has been answered.
            if (!this.RemoveAsset.Checked)
            {
                // An empty Accessible fails validation and leaves AssetAccessible false, so the
                // cleaning and disinfection checks below are skipped.
                if (string.IsNullOrEmpty(this.Accessible.Text))
                {
                    this.Accessible.BackColor = Color.Blue;
                    Confirmed = false;
                }
                else
                {
                    // AssetAccessible becomes true only for exactly "Yes"; "No" still passes this
                    // field but skips the dependent checks.
                    if (this.Accessible.Text == "Yes")
                    {
                        AssetAccessible = true;
                    }
                }

                // This box is empty only after No has cleared it and no reason was typed, because
                // every other path fills it with "Not applicable".
                if (string.IsNullOrEmpty(this.AccessibleSpecify.Text))
                {
                    this.AccessibleSpecify.BackColor = Color.Blue;
                    Confirmed = false;
                }

                // Cleaned, Disinfected and their specify boxes are required only for a unit
                // answered Yes; for No they hold "Not applicable" and are not checked.
                if (AssetAccessible)
                {
                    if (string.IsNullOrEmpty(this.Cleaned.Text))
                    {
                        this.Cleaned.BackColor = Color.Blue;
                        Confirmed = false;
                    }

                    if (string.IsNullOrEmpty(this.CleanedSpecify.Text))
                    {
                        this.CleanedSpecify.BackColor = Color.Blue;
                        Confirmed = false;
                    }

                    if (string.IsNullOrEmpty(this.Disinfected.Text))
                    {
                        this.Disinfected.BackColor = Color.Blue;
                        Confirmed = false;
                    }

                    if (string.IsNullOrEmpty(this.DisinfectedSpecify.Text))
                    {
                        this.DisinfectedSpecify.BackColor = Color.Blue;
                        // The colour is set here but not reset anywhere in this form, so a field
                        // stays blue after it has been filled in.
                        Confirmed = false;
                    }
                }
            }

            // Check if all details have been entered
            return Confirmed;
        }

        /// <summary>
        /// Dispose
        /// </summary>
        /// <returns>Clean up any resources being used</returns>
        /// <param name="disposing">disposing parameter</param>
        /// <returns>Void</returns>
        protected override void Dispose(bool disposing)
        {
            // Managed resources held by components are released only on an explicit Dispose and
            // not during finalization; components is null unless it has been assigned.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            // The base Form always gets the call, so that it can release the window handle and its
            // child controls in both the disposing and finalizing paths.
            base.Dispose(disposing);
        }

        /// <summary>
        /// InitializeComponent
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
            this.AssetLocation.Text = "Maple Wing, Ward 1, Ground Floor, Consulting Room 1, G4/053, Ensuite";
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
            this.LabelTaskAssetType.Text = "Water Softener";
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
            // WaterSoftenersCleanDisinfection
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
            this.Name = "WaterSoftenersCleanDisinfection";
            this.Text = "Calrivio";
            this.Load += new System.EventHandler(this.WaterSoftenersCleanDisinfection_Load);
            this.ResumeLayout(false);
        }
    }
}
