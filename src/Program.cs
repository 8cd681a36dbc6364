/*
 * Starts the application: it sets up Windows Forms, settings and the HTTP message sender, records
 * the start, and returns early when the licence check fails. It then migrates settings and may
 * start a background version check, whose result is posted back to the UI thread as a dialog. Next
 * it wires two sound catchers, two WAV sample stores, the display controller and the main view
 * into each other before the message loop runs. A configuration error offers to delete the user
 * settings file; any other exception is reported, may be sent as an error log, and kills the
 * process.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Configuration;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

using DrataRo.Util;
using DrataRo.Ui;
using DrataRo.Properties;

using DogSitter.Sound;
using DogSitter.Util;

using DogSitterCore.Util;
using DogSitterCore.Ui;
using DogSitterCore.Sound.SoundStore;
using DogSitterCore.Communication;

namespace DrataRo
{
    internal static class Program
    {
        /// <summary>
        /// Set once in Main and read by OnGetVersionInfoCompleted, which runs as a posted callback
        /// and has no other way to reach it; it stays null if the SettingsManager constructor
        /// throws.
        /// </summary>
        private static SettingsManager settingsManager = null;

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Declared outside the try so both catch blocks can use it; it is still null when the
            // failure comes before the sender is built, which is why each catch tests it before
            // sending statistics.
            HttpMessageSender messageSender = null;
            // Keeps the error messages complete when the settings manager fails before the
            // configured address is read.
            string ddsSupportEmail = "support@pet-monitor.example";  // Just a default value
            
            try
            {
                // Both calls must come before any window exists, including the licence message box
                // below, or SetCompatibleTextRenderingDefault throws.
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                settingsManager = new SettingsManager();
                messageSender = new HttpMessageSender(settingsManager);
                ddsSupportEmail = settingsManager.getDDSMailAddress();

                // Runs before the licence check, so every start is reported, including one that
                // ends for lack of a licence.
                initInstallationId(messageSender);

                LicenceChecker licenceChecker = new LicenceChecker(messageSender);

                // On failure no form is created; the outcome is reported, the user is told, and
                // Main returns.
                if (!licenceChecker.checkLicence())
                {
                    messageSender.SendUsageStatisticsAsync("exitWithNoValidLicense");
                    MessageBox.Show("No valid license to run DrataRo. The program will exit.",
                        "Closing DrataRo.", MessageBoxButtons.OK);
                    return;
                }

                // Migration runs after the licence check and before the version-check flag and the
                // directories below are read.
                VersionMigrator vm = new VersionMigrator(settingsManager);
                vm.runMigrator();

                // The check returns at once; its dialog appears when the UI thread next pumps
                // messages, normally once Application.Run starts.
                if (settingsManager.getCheckVersionAtStartup())
                {
                    CheckVersionUpdateInfo(messageSender);
                }
                
                // The same name goes to the view and to the log store, so both refer to one log.
                String logName = LogSampleDataSource.GetNewLogName();

                // The first catcher records into the log store and is started here; the second
                // records into the negative feedback store and is not started in this method.
                SoundCatcher catcher = new SoundCatcher();
                SoundCatcher feedbackCatcher = new SoundCatcher();

                SoundDisplayController soundDisplayController = new SoundDisplayController();

                // The stores are attached after construction because they need the view, and the
                // view needs this controller.
                MainController mainController = new MainController(
                    catcher
                    ,soundDisplayController
                    ,null
                    , settingsManager
                    ,feedbackCatcher
                    ,messageSender
                );

                MainView mainView = new MainView(mainController, logName,
                    settingsManager, licenceChecker.IsTrial(), messageSender);

                // Each store is given the view's listener for its kind of sample, so the store
                // reports to the view.
                WavSampleStore logStore = new WavSampleStore(settingsManager.getLogDir(), logName,
                    mainView.LogSourceListener);

                WavSampleStore negativeFeedbackStore = new WavSampleStore(settingsManager.getFeedbackDir(),
                    "negative", mainView.NegativeFeedbackSourceListener);

                // The negative feedback store is shared by the controller, the message sender and
                // the feedback catcher; the log store goes only to the main catcher.
                mainController.FeedbackStore = negativeFeedbackStore;

                messageSender.FeedbackStore = negativeFeedbackStore;

                feedbackCatcher.SampleStore = negativeFeedbackStore;
                catcher.SampleStore = logStore;

                // The log store gets initSampleList before init; the feedback store gets only
                // init.
                logStore.initSampleList();

                logStore.init(mainView);
                negativeFeedbackStore.init(mainView);

                // The display draws into the view's volume box, so the view must already exist.
                ISoundDisplay soundDisplay = new SoundDisplay(mainView.getVolumeBox());

                soundDisplayController.Display = soundDisplay;
                soundDisplayController.ParentForm = mainView;

                mainController.SoundDisplayController = soundDisplayController;

                // Wave format and threshold come from the main catcher, although both catchers
                // send frames to this controller.
                soundDisplayController.setWaveFormat(catcher.WaveFormat);

                catcher.SoundFrameListener = soundDisplayController;
                feedbackCatcher.SoundFrameListener = soundDisplayController;

                soundDisplayController.setThreshold(catcher.Threshold);

                // Started only after every listener and store is attached, so the first frames
                // already reach the display controller and the log store.
                catcher.Start();

                // Blocks until the main view closes.
                Application.Run(mainView);

            }
            catch (ConfigurationErrorsException ex)
            {
                if (messageSender != null)
                {
                    messageSender.SendUsageStatisticsAsync(ex.Message, getStackTrace(ex), "error");
                }
                // The filename is taken from the inner exception of the configuration error, or
                // from the error itself where there is no inner one (as under Mono).
                String fileName = (ex.InnerException as ConfigurationErrorsException ?? ex).Filename;

                // Yes deletes the user settings file and reloads the defaults, after which Main
                // returns without restarting anything; No kills the process at once.
                if (MessageBox.Show("Digital Dogsitter has detected that your user settings file has become corrupted." +
                    " This may be due to a crash or improper exiting of the program. Digital Dogsitter must reset your user settings in order" +
                    " to continue.\n\nClick Yes to reset your user settings and continue.\n\n" +
                    "Click No if you wish to attempt manual repair or to rescue information" +
                    " before proceeding.\n\n" +
                    "If the problem persists, please send us feed back at " + ddsSupportEmail, 
                    "Closing DrataRo", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    File.Delete(fileName);
                    Settings.Default.Reload();
                    
                }
                else
                {
                    // Kill ends the process immediately, without running any further cleanup.
                    System.Diagnostics.Process.GetCurrentProcess().Kill();
                }

            }
            catch (Exception ex)
            {
                if (messageSender != null)
                {
                    messageSender.SendUsageStatisticsAsync(ex.Message, getStackTrace(ex), "error");
                }
                // The finally makes sure the process is killed after whichever dialog is shown,
                // even if showing a dialog or sending the log throws.
                try
                {

                    // Known exceptions get an info dialog and no offer to send the error log.
                    if (ExceptionHandler.isKnownException(ex))
                    {
                        ExceptionHandler.showInfoDialog(ex);
                    }
                    else
                    {
                        System.Windows.Forms.DialogResult dialogResult = MessageBox.Show("Unexpected error occured: " + ex.Message
                        + ". Is it OK to send the error log to the DrataRo development " +
                        "so that possible problems can be fixed in the future versions? ",
                        "Error occured. Send error log?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                        if (dialogResult == System.Windows.Forms.DialogResult.Yes)
                        {
                            if (messageSender != null)
                            {
                                try
                                {
                                    // Sent synchronously on the UI thread; any failure is caught
                                    // here and only reported in a message box.
                                    messageSender.SendErrorLog(ex);
                                    MessageBox.Show("Error log was sent. Thank you for your help! Please restart the program. If the problem persists, please send us feed back at "
                                    + ddsSupportEmail, "Closing DrataRo.", MessageBoxButtons.OK);
                                }
                                catch (Exception )
                                {
                                    MessageBox.Show("Sending error log failed. Please restart the program. If the problem persists, please send us feed back at "
                                    + ddsSupportEmail, "Closing DrataRo.");
                                }
                            }
                            
                        }
                        
                        else
                        {
                            MessageBox.Show("Digital Dogsitter will exit now. Please restart the program. If the problem persists, please send us feed back at "
                                    + ddsSupportEmail, "Closing DrataRo.");
                        }
                        
                    }
                }
                finally
                {
                    System.Diagnostics.Process.GetCurrentProcess().Kill();
                }

            }// End of catch

        }

         /// <summary>
         /// Matches GetVersionUpdateInfo so the call can run on a thread-pool thread through
         /// BeginInvoke.
         /// </summary>
         private delegate List<DdsVersion> GetVersionInfoWorkerDelegate();


        /// <summary>
        /// Carries the version list to the UI thread. The Versions getter calls
        /// RaiseExceptionIfNecessary, which throws when the args record an error or a cancellation;
        /// the one place that builds them passes neither.
        /// </summary>
        private class GetVersionUpdateInfoEventArgs : System.ComponentModel.AsyncCompletedEventArgs
        {
            private List<DdsVersion> versions;

            public GetVersionUpdateInfoEventArgs(List<DdsVersion> versionList, Exception error, bool cancelled, object userState)
                : base(error, cancelled, userState)
            {
                this.versions = versionList;
            }

            public List<DdsVersion> Versions
            {
                get
                {
                    RaiseExceptionIfNecessary();
                    return this.versions;
                }
            }
        }

        /// <summary>
        /// Starts GetVersionUpdateInfo on a background thread and returns at once. The
        /// AsyncOperation created here goes along as the async state, so the completion callback
        /// can post back to this thread. An exception while starting is only logged, and startup
        /// continues without a version check.
        /// </summary>
        private static void CheckVersionUpdateInfo(HttpMessageSender messageSender)
        {
            try
            {
                GetVersionInfoWorkerDelegate worker = new GetVersionInfoWorkerDelegate(messageSender.GetVersionUpdateInfo);
                AsyncCallback completedCallBack = new AsyncCallback(GetVersionInfoCompletedCallback);
                // The AsyncOperation captures the synchronization context that is current at this
                // call. The completion is posted through it. No form exists yet on a start that
                // showed none, so the UI thread's context is installed here first.
                if (!(SynchronizationContext.Current is WindowsFormsSynchronizationContext))
                {
                    SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                }
                AsyncOperation async = AsyncOperationManager.CreateOperation(null);
                // The AsyncOperation is the state object; the callback casts AsyncState back to
                // it.
                worker.BeginInvoke(completedCallBack, async);
            }
            catch (Exception ex)
            {
                Logger.Error("Getting version info failed.", ex);
            }
        }

        /// <summary>
        /// Runs on the worker thread when the request ends. EndInvoke rethrows any exception from
        /// GetVersionUpdateInfo; that exception is logged here and no dialog appears.
        /// </summary>
        private static void GetVersionInfoCompletedCallback(IAsyncResult ar)
        {
            try
            {
                // Casting to the remoting AsyncResult is how the delegate that was invoked is
                // recovered from the IAsyncResult.
                GetVersionInfoWorkerDelegate worker = (GetVersionInfoWorkerDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
                AsyncOperation async = (AsyncOperation)ar.AsyncState;
                List<DdsVersion> versionList = worker.EndInvoke(ar);
                GetVersionUpdateInfoEventArgs completedArgs = new GetVersionUpdateInfoEventArgs(versionList,
                    null,
                    false,
                    null);
                // Posts the args to the captured UI context and ends the operation; an
                // AsyncOperation allows only one such completion.
                async.PostOperationCompleted(delegate(object e)
                {
                    OnGetVersionInfoCompleted((GetVersionUpdateInfoEventArgs)e);
                }, completedArgs);
            }
            catch (Exception ex)
            {
                Logger.Error("Getting version info failed.", ex);
            }
        }

        /// <summary>
        /// Runs on the UI thread. The first entry supplies the version shown, and every entry's
        /// change history is appended with each backslash-n pair turned into a real line break.
        /// Example: histories "a\\nb" and "c" give "a\nb\n" + "c\n", so a, b and c each sit on
        /// their own line. An empty list shows nothing.
        /// </summary>
        private static void OnGetVersionInfoCompleted(GetVersionUpdateInfoEventArgs completedEventArgs)
        {
            if (completedEventArgs.Versions.Count > 0)
            {
                string version= completedEventArgs.Versions[0].Version;
                string changeHistory = "";
                foreach (DdsVersion ddsVersion in completedEventArgs.Versions)
                {
                    changeHistory += ddsVersion.ChangeHistory.Replace("\\n", "\n") + "\n";
                }

                NewVersionAvailableForm dialog = new NewVersionAvailableForm(version, changeHistory, settingsManager);
                dialog.StartPosition = FormStartPosition.CenterParent;
                // ShowDialog blocks this callback until the dialog closes; a form shown modally is
                // not disposed on close, hence the explicit Dispose.
                dialog.ShowDialog();
                dialog.Dispose();
            }
        }

        /// <summary>
        /// A missing or empty id marks a first start. A new GUID is stored and saved at once, so
        /// later starts send "startApp" instead.
        /// </summary>
        private static void initInstallationId(HttpMessageSender messageSender)
        {
            string instId = DrataRo.Properties.Settings.Default.installationid;
            if (String.IsNullOrEmpty(instId))
            {
                instId = Guid.NewGuid().ToString();
                DrataRo.Properties.Settings.Default.installationid = instId;
                DrataRo.Properties.Settings.Default.Save();
                messageSender.SendUsageStatisticsAsync("firstStartApp");
            }
            else
            {
                messageSender.SendUsageStatisticsAsync("startApp");
            }
        }

        /// <summary>
        /// Appends the direct inner exception's text to the exception's own ToString output, with
        /// no separator between them.
        /// </summary>
        private static string getStackTrace(Exception ex)
        {
            string stackTrace = ex.ToString();
            if (ex.InnerException != null)
            {
                stackTrace += ex.InnerException.ToString();
            }
            return stackTrace;
        }
    }
}
