/*
 * Tests SoundCatcher by setting STUB_MIC_WAV to a generated three-second WAV, running the catcher
 * for a fixed wall-clock time, and then counting the samples a WavSampleStore reports to a
 * ListListener and the SoundDetected events raised. Each test builds its own catcher and a store
 * in a fresh temp folder. The test run calls Start, sleeps and then calls Stop, so the results
 * depend on how far the stub input gets in that time.
 */
using System;
using System.IO;
using System.Threading;
using NAudio.Wave;
using Xunit;
using DogSitter;
using DogSitter.Sound;
using DogSitterCore.Sound.SoundStore;

namespace DrataRo.Tests
{
    public class SoundTests
    {
        // 3 s: bursts at 0.2-0.4 s and 1.6-1.8 s, quiet between. Stopping at 2.4 s leaves the second
        // sample running and the loop does not reach the first burst again.
        internal static readonly string MicWav = makeMicWav();
        private const int RUN_MS = 2400;

        private static string makeMicWav()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".wav");
            using (WaveFileWriter writer = new WaveFileWriter(file, new WaveFormat(44100, 16, 1)))
            {
                // 44100 * 3 = 132300 samples, which is three seconds of 16-bit mono audio at 44.1
                // kHz.
                short[] samples = new short[44100 * 3];
                for (int i = 0; i < samples.Length; i++)
                {
                    double t = (double)i / 44100;
                    bool burst = (t >= 0.2 && t < 0.4) || (t >= 1.6 && t < 1.8);
                    // A burst is a square wave of ±20000 with a period of 100 samples (441 Hz),
                    // above the threshold of 12000 set in makeCatcher. Quiet is ±300, which stays
                    // below it.
                    samples[i] = (short)(burst ? (i % 100 < 50 ? 20000 : -20000) : (i % 2 == 0 ? 300 : -300));
                }
                writer.WriteSamples(samples, 0, samples.Length);
            }
            return file;
        }

        private static SoundCatcher makeCatcher(StoreTests.ListListener listener)
        {
            Environment.SetEnvironmentVariable("STUB_MIC_WAV", MicWav);
            SoundCatcher catcher = new SoundCatcher();
            // This value sits between the quiet amplitude of 300 and the burst amplitude of 20000,
            // so only the bursts cross it.
            catcher.Threshold = 12000;
            catcher.SampleStore = new WavSampleStore(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString()),
                "log", listener);
            catcher.SampleStore.initSampleList();
            return catcher;
        }

        private static void run(SoundCatcher catcher)
        {
            catcher.Start();
            // The catcher stops at 2.4 s, partway through the second burst's sample, as the field
            // comment explains.
            Thread.Sleep(RUN_MS);
            catcher.Stop();
        }

        [Fact]
        public void EachBurstIsOneSampleOnlyWhileDetecting()
        {
            StoreTests.ListListener listener = new StoreTests.ListListener();
            SoundCatcher catcher = makeCatcher(listener);
            int detected = 0;
            // Interlocked keeps the count atomic if the event is raised off the test thread.
            catcher.SoundDetected += delegate { Interlocked.Increment(ref detected); };

            // With Detecting left at its default, a full run stores no sample and raises no event.
            run(catcher);
            Assert.Empty(listener.Source);
            Assert.Equal(0, detected);

            // The same catcher is started again after Stop, this time with detection on.
            catcher.Detecting = true;
            run(catcher);
            // ListListener inserts at index 0, so Source[1] holds the earlier sample.
            Assert.Equal(2, listener.Source.Count);
            Assert.Equal(2, detected);
            // The first sample: the burst and the second of quiet that ended it.
            Assert.InRange(listener.Source[1].Length, 1.0, 1.5);
        }

        [Fact]
        public void WithoutAutoSplitTheWholeRecordingIsOneSample()
        {
            StoreTests.ListListener listener = new StoreTests.ListListener();
            SoundCatcher catcher = makeCatcher(listener);
            catcher.AutoSplit = false;
            catcher.Detecting = true;

            run(catcher);
            Assert.Single(listener.Source);
            // A single sample starting at the first burst can last at most until Stop at 2.4 s.
            Assert.InRange(listener.Source[0].Length, 1.6, 2.4);
        }

        [Fact]
        public void MissingMicrophoneFileThrowsKnownException()
        {
            // A fresh GUID path names a file that does not exist, so Start has nothing to open.
            Environment.SetEnvironmentVariable("STUB_MIC_WAV", Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".wav"));
            SoundCatcher catcher = new SoundCatcher();
            KnownException ex = Assert.Throws<KnownException>(() => catcher.Start());
            Assert.Equal(KnownExceptionCode.INPUT_DEVICE_NOT_FOUND, ex.ExceptionCode);
        }
    }
}
