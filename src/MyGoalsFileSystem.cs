using System;
using System.IO;
using System.Reflection;

namespace MyGoals
{
	/// <summary>
	/// The global 'filesystem'
	/// </summary>
	public static class MyGoalsFileSystem
	{
		public static string accomplishedGoalsFilePath;
		public static string goalsFilePath;
		public static string quotesFilePath;
		public static string popupSoundFilePath;
		public static string visionBoardFolderPath;

		static MyGoalsFileSystem()
		{
			// Determine the application path
			string appPath =
				Assembly.GetExecutingAssembly().GetName().CodeBase;
			// CodeBase is a file URI that includes the assembly file name; the folder of its
			// local path is the program's folder.
			appPath = Path.GetDirectoryName(new Uri(appPath).LocalPath);

			// Files and folders setup
			goalsFilePath = Path.Combine(appPath, "goals.txt");
			// Every data file sits in the same folder as the program, so moving the executable
			// moves the data with it.
			accomplishedGoalsFilePath = Path.Combine(appPath, "accomplished.txt");
			quotesFilePath = Path.Combine(appPath, "quotes.txt");
			popupSoundFilePath = Path.Combine(appPath, "Bells.wav");
			visionBoardFolderPath = Path.Combine(appPath, "vboard");
		}
	}
}
