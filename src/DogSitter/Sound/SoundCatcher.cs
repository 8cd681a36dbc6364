using System;
using NAudio.Wave;
using DogSitter.Sound.Detector;
using DogSitter.Util;
using DogSitterCore.Sound.SoundStore;

namespace DogSitter.Sound
{
	/// <summary>
	/// Captures 16-bit mono sound from the input device, hands each buffer to the frame listener
	/// and, while detecting, records the sounds louder than the threshold into the sample store.
	/// </summary>
	public class SoundCatcher : IDisposable
	{
		private const int BUFFER_MILLISECONDS = 50;
		/// <summary>
		/// This long a quiet ends a sample when AutoSplit is on.
		/// </summary>
		private const int PAUSE_MILLISECONDS = 1000;

		private readonly object _lock = new object();
		private readonly WaveFormat _waveFormat = new WaveFormat(44100, 16, 1);

		private IWaveIn _waveIn;
		private int _threshold;
		private bool _detecting;
		private bool _autoSplit = true;
		private bool _isSampleRunning;
		private long _quietBytes;

		public WavSampleStore SampleStore { get; set; }

		public ISoundFrameListener SoundFrameListener { get; set; }

		public WaveFormat WaveFormat
		{
			get { return _waveFormat; }
		}

		/// <summary>
		/// The loudness, in 16-bit sample amplitude, that a sound must exceed to be recorded.
		/// </summary>
		public int Threshold
		{
			get { lock (_lock) { return _threshold; } }
			set { lock (_lock) { _threshold = value; } }
		}

		/// <summary>
		/// While true, loud sounds are recorded; setting it false ends a running sample.
		/// </summary>
		public bool Detecting
		{
			get { lock (_lock) { return _detecting; } }
			set
			{
				lock (_lock)
				{
					_detecting = value;
					if (!value)
					{
						endSample();
					}
				}
			}
		}

		/// <summary>
		/// When false, a pause does not end a sample: it lasts until detecting or capture stops.
		/// </summary>
		public bool AutoSplit
		{
			get { lock (_lock) { return _autoSplit; } }
			set { lock (_lock) { _autoSplit = value; } }
		}

		/// <summary>
		/// Raised on the capture thread when a sound starts a sample.
		/// </summary>
		public event EventHandler SoundDetected;

		/// <summary>
		/// Opens the input device and starts capturing; does nothing when already capturing.
		/// </summary>
		public void Start()
		{
			lock (_lock)
			{
				if (_waveIn != null)
				{
					return;
				}
				if (WaveInEvent.DeviceCount < 1)
				{
					Logger.Warn("No sound input device");
					throw new KnownException(KnownExceptionCode.NO_INPUT_DEVICE_FOUND,
						"No sound input device found.", null);
				}
				WaveInEvent waveIn = new WaveInEvent();
				waveIn.WaveFormat = _waveFormat;
				waveIn.BufferMilliseconds = BUFFER_MILLISECONDS;
				waveIn.DataAvailable += onDataAvailable;
				waveIn.RecordingStopped += onRecordingStopped;
				try
				{
					waveIn.StartRecording();
				}
				catch (Exception ex)
				{
					waveIn.Dispose();
					Logger.Error("Cannot open the sound input device.", ex);
					throw new KnownException(KnownExceptionCode.INPUT_DEVICE_NOT_FOUND, ex.Message, ex);
				}
				_waveIn = waveIn;
				Logger.Debug("Sound capture started");
			}
		}

		/// <summary>
		/// Stops capturing and ends a running sample. The device is released when it has stopped.
		/// </summary>
		public void Stop()
		{
			IWaveIn waveIn;
			lock (_lock)
			{
				waveIn = _waveIn;
				_waveIn = null;
				endSample();
			}
			if (waveIn != null)
			{
				waveIn.StopRecording();
				Logger.Debug("Sound capture stopped");
			}
		}

		public void Dispose()
		{
			Stop();
		}

		private void onDataAvailable(object sender, WaveInEventArgs e)
		{
			SoundFrameProperties frame = toFrame(e.Buffer, e.BytesRecorded);
			bool detected;
			lock (_lock)
			{
				// A buffer that a stopped device still delivers is dropped.
				if (sender != _waveIn)
				{
					return;
				}
				detected = detect(frame, e.Buffer, e.BytesRecorded);
			}
			ISoundFrameListener listener = SoundFrameListener;
			if (listener != null)
			{
				listener.FrameCaptured(frame);
			}
			EventHandler handler = SoundDetected;
			if (detected && handler != null)
			{
				handler(this, EventArgs.Empty);
			}
		}

		private void onRecordingStopped(object sender, StoppedEventArgs e)
		{
			((IWaveIn)sender).Dispose();
			if (e.Exception == null)
			{
				return;
			}
			Logger.Error("Sound capture failed.", e.Exception);
			lock (_lock)
			{
				if (sender == _waveIn)
				{
					_waveIn = null;
					endSample();
				}
			}
		}

		/// <summary>
		/// Starts, continues or ends the sample for one frame; true when a sample was started.
		/// Called with the lock held.
		/// </summary>
		private bool detect(SoundFrameProperties frame, byte[] buffer, int count)
		{
			if (!_detecting)
			{
				return false;
			}
			bool loud = frame.MaxVolume > _threshold;
			if (!_isSampleRunning)
			{
				if (!loud)
				{
					return false;
				}
				startSample();
				addSampleData(buffer, count);
				return true;
			}
			addSampleData(buffer, count);
			if (loud)
			{
				_quietBytes = 0;
			}
			else
			{
				_quietBytes += count;
				if (_autoSplit && _quietBytes >= (long)_waveFormat.AverageBytesPerSecond * PAUSE_MILLISECONDS / 1000)
				{
					endSample();
				}
			}
			return false;
		}

		private void startSample()
		{
			Logger.Debug("Sound detected, sample started");
			_isSampleRunning = true;
			_quietBytes = 0;
			if (SampleStore != null)
			{
				SampleStore.StartSample(_waveFormat);
			}
		}

		private void addSampleData(byte[] buffer, int count)
		{
			if (SampleStore != null)
			{
				SampleStore.AddSampleData(buffer, 0, count);
			}
		}

		private void endSample()
		{
			if (!_isSampleRunning)
			{
				return;
			}
			_isSampleRunning = false;
			if (SampleStore != null)
			{
				SampleStore.EndSample();
			}
			Logger.Debug("Sample ended");
		}

		/// <summary>
		/// The 16-bit mono samples of a buffer as a frame, whose right channel is the left one.
		/// </summary>
		private static SoundFrameProperties toFrame(byte[] buffer, int count)
		{
			double[] wave = new double[count / 2];
			double max = 0;
			for (int i = 0; i < wave.Length; i++)
			{
				wave[i] = BitConverter.ToInt16(buffer, i * 2);
				max = Math.Max(max, Math.Abs(wave[i]));
			}
			SoundFrameProperties frame = new SoundFrameProperties();
			frame.WaveLeft = wave;
			frame.WaveRight = wave;
			frame.MaxVolume = max;
			frame.isMaxInLeft = true;
			return frame;
		}
	}
}
