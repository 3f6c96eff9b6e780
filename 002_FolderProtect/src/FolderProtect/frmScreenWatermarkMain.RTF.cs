using System;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;

namespace FolderProtect
{
    public partial class frmScreenWatermarkMain
    {
        private void InitializeRTFDesigner(BannerDesigner.Core.Views.BannerDesignerControl designer) {}
        private string GetXMLFromRTFDesigner(BannerDesigner.Core.Views.BannerDesignerControl designer) { return ""; }
        private void SetXMLToRTFDesigner(BannerDesigner.Core.Views.BannerDesignerControl designer, string xml) {}
        private void ResetRTFDesigner(BannerDesigner.Core.Views.BannerDesignerControl designer) {}
        private void rtfToggleBold_ToggleStateChanged(object sender, StateChangedEventArgs args) { }
        private void rtfToggleItalic_ToggleStateChanged(object sender, StateChangedEventArgs args) { }
        private void rtfAlignLeft_ToggleStateChanged(object sender, StateChangedEventArgs args) { }
        private void rtfAlignCenter_ToggleStateChanged(object sender, StateChangedEventArgs args) { }
        private void rtfAlignRight_ToggleStateChanged(object sender, StateChangedEventArgs args) { }
        private void rtfCboFontName_SelectedIndexChanged(object sender, PositionChangedEventArgs e) { }
        private void rtfSpnFontSize_ValueChanged(object sender, EventArgs e) { }
        private void rtfSpnTransparent_ValueChanged(object sender, EventArgs e) { }
        private void rtfSpnZoom_ValueChanged(object sender, EventArgs e) { }
        private void rtfSpnFontSize_KeyDown(object sender, KeyEventArgs e) { }
        private void rtfSpnTransparent_KeyDown(object sender, KeyEventArgs e) { }
        private void rtfSpnZoom_KeyDown(object sender, KeyEventArgs e) { }
        private void rtfCmdFontColor_Click(object sender, EventArgs e) { }
        private void rtfCmdClear_Click(object sender, EventArgs e) { }
    }
}
