/*
 * Checks rules that MyGoalsLogic and NumberTextBox keep. These cover shrinking and copying
 * pictures into the vision board folder, walking the quotes file with its position saved in the
 * settings, testing hours against a quiet interval that may cross midnight, and typing digits into
 * a number box like a calculator.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MyGoals.Controls;
using Xunit;

namespace MyGoals.Tests
{
    public class RulesTests : TempFolder
    {
        [Fact]
        public void VisionBoardCopyIsAShrunkBitmap()
        {
            string source = Path.Combine(folder, "big.png");
            using (Bitmap big = new Bitmap(1600, 1200)) big.Save(source);

            // A 1600×1200 picture in 240×320 bounds comes back as a 320×240 bitmap, keeping its
            // 4:3 landscape shape.
            string copy = MyGoalsLogic.ResizeAndCopyImageToVisionBoard(source, new Rectangle(0, 0, 240, 320));

            Assert.Equal(MyGoalsFileSystem.visionBoardFolderPath, Path.GetDirectoryName(copy));
            Assert.Equal(".bmp", Path.GetExtension(copy));
            using (Bitmap small = new Bitmap(copy)) Assert.Equal(new Size(320, 240), small.Size);

            string unreadable = Path.Combine(folder, "bad.jpg");
            File.WriteAllText(unreadable, "no picture");
            // A file that is not a readable image gives null instead of throwing.
            Assert.Null(MyGoalsLogic.ResizeAndCopyImageToVisionBoard(unreadable, new Rectangle(0, 0, 240, 320)));
        }

        [Fact]
        public void NextQuoteWalksTheQuotesFileAndWraps()
        {
            // Blank lines are not counted as quotes.
            int count = File.ReadAllLines(MyGoalsFileSystem.quotesFilePath).Count(l => l.Trim().Length > 0);
            MyGoalsSettings.NextQuoteIndex = 0;

            Assert.Equal("Lao Tzu", MyGoalsLogic.GetNextQuote().Author);
            Assert.Equal("Well begun is half done.", MyGoalsLogic.GetNextQuote().Text);
            // Starting two before the end, the reads return the last two quotes and then wrap to
            // the first.
            MyGoalsSettings.NextQuoteIndex = count - 2;
            Assert.Equal("Unknown Author", MyGoalsLogic.GetNextQuote().Author);
            Assert.Equal("Seneca", MyGoalsLogic.GetNextQuote().Author);
            Assert.Equal("Lao Tzu", MyGoalsLogic.GetNextQuote().Author);
            // After the wrap and one read, the saved position is 1.
            Assert.Contains("<lastQuoteIndex>1</lastQuoteIndex>", File.ReadAllText(settingsFile));

            string quotes = MyGoalsFileSystem.quotesFilePath;
            MyGoalsFileSystem.quotesFilePath = Path.Combine(folder, "missing.txt");
            try
            {
                // Rerunning the type initializer makes MyGoalsLogic read the changed path; a
                // missing quotes file leads to a null quote.
                typeof(MyGoalsLogic).TypeInitializer.Invoke(null, null);
                Assert.Null(MyGoalsLogic.GetNextQuote());
            }
            finally
            {
                MyGoalsFileSystem.quotesFilePath = quotes;
                // The real path is restored and the quotes reloaded so that later tests see them.
                typeof(MyGoalsLogic).TypeInitializer.Invoke(null, null);
            }
        }

        [Fact]
        public void QuietHoursMayCrossMidnight()
        {
            // The end hour is excluded: 22 to 2 covers 22, 23, 0 and 1.
            Assert.Equal(new[] { 0, 1, 22, 23 },
                Enumerable.Range(0, 24).Where(h => MyGoalsLogic.IsHourInTimeInterval(h, 22, 2)));
            Assert.Equal(new[] { 8, 9 },
                Enumerable.Range(0, 24).Where(h => MyGoalsLogic.IsHourInTimeInterval(h, 8, 10)));
            // Equal start and end hours cover the whole day.
            Assert.All(Enumerable.Range(0, 24), h => Assert.True(MyGoalsLogic.IsHourInTimeInterval(h, 5, 5)));
            Assert.Throws<ArgumentException>(() => MyGoalsLogic.IsHourInTimeInterval(24, 22, 2));
            Assert.Throws<ArgumentException>(() => MyGoalsLogic.IsHourInTimeInterval(-1, 22, 2));
            // Any hour outside 0–23, including the end hour, throws.
            Assert.Throws<ArgumentException>(() => MyGoalsLogic.IsHourInTimeInterval(3, 22, 24));
        }

        [Theory]
        [InlineData(0u, "123", 123.0, 12.0)]
        [InlineData(2u, "1234", 12.34, 1.23)]
        public void NumberBoxTypesLikeACalculator(uint decimals, string keys, double typed, double afterBackspace)
        {
            TypingBox box = new TypingBox();
            box.Decimals = decimals;
            box.Text = "0";

            // Digits shift in from the right: with 2 decimals, 1234 gives 12.34. The trailing 'x'
            // is ignored.
            foreach (char key in keys + "x") box.Press(key);
            Assert.Equal(typed, box.Value, 6);
            Assert.Equal(typed.ToString("N" + decimals), box.Text);

            // Backspace drops the last digit, so 12.34 becomes 1.23 and 123 becomes 12.
            box.Press('\b');
            Assert.Equal(afterBackspace, box.Value, 6);
            Assert.Equal(afterBackspace.ToString("N" + decimals), box.Text);
        }

        /// <summary>
        /// Exposes the protected OnKeyPress so that tests can send single keys.
        /// </summary>
        private class TypingBox : NumberTextBox
        {
            public void Press(char key)
            {
                OnKeyPress(new KeyPressEventArgs(key));
            }
        }
    }
}
