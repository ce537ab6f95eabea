/*
 * Runs a data-entry screen for one temperature-monitoring task on a hot water asset, keyed by the
 * task id given to the constructor. On load it reads the task and its asset from the local
 * database to fill the header fields and the hot, blended and cold flags, and notes whether a
 * probe is connected. The SelectedIndexChanged handlers enable, clear or disable dependent inputs
 * in a cascade: Accessible gates everything below it, while SetTemperatureKnown, ReturnFitted and
 * DrainPointAccessible then DrainPointOperational each gate their own temperature box.
 * Temperatures come in through the soft keypad on focus or through a probe button, and both paths
 * classify the box by its name before handing the reading to Utility with the shared _DialogPanel
 * and FloatingButton. Update validates, writes every field as a TaskParameter row under one
 * timestamp, marks the Task row and closes with OK, while Back closes with Cancel after
 * confirmation.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Drawing;


namespace WeltaTra.TaskForms
{
    public partial class WaterStorageCalorifiersTemperatureMonitoringManual : Form
    {

        #region Class level variables

        /// <summary>
        /// True only when a probe address is set and the probe is connected; it is read once in
        /// Load and decides whether each "T" probe button is enabled when its text box is enabled.
        /// </summary>
        bool _ProbeStatus;
        /// <summary>
        /// Set in Load only when a task row is found: true when the asset's HotType is anything
        /// other than "None".
        /// </summary>
        bool _Hot;
        /// <summary>
        /// True only when HotType is exactly "Blended", so a blended asset also has _Hot set; for
        /// example HotType "Blended" gives _Hot true and _Blended true, while "None" gives both
        /// false.
        /// </summary>
        bool _Blended;
        /// <summary>
        /// True when the asset's ColdType is anything other than "None"; set in Load alongside the
        /// hot flags.
        /// </summary>
        bool _Cold;

        /// <summary>
        /// Row key of the task, used by the Load query and in the WHERE clause of every update;
        /// only the second constructor sets it.
        /// </summary>
        Guid _TaskId;
        /// <summary>
        /// Read from the task row in Load and passed to Utility.SetAlternateAssetCode when an
        /// alternate code is saved; it keeps its default if no task row was found.
        /// </summary>
        Guid _AssetId;

        /// <summary>
        /// One panel instance shared by the keypad and probe paths, so every temperature result is
        /// shown through the same panel.
        /// </summary>
        TemperaturePanel _DialogPanel = new TemperaturePanel();
        #endregion

        #region Constructor

        /// <summary>
        /// Builds all designer controls; the task-id constructor chains here so the controls exist
        /// before anything else runs.
        /// </summary>
        public WaterStorageCalorifiersTemperatureMonitoringManual()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The id is only stored here and is not used until Load, so it must be supplied before the
        /// form is shown.
        /// </summary>
        public WaterStorageCalorifiersTemperatureMonitoringManual(Guid TaskId)
            : this()
        {

            // Load reads this to find the task, so the parameterless constructor leaves the form
            // with no task to load.
            _TaskId = TaskId;

        }

        #endregion

        #region Form Load Event

        /// <summary>
        /// Fills the header from the database, sets the flags and populates the combo lists, then
        /// defaults Accessible to "Yes" whether or not the database was reached.
        /// </summary>
        private void WaterStorageCalorifiersTemperatureMonitoringManual_Load(object sender, EventArgs e)
        {
            // Both conditions are needed; an address with no connection, or a connection with no
            // address, leaves every probe button disabled.
            _ProbeStatus = Session.ProbeAddress > 0 && Session.ProbeConnected;

            // A new connection object is made here; the update handler makes its own rather than
            // sharing this one.
            LocalDatabase ldb = new LocalDatabase();

            // If the connection fails, the header keeps the sample text set in the designer and
            // the combos keep their designer items.
            if (ldb.ConnectToDatabase())
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                // The inner join drops a task whose asset row is absent, so such a task is
                // reported as "Asset not Found" rather than partly filled.
                sb.Append("SELECT [Task].[LocationName], [Task].[AssetType], [Task].[TaskRef], [Task].[AssetId], [Asset].[HotType], [Asset].[ColdType], [Task].[AssetNumber], [Task].[RowId] FROM [Task] INNER JOIN [Asset] ON [Task].[AssetId] = [Asset].[RowId] ");
                // The task id is written into the query as its string form, so it must match the
                // RowId text stored in the Task table.
                sb.Append("WHERE [Task].[RowId] = '" + _TaskId.ToString() + "' ");

                DataTable dt = ldb.GetTableData("TaskData", sb.ToString());

                // Only the first row is used; RowId is expected to identify a single task.
                if (dt.Rows.Count > 0)
                {
                    AssetLocation.Text = dt.Rows[0]["LocationName"].ToString();
                    TaskReference.Text = dt.Rows[0]["TaskRef"].ToString();
                    AssetNumber.Text = dt.Rows[0]["AssetNumber"].ToString();
                    // The value is unboxed straight to Guid, so the column must hold a Guid; a
                    // DBNull here throws InvalidCastException.
                    _AssetId = (Guid)dt.Rows[0]["AssetId"];
                    // The type columns are compared as strings, so the flags depend on the exact
                    // spellings "None" and "Blended".
                    _Hot = dt.Rows[0]["HotType"].ToString() != "None";
                    _Blended = dt.Rows[0]["HotType"].ToString() == "Blended";
                    _Cold = dt.Rows[0]["ColdType"].ToString() != "None";
                }
                else
                {
                    // The other header boxes are blanked so the designer sample values are not
                    // shown for a missing task.
                    AssetLocation.Text = "Asset not Found";
                    TaskReference.Text = string.Empty;
                    AssetNumber.Text = string.Empty;

                }


                // Runs only when the database connected; Accessible and the four yes/no combos use
                // the same "YN" list key, and OnlineOffline uses its own.
                Utility.GetReferenceList(Accessible, "YN", string.Empty);
                Utility.GetReferenceList(OnlineOffline, "OnlineOffline", string.Empty);
                Utility.GetReferenceList(SetTemperatureKnown, "YN", string.Empty);
                Utility.GetReferenceList(ReturnFitted, "YN", string.Empty);
                Utility.GetReferenceList(DrainPointAccessible, "YN", string.Empty);
                Utility.GetReferenceList(DrainPointOperational, "YN", string.Empty);

            }
            // Runs after the database block either way, so the form opens with the unit marked
            // accessible; if this selects a list item, Accessible_SelectedIndexChanged runs and
            // sets up the dependent controls.
            Accessible.Text = "Yes";
        }
        #endregion

        #region Menu Handlers

        /// <summary>
        /// CLose the task confirming this action first if changes have been madein the task 
        /// that are not saved 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemBack_Click(object sender, EventArgs e)
        {
            // Utility decides whether to ask; the form stays open if it returns false.
            if (Utility.ConfirmClosing())
            {
                // Setting DialogResult on a modal form closes it, and the caller sees Cancel with
                // nothing saved by this form.
                DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Save the task record in the local database on the PDA 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuItemUpdate_Click(object sender, EventArgs e)
        {
            // check the we have value for all fields marked requiring them
            if (ValidateEntry() == false)
            {
                // Returns before any database work, so a failed validation leaves the stored task
                // untouched; ValidateEntry has already coloured the missing fields.
                MessageBox.Show("Please complete all fields highlighted in blue", "Incomplete record", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }

            // The wait cursor covers the run of sequential updates that follows.
            Cursor.Current = Cursors.WaitCursor;

            string task_status;
            // Captured once so every parameter row and the task row carry the same LastUpdatedOn,
            // and the task's CompletedDate matches them; all are written with the pattern
            // "dd-MMM-yyyy HH:mm:ss".
            DateTime update_date_time = DateTime.Now;

            LocalDatabase ldb = new LocalDatabase();

            // A failed connection falls through to the final warning and the form stays open.
            if (ldb.ConnectToDatabase())
            {
                // create the task parameters in the case that they do not already exist in the local database
                if (Utility.CreateTaskParameters(_TaskId))
                {

                    // if an alternate asset code is present save it against the task details
                    if (AlternateAssetCode.Enabled && AlternateAssetCode.Text != string.Empty)
                    {
                        // The code box is read-only until Edit is pressed, and this runs only when
                        // the box is enabled and not empty; the code is stored against the task
                        // and then passed on to the asset through Utility.
                        ldb.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + update_date_time.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(AlternateAssetCode.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='AlternateAssetCode'");
                        // Uses the asset id read in Load, so it depends on the task row having
                        // been found.
                        Utility.SetAlternateAssetCode(_AssetId, AlternateAssetCode.Text);
                    }

                    // update the task parameters with the information from thh PDA screen
                    ldb.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId
                                                           + "',LastUpdatedOn = '" + update_date_time.ToString("dd-MMM-yyyy HH:mm:ss")
                                                           + "',ParameterValue='" + Utility.CleanseInput(Accessible.Text)
                                                           + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='Accessible'");

                    // Each update matches on TaskId and ParameterName, so the name strings here
                    // must match those made by CreateTaskParameters exactly, including the
                    // "AddtionalNotes" spelling used further down.
                    ldb.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId
                                                            + "',LastUpdatedOn = '" + update_date_time.ToString("dd-MMM-yyyy HH:mm:ss")
                                                            + "',ParameterValue='" + Utility.CleanseInput(AccessibleSpecify.Text)
                                                            + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='AccessibleSpecify'");

                    // Values of disabled controls are still written as they stand, for example
                    // "Not applicable" or an empty string when the unit is inaccessible.
                    ldb.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId
                                                            + "',LastUpdatedOn = '" + update_date_time.ToString("dd-MMM-yyyy HH:mm:ss")
                                                            + "',ParameterValue='" + Utility.CleanseInput(OnlineOffline.Text)
                                                            + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='OnlineOffline'");

                    // Combo values are saved from their Text, so whatever the combo shows is what
                    // is stored.
                    ldb.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId
                                                            + "',LastUpdatedOn = '" + update_date_time.ToString("dd-MMM-yyyy HH:mm:ss")
                                                            + "',ParameterValue='" + Utility.CleanseInput(SetTemperatureKnown.Text)
                                                            + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='SetTemperatureKnown'");

                    // Stays empty unless SetTemperatureKnown was "Yes", because that handler
                    // clears and disables the box otherwise.
                    ldb.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId
                                                           + "',LastUpdatedOn = '" + update_date_time.ToString("dd-MMM-yyyy HH:mm:ss")
                                                           + "',ParameterValue='" + Utility.CleanseInput(TemperatureSet.Text)
                                                           + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='TemperatureSet'");

                    // The temperature boxes' text is saved as shown on screen; any extra data held
                    // in their Tag is not written by this form.
                    ldb.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId
                                                            + "',LastUpdatedOn = '" + update_date_time.ToString("dd-MMM-yyyy HH:mm:ss")
                                                            + "',ParameterValue='" + Utility.CleanseInput(TemperatureFlow.Text)
                                                            + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='TemperatureFlow'");

                    // The stored value decides nothing here; the return temperature written next
                    // was already cleared by the ReturnFitted handler unless the answer was "Yes".
                    ldb.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId
                                                            + "',LastUpdatedOn = '" + update_date_time.ToString("dd-MMM-yyyy HH:mm:ss")
                                                            + "',ParameterValue='" + Utility.CleanseInput(ReturnFitted.Text)
                                                            + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='ReturnFitted'");

                    // Empty unless ReturnFitted was "Yes".
                    ldb.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId
                                                           + "',LastUpdatedOn = '" + update_date_time.ToString("dd-MMM-yyyy HH:mm:ss")
                                                           + "',ParameterValue='" + Utility.CleanseInput(TemperatureReturn.Text)
                                                           + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='TemperatureReturn'");

                    // Together with the operational flag below, this records why a drain
                    // temperature may be missing.
                    ldb.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId
                                                           + "',LastUpdatedOn = '" + update_date_time.ToString("dd-MMM-yyyy HH:mm:ss")
                                                           + "',ParameterValue='" + Utility.CleanseInput(DrainPointAccessible.Text)
                                                           + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='DrainPointAccessible'");

                    // When the drain point is not accessible, this holds whatever the
                    // DrainPointAccessible handler set.
                    ldb.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId
                                                         + "',LastUpdatedOn = '" + update_date_time.ToString("dd-MMM-yyyy HH:mm:ss")
                                                         + "',ParameterValue='" + Utility.CleanseInput(DrainPointOperational.Text)
                                                         + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='DrainPointOperational'");

                    // Empty unless DrainPointOperational was "Yes", since that handler clears the
                    // box otherwise.
                    ldb.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId
                                                          + "',LastUpdatedOn = '" + update_date_time.ToString("dd-MMM-yyyy HH:mm:ss")
                                                          + "',ParameterValue='" + Utility.CleanseInput(TemperatureDrain.Text)
                                                          + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='TemperatureDrain'");

                    // Required by ValidateEntry only while the box is enabled.
                    ldb.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId
                                                          + "',LastUpdatedOn = '" + update_date_time.ToString("dd-MMM-yyyy HH:mm:ss")
                                                          + "',ParameterValue='" + Utility.CleanseInput(TemperatureContact.Text)
                                                          + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='TemperatureContact'");

                    // Notes are limited to 255 characters by the text box's MaxLength.
                    ldb.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId
                                                          + "',LastUpdatedOn = '" + update_date_time.ToString("dd-MMM-yyyy HH:mm:ss")
                                                          + "',ParameterValue='" + Utility.CleanseInput(AddtionalNotes.Text)
                                                          + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='AddtionalNotes'");

                    // The checkbox is stored as "Yes" or "No" text rather than passed through
                    // CleanseInput, because it can hold only these two values.
                    ldb.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId
                                                         + "',LastUpdatedOn = '" + update_date_time.ToString("dd-MMM-yyyy HH:mm:ss")
                                                         + "',ParameterValue='" + (RemoveAsset.Checked ? "Yes" : "No")
                                                         + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='RemoveAsset'");


                    // if the unit was not accessible then this task is outstanding (to be transfered to the engineers list) 
                    task_status = Accessible.Text == "No" ? "Outstanding" : "Complete";

                    // update the task record
                    ldb.ExecuteSQLQuery("UPDATE [Task] SET LastUpdatedBy ='" + Session.OperativeId
                                                             + "',LastUpdatedOn = '" + update_date_time.ToString("dd-MMM-yyyy HH:mm:ss")
                                                             + "',CompletedDate = '" + update_date_time.ToString("dd-MMM-yyyy HH:mm:ss")
                                                             + "',[Status]='" + task_status
                                                             + "', OperativeId = '" + Session.OperativeId.ToString()
                                                             + "' WHERE RowId ='" + _TaskId + "'");


                    // Prompt operative to confirm task saved
                    MessageBox.Show("Task saved to the local database", "Task Saved", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    // Closes the form with OK only after every write has been issued; the caller
                    // sees OK as a saved task.
                    DialogResult = DialogResult.OK;
                    return;
                }
                // failed to create task parameters
                MessageBox.Show("Task not saved to the local database - unable to create parameters", "Task Not Saved", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                // Returns without setting DialogResult, so the form stays open and the operative
                // can try Update again.
                return;
            }
            // failed to connect to local data base
            MessageBox.Show("Task not saved to the local database - unable to connect to database", "Task Not Saved", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
        }
        #endregion

        #region Special Function Event Handlers

        /// <summary>
        /// handle get focus for textboxes requiring numeric entry from a soft keyboard
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NumberBox_GotFocus(object sender, EventArgs e)
        {
            // give the textbox its special tag for holding tenperature specific data if it does not already have one 
            Utility Utils = new Utility();
            // A blank or missing Tag is replaced, but an existing profile is kept, so earlier
            // reading data on this box is not lost when focus returns.
            if ((((TextBox)sender).Tag == null) || (((TextBox)sender).Tag).ToString() == string.Empty)
            {
                ((TextBox)sender).Tag = new TemperatureProfile();
            }

            // determine if a number has been typed on the soft keypad
            string result = Utils.TypeOnKeyPad((TextBox)sender, this.FloatingButton);
            // An empty result means nothing was typed, so the box is left as it was.
            if (result != string.Empty)
            {
                // No text box on this form has "Feed" in its name, so Feed stays false for every
                // box here.
                bool Feed = false;
                string textbox_name = ((TextBox)sender).Name;
                string hot_or_cold = string.Empty;

                // determine if this is a feed or not that has been entered
                if (textbox_name.Contains("Feed")) { Feed = true; }

                // The name decides the reading type; for example "TemperatureFlow" contains "Flow"
                // and becomes "Hot", while "TemperatureSet" and "TemperatureDrain" match none of
                // these and stay an empty string.
                if ((textbox_name.Contains("Flow")) || (textbox_name.Contains("Return")) || (textbox_name.Contains("Contact")))
                {
                    hot_or_cold = "Hot";
                }
                else if (textbox_name.Contains("Inlet"))
                {
                    hot_or_cold = "Cold";
                }

                // determine if this is a hot or cold temperature reading
                if (textbox_name.Contains("Hot")) { hot_or_cold = "Hot"; }
                // These checks come after the Flow, Return and Contact test, so a name containing
                // "Hot" or "Cold" overrides it, with "Cold" winning if both appear.
                if (textbox_name.Contains("Cold")) { hot_or_cold = "Cold"; }

                // commit the result to the screen
                Utils.ProcessTemperatureResult((TextBox)sender, _DialogPanel, FloatingButton, hot_or_cold, Feed, false, 1);
            }
        }

        /// <summary>
        /// Handle a probe button tap to read a temperature from the probe and populate the related box
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TemperatureProbe_Click(object sender, EventArgs e)
        {
            // give the textbox its special tag for holding tenperature specific data if it does not already have one 
            Utility Utils = new Utility();
            // Utility finds the text box that belongs to the pressed "T" button, so each button's
            // text box must be one Utility can find on this form.
            TextBox T = Utils.GetRelatedTempertureTextBox(sender, this);

            // Same Tag setup as in NumberBox_GotFocus, so a box has a profile whether it was first
            // filled by keypad or by probe.
            if ((((TextBox)T).Tag == null) || (((TextBox)T).Tag).ToString() == string.Empty)
            {
                ((TextBox)T).Tag = new TemperatureProfile();
            }

            // determine if a probe returned a result
            string result = Utils.GetTemperatureFromProbe(T);

            // An empty result means the probe returned nothing, and the box is left unchanged.
            if (result != string.Empty)
            {
                bool Feed = false;
                string textbox_name = ((TextBox)T).Name;
                string hot_or_cold = string.Empty;

                // determine if this is a feed or not that has been entered
                if (textbox_name.Contains("Feed")) { Feed = true; }

                // This naming logic is the same as in NumberBox_GotFocus; both copies must change
                // together or keypad and probe readings would be classed differently.
                if ((textbox_name.Contains("Flow")) || (textbox_name.Contains("Return")) || (textbox_name.Contains("Contact")))
                {
                    hot_or_cold = "Hot";
                }
                else if (textbox_name.Contains("Inlet"))
                {
                    hot_or_cold = "Cold";
                }

                // determine if this is a hot or cold temperature reading
                if (textbox_name.Contains("Hot")) { hot_or_cold = "Hot"; }
                // As in the keypad path, "Cold" in the name overrides any earlier choice.
                if (textbox_name.Contains("Cold")) { hot_or_cold = "Cold"; }

                // commit the result to the screen
                Utils.ProcessTemperatureResult(T, _DialogPanel, FloatingButton, hot_or_cold, Feed, false, 1);

            }
        }

        /// <summary>
        /// Unlocks the alternate asset code; the update writes it only while the box is enabled and
        /// holds text.
        /// </summary>
        private void EditButton_Click(object sender, EventArgs e)
        {
            AlternateAssetCode.ReadOnly = false;
            // Focus moves to the box so the operative can type the code straight away.
            AlternateAssetCode.Focus();
        }
        #endregion
        /// <summary>
        /// set required visibility of the temperature fields for the tank on the screen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Accessible_SelectedIndexChanged(object sender, EventArgs e)
        {
            // if the tank is inaccessible then hide temperature fields, they will be invalid
            if (Accessible.Text == "No")
            {
                // Any value other than "No", including an empty one, takes the else branch, so
                // only an explicit "No" locks the temperature inputs.
                AccessibleSpecify.Enabled = true;
                // Cleared so the operative must type a reason; ValidateEntry flags it blue while
                // it is empty.
                AccessibleSpecify.Text = string.Empty;
                OnlineOffline.Enabled = false;
                // Each dependent combo and temperature box is disabled and cleared so no stale
                // reading is saved for an inaccessible unit.
                OnlineOffline.SelectedItem = "Not applicable";
                SetTemperatureKnown.Enabled = false;
                SetTemperatureKnown.SelectedItem = "Not applicable";
                TemperatureSet.Enabled = false;
                TemperatureSet.Text = string.Empty;
                // Probe buttons are disabled together with their boxes, so a reading cannot be
                // taken into a disabled field.
                TemperatureSetT.Enabled = false;
                TemperatureFlow.Enabled = false;
                TemperatureFlow.Text = string.Empty;
                TemperatureFlowT.Enabled = false;
                ReturnFitted.Enabled = false;
                ReturnFitted.SelectedItem = "Not applicable";
                TemperatureReturn.Enabled = false;
                TemperatureReturn.Text = string.Empty;
                TemperatureReturnT.Enabled = false;
                DrainPointAccessible.Enabled = false;
                DrainPointAccessible.SelectedItem = "Not applicable";
                DrainPointOperational.Enabled = false;
                DrainPointOperational.SelectedItem = "Not applicable";
                TemperatureDrain.Enabled = false;
                TemperatureDrain.Text = string.Empty;
                TemperatureDrainT.Enabled = false;
                TemperatureContact.Enabled = false;
                TemperatureContact.Text = string.Empty;
                TemperatureContactT.Enabled = false;
            }
            else
            {
                // other wise show them as required
                AccessibleSpecify.Enabled = false;
                // Filled with text so the non-empty check on AccessibleSpecify in ValidateEntry
                // passes for an accessible unit.
                AccessibleSpecify.Text = "Not applicable";
                OnlineOffline.Enabled = true;
                // Re-enabled combos are reset so the operative has to choose again.
                OnlineOffline.SelectedItem = string.Empty;
                SetTemperatureKnown.Enabled = true;
                SetTemperatureKnown.SelectedItem = string.Empty;
                // The flow and contact boxes depend only on accessibility, so they are re-enabled
                // here; the set, return and drain boxes stay disabled until their own combos
                // choose "Yes".
                TemperatureFlow.Enabled = true;
                TemperatureFlow.Text = string.Empty;
                // A probe button is enabled only when its box is enabled and a probe was connected
                // at load.
                TemperatureFlowT.Enabled = _ProbeStatus;
                ReturnFitted.Enabled = true;
                ReturnFitted.SelectedItem = string.Empty;
                DrainPointAccessible.Enabled = true;
                DrainPointAccessible.SelectedItem = string.Empty;
                TemperatureContact.Enabled = true;
                TemperatureContact.Text = string.Empty;
                // Contact follows the same probe rule as flow.
                TemperatureContactT.Enabled = _ProbeStatus;
            }
        }


        /// <summary>
        /// hdie some fields based on user input 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SetTemperatureKnown_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only an exact "Yes" opens the set-temperature box; "No", "N/A" or an empty value
            // clears and disables it.
            if (SetTemperatureKnown.Text == "Yes")
            {
                TemperatureSet.Enabled = true;
                // Cleared on every change, so switching from "Yes" to "No" and back loses a
                // reading already entered.
                TemperatureSet.Text = string.Empty;
                TemperatureSetT.Enabled = _ProbeStatus;
            }
            else
            {
                TemperatureSet.Enabled = false;
                TemperatureSet.Text = string.Empty;
                TemperatureSetT.Enabled = false;
            }

        }
        /// <summary>
        /// Hide temperature fields based on user input
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ReturnFitted_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only "Yes" enables the return temperature; any other answer clears it, so no return
            // reading is saved without a fitted return.
            if (ReturnFitted.Text == "Yes")
            {
                TemperatureReturn.Enabled = true;
                TemperatureReturn.Text = string.Empty;
                TemperatureReturnT.Enabled = _ProbeStatus;
            }
            else
            {
                TemperatureReturn.Enabled = false;
                TemperatureReturn.Text = string.Empty;
                TemperatureReturnT.Enabled = false;
            }
        }

        /// <summary>
        /// hide elements on user inout on screen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DrainPointAccessible_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The drain-point answers cascade, so DrainPointOperational can only be chosen when
            // the drain point is accessible.
            if (DrainPointAccessible.Text == "Yes")
            {
                DrainPointOperational.Enabled = true;
                DrainPointOperational.SelectedItem = string.Empty;
            }
            else
            {
                DrainPointOperational.Enabled = false;
                // When the drain point is not accessible, the operational combo is disabled.
                DrainPointOperational.SelectedItem = "Not applicable";
            }
        }


        /// <summary>
        /// Show provbe buttons on user input
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DrainPointOperational_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Third level of the drain cascade; the drain temperature opens only when the drain
            // point is operational.
            if (DrainPointOperational.Text == "Yes")
            {
                TemperatureDrain.Enabled = true;
                TemperatureDrain.Text = string.Empty;
                TemperatureDrainT.Enabled = _ProbeStatus;
            }
            else
            {
                TemperatureDrain.Enabled = false;
                TemperatureDrain.Text = string.Empty;
                // The probe button is disabled whatever _ProbeStatus holds.
                TemperatureDrainT.Enabled = false;
            }
        }


        /// <summary>
        /// Determine if we have entered enough information to save this record
        /// </summary>
        /// <returns></returns>
        private bool ValidateEntry()
        {
            // Every check runs, rather than stopping at the first failure, so all missing fields
            // are coloured in a single pass.
            bool validOk = true;
            // Set only when Accessible is exactly "Yes"; it gates all checks on temperatures and
            // dependent combos.
            bool Accessbile = false;

            // A ticked RemoveAsset skips every check, so the task can be saved with empty fields.
            if (RemoveAsset.Checked == false)
            {
                if (Accessible.Text == string.Empty)
                {
                    // Missing fields are marked with a blue background, which the message in the
                    // Update handler refers to.
                    Accessible.BackColor = Color.Blue;
                    validOk = false;
                }
                else if (Accessible.Text == "Yes")
                {
                    Accessbile = true;
                }

                // Checked for every unit: after "No" it needs the reason, and after "Yes" the
                // Accessible handler has already filled it.
                if (AccessibleSpecify.Text == string.Empty)
                {
                    AccessibleSpecify.BackColor = Color.Blue;
                    validOk = false;
                }

                // With Accessible set to "No" only the two checks above apply, so an inaccessible
                // unit needs just a reason.
                if (Accessbile == true)
                {
                    if (OnlineOffline.Text == string.Empty)
                    {
                        OnlineOffline.BackColor = Color.Blue;
                        validOk = false;
                    }

                    if (SetTemperatureKnown.Text == string.Empty)
                    {
                        SetTemperatureKnown.BackColor = Color.Blue;
                        validOk = false;
                    }

                    // The set temperature is required only while enabled, which means
                    // SetTemperatureKnown was "Yes".
                    if ((TemperatureSet.Text == string.Empty) && (TemperatureSet.Enabled))
                    {
                        TemperatureSet.BackColor = Color.Blue;
                        validOk = false;
                    }


                    // The flow temperature has no Enabled test, so it is required for every
                    // accessible unit.
                    if (TemperatureFlow.Text == string.Empty)
                    {
                        TemperatureFlow.BackColor = Color.Blue;
                        validOk = false;
                    }


                    if (ReturnFitted.Text == string.Empty)
                    {
                        ReturnFitted.BackColor = Color.Blue;
                        validOk = false;
                    }

                    // The return temperature is required only while enabled, which means
                    // ReturnFitted was "Yes".
                    if ((TemperatureReturn.Text == string.Empty) && (TemperatureReturn.Enabled))
                    {
                        TemperatureReturn.BackColor = Color.Blue;
                        validOk = false;
                    }

                    if (DrainPointAccessible.Text == string.Empty)
                    {
                        DrainPointAccessible.BackColor = Color.Blue;
                        validOk = false;
                    }

                    // Required as non-empty even when the drain point is not accessible, because
                    // the combo then shows the value set by the DrainPointAccessible handler.
                    if (DrainPointOperational.Text == string.Empty)
                    {
                        DrainPointOperational.BackColor = Color.Blue;
                        validOk = false;
                    }

                    // The drain reading is tied to the operational answer being "Yes" rather than
                    // to the box's Enabled state.
                    if ((TemperatureDrain.Text == string.Empty) && (DrainPointOperational.Text == "Yes"))
                    {
                        TemperatureDrain.BackColor = Color.Blue;
                        validOk = false;
                    }

                    // The contact temperature is enabled whenever the unit is accessible, so in
                    // practice it is required whenever this block runs.
                    if ((TemperatureContact.Text == string.Empty) && (TemperatureContact.Enabled))
                    {
                        TemperatureContact.BackColor = Color.Blue;
                        validOk = false;
                    }
                }
            }

            // The Update handler saves only when this is true.
            return validOk;
        }
    }
}
