/*
 * Drives MainController end to end. Microphone input is a looping WAV file, samples go to WAV
 * stores in a fresh directory, and list listeners record what each store holds. The constructor
 * wires one catcher for watching and one for recording feedback, points both stores at the fake
 * display and starts capture, so each test sees live frames. The tests check the display flags,
 * the stored samples, the saved settings and the line the speaker writes to the console.
 */
using System;
using System.IO;
using System.Threading;
using Xunit;
using DogSitter.Sound;
using DogSitterCore.Communication;
using DogSitterCore.Sound.SoundStore;
using DogSitterCore.Ui;
using DrataRo.Properties;
using DrataRo.Util;

namespace DrataRo.Tests
{
    public class ControllerTests
    {
        private class FakeDisplay : IMainDisplay
        {
            public bool Watching, Recording;
            public void SelectedNewLogName(string newName) { }
            public void SetWatching(bool isWatching) { Watching = isWatching; }
            public void SetRecording(bool isRecording) { Recording = isRecording; }
            public void RecordSampleStarted() { }
            public void RecordSampleEnded() { }
        }

        private FakeDisplay display = new FakeDisplay();
        private StoreTests.ListListener log = new StoreTests.ListListener();
        private StoreTests.ListListener feedback = new StoreTests.ListListener();
        private SoundCatcher catcher = new SoundCatcher();
        private SoundCatcher feedbackCatcher = new SoundCatcher();
        private SettingsManager settings = new SettingsManager();
        private MainController controller;

        public ControllerTests()
        {
            // The microphone reads this variable when recording starts; left empty, every frame
            // would be silence.
            Environment.SetEnvironmentVariable("STUB_MIC_WAV", SoundTests.MicWav);
            // With statistics disallowed, HttpMessageSender sends no usage statistics while the
            // test runs.
            settings.setAllowUsageStatistics(false);
            controller = new MainController(catcher, new SoundDisplayController(), null, settings,
                feedbackCatcher, new HttpMessageSender(settings));
            controller.MainDisplay = display;
            string dir = StoreTests.NewDir();
            catcher.SampleStore = new WavSampleStore(dir, "log1", log);
            controller.FeedbackStore = new WavSampleStore(dir, "negative", feedback);
            // Recording writes through feedbackCatcher into the same store that the controller
            // plays from and deletes from, so the feedback listener sees each recording.
            feedbackCatcher.SampleStore = controller.FeedbackStore;
            catcher.SampleStore.init(display);
            controller.FeedbackStore.init(display);
            catcher.Start();
        }

        [Fact]
        public void WatchLogsEachSoundAndAnswersWithFeedback()
        {
            // Seeds one feedback sample of 8820 zero bytes in the catcher's format, so each logged
            // sound has something to be answered with.
            controller.FeedbackStore.StartSample(catcher.WaveFormat);
            controller.FeedbackStore.AddSampleData(new byte[8820], 0, 8820);
            controller.FeedbackStore.EndSample();
            controller.IsPlayFeedBack = true;
            StringWriter speaker = new StringWriter();
            // The speaker writes a "played" line to standard output after each playback, so
            // capturing the output shows that feedback really played.
            Console.SetOut(speaker);

            controller.StartWatch();
            Assert.True(display.Watching);
            Thread.Sleep(2400);
            controller.StopWatch();
            Assert.False(display.Watching);

            Assert.Equal(2, log.Source.Count);
            Assert.Contains("played", speaker.ToString());
            Assert.True(Settings.Default.PlayFeedback);

            controller.SetNewLogName("log2");
            // Switching to another log empties the listener, and the new name is saved as the open
            // log.
            Assert.Empty(log.Source);
            Assert.Equal("log2", Settings.Default.OpenLog);
            controller.Dispose();
        }

        [Fact]
        public void RecordedFeedbackPlaysAndIsDeleted()
        {
            controller.setAutoRecordSplit(false);
            controller.RecordClicked();
            Assert.True(display.Recording);
            // Changed while recording, so the value is expected as the record threshold; the same
            // call outside recording at the end sets the watch threshold instead.
            controller.setWatchThreshold(10000);
            Thread.Sleep(2400);
            controller.RecordClicked();
            Assert.False(display.Recording);

            Assert.Single(feedback.Source);
            Assert.Equal(10000, Settings.Default.RecordThreshold);
            Assert.False(Settings.Default.autoRecordSplit);

            ManualResetEvent stopped = new ManualResetEvent(false);
            controller.playFromFeedback(0, delegate { stopped.Set(); }, null);
            // Stopping right after the start must still raise the stop callback within one second.
            controller.StopPlayingFromFeedback();
            Assert.True(stopped.WaitOne(1000));

            string file = feedback.Source[0].FilePath;
            // The file path is read first because deleting removes the entry from the listener and
            // the WAV file from disk.
            controller.DeleteSampleFromNegativeFeedback(0);
            Assert.Empty(feedback.Source);
            Assert.False(File.Exists(file));

            controller.setWatchThreshold(9000);
            Assert.Equal(9000, catcher.Threshold);
            Assert.Equal(9000, Settings.Default.Threshold);
            controller.Dispose();
        }
    }
}
