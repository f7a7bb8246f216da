/*
 * Main window of a goal list app that shows active goals in three tabbed list boxes (short, mid
 * and long range). Every add, remove, accomplish, move, reorder and edit request goes to
 * MyGoalsLogic, and BindGoals then reloads all three lists from it. One context menu is shared by
 * all three lists, so each handler finds the list it acts on through the menu's SourceControl and
 * works on that list's selected Goal. A timer checks MyGoalsSettings and shows a popup with a
 * quote and the short-range goals. Settings, properties, about, accomplished and vision board
 * screens open as modal dialogs and are disposed after they close.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using MyGoals.Entities;
using Microsoft.WindowsCE.Forms;

namespace MyGoals
{
	public class FormMain : System.Windows.Forms.Form
	{
    private System.Windows.Forms.MainMenu mainMenu;
    private System.Windows.Forms.MenuItem miMenu;
    private System.Windows.Forms.MenuItem miExit;
    private System.Windows.Forms.TabControl tabControl;
    private System.Windows.Forms.TabPage tabPageShort;
    private System.Windows.Forms.TabPage tabPageMid;
    private System.Windows.Forms.TabPage tabPageLong;
    private System.Windows.Forms.MenuItem miAbout;
    private System.Windows.Forms.MenuItem miSettings;
    private System.Windows.Forms.Button btnAddShortRangeGoal;
    private System.Windows.Forms.TextBox tbNewShortRangeGoal;
    private System.Windows.Forms.ListBox lbShortRangeGoals;
    private System.Windows.Forms.ListBox lbMidRangeGoals;
    private System.Windows.Forms.Button btnAddMidRangeGoal;
    private System.Windows.Forms.TextBox tbNewMidRangeGoal;
    private System.Windows.Forms.ListBox lbLongRangeGoals;
    private System.Windows.Forms.Button btnAddLongRangeGoal;
    private System.Windows.Forms.TextBox tbNewLongRangeGoal;
    /// <summary>
    /// Ticks every 10,000 ms (set in InitializeComponent) and drives timer_Tick; each tick only
    /// checks the settings, so the actual spacing of popups comes from NotificationInterval.
    /// </summary>
    private System.Windows.Forms.Timer timer;
    private System.Windows.Forms.ContextMenu cmGoals;
    private System.Windows.Forms.MenuItem miRemove;
    private System.Windows.Forms.MenuItem miMove;
    private System.Windows.Forms.MenuItem miShortRange;
    private System.Windows.Forms.MenuItem miMidRange;
    private System.Windows.Forms.MenuItem miLongRange;
    private System.Windows.Forms.MenuItem miCompleted;
    /// <summary>
    /// Starts at construction time, so the first popup can appear only once a full
    /// NotificationInterval has passed after the form is created; timer_Tick resets it each time a
    /// popup is shown.
    /// </summary>
    private System.DateTime lastNotification = DateTime.Now;
    private Microsoft.WindowsCE.Forms.InputPanel inputPanel;
    private System.Windows.Forms.MenuItem miProperties;
    private System.Windows.Forms.MenuItem menuItem1;
    private System.Windows.Forms.MenuItem miAccomplished;
    private System.Windows.Forms.MenuItem menuItem3;
    private System.Windows.Forms.MenuItem menuItem2;
    private System.Windows.Forms.MenuItem miUp;
    private System.Windows.Forms.MenuItem miDown;
    private System.Windows.Forms.MenuItem miTop;
    private System.Windows.Forms.MenuItem miBottom;
    private System.Windows.Forms.MenuItem miVisionBoard;
    /// <summary>
    /// Dispose checks this for null before disposing it.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    #region Constructor

		public FormMain()
		{
      // Must run first, because BindGoals assigns the DataSource of list boxes that
      // InitializeComponent creates.
      InitializeComponent();
      FormUtils.PreloadForms(this);

      BindGoals();
		}

    #endregion

    #region Binding
    /// <summary>
    /// Reloads all three lists, not just the one that changed, by asking MyGoalsLogic for each
    /// type's active goals and assigning the result as that list's DataSource, with the goal's Name
    /// as the displayed text. Swapping the DataSource can move the selection, which is why MoveGoal
    /// reselects the moved goal afterwards.
    /// </summary>
    private void BindGoals()
    {
      // The BeginUpdate/EndUpdate pair keeps the list from redrawing while its source is swapped.
      lbShortRangeGoals.BeginUpdate();
      lbShortRangeGoals.DataSource = MyGoalsLogic.GetActiveGoals(MyGoals.Entities.Goal.Type.ShortRange);
      lbShortRangeGoals.DisplayMember = "Name";
      lbShortRangeGoals.EndUpdate();

      lbMidRangeGoals.BeginUpdate();
      lbMidRangeGoals.DataSource = MyGoalsLogic.GetActiveGoals(MyGoals.Entities.Goal.Type.MidRange);
      lbMidRangeGoals.DisplayMember = "Name";
      lbMidRangeGoals.EndUpdate();

      lbLongRangeGoals.BeginUpdate();
      lbLongRangeGoals.DataSource = MyGoalsLogic.GetActiveGoals(MyGoals.Entities.Goal.Type.LongRange);
      lbLongRangeGoals.DisplayMember = "Name";
      lbLongRangeGoals.EndUpdate();
    }

    /// <summary>
    /// Selects the item at position after clamping it into the list's range, and does nothing for a
    /// null or empty list. For example, with 5 items, position 7 becomes 4 and position -1 becomes
    /// 0.
    /// </summary>
    private void SelectGoal(ListBox control, int position)
    {
      if (control != null && control.Items.Count > 0)
      {
        if (position < 0)
          position = 0;

        if (position >= control.Items.Count)
          position = control.Items.Count - 1;

        control.SelectedIndex = position;
      }
    }
    #endregion
    #region Event Handlers 
    /// <summary>
    /// Closes all forms and ends the message loop.
    /// </summary>
    private void miExit_Click(object sender, System.EventArgs e)
    {
      System.Windows.Forms.Application.Exit();
    }

    /// <summary>
    /// Adds the trimmed text as a new short-range goal, passing null for the last two arguments;
    /// empty or whitespace-only text adds nothing. The box is cleared before the add, and focus
    /// returns to it either way so the next goal can be typed at once. The Enter key handler also
    /// calls this with a null EventArgs, which this method never reads.
    /// </summary>
    private void btnAddShortRangeGoal_Click(object sender, System.EventArgs e)
    {
      string goal = tbNewShortRangeGoal.Text.Trim();
      if (goal != string.Empty)
      {
        tbNewShortRangeGoal.Text = string.Empty;
        MyGoalsLogic.AddNewGoal(MyGoals.Entities.Goal.Type.ShortRange, goal, null, null);
        BindGoals();
      }
      tbNewShortRangeGoal.Focus();
    }

    /// <summary>
    /// Same flow as the short-range add, for mid-range goals.
    /// </summary>
    private void btnAddMidRangeGoal_Click(object sender, System.EventArgs e)
    {
      string goal = tbNewMidRangeGoal.Text.Trim();
      if (goal != string.Empty)
      {
        tbNewMidRangeGoal.Text = string.Empty;
        MyGoalsLogic.AddNewGoal(MyGoals.Entities.Goal.Type.MidRange, goal, null, null);
        BindGoals();
      }
      tbNewMidRangeGoal.Focus();
    }

    /// <summary>
    /// Same flow as the short-range add, for long-range goals.
    /// </summary>
    private void btnAddLongRangeGoal_Click(object sender, System.EventArgs e)
    {
      string goal = tbNewLongRangeGoal.Text.Trim();
      if (goal != string.Empty)
      {
        tbNewLongRangeGoal.Text = string.Empty;
        MyGoalsLogic.AddNewGoal(MyGoals.Entities.Goal.Type.LongRange, goal, null, null);
        BindGoals();
      }
      tbNewLongRangeGoal.Focus();
    }

    /// <summary>
    /// Shows a popup only when three checks pass: notifications are on, IsHourInTimeInterval
    /// returns false for the current hour against NotFrom and NotTo, and at least
    /// NotificationInterval hours have passed since lastNotification.
    /// </summary>
    private void timer_Tick(object sender, System.EventArgs e)
    {
      if (MyGoalsSettings.NotificationsEnabled)//Check if notifications are active
      {
        if (!MyGoalsLogic.IsHourInTimeInterval(DateTime.Now.Hour, MyGoalsSettings.NotFrom, MyGoalsSettings.NotTo))//Check if we're into the timeinterval
        {
          // Example: with NotificationInterval at 2 and the last popup 1.5 hours ago, TotalHours
          // is 1.5 and nothing happens. A tick 30 minutes later passes. lastNotification is reset
          // before the popup, so later ticks wait another full interval.
          TimeSpan span = DateTime.Now - lastNotification;
          if (span.TotalHours >= MyGoalsSettings.NotificationInterval)
          {
            lastNotification = DateTime.Now;
            // The short-range list's DataSource is passed through an as cast, so anything other
            // than a List<Goal> reaches UpdateAndShow as null.
            FormUtils.PopupForm.UpdateAndShow(MyGoalsLogic.GetNextQuote(), (lbShortRangeGoals.DataSource as List<MyGoals.Entities.Goal>));
          }
        }
      }

    }
		#endregion
    private void FormMain_Load(object sender, EventArgs e)
    {
      // Sizes the tab control to the client height plus FormUtils.ScaleFactor.Height instead of
      // keeping its designer height of 268.
      tabControl.Height = this.ClientRectangle.Height + (int)FormUtils.ScaleFactor.Height;
      tbNewShortRangeGoal.Focus();
    }


    #region Menu
    /// <summary>
    /// Settings are written only when the dialog returns OK. The dialog is disposed in both cases,
    /// and Dispose is still reached after a failed save because SaveSettings catches its own
    /// errors.
    /// </summary>
    private void miSettings_Click(object sender, EventArgs e)
    {
      FormSettings frmSettings = new FormSettings();
      DialogResult result = frmSettings.ShowDialog();

      if (result == DialogResult.OK)
        SaveSettings(frmSettings);
      frmSettings.Dispose();
    }

    /// <summary>
    /// Copies the dialog values into MyGoalsSettings and then persists them. NotFrom and NotTo
    /// arrive as text and go through int.Parse, so input such as "" or "8am" throws. The catch then
    /// shows an error and Save is skipped, but any values assigned before the failing parse stay in
    /// MyGoalsSettings.
    /// </summary>
    private void SaveSettings(FormSettings frmSettings)
    {
      try
      {
        MyGoalsSettings.NotificationsEnabled = frmSettings.NotificationsEnabled;
        MyGoalsSettings.NotificationInterval = frmSettings.Interval;
        MyGoalsSettings.NotFrom = int.Parse(frmSettings.NotFrom);
        MyGoalsSettings.NotTo = int.Parse(frmSettings.NotTo);

        MyGoalsSettings.Save();
      }
      catch
      {
        MessageBox.Show("Error saving settings!", "Error");
      }
    }
 
    #endregion

    /// <summary>
    /// Set the focus 
    /// </summary>
    private void tabControl_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      // The indices follow the order the pages are added in InitializeComponent: 0 is short, 1 is
      // mid and 2 is long; any other index leaves focus where it is.
      switch (tabControl.SelectedIndex)
      {
        case 0:
          tbNewShortRangeGoal.Focus();
          break;
        case 1:
          tbNewMidRangeGoal.Focus();
          break;
        case 2:
          tbNewLongRangeGoal.Focus();
          break;
      }
    }

    #region ContextMenu Methods
 
    /// <summary>
    /// Runs when the shared menu opens and ticks the Move To entry that matches the list it was
    /// opened on, identified by control Name. The move handlers read these check marks to skip
    /// moving a goal to the type it already has, so the names here must match the Name values set
    /// in InitializeComponent.
    /// </summary>
    private void cmGoals_Popup(object sender, System.EventArgs e)
    {
      ListBox ctrl = (sender as ContextMenu).SourceControl as ListBox;

      switch (ctrl.Name)
      {
        case "lbShortRangeGoals":
          miShortRange.Checked = true;
          miMidRange.Checked = false;
          miLongRange.Checked = false;
          break;
        case "lbMidRangeGoals":
          miShortRange.Checked = false;
          miMidRange.Checked = true;
          miLongRange.Checked = false;
          break;
        case "lbLongRangeGoals":
          miShortRange.Checked = false;
          miMidRange.Checked = false;
          miLongRange.Checked = true;
          break;
      }
    } 
    
    /// <summary>
    /// The menu item's parent is the shared ContextMenu, and its SourceControl is the list the menu
    /// was opened on. The prompt shows the list's Text, which is the selected item's display text,
    /// and defaults to No (Button2); only Yes removes the goal and reloads. With no selection a
    /// hint is shown instead.
    /// </summary>
    private void miRemove_Click(object sender, System.EventArgs e)
    {
      ListBox ctrl = ((sender as MenuItem).Parent as ContextMenu).SourceControl as ListBox;
      if (ctrl.Items.Count > 0 && ctrl.SelectedIndex >= 0)
      {
          DialogResult result = MessageBox.Show(string.Format("Do you want to remove '{0}' item?", ctrl.Text), "Remove", MessageBoxButtons.YesNo,MessageBoxIcon.None , MessageBoxDefaultButton.Button2);
          if (result == DialogResult.Yes)
          {
            MyGoals.Entities.Goal goal = ctrl.SelectedItem as MyGoals.Entities.Goal;
            MyGoalsLogic.RemoveGoal(goal);

            BindGoals();
          }
        
      }
      else
      {
        MessageBox.Show("Select an item!", "Info");
      }
    }

    /// <summary>
    /// Uses the same lookup and selection check as removal, but the prompt defaults to Yes
    /// (Button1), and nothing is shown when no item is selected.
    /// </summary>
    private void miCompleted_Click(object sender, System.EventArgs e)
    {
      ListBox ctrl = ((sender as MenuItem).Parent as ContextMenu).SourceControl as ListBox;
      if (ctrl.Items.Count > 0 && ctrl.SelectedIndex >= 0)
      {
        DialogResult result = MessageBox.Show(string.Format("Mark '{0}' as accomplished?", ctrl.Text), "Accomplish", MessageBoxButtons.YesNo, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        if (result == DialogResult.Yes)
        {
          MyGoals.Entities.Goal goal = ctrl.SelectedItem as MyGoals.Entities.Goal;
          MyGoalsLogic.AccomplishGoal(goal);

          BindGoals();
        }
      }
    }
    #endregion

    /// <summary>
    /// If the keyboard becomes visible
    /// shrink the tabControl so the textbox
    /// will fit the screen
    /// </summary>
    private void inputPanel_EnabledChanged(object sender, EventArgs e)
    {
      //Check if the new height of the tabControl is smaller than the size of the screen withoud
      //the MainMenu
      if (inputPanel.VisibleDesktop.Height < this.ClientRectangle.Height)
        tabControl.Height = inputPanel.VisibleDesktop.Height + 1; //Set the tabControl to that height
      else
        tabControl.Height = this.ClientRectangle.Height + 1; //Set the tabControl to screen height without the MainMenu
    }

    #region Move Methods
    /// <summary>
    /// Skipped when the goal is already short range, since cmGoals_Popup ticks this item for the
    /// short-range list. Move items sit inside the Move To submenu, so the ContextMenu is two
    /// Parent steps up. The type changes through UpdateGoal with the goal's current name, details
    /// and image path, and the reload then shows the goal on its new tab.
    /// </summary>
    private void miShortRange_Click(object sender, System.EventArgs e)
    {
      if (!miShortRange.Checked)
      {
        ListBox ctrl = (((sender as MenuItem).Parent as MenuItem).Parent as ContextMenu).SourceControl as ListBox;
        if (ctrl.Items.Count > 0 && ctrl.SelectedIndex >= 0)
        {
          MyGoals.Entities.Goal goal = ctrl.SelectedItem as MyGoals.Entities.Goal;

          //Update goal + save
          MyGoalsLogic.UpdateGoal(goal, MyGoals.Entities.Goal.Type.ShortRange, goal.Name, goal.Details, goal.ImagePath);
          BindGoals();
        }
        else
        {
          MessageBox.Show("Select an item!", "Info");
        }
      }
    }

    /// <summary>
    /// Mid-range counterpart of miShortRange_Click, guarded by miMidRange.Checked.
    /// </summary>
    private void miMidRange_Click(object sender, System.EventArgs e)
    {
      if (!miMidRange.Checked)
      {
        ListBox ctrl = (((sender as MenuItem).Parent as MenuItem).Parent as ContextMenu).SourceControl as ListBox;
        if (ctrl.Items.Count > 0 && ctrl.SelectedIndex >= 0)
        {

          MyGoals.Entities.Goal goal = ctrl.SelectedItem as MyGoals.Entities.Goal;

          //Update goal + save
          MyGoalsLogic.UpdateGoal(goal, MyGoals.Entities.Goal.Type.MidRange, goal.Name, goal.Details, goal.ImagePath);
          BindGoals();
        }
        else
        {
          MessageBox.Show("Select an item!", "Info");
        }
      }
    }

    /// <summary>
    /// Long-range counterpart of miShortRange_Click, guarded by miLongRange.Checked.
    /// </summary>
    private void miLongRange_Click(object sender, System.EventArgs e)
    {
      if (!miLongRange.Checked)
      {
        ListBox ctrl = (((sender as MenuItem).Parent as MenuItem).Parent as ContextMenu).SourceControl as ListBox;
        if (ctrl.Items.Count > 0 && ctrl.SelectedIndex >= 0)
        {
          MyGoals.Entities.Goal goal = ctrl.SelectedItem as MyGoals.Entities.Goal;

          //Update goal + save
          MyGoalsLogic.UpdateGoal(goal, MyGoals.Entities.Goal.Type.LongRange, goal.Name, goal.Details, goal.ImagePath);
          BindGoals();
        }
        else
        {
          MessageBox.Show("Select an item!", "Info");
        }
      }
    }
    #endregion 
    /// <summary>
    /// Shows the about dialog and disposes it once closed.
    /// </summary>
    private void miAbout_Click(object sender, System.EventArgs e)
    {
      FormAbout frmAbout = new FormAbout();
      frmAbout.ShowDialog();
      frmAbout.Dispose();
    }

    /// <summary>
    /// Reached from the Properties menu item, or by Enter in the short-range list, which passes the
    /// ListBox itself as sender; the sender's type decides how the list is found.
    /// </summary>
    private void miProperties_Click(object sender, System.EventArgs e)
    {

      ListBox ctrl = null;
      //Check the sender !!!
      if (sender is ListBox)
        ctrl = sender as ListBox;
      else
        ctrl = ((sender as MenuItem).Parent as ContextMenu).SourceControl as ListBox;

      if (ctrl.Items.Count > 0 && ctrl.SelectedIndex >= 0)
      {
        MyGoals.Entities.Goal goal = ctrl.SelectedItem as MyGoals.Entities.Goal;
        
        FormProperties frmProps = new FormProperties(goal);
        // Lists are reloaded only when the dialog returns Yes; any other result leaves them as
        // they were.
        if (frmProps.ShowDialog() == DialogResult.Yes)
        {
          BindGoals();
        }
        frmProps.Dispose();
      }
      else
      {
        MessageBox.Show("Select an item!", "Info");
      }
    }

    /// <summary>
    /// Lists are reloaded after the dialog closes so that changes made there show up.
    /// </summary>
    private void miAccomplished_Click(object sender, System.EventArgs e)
    {
      FormAccomplished frmAccomplished = new FormAccomplished();
      frmAccomplished.ShowDialog();
      frmAccomplished.Dispose();
      BindGoals();
    }

    /// <summary>
    /// Reuses the input panel handler so the tab control is resized to the visible desktop every
    /// time the form becomes active.
    /// </summary>
    private void FormMain_Activated(object sender, System.EventArgs e)
    {
      inputPanel_EnabledChanged(this, e);
    }

    /// <summary>
    /// The four reorder items differ only in the Direction they pass to MoveGoal.
    /// </summary>
    private void miUp_Click(object sender, System.EventArgs e)
    {
      MoveGoal(sender, MyGoalsLogic.Direction.Up);
    }

    private void miDown_Click(object sender, System.EventArgs e)
    {
      MoveGoal(sender, MyGoalsLogic.Direction.Down);
    }

    private void miTop_Click(object sender, System.EventArgs e)
    {
      MoveGoal(sender, MyGoalsLogic.Direction.Top);
    }

    private void miBottom_Click(object sender, System.EventArgs e)
    {
      MoveGoal(sender, MyGoalsLogic.Direction.Bottom);
    }

    /// <summary>
    /// Asks MyGoalsLogic to move the selected goal and gets back its new index, reloads the lists,
    /// then reselects that index in the same list so the goal can be moved again at once.
    /// SelectGoal clamps the index; for example, a returned 9 in a list of 4 selects item 3.
    /// </summary>
    private void MoveGoal(object sender, MyGoalsLogic.Direction direction)
    {
      ListBox ctrl = ((sender as MenuItem).Parent as ContextMenu).SourceControl as ListBox;
      if (ctrl.Items.Count > 0 && ctrl.SelectedIndex >= 0)
      {
        MyGoals.Entities.Goal goal = ctrl.SelectedItem as MyGoals.Entities.Goal;
        
        int newPosition = MyGoalsLogic.MoveGoal(goal, direction);
        BindGoals();
        SelectGoal(ctrl, newPosition);
      }
      else
      {
        MessageBox.Show("Select an item!", "Info");
      }
    }

    /// <summary>
    /// Enter ('\r') in the box acts like pressing Add New.
    /// </summary>
    private void tbNewShortRangeGoal_KeyPress(object sender, KeyPressEventArgs e)
    {
      if (e.KeyChar == '\r')
      {
        btnAddShortRangeGoal_Click(sender, null);
      }
    }

    private void tbNewMidRangeGoal_KeyPress(object sender, KeyPressEventArgs e)
    {
      if (e.KeyChar == '\r')
      {
        btnAddMidRangeGoal_Click(sender, null);
      }
    }

    private void tbNewLongRangeGoal_KeyPress(object sender, KeyPressEventArgs e)
    {
      if (e.KeyChar == '\r')
      {
        btnAddLongRangeGoal_Click(sender, null);
      }
    }

    /// <summary>
    /// Enter on the short-range list opens Properties; only this list has such a handler.
    /// </summary>
    private void lbShortRangeGoals_KeyPress(object sender, KeyPressEventArgs e)
    {
      if (e.KeyChar == '\r')
      {
        miProperties_Click(sender, null);
      }
    }

    /// <summary>
    /// Shows the vision board dialog, then reloads the lists after it closes.
    /// </summary>
    private void miVisionBoard_Click(object sender, EventArgs e)
    {
      FormVisionBoard frmVisionBoard = new FormVisionBoard();
      frmVisionBoard.ShowDialog();
      frmVisionBoard.Dispose();
      BindGoals();
    }

    /// <summary>
    /// Releases the designer components, then lets the base form dispose its controls.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Builds the layout: three tabs, each with an entry box limited to 30 characters, an Add New
    /// button and a goal list that shares cmGoals; the main menu; the 10-second timer; and the
    /// input panel hook.
    /// </summary>
    private void InitializeComponent()
    {
      this.mainMenu = new System.Windows.Forms.MainMenu();
      this.miAbout = new System.Windows.Forms.MenuItem();
      this.miMenu = new System.Windows.Forms.MenuItem();
      this.miVisionBoard = new System.Windows.Forms.MenuItem();
      this.miAccomplished = new System.Windows.Forms.MenuItem();
      this.menuItem3 = new System.Windows.Forms.MenuItem();
      this.miSettings = new System.Windows.Forms.MenuItem();
      this.menuItem1 = new System.Windows.Forms.MenuItem();
      this.miExit = new System.Windows.Forms.MenuItem();
      this.tabControl = new System.Windows.Forms.TabControl();
      this.tabPageShort = new System.Windows.Forms.TabPage();
      this.lbShortRangeGoals = new System.Windows.Forms.ListBox();
      this.cmGoals = new System.Windows.Forms.ContextMenu();
      this.miCompleted = new System.Windows.Forms.MenuItem();
      this.miMove = new System.Windows.Forms.MenuItem();
      this.miShortRange = new System.Windows.Forms.MenuItem();
      this.miMidRange = new System.Windows.Forms.MenuItem();
      this.miLongRange = new System.Windows.Forms.MenuItem();
      this.miRemove = new System.Windows.Forms.MenuItem();
      this.miProperties = new System.Windows.Forms.MenuItem();
      this.menuItem2 = new System.Windows.Forms.MenuItem();
      this.miUp = new System.Windows.Forms.MenuItem();
      this.miDown = new System.Windows.Forms.MenuItem();
      this.miTop = new System.Windows.Forms.MenuItem();
      this.miBottom = new System.Windows.Forms.MenuItem();
      this.btnAddShortRangeGoal = new System.Windows.Forms.Button();
      this.tbNewShortRangeGoal = new System.Windows.Forms.TextBox();
      this.tabPageMid = new System.Windows.Forms.TabPage();
      this.lbMidRangeGoals = new System.Windows.Forms.ListBox();
      this.btnAddMidRangeGoal = new System.Windows.Forms.Button();
      this.tbNewMidRangeGoal = new System.Windows.Forms.TextBox();
      this.tabPageLong = new System.Windows.Forms.TabPage();
      this.lbLongRangeGoals = new System.Windows.Forms.ListBox();
      this.btnAddLongRangeGoal = new System.Windows.Forms.Button();
      this.tbNewLongRangeGoal = new System.Windows.Forms.TextBox();
      this.timer = new System.Windows.Forms.Timer();
      this.inputPanel = new Microsoft.WindowsCE.Forms.InputPanel();
      this.tabControl.SuspendLayout();
      this.tabPageShort.SuspendLayout();
      this.tabPageMid.SuspendLayout();
      this.tabPageLong.SuspendLayout();
      this.SuspendLayout();
      // 
      // mainMenu
      // 
      this.mainMenu.MenuItems.Add(this.miAbout);
      this.mainMenu.MenuItems.Add(this.miMenu);
      // 
      // miAbout
      // 
      this.miAbout.Text = "About";
      this.miAbout.Click += new System.EventHandler(this.miAbout_Click);
      // 
      // miMenu
      // 
      this.miMenu.MenuItems.Add(this.miVisionBoard);
      this.miMenu.MenuItems.Add(this.miAccomplished);
      this.miMenu.MenuItems.Add(this.menuItem3);
      this.miMenu.MenuItems.Add(this.miSettings);
      this.miMenu.MenuItems.Add(this.menuItem1);
      this.miMenu.MenuItems.Add(this.miExit);
      this.miMenu.Text = "Menu";
      // 
      // miVisionBoard
      // 
      this.miVisionBoard.Text = "Vision Board";
      this.miVisionBoard.Click += new System.EventHandler(this.miVisionBoard_Click);
      // 
      // miAccomplished
      // 
      this.miAccomplished.Text = "Accomplished Goals";
      this.miAccomplished.Click += new System.EventHandler(this.miAccomplished_Click);
      // 
      // menuItem3
      // 
      this.menuItem3.Text = "-";
      // 
      // miSettings
      // 
      this.miSettings.Text = "Settings";
      this.miSettings.Click += new System.EventHandler(this.miSettings_Click);
      // 
      // menuItem1
      // 
      this.menuItem1.Text = "-";
      // 
      // miExit
      // 
      this.miExit.Text = "Exit";
      this.miExit.Click += new System.EventHandler(this.miExit_Click);
      // 
      // tabControl
      // 
      this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.tabControl.Controls.Add(this.tabPageShort);
      this.tabControl.Controls.Add(this.tabPageMid);
      this.tabControl.Controls.Add(this.tabPageLong);
      this.tabControl.Dock = System.Windows.Forms.DockStyle.None;
      this.tabControl.Location = new System.Drawing.Point(0, 0);
      this.tabControl.Name = "tabControl";
      this.tabControl.SelectedIndex = 0;
      this.tabControl.Size = new System.Drawing.Size(240, 268);
      this.tabControl.TabIndex = 0;
      this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
      // 
      // tabPageShort
      // 
      this.tabPageShort.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(128)));
      this.tabPageShort.Controls.Add(this.lbShortRangeGoals);
      this.tabPageShort.Controls.Add(this.btnAddShortRangeGoal);
      this.tabPageShort.Controls.Add(this.tbNewShortRangeGoal);
      this.tabPageShort.Location = new System.Drawing.Point(0, 0);
      this.tabPageShort.Name = "tabPageShort";
      this.tabPageShort.Size = new System.Drawing.Size(240, 245);
      this.tabPageShort.Text = "Short Range";
      // 
      // lbShortRangeGoals
      // 
      this.lbShortRangeGoals.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.lbShortRangeGoals.ContextMenu = this.cmGoals;
      this.lbShortRangeGoals.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
      this.lbShortRangeGoals.Location = new System.Drawing.Point(7, 41);
      this.lbShortRangeGoals.Name = "lbShortRangeGoals";
      this.lbShortRangeGoals.Size = new System.Drawing.Size(226, 198);
      this.lbShortRangeGoals.TabIndex = 2;
      this.lbShortRangeGoals.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lbShortRangeGoals_KeyPress);
      // 
      // cmGoals
      // 
      this.cmGoals.MenuItems.Add(this.miCompleted);
      this.cmGoals.MenuItems.Add(this.miMove);
      this.cmGoals.MenuItems.Add(this.miRemove);
      this.cmGoals.MenuItems.Add(this.miProperties);
      this.cmGoals.MenuItems.Add(this.menuItem2);
      this.cmGoals.MenuItems.Add(this.miUp);
      this.cmGoals.MenuItems.Add(this.miDown);
      this.cmGoals.MenuItems.Add(this.miTop);
      this.cmGoals.MenuItems.Add(this.miBottom);
      this.cmGoals.Popup += new System.EventHandler(this.cmGoals_Popup);
      // 
      // miCompleted
      // 
      this.miCompleted.Text = "Accomplished";
      this.miCompleted.Click += new System.EventHandler(this.miCompleted_Click);
      // 
      // miMove
      // 
      this.miMove.MenuItems.Add(this.miShortRange);
      this.miMove.MenuItems.Add(this.miMidRange);
      this.miMove.MenuItems.Add(this.miLongRange);
      this.miMove.Text = "Move To";
      // 
      // miShortRange
      // 
      this.miShortRange.Text = "Short Range";
      this.miShortRange.Click += new System.EventHandler(this.miShortRange_Click);
      // 
      // miMidRange
      // 
      this.miMidRange.Text = "Mid Range";
      this.miMidRange.Click += new System.EventHandler(this.miMidRange_Click);
      // 
      // miLongRange
      // 
      this.miLongRange.Text = "Long Range";
      this.miLongRange.Click += new System.EventHandler(this.miLongRange_Click);
      // 
      // miRemove
      // 
      this.miRemove.Text = "Remove";
      this.miRemove.Click += new System.EventHandler(this.miRemove_Click);
      // 
      // miProperties
      // 
      this.miProperties.Text = "Properties";
      this.miProperties.Click += new System.EventHandler(this.miProperties_Click);
      // 
      // menuItem2
      // 
      this.menuItem2.Text = "-";
      // 
      // miUp
      // 
      this.miUp.Text = "Move Up";
      this.miUp.Click += new System.EventHandler(this.miUp_Click);
      // 
      // miDown
      // 
      this.miDown.Text = "Move Down";
      this.miDown.Click += new System.EventHandler(this.miDown_Click);
      // 
      // miTop
      // 
      this.miTop.Text = "Move to Top";
      this.miTop.Click += new System.EventHandler(this.miTop_Click);
      // 
      // miBottom
      // 
      this.miBottom.Text = "Move to Bottom";
      this.miBottom.Click += new System.EventHandler(this.miBottom_Click);
      // 
      // btnAddShortRangeGoal
      // 
      this.btnAddShortRangeGoal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnAddShortRangeGoal.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
      this.btnAddShortRangeGoal.Location = new System.Drawing.Point(161, 7);
      this.btnAddShortRangeGoal.Name = "btnAddShortRangeGoal";
      this.btnAddShortRangeGoal.Size = new System.Drawing.Size(72, 21);
      this.btnAddShortRangeGoal.TabIndex = 1;
      this.btnAddShortRangeGoal.Text = "Add New";
      this.btnAddShortRangeGoal.Click += new System.EventHandler(this.btnAddShortRangeGoal_Click);
      // 
      // tbNewShortRangeGoal
      // 
      this.tbNewShortRangeGoal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.tbNewShortRangeGoal.Location = new System.Drawing.Point(7, 7);
      this.tbNewShortRangeGoal.MaxLength = 30;
      this.tbNewShortRangeGoal.Name = "tbNewShortRangeGoal";
      this.tbNewShortRangeGoal.Size = new System.Drawing.Size(148, 21);
      this.tbNewShortRangeGoal.TabIndex = 0;
      this.tbNewShortRangeGoal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbNewShortRangeGoal_KeyPress);
      // 
      // tabPageMid
      // 
      this.tabPageMid.BackColor = System.Drawing.Color.LightGreen;
      this.tabPageMid.Controls.Add(this.lbMidRangeGoals);
      this.tabPageMid.Controls.Add(this.btnAddMidRangeGoal);
      this.tabPageMid.Controls.Add(this.tbNewMidRangeGoal);
      this.tabPageMid.Location = new System.Drawing.Point(0, 0);
      this.tabPageMid.Name = "tabPageMid";
      this.tabPageMid.Size = new System.Drawing.Size(240, 245);
      this.tabPageMid.Text = "Mid Range";
      // 
      // lbMidRangeGoals
      // 
      this.lbMidRangeGoals.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.lbMidRangeGoals.ContextMenu = this.cmGoals;
      this.lbMidRangeGoals.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
      this.lbMidRangeGoals.Location = new System.Drawing.Point(7, 41);
      this.lbMidRangeGoals.Name = "lbMidRangeGoals";
      this.lbMidRangeGoals.Size = new System.Drawing.Size(226, 198);
      this.lbMidRangeGoals.TabIndex = 5;
      // 
      // btnAddMidRangeGoal
      // 
      this.btnAddMidRangeGoal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnAddMidRangeGoal.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
      this.btnAddMidRangeGoal.Location = new System.Drawing.Point(161, 7);
      this.btnAddMidRangeGoal.Name = "btnAddMidRangeGoal";
      this.btnAddMidRangeGoal.Size = new System.Drawing.Size(72, 21);
      this.btnAddMidRangeGoal.TabIndex = 4;
      this.btnAddMidRangeGoal.Text = "Add New";
      this.btnAddMidRangeGoal.Click += new System.EventHandler(this.btnAddMidRangeGoal_Click);
      // 
      // tbNewMidRangeGoal
      // 
      this.tbNewMidRangeGoal.AcceptsReturn = true;
      this.tbNewMidRangeGoal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.tbNewMidRangeGoal.Location = new System.Drawing.Point(7, 7);
      this.tbNewMidRangeGoal.MaxLength = 30;
      this.tbNewMidRangeGoal.Name = "tbNewMidRangeGoal";
      this.tbNewMidRangeGoal.Size = new System.Drawing.Size(148, 21);
      this.tbNewMidRangeGoal.TabIndex = 3;
      this.tbNewMidRangeGoal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbNewMidRangeGoal_KeyPress);
      // 
      // tabPageLong
      // 
      this.tabPageLong.BackColor = System.Drawing.Color.LightSkyBlue;
      this.tabPageLong.Controls.Add(this.lbLongRangeGoals);
      this.tabPageLong.Controls.Add(this.btnAddLongRangeGoal);
      this.tabPageLong.Controls.Add(this.tbNewLongRangeGoal);
      this.tabPageLong.Location = new System.Drawing.Point(0, 0);
      this.tabPageLong.Name = "tabPageLong";
      this.tabPageLong.Size = new System.Drawing.Size(240, 245);
      this.tabPageLong.Text = "Long Range";
      // 
      // lbLongRangeGoals
      // 
      this.lbLongRangeGoals.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.lbLongRangeGoals.ContextMenu = this.cmGoals;
      this.lbLongRangeGoals.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
      this.lbLongRangeGoals.Location = new System.Drawing.Point(7, 41);
      this.lbLongRangeGoals.Name = "lbLongRangeGoals";
      this.lbLongRangeGoals.Size = new System.Drawing.Size(226, 198);
      this.lbLongRangeGoals.TabIndex = 8;
      // 
      // btnAddLongRangeGoal
      // 
      this.btnAddLongRangeGoal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnAddLongRangeGoal.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
      this.btnAddLongRangeGoal.Location = new System.Drawing.Point(161, 7);
      this.btnAddLongRangeGoal.Name = "btnAddLongRangeGoal";
      this.btnAddLongRangeGoal.Size = new System.Drawing.Size(72, 21);
      this.btnAddLongRangeGoal.TabIndex = 7;
      this.btnAddLongRangeGoal.Text = "Add New";
      this.btnAddLongRangeGoal.Click += new System.EventHandler(this.btnAddLongRangeGoal_Click);
      // 
      // tbNewLongRangeGoal
      // 
      this.tbNewLongRangeGoal.AcceptsReturn = true;
      this.tbNewLongRangeGoal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.tbNewLongRangeGoal.Location = new System.Drawing.Point(7, 7);
      this.tbNewLongRangeGoal.MaxLength = 30;
      this.tbNewLongRangeGoal.Name = "tbNewLongRangeGoal";
      this.tbNewLongRangeGoal.Size = new System.Drawing.Size(148, 21);
      this.tbNewLongRangeGoal.TabIndex = 6;
      this.tbNewLongRangeGoal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbNewLongRangeGoal_KeyPress);
      // 
      // timer
      // 
      this.timer.Enabled = true;
      this.timer.Interval = 10000;
      this.timer.Tick += new System.EventHandler(this.timer_Tick);
      // 
      // inputPanel
      // 
      this.inputPanel.EnabledChanged += new System.EventHandler(this.inputPanel_EnabledChanged);
      // 
      // FormMain
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.ClientSize = new System.Drawing.Size(240, 268);
      this.Controls.Add(this.tabControl);
      this.Menu = this.mainMenu;
      this.Name = "FormMain";
      this.Text = "MyGoals";
      this.Load += new System.EventHandler(this.FormMain_Load);
      this.Activated += new System.EventHandler(this.FormMain_Activated);
      this.tabControl.ResumeLayout(false);
      this.tabPageShort.ResumeLayout(false);
      this.tabPageMid.ResumeLayout(false);
      this.tabPageLong.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion
  }
}
