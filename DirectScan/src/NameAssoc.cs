/*
 * Fills a drop-down list with the given source names and preselects the first. On OK, the
 * selection is copied into result before the button's DialogResult closes the form. On Cancel or
 * Escape, result stays empty.
 */
using System;
using System.Windows.Forms;

namespace DirectScan
{
    /// <summary>
    /// Asks which TWAIN source a scanner device is when its button is pressed for the first time.
    /// </summary>
    internal class NameAssoc : Form
    {
        /// <summary>
        /// The chosen TWAIN source, set on OK.
        /// </summary>
        internal string result = "";

        internal NameAssoc(string[] sources)
        {
            InitializeComponent();
            if (sources != null)
            {
                comboBoxSources.Items.AddRange(sources);
            }
            // A null or empty sources array leaves the list empty, and OK is then disabled, so
            // result can be set only when there is a name to choose.
            if (comboBoxSources.Items.Count > 0)
            {
                comboBoxSources.SelectedIndex = 0;
            }
            buttonOk.Enabled = comboBoxSources.Items.Count > 0;
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            // The DropDownList style and the preselected first item mean SelectedItem is one of
            // the given names, not typed text.
            result = (string)comboBoxSources.SelectedItem;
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
        private System.Windows.Forms.ComboBox comboBoxSources;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Button buttonCancel;

        private void InitializeComponent()
        {
            this.labelPrompt = new System.Windows.Forms.Label();
            this.comboBoxSources = new System.Windows.Forms.ComboBox();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelPrompt
            // 
            this.labelPrompt.Location = new System.Drawing.Point(12, 12);
            this.labelPrompt.Name = "labelPrompt";
            this.labelPrompt.Size = new System.Drawing.Size(336, 32);
            this.labelPrompt.Text = Texts.String62;
            // 
            // comboBoxSources
            // 
            this.comboBoxSources.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSources.Location = new System.Drawing.Point(12, 50);
            this.comboBoxSources.Name = "comboBoxSources";
            this.comboBoxSources.Size = new System.Drawing.Size(336, 21);
            this.comboBoxSources.TabIndex = 0;
            // 
            // buttonOk
            // 
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.Location = new System.Drawing.Point(192, 88);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 1;
            this.buttonOk.Text = Texts.String59;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(273, 88);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = Texts.String60;
            // 
            // NameAssoc
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(360, 123);
            this.Controls.Add(this.labelPrompt);
            this.Controls.Add(this.comboBoxSources);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = global::DirectScan.Properties.Resources.scannerIco;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NameAssoc";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = Texts.String61;
            this.ResumeLayout(false);
        }

        #endregion
    }
}
