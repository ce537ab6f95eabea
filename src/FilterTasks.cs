/*
 * Lets the user narrow a property's task list by asset group, task name, asset type, area,
 * location and asset number, with each field's choices read from the local SQL Server Compact
 * database. Each combo's selection handler saves the combo's text in a matching field and sets a
 * changed flag if the text differs, then calls PopulateCombos. PopulateCombos uses those flags and
 * saved values to decide which combos FillCombo should query again, then clears the flags. Apply
 * turns the saved values into a WHERE fragment stored in Session.TaskFilter, while Reset and
 * Cancel empty it. Display names become stored values through Utility.SystemValue and turn back
 * into names through Utility.SystemKey.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.Linq;
using System.Windows.Forms;
using System.Text;

namespace WeltaTra
{
    public partial class FilterTasks : Form
    {
        #region Private Members

        /// <summary>
        /// The property whose tasks and locations are offered, and every query is limited to it.
        /// Only the Guid constructor sets it, so the parameterless one leaves it as Guid.Empty.
        /// </summary>
        private Guid _PropertyId;

        /// <summary>
        /// A selection handler sets its flag when its combo's text differs from the saved value.
        /// PopulateCombos reads the flags to choose which other combos to refill and clears them
        /// all at its end.
        /// </summary>
        private bool _PlantTypeChanged = false;
        private bool _TaskNameChanged = false;
        private bool _AssetTypeChanged = false;
        private bool _LocationGroupChanged = false;
        private bool _LocationNameChanged = false;

        /// <summary>
        /// The last selected text of each combo, kept as the display name rather than the stored
        /// value. FillCombo and Apply build their conditions from these fields, not from the
        /// controls, and an empty value means no filter on that field.
        /// </summary>
        private string _PlantType = string.Empty;
        private string _TaskName = string.Empty;
        private string _AssetType = string.Empty;
        private string _LocationGroup = string.Empty;
        private string _LocationName = string.Empty;
        private string _AssetNumber = string.Empty;

        /// <summary>
        /// True during the fill in Load and during Reset, so PopulateCombos fills every list
        /// whatever the change flags say.
        /// </summary>
        private bool _InitalLoad = true;

        #endregion

        #region Constructors

        public FilterTasks()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to the parameterless constructor, so the controls exist before the id is stored.
        /// </summary>
        public FilterTasks(Guid PropertyId)
            : this()
        {
            _PropertyId = PropertyId;
        }

        #endregion

        #region Events

        /// <summary>
        /// Puts the property's name in the header label, then fills the combos once with
        /// _InitalLoad still true. If the connection fails, the label keeps its designer text, but
        /// PopulateCombos still runs and each FillCombo opens its own connection.
        /// </summary>
        private void FilterTasks_Load(object sender, EventArgs e)
        {
            LocalDatabase localDatabase = new LocalDatabase();

            if (localDatabase.ConnectToDatabase())
            {
                string SQL = "SELECT [Property].[Name] " +
                    "FROM [Property] " +
                    "WHERE [RowId] = '" + _PropertyId.ToString() + "'";

                SqlCeDataReader SqlCeDataReader = localDatabase.ExecuteSQLReader(SQL);

                // With no matching row the label keeps its designer text, and with several rows
                // the last name read wins.
                while (SqlCeDataReader.Read())
                {
                    this.LabelPropertyName.Text = SqlCeDataReader.GetString(0);
                }

                SqlCeDataReader.Close();
            }

            PopulateCombos();

            // Cleared only after the first PopulateCombos, so that pass fills every combo.
            _InitalLoad = false;
        }

        /// <summary>
        /// The asset group, task name and asset type combos are refilled only while blank, and only
        /// when one of the other two changed, so a combo that holds a value keeps its list.
        /// Example: choosing a group sets _PlantTypeChanged; PlantType has text and is skipped,
        /// while empty TaskName and AssetType are refilled for that group.
        /// </summary>
        private void PopulateCombos()
        {
            Cursor.Current = Cursors.WaitCursor;

            if (string.IsNullOrEmpty(this.PlantType.Text))
            {
                if (_InitalLoad || _TaskNameChanged || _AssetTypeChanged)
                {
                    FillCombo(this.PlantType);
                }
            }

            if (string.IsNullOrEmpty(this.TaskName.Text))
            {
                if (_InitalLoad || _PlantTypeChanged || _AssetTypeChanged)
                {
                    FillCombo(this.TaskName);
                }
            }

            if (string.IsNullOrEmpty(this.AssetType.Text))
            {
                if (_InitalLoad || _PlantTypeChanged || _TaskNameChanged)
                {
                    FillCombo(this.AssetType);
                }
            }

            // FillCombo applies no user filter to areas, so the area list is built only on first
            // load or Reset.
            if (_InitalLoad)
            {
                FillCombo(this.LocationGroup);
            }

            // Picking a location sets _LocationNameChanged with a non-empty name, so the list is
            // kept. Picking a new area clears the saved location and refills the list with that
            // area's locations.
            if (_InitalLoad || _LocationGroupChanged || _LocationNameChanged)
            {
                this.LocationName.Enabled = true;

                if (string.IsNullOrEmpty(_LocationName) || _LocationGroupChanged)
                {
                    _LocationName = string.Empty;

                    FillCombo(this.LocationName);
                }
            }
            else if (string.IsNullOrEmpty(_LocationGroup))
            {
                // Reached when nothing on the location side changed and no area is chosen, so the
                // location combo is greyed out.
                this.LocationName.Enabled = false;
            }

            // && binds tighter than ||, so asset numbers are offered when all three task fields
            // are set, or when both area and location are set. Example: with a group and task but
            // no asset type and no area, the combo is disabled.
            if (!string.IsNullOrEmpty(_PlantType) && !string.IsNullOrEmpty(_TaskName) && !string.IsNullOrEmpty(_AssetType) ||
                !string.IsNullOrEmpty(_LocationGroup) && !string.IsNullOrEmpty(_LocationName))
            {
                this.AssetNumber.Enabled = true;
                FillCombo(this.AssetNumber);
                // FillCombo has just cleared the items, so the saved asset number is written back
                // to keep the earlier choice showing.
                this.AssetNumber.Text = _AssetNumber;
            }
            else
            {
                this.AssetNumber.Enabled = false;
            }

            // Clearing every flag here means each flag affects only the pass started by its own
            // selection.
            _PlantTypeChanged = false;
            _TaskNameChanged = false;
            _AssetTypeChanged = false;
            _LocationGroupChanged = false;
            _LocationNameChanged = false;

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Refills one combo, chosen by its control Name, with the distinct values that match the
        /// other current filters for this property. Renaming a control in the designer drops it out
        /// of both switches.
        /// </summary>
        /// <summary>
        /// The stored name of the chosen task. "Remedial Task" is offered as it is stored, so it is
        /// used as it is; any other name is mapped back through the reference data.
        /// </summary>
        private string TaskNameValue()
        {
            if (_TaskName == "Remedial Task")
            {
                return _TaskName;
            }
            // The name is looked up within the stored value of the chosen asset group, so the
            // result depends on _PlantType being current.
            return Utility.SystemValue(_TaskName, "PPMTaskType", "PPMAssetGroup", Utility.SystemValue(_PlantType, "PPMAssetGroup"));
        }

        private void FillCombo(ComboBox thisCombo)
        {
            LocalDatabase localDatabase = new LocalDatabase();

            if (localDatabase.ConnectToDatabase())
            {
                // The items are cleared only after a connection is made, so a failed connection
                // leaves the old list in place.
                thisCombo.Items.Clear();

                // Each filter adds "column = 'value' AND ", and the property condition always
                // comes last, so the WHERE clause never ends on a bare AND.
                StringBuilder SQL = new StringBuilder();
                SQL.Append("SELECT DISTINCT ");

                switch (thisCombo.Name)
                {
                    case "PlantType":
                        // The group list is also filtered by the chosen group itself when one is
                        // set, so it can shrink to that single group.
                        SQL.Append("[Task].[PPMGroup] AS [PlantType] ");
                        SQL.Append("FROM [Task]  ");
                        SQL.Append("WHERE ");

                        if (!string.IsNullOrEmpty(_PlantType))
                        {
                            SQL.Append("[Task].[PPMGroup] = '" + Utility.SystemValue(_PlantType, "PPMAssetGroup") + "' AND ");
                        }

                        if (!string.IsNullOrEmpty(_TaskName))
                        {
                            SQL.Append("[Task].[TaskName] = '" + TaskNameValue() + "' AND ");
                        }

                        if (!string.IsNullOrEmpty(_AssetType))
                        {
                            SQL.Append("[Task].[AssetType] = '" + Utility.SystemValue(_AssetType, "PPMAssetType", "PPMAssetGroup", Utility.SystemValue(_PlantType, "PPMAssetGroup")) + "' AND ");
                        }

                        SQL.Append("[Task].[PropertyId] ='" + _PropertyId.ToString() + "' ");
                        break;
                    case "TaskName":
                        SQL.Append("[Task].[TaskName] ");
                        SQL.Append("FROM [Task]  ");
                        SQL.Append("WHERE ");

                        if (!string.IsNullOrEmpty(_PlantType) && !string.IsNullOrEmpty(_PlantType))
                        {
                            SQL.Append("[Task].[PPMGroup] = '" + Utility.SystemValue(_PlantType, "PPMAssetGroup") + "' AND ");
                        }

                        if (!string.IsNullOrEmpty(_TaskName))
                        {
                            SQL.Append("[Task].[TaskName] = '" + TaskNameValue() + "' AND ");
                        }

                        if (!string.IsNullOrEmpty(_AssetType))
                        {
                            SQL.Append("[Task].[AssetType] = '" + Utility.SystemValue(_AssetType, "PPMAssetType", "PPMAssetGroup", Utility.SystemValue(_PlantType, "PPMAssetGroup")) + "' AND ");
                        }

                        SQL.Append("[Task].[PropertyId] ='" + _PropertyId.ToString() + "' ");
                        break;
                    case "AssetType":
                        SQL.Append("[Task].[AssetType] ");
                        SQL.Append("FROM [Task]  ");
                        SQL.Append("WHERE ");

                        if (!string.IsNullOrEmpty(_PlantType))
                        {
                            SQL.Append("[Task].[PPMGroup] = '" + Utility.SystemValue(_PlantType, "PPMAssetGroup") + "' AND ");
                        }

                        if (!string.IsNullOrEmpty(_TaskName))
                        {
                            SQL.Append("[Task].[TaskName] = '" + TaskNameValue() + "' AND ");
                        }

                        if (!string.IsNullOrEmpty(_AssetType))
                        {
                            SQL.Append("[Task].[AssetType] = '" + Utility.SystemValue(_AssetType, "PPMAssetType", "PPMAssetGroup", Utility.SystemValue(_PlantType, "PPMAssetGroup")) + "' AND ");
                        }

                        SQL.Append("[Task].[PropertyId] ='" + _PropertyId.ToString() + "' ");
                        break;
                    case "LocationGroup":
                        SQL.Append("[LocationGroup].[Name] ");
                        SQL.Append("FROM [LocationGroup]  ");
                        SQL.Append("WHERE ");
                        // Areas are filtered only by property, never by other selections.
                        SQL.Append("[LocationGroup].[PropertyId] ='" + _PropertyId.ToString() + "' ");
                        break;
                    case "LocationName":
                        SQL.Append("[Location].[Name] ");
                        // Locations are reached through the membership table, and DISTINCT keeps
                        // each name once even when the location belongs to several areas.
                        SQL.Append("FROM [Location] INNER JOIN [LocationGroupMembership] ON [Location].[RowId] = [LocationGroupMembership].[LocationId] INNER JOIN [LocationGroup] ON [LocationGroupMembership].[LocationGroupId] = [LocationGroup].[RowId] ");
                        SQL.Append("WHERE ");

                        if (!string.IsNullOrEmpty(_LocationGroup))
                        {
                            // Single quotes in names are doubled so the value stays a valid SQL
                            // literal; for example, St John's becomes 'St John''s'.
                            SQL.Append("[LocationGroup].[Name] = '" + _LocationGroup.Replace("'", "''") + "' AND ");
                        }

                        if (!string.IsNullOrEmpty(_LocationName))
                        {
                            SQL.Append("[Location].[Name] = '" + _LocationName.Replace("'", "''") + "' AND ");
                        }

                        SQL.Append("[LocationGroup].[PropertyId] ='" + _PropertyId.ToString() + "' ");
                        // The property is checked on both the area and the location, so a
                        // membership that links across properties yields nothing.
                        SQL.Append("AND [Location].[PropertyId] ='" + _PropertyId.ToString() + "' ");
                        break;
                    case "AssetNumber":
                        SQL.Append("[Task].[AssetNumber]  ");
                        // Because every join is an inner join, a task with no location or asset,
                        // or whose location is in no area, never supplies an asset number.
                        SQL.Append("FROM [Task] INNER JOIN [Location] ON [Task].[LocationId] = [Location].[RowId] INNER JOIN [LocationGroupMembership] ON [Location].[RowId] = [LocationGroupMembership].[LocationId] INNER JOIN [LocationGroup] ON [LocationGroupMembership].[LocationGroupId] = [LocationGroup].[RowId] INNER JOIN [Asset] ON [Task].[AssetId] = [Asset].[RowId] ");
                        SQL.Append("WHERE ");

                        if (!string.IsNullOrEmpty(_PlantType))
                        {
                            SQL.Append("[Task].[PPMGroup] = '" + Utility.SystemValue(_PlantType, "PPMAssetGroup") + "' AND ");
                        }

                        if (!string.IsNullOrEmpty(_TaskName))
                        {
                            SQL.Append("[Task].[TaskName] = '" + TaskNameValue() + "' AND ");
                        }

                        if (!string.IsNullOrEmpty(_AssetType))
                        {
                            SQL.Append("[Task].[AssetType] = '" + Utility.SystemValue(_AssetType, "PPMAssetType", "PPMAssetGroup", Utility.SystemValue(_PlantType, "PPMAssetGroup")) + "' AND ");
                        }

                        if (!string.IsNullOrEmpty(_LocationGroup))
                        {
                            SQL.Append("[LocationGroup].[Name] = '" + _LocationGroup.Replace("'", "''") + "' AND ");
                        }

                        if (!string.IsNullOrEmpty(_LocationName))
                        {
                            SQL.Append("[Location].[Name] = '" + _LocationName.Replace("'", "''") + "' AND ");
                        }

                        SQL.Append("[Task].[PropertyId] ='" + _PropertyId.ToString() + "' ");
                        SQL.Append("AND [LocationGroup].[PropertyId] ='" + _PropertyId.ToString() + "' ");
                        SQL.Append("AND [Location].[PropertyId] ='" + _PropertyId.ToString() + "' ");
                        break;

                }

                // The finished SQL text goes to GetTableData under the table name "TaskData".
                DataTable dataTable = localDatabase.GetTableData("TaskData", SQL.ToString());

                // The second switch turns stored values back into the display names that the saved
                // fields and TaskNameValue expect.
                switch (thisCombo.Name)
                {
                    case "PlantType":
                        if (dataTable.Rows.Count > 0)
                        {
                            for (int RowCount = 0; RowCount < dataTable.Rows.Count; RowCount++)
                            {
                                // Empty stored groups are skipped. The Contains check stops a name
                                // repeating when several stored values map to the same display
                                // name.
                                if (dataTable.Rows[RowCount][0].ToString() != string.Empty)
                                {
                                    string PlantType = Utility.SystemKey(dataTable.Rows[RowCount][0].ToString(), "PPMAssetGroup");
                                    if (!thisCombo.Items.Contains(PlantType))
                                    {
                                        thisCombo.Items.Add(PlantType);
                                    }
                                }
                            }
                        }
                        break;
                    case "TaskName":
                        // Task-name and asset-type lookups are scoped by the group's stored value,
                        // so with no group chosen these lists stay empty. On first load, for
                        // example, both combos end up blank.
                        if (!string.IsNullOrEmpty(_PlantType))
                        {
                            if (dataTable.Rows.Count > 0)
                            {
                                for (int RowCount = 0; RowCount < dataTable.Rows.Count; RowCount++)
                                {
                                    string TaskName = string.Empty;
                                    // Mirrors TaskNameValue: "Remedial Task" is shown just as it
                                    // is stored and is not mapped.
                                    if (dataTable.Rows[RowCount][0].ToString() == "Remedial Task")
                                    {
                                        TaskName = "Remedial Task";
                                    }
                                    else
                                    {
                                        TaskName = Utility.SystemKey(dataTable.Rows[RowCount][0].ToString(), "PPMTaskType", "PPMAssetGroup", Utility.SystemValue(_PlantType, "PPMAssetGroup"));
                                    }
                                    if (!thisCombo.Items.Contains(TaskName))
                                    {
                                        thisCombo.Items.Add(TaskName);
                                    }
                                }
                            }
                        }
                        break;
                    case "AssetType":
                        if (!string.IsNullOrEmpty(_PlantType))
                        {
                            if (dataTable.Rows.Count > 0)
                            {
                                for (int RowCount = 0; RowCount < dataTable.Rows.Count; RowCount++)
                                {
                                    string AssetType = Utility.SystemKey(dataTable.Rows[RowCount][0].ToString(), "PPMAssetType", "PPMAssetGroup", Utility.SystemValue(_PlantType, "PPMAssetGroup"));
                                    if (!thisCombo.Items.Contains(AssetType))
                                    {
                                        thisCombo.Items.Add(AssetType);
                                    }
                                }
                            }
                        }
                        break;
                    // Areas, locations and asset numbers are added as read, since DISTINCT has
                    // already removed repeats and no mapping is done.
                    default:
                        if (dataTable.Rows.Count > 0)
                        {
                            for (int RowCount = 0; RowCount < dataTable.Rows.Count; RowCount++)
                            {
                                thisCombo.Items.Add(dataTable.Rows[RowCount][0].ToString());
                            }
                        }
                        break;
                }
                dataTable.Dispose();
            }
        }

        /// <summary>
        /// The flag is set only on a real text change. Choosing the same entry again refills none
        /// of the other task-field lists, though asset numbers may still be refilled.
        /// </summary>
        private void PlantType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_PlantType != this.PlantType.Text)
                _PlantTypeChanged = true;

            _PlantType = this.PlantType.Text;

            PopulateCombos();
        }

        private void TaskName_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_TaskName != this.TaskName.Text)
                _TaskNameChanged = true;

            _TaskName = this.TaskName.Text;

            PopulateCombos();
        }

        private void AssetType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_AssetType != this.AssetType.Text)
                _AssetTypeChanged = true;

            _AssetType = this.AssetType.Text;

            PopulateCombos();
        }

        private void LocationGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_LocationGroup != this.LocationGroup.Text)
                _LocationGroupChanged = true;

            _LocationGroup = this.LocationGroup.Text;

            PopulateCombos();
        }

        private void LocationName_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_LocationName != this.LocationName.Text)
                _LocationNameChanged = true;

            _LocationName = this.LocationName.Text;

            PopulateCombos();
        }

        /// <summary>
        /// The asset number only records the choice and drives no other combo.
        /// </summary>
        private void AssetNumber_SelectedIndexChanged(object sender, EventArgs e)
        {
            _AssetNumber = this.AssetNumber.Text;
        }

        /// <summary>
        /// Clears the saved values before rerunning the first-load fill, so every FillCombo query
        /// runs without user filters. The dialog stays open, and the session filter is emptied at
        /// once.
        /// </summary>
        private void MenuItemReset_Click(object sender, EventArgs e)
        {
            _PlantType = string.Empty;
            _TaskName = string.Empty;
            _AssetType = string.Empty;
            _LocationGroup = string.Empty;
            _LocationName = string.Empty;
            _AssetNumber = string.Empty;

            this.PlantType.Text = string.Empty;
            this.TaskName.Text = string.Empty;
            this.AssetType.Text = string.Empty;
            this.LocationGroup.Text = string.Empty;
            this.LocationName.Text = string.Empty;
            this.AssetNumber.Text = string.Empty;

            // Raised around the call so PopulateCombos treats this like the first load and
            // rebuilds every list.
            _InitalLoad = true;
            PopulateCombos();
            _InitalLoad = false;

            Session.TaskFilter = string.Empty;
        }

        /// <summary>
        /// Builds AND terms, each ending in " AND "; for example, a group and an area give
        /// "[Task].[PPMGroup] = '…' AND [Task].[LocationGroupName] = '…' AND ". With nothing chosen
        /// the fragment is empty, the same as after Reset or Cancel.
        /// </summary>
        private void MenuItemApply_Click(object sender, EventArgs e)
        {
            StringBuilder CriteriaSQL = new StringBuilder();

            if (!string.IsNullOrEmpty(_PlantType))
            {
                CriteriaSQL.Append("[Task].[PPMGroup] = '" + Utility.SystemValue(_PlantType, "PPMAssetGroup") + "' AND ");
            }

            if (!string.IsNullOrEmpty(_TaskName))
            {
                CriteriaSQL.Append("[Task].[TaskName] = '" + TaskNameValue() + "' AND ");
            }

            if (!string.IsNullOrEmpty(_AssetType))
            {
                CriteriaSQL.Append("[Task].[AssetType] = '" + Utility.SystemValue(_AssetType, "PPMAssetType", "PPMAssetGroup", Utility.SystemValue(_PlantType, "PPMAssetGroup")) + "' AND ");
            }

            if (!string.IsNullOrEmpty(_LocationGroup))
            {
                // Area and location are matched against name columns on Task itself, not through
                // the joins FillCombo uses.
                CriteriaSQL.Append("[Task].[LocationGroupName] = '" + _LocationGroup.ToString().Replace("'", "''") + "' AND ");
            }

            if (!string.IsNullOrEmpty(_LocationName))
            {
                CriteriaSQL.Append("[Task].[LocationName] = '" + _LocationName.ToString().Replace("'", "''") + "' AND ");
            }

            if (!string.IsNullOrEmpty(_AssetNumber))
            {
                CriteriaSQL.Append("[Task].[AssetNumber] = '" + _AssetNumber.ToString().Replace("'", "''") + "' AND ");
            }

            Session. TaskFilter = CriteriaSQL.ToString();

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Also empties Session.TaskFilter, so cancelling removes any filter applied earlier, not
        /// just this dialog's edits.
        /// </summary>
        private void MenuItemCancel_Click(object sender, EventArgs e)
        {
            Session.TaskFilter = string.Empty;

            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        #endregion
    }
}
