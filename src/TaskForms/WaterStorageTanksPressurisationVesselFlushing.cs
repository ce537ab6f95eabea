/*
 * Records the result of one pressurisation vessel flushing task. Load reads the task row and its
 * asset from the local database into the header fields, using the id given to the constructor. The
 * Accessible and VesselFlushed handlers switch the matching "specify" boxes on and off, and the
 * vessel question with them. Update runs ValidateEntry, makes sure the parameter rows exist,
 * writes each answer into TaskParameter and then sets the Task status. All of these steps share
 * _TaskId, and Update also uses the _AssetId captured during Load.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace WeltaTra.TaskForms
{
	public partial class WaterStorageTanksPressurisationVesselFlushing : System.Windows.Forms.Form
	{
		
		public WaterStorageTanksPressurisationVesselFlushing()
			: base()
		{
			
			//This call is required by the Windows Form Designer.
			InitializeComponent();
			
		}

        /// <summary>
        /// Chains to the parameterless constructor so the controls exist before the id is stored.
        /// Load and Update use _TaskId for every query they run.
        /// </summary>
        public WaterStorageTanksPressurisationVesselFlushing(Guid TaskId)
			: this()
		{
			_TaskId = TaskId;
		}
		
		private void WaterStorageTanksPressurisationVesselFlushing_Load(object sender, System.EventArgs e)
		{
            // True only when a probe address above zero is set and the connection flag is exactly
            // true.
            _ProbeStatus = Session.ProbeAddress > 0 && (Session.ProbeConnected == true);
			
			LocalDatabase db = new LocalDatabase();

			if(db.ConnectToDatabase())
			{
				//Define our general query
                System.Text.StringBuilder Sql = new System.Text.StringBuilder();
				Sql.Append("SELECT [Task].[LocationName], [Task].[AssetType], [Task].[TaskRef], [Task].[AssetId], [Asset].[HotType], [Asset].[ColdType], [Task].[AssetNumber], [Task].[RowId] FROM [Task] INNER JOIN ");
                Sql.Append("[Asset] ON [Task].[AssetId] = [Asset].[RowId] ");
                // The inner join means a task whose AssetId has no matching Asset row returns no
                // rows, so it takes the "Asset not Found" branch below.
                Sql.Append("WHERE [Task].[RowId] = '" + _TaskId.ToString() + "' ");
				
				//Get the information from the local database
                DataTable TaskData = db.GetTableData("TaskData", Sql.ToString());
				// Only the first matching row is used.
				if(TaskData.Rows.Count > 0)
				{
					AssetLocation.Text = TaskData.Rows[0]["LocationName"].ToString();
					TaskReference.Text = TaskData.Rows[0]["TaskRef"].ToString();
					AssetNumber.Text = TaskData.Rows[0]["AssetNumber"].ToString();
					// The cast assumes the column holds a Guid. On the not-found branch _AssetId
					// keeps its default value, and Update later passes that value to
					// SetAlternateAssetCode.
					_AssetId = (Guid)TaskData.Rows[0]["AssetId"];
				}
				else
				{
					AssetLocation.Text = "Asset not Found";
					TaskReference.Text = string.Empty;
					AssetNumber.Text = string.Empty;
				}

                // Both answer lists are loaded from the "YN" reference list, and only when the
                // database connection succeeded.
                Utility.GetReferenceList(this.Accessible, "YN", String.Empty);
                Utility.GetReferenceList(this.VesselFlushed, "YN", String.Empty);
            }
		}

		private void MenuItemBack_Click(System.Object sender, System.EventArgs e)
		{
            // DialogResult is set only after the user confirms, so declining leaves the form open.
            if ((Utility.ConfirmClosing() == true))
            {
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }
		}
		
		private void MenuItemUpdate_Click(System.Object sender, System.EventArgs e)
		{
			// Validation runs first so that nothing is written for an incomplete record.
			if(ValidateEntry() == false)
			{
				MessageBox.Show("Please complete all fields highlighted in blue","Incomplete record",MessageBoxButtons.OK,MessageBoxIcon.Warning,MessageBoxDefaultButton.Button1);
				return;
			}
			
			System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
			
            string status = string.Empty;
			// One timestamp is captured here, so every parameter row and the Task row get
			// identical LastUpdatedOn and CompletedDate values, all in dd-MMM-yyyy HH:mm:ss form.
			DateTime compareDate = DateTime.Now;

            LocalDatabase db = new LocalDatabase();
			
			if(db.ConnectToDatabase())
			{
                // The UPDATE statements below only change rows that already match TaskId and
                // ParameterName. The parameter rows must therefore exist first, and if they cannot
                // be created nothing is written.
                if (Utility.CreateTaskParameters(_TaskId))
                {
                    // The alternate code is saved only when the box is enabled and not empty. It
                    // is written both to the task parameter and, through SetAlternateAssetCode,
                    // against _AssetId.
                    if (this.AlternateAssetCode.Enabled == true && this.AlternateAssetCode.Text != string.Empty)
                    {
                        db.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "'," +
                                                "LastUpdatedOn = '" + compareDate.ToString("dd-MMM-yyyy HH:mm:ss") + "'," +
                                                "ParameterValue='" + Utility.CleanseInput(this.AlternateAssetCode.Text) + "'" +
                                                " WHERE TaskId ='" + _TaskId + "' AND ParameterName ='AlternateAssetCode'");

                        Utility.SetAlternateAssetCode(_AssetId, this.AlternateAssetCode.Text);
                    }

                    // Each free-text answer is passed through CleanseInput before being placed
                    // inside the quoted SQL value.
                    db.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "'," +
                                        "LastUpdatedOn = '" + compareDate.ToString("dd-MMM-yyyy HH:mm:ss") + "'," +
                                        "ParameterValue='" + Utility.CleanseInput(this.Accessible.Text) + "'" +
                                        " WHERE TaskId ='" + _TaskId + "' AND ParameterName ='Accessible'");

			        db.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "'," +
								    "LastUpdatedOn = '" + compareDate.ToString("dd-MMM-yyyy HH:mm:ss") + "'," +
								    "ParameterValue='" + Utility.CleanseInput(this.AccessibleSpecify.Text) + "'" +
								    " WHERE TaskId ='" + _TaskId + "' AND ParameterName ='AccessibleSpecify'");

                    db.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "'," +
										"LastUpdatedOn = '" + compareDate.ToString("dd-MMM-yyyy HH:mm:ss") + "'," +
										"ParameterValue='" + Utility.CleanseInput(this.VesselFlushed.Text) + "'" +
										" WHERE TaskId ='" + _TaskId + "' AND ParameterName ='VesselFlushed'");

			        db.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "'," +
										"LastUpdatedOn = '" + compareDate.ToString("dd-MMM-yyyy HH:mm:ss") + "'," +
										"ParameterValue='" + Utility.CleanseInput(this.VesselFlushedSpecify.Text) + "'" +
										" WHERE TaskId ='" + _TaskId + "' AND ParameterName ='VesselFlushedSpecify'");

					// The parameter name is matched exactly as written, including its spelling.
					db.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "'," +
									"LastUpdatedOn = '" + compareDate.ToString("dd-MMM-yyyy HH:mm:ss") + "'," +
									"ParameterValue='" + Utility.CleanseInput(this.AddtionalNotes.Text) + "'" +
									" WHERE TaskId ='" + _TaskId + "'" +
									" AND ParameterName ='AddtionalNotes'");

					// The checkbox is stored as the text "Yes" or "No".
					db.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "'," +
										"LastUpdatedOn = '" + compareDate.ToString("dd-MMM-yyyy HH:mm:ss") + "'," +
										"ParameterValue='" + (this.RemoveAsset.Checked == true ? "Yes" : "No") + "'" +
										" WHERE TaskId ='" + _TaskId + "' AND ParameterName ='RemoveAsset'");



			        // The status is "Outstanding" only when Accessible reads exactly "No". Any
			        // other value, including the empty text allowed when RemoveAsset is checked,
			        // gives "Complete".
			        status = this.Accessible.Text == "No" ? "Outstanding" : "Complete";
					
					//Update the task
					db.ExecuteSQLQuery("UPDATE [Task] SET LastUpdatedBy ='" + Session.OperativeId + "'" +
										",LastUpdatedOn = '" + compareDate.ToString("dd-MMM-yyyy HH:mm:ss") + "'" +
										",CompletedDate = '" + compareDate.ToString("dd-MMM-yyyy HH:mm:ss") + "'" +
										",[Status]='" + status + "'" +
										", OperativeId = '" + Session.OperativeId.ToString() + "'" +
										" WHERE RowId ='" + _TaskId + "'");


					MessageBox.Show("Task saved to the local database", "Task Saved", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
					// Setting DialogResult to OK ends the dialog so the caller can tell the save
					// succeeded.
					this.DialogResult = System.Windows.Forms.DialogResult.OK;
				}
				else
                    MessageBox.Show("Task not saved to the local database - unable to create parameters", "Task Not Saved", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    }
			else
				MessageBox.Show("Task not saved to the local database - unable to connect to database","Task Not Saved",MessageBoxButtons.OK,MessageBoxIcon.Warning,MessageBoxDefaultButton.Button1);
		}
		
		/// <summary>
		/// Gives the box a new TemperatureProfile tag if it has none, then opens the keypad. A
		/// non-empty result is classified by the control's name and handed to
		/// ProcessTemperatureResult.
		/// </summary>
		private void NumberBox_GotFocus(object sender, System.EventArgs e)
		{
			Utility Utility = new Utility();
            if (((TextBox)sender).Tag == null || ((TextBox)sender).Tag.ToString() == String.Empty)
                ((TextBox)sender).Tag = new TemperatureProfile();
			
			string Result = string.Empty;
			
			Result = Utility.TypeOnKeyPad(((TextBox)sender), this.FloatingButton);
			
			if (Result != String.Empty)
			{
				bool MinMax = false;
				
				string SenderName = ((TextBox)sender).Name;
				string DIType = string.Empty;
				
				// A name containing "Feed" turns on the MinMax check.
				if (SenderName.Contains("Feed"))
					MinMax = true;

                if (SenderName.Contains("Flow") || SenderName.Contains("Return") || SenderName.Contains("Contact"))
					DIType = "Hot";
                else if (SenderName.Contains("Inlet"))
					DIType = "Cold";
				
				// These later checks override the earlier ones. For example, a name containing
				// "Inlet" and "Hot" ends as "Hot", and one containing both "Hot" and "Cold" ends
				// as "Cold" because the Cold check runs last.
				if (SenderName.Contains("Hot"))
					DIType = "Hot";
				
				if (SenderName.Contains("Cold"))
					DIType = "Cold";
				
				Utility.ProcessTemperatureResult(((TextBox)sender), _DialogPanel, this.FloatingButton, DIType, MinMax, false, 1);
				
			}
		}
		
		/// <summary>
		/// Follows the same classification as NumberBox_GotFocus. Here the text box is found from
		/// the sender through GetRelatedTempertureTextBox, and the value is read from the probe
		/// instead of the keypad.
		/// </summary>
		private void TemperatureProbe_Click(object sender, System.EventArgs e)
		{
			Utility Utility = new Utility();
            var textBox = Utility.GetRelatedTempertureTextBox(sender,this);

            if (textBox.Tag == null || textBox.Tag.ToString() == String.Empty)
                textBox.Tag = new TemperatureProfile();


			string Result = string.Empty;
			
			Result = Utility.GetTemperatureFromProbe(textBox);

			if(Result != String.Empty)
			{
				bool MinMax = false;
				
				string SenderName = textBox.Name;
				string DIType = string.Empty;
				
				if (SenderName.Contains("Feed"))
					MinMax = true;

                if (SenderName.Contains("Flow") || SenderName.Contains("Return") || SenderName.Contains("Contact"))
					DIType = "Hot";
                else if (SenderName.Contains("Inlet"))
					DIType = "Cold";
				
				if (SenderName.Contains("Hot"))
					DIType = "Hot";
				
				if (SenderName.Contains("Cold"))
					DIType = "Cold";
				
				Utility.ProcessTemperatureResult(textBox, _DialogPanel, this.FloatingButton, DIType, MinMax, false, 1);
				
			}
		}

        private void EditButton_Click(object sender, EventArgs e)
        {
            // Unlocks the alternate code box, which the designer makes read-only, and moves focus
            // to it.
            this.AlternateAssetCode.ReadOnly = false;
            this.AlternateAssetCode.Focus();
        }

        private void Accessible_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With "No", the specify box is emptied so ValidateEntry forces the user to type a
            // reason. The vessel questions are disabled and filled with "Not applicable".
            if (this.Accessible.Text == "No")
            {
                this.AccessibleSpecify.Enabled = true;
                this.AccessibleSpecify.Text = String.Empty;
                this.VesselFlushed.Enabled = false;
                this.VesselFlushed.SelectedItem = "Not applicable";
                this.VesselFlushedSpecify.Enabled = false;
                this.VesselFlushedSpecify.Text = "Not applicable";

            }
            else
            {
                // Any other value disables the reason box and fills it with "Not applicable",
                // which satisfies ValidateEntry. It also re-enables the vessel question and clears
                // its selection.
                this.AccessibleSpecify.Enabled = false;
                this.AccessibleSpecify.Text = "Not applicable";
                this.VesselFlushed.Enabled = true;
                this.VesselFlushed.SelectedItem = String.Empty;
                this.VesselFlushedSpecify.Enabled = false;
                this.VesselFlushedSpecify.Text = "Not applicable";
            }
        }

        private void VesselFlushed_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With "No", the reason box is enabled and emptied so that a reason must be entered
            // before saving.
            if (this.VesselFlushed.Text == "No")
            {
                this.VesselFlushedSpecify.Enabled = true;
                this.VesselFlushedSpecify.Text = String.Empty;
            }
            else
            {
                this.VesselFlushedSpecify.Enabled = false;
                this.VesselFlushedSpecify.Text = "Not applicable";
            }
        }

        /// <summary>
        /// _TaskId is set only by the Guid constructor and identifies the Task row. _AssetId is
        /// filled by Load from that row.
        /// </summary>
        Guid _TaskId;
        bool _ProbeStatus;
        Guid _AssetId;

        /// <summary>
        /// Returns false and colours each missing field blue. When RemoveAsset is checked, every
        /// check is skipped.
        /// </summary>
        private bool ValidateEntry()
        {
            var Success = true;
            var VesselFlushedValidate = false;

            if (!RemoveAsset.Checked)
            {
                if (string.IsNullOrEmpty(this.Accessible.Text))
                {
                    this.Accessible.BackColor = Color.Blue;
                    Success = false;
                }
                else if (this.Accessible.Text.Equals("Yes"))
                {
                    // The vessel fields are required only when Accessible is "Yes". For example,
                    // Accessible "No" with an empty reason fails on AccessibleSpecify alone, while
                    // "Yes" requires VesselFlushed and, after a "No" there, its reason text.
                    VesselFlushedValidate = true;
                }

                if (string.IsNullOrEmpty(this.AccessibleSpecify.Text))
                {
                    this.AccessibleSpecify.BackColor = Color.Blue;
                    Success = false;
                }

                if (VesselFlushedValidate)
                {
                    if (string.IsNullOrEmpty(this.VesselFlushed.Text))
                    {
                        this.VesselFlushed.BackColor = Color.Blue;
                        Success = false;
                    }

                    if (string.IsNullOrEmpty(this.VesselFlushedSpecify.Text))
                    {
                        this.VesselFlushedSpecify.BackColor = Color.Blue;
                        Success = false;
                    }
                }
            }

            return Success;
        }
	}
	
}
