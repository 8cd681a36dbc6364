using System;
using System.IO;

namespace DogSitterCore.Sound.SoundStore
{
	/// <summary>
	/// One recorded WAV file, with the time it was recorded and its length in seconds.
	/// </summary>
	public class Sample
	{
		public Sample(string filePath, DateTime time, double length)
		{
			FilePath = filePath;
			Time = time;
			Length = length;
			Name = filePath == null ? "" : Path.GetFileNameWithoutExtension(filePath);
		}

		public string FilePath { get; private set; }
		public DateTime Time { get; private set; }
		public double Length { get; set; }
		public string Name { get; set; }
	}
}
