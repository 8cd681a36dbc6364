using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Threading;
using System.Xml;
using DogSitter.Util;
using DogSitterCore.Ui;
using DogSitterCore.Util;
using DogSitterCore.Sound.SoundStore;

namespace DogSitterCore.Communication
{
	/// <summary>
	/// Sends statistics, registrations, feedback and error logs to the services named in the
	/// settings, and asks the version service for newer versions. Each message is a form POST
	/// (application/x-www-form-urlencoded) with the fields kind, message, details, type,
	/// installationId and version; statistics add feedbackSamples and error logs add log.
	/// </summary>
	public class HttpMessageSender
	{
		private readonly ISettingsManager _settings;

		public HttpMessageSender(ISettingsManager settings)
		{
			_settings = settings;
		}

		/// <summary>
		/// The store whose sample count the usage statistics carry; no count is sent while null.
		/// </summary>
		public WavSampleStore FeedbackStore { set; private get; }

		/// <summary>
		/// Sends the statistic in the background. Never throws; a failure is only logged.
		/// </summary>
		public void SendUsageStatisticsAsync(string message)
		{
			SendUsageStatisticsAsync(message, "", "info");
		}

		/// <summary>
		/// Sends the statistic in the background if statistics are allowed when it is sent. Never
		/// throws; a failure is only logged.
		/// </summary>
		public void SendUsageStatisticsAsync(string message, string details, string type)
		{
			ThreadPool.QueueUserWorkItem(delegate
			{
				try
				{
					if (!_settings.getAllowUsageStatistics())
					{
						return;
					}
					NameValueCollection fields = createFields("statistics", message, details, type);
					WavSampleStore store = FeedbackStore;
					if (store != null)
					{
						fields["feedbackSamples"] = store.Count.ToString();
					}
					post(_settings.getMessageServiceAddress(), fields);
				}
				catch (Exception ex)
				{
					Logger.Error("Sending usage statistics failed.", ex);
				}
			});
		}

		/// <summary>
		/// Sends the exception and the content of the log file. Throws if sending fails.
		/// </summary>
		public void SendErrorLog(Exception ex)
		{
			NameValueCollection fields = createFields("error", ex.Message, ex.ToString(), "error");
			string logPath = Logger.LogFilePath;
			if (File.Exists(logPath))
			{
				using (FileStream stream = new FileStream(logPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
				using (StreamReader reader = new StreamReader(stream))
				{
					fields["log"] = reader.ReadToEnd();
				}
			}
			post(_settings.getErrorServiceAddress(), fields);
		}

		/// <summary>
		/// Sends the licence code that was registered. Throws if sending fails.
		/// </summary>
		public void SendRegistration(string code)
		{
			post(_settings.getMessageServiceAddress(), createFields("registration", code, "", "info"));
		}

		/// <summary>
		/// Sends the questions form's answers, e.g. "worked,tooexpensive,other". Throws if sending
		/// fails.
		/// </summary>
		public void SendQuestionsFormFeedback(string answers)
		{
			post(_settings.getMessageServiceAddress() + "form/", createFields("form", answers, "", "info"));
		}

		/// <summary>
		/// Sends a feedback text. Throws if sending fails.
		/// </summary>
		public void SendFeedbackMessage(string message)
		{
			post(_settings.getMessageServiceAddress(), createFields("feedback", message, "", "info"));
		}

		/// <summary>
		/// Asks the version service for the versions newer than this one, e.g. GET
		/// address + "versions?version=1.7.3.2", answered by
		/// &lt;versions&gt;&lt;version number="1.8.0"&gt;change history&lt;/version&gt;&lt;/versions&gt;.
		/// Returns the newer versions, newest first. Throws if the query fails.
		/// </summary>
		public List<DdsVersion> GetVersionUpdateInfo()
		{
			string current = MainController.GetProductVersion();
			XmlDocument document = new XmlDocument();
			using (WebClient client = new WebClient())
			{
				byte[] answer = client.DownloadData(_settings.getDDSServicesAddress() + "versions?version="
					+ Uri.EscapeDataString(current));
				document.Load(new MemoryStream(answer));
			}

			Version currentVersion = new Version(current);
			List<DdsVersion> versions = new List<DdsVersion>();
			foreach (XmlElement element in document.SelectNodes("/versions/version"))
			{
				DdsVersion version = new DdsVersion();
				version.Version = element.GetAttribute("number");
				version.ChangeHistory = element.InnerText;
				if (new Version(version.Version) > currentVersion)
				{
					versions.Add(version);
				}
			}
			versions.Sort((a, b) => new Version(b.Version).CompareTo(new Version(a.Version)));
			return versions;
		}

		private NameValueCollection createFields(string kind, string message, string details, string type)
		{
			NameValueCollection fields = new NameValueCollection();
			fields["kind"] = kind;
			fields["message"] = message;
			fields["details"] = details;
			fields["type"] = type;
			fields["installationId"] = _settings.getInstallationId();
			fields["version"] = MainController.GetProductVersion();
			return fields;
		}

		private static void post(string address, NameValueCollection fields)
		{
			using (WebClient client = new WebClient())
			{
				client.UploadValues(address, "POST", fields);
			}
		}
	}
}
