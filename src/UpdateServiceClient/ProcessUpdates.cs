/*
 * Checks a web service for a newer release of a product and installs it. HasUpdate stores the
 * service's UpdateResult in _lastResult, and GetUpdate later reads that stored result to put the
 * file in the temp folder and start it. HasUpdate must therefore run before GetUpdate,
 * RemoteSource or history recording; without a result GetUpdate silently does nothing, while
 * RemoteSource throws. Remote paths are downloaded asynchronously through one shared WebClient
 * whose progress and completion are passed on to subscribers, and other paths are copied
 * synchronously. Each finished install is reported back to the service with a host identifier.
 */
using System;
using System.IO;
using System.Windows.Forms;
using UpdateServiceClient.UpdateService;
using System.Net;
using System.Diagnostics;
using System.ComponentModel;
using System.Net.NetworkInformation;

namespace UpdateServiceClient
{
    public class ProcessUpdates
    {
        private const string URL = "http://update.example/UpdateService.asmx";
        private UpdateResult _lastResult;
        /// <summary>
        /// One WebClient serves every download, so its handlers are attached only once, in the
        /// constructor.
        /// </summary>
        private WebClient _download;
        /// <summary>
        /// Progress window shown during a remote download; DownloadUpdate sets it and the
        /// completion handler closes and clears it.
        /// </summary>
        private frmDownload _form;
        /// <summary>
        /// Temp-folder destination of the current update, chosen in GetUpdate and later launched by
        /// the copy or completion path.
        /// </summary>
        private string _localFile = "";

        /// <summary>
        /// Public delegate fields rather than events; subscribers receive this instance as sender,
        /// not the WebClient.
        /// </summary>
        public EventHandler<DownloadProgressChangedEventArgs> DownloadProgress;
        public EventHandler<AsyncCompletedEventArgs> DownloadComplete;

        public ProcessUpdates()
        {
            _download = new WebClient();
            _download.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(Download_DownloadFileCompleted);
            _download.DownloadProgressChanged += new System.Net.DownloadProgressChangedEventHandler(Download_DownloadProgressChanged);
        }

        public UpdateResult LastResult
        {
            get { return _lastResult; }
        }

        /// <summary>
        /// Each call builds a fresh proxy pointed at the URL constant, so no proxy state is shared
        /// between calls.
        /// </summary>
        private TeldazoUpdate CreateService()
        {
            TeldazoUpdate service = new TeldazoUpdate();

            service.Url = URL;

            return service;
        }

        #region Update

        public bool HasUpdate(int productID, int versionID, FLVersion version)
        {
            TeldazoUpdate service = CreateService();
            
            // The whole result is kept, not just the flag, because GetUpdate, RemoteSource and
            // AddUpdateHistory all read it later.
            _lastResult = service.CheckForUpdate(productID, versionID, version);

            return _lastResult.UpdateCheck == UpdateCheckResult.UpdateAvailable;
        }
        
        /// <summary>
        /// Unlike HasUpdate, this leaves _lastResult untouched, so it does not prepare a later
        /// GetUpdate.
        /// </summary>
        public ProductInfo GetProductInfo(int versionID, bool show)
        {
            TeldazoUpdate service = CreateService();
            
            UpdateResult result = service.ProductInfo(versionID);
            if (show)
            {
                frmInfo infoForm = new frmInfo(result);
                // ShowDialog blocks until the user closes the form, and a form shown modally is
                // not disposed on close, hence the explicit Dispose.
                infoForm.ShowDialog();
                infoForm.Dispose();
            }

            return TranslateResult(result);
        }

        private void AddUpdateHistory()
        {
            TeldazoUpdate service = CreateService();

            // The release ID comes from the last check and the host from GetHost, so this needs a
            // prior HasUpdate.
            service.AddUpdateHistory(_lastResult.ReleaseID, GetHost()); 
        }

        private ProductInfo TranslateResult(UpdateResult result)
        {
            ProductInfo info = new ProductInfo();

            info.NewVersion = result.NewVersion;
            info.ReleaseNotes = result.ReleaseNotes;
            info.ReleaseTypeText = result.ReleaseTypeText;
            info.ReleaseValue = result.ReleaseValue;
            info.Product = result.Product;
            info.DownloadPath = result.DownloadPath;
            info.EXEName = result.EXEName;
            info.VersionNote = result.VersionNote;
            info.VersionValue = result.VersionValue;

            return info;
        }

        public bool RemoteSource
        {
            get 
            {
                if (_lastResult == null)
                    throw new ApplicationException("No update information is available.");

                return _lastResult.DownloadPath.ToLower().IndexOf("http://") >= 0 || _lastResult.DownloadPath.ToLower().IndexOf("https://") >= 0;
            }
        }

        public void GetUpdate()
        {
            if (_lastResult == null)
                return;

            _localFile = Path.Combine(Path.GetTempPath(), Path.GetFileName(_lastResult.DownloadPath));

            // Delete old version or the old file locks the download
            if (File.Exists(_localFile))
                File.Delete(_localFile);

            // A download is recorded when it completes
            if (RemoteSource)
                DownloadUpdate();
            else
            {
                // Local sources are copied and launched synchronously, so history can be recorded
                // right away.
                CopyUpdate();

                // Add a record of this download
                AddUpdateHistory();
            }
        }

        private void DownloadUpdate()
        {
            Uri uri = new Uri(_lastResult.DownloadPath);

            _form = new frmDownload(this);
            _form.Show();

            // Returns at once; progress and completion arrive through the handlers attached in the
            // constructor.
            _download.DownloadFileAsync(uri, _localFile);
        }

        private void Download_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            if (DownloadProgress != null)
                DownloadProgress(this, e);
        }

        private void Download_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (DownloadComplete != null)
                DownloadComplete(this, e);

            // The form is closed before the outcome check so it also disappears on cancel or
            // error; this relies on DownloadUpdate having set it.
            _form.Close();
            _form = null;
            
            // A cancelled or failed download is neither recorded nor launched.
            if (e.Cancelled || e.Error != null)
                return;

            AddUpdateHistory();
            Process.Start(_localFile);
        }

        private void CopyUpdate()
        {
            // Overwrite is allowed, though GetUpdate has already deleted any earlier copy.
            File.Copy(_lastResult.DownloadPath, _localFile, true);

            Process.Start(_localFile);
        }

        internal void Cancel()
        {
            // Asks the WebClient to stop; the completion handler then runs with Cancelled set,
            // closes the form and skips history and launch.
            _download.CancelAsync();
        }

        private string GetHost()
        {
            string id = "";

            NetworkInterface[] adapters = NetworkInterface.GetAllNetworkInterfaces();

            // The first adapter's physical address identifies the machine; with no adapters the
            // product name is used instead.
            if (adapters == null || adapters.Length < 1)
                id = _lastResult.Product;
            else
                id = adapters[0].GetPhysicalAddress().ToString();

            return id;
        }

        /// <summary>
        /// Gets the EXE version information using the given EXE. This
        /// is then compared to the version sent from the server.
        /// </summary>
        internal bool CheckVersion(int versionID, FLVersion releaseVersion, string exeName, out string fileVersion)
        {
            // Get the version information
            FileVersionInfo exeInfo = FileVersionInfo.GetVersionInfo(exeName);

            // Builds a comparable Version from the four numeric parts instead of parsing the
            // FileVersion text, which is passed back separately.
            Version exeVersion = new Version(exeInfo.FileMajorPart, exeInfo.FileMinorPart, 
                exeInfo.FileBuildPart, exeInfo.FilePrivatePart);

            fileVersion = exeInfo.FileVersion;

            return NewerVersion(releaseVersion, exeVersion);
        }

        private bool NewerVersion(FLVersion updateVersion, Version exeVersion)
        {
            bool newer = false;

            if (updateVersion.Major > exeVersion.Major)
                newer = true;
            else if (updateVersion.Major < exeVersion.Major)
                newer = false;
            else // Equal 
            {
                if (updateVersion.Minor > exeVersion.Minor)
                    newer = true;

                else if (updateVersion.Minor < exeVersion.Minor)
                    newer = false;
 
                else // Equal 
                {
                    if (updateVersion.Build > exeVersion.Build)
                        newer = true;

                    else if (updateVersion.Build < exeVersion.Build)
                        newer = false;

                    else // Equal
                    {
                        if (updateVersion.Revision > exeVersion.Revision)
                            newer = true;
                        else
                            newer = false;
                    }
                }
            }

            return newer;
        }

        #endregion
    }
}
