using System;
using System.Collections.Generic;
using DogSitterCore.Util;
using DogSitterCore.Sound.SoundStore;

namespace DogSitterCore.Communication
{
	// SKELETON: to be written
	public class HttpMessageSender
	{
		public HttpMessageSender(ISettingsManager settings) { }
		public WavSampleStore FeedbackStore { set; private get; }
		public void SendUsageStatisticsAsync(string message) { }
		public void SendUsageStatisticsAsync(string message, string details, string type) { }
		public void SendErrorLog(Exception ex) { }
		public void SendRegistration(string code) { }
		public void SendQuestionsFormFeedback(string answers) { }
		public void SendFeedbackMessage(string message) { }
		public List<DdsVersion> GetVersionUpdateInfo() { return new List<DdsVersion>(); }
	}
}
