/*
 * Exercises MyGoalsLogic on empty goals and accomplished goals files in a fresh temporary folder.
 * The tests cover adding goals, listing them by type or through the All and AllWithImage filters,
 * removing, accomplishing, updating and reordering. Each result is checked through the listing
 * methods and, where the format matters, through the file's raw lines.
 */
using System;
using System.IO;
using System.Linq;
using MyGoals.Entities;
using Xunit;

namespace MyGoals.Tests
{
    public class GoalsTests : TempFolder
    {
        [Fact]
        public void AddedGoalListsUnderItsOwnTypeOnly()
        {
            // Null details and a null picture are both written as empty fields. The line ends in a
            // tab, as the last assertion shows.
            MyGoalsLogic.AddNewGoal(Goal.Type.ShortRange, "Run", "daily", null);
            MyGoalsLogic.AddNewGoal(Goal.Type.MidRange, "Swim", null, "swim.bmp");

            Assert.Equal(new[] { "Run" }, MyGoalsLogic.GetActiveGoals(Goal.Type.ShortRange).Select(g => g.Name));
            Assert.Equal(new[] { "Swim" }, MyGoalsLogic.GetActiveGoals(Goal.Type.MidRange).Select(g => g.Name));
            Assert.Empty(MyGoalsLogic.GetActiveGoals(Goal.Type.LongRange));
            // All keeps file order across types; AllWithImage keeps only goals that have a picture
            // path.
            Assert.Equal(new[] { "Run", "Swim" }, MyGoalsLogic.GetActiveGoals(Goal.Type.All).Select(g => g.Name));
            Assert.Equal(new[] { "Swim" }, MyGoalsLogic.GetActiveGoals(Goal.Type.AllWithImage).Select(g => g.Name));
            Assert.Equal("ShortRange\tRun\tdaily\t", File.ReadAllLines(MyGoalsFileSystem.goalsFilePath)[0]);
        }

        [Fact]
        public void RemovedGoalLosesItsLineAndPicture()
        {
            string picture = Path.Combine(folder, "run.bmp");
            File.WriteAllText(picture, "");
            MyGoalsLogic.AddNewGoal(Goal.Type.ShortRange, "Run", null, picture);
            MyGoalsLogic.AddNewGoal(Goal.Type.ShortRange, "Swim", null, null);

            // Removing a goal also deletes its picture file from disk.
            MyGoalsLogic.RemoveGoal(MyGoalsLogic.GetActiveGoals(Goal.Type.ShortRange)[0]);

            Assert.Equal(new[] { "Swim" }, MyGoalsLogic.GetActiveGoals(Goal.Type.All).Select(g => g.Name));
            Assert.False(File.Exists(picture));
        }

        [Fact]
        public void AccomplishedGoalMovesToAccomplishedFileWithTodaysDate()
        {
            MyGoalsLogic.AddNewGoal(Goal.Type.LongRange, "House", "by the lake", null);

            MyGoalsLogic.AccomplishGoal(MyGoalsLogic.GetActiveGoals(Goal.Type.LongRange)[0]);

            Assert.Empty(MyGoalsLogic.GetActiveGoals(Goal.Type.All));
            // The accomplished line keeps today's date as yyyy-MM-dd, the name and the details;
            // the type and picture are dropped.
            Assert.Equal(DateTime.Now.ToString("yyyy-MM-dd") + "\tHouse\tby the lake",
                File.ReadAllText(MyGoalsFileSystem.accomplishedGoalsFilePath).TrimEnd());
            AccomplishedGoal done = MyGoalsLogic.GetAccomplishedGoals().Single();
            // Read back, the date equals DateTime.Today, which has no time part.
            Assert.Equal(DateTime.Today, done.Date);
            Assert.Equal("House", done.Name);
            Assert.Equal("by the lake", done.Details);
        }

        [Fact]
        public void UpdateSavesTypeNameDetailsAndPictureButRefusesAnEmptyName()
        {
            MyGoalsLogic.AddNewGoal(Goal.Type.ShortRange, "Other", null, null);
            MyGoalsLogic.AddNewGoal(Goal.Type.ShortRange, "Run", null, null);
            // Index 1 is Run, the second short-range goal, so the update must target that line and
            // leave Other alone.
            Goal goal = MyGoalsLogic.GetActiveGoals(Goal.Type.ShortRange)[1];

            // The type changes too, so the goal moves from the ShortRange list to MidRange.
            MyGoalsLogic.UpdateGoal(goal, Goal.Type.MidRange, "Run 5k", "weekly", "run.bmp");

            Goal saved = MyGoalsLogic.GetActiveGoals(Goal.Type.MidRange).Single();
            Assert.Equal(new[] { "Run 5k", "weekly", "run.bmp" }, new[] { saved.Name, saved.Details, saved.ImagePath });
            Assert.Equal("Other", MyGoalsLogic.GetActiveGoals(Goal.Type.ShortRange).Single().Name);

            // An empty name throws ArgumentException. Neither the object, which is still MidRange,
            // nor the file is changed.
            Assert.Throws<ArgumentException>(() => MyGoalsLogic.UpdateGoal(saved, Goal.Type.LongRange, "", "x", null));
            Assert.Equal(Goal.Type.MidRange, saved.GoalType);
            Assert.Equal("Run 5k", MyGoalsLogic.GetActiveGoals(Goal.Type.MidRange).Single().Name);
        }

        [Fact]
        public void MoveGoalReordersWithinItsType()
        {
            // Long-range lines are interleaved with short-range ones, so moves must count
            // positions within ShortRange only and skip the other lines.
            foreach (string name in new[] { "A", "B", "C" })
            {
                MyGoalsLogic.AddNewGoal(Goal.Type.ShortRange, name, null, null);
                MyGoalsLogic.AddNewGoal(Goal.Type.LongRange, "L" + name, null, null);
            }

            // MoveGoal returns the goal's new index within its type: C moves from 2 up to 1.
            Assert.Equal(1, Move("C", MyGoalsLogic.Direction.Up));
            Assert.Equal("ACB", Order());
            Assert.Equal(2, Move("A", MyGoalsLogic.Direction.Bottom));
            Assert.Equal("CBA", Order());
            Assert.Equal(0, Move("B", MyGoalsLogic.Direction.Top));
            Assert.Equal("BCA", Order());
            Assert.Equal(1, Move("B", MyGoalsLogic.Direction.Down));
            Assert.Equal("CBA", Order());
            // C is already first, so Up returns -1 and the order stays CBA.
            Assert.Equal(-1, Move("C", MyGoalsLogic.Direction.Up));
            Assert.Equal("CBA", Order());
            // The long-range goals keep their order through all of the short-range moves.
            Assert.Equal(new[] { "LA", "LB", "LC" }, MyGoalsLogic.GetActiveGoals(Goal.Type.LongRange).Select(g => g.Name));
        }

        private static int Move(string name, MyGoalsLogic.Direction direction)
        {
            // Single throws if the name is missing or appears twice.
            return MyGoalsLogic.MoveGoal(MyGoalsLogic.GetActiveGoals(Goal.Type.ShortRange).Single(g => g.Name == name), direction);
        }

        private static string Order()
        {
            return string.Concat(MyGoalsLogic.GetActiveGoals(Goal.Type.ShortRange).Select(g => g.Name));
        }
    }
}
