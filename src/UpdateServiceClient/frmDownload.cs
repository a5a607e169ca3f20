/*
 * Shows the progress of a download run by a ProcessUpdates. The constructor subscribes to its
 * DownloadProgress event, and each report moves the bar and rewrites the kilobyte count. The
 * button asks the process to cancel, and closing unsubscribes so no later report reaches the
 * closed form.
 */
using System;
using System.Net;
using System.Windows.Forms;

namespace UpdateServiceClient
{
    public partial class frmDownload : Form
    {
        private ProcessUpdates _process;

        /// <summary>
        /// ProcessUpdates shows this window while it downloads and closes it when the download ends.
        /// </summary>
        public frmDownload(ProcessUpdates process)
        {
            InitializeComponent();

            _process = process;
            _process.DownloadProgress += Process_DownloadProgress;
        }

        private void Process_DownloadProgress(object sender, DownloadProgressChangedEventArgs e)
        {
            pbDownload.Value = e.ProgressPercentage;
            // Integer division truncates: 1536000 of 3072000 bytes shows "1500 of 3000 KB".
            lblDownload.Text = "Downloading update: " + e.BytesReceived / 1024 + " of " + e.TotalBytesToReceive / 1024 + " KB";
            lblDownload.Refresh();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Disabled first so that a second click cannot request the cancel again.
            btnCancel.Enabled = false;
            _process.Cancel();
        }

        private void frmDownload_FormClosed(object sender, FormClosedEventArgs e)
        {
            _process.DownloadProgress -= Process_DownloadProgress;
        }
    }
}
