using System;
using System.Windows.Forms;
using UpdateServiceClient.UpdateService;

namespace UpdateServiceClient
{
    public class UpdateClient
    {
        public enum CheckType
        {
            Quiet,
            Manual
        }

        private int _versionID;
        private int _productID;

        public UpdateClient(int versionID, int productID)
        {
            _versionID = versionID;
            _productID = productID;
        }

        /// <summary>
        /// Asks the update service whether a release newer than the running program exists. With one,
        /// shows what is new and gets it when the user agrees. A manual check with nothing new says so,
        /// a quiet one says nothing. Errors go to the caller.
        /// </summary>
        public void CheckUpdate(CheckType checkType)
        {
            ProcessUpdates process = new ProcessUpdates();

            // This part is compiled into the program, so its version is the running program's.
            Version running = typeof(UpdateClient).Assembly.GetName().Version;
            FLVersion version = new FLVersion();
            version.Major = running.Major;
            version.Minor = running.Minor;
            version.Build = running.Build;
            version.Revision = running.Revision;

            if (!process.HasUpdate(_productID, _versionID, version))
            {
                if (checkType == CheckType.Manual)
                    MessageBox.Show("You have the latest version (" + running + ").", "Check for Updates",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            process.GetProductInfo(_versionID, true);

            if (MessageBox.Show("Download and install the update now?", "Update Available",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                process.GetUpdate();
        }
    }
}
