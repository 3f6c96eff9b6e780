using System;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;

namespace FolderProtect
{
    public partial class frmScreenWatermarkMain
    {
        private void cboLanguage_SelectedIndexChanged(object sender, PositionChangedEventArgs e) { }
        private void chkAutoRun_ToggleStateChanged(object sender, StateChangedEventArgs args) { }
        private void optUseDefaultProxy_ToggleStateChanged(object sender, StateChangedEventArgs args) { }
        private void txtProxyIP_TextChanged(object sender, EventArgs e) { }
        private void chkAutoVersionUp_ToggleStateChanged(object sender, StateChangedEventArgs args) { }
        private void cboVersionList_SelectedIndexChanged(object sender, PositionChangedEventArgs e) { }
        private void cmdOptionApply_EnabledChanged(object sender, EventArgs e) { }
        private void cmdOptionCancel_EnabledChanged(object sender, EventArgs e) { }
        private void cmdOptionApply_Click(object sender, EventArgs e) { }
        private void cmdOptionCancel_Click(object sender, EventArgs e) { }
        private void cmdPatchDownload_Click(object sender, EventArgs e) { }
        private void cmdViewVersionHistory_Click(object sender, EventArgs e) { }
        private void chkAutoVersionUp_Stop_ToggleStateChanged(object sender, StateChangedEventArgs args) { }
        private void tmrVersionUp_Tick(object sender, EventArgs e) { }
    }
}
