using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using NAudio.Wave;
using DogSitter;
using DogSitter.Util;
using DogSitterCore.Ui;

namespace DogSitterCore.Sound.SoundStore
{
	/// <summary>
	/// A folder of WAV samples, dir/name. Samples are kept newest first, in the same order as the
	/// rows of the listener's grid.
	/// </summary>
	public class WavSampleStore
	{
		private const string FILE_TIME_FORMAT = "yyyy-MM-dd_HH-mm-ss-fff";

		private readonly object _lock = new object();
		private readonly string _dir;
		private readonly ISampleStoreListener _listener;
		private readonly List<Sample> _samples = new List<Sample>();
		private readonly Random _random = new Random();
		private string _name;
		private bool _listed;
		private IMainDisplay _display;

		private WaveFileWriter _writer;
		private string _writerPath;
		private DateTime _writerTime;

		public WavSampleStore(string dir, string name, ISampleStoreListener listener)
		{
			_dir = dir;
			_name = name;
			_listener = listener;
		}

		private string Folder
		{
			get { return Path.Combine(_dir, _name); }
		}

		public int Count
		{
			get { lock (_lock) { return _samples.Count; } }
		}

		/// <summary>
		/// Lists the folder's samples through the listener, oldest first so that the newest ends
		/// on top.
		/// </summary>
		public void initSampleList()
		{
			lock (_lock)
			{
				_listed = true;
				if (!Directory.Exists(Folder))
				{
					return;
				}
				List<Sample> found = new List<Sample>();
				foreach (string file in Directory.GetFiles(Folder, "*.wav"))
				{
					found.Add(new Sample(file, getFileTime(file), getLength(file)));
				}
				found.Sort((a, b) => a.Time.CompareTo(b.Time));
				foreach (Sample sample in found)
				{
					addSample(sample);
				}
			}
		}

		public void init(IMainDisplay display)
		{
			_display = display;
			if (!_listed)
			{
				initSampleList();
			}
		}

		/// <summary>
		/// Begins a new sample file; the catcher then writes its audio with AddSampleData.
		/// </summary>
		public void StartSample(WaveFormat format)
		{
			lock (_lock)
			{
				closeWriter();
				Directory.CreateDirectory(Folder);
				_writerTime = DateTime.Now;
				_writerPath = Path.Combine(Folder,
					_writerTime.ToString(FILE_TIME_FORMAT, CultureInfo.InvariantCulture) + ".wav");
				_writer = new WaveFileWriter(_writerPath, format);
			}
			if (_display != null)
			{
				_display.RecordSampleStarted();
			}
		}

		public void AddSampleData(byte[] buffer, int offset, int count)
		{
			lock (_lock)
			{
				if (_writer != null)
				{
					_writer.Write(buffer, offset, count);
				}
			}
		}

		/// <summary>
		/// Ends the sample being written and lists it.
		/// </summary>
		public void EndSample()
		{
			bool ended;
			lock (_lock)
			{
				ended = closeWriter();
			}
			if (ended && _display != null)
			{
				_display.RecordSampleEnded();
			}
		}

		private bool closeWriter()
		{
			if (_writer == null)
			{
				return false;
			}
			double length = _writer.TotalTime.TotalSeconds;
			_writer.Dispose();
			_writer = null;
			addSample(new Sample(_writerPath, _writerTime, length));
			return true;
		}

		private void addSample(Sample sample)
		{
			_samples.Insert(0, sample);
			_listener.Add(sample);
		}

		/// <summary>
		/// Opens the sample of a row for playing.
		/// </summary>
		public WaveFileReader OpenSample(int row)
		{
			string file;
			lock (_lock)
			{
				file = _samples[row].FilePath;
			}
			return openReader(file);
		}

		/// <summary>
		/// Opens one of the samples, chosen at random, to play in answer; null when there is none.
		/// </summary>
		public WaveFileReader OpenRandomSample()
		{
			string file;
			lock (_lock)
			{
				if (_samples.Count == 0)
				{
					return null;
				}
				file = _samples[_random.Next(_samples.Count)].FilePath;
			}
			return openReader(file);
		}

		public void DeleteSample(int row)
		{
			lock (_lock)
			{
				File.Delete(_samples[row].FilePath);
				_samples.RemoveAt(row);
				_listener.RemoveAt(row);
			}
		}

		/// <summary>
		/// Switches to another log: the list is cleared and that folder's samples are listed.
		/// </summary>
		public void SetName(string name)
		{
			EndSample();
			lock (_lock)
			{
				_name = name;
				_samples.Clear();
				_listener.ClearAll();
				initSampleList();
			}
		}

		private static WaveFileReader openReader(string file)
		{
			try
			{
				return new WaveFileReader(file);
			}
			catch (Exception ex)
			{
				Logger.Error("Cannot read " + file, ex);
				throw new KnownException(KnownExceptionCode.CORRUPTED_FILE_ON_PLAYBACK, file, ex);
			}
		}

		private static double getLength(string file)
		{
			using (WaveFileReader reader = openReader(file))
			{
				return reader.TotalTime.TotalSeconds;
			}
		}

		private static DateTime getFileTime(string file)
		{
			DateTime time;
			if (DateTime.TryParseExact(Path.GetFileNameWithoutExtension(file), FILE_TIME_FORMAT,
				CultureInfo.InvariantCulture, DateTimeStyles.None, out time))
			{
				return time;
			}
			return File.GetLastWriteTime(file);
		}
	}
}
