using System;
using System.IO;
using NAudio.Wave;
using Xunit;
using DogSitterCore.Sound.SoundStore;

namespace DrataRo.Tests
{
    public class StoreTests
    {
        private class ListListener : ISampleStoreListener
        {
            public SampleDataSource Source = new SampleDataSource();
            public void Add(Sample sample) { Source.Insert(0, sample); }
            public void ClearAll() { Source.Clear(); }
            public void RemoveAt(int index) { Source.RemoveAt(index); }
        }

        [Fact]
        public void WrittenSampleIsListedAndDeleted()
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            ListListener listener = new ListListener();
            WavSampleStore store = new WavSampleStore(dir, "log", listener);
            store.initSampleList();
            store.StartSample(new WaveFormat(8000, 16, 1));
            store.AddSampleData(new byte[16000], 0, 16000);
            store.EndSample();

            Assert.Single(listener.Source);
            Assert.Equal(1.0, listener.Source[0].Length, 2);
            Assert.Single(Directory.GetFiles(Path.Combine(dir, "log")));

            store.DeleteSample(0);
            Assert.Empty(listener.Source);
            Assert.Empty(Directory.GetFiles(Path.Combine(dir, "log")));
        }
    }
}
