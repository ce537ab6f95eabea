/*
 * Records whether a thermostatic mixer valve was cleaned, disinfected, serviced and fail-safe
 * tested for one task, and saves the answers to a local database. The task id given to the
 * constructor drives two steps. Load reads the task and its asset to fill the header fields. The
 * Update menu validates the entries, writes each answer as a TaskParameter row and then marks the
 * Task row Outstanding or Complete. The Accessible choice gates the rest of the form: No disables
 * and pre-fills the follow-up questions and makes a reason mandatory, while Cleaned and
 * Disinfected each demand their own reason on No. Two temperature handlers share one path that
 * infers hot or cold and a tank-feed flag from the text box name before handing off to Utility.
 */
using System;
using System.Windows.Forms;
using System.Text;
using System.Data;
using System.Drawing;

namespace WeltaTra.TaskForms
{
    /// <summary>
    /// Dialog form that reports its outcome through DialogResult: Back sets Cancel after
    /// confirmation, and a successful Update sets OK.
    /// </summary>
    public class TMVCleanDisinfectionAndFailSafeTesting : Form
    {
        #region Form Constructor

        /// <summary>
        /// Builds the controls only; the TaskId overload chains here so InitializeComponent runs
        /// before the id is stored.
        /// </summary>
        public TMVCleanDisinfectionAndFailSafeTesting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Use this overload to open the form for a real task, because Load and Update both key
        /// their SQL on the id stored here.
        /// </summary>
        public TMVCleanDisinfectionAndFailSafeTesting(Guid TaskId)
            : this()
        {
            _TaskId = TaskId;
        }
        #endregion

        #region Private Members

        /// <summary>
        /// True only when the session has a probe address above zero and reports it as connected;
        /// computed once on Load.
        /// </summary>
        private bool _ProbeStatus = false;
        /// <summary>
        /// One panel instance shared by both temperature handlers and passed to
        /// Utility.ProcessTemperatureResult.
        /// </summary>
        private TemperaturePanel _DialogPanel = new TemperaturePanel();
        /// <summary>
        /// Row id of the Task being recorded; set only by the constructor.
        /// </summary>
        private Guid _TaskId;
        /// <summary>
        /// Filled from the Task row on Load and keeps its default if the task is not found, yet
        /// Update still passes it to SetAlternateAssetCode.
        /// </summary>
        private Guid _AssetId;

        #endregion

        #region Form Controls

        /// <summary>
        /// Designer container released by Dispose when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        internal System.Windows.Forms.Button ScanButton;
        internal System.Windows.Forms.TextBox AlternateAssetCode;
        internal System.Windows.Forms.Button EditButton;
        internal System.Windows.Forms.Label AlternateAssetNumberLabel;
        internal System.Windows.Forms.CheckBox RemoveAsset;
        internal System.Windows.Forms.TextBox AddtionalNotes;
        internal System.Windows.Forms.Label LabelAddtionalNotes;
        internal System.Windows.Forms.TextBox DisinfectedSpecify;
        internal System.Windows.Forms.TextBox CleanedSpecify;
        internal System.Windows.Forms.Label DisinfectedLabel;
        internal System.Windows.Forms.Label CleanedLabel;
        private System.Windows.Forms.MainMenu MainMenuForm;
        private System.Windows.Forms.MenuItem MenuItemBack;
        private System.Windows.Forms.MenuItem MenuItemUpdate;
        internal System.Windows.Forms.TextBox AccessibleSpecify;
        internal System.Windows.Forms.ComboBox Accessible;
        internal System.Windows.Forms.Label TankAccessibleLabel;
        internal System.Windows.Forms.TextBox AssetNumber;
        internal System.Windows.Forms.Label AssetNumberLabel;
        internal System.Windows.Forms.TextBox TaskReference;
        internal System.Windows.Forms.Label TaskReferenceLabel;
        internal System.Windows.Forms.Label AssetLocation;
        internal System.Windows.Forms.Label LabelTaskType;
        internal System.Windows.Forms.Label LabelTaskAssetType;
        internal System.Windows.Forms.ComboBox Cleaned;
        internal System.Windows.Forms.ComboBox Disinfected;
        /// <summary>
        /// A 1x1 button at the form origin, handed to the keypad and temperature helpers; it has no
        /// Click handler of its own.
        /// </summary>
        private System.Windows.Forms.Button FloatingButton;
        internal System.Windows.Forms.ComboBox FailsafeTesting;
        internal System.Windows.Forms.Label FailsafeTestingLabel;
        internal System.Windows.Forms.ComboBox Serviced;
        internal System.Windows.Forms.Label ServicedLabel;

        #endregion

        #region Form Event Handlers

        /// <summary>
        /// Reads location, reference, asset number and asset id through an inner join with Asset,
        /// so a task whose asset row is missing behaves like a missing task.
        /// </summary>
        private void TMVCleanDisinfectionAndFailSafeTesting_Load(object sender, System.EventArgs e)
        {
            _ProbeStatus = (Session.ProbeAddress > 0 && Session.ProbeConnected);

            LocalDatabase db = new LocalDatabase();
            if (db.ConnectToDatabase())
            {
                StringBuilder sbSQL = new StringBuilder();
                sbSQL.Append("SELECT [Task].[LocationName], [Task].[AssetType], [Task].[TaskRef], [Task].[AssetId], [Asset].[HotType], [Asset].[ColdType], [Task].[AssetNumber], [Task].[RowId] FROM [Task] INNER JOIN [Asset] ON [Task].[AssetId] = [Asset].[RowId] ");
                // Filters on the single task id, matching RowId against the Guid rendered as a
                // quoted string.
                sbSQL.Append("WHERE [Task].[RowId] = '" + _TaskId.ToString() + "' ");
                DataTable dt = db.GetTableData("TaskData", sbSQL.ToString());


                // Only the first row is read; with no rows the header fields are blanked and the
                // location shows the not-found message.
                if (dt.Rows.Count > 0)
                {
                    AssetLocation.Text = dt.Rows[0]["LocationName"].ToString();
                    TaskReference.Text = dt.Rows[0]["TaskRef"].ToString();
                    AssetNumber.Text = dt.Rows[0]["AssetNumber"].ToString();
                    // The direct cast assumes the column comes back typed as a Guid; any other
                    // type, including DBNull, throws here.
                    _AssetId = (Guid)dt.Rows[0]["AssetId"];
                }
                else
                {
                    AssetLocation.Text = "Asset not Found";
                    TaskReference.Text = string.Empty;
                    AssetNumber.Text = string.Empty;
                }

                // Each of the five Yes/No combo boxes goes through GetReferenceList with the same
                // list code, and this runs only when the connection succeeded.
                Utility.GetReferenceList(this.Accessible, "YN", string.Empty);
                Utility.GetReferenceList(this.Cleaned, "YN", string.Empty);
                Utility.GetReferenceList(this.Disinfected, "YN", string.Empty);
                Utility.GetReferenceList(this.Serviced, "YN", string.Empty);
                Utility.GetReferenceList(this.FailsafeTesting, "YN", string.Empty);
            }
        }

        private void MenuItemBack_Click(object sender, System.EventArgs e)
        {
            // Sets Cancel only if the user confirms; otherwise the form stays open with its
            // entries intact.
            if (Utility.ConfirmClosing())
            {
                this.DialogResult = DialogResult.Cancel;
            }
        }

       /// <summary>
       /// Order matters: validation first, then parameter creation, then one UPDATE per answer, and
       /// the Task row last so its status changes only after its parameters are written.
       /// </summary>
       private void MenuItemUpdate_Click(object sender, System.EventArgs e)
        {
            if (ValidateEntry() == false)
            {
                MessageBox.Show("Please complete all fields highlighted in blue", "Incomplete record", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }

            Cursor.Current = Cursors.WaitCursor;

            string strTaskStatus = string.Empty;

            // Captured once so every row written in this save shares the same LastUpdatedOn, which
            // also becomes the task's CompletedDate.
            DateTime dtNow = DateTime.Now;

            LocalDatabase db = new LocalDatabase();
            if (db.ConnectToDatabase())
            {
                // The UPDATE statements below only change TaskParameter rows that already exist
                // for this task and parameter name, so they run only when this call reports
                // success.
                bool OK = Utility.CreateTaskParameters(_TaskId);

                if (OK)
                {
                    // The alternate code is written only when the box is enabled and non-empty;
                    // EditButton makes it editable. The TaskParameter value goes through
                    // CleanseInput, while SetAlternateAssetCode receives the text as typed.
                    if (this.AlternateAssetCode.Enabled == true && this.AlternateAssetCode.Text != string.Empty)
                    {
                        db.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + dtNow.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(this.AlternateAssetCode.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='AlternateAssetCode'");
                        Utility.SetAlternateAssetCode(_AssetId, this.AlternateAssetCode.Text);
                    }

                    db.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + dtNow.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(this.Accessible.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='Accessible'");
                    db.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + dtNow.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(this.AccessibleSpecify.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='AccessibleSpecify'");

                    db.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + dtNow.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(this.Cleaned.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='Cleaned'");
                    db.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + dtNow.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(this.CleanedSpecify.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='CleanedSpecify'");

                    db.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + dtNow.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(this.Disinfected.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='Disinfected'");
                    db.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + dtNow.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(this.DisinfectedSpecify.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='DisinfectedSpecify'");

                    db.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + dtNow.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(this.Serviced.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='Serviced'");
                    db.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + dtNow.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(this.FailsafeTesting.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='FailsafeTesting'");

                    db.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + dtNow.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(this.AddtionalNotes.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='AddtionalNotes'");
                    // RemoveAsset is stored as the literal Yes or No rather than through
                    // CleanseInput.
                    db.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + dtNow.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + (this.RemoveAsset.Checked ? "Yes" : "No") + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='RemoveAsset'");

                    // Only an explicit No on Accessible leaves the task Outstanding. Yes, or an
                    // empty value when a ticked Remove Asset skipped validation, marks it
                    // Complete.
                    strTaskStatus = this.Accessible.Text == "No" ? "Outstanding" : "Complete";

                    // CompletedDate and the operative are set even when the status is Outstanding.
                    db.ExecuteSQLQuery("UPDATE [Task] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + dtNow.ToString("dd-MMM-yyyy HH:mm:ss") + "',CompletedDate = '" + dtNow.ToString("dd-MMM-yyyy HH:mm:ss") + "',[Status]='" + strTaskStatus + "', OperativeId = '" + Session.OperativeId.ToString() + "' WHERE RowId ='" + _TaskId + "'");

                    MessageBox.Show("Task saved to the local database", "Task Saved", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    // Setting DialogResult closes the dialog; the failure branches leave it unset
                    // so the user can retry.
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

        /// <summary>
        /// Opens the keypad for the focused text box and, when a value comes back, works out hot or
        /// cold and the tank-feed flag from the box's Name.
        /// </summary>
        private void NumberBox_GotFocus(object sender, System.EventArgs e)
        {
            Utility utility = new Utility();

            // Seeds the Tag with a new TemperatureProfile when it is null or renders as an empty
            // string, so the helpers below always find a Tag.
            if (((TextBox)sender).Tag == null || ((TextBox)sender).Tag.ToString() == string.Empty)
            {
                ((TextBox)sender).Tag = new TemperatureProfile();
            }
           
            string result = utility.TypeOnKeyPad((TextBox)sender, FloatingButton);

            // An empty keypad result means nothing is processed.
            if (result != string.Empty)
            {
                bool TankFeed = false;
                string TempType = ((TextBox)sender).Name;
                string UnitName = string.Empty;
                // Name tests are case-sensitive substring matches.
                if (TempType.Contains("Feed"))
                {
                    TankFeed = true;
                }

                if (TempType.Contains("Flow") || TempType.Contains("Return") || TempType.Contains("Contact"))
                {
                    UnitName = "Hot";
                }
                else if (TempType.Contains("Inlet"))
                {
                    UnitName = "Cold";
                }

                // These run after the Flow/Inlet checks and override them, with Cold checked last.
                // For example, "HotFeedInlet" first gets Cold from Inlet, then Hot, with TankFeed
                // true. A name holding both Hot and Cold ends as Cold, and a name matching none
                // leaves UnitName empty.
                if (TempType.Contains("Hot")) UnitName = "Hot";
                if (TempType.Contains("Cold")) UnitName = "Cold";
                
                utility.ProcessTemperatureResult(((TextBox)sender), _DialogPanel, FloatingButton, UnitName, TankFeed,false, 1);
            }
        }

        /// <summary>
        /// Same flow as NumberBox_GotFocus, except the value comes from the probe and the text box
        /// is looked up from the clicked control rather than being the sender itself.
        /// </summary>
        private void TemperatureProbe_Click(object sender, System.EventArgs e)
        {
            Utility utility = new Utility();

            TextBox tb = utility.GetRelatedTempertureTextBox(sender, this);
            
            if (tb.Tag == null || tb.Tag.ToString() == string.Empty)
            {
                tb.Tag = new TemperatureProfile();
            }
       
            string TempFromProbe = utility.GetTemperatureFromProbe(tb);
            
            // An empty string from the probe read skips processing.
            if (TempFromProbe != string.Empty)
            {
                bool TankFeed = false;
                string TempType = tb.Name;
                string UnitName = string.Empty;
                if (TempType.Contains("Feed"))
                {
                    TankFeed = true;
                }

                if (TempType.Contains("Flow") || TempType.Contains("Return") || TempType.Contains("Contact"))
                {
                    UnitName = "Hot";
                }
                else if (TempType.Contains("Inlet"))
                {
                    UnitName = "Cold";
                }

                // Same override order as the keypad path, so Cold wins when both words appear.
                if (TempType.Contains("Hot")) UnitName = "Hot";
                if (TempType.Contains("Cold")) UnitName = "Cold";
                
                utility.ProcessTemperatureResult(tb, _DialogPanel, FloatingButton,UnitName, TankFeed,false, 1);
            }
        }

        /// <summary>
        /// Unlocks the alternate code for typing; it stays editable for the rest of the form's
        /// life.
        /// </summary>
        private void EditButton_Click(object sender, EventArgs e)
        {
            this.AlternateAssetCode.ReadOnly = false;
            this.AlternateAssetCode.Focus();
        }

        private void Accessible_SelectedIndexChanged(object sender, EventArgs e)
        {
            // No enables the reason box and clears it so ValidateEntry forces a reason, and
            // disables the four follow-up questions filled with Not applicable.
            if (this.Accessible.Text == "No")
            {
                this.AccessibleSpecify.Enabled = true;
                this.AccessibleSpecify.Text = string.Empty;

                this.Cleaned.Enabled = false;
                this.Cleaned.SelectedItem = "Not applicable";
                this.CleanedSpecify.Enabled = false;
                this.CleanedSpecify.Text = "Not applicable";

                this.Disinfected.Enabled = false;
                this.Disinfected.SelectedItem = "Not applicable";
                this.DisinfectedSpecify.Enabled = false;
                this.DisinfectedSpecify.Text = "Not applicable";

                this.Serviced.Enabled = false;
                this.Serviced.Text = "Not applicable";

                this.FailsafeTesting.Enabled = false;
                this.FailsafeTesting.Text = "Not applicable";
            }
            else
            {
                // Any other value gives the reason box Not applicable, which satisfies validation.
                // The four questions are enabled and cleared so fresh answers are required, and
                // both specify boxes stay disabled until their own combo is set to No.
                this.AccessibleSpecify.Enabled = false;
                this.AccessibleSpecify.Text = "Not applicable";

                this.Cleaned.Enabled = true;
                this.Cleaned.SelectedItem = string.Empty;

                this.CleanedSpecify.Enabled = false;
                this.CleanedSpecify.Text = "Not applicable";

                this.Disinfected.Enabled = true;
                this.Disinfected.SelectedItem = string.Empty;

                this.DisinfectedSpecify.Enabled = false;
                this.DisinfectedSpecify.Text = "Not applicable";

                this.Serviced.Enabled = true;
                this.Serviced.Text = string.Empty;

                this.FailsafeTesting.Enabled = true;
                this.FailsafeTesting.Text = string.Empty;
            }
        }

         private void Cleaned_SelectedIndexChanged(object sender, EventArgs e)
        {
            // No unlocks CleanedSpecify empty so validation requires a reason; any other value
            // restores Not applicable, which counts as filled.
            if (this.Cleaned.Text == "No")
            {
                this.CleanedSpecify.Enabled = true;
                this.CleanedSpecify.Text = string.Empty;
            }
            else
            {
                this.CleanedSpecify.Enabled = false;
                this.CleanedSpecify.Text = "Not applicable";
            }
        }

        private void Disinfected_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Mirrors Cleaned_SelectedIndexChanged for DisinfectedSpecify.
            if (this.Disinfected.Text == "No")
            {
                this.DisinfectedSpecify.Enabled = true;
                this.DisinfectedSpecify.Text = string.Empty;
            }
            else
            {
                this.DisinfectedSpecify.Enabled = false;
                this.DisinfectedSpecify.Text = "Not applicable";
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Returns true with no checks at all when Remove Asset is ticked. Otherwise Accessible and
        /// its reason are always required, and the cleaning, disinfection, service and fail-safe
        /// answers only when Accessible is Yes. Every empty field is painted blue rather than
        /// stopping at the first, so all gaps show at once.
        /// </summary>
        private bool ValidateEntry()
        {
            bool OK = true;
            bool DoneRiskAssessment = false;

            if (this.RemoveAsset.Checked == false)
            {

                if (string.IsNullOrEmpty(this.Accessible.Text))
                {
                    this.Accessible.BackColor = Color.Blue;
                    OK= false;
                }
                else
                {
                    if(this.Accessible.Text=="Yes")
                    {
                        DoneRiskAssessment = true;
                    }
                }
                

                // Checked whatever Accessible says; with Yes it already holds Not applicable from
                // the Accessible handler.
                if (string.IsNullOrEmpty(this.AccessibleSpecify.Text))
                {
                    this.AccessibleSpecify.BackColor = Color.Blue;
                    OK = false;
                }

                // With Accessible empty or No this block is skipped, so those fields are not
                // required.
                if (DoneRiskAssessment == true)
                {
                    if (string.IsNullOrEmpty(this.Cleaned.Text))
                    {
                        this.Cleaned.BackColor = Color.Blue;
                        OK = false;
                    }

                    if (string.IsNullOrEmpty(this.CleanedSpecify.Text))
                    {
                        this.CleanedSpecify.BackColor = Color.Blue;
                        OK = false;
                    }

                    if (string.IsNullOrEmpty(this.Disinfected.Text))
                    {
                        this.Disinfected.BackColor = Color.Blue;
                        OK = false;
                    }

                    if (string.IsNullOrEmpty(this.DisinfectedSpecify.Text))
                    {
                        this.DisinfectedSpecify.BackColor = Color.Blue;
                        OK = false;
                    }

                    if (string.IsNullOrEmpty(this.Serviced.Text))
                    {
                        this.Serviced.BackColor = Color.Blue;
                        OK = false;
                    }

                    if (string.IsNullOrEmpty(this.FailsafeTesting.Text))
                    {
                        this.FailsafeTesting.BackColor = Color.Blue;
                        OK = false;
                    }
                }
            }

            return OK;
        }

        #endregion

        #region Form Designer

        /// <summary>
        /// Releases the designer container before the base form disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places every control and wires events for Edit, Back, Update, Load, and
        /// SelectedIndexChanged on Accessible, Cleaned and Disinfected only. The controls reach
        /// well below the 268-pixel client height, so AutoScroll lets the form scroll.
        /// </summary>
        private void InitializeComponent()
        {
            this.ScanButton = new System.Windows.Forms.Button();
            this.AlternateAssetCode = new System.Windows.Forms.TextBox();
            this.EditButton = new System.Windows.Forms.Button();
            this.AlternateAssetNumberLabel = new System.Windows.Forms.Label();
            this.RemoveAsset = new System.Windows.Forms.CheckBox();
            this.AddtionalNotes = new System.Windows.Forms.TextBox();
            this.LabelAddtionalNotes = new System.Windows.Forms.Label();
            this.DisinfectedSpecify = new System.Windows.Forms.TextBox();
            this.CleanedSpecify = new System.Windows.Forms.TextBox();
            this.DisinfectedLabel = new System.Windows.Forms.Label();
            this.CleanedLabel = new System.Windows.Forms.Label();
            this.MainMenuForm = new System.Windows.Forms.MainMenu();
            this.MenuItemBack = new System.Windows.Forms.MenuItem();
            this.MenuItemUpdate = new System.Windows.Forms.MenuItem();
            this.AccessibleSpecify = new System.Windows.Forms.TextBox();
            this.Accessible = new System.Windows.Forms.ComboBox();
            this.TankAccessibleLabel = new System.Windows.Forms.Label();
            this.AssetNumber = new System.Windows.Forms.TextBox();
            this.AssetNumberLabel = new System.Windows.Forms.Label();
            this.TaskReference = new System.Windows.Forms.TextBox();
            this.TaskReferenceLabel = new System.Windows.Forms.Label();
            this.AssetLocation = new System.Windows.Forms.Label();
            this.LabelTaskType = new System.Windows.Forms.Label();
            this.LabelTaskAssetType = new System.Windows.Forms.Label();
            this.Cleaned = new System.Windows.Forms.ComboBox();
            this.Disinfected = new System.Windows.Forms.ComboBox();
            this.FloatingButton = new System.Windows.Forms.Button();
            this.FailsafeTesting = new System.Windows.Forms.ComboBox();
            this.FailsafeTestingLabel = new System.Windows.Forms.Label();
            this.Serviced = new System.Windows.Forms.ComboBox();
            this.ServicedLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // ScanButton
            // 
            this.ScanButton.Location = new System.Drawing.Point(141, 455);
            this.ScanButton.Name = "ScanButton";
            this.ScanButton.Size = new System.Drawing.Size(82, 21);
            this.ScanButton.TabIndex = 13;
            this.ScanButton.Text = "Scan";
            this.ScanButton.Visible = false;
            // 
            // AlternateAssetCode
            // 
            this.AlternateAssetCode.Location = new System.Drawing.Point(0, 455);
            this.AlternateAssetCode.Name = "AlternateAssetCode";
            this.AlternateAssetCode.ReadOnly = true;
            this.AlternateAssetCode.Size = new System.Drawing.Size(224, 21);
            this.AlternateAssetCode.TabIndex = 14;
            // 
            // EditButton
            // 
            this.EditButton.Location = new System.Drawing.Point(141, 439);
            this.EditButton.Name = "EditButton";
            this.EditButton.Size = new System.Drawing.Size(82, 15);
            this.EditButton.TabIndex = 12;
            this.EditButton.Text = "Edit";
            this.EditButton.Click += new System.EventHandler(this.EditButton_Click);
            // 
            // AlternateAssetNumberLabel
            // 
            this.AlternateAssetNumberLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.AlternateAssetNumberLabel.Location = new System.Drawing.Point(0, 440);
            this.AlternateAssetNumberLabel.Name = "AlternateAssetNumberLabel";
            this.AlternateAssetNumberLabel.Size = new System.Drawing.Size(148, 12);
            this.AlternateAssetNumberLabel.Text = "Alternative Asset No";
            // 
            // RemoveAsset
            // 
            this.RemoveAsset.BackColor = System.Drawing.Color.Red;
            this.RemoveAsset.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.RemoveAsset.Location = new System.Drawing.Point(0, 412);
            this.RemoveAsset.Name = "RemoveAsset";
            this.RemoveAsset.Size = new System.Drawing.Size(224, 20);
            this.RemoveAsset.TabIndex = 11;
            this.RemoveAsset.Text = "Remove Asset";
            // 
            // AddtionalNotes
            // 
            this.AddtionalNotes.Location = new System.Drawing.Point(0, 345);
            this.AddtionalNotes.MaxLength = 255;
            this.AddtionalNotes.Multiline = true;
            this.AddtionalNotes.Name = "AddtionalNotes";
            this.AddtionalNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.AddtionalNotes.Size = new System.Drawing.Size(225, 62);
            this.AddtionalNotes.TabIndex = 10;
            // 
            // LabelAddtionalNotes
            // 
            this.LabelAddtionalNotes.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.LabelAddtionalNotes.Location = new System.Drawing.Point(0, 332);
            this.LabelAddtionalNotes.Name = "LabelAddtionalNotes";
            this.LabelAddtionalNotes.Size = new System.Drawing.Size(225, 19);
            this.LabelAddtionalNotes.Text = "Additional Notes";
            // 
            // DisinfectedSpecify
            // 
            this.DisinfectedSpecify.AcceptsTab = true;
            this.DisinfectedSpecify.Enabled = false;
            this.DisinfectedSpecify.Location = new System.Drawing.Point(65, 234);
            this.DisinfectedSpecify.Name = "DisinfectedSpecify";
            this.DisinfectedSpecify.Size = new System.Drawing.Size(159, 21);
            this.DisinfectedSpecify.TabIndex = 7;
            this.DisinfectedSpecify.Text = "Not applicable";
            // 
            // CleanedSpecify
            // 
            this.CleanedSpecify.Enabled = false;
            this.CleanedSpecify.Location = new System.Drawing.Point(65, 197);
            this.CleanedSpecify.Name = "CleanedSpecify";
            this.CleanedSpecify.Size = new System.Drawing.Size(159, 21);
            this.CleanedSpecify.TabIndex = 5;
            this.CleanedSpecify.Text = "Not applicable";
            // 
            // DisinfectedLabel
            // 
            this.DisinfectedLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.DisinfectedLabel.Location = new System.Drawing.Point(0, 221);
            this.DisinfectedLabel.Name = "DisinfectedLabel";
            this.DisinfectedLabel.Size = new System.Drawing.Size(218, 19);
            this.DisinfectedLabel.Text = "Disinfected? If No Specify";
            // 
            // CleanedLabel
            // 
            this.CleanedLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.CleanedLabel.Location = new System.Drawing.Point(0, 184);
            this.CleanedLabel.Name = "CleanedLabel";
            this.CleanedLabel.Size = new System.Drawing.Size(217, 19);
            this.CleanedLabel.Text = "Cleaned? If No specify";
            // 
            // MainMenuForm
            // 
            this.MainMenuForm.MenuItems.Add(this.MenuItemBack);
            this.MainMenuForm.MenuItems.Add(this.MenuItemUpdate);
            // 
            // MenuItemBack
            // 
            this.MenuItemBack.Text = "Back";
            this.MenuItemBack.Click += new System.EventHandler(this.MenuItemBack_Click);
            // 
            // MenuItemUpdate
            // 
            this.MenuItemUpdate.Text = "Update";
            this.MenuItemUpdate.Click += new System.EventHandler(this.MenuItemUpdate_Click);
            // 
            // AccessibleSpecify
            // 
            this.AccessibleSpecify.Enabled = false;
            this.AccessibleSpecify.Location = new System.Drawing.Point(65, 159);
            this.AccessibleSpecify.Multiline = true;
            this.AccessibleSpecify.Name = "AccessibleSpecify";
            this.AccessibleSpecify.Size = new System.Drawing.Size(159, 22);
            this.AccessibleSpecify.TabIndex = 3;
            this.AccessibleSpecify.Text = "Not applicable";
            // 
            // Accessible
            // 
            this.Accessible.Items.Add("Yes");
            this.Accessible.Items.Add("No");
            this.Accessible.Location = new System.Drawing.Point(0, 159);
            this.Accessible.Name = "Accessible";
            this.Accessible.Size = new System.Drawing.Size(59, 22);
            this.Accessible.TabIndex = 2;
            this.Accessible.SelectedIndexChanged += new System.EventHandler(this.Accessible_SelectedIndexChanged);
            // 
            // TankAccessibleLabel
            // 
            this.TankAccessibleLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.TankAccessibleLabel.Location = new System.Drawing.Point(0, 146);
            this.TankAccessibleLabel.Name = "TankAccessibleLabel";
            this.TankAccessibleLabel.Size = new System.Drawing.Size(217, 19);
            this.TankAccessibleLabel.Text = "Is Unit Accessible?  If No specify ";
            // 
            // AssetNumber
            // 
            this.AssetNumber.Location = new System.Drawing.Point(100, 121);
            this.AssetNumber.Multiline = true;
            this.AssetNumber.Name = "AssetNumber";
            this.AssetNumber.ReadOnly = true;
            this.AssetNumber.Size = new System.Drawing.Size(124, 22);
            this.AssetNumber.TabIndex = 1;
            this.AssetNumber.Text = "(000123) WHB1234";
            // 
            // AssetNumberLabel
            // 
            this.AssetNumberLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.AssetNumberLabel.Location = new System.Drawing.Point(0, 121);
            this.AssetNumberLabel.Name = "AssetNumberLabel";
            this.AssetNumberLabel.Size = new System.Drawing.Size(113, 20);
            this.AssetNumberLabel.Text = "Asset Number:";
            // 
            // TaskReference
            // 
            this.TaskReference.Location = new System.Drawing.Point(100, 93);
            this.TaskReference.Multiline = true;
            this.TaskReference.Name = "TaskReference";
            this.TaskReference.ReadOnly = true;
            this.TaskReference.Size = new System.Drawing.Size(124, 22);
            this.TaskReference.TabIndex = 0;
            this.TaskReference.Text = "LEG12345";
            // 
            // TaskReferenceLabel
            // 
            this.TaskReferenceLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.TaskReferenceLabel.Location = new System.Drawing.Point(0, 93);
            this.TaskReferenceLabel.Name = "TaskReferenceLabel";
            this.TaskReferenceLabel.Size = new System.Drawing.Size(105, 20);
            this.TaskReferenceLabel.Text = "Task Reference:";
            // 
            // AssetLocation
            // 
            this.AssetLocation.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.AssetLocation.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.AssetLocation.ForeColor = System.Drawing.SystemColors.ActiveBorder;
            this.AssetLocation.Location = new System.Drawing.Point(0, 44);
            this.AssetLocation.Name = "AssetLocation";
            this.AssetLocation.Size = new System.Drawing.Size(227, 46);
            this.AssetLocation.Text = "Riverside Suite, Ward 1, Ground Floor, Consulting Room 1, G4/053, Ensuite";
            this.AssetLocation.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // LabelTaskType
            // 
            this.LabelTaskType.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.LabelTaskType.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.LabelTaskType.Location = new System.Drawing.Point(0, 22);
            this.LabelTaskType.Name = "LabelTaskType";
            this.LabelTaskType.Size = new System.Drawing.Size(227, 22);
            this.LabelTaskType.Text = "Clean, Disinfect and Fail-safe test";
            this.LabelTaskType.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // LabelTaskAssetType
            // 
            this.LabelTaskAssetType.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.LabelTaskAssetType.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.LabelTaskAssetType.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.LabelTaskAssetType.Location = new System.Drawing.Point(0, 0);
            this.LabelTaskAssetType.Name = "LabelTaskAssetType";
            this.LabelTaskAssetType.Size = new System.Drawing.Size(227, 22);
            this.LabelTaskAssetType.Text = "Thermostatic Mixer Valve";
            this.LabelTaskAssetType.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // Cleaned
            // 
            this.Cleaned.Items.Add("Yes");
            this.Cleaned.Items.Add("No");
            this.Cleaned.Location = new System.Drawing.Point(0, 197);
            this.Cleaned.Name = "Cleaned";
            this.Cleaned.Size = new System.Drawing.Size(59, 22);
            this.Cleaned.TabIndex = 4;
            this.Cleaned.SelectedIndexChanged += new System.EventHandler(this.Cleaned_SelectedIndexChanged);
            // 
            // Disinfected
            // 
            this.Disinfected.Items.Add("Yes");
            this.Disinfected.Items.Add("No");
            this.Disinfected.Location = new System.Drawing.Point(0, 234);
            this.Disinfected.Name = "Disinfected";
            this.Disinfected.Size = new System.Drawing.Size(59, 22);
            this.Disinfected.TabIndex = 6;
            this.Disinfected.SelectedIndexChanged += new System.EventHandler(this.Disinfected_SelectedIndexChanged);
            // 
            // FloatingButton
            // 
            this.FloatingButton.Location = new System.Drawing.Point(0, 0);
            this.FloatingButton.Name = "FloatingButton";
            this.FloatingButton.Size = new System.Drawing.Size(1, 1);
            this.FloatingButton.TabIndex = 24;
            // 
            // FailsafeTesting
            // 
            this.FailsafeTesting.Items.Add("Yes");
            this.FailsafeTesting.Items.Add("No");
            this.FailsafeTesting.Location = new System.Drawing.Point(0, 308);
            this.FailsafeTesting.Name = "FailsafeTesting";
            this.FailsafeTesting.Size = new System.Drawing.Size(225, 22);
            this.FailsafeTesting.TabIndex = 9;
            // 
            // FailsafeTestingLabel
            // 
            this.FailsafeTestingLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.FailsafeTestingLabel.Location = new System.Drawing.Point(0, 295);
            this.FailsafeTestingLabel.Name = "FailsafeTestingLabel";
            this.FailsafeTestingLabel.Size = new System.Drawing.Size(218, 19);
            this.FailsafeTestingLabel.Text = "Fail Safe tested?";
            // 
            // Serviced
            // 
            this.Serviced.Items.Add("Yes");
            this.Serviced.Items.Add("No");
            this.Serviced.Location = new System.Drawing.Point(0, 271);
            this.Serviced.Name = "Serviced";
            this.Serviced.Size = new System.Drawing.Size(225, 22);
            this.Serviced.TabIndex = 8;
            // 
            // ServicedLabel
            // 
            this.ServicedLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.ServicedLabel.Location = new System.Drawing.Point(0, 258);
            this.ServicedLabel.Name = "ServicedLabel";
            this.ServicedLabel.Size = new System.Drawing.Size(217, 19);
            this.ServicedLabel.Text = "Serviced?";
            // 
            // TMVCleanDisinfectionAndFailSafeTesting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.ControlBox = false;
            this.Controls.Add(this.FailsafeTesting);
            this.Controls.Add(this.FailsafeTestingLabel);
            this.Controls.Add(this.Serviced);
            this.Controls.Add(this.ServicedLabel);
            this.Controls.Add(this.FloatingButton);
            this.Controls.Add(this.ScanButton);
            this.Controls.Add(this.AlternateAssetCode);
            this.Controls.Add(this.EditButton);
            this.Controls.Add(this.AlternateAssetNumberLabel);
            this.Controls.Add(this.RemoveAsset);
            this.Controls.Add(this.AddtionalNotes);
            this.Controls.Add(this.LabelAddtionalNotes);
            this.Controls.Add(this.DisinfectedSpecify);
            this.Controls.Add(this.Disinfected);
            this.Controls.Add(this.DisinfectedLabel);
            this.Controls.Add(this.CleanedSpecify);
            this.Controls.Add(this.Cleaned);
            this.Controls.Add(this.CleanedLabel);
            this.Controls.Add(this.AccessibleSpecify);
            this.Controls.Add(this.Accessible);
            this.Controls.Add(this.TankAccessibleLabel);
            this.Controls.Add(this.AssetNumber);
            this.Controls.Add(this.AssetNumberLabel);
            this.Controls.Add(this.TaskReference);
            this.Controls.Add(this.TaskReferenceLabel);
            this.Controls.Add(this.AssetLocation);
            this.Controls.Add(this.LabelTaskType);
            this.Controls.Add(this.LabelTaskAssetType);
            this.Menu = this.MainMenuForm;
            this.Name = "TMVCleanDisinfectionAndFailSafeTesting";
            this.Text = "Calrivio";
            this.Load += new System.EventHandler(this.TMVCleanDisinfectionAndFailSafeTesting_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
