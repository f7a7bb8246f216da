/*
 * Shows a settings dialog for notifications. On load it fills the on/off radio buttons, the
 * interval box and the two quiet-hour combo boxes from MyGoalsSettings. Read-only properties
 * expose the edited values. Save returns OK only after the interval passes validation. Cancel asks
 * for confirmation first and then returns Cancel.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace MyGoals
{
    public partial class FormSettings : Form
    {
        public FormSettings()
        {
            InitializeComponent();
        }

        public bool NotificationsEnabled
        {
            get { return rbOn.Checked; }
        }

        public int Interval
        {
            get
            {
                return (int)tbInterval.Value;
            }
        }

        public string NotFrom
        {
            get
            {
                // Items look like "07:00", so the first two characters give the hour string "07".
                return cbFrom.Text.Substring(0, 2);
            }
        }

        public string NotTo
        {
            get
            {
                return cbTo.Text.Substring(0, 2);
            }
}
        

        private bool ValidateNotificationInterval()
        {
            if (tbInterval.Value <= 0)
            {
                MessageBox.Show("Invalid interval. Enter a number greater than 0!", "Info");
                tbInterval.SelectAll();
                tbInterval.Focus();
                return false;
            }
            else
                return true;
        }

        private void FormSettings_Load(object sender, EventArgs e)
        {
            // Load settings
            rbOn.Checked = MyGoalsSettings.NotificationsEnabled;
            rbOff.Checked = !MyGoalsSettings.NotificationsEnabled;
            tbInterval.Text = MyGoalsSettings.NotificationInterval.ToString();
            // The combo items run from 00:00 to 23:00 in order, so the stored hour is also the
            // item index; 7 selects "07:00".
            cbFrom.SelectedIndex = MyGoalsSettings.NotFrom;
            cbTo.SelectedIndex = MyGoalsSettings.NotTo;
        }

        private void miCancel_Click(object sender, EventArgs e)
        {
            // Button2 makes No the default, so an accidental confirm keeps the dialog open.
            DialogResult res = MessageBox.Show("Cancel without saving?", "Cancel", MessageBoxButtons.YesNo, MessageBoxIcon.None,
                MessageBoxDefaultButton.Button2);
            if (res == DialogResult.Yes)
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }

        private void miSave_Click(object sender, EventArgs e)
        {
            // A zero or negative interval leaves the dialog open, with the text selected for
            // retyping.
            if (ValidateNotificationInterval())
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }
    }
}
