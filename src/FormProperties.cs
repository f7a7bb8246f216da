/*
 * Edits one Goal passed to the constructor: its range type, name, details and an optional image.
 * The image choice is held only in the enabled state of the Browse and Remove buttons: Remove
 * enabled means the goal has an image. Browse can turn that on, and Remove can turn it off.
 * Nothing is written until Save. Save copies a newly browsed file through
 * MyGoalsLogic.ResizeAndCopyImageToVisionBoard, updates the goal, deletes the old image file if
 * the path changed, and closes with DialogResult.Yes. Cancel asks for confirmation and closes with
 * DialogResult.No.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using MyGoals.Entities;

namespace MyGoals
{
    public partial class FormProperties : Form
    {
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
            mainMenu = new MainMenu();
            miSave = new MenuItem();
            miCancel = new MenuItem();
            label1 = new Label();
            tbName = new TextBox();
            label2 = new Label();
            tbDetails = new TextBox();
            panel1 = new Panel();
            label3 = new Label();
            lblType = new Label();
            rbShort = new RadioButton();
            rbLong = new RadioButton();
            rbMid = new RadioButton();
            lblImage = new Label();
            btnBrowse = new Button();
            _openFileDialog = new OpenFileDialog();
            btnRemove = new Button();
            this.SuspendLayout();
            // 
            // mainMenu
            // 
            mainMenu.MenuItems.Add(miSave);
            mainMenu.MenuItems.Add(miCancel);
            // 
            // miSave
            // 
            miSave.Text = "Save";
            miSave.Click += new EventHandler(miSave_Click);
            // 
            // miCancel
            // 
            miCancel.Text = "Cancel";
            miCancel.Click += new EventHandler(miCancel_Click);
            // 
            // label1
            // 
            label1.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            label1.Location = new Point(0, 66);
            label1.Name = "label1";
            label1.Size = new Size(48, 20);
            label1.Text = "Name";
            label1.TextAlign = ContentAlignment.TopRight;
            // 
            // tbName
            // 
            tbName.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
            | AnchorStyles.Right)));
            tbName.Location = new Point(53, 64);
            tbName.MaxLength = 30;
            tbName.Name = "tbName";
            tbName.Size = new Size(180, 21);
            tbName.TabIndex = 1;
            // 
            // label2
            // 
            label2.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            label2.Location = new Point(0, 93);
            label2.Name = "label2";
            label2.Size = new Size(48, 20);
            label2.Text = "Details";
            label2.TextAlign = ContentAlignment.TopRight;
            // 
            // tbDetails
            // 
            tbDetails.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
            | AnchorStyles.Right)));
            tbDetails.Location = new Point(53, 91);
            tbDetails.MaxLength = 140;
            tbDetails.Multiline = true;
            tbDetails.Name = "tbDetails";
            tbDetails.Size = new Size(180, 62);
            tbDetails.TabIndex = 4;
            tbDetails.Text = "a\r\nb\r\nc\r\nd";
            tbDetails.KeyPress += new KeyPressEventHandler(tbDetails_KeyPress);
            // 
            // panel1
            // 
            panel1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
            | AnchorStyles.Right)));
            panel1.BackColor = SystemColors.ControlDark;
            panel1.Location = new Point(0, 22);
            panel1.Name = "panel1";
            panel1.Size = new Size(240, 1);
            // 
            // label3
            // 
            label3.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            label3.Location = new Point(70, 3);
            label3.Name = "label3";
            label3.Size = new Size(100, 20);
            label3.Text = "Goal Properties";
            label3.TextAlign = ContentAlignment.TopCenter;
            // 
            // lblType
            // 
            lblType.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            lblType.Location = new Point(0, 38);
            lblType.Name = "lblType";
            lblType.Size = new Size(48, 20);
            lblType.Text = "Type";
            lblType.TextAlign = ContentAlignment.TopRight;
            // 
            // rbShort
            // 
            rbShort.Location = new Point(53, 37);
            rbShort.Name = "rbShort";
            rbShort.Size = new Size(53, 20);
            rbShort.TabIndex = 17;
            rbShort.Text = "Short";
            rbShort.CheckedChanged += new EventHandler(rbShort_CheckedChanged);
            // 
            // rbLong
            // 
            rbLong.Location = new Point(173, 37);
            rbLong.Name = "rbLong";
            rbLong.Size = new Size(50, 20);
            rbLong.TabIndex = 18;
            rbLong.Text = "Long";
            rbLong.CheckedChanged += new EventHandler(rbLong_CheckedChanged);
            // 
            // rbMid
            // 
            rbMid.Location = new Point(119, 37);
            rbMid.Name = "rbMid";
            rbMid.Size = new Size(43, 20);
            rbMid.TabIndex = 19;
            rbMid.Text = "Mid";
            rbMid.CheckedChanged += new EventHandler(rbMid_CheckedChanged);
            // 
            // lblImage
            // 
            lblImage.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            lblImage.Location = new Point(0, 160);
            lblImage.Name = "lblImage";
            lblImage.Size = new Size(48, 20);
            lblImage.Text = "Image";
            lblImage.TextAlign = ContentAlignment.TopRight;
            // 
            // btnBrowse
            // 
            btnBrowse.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            btnBrowse.Location = new Point(53, 159);
            btnBrowse.Name = "btnBrowse";
            btnBrowse.Size = new Size(72, 20);
            btnBrowse.TabIndex = 27;
            btnBrowse.Text = "Browse";
            btnBrowse.Click += new EventHandler(btnBrowse_Click);
            // 
            // _openFileDialog
            // 
            _openFileDialog.Filter = "JPEG files|*.JPG|GIF files|*.gif|PNG files|*.png|BMP files|*.bmp|All files|*.*";
            // 
            // btnRemove
            // 
            btnRemove.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            btnRemove.Location = new Point(131, 159);
            btnRemove.Name = "btnRemove";
            btnRemove.Size = new Size(72, 20);
            btnRemove.TabIndex = 28;
            btnRemove.Text = "Remove";
            btnRemove.Click += new EventHandler(btnRemove_Click);
            // 
            // FormProperties
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.ControlBox = false;
            this.Controls.Add(btnRemove);
            this.Controls.Add(btnBrowse);
            this.Controls.Add(lblImage);
            this.Controls.Add(rbMid);
            this.Controls.Add(rbLong);
            this.Controls.Add(rbShort);
            this.Controls.Add(lblType);
            this.Controls.Add(panel1);
            this.Controls.Add(label3);
            this.Controls.Add(tbDetails);
            this.Controls.Add(label2);
            this.Controls.Add(tbName);
            this.Controls.Add(label1);
            this.Menu = mainMenu;
            this.MinimizeBox = false;
            this.Name = "FormProperties";
            this.Text = "MyGoals";
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components = null;
        private MainMenu mainMenu;
        private Label label1;
        private TextBox tbName;
        private Label label2;
        private TextBox tbDetails;
        private Panel panel1;
        private Label label3;
        private Label lblType;
        private RadioButton rbShort;
        private RadioButton rbLong;
        private RadioButton rbMid;
        private MenuItem miSave;
        private MenuItem miCancel;
        private Label lblImage;
        private Button btnBrowse;
        private OpenFileDialog _openFileDialog;
        private Button btnRemove;
        /// <summary>
        /// This is the goal being edited. It is set once in the constructor, and miSave_Click reads
        /// its old image path and passes it to UpdateGoal.
        /// </summary>
        private Goal _goal;
        #endregion
    }

    public partial class FormProperties
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public FormProperties(Goal g)
        {
            InitializeComponent();

            _goal = g;

            // Checking a radio button raises its CheckedChanged handler, so the form's back color
            // is set here as well. If GoalType is none of the three cases, no button is checked
            // and saving stores ShortRange.
            SelectType(g);

            tbName.Text = g.Name;
            // This replaces the placeholder text that the designer put into tbDetails.
            tbDetails.Text = g.Details;

            // From here on, the two buttons are exclusive: exactly one of Browse and Remove is
            // enabled.
            btnRemove.Enabled =
                !(String.IsNullOrEmpty(g.ImagePath));
            btnBrowse.Enabled = !btnRemove.Enabled;

        }

        /// <summary>
        /// Uses the passed goal parameter to setup radio buttons as well.
        /// </summary>
        /// <param name="g">The goal to setup the form and radio buttons.</param>
        private void SelectType(Goal g)
        {
            switch (g.GoalType)
            {
                case Goal.Type.ShortRange:
                    this.rbShort.Checked = true;
                    break;
                case Goal.Type.MidRange:
                    this.rbMid.Checked = true;
                    break;
                case Goal.Type.LongRange:
                    this.rbLong.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// Gets a goal type value depending on the selected radio buttons.
        /// </summary>
        private Goal.Type GetGoalType()
        {
            // ShortRange is the fallback whenever neither Mid nor Long is checked.
            if (rbMid.Checked)
                return Goal.Type.MidRange;
            else if (rbLong.Checked)
                return Goal.Type.LongRange;
            else
                return Goal.Type.ShortRange;
        }

        /// <summary>
        /// Changes form's color according to the goal type.
        /// </summary>
        private void rbShort_CheckedChanged(object sender, EventArgs e)
        {
            this.BackColor = Color.FromArgb(255, 255, 128);
        }

        /// <summary>
        /// Changes form's color according to the goal type.
        /// </summary>
        private void rbMid_CheckedChanged(object sender, EventArgs e)
        {
            this.BackColor = Color.LightGreen;
        }

        /// <summary>
        /// Changes form's color according to the goal type.
        /// </summary>
        private void rbLong_CheckedChanged(object sender, EventArgs e)
        {
            this.BackColor = Color.LightSkyBlue;
        }

        /// <summary>
        /// Saves the new goal.
        /// </summary>
        private void miSave_Click(object sender, EventArgs e)
        {
            // The wait cursor plus DoEvents lets the cursor repaint before the image resize and
            // the save, which can be slow.
            Cursor.Current = Cursors.WaitCursor;
            Application.DoEvents();
            string oldImagePath = _goal.ImagePath;
            string imagePath = btnRemove.Enabled ? _goal.ImagePath : null; // Remove takes effect on save.

            // A new file was picked only if Browse's dialog returned OK, which leaves a real
            // FileName. For a goal that already had an image and was never browsed, FileName is
            // empty, File.Exists("") is false, and the existing path is kept.
            if  (btnRemove.Enabled /* new image file added*/ 
                && File.Exists(_openFileDialog.FileName))
            {
                imagePath =
                    MyGoalsLogic.ResizeAndCopyImageToVisionBoard(
                        _openFileDialog.FileName,
                        System.Windows.Forms.Screen.PrimaryScreen.Bounds
                    ); // resizes and copies image to the vision board folder.
                // Returning here leaves the goal and its old image untouched and keeps the form
                // open, after the cursor has been restored.
                if (imagePath == null) // error returned.
                {
                    MessageBox.Show("Unable to resize & copy image to vision board!", "Error");
                    Cursor.Current = Cursors.Default;
                    Application.DoEvents();
                    return;
                }
                
            }

            try
            {
                MyGoalsLogic.UpdateGoal(_goal, GetGoalType(), tbName.Text.Trim(), tbDetails.Text.Trim(), imagePath);
                // The path differs when the image was removed (null) or replaced by a new copy.
                // File.Exists(null) returns false, so goals that had no image skip the delete. The
                // delete comes after UpdateGoal, so the old file survives if the update throws.
                if (imagePath != oldImagePath && File.Exists(oldImagePath))
                {
                    try
                    {
                        File.Delete(oldImagePath); // delete the removed or replaced image file.
                    }
                    catch
                    {
                        MessageBox.Show("Unable to delete image!", "Error");
                    }
                }
                // Setting DialogResult closes a form shown with ShowDialog; the caller receives
                // Yes.
                this.DialogResult = DialogResult.Yes; // close the form.
            }
            catch (ArgumentException ex) // an empty name is refused.
            {
                // The form stays open so the user can correct the name.
                MessageBox.Show(ex.Message, "Error");
            }
            // Both the success path and the ArgumentException path reach this reset.
            Cursor.Current = Cursors.Default;
            Application.DoEvents();
        }

        /// <summary>
        /// Cancels the current properties without keeping 
        /// any changes made to the goal.
        /// </summary>
        private void miCancel_Click(object sender, EventArgs e)
        {
            // Declining leaves the form open with all edits intact.
            DialogResult dialogResult = MessageBox.Show(
                "Cancel without saving?",
                "Cancel",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.None,
                MessageBoxDefaultButton.Button2 // default is NO.
            );

            if (dialogResult == DialogResult.Yes) // just close the form.
            {
                // No tells the caller that nothing was saved.
                this.DialogResult = DialogResult.No;
                this.Close();
            }
        }

        /// <summary>
        /// Ignores carriage returns.
        /// </summary>
        private void tbDetails_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Dropping Enter keeps typed line breaks out of the multiline details box.
            if (e.KeyChar == '\r')
                e.Handled = true;
        }

        /// <summary>
        /// Browses for an image file.
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            // Only OK changes the button state, so cancelling the dialog keeps the previous image
            // choice.
            DialogResult dr = _openFileDialog.ShowDialog(); // start the browser.
            if (dr == DialogResult.OK) // we have an image.
            {
                btnRemove.Enabled = true;
                btnBrowse.Enabled = false;
            }
        }

        /// <summary>
        /// Removes the image ath the goal; its file is deleted on save.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            // This only flips the buttons; the image file is not touched until Save sees Remove
            // disabled and passes a null path.
            btnRemove.Enabled = false;
            btnBrowse.Enabled = true;
        }
    }
}
