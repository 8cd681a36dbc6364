namespace DrataRo {
    partial class MainView {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainView));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabImageList = new System.Windows.Forms.ImageList(this.components);
            this.mainViewToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.openLogButton = new DrataRo.Ui.TransparentButton();
            this.newLogButton = new DrataRo.Ui.TransparentButton();
            this.RecordButton = new DrataRo.Ui.TransparentButton();
            this.settingAllowStatistics = new DrataRo.Ui.TransparentCheckBox();
            this.buttonRegisterLicense = new System.Windows.Forms.Button();
            this.settingAutoRecordSplitCheckBox = new DrataRo.Ui.TransparentCheckBox();
            this.languageComboBox = new System.Windows.Forms.ComboBox();
            this.settingPlayWatchCheckBox = new DrataRo.Ui.TransparentCheckBox();
            this.VolumeBox = new System.Windows.Forms.PictureBox();
            this.StopButton = new DrataRo.Ui.TransparentButton();
            this.WatchButton = new DrataRo.Ui.TransparentButton();
            this.sampleNameDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lengthsDataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.timeDateDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lengthsDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewImageColumn2 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewImageColumn3 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewImageColumn4 = new System.Windows.Forms.DataGridViewImageColumn();
            this.PlayButtonColumn = new System.Windows.Forms.DataGridViewImageColumn();
            this.sampleNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewImageColumn();
            this.DrataRoIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.logDataSourceBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.negativeFbDataSourceBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.bgSkinnablePanel = new DrataRo.Ui.SkinnablePanel();
            this.bottomHalfTransparentPanel = new DrataRo.Ui.TransparentPanel();
            this.TabControl = new DrataRo.Ui.CustomTabControl();
            this.LogPage = new System.Windows.Forms.TabPage();
            this.logTabPanel = new DrataRo.Ui.SkinnablePanel();
            this.LogDataPanel = new DrataRo.Ui.TransparentPanel();
            this.logDataGridView = new System.Windows.Forms.DataGridView();
            this.PlayColumn = new System.Windows.Forms.DataGridViewImageColumn();
            this.timeDateDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lengthsDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LogDeleteColumn = new System.Windows.Forms.DataGridViewImageColumn();
            this.logButtonPanel = new DrataRo.Ui.TransparentPanel();
            this.logNameLabel = new DrataRo.Ui.TransparentLabel();
            this.PlayListPage = new System.Windows.Forms.TabPage();
            this.playlistTabPanel = new DrataRo.Ui.SkinnablePanel();
            this.playlistPanel = new DrataRo.Ui.TransparentPanel();
            this.negativeFbDataGridView = new System.Windows.Forms.DataGridView();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DeleteColumn = new System.Windows.Forms.DataGridViewImageColumn();
            this.playlistButtonPanel = new DrataRo.Ui.TransparentPanel();
            this.transparentPanel2 = new DrataRo.Ui.TransparentPanel();
            this.SettingsPage = new System.Windows.Forms.TabPage();
            this.settingsTabPanel = new DrataRo.Ui.SkinnablePanel();
            this.watchSettingsPanel = new DrataRo.Ui.TransparentPanel();
            this.checkVersionAtStartCheckBox = new DrataRo.Ui.TransparentCheckBox();
            this.versionLabel = new DrataRo.Ui.TransparentLabel();
            this.playlistSettingsLabel = new DrataRo.Ui.TransparentLabel();
            this.generalSettingsLabel = new DrataRo.Ui.TransparentLabel();
            this.WatchSettingsLabel = new DrataRo.Ui.TransparentLabel();
            this.topHalfTransparentPanel = new DrataRo.Ui.TransparentPanel();
            this.topHalfBottomTransparentPanel = new DrataRo.Ui.TransparentPanel();
            this.headerSkinnablePanel = new DrataRo.Ui.SkinnablePanel();
            this.activeInactivePanel = new DrataRo.Ui.SkinnablePanel();
            this.transparentPanel1 = new DrataRo.Ui.TransparentPanel();
            ((System.ComponentModel.ISupportInitialize)(this.VolumeBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.logDataSourceBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.negativeFbDataSourceBindingSource)).BeginInit();
            this.bgSkinnablePanel.SuspendLayout();
            this.bottomHalfTransparentPanel.SuspendLayout();
            this.TabControl.SuspendLayout();
            this.LogPage.SuspendLayout();
            this.logTabPanel.SuspendLayout();
            this.LogDataPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logDataGridView)).BeginInit();
            this.logButtonPanel.SuspendLayout();
            this.PlayListPage.SuspendLayout();
            this.playlistTabPanel.SuspendLayout();
            this.playlistPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.negativeFbDataGridView)).BeginInit();
            this.playlistButtonPanel.SuspendLayout();
            this.transparentPanel2.SuspendLayout();
            this.SettingsPage.SuspendLayout();
            this.settingsTabPanel.SuspendLayout();
            this.watchSettingsPanel.SuspendLayout();
            this.topHalfTransparentPanel.SuspendLayout();
            this.topHalfBottomTransparentPanel.SuspendLayout();
            this.headerSkinnablePanel.SuspendLayout();
            this.transparentPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabImageList
            // 
            this.tabImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("tabImageList.ImageStream")));
            this.tabImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.tabImageList.Images.SetKeyName(0, "button_log_active.png");
            this.tabImageList.Images.SetKeyName(1, "button_log_inactive.png");
            this.tabImageList.Images.SetKeyName(2, "button_playlists_inactive.png");
            this.tabImageList.Images.SetKeyName(3, "button_playlists_inactive-16.png");
            this.tabImageList.Images.SetKeyName(4, "button_settings_inactive.png");
            this.tabImageList.Images.SetKeyName(5, "button_settings_inactive-17.png");
            // 
            // openLogButton
            // 
            this.openLogButton.BackgroundImage = global::DrataRo.Properties.Resources.button_history_inactive;
            resources.ApplyResources(this.openLogButton, "openLogButton");
            this.openLogButton.Name = "openLogButton";
            this.mainViewToolTip.SetToolTip(this.openLogButton, resources.GetString("openLogButton.ToolTip"));
            this.openLogButton.UseVisualStyleBackColor = true;
            this.openLogButton.Click += new System.EventHandler(this.openLogButton_Click);
            // 
            // newLogButton
            // 
            resources.ApplyResources(this.newLogButton, "newLogButton");
            this.newLogButton.BackgroundImage = global::DrataRo.Properties.Resources.button_newlog_inactive;
            this.newLogButton.FlatAppearance.BorderSize = 0;
            this.newLogButton.Name = "newLogButton";
            this.mainViewToolTip.SetToolTip(this.newLogButton, resources.GetString("newLogButton.ToolTip"));
            this.newLogButton.UseVisualStyleBackColor = true;
            this.newLogButton.Click += new System.EventHandler(this.newLogButton_Click);
            // 
            // RecordButton
            // 
            resources.ApplyResources(this.RecordButton, "RecordButton");
            this.RecordButton.BackgroundImage = global::DrataRo.Properties.Resources.button_record_inactive;
            this.RecordButton.Name = "RecordButton";
            this.mainViewToolTip.SetToolTip(this.RecordButton, resources.GetString("RecordButton.ToolTip"));
            this.RecordButton.UseVisualStyleBackColor = false;
            this.RecordButton.Click += new System.EventHandler(this.RecordButton_Click);
            // 
            // settingAllowStatistics
            // 
            resources.ApplyResources(this.settingAllowStatistics, "settingAllowStatistics");
            this.settingAllowStatistics.Checked = true;
            this.settingAllowStatistics.CheckState = System.Windows.Forms.CheckState.Checked;
            this.settingAllowStatistics.ForeColor = System.Drawing.Color.White;
            this.settingAllowStatistics.Name = "settingAllowStatistics";
            this.mainViewToolTip.SetToolTip(this.settingAllowStatistics, resources.GetString("settingAllowStatistics.ToolTip"));
            this.settingAllowStatistics.UseVisualStyleBackColor = true;
            this.settingAllowStatistics.CheckedChanged += new System.EventHandler(this.settingAllowStatistics_CheckedChanged);
            // 
            // buttonRegisterLicense
            // 
            resources.ApplyResources(this.buttonRegisterLicense, "buttonRegisterLicense");
            this.buttonRegisterLicense.Name = "buttonRegisterLicense";
            this.mainViewToolTip.SetToolTip(this.buttonRegisterLicense, resources.GetString("buttonRegisterLicense.ToolTip"));
            this.buttonRegisterLicense.UseVisualStyleBackColor = true;
            this.buttonRegisterLicense.Click += new System.EventHandler(this.buttonRegisterLicense_Click);
            // 
            // settingAutoRecordSplitCheckBox
            // 
            resources.ApplyResources(this.settingAutoRecordSplitCheckBox, "settingAutoRecordSplitCheckBox");
            this.settingAutoRecordSplitCheckBox.ForeColor = System.Drawing.Color.White;
            this.settingAutoRecordSplitCheckBox.Name = "settingAutoRecordSplitCheckBox";
            this.mainViewToolTip.SetToolTip(this.settingAutoRecordSplitCheckBox, resources.GetString("settingAutoRecordSplitCheckBox.ToolTip"));
            this.settingAutoRecordSplitCheckBox.UseVisualStyleBackColor = true;
            this.settingAutoRecordSplitCheckBox.CheckedChanged += new System.EventHandler(this.settingAutoRecordSplitCheckBox_CheckedChanged);
            // 
            // languageComboBox
            // 
            this.languageComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.languageComboBox, "languageComboBox");
            this.languageComboBox.Name = "languageComboBox";
            this.mainViewToolTip.SetToolTip(this.languageComboBox, resources.GetString("languageComboBox.ToolTip"));
            this.languageComboBox.SelectedIndexChanged += new System.EventHandler(this.languageComboBox_SelectedIndexChanged);
            // 
            // settingPlayWatchCheckBox
            // 
            resources.ApplyResources(this.settingPlayWatchCheckBox, "settingPlayWatchCheckBox");
            this.settingPlayWatchCheckBox.ForeColor = System.Drawing.Color.White;
            this.settingPlayWatchCheckBox.Name = "settingPlayWatchCheckBox";
            this.mainViewToolTip.SetToolTip(this.settingPlayWatchCheckBox, resources.GetString("settingPlayWatchCheckBox.ToolTip"));
            this.settingPlayWatchCheckBox.UseVisualStyleBackColor = true;
            this.settingPlayWatchCheckBox.CheckedChanged += new System.EventHandler(this.settingPlayWatchCheckBox_CheckedChanged);
            // 
            // VolumeBox
            // 
            this.VolumeBox.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.VolumeBox, "VolumeBox");
            this.VolumeBox.Name = "VolumeBox";
            this.VolumeBox.TabStop = false;
            this.mainViewToolTip.SetToolTip(this.VolumeBox, resources.GetString("VolumeBox.ToolTip"));
            this.VolumeBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnVolumeBox_mouseDown);
            this.VolumeBox.MouseLeave += new System.EventHandler(this.OnVolumeBox_mouseLeave);
            this.VolumeBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnVolumeBox_mouseMove);
            this.VolumeBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnVolumeBox_mouseUp);
            // 
            // StopButton
            // 
            resources.ApplyResources(this.StopButton, "StopButton");
            this.StopButton.BackColor = System.Drawing.Color.Transparent;
            this.StopButton.BackgroundImage = global::DrataRo.Properties.Resources.idle_active;
            this.StopButton.FlatAppearance.BorderSize = 0;
            this.StopButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.StopButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.StopButton.Name = "StopButton";
            this.mainViewToolTip.SetToolTip(this.StopButton, resources.GetString("StopButton.ToolTip"));
            this.StopButton.UseVisualStyleBackColor = false;
            this.StopButton.Click += new System.EventHandler(this.StopButton_Click);
            // 
            // WatchButton
            // 
            resources.ApplyResources(this.WatchButton, "WatchButton");
            this.WatchButton.BackColor = System.Drawing.Color.Transparent;
            this.WatchButton.BackgroundImage = global::DrataRo.Properties.Resources.watch_inactive;
            this.WatchButton.FlatAppearance.BorderSize = 0;
            this.WatchButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.WatchButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.WatchButton.Name = "WatchButton";
            this.mainViewToolTip.SetToolTip(this.WatchButton, resources.GetString("WatchButton.ToolTip"));
            this.WatchButton.UseVisualStyleBackColor = false;
            this.WatchButton.Click += new System.EventHandler(this.WatchButton_Click);
            // 
            // sampleNameDataGridViewTextBoxColumn1
            // 
            this.sampleNameDataGridViewTextBoxColumn1.Name = "sampleNameDataGridViewTextBoxColumn1";
            // 
            // lengthsDataGridViewTextBoxColumn2
            // 
            this.lengthsDataGridViewTextBoxColumn2.Name = "lengthsDataGridViewTextBoxColumn2";
            // 
            // timeDateDataGridViewTextBoxColumn1
            // 
            this.timeDateDataGridViewTextBoxColumn1.Name = "timeDateDataGridViewTextBoxColumn1";
            // 
            // lengthsDataGridViewTextBoxColumn1
            // 
            this.lengthsDataGridViewTextBoxColumn1.Name = "lengthsDataGridViewTextBoxColumn1";
            // 
            // dataGridViewImageColumn2
            // 
            this.dataGridViewImageColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.dataGridViewImageColumn2.Frozen = true;
            resources.ApplyResources(this.dataGridViewImageColumn2, "dataGridViewImageColumn2");
            this.dataGridViewImageColumn2.Image = global::DrataRo.Properties.Resources.playlist_play;
            this.dataGridViewImageColumn2.Name = "dataGridViewImageColumn2";
            this.dataGridViewImageColumn2.ReadOnly = true;
            // 
            // dataGridViewImageColumn3
            // 
            this.dataGridViewImageColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.dataGridViewImageColumn3.Frozen = true;
            resources.ApplyResources(this.dataGridViewImageColumn3, "dataGridViewImageColumn3");
            this.dataGridViewImageColumn3.Image = global::DrataRo.Properties.Resources.playlist_delete;
            this.dataGridViewImageColumn3.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Stretch;
            this.dataGridViewImageColumn3.Name = "dataGridViewImageColumn3";
            this.dataGridViewImageColumn3.ReadOnly = true;
            // 
            // dataGridViewImageColumn4
            // 
            this.dataGridViewImageColumn4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            resources.ApplyResources(this.dataGridViewImageColumn4, "dataGridViewImageColumn4");
            this.dataGridViewImageColumn4.Image = global::DrataRo.Properties.Resources.playlist_delete;
            this.dataGridViewImageColumn4.Name = "dataGridViewImageColumn4";
            this.dataGridViewImageColumn4.ReadOnly = true;
            // 
            // PlayButtonColumn
            // 
            resources.ApplyResources(this.PlayButtonColumn, "PlayButtonColumn");
            this.PlayButtonColumn.Image = global::DrataRo.Properties.Resources.playlist_play;
            this.PlayButtonColumn.Name = "PlayButtonColumn";
            this.PlayButtonColumn.ReadOnly = true;
            // 
            // sampleNameDataGridViewTextBoxColumn
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(143)))), ((int)(((byte)(161)))));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.NullValue = resources.GetObject("dataGridViewCellStyle1.NullValue");
            this.sampleNameDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle1;
            this.sampleNameDataGridViewTextBoxColumn.Frozen = true;
            resources.ApplyResources(this.sampleNameDataGridViewTextBoxColumn, "sampleNameDataGridViewTextBoxColumn");
            this.sampleNameDataGridViewTextBoxColumn.Image = global::DrataRo.Properties.Resources.playlist_play;
            this.sampleNameDataGridViewTextBoxColumn.Name = "sampleNameDataGridViewTextBoxColumn";
            this.sampleNameDataGridViewTextBoxColumn.ReadOnly = true;
            this.sampleNameDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // DrataRoIcon
            // 
            resources.ApplyResources(this.DrataRoIcon, "DrataRoIcon");
            // 
            // logDataSourceBindingSource
            // 
            this.logDataSourceBindingSource.DataSource = typeof(DogSitterCore.Sound.SoundStore.LogSampleDataSource);
            // 
            // negativeFbDataSourceBindingSource
            // 
            this.negativeFbDataSourceBindingSource.DataSource = typeof(DogSitterCore.Sound.SoundStore.PlaylistSampleDataSource);
            // 
            // bgSkinnablePanel
            // 
            resources.ApplyResources(this.bgSkinnablePanel, "bgSkinnablePanel");
            this.bgSkinnablePanel.BackColor = System.Drawing.SystemColors.Control;
            this.bgSkinnablePanel.Controls.Add(this.bottomHalfTransparentPanel);
            this.bgSkinnablePanel.Controls.Add(this.topHalfTransparentPanel);
            this.bgSkinnablePanel.Name = "bgSkinnablePanel";
            // 
            // bottomHalfTransparentPanel
            // 
            this.bottomHalfTransparentPanel.Controls.Add(this.TabControl);
            resources.ApplyResources(this.bottomHalfTransparentPanel, "bottomHalfTransparentPanel");
            this.bottomHalfTransparentPanel.Name = "bottomHalfTransparentPanel";
            // 
            // TabControl
            // 
            this.TabControl.ControlBehind = null;
            this.TabControl.Controls.Add(this.LogPage);
            this.TabControl.Controls.Add(this.PlayListPage);
            this.TabControl.Controls.Add(this.SettingsPage);
            resources.ApplyResources(this.TabControl, "TabControl");
            this.TabControl.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.TabControl.HotTrack = true;
            this.TabControl.Name = "TabControl";
            this.TabControl.SelectedIndex = 0;
            this.TabControl.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            // 
            // LogPage
            // 
            resources.ApplyResources(this.LogPage, "LogPage");
            this.LogPage.Controls.Add(this.logTabPanel);
            this.LogPage.Name = "LogPage";
            this.LogPage.UseVisualStyleBackColor = true;
            // 
            // logTabPanel
            // 
            resources.ApplyResources(this.logTabPanel, "logTabPanel");
            this.logTabPanel.Controls.Add(this.LogDataPanel);
            this.logTabPanel.Controls.Add(this.logButtonPanel);
            this.logTabPanel.Name = "logTabPanel";
            // 
            // LogDataPanel
            // 
            this.LogDataPanel.Controls.Add(this.logDataGridView);
            resources.ApplyResources(this.LogDataPanel, "LogDataPanel");
            this.LogDataPanel.Name = "LogDataPanel";
            // 
            // logDataGridView
            // 
            this.logDataGridView.AllowUserToAddRows = false;
            this.logDataGridView.AllowUserToDeleteRows = false;
            this.logDataGridView.AllowUserToOrderColumns = true;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(172)))), ((int)(((byte)(182)))));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(19)))), ((int)(((byte)(21)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(142)))), ((int)(((byte)(142)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(19)))), ((int)(((byte)(21)))));
            this.logDataGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
            this.logDataGridView.AutoGenerateColumns = false;
            this.logDataGridView.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(172)))), ((int)(((byte)(182)))));
            this.logDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.logDataGridView.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(143)))), ((int)(((byte)(161)))));
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.logDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.logDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.logDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.PlayColumn,
            this.timeDateDataGridViewTextBoxColumn,
            this.lengthsDataGridViewTextBoxColumn,
            this.LogDeleteColumn});
            this.logDataGridView.DataSource = this.logDataSourceBindingSource;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(172)))), ((int)(((byte)(182)))));
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.logDataGridView.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.logDataGridView, "logDataGridView");
            this.logDataGridView.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(19)))), ((int)(((byte)(21)))));
            this.logDataGridView.Name = "logDataGridView";
            this.logDataGridView.ReadOnly = true;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(143)))), ((int)(((byte)(161)))));
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.logDataGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.logDataGridView.RowHeadersVisible = false;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(172)))), ((int)(((byte)(182)))));
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(19)))), ((int)(((byte)(21)))));
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(142)))), ((int)(((byte)(142)))));
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(19)))), ((int)(((byte)(21)))));
            this.logDataGridView.RowsDefaultCellStyle = dataGridViewCellStyle6;
            this.logDataGridView.RowTemplate.Height = 24;
            this.logDataGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.logDataGridView_CellContentClick);
            // 
            // PlayColumn
            // 
            this.PlayColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.PlayColumn.Frozen = true;
            resources.ApplyResources(this.PlayColumn, "PlayColumn");
            this.PlayColumn.Image = global::DrataRo.Properties.Resources.playlist_play;
            this.PlayColumn.Name = "PlayColumn";
            this.PlayColumn.ReadOnly = true;
            // 
            // timeDateDataGridViewTextBoxColumn
            // 
            this.timeDateDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.timeDateDataGridViewTextBoxColumn.DataPropertyName = "Time Date";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.timeDateDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle7;
            resources.ApplyResources(this.timeDateDataGridViewTextBoxColumn, "timeDateDataGridViewTextBoxColumn");
            this.timeDateDataGridViewTextBoxColumn.Name = "timeDateDataGridViewTextBoxColumn";
            this.timeDateDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // lengthsDataGridViewTextBoxColumn
            // 
            this.lengthsDataGridViewTextBoxColumn.DataPropertyName = "Length(s)";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.lengthsDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle8;
            this.lengthsDataGridViewTextBoxColumn.FillWeight = 1F;
            resources.ApplyResources(this.lengthsDataGridViewTextBoxColumn, "lengthsDataGridViewTextBoxColumn");
            this.lengthsDataGridViewTextBoxColumn.Name = "lengthsDataGridViewTextBoxColumn";
            this.lengthsDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // LogDeleteColumn
            // 
            this.LogDeleteColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            resources.ApplyResources(this.LogDeleteColumn, "LogDeleteColumn");
            this.LogDeleteColumn.Image = global::DrataRo.Properties.Resources.playlist_delete;
            this.LogDeleteColumn.Name = "LogDeleteColumn";
            this.LogDeleteColumn.ReadOnly = true;
            // 
            // logButtonPanel
            // 
            resources.ApplyResources(this.logButtonPanel, "logButtonPanel");
            this.logButtonPanel.Controls.Add(this.openLogButton);
            this.logButtonPanel.Controls.Add(this.logNameLabel);
            this.logButtonPanel.Controls.Add(this.newLogButton);
            this.logButtonPanel.MaximumSize = new System.Drawing.Size(116, 0);
            this.logButtonPanel.Name = "logButtonPanel";
            // 
            // logNameLabel
            // 
            this.logNameLabel.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.logNameLabel, "logNameLabel");
            this.logNameLabel.Name = "logNameLabel";
            // 
            // PlayListPage
            // 
            this.PlayListPage.Controls.Add(this.playlistTabPanel);
            resources.ApplyResources(this.PlayListPage, "PlayListPage");
            this.PlayListPage.Name = "PlayListPage";
            this.PlayListPage.UseVisualStyleBackColor = true;
            // 
            // playlistTabPanel
            // 
            resources.ApplyResources(this.playlistTabPanel, "playlistTabPanel");
            this.playlistTabPanel.Controls.Add(this.playlistPanel);
            this.playlistTabPanel.Controls.Add(this.playlistButtonPanel);
            this.playlistTabPanel.Name = "playlistTabPanel";
            // 
            // playlistPanel
            // 
            this.playlistPanel.Controls.Add(this.negativeFbDataGridView);
            resources.ApplyResources(this.playlistPanel, "playlistPanel");
            this.playlistPanel.Name = "playlistPanel";
            // 
            // negativeFbDataGridView
            // 
            this.negativeFbDataGridView.AllowUserToAddRows = false;
            this.negativeFbDataGridView.AllowUserToDeleteRows = false;
            this.negativeFbDataGridView.AllowUserToOrderColumns = true;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(172)))), ((int)(((byte)(182)))));
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(19)))), ((int)(((byte)(21)))));
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(142)))), ((int)(((byte)(142)))));
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(19)))), ((int)(((byte)(21)))));
            this.negativeFbDataGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle9;
            this.negativeFbDataGridView.AutoGenerateColumns = false;
            this.negativeFbDataGridView.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(172)))), ((int)(((byte)(182)))));
            this.negativeFbDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.ControlDark;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.negativeFbDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle10;
            this.negativeFbDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.negativeFbDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewImageColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3,
            this.DeleteColumn});
            this.negativeFbDataGridView.DataSource = this.negativeFbDataSourceBindingSource;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle11.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.negativeFbDataGridView.DefaultCellStyle = dataGridViewCellStyle11;
            resources.ApplyResources(this.negativeFbDataGridView, "negativeFbDataGridView");
            this.negativeFbDataGridView.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(19)))), ((int)(((byte)(21)))));
            this.negativeFbDataGridView.Name = "negativeFbDataGridView";
            this.negativeFbDataGridView.ReadOnly = true;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle12.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle12.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.negativeFbDataGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle12;
            this.negativeFbDataGridView.RowHeadersVisible = false;
            dataGridViewCellStyle13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(172)))), ((int)(((byte)(182)))));
            dataGridViewCellStyle13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(19)))), ((int)(((byte)(21)))));
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(117)))), ((int)(((byte)(142)))), ((int)(((byte)(142)))));
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(19)))), ((int)(((byte)(21)))));
            this.negativeFbDataGridView.RowsDefaultCellStyle = dataGridViewCellStyle13;
            this.negativeFbDataGridView.RowTemplate.Height = 24;
            this.negativeFbDataGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.negativeFbDataGridView_CellContentClick);
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.dataGridViewImageColumn1.Frozen = true;
            resources.ApplyResources(this.dataGridViewImageColumn1, "dataGridViewImageColumn1");
            this.dataGridViewImageColumn1.Image = global::DrataRo.Properties.Resources.playlist_play;
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "Length(s)";
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle14;
            this.dataGridViewTextBoxColumn2.FillWeight = 1F;
            resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn3.DataPropertyName = "Sample Name";
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle15;
            this.dataGridViewTextBoxColumn3.FillWeight = 200F;
            resources.ApplyResources(this.dataGridViewTextBoxColumn3, "dataGridViewTextBoxColumn3");
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // DeleteColumn
            // 
            this.DeleteColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            resources.ApplyResources(this.DeleteColumn, "DeleteColumn");
            this.DeleteColumn.Image = global::DrataRo.Properties.Resources.playlist_delete;
            this.DeleteColumn.Name = "DeleteColumn";
            this.DeleteColumn.ReadOnly = true;
            // 
            // playlistButtonPanel
            // 
            resources.ApplyResources(this.playlistButtonPanel, "playlistButtonPanel");
            this.playlistButtonPanel.Controls.Add(this.transparentPanel2);
            this.playlistButtonPanel.MaximumSize = new System.Drawing.Size(116, 0);
            this.playlistButtonPanel.Name = "playlistButtonPanel";
            // 
            // transparentPanel2
            // 
            resources.ApplyResources(this.transparentPanel2, "transparentPanel2");
            this.transparentPanel2.Controls.Add(this.RecordButton);
            this.transparentPanel2.Name = "transparentPanel2";
            // 
            // SettingsPage
            // 
            this.SettingsPage.Controls.Add(this.settingsTabPanel);
            resources.ApplyResources(this.SettingsPage, "SettingsPage");
            this.SettingsPage.Name = "SettingsPage";
            this.SettingsPage.UseVisualStyleBackColor = true;
            // 
            // settingsTabPanel
            // 
            resources.ApplyResources(this.settingsTabPanel, "settingsTabPanel");
            this.settingsTabPanel.Controls.Add(this.watchSettingsPanel);
            this.settingsTabPanel.Name = "settingsTabPanel";
            // 
            // watchSettingsPanel
            // 
            resources.ApplyResources(this.watchSettingsPanel, "watchSettingsPanel");
            this.watchSettingsPanel.Controls.Add(this.checkVersionAtStartCheckBox);
            this.watchSettingsPanel.Controls.Add(this.settingAllowStatistics);
            this.watchSettingsPanel.Controls.Add(this.versionLabel);
            this.watchSettingsPanel.Controls.Add(this.buttonRegisterLicense);
            this.watchSettingsPanel.Controls.Add(this.settingAutoRecordSplitCheckBox);
            this.watchSettingsPanel.Controls.Add(this.languageComboBox);
            this.watchSettingsPanel.Controls.Add(this.playlistSettingsLabel);
            this.watchSettingsPanel.Controls.Add(this.generalSettingsLabel);
            this.watchSettingsPanel.Controls.Add(this.settingPlayWatchCheckBox);
            this.watchSettingsPanel.Controls.Add(this.WatchSettingsLabel);
            this.watchSettingsPanel.Name = "watchSettingsPanel";
            // 
            // checkVersionAtStartCheckBox
            // 
            resources.ApplyResources(this.checkVersionAtStartCheckBox, "checkVersionAtStartCheckBox");
            this.checkVersionAtStartCheckBox.ForeColor = System.Drawing.Color.White;
            this.checkVersionAtStartCheckBox.Name = "checkVersionAtStartCheckBox";
            this.checkVersionAtStartCheckBox.UseVisualStyleBackColor = true;
            this.checkVersionAtStartCheckBox.CheckedChanged += new System.EventHandler(this.checkVersionAtStartCheckBox_CheckedChanged);
            // 
            // versionLabel
            // 
            resources.ApplyResources(this.versionLabel, "versionLabel");
            this.versionLabel.ForeColor = System.Drawing.Color.White;
            this.versionLabel.Name = "versionLabel";
            // 
            // playlistSettingsLabel
            // 
            resources.ApplyResources(this.playlistSettingsLabel, "playlistSettingsLabel");
            this.playlistSettingsLabel.ForeColor = System.Drawing.Color.White;
            this.playlistSettingsLabel.Name = "playlistSettingsLabel";
            // 
            // generalSettingsLabel
            // 
            resources.ApplyResources(this.generalSettingsLabel, "generalSettingsLabel");
            this.generalSettingsLabel.ForeColor = System.Drawing.Color.White;
            this.generalSettingsLabel.Name = "generalSettingsLabel";
            // 
            // WatchSettingsLabel
            // 
            resources.ApplyResources(this.WatchSettingsLabel, "WatchSettingsLabel");
            this.WatchSettingsLabel.ForeColor = System.Drawing.Color.White;
            this.WatchSettingsLabel.Name = "WatchSettingsLabel";
            // 
            // topHalfTransparentPanel
            // 
            this.topHalfTransparentPanel.Controls.Add(this.topHalfBottomTransparentPanel);
            this.topHalfTransparentPanel.Controls.Add(this.headerSkinnablePanel);
            resources.ApplyResources(this.topHalfTransparentPanel, "topHalfTransparentPanel");
            this.topHalfTransparentPanel.MinimumSize = new System.Drawing.Size(300, 230);
            this.topHalfTransparentPanel.Name = "topHalfTransparentPanel";
            this.topHalfTransparentPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.topHalfTransparentPanel_Paint);
            // 
            // topHalfBottomTransparentPanel
            // 
            this.topHalfBottomTransparentPanel.Controls.Add(this.VolumeBox);
            resources.ApplyResources(this.topHalfBottomTransparentPanel, "topHalfBottomTransparentPanel");
            this.topHalfBottomTransparentPanel.Name = "topHalfBottomTransparentPanel";
            // 
            // headerSkinnablePanel
            // 
            resources.ApplyResources(this.headerSkinnablePanel, "headerSkinnablePanel");
            this.headerSkinnablePanel.Controls.Add(this.activeInactivePanel);
            this.headerSkinnablePanel.Controls.Add(this.transparentPanel1);
            this.headerSkinnablePanel.Name = "headerSkinnablePanel";
            // 
            // activeInactivePanel
            // 
            resources.ApplyResources(this.activeInactivePanel, "activeInactivePanel");
            this.activeInactivePanel.Name = "activeInactivePanel";
            // 
            // transparentPanel1
            // 
            resources.ApplyResources(this.transparentPanel1, "transparentPanel1");
            this.transparentPanel1.Controls.Add(this.StopButton);
            this.transparentPanel1.Controls.Add(this.WatchButton);
            this.transparentPanel1.Name = "transparentPanel1";
            // 
            // MainView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.bgSkinnablePanel);
            this.Name = "MainView";
            this.Load += new System.EventHandler(this.MainView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.VolumeBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.logDataSourceBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.negativeFbDataSourceBindingSource)).EndInit();
            this.bgSkinnablePanel.ResumeLayout(false);
            this.bottomHalfTransparentPanel.ResumeLayout(false);
            this.TabControl.ResumeLayout(false);
            this.LogPage.ResumeLayout(false);
            this.logTabPanel.ResumeLayout(false);
            this.logTabPanel.PerformLayout();
            this.LogDataPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.logDataGridView)).EndInit();
            this.logButtonPanel.ResumeLayout(false);
            this.PlayListPage.ResumeLayout(false);
            this.playlistTabPanel.ResumeLayout(false);
            this.playlistTabPanel.PerformLayout();
            this.playlistPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.negativeFbDataGridView)).EndInit();
            this.playlistButtonPanel.ResumeLayout(false);
            this.playlistButtonPanel.PerformLayout();
            this.transparentPanel2.ResumeLayout(false);
            this.transparentPanel2.PerformLayout();
            this.SettingsPage.ResumeLayout(false);
            this.settingsTabPanel.ResumeLayout(false);
            this.watchSettingsPanel.ResumeLayout(false);
            this.watchSettingsPanel.PerformLayout();
            this.topHalfTransparentPanel.ResumeLayout(false);
            this.topHalfBottomTransparentPanel.ResumeLayout(false);
            this.headerSkinnablePanel.ResumeLayout(false);
            this.headerSkinnablePanel.PerformLayout();
            this.transparentPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.BindingSource logDataSourceBindingSource;
        private System.Windows.Forms.DataGridViewImageColumn PlayButtonColumn;
        private System.Windows.Forms.BindingSource negativeFbDataSourceBindingSource;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn2;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn3;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewImageColumn DeleteColumn;
        private System.Windows.Forms.DataGridViewImageColumn PlayColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn timeDateDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn lengthsDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewImageColumn LogDeleteColumn;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn4;
        private System.Windows.Forms.ToolTip mainViewToolTip;
        private DrataRo.Ui.SkinnablePanel headerSkinnablePanel;
        private DrataRo.Ui.TransparentButton StopButton;
        private DrataRo.Ui.TransparentButton WatchButton;
        private System.Windows.Forms.ImageList tabImageList;
        private DrataRo.Ui.SkinnablePanel bgSkinnablePanel;
        private DrataRo.Ui.CustomTabControl TabControl;
        private System.Windows.Forms.TabPage LogPage;
        private DrataRo.Ui.SkinnablePanel logTabPanel;
        private DrataRo.Ui.TransparentPanel LogDataPanel;
        private System.Windows.Forms.DataGridView logDataGridView;
        private DrataRo.Ui.TransparentPanel logButtonPanel;
        private DrataRo.Ui.TransparentButton openLogButton;
        private DrataRo.Ui.TransparentLabel logNameLabel;
        private DrataRo.Ui.TransparentButton newLogButton;
        private System.Windows.Forms.TabPage PlayListPage;
        private DrataRo.Ui.SkinnablePanel playlistTabPanel;
        private DrataRo.Ui.TransparentPanel playlistPanel;
        private System.Windows.Forms.DataGridView negativeFbDataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn sampleNameDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn lengthsDataGridViewTextBoxColumn2;
        private DrataRo.Ui.TransparentPanel playlistButtonPanel;
        private DrataRo.Ui.TransparentButton RecordButton;
        private System.Windows.Forms.TabPage SettingsPage;
        private System.Windows.Forms.ComboBox languageComboBox;
        private DrataRo.Ui.TransparentLabel generalSettingsLabel;
        private DrataRo.Ui.TransparentCheckBox settingAutoRecordSplitCheckBox;
        private DrataRo.Ui.SkinnablePanel settingsTabPanel;
        private DrataRo.Ui.TransparentCheckBox settingPlayWatchCheckBox;
        private System.Windows.Forms.PictureBox VolumeBox;
        private DrataRo.Ui.TransparentPanel topHalfTransparentPanel;
        private DrataRo.Ui.TransparentPanel topHalfBottomTransparentPanel;
        private DrataRo.Ui.TransparentPanel bottomHalfTransparentPanel;
        private System.Windows.Forms.DataGridViewImageColumn sampleNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn timeDateDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn lengthsDataGridViewTextBoxColumn1;
        private DrataRo.Ui.TransparentPanel watchSettingsPanel;
        private DrataRo.Ui.TransparentLabel playlistSettingsLabel;
        private DrataRo.Ui.TransparentLabel WatchSettingsLabel;
        private DrataRo.Ui.TransparentPanel transparentPanel1;
        private DrataRo.Ui.TransparentPanel transparentPanel2;
        private System.Windows.Forms.NotifyIcon DrataRoIcon;
        private System.Windows.Forms.Button buttonRegisterLicense;
        private DrataRo.Ui.TransparentLabel versionLabel;
        private DrataRo.Ui.TransparentCheckBox settingAllowStatistics;
        private DrataRo.Ui.SkinnablePanel activeInactivePanel;
        private DrataRo.Ui.TransparentCheckBox checkVersionAtStartCheckBox;
    }
}
