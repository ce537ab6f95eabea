namespace WeltaTra
{
    partial class KeyPad
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.Button_Delete = new System.Windows.Forms.Button();
            this.Button_Close = new System.Windows.Forms.Button();
            this.Button_9 = new System.Windows.Forms.Button();
            this.Button_0 = new System.Windows.Forms.Button();
            this.Button_Dot = new System.Windows.Forms.Button();
            this.Button_5 = new System.Windows.Forms.Button();
            this.Button_6 = new System.Windows.Forms.Button();
            this.Button_7 = new System.Windows.Forms.Button();
            this.Button_8 = new System.Windows.Forms.Button();
            this.Button_2 = new System.Windows.Forms.Button();
            this.Button_3 = new System.Windows.Forms.Button();
            this.Button_4 = new System.Windows.Forms.Button();
            this.Button_1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // Button_Delete
            // 
            this.Button_Delete.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.Button_Delete.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Button_Delete.Location = new System.Drawing.Point(20, 40);
            this.Button_Delete.Name = "Button_Delete";
            this.Button_Delete.Size = new System.Drawing.Size(20, 20);
            this.Button_Delete.TabIndex = 11;
            this.Button_Delete.Text = "<-";
            this.Button_Delete.Click += new System.EventHandler(this.KeyPadButtons_Click);
            // 
            // Button_Close
            // 
            this.Button_Close.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.Button_Close.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Button_Close.Location = new System.Drawing.Point(40, 40);
            this.Button_Close.Name = "Button_Close";
            this.Button_Close.Size = new System.Drawing.Size(60, 20);
            this.Button_Close.TabIndex = 12;
            this.Button_Close.Text = "Close";
            this.Button_Close.Click += new System.EventHandler(this.KeyPadButtons_Click);
            // 
            // Button_9
            // 
            this.Button_9.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.Button_9.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Button_9.Location = new System.Drawing.Point(60, 20);
            this.Button_9.Name = "Button_9";
            this.Button_9.Size = new System.Drawing.Size(20, 20);
            this.Button_9.TabIndex = 8;
            this.Button_9.Text = "9";
            this.Button_9.Click += new System.EventHandler(this.KeyPadButtons_Click);
            // 
            // Button_0
            // 
            this.Button_0.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.Button_0.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Button_0.Location = new System.Drawing.Point(80, 20);
            this.Button_0.Name = "Button_0";
            this.Button_0.Size = new System.Drawing.Size(20, 20);
            this.Button_0.TabIndex = 9;
            this.Button_0.Text = "0";
            this.Button_0.Click += new System.EventHandler(this.KeyPadButtons_Click);
            // 
            // Button_Dot
            // 
            this.Button_Dot.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.Button_Dot.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Button_Dot.Location = new System.Drawing.Point(0, 40);
            this.Button_Dot.Name = "Button_Dot";
            this.Button_Dot.Size = new System.Drawing.Size(20, 20);
            this.Button_Dot.TabIndex = 10;
            this.Button_Dot.Text = ".";
            this.Button_Dot.Click += new System.EventHandler(this.KeyPadButtons_Click);
            // 
            // Button_5
            // 
            this.Button_5.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.Button_5.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Button_5.Location = new System.Drawing.Point(80, 0);
            this.Button_5.Name = "Button_5";
            this.Button_5.Size = new System.Drawing.Size(20, 20);
            this.Button_5.TabIndex = 4;
            this.Button_5.Text = "5";
            this.Button_5.Click += new System.EventHandler(this.KeyPadButtons_Click);
            // 
            // Button_6
            // 
            this.Button_6.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.Button_6.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Button_6.Location = new System.Drawing.Point(0, 20);
            this.Button_6.Name = "Button_6";
            this.Button_6.Size = new System.Drawing.Size(20, 20);
            this.Button_6.TabIndex = 5;
            this.Button_6.Text = "6";
            this.Button_6.Click += new System.EventHandler(this.KeyPadButtons_Click);
            // 
            // Button_7
            // 
            this.Button_7.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.Button_7.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Button_7.Location = new System.Drawing.Point(20, 20);
            this.Button_7.Name = "Button_7";
            this.Button_7.Size = new System.Drawing.Size(20, 20);
            this.Button_7.TabIndex = 6;
            this.Button_7.Text = "7";
            this.Button_7.Click += new System.EventHandler(this.KeyPadButtons_Click);
            // 
            // Button_8
            // 
            this.Button_8.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.Button_8.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Button_8.Location = new System.Drawing.Point(40, 20);
            this.Button_8.Name = "Button_8";
            this.Button_8.Size = new System.Drawing.Size(20, 20);
            this.Button_8.TabIndex = 7;
            this.Button_8.Text = "8";
            this.Button_8.Click += new System.EventHandler(this.KeyPadButtons_Click);
            // 
            // Button_2
            // 
            this.Button_2.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.Button_2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Button_2.Location = new System.Drawing.Point(20, 0);
            this.Button_2.Name = "Button_2";
            this.Button_2.Size = new System.Drawing.Size(20, 20);
            this.Button_2.TabIndex = 1;
            this.Button_2.Text = "2";
            this.Button_2.Click += new System.EventHandler(this.KeyPadButtons_Click);
            // 
            // Button_3
            // 
            this.Button_3.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.Button_3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Button_3.Location = new System.Drawing.Point(40, 0);
            this.Button_3.Name = "Button_3";
            this.Button_3.Size = new System.Drawing.Size(20, 20);
            this.Button_3.TabIndex = 2;
            this.Button_3.Text = "3";
            this.Button_3.Click += new System.EventHandler(this.KeyPadButtons_Click);
            // 
            // Button_4
            // 
            this.Button_4.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.Button_4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Button_4.Location = new System.Drawing.Point(60, 0);
            this.Button_4.Name = "Button_4";
            this.Button_4.Size = new System.Drawing.Size(20, 20);
            this.Button_4.TabIndex = 3;
            this.Button_4.Text = "4";
            this.Button_4.Click += new System.EventHandler(this.KeyPadButtons_Click);
            // 
            // Button_1
            // 
            this.Button_1.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.Button_1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Button_1.Location = new System.Drawing.Point(0, 0);
            this.Button_1.Name = "Button_1";
            this.Button_1.Size = new System.Drawing.Size(20, 20);
            this.Button_1.TabIndex = 0;
            this.Button_1.Text = "1";
            this.Button_1.Click += new System.EventHandler(this.KeyPadButtons_Click);
            // 
            // KeyPad
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.ClientSize = new System.Drawing.Size(100, 60);
            this.ControlBox = false;
            this.Controls.Add(this.Button_Close);
            this.Controls.Add(this.Button_Delete);
            this.Controls.Add(this.Button_Dot);
            this.Controls.Add(this.Button_0);
            this.Controls.Add(this.Button_9);
            this.Controls.Add(this.Button_8);
            this.Controls.Add(this.Button_7);
            this.Controls.Add(this.Button_6);
            this.Controls.Add(this.Button_5);
            this.Controls.Add(this.Button_4);
            this.Controls.Add(this.Button_3);
            this.Controls.Add(this.Button_2);
            this.Controls.Add(this.Button_1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "KeyPad";
            this.Text = "KeyPad";
            this.ResumeLayout(false);

        }

        #endregion

        internal System.Windows.Forms.Button Button_Delete;
        internal System.Windows.Forms.Button Button_Close;
        internal System.Windows.Forms.Button Button_9;
        internal System.Windows.Forms.Button Button_0;
        internal System.Windows.Forms.Button Button_Dot;
        internal System.Windows.Forms.Button Button_5;
        internal System.Windows.Forms.Button Button_6;
        internal System.Windows.Forms.Button Button_7;
        internal System.Windows.Forms.Button Button_8;
        internal System.Windows.Forms.Button Button_2;
        internal System.Windows.Forms.Button Button_3;
        internal System.Windows.Forms.Button Button_4;
        internal System.Windows.Forms.Button Button_1;
    }
}
