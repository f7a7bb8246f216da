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
			// CodeBase includes the assembly file name, so cutting at the last backslash leaves
			// the folder; a path with no backslash would make LastIndexOf return -1 and Substring
			// throw.
			appPath = appPath.Substring(0, appPath.LastIndexOf('\\'));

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
