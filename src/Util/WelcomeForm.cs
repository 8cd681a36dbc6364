/*
 * A fixed-size dialog that welcomes the user and asks for consent to usage statistics. The
 * checkbox starts from the saved setting, and OK writes it back before closing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DrataRo.Util
{
    /// <summary>
    /// Shown once on the first start of a version: a welcome and the usage statistics consent.
    /// </summary>
    public class WelcomeForm : Form
    {
        private SettingsManager settingsManager;
        private Label welcomeLabel;
        private CheckBox allowStatisticsCheckBox;
        private Button okButton;

        public WelcomeForm(SettingsManager settingsManager)
        {
            this.settingsManager = settingsManager;
            InitializeComponent();
            // This is set after InitializeComponent because the checkbox does not exist before
            // that call.
            allowStatisticsCheckBox.Checked = settingsManager.getAllowUsageStatistics();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // Only OK saves the choice; closing the window any other way leaves the setting as it
            // was.
            settingsManager.setAllowUsageStatistics(allowStatisticsCheckBox.Checked);
            this.Close();
        }

        private void InitializeComponent()
        {
            this.welcomeLabel = new Label();
            this.allowStatisticsCheckBox = new CheckBox();
            this.okButton = new Button();
            this.SuspendLayout();
            // 
            // welcomeLabel
            // 
            this.welcomeLabel.Location = new Point(13, 13);
            this.welcomeLabel.Name = "welcomeLabel";
            this.welcomeLabel.Size = new Size(400, 90);
            this.welcomeLabel.Text = "Welcome to Digital Dogsitter!\n\n" +
                "Press Watch when you leave your dog home alone: every sound it makes is logged. " +
                "Record your voice in the Playlist tab, and the dogsitter answers each sound with it.";
            // 
            // allowStatisticsCheckBox
            // 
            this.allowStatisticsCheckBox.AutoSize = true;
            this.allowStatisticsCheckBox.Location = new Point(16, 110);
            this.allowStatisticsCheckBox.Name = "allowStatisticsCheckBox";
            this.allowStatisticsCheckBox.Text = "Allow sending anonymous usage statistics";
            // 
            // okButton
            // 
            this.okButton.DialogResult = DialogResult.OK;
            this.okButton.Location = new Point(338, 140);
            this.okButton.Name = "okButton";
            this.okButton.Size = new Size(75, 23);
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new EventHandler(this.okButton_Click);
            // 
            // WelcomeForm
            // 
            this.AcceptButton = this.okButton;
            this.ClientSize = new Size(425, 175);
            this.Controls.Add(this.welcomeLabel);
            this.Controls.Add(this.allowStatisticsCheckBox);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = Properties.Resources.logo_b_32x32;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WelcomeForm";
            this.Text = "Welcome to Digital Dogsitter";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
