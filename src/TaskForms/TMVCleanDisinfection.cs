/*
 * Records the outcome of a clean-and-disinfection task for one asset in the local database. On
 * load it reads the task row and its joined asset row by _TaskId, fills the read-only header
 * fields and loads the three Yes/No combo boxes. The selection handlers enable the "specify" boxes
 * only when an answer is "No" and otherwise fill them with "Not applicable", so that
 * ValidateEntry's emptiness checks pass for them. Update validates first, then writes each field
 * as a TaskParameter row through UpdateTaskParameter, sets the Task row's status, and closes the
 * form with DialogResult.OK. The temperature handlers work out a Hot or Cold type from a textbox's
 * name and pass the reading to Utility.
 */
namespace WeltaTra.TaskForms
{
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Text;
	using System.Windows.Forms;

	/// <summary>
	/// TMV CleanDisinfection Class
	/// </summary>
	public class TMVCleanDisinfection : Form
	{
		#region Member Variables

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		internal System.Windows.Forms.Button ScanButton;
		/// <summary>
		/// Starts read-only; EditButton_Click unlocks it, and Update saves it only while it is
		/// enabled and not empty.
		/// </summary>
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
		/// A 1x1 button at the origin that is handed to Utility's keypad and temperature processing
		/// calls.
		/// </summary>
		private Button FloatingButton;

		/// <summary>
		/// Record whether the probe has been connected
		/// </summary>
		private bool _ProbeStatus;

		/// <summary>Dialog Panel for capturing Temperatures</summary>
		private TemperaturePanel _DialogPanel = new TemperaturePanel();

		/// <summary>
		/// Keys every query and update on this form; only the Guid constructor sets it.
		/// </summary>
		private Guid _TaskId;
		/// <summary>
		/// Filled from the loaded task row and passed to Utility.SetAlternateAssetCode on update;
		/// it keeps its default when no row is found.
		/// </summary>
		private Guid _AssetId;

		#endregion

		/// <summary>
		/// Initializes a new instance of the <see cref="TMVCleanDisinfection" /> class.
		/// </summary>
		public TMVCleanDisinfection()
		{
			//
			// Required for Windows Form Designer support
			//
			this.InitializeComponent();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="TMVCleanDisinfection" /> class.
		/// </summary>
		/// <param name="TaskId">Id of the task</param>
		public TMVCleanDisinfection(Guid TaskId)
			: this()
		{
			// Runs after this(), so InitializeComponent has already built the controls.
			_TaskId = TaskId;
		}

		#region Methods

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// Managed components are released only on an explicit Dispose, not from a finalizer.
			if (disposing)
			{
				if (this.components != null)
				{
					this.components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Initialises the controls
		/// </summary>
		/// <param name="sender">Control sending request</param>
		/// <param name="e">Page event arguments</param>
		private void TMVCleanDisinfection_Load(object sender, EventArgs e)
		{
			// Counts as connected only when the session has a positive probe address and also
			// reports the probe connected.
			_ProbeStatus = (Session.ProbeAddress > 0) && Session.ProbeConnected;

			LocalDatabase cdb = new LocalDatabase();
			// When the connection fails nothing is loaded, so the designer's sample texts stay on
			// screen and the combo boxes keep only their designer items.
			if (cdb.ConnectToDatabase())
			{
				// Get the asset information
				StringBuilder sql = new StringBuilder();
				// Selects several Task and Asset columns, but only LocationName, TaskRef,
				// AssetNumber and AssetId are read below.
				sql.Append("SELECT [Task].[LocationName], [Task].[AssetType], [Task].[TaskRef], [Task].[AssetId], [Asset].[HotType], [Asset].[ColdType], [Task].[AssetNumber], [Task].[RowId] FROM [Task] INNER JOIN [Asset] ON [Task].[AssetId] = [Asset].[RowId] ");
				sql.Append("WHERE [Task].[RowId] = '" + _TaskId.ToString() + "' ");

				DataTable assets = cdb.GetTableData("TaskData", sql.ToString());
				// Only the first row is used.
				if (assets.Rows.Count > 0)
				{
					this.AssetLocation.Text = assets.Rows[0]["LocationName"].ToString();
					this.TaskReference.Text = assets.Rows[0]["TaskRef"].ToString();
					this.AssetNumber.Text = assets.Rows[0]["AssetNumber"].ToString();
					// A direct cast, so a DBNull AssetId throws InvalidCastException.
					_AssetId = (Guid)assets.Rows[0]["AssetId"];
				}
				else
				{
					this.AssetLocation.Text = "Asset not Found";
					this.TaskReference.Text = string.Empty;
					this.AssetNumber.Text = string.Empty;
				}

				// reference lists
				Utility.GetReferenceList(this.Accessible, "YN", string.Empty);
				// All three combo boxes use the same "YN" reference list.
				Utility.GetReferenceList(this.Cleaned, "YN", string.Empty);
				Utility.GetReferenceList(this.Disinfected, "YN", string.Empty);
			}
		}

		/// <summary>
		/// Occurs when the Back option is clicked
		/// </summary>
		/// <param name="sender">Source for event</param>
		/// <param name="e">Event parameters</param>
		private void MenuItemBack_Click(object sender, EventArgs e)
		{
			// confirm the user wishes to leave
			if (Utility.ConfirmClosing() == true)
			{
				// Setting DialogResult on a modal form closes it; if the user declines, the form
				// stays open.
				this.DialogResult = DialogResult.Cancel;
			}
		}

		/// <summary>
		/// Occurs when the Update option is clicked
		/// </summary>
		/// <param name="sender">Source for event</param>
		/// <param name="e">Event parameters</param>
		private void MenuItemUpdate_Click(object sender, EventArgs e)
		{
			// ValidateEntry has already coloured each failing control blue, and this message
			// points the user to them.
			if (this.ValidateEntry() == false)
			{
				MessageBox.Show("Please complete all fields highlighted in blue", "Incomplete record", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
				return;
			}
			else
			{
				Cursor.Current = Cursors.WaitCursor;
				string status = string.Empty;
				// One timestamp is shared by every parameter update and the Task row, so they all
				// carry the same LastUpdatedOn.
				DateTime updatetimestamp = DateTime.Now;
				LocalDatabase cdb = new LocalDatabase();
				if (cdb.ConnectToDatabase())
				{
					// UpdateTaskParameter only runs UPDATE statements and never inserts, so the
					// parameter rows must exist first; nothing is written unless this call reports
					// success.
					if (Utility.CreateTaskParameters(this._TaskId) == true)
					{
						// EditButton only clears ReadOnly, so Enabled keeps its designer default
						// and the non-empty text test decides this branch.
						if ((this.AlternateAssetCode.Enabled) && this.AlternateAssetCode.Text != string.Empty)
						{
							// update alt asset code param
							this.UpdateTaskParameter(cdb, updatetimestamp, "AlternateAssetCode", Utility.CleanseInput(this.AlternateAssetCode.Text));
							// Passes the raw text, while the parameter above stores the cleansed
							// version.
							Utility.SetAlternateAssetCode(_AssetId, this.AlternateAssetCode.Text);
						}

						// update accesible param
						this.UpdateTaskParameter(cdb, updatetimestamp, "Accessible", Utility.CleanseInput(this.Accessible.Text));
						this.UpdateTaskParameter(cdb, updatetimestamp, "AccessibleSpecify", Utility.CleanseInput(this.AccessibleSpecify.Text));
						this.UpdateTaskParameter(cdb, updatetimestamp, "Cleaned", Utility.CleanseInput(this.Cleaned.Text));
						this.UpdateTaskParameter(cdb, updatetimestamp, "CleanedSpecify", Utility.CleanseInput(this.CleanedSpecify.Text));
						this.UpdateTaskParameter(cdb, updatetimestamp, "Disinfected", Utility.CleanseInput(this.Disinfected.Text));
						this.UpdateTaskParameter(cdb, updatetimestamp, "DisinfectedSpecify", Utility.CleanseInput(this.DisinfectedSpecify.Text));
						this.UpdateTaskParameter(cdb, updatetimestamp, "AddtionalNotes", Utility.CleanseInput(this.AddtionalNotes.Text));
						// The checkbox is stored as the literal "Yes" or "No".
						this.UpdateTaskParameter(cdb, updatetimestamp, "RemoveAsset", this.RemoveAsset.Checked ? "Yes" : "No");

						// Determine completion status based on accessibility
						if (this.Accessible.Text == "No")
						{
							// Only the exact text "No" gives Outstanding; "Yes", an empty value or
							// any other list text gives Complete.
							status = "Outstanding";
						}
						else
						{
							status = "Complete";
						}

						// CompletedDate is stamped even when the status is Outstanding. The
						// dd-MMM-yyyy format uses the current culture's abbreviated month name.
						string update = "UPDATE [Task] SET LastUpdatedBy ='" + Session.OperativeId
							+ "',LastUpdatedOn = '" + updatetimestamp.ToString("dd-MMM-yyyy HH:mm:ss")
							+ "',CompletedDate = '" + updatetimestamp.ToString("dd-MMM-yyyy HH:mm:ss")
							+ "',[Status]='" + status
							+ "', OperativeId = '" + Session.OperativeId.ToString()
							+ "' WHERE RowId ='" + _TaskId + "'";
						cdb.ExecuteSQLQuery(update);

						MessageBox.Show("Task saved to the local database", "Task Saved", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
						// The caller sees OK only on this path; both failure messages leave the
						// form open.
						this.DialogResult = DialogResult.OK;
					}
					else
					{
						// Oops - unable to create task parameters
						MessageBox.Show("Task not saved to the local database - unable to create parameters", "Task Not Saved", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
					}
				}
				else
				{
					// Oops - unable to connect to database
					MessageBox.Show("Task not saved to the local database - unable to connect to database", "Task Not Saved", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
				}
			}
		}

		/// <summary>
		/// Updates the value of a single task parameter
		/// </summary>
		/// <param name="cdb">Connected local database</param>
		/// <param name="updatetimestamp">Time of the update</param>
		/// <param name="parameterName">Name of the parameter</param>
		/// <param name="parameterValue">Value to store</param>
		private void UpdateTaskParameter(LocalDatabase cdb, DateTime updatetimestamp, string parameterName, string parameterValue)
		{
			// Changes only the row that matches both this task and parameterName, so the names
			// must match the rows CreateTaskParameters makes; if no row matches, nothing changes.
			string update = "UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId
				+ "',LastUpdatedOn = '" + updatetimestamp.ToString("dd-MMM-yyyy HH:mm:ss")
				+ "',ParameterValue='" + parameterValue
				+ "' WHERE TaskId ='" + _TaskId
				+ "' AND ParameterName ='" + parameterName + "'";
			cdb.ExecuteSQLQuery(update);
		}

		/// <summary>
		/// Occurs when the focus enters a temperature textbox
		/// </summary>
		/// <param name="sender">The temperature textbox</param>
		/// <param name="e">Event arguments</param>
		private void NumberBox_GotFocus(Object sender, EventArgs e)
		{
			// Obtain required utility functions
			Utility u = new Utility();

			// set the tag for the control to ensure that the profile is set
			if (((TextBox)sender).Tag == null || ((TextBox)sender).Tag.ToString() == string.Empty)
			{
				// Create a new temperature profile
				((TextBox)sender).Tag = new TemperatureProfile();
			}

			// Open number pad to accept input
			string inputText = u.TypeOnKeyPad((TextBox)sender, FloatingButton);
			// An empty keypad result skips all processing, but the TemperatureProfile tag set
			// above is kept.
			if (inputText != string.Empty)
			{
				bool feedTemperature = false;
				string textBoxName = ((TextBox)sender).Name;
				string temperatureType = string.Empty;
				// The Feed flag is worked out separately from the Hot or Cold type.
				if (textBoxName.Contains("Feed"))
				{
					feedTemperature = true;
				}

				// Determine the temperature type
				if (textBoxName.Contains("Flow") || textBoxName.Contains("Return") || textBoxName.Contains("Contact"))
				{
					// Order matters: the Hot and Cold checks below override this result, and Cold
					// is checked last. So "ColdFlowTemp" first becomes Hot from "Flow" and then
					// Cold, while a name matching none of these words leaves the type empty.
					temperatureType = "Hot";
				}
				else if (textBoxName.Contains("Inlet"))
				{
					temperatureType = "Cold";
				}

				if (textBoxName.Contains("Hot"))
				{
					temperatureType = "Hot";
				}

				if (textBoxName.Contains("Cold"))
				{
					temperatureType = "Cold";
				}

				// The same call as in TemperatureProbe_Click, so keypad and probe readings are
				// processed the same way.
				u.ProcessTemperatureResult((TextBox)sender, _DialogPanel, FloatingButton, temperatureType, feedTemperature, false, 1);
			}
		}

		/// <summary>
		/// Occurs when the temperature probe icon is clicked
		/// </summary>
		/// <param name="sender">The temperature probe icon</param>
		/// <param name="e">Event arguments</param>
		private void TemperatureProbe_Click(Object sender, EventArgs e)
		{
			// Obtain required utility functions
			Utility u = new Utility();
			// The returned textbox is used without a null check, so the icon must have a related
			// textbox.
			TextBox textbox = u.GetRelatedTempertureTextBox(sender, this);

			// set the tag for the control to ensure that the profile is set
			if (textbox.Tag == null || textbox.Tag.ToString() == string.Empty)
			{
				// Create a new temperature profile
				textbox.Tag = new TemperatureProfile();
			}

			// An empty string means no reading, and nothing further happens.
			string probeTemperature = u.GetTemperatureFromProbe(textbox);

			if (probeTemperature != string.Empty)
			{
				bool feedTemperature = false;
				string textBoxName = textbox.Name;
				string temperatureType = string.Empty;
				if (textBoxName.Contains("Feed"))
				{
					feedTemperature = true;
				}

				// Determine the temperature type
				if (textBoxName.Contains("Flow") || textBoxName.Contains("Return") || textBoxName.Contains("Contact"))
				{
					temperatureType = "Hot";
				}
				else if (textBoxName.Contains("Inlet"))
				{
					temperatureType = "Cold";
				}

				if (textBoxName.Contains("Hot"))
				{
					temperatureType = "Hot";
				}

				if (textBoxName.Contains("Cold"))
				{
					temperatureType = "Cold";
				}

				u.ProcessTemperatureResult(textbox, _DialogPanel, FloatingButton, temperatureType, feedTemperature, false, 1);
			}
		}

		/// <summary>
		/// Occurs when the edit button is clicked
		/// </summary>
		/// <param name="sender">The edit button</param>
		/// <param name="e">Event arguments</param>
		private void EditButton_Click(Object sender, EventArgs e)
		{
			// change display properties
			this.AlternateAssetCode.ReadOnly = false;
			// Moves focus so the user can type straight into the now-editable code box.
			this.AlternateAssetCode.Focus();
		}

		/// <summary>
		/// For "No" it asks for a reason and marks cleaning and disinfection "Not applicable" and
		/// locked. Any other choice reverses this: it clears both combo boxes for a fresh answer
		/// and locks all three specify boxes at "Not applicable". Each change overwrites whatever
		/// the user had typed in those boxes.
		/// </summary>
		private void Accessible_SelectedIndexChanged(object sender, EventArgs e)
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

		private void Cleaned_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Only "No" needs a typed reason; otherwise the box is locked with "Not applicable",
			// which ValidateEntry accepts as filled.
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
			// Mirrors Cleaned_SelectedIndexChanged for the disinfection reason box.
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
		/// Returns true at once when Remove Asset is ticked, skipping every check. Otherwise
		/// Accessible and its specify box must be filled, and only an Accessible value of "Yes"
		/// also requires the four cleaned and disinfected fields. For example, Accessible "No" with
		/// a typed reason passes even if Cleaned is empty.
		/// </summary>
		private bool ValidateEntry()
		{
			bool valid = true;
			bool remove = false;

			if (!this.RemoveAsset.Checked)
			{
				if (string.IsNullOrEmpty(this.Accessible.Text))
				{
					this.Accessible.BackColor = System.Drawing.Color.Blue;
					valid = false;
				}
				else if (this.Accessible.Text == "Yes")
					remove = true;

				// Normally filled with "Not applicable" by the Accessible handler, so it fails
				// only when "No" was chosen and no reason was typed.
				if (string.IsNullOrEmpty(this.AccessibleSpecify.Text))
				{
					this.AccessibleSpecify.BackColor = System.Drawing.Color.Blue;
					valid = false;
				}

				if (remove)
				{
					if (string.IsNullOrEmpty(this.Cleaned.Text))
					{
						this.Cleaned.BackColor = System.Drawing.Color.Blue;
						valid = false;
					}

					if (string.IsNullOrEmpty(this.CleanedSpecify.Text))
					{
						this.CleanedSpecify.BackColor = System.Drawing.Color.Blue;
						valid = false;
					}

					if (string.IsNullOrEmpty(this.Disinfected.Text))
					{
						this.Disinfected.BackColor = System.Drawing.Color.Blue;
						valid = false;
					}

					if (string.IsNullOrEmpty(this.DisinfectedSpecify.Text))
					{
						this.DisinfectedSpecify.BackColor = System.Drawing.Color.Blue;
						valid = false;
					}
				}
			}
			// Blue backgrounds set above are not cleared here when a later check passes.
			return valid;
		}
		#endregion

		// ********************************************
		//				 WINDOWS CODE
		// ********************************************
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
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
			this.AssetLocation.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// LabelTaskType
			// 
			this.LabelTaskType.BackColor = System.Drawing.SystemColors.InactiveCaption;
			this.LabelTaskType.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.LabelTaskType.Location = new System.Drawing.Point(0, 22);
			this.LabelTaskType.Name = "LabelTaskType";
			this.LabelTaskType.Size = new System.Drawing.Size(227, 22);
			this.LabelTaskType.Text = "Clean and Disinfection";
			this.LabelTaskType.TextAlign = System.Drawing.ContentAlignment.TopRight;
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
			this.LabelTaskAssetType.TextAlign = System.Drawing.ContentAlignment.TopRight;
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
			// TMVCleanDisinfection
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
			this.Name = "TMVCleanDisinfection";
			this.Text = "Calrivio";
			this.Load += new System.EventHandler(this.TMVCleanDisinfection_Load);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
