/*
 * Keeps the notification and quote settings in static fields and loads them from settings.xml in
 * the program folder when the class is first used. The properties change only memory, and Save
 * writes all five values back. The element names written by Save match the ones Load reads, and
 * the next quote index is stored under lastQuoteIndex.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Xml;
using System.Reflection;

namespace MyGoals
{
	public static class MyGoalsSettings
	{
		private static string filePath;
		private static bool notificationsEnabled;
		private static int intervalNotificare;
		private static int notFrom;
		private static int notTo;
		private static int nextQuoteIndex;

		static MyGoalsSettings()
		{
			// Determine the application path
			string appPath =
				Assembly.GetExecutingAssembly().GetName().CodeBase;
			// CodeBase is a file URI that includes the assembly file name; the folder of its
			// local path is the program's folder.
			appPath = Path.GetDirectoryName(new Uri(appPath).LocalPath);

			filePath = Path.Combine(appPath, "settings.xml");

			Load();
		}

		public static bool NotificationsEnabled
		{
			get
			{
				return notificationsEnabled;
			}
			set
			{
				notificationsEnabled = value;
			}
		}

		public static int NotificationInterval
		{
			get
			{
				return intervalNotificare;
			}
			set
			{
				intervalNotificare = value;
			}
		}

		public static int NotFrom
		{
			get
			{
				return notFrom;
			}
			set
			{
				notFrom = value;
			}
		}

		public static int NotTo
		{
			get
			{
				return notTo;
			}
			set
			{
				notTo = value;
			}
		}

		public static int NextQuoteIndex
		{
			get
			{
				return nextQuoteIndex;
			}
			set
			{
				nextQuoteIndex = value;
			}
		}

		/// <summary>
		/// These values are also applied by Load when the file is missing or unreadable.
		/// </summary>
		public static void DefaultSettings()
		{
			notificationsEnabled = true;
			intervalNotificare = 6;
			notFrom = 22;
			notTo = 7;
			nextQuoteIndex = 0;
		}

		/// <summary>
		/// Each value is taken from the first element with its tag name. A missing element throws
		/// on the indexer, and bad text throws on Parse, so both cases fall into the catch.
		/// </summary>
		private static void Load()
		{
			if (File.Exists(filePath))
			{
				try
				{
					XmlDocument doc = new XmlDocument();
					// With no resolver, external resources referenced by the file are not fetched
					// while it loads.
					doc.XmlResolver = null;
					doc.Load(filePath);

					notificationsEnabled = bool.Parse(doc.GetElementsByTagName("notificationsEnabled")[0].InnerText);
					intervalNotificare = int.Parse(doc.GetElementsByTagName("notificationInterval")[0].InnerText);
					notFrom = int.Parse(doc.GetElementsByTagName("notFrom")[0].InnerText);
					notTo = int.Parse(doc.GetElementsByTagName("notTo")[0].InnerText);

					nextQuoteIndex = int.Parse(doc.GetElementsByTagName("lastQuoteIndex")[0].InnerText);
				}
				catch
				{
					// Fields parsed before the failure are overwritten here as well, so a bad file
					// never leaves a mix of loaded and default values.
					DefaultSettings();
				}
			}
			else
			{
				DefaultSettings();
			}
		}

		public static void Save()
		{
			// CreateText truncates any existing file, so the whole document is rebuilt from the
			// current fields.
			using (StreamWriter xmlFileWriter = File.CreateText(filePath))
			{
				StringBuilder xmlSB = new StringBuilder();
				xmlSB.Append("<settings>");
				// A bool formats as True or False, which bool.Parse in Load reads back.
				xmlSB.AppendFormat("<notificationsEnabled>{0}</notificationsEnabled>", notificationsEnabled);
				xmlSB.AppendFormat("<notificationInterval>{0}</notificationInterval>", NotificationInterval);
				xmlSB.AppendFormat("<notFrom>{0}</notFrom>", notFrom);
				xmlSB.AppendFormat("<notTo>{0}</notTo>", notTo);
				xmlSB.AppendFormat("<lastQuoteIndex>{0}</lastQuoteIndex>", nextQuoteIndex);
				xmlSB.Append("</settings>");
				xmlFileWriter.Write(xmlSB.ToString());
			}
		}
	}
}
