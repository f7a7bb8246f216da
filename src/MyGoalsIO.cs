/*
 * Reads and rewrites the tab-separated goal and accomplished-goal text files, treating a goal's Id
 * as its zero-based line index in the file. Adding appends one line. Updating and removing read
 * every line, rebuild the whole file in memory with CRLF endings, and overwrite it. File paths
 * come from the static fields of MyGoalsFileSystem.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using MyGoals.Entities;

namespace MyGoals
{
	public static class MyGoalsIO
	{
		/// <summary>
		/// A missing file yields null rather than an empty string, so callers must check for null.
		/// </summary>
		public static string GetFileText(string filePath)
		{
			if (File.Exists(filePath))
			{
				using (StreamReader reader = File.OpenText(filePath))
				{
					return reader.ReadToEnd();
				}
			}
			else
				return null;
		}

		/// <summary>
		/// A missing file yields an empty list, so callers that loop over the lines simply do
		/// nothing.
		/// </summary>
		public static List<string> GetFileLines(string filePath)
		{
			List<string> fileLines = new List<string>();

			if (File.Exists(filePath))
			{
				using (StreamReader reader = File.OpenText(filePath))
				{
					while (!reader.EndOfStream)
					{
						fileLines.Add(reader.ReadLine());
					}
				}
			}

			return fileLines;
		}

		public static void AddGoal(Goal g)
		{
			using (StreamWriter writer = File.AppendText(MyGoalsFileSystem.goalsFilePath))
			{
				writer.WriteLine(GetGoalTextLine(g));
			}
		}

		public static void BulkUpdate(List<Goal> goals)
		{
			List<string> goalLines = GetFileLines(MyGoalsFileSystem.goalsFilePath);

			StringBuilder sbFile = new StringBuilder();

			for (int i = 0; i < goalLines.Count; i++)
			{
				int index = goals.FindIndex(g => g.Id == i);
				if (index == -1)
				{
					sbFile.Append(goalLines[i]);
					sbFile.Append("\r\n");
				}
			}

			foreach (Goal goal in goals)
			{
				sbFile.Append(GetGoalTextLine(goal));
				sbFile.Append("\r\n");
			}

			using (StreamWriter writer = File.CreateText(MyGoalsFileSystem.goalsFilePath))
			{
				writer.Write(sbFile.ToString());
			}
		}

		/// <summary>
		/// Only the line at g.Id is replaced. If the Id is at or past the line count, the file is
		/// rewritten unchanged.
		/// </summary>
		public static void UpdateGoal(Goal g)
		{
			List<string> goalLines = GetFileLines(MyGoalsFileSystem.goalsFilePath);

			StringBuilder sbFile = new StringBuilder();

			for (int i = 0; i < goalLines.Count; i++)
			{
				if (i != g.Id)
				{
					sbFile.Append(goalLines[i]);
					sbFile.Append("\r\n");
				}
				else
				{
					sbFile.Append(GetGoalTextLine(g));
					sbFile.Append("\r\n");
				}
			}

			using (StreamWriter writer = File.CreateText(MyGoalsFileSystem.goalsFilePath))
			{
				writer.Write(sbFile.ToString());
			}
		}

		public static void RemoveGoal(Goal g)
		{
			RemoveLine(MyGoalsFileSystem.goalsFilePath, g.Id);
		}

		public static void RemoveAccomplishedGoal(AccomplishedGoal g)
		{
			RemoveLine(MyGoalsFileSystem.accomplishedGoalsFilePath, g.Id);
		}

		private static void RemoveLine(string filePath, int lineIndex)
		{
			List<string> goalLines = GetFileLines(filePath);

			StringBuilder sbFile = new StringBuilder();

			for (int i = 0; i < goalLines.Count; i++)
			{
				if (i != lineIndex)
				{
					sbFile.Append(goalLines[i]);
					sbFile.Append("\r\n");
				}
			}

			using (StreamWriter writer = File.CreateText(filePath))
			{
				writer.Write(sbFile.ToString());
			}
		}

		/// <summary>
		/// Writes three fields (date, name, details), unlike the four-field lines in the goals
		/// file.
		/// </summary>
		public static void AddAccomplishedGoal(Goal g)
		{
			using (StreamWriter writer = File.AppendText(MyGoalsFileSystem.accomplishedGoalsFilePath))
			{
				writer.WriteLine(string.Format("{0}\t{1}\t{2}",
									DateTime.Now.ToString("yyyy'-'MM'-'dd"),
									g.Name,
									g.Details));
			}
		}

		/// <summary>
		/// The field order here is type, name, details, image path, with tab separators.
		/// </summary>
		private static string GetGoalTextLine(Goal g)
		{
			return string.Format("{0}\t{1}\t{2}\t{3}",
						g.GoalType,
						g.Name,
						g.Details,
						g.ImagePath);
		}
	}
}
