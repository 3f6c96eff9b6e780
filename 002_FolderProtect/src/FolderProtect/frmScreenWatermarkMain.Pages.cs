using System;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;

namespace FolderProtect
{
    public partial class frmScreenWatermarkMain
    {
        private void cmdChangePassword_Click(object sender, EventArgs e) { }
        private void txtCurPassword_TextChanged(object sender, EventArgs e) { }
        private void cmdUpdateEMail_Click(object sender, EventArgs e) { }
        private void txtUpdateEMail_TextChanged(object sender, EventArgs e) { }
        private void cmdPurchase_Click(object sender, EventArgs e) { }
        private void linkMainPage_Click(object sender, EventArgs e) { }
        private void cmdLicense_Click(object sender, EventArgs e) { }
        private void cmdLicenseOK_Click(object sender, EventArgs e) { }
        private void cmdCheckRemainder_Click(object sender, EventArgs e) { }
        private void linkGetLicenseKey_Click(object sender, EventArgs e) { }
        private void cmdLicenseCancel_Click(object sender, EventArgs e) { }
        private void cmdExport_Click(object sender, EventArgs e) { }
        private void cmdImport_Click(object sender, EventArgs e) { }
        private void cmdExportToServer_Click(object sender, EventArgs e) { }
        private void cmdAutoSetup_Click(object sender, EventArgs e) { }
        private void cmdHelp_Click(object sender, EventArgs e) { }
    }
}
