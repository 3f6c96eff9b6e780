using System.ComponentModel;






using System.Windows.Forms;

using Microsoft.VisualBasic;

using Telerik.WinControls;

using Telerik.WinControls.UI;

using Telerik.WinControls.Primitives;

using Telerik.WinControls.Keyboard;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using System.Data.SQLite;
using System.Drawing.Drawing2D;

namespace FolderProtect
{
    public partial class frmScreenWatermarkMain : Telerik.WinControls.UI.RadForm , IMyScreenWatermarkCloseInterface
    {
		private void InitializeComponentPart6()
		{
			this.grpProxy.ResumeLayout(false);
			this.grpProxy.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.optUseDefaultProxy).EndInit();
			((System.ComponentModel.ISupportInitialize)this.txtUserPassword).EndInit();
			((System.ComponentModel.ISupportInitialize)this.intProxyPort).EndInit();
			((System.ComponentModel.ISupportInitialize)this.lblUserPasswrd).EndInit();
			((System.ComponentModel.ISupportInitialize)this.lblUserName).EndInit();
			((System.ComponentModel.ISupportInitialize)this.txtUserName).EndInit();
			((System.ComponentModel.ISupportInitialize)this.optUseCusomtProxy).EndInit();
			((System.ComponentModel.ISupportInitialize)this.optNonUseProxy).EndInit();
			((System.ComponentModel.ISupportInitialize)this.chkIsUseCredential).EndInit();
			((System.ComponentModel.ISupportInitialize)this.lblProxyPort).EndInit();
			((System.ComponentModel.ISupportInitialize)this.lblProxyIP).EndInit();
			((System.ComponentModel.ISupportInitialize)this.txtProxyIP).EndInit();
			this.panBackGround06.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.cmdOptionApply).EndInit();
			((System.ComponentModel.ISupportInitialize)this.cmdOptionCancel).EndInit();
			((System.ComponentModel.ISupportInitialize)this.chkAutoRun).EndInit();
			((System.ComponentModel.ISupportInitialize)this.radLabel1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.cboLanguage).EndInit();
			this.mainPage_Purchase.ResumeLayout(false);
			this.mainPage_Purchase.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.txtSerialNo).EndInit();
			((System.ComponentModel.ISupportInitialize)this.lblExpireDate).EndInit();
			((System.ComponentModel.ISupportInitialize)this.lblExpireDate_c).EndInit();
			((System.ComponentModel.ISupportInitialize)this.cmdLicense).EndInit();
			((System.ComponentModel.ISupportInitialize)this.linkMainPage).EndInit();
			((System.ComponentModel.ISupportInitialize)this.lblProductType).EndInit();
			((System.ComponentModel.ISupportInitialize)this.lblProductType_c).EndInit();
			((System.ComponentModel.ISupportInitialize)this.lblSerialNo_c).EndInit();
			((System.ComponentModel.ISupportInitialize)this.cmdPurchase).EndInit();
			((System.ComponentModel.ISupportInitialize)this.lblPurchase).EndInit();
			this.mainPage_Exit.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.lblQuitApplication).EndInit();
			((System.ComponentModel.ISupportInitialize)this.cmdClose).EndInit();
			this.panMain.ResumeLayout(false);
			this.panCreate.ResumeLayout(false);
			this.panFinal.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.lblFinalInfo).EndInit();
			this.pan00.ResumeLayout(false);
			this.pan00.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.lblWidthOutline).EndInit();
			((System.ComponentModel.ISupportInitialize)this.intOutlineWidth).EndInit();
			((System.ComponentModel.ISupportInitialize)this.cmdOutlineColor).EndInit();
			((System.ComponentModel.ISupportInitialize)this.lblPosition).EndInit();
			((System.ComponentModel.ISupportInitialize)this.chkIsUseBox).EndInit();
			((System.ComponentModel.ISupportInitialize)this.intOutlineTransparent).EndInit();
			((System.ComponentModel.ISupportInitialize)this.cboWMPosition).EndInit();
			((System.ComponentModel.ISupportInitialize)this.cmdBackgroundColorDisplay).EndInit();
			((System.ComponentModel.ISupportInitialize)this.rtfAlignRight).EndInit();
			((System.ComponentModel.ISupportInitialize)this.lblTransparentOutline).EndInit();
			((System.ComponentModel.ISupportInitialize)this.lblAngle).EndInit();
			((System.ComponentModel.ISupportInitialize)this.lblTransparentBackground).EndInit();
			((System.ComponentModel.ISupportInitialize)this.lblTransparentRTF).EndInit();
			((System.ComponentModel.ISupportInitialize)this.cmdOutlineColorDisplay).EndInit();
			((System.ComponentModel.ISupportInitialize)this.intAngle).EndInit();
			((System.ComponentModel.ISupportInitialize)this.chkIsUseReplicate).EndInit();
			((System.ComponentModel.ISupportInitialize)this.rtfSpnZoom).EndInit();
			((System.ComponentModel.ISupportInitialize)this.chkIsUseOutline).EndInit();
			((System.ComponentModel.ISupportInitialize)this.lblLeft).EndInit();
			((System.ComponentModel.ISupportInitialize)this.intReplicateCount).EndInit();
			((System.ComponentModel.ISupportInitialize)this.lblZoom).EndInit();
			((System.ComponentModel.ISupportInitialize)this.cmdBackgroundColor).EndInit();
			((System.ComponentModel.ISupportInitialize)this.intLeft).EndInit();
			((System.ComponentModel.ISupportInitialize)this.lblReplicateCount).EndInit();
			((System.ComponentModel.ISupportInitialize)this.rtfCmdClear).EndInit();
			((System.ComponentModel.ISupportInitialize)this.intBackgroundTransparent).EndInit();
			((System.ComponentModel.ISupportInitialize)this.lblTop).EndInit();
			((System.ComponentModel.ISupportInitialize)this.intReplicateInterval).EndInit();
			((System.ComponentModel.ISupportInitialize)this.rtfSpnTransparent).EndInit();
			((System.ComponentModel.ISupportInitialize)this.lblReplicateInterval).EndInit();
			((System.ComponentModel.ISupportInitialize)this.intTop).EndInit();
			((System.ComponentModel.ISupportInitialize)this.rtfCmdFontColorDisplay).EndInit();
			((System.ComponentModel.ISupportInitialize)this.picCoordination).EndInit();
			((System.ComponentModel.ISupportInitialize)this.rtfCmdFontColor).EndInit();
			((System.ComponentModel.ISupportInitialize)this.rtfAlignCenter).EndInit();
			((System.ComponentModel.ISupportInitialize)this.rtfAlignLeft).EndInit();
			((System.ComponentModel.ISupportInitialize)this.rtfToggleItalic).EndInit();
			((System.ComponentModel.ISupportInitialize)this.rtfCboFontName).EndInit();
			((System.ComponentModel.ISupportInitialize)this.rtfSpnFontSize).EndInit();
			((System.ComponentModel.ISupportInitialize)this.rtfToggleBold).EndInit();
			this.panHidden.ResumeLayout(false);
			this.panHidden.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.intTransparent).EndInit();
			((System.ComponentModel.ISupportInitialize)this.txtWaterMark).EndInit();
			((System.ComponentModel.ISupportInitialize)this.lblColor).EndInit();
			((System.ComponentModel.ISupportInitialize)this.cmdColor).EndInit();
			((System.ComponentModel.ISupportInitialize)this.lblAlign).EndInit();
			((System.ComponentModel.ISupportInitialize)this.lblWMText).EndInit();
			((System.ComponentModel.ISupportInitialize)this.chkItalic).EndInit();
			((System.ComponentModel.ISupportInitialize)this.lblFontSize).EndInit();
			this.panCenter.ResumeLayout(false);
			this.panCenter.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.optRight).EndInit();
			((System.ComponentModel.ISupportInitialize)this.optLeft).EndInit();
			((System.ComponentModel.ISupportInitialize)this.optCenter).EndInit();
			((System.ComponentModel.ISupportInitialize)this.chkBold).EndInit();
			((System.ComponentModel.ISupportInitialize)this.lblFontName).EndInit();
			((System.ComponentModel.ISupportInitialize)this.intFontSize).EndInit();
			((System.ComponentModel.ISupportInitialize)this.cboFontList).EndInit();
			((System.ComponentModel.ISupportInitialize)this.cmdWMColor).EndInit();
			((System.ComponentModel.ISupportInitialize)this.lblTransparent).EndInit();
			((System.ComponentModel.ISupportInitialize)this.lblMetaInfo).EndInit();
			((System.ComponentModel.ISupportInitialize)this.cmdMetaText).EndInit();
			((System.ComponentModel.ISupportInitialize)this.chkIsUseWM).EndInit();
			((System.ComponentModel.ISupportInitialize)this.pagText).EndInit();
			this.pagText.ResumeLayout(false);
			this.pan02.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.lblPreviewInfo).EndInit();
			this.pan00_Inv.ResumeLayout(false);
			this.pan00_Inv.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.lblInvisibleWM_03).EndInit();
			((System.ComponentModel.ISupportInitialize)this.lblInvisibleWM_02).EndInit();
			((System.ComponentModel.ISupportInitialize)this.txtInvisibleWM).EndInit();
			((System.ComponentModel.ISupportInitialize)this.lblMetaInfo_Inv).EndInit();
			((System.ComponentModel.ISupportInitialize)this.cmdMetaText_Inv).EndInit();
			((System.ComponentModel.ISupportInitialize)this.lblInvisibleWM_01).EndInit();
			this.pan01.ResumeLayout(false);
			this.pan01.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.cmdDeleteImage).EndInit();
			((System.ComponentModel.ISupportInitialize)this.picCoordinationImage).EndInit();
			((System.ComponentModel.ISupportInitialize)this.intTopImage).EndInit();
			((System.ComponentModel.ISupportInitialize)this.lblTopImage).EndInit();
			((System.ComponentModel.ISupportInitialize)this.intLeftImage).EndInit();
			((System.ComponentModel.ISupportInitialize)this.lblLeftImage).EndInit();
			((System.ComponentModel.ISupportInitialize)this.picImage).EndInit();
			((System.ComponentModel.ISupportInitialize)this.cmdSelectImageFile).EndInit();
			((System.ComponentModel.ISupportInitialize)this.lblImageFile).EndInit();
			((System.ComponentModel.ISupportInitialize)this.lblTransparentImage).EndInit();
			((System.ComponentModel.ISupportInitialize)this.lblRatio).EndInit();
			((System.ComponentModel.ISupportInitialize)this.intRatio).EndInit();
			((System.ComponentModel.ISupportInitialize)this.lblPositionImage).EndInit();
			((System.ComponentModel.ISupportInitialize)this.txtImageSource).EndInit();
			((System.ComponentModel.ISupportInitialize)this.intTransparentImage).EndInit();
			((System.ComponentModel.ISupportInitialize)this.cboWMPositionImage).EndInit();
			((System.ComponentModel.ISupportInitialize)this.chkIsUseWM_Image).EndInit();
			((System.ComponentModel.ISupportInitialize)this.pagImage).EndInit();
			this.pagImage.ResumeLayout(false);
			this.pan03.ResumeLayout(false);
			this.pan03.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.cboHotKey).EndInit();
			((System.ComponentModel.ISupportInitialize)this.chkShift).EndInit();
			((System.ComponentModel.ISupportInitialize)this.chkAlt).EndInit();
			((System.ComponentModel.ISupportInitialize)this.chkCtrl).EndInit();
			((System.ComponentModel.ISupportInitialize)this.chkUsingHotKey).EndInit();
			((System.ComponentModel.ISupportInitialize)this.chkIsStartWatermark).EndInit();
			((System.ComponentModel.ISupportInitialize)this.chkIsGuideLine).EndInit();
			this.panCreate_Menu.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.lblMenu00_Inv).EndInit();
			((System.ComponentModel.ISupportInitialize)this.picSplit).EndInit();
			((System.ComponentModel.ISupportInitialize)this.lblMenu02).EndInit();
			((System.ComponentModel.ISupportInitialize)this.lblMenu03).EndInit();
			((System.ComponentModel.ISupportInitialize)this.lblMenu04).EndInit();
			((System.ComponentModel.ISupportInitialize)this.lblMenu01).EndInit();
			((System.ComponentModel.ISupportInitialize)this.lblMenu00).EndInit();
			((System.ComponentModel.ISupportInitialize)this.picMenuMark).EndInit();
			this.panCreate_Bottom.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.cmdQuitCreate).EndInit();
			((System.ComponentModel.ISupportInitialize)this.cmdNext).EndInit();
			((System.ComponentModel.ISupportInitialize)this.cmdCancel).EndInit();
			((System.ComponentModel.ISupportInitialize)this.cmdPrev).EndInit();
			this.panCreate_Top.ResumeLayout(false);
			this.panCreate_Top.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.cmdToHome05).EndInit();
			((System.ComponentModel.ISupportInitialize)this.lblCreate).EndInit();
			this.panLicense.ResumeLayout(false);
			this.panLicense_Bottom.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.cmdLicenseCancel).EndInit();
			this.panLicense_Info.ResumeLayout(false);
			this.panLicense_Info.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.lblLicenseKeyInformation_2).EndInit();
			((System.ComponentModel.ISupportInitialize)this.txtLatestLicenseKey).EndInit();
			((System.ComponentModel.ISupportInitialize)this.lblLicLinkDate_c).EndInit();
			((System.ComponentModel.ISupportInitialize)this.lblLicLicensekey_c2).EndInit();
			((System.ComponentModel.ISupportInitialize)this.lblLicPurchaseCount).EndInit();
			((System.ComponentModel.ISupportInitialize)this.lblLicLinkDate).EndInit();
			((System.ComponentModel.ISupportInitialize)this.lblLicPurchaseCount_c).EndInit();
			((System.ComponentModel.ISupportInitialize)this.lblLicPurchaseDate).EndInit();
			((System.ComponentModel.ISupportInitialize)this.lblLicPurchaseDate_c).EndInit();
			this.panLicense_Action.ResumeLayout(false);
			this.panLicense_Action.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.cmdCheckRemainder).EndInit();
			((System.ComponentModel.ISupportInitialize)this.lblLicenseKeyInformation).EndInit();
			((System.ComponentModel.ISupportInitialize)this.cmdLicenseOK).EndInit();
			((System.ComponentModel.ISupportInitialize)this.txtLicenseKey).EndInit();
			((System.ComponentModel.ISupportInitialize)this.lblLicLicensekey_c).EndInit();
			((System.ComponentModel.ISupportInitialize)this.linkGetLicenseKey).EndInit();
			this.panLicense_Current.ResumeLayout(false);
			this.panLicense_Current.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.lblProductInformation).EndInit();
			((System.ComponentModel.ISupportInitialize)this.txtLicSerialNo).EndInit();
			((System.ComponentModel.ISupportInitialize)this.lblLicSerialNo_c).EndInit();
			((System.ComponentModel.ISupportInitialize)this.lblLicProductType_c).EndInit();
			((System.ComponentModel.ISupportInitialize)this.lblLicProductType).EndInit();
			((System.ComponentModel.ISupportInitialize)this.lblLicExpireDate_c).EndInit();
			((System.ComponentModel.ISupportInitialize)this.lblLicExpireDate).EndInit();
			this.panLicense_Title.ResumeLayout(false);
			this.panLicense_Title.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.cmdToHomeLicense).EndInit();
			((System.ComponentModel.ISupportInitialize)this.lblLicMessage).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);

		}

    }
}
