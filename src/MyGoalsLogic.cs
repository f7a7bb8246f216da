using System.Collections.Generic;
using System;
using MyGoals.Entities;
using System.IO;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Drawing;

namespace MyGoals
{
    public static class MyGoalsLogic
    {
        private static List<Quote> _quotes;

        /// <summary>
        /// Runs on first use of any member, so the quotes file is read once per process; a missing
        /// file gives no quotes. If reading it throws, the type fails to initialize and every later
        /// call to this class throws too.
        /// </summary>
        static MyGoalsLogic()
        {
            // load quotes
            _quotes = GetQuotes();
        }

        /// <summary>
        /// Returns a collection of my active goals from my special file.
        /// </summary>
        public static List<Goal> GetActiveGoals(Goal.Type goalType)
        {
            List<Goal> myGoals = new List<Goal>();
            List<string> myGoalLines = MyGoalsIO.GetFileLines(MyGoalsFileSystem.goalsFilePath);
            for (int i = 0; i < myGoalLines.Count; i++)
            {
                string[] parts = myGoalLines[i].Split('\t');
                if (parts != null && parts.Length >= 2)
                {
                    Goal g = new Goal();
                    // Id is the line index over all lines, skipped ones included. It identifies a
                    // goal only until the file is rewritten.
                    g.Id = i;
                    // The type name is matched case-insensitively. An unknown name throws and
                    // aborts the whole load.
                    g.GoalType = (Goal.Type)Enum.Parse(typeof(Goal.Type), parts[0], true);
                    g.Name = parts[1];
                    if (parts.Length >= 3) g.Details = parts[2];
                    if (parts.Length >= 4) g.ImagePath = parts[3];

                    // && binds tighter than ||, so the image check applies only to AllWithImage.
                    if (g.GoalType == goalType
                        || 
                        goalType == Goal.Type.All
                        ||
                        goalType == Goal.Type.AllWithImage && !String.IsNullOrEmpty(g.ImagePath)
                        )
                    {
                        myGoals.Add(g);
                    }
                }
            }

            return myGoals;
        }

        /// <summary>
        /// Adds a new goal.
        /// </summary>
        public static Goal AddNewGoal(Goal.Type goalType, string goalName, string details, string imagePath)
        {
            Goal g = new Goal();
            g.GoalType = goalType;
            g.Name = goalName;
            g.Details = details;
            g.ImagePath = imagePath;
            MyGoalsIO.AddGoal(g);
            return g;
        }

        /// <summary>
        /// Deletes an existing item (including its associated image).
        /// </summary>
        public static void RemoveGoal(Goal g)
        {
            // The goal leaves the file before its image is deleted. If the delete throws, the goal
            // is already gone.
            MyGoalsIO.RemoveGoal(g);
            // finally remove goal image
            if (File.Exists(g.ImagePath))
            {
                File.Delete(g.ImagePath);
            }
        }

        /// <summary>
        /// Accomplishes an existing goal.
        /// </summary>
        public static void AccomplishGoal(Goal g)
        {
            // first save it to accomplished goals file...
            MyGoalsIO.AddAccomplishedGoal(g);
            // then remove it from active goal...
            RemoveGoal(g);
        }

        /// <summary>
        /// Updates an existing goal.
        /// </summary>
        public static void UpdateGoal(Goal g, Goal.Type newType, string newName, string newDetails, string newImagePath)
        {
            // Validated before any field changes, so a rejected update leaves g untouched.
            if (String.IsNullOrEmpty(newName))
            {
                throw new ArgumentException("Goal name cannot be empty!");
            }
            g.Name = newName;
            g.GoalType = newType;
            g.Details = newDetails;
            g.ImagePath = newImagePath;
            MyGoalsIO.UpdateGoal(g);
        }

        /// <summary>
        /// Returns a collection of my accomplished goals from my special file.
        /// </summary>
        public static List<AccomplishedGoal> GetAccomplishedGoals()
        {
            List<AccomplishedGoal> goals = new List<AccomplishedGoal>();
            DateTimeFormatInfo format = new System.Globalization.DateTimeFormatInfo();
            // A fixed year-month-day pattern, independent of device culture. A malformed date
            // throws and aborts the whole list.
            format.ShortDatePattern = "yyyy'-'MM'-'dd";
            List<string> myAccomplishedGoalLines = MyGoalsIO.GetFileLines(MyGoalsFileSystem.accomplishedGoalsFilePath);
            for (int i = 0; i < myAccomplishedGoalLines.Count; i++)
            {
                string[] parts = myAccomplishedGoalLines[i].Split('\t');
                if (parts.Length >= 2)
                {
                    AccomplishedGoal g = new AccomplishedGoal();
                    g.Id = i;
                    g.Date = DateTime.Parse(parts[0], format);
                    g.Name = parts[1];
                    if (parts.Length > 2)
                    {
                        g.Details = parts[2];
                    }
                    goals.Add(g);
                }
            }
            return goals;
        }

        /// <summary>
        /// Moves an accomplished goal back to the active goals of a given type.
        /// </summary>
        public static void MoveAccomplishedGoalBack(AccomplishedGoal g, Goal.Type goalType)
        {
            AddNewGoal(goalType, g.Name, g.Details, null);
            MyGoalsIO.RemoveAccomplishedGoal(g);
        }

        /// <summary>
        /// Checks whether a given hour is in an given time interval or not.
        /// </summary>
        public static bool IsHourInTimeInterval(int hour, int from, int to)
        {
            if (hour < 0 || hour > 23) throw new ArgumentException("Invalid hour");
            if (from < 0 || from > 23) throw new ArgumentException("Invalid hour");
            if (to < 0 || to > 23) throw new ArgumentException("Invalid hour");
            // Walks forward from 'from', wrapping 23 to 0, and stops before reaching 'to', so the
            // interval is [from, to) and may cross midnight. With from 22 and to 2, hours 22, 23,
            // 0 and 1 match but 2 does not. When from equals to, all 24 hours match.
            int h = from;
            do
            {
                if (hour == h) return true;
                if (h == 23) h = 0;
                else h++;
            }
            while (h != to);

            return false;
        }

        /// <summary>
        /// Moves a goal up, down, to top or to bottom of the goals list.
        /// </summary>
        /// <returns>Returns goal's index.</returns>
        public static int MoveGoal(Goal g, Direction direction)
        {
            // first, find out goal's type & move goal to top of (all) goals of the same type
            // (to avoid moving it to middle of a list otherwise)
            List<Goal> goals = GetActiveGoals(g.GoalType);
            // The position is within goals of the same type, not within the whole file.
            int initialIndex = goals.FindIndex(delegate(Goal g1) { return g1.Id == g.Id; });
            int newIndex = initialIndex;
            switch (direction)
            {
                case Direction.Top:
                    newIndex = 0;
                    break;
                case Direction.Bottom:
                    newIndex = goals.Count - 1;
                    break;
                case Direction.Up:
                    newIndex = initialIndex - 1;
                    break;
                case Direction.Down:
                    newIndex = initialIndex + 1;
                    break;
            }
            // Up at the top or Down at the bottom saves nothing but still returns the out-of-range
            // index, e.g. -1.
            if (newIndex >= 0 && newIndex <= goals.Count - 1)
            {
                goals.RemoveAt(initialIndex);
                goals.Insert(newIndex, g);
                // save updated list at once
                MyGoalsIO.BulkUpdate(goals);
            }
            return newIndex;
        }

        public static Quote GetNextQuote()
        {
            // no quotes, no quote shown
            if (_quotes.Count == 0) return null;
            // restart if needed
            if (MyGoalsSettings.NextQuoteIndex >= _quotes.Count) MyGoalsSettings.NextQuoteIndex = 0;

            Quote q = _quotes[MyGoalsSettings.NextQuoteIndex];
            // Advanced in memory before saving. A failed save is ignored, so the quote is still
            // returned and the index may repeat after a restart.
            MyGoalsSettings.NextQuoteIndex++;

            // save updated quote index
            try { MyGoalsSettings.Save(); }
            catch { }

            return q;
        }

        private static List<Quote> GetQuotes()
        {
            List<Quote> quotes = new List<Quote>();
            // An optional "[author]", then at least one whitespace character, then text that
            // starts with a word character and runs to the end of the line. The whitespace can be
            // the line break before the quote.
            Regex r = new Regex(@"(?:\[(?<author>.+)\])?\s+(?<text>\w.+)");
            string fileText = MyGoalsIO.GetFileText(MyGoalsFileSystem.quotesFilePath);
            foreach (Match m in r.Matches(fileText ?? String.Empty))
            {
                Quote q = new Quote();
                q.Author = String.IsNullOrEmpty(m.Groups["author"].Value) ? "Unknown Author" : m.Groups["author"].Value;
                q.Text = m.Groups["text"].Value.Trim();
                quotes.Add(q);
            }

            return quotes;
        }

        /// <summary>
        /// 1. Resizes and copies an image file to vision board folder.
        /// 2. Returns newly copied file path or null in case of failure.
        /// </summary>
        public static string ResizeAndCopyImageToVisionBoard(string srcImgPath, Rectangle clientRectangle)
        {
            // Any failure, such as an unreadable image or a full store, yields null instead of an
            // exception.
            try
            {
                if (!Directory.Exists(MyGoalsFileSystem.visionBoardFolderPath)) Directory.CreateDirectory(MyGoalsFileSystem.visionBoardFolderPath);
                // A new GUID name per copy, so replacing an image never overwrites another goal's
                // file. The copy is always a bitmap, whatever the source format.
                string dstImgPath = Path.Combine(MyGoalsFileSystem.visionBoardFolderPath, String.Format("{0}.bmp", Guid.NewGuid().ToString()));
                using (System.Drawing.Bitmap b = ScaleDownImage(srcImgPath, clientRectangle))
                {
                    b.Save(dstImgPath, System.Drawing.Imaging.ImageFormat.Bmp);
                }
                return dstImgPath;
            }
            catch
            {
                return null;
            }
        }

        private static System.Drawing.Bitmap ScaleDownImage(string srcImgPath, Rectangle maxSizeRectangle)
        {
            System.Drawing.Bitmap b = new System.Drawing.Bitmap(srcImgPath);
            System.Drawing.Bitmap newImg = null;
            int imgMaxSize = Math.Max(b.Width, b.Height);
            // Compares the longest sides so the aspect ratio is kept. A 1600x1200 image into a
            // 240x320 screen gives 320/1600 = 0.2, so 320x240. Ceiling keeps a thin side from
            // rounding to zero.
            int maxSize = Math.Max(maxSizeRectangle.Width, maxSizeRectangle.Height);
            if (imgMaxSize > maxSize)
            {
                double scaleFactor = ((double)maxSize / imgMaxSize);
                int newWidth = (int)Math.Ceiling(b.Width * scaleFactor);
                int newHeight = (int)Math.Ceiling(b.Height * scaleFactor);

                System.Drawing.Rectangle srcRect = new System.Drawing.Rectangle(0, 0, b.Width, b.Height);
                System.Drawing.Rectangle imgRect = new System.Drawing.Rectangle(0, 0, newWidth, newHeight);
                newImg = new System.Drawing.Bitmap(newWidth, newHeight);
                using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(newImg))
                {
                    g.DrawImage(b, imgRect, srcRect, System.Drawing.GraphicsUnit.Pixel);
                }
                b.Dispose();
            }
            else
            {
                // An image that already fits is returned as loaded from the source file, without
                // rescaling.
                newImg = b;
            }
            return newImg;
        }

        public enum Direction { Up, Down, Top, Bottom }
    }
}
