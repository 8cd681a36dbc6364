/*
 * Tests WavSampleStore in temp folders, watching its callbacks through ListListener: writing,
 * listing and deleting samples, switching between logs, and rejecting a corrupt file. It also
 * tests the grid column names of PlaylistSampleDataSource, its temporary recording row, and the
 * ordering of new log names. The assembly-level CollectionBehavior turns off parallel tests, so
 * SoundTests runs alone with the process-wide STUB_MIC_WAV variable and its timed runs.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using NAudio.Wave;
using Xunit;
using DogSitter;
using DogSitterCore.Sound.SoundStore;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DrataRo.Tests
{
    public class StoreTests
    {
        /// <summary>
        /// Mirrors the store's callbacks into a SampleDataSource, and Add puts each new sample at
        /// index 0.
        /// </summary>
        internal class ListListener : ISampleStoreListener
        {
            public SampleDataSource Source = new SampleDataSource();
            public void Add(Sample sample) { Source.Insert(0, sample); }
            public void ClearAll() { Source.Clear(); }
            public void RemoveAt(int index) { Source.RemoveAt(index); }
        }

        internal static string NewDir()
        {
            // The folder is not created here; the test at WrittenSampleIsListedAndDeleted finds
            // the written files under its log-name subfolder.
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        }

        private static void writeSample(WavSampleStore store, int bytes)
        {
            // At 8000 Hz, 16-bit mono gives 16000 bytes per second. So 16000 bytes is 1.0 s, 1600
            // is 0.1 s and 3200 is 0.2 s.
            store.StartSample(new WaveFormat(8000, 16, 1));
            store.AddSampleData(new byte[bytes], 0, bytes);
            store.EndSample();
        }

        [Fact]
        public void WrittenSampleIsListedAndDeleted()
        {
            string dir = NewDir();
            ListListener listener = new ListListener();
            WavSampleStore store = new WavSampleStore(dir, "log", listener);
            store.initSampleList();
            writeSample(store, 16000);

            Assert.Single(listener.Source);
            Assert.Equal(1.0, listener.Source[0].Length, 2);
            Assert.Single(Directory.GetFiles(Path.Combine(dir, "log")));

            // Deleting by list index 0 removes both the listed entry and its file.
            store.DeleteSample(0);
            Assert.Empty(listener.Source);
            Assert.Empty(Directory.GetFiles(Path.Combine(dir, "log")));
        }

        [Fact]
        public void SwitchingLogsListsThatLogNewestFirst()
        {
            string dir = NewDir();
            ListListener listener = new ListListener();
            WavSampleStore store = new WavSampleStore(dir, "old", listener);
            store.init(null);
            writeSample(store, 1600);
            // The pause gives the two samples different Time values for the ordering check below.
            Thread.Sleep(20);
            writeSample(store, 3200);

            // Switching to an empty log clears what the listener holds.
            store.SetName("new");
            Assert.Empty(listener.Source);

            // An earlier log opened again lists its files, the newest on top.
            store.SetName("old");
            Assert.Equal(2, listener.Source.Count);
            // The 3200-byte (0.2 s) sample was written last and is listed first.
            Assert.Equal(0.2, listener.Source[0].Length, 2);
            Assert.True(listener.Source[0].Time > listener.Source[1].Time);
        }

        [Fact]
        public void CorruptFileIsAKnownFaultNamingTheFile()
        {
            string dir = NewDir();
            Directory.CreateDirectory(Path.Combine(dir, "negative"));
            string file = Path.Combine(dir, "negative", "broken.wav");
            // Plain text has no WAV header, so reading it as a sample fails.
            File.WriteAllText(file, "not a wave file");

            KnownException ex = Assert.Throws<KnownException>(
                () => new WavSampleStore(dir, "negative", new ListListener()).initSampleList());
            Assert.Equal(KnownExceptionCode.CORRUPTED_FILE_ON_PLAYBACK, ex.ExceptionCode);
            Assert.Contains("broken.wav", ex.Message);
            Assert.True(ExceptionHandler.isKnownException(ex));
        }

        [Fact]
        public void GridColumnsAreBoundByTheirNames()
        {
            PlaylistSampleDataSource source = new PlaylistSampleDataSource();
            BindingSource binding = new BindingSource();
            binding.DataSource = source;
            PropertyDescriptorCollection columns = binding.GetItemProperties(null);
            source.Insert(0, new Sample("/x/a.wav", DateTime.Now, 1.26));

            // The column reports the Length of 1.26 as 1.3. The "Sample Name" column shows the
            // file name without its folder or ".wav".
            Assert.Equal(1.3, columns.Find("Length(s)", false).GetValue(binding[0]));
            Assert.Equal("a", columns.Find("Sample Name", false).GetValue(binding[0]));
            Assert.NotNull(columns.Find("Time Date", false));
        }

        [Fact]
        public void RecordingRowCountsSecondsAndGoes()
        {
            PlaylistSampleDataSource source = new PlaylistSampleDataSource();
            source.AddTempSample();
            // Inserting at 0 moves the temporary recording row to index 1, and two elapsed seconds
            // then give it a Length of 2.0.
            source.Insert(0, new Sample("/x/a.wav", DateTime.Now, 2));
            source.RecordSecondElapsed();
            source.RecordSecondElapsed();
            Assert.Equal(2.0, source[1].Length);

            // Only the temporary row is removed, and the real sample stays.
            source.RemoveTempSample();
            Assert.Single(source);
            Assert.Equal("a", source[0].Name);
        }

        [Fact]
        public void NewLogNamesSortNewestFirst()
        {
            string first = LogSampleDataSource.GetNewLogName();
            // The names are taken more than a second apart, and the later name must compare
            // greater by ordinal order.
            Thread.Sleep(1100);
            string second = LogSampleDataSource.GetNewLogName();
            Assert.True(string.CompareOrdinal(second, first) > 0);
        }
    }
}
