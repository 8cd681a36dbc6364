/*
 * Dialog that shows a new version and its feature text, opens the download page from a link and
 * lets the user toggle the update check at start-up; the checkbox is seeded from the settings and
 * each change is written back.
 */
using System.Windows.Forms;
using DrataRo.Util;

namespace DrataRo
{
    class NewVersionAvailableForm : Form
    {
        public NewVersionAvailableForm(string version, string newFeatures, SettingsManager settingsManager)
        {
            // Must run first: it creates the controls the next lines fill.
            InitializeComponent();

            versionNumberLabel.Text = version;
            whatsNewLabel.Text = newFeatures;

            this.settingsManager = settingsManager;

            // settingsManager is assigned above because setting Checked to true raises
            // CheckedChanged, whose handler writes through it.
            checkVersionsBox.Checked = settingsManager.getCheckVersionAtStartup();
        }

        private void okButton_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void linkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The link's own text is the address that gets opened.
            System.Diagnostics.Process.Start(linkLabel.Text);
        }

        private void checkVersionsBox_CheckedChanged(object sender, System.EventArgs e)
        {
            settingsManager.setCheckVersionAtStartup(checkVersionsBox.Checked);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewVersionAvailableForm));
            this.newVersionLabel = new System.Windows.Forms.Label();
            this.linkLabel = new System.Windows.Forms.LinkLabel();
            this.downloadLabel = new System.Windows.Forms.Label();
            this.okButton = new System.Windows.Forms.Button();
            this.newFeaturesLabel = new System.Windows.Forms.Label();
            this.versionNumberLabel = new System.Windows.Forms.Label();
            this.whatsNewLabel = new System.Windows.Forms.Label();
            this.checkVersionsBox = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // newVersionLabel
            // 
            this.newVersionLabel.AutoSize = true;
            this.newVersionLabel.Location = new System.Drawing.Point(13, 13);
            this.newVersionLabel.Name = "newVersionLabel";
            this.newVersionLabel.Size = new System.Drawing.Size(138, 13);
            this.newVersionLabel.TabIndex = 0;
            this.newVersionLabel.Text = "A new version is available - ";
            // 
            // linkLabel
            // 
            this.linkLabel.AutoSize = true;
            this.linkLabel.Location = new System.Drawing.Point(146, 36);
            this.linkLabel.Name = "linkLabel";
            this.linkLabel.Size = new System.Drawing.Size(215, 13);
            this.linkLabel.TabIndex = 1;
            this.linkLabel.TabStop = true;
            this.linkLabel.Text = "http://www.vendor.example/update.html";
            this.linkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_LinkClicked);
            // 
            // downloadLabel
            // 
            this.downloadLabel.AutoSize = true;
            this.downloadLabel.Location = new System.Drawing.Point(13, 36);
            this.downloadLabel.Name = "downloadLabel";
            this.downloadLabel.Size = new System.Drawing.Size(127, 13);
            this.downloadLabel.TabIndex = 2;
            this.downloadLabel.Text = "You can download it from";
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.Location = new System.Drawing.Point(622, 235);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 3;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // newFeaturesLabel
            // 
            this.newFeaturesLabel.AutoSize = true;
            this.newFeaturesLabel.Location = new System.Drawing.Point(13, 58);
            this.newFeaturesLabel.Name = "newFeaturesLabel";
            this.newFeaturesLabel.Size = new System.Drawing.Size(162, 13);
            this.newFeaturesLabel.TabIndex = 4;
            this.newFeaturesLabel.Text = "It has the following new features:";
            // 
            // versionNumberLabel
            // 
            this.versionNumberLabel.AutoSize = true;
            this.versionNumberLabel.Location = new System.Drawing.Point(146, 13);
            this.versionNumberLabel.Name = "versionNumberLabel";
            this.versionNumberLabel.Size = new System.Drawing.Size(0, 13);
            this.versionNumberLabel.TabIndex = 5;
            // 
            // whatsNewLabel
            // 
            this.whatsNewLabel.AutoSize = true;
            this.whatsNewLabel.Location = new System.Drawing.Point(13, 80);
            this.whatsNewLabel.Name = "whatsNewLabel";
            this.whatsNewLabel.Size = new System.Drawing.Size(0, 13);
            this.whatsNewLabel.TabIndex = 6;
            // 
            // checkVersionsBox
            // 
            this.checkVersionsBox.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.checkVersionsBox.AutoSize = true;
            this.checkVersionsBox.Location = new System.Drawing.Point(470, 239);
            this.checkVersionsBox.Name = "checkVersionsBox";
            this.checkVersionsBox.Size = new System.Drawing.Size(145, 17);
            this.checkVersionsBox.TabIndex = 7;
            this.checkVersionsBox.Text = "Check updates at startup";
            this.checkVersionsBox.UseVisualStyleBackColor = true;
            this.checkVersionsBox.CheckedChanged += new System.EventHandler(this.checkVersionsBox_CheckedChanged);
            // 
            // NewVersionAvailableForm
            // 
            this.ClientSize = new System.Drawing.Size(709, 270);
            this.Controls.Add(this.checkVersionsBox);
            this.Controls.Add(this.whatsNewLabel);
            this.Controls.Add(this.versionNumberLabel);
            this.Controls.Add(this.newFeaturesLabel);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.downloadLabel);
            this.Controls.Add(this.linkLabel);
            this.Controls.Add(this.newVersionLabel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewVersionAvailableForm";
            this.Text = "Digital Dogsitter - New Version Available";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label newVersionLabel;
        private System.Windows.Forms.LinkLabel linkLabel;
        private System.Windows.Forms.Label downloadLabel;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Label newFeaturesLabel;
        private System.Windows.Forms.Label whatsNewLabel;
        private System.Windows.Forms.Label versionNumberLabel;
        private System.Windows.Forms.CheckBox checkVersionsBox;
        private SettingsManager settingsManager;
    }
}
