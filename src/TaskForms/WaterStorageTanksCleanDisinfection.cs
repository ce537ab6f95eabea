/*
 * Drives a single task form for cleaning and disinfecting a water storage tank. On load it reads
 * the task's location, reference, asset number and asset id from the local database. The user's
 * answers then decide which fields are enabled, and validation highlights what is still missing.
 * On Update every answer is written as a TaskParameter row and the Task row gets its status and
 * completion time. The keypad and probe handlers share one routine: they sort a text box into a
 * hot or cold type by its name and pass the reading to Utility for processing.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace WeltaTra.TaskForms
{
	public class WaterStorageTanksCleanDisinfection : Form
	{
		//Used to simulate dialog box
		private readonly TemperaturePanel _DialogPanel = new TemperaturePanel();
		/// <summary>
		/// Set on load to true only when Session reports a non-zero probe address and a live
		/// connection.
		/// </summary>
		private bool _ProbeStatus;

		// Asset variables
		private Guid _TaskId;
		/// <summary>
		/// Filled from the task query on load. It keeps Guid.Empty when no row is found, and
		/// SetAlternateAssetCode then receives that empty id.
		/// </summary>
		private Guid _AssetId;
		private IContainer components;
		internal Button ScanButton;
		internal TextBox AlternateAssetCode;
		internal Button EditButton;
		internal Label AlternateAssetNumberLabel;
		internal CheckBox RemoveAsset;
		internal TextBox AddtionalNotes;
		internal Label LabelAddtionalNotes;
		internal TextBox DisinfectedSpecify;
		internal TextBox CleanedSpecify;
		internal Label DisinfectedLabel;
		internal Label CleanedLabel;
		private MainMenu MainMenuForm;
		private MenuItem MenuItemBack;
		private MenuItem MenuItemUpdate;
		internal TextBox AccessibleSpecify;
		internal ComboBox Accessible;
		internal Label TankAccessibleLabel;
		internal TextBox AssetNumber;
		internal Label AssetNumberLabel;
		internal TextBox TaskReference;
		internal Label TaskReferenceLabel;
		internal Label AssetLocation;
		internal Label LabelTaskType;
		internal Label LabelTaskAssetType;
		internal ComboBox Cleaned;
		internal ComboBox Disinfected;
		/// <summary>
		/// A 1x1 button at the form origin, handed to the keypad and temperature routines alongside
		/// the text box being edited.
		/// </summary>
		private Button FloatingButton;

		/// <summary>
		/// Builds the controls only; _TaskId stays Guid.Empty, so the load query matches no task
		/// unless the other constructor is used.
		/// </summary>
		public WaterStorageTanksCleanDisinfection()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Chains to the parameterless constructor so the controls exist before the task id is
		/// stored for the Load handler to use.
		/// </summary>
		public WaterStorageTanksCleanDisinfection(Guid TaskId) : this()
		{
			this._TaskId = TaskId;
		}

		private void WaterStorageTanksCleanDisinfection_Load(object sender, System.EventArgs e)
		{
			//Determine if probe is active and connected
			this._ProbeStatus = Session.ProbeAddress > 0 && Session.ProbeConnected;
            LocalDatabase database = new LocalDatabase();
            if (database.ConnectToDatabase())
            {
                // Get base details
                StringBuilder sqlString = new StringBuilder();
                // The inner join drops a task whose AssetId has no Asset row, so such a task takes
                // the "Asset not Found" branch just as a missing task does.
                sqlString.Append(
                    "SELECT [Task].[LocationName], [Task].[AssetType], [Task].[TaskRef], [Task].[AssetId], [Asset].[HotType], [Asset].[ColdType], [Task].[AssetNumber], [Task].[RowId] ");
                sqlString.Append("FROM [Task] ");
                sqlString.Append("INNER JOIN [Asset] ");
                sqlString.Append("ON [Task].[AssetId] = [Asset].[RowId] ");
                sqlString.Append("WHERE [Task].[RowId] = '" + this._TaskId.ToString() + "' ");
                DataTable dataSet = database.GetTableData("TaskData", sqlString.ToString());
                if (dataSet.Rows.Count > 0)
                {
                    AssetLocation.Text = dataSet.Rows[0]["LocationName"].ToString();
                    TaskReference.Text = dataSet.Rows[0]["TaskRef"].ToString();
                    AssetNumber.Text = dataSet.Rows[0]["AssetNumber"].ToString();
                    // The cast expects the AssetId column to hold a Guid, and only the first row
                    // is read.
                    this._AssetId = (Guid) dataSet.Rows[0]["AssetId"];
                }
                else
                {
                    // The asset id is left unchanged here, and the design-time sample text in
                    // these controls is replaced with blanks.
                    AssetLocation.Text = "Asset not Found";
                    TaskReference.Text = string.Empty;
                    AssetNumber.Text = string.Empty;
                }

                // The three Yes/No combos are filled through Utility under the same list key. This
                // happens only when the connection succeeded.
                Utility.GetReferenceList(Accessible, "YN", string.Empty);
                Utility.GetReferenceList(Cleaned, "YN", string.Empty);
                Utility.GetReferenceList(Disinfected, "YN", string.Empty);
            }
		}

		private void MenuItemBack_Click(object sender, System.EventArgs e)
		{
			// DialogResult is set only after the user confirms, and setting it is what ends a
			// modally shown form; declining leaves the form open with its entries intact.
			if (Utility.ConfirmClosing())
			{
				DialogResult = DialogResult.Cancel;
			}
		}

		/// <summary>
		/// Validates first, then writes each answer with its own UPDATE and finally updates the
		/// Task row. Every write in one save shares one timestamp, so LastUpdatedOn and
		/// CompletedDate agree across all rows.
		/// </summary>
		private void MenuItemUpdate_Click(object sender, System.EventArgs e)
		{
			// Nothing is written when validation fails; the blue highlighting set by ValidateEntry
			// shows the user which fields to fill.
			if (ValidateEntry() == false)
			{
				MessageBox.Show("Please complete all fields highlighted in blue", "Incomplete record", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				return;
			}
			Cursor.Current = Cursors.WaitCursor;

			string taskStatus = string.Empty;
            var date = DateTime.Now;
            LocalDatabase database = new LocalDatabase();
            if (database.ConnectToDatabase())
            {
                // Create Task Parameters (if they dont already exists)
                if (Utility.CreateTaskParameters(this._TaskId))
                {
                    // update Task Parameters

                    // Alternative asset code
                    if (this.AlternateAssetCode.Enabled && this.AlternateAssetCode.Text != string.Empty)
                    {
                        // Each UPDATE matches on TaskId plus ParameterName, so it changes nothing
                        // unless CreateTaskParameters has already made the row. The alternate code
                        // is written only when the box is enabled and non-empty. The database copy
                        // is cleansed, but the raw text goes to SetAlternateAssetCode against
                        // _AssetId.
                        database.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" +
                                                 date.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" +
                                                 Utility.CleanseInput(this.AlternateAssetCode.Text) + "' WHERE TaskId ='" + this._TaskId +
                                                 "' AND ParameterName ='AlternateAssetCode'");
                        Utility.SetAlternateAssetCode(this._AssetId, this.AlternateAssetCode.Text);
                    }

                    // Unit Accesible
                    database.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" +
                                             date.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(this.Accessible.Text) + "' WHERE TaskId ='" +
                                             this._TaskId + "' AND ParameterName ='Accessible'");

                    // Specify unit access
                    database.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" +
                                             date.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" +
                                             Utility.CleanseInput(this.AccessibleSpecify.Text) + "' WHERE TaskId ='" + this._TaskId +
                                             "' AND ParameterName ='AccessibleSpecify'");

                    // Cleaned
                    database.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" +
                                             date.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(this.Cleaned.Text) + "' WHERE TaskId ='" +
                                             this._TaskId + "' AND ParameterName ='Cleaned'");

                    // Cleaned specify
                    database.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" +
                                             date.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" +
                                             Utility.CleanseInput(this.CleanedSpecify.Text) + "' WHERE TaskId ='" + this._TaskId +
                                             "' AND ParameterName ='CleanedSpecify'");

                    // Disinfected
                    database.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" +
                                             date.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(this.Disinfected.Text) + "' WHERE TaskId ='" +
                                             this._TaskId + "' AND ParameterName ='Disinfected'");

                    // Disinfected specify
                    database.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" +
                                             date.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" +
                                             Utility.CleanseInput(this.DisinfectedSpecify.Text) + "' WHERE TaskId ='" + this._TaskId +
                                             "' AND ParameterName ='DisinfectedSpecify'");

                    // Additional notes
                    database.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" +
                                             date.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" +
                                             Utility.CleanseInput(this.AddtionalNotes.Text) + "' WHERE TaskId ='" + this._TaskId +
                                             "' AND ParameterName ='AddtionalNotes'");

                    // Remove asset
                    database.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" +
                                             date.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" +
                                             (this.RemoveAsset.Checked ? "Yes" : "No") + "' WHERE TaskId ='" + this._TaskId +
                                             "' AND ParameterName ='RemoveAsset'");

                    // update Task Flags
                    taskStatus = this.Accessible.Text == "No" ? "Outstanding" : "Complete";
                    // Status is "Outstanding" when Accessible reads exactly "No" and "Complete"
                    // otherwise, which includes a removed asset with no answers. CompletedDate is
                    // stamped in both cases.
                    database.ExecuteSQLQuery("UPDATE [Task] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" +
                                             date.ToString("dd-MMM-yyyy HH:mm:ss") + "',CompletedDate = '" +
                                             date.ToString("dd-MMM-yyyy HH:mm:ss") + "',[Status]='" + taskStatus + "', OperativeId = '" +
                                             Session.OperativeId + "' WHERE RowId ='" + this._TaskId + "'");

                    MessageBox.Show("Task saved to the local database", "Task Saved", MessageBoxButtons.OK,
                                    MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);

                    // Closes the form as accepted only after every update has been issued and the
                    // confirmation box dismissed.
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    // No parameter or task rows are touched on this path, and the form stays open
                    // so the user can retry.
                    MessageBox.Show("Task not saved to the local database - unable to create parameters",
                                    "Task Not Saved", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                    MessageBoxDefaultButton.Button1);
                }
            }
            else
            {
                MessageBox.Show("Task not saved to the local database - unable to connect to database", "Task Not Saved",
                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
		}

		/// <summary>
		/// Makes sure the box's Tag holds a TemperatureProfile, then takes a value from the keypad.
		/// Any non-empty result is classified by the control's name. "Feed" sets failedCold.
		/// "Flow", "Return" or "Contact" give Hot, otherwise "Inlet" gives Cold. "Hot" and then
		/// "Cold" override last, so "ColdFlow" ends as Cold and "HotFeed" as Hot with failedCold
		/// true.
		/// </summary>
		private void NumberBox_GotFocus(object sender, System.EventArgs e)
		{
			Utility utility = new Utility();

			//Clear profile, so it can be rebuilt
			if (((TextBox)sender).Tag == null || ((TextBox)sender).Tag.ToString() == string.Empty)
			{
				((TextBox)sender).Tag = new TemperatureProfile();
			}

			//Pass control to KeyPad app
			string result = utility.TypeOnKeyPad((TextBox)sender, this.FloatingButton);

			// An empty keypad result skips processing, leaving the box and its profile as they
			// were.
			if (result != "")
			{
				bool failedCold = false;
				string tempType = ((TextBox)sender).Name;
				string tempCalType = "";
				if (tempType.Contains("Feed"))
				{
					failedCold = true;
				}
				if (tempType.Contains("Flow") || tempType.Contains("Return") || tempType.Contains("Contact"))
				{
					tempCalType = "Hot";
				}
				else
				{
					if (tempType.Contains("Inlet"))
					{
						tempCalType = "Cold";
					}
				}
				if (tempType.Contains("Hot"))
				{
					tempCalType = "Hot";
				}
				if (tempType.Contains("Cold"))
				{
					tempCalType = "Cold";
				}
				utility.ProcessTemperatureResult((TextBox)sender, this._DialogPanel, this.FloatingButton, tempCalType, failedCold, false, 1);
			}
		}

		/// <summary>
		/// Same classification as NumberBox_GotFocus, but the text box is found from the clicked
		/// control through Utility and the value comes from the probe instead of the keypad.
		/// </summary>
		private void TemperatureProbe_Click(object sender, System.EventArgs e)
		{
			Utility u = new Utility();

			//Get linked temperature control
			TextBox t = u.GetRelatedTempertureTextBox(sender, (Form)this);

			//Clear profile, so it can be rebuilt
			if (t.Tag == null || t.Tag.ToString() == string.Empty)
			{
				t.Tag = new TemperatureProfile();
			}

			//Get temperature from probe
			string result = u.GetTemperatureFromProbe(t);
			// An empty probe result skips processing entirely.
			if (result != "")
			{
				bool failedCold = false;
				string tempType = t.Name;
				string tempCalType = "";
				if (tempType.Contains("Feed"))
				{
					failedCold = true;
				}
				if (tempType.Contains("Flow") || tempType.Contains("Return") || tempType.Contains("Contact"))
				{
					tempCalType = "Hot";
				}
				else
				{
					if (tempType.Contains("Inlet"))
					{
						tempCalType = "Cold";
					}
				}
				if (tempType.Contains("Hot"))
				{
					tempCalType = "Hot";
				}
				if (tempType.Contains("Cold"))
				{
					tempCalType = "Cold";
				}
				u.ProcessTemperatureResult(t, this._DialogPanel, this.FloatingButton, tempCalType, failedCold, false, 1);
			}
		}

		/// <summary>
		/// Only clears ReadOnly. The Update handler writes the alternate code whenever the box is
		/// enabled and non-empty, and ReadOnly does not change that.
		/// </summary>
		private void EditButton_Click(object sender, System.EventArgs e)
		{
			this.AlternateAssetCode.ReadOnly = false;
			this.AlternateAssetCode.Focus();
		}

		/// <summary>
		/// "No" opens AccessibleSpecify, empties it so validation demands a reason, and locks the
		/// cleaning questions at "Not applicable". Any other value locks the reason and reopens the
		/// questions, blank. The Specify boxes are set after their combos, so their values here win
		/// over anything the combos' own handlers set when SelectedItem changes.
		/// </summary>
		private void Accessible_SelectedIndexChanged(object sender, System.EventArgs e)
		{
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
			}
			else
			{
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
			}
		}

		/// <summary>
		/// A "No" empties and enables the reason box so validation forces an explanation; any other
		/// value locks it at "Not applicable", which passes validation.
		/// </summary>
		private void Cleaned_SelectedIndexChanged(object sender, System.EventArgs e)
		{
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

		/// <summary>
		/// Mirrors Cleaned_SelectedIndexChanged for the disinfection reason box.
		/// </summary>
		private void Disinfected_SelectedIndexChanged(object sender, System.EventArgs e)
		{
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

		/// <summary>
		/// A checked RemoveAsset skips all checks and returns true. Otherwise Accessible and its
		/// reason must be non-empty, and the four cleaning fields are checked only when Accessible
		/// is exactly "Yes". Example: Yes, Cleaned No, empty CleanedSpecify makes CleanedSpecify
		/// blue and returns false. Every failing control is marked, not just the first.
		/// </summary>
		private bool ValidateEntry()
		{
			bool ret = true;
			bool hasUnit = false;

			if (this.RemoveAsset.Checked == false)
			{
				if (this.Accessible.Text == string.Empty)
				{
					this.Accessible.BackColor = Color.Blue;
					ret = false;
				}
				else
				{
					if (this.Accessible.Text == "Yes")
					{
						hasUnit = true;
					}
				}
				if (this.AccessibleSpecify.Text == string.Empty)
				{
					this.AccessibleSpecify.BackColor = Color.Blue;
					ret = false;
				}

				if (hasUnit)
				{
					if (this.Cleaned.Text == string.Empty)
					{
						this.Cleaned.BackColor = Color.Blue;
						ret = false;
					}
					if (this.CleanedSpecify.Text == string.Empty)
					{
						this.CleanedSpecify.BackColor = Color.Blue;
						ret = false;
					}
					if (this.Disinfected.Text == string.Empty)
					{
						this.Disinfected.BackColor = Color.Blue;
						ret = false;
					}
					if (this.DisinfectedSpecify.Text == string.Empty)
					{
						this.DisinfectedSpecify.BackColor = Color.Blue;
						ret = false;
					}
				}
			}
			return ret;
		}
		/// <summary>
		/// Releases the designer component container along with the form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if ((this.components != null))
				{
					this.components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates and lays out the controls and wires the Edit, menu, combo and Load handlers. The
		/// client area is 240x268 while controls reach down to about 403, so AutoScroll makes the
		/// form scroll. The sample texts in the task fields are replaced when the database connects
		/// on load.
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
            this.SuspendLayout();
            // 
            // ScanButton
            // 
            this.ScanButton.Location = new System.Drawing.Point(142, 382);
            this.ScanButton.Name = "ScanButton";
            this.ScanButton.Size = new System.Drawing.Size(82, 21);
            this.ScanButton.TabIndex = 11;
            this.ScanButton.Text = "Scan";
            this.ScanButton.Visible = false;
            // 
            // AlternateAssetCode
            // 
            this.AlternateAssetCode.Location = new System.Drawing.Point(0, 382);
            this.AlternateAssetCode.Name = "AlternateAssetCode";
            this.AlternateAssetCode.ReadOnly = true;
            this.AlternateAssetCode.Size = new System.Drawing.Size(224, 21);
            this.AlternateAssetCode.TabIndex = 12;
            // 
            // EditButton
            // 
            this.EditButton.Location = new System.Drawing.Point(142, 366);
            this.EditButton.Name = "EditButton";
            this.EditButton.Size = new System.Drawing.Size(82, 15);
            this.EditButton.TabIndex = 10;
            this.EditButton.Text = "Edit";
            this.EditButton.Click += new System.EventHandler(this.EditButton_Click);
            // 
            // AlternateAssetNumberLabel
            // 
            this.AlternateAssetNumberLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.AlternateAssetNumberLabel.Location = new System.Drawing.Point(0, 367);
            this.AlternateAssetNumberLabel.Name = "AlternateAssetNumberLabel";
            this.AlternateAssetNumberLabel.Size = new System.Drawing.Size(148, 12);
            this.AlternateAssetNumberLabel.Text = "Alternative Asset No";
            // 
            // RemoveAsset
            // 
            this.RemoveAsset.BackColor = System.Drawing.Color.Red;
            this.RemoveAsset.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.RemoveAsset.Location = new System.Drawing.Point(0, 339);
            this.RemoveAsset.Name = "RemoveAsset";
            this.RemoveAsset.Size = new System.Drawing.Size(224, 20);
            this.RemoveAsset.TabIndex = 9;
            this.RemoveAsset.Text = "Remove Asset";
            // 
            // AddtionalNotes
            // 
            this.AddtionalNotes.Location = new System.Drawing.Point(0, 272);
            this.AddtionalNotes.MaxLength = 255;
            this.AddtionalNotes.Multiline = true;
            this.AddtionalNotes.Name = "AddtionalNotes";
            this.AddtionalNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.AddtionalNotes.Size = new System.Drawing.Size(225, 62);
            this.AddtionalNotes.TabIndex = 8;
            // 
            // LabelAddtionalNotes
            // 
            this.LabelAddtionalNotes.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.LabelAddtionalNotes.Location = new System.Drawing.Point(0, 259);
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
            this.DisinfectedLabel.Location = new System.Drawing.Point(-1, 221);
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
            this.AssetLocation.Text = "Sample Suite, Ward 1, Ground Floor, Consulting Room 1, G4/053, Ensuite";
            this.AssetLocation.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // LabelTaskType
            // 
            this.LabelTaskType.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.LabelTaskType.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.LabelTaskType.Location = new System.Drawing.Point(0, 22);
            this.LabelTaskType.Name = "LabelTaskType";
            this.LabelTaskType.Size = new System.Drawing.Size(227, 22);
            this.LabelTaskType.Text = "Clean and Disinfection";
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
            this.LabelTaskAssetType.Text = "Water Storage Tank";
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
            // WaterStorageTanksCleanDisinfection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.ControlBox = false;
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
            this.Name = "WaterStorageTanksCleanDisinfection";
            this.Text = "Calrivio";
            this.Load += new System.EventHandler(this.WaterStorageTanksCleanDisinfection_Load);
            this.ResumeLayout(false);
        }
    }
}
