using System;
using System.IO;
using System.Windows.Forms;
using Xunit;
using DogSitter;
using DrataRo.Util;

namespace DrataRo.Tests
{
    public class LicenceTests
    {
        private static void setExpiration(DateTime date)
        {
            Application.UserAppDataRegistry.SetValue("data1",
                DataUtil.encodeValue(date.ToString(TrialChecker.FORMAT_PROVIDER)));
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
            Assert.InRange(expires.Subtract(DateTime.Now).TotalDays, 7.9, 8.0);
            Assert.True(TrialChecker.CheckTrial());

            setExpiration(DateTime.Now.AddDays(-1));
            Assert.False(TrialChecker.CheckTrial());
            setExpiration(DateTime.Now.AddDays(5));
            Assert.False(TrialChecker.CheckTrial());

            Application.UserAppDataRegistry.SetValue("data4", "not base64!");
            Assert.Throws<InternalException>(() => TrialChecker.CheckTrial());
        }
    }
}
