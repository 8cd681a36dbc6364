/*
 * Declares the settings the core reads and saves: threshold and flag pairs, two setters with no
 * getter, and read-only service addresses plus an installation id.
 */
namespace DogSitterCore.Util
{
	/// <summary>
	/// The settings that the core classes read and save.
	/// </summary>
	public interface ISettingsManager
	{
		int getThreshold();
		void setThreshold(int value);
		int getRecordThreshold();
		void setRecordThreshold(int value);
		bool getPlayFeedback();
		void setPlayFeedback(bool value);
		bool getAutoRecordSplit();
		void setAutoRecordSplit(bool value);
		bool getAllowUsageStatistics();
		void setAllowUsageStatistics(bool value);
		void setCheckVersionAtStartup(bool value);
		void setOpenLogStore(string value);
		/// <summary>
		/// The core only reads these addresses; the message sender tests point all three at one
		/// local listener.
		/// </summary>
		string getMessageServiceAddress();
		string getErrorServiceAddress();
		string getDDSServicesAddress();
		string getInstallationId();
	}
}
