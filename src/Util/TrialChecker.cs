/*
 * Decides whether the trial period still lets the program run. It uses values under the per-user
 * application registry key, two user settings and a marker file in local application data.
 * CheckTrial first honours a stored expired flag, then either prepares a first start or compares
 * the stored expiration date with the current time. First-start preparation refuses when any trace
 * of earlier use exists; otherwise it writes the start time, an expiration eight days later and
 * the marker file. Stored values pass through DataUtil's encode and decode.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace DrataRo.Util
{
    internal class TrialChecker
    {
        private static string TRIAL_EXPIRATION_DATE_KEY = "data1";
        private static string TRIAL_HAS_EXPIRED_KEY = "data4";
        /// <summary>
        /// A fixed culture makes dates read back the same way they were written, whatever the
        /// user's locale.
        /// </summary>
        public static IFormatProvider FORMAT_PROVIDER = new System.Globalization.CultureInfo("en-US");


        /// <summary>
        /// Returns false once the expired flag is set, even if the stored date later moves forward.
        /// A missing date means a first start. A date that fails to parse raises an
        /// InternalException instead of returning a result.
        /// </summary>
        public static bool CheckTrial()
        {
            if (hasTrialExpiredBefore()) {
                return false;
            }

            String dateString = readExpirationDate();

            if (dateString == null)
            {
                return firstStartPrepare();
            }

            try
            {
                DateTime expireDate = DateTime.Parse(dateString, FORMAT_PROVIDER);
           
                // Only a time strictly after the expiration fails, so at the exact expiration
                // instant the trial still passes.
                if (DateTime.Now.CompareTo(expireDate) > 0)
                {
                    // Trial has expired
                    markTrialExpired();
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                throw new DogSitter.InternalException(DogSitter.ExceptionCode.CannotParseDate, "The value stored in registry was corrupted: " + TrialChecker.TRIAL_EXPIRATION_DATE_KEY, ex);
            }
        }



        private static void markTrialExpired()
        {
            Application.UserAppDataRegistry.SetValue(TRIAL_HAS_EXPIRED_KEY, DataUtil.encodeValue("true"));
        }

        /// <summary>
        /// Prepare the trial version in the first start-up
        /// </summary>
        private static bool firstStartPrepare()
        {

             // Any one of four traces blocks a new trial: the feedback directory, the marker file,
             // any value under the registry key, or the two settings differing from their
             // defaults.
             if (feedbackDirExists() || dataFileExists() || registryKeysExist() || appSettingsChanged()) {
                return false;
            }

            DateTime now = DateTime.Now;
            Properties.Settings.Default.Data2 = DataUtil.encodeValue(now.ToString(FORMAT_PROVIDER));

            // Example: a first start at noon expires at noon eight days later, and CheckTrial
            // returns true until then.
            DateTime exDate = now.AddDays(8);

            String exString = DataUtil.encodeValue(exDate.ToString(FORMAT_PROVIDER));
           
            Application.UserAppDataRegistry.SetValue(TRIAL_EXPIRATION_DATE_KEY, exString);
            Application.UserAppDataRegistry.SetValue(TRIAL_HAS_EXPIRED_KEY, DataUtil.encodeValue("false"));

            Properties.Settings.Default.TryTime = "4";
            
            // Saving persists Data2 and TryTime, so later calls to appSettingsChanged see them as
            // changed.
            Properties.Settings.Default.Save();

            createDataFile();

            return true;
        }

        private static bool appSettingsChanged()
        {
            if (Properties.Settings.Default.Data2 != "a")
            {
                return true;
            }

            if (Properties.Settings.Default.TryTime != "3")
            {
                return true;
            }

            return false;
        }
   

        private static bool registryKeysExist()
        {
            string[] regValueNames = Application.UserAppDataRegistry.GetValueNames();

            DogSitter.Util.Logger.Debug("RegistryRoot for Application: " + Application.UserAppDataRegistry.Name);

            // Any value under the key counts, not only the two trial values.
            return (regValueNames.Length > 0);
        }




        private static void createDataFile()
        {
            string localAppData = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            string fullDataFilePath = Path.Combine(localAppData, "data3.dat");

            // FileMode.Create replaces an existing file.
            using (BinaryWriter stream = new BinaryWriter(File.Open(fullDataFilePath, System.IO.FileMode.Create)))
            {
                stream.Write("cmeogvhrls#fdSD");
                stream.Flush();
                stream.Close();
            }
        }

        private static bool dataFileExists()
        {
            string localAppData = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);

            DirectoryInfo dataDir = new DirectoryInfo(localAppData);
            if (!dataDir.Exists)
            {
                return false;
            }

            // Only the top level of the folder is searched.
            FileInfo[] dataFiles = dataDir.GetFiles("data3.dat");
            
            if (dataFiles.Length < 1)
            {
                return false;
            }

            return true;
        }

        private static bool feedbackDirExists()
        {
            string localAppData = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            // FeedbackDir is a relative path by default, so it is placed under local application
            // data.
            string feedbackDir = Path.Combine(localAppData, Properties.Settings.Default.FeedbackDir);

            DirectoryInfo dataDir = new DirectoryInfo(feedbackDir);
            return dataDir.Exists;
        }


        /// <summary>
        /// Returns null when the value is missing; the decoded text comes back unchecked, and
        /// CheckTrial does the parsing.
        /// </summary>
        public static String readExpirationDate()
        {
            Object obj = Application.UserAppDataRegistry.GetValue(TRIAL_EXPIRATION_DATE_KEY);
            if (obj == null)
            {
                return null;
            }

            return DataUtil.decodeValue(obj.ToString());
        }

        private static bool hasTrialExpiredBefore()
        {
            Object obj = Application.UserAppDataRegistry.GetValue(TRIAL_HAS_EXPIRED_KEY);
            if (obj == null)
            {
                return false;
            }

            String hasExpiredBefore = DataUtil.decodeValue(obj.ToString());
            // Only the exact decoded text "false" means not expired; any other value, including an
            // unreadable one, counts as expired.
            if (hasExpiredBefore == "false")
            {
                return false;
            }

            return true;
        }
    }
}
