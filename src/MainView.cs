/*
 * Main window of the application: it wires its buttons, grids, tabs and volume bar to a
 * MainController and takes state changes back from it through the public Set and Stopped methods.
 * The constructor fixes the UI culture, builds the designer controls, registers itself as the
 * controller's display, binds the log and playlist grids to their sample sources, pushes stored
 * settings into the check boxes and paints the skinned panels. Playback from each grid toggles a
 * per-grid playing flag and icon, and the controller later calls LogPlayStopped or
 * FeedbackPlayStopped to reset the icons. Recording state disables watching, blocks tab switching
 * and drives a one-second timer that updates the temporary playlist row. Clicking the tab strip
 * collapses or restores the bottom panel, shrinking or growing the window by the same amount.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DrataRo.Util;
using DogSitter.Util;
using DogSitterCore.Sound.SoundStore;
using DogSitterCore.Ui;
using System.Globalization;
using System.Threading;

namespace DrataRo {
    /// <summary>
    /// MainForm for the DrataRo application
    /// </summary>
    public partial class MainView : Form, IMainDisplay {
        /// <summary>
        /// Index of the delete image column in logDataGridView, fourth in the designer's column
        /// list (Play, Time Date, Length, Delete). ColumnIndex in cell events is the collection
        /// index, so user column reordering does not change it.
        /// </summary>
        private static int LOGLIST_DELETE_COLUMN = 3;
        private static int PLAYLIST_DELETE_COLUMN = 3;
        /// <summary>
        /// Bottom panel height in pixels when the tabs are shown; the hidden height below leaves
        /// only the tab strip, so toggling changes the window by 200 - 40 = 160 pixels.
        /// </summary>
        private static int DEFAULT_BOTTOM_PANEL_SIZE = 200;
        private static int BOTTOM_PANEL_SIZE_HIDDEN = 40;

        /// <summary>
        /// Signature used to marshal the recording timer tick onto the UI thread through
        /// BeginInvoke.
        /// </summary>
        private delegate void RecordTimerDelegate();
        private MainController _controller;
        private SettingsManager _settingsManager;
        /// <summary>
        /// True from a play click in the log grid until LogPlayStopped runs; while true, another
        /// play click stops playback instead of starting a second sample.
        /// </summary>
        private Boolean _isLogSamplePlaying = false;
        /// <summary>
        /// Remembers the clicked play cell so LogPlayStopped knows which column to reset to the
        /// play icon.
        /// </summary>
        private DataGridViewCellEventArgs _playingLogCellArgs;

        private Boolean _isPlaylistSamplePlaying = false;
        private DataGridViewCellEventArgs _playingPlaylistCellArgs;

        /// <summary>
        /// Tab strip state: _tabsHidden says whether the bottom panel is collapsed, _tabsSelecting
        /// marks that the current click changed the tab, and _tabsHidingInProgress suppresses
        /// resize notifications while the form itself is being resized.
        /// </summary>
        private Boolean _tabsHidden = false;
        private Boolean _tabsSelecting = false;
        private Boolean _tabsHidingInProgress = false;
        /// <summary>
        /// Set while a mouse button is held down on the volume bar, so only drags that began on it
        /// change the threshold.
        /// </summary>
        private Boolean _adjustingThreshold = false;

        /// <summary>
        /// Created here rather than in the constructor because SetRecording and the timer callback
        /// use it directly, besides the binding source and its listener.
        /// </summary>
        private PlaylistSampleDataSource _negativeFbDataSource = new PlaylistSampleDataSource();
        private Boolean _isRecording = false;
        /// <summary>
        /// Exists only while recording; it starts disabled and is enabled by RecordSampleStarted.
        /// </summary>
        private System.Timers.Timer _recordingTimer;

        private SampleSourceListener _logSourceListener;
        private SampleSourceListener _negativeFbSourceListener;

        private readonly DogSitterCore.Communication.HttpMessageSender _messageSender;

        public SampleSourceListener LogSourceListener {
            get { return _logSourceListener; }
        }

        public SampleSourceListener NegativeFeedbackSourceListener {
            get { return _negativeFbSourceListener; }
        }

        /// <summary>
        /// The culture must be set before InitializeComponent, because the designer code loads
        /// texts and layout through ComponentResourceManager, which reads resources for the current
        /// UI culture.
        /// </summary>
        public MainView(MainController controller, string logName, SettingsManager settingsManager, bool isTrial,
            DogSitterCore.Communication.HttpMessageSender messageSender) {
            _messageSender = messageSender;

            // Set the language of the application
            string lang = settingsManager.getLanguage();
            // Any failure to build or apply the culture is logged and the thread keeps the culture
            // it already had, so the window still opens.
            try {
                CultureInfo newCulture = CultureInfo.CreateSpecificCulture(lang);
                Thread.CurrentThread.CurrentUICulture = newCulture;
                Thread.CurrentThread.CurrentCulture = newCulture;
            }
            catch (Exception e) {
                Logger.Error("Setting language failed: " + e.Message, e);
            }
            
            InitializeComponent();

            localize(lang);

            // _settingsManager and _controller must be set before initSettings, because setting a
            // check box's Checked raises CheckedChanged, whose handlers call into _controller.
            _settingsManager = settingsManager;

            _controller = controller;
            // From here on the controller can call back into this form through IMainDisplay.
            _controller.MainDisplay = this;

            // Starts with Watch enabled and Stop disabled, and paints the header panel in its
            // inactive state.
            SetWatching(false);

            LogSampleDataSource logSampleSource = new LogSampleDataSource();
            // One listener per grid, each pairing a sample source with the grid that shows it;
            // they are exposed to other code through the two public properties.
            _logSourceListener = new SampleSourceListener(this,
                logSampleSource, logDataGridView);

            _negativeFbSourceListener = new SampleSourceListener(this,
                _negativeFbDataSource, negativeFbDataGridView);

            logNameLabel.Text = logName;

            // The designer bound these sources only to the data source types; assigning the live
            // instances here is what fills the grids.
            logDataSourceBindingSource.DataSource = logSampleSource;
            logDataGridView.Refresh();

            negativeFbDataSourceBindingSource.DataSource = _negativeFbDataSource;
            negativeFbDataGridView.Refresh();


            // Click and Selecting together drive hiding and restoring the bottom panel; see
            // TabControl_Click for how they interact.
            TabControl.Click += TabControl_Click;
            TabControl.Selecting += new TabControlCancelEventHandler(TabControl_Selecting);

            setStatus("Inactive", Color.Black, "");

            // Loading stored values can fire CheckedChanged; for example settingAllowStatistics
            // starts checked from the designer, so a stored false raises the event and calls
            // setAllowStatistics(false) on the controller.
            initSettings();

            initSkinning();

            initButtonImages();

            // Gives the custom tab control the background panel as the control behind it.
            TabControl.ControlBehind = bgSkinnablePanel;

            setRegisteredToText(isTrial);

            // Set version in the settings page
            this.versionLabel.Text = versionLabel.Text + " " + MainController.GetProductVersion();
        }

        /// <summary>
        /// Sets the window title either to the trial title plus remaining days or to the registered
        /// title plus the licensee from LicenceChecker.
        /// </summary>
        private void setRegisteredToText(bool isTrial) {
            if (isTrial) {
                string expirationDate = TrialChecker.readExpirationDate();
                // When no expiration date is stored, the date defaults to now, so the title shows
                // 0 days left.
                DateTime expirationDateObject = DateTime.Now;
                if (expirationDate != null) {
                    expirationDateObject = DateTime.Parse(expirationDate, TrialChecker.FORMAT_PROVIDER);
                }
                // TimeSpan.Days keeps whole days only, truncating toward zero: 2 days 23 hours
                // left shows 2, and 1 day 5 hours past expiry shows -1.
                TimeSpan daysLeft = expirationDateObject.Subtract(DateTime.Now);

                this.Text = DrataRo.Properties.Resources.Title_TrialVersion + " " + daysLeft.Days;
            } else {
                this.Text = DrataRo.Properties.Resources.Title_RegisteredTo + " " +
                            LicenceChecker.getRegisteredTo();
            }
        }

        /// <summary>
        /// Gives each custom button its three images in the order passed to setImages; the same
        /// method is called again later to swap images when watching or recording state changes.
        /// </summary>
        private void initButtonImages() {
            // Here images of the buttons are loaded
            newLogButton.setImages(DrataRo.Properties.Resources.button_newlog_inactive,
                DrataRo.Properties.Resources.button_newlog_hover,
                DrataRo.Properties.Resources.button_newlog_down);

            WatchButton.setImages(DrataRo.Properties.Resources.watch_inactive,
                DrataRo.Properties.Resources.watch_hover,
                DrataRo.Properties.Resources.watch_active);

            // The stop button's image order is the reverse of the watch button's, so the idle
            // image looks active while the form is inactive.
            StopButton.setImages(DrataRo.Properties.Resources.idle_active,
                DrataRo.Properties.Resources.idle_hover,
                DrataRo.Properties.Resources.idle_inactive);

            openLogButton.setImages(DrataRo.Properties.Resources.button_history_inactive,
                DrataRo.Properties.Resources.button_history_hover,
                DrataRo.Properties.Resources.button_history_down);

            RecordButton.setImages(DrataRo.Properties.Resources.button_record_inactive,
                DrataRo.Properties.Resources.button_record_inactive_hover,
                DrataRo.Properties.Resources.button_record_active);
        }

        /// <summary>
        /// Each skinned panel gets its edge and middle images first and is painted with PaintSkin
        /// afterwards; painting before the images are set would draw an incomplete skin.
        /// </summary>
        private void initSkinning() {
            // Set the different images to the object. MUST be before PaintSkin()
            headerSkinnablePanel.TopLeftImage = DrataRo.Properties.Resources.header_logo;
            headerSkinnablePanel.TopRightImage = DrataRo.Properties.Resources.header_right;
            headerSkinnablePanel.TopImage = DrataRo.Properties.Resources.header_middle;

            // Call this AFTER all the panel drawables are set to draw the object
            headerSkinnablePanel.PaintSkin();

            // inactive panel
            activeInactivePanel.TopLeftImage = DrataRo.Properties.Resources.header_logo;
            activeInactivePanel.TopRightImage = DrataRo.Properties.Resources.header_left_inactive_text;
            activeInactivePanel.TopImage = DrataRo.Properties.Resources.header_middle;

            // Call this AFTER all the panel drawables are set to draw the object
            activeInactivePanel.PaintSkin();


            bgSkinnablePanel.MiddleLeftImage = DrataRo.Properties.Resources.bg_line_left;
            bgSkinnablePanel.MiddleRightImage = DrataRo.Properties.Resources.bg_line_right;
            bgSkinnablePanel.MiddleImage = DrataRo.Properties.Resources.bg_line_middle;

            bgSkinnablePanel.PaintSkin();


            // The three tab panels share the same nine-part content box: rows a, b and c are top,
            // middle and bottom, and columns 1, 2 and 3 are left, middle and right.
            logTabPanel.TopLeftImage = DrataRo.Properties.Resources.contentbox_a1;
            logTabPanel.TopImage = DrataRo.Properties.Resources.contentbox_a2;
            logTabPanel.TopRightImage = DrataRo.Properties.Resources.contentbox_a3;

            logTabPanel.MiddleLeftImage = DrataRo.Properties.Resources.contentbox_b1;
            logTabPanel.MiddleImage = DrataRo.Properties.Resources.contentbox_b2;
            logTabPanel.MiddleRightImage = DrataRo.Properties.Resources.contentbox_b3;

            logTabPanel.BottomLeftImage = DrataRo.Properties.Resources.contentbox_c1;
            logTabPanel.BottomImage = DrataRo.Properties.Resources.contentbox_c2;
            logTabPanel.BottomRightImage = DrataRo.Properties.Resources.contentbox_c3;

            logTabPanel.PaintSkin();


            playlistTabPanel.TopLeftImage = DrataRo.Properties.Resources.contentbox_a1;
            playlistTabPanel.TopImage = DrataRo.Properties.Resources.contentbox_a2;
            playlistTabPanel.TopRightImage = DrataRo.Properties.Resources.contentbox_a3;

            playlistTabPanel.MiddleLeftImage = DrataRo.Properties.Resources.contentbox_b1;
            playlistTabPanel.MiddleImage = DrataRo.Properties.Resources.contentbox_b2;
            playlistTabPanel.MiddleRightImage = DrataRo.Properties.Resources.contentbox_b3;

            playlistTabPanel.BottomLeftImage = DrataRo.Properties.Resources.contentbox_c1;
            playlistTabPanel.BottomImage = DrataRo.Properties.Resources.contentbox_c2;
            playlistTabPanel.BottomRightImage = DrataRo.Properties.Resources.contentbox_c3;

            playlistTabPanel.PaintSkin();


            settingsTabPanel.TopLeftImage = DrataRo.Properties.Resources.contentbox_a1;
            settingsTabPanel.TopImage = DrataRo.Properties.Resources.contentbox_a2;
            settingsTabPanel.TopRightImage = DrataRo.Properties.Resources.contentbox_a3;

            settingsTabPanel.MiddleLeftImage = DrataRo.Properties.Resources.contentbox_b1;
            settingsTabPanel.MiddleImage = DrataRo.Properties.Resources.contentbox_b2;
            settingsTabPanel.MiddleRightImage = DrataRo.Properties.Resources.contentbox_b3;

            settingsTabPanel.BottomLeftImage = DrataRo.Properties.Resources.contentbox_c1;
            settingsTabPanel.BottomImage = DrataRo.Properties.Resources.contentbox_c2;
            settingsTabPanel.BottomRightImage = DrataRo.Properties.Resources.contentbox_c3;

            settingsTabPanel.PaintSkin();
        }

        /// <summary>
        /// Reads each stored setting into its check box; changed values fire the handlers further
        /// down, which forward them to the controller.
        /// </summary>
        private void initSettings() {
            this.settingPlayWatchCheckBox.Checked = _settingsManager.getPlayFeedback();
            this.settingAutoRecordSplitCheckBox.Checked = _settingsManager.getAutoRecordSplit();
            this.settingAllowStatistics.Checked = _settingsManager.getAllowUsageStatistics();
            this.checkVersionAtStartCheckBox.Checked = _settingsManager.getCheckVersionAtStartup();
        }

        /// <summary>
        /// Add language options to the language combobox
        /// </summary>
        /// <param name="lang">Language of the UI</param>
        private void localize(string lang) {
            this.languageComboBox.Items.Add(new CultureInfo("en"));
            this.languageComboBox.Items.Add(new CultureInfo("fi"));
            this.languageComboBox.Items.Add(new CultureInfo("es"));
            this.languageComboBox.Items.Add(new CultureInfo("sv"));
        }

        private void WatchButton_Click(object sender, EventArgs e) {
            _controller.StartWatch();
        }

        /// <summary>
        /// Called by the controller as well as by the constructor; Watch and Stop are always
        /// enabled opposite to each other.
        /// </summary>
        public void SetWatching(bool isWatching) {
            WatchButton.Enabled = !isWatching;
            StopButton.Enabled = isWatching;

            if (isWatching) {
                setStatusWatching();
            } else {
                setStatusInactive();
            }
        }

        private void StopButton_Click(object sender, EventArgs e) {
            // While recording, Stop ends the recording through the same controller call as the
            // record button instead of stopping the watch.
            if (_isRecording) {
                _controller.RecordClicked();
                return;
            }
            _controller.StopWatch();
        }

        protected override void OnClosed(EventArgs e) {
            base.OnClosed(e);

            // Disposes the controller after the base close handling, once the form is already
            // closed.
            _controller.Dispose();
        }

        public PictureBox getVolumeBox() {
            return VolumeBox;
        }

        /// <summary>
        /// Fires when the user finishes dragging the window edge; the controller is told the window
        /// size changed.
        /// </summary>
        protected override void OnResizeEnd(EventArgs e) {
            base.OnResizeEnd(e);

            Logger.Debug("Resized");

            _controller.WindowResized();

            resizeSkinpanels();
        }

        private void resizeSkinpanels() {
        }

        protected override void OnClientSizeChanged(EventArgs e) {
            base.OnClientSizeChanged(e);

            Logger.Debug("OnClientSizeChanged");

            // hideTabs and unhideTabs change Size themselves and call resizeControls once when
            // done, so the flag keeps each intermediate size change from notifying the controller.
            if (!_tabsHidingInProgress) {
                resizeControls();
            }
        }

        private void resizeControls() {
            // Size changes can happen before the constructor assigns _controller, so the null
            // check keeps those from failing.
            if (_controller != null) {
                _controller.WindowResized();
            }
        }

        private void VolumeSlider_Scroll(object sender, EventArgs e) {
        }

        private void MainView_Load(object sender, EventArgs e) {
        }

        private void newLogButton_Click(object sender, EventArgs e) {
            // A new log name comes from LogSampleDataSource and is applied the same way as a name
            // chosen in the folder dialog.
            string newLogName = LogSampleDataSource.GetNewLogName();
            SelectedNewLogName(newLogName);
        }

        /// <summary>
        /// This method is for playing and stopping the playback. The colums are: (0) Play (1) Time and Date (2) Length (3) Remove
        /// </summary>
        private void logDataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e) {
            // RowIndex is -1 for the header row, so header clicks are ignored; only one log sample
            // plays at a time, and a play click on any row while playing stops the current sample.
            if (e.ColumnIndex == 0 && e.RowIndex > -1) {
                if (!_isLogSamplePlaying) {
                    _isLogSamplePlaying = true;
                    _controller.playFromLog(e.RowIndex,
                        new MainController.PlayStoppedDelegate(LogPlayStopped),
                        this);
                    _playingLogCellArgs = e;
                    // Shows the stop icon only in the clicked row; LogPlayStopped later resets
                    // every row of the column.
                    logDataGridView[e.ColumnIndex, e.RowIndex].Value = DrataRo.Properties.Resources.icon_stop;
                } else {
                    _controller.StopPlayingFromLog();
                }
            }

            // Handle the delete button (touch event)
            if (e.ColumnIndex == LOGLIST_DELETE_COLUMN && e.RowIndex > -1) {
                if (_isLogSamplePlaying) {
                    _controller.StopPlayingFromLog();
                }
                _controller.DeleteSampleFromLog(e.RowIndex);
            }
        }

        /// <summary>
        /// Method for changing the image in the table when the played sample stops.
        /// </summary>
        public void LogPlayStopped() {
            _isLogSamplePlaying = false;
            for (int rowCount = 0; rowCount < logDataSourceBindingSource.Count; rowCount++) {
                logDataGridView[_playingLogCellArgs.ColumnIndex, rowCount].Value =
                    DrataRo.Properties.Resources.playlist_play;
            }
        }

        private void openLogButton_Click(object sender, EventArgs e) {
            // The log folder comes from the settings; the dialog receives this form and blocks
            // until closed, after which it is disposed.
            FolderSelectionForm form = new FolderSelectionForm(this, _settingsManager.getLogDir());
            form.StartPosition = FormStartPosition.CenterParent;
            form.ShowDialog();
            
            form.Dispose();
            
        }

        /// <summary>
        /// Updates the label and its tooltip, tells the controller the new log name and repaints
        /// the log tab panel so the label redraws over the skin.
        /// </summary>
        public void SelectedNewLogName(String newName) {
            logNameLabel.Text = newName;
            mainViewToolTip.SetToolTip(logNameLabel, newName);
            _controller.SetNewLogName(newName);
            logTabPanel.Refresh();
        }

        /// <summary>
        /// This section takes care of the detection does the user wants to access, or hide the panel.
        /// </summary>
        private void TabControl_Click(object sender, EventArgs e) {
            Logger.Debug("tab clicked");

            // While recording, clicks on the tab strip neither switch tabs nor collapse the panel.
            if (_isRecording) {
                return; // Do not swtich tabs when recording
            }

            // Selecting runs before Click when a click changes the tab, so a tab change with the
            // panel shown only clears the flag; clicking the already selected tab toggles the
            // panel, and with the panel hidden any tab click restores it.
            if (_tabsSelecting && !_tabsHidden) {
                _tabsSelecting = false;
                return; // do not un/hide panel just from tab select.
            }

            _tabsSelecting = false;
            if (_tabsHidden) {
                unhideTabs();
            } else {
                hideTabs();
            }
        }

        /// <summary>
        /// Cancelling here while recording keeps the current tab; otherwise it marks the next Click
        /// as a tab change.
        /// </summary>
        private void TabControl_Selecting(object sender, TabControlCancelEventArgs e) {
            if (_isRecording) {
                Logger.Debug("tab select prevented");
                e.Cancel = true;
            } else {
                Logger.Debug("tab selecting");
                _tabsSelecting = true;
            }
        }

        /// <summary>
        /// This section makes frame bigger, and unhide the hidden panel 
        /// </summary>
        private void unhideTabs() {
            // Grows the window by the fixed difference of 160 pixels and sets the panel back to
            // 200; for example a 340 pixel tall window becomes 500.
            _tabsHidingInProgress = true;
            try {
                this.Size = new Size(this.Size.Width, this.Size.Height + DEFAULT_BOTTOM_PANEL_SIZE - BOTTOM_PANEL_SIZE_HIDDEN);
                bottomHalfTransparentPanel.Height = DEFAULT_BOTTOM_PANEL_SIZE;
                _tabsHidden = false;
                resizeControls();
            } finally {
                _tabsHidingInProgress = false;
            }
        }

        /// <summary>
        /// This section makes frame smaller, and the tabbed panels doesn't show
        /// </summary>
        private void hideTabs() {
            _tabsHidingInProgress = true;
            try {
                // Removes the panel's actual extra height rather than a fixed value: with the
                // panel at 200 the difference is 160, and a 500 pixel window becomes 340.
                int diff = bottomHalfTransparentPanel.Height - BOTTOM_PANEL_SIZE_HIDDEN;
                // The panel is shrunk before the window, so the form's shrink does not take the
                // height from the other controls.
                bottomHalfTransparentPanel.Height = BOTTOM_PANEL_SIZE_HIDDEN;
                this.Size = new Size(this.Size.Width, this.Size.Height - diff);
                _tabsHidden = true;
                resizeControls();
            } finally {
                _tabsHidingInProgress = false;
            }
        }

        private void splitContainer1_SplitterMoved(Object sender, SplitterEventArgs e) {
            if (!_tabsHidingInProgress) {
                resizeControls();
            }
        }

        /// <summary>
        /// Same play and delete handling as the log grid, but against the playlist source and the
        /// feedback calls on the controller.
        /// </summary>
        private void negativeFbDataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e) {
            if (e.ColumnIndex == 0 && e.RowIndex > -1) {
                if (!_isPlaylistSamplePlaying) {
                    _isPlaylistSamplePlaying = true;
                    _controller.playFromFeedback(e.RowIndex,
                        new MainController.PlayStoppedDelegate(FeedbackPlayStopped),
                        this);
                    _playingPlaylistCellArgs = e;
                    negativeFbDataGridView[e.ColumnIndex, e.RowIndex].Value = DrataRo.Properties.Resources.icon_stop;
                }
                else {
                    _controller.StopPlayingFromFeedback();
                }
            }

            // Handle the delete button
            if (e.ColumnIndex == PLAYLIST_DELETE_COLUMN && e.RowIndex > -1) {
                if (_isPlaylistSamplePlaying) {
                    _controller.StopPlayingFromFeedback();
                }
                _controller.DeleteSampleFromNegativeFeedback(e.RowIndex);
            }
        }

        /// <summary>
        /// Resets the play icon across every row of the playlist grid, counting rows from
        /// _negativeFbDataSource.
        /// </summary>
        public void FeedbackPlayStopped() {
            _isPlaylistSamplePlaying = false;
            for (int rowCount = 0; rowCount < _negativeFbDataSource.Count; rowCount++) {
                negativeFbDataGridView[_playingPlaylistCellArgs.ColumnIndex, rowCount].Value =
                    DrataRo.Properties.Resources.playlist_play;
            }
        }

        private void RecordButton_Click(object sender, EventArgs e) {
            _controller.RecordClicked();
        }

        /// <summary>
        /// Called with the recording state; while recording, Watch is disabled, Stop becomes the
        /// way to end the recording and the playlist grid cannot be clicked.
        /// </summary>
        public void SetRecording(bool isRecording) {
            WatchButton.Enabled = !isRecording;
            StopButton.Enabled = isRecording;
            negativeFbDataGridView.Enabled = !isRecording;

            _isRecording = isRecording;

            // Any timer left from an earlier call is stopped and disposed first, so only one timer
            // ever raises ticks.
            if (_recordingTimer != null) {
                _recordingTimer.Stop();
                _recordingTimer.Dispose();
                _recordingTimer = null;
            }

            if (isRecording) {
                setStatusRecording();
                // Adds a temporary playlist row that the timer updates each second; it is removed
                // again when recording ends.
                _negativeFbDataSource.AddTempSample();

                _recordingTimer = new System.Timers.Timer();
                _recordingTimer.Elapsed += new System.Timers.ElapsedEventHandler(OnRecordSecondTimeEvent);
                // The timer ticks every 1000 ms but stays disabled until the controller calls
                // RecordSampleStarted.
                _recordingTimer.Interval = 1000;
                _recordingTimer.Enabled = false;

                // While recording, the active record image becomes the normal image, so the button
                // shows that recording is on.
                RecordButton.setImages(
                    DrataRo.Properties.Resources.button_record_active,
                    DrataRo.Properties.Resources.button_record_active_hover,
                    DrataRo.Properties.Resources.button_record_inactive);
            } else {
                RecordButton.setImages(
                    DrataRo.Properties.Resources.button_record_inactive,
                    DrataRo.Properties.Resources.button_record_inactive_hover,
                    DrataRo.Properties.Resources.button_record_active);
                setStatusInactive();
                _negativeFbDataSource.RemoveTempSample();
            }
        }

        /// <summary>
        /// Swaps the watch and stop images back to the inactive set and repaints the header panel
        /// with the inactive text image.
        /// </summary>
        private void setStatusInactive() {
            WatchButton.setImages(DrataRo.Properties.Resources.watch_inactive,
                DrataRo.Properties.Resources.watch_hover,
                DrataRo.Properties.Resources.watch_active);

            StopButton.setImages(DrataRo.Properties.Resources.idle_active,
                DrataRo.Properties.Resources.idle_hover,
                DrataRo.Properties.Resources.idle_inactive);

            // Set active/inactive state
            activeInactivePanel.TopRightImage = DrataRo.Properties.Resources.header_left_inactive_text;
            this.activeInactivePanel.PaintSkin();

            setStatus("Inactive", Color.Black, "");
        }

        /// <summary>
        /// Mirror of setStatusInactive: the watch button shows its active image and the header
        /// panel is repainted with the active text image.
        /// </summary>
        private void setStatusWatching() {
            WatchButton.setImages(DrataRo.Properties.Resources.watch_active,
                DrataRo.Properties.Resources.watch_hover,
                DrataRo.Properties.Resources.watch_inactive);

            StopButton.setImages(DrataRo.Properties.Resources.idle_inactive,
                DrataRo.Properties.Resources.idle_hover,
                DrataRo.Properties.Resources.idle_active);

            // Set active/inactive state
            activeInactivePanel.TopRightImage = DrataRo.Properties.Resources.header_left_active_text;
            this.activeInactivePanel.PaintSkin();

            setStatus("Watching", Color.Black, "");
        }

        private void setStatusRecording() {
            setStatus("Recording", Color.Red,
                "Speak to your dog!");
        }


        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread pool thread because no
        /// SynchronizingObject is set; BeginInvoke posts the update to the UI thread without
        /// waiting, since the grid and data source must be touched there.
        /// </summary>
        private void OnRecordSecondTimeEvent(Object source,
                                  System.Timers.ElapsedEventArgs e) {
            RecordTimerDelegate recordDelegate = new RecordTimerDelegate(recordTimeElapsed);
            BeginInvoke(recordDelegate);
        }

        /// <summary>
        /// Runs on the UI thread once per tick, advancing the temporary sample's duration and
        /// repainting the grid so the new length shows.
        /// </summary>
        private void recordTimeElapsed() {
            _negativeFbDataSource.RecordSecondElapsed();
            negativeFbDataGridView.Refresh();
        }

        private void setStatus(String status, Color color, String detailStatus) {
        }

        private void betaButton_Click(object sender, EventArgs e) {
            // Opens the comment dialog modally, centred on this form, and disposes it when it
            // closes.
            var betaCommentView = new DrataRo.Ui.BetaCommentView(_settingsManager);
            betaCommentView.StartPosition = FormStartPosition.CenterParent;
            betaCommentView.ShowDialog();
            betaCommentView.Dispose();
        }

        /// <summary>
        /// Start to count how long did the retraining sample record
        /// </summary>
        public void RecordSampleStarted() {
            if (_recordingTimer != null) {
                _recordingTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Stop counting how long did the retraining sample record
        /// </summary>
        public void RecordSampleEnded() {
            if (_recordingTimer != null) {
                _recordingTimer.Enabled = false;
            }
        }

        /// <summary>
        /// Sets the language, that user selects.
        /// </summary>
        private void languageComboBox_SelectedIndexChanged(object sender, EventArgs e) {
            // The culture is saved only; CurrentUICulture is set in the constructor alone, so the
            // new language shows after a restart.
            if (this.languageComboBox.SelectedItem != null && this.languageComboBox.SelectedItem is CultureInfo) {
                CultureInfo culture = (CultureInfo) this.languageComboBox.SelectedItem;
                // CreateSpecificCulture turns a neutral culture into a specific one, e.g. "en"
                // into "en-US", and that specific name is what gets stored.
                CultureInfo newCulture = System.Globalization.CultureInfo.CreateSpecificCulture(culture.Name);
                this._settingsManager.setLanguage(newCulture.Name);
                MessageBox.Show("The language setting will be applied when you restart the application.",
                    "Restart required");
            }
        }

        /// <summary>
        /// Maps an English display name to a culture code, returning "en" for any text it does not
        /// know.
        /// </summary>
        private string mapLanguage(string displayText) {
            switch (displayText) {
                case "English":
                    return "en";
                case "Finnish":
                    return "fi";
                case "Spanish":
                    return "es-ES";
                case "Swedish":
                    return "sv-SE";
            }
            return "en";
        }

        private void settingPlayWatchCheckBox_CheckedChanged(object sender, EventArgs e) {
            // Each settings check box forwards its new value to the controller as soon as it
            // changes, including when initSettings loads stored values.
            _controller.IsPlayFeedBack = this.settingPlayWatchCheckBox.Checked;
        }

        private void settingAutoRecordSplitCheckBox_CheckedChanged(object sender, EventArgs e) {
            _controller.setAutoRecordSplit(this.settingAutoRecordSplitCheckBox.Checked);
        }

        private void settingAllowStatistics_CheckedChanged(object sender, EventArgs e) {
            _controller.setAllowStatistics(settingAllowStatistics.Checked);
        }

        private void topHalfTransparentPanel_Paint(object sender, PaintEventArgs e) {
        }


        /// <summary>
        /// The flag is set even when the press is outside the bar, so a drag that moves onto the
        /// bar still adjusts the threshold until mouse up or leave.
        /// </summary>
        private void OnVolumeBox_mouseDown(object sender, MouseEventArgs e) {
            _adjustingThreshold = true;

            // User might accidentally touch the scale bar. Ignore values after scale bar width.
            if (e.X < DrataRo.Properties.Resources.soundwave_left.Width) {
                _controller.setWatchThreshold(CalculateThreshold(e.Y));
            }
        }

        private void OnVolumeBox_mouseMove(object sender, MouseEventArgs e) {
            // Moves change the threshold only while the button is held and the pointer is strictly
            // right of the left edge and within the bar width.
            if (_adjustingThreshold && e.X > 0 && e.X < DrataRo.Properties.Resources.soundwave_left.Width) {
                _controller.setWatchThreshold(CalculateThreshold(e.Y));
            }
        }

        /// <summary>
        /// Maps a vertical click position to a threshold from 0 to the controller's maximum volume,
        /// measured upwards from the middle of the box; positions below the middle give 0.
        /// </summary>
        private Int32 CalculateThreshold(Int32 clickY) {
            // Half the box height, rounded down, e.g. a 101 pixel box gives 50.
            Int32 barheight = (Int32) Math.Floor((double) VolumeBox.Height/2);
            // With barheight 50, a click at Y 20 gives 30, a click at Y 60 gives -10 and returns
            // 0, and a click above the box at Y -10 gives 60, which is clamped to 50.
            Int32 absClick = barheight - clickY;
            if (absClick <= 0) {
                return 0;
            }
            if (absClick > barheight) {
                absClick = barheight;
            }

            // Scales linearly and rounds down: with maximum volume 100 and absClick 30 of 50 the
            // threshold is 60, and absClick 50 gives the full 100.
            Int32 newsetting = (Int32) Math.Floor((double) (_controller.getMaximumVolume()*absClick)/barheight);

            return newsetting;
        }

        /// <summary>
        /// Leaving the box or releasing the button ends the drag, so later moves no longer change
        /// the threshold.
        /// </summary>
        private void OnVolumeBox_mouseLeave(Object sender, EventArgs e) {
            _adjustingThreshold = false;
        }

        private void OnVolumeBox_mouseUp(object sender, MouseEventArgs e) {
            _adjustingThreshold = false;
        }

        private void buttonRegisterLicense_Click(object sender, EventArgs e) {
            // The register call receives the shared HTTP sender; on success the title switches to
            // the registered-to text and a confirmation is shown.
            if (DrataRo.Util.LicenceChecker.register(_messageSender)) {
                setRegisteredToText(false);
                MessageBox.Show("Your License is registered. Thank you!", "Digital Dogsitter - License Registered");
            }
        }

        private void checkVersionAtStartCheckBox_CheckedChanged(object sender, EventArgs e) {
            _controller.setCheckUpdatesAtStartup(this.checkVersionAtStartCheckBox.Checked);
        }
    }
}
