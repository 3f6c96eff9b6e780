using System;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;

namespace FolderProtect
{
    public partial class frmScreenWatermarkMain
    {
        private void InitializeStep() {}
        private void InitializeLanguage() {}
        private void InitializeLanguage_License() {}
        private void SetToolbarFrame() {}
        private void SetImageToControls() {}
        private void frmScreenWatermarkMain_Load(object sender, EventArgs e) { }
        private void frmScreenWatermarkMain_Shown(object sender, EventArgs e) { }
        private void frmScreenWatermarkMain_KeyDown(object sender, KeyEventArgs e) { }
        private void frmScreenWatermarkMain_FormClosing(object sender, FormClosingEventArgs e) { }
        private void mainPage_SelectedPageChanging(object sender, RadPageViewCancelEventArgs e) { }
        private void mainPage_SelectedPageChanged(object sender, EventArgs e) { }
        private void cmdToHome01_EnabledChanged(object sender, EventArgs e) { }
        private void cmdToHome01_MouseDown(object sender, MouseEventArgs e) { }
        private void cmdToHome01_MouseEnter(object sender, EventArgs e) { }
        private void cmdToHome01_MouseLeave(object sender, EventArgs e) { }
        private void MyNotify_MouseDown(object sender, MouseEventArgs e) { }
        private void cmdClose_Click(object sender, EventArgs e) { }
        private void tmrCloseMain_Tick(object sender, EventArgs e) { }
        private void AddressChangedCallback(object sender, EventArgs e) { }
        private void tmrCheckRegisterUntilSuccess_Tick(object sender, EventArgs e) { }
    }
}
