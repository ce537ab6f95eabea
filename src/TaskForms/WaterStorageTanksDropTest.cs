/*
 * Records a water storage tank drop test against one task in the local database. The task id
 * passed to the constructor drives everything: on load it selects the task row joined to its asset
 * to fill the read-only header fields and keep the asset id. While the user edits, the
 * "Accessible" choice switches the test fields on or off, and the two height boxes recompute the
 * capacity field on every change. The Update menu validates, writes each answer into its
 * TaskParameter row and sets the task's status, all stamped with one timestamp, then closes the
 * dialog with OK.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Media;

namespace WeltaTra.TaskForms
{
    public partial class WaterStorageTanksDropTest: Form
    {
        /// <summary>
        /// Task whose parameters and status this form reads and writes; left as Guid.Empty when the
        /// parameterless constructor is used alone.
        /// </summary>
        private Guid _TaskId;
        /// <summary>
        /// Panel handed to Utility.ProcessTemperatureResult after a typed or probed reading.
        /// </summary>
        private TemperaturePanel _DialogPanel = new TemperaturePanel();
        /// <summary>
        /// Set on load only when a probe address is configured and the probe reports connected.
        /// </summary>
        Boolean _ProbeStatus;

        /// <summary>
        /// Asset of the loaded task, used when saving an alternate asset code; it keeps its default
        /// Guid.Empty if the task row is not found.
        /// </summary>
        private Guid _AssetId;


        public WaterStorageTanksDropTest()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to the parameterless constructor so the controls exist before the task id is
        /// stored; the task data itself is read later, in the Load handler.
        /// </summary>
        public WaterStorageTanksDropTest(Guid TaskId) : this()
        {
            //Configure the dialog for the current task
            this._TaskId = TaskId;
        }

        #region Form Level Methods

        private void WaterStorageTanksDropTest_Load(object sender, EventArgs e)
        {
            //Check if the probe is available
            _ProbeStatus = (Session.ProbeAddress > 0) && Session.ProbeConnected;

            //load controls
            LocalDatabase PocketAccess = new LocalDatabase();
            if (PocketAccess.ConnectToDatabase())
            {
                //get the task defaults
                StringBuilder SQLSelect = new StringBuilder();
                // The inner join means a task whose asset row is missing returns no rows and is
                // shown as not found.
                SQLSelect.Append("SELECT [Task].[LocationName], [Task].[AssetType], [Task].[TaskRef], [Task].[AssetId], [Asset].[HotType], [Asset].[ColdType], [Task].[AssetNumber], [Task].[RowId] FROM [Task] INNER JOIN [Asset] ON [Task].[AssetId] = [Asset].[RowId] ");
                SQLSelect.Append("WHERE [Task].[RowId] = '" + this._TaskId.ToString() + "' ");
                DataTable DataTable = PocketAccess.GetTableData("TaskData", SQLSelect.ToString());

                // Only the first row is used; the WHERE on the task's RowId is expected to match
                // at most one task.
                if (DataTable.Rows.Count > 0)
                {
                    //populate inventory fields
                    AssetLocation.Text = DataTable.Rows[0]["LocationName"].ToString();
                    TaskReference.Text = DataTable.Rows[0]["TaskRef"].ToString();
                    AssetNumber.Text = DataTable.Rows[0]["AssetNumber"].ToString();
                    //save asset id of the asset
                    _AssetId = (Guid)DataTable.Rows[0]["AssetId"];
                }
                else
                {
                    //populate inventory fields
                    AssetLocation.Text = "Asset not Found";
                    // Cleared rather than left with the designer's sample text, so a missing task
                    // shows blank reference and asset fields.
                    TaskReference.Text = string.Empty;
                    AssetNumber.Text = string.Empty;
                }

                //Populate combo
                Utility.GetReferenceList(Accessible, "YN",string.Empty);
   
            }
        }

        #endregion

        #region Menu Methods

        /// <summary>
        /// Leaves the dialog with Cancel only when Utility.ConfirmClosing returns true; otherwise
        /// the form stays open with its edits intact.
        /// </summary>
        private void MenuItemBack_Click(object sender, System.EventArgs e)
        {
            if (Utility.ConfirmClosing())
            {
                this.DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Saves the test. Validation runs first and returns early, so nothing is written unless
        /// every required field passes.
        /// </summary>
        private void MenuItemUpdate_Click(object sender, System.EventArgs e)
        {

            if (!ValidateEntry())
            {
                // The blue highlight is applied by ValidateEntry before this message appears.
                MessageBox.Show("Please complete all fields highlighted in blue", "Incomplete record", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }

            Cursor.Current = Cursors.WaitCursor;
            string OutstandingReason = string.Empty;

            // Taken once so every parameter row and the task row get the same LastUpdatedOn and
            // CompletedDate.
            DateTime SaveTime = DateTime.Now;

            LocalDatabase PocketAccess = new LocalDatabase();
            if (PocketAccess.ConnectToDatabase())
            {

                //create task parameters if they don't already exist
                if (Utility.CreateTaskParameters(this._TaskId))
                {

                    //Update parameters if we have a new asset code
                    if (this.AlternateAssetCode.Enabled && this.AlternateAssetCode.Text != string.Empty)
                    {
                        // Each statement below updates an existing TaskParameter row matched by
                        // task id and parameter name, so it relies on the rows that
                        // Utility.CreateTaskParameters was called to ensure; a missing row is
                        // simply not changed.
                        PocketAccess.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId
                        + "',LastUpdatedOn = '" + SaveTime.ToString("dd-MMM-yyyy HH:mm:ss") 
                        + "',ParameterValue='" + Utility.CleanseInput(this.AlternateAssetCode.Text) 
                        + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='AlternateAssetCode'");
                        // Besides the task parameter, the new code is also passed to
                        // Utility.SetAlternateAssetCode for the asset itself.
                        Utility.SetAlternateAssetCode(_AssetId, this.AlternateAssetCode.Text);
                    }

                    PocketAccess.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId
                    + "',LastUpdatedOn = '" + SaveTime.ToString("dd-MMM-yyyy HH:mm:ss")
                    + "',ParameterValue='" + this.Accessible.Text.Replace("'", "''")
                    + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='Accessible'");

                    PocketAccess.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId
                    + "',LastUpdatedOn = '" + SaveTime.ToString("dd-MMM-yyyy HH:mm:ss")
                    + "',ParameterValue='" + Utility.CleanseInput(this.AccessibleSpecify.Text)
                    + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='AccessibleSpecify'");

                    PocketAccess.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId
                    + "',LastUpdatedOn = '" + SaveTime.ToString("dd-MMM-yyyy HH:mm:ss")
                    + "',ParameterValue='" + this.TestTime.Text
                    + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='TestTime'");

                    PocketAccess.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId
                    + "',LastUpdatedOn = '" + SaveTime.ToString("dd-MMM-yyyy HH:mm:ss")
                    + "',ParameterValue='" + this.StartHeight.Text.Replace("'", "''")
                    + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='StartHeight'");

                    PocketAccess.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId
                    + "',LastUpdatedOn = '" + SaveTime.ToString("dd-MMM-yyyy HH:mm:ss")
                    + "',ParameterValue='" + this.EndHeight.Text.Replace("'", "''")
                    + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='EndHeight'");

                    PocketAccess.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId
                    + "',LastUpdatedOn = '" + SaveTime.ToString("dd-MMM-yyyy HH:mm:ss")
                    + "',ParameterValue='" + this.TankCapacity.Text
                    + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='TankCapacity'");

                    //Update remaining paramaters
                    PocketAccess.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId
                    + "',LastUpdatedOn = '" + SaveTime.ToString("dd-MMM-yyyy HH:mm:ss")
                    + "',ParameterValue='" + Utility.CleanseInput(this.AddtionalNotes.Text)
                    + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='AddtionalNotes'");

                    // Stored as the text "Yes" or "No" rather than a boolean.
                    PocketAccess.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId
                    + "',LastUpdatedOn = '" + SaveTime.ToString("dd-MMM-yyyy HH:mm:ss")
                    + "',ParameterValue='" + (this.RemoveAsset.Checked ? "Yes" : "No")
                    + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='RemoveAsset'");

                    //check if outstanding or complete
                    OutstandingReason = (this.Accessible.Text == "No" ? "Outstanding" : "Complete");

                    //Update the task
                    PocketAccess.ExecuteSQLQuery("UPDATE [Task] SET LastUpdatedBy ='" + Session.OperativeId
                    + "',LastUpdatedOn = '" + SaveTime.ToString("dd-MMM-yyyy HH:mm:ss")
                    + "',CompletedDate = '" + SaveTime.ToString("dd-MMM-yyyy HH:mm:ss")
                    + "',[Status]='" + OutstandingReason + "', OperativeId = '" + Session.OperativeId.ToString() + "' WHERE RowId ='" + _TaskId + "'");

                    // This path sets DialogResult to OK, which closes the dialog when it is shown
                    // modally; the failure branches below leave the form open so the user can
                    // retry.
                    MessageBox.Show("Task saved to the local database", "Task Saved", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);

                    //close form
                    this.DialogResult = DialogResult.OK;

                }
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

        #endregion

        #region Textbox Events

        /// <summary>
        /// Handles a numeric box gaining focus: makes sure its Tag holds a TemperatureProfile, lets
        /// the user type a value through Utility.TypeOnKeyPad, and if a value comes back, works out
        /// from the box's name how the reading should be processed.
        /// </summary>
        private void NumberBox_GotFocus(object sender, EventArgs e)
        {
            Utility Utility = new Utility();

            //check that we have a taf object
            if (((TextBox)sender).Tag == null || ((TextBox)sender).Tag.ToString() == string.Empty)
            {
                ((TextBox)sender).Tag = new TemperatureProfile();
            }

            string Probe = Utility.TypeOnKeyPad(((TextBox)sender), this.FloatingButton);

            if (Probe != string.Empty)
            {
                // True when the box name contains "Feed"; passed on to ProcessTemperatureResult.
                bool DiffCalcFeed = false;
                //determine if we need to cal;cuate the diff oons this temp reading
                string TextBoxName = ((TextBox)sender).Name;
                string AssetType = string.Empty;
                if (TextBoxName.Contains("Feed"))
                {
                    DiffCalcFeed = true;
                }

                // The first pass maps Flow, Return or Contact to "Hot", otherwise Inlet to "Cold";
                // a name matching none of them leaves AssetType empty.
                if (TextBoxName.Contains("Flow") || TextBoxName.Contains("Return") || TextBoxName.Contains("Contact"))
                {
                    AssetType = "Hot";
                }
                else
                {
                    if (TextBoxName.Contains("Inlet"))
                    {
                        AssetType = "Cold";
                    }
                }

                //this second means we have made the headings more explicit
                if (TextBoxName.Contains("Hot"))
                {
                    // The explicit Hot and Cold checks run after the first pass and override it,
                    // with Cold tested last, so "HotReturn" gives "Hot", "ColdInlet" gives "Cold"
                    // and a name containing both words ends as "Cold".
                    AssetType = "Hot";
                }
                if (TextBoxName.Contains("Cold"))
                {
                    AssetType = "Cold";
                }

                Utility.ProcessTemperatureResult((TextBox)sender, this._DialogPanel, this.FloatingButton, AssetType, DiffCalcFeed, false, 1);
            }
        }

        #endregion


        #region Subroutines
        /// <summary>
        /// Same flow as NumberBox_GotFocus, but the target box is found from the clicked control by
        /// Utility.GetRelatedTempertureTextBox and the value comes from
        /// Utility.GetTemperatureFromProbe instead of the keypad.
        /// </summary>
        private void TemperatureProbe_Click(object sender, EventArgs e)
        {
            Utility Utility = new Utility();
            TextBox TemperatureTextBox = Utility.GetRelatedTempertureTextBox(sender, this);

            //check that we have a taf object
            if (TemperatureTextBox.Tag == null || TemperatureTextBox.Tag.ToString() == string.Empty)
            {
                TemperatureTextBox.Tag = new TemperatureProfile();
            }

            string Probe = Utility.GetTemperatureFromProbe(TemperatureTextBox);

            if (Probe != string.Empty)
            {
                bool DiffCalcFeed = false;
                //determine if we need to cal;cuate the diff oons this temp reading
                string TextBoxName = TemperatureTextBox.Name;
                string AssetType = string.Empty;
                if (TextBoxName.Contains("Feed"))
                {
                    DiffCalcFeed = true;
                }

                if (TextBoxName.Contains("Flow") || TextBoxName.Contains("Return") || TextBoxName.Contains("Contact"))
                {
                    AssetType = "Hot";
                }
                else
                {
                    if (TextBoxName.Contains("Inlet"))
                    {
                        AssetType = "Cold";
                    }
                }

                //this second means we have made the headings more explicit
                if (TextBoxName.Contains("Hot"))
                {
                    AssetType = "Hot";
                }
                if (TextBoxName.Contains("Cold"))
                {
                    AssetType = "Cold";
                }

                Utility.ProcessTemperatureResult(TemperatureTextBox, this._DialogPanel, this.FloatingButton, AssetType, DiffCalcFeed, false, 1);
            }
        }

        /// <summary>
        /// Unlocks the alternate asset code box, which the designer creates read-only, and moves
        /// focus into it for typing.
        /// </summary>
        private void EditButton_Click(object sender, EventArgs e)
        {
            this.AlternateAssetCode.ReadOnly = false;
            this.AlternateAssetCode.Focus();
        }

        /// <summary>
        /// Choosing "No" disables the test fields and asks for a reason, while any other choice
        /// does the reverse; each branch also rewrites the texts so ValidateEntry sees either
        /// filled placeholders or blanks to complete.
        /// </summary>
        private void Accessible_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Accessible.Text == "No")
            {
                this.AccessibleSpecify.Enabled = true;
                this.AccessibleSpecify.Text = string.Empty;
                this.TestTime.Enabled = false;
                this.TestTime.Text = string.Empty;
                this.StartHeight.Enabled = false;
                // Setting these texts fires the height TextChanged handlers, which blank
                // TankCapacity because of the "Not applicable" check.
                this.StartHeight.Text = "Not applicable";
                this.EndHeight.Enabled = false;
                this.EndHeight.Text = "Not applicable";
                this.TankCapacity.Enabled = false;
                // Set after the heights so the recalculation they trigger does not overwrite it.
                this.TankCapacity.Text = "Not applicable";
                      
            }
            else
            {
                this.AccessibleSpecify.Enabled = false;
                this.AccessibleSpecify.Text = "Not applicable";
                this.TestTime.Enabled = true;
                this.TestTime.Text = string.Empty;
                this.StartHeight.Enabled = true;
                // Clearing the heights fires CalculateTankCapacity, which empties TankCapacity, so
                // it needs no text reset here.
                this.StartHeight.Text = string.Empty;
                this.EndHeight.Enabled = true;
                this.EndHeight.Text = string.Empty;
                this.TankCapacity.Enabled = true;
            }
        }

        private void StartHeight_TextChanged(object sender, EventArgs e)
        {
            CalculateTankCapacity();
        }

        private void EndHeight_TextChanged(object sender, EventArgs e)
        {
            CalculateTankCapacity();
        }

        /// <summary>
        /// Derives the capacity shown in hours from the two heights as start / (start - end). For
        /// example, start 2.0 and end 1.5 give 2.0 / 0.5 = 4.00. Any empty, "Not applicable" or
        /// non-numeric input blanks the result.
        /// </summary>
        private void CalculateTankCapacity()
        {
            double StartHeightVal = 0;
            double EndHeightVal = 0;
            double Capacity = 0;
            if (StartHeight.Text != string.Empty && EndHeight.Text != string.Empty && StartHeight.Text != "Not applicable" && EndHeight.Text != "Not applicable")
            {
                // The non-short-circuit & evaluates both IsNumeric calls; the result is the same
                // as with && here.
                if (Microsoft.VisualBasic.Information.IsNumeric(StartHeight.Text) & Microsoft.VisualBasic.Information.IsNumeric(EndHeight.Text))
                {
                    StartHeightVal = Convert.ToDouble(StartHeight.Text);
                    EndHeightVal = Convert.ToDouble(EndHeight.Text);
                    //equation is - start / (start - end)
                    Capacity = (StartHeightVal / (StartHeightVal - EndHeightVal));
                    // Equal heights divide by zero and give Infinity, or NaN when both are 0, and
                    // both are shown as blank rather than as a number; the result is formatted to
                    // two decimals.
                    TankCapacity.Text = (double.IsInfinity(Capacity) || double.IsNaN(Capacity)) ? string.Empty : Capacity.ToString("#0.00");
                }
                else
                {
                    TankCapacity.Text = string.Empty;
                } 
            }
            else
            {
                TankCapacity.Text = string.Empty;
            }

        }

        /// <summary>
        /// Checks the required fields and colours each failing box blue; it returns false if any
        /// check fails. A checked RemoveAsset skips every check, so such a record saves with
        /// whatever is filled in.
        /// </summary>
        private bool ValidateEntry()
        {
            Boolean OK = true;
            bool TestCompleted = false; 

            if (!RemoveAsset.Checked)
            {
                if (string.IsNullOrEmpty(Accessible.Text))
                {
                    Accessible.BackColor = System.Drawing.Color.Blue;
                    OK = false;
                }
                else
                {
                    if (Accessible.Text == "Yes")
                    {
                        // Only an explicit "Yes" makes the test readings mandatory; "No" requires
                        // just the reason box.
                        TestCompleted = true;
                    }
                }

                // With "Yes" this box holds "Not applicable" and passes; with "No" it was cleared
                // and needs the user's reason.
                if (string.IsNullOrEmpty(AccessibleSpecify.Text))
                {
                    AccessibleSpecify.BackColor = System.Drawing.Color.Blue;
                    OK = false;
                }

                if (TestCompleted)
                {
                    // An empty time fails validation but, unlike the other fields, its colour is
                    // left unchanged.
                    if (string.IsNullOrEmpty(TestTime.Text))
                    { 
                        OK = false; 
                    }

                    if (string.IsNullOrEmpty(StartHeight.Text))
                    {
                        StartHeight.BackColor = System.Drawing.Color.Blue;
                        OK = false;
                    } 

                    if (string.IsNullOrEmpty(EndHeight.Text))
                    {
                        EndHeight.BackColor = System.Drawing.Color.Blue;
                        OK = false;
                    }
                    // TankCapacity is computed, so it is empty here whenever the heights are
                    // non-numeric or equal, and that also fails validation.
                    if (string.IsNullOrEmpty(TankCapacity.Text))
                    {
                        TankCapacity.BackColor = System.Drawing.Color.Blue;
                        OK = false;
                    }
                }
            }            

            return (OK);
        }
   
        #endregion

       
    }
}
