using System;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;

namespace FolderProtect
{
    public partial class frmScreenWatermarkMain
    {
        private int GetStyleValue(bool bBold, bool bItalic) { return 0; }
        private int GetAlignValue(bool bLeft, bool bCenter, bool bRight) { return 0; }
        private void setCboWMPosition(WatermarkType type, int position) {}
        private void EnableDisableIsUseBox() {}
        private void EnableDisableIsUseOutline() {}
        private void EnableDisableIsUseReplicate() {}
        private void cmdBackgroundColor_Click(object sender, EventArgs e) { }
        private void cmdCancel_Click(object sender, EventArgs e) { }
        private void cmdColor_Click(object sender, EventArgs e) { }
        private void cmdCreate_Click(object sender, EventArgs e) { }
        private void cmdDeleteImage_Click(object sender, EventArgs e) { }
        private void cmdMetaText_Click(object sender, EventArgs e) { }
        private void cmdMetaText_Inv_Click(object sender, EventArgs e) { }
        private void cmdNext_Click(object sender, EventArgs e) { }
        private void cmdOutlineColor_Click(object sender, EventArgs e) { }
        private void cmdPrev_Click(object sender, EventArgs e) { }
        private void cmdQuitCreate_Click(object sender, EventArgs e) { }
        private void cmdSelectImageFile_Click(object sender, EventArgs e) { }
        private void cmdWMColor_Click(object sender, EventArgs e) { }
        private void lblInvisibleWM_03_Click(object sender, EventArgs e) { }
        private void lblMenu00_Click(object sender, EventArgs e) { }
        private void mnuWM_Center_Bottom_Click(object sender, EventArgs e) { }
        private void mnuWM_Center_Bottom_Image_Click(object sender, EventArgs e) { }
        private void mnuWM_Center_Middle_Click(object sender, EventArgs e) { }
        private void mnuWM_Center_Middle_Image_Click(object sender, EventArgs e) { }
        private void mnuWM_Center_Top_Click(object sender, EventArgs e) { }
        private void mnuWM_Center_Top_Image_Click(object sender, EventArgs e) { }
        private void mnuWM_Corner_Click(object sender, EventArgs e) { }
        private void mnuWM_Corner_Ignore_Align_Click(object sender, EventArgs e) { }
        private void mnuWM_Corner_Image_Click(object sender, EventArgs e) { }
        private void mnuWM_Diagonal_Click(object sender, EventArgs e) { }
        private void mnuWM_Diagonal_Reverse_Click(object sender, EventArgs e) { }
        private void mnuWM_Fit_Stretch_Click(object sender, EventArgs e) { }
        private void mnuWM_Fit_Stretch_Image_Click(object sender, EventArgs e) { }
        private void mnuWM_Fit_Tile_Click(object sender, EventArgs e) { }
        private void mnuWM_Fit_Tile_Image_Click(object sender, EventArgs e) { }
        private void mnuWM_Fit_Width_Click(object sender, EventArgs e) { }
        private void mnuWM_Fit_Width_Image_Click(object sender, EventArgs e) { }
        private void mnuWM_Left_Bottom_Click(object sender, EventArgs e) { }
        private void mnuWM_Left_Bottom_Image_Click(object sender, EventArgs e) { }
        private void mnuWM_Left_Middle_Click(object sender, EventArgs e) { }
        private void mnuWM_Left_Middle_Image_Click(object sender, EventArgs e) { }
        private void mnuWM_Left_Top_Click(object sender, EventArgs e) { }
        private void mnuWM_Left_Top_Image_Click(object sender, EventArgs e) { }
        private void mnuWM_Right_Bottom_Click(object sender, EventArgs e) { }
        private void mnuWM_Right_Bottom_Image_Click(object sender, EventArgs e) { }
        private void mnuWM_Right_Mdiile_Click(object sender, EventArgs e) { }
        private void mnuWM_Right_Mdiile_Image_Click(object sender, EventArgs e) { }
        private void mnuWM_Right_Top_Click(object sender, EventArgs e) { }
        private void mnuWM_Right_Top_Image_Click(object sender, EventArgs e) { }
        private void mnuWM_User_Defined_Click(object sender, EventArgs e) { }
        private void mnuWM_User_Defined_Image_Click(object sender, EventArgs e) { }
        private void txtImageSource_TextChanged(object sender, EventArgs e) { }
        private void txtWaterMark_TextChanged(object sender, EventArgs e) { }
        private void chkIsUseBox_ToggleStateChanged(object sender, StateChangedEventArgs args) { }
        private void chkIsUseOutline_ToggleStateChanged(object sender, StateChangedEventArgs args) { }
        private void chkIsUseReplicate_ToggleStateChanged(object sender, StateChangedEventArgs args) { }
        private void chkIsUseWM_Image_ToggleStateChanged(object sender, StateChangedEventArgs args) { }
        private void chkIsUseWM_ToggleStateChanged(object sender, StateChangedEventArgs args) { }
        private void chkUsingHotKey_ToggleStateChanged(object sender, StateChangedEventArgs args) { }
        private void pagImage_SelectedPageChanging(object sender, RadPageViewCancelEventArgs e) { }
        private void pagText_SelectedPageChanging(object sender, RadPageViewCancelEventArgs e) { }
        private void txtImageSource_KeyPress(object sender, KeyPressEventArgs e) { }
    }
}
