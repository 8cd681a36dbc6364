using System;
using System.IO;

namespace DogSitter.Util
{
	/// <summary>
	/// Writes timestamped lines to the program's log file in the user's local application data.
	/// </summary>
	public static class Logger
	{
		private static readonly object _lock = new object();

		public static string LogFilePath
		{
			get
			{
				return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
					Path.Combine("DrataRo", "DrataRo.log"));
			}
		}

		public static void Debug(string message)
		{
			write("DEBUG", message);
		}

		public static void Warn(string message)
		{
			write("WARN", message);
		}

		public static void Error(string message, Exception ex)
		{
			write("ERROR", message + (ex == null ? "" : Environment.NewLine + ex));
		}

		private static void write(string level, string message)
		{
			string line = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + level + " " + message;
			lock (_lock)
			{
				try
				{
					Directory.CreateDirectory(Path.GetDirectoryName(LogFilePath));
					File.AppendAllText(LogFilePath, line + Environment.NewLine);
				}
				catch (IOException)
				{
					// A log line that cannot be written must not stop the program.
				}
			}
		}
	}
}
