/*
 * Builds and runs the frame of the screen watermark window. InitializeStep lays out the main,
 * wizard and licence screens, sets the spin ranges, the font and hotkey lists, a default policy
 * and the tray menu, and the two InitializeLanguage methods fill every caption from clsLang. On
 * Load the saved hotkey, policy file and options are read and a pipe server is started, and a
 * user's close only hides the window. The window really closes only when bExitApplication or
 * bCloseByUninstall is set, and closing unhooks the network callback and stops the pipe. The tray
 * icon reopens the window, asking a guest for the password first, while a timer and network
 * changes retry the register check until g_IsCheckedRegister is true.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Net.NetworkInformation;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace FolderProtect
{
    public partial class frmScreenWatermarkMain
    {
        // Set by the Exit page and the tray's Exit, so that FormClosing lets the window close
        // instead of hiding it to the tray.
        private bool bExitApplication;

        /// <summary>
        /// Creates the WPF text designer. It has a method of its own so that, where WPF is missing
        /// (Mono), only this method fails when it is compiled: InitializeComponent catches the
        /// TypeLoadException and goes on with rtfMain null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private BannerDesigner.Core.Views.BannerDesignerControl CreateRTFDesigner()
        {
            // NoInlining keeps this body out of InitializeComponent, so the missing WPF type fails
            // when this method is compiled, inside the caller's try, and not while the caller
            // itself is being compiled.
            return new BannerDesigner.Core.Views.BannerDesignerControl();
        }

        #region "Initialize"

        /// <summary>
        /// Lays out and fills the controls once, before the form is shown. Later steps read what it
        /// sets: DefaultWMText reads szDefaultFont, and LoadHotKeyData relies on the order of
        /// cboHotKey's items.
        /// </summary>
        private void InitializeStep()
        {
            // The designer gives the three screens placeholder sizes; each fills the window and
            // only one is visible at a time.
            panMain.Dock = DockStyle.Fill;
            panCreate.Dock = DockStyle.Fill;
            panLicense.Dock = DockStyle.Fill;
            // Only panMain starts visible. KeyDown reads panLicense.Visible and panCreate.Visible
            // to decide what Escape cancels, so these flags must track the screen that is really
            // showing.
            panMain.Visible = true;
            panCreate.Visible = false;
            panLicense.Visible = false;

            // The wizard: title bar, step menu on the left, the step panels in the rest.
            panCreate_Top.Dock = DockStyle.Top;
            panCreate_Menu.Dock = DockStyle.Left;
            // All six step panels fill the same area beside the step menu, so they overlap, and
            // the step that shows depends on which panels are visible.
            foreach (Panel pan in new Panel[] { pan00, pan00_Inv, pan01, pan02, pan03, panFinal }) pan.Dock = DockStyle.Fill;
            // The licence screen's sections stack from the top in the order the designer added them.
            foreach (Panel pan in new Panel[] { panLicense_Title, panLicense_Middle, panLicense_Current, panLicense_Middle_2, panLicense_Action, panLicense_Middle_3, panLicense_Info }) pan.Dock = DockStyle.Top;
            // The bottom bar keeps to the bottom edge, below the sections stacked from the top.
            panLicense_Bottom.Dock = DockStyle.Bottom;

            // The wizard's and licence screen's top and bottom bars share the panel background
            // colour from clsGlobal, and picSplit takes the border colour.
            panCreate_Top.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;
            panCreate_Bottom.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;
            panLicense_Title.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;
            panLicense_Bottom.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;
            picSplit.BackColor = clsGlobal.clsGlobal.g_BorderColor;

            // The designer's ranges are placeholders; the form's fields hold the real ones
            // (InitializeRTFDesigner sets the designer toolbar's).
            SetSpinRange(intFontSize, intFontSize_Minimum, intFontSize_Maximum, intFontSize_default);
            SetSpinRange(intTransparent, intTransparent_Minimum, intTransparent_Maximum, intTransparent_default);
            SetSpinRange(intAngle, intAngle_Minimum, intAngle_Maximum, intAngle_default);
            SetSpinRange(intLeft, intLeft_Minimum, intLeft_Maximum, intLeft_default);
            SetSpinRange(intTop, intTop_Minimum, intTop_Maximum, intTop_default);
            // The image layer's left and top spinners reuse the text layer's range and default, so
            // a change to intLeft_* or intTop_* affects both layers.
            SetSpinRange(intLeftImage, intLeft_Minimum, intLeft_Maximum, intLeft_default);
            SetSpinRange(intTopImage, intTop_Minimum, intTop_Maximum, intTop_default);
            SetSpinRange(intRatio, intRatio_Minimum, intRatio_Maximum, intRatio_default);
            SetSpinRange(intTransparentImage, intTransparentImage_Minimum, intTransparentImage_Maximum, intTransparentImage_default);
            SetSpinRange(intBackgroundTransparent, intBackgroundTransparent_Minimum, intBackgroundTransparent_Maximum, intBackgroundTransparent_default);
            SetSpinRange(intOutlineTransparent, intOutlineTransparent_Minimum, intOutlineTransparent_Maximum, intOutlineTransparent_default);
            SetSpinRange(intOutlineWidth, intOutlineWidth_Minimum, intOutlineWidth_Maximum, intOutlineWidth_default);
            SetSpinRange(intReplicateCount, intReplicateCount_Minimum, intReplicateCount_Maximum, intReplicateCount_default);
            SetSpinRange(intReplicateInterval, intReplicateInterval_Minimum, intReplicateInterval_Maximum, intReplicateInterval_default);

            // The installed fonts (InitializeRTFDesigner copies them to the toolbar's list).
            foreach (FontFamily family in new InstalledFontCollection().Families) cboFontList.Items.Add(family.Name);
            // This must be set before wm_data is built below, because DefaultWMText copies
            // szDefaultFont into every text layer.
            szDefaultFont = SystemFonts.MessageBoxFont.Name;

            // The hotkey list holds the letters A..Z, so an index is the key less Keys.A, as
            // LoadHotKeyData reads it.
            for (Keys key = Keys.A; key <= Keys.Z; key++) cboHotKey.Items.Add(key.ToString());

            // A new policy: the watermark on, the first text layer used, each layer centred with
            // the form's defaults.
            wm_data = new TypeWatermark();
            // The isUsed flags are ints, where 1 means on.
            wm_data.isUsed = 1;
            wm_data.InvisibleWM = "";
            // Every text layer starts from DefaultWMText: empty text, default font and size,
            // centred, and alignment 1.
            wm_data.wmText_01 = wm_data.wmText_02 = wm_data.wmText_03 = wm_data.wmText_04 = DefaultWMText();
            // Of the four text layers, only the first is marked as in use.
            wm_data.wmText_01.isUsed = 1;
            // The image layers start with no file, the default ratio and centred.
            wm_data.wmImage_01 = wm_data.wmImage_02 = wm_data.wmImage_03 = wm_data.wmImage_04 = DefaultWMImage();

            // The tray menu: three information lines, then 'View Screen' and 'Exit'. The icon
            // opens it on a right click.
            mnuVersionNo.Enabled = false;
            mnuClient.Enabled = false;
            mnuSerialNo.Enabled = false;
            mnuViewConsole.Click += new EventHandler(mnuViewConsole_Click);
            // The tray's Exit shares cmdClose_Click, so it sets bExitApplication and closes the
            // window exactly like the Exit page.
            mnuExit.Click += new EventHandler(cmdClose_Click);
            // A MenuItem with the caption "-" is drawn as a separator between the information
            // lines and the commands.
            contextMenu1 = new System.Windows.Forms.ContextMenu(new MenuItem[] { mnuVersionNo, mnuClient, mnuSerialNo, new MenuItem("-"), mnuViewConsole, mnuExit });
            MyNotify.ContextMenu = contextMenu1;
        }

        /// <summary>
        /// Copies the form's range and default into one spinner. The bounds are set before the
        /// value, so the default is applied within the new range and not the designer's placeholder
        /// range.
        /// </summary>
        private void SetSpinRange(RadSpinEditor spn, int nMinimum, int nMaximum, int nDefault)
        {
            spn.Minimum = nMinimum;
            spn.Maximum = nMaximum;
            spn.Value = nDefault;
        }

        /// <summary>
        /// Builds a text layer from the form's defaults. It reads szDefaultFont, so it gives the
        /// right font only after InitializeStep has set that field.
        /// </summary>
        private TypeWMText DefaultWMText()
        {
            TypeWMText wmText = new TypeWMText();
            wmText.wmText = "";
            wmText.wmTextFontName = szDefaultFont;
            wmText.wmTextFontSize = intFontSize_default;
            wmText.wmTextPosition = (int)WMPosition.WM_Center_Middle;
            wmText.wmTextAlign = 1;
            // Transparencies are stored as densities (100 - transparency).
            wmText.wmTextDensity = 100 - intTransparent_default;
            wmText.wmTextBoxTransparent = 100 - intBackgroundTransparent_default;
            wmText.wmOutlineTransparent = 100 - intOutlineTransparent_default;
            wmText.wmOutlineWidth = intOutlineWidth_default;
            wmText.wmRepeatCount = intReplicateCount_default;
            wmText.wmRepeatLineInt = intReplicateInterval_default;
            return wmText;
        }

        /// <summary>
        /// Builds an image layer with no file, the default ratio, centred, and its transparency
        /// stored as a density the same way as for text.
        /// </summary>
        private TypeWMImage DefaultWMImage()
        {
            TypeWMImage wmImage = new TypeWMImage();
            wmImage.wmImageFile = "";
            wmImage.wmImageRatio = intRatio_default;
            wmImage.wmImagePosition = (int)WMPosition.WM_Center_Middle;
            wmImage.wmImageDensity = 100 - intTransparentImage_default;
            return wmImage;
        }

        /// <summary>
        /// Only assigns Text properties from clsLang's static strings and refreshes the tray lines,
        /// so running it again just sets the same captions again.
        /// </summary>
        private void InitializeLanguage()
        {
            this.Text = clsLang.clsLang.msg_company_name;
            MyNotify.Text = clsLang.clsLang.msg_company_name;

            // Main pages
            mainPage_Dummy.Text = clsLang.clsLang.msg_company_name;
            mainPage_Create.Text = clsLang.clsLang.msg_watermark_policy;
            mainPage_Import.Text = clsLang.clsLang.msg_policy_export_import;
            mainPage_AutoInstall.Text = clsLang.clsLang.msg_auto_install_menu;
            mainPage_ChangePassword.Text = clsLang.clsLang.msg_page_change_email_and_password;
            mainPage_Option.Text = clsLang.clsLang.msg_page_option;
            mainPage_Purchase.Text = clsLang.clsLang.msg_product_information;
            mainPage_Exit.Text = clsLang.clsLang.msg_exit;

            lblCreateMain.Text = clsLang.clsLang.msg_watermark_policy;
            cmdCreate.Text = clsLang.clsLang.msg_watermark_edit_policy;

            lblImportTitle.Text = clsLang.clsLang.msg_policy_export_import_desc;
            cmdExport.Text = clsLang.clsLang.msg_policy_export;
            cmdImport.Text = clsLang.clsLang.msg_policy_import;
            // The description is three clsLang strings joined with "\n", so the label shows them
            // on separate lines.
            lblExportToServer.Text = clsLang.clsLang.msg_export_to_server_desc + "\n" + clsLang.clsLang.msg_export_to_server_desc_01 + "\n" + clsLang.clsLang.msg_export_to_server_desc_02;
            cmdExportToServer.Text = clsLang.clsLang.msg_export_to_server;

            // "\n\n" leaves a blank line between the heading and the three numbered steps.
            lblAutoTitle.Text = clsLang.clsLang.msg_auto_howto + "\n\n" + clsLang.clsLang.msg_auto_step_01 + "\n" + clsLang.clsLang.msg_auto_step_02 + "\n" + clsLang.clsLang.msg_auto_step_03;
            lblSerialNoAuto.Text = clsLang.clsLang.msg_auto_serialno;
            optSerialNotUsed.Text = clsLang.clsLang.msg_auto_serialno_none;
            optSerialNoToDesktop.Text = clsLang.clsLang.msg_auto_serialno_desktop;
            optSerialNoToMyDocument.Text = clsLang.clsLang.msg_auto_serialno_mydocument;
            chkSilentInstall.Text = clsLang.clsLang.msg_auto_silent_install;
            chkHideIcon.Text = clsLang.clsLang.msg_auto_hide_icon;
            chkHideMenu.Text = clsLang.clsLang.msg_auto_hide_menu;
            chkHideUninstallList.Text = clsLang.clsLang.msg_auto_hide_addremove_menu;
            chkSupressWindow_Auto.Text = clsLang.clsLang.msg_auto_run_on_tray;
            cmdHelp.Text = clsLang.clsLang.msg_auto_howto;
            cmdAutoSetup.Text = clsLang.clsLang.msg_auto_install_menu;

            grpEMail.Text = clsLang.clsLang.msg_email;
            lblChangeEMail.Text = clsLang.clsLang.msg_change_email_title;
            lblUpdateEMail.Text = clsLang.clsLang.msg_email;
            cmdUpdateEMail.Text = clsLang.clsLang.msg_email_update;
            grpPassword.Text = clsLang.clsLang.msg_password;
            lblChangePassword.Text = clsLang.clsLang.msg_change_password_title;
            lblCurPassword.Text = clsLang.clsLang.msg_change_cur_password;
            lblPassword.Text = clsLang.clsLang.msg_change_chg_password;
            lblConfirmPassword.Text = clsLang.clsLang.msg_change_input_chg_password;
            chkSavePassword.Text = clsLang.clsLang.msg_change_save_to_server;
            cmdChangePassword.Text = clsLang.clsLang.msg_password_update;

            cmdOptionApply.Text = clsLang.clsLang.msg_short_apply;
            cmdOptionCancel.Text = clsLang.clsLang.msg_short_cancel;
            grpProxy.Text = clsLang.clsLang.msg_proxy_title;
            optUseDefaultProxy.Text = clsLang.clsLang.msg_proxy_default_proxy;
            optNonUseProxy.Text = clsLang.clsLang.msg_proxy_dont_use_proxy;
            optUseCusomtProxy.Text = clsLang.clsLang.msg_proxy_custom_proxy;
            lblProxyIP.Text = clsLang.clsLang.msg_proxy_ip_address;
            lblProxyPort.Text = clsLang.clsLang.msg_proxy_port;
            chkIsUseCredential.Text = clsLang.clsLang.msg_proxy_user_credential;
            lblUserName.Text = clsLang.clsLang.msg_proxy_username;
            lblUserPasswrd.Text = clsLang.clsLang.msg_proxy_password;
            grpVersionUp.Text = clsLang.clsLang.msg_update_auto_title;
            chkAutoVersionUp.Text = clsLang.clsLang.msg_update_auto_title;
            lblAutoVersionUp.Text = clsLang.clsLang.msg_update_select;
            cmdPatchDownload.Text = clsLang.clsLang.msg_update_patch_download;
            cmdViewVersionHistory.Text = clsLang.clsLang.msg_update_patch_history;
            chkAutoVersionUp_Stop.Text = clsLang.clsLang.msg_versionup_test_temp_stop;

            cmdClose.Text = clsLang.clsLang.msg_ok;

            // Wizard
            lblCreate.Text = clsLang.clsLang.msg_watermark_edit_policy;
            lblMenu00.Text = clsLang.clsLang.msg_watermark_text;
            lblMenu00_Inv.Text = clsLang.clsLang.msg_watermark_invisible;
            lblMenu01.Text = clsLang.clsLang.msg_watermark_image;
            lblMenu02.Text = clsLang.clsLang.msg_watermark_preview;
            lblMenu03.Text = clsLang.clsLang.msg_watermark_howto_apply;
            lblMenu04.Text = clsLang.clsLang.msg_watermark_apply;
            cmdQuitCreate.Text = clsLang.clsLang.msg_close;
            cmdPrev.Text = clsLang.clsLang.msg_prev;
            cmdNext.Text = clsLang.clsLang.msg_next;
            cmdCancel.Text = clsLang.clsLang.msg_cancel;

            // Each layer tab's caption is the localized word followed by its number, 1 to 4.
            WM_Text_01.Text = clsLang.clsLang.msg_watermark_text_no + " 1";
            WM_Text_02.Text = clsLang.clsLang.msg_watermark_text_no + " 2";
            WM_Text_03.Text = clsLang.clsLang.msg_watermark_text_no + " 3";
            WM_Text_04.Text = clsLang.clsLang.msg_watermark_text_no + " 4";
            chkIsUseWM.Text = clsLang.clsLang.msg_doc_is_use_watermark;
            lblPosition.Text = clsLang.clsLang.msg_doc_wm_position;
            lblAngle.Text = clsLang.clsLang.msg_watermark_angle;
            lblLeft.Text = clsLang.clsLang.msg_watermark_left;
            lblTop.Text = clsLang.clsLang.msg_watermark_top;
            lblZoom.Text = clsLang.clsLang.msg_watermark_zoom;
            lblTransparentRTF.Text = clsLang.clsLang.msg_doc_wm_transparent;
            chkIsUseBox.Text = clsLang.clsLang.msg_wm_is_use_backgroundbox;
            lblTransparentBackground.Text = clsLang.clsLang.msg_doc_wm_transparent;
            chkIsUseOutline.Text = clsLang.clsLang.msg_wm_is_use_outline;
            lblTransparentOutline.Text = clsLang.clsLang.msg_doc_wm_transparent;
            lblWidthOutline.Text = clsLang.clsLang.msg_wm_is_use_width;
            chkIsUseReplicate.Text = clsLang.clsLang.msg_wm_is_use_duplicate;
            lblReplicateCount.Text = clsLang.clsLang.msg_wm_duplicate_count;
            lblReplicateInterval.Text = clsLang.clsLang.msg_wm_duplicate_interval;
            cmdMetaText.Text = clsLang.clsLang.msg_watermark_meta_text;
            lblMetaInfo.Text = clsLang.clsLang.msg_watermark_meta_desc;
            // The hidden single-style editors
            lblWMText.Text = clsLang.clsLang.msg_doc_wm_text;
            lblFontName.Text = clsLang.clsLang.msg_doc_wm_fontname;
            lblFontSize.Text = clsLang.clsLang.msg_doc_wm_fontsize;
            chkBold.Text = clsLang.clsLang.msg_doc_wm_bold;
            chkItalic.Text = clsLang.clsLang.msg_doc_wm_italic;
            lblColor.Text = clsLang.clsLang.msg_doc_wm_color;
            lblTransparent.Text = clsLang.clsLang.msg_doc_wm_transparent;
            lblAlign.Text = clsLang.clsLang.msg_watermark_align;
            optLeft.Text = clsLang.clsLang.msg_watermark_left;
            optCenter.Text = clsLang.clsLang.msg_watermark_middle;
            optRight.Text = clsLang.clsLang.msg_watermark_right;

            lblInvisibleWM_01.Text = clsLang.clsLang.msg_invisible_desc + "\n\n" + clsLang.clsLang.msg_invisible_format;
            lblInvisibleWM_02.Text = clsLang.clsLang.msg_invisible_tool + "\n" + clsLang.clsLang.msg_tool_download;
            cmdMetaText_Inv.Text = clsLang.clsLang.msg_watermark_meta_text;
            lblMetaInfo_Inv.Text = clsLang.clsLang.msg_watermark_meta_desc;

            WM_Image_01.Text = clsLang.clsLang.msg_watermark_image_no + " 1";
            WM_Image_02.Text = clsLang.clsLang.msg_watermark_image_no + " 2";
            WM_Image_03.Text = clsLang.clsLang.msg_watermark_image_no + " 3";
            WM_Image_04.Text = clsLang.clsLang.msg_watermark_image_no + " 4";
            chkIsUseWM_Image.Text = clsLang.clsLang.msg_doc_is_use_watermark;
            lblImageFile.Text = clsLang.clsLang.msg_watermark_image_file;
            cmdSelectImageFile.Text = clsLang.clsLang.msg_watermark_select_image_file;
            lblRatio.Text = clsLang.clsLang.msg_watermark_ratio;
            lblTransparentImage.Text = clsLang.clsLang.msg_doc_wm_transparent;
            lblPositionImage.Text = clsLang.clsLang.msg_doc_wm_position;
            lblLeftImage.Text = clsLang.clsLang.msg_watermark_left;
            lblTopImage.Text = clsLang.clsLang.msg_watermark_top;

            lblPreviewInfo.Text = clsLang.clsLang.msg_watermark_preview_info;
            chkIsGuideLine.Text = clsLang.clsLang.msg_watermark_guide_line;
            chkIsStartWatermark.Text = clsLang.clsLang.msg_doc_is_use_watermark;
            chkUsingHotKey.Text = clsLang.clsLang.msg_hotkey_for_showhide;
            chkCtrl.Text = clsLang.clsLang.msg_ctrl;
            chkAlt.Text = clsLang.clsLang.msg_alt;
            chkShift.Text = clsLang.clsLang.msg_shift;
            lblFinalInfo.Text = clsLang.clsLang.msg_watermark_applying_policy;

            // Position menus (text and image)
            mnuWM_Left_Top.Text = mnuWM_Left_Top_Image.Text = clsLang.clsLang.msg_doc_wm_left_top;
            mnuWM_Center_Top.Text = mnuWM_Center_Top_Image.Text = clsLang.clsLang.msg_doc_wm_center_top;
            mnuWM_Right_Top.Text = mnuWM_Right_Top_Image.Text = clsLang.clsLang.msg_doc_wm_right_top;
            mnuWM_Left_Middle.Text = mnuWM_Left_Middle_Image.Text = clsLang.clsLang.msg_doc_wm_left_middle;
            mnuWM_Center_Middle.Text = mnuWM_Center_Middle_Image.Text = clsLang.clsLang.msg_doc_wm_center_middle;
            mnuWM_Right_Mdiile.Text = mnuWM_Right_Mdiile_Image.Text = clsLang.clsLang.msg_doc_wm_right_middle;
            mnuWM_Left_Bottom.Text = mnuWM_Left_Bottom_Image.Text = clsLang.clsLang.msg_doc_wm_left_bottom;
            mnuWM_Center_Bottom.Text = mnuWM_Center_Bottom_Image.Text = clsLang.clsLang.msg_doc_wm_center_bottom;
            mnuWM_Right_Bottom.Text = mnuWM_Right_Bottom_Image.Text = clsLang.clsLang.msg_doc_wm_right_bottom;
            mnuWM_Diagonal.Text = clsLang.clsLang.msg_doc_wm_diagonal;
            mnuWM_Diagonal_Reverse.Text = clsLang.clsLang.msg_watermark_reverse_diagonal;
            mnuWM_Corner.Text = mnuWM_Corner_Image.Text = clsLang.clsLang.msg_watermark_corner;
            mnuWM_Corner_Ignore_Align.Text = clsLang.clsLang.msg_watermark_corner_ignore_align;
            mnuWM_Fit_Stretch.Text = mnuWM_Fit_Stretch_Image.Text = clsLang.clsLang.msg_watermark_fit_to_paper;
            mnuWM_Fit_Width.Text = mnuWM_Fit_Width_Image.Text = clsLang.clsLang.msg_watermark_fit_to_width;
            mnuWM_Fit_Tile.Text = mnuWM_Fit_Tile_Image.Text = clsLang.clsLang.msg_watermark_fit_to_tile;
            mnuWM_User_Defined.Text = mnuWM_User_Defined_Image.Text = clsLang.clsLang.msg_watermark_user_defined;

            // Tray menu
            SetTrayMenuInfo();
            mnuViewConsole.Text = clsLang.clsLang.msg_tray_viewconsole;
            mnuExit.Text = clsLang.clsLang.msg_exit;
        }

        /// <summary>
        /// Fills the captions of the purchase page and the licence key screen. It is kept apart
        /// from InitializeLanguage so these captions can be set on their own.
        /// </summary>
        private void InitializeLanguage_License()
        {
            // Purchase page
            lblProductType_c.Text = clsLang.clsLang.msg_product_type;
            lblSerialNo_c.Text = clsLang.clsLang.msg_serialno;
            lblExpireDate_c.Text = clsLang.clsLang.msg_expire_date;
            lblPurchase.Text = clsLang.clsLang.msg_purchase_link;
            cmdPurchase.Text = clsLang.clsLang.msg_purchase;
            cmdLicense.Text = clsLang.clsLang.msg_register_licensekey;
            // The link caption is the localized 'visit' text followed by clsWEB's g_szDomain_View.
            linkMainPage.Text = clsLang.clsLang.msg_visit_page + ": " + clsWEB.clsWEB.g_szDomain_View;

            // Licence key screen
            lblLicMessage.Text = clsLang.clsLang.msg_register_licensekey_serialno;
            lblProductInformation.Text = clsLang.clsLang.msg_product_information;
            lblLicSerialNo_c.Text = clsLang.clsLang.msg_serialno;
            lblLicProductType_c.Text = clsLang.clsLang.msg_product_type;
            lblLicExpireDate_c.Text = clsLang.clsLang.msg_expire_date;
            lblLicenseKeyInformation.Text = clsLang.clsLang.msg_licensekey_information;
            lblLicLicensekey_c.Text = clsLang.clsLang.msg_licensekey;
            cmdLicenseOK.Text = clsLang.clsLang.msg_register;
            cmdCheckRemainder.Text = clsLang.clsLang.msg_license_usage_info;
            linkGetLicenseKey.Text = clsLang.clsLang.msg_licensekey_forgot;
            lblLicenseKeyInformation_2.Text = clsLang.clsLang.msg_licensekey_latest;
            lblLicLicensekey_c2.Text = clsLang.clsLang.msg_licensekey;
            lblLicPurchaseDate_c.Text = clsLang.clsLang.msg_purchase_date;
            lblLicPurchaseCount_c.Text = clsLang.clsLang.msg_purchase_period;
            lblLicLinkDate_c.Text = clsLang.clsLang.msg_register_date;
            cmdLicenseCancel.Text = clsLang.clsLang.msg_cancel;
        }

        // The tray's information lines show the current version, client and serial number.
        private void SetTrayMenuInfo()
        {
            // The values are read from clsGlobal at call time, so a later call picks up a changed
            // version, client or serial number.
            mnuVersionNo.Text = clsLang.clsLang.msg_version_no + " " + clsGlobal.clsGlobal.g_VersionNo;
            mnuClient.Text = clsGlobal.clsGlobal.g_ClientName;
            mnuSerialNo.Text = clsLang.clsLang.msg_serialno + " " + clsGlobal.clsGlobal.g_SerialNo;
        }

        /// <summary>
        /// Adds the tray button to the title bar. Each call subscribes the handler and inserts the
        /// element again, so it should run once per form.
        /// </summary>
        private void SetToolbarFrame()
        {
            // A 'move to tray' button left of the title bar's system buttons.
            TraybarButton.Text = "_";
            TraybarButton.ToolTipText = clsLang.clsLang.msg_movetotray;
            TraybarButton.Click += new EventHandler(TraybarButton_Click);
            // Inserting at index 0 puts the button before the title bar's other system buttons.
            this.FormElement.TitleBar.SystemButtons.Children.Insert(0, TraybarButton);
        }

        /// <summary>
        /// The window and the tray icon use the same icon resource, and both back buttons start
        /// with the enabled arrow image.
        /// </summary>
        private void SetImageToControls()
        {
            this.Icon = Properties.Resources.ScreenWatermark;
            MyNotify.Icon = Properties.Resources.ScreenWatermark;
            cmdToHome05.Image = Properties.Resources.back_click;
            cmdToHomeLicense.Image = Properties.Resources.back_click;
        }

        #endregion

        #region "Form events"

        /// <summary>
        /// The wait form is disposed first. After that the saved hotkey, the policy in
        /// WatermarkFilePath and the option page are loaded, in that order.
        /// </summary>
        private void frmScreenWatermarkMain_Load(object sender, EventArgs e)
        {
            Frm_WaitForm.Dispose();

            LoadHotKeyData();
            LoadWatermarkFromFile(WatermarkFilePath);
            FillOptionPage();

            // The uninstaller asks the program to close through this pipe server.
            refPipeServer = new clsPipeServer.main(this);
            refPipeServer.Start();

            // The tray icon is shown last, so the tray menu can only be used after loading has
            // finished.
            MyNotify.Visible = true;
        }

        /// <summary>
        /// Runs once, after the first show. A signed-in user gets the window brought to the front
        /// through clsCommon.main.
        /// </summary>
        private void frmScreenWatermarkMain_Shown(object sender, EventArgs e)
        {
            // A guest runs in the tray only.
            if (clsGlobal.clsGlobal.g_IsMaster == false)
            {
                this.Hide();
                return;
            }
            clsCommon.main.SetForegroundWindow(this.Handle);
        }

        /// <summary>
        /// The licence screen is checked before the wizard. The cancel handlers are called with
        /// null event arguments and only when their button is enabled, so Escape never does what
        /// the button could not.
        /// </summary>
        private void frmScreenWatermarkMain_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape cancels the screen that is showing.
            if (e.KeyCode != Keys.Escape) return;
            if (panLicense.Visible && cmdLicenseCancel.Enabled) cmdLicenseCancel_Click(sender, null);
            else if (panCreate.Visible && cmdCancel.Enabled) cmdCancel_Click(sender, null);
        }

        /// <summary>
        /// Any reason other than a user's close, such as a Windows shutdown, closes the form even
        /// when neither flag is set.
        /// </summary>
        private void frmScreenWatermarkMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A user's close only hides the window: the program goes on in the tray.
            if (e.CloseReason == CloseReason.UserClosing && bExitApplication == false && bCloseByUninstall == false)
            {
                e.Cancel = true;
                this.Hide();
                return;
            }

            // NetworkChange is static and would keep the form alive.
            NetworkChange.NetworkAddressChanged -= new NetworkAddressChangedEventHandler(AddressChangedCallback);
            // refPipeServer is null if Load did not get as far as creating it, so it is stopped
            // only when it exists.
            if (refPipeServer != null) refPipeServer.Stop();
            MyNotify.Visible = false;
        }

        #endregion

        #region "Main pages"

        /// <summary>
        /// Cancelling the change keeps the name strip from being opened as a page.
        /// </summary>
        private void mainPage_SelectedPageChanging(object sender, RadPageViewCancelEventArgs e)
        {
            // The first strip item only shows the product name.
            if (e.Page == mainPage_Dummy) e.Cancel = true;
        }

        /// <summary>
        /// Only the option, account and purchase pages are refilled. The other pages keep what
        /// their controls already hold.
        /// </summary>
        private void mainPage_SelectedPageChanged(object sender, EventArgs e)
        {
            // Each page shows the current values when it is opened.
            if (mainPage.SelectedPage == mainPage_Option) FillOptionPage();
            else if (mainPage.SelectedPage == mainPage_ChangePassword) FillAccountPage();
            else if (mainPage.SelectedPage == mainPage_Purchase) FillPurchasePage();
        }

        // The back buttons of the wizard and the licence screen: greyed when disabled, shaded
        // under the mouse and darker while pressed.
        private void cmdToHome01_EnabledChanged(object sender, EventArgs e)
        {
            // The disabled image is made at run time from the same back_click resource, so only
            // one bitmap is stored.
            RadButton cmd = (RadButton)sender;
            cmd.Image = cmd.Enabled ? Properties.Resources.back_click : ToolStripRenderer.CreateDisabledImage(Properties.Resources.back_click);
        }

        private void cmdToHome01_MouseDown(object sender, MouseEventArgs e)
        {
            ((RadButton)sender).BackColor = clsGlobal.clsGlobal.g_Unselect_TextColor;
        }

        private void cmdToHome01_MouseEnter(object sender, EventArgs e)
        {
            ((RadButton)sender).BackColor = clsGlobal.clsGlobal.g_BorderColor;
        }

        private void cmdToHome01_MouseLeave(object sender, EventArgs e)
        {
            ((RadButton)sender).ResetBackColor();
        }

        #endregion

        #region "Tray and exit"

        /// <summary>
        /// A left click opens the window through the same path as the tray's View Screen, including
        /// the password check for a guest.
        /// </summary>
        private void MyNotify_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                mnuViewConsole_Click(sender, e);
            }
            else if (e.Button == MouseButtons.Right)
            {
                // The icon opens contextMenu1 when the button is released; its lines are brought
                // up to date first. Only a signed-in user may end the program.
                SetTrayMenuInfo();
                // Exit is enabled only when g_IsMaster is true, so a guest can reopen the window
                // but cannot end the program from the tray.
                mnuExit.Enabled = clsGlobal.clsGlobal.g_IsMaster;
            }
        }

        /// <summary>
        /// When the logon dialog is cancelled, g_IsMaster stays false and the window stays hidden.
        /// Once it returns OK, g_IsMaster stays true, so later calls skip the prompt.
        /// </summary>
        private void mnuViewConsole_Click(object sender, EventArgs e)
        {
            // A guest has not signed in: the window opens only after the password is entered.
            if (clsGlobal.clsGlobal.g_IsMaster == false)
            {
                using (frmLogon frm = new frmLogon(clsLang.clsLang.msg_logon))
                {
                    if (frm.ShowDialog() != DialogResult.OK) return;
                }
                clsGlobal.clsGlobal.g_IsMaster = true;
            }
            this.Show();
            // Setting Normal restores a minimized window, and Activate then brings it to the
            // front.
            this.WindowState = FormWindowState.Normal;
            this.Activate();
        }

        /// <summary>
        /// Only hides the window, so FormClosing does not run and the program keeps going in the
        /// tray.
        /// </summary>
        private void TraybarButton_Click(object sender, EventArgs e)
        {
            this.Hide();
        }

        /// <summary>
        /// The flag is set before Close, so FormClosing sees it and lets the window close instead
        /// of hiding it.
        /// </summary>
        private void cmdClose_Click(object sender, EventArgs e)
        {
            bExitApplication = true;
            this.Close();
        }

        private void tmrCloseMain_Tick(object sender, EventArgs e)
        {
            // The timer is stopped first so it ticks once. bCloseByUninstall is already set, so
            // FormClosing lets this Close through whatever reason it reports.
            tmrCloseMain.Stop();
            this.Close();
        }

        /// <summary>
        /// Called by refPipeServer on its own thread when the uninstaller asks the program to
        /// close; tmrCloseMain closes the window on the UI thread.
        /// </summary>
        public void CloseByUninstall()
        {
            // The flag is set before the timer is started, so it is in place when the timer's
            // Close reaches FormClosing. BeginInvoke returns at once, so the pipe thread is not
            // blocked.
            bCloseByUninstall = true;
            this.BeginInvoke(new MethodInvoker(tmrCloseMain.Start));
        }

        #endregion

        #region "Network and register"

        /// <summary>
        /// Checks for a live window handle first, because BeginInvoke needs one. The re-posted call
        /// runs on the UI thread, where InvokeRequired is false, and goes on to the check.
        /// </summary>
        private void AddressChangedCallback(object sender, EventArgs e)
        {
            // Raised on a background thread: the work is passed to the UI thread.
            if (this.IsDisposed || this.IsHandleCreated == false) return;
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new EventHandler(AddressChangedCallback), sender, e);
                return;
            }
            // When the network is back, the register check that failed is tried again now.
            tmrCheckRegisterUntilSuccess_Tick(sender, e);
        }

        /// <summary>
        /// While g_IsCheckedRegister is false, each tick asks clsRegister to try the register check
        /// again. Once it is true, the timer stops, and a later call from the network callback just
        /// stops it again.
        /// </summary>
        private void tmrCheckRegisterUntilSuccess_Tick(object sender, EventArgs e)
        {
            if (clsGlobal.clsGlobal.g_IsCheckedRegister == false)
            {
                clsRegister.clsRegister.RetryCheckedRegisterUntilSuccess();
            }
            else
            {
                tmrCheckRegisterUntilSuccess.Stop();
            }
        }

        #endregion
    }
}
