/*
 * Asks a user with no license why, through nine checkboxes and a free-text box, and sends the
 * answers through the message sender passed in. Checked boxes become a comma-separated token
 * string sent as questions feedback, and any free text goes separately as a feedback message.
 * Either non-empty part marks the form as submitted; closing without that sends a cancel usage
 * statistic instead.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DogSitter.Util;
using DogSitterCore.Communication;

namespace DrataRo.Util
{
    public class NoLicenseQuestionsForm : Form
    {
        private HttpMessageSender messageSender;
        /// <summary>
        /// Set before each send is tried, so a send that throws still counts as submitted and
        /// suppresses the cancel statistic in OnClosed.
        /// </summary>
        private bool submittedData = false;
        private System.ComponentModel.IContainer components;
        private Label label1;
        private Label label2;
        private Button sendButton;
        private CheckBox checkBox1;
        private CheckBox checkBox2;
        private CheckBox checkBox3;
        private CheckBox checkBox4;
        private CheckBox checkBox5;
        private CheckBox checkBox6;
        private CheckBox checkBox7;
        private TextBox freeTextBox;
        private CheckBox checkBox8;
        private CheckBox checkBox9;

        public NoLicenseQuestionsForm(HttpMessageSender messageSender)
        {
            InitializeComponent();
            this.messageSender = messageSender;
        }

        /// <summary>
        /// The button is disabled so a second click cannot send again while this runs. Each part is
        /// sent only if non-empty and in its own try block, so a failure in the first still lets
        /// the second go; failures are only logged and the form closes either way.
        /// </summary>
        private void sendButton_Click(object sender, EventArgs e) {
            sendButton.Text = "Sending...";
            sendButton.Enabled = false;
            String answerData = buildAnswerData();
            if (answerData.Length > 0){
                this.submittedData = true;
                try{
                    messageSender.SendQuestionsFormFeedback(answerData);
                    
                    Logger.Debug("questions form data sent");

                } catch (Exception x){
                    Logger.Error("Failed to send questions data.", x);
                }
            }

            String free = freeTextBox.Text;
            if (free.Length > 0){
                this.submittedData = true;
                try
                {
                    // The fixed prefix tells this text apart from other feedback messages.
                    messageSender.SendFeedbackMessage("NoLicenseQuestionsForm feedback: " + free);
                    
                    Logger.Debug("free text feedback sent");
                } catch (Exception x)
                {
                    Logger.Error("Failed to send questions free text.", x);
                }

            }
            this.Close();
        }

        /// <summary>
        /// Tokens follow checkbox order, each but the last ending in a comma: boxes 2, 5 and 9 give
        /// "worked,tooexpensive,other", boxes 2 and 5 alone give "worked,tooexpensive,". No box
        /// checked gives an empty string.
        /// </summary>
        private String buildAnswerData() {
            String data = "";
            if (checkBox1.Checked) data += "methodnotwork,";
            if (checkBox2.Checked) data += "worked,";
            if (checkBox3.Checked) data += "noneed,";
            if (checkBox4.Checked) data += "appbroken,";
            if (checkBox5.Checked) data += "tooexpensive,";
            if (checkBox6.Checked) data += "paymentmethod,";
            if (checkBox7.Checked) data += "knowhow,";
            if (checkBox8.Checked) data += "willbuy,";
            if (checkBox9.Checked) data += "other";
            return data;
        }

        protected override void OnClosed(EventArgs e) {
            if (!this.submittedData){
                // Sent when the form closes with nothing submitted, by the close box or by Send
                // with no box checked and no text.
                messageSender.SendUsageStatisticsAsync("NoLicenseQuestionFormCancel");
                Logger.Debug("Closed NoLicenseQuestionsForm without submitting data.");
            }
            base.OnClosed(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NoLicenseQuestionsForm));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.sendButton = new System.Windows.Forms.Button();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.checkBox6 = new System.Windows.Forms.CheckBox();
            this.checkBox7 = new System.Windows.Forms.CheckBox();
            this.freeTextBox = new System.Windows.Forms.TextBox();
            this.checkBox8 = new System.Windows.Forms.CheckBox();
            this.checkBox9 = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(177, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Please, help us improve our service.";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 34);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(483, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "If you are not going to purchase a license, could you tell us why and check all t" +
    "he reasons that apply:";
            // 
            // sendButton
            // 
            this.sendButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sendButton.Location = new System.Drawing.Point(369, 382);
            this.sendButton.Name = "sendButton";
            this.sendButton.Size = new System.Drawing.Size(127, 23);
            this.sendButton.TabIndex = 13;
            this.sendButton.Text = "Send";
            this.sendButton.UseVisualStyleBackColor = true;
            this.sendButton.Click += new System.EventHandler(this.sendButton_Click);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(16, 57);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(190, 17);
            this.checkBox1.TabIndex = 1;
            this.checkBox1.Text = "The method does not help my dog.";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new System.Drawing.Point(16, 81);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(308, 17);
            this.checkBox2.TabIndex = 2;
            this.checkBox2.Text = "Digital Dogsitter worked well, but won\'t be needed anymore.";
            this.checkBox2.UseVisualStyleBackColor = true;
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.Location = new System.Drawing.Point(16, 105);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(281, 17);
            this.checkBox3.TabIndex = 5;
            this.checkBox3.Text = "I have no need. I was just curious and wanted to try it.";
            this.checkBox3.UseVisualStyleBackColor = true;
            // 
            // checkBox4
            // 
            this.checkBox4.AutoSize = true;
            this.checkBox4.Location = new System.Drawing.Point(16, 129);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Size = new System.Drawing.Size(172, 17);
            this.checkBox4.TabIndex = 6;
            this.checkBox4.Text = "The application does not work.";
            this.checkBox4.UseVisualStyleBackColor = true;
            // 
            // checkBox5
            // 
            this.checkBox5.AutoSize = true;
            this.checkBox5.Location = new System.Drawing.Point(16, 153);
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.Size = new System.Drawing.Size(191, 17);
            this.checkBox5.TabIndex = 7;
            this.checkBox5.Text = "I think the license is too expensive.";
            this.checkBox5.UseVisualStyleBackColor = true;
            // 
            // checkBox6
            // 
            this.checkBox6.AutoSize = true;
            this.checkBox6.Location = new System.Drawing.Point(16, 177);
            this.checkBox6.Name = "checkBox6";
            this.checkBox6.Size = new System.Drawing.Size(234, 17);
            this.checkBox6.TabIndex = 8;
            this.checkBox6.Text = "There is no suitable payment method for me.";
            this.checkBox6.UseVisualStyleBackColor = true;
            // 
            // checkBox7
            // 
            this.checkBox7.AutoSize = true;
            this.checkBox7.Location = new System.Drawing.Point(16, 201);
            this.checkBox7.Name = "checkBox7";
            this.checkBox7.Size = new System.Drawing.Size(215, 17);
            this.checkBox7.TabIndex = 9;
            this.checkBox7.Text = "I don\'t know how to use this application.";
            this.checkBox7.UseVisualStyleBackColor = true;
            // 
            // freeTextBox
            // 
            this.freeTextBox.Location = new System.Drawing.Point(33, 279);
            this.freeTextBox.Multiline = true;
            this.freeTextBox.Name = "freeTextBox";
            this.freeTextBox.Size = new System.Drawing.Size(463, 73);
            this.freeTextBox.TabIndex = 12;
            // 
            // checkBox8
            // 
            this.checkBox8.AutoSize = true;
            this.checkBox8.Location = new System.Drawing.Point(16, 224);
            this.checkBox8.Name = "checkBox8";
            this.checkBox8.Size = new System.Drawing.Size(250, 17);
            this.checkBox8.TabIndex = 10;
            this.checkBox8.Text = "Oh, don\'t worry. I will purchase the license later.";
            this.checkBox8.UseVisualStyleBackColor = true;
            // 
            // checkBox9
            // 
            this.checkBox9.AutoSize = true;
            this.checkBox9.Location = new System.Drawing.Point(16, 247);
            this.checkBox9.Name = "checkBox9";
            this.checkBox9.Size = new System.Drawing.Size(326, 17);
            this.checkBox9.TabIndex = 11;
            this.checkBox9.Text = "Other reasons. (Please, write more about them in the box below)";
            this.checkBox9.UseVisualStyleBackColor = true;
            // 
            // NoLicenseQuestionsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(513, 417);
            this.Controls.Add(this.checkBox9);
            this.Controls.Add(this.checkBox8);
            this.Controls.Add(this.freeTextBox);
            this.Controls.Add(this.checkBox7);
            this.Controls.Add(this.checkBox6);
            this.Controls.Add(this.checkBox5);
            this.Controls.Add(this.checkBox4);
            this.Controls.Add(this.checkBox3);
            this.Controls.Add(this.checkBox2);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.sendButton);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "NoLicenseQuestionsForm";
            this.Text = "Digital Dogsitter - please give feedback";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
