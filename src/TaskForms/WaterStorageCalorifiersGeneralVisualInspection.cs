/*
 * Collects the answers for a general visual inspection of one hot water storage unit and writes
 * them back to the local database as task parameters. Load reads the task joined to its asset by
 * _TaskId, fills the header fields, keeps _AssetId and fills every combo from a reference list.
 * The selection-change handlers switch dependent questions on, or off with the text "Not
 * applicable", so the Accessible answer controls most of the form. Update first runs
 * ValidateEntry, then makes sure the parameter rows exist, overwrites one TaskParameter row per
 * control using one shared timestamp, and finally sets the Task row to Outstanding or Complete.
 */
using System;
using System.Data;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace WeltaTra.TaskForms
{
    public partial class WaterStorageCalorifiersGeneralVisualInspection : Form
    {
        /// <summary>
        /// True after load only when the session has a probe address above zero and also reports
        /// the probe as connected.
        /// </summary>
        bool _ProbeStatus;
        /// <summary>
        /// Id of the task row. It keys the load query, every TaskParameter update and the final
        /// Task status update, so it has to be set before the form loads.
        /// </summary>
        Guid _TaskId;
        /// <summary>
        /// Asset id taken from the loaded task row and later passed to
        /// Utility.SetAlternateAssetCode. It is not assigned when the load query finds no row.
        /// </summary>
        Guid _AssetId;

        /// <summary>
        /// Builds every control and attaches the event handlers declared in InitializeComponent.
        /// </summary>
        public WaterStorageCalorifiersGeneralVisualInspection()
        {
            // All control fields are null until this call, so it has to come before any code that
            // touches them.
            InitializeComponent();
        }
        /// <summary>
        /// Chains to the parameterless constructor, so the controls exist before the task id is
        /// stored for the Load handler to use.
        /// </summary>
        public WaterStorageCalorifiersGeneralVisualInspection(Guid TaskId) : this()
        {
            _TaskId = TaskId;
        }

        /// <summary>
        /// Runs once when the form first loads. It fills the header from the task record and loads
        /// each combo's choices before the user can answer.
        /// </summary>
        private void WaterStorageCalorifiersGeneralVisualInspection_Load(object sender, EventArgs e)
        {
            // Both parts must hold. For example, address 3 with ProbeConnected false gives false,
            // and address 0 gives false whatever the connection flag says.
            _ProbeStatus = Session.ProbeAddress > 0 && Session.ProbeConnected;
            // A new LocalDatabase is created in each handler, so no connection is kept between
            // load and save.
            LocalDatabase ld = new LocalDatabase();

            // If the connection fails, the header keeps its designer text and no combo is filled
            // from the reference lists.
            if (ld.ConnectToDatabase())
            {
                StringBuilder SQL = new StringBuilder();
                // Because of the inner join, a task whose Asset row is missing returns no rows and
                // ends up in the not-found branch below.
                SQL.Append("SELECT [Task].[LocationName], [Task].[AssetType], [Task].[TaskRef], [Task].[AssetId], [Asset].[HotType], [Asset].[ColdType], [Task].[AssetNumber], [Task].[RowId] FROM [Task] INNER JOIN [Asset] ON [Task].[AssetId] = [Asset].[RowId] ");
                // The task id goes into the text as the string form of the Guid, inside quotes.
                SQL.Append("WHERE [Task].[RowId] = '" + _TaskId.ToString() + "' ");

                // Only row 0 of the result is read below.
                DataTable dt = ld.GetTableData("TaskData", SQL.ToString());

                // Any row count above zero fills the header from the first row only.
                if (dt.Rows.Count > 0)
                {
                    AssetLocation.Text = dt.Rows[0]["LocationName"].ToString();
                   TaskReference.Text = dt.Rows[0]["TaskRef"].ToString();
                    AssetNumber.Text = dt.Rows[0]["AssetNumber"].ToString();
                    // This is a direct cast, so the column has to come back as a Guid. DBNull or
                    // any other type would throw here and stop the rest of the load.
                    _AssetId = (Guid)dt.Rows[0]["AssetId"];
                }
                else
                {
                    // Marks the form as having no task record. The reference lists below are still
                    // loaded, and _AssetId is left unset.
                    AssetLocation.Text = "Asset not Found";
                    // Clearing these read-only boxes removes the designer text, so it is not
                    // mistaken for real data.
                    TaskReference.Text = string.Empty;
                    AssetNumber.Text = string.Empty;
                }

                // Each call fills one combo from the reference list named by the second argument,
                // qualified by the third, where an empty string means no qualifier. The YN list is
                // used with several qualifiers, so two yes/no questions can offer different
                // choices.
                Utility.GetReferenceList(Accessible, "YN", string.Empty);
                // UnitInspected and SupplyLive both use YN with Deferrable. Accessible and
                // DeadLegFromIsolation use YN with no qualifier.
                Utility.GetReferenceList(UnitInspected, "YN", "Deferrable");
                Utility.GetReferenceList(OnlineOffline, "OnlineOffline", string.Empty);
                Utility.GetReferenceList(FullEmpty, "FullEmpty", "Extended");
                Utility.GetReferenceList(SupplyLive, "YN", "Deferrable");
                Utility.GetReferenceList(DeadLegFromIsolation, "YN", string.Empty);
                // PrimaryHeatingMethod has its own list, with the BySight qualifier.
                Utility.GetReferenceList(PrimaryHeatingMethod, "CalorifierPrimaryHeatingMethod", "BySight");
                Utility.GetReferenceList(RecirculationPumpFitted, "YN", "Extended");
                Utility.GetReferenceList(RecirculationPumpOperational, "YN", "ByEnquiry");
                Utility.GetReferenceList(NRVOnColdWaterSupply, "YN", "ByEnquiry");
                Utility.GetReferenceList(ColdWaterSupplyNRVWithin1mFromCalorifier, "YN", string.Empty);
                Utility.GetReferenceList(UnitAdequatelyInsulated, "YN", "Extended");
                Utility.GetReferenceList(LocalPipeWorkAdequatelyInsulated, "YN", "Extended");
                Utility.GetReferenceList(ExpansionVesselPresent, "YN", "ByEnquiry");
                Utility.GetReferenceList(ExpansionVesselInspected, "YN", "ByEnquiry");
                // RecirculationPumpLocation takes its choices from a list of its own name with no
                // qualifier, not from YN.
                Utility.GetReferenceList(RecirculationPumpLocation, "RecirculationPumpLocation", string.Empty);
                Utility.GetReferenceList(ExpansionVesselDrainFunctional, "YN", "ByEnquiry");
                // ExpansionVesselFlushed is filled from the FlushingFrequency list, not from YN.
                Utility.GetReferenceList(ExpansionVesselFlushed, "FlushingFrequency", "Deferrable");
                // ExpansionVesselCondition and OverallCondition, at the end, share the Condition3
                // list with the Deferrable qualifier.
                Utility.GetReferenceList(ExpansionVesselCondition, "Condition3", "Deferrable");
                Utility.GetReferenceList(ExpansionVesselFlowThrough, "YN", "ByEnquiry");
                Utility.GetReferenceList(ExpansionVesselDrainPresent, "YN", "ByEnquiry");
                Utility.GetReferenceList(TraceHeatingPresent, "YN", "ByEnquiry");
                // TraceHeatingControlMode uses its own list with ByEnquiry.
                Utility.GetReferenceList(TraceHeatingControlMode, "TraceHeatingControlMode", "ByEnquiry");
                Utility.GetReferenceList(OrganicMaterialsUsed, "YN", "ByEnquiry");
                Utility.GetReferenceList(OverallCondition, "Condition3", "Deferrable");

            }
        }

        #region Menu Events
        /// <summary>
        /// Back menu item. It saves nothing. It asks Utility.ConfirmClosing first and changes
        /// DialogResult only if that returns true.
        /// </summary>
        private void MenuItemBack_Click(object sender, EventArgs e)
        {
            if (Utility.ConfirmClosing())
            {
                // For a form shown as a dialog, setting DialogResult closes it and returns Cancel
                // to the caller. The entries on screen are thrown away.
                this.DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Update menu item. It runs validation, then makes sure the parameter rows exist, then
        /// writes each field, then sets the task status, and reports the result in a message box.
        /// </summary>
        private void MenuItemUpdate_Click(object sender, EventArgs e)
        {
            // Returns before any database work. ValidateEntry has already coloured each missing
            // control blue, which the message refers to.
            if (!ValidateEntry())
            {
                MessageBox.Show("Please complete all fields highlighted in blue", "Incomplete record", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }

            // A wait cursor is shown during the run of database writes below.
            Cursor.Current = Cursors.WaitCursor;
            // Stays empty unless the save reaches the status decision.
            string taskstatus = string.Empty;
            // Captured once, so every parameter row written by this save gets the same
            // LastUpdatedOn, and the task's CompletedDate equals it.
            DateTime saveTime = DateTime.Now;
            LocalDatabase ld = new LocalDatabase();

            // The rest of the save depends on this connection. On failure the form stays open and
            // keeps its entries.
            if (ld.ConnectToDatabase())
            {
                // Every statement below is an UPDATE keyed on TaskId and ParameterName, which
                // changes only rows that already exist. They have to be created first; on false
                // nothing is written.
                if (Utility.CreateTaskParameters(_TaskId))
                {
                    //save asset
                    if (AlternateAssetCode.Enabled && AlternateAssetCode.Text != string.Empty)
                    {
                        // Written only when the box is enabled and has text, so an empty alternate
                        // code never overwrites the stored parameter.
                        ld.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + saveTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(AlternateAssetCode.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='AlternateAssetCode'");
                        // Also records the code against the asset through _AssetId. This call gets
                        // the raw text, while the parameter row gets the cleansed text.
                        Utility.SetAlternateAssetCode(_AssetId, AlternateAssetCode.Text);
                    }

                    // Every update from here on uses the same pattern: the operative id, the
                    // shared timestamp in dd-MMM-yyyy HH:mm:ss format, the control's text after
                    // Utility.CleanseInput, and a ParameterName equal to the control's name.
                    // Disabled controls are saved too, with whatever text they hold, such as "Not
                    // applicable".
                    ld.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + saveTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(Accessible.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='Accessible'");
                    // Holds "Not applicable" when the unit was accessible, and the operative's
                    // reason when Accessible is "No".
                    ld.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + saveTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(AccessibleSpecify.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='AccessibleSpecify'");
                    ld.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + saveTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(UnitInspected.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='UnitInspected'");
                    ld.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + saveTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(OnlineOffline.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='OnlineOffline'");
                    ld.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + saveTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(FullEmpty.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='FullEmpty'");
                    ld.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + saveTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(SupplyLive.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='SupplyLive'");
                    ld.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + saveTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(DeadLegFromIsolation.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='DeadLegFromIsolation'");
                    // Saved whether it is enabled or not. When DeadLegFromIsolation is not "Yes",
                    // it holds the handler's "Not applicable".
                    ld.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + saveTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(DeadLegDescription.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='DeadLegDescription'");
                    ld.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + saveTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(PrimaryHeatingMethod.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='PrimaryHeatingMethod'");
                    // RecirculationPumpFitted decides whether the location and operational values
                    // saved next are real answers or "Not applicable".
                    ld.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + saveTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(RecirculationPumpFitted.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='RecirculationPumpFitted'");
                    ld.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + saveTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(RecirculationPumpOperational.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='RecirculationPumpOperational'");
                    ld.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + saveTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(NRVOnColdWaterSupply.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='NRVOnColdWaterSupply'");
                    // Stored as "Not applicable" when NRVOnColdWaterSupply was not answered "Yes".
                    ld.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + saveTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(ColdWaterSupplyNRVWithin1mFromCalorifier.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='ColdWaterSupplyNRVWithin1mFromCalorifier'");
                    ld.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + saveTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(UnitAdequatelyInsulated.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='UnitAdequatelyInsulated'");
                    ld.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + saveTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(LocalPipeWorkAdequatelyInsulated.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='LocalPipeWorkAdequatelyInsulated'");
                    ld.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + saveTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(ExpansionVesselPresent.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='ExpansionVesselPresent'");
                    // Free text of up to 49 characters, limited by the designer's MaxLength.
                    ld.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + saveTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(ExpansionVesselPosition.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='ExpansionVesselPosition'");
                    ld.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + saveTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(ExpansionVesselInspected.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='ExpansionVesselInspected'");
                    ld.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + saveTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(RecirculationPumpLocation.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='RecirculationPumpLocation'");
                    ld.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + saveTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(ExpansionVesselDrainFunctional.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='ExpansionVesselDrainFunctional'");
                    ld.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + saveTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(ExpansionVesselFlushed.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='ExpansionVesselFlushed'");
                    // Volume is a free text box of up to 49 characters. The text is stored as
                    // typed after cleansing, and no number is parsed.
                    ld.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + saveTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(ExpansionVesselVolume.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='ExpansionVesselVolume'");
                    ld.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + saveTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(ExpansionVesselCondition.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='ExpansionVesselCondition'");
                    ld.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + saveTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(ExpansionVesselFlowThrough.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='ExpansionVesselFlowThrough'");
                    ld.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + saveTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(ExpansionVesselDrainPresent.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='ExpansionVesselDrainPresent'");
                    ld.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + saveTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(TraceHeatingPresent.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='TraceHeatingPresent'");
                    ld.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + saveTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(TraceHeatingControlMode.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='TraceHeatingControlMode'");
                    // Operating temperature is plain text with no numeric check here, so whatever
                    // is typed is stored.
                    ld.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + saveTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(TraceHeatingOperatingTemperature.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='TraceHeatingOperatingTemperature'");
                    ld.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + saveTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(OrganicMaterialsUsed.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='OrganicMaterialsUsed'");
                    ld.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + saveTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(OverallCondition.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='OverallCondition'");
                    // The parameter name copies the control name's spelling "AddtionalNotes". The
                    // row is matched on that exact string, so changing either side stops the notes
                    // from being saved. The text is multiline and at most 255 characters.
                    ld.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + saveTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(AddtionalNotes.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='AddtionalNotes'");
                    // RemoveAsset is stored as the literal "Yes" or "No" taken from the check box
                    // state, not from control text, so it does not go through CleanseInput.
                    ld.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + saveTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + ((RemoveAsset.Checked) ? "Yes" : "No") + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='RemoveAsset'");

                    // The status depends only on Accessible being exactly "No". Any other text,
                    // including blank when RemoveAsset let validation pass, gives Complete.
                    if (Accessible.Text == "No")
                    {
                        // The task is not complete because the unit could not be reached.
                        taskstatus = "Outstanding";
                    }
                    else
                    {
                        // Covers every answer other than "No".
                        taskstatus = "Complete";
                    }

                    // CompletedDate is set for both statuses. The row also records this operative
                    // as the one who did the task.
                    ld.ExecuteSQLQuery("UPDATE [Task] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + saveTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',CompletedDate = '" + saveTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',[Status]='" + taskstatus + "', OperativeId = '" + Session.OperativeId.ToString() + "' WHERE RowId ='" + _TaskId + "'");

                    // This message only confirms that the statements were issued. The return
                    // values of ExecuteSQLQuery are not checked.
                    MessageBox.Show("Task saved to the local database", "Task Saved", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    // Returns OK to the caller and closes the dialog.
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    // The parameter rows could not be created, so nothing was written. The form
                    // stays open with its entries kept, so the user can try again.
                    MessageBox.Show("Task not saved to the local database - unable to create parameters", "Task Not Saved", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
            }
            else
            {
                // No connection was made. Nothing was written, and the form stays open.
                MessageBox.Show("Task not saved to the local database - unable to connect to database", "Task Not Saved", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }
        #endregion
        #region Control events
        /// <summary>
        /// Focus handler for temperature text boxes. It makes sure the box has a
        /// TemperatureProfile, takes a value from the on-screen keypad, and then passes the box to
        /// ProcessTemperatureResult, which labels it Hot or Cold.
        /// </summary>
        private void NumberBox_GotFocus(object sender, EventArgs e)
        {
            // Instance helper used for both the keypad and the processing of the result.
            Utility u = new Utility();

            // The Tag holds the box's TemperatureProfile. A null or empty-string Tag is treated as
            // having no profile, so a new one is attached.
            if (((TextBox)sender).Tag == null || ((TextBox)sender).Tag.ToString() == string.Empty)
            {
                ((TextBox)sender).Tag = new TemperatureProfile();
            }

            // FloatingButton is the 1×1 control at the origin that the helper receives along with
            // the sender.
            string strKeypadResult = u.TypeOnKeyPad((TextBox)sender, this.FloatingButton);

            // An empty keypad result means nothing was entered, so no result processing happens.
            if (strKeypadResult != string.Empty)
            {

                // Stays false unless the control name marks a feed reading.
                bool feedProbe = false;
                string ControlName = ((TextBox)sender).Name;
                string strTemperatureName = string.Empty;

                // Any name containing "Feed" marks the reading as a feed probe.
                if (ControlName.Contains("Feed")) { feedProbe = true; }

                // The label is chosen from the control name, and later checks override earlier
                // ones. For example, "ColdFlow" is first set to Hot by "Flow" and then changed to
                // Cold below. A name with none of these words leaves the label empty.
                if (ControlName.Contains("Flow") || ControlName.Contains("Return") || ControlName.Contains("Contact")) { strTemperatureName = "Hot"; }
                else if (ControlName.Contains("Inlet")) { strTemperatureName = "Cold"; }
                // These checks run after the Flow/Inlet choice. "HotInlet" becomes Cold and then
                // Hot.
                if (ControlName.Contains("Hot")) { strTemperatureName = "Hot"; }
                // Cold is checked last, so it wins for any name that contains both "Hot" and
                // "Cold".
                if (ControlName.Contains("Cold")) { strTemperatureName = "Cold"; }

                // Uses the same panel and floating control as the probe path, so both input routes
                // end in the same processing.
                u.ProcessTemperatureResult((TextBox)sender, _DialogPanel, this.FloatingButton, strTemperatureName , feedProbe, false, 1);

            }
        }
        /// <summary>
        /// Probe button handler. It finds the text box that goes with the button, reads a value
        /// from the probe into it, and then labels and processes the value the same way the keypad
        /// path does.
        /// </summary>
        private void TemperatureProbe_Click(object sender, EventArgs e)
        {
            Utility u = new Utility();
            // The target box is found through Utility from the clicked control and this form.
            TextBox tb = u.GetRelatedTempertureTextBox(sender, this);

            // Gives the box a TemperatureProfile before the probe reading, as on the keypad path.
            if (tb.Tag == null || tb.Tag.ToString() == string.Empty)
            {
                tb.Tag = new TemperatureProfile();
            }

            // An empty probe result skips all further processing.
            string strProbeResult = u.GetTemperatureFromProbe(tb);

            if (strProbeResult != string.Empty)

            {
                bool feedProbe = false;
                string ControlName = tb.Name;
                string strTemperatureName = string.Empty;

                // The name rules here match NumberBox_GotFocus, so a box is labelled the same way
                // whichever route filled it.
                if (ControlName.Contains("Feed")) { feedProbe = true; }

                if (ControlName.Contains("Flow") || ControlName.Contains("Return") || ControlName.Contains("Contact")) { strTemperatureName = "Hot"; }
                else if (ControlName.Contains("Inlet")) { strTemperatureName = "Cold"; }
                if (ControlName.Contains("Hot")) { strTemperatureName = "Hot"; }
                if (ControlName.Contains("Cold")) { strTemperatureName = "Cold"; }

                // The arguments are the same as on the keypad path, apart from the box, which here
                // is the related one.
                u.ProcessTemperatureResult(tb, _DialogPanel, this.FloatingButton, strTemperatureName, feedProbe, false, 1);
            }

        }
        /// <summary>
        /// Edit button. It unlocks the read-only alternate asset code box and moves focus to it.
        /// Update saves the code only if the box then has text.
        /// </summary>
        private void EditButton_Click(object sender, EventArgs e)
        {
            // The box starts read-only in the designer, so Edit is the only shown way to type into
            // it.
            AlternateAssetCode.ReadOnly = false;
            AlternateAssetCode.Focus();
        }
        /// <summary>
        /// Handles a change to Accessible. "No" asks for a reason and shuts every main question
        /// with "Not applicable". Any other value reopens them with the selection cleared, so every
        /// change of Accessible throws away the earlier answers.
        /// </summary>
        private void Accessible_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Accessible.Text == "No")
            {
                // The reason box is enabled and cleared, so the operative has to type one;
                // ValidateEntry rejects it if it is empty.
                AccessibleSpecify.Enabled = true;
                AccessibleSpecify.Text = string.Empty;

                // Each main question is disabled and given "Not applicable". When this changes a
                // selection, that combo's own handler also runs and shuts its dependent fields.
                UnitInspected.Enabled = false;
                UnitInspected.SelectedItem = "Not applicable";

                OnlineOffline.Enabled = false;
                OnlineOffline.SelectedItem = "Not applicable";

                FullEmpty.Enabled = false;
                FullEmpty.SelectedItem = "Not applicable";

                SupplyLive.Enabled = false;
                SupplyLive.SelectedItem = "Not applicable";

                DeadLegFromIsolation.Enabled = false;
                DeadLegFromIsolation.SelectedItem = "Not applicable";

                PrimaryHeatingMethod.Enabled = false;
                PrimaryHeatingMethod.SelectedItem = "Not applicable";

                RecirculationPumpFitted.Enabled = false;
                RecirculationPumpFitted.SelectedItem = "Not applicable";

                NRVOnColdWaterSupply.Enabled = false;
                NRVOnColdWaterSupply.SelectedItem = "Not applicable";

                UnitAdequatelyInsulated.Enabled = false;
                UnitAdequatelyInsulated.SelectedItem = "Not applicable";

                LocalPipeWorkAdequatelyInsulated.Enabled = false;
                LocalPipeWorkAdequatelyInsulated.SelectedItem = "Not applicable";

                // Shutting ExpansionVesselPresent passes on to its position and inspected fields
                // through its own handler.
                ExpansionVesselPresent.Enabled = false;
                ExpansionVesselPresent.SelectedItem = "Not applicable";

                TraceHeatingPresent.Enabled = false;
                TraceHeatingPresent.SelectedItem = "Not applicable";

                OrganicMaterialsUsed.Enabled = false;
                OrganicMaterialsUsed.SelectedItem = "Not applicable";

                OverallCondition.Enabled = false;
                OverallCondition.SelectedItem = "Not applicable";

            }
            else
            {
                // Covers every value other than "No". The reason box is disabled and given "Not
                // applicable", so it passes the non-empty check and is saved with that text.
                AccessibleSpecify.Enabled = false;
                AccessibleSpecify.Text = "Not applicable";

                // Each question is re-enabled with its selection cleared, so it has to be answered
                // again.
                UnitInspected.Enabled = true;
                UnitInspected.SelectedItem = string.Empty;

                OnlineOffline.Enabled = true;
                OnlineOffline.SelectedItem = string.Empty;

                FullEmpty.Enabled = true;
                FullEmpty.SelectedItem = string.Empty;

                SupplyLive.Enabled = true;
                SupplyLive.SelectedItem = string.Empty;

                DeadLegFromIsolation.Enabled = true;
                DeadLegFromIsolation.SelectedItem = string.Empty;

                PrimaryHeatingMethod.Enabled = true;
                PrimaryHeatingMethod.SelectedItem = string.Empty;

                RecirculationPumpFitted.Enabled = true;
                RecirculationPumpFitted.SelectedItem = string.Empty;

                NRVOnColdWaterSupply.Enabled = true;
                NRVOnColdWaterSupply.SelectedItem = string.Empty;

                UnitAdequatelyInsulated.Enabled = true;
                UnitAdequatelyInsulated.SelectedItem = string.Empty;

                LocalPipeWorkAdequatelyInsulated.Enabled = true;
                LocalPipeWorkAdequatelyInsulated.SelectedItem = string.Empty;

                ExpansionVesselPresent.Enabled = true;
                ExpansionVesselPresent.SelectedItem = string.Empty;

                TraceHeatingPresent.Enabled = true;
                TraceHeatingPresent.SelectedItem = string.Empty;

                OrganicMaterialsUsed.Enabled = true;
                OrganicMaterialsUsed.SelectedItem = string.Empty;

                OverallCondition.Enabled = true;
                OverallCondition.SelectedItem = string.Empty;


            }

        }
        /// <summary>
        /// The follow-up question is only open when the answer is exactly "Yes". Any other answer
        /// disables it and fills in "Not applicable", so it passes validation and is saved with
        /// that text.
        /// </summary>
        private void NRVOnColdWaterSupply_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (NRVOnColdWaterSupply.Text == "Yes")
            {
                ColdWaterSupplyNRVWithin1mFromCalorifier.Enabled = true;
                ColdWaterSupplyNRVWithin1mFromCalorifier.Text = string.Empty;
            }
            else {
                ColdWaterSupplyNRVWithin1mFromCalorifier.Enabled = false;
                ColdWaterSupplyNRVWithin1mFromCalorifier.Text = "Not applicable";
            }
        }
        /// <summary>
        /// Shows the location and operational questions only when a recirculation pump is fitted
        /// ("Yes"). Any other answer fills both with "Not applicable".
        /// </summary>
        private void RecirculationPumpFitted_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (RecirculationPumpFitted.Text == "Yes")
            {
                RecirculationPumpLocation.Enabled = true;
                RecirculationPumpLocation.Text = string.Empty;

                RecirculationPumpOperational.Enabled = true;
                RecirculationPumpOperational.Text = string.Empty;
            }
            else
            {
                RecirculationPumpLocation.Enabled = false;
                RecirculationPumpLocation.Text = "Not applicable";

                RecirculationPumpOperational.Enabled = false;
                RecirculationPumpOperational.Text = "Not applicable";

            }
        }
        /// <summary>
        /// Top of a three-level chain. Present opens position and inspected, Inspected opens
        /// volume, condition, flow-through and drain-fitted, and DrainPresent opens drain-working
        /// and flushed. A "Yes" clears the fields it opens; any other answer disables them and
        /// fills in "Not applicable".
        /// </summary>
        private void ExpansionVesselPresent_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ExpansionVesselPresent.Text == "Yes")
            {
                ExpansionVesselPosition.Enabled = true;
                ExpansionVesselPosition.Text = string.Empty;

                ExpansionVesselInspected.Enabled = true;
                ExpansionVesselInspected.Text = string.Empty;
            }
            else
            {
                ExpansionVesselPosition.Enabled = false;
                ExpansionVesselPosition.Text = "Not applicable";

                ExpansionVesselInspected.Enabled = false;
                ExpansionVesselInspected.Text = "Not applicable";
            }
        }
        /// <summary>
        /// Second level of the chain. The four vessel details are asked for only when the vessel
        /// was inspected.
        /// </summary>
        private void ExpansionVesselInspected_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ExpansionVesselInspected.Text == "Yes")
            {
                ExpansionVesselVolume.Enabled = true;
                ExpansionVesselVolume.Text = string.Empty;

                ExpansionVesselCondition.Enabled = true;
                ExpansionVesselCondition.Text = string.Empty;

                ExpansionVesselFlowThrough.Enabled = true;
                ExpansionVesselFlowThrough.Text = string.Empty;

                ExpansionVesselDrainPresent.Enabled = true;
                ExpansionVesselDrainPresent.Text = string.Empty;
            }
            else
            {
                ExpansionVesselVolume.Enabled = false;
                ExpansionVesselVolume.Text = "Not applicable";

                ExpansionVesselCondition.Enabled = false;
                ExpansionVesselCondition.Text = "Not applicable";

                ExpansionVesselFlowThrough.Enabled = false;
                ExpansionVesselFlowThrough.Text = "Not applicable";

                ExpansionVesselDrainPresent.Enabled = false;
                ExpansionVesselDrainPresent.Text = "Not applicable";
            }
        }
        /// <summary>
        /// Third level of the chain. The drain working and flushed questions are open only when a
        /// drain is fitted ("Yes").
        /// </summary>
        private void ExpansionVesselDrainPresent_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ExpansionVesselDrainPresent.Text == "Yes")
            {
                ExpansionVesselDrainFunctional.Enabled = true;
                ExpansionVesselDrainFunctional.Text = string.Empty;
                ExpansionVesselFlushed.Enabled = true;
                ExpansionVesselFlushed.Text = string.Empty;
            }
            else
            {
                ExpansionVesselDrainFunctional.Enabled = false;
                ExpansionVesselDrainFunctional.Text = "Not applicable";
                ExpansionVesselFlushed.Enabled = false;
                ExpansionVesselFlushed.Text = "Not applicable";
            }
        }
        /// <summary>
        /// The control mode and operating temperature are open only when the answer is "Yes".
        /// Otherwise both hold "Not applicable", which is also what the temperature box saves.
        /// </summary>
        private void TraceHeatingPresent_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (TraceHeatingPresent.Text == "Yes")
            {
                TraceHeatingControlMode.Enabled = true;
                TraceHeatingControlMode.Text = string.Empty;

                TraceHeatingOperatingTemperature.Enabled = true;
                TraceHeatingOperatingTemperature.Text = string.Empty;
            }
            else
            {
                TraceHeatingControlMode.Enabled = false;
                TraceHeatingControlMode.Text = "Not applicable";

                TraceHeatingOperatingTemperature.Enabled = false;
                TraceHeatingOperatingTemperature.Text = "Not applicable";
            }
        }
        /// <summary>
        /// The description box is open only when isolation has created deadlegs ("Yes"). Otherwise
        /// it holds "Not applicable".
        /// </summary>
        private void DeadLegFromIsolation_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (DeadLegFromIsolation.Text == "Yes")
            {
                DeadLegDescription.Enabled = true;
                DeadLegDescription.Text = string.Empty;
            }
            else
            {
                DeadLegDescription.Enabled = false;
                DeadLegDescription.Text = "Not applicable";
            }
        }
        #endregion
        #region Helpers

        /// <summary>
        /// Returns true only when every required control has text. Each empty control is coloured
        /// blue and the checks go on, so one pass flags every gap. When RemoveAsset is checked it
        /// returns true without any checks.
        /// </summary>
        private bool ValidateEntry()
        {
            bool result = true;
            // Becomes true only when Accessible is exactly "Yes". That is the only case in which
            // the detailed block below is checked.
            bool accessible = false;

            if (!RemoveAsset.Checked)
            {
                // If Accessible is blank it is flagged, and because accessible stays false, the
                // detailed questions are not checked on this pass.
                if (string.IsNullOrEmpty(Accessible.Text)) { Accessible.BackColor = System.Drawing.Color.Blue; result = false; }
                else if (Accessible.Text == "Yes") { accessible = true; }

                // Checked whatever Accessible says. After a "Yes" the handler has filled it with
                // "Not applicable", and after a "No" it needs a typed reason.
                if (string.IsNullOrEmpty(AccessibleSpecify.Text)) { AccessibleSpecify.BackColor = System.Drawing.Color.Blue; result = false; }

                // This block relies on the change handlers having filled the disabled dependent
                // fields with "Not applicable". For example, pump fitted "No" fills the pump
                // location and operational fields, so both pass.
                if (accessible)
                {
                    if (string.IsNullOrEmpty(UnitInspected.Text)) { UnitInspected.BackColor = System.Drawing.Color.Blue; result = false; }

                    if (string.IsNullOrEmpty(OnlineOffline.Text)) { OnlineOffline.BackColor = System.Drawing.Color.Blue; result = false; }

                    if (string.IsNullOrEmpty(FullEmpty.Text)) { FullEmpty.BackColor = System.Drawing.Color.Blue; result = false; }

                    if (string.IsNullOrEmpty(SupplyLive.Text)) { SupplyLive.BackColor = System.Drawing.Color.Blue; result = false; }

                    if (string.IsNullOrEmpty(DeadLegFromIsolation.Text)) { DeadLegFromIsolation.BackColor = System.Drawing.Color.Blue; result = false; }

                    // Passes on "Not applicable" when no deadlegs were reported, and needs a typed
                    // description after "Yes".
                    if (string.IsNullOrEmpty(DeadLegDescription.Text)) { DeadLegDescription.BackColor = System.Drawing.Color.Blue; result = false; }

                    if (string.IsNullOrEmpty(PrimaryHeatingMethod.Text)) { PrimaryHeatingMethod.BackColor = System.Drawing.Color.Blue; result = false; }

                    if (string.IsNullOrEmpty(RecirculationPumpFitted.Text)) { RecirculationPumpFitted.BackColor = System.Drawing.Color.Blue; result = false; }

                    if (string.IsNullOrEmpty(RecirculationPumpOperational.Text)) { RecirculationPumpOperational.BackColor = System.Drawing.Color.Blue; result = false; }

                    if (string.IsNullOrEmpty(NRVOnColdWaterSupply.Text)) { NRVOnColdWaterSupply.BackColor = System.Drawing.Color.Blue; result = false; }

                    if (string.IsNullOrEmpty(ColdWaterSupplyNRVWithin1mFromCalorifier.Text)) { ColdWaterSupplyNRVWithin1mFromCalorifier.BackColor = System.Drawing.Color.Blue; result = false; }

                    if (string.IsNullOrEmpty(UnitAdequatelyInsulated.Text)) { UnitAdequatelyInsulated.BackColor = System.Drawing.Color.Blue; result = false; }

                    if (string.IsNullOrEmpty(LocalPipeWorkAdequatelyInsulated.Text)) { LocalPipeWorkAdequatelyInsulated.BackColor = System.Drawing.Color.Blue; result = false; }

                    if (string.IsNullOrEmpty(ExpansionVesselPresent.Text)) { ExpansionVesselPresent.BackColor = System.Drawing.Color.Blue; result = false; }

                    // Each vessel field passes without an answer from the user once a "No" higher
                    // in the chain has filled it with "Not applicable".
                    if (string.IsNullOrEmpty(ExpansionVesselPosition.Text)) { ExpansionVesselPosition.BackColor = System.Drawing.Color.Blue; result = false; }

                    if (string.IsNullOrEmpty(ExpansionVesselInspected.Text)) { ExpansionVesselInspected.BackColor = System.Drawing.Color.Blue; result = false; }

                    if (string.IsNullOrEmpty(RecirculationPumpLocation.Text)) { RecirculationPumpLocation.BackColor = System.Drawing.Color.Blue; result = false; }

                    if (string.IsNullOrEmpty(ExpansionVesselDrainFunctional.Text)) { ExpansionVesselDrainFunctional.BackColor = System.Drawing.Color.Blue; result = false; }

                    if (string.IsNullOrEmpty(ExpansionVesselFlushed.Text)) { ExpansionVesselFlushed.BackColor = System.Drawing.Color.Blue; result = false; }

                    if (string.IsNullOrEmpty(ExpansionVesselVolume.Text)) { ExpansionVesselVolume.BackColor = System.Drawing.Color.Blue; result = false; }

                    if (string.IsNullOrEmpty(ExpansionVesselCondition.Text)) { ExpansionVesselCondition.BackColor = System.Drawing.Color.Blue; result = false; }

                    if (string.IsNullOrEmpty(ExpansionVesselFlowThrough.Text)) { ExpansionVesselFlowThrough.BackColor = System.Drawing.Color.Blue; result = false; }

                    if (string.IsNullOrEmpty(ExpansionVesselDrainPresent.Text)) { ExpansionVesselDrainPresent.BackColor = System.Drawing.Color.Blue; result = false; }

                    if (string.IsNullOrEmpty(TraceHeatingPresent.Text)) { TraceHeatingPresent.BackColor = System.Drawing.Color.Blue; result = false; }

                    if (string.IsNullOrEmpty(TraceHeatingControlMode.Text)) { TraceHeatingControlMode.BackColor = System.Drawing.Color.Blue; result = false; }

                    // Only checks that the field has text. Any non-empty text passes.
                    if (string.IsNullOrEmpty(TraceHeatingOperatingTemperature.Text)) { TraceHeatingOperatingTemperature.BackColor = System.Drawing.Color.Blue; result = false; }

                    if (string.IsNullOrEmpty(OrganicMaterialsUsed.Text)) { OrganicMaterialsUsed.BackColor = System.Drawing.Color.Blue; result = false; }

                    if (string.IsNullOrEmpty(OverallCondition.Text)) { OverallCondition.BackColor = System.Drawing.Color.Blue; result = false; }

                }

            }

            // False if at least one check failed. The caller then shows the warning and saves
            // nothing.
            return result;

        }
        #endregion

    }
}
