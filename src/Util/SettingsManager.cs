/*
 * Exposes the application's user settings through ISettingsManager as getters and setters over
 * Properties.Settings.Default. Every setter saves at once, so each change is persisted on its own
 * rather than batched. Some values, such as the service addresses and the installation id, can
 * only be read here.
 */
using System;
using DogSitterCore.Util;

namespace DrataRo.Util
{
	public class SettingsManager : ISettingsManager
	{
		public void setThreshold(int value)
		{
			Properties.Settings.Default.Threshold = value;
			saveSettings();
		}

		/// <summary>
		/// Writes all current settings, not just the one just changed.
		/// </summary>
		private void saveSettings()
		{
			Properties.Settings.Default.Save();
		}

		public int getThreshold()
		{
			return Properties.Settings.Default.Threshold;
		}

		public string getOpenLogStore()
		{
			return Properties.Settings.Default.OpenLog;
		}

		public void setOpenLogStore(string value)
		{
			Properties.Settings.Default.OpenLog = value;
			saveSettings();
		}

		public string getLogDir()
		{
			// The stored value is taken relative to the local application data folder.
			// Path.Combine returns the stored value alone when it is rooted, so an absolute path
			// stored through setLogDir is used as given.
			return System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), Properties.Settings.Default.LogDir);
		}

		public void setLogDir(string value)
		{
			// Stores the value unchanged; passing a getLogDir result back in still resolves to the
			// same folder, because that result is rooted.
			Properties.Settings.Default.LogDir = value;
			saveSettings();
		}

		public string getFeedbackDir()
		{
			// Resolved against the local application data folder in the same way as getLogDir.
			return System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), Properties.Settings.Default.FeedbackDir);
		}

		public void setFeedbackDir(string value)
		{
			Properties.Settings.Default.FeedbackDir = value;
			saveSettings();
		}

		public int getRecordThreshold()
		{
			return Properties.Settings.Default.RecordThreshold;
		}

		public void setRecordThreshold(int value)
		{
			Properties.Settings.Default.RecordThreshold = value;
			saveSettings();
		}

		public bool getPlayFeedback()
		{
			return Properties.Settings.Default.PlayFeedback;
		}

		public void setPlayFeedback(bool value)
		{
			Properties.Settings.Default.PlayFeedback = value;
			saveSettings();
		}

		public string getLanguage()
		{
			return Properties.Settings.Default.Language;
		}

		public void setLanguage(string value)
		{
			Properties.Settings.Default.Language = value;
			saveSettings();
		}

		public string getMessageServiceAddress()
		{
			return Properties.Settings.Default.msgServiceAddress;
		}

		public string getErrorServiceAddress()
		{
			return Properties.Settings.Default.errorServiceAddress;
		}

		public string getRegisteredTo()
		{
			return Properties.Settings.Default.registeredTo;
		}

		public void setRegisteredTo(string value)
		{
			Properties.Settings.Default.registeredTo = value;
			saveSettings();
		}

		public bool getAutoRecordSplit()
		{
			return Properties.Settings.Default.autoRecordSplit;
		}

		public void setAutoRecordSplit(bool value)
		{
			Properties.Settings.Default.autoRecordSplit = value;
			saveSettings();
		}

		public string getDDSMailAddress()
		{
			return Properties.Settings.Default.feedbackEmail;
		}

		public bool getAllowUsageStatistics()
		{
			return Properties.Settings.Default.AllowStatistics;
		}

		public void setAllowUsageStatistics(bool value)
		{
			Properties.Settings.Default.AllowStatistics = value;
			saveSettings();
		}

		public string getDDSServicesAddress()
		{
			return Properties.Settings.Default.ddsservicesAddress;
		}

		public bool getCheckVersionAtStartup()
		{
			return Properties.Settings.Default.CheckVersionAtStartup;
		}

		public void setCheckVersionAtStartup(bool value)
		{
			Properties.Settings.Default.CheckVersionAtStartup = value;
			saveSettings();
		}

		public string getInstallationId()
		{
			return Properties.Settings.Default.installationid;
		}
	}
}
