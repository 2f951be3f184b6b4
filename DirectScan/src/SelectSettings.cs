/*
 * Lists profiles by file name without folder or extension and preselects the first. When OK is
 * pressed by click, Enter or double-click, the selected name is copied into result; Cancel or
 * Escape leaves result empty. OK also closes the form with DialogResult.OK, so a caller must check
 * result as well as the dialog result. With an empty list, OK stays enabled and returns OK with an
 * empty name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace DirectScan
{
    /// <summary>
    /// Lets the user pick one of several profiles that fit a scanner button press.
    /// </summary>
    internal class SelectSettings : Form
    {
        /// <summary>
        /// The chosen profile's name (its file name without extension), set on OK.
        /// </summary>
        internal string result = "";

        internal SelectSettings(List<string> profileFiles)
        {
            InitializeComponent();
            foreach (string f in profileFiles)
            {
                // Profiles with the same base name in different folders show as identical entries.
                listBoxProfiles.Items.Add(Path.GetFileNameWithoutExtension(f));
            }
            if (listBoxProfiles.Items.Count > 0)
            {
                listBoxProfiles.SelectedIndex = 0;
            }
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            if (listBoxProfiles.SelectedIndex >= 0)
            {
                result = (string)listBoxProfiles.SelectedItem;
            }
        }

        private void listBoxProfiles_DoubleClick(object sender, EventArgs e)
        {
            // A double-click with nothing selected does nothing. Otherwise PerformClick runs
            // buttonOk_Click and closes the form with OK, the same as pressing the button.
            if (listBoxProfiles.SelectedIndex >= 0)
            {
                buttonOk.PerformClick();
            }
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

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label labelPrompt;
        private System.Windows.Forms.ListBox listBoxProfiles;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Button buttonCancel;

        private void InitializeComponent()
        {
            this.labelPrompt = new System.Windows.Forms.Label();
            this.listBoxProfiles = new System.Windows.Forms.ListBox();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelPrompt
            // 
            this.labelPrompt.Location = new System.Drawing.Point(12, 12);
            this.labelPrompt.Name = "labelPrompt";
            this.labelPrompt.Size = new System.Drawing.Size(276, 20);
            this.labelPrompt.Text = Texts.String66;
            // 
            // listBoxProfiles
            // 
            this.listBoxProfiles.IntegralHeight = false;
            this.listBoxProfiles.Location = new System.Drawing.Point(12, 36);
            this.listBoxProfiles.Name = "listBoxProfiles";
            this.listBoxProfiles.Size = new System.Drawing.Size(276, 150);
            this.listBoxProfiles.TabIndex = 0;
            this.listBoxProfiles.DoubleClick += new System.EventHandler(this.listBoxProfiles_DoubleClick);
            // 
            // buttonOk
            // 
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.Location = new System.Drawing.Point(132, 196);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 1;
            this.buttonOk.Text = Texts.String59;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(213, 196);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = Texts.String60;
            // 
            // SelectSettings
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(300, 231);
            this.Controls.Add(this.labelPrompt);
            this.Controls.Add(this.listBoxProfiles);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = global::DirectScan.Properties.Resources.scannerIco;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = Texts.String65;
            this.ResumeLayout(false);
        }

        #endregion
    }
}
