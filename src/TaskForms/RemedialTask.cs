/*
 * Shows one remedial task from the local database and records its outcome. On Load, the task row
 * joined to its asset fills the read-only header fields and the task's Instruction parameter fills
 * the instruction box. Update validates the entry and calls Utility.CreateTaskParameters, stopping
 * if it returns false. It then writes the work notes, the two check boxes and, when entered, the
 * alternate asset code as TaskParameter values, marks the Task row Complete and closes with OK.
 * Every query is keyed on _TaskId, which only the Guid constructor sets; with the parameterless
 * constructor it stays Guid.Empty.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace WeltaTra.TaskForms
{
	public class RemedialTask : System.Windows.Forms.Form
	{
		private bool _ProbeStatus;
		private Guid _TaskId;
		/// <summary>
		/// Read from the task row on load and passed to Utility.SetAlternateAssetCode when saving;
		/// left unchanged if no task row is found.
		/// </summary>
		private Guid _AssetId;
		private IContainer components;
		private MainMenu MainMenuForm;
		private MenuItem MenuItemBack;
		private MenuItem MenuItemUpdate;
		internal Button ScanButton;
		internal TextBox AssetNumber;
		internal Label AssetNumberLabel;
		internal TextBox TaskReference;
		internal Label TaskReferenceLabel;
		internal Label AssetLocation;
		internal Label LabelTaskType;
		internal Label LabelTaskAssetType;
		internal TextBox AlternateAssetCode;
		internal Button EditButton;
		internal Label AlternateAssetNumberLabel;
		internal CheckBox RemoveAsset;
		internal TextBox WorkCarriedOut;
		internal Label LabelAddtionalNotes;
		private Button FloatingButton;
		internal TextBox WorkInstruction;
		internal Label label1;
		private CheckBox WorkCompleted;

		public RemedialTask()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Chains to this() so the controls exist before the id is stored; the id is only read
		/// later, in Load and Update.
		/// </summary>
		public RemedialTask(Guid TaskId)
			: this()
		{
			this._TaskId = TaskId;
		}

		private void RemedialTask_Load(object sender, EventArgs e)
		{
			// True only when a probe address above zero is set and the session reports the probe
			// as connected.
			this._ProbeStatus = Session.ProbeAddress > (long)0 && Session.ProbeConnected;

			LocalDatabase sqlLocalDatabase = new LocalDatabase();
			if (sqlLocalDatabase.ConnectToDatabase())
			{
				System.Text.StringBuilder query = new System.Text.StringBuilder();
				query.Append("SELECT [Task].[LocationName], [Task].[AssetType], [Task].[TaskRef], [Task].[AssetId], [Asset].[HotType], [Asset].[ColdType], [Task].[AssetNumber], [Task].[RowId] FROM [Task] INNER JOIN [Asset] ON [Task].[AssetId] = [Asset].[RowId] ");
				// The Guid is embedded as a quoted string literal in its default hyphenated form.
				query.Append("WHERE [Task].[RowId] = '" + this._TaskId.ToString() + "' ");
				DataTable dataTable = sqlLocalDatabase.GetTableData("TaskData", query.ToString());
				// Only the first matching row is used; extra rows are ignored.
				if (dataTable.Rows.Count > 0)
				{
					this.LabelTaskAssetType.Text = dataTable.Rows[0]["AssetType"].ToString();
					this.AssetLocation.Text = dataTable.Rows[0]["LocationName"].ToString();
					this.TaskReference.Text = dataTable.Rows[0]["TaskRef"].ToString();
					this.AssetNumber.Text = dataTable.Rows[0]["AssetNumber"].ToString();
					// The cast requires the AssetId column to hold a Guid; any other type throws
					// here.
					this._AssetId = (Guid)dataTable.Rows[0]["AssetId"];
				}
				else
				{
					this.AssetLocation.Text = "Asset not Found";
					this.TaskReference.Text = string.Empty;
					this.AssetNumber.Text = string.Empty;
				}

				//Instruction
				query = new System.Text.StringBuilder();
				// Only the first Instruction parameter for this task is shown; no match shows a
				// fixed message instead.
				query.Append("SELECT [TaskParameter].[ParameterValue] FROM [TaskParameter] WHERE [TaskId] = '" + this._TaskId.ToString() + "' AND [ParameterName] = 'Instruction'");
				DataTable instruction = sqlLocalDatabase.GetTableData("TaskParameter", query.ToString());
				if (instruction.Rows.Count > 0)
				{
					this.WorkInstruction.Text = instruction.Rows[0]["ParameterValue"].ToString();
				}
				else
				{
					this.WorkInstruction.Text = "Instruction missing";
				}
			}
		}

		private void MenuItemBack_Click(object sender, EventArgs e)
		{
			if (Utility.ConfirmClosing())
			{
				// Setting DialogResult on a form shown modally closes it, so Back only closes
				// after the confirmation returns true.
				base.DialogResult = DialogResult.Cancel;
			}
		}

		private void MenuItemUpdate_Click(object sender, EventArgs e)
		{
			if (!this.ValidateEntry())
			{
				System.Windows.Forms.MessageBox.Show("Please complete all fields highlighted in blue", "Incomplete record", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			}
			else
			{
				Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
				// Captured once so every update below carries the same LastUpdatedOn, formatted as
				// two-digit day, culture month abbreviation, four-digit year and 24-hour time.
				DateTime now = DateTime.Now;
				LocalDatabase sqlLocalDatabase = new LocalDatabase();
				if (sqlLocalDatabase.ConnectToDatabase())
				{
					if (Utility.CreateTaskParameters(this._TaskId))
					{
						// The alternate code is saved only when the box is enabled and holds text,
						// and is written both to the task parameter and, through
						// Utility.SetAlternateAssetCode, against the loaded asset.
						if (this.AlternateAssetCode.Enabled && this.AlternateAssetCode.Text != string.Empty)
						{
							sqlLocalDatabase.ExecuteSQLQuery(string.Concat(new object[] { "UPDATE [TaskParameter] SET LastUpdatedBy ='", Session.OperativeId, "',LastUpdatedOn = '", now.ToString("dd-MMM-yyyy HH:mm:ss"), "',ParameterValue='", Utility.CleanseInput(this.AlternateAssetCode.Text), "' WHERE TaskId ='", this._TaskId, "' AND ParameterName = 'AlternateAssetCode'" }));
							Utility.SetAlternateAssetCode(this._AssetId, this.AlternateAssetCode.Text);
						}
						//Work Carried Out
						sqlLocalDatabase.ExecuteSQLQuery(string.Concat(new object[] { "UPDATE [TaskParameter] SET LastUpdatedBy ='", Session.OperativeId, "',LastUpdatedOn = '", now.ToString("dd-MMM-yyyy HH:mm:ss"), "',ParameterValue='", Utility.CleanseInput(this.WorkCarriedOut.Text), "' WHERE TaskId ='", this._TaskId, "' AND ParameterName = 'WorkCarriedOut'" }));
						// Check boxes are stored as the strings "Yes" or "No".
						sqlLocalDatabase.ExecuteSQLQuery(string.Concat(new object[] { "UPDATE [TaskParameter] SET LastUpdatedBy ='", Session.OperativeId, "',LastUpdatedOn = '", now.ToString("dd-MMM-yyyy HH:mm:ss"), "',ParameterValue='", this.WorkCompleted.Checked ? "Yes" : "No", "' WHERE TaskId ='", this._TaskId, "' AND ParameterName = 'WorkCompleted'" }));
						sqlLocalDatabase.ExecuteSQLQuery(string.Concat(new object[] { "UPDATE [TaskParameter] SET LastUpdatedBy ='", Session.OperativeId, "',LastUpdatedOn = '", now.ToString("dd-MMM-yyyy HH:mm:ss"), "',ParameterValue='", this.RemoveAsset.Checked ? "Yes" : "No", "' WHERE TaskId ='", this._TaskId, "' AND ParameterName ='RemoveAsset'" }));

						//Task status
						string str1 = "Complete";
						// Marks the task finished: CompletedDate and LastUpdatedOn use the same
						// timestamp and OperativeId is set to the current session operative.
						sqlLocalDatabase.ExecuteSQLQuery(string.Concat(new object[] { "UPDATE [Task] SET LastUpdatedBy ='", Session.OperativeId, "',LastUpdatedOn = '", now.ToString("dd-MMM-yyyy HH:mm:ss"), "',CompletedDate = '", now.ToString("dd-MMM-yyyy HH:mm:ss"), "',[Status]='", str1, "', OperativeId = '", Session.OperativeId.ToString(), "' WHERE RowId ='", this._TaskId, "'" }));
						MessageBox.Show("Task saved to the local database", "Task Saved", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
						{
							base.DialogResult = DialogResult.OK;
						}
					}
					else
					{
						// Reached when Utility.CreateTaskParameters returns false; no update is
						// run and the form stays open.
						MessageBox.Show("Task not saved to the local database - unable to create parameters", "Task Not Saved", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
					}
				}
				else
				{
					MessageBox.Show("Task not saved to the local database - unable to connect to database", "Task Not Saved", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				}
			}
		}

		private void EditButton_Click(object sender, EventArgs e)
		{
			// The alternate code box starts read-only; Edit unlocks it and moves focus there so
			// the user can type straight away.
			this.AlternateAssetCode.ReadOnly = false;
			this.AlternateAssetCode.Focus();
		}

		private bool ValidateEntry()
		{
			bool result = true;
			// Work Carried Out is required unless Remove Asset is ticked; an empty box is turned
			// blue to match the validation message shown by the caller.
			if (!this.RemoveAsset.Checked && string.IsNullOrEmpty(this.WorkCarriedOut.Text))
			{
				this.WorkCarriedOut.BackColor = Color.Blue;
				result = false;
			};
			return result;
		}

		protected override void Dispose(bool disposing)
		{
			// components is only disposed when called from Dispose(), not from a finaliser, and
			// only if it was created.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds and lays out the controls, and wires the Back, Update and Edit click handlers and
		/// the Load handler that fills the form.
		/// </summary>
		private void InitializeComponent()
		{
			this.MainMenuForm = new System.Windows.Forms.MainMenu();
			this.MenuItemBack = new System.Windows.Forms.MenuItem();
			this.MenuItemUpdate = new System.Windows.Forms.MenuItem();
			this.ScanButton = new System.Windows.Forms.Button();
			this.AssetNumber = new System.Windows.Forms.TextBox();
			this.AssetNumberLabel = new System.Windows.Forms.Label();
			this.TaskReference = new System.Windows.Forms.TextBox();
			this.TaskReferenceLabel = new System.Windows.Forms.Label();
			this.AssetLocation = new System.Windows.Forms.Label();
			this.LabelTaskType = new System.Windows.Forms.Label();
			this.LabelTaskAssetType = new System.Windows.Forms.Label();
			this.AlternateAssetCode = new System.Windows.Forms.TextBox();
			this.EditButton = new System.Windows.Forms.Button();
			this.AlternateAssetNumberLabel = new System.Windows.Forms.Label();
			this.RemoveAsset = new System.Windows.Forms.CheckBox();
			this.WorkCarriedOut = new System.Windows.Forms.TextBox();
			this.LabelAddtionalNotes = new System.Windows.Forms.Label();
			this.FloatingButton = new System.Windows.Forms.Button();
			this.WorkInstruction = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.WorkCompleted = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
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
			// ScanButton
			// 
			this.ScanButton.Location = new System.Drawing.Point(143, 368);
			this.ScanButton.Name = "ScanButton";
			this.ScanButton.Size = new System.Drawing.Size(82, 21);
			this.ScanButton.TabIndex = 8;
			this.ScanButton.Text = "Scan";
			this.ScanButton.Visible = false;
			// 
			// AssetNumber
			// 
			this.AssetNumber.Location = new System.Drawing.Point(100, 121);
			this.AssetNumber.Multiline = true;
			this.AssetNumber.Name = "AssetNumber";
			this.AssetNumber.ReadOnly = true;
			this.AssetNumber.Size = new System.Drawing.Size(124, 22);
			this.AssetNumber.TabIndex = 58;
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
			this.TaskReference.TabIndex = 57;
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
			this.LabelTaskType.Text = "Remedial Task";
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
			this.LabelTaskAssetType.Text = "Thermostatic Mixer";
			this.LabelTaskAssetType.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// AlternateAssetCode
			// 
			this.AlternateAssetCode.Location = new System.Drawing.Point(1, 368);
			this.AlternateAssetCode.Name = "AlternateAssetCode";
			this.AlternateAssetCode.ReadOnly = true;
			this.AlternateAssetCode.Size = new System.Drawing.Size(224, 21);
			this.AlternateAssetCode.TabIndex = 7;
			// 
			// EditButton
			// 
			this.EditButton.Location = new System.Drawing.Point(143, 352);
			this.EditButton.Name = "EditButton";
			this.EditButton.Size = new System.Drawing.Size(82, 15);
			this.EditButton.TabIndex = 6;
			this.EditButton.Text = "Edit";
			this.EditButton.Click += new System.EventHandler(this.EditButton_Click);
			// 
			// AlternateAssetNumberLabel
			// 
			this.AlternateAssetNumberLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.AlternateAssetNumberLabel.Location = new System.Drawing.Point(1, 353);
			this.AlternateAssetNumberLabel.Name = "AlternateAssetNumberLabel";
			this.AlternateAssetNumberLabel.Size = new System.Drawing.Size(148, 12);
			this.AlternateAssetNumberLabel.Text = "Alternative Asset No";
			// 
			// RemoveAsset
			// 
			this.RemoveAsset.BackColor = System.Drawing.Color.Red;
			this.RemoveAsset.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.RemoveAsset.Location = new System.Drawing.Point(1, 325);
			this.RemoveAsset.Name = "RemoveAsset";
			this.RemoveAsset.Size = new System.Drawing.Size(224, 20);
			this.RemoveAsset.TabIndex = 5;
			this.RemoveAsset.Text = "Remove Asset";
			// 
			// WorkCarriedOut
			// 
			this.WorkCarriedOut.Location = new System.Drawing.Point(1, 237);
			this.WorkCarriedOut.MaxLength = 255;
			this.WorkCarriedOut.Multiline = true;
			this.WorkCarriedOut.Name = "WorkCarriedOut";
			this.WorkCarriedOut.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.WorkCarriedOut.Size = new System.Drawing.Size(225, 62);
			this.WorkCarriedOut.TabIndex = 3;
			// 
			// LabelAddtionalNotes
			// 
			this.LabelAddtionalNotes.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.LabelAddtionalNotes.Location = new System.Drawing.Point(1, 223);
			this.LabelAddtionalNotes.Name = "LabelAddtionalNotes";
			this.LabelAddtionalNotes.Size = new System.Drawing.Size(225, 19);
			this.LabelAddtionalNotes.Text = "Work Carried Out";
			// 
			// FloatingButton
			// 
			this.FloatingButton.Location = new System.Drawing.Point(0, 0);
			this.FloatingButton.Name = "FloatingButton";
			this.FloatingButton.Size = new System.Drawing.Size(1, 1);
			this.FloatingButton.TabIndex = 79;
			// 
			// WorkInstruction
			// 
			this.WorkInstruction.Location = new System.Drawing.Point(0, 159);
			this.WorkInstruction.MaxLength = 255;
			this.WorkInstruction.Multiline = true;
			this.WorkInstruction.Name = "WorkInstruction";
			this.WorkInstruction.ReadOnly = true;
			this.WorkInstruction.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.WorkInstruction.Size = new System.Drawing.Size(225, 62);
			this.WorkInstruction.TabIndex = 2;
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.label1.Location = new System.Drawing.Point(0, 146);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(225, 19);
			this.label1.Text = "Work Instruction";
			// 
			// WorkCompleted
			// 
			this.WorkCompleted.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.WorkCompleted.Checked = true;
			this.WorkCompleted.CheckState = System.Windows.Forms.CheckState.Checked;
			this.WorkCompleted.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.WorkCompleted.Location = new System.Drawing.Point(89, 299);
			this.WorkCompleted.Name = "WorkCompleted";
			this.WorkCompleted.Size = new System.Drawing.Size(111, 20);
			this.WorkCompleted.TabIndex = 4;
			this.WorkCompleted.Text = "Work completed?";
			// 
			// RemedialTask
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.SystemColors.InactiveBorder;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.ControlBox = false;
			this.Controls.Add(this.WorkCompleted);
			this.Controls.Add(this.WorkInstruction);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.FloatingButton);
			this.Controls.Add(this.ScanButton);
			this.Controls.Add(this.AlternateAssetCode);
			this.Controls.Add(this.EditButton);
			this.Controls.Add(this.AlternateAssetNumberLabel);
			this.Controls.Add(this.RemoveAsset);
			this.Controls.Add(this.WorkCarriedOut);
			this.Controls.Add(this.LabelAddtionalNotes);
			this.Controls.Add(this.AssetNumber);
			this.Controls.Add(this.AssetNumberLabel);
			this.Controls.Add(this.TaskReference);
			this.Controls.Add(this.TaskReferenceLabel);
			this.Controls.Add(this.AssetLocation);
			this.Controls.Add(this.LabelTaskType);
			this.Controls.Add(this.LabelTaskAssetType);
			this.Menu = this.MainMenuForm;
			this.Name = "RemedialTask";
			this.Text = "Calrivio";
			this.Load += new System.EventHandler(this.RemedialTask_Load);
			this.ResumeLayout(false);
		}
	}
}
