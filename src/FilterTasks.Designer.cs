namespace WeltaTra
{
    partial class FilterTasks
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.MenuItemReset = new System.Windows.Forms.MenuItem();
            this.MenuItemApply = new System.Windows.Forms.MenuItem();
            this.MenuItemCancel = new System.Windows.Forms.MenuItem();
            this.AssetNumber = new System.Windows.Forms.ComboBox();
            this.LabelAssetNumber = new System.Windows.Forms.Label();
            this.LocationGroup = new System.Windows.Forms.ComboBox();
            this.LabelLocationGroup = new System.Windows.Forms.Label();
            this.AssetType = new System.Windows.Forms.ComboBox();
            this.LabelAssetType = new System.Windows.Forms.Label();
            this.TaskName = new System.Windows.Forms.ComboBox();
            this.LabelTaskName = new System.Windows.Forms.Label();
            this.LabelTypeOfPlant = new System.Windows.Forms.Label();
            this.PlantType = new System.Windows.Forms.ComboBox();
            this.LabelPropertyName = new System.Windows.Forms.Label();
            this.LocationName = new System.Windows.Forms.ComboBox();
            this.LabelLocationName = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.MenuItemReset);
            this.mainMenu1.MenuItems.Add(this.MenuItemApply);
            this.mainMenu1.MenuItems.Add(this.MenuItemCancel);
            // 
            // MenuItemReset
            // 
            this.MenuItemReset.Text = "Reset";
            this.MenuItemReset.Click += new System.EventHandler(this.MenuItemReset_Click);
            // 
            // MenuItemApply
            // 
            this.MenuItemApply.Text = "Apply";
            this.MenuItemApply.Click += new System.EventHandler(this.MenuItemApply_Click);
            // 
            // MenuItemCancel
            // 
            this.MenuItemCancel.Text = "Cancel";
            this.MenuItemCancel.Click += new System.EventHandler(this.MenuItemCancel_Click);
            // 
            // AssetNumber
            // 
            this.AssetNumber.Location = new System.Drawing.Point(2, 236);
            this.AssetNumber.Name = "AssetNumber";
            this.AssetNumber.Size = new System.Drawing.Size(234, 22);
            this.AssetNumber.TabIndex = 29;
            this.AssetNumber.SelectedIndexChanged += new System.EventHandler(this.AssetNumber_SelectedIndexChanged);
            // 
            // LabelAssetNumber
            // 
            this.LabelAssetNumber.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            this.LabelAssetNumber.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.LabelAssetNumber.Location = new System.Drawing.Point(2, 221);
            this.LabelAssetNumber.Name = "LabelAssetNumber";
            this.LabelAssetNumber.Size = new System.Drawing.Size(234, 14);
            this.LabelAssetNumber.Text = "Asset No:";
            // 
            // LocationGroup
            // 
            this.LocationGroup.Location = new System.Drawing.Point(2, 160);
            this.LocationGroup.Name = "LocationGroup";
            this.LocationGroup.Size = new System.Drawing.Size(234, 22);
            this.LocationGroup.TabIndex = 28;
            this.LocationGroup.SelectedIndexChanged += new System.EventHandler(this.LocationGroup_SelectedIndexChanged);
            // 
            // LabelLocationGroup
            // 
            this.LabelLocationGroup.BackColor = System.Drawing.Color.FromArgb(192, 224, 255);
            this.LabelLocationGroup.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.LabelLocationGroup.Location = new System.Drawing.Point(2, 145);
            this.LabelLocationGroup.Name = "LabelLocationGroup";
            this.LabelLocationGroup.Size = new System.Drawing.Size(234, 14);
            this.LabelLocationGroup.Text = "Area:";
            // 
            // AssetType
            // 
            this.AssetType.Location = new System.Drawing.Point(2, 122);
            this.AssetType.Name = "AssetType";
            this.AssetType.Size = new System.Drawing.Size(234, 22);
            this.AssetType.TabIndex = 27;
            this.AssetType.SelectedIndexChanged += new System.EventHandler(this.AssetType_SelectedIndexChanged);
            // 
            // LabelAssetType
            // 
            this.LabelAssetType.BackColor = System.Drawing.Color.FromArgb(128, 192, 255);
            this.LabelAssetType.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.LabelAssetType.Location = new System.Drawing.Point(2, 107);
            this.LabelAssetType.Name = "LabelAssetType";
            this.LabelAssetType.Size = new System.Drawing.Size(234, 14);
            this.LabelAssetType.Text = "Asset Type:";
            // 
            // TaskName
            // 
            this.TaskName.Location = new System.Drawing.Point(2, 84);
            this.TaskName.Name = "TaskName";
            this.TaskName.Size = new System.Drawing.Size(234, 22);
            this.TaskName.TabIndex = 26;
            this.TaskName.SelectedIndexChanged += new System.EventHandler(this.TaskName_SelectedIndexChanged);
            // 
            // LabelTaskName
            // 
            this.LabelTaskName.BackColor = System.Drawing.Color.FromArgb(128, 192, 255);
            this.LabelTaskName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.LabelTaskName.Location = new System.Drawing.Point(2, 69);
            this.LabelTaskName.Name = "LabelTaskName";
            this.LabelTaskName.Size = new System.Drawing.Size(234, 14);
            this.LabelTaskName.Text = "Task Names:";
            // 
            // LabelTypeOfPlant
            // 
            this.LabelTypeOfPlant.BackColor = System.Drawing.Color.FromArgb(128, 192, 255);
            this.LabelTypeOfPlant.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.LabelTypeOfPlant.Location = new System.Drawing.Point(2, 31);
            this.LabelTypeOfPlant.Name = "LabelTypeOfPlant";
            this.LabelTypeOfPlant.Size = new System.Drawing.Size(234, 14);
            this.LabelTypeOfPlant.Text = "Asset Group:";
            // 
            // PlantType
            // 
            this.PlantType.Location = new System.Drawing.Point(1, 46);
            this.PlantType.Name = "PlantType";
            this.PlantType.Size = new System.Drawing.Size(236, 22);
            this.PlantType.TabIndex = 25;
            this.PlantType.SelectedIndexChanged += new System.EventHandler(this.PlantType_SelectedIndexChanged);
            // 
            // LabelPropertyName
            // 
            this.LabelPropertyName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.LabelPropertyName.Location = new System.Drawing.Point(2, 1);
            this.LabelPropertyName.Name = "LabelPropertyName";
            this.LabelPropertyName.Size = new System.Drawing.Size(234, 30);
            this.LabelPropertyName.Text = "Property:";
            // 
            // LocationName
            // 
            this.LocationName.Location = new System.Drawing.Point(2, 198);
            this.LocationName.Name = "LocationName";
            this.LocationName.Size = new System.Drawing.Size(234, 22);
            this.LocationName.TabIndex = 37;
            this.LocationName.SelectedIndexChanged += new System.EventHandler(this.LocationName_SelectedIndexChanged);
            // 
            // LabelLocationName
            // 
            this.LabelLocationName.BackColor = System.Drawing.Color.FromArgb(192, 224, 255);
            this.LabelLocationName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.LabelLocationName.Location = new System.Drawing.Point(2, 183);
            this.LabelLocationName.Name = "LabelLocationName";
            this.LabelLocationName.Size = new System.Drawing.Size(234, 14);
            this.LabelLocationName.Text = "Location:";
            // 
            // FilterTasks
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.ControlBox = false;
            this.Controls.Add(this.AssetNumber);
            this.Controls.Add(this.LabelAssetNumber);
            this.Controls.Add(this.LocationName);
            this.Controls.Add(this.LabelLocationName);
            this.Controls.Add(this.LocationGroup);
            this.Controls.Add(this.LabelLocationGroup);
            this.Controls.Add(this.AssetType);
            this.Controls.Add(this.LabelAssetType);
            this.Controls.Add(this.TaskName);
            this.Controls.Add(this.LabelTaskName);
            this.Controls.Add(this.PlantType);
            this.Controls.Add(this.LabelTypeOfPlant);
            this.Controls.Add(this.LabelPropertyName);
            this.Menu = this.mainMenu1;
            this.Name = "FilterTasks";
            this.Text = "Calrivio - Filter Tasks";
            this.Load += new System.EventHandler(this.FilterTasks_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem MenuItemApply;
        private System.Windows.Forms.MenuItem MenuItemCancel;
        internal System.Windows.Forms.ComboBox AssetNumber;
        internal System.Windows.Forms.Label LabelAssetNumber;
        internal System.Windows.Forms.ComboBox LocationGroup;
        internal System.Windows.Forms.Label LabelLocationGroup;
        internal System.Windows.Forms.ComboBox AssetType;
        internal System.Windows.Forms.Label LabelAssetType;
        internal System.Windows.Forms.ComboBox TaskName;
        internal System.Windows.Forms.Label LabelTaskName;
        internal System.Windows.Forms.Label LabelTypeOfPlant;
        internal System.Windows.Forms.ComboBox PlantType;
        internal System.Windows.Forms.Label LabelPropertyName;
        internal System.Windows.Forms.ComboBox LocationName;
        internal System.Windows.Forms.Label LabelLocationName;
        private System.Windows.Forms.MenuItem MenuItemReset;
    }
}
