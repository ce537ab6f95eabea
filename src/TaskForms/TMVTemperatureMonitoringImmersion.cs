/*
 * Records a temperature-monitoring visit for one task in the local database. On load it reads the
 * task joined to its asset by _TaskId, fills the header fields, and enables each temperature box
 * and its probe "T" button based on the asset's hot and cold supply types and whether a probe is
 * connected. Readings come either from the on-screen keypad or from the probe; both handlers
 * classify the target box by its control name and hand it to Utility.ProcessTemperatureResult,
 * with a TemperatureProfile kept in the box's Tag. Update validates the entries, writes each
 * answer to a TaskParameter row, then sets the Task's status and completion time.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using WeltaTra;

namespace WeltaTra.TaskForms
{
	public partial class TMVTemperatureMonitoringImmersion : Form
	{
		/// <summary>
		/// Only builds the controls, so _TaskId keeps its default value and the Load query searches
		/// for that id.
		/// </summary>
		public TMVTemperatureMonitoringImmersion()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Chains to this() so the controls exist before the id is stored for Load to query.
		/// </summary>
		public TMVTemperatureMonitoringImmersion(Guid TaskId) : this()
		{
			this._TaskId = TaskId;
		}
		private void TMVTemperatureMonitoringImmersion_Load(object sender, EventArgs e)
		{
			// Each probe button is enabled only when this is true, which needs both a nonzero
			// probe address and a live connection.
			this._ProbeStatus = (Session.ProbeAddress > 0L) && Session.ProbeConnected;
			LocalDatabase localDatabase = new LocalDatabase();
			StringBuilder stringBuilder;
			// If the connection fails, nothing is filled in and every control keeps its designer
			// enable state.
			if (localDatabase.ConnectToDatabase())
			{
				stringBuilder = new StringBuilder();
				// The join brings in the asset's HotType and ColdType, which decide whether the
				// feed inputs are used.
				stringBuilder.Append("SELECT [Task].[LocationName], [Task].[AssetType], [Task].[TaskRef], [Task].[AssetId], [Asset].[HotType], [Asset].[ColdType], [Task].[AssetNumber], [Task].[RowId] FROM [Task] INNER JOIN [Asset] ON [Task].[AssetId] = [Asset].[RowId] ");
				stringBuilder.Append("WHERE [Task].[RowId] = '" + this._TaskId + "' ");
				DataTable tableData = localDatabase.GetTableData("TaskData", stringBuilder.ToString());
				if (tableData.Rows.Count > 0)
				{
					AssetLocation.Text = tableData.Rows[0]["LocationName"].ToString();
					TaskReference.Text = tableData.Rows[0]["TaskRef"].ToString();
					AssetNumber.Text = tableData.Rows[0]["AssetNumber"].ToString();
					// Kept for Utility.SetAlternateAssetCode when the form is saved.
					_AssetId = (Guid)tableData.Rows[0]["AssetId"];
					// A supply counts as present unless its type text is exactly "None"; a DBNull
					// value becomes an empty string, so it counts as present.
					_Hot = (tableData.Rows[0]["HotType"].ToString() != "None");
					this._Cold = (tableData.Rows[0]["ColdType"].ToString() != "None");
				}
				else
				{
					// _Hot and _Cold stay false here, so both feed inputs are disabled below.
					AssetLocation.Text = "Asset not Found";
					TaskReference.Text = string.Empty;
					AssetNumber.Text = string.Empty;
				}
				Utility.GetReferenceList(this.Accessible, "YN", string.Empty);
				// These enable rules match the "Yes" branch of Accessible_SelectedIndexChanged, so
				// the two must be changed together.
				TemperatureInitial.Enabled = true;
				TemperatureInitialT.Enabled = _ProbeStatus;
				TemperatureStable.Enabled = true;
				TemperatureStableT.Enabled = _ProbeStatus;
				this.TemperatureFeedHot.Enabled = this._Hot;
				TemperatureFeedHotT.Enabled = (this._Hot && _ProbeStatus);
				this.TemperatureFeedCold.Enabled = this._Cold;
				TemperatureFeedColdT.Enabled = (this._Cold && _ProbeStatus);
			}
		}

		private void MenuItemBack_Click(object sender, EventArgs e)
		{
			// Setting DialogResult closes the modal form, and that only happens after the user
			// confirms.
			if (Utility.ConfirmClosing())
			{
				base.DialogResult = DialogResult.Cancel;
			}
		}

		private void MenuItemUpdate_Click(object sender, EventArgs e)
		{
			// ValidateEntry has already painted the missing fields blue, and nothing is written.
			if (!this.ValidateEntry())
			{
				MessageBox.Show("Please complete all fields highlighted in blue", "Incomplete record", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			}
			else
			{
				Cursor.Current = Cursors.WaitCursor;
				string status = string.Empty;
				DateTime now = DateTime.Now;
				LocalDatabase localDatabase = new LocalDatabase();
				if (localDatabase.ConnectToDatabase())
				{
					// UpdateTaskParameter only updates existing rows, so the parameter rows must
					// be created first.
					if (Utility.CreateTaskParameters(this._TaskId))
					{
						// The alternate code is saved only when it is non-empty. The parameter
						// stores the cleansed text, but SetAlternateAssetCode receives the raw
						// text.
						if (this.AlternateAssetCode.Enabled)
						{
							if (this.AlternateAssetCode.Text != string.Empty)
							{
								this.UpdateTaskParameter(localDatabase, now, "AlternateAssetCode", Utility.CleanseInput(this.AlternateAssetCode.Text));
								Utility.SetAlternateAssetCode(_AssetId, AlternateAssetCode.Text);
							}
						}
						this.UpdateTaskParameter(localDatabase, now, "Accessible", Utility.CleanseInput(this.Accessible.Text));
						this.UpdateTaskParameter(localDatabase, now, "AccessibleSpecify", Utility.CleanseInput(this.AccessibleSpecify.Text));
						// A reading is skipped when its box is disabled (unit inaccessible or
						// supply absent) or the asset is removed. In those cases the parameter row
						// keeps whatever value it had before.
						if (this.TemperatureInitial.Enabled && !this.RemoveAsset.Checked)
						{
							this.UpdateTaskParameter(localDatabase, now, "TemperatureInitial", Utility.CleanseInput(this.TemperatureInitial.Text));
						}
						if (this.TemperatureStable.Enabled && !this.RemoveAsset.Checked)
						{
							this.UpdateTaskParameter(localDatabase, now, "TemperatureStable", Utility.CleanseInput(this.TemperatureStable.Text));
						}
						if (this.TemperatureFeedHot.Enabled && !this.RemoveAsset.Checked)
						{
							// Feed values come from Tag rather than Text. A box that was never
							// touched has a null Tag, which Convert.ToString turns into an empty
							// string.
							this.UpdateTaskParameter(localDatabase, now, "TemperatureFeedHot", Utility.CleanseInput(Convert.ToString(TemperatureFeedHot.Tag)));
						}
						if (this.TemperatureFeedCold.Enabled && !this.RemoveAsset.Checked)
						{
							this.UpdateTaskParameter(localDatabase, now, "TemperatureFeedCold", Utility.CleanseInput(Convert.ToString(TemperatureFeedCold.Tag)));
						}
						this.UpdateTaskParameter(localDatabase, now, "AddtionalNotes", Utility.CleanseInput(this.AddtionalNotes.Text));
						this.UpdateTaskParameter(localDatabase, now, "RemoveAsset", (this.RemoveAsset.Checked ? "Yes" : "No"));
						// Only "No" leaves the task Outstanding. Any other text, including a blank
						// when the asset is removed, marks it Complete.
						if (this.Accessible.Text == "No")
						{
							status = "Outstanding";
						}
						else
						{
							status = "Complete";
						}
						// The same timestamp is used for the task and for every parameter written
						// in this save.
						localDatabase.ExecuteSQLQuery(string.Concat(new object[]
						{
							"UPDATE [Task] SET LastUpdatedBy ='",
							Session.OperativeId,
							"',LastUpdatedOn = '",
							now.ToString("dd-MMM-yyyy HH:mm:ss"),
							"',CompletedDate = '",
							now.ToString("dd-MMM-yyyy HH:mm:ss"),
							"',[Status]='",
							status,
							"', OperativeId = '",
							Session.OperativeId.ToString(),
							"' WHERE RowId ='",
							this._TaskId,
							"'"
						}));
						MessageBox.Show("Task saved to the local database", "Task Saved", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
						base.DialogResult = DialogResult.OK;
					}
					else
					{
						MessageBox.Show("Task not saved to the local database - unable to create parameters", "Task Not Saved", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
					}
				}
				else
				{
					MessageBox.Show("Task not saved to the local database - unable to connect to database", "Task Not Saved", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				}
			}
		}

		/// <summary>
		/// Updates the single row matching this task and parameterName; if no such row exists, no
		/// row changes.
		/// </summary>
		private void UpdateTaskParameter(LocalDatabase localDatabase, DateTime now, string parameterName, string parameterValue)
		{
			localDatabase.ExecuteSQLQuery(string.Concat(new object[]
			{
				"UPDATE [TaskParameter] SET LastUpdatedBy ='",
				Session.OperativeId,
				"',LastUpdatedOn = '",
				now.ToString("dd-MMM-yyyy HH:mm:ss"),
				"',ParameterValue='",
				parameterValue,
				"' WHERE TaskId ='",
				this._TaskId,
				"' AND ParameterName ='",
				parameterName,
				"'"
			}));
		}

        /// <summary>
        /// _Blended is reset on each focus and then cleared below only for Hot or Cold boxes. The
        /// Tag gets a TemperatureProfile before keypad entry so later processing has one to use.
        /// </summary>
        private void NumberBox_GotFocus(object sender, EventArgs e)
        {
            _Blended = true;
            Utility utility = new Utility();
            if ((((Control) sender).Tag == null) || (((Control)sender).Tag.ToString() == string.Empty))
            {
                ((Control) sender).Tag = new TemperatureProfile();
            }

            string Name = utility.TypeOnKeyPad((TextBox)sender, FloatingButton);


            // An empty keypad result skips all processing.
            if (Name != string.Empty)
            {
                bool Feed = false;
                string controlName = ((Control)sender).Name;
                string ColdHot = string.Empty;
                // Classification goes by control name. For example, "TemperatureFeedHot" gives
                // Feed true, ColdHot "Hot" and _Blended false, while "TemperatureInitial" leaves
                // ColdHot empty and _Blended true. The Hot and Cold checks run last, so they
                // override Flow and Inlet.
                if (controlName.Contains("Feed"))
                {
                    Feed = true;
                }
                if (controlName.Contains("Flow") || controlName.Contains("Return") || controlName.Contains("Contact"))
                {
                    ColdHot = "Hot";
                }
                else if (controlName.Contains("Inlet"))
                {
                    ColdHot = "Cold";
                }
                if (controlName.Contains("Hot"))
                {
                    ColdHot = "Hot";
                    _Blended = false;
                }
                if (controlName.Contains("Cold"))
                {
                    ColdHot = "Cold";
                    _Blended = false;
                }
                utility.ProcessTemperatureResult((TextBox)sender, _DialogPanel, FloatingButton, ColdHot, _Blended, Feed, 1);

            }
        }

        /// <summary>
        /// Probe path that mirrors NumberBox_GotFocus, so the two name rules must stay in step. The
        /// target box is looked up from the clicked button.
        /// </summary>
        private void TemperatureProbe_Click(object sender, EventArgs e)
        {
            this._Blended = true;
            Utility utility = new Utility();
            TextBox Target = utility.GetRelatedTempertureTextBox(sender, this);
            if (Target.Tag == null || (Target.Tag.ToString() == string.Empty))
            {
                Target.Tag = new TemperatureProfile();
            }
            string reading = utility.GetTemperatureFromProbe(Target);
            // An empty probe reading leaves the box untouched.
            if (reading != string.Empty)
            {
                bool feed = false;
                string name = Target.Name;
                string coldHot = string.Empty;
                if (name.Contains("Feed"))
                {
                    feed = true;
                }
                if (name.Contains("Flow") || name.Contains("Return") || name.Contains("Contact"))
                {
                    coldHot = "Hot";
                }
                else if (name.Contains("Inlet"))
                {
                    coldHot = "Cold";
                }
                if (name.Contains("Hot"))
                {
                    coldHot = "Hot";
                    this._Blended = false;
                }
                if (name.Contains("Cold"))
                {
                    coldHot = "Cold";
                    this._Blended = false;
                }
                utility.ProcessTemperatureResult(Target, this._DialogPanel, this.FloatingButton, coldHot, this._Blended, feed, 1);
            }
        }

		private void EditButton_Click(object sender, EventArgs e)
		{
			// AlternateAssetCode is enabled by default, so any text typed here is saved on update.
			this.AlternateAssetCode.ReadOnly = false;
			this.AlternateAssetCode.Focus();
		}

		private void Accessible_SelectedIndexChanged(object sender, EventArgs e)
		{
			// "No" turns off every reading and clears AccessibleSpecify, so validation fails until
			// a reason is typed. Any other choice restores the Load enable rules and fills in "Not
			// applicable". Load never raises this event, so the designer text "N/A" stays until a
			// choice is made.
			if (this.Accessible.Text == "No")
			{
				this.AccessibleSpecify.Enabled = true;
				this.AccessibleSpecify.Text = string.Empty;
				this.TemperatureInitial.Enabled = false;
				this.TemperatureInitialT.Enabled = false;
				this.TemperatureStable.Enabled = false;
				this.TemperatureStableT.Enabled = false;
				this.TemperatureFeedHot.Enabled = false;
				this.TemperatureFeedHotT.Enabled = false;
				this.TemperatureFeedCold.Enabled = false;
				this.TemperatureFeedColdT.Enabled = false;
			}
			else
			{
				this.AccessibleSpecify.Enabled = false;
				this.AccessibleSpecify.Text = "Not applicable";
				this.TemperatureInitial.Enabled = true;
				this.TemperatureInitialT.Enabled = this._ProbeStatus;
				this.TemperatureStable.Enabled = true;
				this.TemperatureStableT.Enabled = this._ProbeStatus;
				this.TemperatureFeedHot.Enabled = this._Hot;
				this.TemperatureFeedHotT.Enabled = (this._Hot && this._ProbeStatus);
				this.TemperatureFeedCold.Enabled = this._Cold;
				this.TemperatureFeedColdT.Enabled = (this._Cold && this._ProbeStatus);
			}
		}

		/// <summary>
		/// Returns false and paints each missing field blue. When RemoveAsset is checked, all
		/// checks are skipped.
		/// </summary>
		private bool ValidateEntry()
		{
			bool result = true;
			bool accessible = false;
			if (!this.RemoveAsset.Checked)
			{
				if (string.IsNullOrEmpty(this.Accessible.Text))
				{
					this.Accessible.BackColor = Color.Blue;
					result = false;
				}
				else
				{
					// Any text other than "Yes" skips the temperature checks.
					accessible = (this.Accessible.Text == "Yes");
				}
				if (string.IsNullOrEmpty(this.AccessibleSpecify.Text))
				{
					this.AccessibleSpecify.BackColor = Color.Blue;
					result = false;
				}
				if (accessible)
				{
					if (string.IsNullOrEmpty(this.TemperatureInitial.Text))
					{
						this.TemperatureInitial.BackColor = Color.Blue;
						result = false;
					}
					if (string.IsNullOrEmpty(this.TemperatureStable.Text))
					{
						this.TemperatureStable.BackColor = Color.Blue;
						result = false;
					}
					// Feed boxes are required only when enabled, that is, when the asset has that
					// supply.
					if (this.TemperatureFeedHot.Enabled && string.IsNullOrEmpty(this.TemperatureFeedHot.Text))
					{
						this.TemperatureFeedHot.BackColor = Color.Blue;
						result = false;
					}
					if (this.TemperatureFeedCold.Enabled && string.IsNullOrEmpty(this.TemperatureFeedCold.Text))
					{
						this.TemperatureFeedCold.BackColor = Color.Blue;
						result = false;
					}
				}
			}
			return result;
		}
	}
}
