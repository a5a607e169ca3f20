/*
 * Carries a product's update details to callers; GetProductInfo fills it field by field from the
 * service's UpdateResult.
 */
using UpdateServiceClient.UpdateService;

namespace UpdateServiceClient
{
    public class ProductInfo
    {
        #region Update

        /// <summary>
        /// GetProductInfo does not set this, so it stays null unless a caller assigns it.
        /// </summary>
        public string UpdateLocation { get; set; }

        public string Product { get; set; }

        public FLVersion NewVersion { get; set; }

        public string ReleaseNotes { get; set; }

        public string DownloadPath { get; set; }

        public string VersionValue { get; set; }

        public string VersionNote { get; set; }

        public string ReleaseTypeText { get; set; }

        public string ReleaseValue { get; set; }

        public string EXEName { get; set; }

        #endregion

        #region IsNewer

        /// <summary>
        /// Plain flag with no logic behind it; GetProductInfo leaves it false.
        /// </summary>
        public bool IsNewer { get; set; }

        #endregion
    }
}
