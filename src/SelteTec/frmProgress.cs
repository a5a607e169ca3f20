/*
 * Shows a marquee progress bar and a caption that callers change through UpdateProgress.
 */
using System;
using System.Windows.Forms;

namespace SelteTec
{
    public partial class frmProgress : Form
    {
        public frmProgress()
        {
            InitializeComponent();
        }

        private void frmProgress_Load(object sender, EventArgs e)
        {
            pbProgress.Style = ProgressBarStyle.Marquee;
            pbProgress.MarqueeAnimationSpeed = 100;
        }
        public void UpdateProgress(string caption, int value)
        {
            if(caption != "")
                lblProgress.Text = caption;

            // The value is used only above zero and outside Marquee style; otherwise DoEvents lets
            // queued messages, such as paints, run during the caller's work.
            if (value > 0 && pbProgress.Style != ProgressBarStyle.Marquee)
            {
                pbProgress.Value = value;
            }
            else
            {
                pbProgress.MarqueeAnimationSpeed = 100;
                Application.DoEvents();
            }
            grpProgress.Refresh();
        }
        private void frmProgress_Shown(object sender, EventArgs e)
        {
        }
    }
}
