/*
 * Provides helpers for a handheld data-collection app. Temperature readings are taken by keypad or
 * probe dialogs, can be shifted by two degrees, and can be chained through up to five
 * TemperaturePanel dialogs. Reference data is looked up through dictionaries cached in Session.
 * Task parameter rows are written from templates. Completed tasks are sent to a web service as XML
 * in batches of ten. The methods share state only through Session fields such as LookupLists,
 * ReferenceLists, ReverseReferenceLists, LastProbeTemperature, OperativeId and the proxy settings.
 * The local database is reached through LocalDatabase, with SQL built as text.
 */
using System;
using System.Globalization;
using System.Text;
using System.Data;
using System.Data.SqlServerCe;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using InTheHand.Net;
using InTheHand.Net.Bluetooth;
using WeltaTra.WeltaTraUtilityService;
using System.Net;

namespace WeltaTra
{
    /// <summary>
    /// Holds no instance fields, only the delimiter constant, so instances carry no state between
    /// calls. The keypad, probe and temperature-chain methods are instance methods; the lookup,
    /// task and send helpers are static.
    /// </summary>
    class Utility
    {
        /// <summary>
        /// Separates Type, ParentType and ParentValue in the cache keys built by
        /// GetReferenceDataList, GetReverseReferenceDataList and PopulateReferenceListCache. All
        /// three build the key the same way, so a change to one must be made to all. A null part
        /// concatenates as empty, so (Type, null, null) and (Type, "", "") share one key.
        /// </summary>
        private const Char DELIMITER = 'þ'; // This character is not used in Metaphor/Compass, it is more reliable to use this rather than a comma or semi-colon as the delimiter

        public string TypeOnKeyPad(System.Windows.Forms.TextBox Target, System.Windows.Forms.Button FloatingButton)
        {
            int b;
            KeyPad x;
            DialogResult r;
            int c;

            // The floating button goes to the left edge, 25 pixels below the top of the text box,
            // and takes focus so the box no longer holds it while the pad is open. For example, a
            // box at Y = 120 puts the button at (0, 145).
            b = Target.Location.Y;
            FloatingButton.Location = new System.Drawing.Point(0, b + 25);
            FloatingButton.Focus();

            // The pad is given the target box, and the result is read back from that box's Text.
            // Whatever the pad leaves in the box is what this method returns.
            x = new KeyPad(Target);
            r = x.ShowDialog();
            // The pad opens while the tap on the box is still being handled, and the box takes
            // hold of the mouse once it is; let go then, or the next tap anywhere on the form
            // goes to the box and opens the pad again.
            Target.BeginInvoke(new EventHandler(delegate { Target.Capture = false; }));

            // On Cancel, the button is placed again from the box's Y as read after the dialog, and
            // is focused again. On any other result it stays where it was put before the dialog
            // opened.
            if (r == DialogResult.Cancel)
            {
                c = Target.Location.Y;
                FloatingButton.Location = new System.Drawing.Point(0, c + 25);
                FloatingButton.Focus();
            }

            // Returns the box text whatever the dialog result was, so a cancelled pad still
            // returns the text that is in the box at that point.
            return Target.Text;
        }

        public string GetTemperatureFromProbe(System.Windows.Forms.TextBox Target)
        {
            // Stays empty unless the probe dialog closes with a result other than Cancel.
            string a = string.Empty;
            Form i = new Form();

            // Clear this value in case of an unexpected exit
            Session.LastProbeTemperature = string.Empty;

            // The value given here is overwritten by the result of ShowDialog before it is read.
            DialogResult r = new DialogResult();

            i = new BluetoothTemperature();
            // Modal: this blocks until the probe form closes. The reading is then taken from
            // Session.LastProbeTemperature, not from the form.
            r = i.ShowDialog();

            // Any result other than Cancel counts as a reading. Because the session value was
            // cleared first, a dialog that closes without setting it writes and returns an empty
            // string.
            if (r != DialogResult.Cancel)
            {
                Target.Text = Session.LastProbeTemperature;
                a = Session.LastProbeTemperature;
            }

            // A form shown with ShowDialog is only hidden when it closes, not disposed, so it is
            // released here explicitly.
            if (i != null)
            {
                i.Dispose();
            }
           
            return a;
        }

        // NOTE: This only functions with the following naming convention (with a suffix):
        //       FloatingButton, TemperaturePanel, ProbeButton
        public System.Windows.Forms.TextBox GetRelatedTempertureTextBox(Object sender, Form ParentForm)
        {
            System.Windows.Forms.TextBox a = null;
            // The sender's name with its last character removed is the name of the text box to
            // find. For example, a sender named "HotTempB" matches a TextBox named "HotTemp". Only
            // the form's direct child controls are searched, so a box inside a panel is not found,
            // and the method then returns null. A sender with an empty name makes Substring throw.
            string b = ((Control)sender).Name;

            b = b.Substring(0, b.Length - 1);
            foreach (Control c in ParentForm.Controls)
            {
                if (c is TextBox)
                {
                    if (c.Name == b)
                    {
                        a = (System.Windows.Forms.TextBox)c;
                        break;
                    }
                }
            }

            return a;
        }

        // Add temperature coefficient if required by business rules
        // This only handles Hot/Cold temperatures - the monitor and dial parameter types don't have the option to add a coefficient
        public static double AddCoefficient(string Type, double OriginalValue)
        {
            // Only the exact, case-sensitive type strings "Hot" and "Cold" lead to a prompt. Any
            // other type, or a No answer, returns the value unchanged. For example, Hot 61.5 with
            // Yes gives 63.5, and Cold 4.0 with Yes gives 2.0.
            DialogResult r;

            // Hot
            if (Type == "Hot")
            {
                // Yes is the default button, so pressing Enter applies the coefficient.
                r = MessageBox.Show("Do you want to add Coefficient?(+ 2°C)", "Question",
                                            MessageBoxButtons.YesNo,
                                            MessageBoxIcon.Question,
                                            MessageBoxDefaultButton.Button1);

                // Returning here ends the method, so the Cold block is not reached after a Hot
                // adjustment.
                if (r == DialogResult.Yes)
                {
                    // Add coeffecient
                    return OriginalValue + 2;
                }
            }

            // Cold
            if (Type == "Cold")
            {
                r = MessageBox.Show("Do you want to subtract Coefficient?(- 2°C)", "Question",
                                            MessageBoxButtons.YesNo,
                                            MessageBoxIcon.Question,
                                            MessageBoxDefaultButton.Button1);

                if (r == DialogResult.Yes)
                {
                    // Subtract coeffecient
                    return OriginalValue - 2;
                }
            }

            // Return original value if no changes are needed
            return OriginalValue;
        }

        /// <summary>
        /// Handles one reading and may start the next one. The text in Temperature is adjusted for
        /// contact probes, then recorded in the TemperatureProfile held in Temperature.Tag. If
        /// profiles are on and the reading is out of range, the panel is shown to collect a further
        /// reading, and the method calls itself with the panel's reading box as the new Temperature
        /// and a fresh panel. Readings are numbered 1 to 5. Only ObjectDisposedException is caught;
        /// other exceptions reach the caller.
        /// </summary>
        public void ProcessTemperatureResult(TextBox Temperature, TemperaturePanel TemperaturePanel, Button FloatingButton, string HotCold, bool Blended, bool Contact, short ReadingNumber)
        {
            // Set only when the panel was shown in this call. The recursive step below depends on
            // it, so a reading that is in range ends the chain.
            bool a = false;
            DialogResult q;

            try
            {
                // An empty box records nothing, shows no panel and starts no further reading.
                if (String.IsNullOrEmpty(Temperature.Text) == false)
                {
                    if (Contact)
                    {
                        Temperature.Text = AddCoefficient(HotCold, Convert.ToDouble(Temperature.Text)).ToString("0.0");
                    }

                    // The box's Tag must hold a TemperatureProfile. Any other type makes the cast
                    // throw, and a null Tag throws at the next access to f.
                    TemperatureProfile f = (TemperatureProfile)Temperature.Tag;

                    // Check that the measured value does not impact the base temperature
                    if (!string.IsNullOrEmpty(f.BaseTemperature) && ReadingNumber == 1 && Temperature.Text != f.BaseTemperature)
                    {
                        // Display a popup confirmation by default to check whether update base temperature
                        q = MessageBox.Show("Do you want to change the temperature value?", "Question",
                                                                        MessageBoxButtons.YesNo,
                                                                        MessageBoxIcon.Question,
                                                                        MessageBoxDefaultButton.Button1);

                        // If confirmed update the base temperature in the profile
                        if (q == DialogResult.Yes)
                        {
                            // Only reading 1 can change an existing base temperature. The texts
                            // are compared as strings, so "61" against a base of "61.0" counts as
                            // a change. On Yes, the profile is reset and started again with this
                            // reading as reading 1.
                            f.Reset();
                            f.AddNextTemperature(Temperature.Text, ReadingNumber.ToString());
                        }
                        else
                        {
                            // User cancelled the request to update the temperature - revert to the base temperature
                            Temperature.Text = f.BaseTemperature;
                            // On No, the base text is put back and the method ends before any
                            // panel is shown, so the chain of further readings stops here.
                            return;
                        }
                    }
                    else
                    {
                        // Reached when no base temperature exists yet, when this is a later
                        // reading, or when reading 1 equals the base. The reading is appended
                        // under its own number.
                        f.AddNextTemperature(Temperature.Text, ReadingNumber.ToString());
                    }

                    // With profiles switched off, the flag stays false, no panel is shown and no
                    // further reading is requested.
                    if (Session.UseTemperatureProfiles)
                    {
                        // A non-blended Hot reading under 50 asks for another reading; blended Hot
                        // readings never do. For example, 49.9 shows the panel and 50.0 does not.
                        // A Cold reading of 20 or more asks for another, so 20.0 shows the panel
                        // and 19.9 does not.
                        if (HotCold == "Hot" && !Blended && !string.IsNullOrEmpty(Temperature.Text) && Convert.ToDouble(Temperature.Text) < 50)
                        {
                            TemperaturePanel.TemperaturePanelLabel.Text = "Hot Temperature Readings:";
                            // The panel's reading box gets the same profile in its Tag, so the
                            // recursive call can cast it back and keep adding to one profile.
                            TemperaturePanel.TemperatureReading.Tag = f;
                            TemperaturePanel.ShowDialog();
                            // Runs after the modal panel closes, letting queued window messages
                            // such as repaints be handled before the next step.
                            Application.DoEvents();
                            a = true;
                        }
                        else if (HotCold == "Cold" && !string.IsNullOrEmpty(Temperature.Text) && Convert.ToDouble(Temperature.Text) >= 20)
                        {
                            TemperaturePanel.TemperaturePanelLabel.Text = "Cold Temperature Readings:";
                            TemperaturePanel.TemperatureReading.Tag = f;
                            TemperaturePanel.ShowDialog();
                            Application.DoEvents();
                            a = true;
                        }
                    }
                    
                    // Reads the box of the panel in this call's argument. In a nested call that is
                    // the fresh panel created by the caller, and its box is filled only if the
                    // panel was shown in that call.
                    if (TemperaturePanel.TemperatureReading.Text != string.Empty)
                    {                       
                        // Recursion needs a reading in the panel, a panel shown in this call, and
                        // a reading number below 5. A call with number 5 records its reading and
                        // starts no further one, which bounds the depth at five calls.
                        if (a == true && ReadingNumber < 5)
                        {
                            // The next call reads from this call's panel box and prompts in the
                            // new panel n. Each level therefore hands its own panel to be read and
                            // creates one panel for the next.
                            TemperaturePanel n = new TemperaturePanel();

                            // Sets the same profile again, so the next call's cast of the Tag gets
                            // the profile used here.
                            TemperaturePanel.TemperatureReading.Tag = f;
                            // Pre-increment plus assignment raises the number by exactly one. A
                            // first call with 1 recurses with 2, then 3, up to 5.
                            ReadingNumber = ++ReadingNumber;
                            this.ProcessTemperatureResult(TemperaturePanel.TemperatureReading, n, FloatingButton, HotCold, Blended, Contact, ReadingNumber);
                            // Disposed once the nested chain has returned, because it was created
                            // here and is not shown anywhere else afterwards.
                            n.Dispose();
                            n = null;
                        }
                    }
                }
            }
            catch (ObjectDisposedException)
            {
                // CWS may occasionally throw an exception when the panel is moved 
                // to the outer edge of the bounds of the active Asset detail panel,
                // but is harmless to the application. Therefore we will trap it and 
                // not crash because of it.
            }
        }

        // Display a confirmation dialog to confirm whether the user really wants to discard changes 
        // Define in one place to apply changes globally
        public static bool ConfirmClosing()
        {
            // Returns true only for Yes. Yes is also the default button, so pressing Enter
            // confirms leaving.
            return MessageBox.Show("Are you sure you want to leave this form?  You will lose any changes?", "Confirm Close",
                                                        MessageBoxButtons.YesNo,
                                                        MessageBoxIcon.Question,
                                                        MessageBoxDefaultButton.Button1) == DialogResult.Yes;
        }

        // We are caching reference data where possible.  The Session includes a LookupList container for each Reference Data type.
        // We are checking whether the item exists in the Session cache first because retrieval from the cache is faster than
        // retrieving from the database.  If the Session cache does not exist then we retrieve it from the database, populate the cache
        // and the combo list.
        public static bool GetReferenceList(ComboBox ComboToLoad, string ReferenceDataType, string ExtendedReferenceDataType)
        {
            // Never set false, so the method returns true on every path that does not throw,
            // including when the database cannot be opened.
            bool a = true;
            // Records whether "Not applicable" already came from the data, so that it is not added
            // a second time at the end.
            bool c = false;

            ComboToLoad.Items.Clear();
            // Index 0 is always a blank entry, placed before any loaded values.
            ComboToLoad.Items.Add(string.Empty);

            // Get the records into a combo list
            if (!string.IsNullOrEmpty(ReferenceDataType))
            {
                // LookupLists is keyed by the type name alone and holds display strings only. It
                // is separate from the Value/Display dictionaries used by SystemKey and
                // SystemValue.
                if (Session.LookupLists.ContainsKey(ReferenceDataType))
                {
                    // Get from Session cache
                    foreach (string r in Session.LookupLists[ReferenceDataType])
                    {
                        ComboToLoad.Items.Add(r);
                        if (r == "Not applicable")
                        {
                            c = true;
                        }
                    }
                }
                else
                {
                    // Get from database
                    LocalDatabase lDB = new LocalDatabase();
                    // If the connection fails, nothing is added and nothing is cached, so the next
                    // call for this type tries the database again.
                    if (lDB.ConnectToDatabase() == true)
                    {
                        List<String> s = new List<String>();
                        // The primary list is ordered by Ordinal; the extended query below has no
                        // ORDER BY, so its order is whatever the database returns.
                        string sqlRefData = "SELECT [Display] FROM [ReferenceData] WHERE [Type] = '" + CleanseInput(ReferenceDataType) + "' AND [Deleted] IS NULL ORDER BY [Ordinal]";
                        SqlCeDataReader rReferenceData = lDB.ExecuteSQLReader(sqlRefData);
                        while (rReferenceData.Read())
                        {
                            string valueToAdd = (((Object)rReferenceData.GetValue(0)).ToString());
                            s.Add(valueToAdd);
                            ComboToLoad.Items.Add(valueToAdd);
                            if (valueToAdd == "Not applicable")
                            {
                                c = true;
                            }
                        }
                        // The list is cached only after every row has been read. The ContainsKey
                        // check above keeps Add from meeting an existing key on this path.
                        Session.LookupLists.Add(ReferenceDataType, s);
                    }
                }
            }

            // Extended items are appended after the primary items. If the same type is passed for
            // both, its list appears twice, the second time from the cache just filled.
            if (!string.IsNullOrEmpty(ExtendedReferenceDataType))
            {
                if (Session.LookupLists.ContainsKey(ExtendedReferenceDataType))
                {
                    // Get from cache
                    foreach (string t in Session.LookupLists[ExtendedReferenceDataType])
                    {
                        ComboToLoad.Items.Add((t));
                        if (t == "Not applicable")
                        {
                            c = true;
                        }
                    }
                }
                else
                {
                    //Get from database
                    LocalDatabase lDB = new LocalDatabase();
                    if (lDB.ConnectToDatabase() == true)
                    {
                        List<String> s = new List<String>();
                        string sqlRefDataExt = "SELECT [Display] FROM [ReferenceData] WHERE [Type] = '" + CleanseInput(ExtendedReferenceDataType) + "' AND [Deleted] IS NULL";
                        SqlCeDataReader rReferenceDataExt = lDB.ExecuteSQLReader(sqlRefDataExt);
                        while (rReferenceDataExt.Read())
                        {
                            string valueToAdd = (((Object)rReferenceDataExt.GetValue(0)).ToString());
                            s.Add(valueToAdd);
                            ComboToLoad.Items.Add(valueToAdd);
                            if (valueToAdd == "Not applicable")
                            {
                                c = true;
                            }
                        }
                        Session.LookupLists.Add(ExtendedReferenceDataType, s);
                    }
                }
            }

            if (c == false)
            {
                // Added last when no loaded value matched it. For example, rows "Yes" and "No"
                // give the items "", "Yes", "No", "Not applicable".
                ComboToLoad.Items.Add("Not applicable");
            }

            return a;
        }

        // Helper method to convert a stored database reference value to displayable text
        public static string SystemKey(string Value, string Type)
        {
            // Passing null parents yields the key Type + delimiter + delimiter, so these lookups
            // share one cache entry per type.
            return Utility.SystemKey(Value, Type, null, null);
        }

        public static string SystemKey(string Value, string Type, string ParentType, string ParentValue)
        {
            Dictionary<string, string> a;
            // Maps a stored Value to its Display text, filling the cache for this type and parent
            // pair on first use.
            a = Utility.GetReferenceDataList(Type, ParentType, ParentValue);

            if (a.ContainsKey(Value))
            {
                return a[Value];
            }
            else
            {
                // A missing value returns this literal text instead of throwing, and callers
                // receive it as if it were display text.
                return "value not found";
            }
        }

        // Helper method to convert a displayable value to a stored database reference value
        public static string SystemValue(string Key, string Type)
        {
            // Same key shape as the two-argument SystemKey, so both directions come from one cache
            // fill.
            return Utility.SystemValue(Key, Type, null, null);
        }

        public static string SystemValue(string Key, string Type, string ParentType, string ParentValue)
        {
            Dictionary<string, string> a;
            // The reverse dictionary maps Display text back to the stored Value and is filled at
            // the same time as the forward one.
            a = Utility.GetReverseReferenceDataList(Type, ParentType, ParentValue);

            if (a.ContainsKey(Key))
            {
                return a[Key];
            }
            else
            {
                // A missing key returns this literal text instead of throwing.
                return "key not found";
            }
        }

        public static Dictionary<string,string> GetReferenceDataList(string Type, string ParentType, string ParentValue)
        {
            // For example, Type "Colour" with null parents gives "Colour" followed by two
            // delimiters.
            string a = Type + DELIMITER + ParentType + DELIMITER + ParentValue;

            if (!Session.ReferenceLists.ContainsKey(a))
            {
                // If the database connection fails here, no entry is added, and the indexer on the
                // next line throws KeyNotFoundException.
                PopulateReferenceListCache(Type, ParentType, ParentValue);
            }

            // Returns the cached dictionary object itself, so a caller that changes it changes
            // what every later lookup sees.
            return Session.ReferenceLists[a];
        }

        public static Dictionary<string, string> GetReverseReferenceDataList(string Type, string ParentType, string ParentValue)
        {
            string a = Type + DELIMITER + ParentType + DELIMITER + ParentValue;

            // The forward and reverse dictionaries are added together, so checking either one
            // gives the same answer.
            if (!Session.ReverseReferenceLists.ContainsKey(a))
            {
                PopulateReferenceListCache(Type, ParentType, ParentValue);
            }

            return Session.ReverseReferenceLists[a];
        }

        public static Dictionary<string, string> PopulateReferenceListCache(string Type, string ParentType, string ParentValue)
        {
            // Must match the key built by the two Get methods, or they would look up an entry this
            // method never adds.
            string a = Type + DELIMITER + ParentType + DELIMITER + ParentValue;

            // Get the reference database lists if they are not cached already.
            // These are all the lookup lists in the database and provides a
            // very fast mechanism to lookup values without having to check
            // the database each time a look up is needed.
            if (!Session.ReferenceLists.ContainsKey(a))
            {
                LocalDatabase lDB;
                lDB = new LocalDatabase();
                if (lDB.ConnectToDatabase() == true)
                {
                    Dictionary<string, string> c = new Dictionary<string, string>();
                    Dictionary<string, string> d = new Dictionary<string, string>();
                    StringBuilder sqlReferenceData;
                    SqlCeDataReader rRefData;
                    string v;
                    string w;

                    sqlReferenceData = new StringBuilder();
                    // A null Type is queried as an empty string. DISTINCT together with GROUP BY
                    // returns each Value/Display pair once.
                    sqlReferenceData.Append("SELECT DISTINCT [Value],[Display] FROM [ReferenceData] WHERE [Type] = '" + CleanseInput(Type ?? string.Empty) + "' AND [Deleted] IS NULL");
                    // The parent filter applies only when both parent values are given. With only
                    // one, the rows match the unfiltered query, but they are cached under a
                    // separate key because the key still includes the lone parent part.
                    if (!string.IsNullOrEmpty(ParentType) && !string.IsNullOrEmpty(ParentValue))
                    {
                        sqlReferenceData.Append(" AND [ParentType] = '" + CleanseInput(ParentType) + "' AND [ParentValue] = '" + CleanseInput(ParentValue) + "'");
                    }
                    sqlReferenceData.Append(" GROUP BY [Value],[Display]");

                    rRefData = lDB.ExecuteSQLReader(sqlReferenceData.ToString());

                    // Two rows with the same Value but different Display make c.Add throw, and two
                    // with the same Display but different Value make d.Add throw. The throw
                    // happens before anything is stored in Session, so nothing is cached.
                    while (rRefData.Read())
                    {
                        v = ((Object)rRefData.GetValue(0)).ToString(); // key
                        w = ((Object)rRefData.GetValue(1)).ToString(); // value
                        c.Add(v, w); // Cache for lookups
                        d.Add(w, v);
                    }

                    // Both directions are stored under one key, so later lookups never find one
                    // without the other.
                    Session.ReferenceLists.Add(a, c);
                    Session.ReverseReferenceLists.Add(a, d);
                }
            }

            return Session.ReferenceLists[a];
        }

        public static bool SetAlternateAssetCode(Guid AssetId, string AlternateAssetCode)
        {
            // Taken once, so the stored update time is the time the method started.
            DateTime a = DateTime.Now;

            LocalDatabase lDB = new LocalDatabase();
            // A failed connection skips the update silently; the message below is still shown and
            // true is still returned.
            if (lDB.ConnectToDatabase() == true)
            {
                // Change the asset code and mark as updated
                lDB.ExecuteSQLQuery("UPDATE [Asset] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + a.ToString("dd-MMM-yyyy HH:mm:ss") + "', ScanCode='" + CleanseInput(AlternateAssetCode ?? string.Empty) + "' WHERE RowId ='" + AssetId.ToString() + "'");
            }

            MessageBox.Show("ScanCode updated", "Alternate Asset Code", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);

            return true;
        }

        // Retrieve task information held locally
        // Populate the relevant screen controls
        public static bool CreateTaskParameters(Guid TaskId)
        {
            // One of two paths applies. A template-less task named "Remedial Task" gets three
            // fixed parameters. Any other task has all its parameters rebuilt from its template.
            // If no Task row matches, nothing is written, yet true is still returned.
            LocalDatabase lDB = new LocalDatabase();
            if (lDB.ConnectToDatabase())
            {

                // First check whether there is a TaskTemplate for this Task (Pot hole tasks generated by the PDA will not have an associated TaskTemplate)
                Guid? idTaskTemplate = null;
                StringBuilder sqlTaskData;

                sqlTaskData = new StringBuilder();
                // TaskId is formatted as a plain GUID string inside the quotes.
                sqlTaskData.Append("SELECT [Task].[TaskTemplateId], [Task].[TaskName] FROM [Task] WHERE [Task].[RowId] = '" + TaskId + "' ");

                DataTable dtTaskData = lDB.GetTableData("TaskData", sqlTaskData.ToString());
                if (dtTaskData.Rows.Count > 0)
                {
                    // Only a task with no template and the exact name "Remedial Task" takes the
                    // fixed-parameter path. Any other template-less task falls to the else branch,
                    // where it finds no template parameters.
                    if (String.IsNullOrEmpty(dtTaskData.Rows[0]["TaskTemplateId"].ToString()) && dtTaskData.Rows[0]["TaskName"].ToString() == "Remedial Task")
                    {
                        // Task template does not exist, i.e. task has been generated by the PDA (experienced on unscheduled reactive tasks)
                        sqlTaskData = new StringBuilder();
                        
                        // The three rows written here are deleted first, so each call leaves one
                        // set of three beside the parameters the server sent (the Instruction).
                        sqlTaskData.Append("DELETE FROM [TaskParameter] WHERE [TaskId] = '" + TaskId + "' AND [ParameterName] IN ('WorkCarriedOut', 'WorkCompleted', 'RemoveAsset')");
                        // Runs before the inserts, so calling this again replaces the three rows
                        // instead of adding a second set.
                        lDB.ExecuteSQLQuery(sqlTaskData.ToString());
                        Guid rowId;
                        Guid createdBy;
                        DateTime createdOn;
                        Guid? lastUpdatedBy = null;
                        DateTime? lastUpdatedOn = null;
                        DateTime? deleted = null;
                        Guid? taskTemplateParameterId = null;
                        string parameterName;
                        string parameterType;
                        string parameterDisplay;
                        bool collect;
                        string parameterValue;

                        // WorkCarriedOut
                        rowId = GuidUtility.NewGuid();
                        createdBy = (Guid)Session.OperativeId;
                        // Taken once and reused, so all three fixed rows share one CreatedBy and
                        // one CreatedOn.
                        createdOn = DateTime.Now;
                        lastUpdatedBy = null;
                        lastUpdatedOn = null;
                        deleted = null;
                        taskTemplateParameterId = null;

                        parameterName = "WorkCarriedOut";
                        parameterType = "FreeText";
                        parameterDisplay = "Work Carried Out";
                        collect = true;
                        parameterValue = null;

                        // Insert TaskParameter row
                        sqlTaskData = new StringBuilder();

                        // The column list fixes the order that the appended values below must
                        // follow, thirteen values in all.
                        sqlTaskData.Append("INSERT TaskParameter (RowId, CreatedBy, CreatedOn, LastUpdatedBy, LastUpdatedOn, Deleted, TaskTemplateParameterId, TaskId, ParameterName, ParameterType, ParameterDisplay, Collect, ParameterValue)VALUES(");
                        sqlTaskData.Append("'" + rowId + "', ");
                        sqlTaskData.Append("'" + createdBy + "', ");
                        sqlTaskData.Append("'" + createdOn.ToString("dd-MMM-yyyy HH:mm:ss") + "', ");
                        // Null audit fields are written as unquoted SQL null; values that are
                        // present are quoted.
                        sqlTaskData.Append((lastUpdatedBy == null ? "null" : "'" + lastUpdatedBy.ToString() + "'") + ", ");
                        sqlTaskData.Append((lastUpdatedOn == null ? "null" : "'" + ((DateTime)lastUpdatedOn).ToString("dd-MMM-yyyy HH:mm:ss") + "'") + ", ");
                        sqlTaskData.Append((deleted == null ? "null" : "'" + ((DateTime)deleted).ToString("dd-MMM-yyyy HH:mm:ss") + "'") + ", ");
                        sqlTaskData.Append((taskTemplateParameterId == null ? "null" : "'" + taskTemplateParameterId.ToString() + "'") + ", ");
                        sqlTaskData.Append("'" + TaskId + "', ");
                        sqlTaskData.Append("'" + parameterName.ToString().Replace("'", "''") + "', ");
                        sqlTaskData.Append("'" + parameterType.ToString().Replace("'", "''") + "', ");
                        sqlTaskData.Append("'" + parameterDisplay.ToString().Replace("'", "''") + "', ");
                        // The boolean is stored as 1 or 0.
                        sqlTaskData.Append((collect == true ? 1 : 0) + ", ");
                        // A null value is written as an empty string, not SQL null, so new rows
                        // start with '' in ParameterValue.
                        sqlTaskData.Append("'" + (parameterValue == null ? string.Empty : parameterValue.ToString().Replace("'", "''")) + "' ");
                        sqlTaskData.Append(")");
                        if (sqlTaskData.ToString() != string.Empty)
                        {
                            lDB.ExecuteSQLQuery(sqlTaskData.ToString());
                        }

                        // WorkCompleted
                        rowId = GuidUtility.NewGuid();

                        // Continues with the rowId, createdBy and createdOn set before the first
                        // insert. Only the identity of the row and its name, type and display
                        // change.
                        parameterName = "WorkCompleted";
                        parameterType = "Reference Data";
                        parameterDisplay = "Work Completed";
                        collect = true;
                        parameterValue = null;

                        // Insert TaskParameter row
                        sqlTaskData = new StringBuilder();

                        sqlTaskData.Append("INSERT TaskParameter (RowId, CreatedBy, CreatedOn, LastUpdatedBy, LastUpdatedOn, Deleted, TaskTemplateParameterId, TaskId, ParameterName, ParameterType, ParameterDisplay, Collect, ParameterValue)VALUES(");
                        sqlTaskData.Append("'" + rowId + "', ");
                        sqlTaskData.Append("'" + createdBy + "', ");
                        sqlTaskData.Append("'" + createdOn.ToString("dd-MMM-yyyy HH:mm:ss") + "', ");
                        sqlTaskData.Append((lastUpdatedBy == null ? "null" : "'" + lastUpdatedBy.ToString() + "'") + ", ");
                        sqlTaskData.Append((lastUpdatedOn == null ? "null" : "'" + ((DateTime)lastUpdatedOn).ToString("dd-MMM-yyyy HH:mm:ss") + "'") + ", ");
                        sqlTaskData.Append((deleted == null ? "null" : "'" + ((DateTime)deleted).ToString("dd-MMM-yyyy HH:mm:ss") + "'") + ", ");
                        sqlTaskData.Append((taskTemplateParameterId == null ? "null" : "'" + taskTemplateParameterId.ToString() + "'") + ", ");
                        sqlTaskData.Append("'" + TaskId + "', ");
                        sqlTaskData.Append("'" + parameterName.ToString().Replace("'", "''") + "', ");
                        sqlTaskData.Append("'" + parameterType.ToString().Replace("'", "''") + "', ");
                        sqlTaskData.Append("'" + parameterDisplay.ToString().Replace("'", "''") + "', ");
                        sqlTaskData.Append((collect == true ? 1 : 0) + ", ");
                        sqlTaskData.Append("'" + (parameterValue == null ? string.Empty : parameterValue.ToString().Replace("'", "''")) + "' ");
                        sqlTaskData.Append(")");
                        if (sqlTaskData.ToString() != string.Empty)
                        {
                            lDB.ExecuteSQLQuery(sqlTaskData.ToString());
                        }

                        // RemoveAsset
                        rowId = GuidUtility.NewGuid();

                        parameterName = "RemoveAsset";
                        parameterType = "Reference Data";
                        parameterDisplay = "Remove Asset";
                        collect = true;
                        parameterValue = null;

                        // Insert TaskParameter row
                        sqlTaskData = new StringBuilder();

                        sqlTaskData.Append("INSERT TaskParameter (RowId, CreatedBy, CreatedOn, LastUpdatedBy, LastUpdatedOn, Deleted, TaskTemplateParameterId, TaskId, ParameterName, ParameterType, ParameterDisplay, Collect, ParameterValue)VALUES(");
                        sqlTaskData.Append("'" + rowId + "', ");
                        sqlTaskData.Append("'" + createdBy + "', ");
                        sqlTaskData.Append("'" + createdOn.ToString("dd-MMM-yyyy HH:mm:ss") + "', ");
                        sqlTaskData.Append((lastUpdatedBy == null ? "null" : "'" + lastUpdatedBy.ToString() + "'") + ", ");
                        sqlTaskData.Append((lastUpdatedOn == null ? "null" : "'" + ((DateTime)lastUpdatedOn).ToString("dd-MMM-yyyy HH:mm:ss") + "'") + ", ");
                        sqlTaskData.Append((deleted == null ? "null" : "'" + ((DateTime)deleted).ToString("dd-MMM-yyyy HH:mm:ss") + "'") + ", ");
                        sqlTaskData.Append((taskTemplateParameterId == null ? "null" : "'" + taskTemplateParameterId.ToString() + "'") + ", ");
                        sqlTaskData.Append("'" + TaskId + "', ");
                        sqlTaskData.Append("'" + parameterName.ToString().Replace("'", "''") + "', ");
                        sqlTaskData.Append("'" + parameterType.ToString().Replace("'", "''") + "', ");
                        sqlTaskData.Append("'" + parameterDisplay.ToString().Replace("'", "''") + "', ");
                        sqlTaskData.Append((collect == true ? 1 : 0) + ", ");
                        sqlTaskData.Append("'" + (parameterValue == null ? string.Empty : parameterValue.ToString().Replace("'", "''")) + "' ");
                        sqlTaskData.Append(")");
                        if (sqlTaskData.ToString() != string.Empty)
                        {
                            lDB.ExecuteSQLQuery(sqlTaskData.ToString());
                        }
                    }
                    else
                    {
                        // In case a task has been entered previously - blow away TaskParameter data
                        sqlTaskData = new StringBuilder();
                        // Deletes every parameter of the task, including any already there, before
                        // the template rows are copied in.
                        sqlTaskData.Append("DELETE FROM [TaskParameter] WHERE [TaskId] = '" + TaskId + "'");
                        lDB.ExecuteSQLQuery(sqlTaskData.ToString());

                        // A value that is not a Guid, such as DBNull for a template-less task,
                        // becomes Guid.Empty. That query then matches no template rows unless a
                        // template row carries the empty GUID.
                        idTaskTemplate = (dtTaskData.Rows[0]["TaskTemplateId"] as Guid?) ?? Guid.Empty;

                        // Get the TaskTemplateParameters and create TaskParameters
                        sqlTaskData = new StringBuilder();
                        sqlTaskData.Append("SELECT [RowId], [ParameterName], [ParameterType], [ParameterDisplay], ");
                        sqlTaskData.Append("[Collect], [ReferenceDataType], [ReferenceDataExtendedType] FROM [TaskTemplateParameter] ");
                        // Ordered by Ordinal, so the parameters are inserted in template order.
                        sqlTaskData.Append("WHERE [TaskTemplateId] = '" + idTaskTemplate + "' ORDER BY [Ordinal]");

                        DataTable dtTaskTemplateParameterData = lDB.GetTableData("TaskTemplateParameterData", sqlTaskData.ToString());
                        if (dtTaskTemplateParameterData.Rows.Count > 0)
                        {
                            for (int i = 0; i < dtTaskTemplateParameterData.Rows.Count; i++)
                            {
                                // Set the required fields for each row in the Task Template table
                                Guid rowId;
                                Guid createdBy;
                                DateTime createdOn;
                                Guid? lastUpdatedBy = null;
                                DateTime? lastUpdatedOn = null;
                                DateTime? deleted = null;
                                Guid? taskTemplateParameterId = null;
                                string parameterName;
                                string parameterType;
                                string parameterDisplay;
                                bool collect;
                                string parameterValue;

                                rowId = GuidUtility.NewGuid();
                                createdBy = (Guid)Session.OperativeId;
                                createdOn = DateTime.Now;
                                lastUpdatedBy = null;
                                lastUpdatedOn = null;
                                deleted = null;
                                // Links each new row to the template row it was copied from. A
                                // null in any of the cast columns throws InvalidCastException.
                                taskTemplateParameterId = (Guid)dtTaskTemplateParameterData.Rows[i]["RowId"];

                                parameterName = (String)dtTaskTemplateParameterData.Rows[i]["ParameterName"];
                                parameterType = (String)dtTaskTemplateParameterData.Rows[i]["ParameterType"];
                                parameterDisplay = (String)dtTaskTemplateParameterData.Rows[i]["ParameterDisplay"];
                                // Collect is copied from the template; the value always starts
                                // empty.
                                collect = (Boolean)dtTaskTemplateParameterData.Rows[i]["Collect"];
                                parameterValue = null;

                                // Insert TaskParameter row
                                sqlTaskData = new StringBuilder();

                                sqlTaskData.Append("INSERT TaskParameter (RowId, CreatedBy, CreatedOn, LastUpdatedBy, LastUpdatedOn, Deleted, TaskTemplateParameterId, TaskId, ParameterName, ParameterType, ParameterDisplay, Collect, ParameterValue)VALUES(");
                                sqlTaskData.Append("'" + rowId + "', ");
                                sqlTaskData.Append("'" + createdBy + "', ");
                                sqlTaskData.Append("'" + createdOn.ToString("dd-MMM-yyyy HH:mm:ss") + "', ");
                                sqlTaskData.Append((lastUpdatedBy == null ? "null" : "'" + lastUpdatedBy.ToString() + "'") + ", ");
                                sqlTaskData.Append((lastUpdatedOn == null ? "null" : "'" + ((DateTime)lastUpdatedOn).ToString("dd-MMM-yyyy HH:mm:ss") + "'") + ", ");
                                sqlTaskData.Append((deleted == null ? "null" : "'" + ((DateTime)deleted).ToString("dd-MMM-yyyy HH:mm:ss") + "'") + ", ");
                                sqlTaskData.Append((taskTemplateParameterId == null ? "null" : "'" + taskTemplateParameterId.ToString() + "'") + ", ");
                                sqlTaskData.Append("'" + TaskId + "', ");
                                sqlTaskData.Append("'" + parameterName.ToString().Replace("'", "''") + "', ");
                                sqlTaskData.Append("'" + parameterType.ToString().Replace("'", "''") + "', ");
                                sqlTaskData.Append("'" + parameterDisplay.ToString().Replace("'", "''") + "', ");
                                sqlTaskData.Append((collect == true ? 1 : 0) + ", ");
                                sqlTaskData.Append("'" + (parameterValue == null ? string.Empty : parameterValue.ToString().Replace("'", "''")) + "' ");
                                sqlTaskData.Append(")");

                                if (sqlTaskData.ToString() != string.Empty)
                                {
                                    lDB.ExecuteSQLQuery(sqlTaskData.ToString());
                                }
                            }
                        }
                    }
                }

                // Reached whenever the connection opened, whether or not any rows were written.
                return true;
            }
            else
            {
                // The only path that returns false: the local database could not be opened.
                MessageBox.Show("Unable to connect to database", "Task Not Saved", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return false;
            }
        }

        // Called from PDAMenu after all asset data has been received from the server
        public static void SendClosedTasks()
        {
            // A failure part-way ends the send with a message. Batches already sent stay marked
            // Docked, and the sync date is not updated.
            try
            {
                if (Session.UseProxyServer)
                {
                    // The proxy address is built as "server:port". GlobalProxySelection.Select
                    // makes it the default for later web requests in the process.
                    System.Net.WebProxy myProxy = new System.Net.WebProxy(Session.ProxyServer + ":" + Session.Port);
                    myProxy.Credentials = new NetworkCredential(Session.Username, Session.Password, Session.Domain);
                    // Note that if the NetworkCredential is not provided explicitly, it will be picked up from the WebRequest.Credentials property. The NetworkCredential must be a member of the Credentials parameter set returned by the system function CredentialCache.DefaultCredentials to manage authentication for an Internet proxy server requiring Windows authentication. (Quoted from System.Net.WebProxy documentation)
                    GlobalProxySelection.Select = myProxy;
                }

                // Check network is connected again (user may have proceeded past bonjour)
                if (NetworkConnectivity.Network.Connected == true)
                {
                    // Reached only when the network reports connected; otherwise the method ends
                    // with no message. A failed database connection also ends it with no message.
                    LocalDatabase lDB;
                    lDB = new LocalDatabase();
                    if (lDB.ConnectToDatabase() == true)
                    {
                        // Get the last Send synchronisation date - or guess if necessary
                        DateTime LastSyncDate = Convert.ToDateTime("02-Jan-2000", CultureInfo.InvariantCulture);
                        string sqlDateCheck;
                        // Reads the time of the last Send; if no row exists, the fixed fallback
                        // set above is used.
                        sqlDateCheck = "SELECT LastSynchronisationDate FROM Synchronisation WHERE Type = 'Send'";
                        SqlCeDataReader rDateCheck;
                        rDateCheck = lDB.ExecuteSQLReader(sqlDateCheck);
                        if (rDateCheck.Read())
                        {
                            // Only the first row is read. Later in this method the Send row is
                            // deleted and re-inserted, which keeps a single row.
                            LastSyncDate = (DateTime)rDateCheck[0];
                        }
                        rDateCheck.Close();

                        // Assemble the xml incrementally - avoids creating a massive string in memory. Max 10 tasks per call.
                        Guid previousTaskRowId = new Guid("00000000-0000-0000-0000-000000000000");
                        // Drives keyset paging: each pass selects rows with RowId greater than the
                        // last one sent. The loop ends only when a pass finds no rows.
                        bool completedProcessingList = false;
                        int j = 0;
                        int maxBatchSize = 10;
                        // Counted as rows are read, before the batch is sent. It is shown to the
                        // user only if every batch succeeds.
                        int TotalTasksDocked = 0;

                        while (completedProcessingList == false)
                        {
                            List<Guid> getTaskRowIds = new List<Guid>();
                            j = 0;

                            StringBuilder sql = new StringBuilder();
                            // Each row is turned into an XML fragment by the query itself. Text
                            // columns such as TaskRef and Comments have their markup characters
                            // escaped before they are concatenated into the XML.
                            sql.Append("SELECT RowId, '<Task ' +  ");
                            sql.Append("'Id=\"' + CONVERT(NVARCHAR(40),RowId) + '\">' + ");
                            sql.Append("COALESCE('<CreatedBy>' + CONVERT(NVARCHAR(40),CreatedBy) + '</CreatedBy>','<CreatedBy />') + ");
                            sql.Append("COALESCE('<CreatedOn>' + CONVERT(NVARCHAR(20),CreatedOn) + '</CreatedOn>','<CreatedOn />') + ");
                            sql.Append("COALESCE('<LastUpdatedBy>' + CONVERT(NVARCHAR(40),LastUpdatedBy) + '</LastUpdatedBy>','<LastUpdatedBy />') + ");
                            sql.Append("COALESCE('<LastUpdatedOn>' + CONVERT(NVARCHAR(20),LastUpdatedOn) + '</LastUpdatedOn>','<LastUpdatedOn />') + ");
                            sql.Append("COALESCE('<Deleted>' + CONVERT(NVARCHAR(20),Deleted) + '</Deleted>','<Deleted />') + ");
                            sql.Append("COALESCE('<OrganisationId>' + CONVERT(NVARCHAR(40),OrganisationId) + '</OrganisationId>','<OrganisationId />') + ");
                            sql.Append("COALESCE('<SiteId>' + CONVERT(NVARCHAR(40),SiteId) + '</SiteId>','<SiteId />') + ");
                            sql.Append("COALESCE('<PropertyId>' + CONVERT(NVARCHAR(40),PropertyId) + '</PropertyId>','<PropertyId />') + ");
                            sql.Append("COALESCE('<LocationId>' + CONVERT(NVARCHAR(40),LocationId) + '</LocationId>','<LocationId />') + ");
                            sql.Append("COALESCE('<TaskTemplateId>' + CONVERT(NVARCHAR(40),TaskTemplateId) + '</TaskTemplateId>','<TaskTemplateId />') + ");
                            sql.Append("COALESCE('<TaskRef>' + " + EscapeXmlColumn("TaskRef") + " + '</TaskRef>','<TaskRef />') + ");
                            sql.Append("COALESCE('<PPMGroup>' + " + EscapeXmlColumn("PPMGroup") + " + '</PPMGroup>','<PPMGroup />') + ");
                            sql.Append("COALESCE('<AssetType>' + " + EscapeXmlColumn("AssetType") + " + '</AssetType>','<AssetType />') + ");
                            sql.Append("COALESCE('<TaskName>' + " + EscapeXmlColumn("TaskName") + " + '</TaskName>','<TaskName />') + ");
                            sql.Append("COALESCE('<Frequency>' + " + EscapeXmlColumn("Frequency") + " + '</Frequency>','<Frequency />') + ");
                            sql.Append("COALESCE('<AssetId>' + CONVERT(NVARCHAR(40),AssetId) + '</AssetId>','<AssetId />') + ");
                            sql.Append("COALESCE('<ScheduledDate>' + CONVERT(NVARCHAR(20),ScheduledDate) + '</ScheduledDate>','<ScheduledDate />') + ");
                            sql.Append("COALESCE('<CompletedDate>' + CONVERT(NVARCHAR(20),CompletedDate) + '</CompletedDate>','<CompletedDate />') + ");
                            sql.Append("COALESCE('<Status>' + " + EscapeXmlColumn("Status") + " + '</Status>','<Status />') + ");
                            // Each task element therefore carries two Status elements, the stored
                            // status and a fixed "Docking". The fallback here is never used
                            // because the literal is never NULL.
                            sql.Append("COALESCE('<Status>Docking</Status>','<Status />') + ");
                            sql.Append("COALESCE('<Priority>' + CONVERT(NVARCHAR(20),Priority) + '</Priority>','<Priority />') + ");
                            sql.Append("COALESCE('<EstimatedDuration>' + CONVERT(NVARCHAR(20),EstimatedDuration) + '</EstimatedDuration>','<EstimatedDuration />') + ");
                            sql.Append("COALESCE('<OperativeId>' + CONVERT(NVARCHAR(40),OperativeId) + '</OperativeId>','<OperativeId />') + ");
                            sql.Append("COALESCE('<ActualDuration>' + CONVERT(NVARCHAR(20),ActualDuration) + '</ActualDuration>','<ActualDuration />') + ");
                            sql.Append("COALESCE('<TravelDuration>' + CONVERT(NVARCHAR(20),TravelDuration) + '</TravelDuration>','<TravelDuration />') + ");
                            // Always False in the payload, whatever the task holds.
                            sql.Append("'<Docked>False</Docked>' + ");
                            sql.Append("COALESCE('<Comments>' + " + EscapeXmlColumn("Comments") + " + '</Comments>','<Comments />') + ");
                            sql.Append("'</Task>' ");
                            sql.Append("FROM Task ");
                            // Only Complete or Outstanding tasks changed at or after the last Send
                            // are picked up. A task with no LastUpdatedOn is judged by its
                            // CreatedOn.
                            sql.Append("WHERE (Status = 'Complete' OR Status = 'Outstanding') AND COALESCE(LastUpdatedOn, CreatedOn) >= '" + LastSyncDate.ToString("dd-MMM-yyyy HH:mm:ss") + "' ");
                            sql.Append("AND RowId > '" + previousTaskRowId.ToString() + "' ");
                            sql.Append("ORDER BY RowId");

                            StringBuilder xml = new StringBuilder();
                            xml.Append("<Tasks>");

                            SqlCeDataReader r = lDB.ExecuteSQLReader(sql.ToString());
                            // Read is called before the count is checked, so an eleventh row is
                            // read and dropped. That row is picked up again by the next pass's
                            // RowId filter.
                            while (r.Read() && j < maxBatchSize)
                            {
                                TotalTasksDocked++;
                                getTaskRowIds.Add(r.GetGuid(0));
                                xml.Append(r.GetString(1));
                                j++;
                            }
                            r.Close();

                            xml.Append("</Tasks>");

                            // An empty pass sets the end flag, but the package is still sent once
                            // with empty elements. For example, 23 matching tasks give batches of
                            // 10, 10 and 3, then one empty pass: four service calls, with a total
                            // of 23.
                            if (xml.ToString() == "<Tasks></Tasks>")
                            {
                                xml = new StringBuilder("<Tasks />");
                                completedProcessingList = true;
                            }

                            StringBuilder xmlDetails = new StringBuilder();
                            xmlDetails.Append("<TaskParameters>");

                            foreach (Guid TaskRowId in getTaskRowIds)
                            {
                                // After the loop this holds the largest RowId of the batch,
                                // because rows come ordered by RowId. It becomes the lower bound
                                // for the next pass.
                                previousTaskRowId = TaskRowId;
                                StringBuilder sqlDetails = new StringBuilder();
                                sqlDetails.Append("SELECT '<TaskParameter ' +  ");
                                sqlDetails.Append("'Id=\"' + CONVERT(NVARCHAR(40),TaskParameter.RowId) + '\">' + ");
                                sqlDetails.Append("COALESCE('<CreatedBy>' + CONVERT(NVARCHAR(40),TaskParameter.CreatedBy) + '</CreatedBy>','<CreatedBy />') + ");
                                sqlDetails.Append("COALESCE('<CreatedOn>' + CONVERT(NVARCHAR(20),TaskParameter.CreatedOn) + '</CreatedOn>','<CreatedOn />') + ");
                                sqlDetails.Append("COALESCE('<LastUpdatedBy>' + CONVERT(NVARCHAR(40),TaskParameter.LastUpdatedBy) + '</LastUpdatedBy>','<LastUpdatedBy />') + ");
                                sqlDetails.Append("COALESCE('<LastUpdatedOn>' + CONVERT(NVARCHAR(20),TaskParameter.LastUpdatedOn) + '</LastUpdatedOn>','<LastUpdatedOn />') + ");
                                sqlDetails.Append("COALESCE('<Deleted>' + CONVERT(NVARCHAR(20),TaskParameter.Deleted) + '</Deleted>','<Deleted />') + ");
                                sqlDetails.Append("COALESCE('<TaskTemplateParameterId>' + CONVERT(NVARCHAR(40),TaskParameter.TaskTemplateParameterId) + '</TaskTemplateParameterId>','<TaskTemplateParameterId />') + ");
                                sqlDetails.Append("COALESCE('<TaskId>' + CONVERT(NVARCHAR(40),TaskParameter.TaskId) + '</TaskId>','<TaskId />') + ");
                                sqlDetails.Append("COALESCE('<ParameterName>' + " + EscapeXmlColumn("TaskParameter.ParameterName") + " + '</ParameterName>','<ParameterName />') + ");
                                sqlDetails.Append("COALESCE('<ParameterType>' + " + EscapeXmlColumn("TaskParameter.ParameterType") + " + '</ParameterType>','<ParameterType />') + ");
                                sqlDetails.Append("COALESCE('<ParameterDisplay>' + " + EscapeXmlColumn("TaskParameter.ParameterDisplay") + " + '</ParameterDisplay>','<ParameterDisplay />') + ");
                                sqlDetails.Append("COALESCE('<Collect>' + CASE WHEN TaskParameter.Collect = 1 THEN 'True' ELSE 'False' END + '</Collect>','<Collect />') + ");
                                sqlDetails.Append("COALESCE('<ParameterValue>' + " + EscapeXmlColumn("TaskParameter.ParameterValue") + " + '</ParameterValue>','<ParameterValue />') + ");
                                sqlDetails.Append("'</TaskParameter>' ");
                                sqlDetails.Append("FROM TaskParameter ");
                                // Fetches the parameters of one task. With its own SQL, this runs
                                // once for each task in the batch.
                                sqlDetails.Append("WHERE TaskParameter.TaskId = '" + TaskRowId + "'");

                                SqlCeDataReader rDetails = lDB.ExecuteSQLReader(sqlDetails.ToString());
                                while (rDetails.Read())
                                {
                                    xmlDetails.Append(rDetails.GetString(0));
                                }
                                rDetails.Close();
                            }
                            xmlDetails.Append("</TaskParameters>");

                            // Need to add empty tags if there are no records to docked - or SSIS throws an error when reading the xml
                            if (xmlDetails.ToString() == "<TaskParameters></TaskParameters>")
                            {
                                // Matches the empty Tasks element, so the payload always has both
                                // sections.
                                xmlDetails = new StringBuilder("<TaskParameters />");
                            }

                            // Assemble the XML snippet
                            StringBuilder strXMLSend = new StringBuilder();
                            // The payload is a PDASynchronisation root holding the Tasks element
                            // followed by the TaskParameters element.
                            strXMLSend.Append("<PDASynchronisation>");
                            strXMLSend.Append(xml.ToString());
                            strXMLSend.Append(xmlDetails.ToString());
                            strXMLSend.Append("</PDASynchronisation>");

                            ServicePDAUtility2 strXMLReceive = new ServicePDAUtility2();
                            // The service address comes from the session, so it can differ between
                            // devices.
                            strXMLReceive.Url = Session.PDAUtilityUrl;

                            // Set proxy member on ServicePDAUtility2
                            if (Session.UseProxyServer)
                            {
                                // Set again for each batch, both as the global default and on this
                                // service client.
                                WebProxy myProxy = new System.Net.WebProxy(Session.ProxyServer + ":" + Session.Port);
                                myProxy.Credentials = new NetworkCredential(Session.Username, Session.Password, Session.Domain);
                                GlobalProxySelection.Select = myProxy;
                                // Note that if the NetworkCredential is not provided explicitly, it will be picked up from the WebRequest.Credentials property. The NetworkCredential must be a member of the Credentials parameter set returned by the system function CredentialCache.DefaultCredentials to manage authentication for an Internet proxy server requiring Windows authentication. (Quoted from System.Net.WebProxy documentation)
                                strXMLReceive.Proxy = myProxy;
                            }
                            else
                            {
                                // Without a proxy setting, the empty proxy makes the call connect
                                // directly, ignoring any global proxy.
                                strXMLReceive.Proxy = System.Net.GlobalProxySelection.GetEmptyWebProxy();
                            }

                            // If this throws, the catch below runs. This batch is not marked
                            // Docked, but earlier batches already are.
                            strXMLReceive.SetSynchronisationPackage((Guid)Session.OperativeId, strXMLSend.ToString());

                            string UpdateTaskSQL;

                            foreach (Guid TaskRowId in getTaskRowIds)
                            {
                                // Marking happens only after the send returns. The new status and
                                // time take these tasks out of the next pass's Status filter.
                                UpdateTaskSQL = "UPDATE Task SET LastUpdatedBy = '" + Session.OperativeId + "',LastUpdatedOn = '" + DateTime.Now.ToString("dd-MMM-yyyy HH:mm:ss") + "', Status = 'Docked' WHERE RowId = '" + TaskRowId + "'";
                                lDB.ExecuteSQLQuery(UpdateTaskSQL);
                            }
                        }

                        // Task Parameters first
                        lDB.ExecuteSQLQuery("DELETE FROM [TaskParameter] WHERE [TaskId] IN (SELECT [RowId] FROM [Task] WHERE [Status] NOT IN ('Pending', 'Outstanding'))");
                        // Tasks next
                        lDB.ExecuteSQLQuery("DELETE FROM [Task] WHERE [Status] NOT IN ('Pending', 'Outstanding')");

                        // Update synchronisation history
                        lDB.ExecuteSQLQuery("DELETE FROM Synchronisation WHERE Type = 'Send'");
                        // Taken after all batches and deletes, so the next Send picks up tasks
                        // changed from this moment on.
                        LastSyncDate = DateTime.Now;
                        lDB.ExecuteSQLQuery("INSERT Synchronisation (LastSynchronisationDate, Type) VALUES ('" + LastSyncDate.ToString("dd-MMM-yyyy HH:mm:ss") + "','Send')");
                        // Written only on this success path, with the same time used for both the
                        // sync date and the creation time.
                        lDB.ExecuteSQLQuery("INSERT SynchronisationHistory (SynchronisationDate,CreatedBy,CreatedOn,Outcome) VALUES ('" + LastSyncDate.ToString("dd-MMM-yyyy HH:mm:ss") + "','" + Session.OperativeId.ToString() + "','" + LastSyncDate.ToString("dd-MMM-yyyy HH:mm:ss") + "','Success')");

                        if (TotalTasksDocked > 0)
                        {
                            // Not shown when no task was sent, so an empty send gives no message.
                            MessageBox.Show(TotalTasksDocked + " Task(s) sent to Server", "Tasks Sent", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any exception from connection, query or service call ends the send here, and the
                // Send date and history are left unchanged.
                MessageBox.Show("Unable to send closed tasks to the server", "Tasks Not Sent", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }

        // Check for incomplete tasks - mark outstanding tasks and generate unscheduled works
        public static void AssessIncompleteTasks()
        {
            // Note that this is disabled because it is not possible to generate unscheduled tasks or modify existing tasks.
            // New reactive repairs go back to the CM via core parameters
        }

        // Builds a SQL expression that escapes XML markup characters in a text column.
        private static string EscapeXmlColumn(string column)
        {
            // The ampersand is replaced first, so the ampersands added by &lt; and &gt; are not
            // escaped again. For example, a<b&c becomes a&lt;b&amp;c. Quotes are left as they are,
            // which is enough for element text. A NULL column stays NULL, so the caller's COALESCE
            // then emits the empty element.
            return "REPLACE(REPLACE(REPLACE(" + column + ",'&','&amp;'),'<','&lt;'),'>','&gt;')";
        }

        // Cleans up a given free text input in preparation for a local database operation.
        // Made this a static method into the Utility class because it needs to be used in a number of forms.
        public static string CleanseInput(string value)
        {
            // Doubles each single quote so the value stays inside a '...' SQL literal; for
            // example, it's becomes it''s. A null value throws, which is why callers pass value ??
            // string.Empty where null is possible.
            string a = value.Replace("'", "''");

            return a;
        }

    }
}
