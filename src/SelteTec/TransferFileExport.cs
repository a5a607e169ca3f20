using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Data;
using C1.C1Zip;
using Teldazo.Access;
using LinkCommon;
using LinkCommon.Datasets;

namespace SelteTec
{
    /// <summary>
    /// If we're transferring directly to the next environment, this class is used to create
    /// the transfer file.
    /// </summary>
    public class TransferFileExport : ListExport
    {
        #region Constants

        private const string CYVEVIA_PW = "<DB_PASSWORD>";

        #endregion

        #region Constructor(s)

        public TransferFileExport(string sourceFile)
            : base(sourceFile)
        {
            _cyveviaListDS.LinkTarget = LinkTarget.ListingTransfer;
        }

        #endregion

        #region Export

        /// <summary>
        /// FTP uses an adjustment of -15, so progress values run 15 points higher. For example, 25
        /// becomes 40.
        /// </summary>
        public override void Export(string jobNumber, int? listAreaID, bool includeNonParts)
        {
            int adjustment = 0;

            // Prep progress events if we're uploading via FTP.
            if (_transferMethod == TransferMethod.FTP)
                adjustment = -15;

            // Progress
            OnProgressUpdate(25 - adjustment, "Creating Transfer File");

            // Values only needed for the transfer file creation
            _includeNonParts = includeNonParts;
            _jobNumber = jobNumber;
            _listAreaID = listAreaID;

            switch (_transferMethod)
            {
                // File packages straight to the target path. Queue sends the dataset without
                // creating a zip. FTP builds the zip in the temp folder and uploads it.
                case TransferMethod.Local:
                    CreatePackage();
                    TransferPackage();
                    break;
                case TransferMethod.Queue:
                    SendTransferFile();
                    break;
                case TransferMethod.FTP:
                    CreatePackage();
                    OnProgressUpdate(85, "Uploading to FTP Site");
                    _packageFile = TargetFilePath;
                    TransferPackage();
                    break;
            }

            OnProgressUpdate(100, "Transfer Complete.");
        }

        private void SendTransferFile()
        {
            CYVEVIAListDS cyvevia = PrepDataset();

            string queue = "";

            TransferTarget target;

            // The CYVEVIA Materials environment sends to the admin queue. Every other environment
            // sends to purchasing.
            if (LinkCommon.Options.Instance.LinkEnvironment == LinkEnvironment.Admin)
            {
                target = TransferTarget.Admin;
                queue = LinkCommon.Options.Instance.AdminQueue;
            }
            else
            {
                target = TransferTarget.Purchasing;
                queue = LinkCommon.Options.Instance.PurchasingQueue;
            }

            LinkCommon.LCMain.SendListDatabase(cyvevia, target, queue);
        }

        #endregion

        #region Packaging

        /// <summary>
        /// Any other PackageFormat value creates no package at all.
        /// </summary>
        protected override void CreatePackage()
        {
            switch(LinkCommon.Options.Instance.PackageFormat)
            {
                case PackageFormat.ListApp:
                    PackageDataset();
                    break;
                case PackageFormat.ADXFileFormat:
                    PackageDatabase();
                    break;
            }
        }

        private void PackageDataset()
        {
            CYVEVIAListDS ds = PrepDataset();

            BinaryFormatter formatter = new BinaryFormatter();

            // Throwing a File.Delete in here was causing a lock violation.
            string temp = System.IO.Path.GetTempFileName();

            // So streamwriter will close and release the file.
            using (StreamWriter writer = new StreamWriter(temp))
            {
                // Binary remoting format is set before serializing so the DataSet is written in
                // binary rather than XML.
                ds.RemotingFormat = SerializationFormat.Binary;
                formatter.Serialize(writer.BaseStream, ds);
            }

            // Compress to the target file.
            C1ZipFile zip = new C1ZipFile(TargetFilePath, true);
            // The temp file is deleted only after it has been added to the zip.
            zip.Entries.Add(temp);
            File.Delete(temp);
        }

        private void PackageDatabase()
        {
            int adjustment = 0;

            // Prep progress events if we're uploading via FTP.
            if (_transferMethod == TransferMethod.FTP)
                adjustment = -15;

            // The database is compacted as a copy so the source listing file is never altered.
            string tempFile = System.IO.Path.GetTempFileName();
            File.Copy(_sourceFilePath, tempFile, true);

            OnProgressUpdate(60 - adjustment, "Preparing Transfer File");

            TeldazoADOX.Compact(tempFile, CYVEVIA_PW);

            OnProgressUpdate(80 - adjustment, "Compressing File");

            C1ZipFile zip = new C1ZipFile(TargetFilePath, true);
            // The compacted temp copy is deleted once it is in the zip.
            zip.Entries.Add(tempFile);
            File.Delete(tempFile);
        }

        #endregion

        #region Properties

        /// <summary>
        /// If transferring via FTP, we need to compress locally
        /// before the file is moved to the server.
        /// </summary>
        public override string TargetFilePath
        {
            get
            {
                // Queue and other methods get an empty path, since they produce no package file.
                switch (_transferMethod)
                {
                    case TransferMethod.Local:
                        return _targetFilePath;
                    case TransferMethod.FTP:
                        return System.IO.Path.Combine(
                            System.IO.Path.GetTempPath(), _targetFile);
                }

                return "";
            }
            set { _targetFilePath = value; }
        }
        #endregion
    }
}
