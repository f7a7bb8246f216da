/*
 * Shows the program's name and the running assembly's version in centered labels; the one OK menu
 * item closes the form.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace MyGoals
{
    /// <summary>
    /// Shows the program's name and version.
    /// </summary>
    public class FormAbout : Form
    {
        private MainMenu mainMenu;
        private MenuItem miOk;
        private Label lblName;
        private Label lblVersion;

        public FormAbout()
        {
            InitializeComponent();
            // This must follow InitializeComponent, which creates lblVersion.
            lblVersion.Text = String.Format("Version {0}", Assembly.GetExecutingAssembly().GetName().Version);
        }

        private void miOk_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.mainMenu = new MainMenu();
            this.miOk = new MenuItem();
            this.lblName = new Label();
            this.lblVersion = new Label();
            this.SuspendLayout();
            // 
            // mainMenu
            // 
            this.mainMenu.MenuItems.Add(this.miOk);
            // 
            // miOk
            // 
            this.miOk.Text = "OK";
            this.miOk.Click += new EventHandler(this.miOk_Click);
            // 
            // lblName
            // 
            this.lblName.Font = new Font("Tahoma", 12F, FontStyle.Bold);
            this.lblName.Location = new Point(0, 80);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(240, 30);
            this.lblName.Text = "MyGoals";
            this.lblName.TextAlign = ContentAlignment.TopCenter;
            // 
            // lblVersion
            // 
            this.lblVersion.Font = new Font("Tahoma", 9F, FontStyle.Regular);
            this.lblVersion.Location = new Point(0, 115);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new Size(240, 20);
            this.lblVersion.TextAlign = ContentAlignment.TopCenter;
            // 
            // FormAbout
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(240, 268);
            this.ControlBox = false;
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblName);
            this.Menu = this.mainMenu;
            this.MinimizeBox = false;
            this.Name = "FormAbout";
            this.Text = "MyGoals";
            this.ResumeLayout(false);
        }
    }
}
