/*
 * Tests the trial and licence checks against state kept in the user app-data registry and in saved
 * settings. The trial test clears the feedback folder, starts a trial, moves its stored expiry
 * through setExpiration, opens the licence dialog through questionedAfter, then corrupts a stored
 * value. questionedAfter drives the modal dialog with two WinForms timers, which tick on the UI
 * thread inside ShowDialog's message loop.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;
using DogSitter;
using DogSitterCore.Communication;
using DrataRo.Properties;
using DrataRo.Util;

namespace DrataRo.Tests
{
    public class LicenceTests
    {
        /// <summary>
        /// Writes the date under "data1", formatted with TrialChecker.FORMAT_PROVIDER and encoded,
        /// so the test can move the trial expiry.
        /// </summary>
        private static void setExpiration(DateTime date)
        {
            Application.UserAppDataRegistry.SetValue("data1",
                DataUtil.encodeValue(date.ToString(TrialChecker.FORMAT_PROVIDER)));
        }

        /// <summary>
        /// Shows the licence dialog, presses one of its buttons, and tells whether the questions
        /// form followed.
        /// </summary>
        private static bool questionedAfter(string buttonName, DialogResult expected)
        {
            SettingsManager settings = new SettingsManager();
            settings.setAllowUsageStatistics(false);
            EnterLicenseForm dialog = new EnterLicenseForm("-", new HttpMessageSender(settings));
            bool questioned = false;
            // The click waits in its tick while the questions form is shown, so another timer
            // closes that form.
            Timer clicker = new Timer { Interval = 200 };
            clicker.Tick += delegate {
                // Stopped first so the button is pressed only once.
                clicker.Stop();
                ((Button)dialog.Controls[buttonName]).PerformClick();
            };
            Timer closer = new Timer { Interval = 200 };
            closer.Tick += delegate {
                // Runs every 200 ms until the dialog returns. Finding the questions form records
                // it and closes it, which lets the pending click finish.
                foreach (Form form in Application.OpenForms) {
                    if (form is NoLicenseQuestionsForm) {
                        questioned = true;
                        form.Close();
                        return;
                    }
                }
            };
            clicker.Start();
            closer.Start();
            DialogResult result = dialog.ShowDialog();
            // Stopped so it cannot tick once the dialog is gone.
            closer.Stop();
            Assert.Equal(expected, result);
            return questioned;
        }

        [Fact]
        public void TrialRunsEightDaysThenStaysExpired()
        {
            // A feedback folder marks an earlier installation; the migration test makes one.
            string feedbackDir = new SettingsManager().getFeedbackDir();
            if (Directory.Exists(feedbackDir))
            {
                Directory.Delete(feedbackDir, true);
            }
            Assert.True(TrialChecker.CheckTrial());
            DateTime expires = DateTime.Parse(TrialChecker.readExpirationDate(), TrialChecker.FORMAT_PROVIDER);
            // The first check sets the expiry eight days ahead, and the time elapsed since leaves
            // slightly under 8.0, hence the 7.9 lower bound.
            Assert.InRange(expires.Subtract(DateTime.Now).TotalDays, 7.9, 8.0);
            Assert.True(TrialChecker.CheckTrial());

            setExpiration(DateTime.Now.AddDays(-1));
            Assert.False(TrialChecker.CheckTrial());
            setExpiration(DateTime.Now.AddDays(5));
            // After a failed check, moving the expiry five days ahead does not bring the trial
            // back.
            Assert.False(TrialChecker.CheckTrial());

            // The expired trial asks for a licence: Save hands the code on, Cancel asks why.
            Assert.False(questionedAfter("buttonSave", DialogResult.OK));
            Assert.True(questionedAfter("buttonCancel", DialogResult.Cancel));

            Application.UserAppDataRegistry.SetValue("data4", "not base64!");
            // A stored value that is not base64 makes the check throw rather than return false.
            Assert.Throws<InternalException>(() => TrialChecker.CheckTrial());
        }

        [Fact]
        public void SavedSettingsKeepTheUnchangedOnes()
        {
            Settings.Default.installationid = "test";
            Settings.Default.Save();
            // Reload reads the stored values back, so the checks below see what Save wrote.
            Settings.Default.Reload();

            Assert.False(LicenceChecker.isRegistered());
            // LogDir is never set here, so it must come through the save unchanged.
            Assert.Equal("DrataRo\\logs\\", Settings.Default.LogDir);
        }
    }
}
