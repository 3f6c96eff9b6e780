/*
 * Defines the main settings window of a screen-watermark program as a Telerik RadForm, and also
 * implements IMyScreenWatermarkCloseInterface. The class holds four kinds of field: the watermark
 * state, flags and counters, the designer-created controls, and the minimum, maximum and default
 * values used to bound the spin editors. The constructor runs in a fixed order. It first shows a
 * wait form unless the app is starting after a reboot, and hides the window when
 * clsGlobal.clsGlobal.g_IsMaster is false. It then builds the controls, applies language and
 * images, centres the form and subscribes to network address changes. A native preview routine
 * from Prevmywm.dll is declared alongside, and the window style is altered so it behaves as a tool
 * window.
 */
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using Telerik.WinControls.UI;
using System.ComponentModel;
using System.Resources;
using System.Threading;
using System.Diagnostics.CodeAnalysis;
using Newtonsoft.Json;
using System.Runtime.InteropServices;
using System.Drawing.Drawing2D;
using System.Data.SQLite;
using System.Net.NetworkInformation;
using Microsoft.SqlServer.Server;
using Telerik.WinControls;
using BannerDesigner.Core.Views;

namespace FolderProtect
{
    public partial class frmScreenWatermarkMain : Telerik.WinControls.UI.RadForm, IMyScreenWatermarkCloseInterface
    {
        /// <summary>
        /// Holds the current watermark settings as the nested TypeWatermark type. It has no
        /// initializer, so it starts at that type's default value until something assigns it.
        /// </summary>
        private frmScreenWatermarkMain.TypeWatermark wm_data;
        private frmScreenWatermarkMain.MainOptionType mainOption;
        /// <summary>
        /// The text watermark and the image watermark each keep their own position value, so
        /// changing one never moves the other.
        /// </summary>
        private frmScreenWatermarkMain.WMPosition l_dwWMPosition;
        private frmScreenWatermarkMain.WMPosition l_dwWMPosition_Image;
        /// <summary>
        /// Reference to a clsPipeServer.main instance. It has no initializer, so it is null until
        /// assigned, and any use must happen after that assignment.
        /// </summary>
        private clsPipeServer.main refPipeServer;
        /// <summary>
        /// Classic WinForms context menu. The mnuVersionNo, mnuClient, mnuSerialNo, mnuExit and
        /// mnuViewConsole items declared below use the same System.Windows.Forms.MenuItem type.
        /// </summary>
        private System.Windows.Forms.ContextMenu contextMenu1;
        /// <summary>
        /// This flag and the other booleans up to l_isDebug have no initializer, so each starts as
        /// false.
        /// </summary>
        private bool bIsIgnore;
        private bool bDisabledCloseMenu;
        private bool bCloseByUninstall;
        /// <summary>
        /// Both counters start at zero because neither has an initializer.
        /// </summary>
        private int dwVersionCount;
        private int dwPolicyCount;
        private bool l_prevIsAutoVersionUp;
        private bool bIsMenuWaiting;
        private bool l_isDebug;
        /// <summary>
        /// Minimum fields with no initializer are zero. For example, the transparency range is
        /// intTransparent_Minimum 0 to intTransparent_Maximum 100, with intTransparent_default 70.
        /// </summary>
        private int intTransparent_Minimum;
        /// <summary>
        /// The angle range is 0 to intAngle_Maximum 359, and intAngle_default is also 0 because it
        /// has no initializer. The result is 360 distinct whole-degree values.
        /// </summary>
        private int intAngle_Minimum;
        private int intAngle_default;
        private int intRatio_Minimum;
        private int intTransparentImage_Minimum;
        private int intQRTransparent_Minimum;
        /// <summary>
        /// The left and top ranges run from 0 up to their maximum of 100. Both defaults stay at 0
        /// because none of these four fields is initialized.
        /// </summary>
        private int intLeft_Minimum;
        private int intLeft_default;
        private int intTop_Minimum;
        private int intTop_default;
        private int intBackgroundTransparent_Minimum;
        private int intOutlineTransparent_Minimum;
        /// <summary>
        /// The replicate interval range is 0 to intReplicateInterval_Maximum 10, with a default of
        /// 5. Every range in this class takes its lower bound from a field like this one, and the
        /// matching _Maximum and _default fields are declared further down.
        /// </summary>
        private int intReplicateInterval_Minimum;
        private System.Windows.Forms.Form ShadowTransForm;
        /// <summary>
        /// Null until assigned, because it has no initializer.
        /// </summary>
        private string szDefaultFont;
        /// <summary>
        /// Created as the constructor's first statement, so it exists before InitializeComponent
        /// builds any of the form's controls.
        /// </summary>
        private WaitForms.WaitForm Frm_WaitForm;
        /// <summary>
        /// Starts at 0, the first panel index.
        /// </summary>
        private int curPanelIndex;
        private bool isShowVersionMessage;
        /// <summary>
        /// Compile-time constant, so its value is fixed at build time and cannot be changed at run
        /// time.
        /// </summary>
        private const int c_VersionUp = 10;
        private int dwRetryCount;
        /// <summary>
        /// Designer container that the generated code uses to track components such as timers so
        /// they can be disposed with the form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Top-level page view. The mainPage_* pages below each hold one area of the form: create,
        /// exit, password, options, purchase, import, auto-install and a dummy page.
        /// </summary>
        private Telerik.WinControls.UI.RadPageView mainPage;
        private Telerik.WinControls.UI.RadPageViewPage mainPage_Create;
        private Telerik.WinControls.UI.RadPageViewPage mainPage_Exit;
        private Telerik.WinControls.UI.RadButton cmdClose;
        /// <summary>
        /// Panels for the create flow. The numbered panels pan00 to pan03 sit beside the cmdPrev,
        /// cmdNext and cmdCancel buttons.
        /// </summary>
        private System.Windows.Forms.Panel panMain;
        private System.Windows.Forms.Panel panCreate;
        private System.Windows.Forms.Panel panCreate_Menu;
        private System.Windows.Forms.PictureBox picMenuMark;
        private System.Windows.Forms.Panel panCreate_Bottom;
        private Telerik.WinControls.UI.RadButton cmdNext;
        private Telerik.WinControls.UI.RadButton cmdCancel;
        private Telerik.WinControls.UI.RadButton cmdPrev;
        private System.Windows.Forms.Panel pan00;
        private System.Windows.Forms.Panel pan01;
        private Telerik.WinControls.UI.RadButton cmdCreate;
        private Telerik.WinControls.RadColorDialog radColorDlg;
        private System.Windows.Forms.Panel panCreate_Top;
        private Telerik.WinControls.UI.RadPageViewPage mainPage_ChangePassword;
        private Telerik.WinControls.UI.RadButton cmdChangePassword;
        private Telerik.WinControls.UI.RadTextBox txtCurPassword;
        private Telerik.WinControls.UI.RadTextBox txtPassword;
        private Telerik.WinControls.UI.RadTextBox txtPasswordConfirm;
        private Telerik.WinControls.UI.RadCheckBox chkSavePassword;
        private Telerik.WinControls.Themes.TelerikMetroTheme telerikMetroTheme1;
        private Telerik.WinControls.UI.RadTextBox txtUpdateEMail;
        private Telerik.WinControls.UI.RadButton cmdUpdateEMail;
        private Telerik.WinControls.UI.RadGroupBox grpEMail;
        private Telerik.WinControls.UI.RadGroupBox grpPassword;
        private Telerik.WinControls.UI.RadLabel lblMenu00;
        private Telerik.WinControls.UI.RadLabel lblMenu01;
        private Telerik.WinControls.UI.RadLabel lblUpdateEMail;
        private Telerik.WinControls.UI.RadLabel lblChangeEMail;
        private Telerik.WinControls.UI.RadLabel lblConfirmPassword;
        private Telerik.WinControls.UI.RadLabel lblPassword;
        private Telerik.WinControls.UI.RadLabel lblCurPassword;
        private Telerik.WinControls.UI.RadLabel lblChangePassword;
        private Telerik.WinControls.UI.RadPageViewPage mainPage_Option;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadDropDownList cboLanguage;
        private Telerik.WinControls.UI.RadLabel lblQuitApplication;
        private Telerik.WinControls.UI.RadLabel lblCreate;
        private Telerik.WinControls.UI.RadButton cmdToHome05;
        /// <summary>
        /// The three WinForms timers are created by the designer. They are members of the
        /// components container rather than controls on the form.
        /// </summary>
        private System.Windows.Forms.Timer tmrVersionUp;
        private Telerik.WinControls.UI.RadPageViewPage mainPage_Purchase;
        private Telerik.WinControls.UI.RadLabel lblProductType;
        private Telerik.WinControls.UI.RadLabel lblProductType_c;
        private Telerik.WinControls.UI.RadLabel lblSerialNo_c;
        private Telerik.WinControls.UI.RadButton cmdPurchase;
        private Telerik.WinControls.UI.RadLabel lblPurchase;
        private System.Windows.Forms.Timer tmrCheckRegisterUntilSuccess;
        private System.Windows.Forms.Timer tmrCloseMain;
        private Telerik.WinControls.UI.RadLabel linkMainPage;
        private Telerik.WinControls.UI.RadButton cmdQuitCreate;
        private Telerik.WinControls.UI.RadButton cmdLicense;
        private System.Windows.Forms.Panel panLicense;
        private System.Windows.Forms.Panel panLicense_Bottom;
        private Telerik.WinControls.UI.RadButton cmdLicenseOK;
        private Telerik.WinControls.UI.RadButton cmdLicenseCancel;
        private System.Windows.Forms.Panel panLicense_Title;
        private Telerik.WinControls.UI.RadLabel lblLicMessage;
        private Telerik.WinControls.UI.RadButton cmdToHomeLicense;
        private System.Windows.Forms.Panel panLicense_Action;
        private Telerik.WinControls.UI.RadMaskedEditBox txtLicenseKey;
        private Telerik.WinControls.UI.RadLabel lblLicLicensekey_c;
        private Telerik.WinControls.UI.RadLabel lblLicLinkDate;
        private Telerik.WinControls.UI.RadLabel lblLicLinkDate_c;
        private Telerik.WinControls.UI.RadLabel lblLicPurchaseCount;
        private Telerik.WinControls.UI.RadLabel lblLicPurchaseCount_c;
        private Telerik.WinControls.UI.RadLabel lblLicPurchaseDate;
        private Telerik.WinControls.UI.RadLabel lblLicPurchaseDate_c;
        private System.Windows.Forms.Panel panLicense_Middle;
        private Telerik.WinControls.UI.RadLabel linkGetLicenseKey;
        private Telerik.WinControls.UI.RadLabel lblExpireDate;
        private Telerik.WinControls.UI.RadLabel lblExpireDate_c;
        private System.Windows.Forms.Panel panLicense_Current;
        private Telerik.WinControls.UI.RadLabel lblLicenseKeyInformation;
        private System.Windows.Forms.Panel panLicense_Middle_2;
        private Telerik.WinControls.UI.RadTextBox txtSerialNo;
        private Telerik.WinControls.UI.RadLabel lblLicenseKeyInformation_2;
        private Telerik.WinControls.UI.RadTextBox txtLatestLicenseKey;
        private Telerik.WinControls.UI.RadLabel lblLicLicensekey_c2;
        private System.Windows.Forms.Panel panLicense_Middle_3;
        private System.Windows.Forms.Panel panLicense_Info;
        /// <summary>
        /// Page views for the text and image watermark settings. The WM_Text_0n and WM_Image_0n
        /// pages are their tabs, and l_WM_Text_Name and l_WM_Image_Name start with the names of the
        /// first tab in each view.
        /// </summary>
        private Telerik.WinControls.UI.RadPageView pagText;
        private Telerik.WinControls.UI.RadPageViewPage WM_Text_01;
        private Telerik.WinControls.UI.RadPageViewPage WM_Text_02;
        private Telerik.WinControls.UI.RadPageViewPage WM_Text_03;
        private System.Windows.Forms.Panel panFinal;
        private Telerik.WinControls.UI.RadLabel lblFinalInfo;
        private Telerik.WinControls.UI.RadLabel lblMenu04;
        private Telerik.WinControls.UI.RadPageView pagImage;
        private Telerik.WinControls.UI.RadPageViewPage WM_Image_01;
        private Telerik.WinControls.UI.RadPageViewPage WM_Image_02;
        private System.Windows.Forms.PictureBox picImage;
        private Telerik.WinControls.UI.RadButton cmdSelectImageFile;
        private Telerik.WinControls.UI.RadLabel lblImageFile;
        private Telerik.WinControls.UI.RadLabel lblTransparentImage;
        private Telerik.WinControls.UI.RadLabel lblRatio;
        private Telerik.WinControls.UI.RadSpinEditor intRatio;
        private Telerik.WinControls.UI.RadLabel lblPositionImage;
        private Telerik.WinControls.UI.RadTextBox txtImageSource;
        private Telerik.WinControls.UI.RadSpinEditor intTransparentImage;
        /// <summary>
        /// Drop-down button whose menu items list the image positions. The same set of items
        /// appears again for text under cboWMPosition, where it adds diagonal and corner choices.
        /// </summary>
        private Telerik.WinControls.UI.RadDropDownButton cboWMPositionImage;
        private Telerik.WinControls.UI.RadMenuItem mnuWM_Left_Top_Image;
        private Telerik.WinControls.UI.RadMenuItem mnuWM_Center_Top_Image;
        private Telerik.WinControls.UI.RadMenuItem mnuWM_Right_Top_Image;
        private Telerik.WinControls.UI.RadMenuItem mnuWM_Left_Middle_Image;
        private Telerik.WinControls.UI.RadMenuItem mnuWM_Center_Middle_Image;
        private Telerik.WinControls.UI.RadMenuItem mnuWM_Right_Mdiile_Image;
        private Telerik.WinControls.UI.RadMenuItem mnuWM_Left_Bottom_Image;
        private Telerik.WinControls.UI.RadMenuItem mnuWM_Center_Bottom_Image;
        private Telerik.WinControls.UI.RadMenuItem mnuWM_Right_Bottom_Image;
        private Telerik.WinControls.UI.RadMenuSeparatorItem radMenuSeparatorItem2;
        private Telerik.WinControls.UI.RadMenuItem mnuWM_Fit_Stretch_Image;
        private Telerik.WinControls.UI.RadMenuItem mnuWM_Fit_Width_Image;
        private Telerik.WinControls.UI.RadMenuItem mnuWM_Fit_Tile_Image;
        private Telerik.WinControls.UI.RadCheckBox chkIsUseWM_Image;
        private System.Windows.Forms.Panel panCenter;
        private Telerik.WinControls.UI.RadRadioButton optRight;
        private Telerik.WinControls.UI.RadRadioButton optLeft;
        private Telerik.WinControls.UI.RadRadioButton optCenter;
        private Telerik.WinControls.UI.RadLabel lblAngle;
        private Telerik.WinControls.UI.RadSpinEditor intAngle;
        private Telerik.WinControls.UI.RadLabel lblAlign;
        private Telerik.WinControls.UI.RadButton cmdColor;
        private Telerik.WinControls.UI.RadLabel lblFontName;
        private Telerik.WinControls.UI.RadDropDownList cboFontList;
        private Telerik.WinControls.UI.RadLabel lblWMText;
        private Telerik.WinControls.UI.RadButton cmdWMColor;
        private Telerik.WinControls.UI.RadLabel lblTransparent;
        private Telerik.WinControls.UI.RadLabel lblColor;
        private Telerik.WinControls.UI.RadCheckBox chkItalic;
        private Telerik.WinControls.UI.RadCheckBox chkBold;
        private Telerik.WinControls.UI.RadLabel lblFontSize;
        private Telerik.WinControls.UI.RadSpinEditor intFontSize;
        private Telerik.WinControls.UI.RadLabel lblPosition;
        private Telerik.WinControls.UI.RadTextBox txtWaterMark;
        private Telerik.WinControls.UI.RadSpinEditor intTransparent;
        private Telerik.WinControls.UI.RadDropDownButton cboWMPosition;
        private Telerik.WinControls.UI.RadMenuItem mnuWM_Left_Top;
        private Telerik.WinControls.UI.RadMenuItem mnuWM_Center_Top;
        private Telerik.WinControls.UI.RadMenuItem mnuWM_Right_Top;
        private Telerik.WinControls.UI.RadMenuItem mnuWM_Left_Middle;
        private Telerik.WinControls.UI.RadMenuItem mnuWM_Center_Middle;
        private Telerik.WinControls.UI.RadMenuItem mnuWM_Right_Mdiile;
        private Telerik.WinControls.UI.RadMenuItem mnuWM_Left_Bottom;
        private Telerik.WinControls.UI.RadMenuItem mnuWM_Center_Bottom;
        private Telerik.WinControls.UI.RadMenuItem mnuWM_Right_Bottom;
        private Telerik.WinControls.UI.RadMenuSeparatorItem radMenuSeparatorItem1;
        private Telerik.WinControls.UI.RadMenuItem mnuWM_Diagonal;
        private Telerik.WinControls.UI.RadMenuItem mnuWM_Diagonal_Reverse;
        private Telerik.WinControls.UI.RadMenuItem mnuWM_Fit_Stretch;
        private Telerik.WinControls.UI.RadMenuItem mnuWM_Fit_Width;
        private Telerik.WinControls.UI.RadMenuItem mnuWM_Fit_Tile;
        private Telerik.WinControls.UI.RadCheckBox chkIsUseWM;
        private Telerik.WinControls.UI.RadButton cmdMetaText;
        private Telerik.WinControls.UI.RadLabel lblMetaInfo;
        private System.Windows.Forms.Panel panBackGround06;
        private Telerik.WinControls.UI.RadButton cmdOptionApply;
        private Telerik.WinControls.UI.RadButton cmdOptionCancel;
        private Telerik.WinControls.UI.RadCheckBox chkAutoRun;
        /// <summary>
        /// Tray icon. It matters here because the constructor can hide the main window when the
        /// instance is not the master.
        /// </summary>
        private System.Windows.Forms.NotifyIcon MyNotify;
        private Telerik.WinControls.UI.RadLabel lblMenu03;
        private System.Windows.Forms.Panel pan03;
        private Telerik.WinControls.UI.RadSpinEditor intTop;
        private Telerik.WinControls.UI.RadLabel lblTop;
        private Telerik.WinControls.UI.RadSpinEditor intLeft;
        private Telerik.WinControls.UI.RadLabel lblLeft;
        private Telerik.WinControls.UI.RadMenuItem mnuWM_User_Defined;
        private Telerik.WinControls.UI.RadSpinEditor intTopImage;
        private Telerik.WinControls.UI.RadLabel lblTopImage;
        private Telerik.WinControls.UI.RadSpinEditor intLeftImage;
        private Telerik.WinControls.UI.RadLabel lblLeftImage;
        private Telerik.WinControls.UI.RadMenuItem mnuWM_User_Defined_Image;
        private Telerik.WinControls.UI.RadLabel lblCreateMain;
        private Telerik.WinControls.UI.RadPageViewPage WM_Text_04;
        private Telerik.WinControls.UI.RadPageViewPage WM_Image_03;
        private Telerik.WinControls.UI.RadPageViewPage WM_Image_04;
        private Telerik.WinControls.UI.RadCheckBox chkIsGuideLine;
        private Telerik.WinControls.UI.RadCheckBox chkIsStartWatermark;
        private System.Windows.Forms.PictureBox picCoordinationImage;
        private System.Windows.Forms.PictureBox picCoordination;
        private Telerik.WinControls.UI.RadToggleButton rtfAlignRight;
        private Telerik.WinControls.UI.RadLabel lblTransparentRTF;
        private Telerik.WinControls.UI.RadSpinEditor rtfSpnZoom;
        private Telerik.WinControls.UI.RadLabel lblZoom;
        private Telerik.WinControls.UI.RadButton rtfCmdClear;
        private Telerik.WinControls.UI.RadSpinEditor rtfSpnTransparent;
        private Telerik.WinControls.UI.RadButton rtfCmdFontColorDisplay;
        private Telerik.WinControls.UI.RadButton rtfCmdFontColor;
        private Telerik.WinControls.UI.RadToggleButton rtfAlignCenter;
        private Telerik.WinControls.UI.RadToggleButton rtfAlignLeft;
        private Telerik.WinControls.UI.RadToggleButton rtfToggleItalic;
        private Telerik.WinControls.UI.RadDropDownList rtfCboFontName;
        private Telerik.WinControls.UI.RadSpinEditor rtfSpnFontSize;
        private Telerik.WinControls.UI.RadToggleButton rtfToggleBold;
        /// <summary>
        /// Rich banner editor control from BannerDesigner.Core. The rtf* toggles, spin editors and
        /// buttons around it edit its content, and the constructor passes it to
        /// InitializeRTFDesigner once it exists.
        /// </summary>
        private BannerDesigner.Core.Views.BannerDesignerControl rtfMain;
        private System.Windows.Forms.Panel panHidden;
        private System.Windows.Forms.Panel pan02;
        private Telerik.WinControls.UI.RadLabel lblMenu02;
        private Telerik.WinControls.UI.RadLabel lblPreviewInfo;
        private Telerik.WinControls.UI.RadButton cmdDeleteImage;
        private Telerik.WinControls.UI.RadButton cmdCheckRemainder;
        private Telerik.WinControls.UI.RadTextBox txtLicSerialNo;
        private Telerik.WinControls.UI.RadLabel lblLicSerialNo_c;
        private Telerik.WinControls.UI.RadLabel lblLicProductType_c;
        private Telerik.WinControls.UI.RadLabel lblLicProductType;
        private Telerik.WinControls.UI.RadLabel lblLicExpireDate_c;
        private Telerik.WinControls.UI.RadLabel lblLicExpireDate;
        private Telerik.WinControls.UI.RadLabel lblProductInformation;
        private System.Windows.Forms.PictureBox picSplit;
        private Telerik.WinControls.UI.RadGroupBox grpProxy;
        private Telerik.WinControls.UI.RadTextBox txtUserPassword;
        private Telerik.WinControls.UI.RadSpinEditor intProxyPort;
        private Telerik.WinControls.UI.RadLabel lblUserPasswrd;
        private Telerik.WinControls.UI.RadLabel lblUserName;
        private Telerik.WinControls.UI.RadTextBox txtUserName;
        private Telerik.WinControls.UI.RadRadioButton optUseCusomtProxy;
        private Telerik.WinControls.UI.RadRadioButton optNonUseProxy;
        private Telerik.WinControls.UI.RadCheckBox chkIsUseCredential;
        private Telerik.WinControls.UI.RadLabel lblProxyPort;
        private Telerik.WinControls.UI.RadLabel lblProxyIP;
        private Telerik.WinControls.UI.RadTextBox txtProxyIP;
        private Telerik.WinControls.UI.RadRadioButton optUseDefaultProxy;
        private Telerik.WinControls.UI.RadPageViewPage mainPage_Import;
        private Telerik.WinControls.UI.RadButton cmdImport;
        private Telerik.WinControls.UI.RadLabel lblImportTitle;
        private Telerik.WinControls.UI.RadButton cmdExport;
        private Telerik.WinControls.UI.RadButton cmdExportToServer;
        private Telerik.WinControls.UI.RadPageViewPage mainPage_AutoInstall;
        private Telerik.WinControls.UI.RadButton cmdAutoSetup;
        private Telerik.WinControls.UI.RadRadioButton optSerialNoToMyDocument;
        private Telerik.WinControls.UI.RadRadioButton optSerialNoToDesktop;
        private Telerik.WinControls.UI.RadRadioButton optSerialNotUsed;
        private Telerik.WinControls.UI.RadLabel lblAutoTitle;
        private Telerik.WinControls.UI.RadCheckBox chkSupressWindow_Auto;
        private Telerik.WinControls.UI.RadButton cmdHelp;
        private Telerik.WinControls.UI.RadLabel lblSerialNoAuto;
        private Telerik.WinControls.UI.RadLabel lblExportToServer;
        private Telerik.WinControls.UI.RadPageViewPage mainPage_Dummy;
        private Telerik.WinControls.UI.RadSpinEditor intBackgroundTransparent;
        private Telerik.WinControls.UI.RadButton cmdBackgroundColor;
        private Telerik.WinControls.UI.RadLabel lblReplicateInterval;
        private Telerik.WinControls.UI.RadSpinEditor intReplicateInterval;
        private Telerik.WinControls.UI.RadLabel lblReplicateCount;
        private Telerik.WinControls.UI.RadSpinEditor intReplicateCount;
        private Telerik.WinControls.UI.RadCheckBox chkIsUseReplicate;
        private Telerik.WinControls.UI.RadLabel lblTransparentBackground;
        private Telerik.WinControls.UI.RadButton cmdBackgroundColorDisplay;
        private Telerik.WinControls.UI.RadCheckBox chkIsUseBox;
        private Telerik.WinControls.UI.RadButton cmdViewVersionHistory;
        private Telerik.WinControls.UI.RadButton cmdPatchDownload;
        private Telerik.WinControls.UI.RadLabel lblAutoVersionUp;
        private Telerik.WinControls.UI.RadDropDownList cboVersionList;
        private Telerik.WinControls.UI.RadCheckBox chkAutoVersionUp;
        private Telerik.WinControls.UI.RadGroupBox grpVersionUp;
        private Telerik.WinControls.UI.RadCheckBox chkHideMenu;
        private Telerik.WinControls.UI.RadCheckBox chkHideIcon;
        private Telerik.WinControls.UI.RadCheckBox chkSilentInstall;
        private Telerik.WinControls.UI.RadCheckBox chkHideUninstallList;
        private Telerik.WinControls.UI.RadDropDownList cboHotKey;
        private Telerik.WinControls.UI.RadCheckBox chkShift;
        private Telerik.WinControls.UI.RadCheckBox chkAlt;
        private Telerik.WinControls.UI.RadCheckBox chkCtrl;
        private Telerik.WinControls.UI.RadCheckBox chkUsingHotKey;
        private Telerik.WinControls.UI.RadButton cmdOutlineColor;
        private Telerik.WinControls.UI.RadSpinEditor intOutlineTransparent;
        private Telerik.WinControls.UI.RadLabel lblTransparentOutline;
        private Telerik.WinControls.UI.RadButton cmdOutlineColorDisplay;
        private Telerik.WinControls.UI.RadCheckBox chkIsUseOutline;
        private Telerik.WinControls.UI.RadCheckBox chkAutoVersionUp_Stop;
        private Telerik.WinControls.UI.RadLabel lblWidthOutline;
        private Telerik.WinControls.UI.RadSpinEditor intOutlineWidth;
        private System.Windows.Forms.Panel pan00_Inv;
        private Telerik.WinControls.UI.RadLabel lblInvisibleWM_01;
        private Telerik.WinControls.UI.RadLabel lblMenu00_Inv;
        private Telerik.WinControls.UI.RadTextBox txtInvisibleWM;
        private Telerik.WinControls.UI.RadLabel lblMetaInfo_Inv;
        private Telerik.WinControls.UI.RadButton cmdMetaText_Inv;
        private Telerik.WinControls.UI.RadLabel lblInvisibleWM_02;
        private Telerik.WinControls.UI.RadLabel lblInvisibleWM_03;
        private Telerik.WinControls.UI.RadMenuItem mnuWM_Corner;
        private Telerik.WinControls.UI.RadMenuItem mnuWM_Corner_Ignore_Align;
        /// <summary>
        /// The last designer field. Every control above is null until InitializeComponent runs, so
        /// no constructor step that touches a control may run before that call.
        /// </summary>
        private Telerik.WinControls.UI.RadMenuItem mnuWM_Corner_Image;

        /// <summary>
        /// P/Invoke into the native Prevmywm.dll. CharSet.Unicode marshals both paths as UTF-16
        /// strings. SetLastError lets the caller read a failure code through
        /// Marshal.GetLastWin32Error right after the call. If the DLL cannot be found, a
        /// DllNotFoundException is thrown on the first call, not when the form loads.
        /// </summary>
        [DllImport("Prevmywm.dll", EntryPoint = "WatermarkPreview", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern void WatermarkPreview(string szSource, string szDestination);

        // Keep the window out of the taskbar and Alt+Tab list (WS_EX_TOOLWINDOW)
        protected override System.Windows.Forms.CreateParams CreateParams
        {
            // Windows reads this property when it creates the window handle, so the changed style
            // takes effect from the first time the form is shown.
            get
            {
                // Starts from the base class parameters so the RadForm's own styles are kept.
                System.Windows.Forms.CreateParams cp = base.CreateParams;
                // A bitwise OR adds the one style bit and leaves every other extended style
                // already set by the base class unchanged.
                cp.ExStyle = cp.ExStyle | 0x80;
                return cp;
            }
        }

        /// <summary>
        /// Initial tab names for the text and image page views. They match the field names of the
        /// first tabs, WM_Text_01 and WM_Image_01.
        /// </summary>
        private string l_WM_Text_Name = "WM_Text_01";
        private string l_WM_Image_Name = "WM_Image_01";
        /// <summary>
        /// These menu items are built by field initializers. C# runs field initializers before the
        /// constructor body, so they already exist when the constructor runs, and the strings
        /// passed in are only their starting captions.
        /// </summary>
        private System.Windows.Forms.MenuItem mnuVersionNo = new System.Windows.Forms.MenuItem("VersionNo");
        private System.Windows.Forms.MenuItem mnuClient = new System.Windows.Forms.MenuItem("Client");
        private System.Windows.Forms.MenuItem mnuSerialNo = new System.Windows.Forms.MenuItem("SerialNo");
        private System.Windows.Forms.MenuItem mnuExit = new System.Windows.Forms.MenuItem("Exit");
        private System.Windows.Forms.MenuItem mnuViewConsole = new System.Windows.Forms.MenuItem("View Screen");
        /// <summary>
        /// Starts empty rather than null, so it can be compared with a string without a null check.
        /// </summary>
        private string l_prevVersionNo = "";
        /// <summary>
        /// Font size range. For example, a size of 300 falls outside the range of 6 to 256, while
        /// the starting value is 80.
        /// </summary>
        private int intFontSize_Minimum = 6;
        private int intFontSize_Maximum = 256;
        private int intFontSize_default = 80;
        private int intTransparent_Maximum = 100;
        private int intTransparent_default = 70;
        /// <summary>
        /// Angle maximum. With the zero minimum above, this gives angles 0 through 359.
        /// </summary>
        private int intAngle_Maximum = 359;
        /// <summary>
        /// Ratio range of 0 to 1000 with a default of 50. intRatio_Minimum has no initializer, so
        /// the lower bound is 0.
        /// </summary>
        private int intRatio_Maximum = 1000;
        private int intRatio_default = 50;
        /// <summary>
        /// Zoom range of 30 to 150 with a default of 100. This is the only range here whose minimum
        /// is set directly in its initializer.
        /// </summary>
        private int intZoom_Minimum = 30;
        private int intZoom_Maximum = 150;
        private int intZoom_default = 100;
        private int intTransparentImage_Maximum = 100;
        private int intTransparentImage_default = 70;
        /// <summary>
        /// QR transparency has its own range of 0 to 100, with a default of 20 rather than the 70
        /// used for text and image transparency.
        /// </summary>
        private int intQRTransparent_Maximum = 100;
        private int intQRTransparent_default = 20;
        private int intLeft_Maximum = 100;
        private int intTop_Maximum = 100;
        private int intBackgroundTransparent_Maximum = 100;
        private int intBackgroundTransparent_default = 80;
        private int intOutlineTransparent_Maximum = 100;
        private int intOutlineTransparent_default = 80;
        /// <summary>
        /// Outline width runs from 1 to 15 and starts at 1, so an outline, when used, is always at
        /// least one unit wide.
        /// </summary>
        private int intOutlineWidth_Minimum = 1;
        private int intOutlineWidth_Maximum = 15;
        private int intOutlineWidth_default = 1;
        /// <summary>
        /// Replicate count runs from 1 to 5 with a default of 3. Because the minimum is 1, turning
        /// replication on always yields at least one copy.
        /// </summary>
        private int intReplicateCount_Minimum = 1;
        private int intReplicateCount_Maximum = 5;
        private int intReplicateCount_default = 3;
        private int intReplicateInterval_Maximum = 10;
        private int intReplicateInterval_default = 5;
        /// <summary>
        /// Starts as true, unlike the uninitialized booleans above, which start as false.
        /// </summary>
        private bool l_WatermarkToggle = true;
        /// <summary>
        /// Built at field initialization, before InitializeComponent, so any constructor step may
        /// already use it.
        /// </summary>
        private Telerik.WinControls.UI.RadButtonElement TraybarButton = new Telerik.WinControls.UI.RadButtonElement();
        /// <summary>
        /// Semicolon-separated list of image wildcards in the form used by the pattern part of a
        /// file-dialog filter. The list ends with a trailing semicolon.
        /// </summary>
        private string c_Image_Filter = "*.bmp;*.jpg;*.jpeg;*.gif;*.png;*.tif;*.tiff;*.dib;*.jfif;*.jpe;*.ico;";

        /// <summary>
        /// When bStartAppAfterReboot is true, the wait form is created but never shown, so the app
        /// starts without it.
        /// </summary>
        public frmScreenWatermarkMain(bool bStartAppAfterReboot)
        {
            // *** Wait Form 적용 ***
            Frm_WaitForm = new WaitForms.WaitForm();

            // The wait form is shown only for a normal start. After a reboot it is skipped.
            if (bStartAppAfterReboot == false)
            {
                // Shown with this form as the first argument while none of the form's own controls
                // have been built yet.
                Frm_WaitForm.Show(this, null);
            }

            // The form is activated for every instance, then minimized, emptied of its title and
            // hidden when it is not the master instance.
            this.Activate();
            if (clsGlobal.clsGlobal.g_IsMaster == false)
            {
                // Minimizing, clearing the caption and hiding happen before InitializeComponent.
                // Any window state or text that the designer code sets afterwards can override
                // these values.
                this.WindowState = FormWindowState.Minimized;
                this.Text = "";
                this.Hide();
            }

            // This call is required by the designer.
            InitializeComponent();

            // Add any initialization after the InitializeComponent() call.
            InitializeStep();
            // Must follow InitializeComponent, because rtfMain is only assigned there. Called
            // earlier, it would receive null.
            this.InitializeRTFDesigner(this.rtfMain);

            // *** 언어팩 설정 ***
            InitializeLanguage();
            // License text is loaded as a separate step after the general language set.
            InitializeLanguage_License();

            // 메뉴바 Frame 설정
            SetToolbarFrame();

            // 일부 Control에 대해 이미지 설정을 한다.
            SetImageToControls();

            // Runs last among the layout steps, after controls, language and images are applied,
            // so the form's final size is used when it is centred.
            clsCommon.main.CenterForm(this);

            // NetworkChange is a static event, so it keeps a reference to this form until the
            // handler is removed. .NET raises it on a worker thread, so the handler must marshal
            // any control access back to the UI thread.
            NetworkChange.NetworkAddressChanged += new NetworkAddressChangedEventHandler(AddressChangedCallback);
        }
    }
}
