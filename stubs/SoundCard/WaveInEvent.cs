// Stand-in for the sound card: a microphone that plays the WAV file named by the environment
// variable STUB_MIC_WAV in a loop at real-time pace (silence when it is empty or unset). The file
// is converted to the requested 16-bit PCM format: channels and sample rate may differ.
using System;
using System.Diagnostics;
using System.Threading;
using NAudio.Wave.SampleProviders;

namespace NAudio.Wave
{
	public class WaveInEvent : IWaveIn
	{
		public const string MIC_WAV_VARIABLE = "STUB_MIC_WAV";

		private ManualResetEvent _stopEvent;

		public WaveInEvent()
		{
			BufferMilliseconds = 100;
			WaveFormat = new WaveFormat(8000, 16, 1);
		}

		public static int DeviceCount { get { return 1; } }

		public int BufferMilliseconds { get; set; }

		public WaveFormat WaveFormat { get; set; }

		public event EventHandler<WaveInEventArgs> DataAvailable;

		public event EventHandler<StoppedEventArgs> RecordingStopped;

		/// <summary>
		/// Opens the file named by STUB_MIC_WAV, which throws when it is missing, and starts
		/// raising DataAvailable on a background thread.
		/// </summary>
		public void StartRecording()
		{
			if (_stopEvent != null)
			{
				throw new InvalidOperationException("Already recording");
			}
			if (WaveFormat.Encoding != WaveFormatEncoding.Pcm || WaveFormat.BitsPerSample != 16)
			{
				throw new ArgumentException("The stand-in records 16-bit PCM only");
			}
			WaveFileReader reader = null;
			IWaveProvider source = null;
			string file = Environment.GetEnvironmentVariable(MIC_WAV_VARIABLE);
			if (!String.IsNullOrEmpty(file))
			{
				reader = new WaveFileReader(file);
				source = convert(reader);
			}
			ManualResetEvent stopEvent = new ManualResetEvent(false);
			_stopEvent = stopEvent;
			Thread thread = new Thread(() => record(source, reader, stopEvent));
			thread.IsBackground = true;
			thread.Name = "SoundCard stand-in microphone";
			thread.Start();
		}

		/// <summary>
		/// Asks the recording thread to end; it raises RecordingStopped when it has.
		/// </summary>
		public void StopRecording()
		{
			if (_stopEvent != null)
			{
				_stopEvent.Set();
				_stopEvent = null;
			}
		}

		public void Dispose()
		{
			StopRecording();
		}

		private IWaveProvider convert(WaveFileReader reader)
		{
			IWaveProvider looped = new LoopingProvider(reader);
			if (reader.WaveFormat.Equals(WaveFormat))
			{
				return looped;
			}
			ISampleProvider samples = looped.ToSampleProvider();
			if (samples.WaveFormat.Channels == 2 && WaveFormat.Channels == 1)
			{
				samples = samples.ToMono(0.5f, 0.5f);
			}
			else if (samples.WaveFormat.Channels == 1 && WaveFormat.Channels == 2)
			{
				samples = samples.ToStereo(1f, 1f);
			}
			else if (samples.WaveFormat.Channels != WaveFormat.Channels)
			{
				throw new ArgumentException("Cannot convert " + reader.WaveFormat + " to " + WaveFormat);
			}
			if (samples.WaveFormat.SampleRate != WaveFormat.SampleRate)
			{
				samples = new WdlResamplingSampleProvider(samples, WaveFormat.SampleRate);
			}
			return samples.ToWaveProvider16();
		}

		private void record(IWaveProvider source, WaveFileReader reader, ManualResetEvent stopEvent)
		{
			Exception error = null;
			try
			{
				int bytesPerSecond = WaveFormat.AverageBytesPerSecond;
				int bufferBytes = bytesPerSecond * BufferMilliseconds / 1000;
				bufferBytes -= bufferBytes % WaveFormat.BlockAlign;
				byte[] buffer = new byte[bufferBytes];
				long delivered = 0;
				Stopwatch clock = Stopwatch.StartNew();
				while (true)
				{
					// A buffer is handed over once the wall clock has passed its end.
					long due = (delivered + bufferBytes) * 1000 / bytesPerSecond;
					int wait = (int)Math.Max(0, due - clock.ElapsedMilliseconds);
					if (stopEvent.WaitOne(wait))
					{
						break;
					}
					int read = source == null ? 0 : source.Read(buffer, 0, bufferBytes);
					Array.Clear(buffer, read, bufferBytes - read);
					delivered += bufferBytes;
					EventHandler<WaveInEventArgs> handler = DataAvailable;
					if (handler != null)
					{
						handler(this, new WaveInEventArgs(buffer, bufferBytes));
					}
				}
			}
			catch (Exception ex)
			{
				error = ex;
			}
			finally
			{
				if (reader != null)
				{
					reader.Dispose();
				}
			}
			EventHandler<StoppedEventArgs> stopped = RecordingStopped;
			if (stopped != null)
			{
				stopped(this, new StoppedEventArgs(error));
			}
		}

		/// <summary>
		/// Reads the file over and over; an empty file gives silence.
		/// </summary>
		private class LoopingProvider : IWaveProvider
		{
			private readonly WaveFileReader _reader;

			public LoopingProvider(WaveFileReader reader)
			{
				_reader = reader;
			}

			public WaveFormat WaveFormat
			{
				get { return _reader.WaveFormat; }
			}

			public int Read(byte[] buffer, int offset, int count)
			{
				int total = 0;
				while (total < count)
				{
					int read = _reader.Read(buffer, offset + total, count - total);
					if (read == 0)
					{
						if (_reader.Position == 0)
						{
							break;
						}
						_reader.Position = 0;
					}
					total += read;
				}
				return total;
			}
		}
	}
}
