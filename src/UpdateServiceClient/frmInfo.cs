/*
 * Shows an update found by the service. It shows the product with the new version's four parts
 * joined by dots, for example 2.1.0.5. It also shows the release type with its note, and the
 * release notes in a read-only box.
 */
using System.Windows.Forms;
using UpdateServiceClient.UpdateService;

namespace UpdateServiceClient
{
    public partial class frmInfo : Form
    {
        public frmInfo(UpdateResult result)
        {
            InitializeComponent();

            FLVersion v = result.NewVersion;
            lblProduct.Text = result.Product + " " + v.Major + "." + v.Minor + "." + v.Build + "." + v.Revision;
            lblRelease.Text = result.ReleaseTypeText + " - " + result.VersionNote;
            txtNotes.Text = result.ReleaseNotes;
        }
    }
}
