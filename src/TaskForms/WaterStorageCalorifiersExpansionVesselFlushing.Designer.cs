using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
namespace WeltaTra.TaskForms
{
	[DesignerGenerated()]
	public class WaterStorageCalorifiersExpansionVesselFlushing : Form
	{
		//Form overrides dispose to clean up the component list.
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components is not null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;

		internal Button ScanButton;
		internal TextBox AlternateAssetCode;
		internal Button EditButton;
		internal Label AlternateAssetNumberLabel;
		internal System.Windows.Forms.CheckBox RemoveAsset;
		internal TextBox AddtionalNotes;
		internal Label LabelAddtionalNotes;
		internal TextBox VesselFlushedSpecify;
		internal Label VesselFlushedLabel;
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
		internal ComboBox VesselFlushed;
		private Button FloatingButton;

		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			ScanButton = new Button();
			AlternateAssetCode = new TextBox();
			EditButton = new Button();
			AlternateAssetNumberLabel = new Label();
			RemoveAsset = new System.Windows.Forms.CheckBox();
			AddtionalNotes = new TextBox();
			LabelAddtionalNotes = new Label();
			VesselFlushedSpecify = new TextBox();
			VesselFlushedLabel = new Label();
			MainMenuForm = new MainMenu();
			MenuItemBack = new MenuItem();
			MenuItemUpdate = new MenuItem();
			AccessibleSpecify = new TextBox();
			Accessible = new ComboBox();
			Accessible.SelectedIndexChanged += new EventHandler(Accessible_SelectedIndexChanged);
			TankAccessibleLabel = new Label();
			AssetNumber = new TextBox();
			AssetNumberLabel = new Label();
			TaskReference = new TextBox();
			TaskReferenceLabel = new Label();
			AssetLocation = new Label();
			LabelTaskType = new Label();
			LabelTaskAssetType = new Label();
			VesselFlushed = new ComboBox();
			VesselFlushed.SelectedIndexChanged += new EventHandler(VesselFlushed_SelectedIndexChanged);
			FloatingButton = new Button();
			SuspendLayout();
			// 
			// ScanButton
			// 
			ScanButton.Location = new System.Drawing.Point(142, 345);
			ScanButton.Name = "ScanButton";
			ScanButton.Size = new System.Drawing.Size(82, 21);
			ScanButton.TabIndex = 11;
			ScanButton.Text = "Scan";
			ScanButton.Visible = false;
			// 
			// AlternateAssetCode
			// 
			AlternateAssetCode.Location = new System.Drawing.Point(0, 345);
			AlternateAssetCode.Name = "AlternateAssetCode";
			AlternateAssetCode.ReadOnly = true;
			AlternateAssetCode.Size = new System.Drawing.Size(224, 21);
			AlternateAssetCode.TabIndex = 12;
			// 
			// EditButton
			// 
			EditButton.Location = new System.Drawing.Point(142, 329);
			EditButton.Name = "EditButton";
			EditButton.Size = new System.Drawing.Size(82, 15);
			EditButton.TabIndex = 10;
			EditButton.Text = "Edit";
			EditButton.Click += new EventHandler(EditButton_Click);
			// 
			// AlternateAssetNumberLabel
			// 
			AlternateAssetNumberLabel.Font = new System.Drawing.Font("Tahoma", 9.0f, FontStyle.Bold);
			AlternateAssetNumberLabel.Location = new System.Drawing.Point(0, 330);
			AlternateAssetNumberLabel.Name = "AlternateAssetNumberLabel";
			AlternateAssetNumberLabel.Size = new System.Drawing.Size(148, 12);
			AlternateAssetNumberLabel.Text = "Alternative Asset No";
			// 
			// RemoveAsset
			// 
			RemoveAsset.BackColor = System.Drawing.Color.Red;
			RemoveAsset.Font = new System.Drawing.Font("Tahoma", 9.0f, FontStyle.Bold);
			RemoveAsset.Location = new System.Drawing.Point(0, 302);
			RemoveAsset.Name = "RemoveAsset";
			RemoveAsset.Size = new System.Drawing.Size(224, 20);
			RemoveAsset.TabIndex = 9;
			RemoveAsset.Text = "Remove Asset";
			// 
			// AddtionalNotes
			// 
			AddtionalNotes.Location = new System.Drawing.Point(0, 235);
			AddtionalNotes.MaxLength = 255;
			AddtionalNotes.Multiline = true;
			AddtionalNotes.Name = "AddtionalNotes";
			AddtionalNotes.ScrollBars = ScrollBars.Vertical;
			AddtionalNotes.Size = new System.Drawing.Size(225, 62);
			AddtionalNotes.TabIndex = 8;
			// 
			// LabelAddtionalNotes
			// 
			LabelAddtionalNotes.Font = new System.Drawing.Font("Tahoma", 9.0f, FontStyle.Bold);
			LabelAddtionalNotes.Location = new System.Drawing.Point(0, 222);
			LabelAddtionalNotes.Name = "LabelAddtionalNotes";
			LabelAddtionalNotes.Size = new System.Drawing.Size(225, 19);
			LabelAddtionalNotes.Text = "Additional Notes";
			// 
			// VesselFlushedSpecify
			// 
			VesselFlushedSpecify.Enabled = false;
			VesselFlushedSpecify.Location = new System.Drawing.Point(65, 197);
			VesselFlushedSpecify.Name = "VesselFlushedSpecify";
			VesselFlushedSpecify.Size = new System.Drawing.Size(159, 21);
			VesselFlushedSpecify.TabIndex = 5;
			VesselFlushedSpecify.Text = "Not applicable";
			// 
			// VesselFlushedLabel
			// 
			VesselFlushedLabel.Font = new System.Drawing.Font("Tahoma", 9.0f, FontStyle.Bold);
			VesselFlushedLabel.Location = new System.Drawing.Point(0, 184);
			VesselFlushedLabel.Name = "VesselFlushedLabel";
			VesselFlushedLabel.Size = new System.Drawing.Size(217, 19);
			VesselFlushedLabel.Text = "Vessel flushed? If No specify";
			// 
			// MainMenuForm
			// 
			MainMenuForm.MenuItems.Add(MenuItemBack);
			MainMenuForm.MenuItems.Add(MenuItemUpdate);
			// 
			// MenuItemBack
			// 
			MenuItemBack.Text = "Back";
			MenuItemBack.Click += new EventHandler(MenuItemBack_Click);
			// 
			// MenuItemUpdate
			// 
			MenuItemUpdate.Text = "Update";
			MenuItemUpdate.Click += new EventHandler(MenuItemUpdate_Click);
			// 
			// AccessibleSpecify
			// 
			AccessibleSpecify.Enabled = false;
			AccessibleSpecify.Location = new System.Drawing.Point(65, 159);
			AccessibleSpecify.Multiline = true;
			AccessibleSpecify.Name = "AccessibleSpecify";
			AccessibleSpecify.Size = new System.Drawing.Size(159, 22);
			AccessibleSpecify.TabIndex = 3;
			AccessibleSpecify.Text = "Not applicable";
			// 
			// Accessible
			// 
			Accessible.Items.Add("Yes");
			Accessible.Items.Add("No");
			Accessible.Location = new System.Drawing.Point(0, 159);
			Accessible.Name = "Accessible";
			Accessible.Size = new System.Drawing.Size(59, 22);
			Accessible.TabIndex = 2;
			// 
			// TankAccessibleLabel
			// 
			TankAccessibleLabel.Font = new System.Drawing.Font("Tahoma", 9.0f, FontStyle.Bold);
			TankAccessibleLabel.Location = new System.Drawing.Point(0, 146);
			TankAccessibleLabel.Name = "TankAccessibleLabel";
			TankAccessibleLabel.Size = new System.Drawing.Size(217, 19);
			TankAccessibleLabel.Text = "Is Unit Accessible?  If No specify ";
			// 
			// AssetNumber
			// 
			AssetNumber.Location = new System.Drawing.Point(100, 121);
			AssetNumber.Multiline = true;
			AssetNumber.Name = "AssetNumber";
			AssetNumber.ReadOnly = true;
			AssetNumber.Size = new System.Drawing.Size(124, 22);
			AssetNumber.TabIndex = 1;
			AssetNumber.Text = "(000123) WHB1234";
			// 
			// AssetNumberLabel
			// 
			AssetNumberLabel.Font = new System.Drawing.Font("Tahoma", 9.0f, FontStyle.Bold);
			AssetNumberLabel.Location = new System.Drawing.Point(0, 121);
			AssetNumberLabel.Name = "AssetNumberLabel";
			AssetNumberLabel.Size = new System.Drawing.Size(113, 20);
			AssetNumberLabel.Text = "Asset Number:";
			// 
			// TaskReference
			// 
			TaskReference.Location = new System.Drawing.Point(100, 93);
			TaskReference.Multiline = true;
			TaskReference.Name = "TaskReference";
			TaskReference.ReadOnly = true;
			TaskReference.Size = new System.Drawing.Size(124, 22);
			TaskReference.TabIndex = 0;
			TaskReference.Text = "LEG12345";
			// 
			// TaskReferenceLabel
			// 
			TaskReferenceLabel.Font = new System.Drawing.Font("Tahoma", 9.0f, FontStyle.Bold);
			TaskReferenceLabel.Location = new System.Drawing.Point(0, 93);
			TaskReferenceLabel.Name = "TaskReferenceLabel";
			TaskReferenceLabel.Size = new System.Drawing.Size(105, 20);
			TaskReferenceLabel.Text = "Task Reference:";
			// 
			// AssetLocation
			// 
			AssetLocation.BackColor = System.Drawing.SystemColors.ScrollBar;
			AssetLocation.Font = new System.Drawing.Font("Tahoma", 9.0f, FontStyle.Bold);
			AssetLocation.ForeColor = System.Drawing.SystemColors.ActiveBorder;
			AssetLocation.Location = new System.Drawing.Point(0, 44);
			AssetLocation.Name = "AssetLocation";
			AssetLocation.Size = new System.Drawing.Size(227, 46);
			AssetLocation.Text = "Sample Suite, Ward 1, Ground Floor, Consulting Room 1, G4/053, Ensuite";
			AssetLocation.TextAlign = ContentAlignment.TopCenter;
			// 
			// LabelTaskType
			// 
			LabelTaskType.BackColor = System.Drawing.SystemColors.InactiveCaption;
			LabelTaskType.Font = new System.Drawing.Font("Tahoma", 9.0f, FontStyle.Bold);
			LabelTaskType.Location = new System.Drawing.Point(0, 22);
			LabelTaskType.Name = "LabelTaskType";
			LabelTaskType.Size = new System.Drawing.Size(227, 22);
			LabelTaskType.Text = "Expansion Vessel Flushing";
			LabelTaskType.TextAlign = ContentAlignment.TopCenter;
			// 
			// LabelTaskAssetType
			// 
			LabelTaskAssetType.BackColor = System.Drawing.SystemColors.ActiveBorder;
			LabelTaskAssetType.Font = new System.Drawing.Font("Tahoma", 9.0f, FontStyle.Bold);
			LabelTaskAssetType.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			LabelTaskAssetType.Location = new System.Drawing.Point(0, 0);
			LabelTaskAssetType.Name = "LabelTaskAssetType";
			LabelTaskAssetType.Size = new System.Drawing.Size(227, 22);
			LabelTaskAssetType.Text = "Hot Water Generation Plant";
			LabelTaskAssetType.TextAlign = ContentAlignment.TopCenter;
			// 
			// VesselFlushed
			// 
			VesselFlushed.Items.Add("Yes");
			VesselFlushed.Items.Add("No");
			VesselFlushed.Location = new System.Drawing.Point(0, 197);
			VesselFlushed.Name = "VesselFlushed";
			VesselFlushed.Size = new System.Drawing.Size(59, 22);
			VesselFlushed.TabIndex = 4;
			// 
			// FloatingButton
			// 
			FloatingButton.Location = new System.Drawing.Point(0, 0);
			FloatingButton.Name = "FloatingButton";
			FloatingButton.Size = new System.Drawing.Size(1, 1);
			FloatingButton.TabIndex = 1521;
			// 
			// WaterStorageCalorifiersExpansionVesselFlushing
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(96.0f, 96.0f);
			AutoScaleMode = AutoScaleMode.Dpi;
			AutoScroll = true;
			BackColor = System.Drawing.SystemColors.InactiveBorder;
			ClientSize = new System.Drawing.Size(240, 268);
			ControlBox = false;
			Controls.Add(FloatingButton);
			Controls.Add(ScanButton);
			Controls.Add(AlternateAssetCode);
			Controls.Add(EditButton);
			Controls.Add(AlternateAssetNumberLabel);
			Controls.Add(RemoveAsset);
			Controls.Add(AddtionalNotes);
			Controls.Add(LabelAddtionalNotes);
			Controls.Add(VesselFlushedSpecify);
			Controls.Add(VesselFlushed);
			Controls.Add(VesselFlushedLabel);
			Controls.Add(AccessibleSpecify);
			Controls.Add(Accessible);
			Controls.Add(TankAccessibleLabel);
			Controls.Add(AssetNumber);
			Controls.Add(AssetNumberLabel);
			Controls.Add(TaskReference);
			Controls.Add(TaskReferenceLabel);
			Controls.Add(AssetLocation);
			Controls.Add(LabelTaskType);
			Controls.Add(LabelTaskAssetType);
			Menu = MainMenuForm;
			Name = "WaterStorageCalorifiersExpansionVesselFlushing";
			Text = "Calrivio";
			Load += new EventHandler(WaterStorageCalorifiersExpansionVesselFlushing_Load);
			ResumeLayout(false);
		}

		private TemperaturePanel _DialogPanel = new TemperaturePanel();
		private bool _ProbeStatus;
		private Guid _TaskId;
		private Guid _AssetId;

		public WaterStorageCalorifiersExpansionVesselFlushing() : base()
		{
			InitializeComponent();
		}

		public WaterStorageCalorifiersExpansionVesselFlushing(Guid TaskId) : this()
		{
			_TaskId = TaskId;
		}

		private void WaterStorageCalorifiersExpansionVesselFlushing_Load(object sender, EventArgs e)
		{
			// probe status
			_ProbeStatus = Session.ProbeAddress > 0L && Session.ProbeConnected;
			LocalDatabase lddUtility = new LocalDatabase();

			// open the database
			if (lddUtility.ConnectToDatabase())
			{
				var strSql = new System.Text.StringBuilder();
				strSql.Append("SELECT [Task].[LocationName], [Task].[AssetType], [Task].[TaskRef], [Task].[AssetId], [Asset].[HotType], [Asset].[ColdType], [Task].[AssetNumber], [Task].[RowId] FROM [Task] INNER JOIN [Asset] ON [Task].[AssetId] = [Asset].[RowId] ");
				strSql.Append("WHERE [Task].[RowId] = '" + _TaskId.ToString() + "' ");
				var dtbHeating = lddUtility.GetTableData("TaskData", strSql.ToString());
				if (dtbHeating.Rows.Count > 0)
				{

					// task details
					AssetLocation.Text = dtbHeating.Rows[0]["LocationName"].ToString();
					TaskReference.Text = dtbHeating.Rows[0]["TaskRef"].ToString();
					AssetNumber.Text = dtbHeating.Rows[0]["AssetNumber"].ToString();
					_AssetId = (Guid)dtbHeating.Rows[0]["AssetId"];
				}
				else
				{
					AssetLocation.Text = "Asset not Found";
					TaskReference.Text = string.Empty;
					AssetNumber.Text = string.Empty;
				}

				// get the options
				Utility.GetReferenceList(Accessible, "YN", string.Empty);
				Utility.GetReferenceList(VesselFlushed, "YN", string.Empty);
			}
		}

		private void MenuItemBack_Click(object sender, EventArgs e)
		{
			if (Utility.ConfirmClosing())
				DialogResult = DialogResult.Cancel;
		}

		private void MenuItemUpdate_Click(object sender, EventArgs e)
		{
			if (!ValidateEntry())
			{
				MessageBox.Show("Please complete all fields highlighted in blue", "Incomplete record", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
				return;
			}

			Cursor.Current = Cursors.WaitCursor;
			string strStatus;

			var dteCurrentDate = DateTime.Now;
			LocalDatabase lddUtility = new LocalDatabase();

			// open the database
			if (lddUtility.ConnectToDatabase())
			{
				// create the parameters for this schedule asset
				if (Utility.CreateTaskParameters(_TaskId))
				{
					// only save the alternative asset no if editable

					if (AlternateAssetCode.Enabled && AlternateAssetCode.Text != string.Empty)
					{
						lddUtility.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + dteCurrentDate.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(AlternateAssetCode.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='AlternateAssetCode'");
						Utility.SetAlternateAssetCode(_AssetId, AlternateAssetCode.Text);
					}

					lddUtility.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + dteCurrentDate.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(Accessible.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='Accessible'");
					lddUtility.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + dteCurrentDate.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(AccessibleSpecify.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='AccessibleSpecify'");

					lddUtility.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + dteCurrentDate.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(VesselFlushed.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='VesselFlushed'");
					lddUtility.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + dteCurrentDate.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(VesselFlushedSpecify.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='VesselFlushedSpecify'");

					lddUtility.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + dteCurrentDate.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + Utility.CleanseInput(AddtionalNotes.Text) + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='AddtionalNotes'");

					lddUtility.ExecuteSQLQuery("UPDATE [TaskParameter] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + dteCurrentDate.ToString("dd-MMM-yyyy HH:mm:ss") + "',ParameterValue='" + (RemoveAsset.Checked ? "Yes" : "No") + "' WHERE TaskId ='" + _TaskId + "' AND ParameterName ='RemoveAsset'");

					strStatus = Accessible.Text == "No" ? "Outstanding" : "Complete";

					// update the task information
					lddUtility.ExecuteSQLQuery("UPDATE [Task] SET LastUpdatedBy ='" + Session.OperativeId + "',LastUpdatedOn = '" + dteCurrentDate.ToString("dd-MMM-yyyy HH:mm:ss") + "',CompletedDate = '" + dteCurrentDate.ToString("dd-MMM-yyyy HH:mm:ss") + "',[Status]='" + strStatus + "', OperativeId = '" + Session.OperativeId.ToString() + "' WHERE RowId ='" + _TaskId + "'");

					// and we're done
					MessageBox.Show("Task saved to the local database", "Task Saved", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
					DialogResult = DialogResult.OK;
				}
				else
					MessageBox.Show("Task not saved to the local database - unable to create parameters", "Task Not Saved", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
			}
			else
				MessageBox.Show("Task not saved to the local database - unable to connect to database", "Task Not Saved", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
		}

		private void NumberBox_GotFocus(object sender, EventArgs e)
		{
			var utility = new Utility();
			if (((TextBox)sender).Tag is null || ((TextBox)sender).Tag.ToString() == string.Empty)
				((TextBox)sender).Tag = new TemperatureProfile();
			string strData = utility.TypeOnKeyPad((TextBox)sender, FloatingButton);
			if (strData != string.Empty)
			{
				bool blnConnection = false;
				string strUpperCase = ((TextBox)sender).Name;
				string strDomestic = string.Empty;
				if (strUpperCase.Contains("Feed"))
					blnConnection = true;
				if (strUpperCase.Contains("Flow") || strUpperCase.Contains("Return") || strUpperCase.Contains("Contact"))
					strDomestic = "Hot";
				else if (strUpperCase.Contains("Inlet"))
					strDomestic = "Cold";
				if (strUpperCase.Contains("Hot"))
					strDomestic = "Hot";
				if (strUpperCase.Contains("Cold"))
					strDomestic = "Cold";
				utility.ProcessTemperatureResult((TextBox)sender, _DialogPanel, FloatingButton, strDomestic, blnConnection, false, 1);
			}
		}

		private void TemperatureProbe_Click(object sender, EventArgs e)
		{
			var utility = new Utility();
			var objTextBox = utility.GetRelatedTempertureTextBox(sender, this);
			if ((objTextBox.Tag is null) || (objTextBox.Tag.ToString() == string.Empty))
				objTextBox.Tag = new TemperatureProfile();
			string strData = utility.GetTemperatureFromProbe(objTextBox);
			if (strData != string.Empty)
			{
				bool blnConnection = false;
				string strUpperCase = objTextBox.Name;
				string strDomestic = string.Empty;
				if (strUpperCase.Contains("Feed"))
					blnConnection = true;
				if (strUpperCase.Contains("Flow") || strUpperCase.Contains("Return") || strUpperCase.Contains("Contact"))
					strDomestic = "Hot";
				else if (strUpperCase.Contains("Inlet"))
					strDomestic = "Cold";
				if (strUpperCase.Contains("Hot"))
					strDomestic = "Hot";
				if (strUpperCase.Contains("Cold"))
					strDomestic = "Cold";
				utility.ProcessTemperatureResult(objTextBox, _DialogPanel, FloatingButton, strDomestic, blnConnection, false, 1);
			}
		}

		private void EditButton_Click(object sender, EventArgs e)
		{
			AlternateAssetCode.ReadOnly = false;
			AlternateAssetCode.Focus();
		}

		private void Accessible_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (Accessible.Text == "No")
			{
				AccessibleSpecify.Enabled = true;
				AccessibleSpecify.Text = string.Empty;
				VesselFlushed.Enabled = false;
				VesselFlushed.SelectedItem = "Not applicable";
				VesselFlushedSpecify.Enabled = false;
				VesselFlushedSpecify.Text = "Not applicable";
			}
			else
			{
				AccessibleSpecify.Enabled = false;
				AccessibleSpecify.Text = "Not applicable";
				VesselFlushed.Enabled = true;
				VesselFlushed.SelectedItem = string.Empty;
				VesselFlushedSpecify.Enabled = false;
				VesselFlushedSpecify.Text = "Not applicable";
			}
		}

		private void VesselFlushed_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (VesselFlushed.Text == "No")
			{
				VesselFlushedSpecify.Enabled = true;
				VesselFlushedSpecify.Text = string.Empty;
			}
			else
			{
				VesselFlushedSpecify.Enabled = false;
				VesselFlushedSpecify.Text = "Not applicable";
			}
		}

		private bool ValidateEntry()
		{
			bool blnReturn = true;
			bool blnIsAccessible = false;
			if (RemoveAsset.Checked == false)
			{
				if (string.IsNullOrEmpty(Accessible.Text))
				{
					Accessible.BackColor = Color.Blue;
					blnReturn = false;
				}
				else if (Accessible.Text == "Yes")
					blnIsAccessible = true; // flag the fact that the unit is accessible

				if (string.IsNullOrEmpty(AccessibleSpecify.Text))
				{
					AccessibleSpecify.BackColor = Color.Blue;
					blnReturn = false;
				}

				if (blnIsAccessible)
				{
					if (string.IsNullOrEmpty(VesselFlushed.Text))
					{
						VesselFlushed.BackColor = Color.Blue;
						blnReturn = false;
					}

					if (string.IsNullOrEmpty(VesselFlushedSpecify.Text))
					{
						VesselFlushedSpecify.BackColor = Color.Blue;
						blnReturn = false;
					}
				}
			}

			return blnReturn;
		}
	}
}
