/*
 * Drives the data-entry screen for a general visual inspection of a water storage tank, backed by
 * a local database. The TaskId constructor stores the task key. The Load handler then reads the
 * task and its asset, shows the location, reference and asset number, and hands each combo box to
 * Utility.GetReferenceList. Selection-change handlers enable or disable dependent fields in
 * chains, either clearing them for input or filling them with "Not applicable". The Update menu
 * runs ValidateEntry, makes sure TaskParameter rows exist, writes one UPDATE per field keyed by
 * task and parameter name, and then stamps the Task row with a status.
 */
namespace WeltaTra.TaskForms
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    
    /// <summary>
    /// Form containing the General Visual Inspection task form for Water Storage Tanks
    /// </summary>
    public partial class WaterStorageTanksGeneralVisualInspection : Form
    {
        /// <summary>
        /// A single panel instance is shared by the keypad and probe handlers and passed to
        /// Utility.ProcessTemperatureResult each time, so both entry paths work against the same
        /// panel for the life of the form.
        /// </summary>
        private TemperaturePanel _DialogPanel = new TemperaturePanel();
        
        /// <summary>
        /// Store the Probe Status
        /// </summary>
        private bool _ProbeStatus;
        
        /// <summary>
        /// Holds the RowID of the Task
        /// </summary>
        private Guid _TaskId;

        /// <summary>
        /// Holds the RowID of the Asset
        /// </summary>
        private Guid _AssetId;

        /// <summary>
        /// Parameterless constructor used directly by the designer and chained to by the TaskId
        /// overload, so the controls always exist before any task key is stored.
        /// </summary>
        public WaterStorageTanksGeneralVisualInspection()
        {
            // Builds every control, fills the designer's default combo items and wires the event
            // handlers, including Load. It must run before any handler or field access touches a
            // control.
            this.InitializeComponent();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="TaskId">RowId of Asset To Display</param>
        public WaterStorageTanksGeneralVisualInspection(Guid TaskId)
            : this()
        {
            // The stored key is read later by the Load query, by every TaskParameter UPDATE and by
            // the final Task UPDATE. It must therefore be set before the form is shown.
            _TaskId = TaskId;
        }

        #region Event Processing

        /// <summary>
        /// Activites to be performed during Page Load.
        /// </summary>
        /// <param name="sender">Sending Object</param>
        /// <param name="e">Arguments</param>
        private void WaterStorageTanksGeneralVisualInspection_Load(object sender, EventArgs e)
        {
            // Load Local Data into the Screen Attributes
            _ProbeStatus = Session.ProbeAddress > 0 && Session.ProbeConnected ? true : false;

            // A new LocalDatabase object is created for this load only; MenuItemUpdate_Click
            // creates its own, so no connection is held between the two.
            LocalDatabase LocalDatabase = new LocalDatabase();
            // If the connection fails, the whole block is skipped. The labels keep their designer
            // sample text, and no combo is passed to GetReferenceList.
            if (LocalDatabase.ConnectToDatabase())
            {
                // The query is assembled in two parts: the join of Task to Asset on AssetId, then
                // a WHERE clause on the task's RowId.
                System.Text.StringBuilder SqlStatement = new System.Text.StringBuilder();

                // Retrieve Task Information
                SqlStatement.Append("SELECT [Task].[LocationName], [Task].[AssetType], [Task].[TaskRef], [Task].[AssetId], [Asset].[HotType], [Asset].[ColdType], [Task].[AssetNumber], [Task].[RowId] FROM [Task] INNER JOIN [Asset] ON [Task].[AssetId] = [Asset].[RowId] ");
                // The Guid is written in its default ToString form (hyphen-separated hex) inside
                // quotes, so the RowId column must compare equal to that text form.
                SqlStatement.Append("WHERE [Task].[RowId] = '" + _TaskId.ToString() + "' ");

                // Rows come back as a DataTable named "TaskData". Only the first row is used
                // below, so any further rows the join might return are ignored.
                DataTable AssetDetails = LocalDatabase.GetTableData("TaskData", SqlStatement.ToString());

                // Save identifiers
                if (AssetDetails.Rows.Count > 0)
                {
                    // Location, reference and asset number are shown as text. ToString on a DBNull
                    // column value gives an empty string rather than failing.
                    AssetLocation.Text = AssetDetails.Rows[0]["LocationName"].ToString();
                    TaskReference.Text = AssetDetails.Rows[0]["TaskRef"].ToString();
                    AssetNumber.Text = AssetDetails.Rows[0]["AssetNumber"].ToString();
                    // The direct cast needs the AssetId column to hold a Guid; a DBNull there
                    // would throw InvalidCastException. The value is kept for
                    // Utility.SetAlternateAssetCode on save.
                    _AssetId = (Guid)AssetDetails.Rows[0]["AssetId"];
                }
                else
                {
                    // When no task row matches, the location label shows a message and the two
                    // read-only boxes are cleared. _AssetId is left untouched.
                    AssetLocation.Text = "Asset not Found";
                    TaskReference.Text = string.Empty;
                    AssetNumber.Text = string.Empty;
                }

                // Populate list boxes
                Utility.GetReferenceList(Accessible, "YN", string.Empty);
                // Differs from the Accessible call only in the qualifier "Deferrable". The same YN
                // list name is passed with different qualifiers throughout, so the qualifier is
                // the only thing that varies between these yes/no combos.
                Utility.GetReferenceList(UnitInspected, "YN", "Deferrable");
                Utility.GetReferenceList(OnlineOffline, "OnlineOffline", string.Empty);
                // FullEmpty uses its own "FullEmpty" list with the "Extended" qualifier, while
                // OnlineOffline on the line above uses its own list with no qualifier.
                Utility.GetReferenceList(FullEmpty, "FullEmpty", "Extended");
                Utility.GetReferenceList(SupplyLive, "YN", "Deferrable");
                Utility.GetReferenceList(DeadLegFromIsolation, "YN", string.Empty);
                Utility.GetReferenceList(TankSpaceRecievesNaturalLight, "YN", "Deferrable");
                Utility.GetReferenceList(TankSpaceVerminAccess, "YN", "Deferrable");
                // The lid questions (fitted, vented, screened, tight, insulated, top clean) all
                // request YN with "BySight". LidVented and LidScreened also use YN here, even
                // though their designer items are vent/screen options.
                Utility.GetReferenceList(LidFitted, "YN", "BySight");
                Utility.GetReferenceList(LidVented, "YN", "BySight");
                Utility.GetReferenceList(LidScreened, "YN", "BySight");
                Utility.GetReferenceList(LidTightlyFitted, "YN", "BySight");
                Utility.GetReferenceList(LidInsulatedAdequately, "YN", "BySight");
                // The lid material is the only lid combo fed from a dedicated list, requested with
                // "ByEnquiry".
                Utility.GetReferenceList(LidMaterialOfConstruction, "LidMaterialOfConstruction", "ByEnquiry");
                Utility.GetReferenceList(TopOfLidClean, "YN", "BySight");
                Utility.GetReferenceList(RodentInsectScreensFitted, "YN", "BySight");
                // Tank vermin access, unit insulation, pipework insulation and lead pipework share
                // YN with "Extended".
                Utility.GetReferenceList(TankAllowsOtherVerminAccess, "YN", "Extended");
                Utility.GetReferenceList(UnitAdequatelyInsulated, "YN", "Extended");
                Utility.GetReferenceList(LocalPipeWorkAdequatelyInsulated, "YN", "Extended");
                Utility.GetReferenceList(HotSourceExpasionPipesIntoTank, "YN", "BySight");
                Utility.GetReferenceList(HotSourceExpansonPipesTightlyFitted, "YN", "BySight");
                Utility.GetReferenceList(LeadPipeWorkIdentified, "YN", "Extended");
                // The pressurisation vessel group mostly requests YN with "ByEnquiry"; vessel
                // condition and flushing on the following lines use other list names with
                // "Deferrable".
                Utility.GetReferenceList(ExpansionVesselPresent, "YN", "ByEnquiry");
                Utility.GetReferenceList(ExpansionVesselInspected, "YN", "ByEnquiry");
                // The "Condition3" list is also requested for the internal coating condition and
                // the overall condition further down, with different qualifiers.
                Utility.GetReferenceList(ExpansionVesselCondition, "Condition3", "Deferrable");
                Utility.GetReferenceList(ExpansionVesselFlowThrough, "YN", "ByEnquiry");
                Utility.GetReferenceList(ExpansionVesselDrainPresent, "YN", "ByEnquiry");
                Utility.GetReferenceList(ExpansionVesselDrainFunctional, "YN", "ByEnquiry");
                // The flushed combo asks for the "FlushingFrequency" list, so its entries need not
                // match the Yes/No designer items.
                Utility.GetReferenceList(ExpansionVesselFlushed, "FlushingFrequency", "Deferrable");
                Utility.GetReferenceList(TraceHeatingPresent, "YN", "ByEnquiry");
                // The trace heating control mode has its own list name, requested with "ByEnquiry"
                // like the presence question above it.
                Utility.GetReferenceList(TraceHeatingControlMode, "TraceHeatingControlMode", "ByEnquiry");
                Utility.GetReferenceList(InletsOppositeOutlets, "YN", "BySight");
                Utility.GetReferenceList(SparagePipePresent, "YN", "BySight");
                Utility.GetReferenceList(TankInternalyCoated, "YN", "BySight");
                // The coating material list is requested with "Extended", while its sibling
                // condition combo uses "BySight".
                Utility.GetReferenceList(InternalCoatingMaterial, "TankInternalCoatingMaterial", "Extended");
                Utility.GetReferenceList(ConditionInternalCoating, "Condition3", "BySight");
                // The four 0-10 score combos (corrosion, sludge, biological growth, water surface
                // dirt) all request the "ConditionScore" list with "BySight".
                Utility.GetReferenceList(CorrosionScore, "ConditionScore", "BySight");
                Utility.GetReferenceList(SludgeDebrisScore, "ConditionScore", "BySight");
                Utility.GetReferenceList(StagnationPresent, "YN", "BySight");
                Utility.GetReferenceList(BiologicalGrowthVisibleScore, "ConditionScore", "BySight");
                Utility.GetReferenceList(WaterSurfaceDirtScore, "ConditionScore", "BySight");
                Utility.GetReferenceList(TankSpaceAdequatelyVentilated, "YN", "Deferrable");
                Utility.GetReferenceList(OrganicMaterialsUsed, "YN", "ByEnquiry");
                // The overall condition is the last list requested, so it is filled only after
                // every other combo.
                Utility.GetReferenceList(OverallCondition, "Condition3", "Deferrable");
            }
        }

        /// <summary>
        /// Go back to Previous Screen.
        /// </summary>
        /// <param name="sender">Sending Object.</param>
        /// <param name="e">Arguments.</param>
        private void MenuItemBack_Click(object sender, EventArgs e)
        {
            // Nothing happens unless Utility.ConfirmClosing returns true. Declining keeps the form
            // open with its entries intact.
            if (Utility.ConfirmClosing() == true)
            {
                // On a form shown with ShowDialog, setting DialogResult closes it and returns
                // Cancel to the caller. Nothing is written to the database on this path.
                this.DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Add Results and close the Screen.
        /// </summary>
        /// <param name="sender">Sending Object.</param>
        /// <param name="e">Arguments.</param>
        private void MenuItemUpdate_Click(object sender, EventArgs e)
        {
            // Validation runs before any database work, so an incomplete form never reaches the
            // connection or the parameter writes.
            if (!this.ValidateEntry())
            {
                // Display any error
                MessageBox.Show("Please complete all fields highlighted in blue", "Incomplete record", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                // Returning here leaves the blue highlights set by ValidateEntry, so the user can
                // see which fields to complete.
                return;
            }

            // A wait cursor is shown for the run of UPDATE statements that follows.
            Cursor.Current = Cursors.WaitCursor;

            // Get Current DateTime
            DateTime SaveDateTime = DateTime.Now;

            // Each save opens its own LocalDatabase instance, independent of the one used during
            // Load.
            LocalDatabase LocalDatabase = new LocalDatabase();
            // A failed connection goes straight to the "unable to connect" message in the final
            // else; DialogResult stays unset, so the form stays open.
            if (LocalDatabase.ConnectToDatabase())
            {
                // Check to ensure that the TaskParameter records have been created
                if (Utility.CreateTaskParameters(_TaskId))
                {
                    // Update parameters
                    if (AlternateAssetCode.Enabled && AlternateAssetCode.Text != string.Empty)
                    {
                        // The alternate code is written only when the box is enabled and
                        // non-empty, so a blank box leaves the stored parameter as it was. Like
                        // the other free-text boxes, it goes through Utility.CleanseInput rather
                        // than EscapeSqlValue.
                        LocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + SaveDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(AlternateAssetCode.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='AlternateAssetCode'");
                        // The raw, uncleansed text is passed with _AssetId from Load. If Load
                        // found no task, _AssetId still holds its default value at this point.
                        Utility.SetAlternateAssetCode(_AssetId, AlternateAssetCode.Text);
                    }

                    // Each parameter write follows this pattern: operative id, SaveDateTime as
                    // dd-MMM-yyyy HH:mm:ss (MMM is the current culture's abbreviated month), and
                    // the control text, matched on TaskId and ParameterName. Combo values go
                    // through EscapeSqlValue, so the text it's is sent as the literal 'it''s'.
                    LocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + SaveDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + EscapeSqlValue(Accessible.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='Accessible'");
                    // The Accessible specification is free text, so it goes through
                    // Utility.CleanseInput. When Accessible is anything but No, it holds "Not
                    // applicable" or the designer's "N/A".
                    LocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + SaveDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(AccessibleSpecify.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='AccessibleSpecify'");
                    // All statements reuse the one SaveDateTime taken above, so every parameter
                    // row written in this save carries an identical timestamp.
                    LocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + SaveDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + EscapeSqlValue(UnitInspected.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='UnitInspected'");
                    LocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + SaveDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + EscapeSqlValue(OnlineOffline.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='OnlineOffline'");
                    LocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + SaveDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + EscapeSqlValue(FullEmpty.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='FullEmpty'");
                    LocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + SaveDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + EscapeSqlValue(SupplyLive.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='SupplyLive'");
                    LocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + SaveDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + EscapeSqlValue(DeadLegFromIsolation.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='DeadLegFromIsolation'");
                    // The dead-leg description is free text and is cleansed like the notes. It
                    // holds "Not applicable" unless the dead-leg answer is Yes.
                    LocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + SaveDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(DeadLegDescription.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='DeadLegDescription'");
                    // The ParameterName literals must match the names created by
                    // Utility.CreateTaskParameters exactly, including spellings such as Recieves;
                    // otherwise the WHERE clause matches no row.
                    LocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + SaveDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + EscapeSqlValue(TankSpaceRecievesNaturalLight.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='TankSpaceRecievesNaturalLight'");
                    LocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + SaveDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + EscapeSqlValue(TankSpaceVerminAccess.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='TankSpaceVerminAccess'");
                    LocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + SaveDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + EscapeSqlValue(LidFitted.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='LidFitted'");
                    LocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + SaveDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + EscapeSqlValue(LidVented.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='LidVented'");
                    LocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + SaveDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + EscapeSqlValue(LidScreened.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='LidScreened'");
                    LocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + SaveDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + EscapeSqlValue(LidTightlyFitted.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='LidTightlyFitted'");
                    LocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + SaveDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + EscapeSqlValue(LidInsulatedAdequately.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='LidInsulatedAdequately'");
                    LocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + SaveDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + EscapeSqlValue(LidMaterialOfConstruction.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='LidMaterialOfConstruction'");
                    LocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + SaveDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + EscapeSqlValue(TopOfLidClean.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='TopOfLidClean'");
                    LocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + SaveDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + EscapeSqlValue(RodentInsectScreensFitted.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='RodentInsectScreensFitted'");
                    LocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + SaveDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + EscapeSqlValue(TankAllowsOtherVerminAccess.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='TankAllowsOtherVerminAccess'");
                    LocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + SaveDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + EscapeSqlValue(UnitAdequatelyInsulated.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='UnitAdequatelyInsulated'");
                    LocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + SaveDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + EscapeSqlValue(LocalPipeWorkAdequatelyInsulated.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='LocalPipeWorkAdequatelyInsulated'");
                    LocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + SaveDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + EscapeSqlValue(HotSourceExpasionPipesIntoTank.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='HotSourceExpasionPipesIntoTank'");
                    // The number of pipes comes from a TextBox, yet it is escaped like the combo
                    // values rather than cleansed; the stored value can be "Not applicable" when
                    // pipes are not fed into the tank.
                    LocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + SaveDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + EscapeSqlValue(NumberOfHotSourceExpansionPipes.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='NumberOfHotSourceExpansionPipes'");
                    LocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + SaveDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + EscapeSqlValue(HotSourceExpansonPipesTightlyFitted.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='HotSourceExpansonPipesTightlyFitted'");
                    LocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + SaveDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + EscapeSqlValue(LeadPipeWorkIdentified.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='LeadPipeWorkIdentified'");
                    LocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + SaveDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + EscapeSqlValue(ExpansionVesselPresent.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='ExpansionVesselPresent'");
                    // The vessel position and vessel volume are free text boxes, but both use
                    // EscapeSqlValue. Each holds "Not applicable" while its controlling answer is
                    // not Yes.
                    LocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + SaveDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + EscapeSqlValue(ExpansionVesselPosition.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='ExpansionVesselPosition'");
                    LocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + SaveDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + EscapeSqlValue(ExpansionVesselInspected.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='ExpansionVesselInspected'");
                    LocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + SaveDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + EscapeSqlValue(ExpansionVesselVolume.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='ExpansionVesselVolume'");
                    LocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + SaveDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + EscapeSqlValue(ExpansionVesselCondition.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='ExpansionVesselCondition'");
                    LocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + SaveDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + EscapeSqlValue(ExpansionVesselFlowThrough.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='ExpansionVesselFlowThrough'");
                    LocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + SaveDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + EscapeSqlValue(ExpansionVesselDrainPresent.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='ExpansionVesselDrainPresent'");
                    LocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + SaveDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + EscapeSqlValue(ExpansionVesselDrainFunctional.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='ExpansionVesselDrainFunctional'");
                    LocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + SaveDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + EscapeSqlValue(ExpansionVesselFlushed.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='ExpansionVesselFlushed'");
                    LocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + SaveDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + EscapeSqlValue(TraceHeatingPresent.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='TraceHeatingPresent'");
                    LocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + SaveDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + EscapeSqlValue(TraceHeatingControlMode.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='TraceHeatingControlMode'");
                    // The operating temperature is stored as whatever text the box holds; no
                    // numeric parsing happens before the write.
                    LocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + SaveDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + EscapeSqlValue(TraceHeatingOperatingTemperature.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='TraceHeatingOperatingTemperature'");
                    LocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + SaveDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + EscapeSqlValue(InletsOppositeOutlets.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='InletsOppositeOutlets'");
                    LocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + SaveDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + EscapeSqlValue(SparagePipePresent.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='SparagePipePresent'");
                    // The parameter name keeps the control's spelling TankInternalyCoated, while
                    // the handler that reacts to it is spelled TankInternallyCoated.
                    LocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + SaveDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + EscapeSqlValue(TankInternalyCoated.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='TankInternalyCoated'");
                    LocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + SaveDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + EscapeSqlValue(InternalCoatingMaterial.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='InternalCoatingMaterial'");
                    LocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + SaveDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + EscapeSqlValue(ConditionInternalCoating.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='ConditionInternalCoating'");
                    LocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + SaveDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + EscapeSqlValue(CorrosionScore.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='CorrosionScore'");
                    LocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + SaveDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + EscapeSqlValue(SludgeDebrisScore.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='SludgeDebrisScore'");
                    LocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + SaveDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + EscapeSqlValue(StagnationPresent.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='StagnationPresent'");
                    LocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + SaveDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + EscapeSqlValue(BiologicalGrowthVisibleScore.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='BiologicalGrowthVisibleScore'");
                    LocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + SaveDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + EscapeSqlValue(WaterSurfaceDirtScore.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='WaterSurfaceDirtScore'");
                    LocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + SaveDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + EscapeSqlValue(TankSpaceAdequatelyVentilated.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='TankSpaceAdequatelyVentilated'");
                    LocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + SaveDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + EscapeSqlValue(OrganicMaterialsUsed.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='OrganicMaterialsUsed'");
                    LocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + SaveDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + EscapeSqlValue(OverallCondition.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='OverallCondition'");
                    // The additional notes allow up to 255 characters in the designer and are
                    // cleansed like the other free-text fields.
                    LocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + SaveDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(AddtionalNotes.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='AddtionalNotes'");
                    // The checkbox is stored as the text "Yes" or "No", not as a boolean.
                    LocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + SaveDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + (RemoveAsset.Checked ? "Yes" : "No") + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='RemoveAsset'");

                    // Update the Task Record
                    string TaskStatus = Accessible.Text == "No" ? "Outstanding" : "Complete";
                    // TaskStatus is "Outstanding" only when Accessible reads exactly "No". "Yes",
                    // an empty box (possible when Remove Asset skipped validation) or any other
                    // text gives "Complete". CompletedDate and LastUpdatedOn both get SaveDateTime
                    // whichever status is chosen, and OperativeId is set to the current session's
                    // operative.
                    LocalDatabase.ExecuteSQLQuery("UPDATE [Task] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + SaveDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',CompletedDate = '" + SaveDateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',[Status]='" + TaskStatus + "', OperativeId = '" + Session.OperativeId.ToString() + "' WHERE RowId ='" + _TaskId + "'");

                    // The confirmation is shown after all statements have been issued. No result
                    // from ExecuteSQLQuery is inspected before it appears.
                    MessageBox.Show("Task saved to the local database", "Task Saved", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    // Setting OK closes a dialog-shown form and tells the caller that the task was
                    // saved.
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    // This path is reached when Utility.CreateTaskParameters returns false. No
                    // UPDATE has run yet, and the form stays open.
                    MessageBox.Show("Task not saved to the local database - unable to create parameters", "Task Not Saved", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
            }
            else
            {
                // Connection failure leaves the form open with all entries kept, so the user can
                // retry Update.
                MessageBox.Show("Task not saved to the local database - unable to connect to database", "Task Not Saved", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Event Handler for the Got Focus of the Numberic Boxes.  Displays the Numeric Keypad
        /// </summary>
        /// <param name="sender">Sending Object</param>
        /// <param name="e">Event Arguements</param>
        private void NumberBox_GotFocus(object sender, EventArgs e)
        {
            // A fresh Utility instance supplies the keypad and result processing; nothing from it
            // is kept on the form between calls.
            Utility CommonUtils = new Utility();

            // check to ensure .Tag is Dataset
            if ((((TextBox)sender).Tag == null) || (((TextBox)sender).Tag.ToString() == string.Empty))
            {
                ((TextBox)sender).Tag = new TemperatureProfile();
            }

            // The box and the one-pixel FloatingButton are passed to TypeOnKeyPad. An empty
            // returned string ends the handler with no further processing.
            string theResult = CommonUtils.TypeOnKeyPad((TextBox)sender, this.FloatingButton);
            if (theResult != string.Empty)
            {
                // Feed status and water type are worked out only from the text box's Name, not
                // from its value or Tag.
                bool isFeedTemperature = false;
                // Matching uses String.Contains on the Name, which is case-sensitive: "Feed"
                // matches but "feed" does not.
                string componentName = ((TextBox)sender).Name;
                string theWaterType = string.Empty;

                // Any name containing "Feed" anywhere sets the feed flag, independent of the
                // water-type tests that follow.
                if (componentName.Contains("Feed"))
                {
                    isFeedTemperature = true;
                }
                
                // Later tests override earlier ones: Flow, Return or Contact give Hot; otherwise
                // Inlet gives Cold; then Hot and then Cold in the name win outright. A name
                // holding both Flow and Cold is set to Hot here, but the Cold test below turns it
                // to Cold. A name with none of these words leaves the water type empty.
                if (componentName.Contains("Flow") || componentName.Contains("Return") || componentName.Contains("Contact"))
                {
                    theWaterType = "Hot";
                }
                else
                {
                    // This Inlet test runs only when none of Flow, Return or Contact matched, so a
                    // name such as FlowInlet stays Hot.
                    if (componentName.Contains("Inlet"))
                    {
                        theWaterType = "Cold";
                    }
                }
                
                // Hot in the name overrides whatever the Flow/Inlet tests chose.
                if (componentName.Contains("Hot"))
                {
                    theWaterType = "Hot";
                }

                // The Cold test runs last, so a name containing both Hot and Cold ends up as Cold.
                if (componentName.Contains("Cold"))
                {
                    theWaterType = "Cold";
                }
                
                // The result is handed on with the shared _DialogPanel, the FloatingButton, the
                // derived water type and feed flag, plus the fixed trailing arguments false and 1.
                CommonUtils.ProcessTemperatureResult((TextBox)sender, this._DialogPanel, this.FloatingButton, theWaterType, isFeedTemperature, false, 1);
            }
        }
        
        /// <summary>
        /// Event Handler for the Got Focus of the Temperature Probe.  
        /// </summary>
        /// <param name="sender">Sending Object</param>
        /// <param name="e">Event Arguements</param>
        private void TemperatureProbe_Click(object sender, EventArgs e)
        {
            // Mirrors NumberBox_GotFocus, but takes the reading from the probe instead of the
            // keypad.
            Utility CommonUtils = new Utility();
            
            // The target box is not the sender: Utility.GetRelatedTempertureTextBox maps the
            // clicked control to its partner text box on this form. The method's result is used
            // without a null check.
            TextBox ActiveTextBox = CommonUtils.GetRelatedTempertureTextBox(sender, this);

            // check to ensure that .Tag is populated
            if ((ActiveTextBox.Tag == null) || (ActiveTextBox.Tag.ToString() == string.Empty))
            {
                // As in the keypad handler, a TemperatureProfile is attached when the Tag is null
                // or renders as an empty string, so later processing always finds one.
                ActiveTextBox.Tag = new TemperatureProfile();
            }
                                    
            // An empty string from GetTemperatureFromProbe ends the handler without touching the
            // box any further.
            string theResult = CommonUtils.GetTemperatureFromProbe(ActiveTextBox);
            if (theResult != string.Empty)
            {
                bool isFeedTemperature = false;
                string componentName = ActiveTextBox.Name;
                string theWaterType = string.Empty;

                // The classification below repeats the keypad handler's rules exactly, so any
                // change to the name matching must be made in both places.
                if (componentName.Contains("Feed"))
                {
                    isFeedTemperature = true;
                }

                if (componentName.Contains("Flow") || componentName.Contains("Return") || componentName.Contains("Contact"))
                {
                    theWaterType = "Hot";
                }
                else
                {
                    if (componentName.Contains("Inlet"))
                    {
                        theWaterType = "Cold";
                    }
                }

                // As above, Hot overrides the Flow/Inlet result, and the Cold check after it has
                // the final say.
                if (componentName.Contains("Hot"))
                {
                    theWaterType = "Hot";
                }

                if (componentName.Contains("Cold"))
                {
                    theWaterType = "Cold";
                }

                // Processing uses the related text box rather than the sender, with the same fixed
                // trailing arguments as the keypad path.
                CommonUtils.ProcessTemperatureResult(ActiveTextBox, this._DialogPanel, this.FloatingButton, theWaterType, isFeedTemperature, false, 1);
            }
        }
        
        /// <summary>
        /// Allows Alternative Code to be entered
        /// </summary>
        /// <param name="sender">Sending Object</param>
        /// <param name="e">Event Data</param>
        private void EditButton_Click(object sender, EventArgs e)
        {
            // The alternate code box starts read-only; this makes it editable.
            // MenuItemUpdate_Click then saves it if it is enabled and non-empty.
            AlternateAssetCode.ReadOnly = false;
            // Focus moves to the box so the user can start typing straight after pressing Edit.
            AlternateAssetCode.Focus();
        }

        /// <summary>
        /// Event processing when performed when the Accessible Changes
        /// </summary>
        /// <param name="sender">Sending Object</param>
        /// <param name="e">Agruments</param>
        private void Accessible_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The comparison is exact, so only the text "No" takes this branch. "Yes", or any
            // other entry the reference list supplies, takes the else branch.
            if (Accessible.Text == "No")
            {
                // The specification box is enabled and cleared so ValidateEntry's non-empty check
                // forces the user to say why the unit was inaccessible.
                AccessibleSpecify.Enabled = true;
                AccessibleSpecify.Text = string.Empty;
                
                // Every top-level inspection question is disabled and pointed at a "Not
                // applicable" entry. Dependent fields such as the lid details are not set here;
                // they follow only through their parent's own handler when the parent's selection
                // changes.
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
                DeadLegDescription.Enabled = false;
                // The dead-leg description is a TextBox, so its Text is set directly rather than
                // through SelectedItem.
                DeadLegDescription.Text = "Not applicable";
                TankSpaceRecievesNaturalLight.Enabled = false;
                TankSpaceRecievesNaturalLight.SelectedItem = "Not applicable";
                TankSpaceVerminAccess.Enabled = false;
                TankSpaceVerminAccess.SelectedItem = "Not applicable";
                // A change of the LidFitted selection can in turn raise
                // LidFitted_SelectedIndexChanged, which then disables the lid detail combos.
                LidFitted.Enabled = false;
                LidFitted.SelectedItem = "Not applicable";
                RodentInsectScreensFitted.Enabled = false;
                RodentInsectScreensFitted.SelectedItem = "Not applicable";
                TankAllowsOtherVerminAccess.Enabled = false;
                TankAllowsOtherVerminAccess.SelectedItem = "Not applicable";
                UnitAdequatelyInsulated.Enabled = false;
                UnitAdequatelyInsulated.SelectedItem = "Not applicable";
                LocalPipeWorkAdequatelyInsulated.Enabled = false;
                LocalPipeWorkAdequatelyInsulated.SelectedItem = "Not applicable";
                HotSourceExpasionPipesIntoTank.Enabled = false;
                HotSourceExpasionPipesIntoTank.SelectedItem = "Not applicable";
                LeadPipeWorkIdentified.Enabled = false;
                LeadPipeWorkIdentified.SelectedItem = "Not applicable";
                // Changing this selection can raise ExpansionVesselPresent_SelectedIndexChanged,
                // which starts the vessel chain of position, inspected, then drain details.
                ExpansionVesselPresent.Enabled = false;
                ExpansionVesselPresent.SelectedItem = "Not applicable";
                // Trace heating, internal coating and hot expansion pipes follow the same pattern:
                // their own handlers look after their dependent fields.
                TraceHeatingPresent.Enabled = false;
                TraceHeatingPresent.SelectedItem = "Not applicable";
                InletsOppositeOutlets.Enabled = false;
                InletsOppositeOutlets.SelectedItem = "Not applicable";
                SparagePipePresent.Enabled = false;
                SparagePipePresent.SelectedItem = "Not applicable";
                TankInternalyCoated.Enabled = false;
                TankInternalyCoated.SelectedItem = "Not applicable";
                CorrosionScore.Enabled = false;
                CorrosionScore.SelectedItem = "Not applicable";
                SludgeDebrisScore.Enabled = false;
                SludgeDebrisScore.SelectedItem = "Not applicable";
                StagnationPresent.Enabled = false;
                StagnationPresent.SelectedItem = "Not applicable";
                BiologicalGrowthVisibleScore.Enabled = false;
                BiologicalGrowthVisibleScore.SelectedItem = "Not applicable";
                WaterSurfaceDirtScore.Enabled = false;
                WaterSurfaceDirtScore.SelectedItem = "Not applicable";
                TankSpaceAdequatelyVentilated.Enabled = false;
                TankSpaceAdequatelyVentilated.SelectedItem = "Not applicable";
                OrganicMaterialsUsed.Enabled = false;
                OrganicMaterialsUsed.SelectedItem = "Not applicable";
                OverallCondition.Enabled = false;
                // The overall condition is the last field disabled, leaving only the Accessible
                // combo and its specification editable on this branch.
                OverallCondition.SelectedItem = "Not applicable";
            }
            else
            {
                // The specification is disabled and filled with "Not applicable", so it passes the
                // non-empty check without user input.
                AccessibleSpecify.Enabled = false;
                AccessibleSpecify.Text = "Not applicable";

                // Every top-level question is re-enabled and its selection reset. Moving
                // Accessible away from No and back therefore clears any answers already chosen.
                UnitInspected.Enabled = true;
                // Requesting string.Empty as the selected item aims to leave the combo with no
                // answer, so ValidateEntry flags it until one is chosen.
                UnitInspected.SelectedItem = string.Empty;
                OnlineOffline.Enabled = true;
                OnlineOffline.SelectedItem = string.Empty;
                FullEmpty.Enabled = true;
                FullEmpty.SelectedItem = string.Empty;
                SupplyLive.Enabled = true;
                SupplyLive.SelectedItem = string.Empty;
                DeadLegFromIsolation.Enabled = true;
                DeadLegFromIsolation.SelectedItem = string.Empty;
                // The description is re-enabled and emptied here, even before DeadLegFromIsolation
                // is answered. The DeadLeg handler disables it again with "Not applicable" for any
                // answer but Yes.
                DeadLegDescription.Enabled = true;
                DeadLegDescription.Text = string.Empty;
                TankSpaceRecievesNaturalLight.Enabled = true;
                TankSpaceRecievesNaturalLight.SelectedItem = string.Empty;
                TankSpaceVerminAccess.Enabled = true;
                TankSpaceVerminAccess.SelectedItem = string.Empty;
                LidFitted.Enabled = true;
                LidFitted.SelectedItem = string.Empty;
                RodentInsectScreensFitted.Enabled = true;
                RodentInsectScreensFitted.SelectedItem = string.Empty;
                TankAllowsOtherVerminAccess.Enabled = true;
                TankAllowsOtherVerminAccess.SelectedItem = string.Empty;
                UnitAdequatelyInsulated.Enabled = true;
                UnitAdequatelyInsulated.SelectedItem = string.Empty;
                LocalPipeWorkAdequatelyInsulated.Enabled = true;
                LocalPipeWorkAdequatelyInsulated.SelectedItem = string.Empty;
                HotSourceExpasionPipesIntoTank.Enabled = true;
                HotSourceExpasionPipesIntoTank.SelectedItem = string.Empty;
                LeadPipeWorkIdentified.Enabled = true;
                LeadPipeWorkIdentified.SelectedItem = string.Empty;
                ExpansionVesselPresent.Enabled = true;
                ExpansionVesselPresent.SelectedItem = string.Empty;
                TraceHeatingPresent.Enabled = true;
                TraceHeatingPresent.SelectedItem = string.Empty;
                InletsOppositeOutlets.Enabled = true;
                InletsOppositeOutlets.SelectedItem = string.Empty;
                SparagePipePresent.Enabled = true;
                SparagePipePresent.SelectedItem = string.Empty;
                TankInternalyCoated.Enabled = true;
                TankInternalyCoated.SelectedItem = string.Empty;
                CorrosionScore.Enabled = true;
                CorrosionScore.SelectedItem = string.Empty;
                SludgeDebrisScore.Enabled = true;
                SludgeDebrisScore.SelectedItem = string.Empty;
                StagnationPresent.Enabled = true;
                StagnationPresent.SelectedItem = string.Empty;
                BiologicalGrowthVisibleScore.Enabled = true;
                BiologicalGrowthVisibleScore.SelectedItem = string.Empty;
                WaterSurfaceDirtScore.Enabled = true;
                WaterSurfaceDirtScore.SelectedItem = string.Empty;
                TankSpaceAdequatelyVentilated.Enabled = true;
                TankSpaceAdequatelyVentilated.SelectedItem = string.Empty;
                OrganicMaterialsUsed.Enabled = true;
                OrganicMaterialsUsed.SelectedItem = string.Empty;
                OverallCondition.Enabled = true;
                // After this branch, the user has to answer each top-level question again before
                // ValidateEntry passes.
                OverallCondition.SelectedItem = string.Empty;
            }
        }

        /// <summary>
        /// Event handler for the Lid Fitted Change
        /// </summary>
        /// <param name="sender">Sending Object</param>
        /// <param name="e">Arguements</param>
        private void LidFitted_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only exactly "Yes" opens the lid details. "No", "Not Known", "N/A" or any other list
            // text closes them.
            if (LidFitted.Text == "Yes")
            {
                // Each lid detail is enabled and its selection reset, so previous lid answers are
                // discarded whenever Yes is chosen again.
                LidVented.Enabled = true;
                LidVented.SelectedItem = string.Empty;
                LidScreened.Enabled = true;
                LidScreened.SelectedItem = string.Empty;
                LidTightlyFitted.Enabled = true;
                LidTightlyFitted.SelectedItem = string.Empty;
                LidInsulatedAdequately.Enabled = true;
                LidInsulatedAdequately.SelectedItem = string.Empty;
                LidMaterialOfConstruction.Enabled = true;
                LidMaterialOfConstruction.SelectedItem = string.Empty;
                TopOfLidClean.Enabled = true;
                TopOfLidClean.SelectedItem = string.Empty;
            }
            else
            {
                // With no lid, the six detail combos are disabled and pointed at "Not applicable",
                // so they cannot be edited.
                LidVented.Enabled = false;
                LidVented.SelectedItem = "Not applicable";
                LidScreened.Enabled = false;
                LidScreened.SelectedItem = "Not applicable";
                LidTightlyFitted.Enabled = false;
                LidTightlyFitted.SelectedItem = "Not applicable";
                LidInsulatedAdequately.Enabled = false;
                LidInsulatedAdequately.SelectedItem = "Not applicable";
                LidMaterialOfConstruction.Enabled = false;
                LidMaterialOfConstruction.SelectedItem = "Not applicable";
                TopOfLidClean.Enabled = false;
                TopOfLidClean.SelectedItem = "Not applicable";
            }
        }

        /// <summary>
        /// Event handler for the Hot Source Expansion Pipes Change
        /// </summary>
        /// <param name="sender">Sending Object</param>
        /// <param name="e">Arguements</param>
        private void HotSourceExpasionPipesIntoTank_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Controls the pipe count and the tight-fitting question, which only make sense when
            // hot expansion pipes are fed into the tank.
            if (HotSourceExpasionPipesIntoTank.Text == "Yes")
            {
                NumberOfHotSourceExpansionPipes.Enabled = true;
                // The count box is cleared for entry and, while this remains Yes, becomes a
                // required field in ValidateEntry.
                NumberOfHotSourceExpansionPipes.Text = string.Empty;
                HotSourceExpansonPipesTightlyFitted.Enabled = true;
                HotSourceExpansonPipesTightlyFitted.SelectedItem = string.Empty;
            }
            else
            {
                NumberOfHotSourceExpansionPipes.Enabled = false;
                // The "Not applicable" text keeps the count box non-empty, so it passes validation
                // and is saved as that text.
                NumberOfHotSourceExpansionPipes.Text = "Not applicable";
                HotSourceExpansonPipesTightlyFitted.Enabled = false;
                HotSourceExpansonPipesTightlyFitted.SelectedItem = "Not applicable";
            }
        }

        /// <summary>
        /// Event handler for the Expansion Vessel Present Change
        /// </summary>
        /// <param name="sender">Sending Object</param>
        /// <param name="e">Arguements</param>
        private void ExpansionVesselPresent_SelectedIndexChanged(object sender, EventArgs e)
        {
            // First link of the vessel chain: Present controls position and inspected. Inspected
            // controls volume, condition, flow-through and drain present, and drain present
            // controls drain functional and flushed.
            if (ExpansionVesselPresent.Text == "Yes")
            {
                ExpansionVesselPosition.Enabled = true;
                // The position box is cleared and becomes required while a vessel is present.
                ExpansionVesselPosition.Text = string.Empty;
                ExpansionVesselInspected.Enabled = true;
                ExpansionVesselInspected.SelectedItem = string.Empty;
            }
            else
            {
                // Disabling Inspected and changing its selection can raise
                // ExpansionVesselInspected_SelectedIndexChanged, which closes the next level of
                // the chain.
                ExpansionVesselPosition.Enabled = false;
                ExpansionVesselPosition.Text = "Not applicable";
                ExpansionVesselInspected.Enabled = false;
                ExpansionVesselInspected.SelectedItem = "Not applicable";
            }
        }

        /// <summary>
        /// Event handler for the Expansion Vessel Inspected Change
        /// </summary>
        /// <param name="sender">Sending Object</param>
        /// <param name="e">Arguements</param>
        private void ExpansionVesselInspected_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The second level of the vessel chain only opens when the vessel was actually
            // inspected.
            if (ExpansionVesselInspected.Text == "Yes")
            {
                ExpansionVesselVolume.Enabled = true;
                ExpansionVesselVolume.Text = string.Empty;
                ExpansionVesselCondition.Enabled = true;
                ExpansionVesselCondition.SelectedItem = string.Empty;
                ExpansionVesselFlowThrough.Enabled = true;
                ExpansionVesselFlowThrough.SelectedItem = string.Empty;
                // Resetting DrainPresent can raise its own handler, which then reacts to the
                // cleared selection by closing the drain details until Yes is chosen.
                ExpansionVesselDrainPresent.Enabled = true;
                ExpansionVesselDrainPresent.SelectedItem = string.Empty;
            }
            else
            {
                // The volume box gets "Not applicable" as text, which satisfies the non-empty
                // check in ValidateEntry.
                ExpansionVesselVolume.Enabled = false;
                ExpansionVesselVolume.Text = "Not applicable";
                ExpansionVesselCondition.Enabled = false;
                ExpansionVesselCondition.SelectedItem = "Not applicable";
                ExpansionVesselFlowThrough.Enabled = false;
                ExpansionVesselFlowThrough.SelectedItem = "Not applicable";
                ExpansionVesselDrainPresent.Enabled = false;
                // Drain functional and flushed are not set directly here; they change only through
                // ExpansionVesselDrainPresent_SelectedIndexChanged.
                ExpansionVesselDrainPresent.SelectedItem = "Not applicable";
            }
        }

        /// <summary>
        /// Event handler for the Expansion Vessel Drain Present Change
        /// </summary>
        /// <param name="sender">Sending Object</param>
        /// <param name="e">Arguements</param>
        private void ExpansionVesselDrainPresent_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The last level of the vessel chain: the drain questions apply only when a drain is
            // fitted.
            if (ExpansionVesselDrainPresent.Text == "Yes")
            {
                ExpansionVesselDrainFunctional.Enabled = true;
                ExpansionVesselDrainFunctional.SelectedItem = string.Empty;
                ExpansionVesselFlushed.Enabled = true;
                ExpansionVesselFlushed.SelectedItem = string.Empty;
            }
            else
            {
                // Anything other than exactly "Yes" closes both drain questions.
                ExpansionVesselDrainFunctional.Enabled = false;
                ExpansionVesselDrainFunctional.SelectedItem = "Not applicable";
                ExpansionVesselFlushed.Enabled = false;
                ExpansionVesselFlushed.SelectedItem = "Not applicable";
            }
        }

        /// <summary>
        /// Event handler for the Trace Heating Present Change
        /// </summary>
        /// <param name="sender">Sending Object</param>
        /// <param name="e">Arguements</param>
        private void TraceHeatingPresent_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The control mode and operating temperature apply only when frost protection is
            // reported present.
            if (TraceHeatingPresent.Text == "Yes")
            {
                TraceHeatingControlMode.Enabled = true;
                TraceHeatingControlMode.SelectedItem = string.Empty;
                // The temperature box is cleared and becomes required by ValidateEntry while trace
                // heating is Yes.
                TraceHeatingOperatingTemperature.Enabled = true;
                TraceHeatingOperatingTemperature.Text = string.Empty;
            }
            else
            {
                TraceHeatingControlMode.Enabled = false;
                TraceHeatingControlMode.SelectedItem = "Not applicable";
                // The "Not applicable" text is what is saved as the operating temperature when no
                // trace heating is present.
                TraceHeatingOperatingTemperature.Enabled = false;
                TraceHeatingOperatingTemperature.Text = "Not applicable";
            }
        }

        /// <summary>
        /// Event handler for the Tank Inteernally Coated Change
        /// </summary>
        /// <param name="sender">Sending Object</param>
        /// <param name="e">Arguements</param>
        private void TankInternallyCoated_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Coating material and coating condition are asked only when the tank is reported as
            // internally coated.
            if (TankInternalyCoated.Text == "Yes")
            {
                InternalCoatingMaterial.Enabled = true;
                InternalCoatingMaterial.SelectedItem = string.Empty;
                ConditionInternalCoating.Enabled = true;
                ConditionInternalCoating.SelectedItem = string.Empty;
            }
            else
            {
                // "No", "N/A", "Not Known" or any other non-Yes text disables both coating
                // questions.
                InternalCoatingMaterial.Enabled = false;
                InternalCoatingMaterial.SelectedItem = "Not applicable";
                ConditionInternalCoating.Enabled = false;
                ConditionInternalCoating.SelectedItem = "Not applicable";
            }
        }

        /// <summary>
        /// Event handler for the Deadleg From Isolation Change
        /// </summary>
        /// <param name="sender">Sending Object</param>
        /// <param name="e">Arguements</param>
        private void DeadLegFromIsolation_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The free-text description is required only when isolation has created dead legs.
            if (DeadLegFromIsolation.Text == "Yes")
            {
                DeadLegDescription.Enabled = true;
                // Clearing the box means ValidateEntry flags it until a description is typed.
                DeadLegDescription.Text = string.Empty;
            }
            else
            {
                DeadLegDescription.Enabled = false;
                // With no dead legs, the description holds "Not applicable", which is also the
                // value saved for it.
                DeadLegDescription.Text = "Not applicable";
            }
        }

        #endregion

        #region Utility Routines
        
        /// <summary>
        /// Escapes single quotes so a value can be placed inside a quoted SQL literal
        /// </summary>
        /// <param name="value">Value to escape</param>
        /// <returns>Escaped value</returns>
        private static string EscapeSqlValue(string value)
        {
            // A null value gives an empty string. Otherwise each single quote is doubled so the
            // value stays inside its quoted SQL literal: it's becomes it''s. Other characters pass
            // through unchanged.
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// Checks to ensure that all required fields have been completed
        /// </summary>
        /// <returns>True if the record is valid</returns>
        private bool ValidateEntry()
        {
            // Success starts true, and each empty required field sets it to false and paints that
            // control blue. The checks never stop early, so one call marks every missing field at
            // once.
            bool Success = true;
            
            // The inspection details are required only when Accessible reads "Yes". With "No" or
            // an empty box, only Accessible and AccessibleSpecify are tested.
            bool CheckSubOptions = false;

            // check to see if Asset is to be removed - if so, only need to check the Status box
            if (!RemoveAsset.Checked)
            {
                // Accessibile
                if (string.IsNullOrEmpty(Accessible.Text))
                {
                    // An empty Accessible is flagged, and CheckSubOptions stays false, so none of
                    // the detail fields are examined in that call.
                    Accessible.BackColor = Color.Blue;
                    Success = false;
                }
                else
                {
                    // Only the exact text "Yes" turns on the detail checks. "No" saves with just
                    // the specification, and the status becomes Outstanding.
                    if (Accessible.Text == "Yes")
                    {
                        CheckSubOptions = true;
                    }
                }

                // This check runs whatever the Accessible answer is. The box starts as "N/A" and
                // becomes "Not applicable" for any answer except No, so it only fails after No has
                // cleared it and nothing has been typed.
                if (string.IsNullOrEmpty(AccessibleSpecify.Text))
                {
                    AccessibleSpecify.BackColor = Color.Blue;
                    Success = false;
                }

                // Every question and dependent field must hold some text. Dependents closed by
                // their parent's handler pass because they were filled with "Not applicable" text.
                if (CheckSubOptions)
                {
                    if (string.IsNullOrEmpty(UnitInspected.Text))
                    {
                        UnitInspected.BackColor = Color.Blue;
                        Success = false;
                    }

                    if (string.IsNullOrEmpty(OnlineOffline.Text))
                    {
                        OnlineOffline.BackColor = Color.Blue;
                        Success = false;
                    }

                    if (string.IsNullOrEmpty(FullEmpty.Text))
                    {
                        FullEmpty.BackColor = Color.Blue;
                        Success = false;
                    }

                    if (string.IsNullOrEmpty(SupplyLive.Text))
                    {
                        SupplyLive.BackColor = Color.Blue;
                        Success = false;
                    }

                    if (string.IsNullOrEmpty(DeadLegFromIsolation.Text))
                    {
                        DeadLegFromIsolation.BackColor = Color.Blue;
                        Success = false;
                    }

                    // The dead-leg description fails only when the dead-leg answer is Yes and the
                    // box has been left empty.
                    if (string.IsNullOrEmpty(DeadLegDescription.Text))
                    {
                        DeadLegDescription.BackColor = Color.Blue;
                        Success = false;
                    }

                    if (string.IsNullOrEmpty(TankSpaceRecievesNaturalLight.Text))
                    {
                        TankSpaceRecievesNaturalLight.BackColor = Color.Blue;
                        Success = false;
                    }

                    if (string.IsNullOrEmpty(TankSpaceVerminAccess.Text))
                    {
                        TankSpaceVerminAccess.BackColor = Color.Blue;
                        Success = false;
                    }

                    // Lid Fitted is checked first; the lid detail checks below depend on
                    // LidFitted_SelectedIndexChanged having filled or cleared them.
                    if (string.IsNullOrEmpty(LidFitted.Text))
                    {
                        LidFitted.BackColor = Color.Blue;
                        Success = false;
                    }

                    if (string.IsNullOrEmpty(LidVented.Text))
                    {
                        LidVented.BackColor = Color.Blue;
                        Success = false;
                    }

                    if (string.IsNullOrEmpty(LidScreened.Text))
                    {
                        LidScreened.BackColor = Color.Blue;
                        Success = false;
                    }

                    if (string.IsNullOrEmpty(LidTightlyFitted.Text))
                    {
                        LidTightlyFitted.BackColor = Color.Blue;
                        Success = false;
                    }

                    if (string.IsNullOrEmpty(LidInsulatedAdequately.Text))
                    {
                        LidInsulatedAdequately.BackColor = Color.Blue;
                        Success = false;
                    }

                    if (string.IsNullOrEmpty(LidMaterialOfConstruction.Text))
                    {
                        LidMaterialOfConstruction.BackColor = Color.Blue;
                        Success = false;
                    }

                    if (string.IsNullOrEmpty(TopOfLidClean.Text))
                    {
                        TopOfLidClean.BackColor = Color.Blue;
                        Success = false;
                    }

                    if (string.IsNullOrEmpty(RodentInsectScreensFitted.Text))
                    {
                        RodentInsectScreensFitted.BackColor = Color.Blue;
                        Success = false;
                    }

                    if (string.IsNullOrEmpty(TankAllowsOtherVerminAccess.Text))
                    {
                        TankAllowsOtherVerminAccess.BackColor = Color.Blue;
                        Success = false;
                    }

                    if (string.IsNullOrEmpty(UnitAdequatelyInsulated.Text))
                    {
                        UnitAdequatelyInsulated.BackColor = Color.Blue;
                        Success = false;
                    }

                    if (string.IsNullOrEmpty(LocalPipeWorkAdequatelyInsulated.Text))
                    {
                        LocalPipeWorkAdequatelyInsulated.BackColor = Color.Blue;
                        Success = false;
                    }

                    if (string.IsNullOrEmpty(HotSourceExpasionPipesIntoTank.Text))
                    {
                        HotSourceExpasionPipesIntoTank.BackColor = Color.Blue;
                        Success = false;
                    }

                    // The pipe count must be non-empty, but its content is not checked for being a
                    // number.
                    if (string.IsNullOrEmpty(NumberOfHotSourceExpansionPipes.Text))
                    {
                        NumberOfHotSourceExpansionPipes.BackColor = Color.Blue;
                        Success = false;
                    }

                    if (string.IsNullOrEmpty(HotSourceExpansonPipesTightlyFitted.Text))
                    {
                        HotSourceExpansonPipesTightlyFitted.BackColor = Color.Blue;
                        Success = false;
                    }

                    if (string.IsNullOrEmpty(LeadPipeWorkIdentified.Text))
                    {
                        LeadPipeWorkIdentified.BackColor = Color.Blue;
                        Success = false;
                    }

                    if (string.IsNullOrEmpty(ExpansionVesselPresent.Text))
                    {
                        ExpansionVesselPresent.BackColor = Color.Blue;
                        Success = false;
                    }

                    // The vessel position is required text whenever a vessel is present; otherwise
                    // it already holds "Not applicable".
                    if (string.IsNullOrEmpty(ExpansionVesselPosition.Text))
                    {
                        ExpansionVesselPosition.BackColor = Color.Blue;
                        Success = false;
                    }

                    if (string.IsNullOrEmpty(ExpansionVesselInspected.Text))
                    {
                        ExpansionVesselInspected.BackColor = Color.Blue;
                        Success = false;
                    }

                    // The volume is checked only for emptiness, so any typed text passes.
                    if (string.IsNullOrEmpty(ExpansionVesselVolume.Text))
                    {
                        ExpansionVesselVolume.BackColor = Color.Blue;
                        Success = false;
                    }

                    if (string.IsNullOrEmpty(ExpansionVesselCondition.Text))
                    {
                        ExpansionVesselCondition.BackColor = Color.Blue;
                        Success = false;
                    }

                    if (string.IsNullOrEmpty(ExpansionVesselFlowThrough.Text))
                    {
                        ExpansionVesselFlowThrough.BackColor = Color.Blue;
                        Success = false;
                    }

                    if (string.IsNullOrEmpty(ExpansionVesselDrainPresent.Text))
                    {
                        ExpansionVesselDrainPresent.BackColor = Color.Blue;
                        Success = false;
                    }

                    if (string.IsNullOrEmpty(ExpansionVesselDrainFunctional.Text))
                    {
                        ExpansionVesselDrainFunctional.BackColor = Color.Blue;
                        Success = false;
                    }

                    if (string.IsNullOrEmpty(ExpansionVesselFlushed.Text))
                    {
                        ExpansionVesselFlushed.BackColor = Color.Blue;
                        Success = false;
                    }

                    if (string.IsNullOrEmpty(TraceHeatingPresent.Text))
                    {
                        TraceHeatingPresent.BackColor = Color.Blue;
                        Success = false;
                    }

                    // The trace heating mode and temperature depend on TraceHeatingPresent; when
                    // that is Yes, both must be completed.
                    if (string.IsNullOrEmpty(TraceHeatingControlMode.Text))
                    {
                        TraceHeatingControlMode.BackColor = Color.Blue;
                        Success = false;
                    }

                    // The operating temperature is tested as plain text; no range or numeric
                    // format is enforced here.
                    if (string.IsNullOrEmpty(TraceHeatingOperatingTemperature.Text))
                    {
                        TraceHeatingOperatingTemperature.BackColor = Color.Blue;
                        Success = false;
                    }

                    if (string.IsNullOrEmpty(InletsOppositeOutlets.Text))
                    {
                        InletsOppositeOutlets.BackColor = Color.Blue;
                        Success = false;
                    }

                    if (string.IsNullOrEmpty(SparagePipePresent.Text))
                    {
                        SparagePipePresent.BackColor = Color.Blue;
                        Success = false;
                    }

                    if (string.IsNullOrEmpty(TankInternalyCoated.Text))
                    {
                        TankInternalyCoated.BackColor = Color.Blue;
                        Success = false;
                    }

                    // The coating material and condition fail only when the tank is coated and
                    // these have been left without an answer.
                    if (string.IsNullOrEmpty(InternalCoatingMaterial.Text))
                    {
                        InternalCoatingMaterial.BackColor = Color.Blue;
                        Success = false;
                    }

                    if (string.IsNullOrEmpty(ConditionInternalCoating.Text))
                    {
                        ConditionInternalCoating.BackColor = Color.Blue;
                        Success = false;
                    }

                    if (string.IsNullOrEmpty(CorrosionScore.Text))
                    {
                        CorrosionScore.BackColor = Color.Blue;
                        Success = false;
                    }

                    if (string.IsNullOrEmpty(SludgeDebrisScore.Text))
                    {
                        SludgeDebrisScore.BackColor = Color.Blue;
                        Success = false;
                    }

                    if (string.IsNullOrEmpty(StagnationPresent.Text))
                    {
                        StagnationPresent.BackColor = Color.Blue;
                        Success = false;
                    }

                    if (string.IsNullOrEmpty(BiologicalGrowthVisibleScore.Text))
                    {
                        BiologicalGrowthVisibleScore.BackColor = Color.Blue;
                        Success = false;
                    }

                    if (string.IsNullOrEmpty(WaterSurfaceDirtScore.Text))
                    {
                        WaterSurfaceDirtScore.BackColor = Color.Blue;
                        Success = false;
                    }

                    if (string.IsNullOrEmpty(TankSpaceAdequatelyVentilated.Text))
                    {
                        TankSpaceAdequatelyVentilated.BackColor = Color.Blue;
                        Success = false;
                    }

                    if (string.IsNullOrEmpty(OrganicMaterialsUsed.Text))
                    {
                        OrganicMaterialsUsed.BackColor = Color.Blue;
                        Success = false;
                    }

                    // The overall condition is the last check; reaching it does not stop earlier
                    // failures from being reported, since each check only sets Success to false.
                    if (string.IsNullOrEmpty(OverallCondition.Text))
                    {
                        OverallCondition.BackColor = Color.Blue;
                        Success = false;
                    }
                }
            }

            // With Remove Asset ticked, the outer block is skipped and true is returned without
            // any field being examined, so the save proceeds with whatever the controls hold.
            return Success;
        }

        #endregion
    }
}
