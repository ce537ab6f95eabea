/*
 * Lets the user type an asset number and turns it into a SQL filter fragment stored in the shared
 * Session.TaskFilter. On load it looks up the current property's name by its id in the local
 * database and shows it in the header label. Apply builds the fragment and closes with OK. Reset
 * only clears the shared filter. Cancel clears the filter and the text box, then closes with
 * Cancel. The property id must come through the Guid constructor for the name lookup to use it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using System.Data;
using System.Text;

namespace WeltaTra
{
    /// <summary>
    /// FindAsset form. Custom version of the standard Find
    /// which only displays the columns needed for finding assets
    /// </summary>
    public class FindAsset : System.Windows.Forms.Form
    {
        /// <summary>
        /// Set only by the Guid constructor and read by the Load query.
        /// </summary>
        private Guid _PropertyId;

        private string _AssetNumber = string.Empty;

        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem MenuItemReset;
        private System.Windows.Forms.MenuItem MenuItemApply;
        private System.Windows.Forms.MenuItem MenuItemCancel;
        internal System.Windows.Forms.Label LabelPropertyName;
        internal System.Windows.Forms.TextBox AssetNumber;
        internal System.Windows.Forms.Label AssetNumberLabel;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Constructor.
        /// </summary>
        public FindAsset() :
            base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="PropertyId">The id of the current property.</param>
        public FindAsset(Guid PropertyId) :
            this()
        {
            _PropertyId = PropertyId;
        }

        /// <summary>
        /// Handles the Reset button click event.
        /// </summary>
        /// <param name="sender">Reference to the object.</param>
        /// <param name="e">The event arguments.</param>
        private void MenuItemReset_Click(object sender, System.EventArgs e)
        {
            // Reset clears the shared filter but leaves the typed text and keeps the dialog open.
            Session.TaskFilter = string.Empty;
        }

        /// <summary>
        /// Handles the Apply button click event.
        /// </summary>
        /// <param name="sender">Reference to the object.</param>
        /// <param name="e">The event arguments.</param>
        private void MenuItemApply_Click(object sender, System.EventArgs e)
        {
            StringBuilder TaskFilter = new StringBuilder();
                
            // An empty box gives an empty fragment, so Apply then clears the filter much as Reset
            // does, apart from closing.
            if (!string.IsNullOrEmpty(this.AssetNumber.Text))
            {
                // Single quotes are doubled so the typed text stays inside the SQL string literal.
                // The % on both sides matches the number anywhere, so "12" matches "A120". The
                // trailing " AND " means the fragment is not a complete condition on its own.
                TaskFilter.Append("[Task].[AssetNumber] LIKE " +
                    "'%" + this.AssetNumber.Text.Replace("'", "''") + "%' AND ");
            }
            
            Session.TaskFilter = TaskFilter.ToString();

            // Setting DialogResult lets a ShowDialog caller tell Apply from Cancel.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Handles the Cancel button click event.
        /// </summary>
        /// <param name="sender">Reference to the object.</param>
        /// <param name="e">The event arguments.</param>
        private void MenuItemCancel_Click(object sender, System.EventArgs e)
        {
            // Cancel also discards any filter set by an earlier Apply, not just edits made in this
            // visit.
            Session.TaskFilter = string.Empty;

            this.AssetNumber.Text = string.Empty;

            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Handles the Load event.
        /// </summary>
        /// <param name="sender">Reference to the object.</param>
        /// <param name="e">The event arguments.</param>
        private void FindAsset_Load(object sender, System.EventArgs e)
        {
            LocalDatabase Database = new LocalDatabase();

            // If the connection fails, the label keeps its designer text "Property:".
            if (Database.ConnectToDatabase())
            {
                string sSql = "SELECT " +
                    "[Property].[Name] " +
                    "FROM [Property] WHERE [RowId] = '" + _PropertyId.ToString() + "'";

                SqlCeDataReader Data = Database.ExecuteSQLReader(sSql);

                // If several rows match, the last name read wins. If none match, the label is
                // unchanged.
                while (Data.Read())
                {
                    this.LabelPropertyName.Text = Data.GetString(0);
                }

                Data.Close();
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.MenuItemReset = new System.Windows.Forms.MenuItem();
            this.MenuItemApply = new System.Windows.Forms.MenuItem();
            this.MenuItemCancel = new System.Windows.Forms.MenuItem();
            this.LabelPropertyName = new System.Windows.Forms.Label();
            this.AssetNumber = new System.Windows.Forms.TextBox();
            this.AssetNumberLabel = new System.Windows.Forms.Label();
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
            // LabelPropertyName
            //
            this.LabelPropertyName.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.LabelPropertyName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.LabelPropertyName.Location = new System.Drawing.Point(0, 0);
            this.LabelPropertyName.Name = "LabelPropertyName";
            this.LabelPropertyName.Size = new System.Drawing.Size(234, 30);
            this.LabelPropertyName.Text = "Property:";
            //
            // AssetNumber
            //
            this.AssetNumber.Location = new System.Drawing.Point(3, 79);
            this.AssetNumber.Name = "AssetNumber";
            this.AssetNumber.Size = new System.Drawing.Size(231, 21);
            this.AssetNumber.TabIndex = 1434;
            //
            // AssetNumberLabel
            //
            this.AssetNumberLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.AssetNumberLabel.Location = new System.Drawing.Point(3, 56);
            this.AssetNumberLabel.Name = "AssetNumberLabel";
            this.AssetNumberLabel.Size = new System.Drawing.Size(105, 20);
            this.AssetNumberLabel.Text = "Asset Number:";
            //
            // FindAsset
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.ControlBox = false;
            this.Controls.Add(this.AssetNumber);
            this.Controls.Add(this.AssetNumberLabel);
            this.Controls.Add(this.LabelPropertyName);
            this.Menu = this.mainMenu1;
            this.MinimizeBox = false;
            this.Name = "FindAsset";
            this.Text = "Calrivio - Find Asset";
            this.Load += new System.EventHandler(this.FindAsset_Load);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when disposing is true.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

    }

}
