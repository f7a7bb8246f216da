using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MyGoals.Tests
{
    /// <summary>
    /// Points the program's goal files at a fresh temporary folder for each test.
    /// </summary>
    public abstract class TempFolder : IDisposable
    {
        /// <summary>
        /// Where MyGoalsSettings saves: beside the program, not in the temporary folder.
        /// </summary>
        protected static readonly string settingsFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "settings.xml");

        protected readonly string folder = Path.Combine(Path.GetTempPath(), "mygoals-" + Guid.NewGuid());

        protected TempFolder()
        {
            Directory.CreateDirectory(folder);
            MyGoalsFileSystem.goalsFilePath = Path.Combine(folder, "goals.txt");
            MyGoalsFileSystem.accomplishedGoalsFilePath = Path.Combine(folder, "accomplished.txt");
            MyGoalsFileSystem.visionBoardFolderPath = Path.Combine(folder, "vboard");
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }
    }
}
