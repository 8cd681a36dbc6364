/*
 * Shows how the stored license or trial stands and collects an email and license code, which the
 * caller reads through the getters after the dialog returns OK. Save only records that it was
 * pressed and sets DialogResult. If the dialog closes without Save and no license is registered,
 * it opens the no-license questions form as another modal dialog with the message sender given at
 * construction. reset clears the Save flag so one instance can be shown again.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using DogSitter.Util;
using DogSitterCore.Communication;
using DogSitterCore.Ui;

namespace DrataRo.Util
{
    public class EnterLicenseForm : Form
    {

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label labelExpired;
        private System.Windows.Forms.Label labelPurchase;
        private System.Windows.Forms.Label labelEnterLicense;
        private System.Windows.Forms.Label labelEmail;
        private System.Windows.Forms.Label labelCode;
        private System.Windows.Forms.TextBox textBoxEmail;
        private System.Windows.Forms.TextBox textBoxCode;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.LinkLabel linkLabelDDS;
        HttpMessageSender messageSender = null;
        /// <summary>
        /// Set only by Save and cleared only by reset; OnClosed reads it to choose whether to open
        /// the questions form.
        /// </summary>
        private bool saveClicked = false;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EnterLicenseForm));
            this.labelExpired = new System.Windows.Forms.Label();
            this.labelPurchase = new System.Windows.Forms.Label();
            this.labelEnterLicense = new System.Windows.Forms.Label();
            this.labelEmail = new System.Windows.Forms.Label();
            this.labelCode = new System.Windows.Forms.Label();
            this.textBoxEmail = new System.Windows.Forms.TextBox();
            this.textBoxCode = new System.Windows.Forms.TextBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.linkLabelDDS = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // labelExpired
            // 
            resources.ApplyResources(this.labelExpired, "labelExpired");
            this.labelExpired.Name = "labelExpired";
            // 
            // labelPurchase
            // 
            resources.ApplyResources(this.labelPurchase, "labelPurchase");
            this.labelPurchase.Name = "labelPurchase";
            // 
            // labelEnterLicense
            // 
            resources.ApplyResources(this.labelEnterLicense, "labelEnterLicense");
            this.labelEnterLicense.Name = "labelEnterLicense";
            // 
            // labelEmail
            // 
            resources.ApplyResources(this.labelEmail, "labelEmail");
            this.labelEmail.Name = "labelEmail";
            // 
            // labelCode
            // 
            resources.ApplyResources(this.labelCode, "labelCode");
            this.labelCode.Name = "labelCode";
            // 
            // textBoxEmail
            // 
            resources.ApplyResources(this.textBoxEmail, "textBoxEmail");
            this.textBoxEmail.Name = "textBoxEmail";
            // 
            // textBoxCode
            // 
            resources.ApplyResources(this.textBoxCode, "textBoxCode");
            this.textBoxCode.Name = "textBoxCode";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonSave
            // 
            resources.ApplyResources(this.buttonSave, "buttonSave");
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // linkLabelDDS
            // 
            resources.ApplyResources(this.linkLabelDDS, "linkLabelDDS");
            this.linkLabelDDS.Name = "linkLabelDDS";
            this.linkLabelDDS.TabStop = true;
            this.linkLabelDDS.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelDDS_LinkClicked);
            // 
            // EnterLicenseForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.Controls.Add(this.linkLabelDDS);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.textBoxCode);
            this.Controls.Add(this.textBoxEmail);
            this.Controls.Add(this.labelCode);
            this.Controls.Add(this.labelEmail);
            this.Controls.Add(this.labelEnterLicense);
            this.Controls.Add(this.labelPurchase);
            this.Controls.Add(this.labelExpired);
            this.Name = "EnterLicenseForm";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        

        public EnterLicenseForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The status label gets one of four texts: days left for a stored license that is valid
        /// for this owner, the expired text for a stored license that is not, blank while the trial
        /// still runs, and the trial-expired text otherwise.
        /// </summary>
        public EnterLicenseForm(String owner, HttpMessageSender messageSender)
        {
            this.messageSender = messageSender;
            InitializeComponent();
            // Must follow InitializeComponent, which sets the title from resources that the
            // version is appended to.
            this.Text = this.Text + " " + DogSitterCore.Ui.MainController.GetProductVersion();
            if (LicenceChecker.isRegistered())
            {
                License license = LicenceChecker.getStoredLicense();
                if (LicenceChecker.isValidLicense(owner, license))
                {
                    // Days is the whole-day part only, so 2 days and 20 hours left shows 2, and
                    // under one day shows 0.
                    TimeSpan timeLeft = license.expires.Subtract(System.DateTime.Now);
                    labelExpired.Text = Properties.Resources.EnterLicense_daysLeft +" "+ timeLeft.Days;
                }
                else
                {
                    labelExpired.Text = Properties.Resources.EnterLicense_expiredText;
                }
                // Prefills the owner so only the code needs typing.
                textBoxEmail.Text = owner;
                textBoxCode.Focus();
            }
            else if (TrialChecker.CheckTrial())
            {
                labelExpired.Text = "";
            }
            else
            {
                
                labelExpired.Text = Properties.Resources.EnterLicense_trialExpired;
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        internal string getEmail()
        {
            return textBoxEmail.Text;
        }
        internal string getLicenseCode()
        {
            return this.textBoxCode.Text;
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            // Set before the dialog closes because OnClosed reads it to decide whether to show the
            // questions form; Mono closes a dialog as soon as its DialogResult is set.
            saveClicked = true;
            this.DialogResult = DialogResult.OK;
        }
        private void linkLabelDDS_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Starts whatever the link's text names, as applied from the resources.
            Process.Start(linkLabelDDS.Text);
        }

        protected override void OnClosed(EventArgs e)
        {
            if (!saveClicked)
            {
                if (LicenceChecker.isRegistered() == false)
                {
                    NoLicenseQuestionsForm newForm = new NoLicenseQuestionsForm(messageSender);
                    newForm.StartPosition = FormStartPosition.CenterParent;
                    newForm.ShowDialog();
                
                    newForm.Dispose();

                    base.OnClosed(e);
                }
            }
        }

        /// <summary>
        /// Without this, a reused instance keeps saveClicked from an earlier Save and skips the
        /// questions form on its next close.
        /// </summary>
        public void reset()
        {
            saveClicked = false;
        }
    }
}
