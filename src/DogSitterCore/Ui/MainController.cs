/*
 * Two SoundCatchers share the work: the watch catcher records loud sounds into the log store and
 * raises SoundDetected, which is answered by playing a random feedback sample; the feedback
 * catcher records feedback while recording is on, and for that time the watch catcher is stopped.
 * Three player fields hold the log, feedback and answer playbacks. play fills them, and each
 * player's own PlaybackStopped handler clears its field under _playLock, so stop only asks a
 * player to stop. Each setting changed here is written to ISettingsManager at once.
 */
using System;
using System.Windows.Forms;
using NAudio.Wave;
using DogSitter;
using DogSitter.Sound;
using DogSitter.Util;
using DogSitterCore.Communication;
using DogSitterCore.Sound.SoundStore;
using DogSitterCore.Util;

namespace DogSitterCore.Ui
{
	/// <summary>
	/// Drives the main window's jobs: watching, recording feedback, playing and deleting samples,
	/// switching logs and saving the settings.
	/// </summary>
	public class MainController : IDisposable
	{
		public delegate void PlayStoppedDelegate();

		private readonly SoundCatcher _catcher;
		private readonly SoundCatcher _feedbackCatcher;
		private readonly ISettingsManager _settings;
		private readonly HttpMessageSender _messageSender;
		private readonly object _playLock = new object();

		private bool _isWatching;
		private bool _isRecording;
		private bool _isPlayFeedBack;
		private IWavePlayer _logPlayer;
		private IWavePlayer _feedbackPlayer;
		private IWavePlayer _answerPlayer;

		public MainController(SoundCatcher catcher, SoundDisplayController soundDisplayController,
			IMainDisplay display, ISettingsManager settings, SoundCatcher feedbackCatcher,
			HttpMessageSender messageSender)
		{
			_catcher = catcher;
			_feedbackCatcher = feedbackCatcher;
			_settings = settings;
			_messageSender = messageSender;
			SoundDisplayController = soundDisplayController;
			MainDisplay = display;

			_catcher.Threshold = settings.getThreshold();
			_isPlayFeedBack = settings.getPlayFeedback();
			// SoundDetected is raised on the capture thread, so onSoundDetected runs there and not
			// on the UI thread.
			_catcher.SoundDetected += onSoundDetected;
		}

		public WavSampleStore FeedbackStore { get; set; }

		public SoundDisplayController SoundDisplayController { get; set; }

		public IMainDisplay MainDisplay { get; set; }

		public bool IsPlayFeedBack
		{
			get { return _isPlayFeedBack; }
			set
			{
				_isPlayFeedBack = value;
				_settings.setPlayFeedback(value);
			}
		}

		public static string GetProductVersion()
		{
			return typeof(MainController).Assembly.GetName().Version.ToString();
		}

		public void StartWatch()
		{
			// Watching is refused while recording, because the watch catcher is stopped for the
			// whole recording.
			if (_isWatching || _isRecording)
			{
				return;
			}
			Logger.Debug("Start watching");
			_isWatching = true;
			_catcher.Detecting = true;
			SoundDisplayController.setActive(true);
			MainDisplay.SetWatching(true);
			_messageSender.SendUsageStatisticsAsync("startWatch");
		}

		public void StopWatch()
		{
			if (!_isWatching)
			{
				return;
			}
			Logger.Debug("Stop watching");
			_isWatching = false;
			_catcher.Detecting = false;
			SoundDisplayController.setActive(false);
			MainDisplay.SetWatching(false);
		}

		/// <summary>
		/// Starts recording negative feedback, or ends it on the second call.
		/// </summary>
		public void RecordClicked()
		{
			if (!_isRecording)
			{
				// StopWatch comes first so that setting Detecting to false ends any running log
				// sample before the watch capture stops and the feedback catcher takes the input.
				StopWatch();
				Logger.Debug("Start recording feedback");
				_catcher.Stop();
				_isRecording = true;
				_feedbackCatcher.Threshold = _settings.getRecordThreshold();
				_feedbackCatcher.AutoSplit = _settings.getAutoRecordSplit();
				_feedbackCatcher.Detecting = true;
				SoundDisplayController.setRecordMode(true);
				SoundDisplayController.setThreshold(_feedbackCatcher.Threshold);
				MainDisplay.SetRecording(true);
				// Start may throw a KnownException when no input device exists or it cannot be
				// opened.
				_feedbackCatcher.Start();
			}
			else
			{
				Logger.Debug("Stop recording feedback");
				// Turning detection off first closes the running feedback sample, so the store
				// lists its file.
				_feedbackCatcher.Detecting = false;
				_feedbackCatcher.Stop();
				_isRecording = false;
				SoundDisplayController.setRecordMode(false);
				SoundDisplayController.setThreshold(_catcher.Threshold);
				MainDisplay.SetRecording(false);
				// Restarting the watch capture does not resume watching: Detecting stays false
				// until StartWatch.
				_catcher.Start();
			}
		}

		public void playFromLog(int row, PlayStoppedDelegate stopped, Control invoker)
		{
			StopPlayingFromLog();
			// The previous player is stopped first, so only one log sample plays at a time. Its
			// PlaybackStopped handler later leaves this field alone, because by then it no longer
			// refers to that player.
			_logPlayer = play(_catcher.SampleStore.OpenSample(row), stopped, invoker);
		}

		public void StopPlayingFromLog()
		{
			stop(ref _logPlayer);
		}

		public void DeleteSampleFromLog(int row)
		{
			_catcher.SampleStore.DeleteSample(row);
		}

		public void playFromFeedback(int row, PlayStoppedDelegate stopped, Control invoker)
		{
			StopPlayingFromFeedback();
			_feedbackPlayer = play(FeedbackStore.OpenSample(row), stopped, invoker);
		}

		public void StopPlayingFromFeedback()
		{
			stop(ref _feedbackPlayer);
		}

		public void DeleteSampleFromNegativeFeedback(int row)
		{
			FeedbackStore.DeleteSample(row);
		}

		/// <summary>
		/// The log store switches to the named log, new or earlier, which is saved as the open log.
		/// </summary>
		public void SetNewLogName(string name)
		{
			_catcher.SampleStore.SetName(name);
			_settings.setOpenLogStore(name);
		}

		public void setAutoRecordSplit(bool autoSplit)
		{
			_settings.setAutoRecordSplit(autoSplit);
		}

		public void setAllowStatistics(bool allow)
		{
			_settings.setAllowUsageStatistics(allow);
		}

		public void setCheckUpdatesAtStartup(bool check)
		{
			_settings.setCheckVersionAtStartup(check);
		}

		/// <summary>
		/// Sets the threshold shown on the display: the record threshold while recording, else the
		/// watch threshold.
		/// </summary>
		public void setWatchThreshold(int threshold)
		{
			// For example, dragging the threshold to 3000 while recording changes only the record
			// threshold and its setting, and the watch threshold keeps its value.
			if (_isRecording)
			{
				_feedbackCatcher.Threshold = threshold;
				_settings.setRecordThreshold(threshold);
			}
			else
			{
				_catcher.Threshold = threshold;
				_settings.setThreshold(threshold);
			}
			SoundDisplayController.setThreshold(threshold);
		}

		/// <summary>
		/// The largest amplitude of a 16-bit sample.
		/// </summary>
		public int getMaximumVolume()
		{
			// This is 32767, the loudest value a frame's MaxVolume reaches for any sample but
			// -32768.
			return short.MaxValue;
		}

		public void WindowResized()
		{
			if (SoundDisplayController != null)
			{
				SoundDisplayController.Resized();
			}
		}

		public void Dispose()
		{
			StopPlayingFromLog();
			StopPlayingFromFeedback();
			stop(ref _answerPlayer);
			_catcher.Dispose();
			_feedbackCatcher.Dispose();
		}

		/// <summary>
		/// Answers a sound heard while watching with one of the feedback samples.
		/// </summary>
		private void onSoundDetected(object sender, EventArgs e)
		{
			if (!_isPlayFeedBack || FeedbackStore == null)
			{
				return;
			}
			try
			{
				lock (_playLock)
				{
					// While an answer is playing, later detections are ignored until its
					// PlaybackStopped handler clears _answerPlayer, so answers never overlap.
					if (_answerPlayer != null)
					{
						return;
					}
					WaveFileReader reader = FeedbackStore.OpenRandomSample();
					if (reader != null)
					{
						Logger.Debug("Playing feedback in answer");
						// With no callback and no invoker, nothing is told when the answer ends.
						_answerPlayer = play(reader, null, null);
					}
				}
			}
			catch (Exception ex)
			{
				Logger.Error("Playing feedback failed.", ex);
			}
		}

		private IWavePlayer play(WaveFileReader reader, PlayStoppedDelegate stopped, Control invoker)
		{
			IWavePlayer player;
			try
			{
				player = new WaveOutEvent();
				player.Init(reader);
			}
			catch (Exception ex)
			{
				// If Init fails, no PlaybackStopped handler will ever dispose the reader, so it is
				// disposed here.
				reader.Dispose();
				throw new KnownException(KnownExceptionCode.CANNOT_INITIALIZE_PLAYBACK_DEVICE, ex.Message, ex);
			}
			// Each field is cleared only while it still refers to this player, so a newer player
			// stored in the same field is kept.
			player.PlaybackStopped += delegate(object sender, StoppedEventArgs e)
			{
				reader.Dispose();
				lock (_playLock)
				{
					if (_logPlayer == player) _logPlayer = null;
					if (_feedbackPlayer == player) _feedbackPlayer = null;
					if (_answerPlayer == player) _answerPlayer = null;
				}
				player.Dispose();
				if (stopped != null)
				{
					// BeginInvoke runs the callback on the control's UI thread. Without a created
					// handle, the callback runs on the thread that raised PlaybackStopped.
					if (invoker != null && invoker.IsHandleCreated)
					{
						invoker.BeginInvoke(stopped);
					}
					else
					{
						stopped();
					}
				}
			};
			player.Play();
			return player;
		}

		private void stop(ref IWavePlayer player)
		{
			IWavePlayer playing;
			// Stop is called outside the lock because the PlaybackStopped handler takes _playLock.
			// The field is cleared by that handler and not here.
			lock (_playLock)
			{
				playing = player;
			}
			if (playing != null)
			{
				playing.Stop();
			}
		}
	}
}
