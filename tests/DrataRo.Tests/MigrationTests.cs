/*
 * Runs VersionMigrator three times against the real saved settings and counts the welcome dialogs.
 * A WinForms timer closes every WelcomeForm it finds, so each run can finish. The settings are
 * restored to the current version afterwards.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;
using DogSitterCore.Ui;
using DrataRo.Properties;
using DrataRo.Util;

namespace DrataRo.Tests
{
    public class MigrationTests
    {
        [Fact]
        public void FirstStartOfAVersionCopiesFeedbackAndWelcomesOnce()
        {
            int welcomed = 0;
            Timer closer = new Timer { Interval = 100 };
            closer.Tick += delegate {
                foreach (Form form in Application.OpenForms) {
                    if (form is WelcomeForm) {
                        welcomed++;
                        form.Close();
                        break;
                    }
                }
            };
            closer.Start();
            SettingsManager settings = new SettingsManager();
            new VersionMigrator(settings).runMigrator();
            // A second run at the same version must not welcome the user again.
            new VersionMigrator(settings).runMigrator();
            Assert.Equal(MainController.GetProductVersion(), Settings.Default.migratedToVersion);
            // Versions are compared by number: 1.10 is newer than this one, so nothing is migrated.
            Settings.Default.migratedToVersion = "1.10.0.0";
            // This run must leave the newer number in place and show no welcome.
            new VersionMigrator(settings).runMigrator();
            closer.Stop();

            Assert.Equal(1, welcomed);
            Assert.Equal("1.10.0.0", Settings.Default.migratedToVersion);
            // Restores the current version so that later runs start from the migrated state.
            Settings.Default.migratedToVersion = MainController.GetProductVersion();
            // Migration copies the demo feedback WAV into the negative feedback folder.
            Assert.True(File.Exists(Path.Combine(settings.getFeedbackDir(), "negative", "demo-feedback.wav")));
        }
    }
}
