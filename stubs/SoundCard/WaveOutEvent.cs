// Stand-in for the sound card: a speaker that reads what it was given at real-time pace and
// writes one line to standard output saying what it played and for how long.
using System;
using System.Diagnostics;
using System.Globalization;
using System.Threading;

namespace NAudio.Wave
{
	public class WaveOutEvent : IWavePlayer
	{
		private IWaveProvider _provider;
		private ManualResetEvent _stopEvent;
		private volatile PlaybackState _state = PlaybackState.Stopped;

		public WaveOutEvent()
		{
			Volume = 1f;
		}

		public WaveFormat OutputWaveFormat
		{
			get { return _provider == null ? null : _provider.WaveFormat; }
		}

		public PlaybackState PlaybackState
		{
			get { return _state; }
		}

		public float Volume { get; set; }

		public event EventHandler<StoppedEventArgs> PlaybackStopped;

		public void Init(IWaveProvider waveProvider)
		{
			_provider = waveProvider;
		}

		/// <summary>
		/// Starts playing on a background thread, which raises PlaybackStopped once at the end or
		/// after Stop().
		/// </summary>
		public void Play()
		{
			if (_provider == null)
			{
				throw new InvalidOperationException("Must call Init first");
			}
			if (_state != PlaybackState.Stopped)
			{
				return;
			}
			_state = PlaybackState.Playing;
			ManualResetEvent stopEvent = new ManualResetEvent(false);
			_stopEvent = stopEvent;
			Thread thread = new Thread(() => play(stopEvent));
			thread.IsBackground = true;
			thread.Name = "SoundCard stand-in speaker";
			thread.Start();
		}

		public void Pause()
		{
			throw new NotSupportedException("The stand-in speaker cannot pause");
		}

		/// <summary>
		/// Ends the playing; does nothing when it has already ended.
		/// </summary>
		public void Stop()
		{
			ManualResetEvent stopEvent = _stopEvent;
			if (stopEvent != null)
			{
				stopEvent.Set();
			}
		}

		public void Dispose()
		{
			Stop();
		}

		private void play(ManualResetEvent stopEvent)
		{
			WaveFormat format = _provider.WaveFormat;
			Exception error = null;
			long played = 0;
			Stopwatch clock = Stopwatch.StartNew();
			try
			{
				int chunkBytes = format.AverageBytesPerSecond / 10;
				chunkBytes -= chunkBytes % format.BlockAlign;
				byte[] buffer = new byte[chunkBytes];
				int read;
				while ((read = _provider.Read(buffer, 0, chunkBytes)) > 0)
				{
					played += read;
					// Each chunk takes as long to play as it lasts.
					long due = played * 1000 / format.AverageBytesPerSecond;
					int wait = (int)Math.Max(0, due - clock.ElapsedMilliseconds);
					if (stopEvent.WaitOne(wait))
					{
						break;
					}
				}
			}
			catch (Exception ex)
			{
				error = ex;
			}
			_stopEvent = null;
			_state = PlaybackState.Stopped;
			// A stop in the middle of a chunk played only part of it.
			double seconds = Math.Min((double)played / format.AverageBytesPerSecond, clock.Elapsed.TotalSeconds);
			Console.WriteLine(String.Format(CultureInfo.InvariantCulture,
				"SoundCard stand-in: played {0:0.00} s of {1} Hz {2} bit {3}",
				seconds, format.SampleRate, format.BitsPerSample,
				format.Channels == 1 ? "mono" : format.Channels == 2 ? "stereo" : format.Channels + " channels"));
			EventHandler<StoppedEventArgs> stopped = PlaybackStopped;
			if (stopped != null)
			{
				stopped(this, new StoppedEventArgs(error));
			}
		}
	}
}
