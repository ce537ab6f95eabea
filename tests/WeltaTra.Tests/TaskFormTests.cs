/*
 * Opens each task form directly on a task imported from Data.xml, fills its controls through
 * reflection and clicks its own Update or Save item. It then checks the status and parameters
 * stored for that task. Import loads the file stage by stage through Services.ImportData, with no
 * service running. Save opens the form, runs the given filling, saves under Answer.Yes, and
 * returns the stored Status joined with the message box texts and the names of blue controls.
 * FillIn answers lists and empty boxes in repeated passes and keeps any answers a test gives.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using Xunit;

namespace WeltaTra.Tests
{
    /// <summary>
    /// Each task form, opened for its task from the service stand-in's data, filled in and saved
    /// through its own save menu item.
    /// </summary>
    public class TaskFormTests
    {
        // The stand-in's data imported stage by stage, as Login does.
        private static void Import()
        {
            // Data.xml from the test output folder, not the ServiceData.xml that a Service copies.
            XDocument data = XDocument.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data.xml"));
            // Enum.GetNames returns the names in the order of their values, so the stages import
            // in that order. Each stage is wrapped as PDASynchronisation holding an element named
            // after the stage, which contains the file's elements of that name.
            foreach (string stage in Enum.GetNames(typeof(EnumSynch)))
            {
                XmlDocument package = new XmlDocument();
                package.LoadXml(new XElement("PDASynchronisation", new XElement(stage, data.Root.Elements(stage))).ToString());
                // A new Label is passed in and is not read afterwards.
                Services.ImportData(package, stage, new Label());
            }
            // The RowId of the imported operative; the cast throws if no Operative row was
            // imported.
            Session.OperativeId = (Guid)Fresh.Scalar("SELECT RowId FROM Operative");
        }

        private static T[] Fields<T>(Form form)
        {
            // Returns every instance field, public or private, whose type is T or derives from it,
            // leaving out nulls. Controls made by designer code are fields, so this reaches each
            // control the form keeps in one.
            return form.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .Where(field => typeof(T).IsAssignableFrom(field.FieldType)).Select(field => (T)field.GetValue(form)).Where(value => value != null).ToArray();
        }

        // Answers every list Yes or with its first entry, and every empty box 21 (a drop test's
        // end height 7, below its start), over again, as answers enable further fields;
        // temperatures get a profile as the keypad gives them. Answers given first (such as
        // Accessible "Not applicable") stand; with touchBoxes false no text box is typed in.
        private static void FillIn(Form form, string[] given = null, bool touchBoxes = true)
        {
            // Each entry has the form Name=Value. Single throws unless exactly one combo has that
            // name, and any text after a second '=' is dropped.
            foreach (string answer in given ?? new string[0])
                Fields<ComboBox>(form).Single(box => box.Name == answer.Split('=')[0]).SelectedItem = answer.Split('=')[1];
            // Four passes, so a control enabled by an answer in one pass is answered in a later
            // pass.
            for (int pass = 0; pass < 4; pass++)
            {
                // Accessible goes first in each pass, so its answer comes before the controls it
                // may enable or disable.
                foreach (ComboBox box in Fields<ComboBox>(form).OrderBy(box => box.Name == "Accessible" ? 0 : 1))
                {
                    // Skips disabled and empty lists and any box already answered. A box that
                    // reads Not applicable is answered again unless the test gave it.
                    if (!box.Enabled || !string.IsNullOrEmpty(box.Text) && box.Text != "Not applicable" || box.Items.Count == 0) continue;
                    if (given != null && given.Any(answer => answer.StartsWith(box.Name + "="))) continue;
                    // Picks Yes when offered, else the first entry that is neither empty nor Not
                    // applicable, else the first entry. For the items "", "Not applicable",
                    // "Drained" the choice is Drained.
                    box.SelectedItem = box.Items.Contains("Yes") ? "Yes" : box.Items.Cast<object>().FirstOrDefault(item => item.ToString() != string.Empty && item.ToString() != "Not applicable") ?? box.Items[0];
                }
                // The Where keeps every box or none, depending only on touchBoxes.
                foreach (TextBox box in Fields<TextBox>(form).Where(box => touchBoxes))
                {
                    // Only enabled, writable and still empty boxes are typed in, so later passes
                    // leave earlier entries alone.
                    if (!box.Enabled || box.ReadOnly || !string.IsNullOrEmpty(box.Text)) continue;
                    box.Text = box.Name == "EndHeight" ? "7" : "21";
                    TemperatureProfile profile = new TemperatureProfile();
                    profile.AddNextTemperature("21", "1");
                    box.Tag = profile;
                }
            }
        }

        // The form opened for its task on freshly imported data, changed by the given SQL, or
        // opened again on the data as it stands.
        private static string Save(string ppmGroup, string taskName, Action<Form> fillIn, bool again = false, string change = null)
        {
            // With again set, the database is reused as the previous Save left it, so the same
            // task is opened a second time.
            if (!again)
            {
                Fresh.Database();
                Import();
            }
            // The change runs before the task is looked up and the form is built, so the form
            // reads the changed data.
            if (change != null) new LocalDatabase().ExecuteSQLQuery(change);
            // Scalar returns the RowId of the first matching row.
            Guid taskId = (Guid)Fresh.Scalar("SELECT RowId FROM Task WHERE PPMGroup = '" + ppmGroup + "' AND TaskName = '" + taskName + "'");
            // TaskFormOf gives the form type for the group and task name, and that type's
            // constructor takes the task id.
            Form form = (Form)Activator.CreateInstance(PDAMenu.TaskFormOf(ppmGroup, taskName), taskId);
            System.Collections.Generic.List<string> said = new System.Collections.Generic.List<string>();
            try
            {
                form.Show();
                fillIn(form);
                using (Answer.Yes(said))
                {
                    // The save runs inside Answer.Yes, so message boxes it raises are confirmed
                    // and their text collected. First throws if the form has no Update or Save
                    // item.
                    Fields<MenuItem>(form).First(item => item.Text == "Update" || item.Text == "Save").PerformClick();
                }
                // Names of controls whose BackColor is blue are added after the message texts.
                said.AddRange(Fields<Control>(form).Where(c => c.BackColor == System.Drawing.Color.Blue).Select(c => c.Name));
            }
            finally
            {
                // Closed in finally so that a failed fill or save leaves no form open for later
                // Answers to find.
                form.Close();
            }
            // For example, one message and no blue controls give "Complete|Task saved to the local
            // database", and a blue control named X would add "|X".
            return Fresh.Scalar("SELECT Status FROM Task WHERE RowId = '" + taskId + "'") + "|" + string.Join("|", said);
        }

        // Temperatures never taken (the asset not applicable, or a feed not present) save as
        // empty readings; an inaccessible calorifier's pickers do not stop its save.
        [Theory]
        [InlineData("DistributionServices", "TemperatureMonitoring", "Accessible=Not applicable", "Complete")]
        [InlineData("LowVolumeWaterHeaters", "TemperatureMonitoring", "Accessible=Not applicable", "Complete")]
        [InlineData("LowVolumeWaterHeaters", "TemperatureMonitoring", "Accessible=Yes,ColdPresent=No,HotPresent=No", "Complete")]
        [InlineData("SentinelOutlets", "TemperatureMonitoring", "Accessible=Not applicable", "Complete")]
        [InlineData("TMV", "TemperatureMonitoringImmersion", "Accessible=Not applicable", "Complete")]
        [InlineData("TMV", "TemperatureMonitoringNonImmersion", "Accessible=Not applicable", "Complete")]
        [InlineData("WaterSofteners", "TemperatureMonitoring", "Accessible=Not applicable", "Complete")]
        [InlineData("WaterStorageTanks", "TemperatureMonitoring", "Accessible=Not applicable", "Complete")]
        [InlineData("WaterStorageCalorifiers", "CleanDisinfection", "Accessible=No", "Outstanding")]
        public void TheTaskFormSavesWhatCouldNotBeMeasured(string ppmGroup, string taskName, string answers, string status)
        {
            Assert.Equal(status + "|Task saved to the local database", Save(ppmGroup, taskName, form =>
            {
                // Only the given answers and the lists are filled. With touchBoxes false, no
                // temperature is typed.
                FillIn(form, answers.Split(','), false);
                // An enabled AccessibleSpecify box gets a reason.
                foreach (TextBox box in Fields<TextBox>(form).Where(box => box.Name == "AccessibleSpecify" && box.Enabled)) box.Text = "Locked plant room";
            }));
        }

        // A TMV without a cold supply keeps its cold feed shut once access is answered, and saves
        // without it.
        [Theory]
        [InlineData("TemperatureMonitoringImmersion")]
        [InlineData("TemperatureMonitoringNonImmersion")]
        public void ATMVWithoutAColdSupplySavesWithoutItsColdFeed(string taskName)
        {
            // The UPDATE sets ColdType to None on every Asset row before the form opens.
            Assert.Equal("Complete|Task saved to the local database", Save("TMV", taskName, form => FillIn(form), false, "UPDATE [Asset] SET [ColdType] = 'None'"));
            Assert.Equal("", Fresh.Scalar("SELECT ParameterValue FROM TaskParameter WHERE ParameterName = 'TemperatureFeedCold'"));
        }

        // A remedial task saved again keeps one set of its own parameters and the server's
        // Instruction.
        [Fact]
        public void ARemedialTaskSavedAgainKeepsOneSetOfParametersAndItsInstruction()
        {
            Save("WaterStorageTanks", Constants.REMEDIALTASK, form => FillIn(form));
            Assert.Equal("Complete|Task saved to the local database", Save("WaterStorageTanks", Constants.REMEDIALTASK, form => FillIn(form), true));
            // The count covers the whole table, so a second set of parameters from the second save
            // would raise it.
            Assert.Equal(4, Fresh.Scalar("SELECT COUNT(*) FROM TaskParameter"));
            Assert.Equal("Instruction", Fresh.Scalar("SELECT ParameterName FROM TaskParameter WHERE ParameterName = 'Instruction'"));
        }

        [Theory]
        [InlineData("CisternHeaters", "GeneralVisualInspection")]
        [InlineData("CisternHeaters", "TemperatureMonitoring")]
        [InlineData("DistributionServices", "CleanDisinfection")]
        [InlineData("DistributionServices", "TemperatureMonitoring")]
        [InlineData("DuctedAirConditioningUnits", "DripTrayCleanDisinfection")]
        [InlineData("DuctedAirConditioningUnits", "TrapsCleanDisinfection")]
        [InlineData("HumidifiedFoodCabinets", "CleanDisinfection")]
        [InlineData("LowVolumeWaterHeaters", "TemperatureMonitoring")]
        [InlineData("WaterStorageTanks", "Remedial Task")]
        [InlineData("SentinelOutlets", "TemperatureMonitoring")]
        [InlineData("Showers", "CleanDisinfection")]
        [InlineData("TMV", "CleanDisinfection")]
        [InlineData("TMV", "CleanDisinfectionAndFailSafeTesting")]
        [InlineData("TMV", "FailSafeTesting")]
        [InlineData("TMV", "TemperatureMonitoringImmersion")]
        [InlineData("TMV", "TemperatureMonitoringNonImmersion")]
        [InlineData("WaterSofteners", "CleanDisinfection")]
        [InlineData("WaterSofteners", "TemperatureMonitoring")]
        [InlineData("WaterStorageCalorifiers", "CleanDisinfection")]
        [InlineData("WaterStorageCalorifiers", "DrainFlush")]
        [InlineData("WaterStorageCalorifiers", "ExpansionVesselFlushing")]
        [InlineData("WaterStorageCalorifiers", "GeneralVisualInspection")]
        [InlineData("WaterStorageCalorifiers", "TemperatureMonitoringManual")]
        [InlineData("WaterStorageTanks", "CleanDisinfection")]
        [InlineData("WaterStorageTanks", "DropTest")]
        [InlineData("WaterStorageTanks", "GeneralVisualInspection")]
        [InlineData("WaterStorageTanks", "PressurisationVesselFlushing")]
        [InlineData("WaterStorageTanks", "TemperatureMonitoring")]
        public void TheTaskFormSavesItsInspection(string ppmGroup, string taskName)
        {
            Assert.Equal("Complete|Task saved to the local database", Save(ppmGroup, taskName, form => FillIn(form)));
            Guid taskId = (Guid)Fresh.Scalar("SELECT RowId FROM Task WHERE PPMGroup = '" + ppmGroup + "' AND TaskName = '" + taskName + "'");
            // No parameter of the task may be stored empty, except AlternateAssetCode.
            Assert.Equal(0, Fresh.Scalar("SELECT COUNT(*) FROM TaskParameter WHERE TaskId = '" + taskId + "' AND ParameterValue = '' AND ParameterName <> 'AlternateAssetCode'"));
            // 21 is what FillIn types into empty text boxes, and Yes is what it picks in any list
            // that offers it.
            Assert.Equal(taskName == Constants.REMEDIALTASK ? "21" : "Yes", Fresh.Scalar("SELECT ParameterValue FROM TaskParameter WHERE TaskId = '" + taskId + "' AND ParameterName IN ('Accessible', 'WorkCarriedOut')"));
        }

        // A box is tapped: the pad opens while the tap is handled, and the box must not keep the
        // mouse afterwards, or every later tap on the form goes to it and opens the pad again.
        [Fact]
        public void AKeypadBoxLetsGoOfTheMouseOnceItsPadCloses()
        {
            Fresh.Database();
            // A random task id is enough, since TaskTimes is opened only to reach its box.
            using (TaskTimes taskTimes = new TaskTimes(Guid.NewGuid()))
            {
                TextBox taskTime = Handler.Get<TextBox>(taskTimes, "TaskTime");
                using (new Answer(form =>
                {
                    if (!(form is KeyPad)) return false;
                    // Only the keypad opened for TaskTime gets 7 typed into it; every keypad is
                    // then closed.
                    if (Handler.Get<TextBox>(form, "TargetTextBox") == taskTime) Answer.Press(form, "7");
                    Handler.Get<Button>(form, "Button_Close").PerformClick();
                    return true;
                }))
                {
                    taskTimes.Show();
                    // 0x0201 is the Windows left-button-down message. Passing it straight to the
                    // box's WndProc acts as the tap, and the keypad opens while the message is
                    // handled.
                    object[] tap = { Message.Create(taskTime.Handle, 0x0201, IntPtr.Zero, IntPtr.Zero) };
                    typeof(TextBox).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(taskTime, tap);
                    // Runs pending messages, such as an answer still queued by the Answer, before
                    // the Answer is disposed.
                    Application.DoEvents();
                }
                Assert.Equal("7", taskTime.Text);
                // The pad has closed by now, so the box must have released the mouse.
                Assert.False(taskTime.Capture);
            }
        }
    }
}
