/*
 * Drives the program's forms directly on the temporary goal files that TempFolder sets up for each
 * test. Private controls, fields and methods are reached through reflection by name. Each test
 * acts on a form as a user would, by clicking buttons and menu items or calling handlers. It then
 * checks what the form shows and what it writes to the goals, accomplished goals or settings
 * files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using MyGoals.Entities;
using Xunit;

namespace MyGoals.Tests
{
    public class FormsTests : TempFolder
    {
        /// <summary>
        /// Reads a private instance field by name. If a control is renamed, GetField returns null
        /// and the test fails at run time with a NullReferenceException, not at compile time.
        /// </summary>
        private static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// The cast assumes each list box is bound to a List&lt;Goal&gt;; any other DataSource type
        /// throws here.
        /// </summary>
        private static string[] Names(ListBox list)
        {
            return ((List<Goal>)list.DataSource).Select(g => g.Name).ToArray();
        }

        [Fact]
        public void MainWindowListsEachRangeAndAddsOnlyNonBlankGoals()
        {
            // Each line holds type, name, details and picture path, separated by tabs; details and
            // picture are empty here.
            File.WriteAllText(MyGoalsFileSystem.goalsFilePath, "ShortRange\tRun\t\t\nMidRange\tSwim\t\t\nLongRange\tHouse\t\t\n");
            using (FormMain form = new FormMain())
            {
                // The lists are read only after Show, by which point the form is expected to have
                // filled them.
                form.Show();
                Assert.Equal(new[] { "Run" }, Names(Field<ListBox>(form, "lbShortRangeGoals")));
                Assert.Equal(new[] { "Swim" }, Names(Field<ListBox>(form, "lbMidRangeGoals")));
                Assert.Equal(new[] { "House" }, Names(Field<ListBox>(form, "lbLongRangeGoals")));

                TextBox text = Field<TextBox>(form, "tbNewShortRangeGoal");
                Button add = Field<Button>(form, "btnAddShortRangeGoal");
                // A blank entry must add nothing. " Ski " must be stored as "Ski", so the name is
                // trimmed before it is added.
                text.Text = "  ";
                add.PerformClick();
                text.Text = " Ski ";
                add.PerformClick();

                Assert.Equal(new[] { "Run", "Ski" }, Names(Field<ListBox>(form, "lbShortRangeGoals")));
                // Three lines plus Ski make 4, which shows that the blank entry never reached the
                // file.
                Assert.Equal(4, File.ReadAllLines(MyGoalsFileSystem.goalsFilePath).Length);
            }
        }

        [Fact]
        public void PropertiesRemoveDeletesThePictureOnlyOnSave()
        {
            string picture = Path.Combine(folder, "run.bmp");
            File.WriteAllText(picture, "");
            MyGoalsLogic.AddNewGoal(Goal.Type.ShortRange, "Run", null, picture);
            Goal goal = MyGoalsLogic.GetActiveGoals(Goal.Type.ShortRange).Single();

            // The first form closes without saving, so Remove alone must keep both the picture
            // file and goal.ImagePath.
            using (FormProperties form = new FormProperties(goal))
            {
                form.Show();
                Field<Button>(form, "btnRemove").PerformClick();
            }
            Assert.True(File.Exists(picture));
            Assert.Equal(picture, goal.ImagePath);

            using (FormProperties form = new FormProperties(goal))
            {
                form.Show();
                Field<Button>(form, "btnRemove").PerformClick();
                // Saving after Remove deletes the picture file and stores an empty image path.
                Field<MenuItem>(form, "miSave").PerformClick();
            }
            Assert.False(File.Exists(picture));
            Assert.Equal("", MyGoalsLogic.GetActiveGoals(Goal.Type.ShortRange).Single().ImagePath);
        }

        [Fact]
        public void SettingsScreenShowsTheSettingsAndItsValuesAreSaved()
        {
            MyGoalsSettings.NotificationsEnabled = false;
            MyGoalsSettings.NotificationInterval = 12;
            MyGoalsSettings.NotFrom = 21;
            MyGoalsSettings.NotTo = 6;
            MyGoalsSettings.NextQuoteIndex = 3;
            // FormMain is created only to give access to its private SaveSettings.
            using (FormMain main = new FormMain())
            using (FormSettings form = new FormSettings())
            {
                form.Show();
                // Hours are shown as two-digit strings: 21 becomes "21" and 6 becomes "06".
                Assert.Equal(new object[] { false, 12, "21", "06" }, new object[] { form.NotificationsEnabled, form.Interval, form.NotFrom, form.NotTo });
                // The stored interval changes after the form has read 12, so a saved 12 can only
                // come from the form.
                MyGoalsSettings.NotificationInterval = 1;

                main.GetType().GetMethod("SaveSettings", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { form });
            }

            XmlDocument doc = new XmlDocument();
            doc.Load(settingsFile);
            Func<string, string> tag = name => doc.GetElementsByTagName(name)[0].InnerText;
            Assert.False(bool.Parse(tag("notificationsEnabled")));
            // lastQuoteIndex still holds the 3 set above, because saving the form leaves the quote
            // position alone.
            Assert.Equal(new[] { 12, 21, 6, 3 },
                new[] { "notificationInterval", "notFrom", "notTo", "lastQuoteIndex" }.Select(t => int.Parse(tag(t))));
        }

        [Fact]
        public void PopupShowsTheQuoteAndNumberedShortRangeGoals()
        {
            List<Goal> goals = new List<Goal> { new Goal { Name = "Run" }, new Goal { Name = "Swim" } };
            using (FormPopup popup = new FormPopup())
            {
                // The quote's author appears in parentheses, and the goals are numbered from 1 in
                // list order.
                popup.UpdateAndShow(new Quote("Seneca", "Luck favours the prepared."), goals);

                Assert.True(popup.Visible);
                // The first control is expected to hold all of the popup's text.
                string text = popup.Controls[0].Text;
                Assert.Contains("Luck favours the prepared.", text);
                Assert.Contains("(Seneca)", text);
                Assert.Contains("1. Run", text);
                Assert.Contains("2. Swim", text);
            }
        }

        [Fact]
        public void TimerShowsThePopupOnceTheIntervalHasPassed()
        {
            MyGoalsSettings.NotificationsEnabled = true;
            MyGoalsSettings.NotificationInterval = 24;
            // Quiet hours run from one hour to two hours ahead, so the current hour is outside
            // them and only the interval decides. The % 24 keeps hours in range near midnight: at
            // 23h they become 0 and 1.
            MyGoalsSettings.NotFrom = (DateTime.Now.Hour + 1) % 24;
            MyGoalsSettings.NotTo = (DateTime.Now.Hour + 2) % 24;
            using (FormMain form = new FormMain())
            {
                MethodInfo tick = form.GetType().GetMethod("timer_Tick", BindingFlags.NonPublic | BindingFlags.Instance);
                // With a fresh form the 24-hour interval has not passed, so this first tick shows
                // no popup.
                tick.Invoke(form, new object[] { null, EventArgs.Empty });
                Assert.False(FormUtils.PopupForm.Visible);

                // Moving lastNotification back 25 hours makes the interval pass on the next tick.
                form.GetType().GetField("lastNotification", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, DateTime.Now.AddHours(-25));
                tick.Invoke(form, new object[] { null, EventArgs.Empty });
                Assert.True(FormUtils.PopupForm.Visible);
                // PopupForm is static on FormUtils, so it is hidden here so it stays hidden for
                // later tests.
                FormUtils.PopupForm.Hide();
            }
        }

        [Fact]
        public void AccomplishedGoalMovesBackToTheChosenRange()
        {
            // Each accomplished line holds date, name and details, separated by tabs.
            File.WriteAllText(MyGoalsFileSystem.accomplishedGoalsFilePath, "2026-01-02\tRun\tdaily\n2026-03-04\tSwim\tweekly\n");
            using (FormAccomplished form = new FormAccomplished())
            {
                form.Show();
                ListView list = Field<ListView>(form, "lvGoals");
                Assert.Equal("Swim", list.Items[1].SubItems[1].Text);
                list.Items[1].Selected = true;

                // Moving the goal back removes it from the list and from the accomplished file,
                // and it returns as a mid-range goal that keeps its details.
                Field<MenuItem>(form, "miMidRange").PerformClick();

                Assert.Equal(new[] { "Run" }, list.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
            }
            Assert.Equal(new[] { "Run" }, MyGoalsLogic.GetAccomplishedGoals().Select(g => g.Name));
            Goal back = MyGoalsLogic.GetActiveGoals(Goal.Type.MidRange).Single();
            Assert.Equal(new[] { "Swim", "weekly" }, new[] { back.Name, back.Details });
        }

        [Fact]
        public void VisionBoardShowsGoalsWithPicturesByRangeThenFileOrder()
        {
            // Only goals with a picture are kept, sorted short, mid, then long range and by file
            // order within each range: Read, Swim, House, Boat. Run has no picture and is left
            // out.
            File.WriteAllText(MyGoalsFileSystem.goalsFilePath,
                "LongRange\tHouse\t\th.bmp\nShortRange\tRun\t\t\nMidRange\tSwim\t\ts.bmp\nShortRange\tRead\t\tr.bmp\nLongRange\tBoat\t\tb.bmp\n");
            using (FormVisionBoard form = new FormVisionBoard())
            {
                form.Show();
                Assert.Equal(new[] { "Read", "Swim", "House", "Boat" }, Field<List<Goal>>(form, "_goals").Select(g => g.Name));
            }
        }

        [Fact]
        public void AboutShowsTheVersion()
        {
            using (FormAbout form = new FormAbout())
            {
                string version = typeof(FormAbout).Assembly.GetName().Version.ToString();
                // The version may appear in any control's text, not only in the version label.
                Assert.Contains(form.Controls.Cast<Control>(), c => c.Text.Contains(version));
            }
        }
    }
}
