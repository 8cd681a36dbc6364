/*
 * A dialog where the user types a comment. Send passes the text to HttpMessageSender as a feedback
 * message and then closes the dialog. If sending fails, the error is logged and shown in a message
 * box, and the dialog stays open with the text still in it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DogSitter.Util;
using DogSitterCore.Communication;
using DrataRo.Util;

namespace DrataRo.Ui
{
    /// <summary>
    /// Lets the user write a comment that is sent as a feedback message.
    /// </summary>
    public class BetaCommentView : Form
    {
        private SettingsManager settingsManager;
        private Label commentLabel;
        private TextBox commentTextBox;
        private Button sendButton;
        private Button cancelButton;

        public BetaCommentView(SettingsManager settingsManager)
        {
            this.settingsManager = settingsManager;
            InitializeComponent();
        }

        private void sendButton_Click(object sender, EventArgs e)
        {
            // An empty comment is not sent, and the dialog simply closes.
            if (commentTextBox.Text.Length > 0)
            {
                try
                {
                    // A new sender is built on each click from the settings manager handed to the
                    // constructor.
                    new HttpMessageSender(settingsManager).SendFeedbackMessage(commentTextBox.Text);
                }
                catch (Exception ex)
                {
                    Logger.Error("Failed to send comment.", ex);
                    MessageBox.Show("Sending the comment failed.", "Digital Dogsitter");
                    // Returning here skips Close, so the user can retry or cancel.
                    return;
                }
            }
            this.Close();
        }

        private void InitializeComponent()
        {
            this.commentLabel = new Label();
            this.commentTextBox = new TextBox();
            this.sendButton = new Button();
            this.cancelButton = new Button();
            this.SuspendLayout();
            // 
            // commentLabel
            // 
            this.commentLabel.AutoSize = true;
            this.commentLabel.Location = new Point(13, 13);
            this.commentLabel.Name = "commentLabel";
            this.commentLabel.Text = "Tell us what you think of Digital Dogsitter:";
            // 
            // commentTextBox
            // 
            this.commentTextBox.Location = new Point(16, 36);
            this.commentTextBox.Multiline = true;
            this.commentTextBox.Name = "commentTextBox";
            this.commentTextBox.Size = new Size(400, 120);
            // 
            // sendButton
            // 
            this.sendButton.Location = new Point(260, 166);
            this.sendButton.Name = "sendButton";
            this.sendButton.Size = new Size(75, 23);
            this.sendButton.Text = "Send";
            this.sendButton.UseVisualStyleBackColor = true;
            this.sendButton.Click += new EventHandler(this.sendButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Location = new Point(341, 166);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new Size(75, 23);
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // BetaCommentView
            // 
            this.CancelButton = this.cancelButton;
            this.ClientSize = new Size(430, 200);
            this.Controls.Add(this.commentLabel);
            this.Controls.Add(this.commentTextBox);
            this.Controls.Add(this.sendButton);
            this.Controls.Add(this.cancelButton);
            this.Icon = Properties.Resources.logo_b_32x32;
            this.Name = "BetaCommentView";
            this.Text = "Digital Dogsitter - comment";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
