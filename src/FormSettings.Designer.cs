namespace MyGoals
{
    partial class FormSettings
    {
        private System.Windows.Forms.MainMenu mainMenu;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblHours;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblAnd;
        private System.Windows.Forms.ComboBox cbFrom;
        private System.Windows.Forms.ComboBox cbTo;
        private System.Windows.Forms.MenuItem miSave;
        private System.Windows.Forms.MenuItem miCancel;
        private Controls.NumberTextBox tbInterval;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RadioButton rbOn;
        private System.Windows.Forms.RadioButton rbOff;
        private Microsoft.WindowsCE.Forms.InputPanel inputPanel;
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainMenu = new System.Windows.Forms.MainMenu();
            this.miSave = new System.Windows.Forms.MenuItem();
            this.miCancel = new System.Windows.Forms.MenuItem();
            this.label1 = new System.Windows.Forms.Label();
            this.lblHours = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblAnd = new System.Windows.Forms.Label();
            this.cbFrom = new System.Windows.Forms.ComboBox();
            this.cbTo = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.rbOn = new System.Windows.Forms.RadioButton();
            this.rbOff = new System.Windows.Forms.RadioButton();
            this.inputPanel = new Microsoft.WindowsCE.Forms.InputPanel();
            this.tbInterval = new MyGoals.Controls.NumberTextBox();
            this.SuspendLayout();
            // 
            // mainMenu
            // 
            this.mainMenu.MenuItems.Add(this.miSave);
            this.mainMenu.MenuItems.Add(this.miCancel);
            // 
            // miSave
            // 
            this.miSave.Text = "Save";
            this.miSave.Click += new System.EventHandler(this.miSave_Click);
            // 
            // miCancel
            // 
            this.miCancel.Text = "Cancel";
            this.miCancel.Click += new System.EventHandler(this.miCancel_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(3, 43);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(122, 20);
            this.label1.Text = "Notification Interval";
            // 
            // lblHours
            // 
            this.lblHours.Location = new System.Drawing.Point(175, 43);
            this.lblHours.Name = "lblHours";
            this.lblHours.Size = new System.Drawing.Size(49, 20);
            this.lblHours.Text = "hours";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(3, 72);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(122, 20);
            this.label2.Text = "No notification from";
            // 
            // lblAnd
            // 
            this.lblAnd.Location = new System.Drawing.Point(176, 71);
            this.lblAnd.Name = "lblAnd";
            this.lblAnd.Size = new System.Drawing.Size(13, 20);
            this.lblAnd.Text = "-";
            // 
            // cbFrom
            // 
            this.cbFrom.Items.Add("00:00");
            this.cbFrom.Items.Add("01:00");
            this.cbFrom.Items.Add("02:00");
            this.cbFrom.Items.Add("03:00");
            this.cbFrom.Items.Add("04:00");
            this.cbFrom.Items.Add("05:00");
            this.cbFrom.Items.Add("06:00");
            this.cbFrom.Items.Add("07:00");
            this.cbFrom.Items.Add("08:00");
            this.cbFrom.Items.Add("09:00");
            this.cbFrom.Items.Add("10:00");
            this.cbFrom.Items.Add("11:00");
            this.cbFrom.Items.Add("12:00");
            this.cbFrom.Items.Add("13:00");
            this.cbFrom.Items.Add("14:00");
            this.cbFrom.Items.Add("15:00");
            this.cbFrom.Items.Add("16:00");
            this.cbFrom.Items.Add("17:00");
            this.cbFrom.Items.Add("18:00");
            this.cbFrom.Items.Add("19:00");
            this.cbFrom.Items.Add("20:00");
            this.cbFrom.Items.Add("21:00");
            this.cbFrom.Items.Add("22:00");
            this.cbFrom.Items.Add("23:00");
            this.cbFrom.Location = new System.Drawing.Point(123, 69);
            this.cbFrom.Name = "cbFrom";
            this.cbFrom.Size = new System.Drawing.Size(51, 22);
            this.cbFrom.TabIndex = 3;
            // 
            // cbTo
            // 
            this.cbTo.Items.Add("00:00");
            this.cbTo.Items.Add("01:00");
            this.cbTo.Items.Add("02:00");
            this.cbTo.Items.Add("03:00");
            this.cbTo.Items.Add("04:00");
            this.cbTo.Items.Add("05:00");
            this.cbTo.Items.Add("06:00");
            this.cbTo.Items.Add("07:00");
            this.cbTo.Items.Add("08:00");
            this.cbTo.Items.Add("09:00");
            this.cbTo.Items.Add("10:00");
            this.cbTo.Items.Add("11:00");
            this.cbTo.Items.Add("12:00");
            this.cbTo.Items.Add("13:00");
            this.cbTo.Items.Add("14:00");
            this.cbTo.Items.Add("15:00");
            this.cbTo.Items.Add("16:00");
            this.cbTo.Items.Add("17:00");
            this.cbTo.Items.Add("18:00");
            this.cbTo.Items.Add("19:00");
            this.cbTo.Items.Add("20:00");
            this.cbTo.Items.Add("21:00");
            this.cbTo.Items.Add("22:00");
            this.cbTo.Items.Add("23:00");
            this.cbTo.Location = new System.Drawing.Point(185, 69);
            this.cbTo.Name = "cbTo";
            this.cbTo.Size = new System.Drawing.Size(51, 22);
            this.cbTo.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(3, 14);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(82, 20);
            this.label3.Text = "Notifications";
            // 
            // rbOn
            // 
            this.rbOn.Checked = true;
            this.rbOn.Location = new System.Drawing.Point(124, 14);
            this.rbOn.Name = "rbOn";
            this.rbOn.Size = new System.Drawing.Size(58, 20);
            this.rbOn.TabIndex = 0;
            this.rbOn.Text = "On";
            // 
            // rbOff
            // 
            this.rbOff.Location = new System.Drawing.Point(185, 14);
            this.rbOff.Name = "rbOff";
            this.rbOff.Size = new System.Drawing.Size(51, 20);
            this.rbOff.TabIndex = 1;
            this.rbOff.TabStop = false;
            this.rbOff.Text = "Off";
            // 
            // tbInterval
            // 
            this.tbInterval.Location = new System.Drawing.Point(124, 41);
            this.tbInterval.MaxLength = 2;
            this.tbInterval.Name = "tbInterval";
            this.tbInterval.Size = new System.Drawing.Size(50, 21);
            this.tbInterval.TabIndex = 2;
            this.tbInterval.Text = "6";
            this.tbInterval.Value = 6;
            // 
            // FormSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.ControlBox = false;
            this.Controls.Add(this.tbInterval);
            this.Controls.Add(this.rbOff);
            this.Controls.Add(this.rbOn);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbTo);
            this.Controls.Add(this.cbFrom);
            this.Controls.Add(this.lblAnd);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblHours);
            this.Controls.Add(this.label1);
            this.Menu = this.mainMenu;
            this.MinimizeBox = false;
            this.Name = "FormSettings";
            this.Text = "MyGoals";
            this.Load += new System.EventHandler(this.FormSettings_Load);
            this.ResumeLayout(false);
        }

        #endregion
    } // class
} // namespace
