/*
 * Shows the accomplished goals in a list view and lets the user move one back to a goal list or
 * read its details. BindGoals fills one row per goal from MyGoalsLogic.GetAccomplishedGoals, with
 * the date and the name, and stores the goal object in the row's Tag. The context menu handlers
 * read the goal back from the first selected row's Tag. Moving a goal back goes through
 * MyGoalsLogic and then rebinds the whole list. The Back menu item closes the form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MyGoals.Entities;

namespace MyGoals
{
    public partial class FormAccomplished : Form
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
            lvGoals = new ListView();
            columnHeader1 = new ColumnHeader();
            columnHeader2 = new ColumnHeader();
            contextMenu = new ContextMenu();
            miBack = new MenuItem();
            miShortRange = new MenuItem();
            miMidRange = new MenuItem();
            miLongRange = new MenuItem();
            miDetails = new MenuItem();
            inputPanel = new Microsoft.WindowsCE.Forms.InputPanel();
            mainMenu = new MainMenu();
            menuItem1 = new MenuItem();
            this.SuspendLayout();
            // 
            // lvGoals
            // 
            lvGoals.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right));
            lvGoals.Columns.Add(columnHeader1);
            lvGoals.Columns.Add(columnHeader2);
            lvGoals.ContextMenu = contextMenu;
            lvGoals.FullRowSelect = true;
            lvGoals.Location = new System.Drawing.Point(0, 0);
            lvGoals.Name = "lvGoals";
            lvGoals.Size = new System.Drawing.Size(240, 268);
            lvGoals.TabIndex = 0;
            lvGoals.View = View.Details;
            // 
            // columnHeader1
            // 
            columnHeader1.Text = "Date";
            columnHeader1.Width = 65;
            // 
            // columnHeader2
            // 
            columnHeader2.Text = "Goal";
            columnHeader2.Width = 150;
            // 
            // contextMenu
            // 
            contextMenu.MenuItems.Add(miBack);
            contextMenu.MenuItems.Add(miDetails);
            // 
            // miBack
            // 
            miBack.MenuItems.Add(miShortRange);
            miBack.MenuItems.Add(miMidRange);
            miBack.MenuItems.Add(miLongRange);
            miBack.Text = "Move Back to List";
            // 
            // miShortRange
            // 
            miShortRange.Text = "Short Range";
            miShortRange.Click += new EventHandler(miShortRange_Click);
            // 
            // miMidRange
            // 
            miMidRange.Text = "Mid Range";
            miMidRange.Click += new EventHandler(miMidRange_Click);
            // 
            // miLongRange
            // 
            miLongRange.Text = "Long Range";
            miLongRange.Click += new EventHandler(miLongRange_Click);
            // 
            // miDetails
            // 
            miDetails.Text = "Show Details";
            miDetails.Click += new EventHandler(miDetails_Click);
            // 
            // mainMenu
            // 
            mainMenu.MenuItems.Add(menuItem1);
            // 
            // menuItem1
            // 
            menuItem1.Text = "Back";
            menuItem1.Click += new EventHandler(menuItem1_Click);
            // 
            // FormAccomplished
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.ControlBox = false;
            this.Controls.Add(lvGoals);
            this.Menu = mainMenu;
            this.MinimizeBox = false;
            this.Name = "FormAccomplished";
            this.Text = "MyGoals";
            this.Load += new EventHandler(FormAccomplished_Load);
            this.Activated += new EventHandler(FormAccomplished_Activated);
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components = null;
        private ListView lvGoals;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private Microsoft.WindowsCE.Forms.InputPanel inputPanel;
        private ContextMenu contextMenu;
        private MenuItem miBack;
        private MenuItem miShortRange;
        private MenuItem miMidRange;
        private MenuItem miLongRange;
        private MenuItem miDetails;
        private MainMenu mainMenu;
        private MenuItem menuItem1;

        #endregion
    }

    public partial class FormAccomplished
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public FormAccomplished()
        {
            InitializeComponent();

            // The list is filled here rather than on Load, after InitializeComponent has created
            // lvGoals.
            BindGoals();
        }

        private void BindGoals()
        {
            // Clearing first matters because MoveBack calls BindGoals again; without it every move
            // would append a second copy of each row.
            lvGoals.Items.Clear();
            List<AccomplishedGoal> goals = MyGoalsLogic.GetAccomplishedGoals();

            foreach (AccomplishedGoal g in goals)
            {
                ListViewItem item = new ListViewItem();
                item.Text = g.Date.ToShortDateString();
                item.SubItems.Add(g.Name);
                // MoveBack and miDetails_Click depend on this Tag, casting it back with "as
                // AccomplishedGoal".
                item.Tag = g;
                lvGoals.Items.Add(item);
            }
        }

        private void FormAccomplished_Activated(object sender, EventArgs e)
        {
            // The soft input panel is switched off each time this form becomes active, since the
            // form has no text entry.
            inputPanel.Enabled = false;
        }

        private void menuItem1_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FormAccomplished_Load(object sender, EventArgs e)
        {
            // The list is made taller than the client area by FormUtils.ScaleFactor.Height pixels.
            lvGoals.Height = this.ClientRectangle.Height + (int)FormUtils.ScaleFactor.Height;
        }

        private void miShortRange_Click(object sender, EventArgs e)
        {
            MoveBack(Goal.Type.ShortRange);
        }

        private void miMidRange_Click(object sender, EventArgs e)
        {
            MoveBack(Goal.Type.MidRange);
        }

        private void miLongRange_Click(object sender, EventArgs e)
        {
            MoveBack(Goal.Type.LongRange);
        }

        private void MoveBack(Goal.Type goalType)
        {
            if (lvGoals.SelectedItems.Count > 0)
            {
                // Only the first selected row is used. Rebinding afterwards reloads the list from
                // MyGoalsLogic, so the rows match the state after the move.
                MyGoalsLogic.MoveAccomplishedGoalBack(lvGoals.SelectedItems[0].Tag as AccomplishedGoal, goalType);
                BindGoals();
            }
            else
            {
                MessageBox.Show("Select an item!", "Info");
            }
        }

        private void miDetails_Click(object sender, EventArgs e)
        {
            if (lvGoals.SelectedItems.Count > 0)
            {
                AccomplishedGoal g = lvGoals.SelectedItems[0].Tag as AccomplishedGoal;
                // TrimEnd strips the two newlines when the details are empty or null. For example,
                // name "run" with empty details gives "RUN\n\n", which is shown as "RUN".
                string messageText = String.Format("{0}\n\n{1}", g.Name.ToUpper(), g.Details);
                MessageBox.Show(messageText.TrimEnd('\n'), "Details");
            }
            else
            {
                MessageBox.Show("Select an item!", "Info");
            }
        }
    }
}
