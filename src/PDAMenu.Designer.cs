using System;
using System.Windows.Forms;
using System.Drawing;

namespace WeltaTra
{
    partial class PDAMenu
    {
        private System.ComponentModel.IContainer components;
        private MainMenu MenuMain;
        private MenuItem MenuItemOpen;
        private MenuItem MenuItemMenu;
        private MenuItem MenuItemFilter;
        private MenuItem MenuItemFindAsset;
        private MenuItem MenuItemCreateTask;
        private MenuItem MenuItemGetTasks;
        private MenuItem MenuItemSendTasks;
        private MenuItem MenuItemExit;
        private Label PropertyLabel;
        internal ComboBox Property;
        internal ListView Tasks;
        private ColumnHeader AssetNumberColumn;
        private ColumnHeader LocationColumn;
        private ColumnHeader TaskNameColumn;
        private ColumnHeader StatusColumn;
        internal Label StatusLabel;
        #region "Windows Form Designer generated code"

        //Form overrides dispose to clean up the component list.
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

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.MenuMain = new System.Windows.Forms.MainMenu();
            this.MenuItemOpen = new System.Windows.Forms.MenuItem();
            this.MenuItemMenu = new System.Windows.Forms.MenuItem();
            this.MenuItemFilter = new System.Windows.Forms.MenuItem();
            this.MenuItemFindAsset = new System.Windows.Forms.MenuItem();
            this.MenuItemCreateTask = new System.Windows.Forms.MenuItem();
            this.MenuItemGetTasks = new System.Windows.Forms.MenuItem();
            this.MenuItemSendTasks = new System.Windows.Forms.MenuItem();
            this.MenuItemExit = new System.Windows.Forms.MenuItem();
            this.PropertyLabel = new System.Windows.Forms.Label();
            this.Property = new System.Windows.Forms.ComboBox();
            this.Tasks = new System.Windows.Forms.ListView();
            this.AssetNumberColumn = new System.Windows.Forms.ColumnHeader();
            this.LocationColumn = new System.Windows.Forms.ColumnHeader();
            this.TaskNameColumn = new System.Windows.Forms.ColumnHeader();
            this.StatusColumn = new System.Windows.Forms.ColumnHeader();
            this.StatusLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            //
            //MenuMain
            //
            this.MenuMain.MenuItems.Add(this.MenuItemOpen);
            this.MenuMain.MenuItems.Add(this.MenuItemMenu);
            //
            //MenuItemOpen
            //
            this.MenuItemOpen.Text = "Open";
            this.MenuItemOpen.Click += new System.EventHandler(this.MenuItemOpen_Click);
            //
            //MenuItemMenu
            //
            this.MenuItemMenu.MenuItems.Add(this.MenuItemFilter);
            this.MenuItemMenu.MenuItems.Add(this.MenuItemFindAsset);
            this.MenuItemMenu.MenuItems.Add(this.MenuItemCreateTask);
            this.MenuItemMenu.MenuItems.Add(this.MenuItemGetTasks);
            this.MenuItemMenu.MenuItems.Add(this.MenuItemSendTasks);
            this.MenuItemMenu.MenuItems.Add(this.MenuItemExit);
            this.MenuItemMenu.Text = "Menu";
            //
            //MenuItemFilter
            //
            this.MenuItemFilter.Text = "Filter";
            this.MenuItemFilter.Click += new System.EventHandler(this.MenuItemFilter_Click);
            //
            //MenuItemFindAsset
            //
            this.MenuItemFindAsset.Text = "Find Asset";
            this.MenuItemFindAsset.Click += new System.EventHandler(this.MenuItemFindAsset_Click);
            //
            //MenuItemCreateTask
            //
            this.MenuItemCreateTask.Text = "Create Task";
            this.MenuItemCreateTask.Click += new System.EventHandler(this.MenuItemCreateTask_Click);
            //
            //MenuItemGetTasks
            //
            this.MenuItemGetTasks.Text = "Get Tasks";
            this.MenuItemGetTasks.Click += new System.EventHandler(this.MenuItemGetTasks_Click);
            //
            //MenuItemSendTasks
            //
            this.MenuItemSendTasks.Text = "Send Tasks";
            this.MenuItemSendTasks.Click += new System.EventHandler(this.MenuItemSendTasks_Click);
            //
            //MenuItemExit
            //
            this.MenuItemExit.Text = "Exit";
            this.MenuItemExit.Click += new System.EventHandler(this.MenuItemExit_Click);
            //
            //PropertyLabel
            //
            this.PropertyLabel.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            this.PropertyLabel.Font = new System.Drawing.Font("Tahoma", 9.0f, System.Drawing.FontStyle.Bold);
            this.PropertyLabel.Location = new System.Drawing.Point(2, 2);
            this.PropertyLabel.Name = "PropertyLabel";
            this.PropertyLabel.Size = new System.Drawing.Size(236, 14);
            this.PropertyLabel.Text = "Property:";
            //
            //Property
            //
            this.Property.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Property.Location = new System.Drawing.Point(2, 17);
            this.Property.Name = "Property";
            this.Property.Size = new System.Drawing.Size(236, 22);
            this.Property.TabIndex = 1;
            this.Property.SelectedIndexChanged += new System.EventHandler(this.Property_SelectedIndexChanged);
            //
            //Tasks
            //
            this.Tasks.Columns.Add(this.AssetNumberColumn);
            this.Tasks.Columns.Add(this.LocationColumn);
            this.Tasks.Columns.Add(this.TaskNameColumn);
            this.Tasks.Columns.Add(this.StatusColumn);
            this.Tasks.Font = new System.Drawing.Font("Tahoma", 8.0f, System.Drawing.FontStyle.Regular);
            this.Tasks.FullRowSelect = true;
            this.Tasks.HideSelection = false;
            this.Tasks.Location = new System.Drawing.Point(2, 42);
            this.Tasks.MultiSelect = false;
            this.Tasks.Name = "Tasks";
            this.Tasks.Size = new System.Drawing.Size(236, 200);
            this.Tasks.TabIndex = 2;
            this.Tasks.View = System.Windows.Forms.View.Details;
            this.Tasks.DoubleClick += new System.EventHandler(this.MenuItemOpen_Click);
            //
            //AssetNumberColumn
            //
            this.AssetNumberColumn.Text = "Asset No";
            this.AssetNumberColumn.Width = 70;
            //
            //LocationColumn
            //
            this.LocationColumn.Text = "Location";
            this.LocationColumn.Width = 60;
            //
            //TaskNameColumn
            //
            this.TaskNameColumn.Text = "Task";
            this.TaskNameColumn.Width = 60;
            //
            //StatusColumn
            //
            this.StatusColumn.Text = "Status";
            this.StatusColumn.Width = 45;
            //
            //StatusLabel
            //
            this.StatusLabel.Font = new System.Drawing.Font("Tahoma", 8.0f, System.Drawing.FontStyle.Regular);
            this.StatusLabel.Location = new System.Drawing.Point(2, 244);
            this.StatusLabel.Name = "StatusLabel";
            this.StatusLabel.Size = new System.Drawing.Size(236, 22);
            //
            //PDAMenu
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96.0f, 96.0f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.ControlBox = false;
            this.Controls.Add(this.StatusLabel);
            this.Controls.Add(this.Tasks);
            this.Controls.Add(this.Property);
            this.Controls.Add(this.PropertyLabel);
            this.Menu = this.MenuMain;
            this.Name = "PDAMenu";
            this.Text = "Tasks";
            this.Load += new System.EventHandler(this.PDAMenu_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
