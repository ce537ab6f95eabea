using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Globalization;
using System.Runtime.InteropServices;

namespace WeltaTra
{
    public class TaskTimes : Form
    {
        private Guid _TaskId;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private MainMenu MenuMain;
        private MenuItem MenuItemSave;
        private MenuItem MenuItemCancel;
        internal System.Windows.Forms.Label LabelInstruction;
        internal System.Windows.Forms.TextBox TaskTime;
        internal System.Windows.Forms.Label LabelTask;
        internal System.Windows.Forms.TextBox TravelTime;
        internal System.Windows.Forms.Label LabelTravel;
        private System.Windows.Forms.Button FloatingButton;
        internal System.Windows.Forms.Label LabelLocation;
        internal System.Windows.Forms.Label LabelTaskType;
        internal System.Windows.Forms.Label LabelTaskAssetType;

        public TaskTimes()
        {
            InitializeComponent();
        }

        public TaskTimes(Guid TaskId)
            : this()
        {
            _TaskId = TaskId;
        }

        private void MenuItemSave_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(this.TaskTime.Text) || String.IsNullOrEmpty(this.TravelTime.Text))
            {
                MessageBox.Show("Complete both Task Time and Travel Time!");
                return;
            }
            try
            {
                decimal taskMinutes = decimal.Parse(this.TaskTime.Text, NumberStyles.Number, CultureInfo.InvariantCulture);
                decimal travelMinutes = decimal.Parse(this.TravelTime.Text, NumberStyles.Number, CultureInfo.InvariantCulture);

                LocalDatabase Dbase = new LocalDatabase();
                if (Dbase.ConnectToDatabase())
                {
                    Dbase.ExecuteSQLQuery("UPDATE [Task] SET [ActualDuration] = " + taskMinutes.ToString(CultureInfo.InvariantCulture) + ", [TravelDuration] = " + travelMinutes.ToString(CultureInfo.InvariantCulture) + " WHERE RowId = '" + this._TaskId + "'");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("writing settings:" + ex.Message);
                return;
            }
            // close
            this.DialogResult = DialogResult.OK;
        }

        private void MenuItemCancel_Click(object sender, EventArgs e)
        {
            // close
            this.DialogResult = DialogResult.Cancel;
        }

        private void NumberBox_GotFocus(object sender, EventArgs e)
        {
            Utility Util = new Utility();
            if (((TextBox)sender).Tag == null || ((TextBox)sender).Tag.ToString() == String.Empty)
            {
                ((TextBox)sender).Tag = new TemperatureProfile();
            }
            Util.TypeOnKeyPad((TextBox)(sender), this.FloatingButton);
            return;
        }

        private void TaskTimes_Load(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            LocalDatabase dbase = new LocalDatabase();
            if (dbase.ConnectToDatabase())
            {
                StringBuilder sSql = new StringBuilder();
                sSql.Append("SELECT [Task].[LocationName], [Task].[TaskName],[Task].[AssetType] FROM [Task] ");
                sSql.Append("WHERE [Task].[RowId] = '" + _TaskId.ToString() + "' ");
                DataTable Temp = dbase.GetTableData("TaskData", sSql.ToString());

                if (Temp.Rows.Count > 0)
                {
                    this.LabelTaskAssetType.Text = Temp.Rows[0]["AssetType"].ToString();
                    this.LabelTaskType.Text = Temp.Rows[0]["TaskName"].ToString();
                    this.LabelLocation.Text = Temp.Rows[0]["LocationName"].ToString();
                }
                else
                {
                    this.LabelTaskAssetType.Text = "Task not found";
                    this.LabelTaskType.Text = "not known";
                    this.LabelLocation.Text = "not known";
                }
            }

            Cursor.Current = Cursors.Default;
        }
        #region Windows Form Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            MenuMain = new MainMenu();
            MenuItemSave = new MenuItem();
            MenuItemCancel = new MenuItem();
            this.LabelInstruction = new System.Windows.Forms.Label();
            this.TaskTime = new System.Windows.Forms.TextBox();
            this.LabelTask = new System.Windows.Forms.Label();
            this.TravelTime = new System.Windows.Forms.TextBox();
            this.LabelTravel = new System.Windows.Forms.Label();
            this.FloatingButton = new System.Windows.Forms.Button();
            this.LabelLocation = new System.Windows.Forms.Label();
            this.LabelTaskType = new System.Windows.Forms.Label();
            this.LabelTaskAssetType = new System.Windows.Forms.Label();
            this.SuspendLayout();
            //
            // MenuMain
            //
            this.MenuMain.MenuItems.Add(MenuItemSave);
            this.MenuMain.MenuItems.Add(MenuItemCancel);
            this.MenuItemSave.Text = "Save";
            this.MenuItemSave.Click += new EventHandler(MenuItemSave_Click);
            this.MenuItemCancel.Text = "Cancel";
            this.MenuItemCancel.Click += new EventHandler(MenuItemCancel_Click);
            // 
            // LabelInstruction
            // 
            this.LabelInstruction.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.LabelInstruction.Location = new System.Drawing.Point(13, 112);
            this.LabelInstruction.Name = "LabelInstruction";
            this.LabelInstruction.Size = new System.Drawing.Size(208, 29);
            this.LabelInstruction.Text = "Form to fill out the time taken for this task";
            // 
            // TaskTime
            // 
            this.TaskTime.Location = new System.Drawing.Point(12, 216);
            this.TaskTime.Name = "TaskTime";
            this.TaskTime.Size = new System.Drawing.Size(208, 21);
            this.TaskTime.TabIndex = 8;
            this.TaskTime.GotFocus += new System.EventHandler(this.NumberBox_GotFocus);
            // 
            // LabelTask
            // 
            this.LabelTask.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.LabelTask.Location = new System.Drawing.Point(12, 199);
            this.LabelTask.Name = "LabelTask";
            this.LabelTask.Size = new System.Drawing.Size(209, 16);
            this.LabelTask.Text = "Time taken for task in minutes";
            // 
            // TravelTime
            // 
            this.TravelTime.Location = new System.Drawing.Point(12, 163);
            this.TravelTime.Name = "TravelTime";
            this.TravelTime.Size = new System.Drawing.Size(208, 21);
            this.TravelTime.TabIndex = 7;
            this.TravelTime.GotFocus += new System.EventHandler(this.NumberBox_GotFocus);
            // 
            // LabelTravel
            // 
            this.LabelTravel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.LabelTravel.Location = new System.Drawing.Point(12, 145);
            this.LabelTravel.Name = "LabelTravel";
            this.LabelTravel.Size = new System.Drawing.Size(209, 15);
            this.LabelTravel.Text = "Time taken to Travel in minutes";
            // 
            // FloatingButton
            // 
            this.FloatingButton.Location = new System.Drawing.Point(0, 0);
            this.FloatingButton.Name = "FloatingButton";
            this.FloatingButton.Size = new System.Drawing.Size(1, 1);
            this.FloatingButton.TabIndex = 1420;
            // 
            // LabelLocation
            // 
            this.LabelLocation.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.LabelLocation.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.LabelLocation.ForeColor = System.Drawing.SystemColors.ActiveBorder;
            this.LabelLocation.Location = new System.Drawing.Point(3, 44);
            this.LabelLocation.Name = "LabelLocation";
            this.LabelLocation.Size = new System.Drawing.Size(227, 46);
            this.LabelLocation.Text = "Sample Suite, Ward 1, Ground Floor, Consulting Room 1, G4/053, Ensuite";
            this.LabelLocation.TextAlign = ContentAlignment.TopCenter;
            // 
            // LabelTaskType
            // 
            this.LabelTaskType.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.LabelTaskType.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.LabelTaskType.Location = new System.Drawing.Point(3, 22);
            this.LabelTaskType.Name = "LabelTaskType";
            this.LabelTaskType.Size = new System.Drawing.Size(227, 22);
            this.LabelTaskType.Text = "Temperature Monitoring";
            this.LabelTaskType.TextAlign = ContentAlignment.TopCenter;
            // 
            // LabelTaskAssetType
            // 
            this.LabelTaskAssetType.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.LabelTaskAssetType.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.LabelTaskAssetType.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.LabelTaskAssetType.Location = new System.Drawing.Point(3, 0);
            this.LabelTaskAssetType.Name = "LabelTaskAssetType";
            this.LabelTaskAssetType.Size = new System.Drawing.Size(227, 22);
            this.LabelTaskAssetType.Text = "Sentinel Outlet - Wash Hand Basin";
            this.LabelTaskAssetType.TextAlign = ContentAlignment.TopCenter;
            // 
            // TaskTimes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.ControlBox = false;
            this.Controls.Add(this.LabelLocation);
            this.Controls.Add(this.LabelTaskType);
            this.Controls.Add(this.LabelTaskAssetType);
            this.Controls.Add(this.FloatingButton);
            this.Controls.Add(this.LabelInstruction);
            this.Controls.Add(this.TaskTime);
            this.Controls.Add(this.LabelTask);
            this.Controls.Add(this.TravelTime);
            this.Controls.Add(this.LabelTravel);
            this.Menu = MenuMain;
            this.Name = "TaskTimes";
            this.Text = "Task Times";
            this.Load += new EventHandler(TaskTimes_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
