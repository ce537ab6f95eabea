/*
 * Lists the chosen property's tasks from the local SQL CE database and lets the operative open,
 * filter, find, create, send and download them. Selecting a property or closing any dialog leads
 * back to ListTasks, which rebuilds the list and keeps each row's task RowId in its Tag. Opening a
 * task looks up its PPMGroup and TaskName, picks a form type with TaskFormOf and constructs it
 * with the task's Guid. Get Tasks sends closed tasks first, then pulls the property's tasks from
 * the web service page by page, passing each page to Services.ImportData until a page yields no
 * Task rows.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using System.Xml;
using WeltaTra.TaskForms;
using WeltaTra.WeltaTraUtilityService;

namespace WeltaTra
{
    public partial class PDAMenu : Form
    {
        /// <summary>
        /// The task form for each PPMGroup/TaskName. OtherPlant stands for any group that has no
        /// form of its own; a Remedial Task of any group opens RemedialTask.
        /// </summary>
        private static readonly Dictionary<string, Type> TaskForms = new Dictionary<string, Type>
        {
            { "CisternHeaters/GeneralVisualInspection", typeof(CisternWaterHeaterGeneralVisualInspection) },
            { "CisternHeaters/TemperatureMonitoring", typeof(CisternWaterHeaterTemperatureMonitoring) },
            { "DistributionServices/CleanDisinfection", typeof(DistributionServicesCleanDisinfection) },
            { "DistributionServices/TemperatureMonitoring", typeof(DistributionServicesTemperatureMonitoring) },
            { "DuctedAirConditioningUnits/DripTrayCleanDisinfection", typeof(DuctedAirConditioningUnitsDripTrayCleanandDisinfection) },
            { "DuctedAirConditioningUnits/TrapsCleanDisinfection", typeof(DuctedAirConditioningUnitsTrapsCleanandDisinfection) },
            { "SentinelOutlets/TemperatureMonitoring", typeof(SentinelOutletsTemperatureMonitoring) },
            { "Showers/CleanDisinfection", typeof(ShowersCleanDisinfection) },
            { "TMV/CleanDisinfection", typeof(TMVCleanDisinfection) },
            { "TMV/CleanDisinfectionAndFailSafeTesting", typeof(TMVCleanDisinfectionAndFailSafeTesting) },
            { "TMV/FailSafeTesting", typeof(TMVFailSafeTesting) },
            { "TMV/TemperatureMonitoringImmersion", typeof(TMVTemperatureMonitoringImmersion) },
            { "TMV/TemperatureMonitoringNonImmersion", typeof(TMVTemperatureMonitoringNonImmersion) },
            { "WaterSofteners/CleanDisinfection", typeof(WaterSoftenersCleanDisinfection) },
            { "WaterSofteners/TemperatureMonitoring", typeof(WaterSoftenersTemperatureMonitoring) },
            { "WaterStorageCalorifiers/CleanDisinfection", typeof(WaterStorageCalorifiersCleanDisinfection) },
            { "WaterStorageCalorifiers/DrainFlush", typeof(WaterStorageCalorifiersDrainFlush) },
            { "WaterStorageCalorifiers/ExpansionVesselFlushing", typeof(WaterStorageCalorifiersExpansionVesselFlushing) },
            { "WaterStorageCalorifiers/GeneralVisualInspection", typeof(WaterStorageCalorifiersGeneralVisualInspection) },
            { "WaterStorageCalorifiers/TemperatureMonitoringManual", typeof(WaterStorageCalorifiersTemperatureMonitoringManual) },
            { "WaterStorageTanks/CleanDisinfection", typeof(WaterStorageTanksCleanDisinfection) },
            { "WaterStorageTanks/DropTest", typeof(WaterStorageTanksDropTest) },
            { "WaterStorageTanks/GeneralVisualInspection", typeof(WaterStorageTanksGeneralVisualInspection) },
            { "WaterStorageTanks/PressurisationVesselFlushing", typeof(WaterStorageTanksPressurisationVesselFlushing) },
            { "WaterStorageTanks/TemperatureMonitoring", typeof(WaterStorageTanksTemperatureMonitoring) },
            { "OtherPlant/CleanDisinfection", typeof(OtherPlantCleanDisinfection) },
            { "OtherPlant/TemperatureMonitoring", typeof(OtherPlantTemperatureMonitoring) },
        };

        public PDAMenu()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The form that records a task of this group and name, or null when there is none.
        /// </summary>
        internal static Type TaskFormOf(string PPMGroup, string TaskName)
        {
            Type taskForm;
            // Remedial is checked before the table, so a remedial task opens RemedialTask even for
            // a group that has forms of its own.
            if (TaskName == Constants.REMEDIALTASK)
            {
                return typeof(RemedialTask);
            }
            // The OtherPlant fallback applies only when the exact key is absent and no key starts
            // with the group at all. "Boilers"/"TemperatureMonitoring" falls back to
            // OtherPlant/TemperatureMonitoring, but "TMV"/"DrainFlush" gives null because TMV keys
            // exist.
            if (!TaskForms.TryGetValue(PPMGroup + "/" + TaskName, out taskForm) && !TaskForms.Keys.Any(key => key.StartsWith(PPMGroup + "/")))
            {
                // TryGetValue leaves taskForm null when OtherPlant has no such name either, so the
                // caller sees null.
                TaskForms.TryGetValue("OtherPlant/" + TaskName, out taskForm);
            }
            return taskForm;
        }

        internal Guid PropertyId
        {
            // Before binding, or with no property rows, SelectedValue is not a Guid. Guid.Empty
            // then matches no PropertyId and the list stays empty.
            get { return Property.SelectedValue is Guid ? (Guid)Property.SelectedValue : Guid.Empty; }
        }

        private void PDAMenu_Load(object sender, EventArgs e)
        {
            // DisplayMember and ValueMember are set before DataSource so that SelectedValue is
            // already the RowId when binding selects the first property and raises
            // SelectedIndexChanged.
            Property.DisplayMember = "Name";
            Property.ValueMember = "RowId";
            Property.DataSource = new LocalDatabase().GetTableData("Property", "SELECT [RowId], [Name] FROM [Property] ORDER BY [Name]");
            // Get Tasks can only be used when Session.TasksOnRequest is set.
            MenuItemGetTasks.Enabled = Session.TasksOnRequest;
            ListTasks();
        }

        private void Property_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListTasks();
        }

        /// <summary>
        /// Lists the chosen property's tasks that have not been sent, within Session.TaskFilter.
        /// </summary>
        private void ListTasks()
        {
            LocalDatabase localDatabase = new LocalDatabase();
            Tasks.Items.Clear();
            // If the connection fails, the list stays cleared and the label reads "0 task(s)".
            if (localDatabase.ConnectToDatabase())
            {
                // Session.TaskFilter is placed directly before the Status test, so it must be
                // empty or end with a connective such as AND. Docked tasks are never listed.
                SqlCeCommand command = new SqlCeCommand("SELECT [RowId], [AssetNumber], [LocationName], [TaskName], [Status] FROM [Task] WHERE " + Session.TaskFilter
                    + "[Task].[Status] <> 'Docked' AND [Task].[PropertyId] = @PropertyId ORDER BY [LocationName], [AssetNumber], [TaskName]", Session.Database);
                command.Parameters.AddWithValue("@PropertyId", PropertyId);
                SqlCeDataReader reader = command.ExecuteReader();
                while (reader.Read())
                {
                    ListViewItem item = new ListViewItem(new string[] { reader.GetString(1), reader.GetString(2), reader.GetString(3), reader.GetString(4) });
                    // The RowId kept in Tag is what Open and Create Task later use to find the
                    // row.
                    item.Tag = reader.GetGuid(0);
                    Tasks.Items.Add(item);
                }
                reader.Close();
            }
            StatusLabel.Text = Tasks.Items.Count + " task(s)";
        }

        private void MenuItemOpen_Click(object sender, EventArgs e)
        {
            // Only the first selected item is opened, and nothing happens with no selection.
            if (Tasks.SelectedItems.Count == 0)
            {
                return;
            }
            Guid taskId = (Guid)Tasks.SelectedItems[0].Tag;
            // The group and name are read back by RowId, which assumes the listed row still
            // exists.
            DataTable task = new LocalDatabase().GetTableData("Task", "SELECT [PPMGroup], [TaskName] FROM [Task] WHERE [RowId] = '" + taskId + "'");
            Type taskForm = TaskFormOf(task.Rows[0]["PPMGroup"].ToString(), task.Rows[0]["TaskName"].ToString());
            if (taskForm == null)
            {
                MessageBox.Show("There is no form for this task", "Open Task", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }
            // Activator passes taskId to the constructor, so every mapped form type needs a public
            // constructor taking one Guid.
            using (Form form = (Form)Activator.CreateInstance(taskForm, taskId))
            {
                // Task times are asked for only after the form returns OK and when
                // Session.UseTaskTiming is set.
                if (form.ShowDialog() == DialogResult.OK && Session.UseTaskTiming)
                {
                    using (TaskTimes taskTimes = new TaskTimes(taskId))
                    {
                        taskTimes.ShowDialog();
                    }
                }
            }
            // The list is rebuilt because the form may have changed the task's Status.
            ListTasks();
        }

        private void MenuItemFilter_Click(object sender, EventArgs e)
        {
            using (FilterTasks filterTasks = new FilterTasks(PropertyId))
            {
                // The list is rebuilt whatever the dialog returns.
                filterTasks.ShowDialog();
            }
            ListTasks();
        }

        private void MenuItemFindAsset_Click(object sender, EventArgs e)
        {
            using (FindAsset findAsset = new FindAsset(PropertyId))
            {
                findAsset.ShowDialog();
            }
            ListTasks();
        }

        private void MenuItemCreateTask_Click(object sender, EventArgs e)
        {
            DialogResult result;
            using (CreateTask createTask = new CreateTask(PropertyId))
            {
                result = createTask.ShowDialog();
            }
            ListTasks();
            // ListTasks has to run first so that the new task is in the list. It is selected only
            // if it passes the filter and belongs to this property, by matching Tag against
            // Session.NewTaskId.
            if (result == DialogResult.OK)
            {
                foreach (ListViewItem item in Tasks.Items)
                {
                    item.Selected = (Guid)item.Tag == Session.NewTaskId;
                }
            }
        }

        /// <summary>
        /// Sends the closed tasks, then downloads the chosen property's tasks, as Login does when
        /// tasks are not on request.
        /// </summary>
        private void MenuItemGetTasks_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // This sits inside the try, so a send failure is shown in the message box and no
                // download is attempted.
                Utility.SendClosedTasks();
                ServicePDAUtility2 servicePDAUtility2 = new ServicePDAUtility2();
                servicePDAUtility2.Url = Session.PDAUtilityUrl;

                if (Session.UseProxyServer)
                {
                    WebProxy webProxy2 = new WebProxy(Session.ProxyServer + ":" + Session.Port);
                    webProxy2.Credentials = new NetworkCredential(Session.Username, Session.Password, Session.Domain);
                    // Setting GlobalProxySelection makes later web requests in the process go
                    // through this proxy as well. In the else branch only this service bypasses
                    // the proxy, and the global selection is left as it was.
                    GlobalProxySelection.Select = webProxy2;
                    servicePDAUtility2.Proxy = webProxy2;
                }
                else
                {
                    servicePDAUtility2.Proxy = GlobalProxySelection.GetEmptyWebProxy();
                }

                // The same fixed date is sent on every page, not a recorded synchronisation time.
                DateTime dateSynchDate = Convert.ToDateTime("02-Jan-2000", CultureInfo.InvariantCulture);
                Guid OperativeMidId = Guid.Empty;
                short shtCount = 0;
                // The shtCount == 0 test forces the first pass. After that the loop runs while
                // ImportData returns a RowId; an empty Task section returns Guid.Empty, as the
                // tests check. Two pages with rows therefore take three calls.
                while ((OperativeMidId != Guid.Empty || shtCount == 0))
                {
                    shtCount = (short)(shtCount + (short)1);
                    StatusLabel.Text = "Synchronising.." + "\n" + "Tasks " + shtCount.ToString("00");
                    // Refresh is needed because the loop blocks the UI thread, and without it the
                    // label would not repaint between pages.
                    StatusLabel.Refresh();

                    // Stage is (short)EnumSynch.Task, which is 12. The RowId returned by the last
                    // import is sent back as OperativeMidId.
                    string strResponse = servicePDAUtility2.GetSynchronisationPackageTasksOnly(Session.OperativeId.Value, PropertyId, dateSynchDate, OperativeMidId, (short)EnumSynch.Task);
                    XmlDocument xmlDocument = new XmlDocument();
                    xmlDocument.LoadXml(strResponse);
                    OperativeMidId = Services.ImportData(xmlDocument, EnumSynch.Task.ToString(), StatusLabel);
                    // The TaskParameter section of the same package is imported too, but its
                    // return value is ignored; only the Task section drives paging.
                    Services.ImportData(xmlDocument, EnumSynch.TaskParameter.ToString(), StatusLabel);
                }
            }
            catch (Exception ex)
            {
                // Pages imported before the failure stay in the local database.
                MessageBox.Show(ex.Message, "Synchronisation failed");
            }
            // Runs after both success and failure, since the catch swallows the exception.
            Cursor.Current = Cursors.Default;
            ListTasks();
        }

        private void MenuItemSendTasks_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            Utility.SendClosedTasks();
            Cursor.Current = Cursors.Default;
            ListTasks();
        }

        private void MenuItemExit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
