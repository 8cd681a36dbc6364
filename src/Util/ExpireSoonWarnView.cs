/*
 * Shows a dialog that tells the user how many trial days remain, with a link label and two
 * buttons. The constructor builds the controls from resources and then overwrites the main label
 * with the day count. Both buttons close the form, which returns OK or Yes as its dialog result.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DrataRo.Properties;
using System.Diagnostics;

namespace DrataRo.Util
{
    /// <summary>
    /// This is just a simple info dialog to make the user aware of that trial will expire soon.
    /// </summary>
    public class ExpireSoonWarnView : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private Label labelExpiresSoon;
        private Label labelPurchase;
        private LinkLabel linkLabelDDS;
        private Button buttonOK;
        private Button button1;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExpireSoonWarnView));
            this.labelExpiresSoon = new Label();
            this.labelPurchase = new Label();
            this.linkLabelDDS = new LinkLabel();
            this.buttonOK = new Button();
            this.button1 = new Button();
            this.SuspendLayout();
            // 
            // labelExpiresSoon
            // 
            resources.ApplyResources(this.labelExpiresSoon, "labelExpiresSoon");
            this.labelExpiresSoon.Name = "labelExpiresSoon";
            // 
            // labelPurchase
            // 
            resources.ApplyResources(this.labelPurchase, "labelPurchase");
            this.labelPurchase.Name = "labelPurchase";
            // 
            // linkLabelDDS
            // 
            resources.ApplyResources(this.linkLabelDDS, "linkLabelDDS");
            this.linkLabelDDS.Name = "linkLabelDDS";
            this.linkLabelDDS.TabStop = true;
            this.linkLabelDDS.LinkClicked += 
                new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelDDS_LinkClicked);
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);

            // 
            // button1
            // 
            button1.DialogResult = System.Windows.Forms.DialogResult.Yes;
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);

            // 
            // ExpireSoonWarnView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button1);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.linkLabelDDS);
            this.Controls.Add(this.labelPurchase);
            this.Controls.Add(this.labelExpiresSoon);
            this.Name = "ExpireSoonWarnView";
            this.ResumeLayout(false);
            this.PerformLayout();
        }


        public ExpireSoonWarnView(int daysLeft)
        {
            InitializeComponent();

            // Example: with 3 days the label reads the start text, a space, 3, a space and the end
            // text; both parts come from resources, so they follow the UI language.
            String daysLeftText = Resources.License_ExpiresSoonTextStart 
                + " " + daysLeft + " " + Resources.License_ExpiresSoonTextEnd;

            labelExpiresSoon.Text = daysLeftText;
        }

        
        private void buttonOK_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void linkLabelDDS_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The link label's own text is passed to Process.Start, so that text must be something
            // the shell can open.
            Process.Start(linkLabelDDS.Text);
        }

    }
}
