/*
 * Lists the subfolders of a base directory that hold at least one file, in reverse name order, and
 * lets the user pick one. The chosen folder name goes to the parent display through
 * SelectedNewLogName, and then the form closes. The constructor builds the controls before filling
 * the list. OK stays disabled until an item is selected.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DogSitterCore.Ui;

namespace DrataRo {
	public class FolderSelectionForm : Form {
		/// <summary>
		/// Sorts DirectoryInfo entries by Name, descending, by swapping the operands of CompareTo;
		/// for example "b" sorts before "a". Any object that is not a DirectoryInfo makes the cast
		/// throw.
		/// </summary>
		public class ReverseComparer : IComparer {
			int IComparer.Compare(Object x, Object y) {
				DirectoryInfo xDir = (DirectoryInfo)x;
				DirectoryInfo yDir = (DirectoryInfo)y;
				return yDir.Name.CompareTo(xDir.Name);
			}
		}
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer components = null;
		private ListBox listBox;
		private Button okButton;
		private Button cancelButton;

		private IMainDisplay _parent;
		ReverseComparer comparer = new ReverseComparer();
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FolderSelectionForm));
			this.listBox = new System.Windows.Forms.ListBox();
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// listBox
			// 
			this.listBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(106)))), ((int)(((byte)(122)))));
			this.listBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.listBox.ForeColor = System.Drawing.Color.White;
			this.listBox.FormattingEnabled = true;
			this.listBox.Location = new System.Drawing.Point(2, 11);
			this.listBox.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.listBox.Name = "listBox";
			this.listBox.Size = new System.Drawing.Size(216, 171);
			this.listBox.TabIndex = 0;
			this.listBox.SelectedIndexChanged += new System.EventHandler(this.listBox_SelectedIndexChanged);
			// 
			// okButton
			// 
			this.okButton.Enabled = false;
			this.okButton.Location = new System.Drawing.Point(100, 188);
			this.okButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(56, 19);
			this.okButton.TabIndex = 1;
			this.okButton.Text = "OK";
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.Location = new System.Drawing.Point(161, 188);
			this.cancelButton.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(56, 19);
			this.cancelButton.TabIndex = 2;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.UseVisualStyleBackColor = true;
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// FolderSelectionForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(219, 210);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.listBox);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.Name = "FolderSelectionForm";
			this.Text = "Select Log";
			this.ResumeLayout(false);

		}
		#endregion
		public FolderSelectionForm(IMainDisplay parent,string baseDir) {
			_parent = parent;
			InitializeComponent();
			// Must follow InitializeComponent, because initDirectories adds items to listBox,
			// which InitializeComponent creates.
			initDirectories(baseDir);
			listBox.MouseDoubleClick += new MouseEventHandler(listBox_DoubleClick);
		}

		private void initDirectories(string baseDir) {
			// An absent base directory is created, so the list starts empty instead of
			// GetDirectories throwing.
			DirectoryInfo dir = new DirectoryInfo(baseDir);
			if (!dir.Exists) {
				dir.Create();
			}
			
			DirectoryInfo[] directories = dir.GetDirectories();
			Array.Sort(directories, comparer);
			foreach (DirectoryInfo info in directories) {
				// Only files directly inside a folder count; a folder whose files sit only in
				// deeper subfolders is not listed.
				if (info.GetFiles().Length > 0) {
					listBox.Items.Add(info.Name);
				}
			}

		}

		private void okButton_Click(object sender, System.EventArgs e) {
			object selectedItem = listBox.SelectedItem;
			if (selectedItem != null) {
				_parent.SelectedNewLogName(selectedItem.ToString());
			}
			Close();
		}

		private void cancelButton_Click(object sender, System.EventArgs e) {
			Close();
		}

		private void listBox_SelectedIndexChanged(object sender, System.EventArgs e) {
			if (listBox.SelectedItem != null) {
				okButton.Enabled = true;
			} else {
				okButton.Enabled = false;
			}

		}

		private void listBox_DoubleClick(object sender, MouseEventArgs e) {
			// IndexFromPoint returns NoMatches when the double-click lands on empty space below
			// the last item, so nothing happens then.
			int index = listBox.IndexFromPoint(e.Location);
			if (index != ListBox.NoMatches) {
				_parent.SelectedNewLogName(listBox.SelectedItem.ToString());
				Close();
			}
		}
	}
}
