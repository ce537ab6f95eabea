/*
 * A Windows Forms screen records one clean-and-disinfection visit to a water storage calorifier
 * for a single task. On load it reads the task's location, reference, asset number and asset id
 * from the local database and fills the drop-down lists. The Accessible choice then unlocks or
 * locks the fields that depend on it. Temperatures come from the on-screen keypad or a probe
 * button; both paths derive a hot or cold type from the text box name and hand the reading to
 * Utility. On Update, ValidateEntry must pass, then the answers go to TaskParameter rows and the
 * Task row gets its status, all under one shared timestamp.
 */
using System;
using System.Data;
using System.Text;
using System.Drawing;
using System.Windows.Forms;

namespace WeltaTra.TaskForms
{
	public class WaterStorageCalorifiersCleanDisinfection : System.Windows.Forms.Form
	{
		#region INITIAL DEFINITIONS
		/// <summary>
		/// Set once in the Load handler from the session's probe settings. It is read only when the
		/// unit is marked accessible, to decide whether the probe button is enabled.
		/// </summary>
		private bool _ProbeStatus = false;
		/// <summary>
		/// One panel is shared by both temperature paths and passed to ProcessTemperatureResult on
		/// every reading.
		/// </summary>
		private TemperaturePanel _DialogPanel = new TemperaturePanel();
		/// <summary>
		/// Set only by the Guid constructor. It is the key for the load query and for every UPDATE
		/// in MenuItemUpdate_Click.
		/// </summary>
		private Guid _TaskId;
		/// <summary>
		/// Filled only when the load query returns a row. It is later passed to
		/// SetAlternateAssetCode.
		/// </summary>
		private Guid _AssetId;
		#endregion

		#region CONSTRUCTOR
		/// <summary>
		/// Builds the controls only and leaves _TaskId unset; the Guid overload is the one that
		/// ties the form to a task.
		/// </summary>
		public WaterStorageCalorifiersCleanDisinfection()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Chains to the parameterless constructor, so the controls exist before the task id is
		/// stored.
		/// </summary>
		public WaterStorageCalorifiersCleanDisinfection(Guid TaskId) : this()
		{
			_TaskId = TaskId;
		}
		#endregion

		#region FORM EVENTS
		private void WaterStorageCalorifiersCleanDisinfection_Load(object sender, System.EventArgs e)
		{
			// The probe counts as usable only when both conditions hold: a positive address and a
			// live connection.
			_ProbeStatus = ((Session.ProbeAddress > 0) && Session.ProbeConnected);

			LocalDatabase oLocalDatabase = new LocalDatabase();
				
			// If the connection fails, the form keeps its designer text and the lists are not
			// refilled. No message is shown.
			if (oLocalDatabase.ConnectToDatabase())
			{
				StringBuilder sbSQL = new StringBuilder();
				// The inner join also drops a task whose AssetId has no Asset row, so that case
				// shows "Asset not Found" too.
				sbSQL.Append("SELECT [Task].[LocationName], [Task].[AssetType], [Task].[TaskRef], [Task].[AssetId], [Asset].[HotType], [Asset].[ColdType], [Task].[AssetNumber], [Task].[RowId] FROM [Task] INNER JOIN [Asset] ON [Task].[AssetId] = [Asset].[RowId] ");
				sbSQL.Append("WHERE [Task].[RowId] = '" + _TaskId.ToString() + "' ");
					
				DataTable dtTaskData = oLocalDatabase.GetTableData("TaskData", sbSQL.ToString());
					
				// Only the first row is read; the WHERE on RowId is expected to match one task.
				if (dtTaskData.Rows.Count > 0)
				{
					this.AssetLocation.Text = dtTaskData.Rows[0]["LocationName"].ToString();
					this.TaskReference.Text = dtTaskData.Rows[0]["TaskRef"].ToString();
					this.AssetNumber.Text = dtTaskData.Rows[0]["AssetNumber"].ToString();
					_AssetId = (System.Guid)dtTaskData.Rows[0]["AssetId"];
				}
				else
				{
					this.AssetLocation.Text = "Asset not Found";
					this.TaskReference.Text = string.Empty;
					this.AssetNumber.Text = string.Empty;
				}
					
				// These run whether or not the task row was found, so the lists are always filled
				// once the connection succeeds.
				Utility.GetReferenceList(Accessible, "YN", string.Empty);
				Utility.GetReferenceList(InletValveStatus, "OpenClosed", "Extended");
				Utility.GetReferenceList(OutletValveStatus, "OpenClosed", "Extended");
				Utility.GetReferenceList(CirculationPumpStatus, "OnOff", "Extended");
				Utility.GetReferenceList(ShuntPumpStatus, "OnOff", "Extended");
				Utility.GetReferenceList(TypeOfHeating, "CalorifierPrimaryHeatingMethod", string.Empty);
				Utility.GetReferenceList(Leaks, "YN", string.Empty);
			}
		}
		#endregion

		#region PUBLIC FUNCTIONS
		#endregion

		#region PRIVATE FUNCTIONS
		#endregion

		#region MENU EVENTS
		/// <summary>
		/// The form closes with Cancel only when ConfirmClosing returns true; otherwise it stays
		/// open unchanged.
		/// </summary>
		private void MenuItemBack_Click(object sender, System.EventArgs e)
		{
			if (Utility.ConfirmClosing())
			{
				this.DialogResult = DialogResult.Cancel;
			}
		}

		private void MenuItemUpdate_Click(object sender, System.EventArgs e)
		{
			// On failure the user sees the warning and nothing is written. Empty time pickers fail
			// without any blue highlight, because ValidateEntry sets no colour for them.
			if (ValidateEntry() == false)
			{
				MessageBox.Show("Please complete all fields highlighted in blue", "Incomplete record", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
				return;
			}
			
			Cursor.Current = Cursors.WaitCursor;

			string sUpdateLocationEndTag = string.Empty;
			// One timestamp is taken so every parameter row and the Task row carry the same
			// LastUpdatedOn, formatted like "05-Mar-2024 14:30:00".
			DateTime dtTimeStamp = DateTime.Now;
			
			LocalDatabase oLocalDatabase = new LocalDatabase();
				
			if (oLocalDatabase.ConnectToDatabase())
			{
				// The parameter rows must exist first: each statement below is an UPDATE matched
				// on TaskId and ParameterName, and an UPDATE that matches no row changes nothing.
				if (Utility.CreateTaskParameters(_TaskId))
				{
					// The alternate code is written only when the box is enabled and non-empty.
					// Otherwise the stored parameter keeps its current value.
					if (this.AlternateAssetCode.Enabled && this.AlternateAssetCode.Text != string.Empty)
					{
						oLocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + dtTimeStamp.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(this.AlternateAssetCode.Text) + "' WHERE TaskId ='" + _TaskId.ToString() + "' AND ParameterName ='AlternateAssetCode'");
						// Besides the task parameter, the code is also recorded against the asset
						// itself.
						Utility.SetAlternateAssetCode(_AssetId, this.AlternateAssetCode.Text);
					}

					// Free-text and list values pass through CleanseInput before they are placed
					// inside the quoted SQL literal.
					oLocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + dtTimeStamp.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(this.Accessible.Text) + "' WHERE TaskId ='" + _TaskId.ToString() + "' AND ParameterName ='Accessible'");
					oLocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + dtTimeStamp.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(this.AccessibleSpecify.Text) + "' WHERE TaskId ='" + _TaskId.ToString() + "' AND ParameterName ='AccessibleSpecify'");
					oLocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + dtTimeStamp.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(this.InletValveStatus.Text) + "' WHERE TaskId ='" + _TaskId.ToString() + "' AND ParameterName ='InletValveStatus'");
					oLocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + dtTimeStamp.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(this.OutletValveStatus.Text) + "' WHERE TaskId ='" + _TaskId.ToString() + "' AND ParameterName ='OutletValveStatus'");
					oLocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + dtTimeStamp.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(this.CirculationPumpStatus.Text) + "' WHERE TaskId ='" + _TaskId.ToString() + "' AND ParameterName ='CirculationPumpStatus'");
					oLocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + dtTimeStamp.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(this.ShuntPumpStatus.Text) + "' WHERE TaskId ='" + _TaskId.ToString() + "' AND ParameterName ='ShuntPumpStatus'");
					oLocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + dtTimeStamp.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(this.TypeOfHeating.Text) + "' WHERE TaskId ='" + _TaskId.ToString() + "' AND ParameterName ='TypeOfHeating'");
					oLocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + dtTimeStamp.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(this.Leaks.Text) + "' WHERE TaskId ='" + _TaskId.ToString() + "' AND ParameterName ='Leaks'");
					// Time pickers are saved as their displayed text in the "HH:mm" custom format,
					// e.g. "14:30".
					oLocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + dtTimeStamp.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + this.StartTime.Text + "' WHERE TaskId ='" + _TaskId.ToString() + "' AND ParameterName ='StartTime'");
					oLocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + dtTimeStamp.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(this.PasteurisationTemperature.Text) + "' WHERE TaskId ='" + _TaskId.ToString() + "' AND ParameterName ='PasteurisationTemperature'");
					// The duration picker shows a time of day in "HH:mm", so a duration of one and
					// a half hours is stored as "01:30".
					oLocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + dtTimeStamp.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + this.PasteurisationDuration.Text + "' WHERE TaskId ='" + _TaskId.ToString() + "' AND ParameterName ='PasteurisationDuration'");
					oLocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + dtTimeStamp.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + this.EndTime.Text + "' WHERE TaskId ='" + _TaskId.ToString() + "' AND ParameterName ='EndTime'");
					oLocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + dtTimeStamp.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(this.AddtionalNotes.Text) + "' WHERE TaskId ='" + _TaskId.ToString() + "' AND ParameterName ='AddtionalNotes'");
					// The checkbox is stored as the text "Yes" or "No", not as a boolean.
					oLocalDatabase.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + dtTimeStamp.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + (this.RemoveAsset.Checked ? "Yes" : "No") + "' WHERE TaskId ='" + _TaskId.ToString() + "' AND ParameterName ='RemoveAsset'");
				
					// Only an explicit "No" leaves the task Outstanding. "Yes", or an empty choice
					// (which validation allows when RemoveAsset is checked), gives Complete.
					string sTaskStatus = this.Accessible.Text == "No" ? "Outstanding" : "Complete";

					// CompletedDate is stamped even when the status is Outstanding. The saving
					// operative replaces the task's OperativeId.
					oLocalDatabase.ExecuteSQLQuery("UPDATE [Task] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + dtTimeStamp.ToString("dd-MMM-yyyy HH:mm:ss") + "',CompletedDate = '" + dtTimeStamp.ToString("dd-MMM-yyyy HH:mm:ss") + "',[Status]='" + sTaskStatus + "', OperativeId = '" + Session.OperativeId.ToString() + "' WHERE RowId ='" + _TaskId.ToString() + "'");
					
					MessageBox.Show("Task saved to the local database", "Task Saved", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
					// Setting DialogResult closes the form and tells the caller the save happened.
					this.DialogResult = DialogResult.OK;
					return;
				}
				else
				{
					// The form stays open, so the user can try Update again.
					MessageBox.Show("Task not saved to the local database - unable to create parameters", "Task Not Saved", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
					return;
				}
			}
			else
			{
				// As above, nothing is written and the form stays open.
				MessageBox.Show("Task not saved to the local database - unable to connect to database", "Task Not Saved", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
				return;
			}
		}
		#endregion

		#region CONTROL EVENTS
		/// <summary>
		/// Wired only to PasteurisationTemperature. It opens the keypad as soon as the box gains
		/// focus.
		/// </summary>
		private void NumberBox_GotFocus(System.Object sender, System.EventArgs e)
		{
			Utility oUtility = new Utility();
						
			// A blank Tag gets a fresh TemperatureProfile, so the Utility calls below always find
			// one on the box.
			if (((TextBox)sender).Tag == null || ((TextBox)sender).Tag.ToString() == string.Empty)
			{
				((TextBox)sender).Tag = new TemperatureProfile();
			}
						
			// An empty return means no value was entered, and the reading is then not processed.
			string returnValue = oUtility.TypeOnKeyPad((TextBox)sender, this.FloatingButton);
						
			if (returnValue != string.Empty)
			{
				bool PrintLabel = false;
				string sTextBoxName = ((TextBox)sender).Name;
				string sTemperatureType = string.Empty;
							
				// Only boxes whose name contains "Feed" ask for a label to be printed.
				if (sTextBoxName.Contains("Feed"))
				{
					PrintLabel = true;
				}
							
				// Location words set a default type first; "Hot" and "Cold" in the name then
				// override it, and "Cold" is checked last so it wins. For example, "ColdFlow" ends
				// as "Cold". "PasteurisationTemperature" matches none of the words, so its type is
				// empty and PrintLabel stays false.
				if (sTextBoxName.Contains("Flow") || sTextBoxName.Contains("Return") || sTextBoxName.Contains("Contact"))
				{
					sTemperatureType = "Hot";
				}
				else if (sTextBoxName.Contains("Inlet"))
				{
					sTemperatureType = "Cold";
				}

				if (sTextBoxName.Contains("Hot"))
				{
					sTemperatureType = "Hot";
				}

				if (sTextBoxName.Contains("Cold"))
				{
					sTemperatureType = "Cold";
				}
				
				oUtility.ProcessTemperatureResult((TextBox)sender, _DialogPanel, this.FloatingButton, sTemperatureType, PrintLabel, false, 1);
			}
		}
		
		/// <summary>
		/// Mirrors NumberBox_GotFocus, but the reading comes from the probe. The text box is the
		/// one GetRelatedTempertureTextBox pairs with the clicked button. The name rules below must
		/// stay in step with the keypad path.
		/// </summary>
		private void TemperatureProbe_Click(object sender, System.EventArgs e)
		{
			Utility oUtility = new Utility();
			TextBox oTextBox = oUtility.GetRelatedTempertureTextBox(sender, this);
			
			// Same Tag preparation as the keypad path, applied to the paired text box.
			if (((TextBox)oTextBox).Tag == null || ((TextBox)oTextBox).Tag.ToString() == string.Empty)
			{
				((TextBox)oTextBox).Tag = new TemperatureProfile();
			}

			string returnValue = oUtility.GetTemperatureFromProbe((TextBox)oTextBox);
			
			if (returnValue != string.Empty)
			{
				bool PrintLabel = false;
				string sTextBoxName = ((TextBox)oTextBox).Name;
				string sTemperatureType = string.Empty;
				
				// Same name-based rules as the keypad path, so the probe and keypad classify a box
				// alike.
				if (sTextBoxName.Contains("Feed"))	
				{
					PrintLabel = true;
				}
				
				if (sTextBoxName.Contains("Flow") || sTextBoxName.Contains("Return") || sTextBoxName.Contains("Contact"))
				{
					sTemperatureType = "Hot";
				}
				else if (sTextBoxName.Contains("Inlet"))
				{
					sTemperatureType = "Cold";
				}
				
				if (sTextBoxName.Contains("Hot"))
				{
					sTemperatureType = "Hot";
				}
				
				if (sTextBoxName.Contains("Cold"))
				{
					sTemperatureType = "Cold";
				}
				
				oUtility.ProcessTemperatureResult((TextBox)oTextBox, _DialogPanel, this.FloatingButton, sTemperatureType, PrintLabel, false, 1);
			}
		}
		
		/// <summary>
		/// Only ReadOnly changes here. The save path checks Enabled and non-empty text, not
		/// ReadOnly, when it decides whether to store the code.
		/// </summary>
		private void EditButton_Click(object sender, System.EventArgs e)
		{
			this.AlternateAssetCode.ReadOnly = false;
			this.AlternateAssetCode.Focus();
		}
		
		private void Accessible_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// When the unit is not accessible, every dependent field is locked and the lists and
			// text boxes are filled with "Not applicable"; the time pickers keep their time, as
			// they cannot show text.
			if (this.Accessible.Text == "No")
			{
				// The reason box is opened and cleared, so ValidateEntry's non-empty check forces
				// the user to give a reason.
				this.AccessibleSpecify.Enabled = true;
				this.AccessibleSpecify.Text = string.Empty;

				this.InletValveStatus.Enabled = false;
				this.InletValveStatus.SelectedItem = "Not applicable";

				this.OutletValveStatus.Enabled = false;
				this.OutletValveStatus.SelectedItem = "Not applicable";

				this.CirculationPumpStatus.Enabled = false;
				this.CirculationPumpStatus.SelectedItem = "Not applicable";

				this.ShuntPumpStatus.Enabled = false;
				this.ShuntPumpStatus.SelectedItem = "Not applicable";

				this.Leaks.Enabled = false;
				this.Leaks.SelectedItem = "Not applicable";

				this.TypeOfHeating.Enabled = false;
				this.TypeOfHeating.SelectedItem = "Not applicable";

				this.StartTime.Enabled = false;

				this.PasteurisationTemperature.Enabled = false;
				this.PasteurisationTemperature.Text = "Not applicable";

				// Without access no reading can be taken, so the probe button is disabled whatever
				// _ProbeStatus holds.
				this.PasteurisationTemperatureT.Enabled = false;
				
				this.PasteurisationDuration.Enabled = false;

				this.EndTime.Enabled = false;
			}
			else
			{
				// For "Yes", or any other text, the reason box is locked. Filling it with "Not
				// applicable" lets it pass the non-empty check in ValidateEntry.
				this.AccessibleSpecify.Enabled = false;
				this.AccessibleSpecify.Text = "Not applicable";

				this.InletValveStatus.Enabled = true;
				// Dependent lists are cleared so a "Not applicable" left from an earlier "No" is
				// not saved by mistake.
				this.InletValveStatus.SelectedItem = string.Empty;

				this.OutletValveStatus.Enabled = true;
				this.OutletValveStatus.SelectedItem = string.Empty;

				this.CirculationPumpStatus.Enabled = true;
				this.CirculationPumpStatus.SelectedItem = string.Empty;

				this.ShuntPumpStatus.Enabled = true;
				this.ShuntPumpStatus.SelectedItem = string.Empty;

				this.Leaks.Enabled = true;
				this.Leaks.SelectedItem = string.Empty;

				this.TypeOfHeating.Enabled = true;
				this.TypeOfHeating.SelectedItem = string.Empty;

				this.StartTime.Enabled = true;
				this.StartTime.Text = string.Empty;

				this.PasteurisationTemperature.Enabled = true;
				this.PasteurisationTemperature.Text = string.Empty;

				// The probe button reopens only if the probe was usable when the form loaded.
				this.PasteurisationTemperatureT.Enabled = _ProbeStatus;
				
				this.PasteurisationDuration.Enabled = true;
				this.PasteurisationDuration.Text = string.Empty;

				this.EndTime.Enabled = true;
				this.EndTime.Text = string.Empty;
			}
		}
		#endregion

		/// <summary>
		/// Returns false when any required field is blank and colours blank lists and text boxes
		/// blue. Every check runs, so all gaps are flagged in one pass.
		/// </summary>
		private bool ValidateEntry()
		{
			bool returnValue = true;
			bool isAccessible = false;

			// A checked RemoveAsset skips every check, so the record can be saved with all fields
			// empty.
			if (!this.RemoveAsset.Checked)
			{
				if (string.IsNullOrEmpty(this.Accessible.Text))
				{
					this.Accessible.BackColor = Color.Blue;
					returnValue = false;
				}
				else if (this.Accessible.Text == "Yes")
				{
					isAccessible = true;
				}

				// Checked for every answer. With "Yes" it holds "Not applicable", so it passes.
				if (string.IsNullOrEmpty(this.AccessibleSpecify.Text))
				{
					this.AccessibleSpecify.BackColor = Color.Blue;
					returnValue = false;
				}

				if (isAccessible)
				{
					if (string.IsNullOrEmpty(this.InletValveStatus.Text))
					{
						this.InletValveStatus.BackColor = Color.Blue;
						returnValue = false;
					}

					if (string.IsNullOrEmpty(this.OutletValveStatus.Text))
					{
						this.OutletValveStatus.BackColor = Color.Blue;
						returnValue = false;
					}

					if (string.IsNullOrEmpty(this.CirculationPumpStatus.Text))
					{
						this.CirculationPumpStatus.BackColor = Color.Blue;
						returnValue = false;
					}

					if (string.IsNullOrEmpty(this.ShuntPumpStatus.Text))
					{
						this.ShuntPumpStatus.BackColor = Color.Blue;
						returnValue = false;
					}

					if (string.IsNullOrEmpty(this.TypeOfHeating.Text))
					{
						this.TypeOfHeating.BackColor = Color.Blue;
						returnValue = false;
					}

					if (string.IsNullOrEmpty(this.Leaks.Text))
					{
						this.Leaks.BackColor = Color.Blue;
						returnValue = false;
					}

					// The time pickers are required but get no colour change, so the warning
					// message is the user's only hint.
					if (string.IsNullOrEmpty(this.StartTime.Text))
					{
						returnValue = false;
					}

					if (string.IsNullOrEmpty(this.PasteurisationTemperature.Text))
					{
						this.PasteurisationTemperature.BackColor = Color.Blue;
						returnValue = false;
					}

					if (string.IsNullOrEmpty(this.PasteurisationDuration.Text))
					{
						returnValue = false;
					}

					if (string.IsNullOrEmpty(this.EndTime.Text))
					{
						returnValue = false;
					}
				}
			}

			// True only if no check above set it false.
			return returnValue;
		}
		
		/// <summary>
		/// Releases the designer container along with the form's own resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			
			base.Dispose(disposing);
		}
		
		// Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;
		
		internal System.Windows.Forms.Button ScanButton;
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
		private System.Windows.Forms.MenuItem MenuItemUpdate;
		internal System.Windows.Forms.TextBox AlternateAssetCode;
		internal System.Windows.Forms.Button EditButton;
		internal System.Windows.Forms.Label AlternateAssetNumberLabel;
		private System.Windows.Forms.MenuItem MenuItemBack;
		internal System.Windows.Forms.CheckBox RemoveAsset;
		internal System.Windows.Forms.TextBox AddtionalNotes;
		internal System.Windows.Forms.Label LabelAddtionalNotes;
		private System.Windows.Forms.MainMenu MainMenuForm;
		/// <summary>
		/// The probe button for PasteurisationTemperature. TemperatureProbe_Click looks up its text
		/// box through Utility.
		/// </summary>
		internal System.Windows.Forms.Button PasteurisationTemperatureT;
		internal System.Windows.Forms.Label EndTimeLabel;
		internal System.Windows.Forms.DateTimePicker EndTime;
		internal System.Windows.Forms.Label PasteurisationDurationLabel;
		internal System.Windows.Forms.DateTimePicker PasteurisationDuration;
		internal System.Windows.Forms.TextBox PasteurisationTemperature;
		internal System.Windows.Forms.Label PasteurisationTemperatureLabel;
		internal System.Windows.Forms.Label StartTimeLabel;
		internal System.Windows.Forms.DateTimePicker StartTime;
		internal System.Windows.Forms.ComboBox TypeOfHeating;
		internal System.Windows.Forms.Label TypeOfHeatingLabel;
		internal System.Windows.Forms.ComboBox Leaks;
		internal System.Windows.Forms.Label LeaksLabel;
		internal System.Windows.Forms.ComboBox ShuntPumpStatus;
		internal System.Windows.Forms.Label ShuntPumpStatusLabel;
		internal System.Windows.Forms.ComboBox CirculationPumpStatus;
		internal System.Windows.Forms.Label CirculationPumpStatusLabel;
		internal System.Windows.Forms.ComboBox OutletValveStatus;
		internal System.Windows.Forms.Label OutletValveStatusLabel;
		internal System.Windows.Forms.ComboBox InletValveStatus;
		internal System.Windows.Forms.Label InletValveStatusLabel;
		/// <summary>
		/// A one-pixel button at the origin. It is passed to the keypad and to temperature
		/// processing but carries no handler of its own.
		/// </summary>
		private System.Windows.Forms.Button FloatingButton;
		
		/// <summary>
		/// Besides building the layout, this attaches every event handler, including the Load
		/// handler added last. The reason box starts disabled with "Not applicable", which matches
		/// the accessible state, while the other inputs start enabled and empty.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough()]private void InitializeComponent()
		{
			this.ScanButton = new System.Windows.Forms.Button();
			this.AccessibleSpecify = new System.Windows.Forms.TextBox();
			this.Accessible = new System.Windows.Forms.ComboBox();
			this.Accessible.SelectedIndexChanged += new System.EventHandler(Accessible_SelectedIndexChanged);
			this.TankAccessibleLabel = new System.Windows.Forms.Label();
			this.AssetNumber = new System.Windows.Forms.TextBox();
			this.AssetNumberLabel = new System.Windows.Forms.Label();
			this.TaskReference = new System.Windows.Forms.TextBox();
			this.TaskReferenceLabel = new System.Windows.Forms.Label();
			this.AssetLocation = new System.Windows.Forms.Label();
			this.LabelTaskType = new System.Windows.Forms.Label();
			this.LabelTaskAssetType = new System.Windows.Forms.Label();
			this.MenuItemUpdate = new System.Windows.Forms.MenuItem();
			this.MenuItemUpdate.Click += new System.EventHandler(MenuItemUpdate_Click);
			this.AlternateAssetCode = new System.Windows.Forms.TextBox();
			this.EditButton = new System.Windows.Forms.Button();
			this.EditButton.Click += new System.EventHandler(EditButton_Click);
			this.AlternateAssetNumberLabel = new System.Windows.Forms.Label();
			this.MenuItemBack = new System.Windows.Forms.MenuItem();
			this.MenuItemBack.Click += new System.EventHandler(MenuItemBack_Click);
			this.RemoveAsset = new System.Windows.Forms.CheckBox();
			this.AddtionalNotes = new System.Windows.Forms.TextBox();
			this.LabelAddtionalNotes = new System.Windows.Forms.Label();
			this.MainMenuForm = new System.Windows.Forms.MainMenu();
			this.PasteurisationTemperatureT = new System.Windows.Forms.Button();
			this.PasteurisationTemperatureT.Click += new System.EventHandler(TemperatureProbe_Click);
			this.EndTimeLabel = new System.Windows.Forms.Label();
			this.EndTime = new System.Windows.Forms.DateTimePicker();
			this.PasteurisationDurationLabel = new System.Windows.Forms.Label();
			this.PasteurisationDuration = new System.Windows.Forms.DateTimePicker();
			this.PasteurisationTemperature = new System.Windows.Forms.TextBox();
			this.PasteurisationTemperature.GotFocus += new System.EventHandler(NumberBox_GotFocus);
			this.PasteurisationTemperatureLabel = new System.Windows.Forms.Label();
			this.StartTimeLabel = new System.Windows.Forms.Label();
			this.StartTime = new System.Windows.Forms.DateTimePicker();
			this.TypeOfHeating = new System.Windows.Forms.ComboBox();
			this.TypeOfHeatingLabel = new System.Windows.Forms.Label();
			this.Leaks = new System.Windows.Forms.ComboBox();
			this.LeaksLabel = new System.Windows.Forms.Label();
			this.ShuntPumpStatus = new System.Windows.Forms.ComboBox();
			this.ShuntPumpStatusLabel = new System.Windows.Forms.Label();
			this.CirculationPumpStatus = new System.Windows.Forms.ComboBox();
			this.CirculationPumpStatusLabel = new System.Windows.Forms.Label();
			this.OutletValveStatus = new System.Windows.Forms.ComboBox();
			this.OutletValveStatusLabel = new System.Windows.Forms.Label();
			this.InletValveStatus = new System.Windows.Forms.ComboBox();
			this.InletValveStatusLabel = new System.Windows.Forms.Label();
			this.FloatingButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			//
			//ScanButton
			//
			this.ScanButton.Location = new System.Drawing.Point(140, 683);
			this.ScanButton.Name = "ScanButton";
			this.ScanButton.Size = new System.Drawing.Size(82, 21);
			this.ScanButton.TabIndex = 39;
			this.ScanButton.Text = "Scan";
			this.ScanButton.Visible = false;
			//
			//AccessibleSpecify
			//
			this.AccessibleSpecify.Enabled = false;
			this.AccessibleSpecify.Location = new System.Drawing.Point(65, 159);
			this.AccessibleSpecify.Multiline = true;
			this.AccessibleSpecify.Name = "AccessibleSpecify";
			this.AccessibleSpecify.Size = new System.Drawing.Size(159, 22);
			this.AccessibleSpecify.TabIndex = 31;
			this.AccessibleSpecify.Text = "Not applicable";
			//
			//Accessible
			//
			this.Accessible.Items.Add("Yes");
			this.Accessible.Items.Add("No");
			this.Accessible.Location = new System.Drawing.Point(0, 159);
			this.Accessible.Name = "Accessible";
			this.Accessible.Size = new System.Drawing.Size(59, 22);
			this.Accessible.TabIndex = 30;
			//
			//TankAccessibleLabel
			//
			this.TankAccessibleLabel.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Bold);
			this.TankAccessibleLabel.Location = new System.Drawing.Point(0, 146);
			this.TankAccessibleLabel.Name = "TankAccessibleLabel";
			this.TankAccessibleLabel.Size = new System.Drawing.Size(217, 19);
			this.TankAccessibleLabel.Text = "Is Unit Accessible?  If No specify ";
			//
			//AssetNumber
			//
			this.AssetNumber.Location = new System.Drawing.Point(100, 121);
			this.AssetNumber.Multiline = true;
			this.AssetNumber.Name = "AssetNumber";
			this.AssetNumber.ReadOnly = true;
			this.AssetNumber.Size = new System.Drawing.Size(124, 22);
			this.AssetNumber.TabIndex = 29;
			this.AssetNumber.Text = "(000123) WHB1234";
			//
			//AssetNumberLabel
			//
			this.AssetNumberLabel.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Bold);
			this.AssetNumberLabel.Location = new System.Drawing.Point(0, 121);
			this.AssetNumberLabel.Name = "AssetNumberLabel";
			this.AssetNumberLabel.Size = new System.Drawing.Size(113, 20);
			this.AssetNumberLabel.Text = "Asset Number:";
			//
			//TaskReference
			//
			this.TaskReference.Location = new System.Drawing.Point(100, 93);
			this.TaskReference.Multiline = true;
			this.TaskReference.Name = "TaskReference";
			this.TaskReference.ReadOnly = true;
			this.TaskReference.Size = new System.Drawing.Size(124, 22);
			this.TaskReference.TabIndex = 28;
			this.TaskReference.Text = "LEG12345";
			//
			//TaskReferenceLabel
			//
			this.TaskReferenceLabel.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Bold);
			this.TaskReferenceLabel.Location = new System.Drawing.Point(0, 93);
			this.TaskReferenceLabel.Name = "TaskReferenceLabel";
			this.TaskReferenceLabel.Size = new System.Drawing.Size(105, 20);
			this.TaskReferenceLabel.Text = "Task Reference:";
			//
			//AssetLocation
			//
			this.AssetLocation.BackColor = System.Drawing.SystemColors.ScrollBar;
			this.AssetLocation.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Bold);
			this.AssetLocation.ForeColor = System.Drawing.SystemColors.ActiveBorder;
			this.AssetLocation.Location = new System.Drawing.Point(0, 44);
			this.AssetLocation.Name = "AssetLocation";
			this.AssetLocation.Size = new System.Drawing.Size(227, 46);
			this.AssetLocation.Text = "Riverside Suite, Ward 1, Ground Floor, Consulting Room 1, G4/053, Ensuite";
			this.AssetLocation.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			//
			//LabelTaskType
			//
			this.LabelTaskType.BackColor = System.Drawing.SystemColors.InactiveCaption;
			this.LabelTaskType.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Bold);
			this.LabelTaskType.Location = new System.Drawing.Point(0, 22);
			this.LabelTaskType.Name = "LabelTaskType";
			this.LabelTaskType.Size = new System.Drawing.Size(227, 22);
			this.LabelTaskType.Text = "Clean and Disinfection";
			this.LabelTaskType.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			//
			//LabelTaskAssetType
			//
			this.LabelTaskAssetType.BackColor = System.Drawing.SystemColors.ActiveBorder;
			this.LabelTaskAssetType.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Bold);
			this.LabelTaskAssetType.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.LabelTaskAssetType.Location = new System.Drawing.Point(0, 0);
			this.LabelTaskAssetType.Name = "LabelTaskAssetType";
			this.LabelTaskAssetType.Size = new System.Drawing.Size(227, 22);
			this.LabelTaskAssetType.Text = "Hot Water Generation Plant";
			this.LabelTaskAssetType.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			//
			//MenuItemUpdate
			//
			this.MenuItemUpdate.Text = "Update";
			//
			//AlternateAssetCode
			//
			this.AlternateAssetCode.Location = new System.Drawing.Point(0, 683);
			this.AlternateAssetCode.Name = "AlternateAssetCode";
			this.AlternateAssetCode.ReadOnly = true;
			this.AlternateAssetCode.Size = new System.Drawing.Size(224, 21);
			this.AlternateAssetCode.TabIndex = 40;
			//
			//EditButton
			//
			this.EditButton.Location = new System.Drawing.Point(140, 667);
			this.EditButton.Name = "EditButton";
			this.EditButton.Size = new System.Drawing.Size(82, 15);
			this.EditButton.TabIndex = 38;
			this.EditButton.Text = "Edit";
			//
			//AlternateAssetNumberLabel
			//
			this.AlternateAssetNumberLabel.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Bold);
			this.AlternateAssetNumberLabel.Location = new System.Drawing.Point(0, 669);
			this.AlternateAssetNumberLabel.Name = "AlternateAssetNumberLabel";
			this.AlternateAssetNumberLabel.Size = new System.Drawing.Size(148, 20);
			this.AlternateAssetNumberLabel.Text = "Alternative Asset No";
			//
			//MenuItemBack
			//
			this.MenuItemBack.Text = "Back";
			//
			//RemoveAsset
			//
			this.RemoveAsset.BackColor = System.Drawing.Color.Red;
			this.RemoveAsset.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Bold);
			this.RemoveAsset.Location = new System.Drawing.Point(0, 642);
			this.RemoveAsset.Name = "RemoveAsset";
			this.RemoveAsset.Size = new System.Drawing.Size(224, 20);
			this.RemoveAsset.TabIndex = 37;
			this.RemoveAsset.Text = "Remove Asset";
			//
			//AddtionalNotes
			//
			this.AddtionalNotes.Location = new System.Drawing.Point(0, 575);
			this.AddtionalNotes.MaxLength = 255;
			this.AddtionalNotes.Multiline = true;
			this.AddtionalNotes.Name = "AddtionalNotes";
			this.AddtionalNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.AddtionalNotes.Size = new System.Drawing.Size(225, 62);
			this.AddtionalNotes.TabIndex = 36;
			//
			//LabelAddtionalNotes
			//
			this.LabelAddtionalNotes.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Bold);
			this.LabelAddtionalNotes.Location = new System.Drawing.Point(0, 560);
			this.LabelAddtionalNotes.Name = "LabelAddtionalNotes";
			this.LabelAddtionalNotes.Size = new System.Drawing.Size(225, 19);
			this.LabelAddtionalNotes.Text = "Additional Notes";
			//
			//MainMenuForm
			//
			this.MainMenuForm.MenuItems.Add(this.MenuItemBack);
			this.MainMenuForm.MenuItems.Add(this.MenuItemUpdate);
			//
			//PasteurisationTemperatureT
			//
			this.PasteurisationTemperatureT.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
			this.PasteurisationTemperatureT.Location = new System.Drawing.Point(97, 463);
			this.PasteurisationTemperatureT.Name = "PasteurisationTemperatureT";
			this.PasteurisationTemperatureT.Size = new System.Drawing.Size(15, 21);
			this.PasteurisationTemperatureT.TabIndex = 68;
			this.PasteurisationTemperatureT.Text = "T";
			//
			//EndTimeLabel
			//
			this.EndTimeLabel.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Bold);
			this.EndTimeLabel.Location = new System.Drawing.Point(0, 522);
			this.EndTimeLabel.Name = "EndTimeLabel";
			this.EndTimeLabel.Size = new System.Drawing.Size(225, 14);
			this.EndTimeLabel.Text = "Time of end of process 24 Hr";
			//
			//EndTime
			//
			this.EndTime.CustomFormat = "HH:mm";
			this.EndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.EndTime.Location = new System.Drawing.Point(0, 536);
			this.EndTime.Name = "EndTime";
			this.EndTime.ShowUpDown = true;
			this.EndTime.Size = new System.Drawing.Size(225, 22);
			this.EndTime.TabIndex = 70;
			//
			//PasteurisationDurationLabel
			//
			this.PasteurisationDurationLabel.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Bold);
			this.PasteurisationDurationLabel.Location = new System.Drawing.Point(0, 484);
			this.PasteurisationDurationLabel.Name = "PasteurisationDurationLabel";
			this.PasteurisationDurationLabel.Size = new System.Drawing.Size(225, 14);
			this.PasteurisationDurationLabel.Text = "Time Pasteurising temp kept";
			//
			//PasteurisationDuration
			//
			this.PasteurisationDuration.CustomFormat = "HH:mm";
			this.PasteurisationDuration.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.PasteurisationDuration.Location = new System.Drawing.Point(0, 497);
			this.PasteurisationDuration.Name = "PasteurisationDuration";
			this.PasteurisationDuration.ShowUpDown = true;
			this.PasteurisationDuration.Size = new System.Drawing.Size(225, 22);
			this.PasteurisationDuration.TabIndex = 69;
			//
			//PasteurisationTemperature
			//
			this.PasteurisationTemperature.Location = new System.Drawing.Point(0, 463);
			this.PasteurisationTemperature.Name = "PasteurisationTemperature";
			this.PasteurisationTemperature.Size = new System.Drawing.Size(97, 21);
			this.PasteurisationTemperature.TabIndex = 67;
			//
			//PasteurisationTemperatureLabel
			//
			this.PasteurisationTemperatureLabel.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Bold);
			this.PasteurisationTemperatureLabel.Location = new System.Drawing.Point(0, 450);
			this.PasteurisationTemperatureLabel.Name = "PasteurisationTemperatureLabel";
			this.PasteurisationTemperatureLabel.Size = new System.Drawing.Size(225, 14);
			this.PasteurisationTemperatureLabel.Text = "Pasteurising Temperature achieved";
			//
			//StartTimeLabel
			//
			this.StartTimeLabel.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Bold);
			this.StartTimeLabel.Location = new System.Drawing.Point(0, 412);
			this.StartTimeLabel.Name = "StartTimeLabel";
			this.StartTimeLabel.Size = new System.Drawing.Size(225, 14);
			this.StartTimeLabel.Text = "Time of beginning of process 24 Hr";
			//
			//StartTime
			//
			this.StartTime.CustomFormat = "HH:mm";
			this.StartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.StartTime.Location = new System.Drawing.Point(0, 425);
			this.StartTime.Name = "StartTime";
			this.StartTime.ShowUpDown = true;
			this.StartTime.Size = new System.Drawing.Size(225, 22);
			this.StartTime.TabIndex = 66;
			//
			//TypeOfHeating
			//
			this.TypeOfHeating.Items.Add("N/A");
			this.TypeOfHeating.Items.Add("Gas");
			this.TypeOfHeating.Items.Add("Oil");
			this.TypeOfHeating.Items.Add("Primary steam coil");
			this.TypeOfHeating.Items.Add("Primary LTHW");
			this.TypeOfHeating.Items.Add("Immersion");
			this.TypeOfHeating.Items.Add("Plate heat exchanger");
			this.TypeOfHeating.Items.Add("Angellery Type");
			this.TypeOfHeating.Items.Add("Solar panel");
			this.TypeOfHeating.Items.Add("Boiler");
			this.TypeOfHeating.Items.Add("Direct Gas-Fired Calorifier");
			this.TypeOfHeating.Location = new System.Drawing.Point(0, 349);
			this.TypeOfHeating.Name = "TypeOfHeating";
			this.TypeOfHeating.Size = new System.Drawing.Size(225, 22);
			this.TypeOfHeating.TabIndex = 65;
			//
			//TypeOfHeatingLabel
			//
			this.TypeOfHeatingLabel.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Bold);
			this.TypeOfHeatingLabel.Location = new System.Drawing.Point(0, 336);
			this.TypeOfHeatingLabel.Name = "TypeOfHeatingLabel";
			this.TypeOfHeatingLabel.Size = new System.Drawing.Size(225, 14);
			this.TypeOfHeatingLabel.Text = "Type of heating provided?";
			//
			//Leaks
			//
			this.Leaks.Items.Add("Yes");
			this.Leaks.Items.Add("No");
			this.Leaks.Location = new System.Drawing.Point(0, 387);
			this.Leaks.Name = "Leaks";
			this.Leaks.Size = new System.Drawing.Size(225, 22);
			this.Leaks.TabIndex = 64;
			//
			//LeaksLabel
			//
			this.LeaksLabel.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Bold);
			this.LeaksLabel.Location = new System.Drawing.Point(0, 374);
			this.LeaksLabel.Name = "LeaksLabel";
			this.LeaksLabel.Size = new System.Drawing.Size(225, 14);
			this.LeaksLabel.Text = "Are there any leaks?";
			//
			//ShuntPumpStatus
			//
			this.ShuntPumpStatus.Items.Add("On");
			this.ShuntPumpStatus.Items.Add("Off");
			this.ShuntPumpStatus.Items.Add("N/A");
			this.ShuntPumpStatus.Location = new System.Drawing.Point(0, 311);
			this.ShuntPumpStatus.Name = "ShuntPumpStatus";
			this.ShuntPumpStatus.Size = new System.Drawing.Size(225, 22);
			this.ShuntPumpStatus.TabIndex = 63;
			//
			//ShuntPumpStatusLabel
			//
			this.ShuntPumpStatusLabel.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Bold);
			this.ShuntPumpStatusLabel.Location = new System.Drawing.Point(0, 298);
			this.ShuntPumpStatusLabel.Name = "ShuntPumpStatusLabel";
			this.ShuntPumpStatusLabel.Size = new System.Drawing.Size(225, 14);
			this.ShuntPumpStatusLabel.Text = "Shunt pump status:";
			//
			//CirculationPumpStatus
			//
			this.CirculationPumpStatus.Items.Add("On");
			this.CirculationPumpStatus.Items.Add("Off");
			this.CirculationPumpStatus.Items.Add("N/A");
			this.CirculationPumpStatus.Location = new System.Drawing.Point(0, 273);
			this.CirculationPumpStatus.Name = "CirculationPumpStatus";
			this.CirculationPumpStatus.Size = new System.Drawing.Size(225, 22);
			this.CirculationPumpStatus.TabIndex = 62;
			//
			//CirculationPumpStatusLabel
			//
			this.CirculationPumpStatusLabel.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Bold);
			this.CirculationPumpStatusLabel.Location = new System.Drawing.Point(0, 260);
			this.CirculationPumpStatusLabel.Name = "CirculationPumpStatusLabel";
			this.CirculationPumpStatusLabel.Size = new System.Drawing.Size(225, 14);
			this.CirculationPumpStatusLabel.Text = "Circulation pump status:";
			//
			//OutletValveStatus
			//
			this.OutletValveStatus.Items.Add("Open");
			this.OutletValveStatus.Items.Add("Closed");
			this.OutletValveStatus.Items.Add("N/A");
			this.OutletValveStatus.Location = new System.Drawing.Point(0, 235);
			this.OutletValveStatus.Name = "OutletValveStatus";
			this.OutletValveStatus.Size = new System.Drawing.Size(225, 22);
			this.OutletValveStatus.TabIndex = 61;
			//
			//OutletValveStatusLabel
			//
			this.OutletValveStatusLabel.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Bold);
			this.OutletValveStatusLabel.Location = new System.Drawing.Point(0, 222);
			this.OutletValveStatusLabel.Name = "OutletValveStatusLabel";
			this.OutletValveStatusLabel.Size = new System.Drawing.Size(225, 14);
			this.OutletValveStatusLabel.Text = "Outlet valve status:";
			//
			//InletValveStatus
			//
			this.InletValveStatus.Items.Add("Open");
			this.InletValveStatus.Items.Add("Closed");
			this.InletValveStatus.Items.Add("N/A");
			this.InletValveStatus.Location = new System.Drawing.Point(0, 197);
			this.InletValveStatus.Name = "InletValveStatus";
			this.InletValveStatus.Size = new System.Drawing.Size(225, 22);
			this.InletValveStatus.TabIndex = 60;
			//
			//InletValveStatusLabel
			//
			this.InletValveStatusLabel.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Bold);
			this.InletValveStatusLabel.Location = new System.Drawing.Point(0, 184);
			this.InletValveStatusLabel.Name = "InletValveStatusLabel";
			this.InletValveStatusLabel.Size = new System.Drawing.Size(225, 14);
			this.InletValveStatusLabel.Text = "Inlet valve status:";
			//
			//FloatingButton
			//
			this.FloatingButton.Location = new System.Drawing.Point(0, 0);
			this.FloatingButton.Name = "FloatingButton";
			this.FloatingButton.Size = new System.Drawing.Size(1, 1);
			this.FloatingButton.TabIndex = 87;
			//
			//WaterStorageCalorifiersCleanDisinfection
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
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
			this.Controls.Add(this.EndTime);
			this.Controls.Add(this.EndTimeLabel);
			this.Controls.Add(this.PasteurisationDuration);
			this.Controls.Add(this.PasteurisationDurationLabel);
			this.Controls.Add(this.PasteurisationTemperatureT);
			this.Controls.Add(this.PasteurisationTemperature);
			this.Controls.Add(this.PasteurisationTemperatureLabel);
			this.Controls.Add(this.StartTime);
			this.Controls.Add(this.StartTimeLabel);
			this.Controls.Add(this.Leaks);
			this.Controls.Add(this.LeaksLabel);
			this.Controls.Add(this.TypeOfHeating);
			this.Controls.Add(this.TypeOfHeatingLabel);
			this.Controls.Add(this.ShuntPumpStatus);
			this.Controls.Add(this.ShuntPumpStatusLabel);
			this.Controls.Add(this.CirculationPumpStatus);
			this.Controls.Add(this.CirculationPumpStatusLabel);
			this.Controls.Add(this.OutletValveStatus);
			this.Controls.Add(this.InletValveStatus);
			this.Controls.Add(this.InletValveStatusLabel);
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
			this.Controls.Add(this.OutletValveStatusLabel);
			this.Menu = this.MainMenuForm;
			this.Name = "WaterStorageCalorifiersCleanDisinfection";
			this.Text = "Calrivio";
			this.Load += new System.EventHandler(WaterStorageCalorifiersCleanDisinfection_Load);
			this.ResumeLayout(false);
		}
	}
}
