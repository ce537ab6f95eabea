/*
 * Records a non-immersion temperature check for one task in a local database. Load reads the task
 * and its asset by _TaskId, fills the header fields and sets _Hot, _Cold and _ProbeStatus. Those
 * flags decide which temperature boxes and probe buttons are enabled, both at load and whenever
 * the Accessible choice changes. Readings come either from a keypad when a box gets focus or from
 * a T probe button, and both paths use the same name-based routing into
 * Utility.ProcessTemperatureResult. Update validates, writes each answer as a TaskParameter row
 * and sets the task status; Back closes without saving after a confirmation.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;

#pragma warning disable 1591

namespace WeltaTra.TaskForms
{

    public partial class TMVTemperatureMonitoringNonImmersion : System.Windows.Forms.Form
    {
        /// <summary>
        /// One panel instance is reused for every temperature result processed on this form, by
        /// both the keypad path and the probe path.
        /// </summary>
        TemperaturePanel _DialogPanel = new TemperaturePanel();

        /// <summary>
        /// Builds the controls only; Load queries by _TaskId, which only the TaskId constructor
        /// sets.
        /// </summary>
        public TMVTemperatureMonitoringNonImmersion()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to the parameterless constructor so the controls exist before the task key is
        /// stored for Load to use.
        /// </summary>
        public TMVTemperatureMonitoringNonImmersion(System.Guid TaskId) : this()
        {
            _TaskId = TaskId;
        }

        private void TMVTemperatureMonitoringNonImmersion_Load(object sender, EventArgs e)
        {

            // Probe buttons are usable only when the probe address is greater than zero and the
            // session reports the probe connected; Accessible_SelectedIndexChanged reuses this
            // flag.
            _ProbeStatus = ((Session.ProbeAddress > 0) && Session.ProbeConnected);

            LocalDatabase p_LocalDatabase = new LocalDatabase();
            // If the connection fails, nothing below runs: the text set in InitializeComponent
            // remains and every temperature control keeps its default enabled state.
            if (p_LocalDatabase.ConnectToDatabase())
            {
                System.Text.StringBuilder p_SqlCommand = new System.Text.StringBuilder();
                // Task is joined to Asset on AssetId so that the asset's HotType and ColdType come
                // back with the task row; only the first row is read.
                p_SqlCommand.Append("SELECT [Task].[LocationName], [Task].[AssetType], [Task].[TaskRef], [Task].[AssetId], [Asset].[HotType], [Asset].[ColdType], [Task].[AssetNumber], [Task].[RowId] FROM [Task] INNER JOIN [Asset] ON [Task].[AssetId] = [Asset].[RowId] ");
                p_SqlCommand.Append("WHERE [Task].[RowId] = '" + _TaskId.ToString() + "' ");

                System.Data.DataTable p_LocationData = p_LocalDatabase.GetTableData("TaskData", p_SqlCommand.ToString());
                if (p_LocationData.Rows.Count > 0)
                {
                    AssetLocation.Text = p_LocationData.Rows[0]["LocationName"].ToString();
                    TaskReference.Text = p_LocationData.Rows[0]["TaskRef"].ToString();
                    AssetNumber.Text = p_LocationData.Rows[0]["AssetNumber"].ToString();
                    _AssetId = (Guid)p_LocationData.Rows[0]["AssetId"];
                    // A supply reading applies only when that side's type is anything other than
                    // the text None. For example, HotType None with a ColdType value enables only
                    // the cold supply box below.
                    _Hot = (p_LocationData.Rows[0]["HotType"].ToString() != "None");
                    _Cold = (p_LocationData.Rows[0]["ColdType"].ToString() != "None");
                }
                else
                {
                    // With no matching row, _AssetId, _Hot and _Cold keep their defaults, so both
                    // supply boxes end up disabled below.
                    this.AssetLocation.Text = "Asset not Found";
                    this.TaskReference.Text = string.Empty;
                    this.AssetNumber.Text = string.Empty;
                }

                // Later handlers compare Accessible.Text with the exact texts Yes and No, so the
                // list loaded here must offer those texts.
                Utility.GetReferenceList(Accessible, "YN", string.Empty);

                // Initial and stable readings can always be typed; each T button also needs the
                // probe, and the supply boxes also need their side to exist.
                TemperatureInitial.Enabled = true;
                TemperatureInitialT.Enabled = _ProbeStatus;

                TemperatureStable.Enabled = true;
                TemperatureStableT.Enabled = _ProbeStatus;


                TemperatureFeedHot.Enabled = _Hot;
                TemperatureFeedHotT.Enabled = (_Hot && _ProbeStatus);

                TemperatureFeedCold.Enabled = _Cold;
                TemperatureFeedColdT.Enabled = (_Cold && _ProbeStatus);

            }
        }

        private void MenuItemBack_Click(object sender, System.EventArgs e)
        {
            // Setting DialogResult closes the form when it is shown with ShowDialog; declining the
            // confirmation leaves it open with its entries kept.
            if (Utility.ConfirmClosing())
            {
                DialogResult = DialogResult.Cancel;
            }
        }

        private void MenuItemUpdate_Click(object sender, System.EventArgs e)
        {
                // Validation colours each failing field blue and stops the save before any
                // database work.
                if (!(ValidateEntry()))
                {
                    MessageBox.Show("Please complete all fields highlighted in blue", "Incomplete record", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    return;

                }
                Cursor.Current = Cursors.WaitCursor;
                // Taken once, so every row written in this save shares the same LastUpdatedOn
                // value and the task's CompletedDate.
                System.DateTime p_DateTime = System.DateTime.Now;

                LocalDatabase p_LocalDatabase = new LocalDatabase();
                if (p_LocalDatabase.ConnectToDatabase())
                {
                    // The UPDATE statements below only change rows that already exist, so they
                    // depend on CreateTaskParameters succeeding first; otherwise nothing is
                    // written and the form stays open.
                    if (Utility.CreateTaskParameters(_TaskId))
                    {
                        //Task Parameters here.
                        if (AlternateAssetCode.Enabled && AlternateAssetCode.Text != string.Empty )
                        {
                            // Written only when a code was entered; the same text is also passed
                            // with _AssetId to Utility.SetAlternateAssetCode.
                            p_LocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + p_DateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(AlternateAssetCode.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='AlternateAssetCode'");
                            Utility.SetAlternateAssetCode(_AssetId, AlternateAssetCode.Text);
                        }

                        // Accessible and its explanation are always written, even when Remove
                        // Asset is ticked.
                        p_LocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + p_DateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(Accessible.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='Accessible'");
                        p_LocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + p_DateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(AccessibleSpecify.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='AccessibleSpecify'");

                        // A reading is saved only when its box is enabled and Remove Asset is
                        // unticked; answering No for Accessible disables all four boxes, so none
                        // of them are written.
                        if (TemperatureInitial.Enabled && !RemoveAsset.Checked)
                        {
                            p_LocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + p_DateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(TemperatureInitial.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='TemperatureInitial'");
                        }

                        if (TemperatureStable.Enabled && !RemoveAsset.Checked)
                        {
                            p_LocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + p_DateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(TemperatureStable.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='TemperatureStable'");
                        }

                        if (TemperatureFeedHot.Enabled && !RemoveAsset.Checked)
                        {
                            // Unlike the other readings, the supply temperatures save the box's
                            // Tag, which the focus and probe handlers set to a TemperatureProfile,
                            // rather than its Text.
                            p_LocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + p_DateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Convert.ToString(TemperatureFeedHot.Tag) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='TemperatureFeedHot'");
                        }
                        
                        if (TemperatureFeedCold.Enabled && !RemoveAsset.Checked)
                        {
                            p_LocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + p_DateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Convert.ToString(TemperatureFeedCold.Tag) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='TemperatureFeedCold'");
                        }

                        p_LocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + p_DateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(AddtionalNotes.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='AddtionalNotes'");
                        // Stored as the text Yes or No.
                        p_LocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + p_DateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + (RemoveAsset.Checked ? "Yes" : "No") + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='RemoveAsset'");

                        //end task parameters
                        string Stat = (Accessible.Text == "No") ? "Outstanding" : "Complete";

                        // Status is Outstanding when Accessible is No and Complete otherwise,
                        // including when Remove Asset skipped the readings; the current operative
                        // is stamped on the task.
                        p_LocalDatabase.ExecuteSQLQuery("UPDATE [Task] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + p_DateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',CompletedDate = '" + p_DateTime.ToString("dd-MMM-yyyy HH:mm:ss") + "',[Status]='" + Stat + "', OperativeId = '" + Session.OperativeId.ToString() + "' WHERE RowId ='" + _TaskId + "'");
                        
                        MessageBox.Show("Task saved to the local database", "Task Saved", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                        DialogResult = DialogResult.OK;
                    } // finish create task paramater
                    else
                    {
                        MessageBox.Show("Task not saved to the local database - unable to create parameters", "Task Not Saved", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    MessageBox.Show("Task not saved to the local database - unable to connect to database", "Task Not Saved", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
        }

        private void NumberBox_GotFocus(object sender, EventArgs e)
        {
            // Starts as blended; only a control name containing Hot or Cold clears it below.
            _Blended = true;
            Utility Functions = new Utility();

            // A missing or empty Tag is replaced with a new TemperatureProfile, so processing
            // always has a profile object; an existing profile is kept when the box is refocused.
            if (((System.Windows.Forms.TextBox)sender).Tag == null || ((System.Windows.Forms.TextBox)sender).Tag.ToString() == string.Empty)
            {
                ((System.Windows.Forms.TextBox)sender).Tag = new TemperatureProfile();
            }

            // An empty result means nothing was entered, and the box gets no further processing.
            string Value = Functions.TypeOnKeyPad((TextBox)sender, FloatingButton);

            if (Value != string.Empty)
            {
                bool PersistProfile = false;
                string NameCheck = ((System.Windows.Forms.TextBox)sender).Name;
                string Probe = string.Empty;

                // Routing goes by control name: TemperatureFeedHot contains Feed and Hot, giving
                // PersistProfile true, Probe Hot and _Blended false, while TemperatureInitial and
                // TemperatureStable match nothing and go on with an empty Probe and _Blended true.
                if (NameCheck.Contains("Feed"))
                { PersistProfile = true; }  // this records fluid temps

                // The Flow, Return, Contact and Inlet checks match none of this form's boxes; a
                // later Hot or Cold match overrides whatever they set.
                if ((NameCheck.Contains("Flow")) || (NameCheck.Contains("Return")) || (NameCheck.Contains("Contact")))
                { Probe = "Hot"; }

                else if (NameCheck.Contains("Inlet"))
                { Probe = "Cold"; }

                if (NameCheck.Contains("Hot"))
                { Probe = "Hot";
                  _Blended = false;
                }

                if (NameCheck.Contains("Cold"))
                { Probe = "Cold";
                  _Blended = false;
                }

                Functions.ProcessTemperatureResult((TextBox)sender, _DialogPanel, FloatingButton, Probe, PersistProfile, _Blended, 1);
            }

        }

        /// <summary>
        /// Same as NumberBox_GotFocus, but the value comes from the probe instead of the keypad,
        /// and the target box is found from the clicked button.
        /// </summary>
        private void TemperatureProbe_Click(object sender, EventArgs e)
        {
            _Blended = true;
            Utility Functions = new Utility();
            // All four T buttons share this handler, so the matching text box is resolved from
            // sender through Utility.
            TextBox thisTextBox = Functions.GetRelatedTempertureTextBox(sender, this);

            if (thisTextBox.Tag == null || thisTextBox.Tag.ToString() == string.Empty)
            {
                thisTextBox.Tag = new TemperatureProfile();
            }
            
            string Value = Functions.GetTemperatureFromProbe(thisTextBox);

            if (Value != string.Empty)
            {
                bool PersistProfile = false;
                string NameCheck = thisTextBox.Name;
                string Probe = string.Empty;

                // This routing must stay the same as in NumberBox_GotFocus so that a value gets
                // the same Probe and blend flags however it was captured.
                if (NameCheck.Contains("Feed"))
                { PersistProfile = true; }  // this records fluid temps

                if ((NameCheck.Contains("Flow")) || (NameCheck.Contains("Return")) || (NameCheck.Contains("Contact")))
                { Probe = "Hot"; }

                else if (NameCheck.Contains("Inlet"))
                { Probe = "Cold"; }

                if (NameCheck.Contains("Hot"))
                {
                    Probe = "Hot";
                    _Blended = false;
                }

                if (NameCheck.Contains("Cold"))
                {
                    Probe = "Cold";
                    _Blended = false;
                }

                Functions.ProcessTemperatureResult(thisTextBox, _DialogPanel, FloatingButton, Probe, PersistProfile, _Blended, 1);
            }
        }

        private void EditButton_Click(object sender, EventArgs e)
        {
            // The alternate code box is read-only from InitializeComponent until Edit is pressed.
            AlternateAssetCode.ReadOnly = false;
            AlternateAssetCode.Focus();
        }

        private void Accessible_SelectedIndexChanged(object sender, EventArgs e)
        {
            // No unlocks the explanation box and clears it so that ValidateEntry demands an entry;
            // it also disables every reading box and probe button.
            if (Accessible.Text == "No")
            {
                AccessibleSpecify.Enabled = true;
                AccessibleSpecify.Text = string.Empty;
                TemperatureInitial.Enabled = false;
                TemperatureInitialT.Enabled = false;
                TemperatureStable.Enabled = false;
                TemperatureStableT.Enabled = false;
                TemperatureFeedHot.Enabled = false;
                TemperatureFeedHotT.Enabled = false;
                TemperatureFeedCold.Enabled = false;
                TemperatureFeedColdT.Enabled = false;
            }
            else
            {
                // Any other choice restores the same enable rules as Load and fills the
                // explanation with fixed text, so it passes the not-empty check.
                AccessibleSpecify.Enabled = false;
                AccessibleSpecify.Text = "Not applicable";
                TemperatureInitial.Enabled = true;
                TemperatureInitialT.Enabled = _ProbeStatus;

                TemperatureStable.Enabled = true;
                TemperatureStableT.Enabled = _ProbeStatus;

                TemperatureFeedHot.Enabled = _Hot;
                TemperatureFeedHotT.Enabled = (_Hot && _ProbeStatus);

                TemperatureFeedCold.Enabled = _Cold;
                TemperatureFeedColdT.Enabled = (_Cold && _ProbeStatus);
            }
        }

        /// <summary>
        /// Returns true when every required field has text, and a ticked Remove Asset skips all
        /// checks. All failing fields are highlighted in one pass instead of stopping at the first.
        /// </summary>
        private bool ValidateEntry()
        {
            bool validatedOkay = true;
            bool testValues = false;

            if (!RemoveAsset.Checked)
            {
                if (string.IsNullOrEmpty(Accessible.Text))
                {
                    Accessible.BackColor = Color.Blue;
                    validatedOkay = false;
                }
                else
                {
                    if (Accessible.Text == "Yes")
                    {
                        testValues = true;
                    }
                 }

                // Checked for any Accessible answer: the designer sets N/A and a Yes choice sets
                // Not applicable, so only a No answer with nothing typed fails here.
                if (string.IsNullOrEmpty(AccessibleSpecify.Text))
                {
                    AccessibleSpecify.BackColor = Color.Blue;
                    validatedOkay = false;
                }
                
                // Readings are required only for Yes, and the supply boxes only when enabled,
                // which follows _Hot and _Cold.
                if (testValues)
                {
                    if (string.IsNullOrEmpty(TemperatureInitial.Text))
                    {
                        TemperatureInitial.BackColor = Color.Blue;
                        validatedOkay = false;
                    }

                    if (string.IsNullOrEmpty(TemperatureStable.Text))
                    {
                        TemperatureStable.BackColor = Color.Blue;
                        validatedOkay = false;
                    }

                    if (TemperatureFeedHot.Enabled && string.IsNullOrEmpty(TemperatureFeedHot.Text))
                    {
                        TemperatureFeedHot.BackColor = Color.Blue;
                        validatedOkay = false;
                    }

                    if (TemperatureFeedCold.Enabled && string.IsNullOrEmpty(TemperatureFeedCold.Text))
                    {
                        TemperatureFeedCold.BackColor = Color.Blue;
                        validatedOkay = false;
                    }
                }
            }

            return validatedOkay;
        }
    }
}
#pragma warning restore 1591
