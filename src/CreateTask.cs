/*
 * Presents a chain of drop-down lists that let a user pick an area, location, asset type, asset
 * and task for one property, then writes a new pending ad-hoc task and its parameters to the local
 * SQL Server Compact database. Each list's selection handler stores the choice in a string field,
 * enables and clears the next list, then calls PopulateCombos. PopulateCombos decides from those
 * fields which lists to enable, and it asks FillCombo to reload any enabled list whose own choice
 * is still empty. FillCombo queries the database by property and by earlier choices, except for
 * the task list, which comes from a fixed table keyed by asset type. The Create menu item stays
 * disabled until a task name is chosen. Its handler maps the asset type to a group, looks up a
 * matching task template and asset, inserts the Task row, copies each template parameter into a
 * TaskParameter row, and closes with OK.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.Drawing;
using System.Windows.Forms;
using System.Text;

namespace WeltaTra
{
	/// <summary>
	/// The form ends with DialogResult.OK after writing a task, or with Cancel from the Cancel menu
	/// item. Every query that filters by property uses _PropertyId, and the parameterless
	/// constructor leaves that field as Guid.Empty.
	/// </summary>
	public class CreateTask : System.Windows.Forms.Form
	{
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem MenuItemCreate;
		private System.Windows.Forms.MenuItem MenuItemCancel;
		/// <summary>
		/// The five combo boxes form a chain in this order: LocationGroup, LocationName, AssetType,
		/// AssetNumber, TaskName. Each label sits just above its box.
		/// </summary>
		internal System.Windows.Forms.ComboBox AssetNumber;
		internal System.Windows.Forms.Label LabelAssetNumber;
		internal System.Windows.Forms.ComboBox LocationGroup;
		internal System.Windows.Forms.Label LabelLocationGroup;
		internal System.Windows.Forms.ComboBox AssetType;
		internal System.Windows.Forms.Label LabelAssetType;
		internal System.Windows.Forms.ComboBox TaskName;
		internal System.Windows.Forms.Label LabelTaskName;
		internal System.Windows.Forms.Label LabelPropertyName;
		internal System.Windows.Forms.ComboBox LocationName;
		internal System.Windows.Forms.Label LabelLocationName;

		private System.ComponentModel.IContainer components;
		
		#region Constructors

		/// <summary>
		/// Builds the controls and wires their handlers. Used alone, this constructor leaves
		/// _PropertyId as Guid.Empty.
		/// </summary>
		public CreateTask()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

        /// <summary>
        /// Chains to the parameterless constructor first, so the controls exist before the property
        /// id is stored. The id is first read in the Load handler, so setting it after
        /// InitializeComponent is enough.
        /// </summary>
        public CreateTask(Guid PropertyId): this()
        {
            _PropertyId = PropertyId;
        }

		/// <summary>
		/// Releases designer components only on an explicit dispose, not during finalization, then
		/// lets the base form release its controls.
		/// </summary>
		protected override void Dispose( bool disposing ) 
		{
			if (disposing && (components != null)) 
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates the menu and controls and lays them out in one column, from the property label
		/// at the top down to the task list. It hooks each SelectedIndexChanged event, each menu
		/// Click and the form Load event to the handlers below. Each combo's Name matches a case
		/// label in FillCombo, which picks its query by that name, so renaming a control here
		/// leaves its list empty.
		/// </summary>
		private void InitializeComponent()
		{
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.MenuItemReset = new System.Windows.Forms.MenuItem();
			this.MenuItemCreate = new System.Windows.Forms.MenuItem();
			this.MenuItemCancel = new System.Windows.Forms.MenuItem();
			this.AssetNumber = new System.Windows.Forms.ComboBox();
			this.LabelAssetNumber = new System.Windows.Forms.Label();
			this.LocationGroup = new System.Windows.Forms.ComboBox();
			this.LabelLocationGroup = new System.Windows.Forms.Label();
			this.AssetType = new System.Windows.Forms.ComboBox();
			this.LabelAssetType = new System.Windows.Forms.Label();
			this.TaskName = new System.Windows.Forms.ComboBox();
			this.LabelTaskName = new System.Windows.Forms.Label();
			this.LabelPropertyName = new System.Windows.Forms.Label();
			this.LocationName = new System.Windows.Forms.ComboBox();
			this.LabelLocationName = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.Add(this.MenuItemReset);
			this.mainMenu1.MenuItems.Add(this.MenuItemCreate);
			this.mainMenu1.MenuItems.Add(this.MenuItemCancel);
			// 
			// MenuItemReset
			// 
			this.MenuItemReset.Text = "Reset";
			this.MenuItemReset.Click += new System.EventHandler(this.MenuItemReset_Click);
			// 
			// MenuItemCreate
			// 
			this.MenuItemCreate.Text = "Create";
			this.MenuItemCreate.Click += new System.EventHandler(this.MenuItemCreate_Click);
			// 
			// MenuItemCancel
			// 
			this.MenuItemCancel.Text = "Cancel";
			this.MenuItemCancel.Click += new System.EventHandler(this.MenuItemCancel_Click);
			// 
			// AssetNumber
			// 
			this.AssetNumber.Location = new System.Drawing.Point(2, 159);
			this.AssetNumber.Name = "AssetNumber";
			this.AssetNumber.Size = new System.Drawing.Size(234, 22);
			this.AssetNumber.TabIndex = 4;
			this.AssetNumber.SelectedIndexChanged += new System.EventHandler(this.AssetNumber_SelectedIndexChanged);
			// 
			// LabelAssetNumber
			// 
			this.LabelAssetNumber.Font = new System.Drawing.Font("Tahoma", 9, System.Drawing.FontStyle.Bold);
			this.LabelAssetNumber.Location = new System.Drawing.Point(2, 146);
			this.LabelAssetNumber.Name = "LabelAssetNumber";
			this.LabelAssetNumber.Size = new System.Drawing.Size(234, 14);
			this.LabelAssetNumber.Text = "Asset No:";
			// 
			// LocationGroup
			// 
			this.LocationGroup.Location = new System.Drawing.Point(2, 45);
			this.LocationGroup.Name = "LocationGroup";
			this.LocationGroup.Size = new System.Drawing.Size(234, 22);
			this.LocationGroup.TabIndex = 0;
			this.LocationGroup.SelectedIndexChanged += new System.EventHandler(this.LocationGroup_SelectedIndexChanged);
			// 
			// LabelLocationGroup
			// 
			this.LabelLocationGroup.Font = new System.Drawing.Font("Tahoma", 9, System.Drawing.FontStyle.Bold);
			this.LabelLocationGroup.Location = new System.Drawing.Point(2, 32);
			this.LabelLocationGroup.Name = "LabelLocationGroup";
			this.LabelLocationGroup.Size = new System.Drawing.Size(234, 14);
			this.LabelLocationGroup.Text = "Area:";
			// 
			// AssetType
			// 
			this.AssetType.Location = new System.Drawing.Point(2, 121);
			this.AssetType.Name = "AssetType";
			this.AssetType.Size = new System.Drawing.Size(234, 22);
			this.AssetType.TabIndex = 3;
			this.AssetType.SelectedIndexChanged += new System.EventHandler(this.AssetType_SelectedIndexChanged);
			// 
			// LabelAssetType
			// 
			this.LabelAssetType.Font = new System.Drawing.Font("Tahoma", 9, System.Drawing.FontStyle.Bold);
			this.LabelAssetType.Location = new System.Drawing.Point(2, 108);
			this.LabelAssetType.Name = "LabelAssetType";
			this.LabelAssetType.Size = new System.Drawing.Size(234, 14);
			this.LabelAssetType.Text = "Asset Type:";
			// 
			// TaskName
			// 
			this.TaskName.Location = new System.Drawing.Point(2, 197);
			this.TaskName.Name = "TaskName";
			this.TaskName.Size = new System.Drawing.Size(234, 22);
			this.TaskName.TabIndex = 5;
			this.TaskName.SelectedIndexChanged += new System.EventHandler(this.TaskName_SelectedIndexChanged);
			// 
			// LabelTaskName
			// 
			this.LabelTaskName.Font = new System.Drawing.Font("Tahoma", 9, System.Drawing.FontStyle.Bold);
			this.LabelTaskName.Location = new System.Drawing.Point(2, 184);
			this.LabelTaskName.Name = "LabelTaskName";
			this.LabelTaskName.Size = new System.Drawing.Size(234, 14);
			this.LabelTaskName.Text = "Task Name:";
			// 
			// LabelPropertyName
			// 
			this.LabelPropertyName.Font = new System.Drawing.Font("Tahoma", 9, System.Drawing.FontStyle.Bold);
			this.LabelPropertyName.Location = new System.Drawing.Point(2, 1);
			this.LabelPropertyName.Name = "LabelPropertyName";
			this.LabelPropertyName.Size = new System.Drawing.Size(234, 30);
			this.LabelPropertyName.Text = "Property:";
			// 
			// LocationName
			// 
			this.LocationName.Location = new System.Drawing.Point(2, 83);
			this.LocationName.Name = "LocationName";
			this.LocationName.Size = new System.Drawing.Size(234, 22);
			this.LocationName.TabIndex = 1;
			this.LocationName.SelectedIndexChanged += new System.EventHandler(this.LocationName_SelectedIndexChanged);
			// 
			// LabelLocationName
			// 
			this.LabelLocationName.Font = new System.Drawing.Font("Tahoma", 9, System.Drawing.FontStyle.Bold);
			this.LabelLocationName.Location = new System.Drawing.Point(2, 70);
			this.LabelLocationName.Name = "LabelLocationName";
			this.LabelLocationName.Size = new System.Drawing.Size(234, 14);
			this.LabelLocationName.Text = "Location:";
			// 
			// CreateTask
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.SystemColors.InactiveBorder;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.ControlBox = false;
			this.Controls.Add(this.TaskName);
			this.Controls.Add(this.LabelTaskName);
			this.Controls.Add(this.AssetNumber);
			this.Controls.Add(this.LabelAssetNumber);
			this.Controls.Add(this.AssetType);
			this.Controls.Add(this.LabelAssetType);
			this.Controls.Add(this.LocationName);
			this.Controls.Add(this.LabelLocationName);
			this.Controls.Add(this.LocationGroup);
			this.Controls.Add(this.LabelLocationGroup);
			this.Controls.Add(LabelPropertyName);
			this.Menu = this.mainMenu1;
			this.Name = "CreateTask";
			this.Text = "Calrivio - Create Task";
			this.Load += new System.EventHandler(this.CreateTask_Load);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Hold the current choice of each list as display text, where String.Empty means nothing
		/// is chosen. PopulateCombos reads these fields to decide which lists to enable and refill,
		/// and Load and Reset clear them.
		/// </summary>
		private String _LocationGroup = String.Empty;
		private String _LocationName = String.Empty;
		/// <summary>
		/// Set only in MenuItemCreate_Click, from _AssetType. It is matched against
		/// TaskTemplate.AssetType and stored on the new task.
		/// </summary>
		private String _PPMGroup = String.Empty;
		private String _AssetType = String.Empty;
		private String _AssetNumber = String.Empty;
		private String _TaskName = String.Empty;
        private Guid _PropertyId;
        /// <summary>
        /// Set from the chosen location name inside FillCombo. It is cleared by MenuItemReset_Click
        /// but not by the Load handler.
        /// </summary>
        private Guid _LocationId;
		private System.Windows.Forms.MenuItem MenuItemReset;

        #endregion

		/// <summary>
		/// Doubles each single quote so a value can sit inside a quoted SQL literal; for example,
		/// Men's WC becomes Men''s WC. A null value comes back as null, which concatenates as an
		/// empty string.
		/// </summary>
		private static String EscapeSql(String value)
		{
			return (value == null) ? value : value.Replace("'", "''");
		}

		/// <summary>
		/// Runs when the form loads. It shows the property's name in the header label, clears the
		/// stored choices, disables Create and fills the first list.
		/// </summary>
		private void CreateTask_Load(object sender, System.EventArgs e)
		{
            // Set the label for the client property
            LocalDatabase thisLocalDatabase = new LocalDatabase();
            // If the connection fails, the label keeps its designer text, but the choices are
            // still reset and the lists still filled, since FillCombo opens its own connection.
            if (thisLocalDatabase.ConnectToDatabase())
            {
                // If several rows match the id, the last name read is shown; if none match, the
                // label is unchanged.
                String SQLString =
                    "SELECT [Property].[Name] " +
                    "FROM [Property] " +
                    "WHERE [RowId] = '" + _PropertyId.ToString() + "'";

                SqlCeDataReader thisSqlCeDataReader = thisLocalDatabase.ExecuteSQLReader(SQLString);
                while (thisSqlCeDataReader.Read())
                {
                    LabelPropertyName.Text = thisSqlCeDataReader.GetString(0);
                }
                thisSqlCeDataReader.Close();
            }

			// Reset variables
			_LocationGroup = String.Empty;
			// _LocationId is not cleared here, unlike in MenuItemReset_Click.
			_LocationName = String.Empty;
			_AssetType = String.Empty;
			_AssetNumber = String.Empty;
			_TaskName = String.Empty;

			// Disable the create menu item until we have finished filling in all the boxes
			MenuItemCreate.Enabled = false;

			// Populate the combo boxes with available values
			PopulateCombos();

			// Return the cursor to a normal
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
		}

		/// <summary>
		/// Walks the chain from top to bottom. For each list it checks the stored choice above it
		/// and, for the lower three lists, the list's current Enabled flag; it then decides whether
		/// to enable the list and, if the list's own choice is empty, reloads it. Because of those
		/// Enabled checks, a handler must enable the next list before calling here, or that list
		/// stays disabled.
		/// </summary>
		private void PopulateCombos()
		{
			// With no area chosen, the area list is reloaded and the later branches disable every
			// list below it. This is the state after Load and after Reset.
			if(String.IsNullOrEmpty(_LocationGroup))
			{
				FillCombo(LocationGroup);
				LocationName.Enabled = false;
			}
			else
			{
				LocationName.Enabled = true;
			}

			// The location list is refilled only while its own choice is empty. So running this
			// again after a later list changes leaves the chosen location and its items in place.
			if(!String.IsNullOrEmpty(_LocationGroup) && LocationName.Enabled)
			{
				if(String.IsNullOrEmpty(_LocationName))
				{
					FillCombo(LocationName);
				}
			}
			else
			{
				LocationName.Enabled = false;
			}

			// The asset-type list needs both a chosen location and Enabled already set to true.
			// Once this branch disables the list, only LocationName_SelectedIndexChanged turns it
			// back on.
			if(!String.IsNullOrEmpty(_LocationName) && AssetType.Enabled)
			{
				AssetType.Enabled = true;
				if(String.IsNullOrEmpty(_AssetType))
				{
					FillCombo(AssetType);
				}
			}
			else
			{
				AssetType.Enabled = false;
			}
			
			// The asset list depends on the asset type. It is enabled and refilled only when no
			// asset has been chosen, so an existing asset choice keeps its list.
			if(!String.IsNullOrEmpty(_AssetType) && AssetNumber.Enabled)
			{
				
				if(String.IsNullOrEmpty(_AssetNumber))
				{
					AssetNumber.Enabled = true;
					FillCombo(AssetNumber);
				}
			}
			else
			{
				AssetNumber.Enabled = false;
			}
		
			// The task list is gated by the asset type rather than the asset. Its Enabled flag is
			// switched on by AssetNumber_SelectedIndexChanged, and Load and Reset leave it off.
			if(!String.IsNullOrEmpty(_AssetType) && TaskName.Enabled)
			{
				if(String.IsNullOrEmpty(_TaskName))
				{
					TaskName.Enabled = true;
					FillCombo(TaskName);
					return;
				}
			}
			else
			{
				TaskName.Enabled = false;
			}
		}

		/// <summary>
		/// Opens its own LocalDatabase connection, empties the given combo, then picks a query by
		/// the combo's Name and adds the first column of each row as an item. If the connection
		/// fails, the combo keeps its old items. A combo whose name has no case is left empty.
		/// </summary>
		private void FillCombo(System.Windows.Forms.ComboBox thisCombo)
		{
			LocalDatabase thisLocalDatabase = new LocalDatabase();
			if(thisLocalDatabase.ConnectToDatabase())
			{
				StringBuilder sb;
				SqlCeDataReader thisSqlCeDataReader;

				thisCombo.Items.Clear();

				switch(thisCombo.Name)
				{
					case "LocationGroup":

						sb = new StringBuilder();

						// DISTINCT keeps one entry per area name even when several groups in the
						// property share that name. The chosen name, not a group id, is carried
						// forward.
						sb.Append("SELECT DISTINCT [LocationGroup].[Name] FROM [LocationGroup] WHERE [LocationGroup].[PropertyId] ='" + _PropertyId.ToString() + "' ");

						thisSqlCeDataReader = thisLocalDatabase.ExecuteSQLReader(sb.ToString());
						while(thisSqlCeDataReader.Read())
						{
							thisCombo.Items.Add((thisSqlCeDataReader.GetString(0)).ToString());
						}	
						thisSqlCeDataReader.Close();
						thisSqlCeDataReader.Dispose();
						
						break;

					case "LocationName":

						sb = new StringBuilder();

						sb.Append("SELECT DISTINCT ");
						sb.Append("[Location].[Name] ");
						// Locations reach an area through LocationGroupMembership. The filter is
						// by area name, so every group with that name contributes locations,
						// limited to locations of this property.
						sb.Append("FROM [Location] INNER JOIN [LocationGroupMembership] ON [Location].[RowId] = [LocationGroupMembership].[LocationId] INNER JOIN [LocationGroup] ON [LocationGroupMembership].[LocationGroupId] = [LocationGroup].[RowId] ");
						sb.Append("WHERE ");
						sb.Append("[LocationGroup].[Name] = '" + EscapeSql(_LocationGroup) + "' ");
						sb.Append("AND [Location].[PropertyId] ='" + _PropertyId.ToString() + "' ");

						thisSqlCeDataReader = thisLocalDatabase.ExecuteSQLReader(sb.ToString());
						while(thisSqlCeDataReader.Read())
						{
							thisCombo.Items.Add((thisSqlCeDataReader.GetString(0)).ToString());
						}	
						thisSqlCeDataReader.Close();
						thisSqlCeDataReader.Dispose();

						break;

					case "AssetType":

                        // Resolves the chosen location name to its id within this property. If
                        // several rows match, the last one read wins. If none match, _LocationId
                        // keeps its earlier value, which is Guid.Empty after a reset. The
                        // asset-type and asset-number queries and the new task's LocationId all
                        // use this id.
                        thisSqlCeDataReader = thisLocalDatabase.ExecuteSQLReader("SELECT [RowId] FROM [Location] WHERE [Name] = '" + EscapeSql(_LocationName) + "' AND [PropertyId] = '" + _PropertyId.ToString() + "'");
                        while (thisSqlCeDataReader.Read())
                        {
                            _LocationId = thisSqlCeDataReader.GetGuid(0);
                        }
                        thisSqlCeDataReader.Close();

						// Types come from the Asset table's own AssetType column. The names in the
						// TaskName case below must match these strings exactly, or no task list
						// appears.
						thisSqlCeDataReader = thisLocalDatabase.ExecuteSQLReader("SELECT DISTINCT [AssetType] FROM [Asset] WHERE [LocationId] = '" + _LocationId.ToString() + "'");
						while(thisSqlCeDataReader.Read())
						{
							thisCombo.Items.Add((thisSqlCeDataReader.GetString(0)).ToString());
						}
						thisSqlCeDataReader.Close();
						thisSqlCeDataReader.Dispose();
						
						break;

					case "AssetNumber":
					
						// The display text is "(ScanCode) " followed by ClientName, or
						// TordatiaName when ClientName is null; for example ScanCode A12 and
						// ClientName Boiler give "(A12) Boiler". MenuItemCreate_Click finds the
						// asset by this same expression, so both must stay identical.
						thisSqlCeDataReader = thisLocalDatabase.ExecuteSQLReader("SELECT (CASE WHEN [Asset].[ScanCode] IS NOT NULL THEN '('+ [Asset].[ScanCode] + ') ' ELSE '' END + CASE WHEN [Asset].[ClientName] IS NOT NULL THEN [Asset].[ClientName] ELSE [Asset].[TordatiaName] END) AS [AssetNumber] FROM [Asset] WHERE [LocationId] = '" + _LocationId.ToString() + "' AND [AssetType] = '" + EscapeSql(_AssetType) + "'");
						while(thisSqlCeDataReader.Read())
						{
							thisCombo.Items.Add((thisSqlCeDataReader.GetString(0)).ToString());
						}
						thisSqlCeDataReader.Close();
						thisSqlCeDataReader.Dispose();
						
						break;

					case "TaskName":
					
                        
                        // Maps the asset type to the task names offered. These names must equal
                        // TaskTemplate.TaskName values for MenuItemCreate_Click to find a
                        // template. An asset type with no case gets an empty list, so no task can
                        // be chosen and Create stays disabled.
                        switch(_AssetType)
						{
							case "CisternWaterHeater":
								thisCombo.Items.Add("CleanDisinfection");
								thisCombo.Items.Add("TemperatureMonitoring");
								break;
							case "ColdWaterTank":
								thisCombo.Items.Add("CleanDisinfection");
								thisCombo.Items.Add("DropTest");
								thisCombo.Items.Add("GeneralVisualInspection");
								thisCombo.Items.Add("PressurisationVesselFlushing");
								thisCombo.Items.Add("TemperatureMonitoring");
								break;
							case "DentalFacility":
								thisCombo.Items.Add("CleanDisinfection");
								thisCombo.Items.Add("TemperatureMonitoring");
								break;
							// These twenty types share the same two tasks.
							case "AssistedBath":
                            case "Bath":
                            case "BibTap":
                            case "Bidet":
                            case "Calorifier":
                            case "Dishwasher":
                            case "DrinksBoiler":
                            case "Macerator":
                            case "OtherFacility":
                            case "PlateHeatExchanger":
                            case "RinseWasher":
                            case "IceMachine":
                            case "Sink":
                            case "SteamOven":
                            case "Urinal":
                            case "WasherDisinfector":
                            case "WaterBunnie":
                            case "WaterCooler":
                            case "WC":
                            case "WHB":
                                thisCombo.Items.Add("CleanDisinfection");
                                thisCombo.Items.Add("TemperatureMonitoring");
							    break;
                            case "DrinkFountain":
                                thisCombo.Items.Add("TemperatureMonitoring");
                                break;
							case "AirHandlingUnit":
								thisCombo.Items.Add("DripTrayCleanDisinfection");
								thisCombo.Items.Add("TrapsCleanDisinfection");
								break;
                            case "FireHoseReel":
                            case "WetRiser":
								thisCombo.Items.Add("FireHoseReelsFlushing");
								break;
                            case "FoodCabinet":
                                thisCombo.Items.Add("CleanDisinfection");
                                thisCombo.Items.Add("GeneralVisualInspection");
                                break;
							case "HydroPool":
								thisCombo.Items.Add("CleanDisinfection");
								thisCombo.Items.Add("FailSafeTesting");
								thisCombo.Items.Add("TemperatureMonitoringImmersion");
								break;
                            case "CombiBoiler":
                            case "InstantElectricWaterHeater":
                            case "InstantGasWaterHeater":
                                thisCombo.Items.Add("TemperatureMonitoring");
                                break;
                            case "LampCrusher":
								thisCombo.Items.Add("CleanDisinfection");
								thisCombo.Items.Add("FailSafeTesting");
								thisCombo.Items.Add("TemperatureMonitoringImmersion");
								break;
                            case "LowVolumeWaterHeater":
								thisCombo.Items.Add("CleanDisinfection");
								thisCombo.Items.Add("TemperatureMonitoring");
								break;
                            case "MetalWorker":
							    thisCombo.Items.Add("TemperatureMonitoring");
								break;
							case "NonDuctedAirConditioningUnit":
								thisCombo.Items.Add("GeneralVisualInspection");
								thisCombo.Items.Add("TemperatureMonitoring");
								break;
                            case "DirectShower":
                            case "ElectricShower":
                            case "EmergencyShower":
                            case "EyeWash":
                            case "PlainMixerShower":
								thisCombo.Items.Add("CleanDisinfection");
								break;
                            case "BirthingPool":
                            case "SpaBath":
                            thisCombo.Items.Add("CleanDisinfection");
                            thisCombo.Items.Add("TemperatureMonitoringImmersion");
                            break;
                            case "SpaPool":
                            case "SwimmingPool":
                                thisCombo.Items.Add("CleanDisinfection");
								thisCombo.Items.Add("FailSafeTesting");
								thisCombo.Items.Add("TemperatureMonitoringImmersion");
								break;
                            case "ThermostaticMixedShower":
								thisCombo.Items.Add("CleanDisinfection");
								thisCombo.Items.Add("FailSafeTesting");
								thisCombo.Items.Add("TemperatureMonitoringImmersion");
								break;
                            case "TMV":
								thisCombo.Items.Add("CleanDisinfection");
								thisCombo.Items.Add("FailSafeTesting");
								thisCombo.Items.Add("TemperatureMonitoringNonImmersion");
								break;
                            case "VehicleWasher":
							    thisCombo.Items.Add("TemperatureMonitoring");
                                break;
                            case "VendingMachine":
								thisCombo.Items.Add("CleanDisinfection");
								thisCombo.Items.Add("TemperatureMonitoring");
								break;
							case "WaterFeature":
								thisCombo.Items.Add("CleanDisinfection");
								thisCombo.Items.Add("FailSafeTesting");
								thisCombo.Items.Add("TemperatureMonitoringImmersion");
								break;
                            case "WaterSoftener":
                                thisCombo.Items.Add("CleanDisinfection");
                                thisCombo.Items.Add("TemperatureMonitoring");
                                break;
                            // Angellery and ColdWaterTank have the longest lists, with five tasks
                            // each. DrainFlush, ExpansionVesselFlushing and
                            // TemperatureMonitoringManual appear only under Angellery.
                            case "Angellery":
								thisCombo.Items.Add("CleanDisinfection");
								thisCombo.Items.Add("DrainFlush");
								thisCombo.Items.Add("ExpansionVesselFlushing");
								thisCombo.Items.Add("GeneralVisualInspection");
								thisCombo.Items.Add("TemperatureMonitoringManual");
								break;
							case "DustArrestor":
							case "LabFume":
								thisCombo.Items.Add("CleanDisinfection");
								thisCombo.Items.Add("GeneralVisualInspection");
								break;
						}
						break;
				}
			}
		}

		/// <summary>
		/// Convert.ToString turns a null SelectedItem into an empty string, so having no selection
		/// takes the else branch instead of throwing. Clearing the area disables the location list
		/// and clears its selection without refilling anything.
		/// </summary>
		private void LocationGroup_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(!String.IsNullOrEmpty(Convert.ToString(LocationGroup.SelectedItem)))
			{
                _LocationGroup = LocationGroup.SelectedItem.ToString();
				LocationName.Enabled = true;
				// Setting SelectedItem to an empty string clears the downstream combo's selection,
				// and its handler clears the stored choice, so the lists below are filled anew.
				LocationName.SelectedItem = String.Empty;
				// This must run after the clear above, so that _LocationName is already empty and
				// the location list is reloaded for the new area.
				PopulateCombos();
			}
			else
			{
				_LocationGroup = String.Empty;
				LocationName.Enabled = false;
				LocationName.SelectedItem = String.Empty;
			}
		}

		/// <summary>
		/// Follows the same pattern one level down. A chosen location enables and clears the
		/// asset-type list before PopulateCombos runs, and PopulateCombos then calls FillCombo for
		/// AssetType, which resolves _LocationId.
		/// </summary>
		private void LocationName_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(!String.IsNullOrEmpty(Convert.ToString(LocationName.SelectedItem)))
			{
				_LocationName = LocationName.SelectedItem.ToString();
				AssetType.Enabled = true;
				AssetType.SelectedItem = String.Empty;
				PopulateCombos();
			}
			else
			{
				_LocationName = String.Empty;
				AssetType.Enabled = false;
				AssetType.SelectedItem = String.Empty;
			}
		}

		/// <summary>
		/// Picking a type enables and clears the asset list before PopulateCombos refills it for
		/// the current _LocationId and this type.
		/// </summary>
		private void AssetType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(!String.IsNullOrEmpty(Convert.ToString(AssetType.SelectedItem)))
			{
				_AssetType = AssetType.SelectedItem.ToString();
				AssetNumber.Enabled = true;
				AssetNumber.SelectedItem = String.Empty;
				PopulateCombos();
			}
			else
			{
				_AssetType = String.Empty;
				AssetNumber.Enabled = false;
				AssetNumber.SelectedItem = String.Empty;
			}
		}

		/// <summary>
		/// Choosing an asset is what enables the task list. PopulateCombos then fills it from the
		/// fixed table for _AssetType.
		/// </summary>
		private void AssetNumber_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(!String.IsNullOrEmpty(Convert.ToString(AssetNumber.SelectedItem)))
			{
                _AssetNumber = AssetNumber.SelectedItem.ToString();
				TaskName.Enabled = true;
				TaskName.SelectedItem = String.Empty;
				PopulateCombos();
			}
			else
			{
				_AssetNumber = String.Empty;
				TaskName.Enabled = false;
				TaskName.SelectedItem = String.Empty;
			}
		}

		/// <summary>
		/// Create is enabled only here, while a task name is selected. _TaskName is the value
		/// MenuItemCreate_Click matches against TaskTemplate.
		/// </summary>
		private void TaskName_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(!String.IsNullOrEmpty(Convert.ToString(TaskName.SelectedItem)))
			{
				_TaskName = TaskName.SelectedItem.ToString();
				MenuItemCreate.Enabled = true;
			}
			else
			{
				_TaskName = String.Empty;
				MenuItemCreate.Enabled = false;
			}
		}

		/// <summary>
		/// Clears every stored choice, including _LocationId, disables Create and runs
		/// PopulateCombos again. That reloads the area list and disables the lists below it. The
		/// lower lists keep their old items while disabled, and each is refilled once the list
		/// above it has a new choice.
		/// </summary>
		private void MenuItemReset_Click(object sender, System.EventArgs e)
		{
			// Reset variables
			_LocationGroup = String.Empty;
			_LocationName = String.Empty;
			_LocationId = Guid.Empty;
			_AssetType = String.Empty;
			_AssetNumber = String.Empty;
			_TaskName = String.Empty;

			// Disable the create menu item until we have finished filling in all the boxes
			MenuItemCreate.Enabled = false;

			// Populate the combo boxes with available values
			PopulateCombos();
		}

		/// <summary>
		/// Closes without writing anything and returns Cancel to the code that showed the dialog.
		/// </summary>
		private void MenuItemCancel_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		/// <summary>
		/// Turns the selections into a new task. _AssetType picks the group, the group plus
		/// _TaskName pick the template, and _AssetNumber plus _LocationId pick the asset. A Task
		/// row and one TaskParameter row per template parameter are then inserted, and the form
		/// closes with OK.
		/// </summary>
		private void MenuItemCreate_Click(object sender, System.EventArgs e)
		{
			// Maps each asset type to the group name stored on the task and matched against
			// TaskTemplate.AssetType; for example, Bath gives DistributionServices. A type with no
			// case leaves _PPMGroup at its earlier value, which is String.Empty unless an earlier
			// click set it.
			switch(_AssetType)
			{
				case "DustArrestor":
				case "LabFume":
					_PPMGroup = "AirCleaners";
					break;
				case "CisternWaterHeater":
					_PPMGroup = "CisternHeaters";
					break;
				case "DentalFacility":
					_PPMGroup = "DentalChairs";
					break;
                case "AssistedBath":
                case "Bath":
                case "BibTap":
				case "Bidet":
				case "Dishwasher":
				case "DrinksBoiler":
				case "IceMachine":
				case "Macerator":
				case "OtherFacility":
				case "RinseWasher":
				case "Sink":
				case "SteamOven":
				case "Urinal":
				case "WasherDisinfector":
				case "WashingMachine":
				case "WaterBunnie":
				case "WaterCooler":
				case "WC":
				case "WHB":
                case "DrinkFountain":
                    _PPMGroup = "DistributionServices";
					break;
				case "AirHandlingUnit":
					_PPMGroup = "DuctedAirConditioningUnits";
					break;
                case "FireHoseReel":
				case "WetRiser":
                    _PPMGroup = "FireFightingEquipment";
					break;
				case "FoodCabinet":
					_PPMGroup = "HumidifiedFoodCabinets";
					break;
				case "HydroPool":
					_PPMGroup = "HydroPools";
					break;
				case "CombiBoiler":
				case "InstantElectricWaterHeater":
				case "InstantGasWaterHeater":
						_PPMGroup = "InstantElectricGasWaterHeaters";
					break;
				case "LampCrusher":
                    _PPMGroup = "LampCrushers";
					break;
				case "LowVolumeWaterHeater":
					_PPMGroup = "LowVolumeWaterHeaters";
					break;
				case "MetalWorker":
					_PPMGroup = "Metalworkers";
					break;
                case "NonDuctedAirConditioningUnit":
                    _PPMGroup = "NonDuctedConditioningUnits";
                    break;
 				case "DirectShower":
				case "ElectricShower":
				case "EmergencyShower":
				case "EyeWash":
				case "PlainMixerShower":
					_PPMGroup = "Showers";
					break;
				case "BirthingPool":
				case "SpaBath":
					_PPMGroup = "SpaBathsBirthingPools";
					break;
				case "SpaPool":
					_PPMGroup = "SpaPools";
					break;
				case "SwimmingPool":
					_PPMGroup = "SwimmingPools";
					break;
				case "ThermostaticMixedShower":
					_PPMGroup = "TMV";
					break;
				case "TMV":
					_PPMGroup = "TMV";
					break;
				case "VehicleWasher":
					_PPMGroup = "VehicleWashers";
					break;
				case "VendingMachine":
					_PPMGroup = "VendingMachines";
					break;
				case "WaterFeature":
					_PPMGroup = "WaterFeatures";
					break;
                case "WaterSoftener":
                    _PPMGroup = "WaterSofteners";
                    break;
                case "Angellery":
				case "Calorifier":
				case "PlateHeatExchanger":
					_PPMGroup = "WaterStorageCalorifiers";
					break;
				case "ColdWaterTank":
					_PPMGroup = "WaterStorageTanks";
					break;
			}

                // Each id starts as Guid.Empty and each number as 0. These defaults are what get
                // inserted when a lookup below finds no row.
                Guid taskTemplateId = Guid.Empty;
                Guid organisationId = Guid.Empty;
                Guid siteId = Guid.Empty;
                Guid propertyId = Guid.Empty;
                Guid assetId = Guid.Empty;
                Guid taskId = GuidUtility.NewGuid();
                int priority = 0;
                int estimatedDuration = 0;
                // The reference is PDA followed by the year, month, day, 12-hour hour and minute,
                // with no AM/PM marker, so it changes at most once a minute.
                string taskRef = "PDA" + DateTime.Now.ToString("yyMMddhhmm");

                LocalDatabase thisLocalDatabase = new LocalDatabase();
                // Looks up the template by group and task name. If several rows match, the last
                // one read supplies all four values.
                SqlCeDataReader thisSqlCeDataReader = thisLocalDatabase.ExecuteSQLReader("SELECT RowId, OrganisationId, Priority, EstimatedDuration FROM TaskTemplate WHERE AssetType = '" + EscapeSql(_PPMGroup) + "' AND TaskName = '" + EscapeSql(_TaskName) + "'");
                while (thisSqlCeDataReader.Read())
                {
                    taskTemplateId = thisSqlCeDataReader.GetGuid(0);
                    organisationId = thisSqlCeDataReader.GetGuid(1);
                    priority = thisSqlCeDataReader.GetInt32(2);
                    estimatedDuration = thisSqlCeDataReader.GetInt32(3);
                }
                thisSqlCeDataReader.Close();
                thisSqlCeDataReader.Dispose();

                // Finds the asset by its display text within the chosen location. If several
                // assets there share that text, the last one read supplies the asset, site and
                // property ids.
                thisSqlCeDataReader = thisLocalDatabase.ExecuteSQLReader("SELECT Asset.RowId, Property.SiteId, Asset.PropertyId FROM Asset INNER JOIN Property ON Asset.Propertyid = Property.RowId WHERE (CASE WHEN [Asset].[ScanCode] IS NOT NULL THEN '('+ [Asset].[ScanCode] + ') ' ELSE '' END + CASE WHEN [Asset].[ClientName] IS NOT NULL THEN [Asset].[ClientName] ELSE [Asset].[TordatiaName] END) = '" + EscapeSql(_AssetNumber) + "' AND [Asset].[LocationId] = '" + _LocationId.ToString() + "'");
                while (thisSqlCeDataReader.Read())
                {
                    assetId = thisSqlCeDataReader.GetGuid(0);
                    siteId = thisSqlCeDataReader.GetGuid(1);
                    propertyId = thisSqlCeDataReader.GetGuid(2);
                }
                thisSqlCeDataReader.Close();
                thisSqlCeDataReader.Dispose();

                // Writes the task with both CreatedOn and ScheduledDate set to the current time in
                // dd-MMM-yyyy HH:mm:ss form, Frequency set to Ad-hoc and Status set to Pending.
                // Priority and duration are inserted as bare numbers and every other value as a
                // quoted string. Session.OperativeId fills both CreatedBy and OperativeId.
                thisLocalDatabase.ExecuteSQLQuery("INSERT Task (RowId, CreatedBy, CreatedOn, OrganisationId, SiteId, PropertyId, LocationId, LocationGroupName, LocationName, TaskTemplateId, TaskRef, PPMGroup, AssetType, TaskName, Frequency, AssetId, AssetNumber, ScheduledDate, Status, Priority, EstimatedDuration, OperativeId) VALUES ('" +
                    taskId.ToString() + "','" +
                    Session.OperativeId + "','" +
                    System.DateTime.Now.ToString("dd-MMM-yyyy HH:mm:ss") + "','" +
                    organisationId.ToString() + "','" +
                    siteId.ToString() + "','" +
                    propertyId.ToString() + "','" +
                    _LocationId.ToString() + "','" +
                    EscapeSql(_LocationGroup) + "','" +
                    EscapeSql(_LocationName) + "','" +
                    taskTemplateId.ToString() + "','" +
                    taskRef + "','" +
                    EscapeSql(_PPMGroup) + "','" +
                    EscapeSql(_AssetType) + "','" +
                    EscapeSql(_TaskName) + "','" +
                    "Ad-hoc" + "','" +
                    assetId.ToString() + "','" +
                    EscapeSql(_AssetNumber) + "','" +
                    System.DateTime.Now.ToString("dd-MMM-yyyy HH:mm:ss") + "','" +
                    "Pending" + "'," +
                    priority + "," +
                    estimatedDuration + ",'" +
                    Session.OperativeId.ToString() + "')");

            // Copies the template's parameters in Ordinal order. The query converts Collect to an
            // integer so that GetInt32 can read it.
            SqlCeDataReader thisSqlCeDataReaderParameters = thisLocalDatabase.ExecuteSQLReader("SELECT RowId, ParameterName, ParameterType, ParameterDisplay, Convert(Integer, Collect), ReferenceDataType, ReferenceDataExtendedType, Ordinal FROM TaskTemplateparameter WHERE TaskTemplateId ='" + taskTemplateId + "' ORDER BY Ordinal");
            while (thisSqlCeDataReaderParameters.Read())
            {
                Guid taskTemplateParameterId = thisSqlCeDataReaderParameters.GetGuid(0);
                string parameterName = thisSqlCeDataReaderParameters.GetString(1);
                string parameterType = thisSqlCeDataReaderParameters.GetString(2);
                string parameterDisplay = thisSqlCeDataReaderParameters.GetString(3);
                int collect = thisSqlCeDataReaderParameters.GetInt32(4);
                string referenceDataType = string.Empty;
                if (!thisSqlCeDataReaderParameters.IsDBNull(5))
                {
                    referenceDataType = thisSqlCeDataReaderParameters.GetString(5);
                }
                string referenceDataExtendedType = string.Empty;
                // The two reference types may be null; the other string columns are read with
                // GetString, which throws on a null value.
                if (!thisSqlCeDataReaderParameters.IsDBNull(6))
                {
                    referenceDataExtendedType = thisSqlCeDataReaderParameters.GetString(6);
                }
                int ordinal = thisSqlCeDataReaderParameters.GetInt32(7);
                Guid taskParameterId = GuidUtility.NewGuid();

                // Each copy gets a new id and links back to both the template parameter and the
                // new task. Collect is stored as 0 or 1, so any nonzero value becomes 1 (for
                // example, 5 gives 1), and ParameterValue starts as an empty string.
                thisLocalDatabase.ExecuteSQLQuery("INSERT INTO TaskParameter (RowId, CreatedBy, CreatedOn, TaskTemplateParameterId, TaskId, ParameterName, ParameterType, ParameterDisplay, Collect, ParameterValue) VALUES ('" +
					taskParameterId.ToString() + "','" +
                    Session.OperativeId.ToString() + "','" +
                    System.DateTime.Now.ToString("dd-MMM-yyyy HH:mm:ss") + "','" +
                    taskTemplateParameterId.ToString() + "','" +
                    taskId.ToString() + "','" +
                    EscapeSql(parameterName) + "','" +
                    EscapeSql(parameterType) + "','" +
                    EscapeSql(parameterDisplay) + "'," +
                    ((collect == 0) ? 0 : 1) + ",'')");
            }
            thisSqlCeDataReaderParameters.Close();
            thisSqlCeDataReaderParameters.Dispose();

                // The new id is in Session before the form closes, so it is already set when the
                // dialog returns OK.
                Session.NewTaskId = taskId;

			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
