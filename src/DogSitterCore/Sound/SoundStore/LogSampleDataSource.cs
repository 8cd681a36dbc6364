using System;
using System.Globalization;

namespace DogSitterCore.Sound.SoundStore
{
	/// <summary>
	/// The samples of the open log.
	/// </summary>
	public class LogSampleDataSource : SampleDataSource
	{
		/// <summary>
		/// A new log's folder name made from the time, so that a reverse name sort puts the
		/// newest log first.
		/// </summary>
		public static string GetNewLogName()
		{
			return DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss", CultureInfo.InvariantCulture);
		}
	}
}
