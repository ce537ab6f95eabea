/*
 * Drives PDAMenu, the main task list, after a real login against a fresh database and a Service
 * started for each test. xUnit makes a new instance for every test, so the constructor and Dispose
 * bracket each one. Start logs in, shows the menu and chooses a property; Listed reads the rows
 * back as text, and Select marks rows by their task name. Windows the menu opens are answered by
 * Answer handlers that fill in one form type and press OK on any other. AddCopy adds rows to the
 * service's data file before Start so that the login downloads them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using WeltaTra.TaskForms;
using Xunit;

namespace WeltaTra.Tests
{
    public class MainScreenTests : IDisposable
    {
        private readonly Service _Service;
        /// <summary>
        /// Kept only so Dispose can close it, since Start shows the menu modelessly.
        /// </summary>
        private PDAMenu _Menu;

        public MainScreenTests()
        {
            Fresh.Database();
            _Service = new Service();
        }

        public void Dispose()
        {
            // Closed before the service stops. A menu left visible would stay in
            // Application.OpenForms, where a later Answer looks for the top window.
            if (_Menu != null) _Menu.Close();
            _Service.Dispose();
        }

        private PDAMenu Start(string property = "North Hospital")
        {
            LoginTests.LogIn("operative", "hygiene1");
            _Menu = new PDAMenu();
            _Menu.Show();
            // FindStringExact gives -1 for a name not in the list, which leaves no property
            // selected. The tests rely on this selection to fill Tasks.
            _Menu.Property.SelectedIndex = _Menu.Property.FindStringExact(property);
            return _Menu;
        }

        private string[] Listed()
        {
            // Sub-items 0, 2 and 3 are joined with '|', for example "(SC002)
            // TMV-02|FailSafeTesting|Pending"; sub-item 1 is left out.
            return _Menu.Tasks.Items.Cast<ListViewItem>().Select(item => item.SubItems[0].Text + "|" + item.SubItems[2].Text + "|" + item.SubItems[3].Text).ToArray();
        }

        private void Select(string taskName)
        {
            // Sets Selected on every row, so a row selected earlier is cleared unless its task
            // name matches, and rows that share the name all end up selected.
            foreach (ListViewItem item in _Menu.Tasks.Items) item.Selected = item.SubItems[2].Text == taskName;
        }

        /// <summary>Answers the TMV fail safe test Yes, or No with a reason, and saves it.</summary>
        private static bool SaveFailSafeTesting(Form form, string accessible = "Yes", string reason = "Locked")
        {
            // Returns false for any other form, and for one that already has a DialogResult
            // because it is closing after its save; the caller then treats it as an ordinary
            // window.
            if (!(form is TMVFailSafeTesting) || form.DialogResult != DialogResult.None) return false;
            Handler.Run(form, "TMVFailSafeTesting_Load");
            Handler.Get<ComboBox>(form, "Accessible").SelectedItem = accessible;
            // A No answer needs a reason in AccessibleSpecify. A Yes answer instead has Serviced
            // and FailsafeTesting answered Yes.
            if (accessible == "No") Handler.Get<TextBox>(form, "AccessibleSpecify").Text = reason;
            else foreach (string combo in new[] { "Serviced", "FailsafeTesting" }) Handler.Get<ComboBox>(form, combo).SelectedItem = "Yes";
            Handler.Run(form, "MenuItemUpdate_Click");
            return true;
        }

        private void OpenAndSave(string accessible = "Yes", string reason = "Locked")
        {
            using (new Answer(form =>
            {
                // Any other window, such as a message box after the save, gets OK, or is closed if
                // it has no OK button.
                if (!SaveFailSafeTesting(form, accessible, reason)) Answer.Press(form, "OK");
                return true;
            }))
            {
                // Opens the task form of the selected row, so Select or CreateWardTask must have
                // chosen that row first.
                Handler.Run(_Menu, "MenuItemOpen_Click");
            }
        }

        /// <summary>Adds to the service's data a copy of a row, with the columns given (name, value, ...) changed.</summary>
        private void AddCopy(string rowId, params string[] columns)
        {
            // Must run before Start, since the login downloads the data file as it stands at that
            // moment.
            XDocument data = XDocument.Load(_Service.DataFile);
            // Single throws unless exactly one element has this RowId. new XElement copies that
            // element with its attributes, so only the named columns differ.
            XElement row = new XElement(data.Root.Elements().Single(element => (string)element.Attribute("RowId") == rowId));
            // columns alternates names and values, so it needs an even length. For example,
            // AddCopy(id, "RowId", newId, "AssetType", "LabFume") changes two attributes of the
            // copy.
            for (int i = 0; i < columns.Length; i += 2) row.SetAttributeValue(columns[i], columns[i + 1]);
            data.Root.Add(row);
            data.Save(_Service.DataFile);
        }

        private void CreateWardTask(string assetType = "TMV", string assetNumber = "(SC002) TMV-02", string taskName = "FailSafeTesting")
        {
            // The combos are set from the top down, since each choice fills the one below it.
            using (new Answer(form =>
            {
                if (!(form is CreateTask)) return false;
                Handler.Get<ComboBox>(form, "LocationGroup").SelectedItem = "Wards";
                Handler.Get<ComboBox>(form, "LocationName").SelectedItem = "First Floor Ward A";
                Handler.Get<ComboBox>(form, "AssetType").SelectedItem = assetType;
                Handler.Get<ComboBox>(form, "AssetNumber").SelectedItem = assetNumber;
                Handler.Get<ComboBox>(form, "TaskName").SelectedItem = taskName;
                Handler.Run(form, "MenuItemCreate_Click");
                return true;
            }))
            {
                // MenuItemCreate_Click saves the new task, and the assertions read its id from
                // Session.NewTaskId.
                Handler.Run(_Menu, "MenuItemCreateTask_Click");
            }
        }

        [Fact]
        public void TheChosenPropertysTasksAreListed()
        {
            Start();
            // Two properties come from the service's data, and North Hospital, which Start
            // chooses, lists two tasks.
            Assert.Equal(2, _Menu.Property.Items.Count);
            Assert.Equal(new[] { "(SC002) TMV-02|FailSafeTesting|Pending", "(SC001) ColdWaterTank-01|Remedial Task|Pending" }, Listed());
            _Menu.Property.SelectedIndex = _Menu.Property.FindStringExact("South Clinic");
            Assert.Equal(new[] { "(SC003) ColdWaterTank-03|TemperatureMonitoring|Pending" }, Listed());
        }

        // A remedial task's name is offered as it is stored, with no reference data behind it.
        [Theory]
        [InlineData("TMV", "Fail Safe Testing", "(SC002) TMV-02|FailSafeTesting|Pending")]
        [InlineData("Water Storage Tanks", "Remedial Task", "(SC001) ColdWaterTank-01|Remedial Task|Pending")]
        public void FilterNarrowsTheListAndResetRestoresIt(string plantType, string taskName, string listed)
        {
            Start();
            using (new Answer(form =>
            {
                FilterTasks filter = form as FilterTasks;
                if (filter == null) return false;
                Handler.Get<ComboBox>(filter, "PlantType").SelectedItem = plantType;
                Handler.Get<ComboBox>(filter, "TaskName").SelectedItem = taskName;
                Handler.Run(filter, "MenuItemApply_Click");
                return true;
            }))
            {
                Handler.Run(_Menu, "MenuItemFilter_Click");
            }
            Assert.Equal(new[] { listed }, Listed());
            using (new Answer(form =>
            {
                if (!(form is FilterTasks)) return false;
                Handler.Run(form, "MenuItemReset_Click");
                // Reset is followed by Cancel rather than Apply, yet both tasks come back, so the
                // reset takes effect without being applied.
                Handler.Run(form, "MenuItemCancel_Click");
                return true;
            }))
            {
                Handler.Run(_Menu, "MenuItemFilter_Click");
            }
            Assert.Equal(2, Listed().Length);
        }

        [Fact]
        public void FindAssetListsTheTasksOfAPartAssetNumber()
        {
            Start();
            using (new Answer(form =>
            {
                if (!(form is FindAsset)) return false;
                // Part of an asset number, which should match TMV-02.
                Handler.Get<TextBox>(form, "AssetNumber").Text = "TMV-0";
                Handler.Run(form, "MenuItemApply_Click");
                return true;
            }))
            {
                Handler.Run(_Menu, "MenuItemFindAsset_Click");
            }
            Assert.Equal(new[] { "(SC002) TMV-02|FailSafeTesting|Pending" }, Listed());
        }

        [Fact]
        public void CreateTaskAddsAPendingTaskWithItsTemplatesParametersAndSelectsIt()
        {
            Start();
            CreateWardTask();
            // The two downloaded tasks plus the new one.
            Assert.Equal(3, Listed().Length);
            Assert.Equal(Session.NewTaskId, (Guid)_Menu.Tasks.SelectedItems[0].Tag);
            Assert.Equal("(SC002) TMV-02|FailSafeTesting|Pending", Listed()[_Menu.Tasks.SelectedIndices[0]]);
            // The new task gets its parameter rows from its template at once, so the count is that
            // template's parameter count in the service's data.
            Assert.Equal(7, Fresh.Scalar("SELECT COUNT(*) FROM TaskParameter WHERE TaskId = '" + Session.NewTaskId + "'"));
        }

        [Theory]
        [InlineData("WasherDisinfector", "DistributionServices", "CleanDisinfection")]
        [InlineData("LabFume", "AirCleaners", "GeneralVisualInspection")]
        public void CreateTaskFindsTheTemplateOfTheAssetTypesGroup(string assetType, string group, string taskName)
        {
            // Copies an asset with a new type, scan code and name, then a template under the
            // group's name, then one parameter tied to the copied template. In the second case the
            // asset is listed as "(SC004) LabFume-04".
            AddCopy("01d6a4e4-0bb9-5db1-b633-230dab1729b4", "RowId", "01d6a4e4-0000-0000-0000-000000000004", "AssetType", assetType, "ScanCode", "SC004", "ClientName", assetType + "-04");
            AddCopy("0d06f2c6-5486-5484-b4a7-e56d4e7cb72c", "RowId", "0d06f2c6-0000-0000-0000-000000000004", "AssetType", group, "TaskName", taskName);
            AddCopy("17b7c62b-75c7-5048-8efb-a3b9ea3ecbbf", "RowId", "17b7c62b-0000-0000-0000-000000000004", "TaskTemplateId", "0d06f2c6-0000-0000-0000-000000000004");
            Start();
            CreateWardTask(assetType, "(SC004) " + assetType + "-04", taskName);
            Assert.Equal(new Guid("0d06f2c6-0000-0000-0000-000000000004"), Fresh.Scalar("SELECT TaskTemplateId FROM Task WHERE RowId = '" + Session.NewTaskId + "'"));
            // The copied template has only the one copied parameter, so a single parameter row
            // shows that this template was chosen.
            Assert.Equal(1, Fresh.Scalar("SELECT COUNT(*) FROM TaskParameter WHERE TaskId = '" + Session.NewTaskId + "'"));
        }

        // South Clinic gets a location and an asset named as North Hospital's ward and TMV-02.
        [Fact]
        public void CreateTaskLinksTheChosenLocationAndAssetWhenAnotherPropertyHasTheSameNames()
        {
            AddCopy("ac9e99fb-21fb-5778-a3df-6f8fcdbc4b85", "RowId", "fa000000-0000-0000-0000-000000000001", "PropertyId", "3ec97936-6a76-5389-a92a-e0e020c0c2dc");
            AddCopy("01d6a4e4-0bb9-5db1-b633-230dab1729b4", "RowId", "fb000000-0000-0000-0000-000000000001", "PropertyId", "3ec97936-6a76-5389-a92a-e0e020c0c2dc", "LocationId", "fa000000-0000-0000-0000-000000000001");
            Start();
            CreateWardTask();
            // The expected ids are those of the rows that were copied from, not those of the
            // copies made under the other PropertyId.
            string task = "FROM Task WHERE RowId = '" + Session.NewTaskId + "'";
            Assert.Equal(new Guid("ac9e99fb-21fb-5778-a3df-6f8fcdbc4b85"), Fresh.Scalar("SELECT LocationId " + task));
            Assert.Equal(new Guid("01d6a4e4-0bb9-5db1-b633-230dab1729b4"), Fresh.Scalar("SELECT AssetId " + task));
            Assert.Equal(new Guid("fcbf5b24-dd61-533a-b8ba-68ab45ddf421"), Fresh.Scalar("SELECT PropertyId " + task));
        }

        [Fact]
        public void CreateTasksChoicesCascadeAgainWhenAnUpperChoiceChanges()
        {
            Start();
            // Built and shown modelessly so the test can drive its combos and read their state
            // between choices.
            CreateTask create = new CreateTask(_Menu.PropertyId);
            create.Show();
            ComboBox group = Handler.Get<ComboBox>(create, "LocationGroup"), location = Handler.Get<ComboBox>(create, "LocationName");
            group.SelectedItem = "Wards";
            location.SelectedItem = "First Floor Ward A";
            Handler.Get<ComboBox>(create, "AssetType").SelectedItem = "TMV";
            // The group changes after an asset type was chosen. The location list is offered
            // again, and AssetType waits until a location is chosen.
            group.SelectedItem = "Plant Rooms";
            Assert.True(location.Enabled);
            Assert.False(Handler.Get<ComboBox>(create, "AssetType").Enabled);
            location.SelectedItem = "Roof Tank Room";
            Assert.Contains("ColdWaterTank", Handler.Get<ComboBox>(create, "AssetType").Items.Cast<object>().Select(item => item.ToString()));
            // Closed here because no Answer owns it and Dispose closes only the menu.
            create.Close();
        }

        [Fact]
        public void AnOpenedTaskIsSavedCompleteThenTimedAndSent()
        {
            Start();
            // With task timing on, saving the form is followed by the TaskTimes window.
            Session.UseTaskTiming = true;
            Select("FailSafeTesting");
            Guid taskId = (Guid)_Menu.Tasks.SelectedItems[0].Tag;
            using (new Answer(form =>
            {
                // The branch is empty because SaveFailSafeTesting has already answered the
                // fail-safe form.
                if (SaveFailSafeTesting(form)) { }
                else if (form is TaskTimes)
                {
                    // The task time of 25 becomes ActualDuration below; the travel time is not
                    // checked.
                    Handler.Get<TextBox>(form, "TaskTime").Text = "25";
                    Handler.Get<TextBox>(form, "TravelTime").Text = "10";
                    Handler.Run(form, "MenuItemSave_Click");
                }
                else Answer.Press(form, "OK");
                return true;
            }))
            {
                Handler.Run(_Menu, "MenuItemOpen_Click");
            }
            Assert.Contains("(SC002) TMV-02|FailSafeTesting|Complete", Listed());
            Assert.Equal(25, Fresh.Scalar("SELECT ActualDuration FROM Task WHERE RowId = '" + taskId + "'"));
            Assert.Equal("Yes", Fresh.Scalar("SELECT ParameterValue FROM TaskParameter WHERE ParameterName = 'FailsafeTesting'"));

            List<string> said = new List<string>();
            using (Answer.Yes(said))
            {
                // Answer.Yes confirms each message box and records its text; exactly one message
                // is expected.
                Handler.Run(_Menu, "MenuItemSendTasks_Click");
            }
            Assert.Equal(new[] { "1 Task(s) sent to Server" }, said);
            // The sent task leaves the list, and the Pending remedial task stays.
            Assert.Equal(new[] { "(SC001) ColdWaterTank-01|Remedial Task|Pending" }, Listed());
            // The upload carries the duration entered in TaskTimes.
            Assert.Contains(Directory.GetFiles(_Service.Server.UploadsFolder), file => File.ReadAllText(file).Contains("<ActualDuration>25</ActualDuration>"));
        }

        [Fact]
        public void GetTasksFetchesTheChosenPropertysTasksWhenTasksAreOnRequest()
        {
            Session.TasksOnRequest = true;
            Start("South Clinic");
            // With tasks on request, logging in downloads no tasks.
            Assert.Empty(Listed());
            Assert.True(Handler.Get<MenuItem>(_Menu, "MenuItemGetTasks").Enabled);
            Handler.Run(_Menu, "MenuItemGetTasks_Click");
            Assert.Equal(new[] { "(SC003) ColdWaterTank-03|TemperatureMonitoring|Pending" }, Listed());
            // Only the chosen property's task is fetched, so the whole table holds one row.
            Assert.Equal(1, Fresh.Scalar("SELECT COUNT(*) FROM Task"));
        }

        [Fact]
        public void GetTasksSendsTheSavedTasksBeforeItDownloads()
        {
            Session.TasksOnRequest = true;
            Start();
            // Fetches North Hospital's tasks so that there is one to open.
            Handler.Run(_Menu, "MenuItemGetTasks_Click");
            Select("FailSafeTesting");
            OpenAndSave();
            List<string> said = new List<string>();
            using (Answer.Yes(said))
            {
                // The saved task is sent first and its message recorded, then the list is
                // downloaded again.
                Handler.Run(_Menu, "MenuItemGetTasks_Click");
            }
            Assert.Equal(new[] { "1 Task(s) sent to Server" }, said);
            Assert.Equal(new[] { "(SC001) ColdWaterTank-01|Remedial Task|Pending" }, Listed());
            Assert.Contains(XDocument.Load(_Service.DataFile).Root.Elements("Task"), task => (string)task.Attribute("TaskName") == "FailSafeTesting" && (string)task.Attribute("Status") == "Complete");
        }

        [Fact]
        public void AReasonWithMarkupCharactersIsSent()
        {
            Start();
            Select("FailSafeTesting");
            // The reason holds &, < and >, which the XML upload has to escape. The service's data
            // must end up with the same text.
            OpenAndSave("No", "Locked & <alarmed>");
            List<string> said = new List<string>();
            using (Answer.Yes(said))
            {
                Handler.Run(_Menu, "MenuItemSendTasks_Click");
            }
            Assert.Equal(new[] { "1 Task(s) sent to Server" }, said);
            Assert.Contains(XDocument.Load(_Service.DataFile).Root.Elements("TaskParameter"), parameter => (string)parameter.Attribute("ParameterValue") == "Locked & <alarmed>");
        }

        [Fact]
        public void ATaskCreatedHereComesBackWithItsLocationOnceSent()
        {
            Session.TasksOnRequest = true;
            Start();
            CreateWardTask();
            // Answered No, which the assertions expect to leave the task Outstanding rather than
            // Complete.
            OpenAndSave("No");
            List<string> said = new List<string>();
            using (Answer.Yes(said))
            {
                Handler.Run(_Menu, "MenuItemSendTasks_Click");
                // Both runs share one Answer.Yes, yet only one message is expected.
                Handler.Run(_Menu, "MenuItemGetTasks_Click");
            }
            Assert.Equal(new[] { "1 Task(s) sent to Server" }, said);
            Assert.Contains("(SC002) TMV-02|FailSafeTesting|Outstanding", Listed());
            // The row keeps Session.NewTaskId through the round trip and now carries the location
            // group from the server.
            Assert.Equal("Wards", Fresh.Scalar("SELECT LocationGroupName FROM Task WHERE RowId = '" + Session.NewTaskId + "'"));
        }
    }
}
