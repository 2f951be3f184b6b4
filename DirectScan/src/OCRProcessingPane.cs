/*
 * Builds a fixed tool window, 320 by 68, that stays above other windows and out of the taskbar,
 * with a status label above a progress bar.
 */
using System.Windows.Forms;

namespace DirectScan
{
    /// <summary>
    /// A small non-modal window that shows the progress of text recognition. The scan that opens
    /// it also closes it, so it has no close box.
    /// </summary>
    internal class OCRProcessingPane : Form
    {
        internal OCRProcessingPane()
        {
            InitializeComponent();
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
        /// <summary>
        /// Public, unlike the dialogs' controls, so the code that opens the pane can write text and
        /// progress into it directly. Long text ends in an ellipsis.
        /// </summary>
        public System.Windows.Forms.Label labelOCRProcessing;
        public System.Windows.Forms.ProgressBar progressBarOCR;

        private void InitializeComponent()
        {
            this.labelOCRProcessing = new System.Windows.Forms.Label();
            this.progressBarOCR = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // labelOCRProcessing
            // 
            this.labelOCRProcessing.AutoEllipsis = true;
            this.labelOCRProcessing.Location = new System.Drawing.Point(12, 12);
            this.labelOCRProcessing.Name = "labelOCRProcessing";
            this.labelOCRProcessing.Size = new System.Drawing.Size(296, 20);
            // 
            // progressBarOCR
            // 
            this.progressBarOCR.Location = new System.Drawing.Point(12, 36);
            this.progressBarOCR.Name = "progressBarOCR";
            this.progressBarOCR.Size = new System.Drawing.Size(296, 20);
            // 
            // OCRProcessingPane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(320, 68);
            this.ControlBox = false;
            this.Controls.Add(this.labelOCRProcessing);
            this.Controls.Add(this.progressBarOCR);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "OCRProcessingPane";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = Texts.String84;
            this.TopMost = true;
            this.ResumeLayout(false);
        }

        #endregion
    }
}
