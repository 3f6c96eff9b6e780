using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace FolderProtect
{
    public partial class frmScreenWatermarkMain
    {
        // The auto-install step writes the serial number and the setup options for the agent's
        // setup into one folder: the desktop or My Documents.
        private const string c_AutoSerialNoFile = "SerNoOfSWM.txt";
        private const string c_AutoSetupOptionFile = "AutoSetupOfSWM.ini";

        #region "Password and e-mail"

        // Called by the frame when mainPage_ChangePassword is shown.
        private void FillAccountPage()
        {
            txtCurPassword.Text = "";
            txtPassword.Text = "";
            txtPasswordConfirm.Text = "";
            txtUpdateEMail.Text = clsGlobal.clsGlobal.g_EMail;
            txtCurPassword_TextChanged(null, null);
            txtUpdateEMail_TextChanged(null, null);
        }

        /// <summary>
        /// The passwords are trimmed as frmPassword_NoInternet and frmLogon trim them. The new one
        /// is stored encrypted with its 'save to server' flag; no server call exists for it.
        /// </summary>
        private void cmdChangePassword_Click(object sender, EventArgs e)
        {
            string szCurrent = txtCurPassword.Text.Trim();
            string szPassword = txtPassword.Text.Trim();
            string szMsg = null;
            if (szCurrent != clsCommon.main.DecryptString(clsGlobal.clsGlobal.g_Password))
            {
                szMsg = clsLang.clsLang.msg_com_wrong_password;
                txtCurPassword.Text = "";
            }
            else if (szPassword != txtPasswordConfirm.Text.Trim())
            {
                szMsg = clsLang.clsLang.msg_com_compare_password;
            }
            else if (szPassword == szCurrent)
            {
                szMsg = clsLang.clsLang.msg_change_same_password;
            }
            if (szMsg != null)
            {
                clsCommon.main.ShowMyMessageBox(this, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Warning, "");
                return;
            }

            string szEncrypted = clsCommon.main.EncryptString(szPassword);
            if (clsSQLite.clsSQLite.SetRegisterPassword(szEncrypted, chkSavePassword.Checked) == false)
            {
                clsCommon.main.ShowMyMessageBox(this, clsLang.clsLang.msg_com_password_fail_register, MessageBoxButtons.OK, clsCommon.main.MessageType.Error, "");
                return;
            }
            clsGlobal.clsGlobal.g_Password = szEncrypted;
            txtCurPassword.Text = "";
            txtPassword.Text = "";
            txtPasswordConfirm.Text = "";
            clsCommon.main.ShowMyMessageBox(this, clsLang.clsLang.msg_com_password_change_success, MessageBoxButtons.OK, clsCommon.main.MessageType.Notify, "");
        }

        // Shared by the three password boxes.
        private void txtCurPassword_TextChanged(object sender, EventArgs e)
        {
            cmdChangePassword.Enabled = txtCurPassword.Text.Trim().Length > 0 && txtPassword.Text.Trim().Length > 0 && txtPasswordConfirm.Text.Trim().Length > 0;
        }

        /// <summary>
        /// Keeps the address with the product information; no server call exists for it.
        /// </summary>
        private void cmdUpdateEMail_Click(object sender, EventArgs e)
        {
            string szEMail = txtUpdateEMail.Text.Trim();
            if (Regex.IsMatch(szEMail, @"^[^@\s""]+@[^@\s""]+\.[^@\s""]+$") == false)
            {
                clsCommon.main.ShowMyMessageBox(this, clsLang.clsLang.msg_input_email_correctly, MessageBoxButtons.OK, clsCommon.main.MessageType.Warning, "");
                txtUpdateEMail.Select();
                return;
            }
            clsGlobal.clsGlobal.g_EMail = szEMail;
            clsRegister.clsRegister.UpdateProdInfo();
            txtUpdateEMail.Text = szEMail;
        }

        private void txtUpdateEMail_TextChanged(object sender, EventArgs e)
        {
            string szEMail = txtUpdateEMail.Text.Trim();
            cmdUpdateEMail.Enabled = szEMail.Length > 0 && szEMail != clsGlobal.clsGlobal.g_EMail;
        }

        #endregion

        #region "Product and licence"

        // Called by the frame when mainPage_Purchase is shown.
        private void FillPurchasePage()
        {
            ShowProductInfo(lblProductType, txtSerialNo, lblExpireDate);
        }

        // Product type, serial number and expiry date, as frmLicenseResult shows them.
        private void ShowProductInfo(Control lblType, Control txtSerial, Control lblExpire)
        {
            lblType.Text = clsGlobal.clsGlobal.g_IsGenuine ? clsLang.clsLang.msg_product_type_genuine : clsLang.clsLang.msg_product_type_evaluation;
            txtSerial.Text = clsGlobal.clsGlobal.g_SerialNo;
            lblExpire.Text = clsGlobal.clsGlobal.g_IsUnlimitedLicense ? clsLang.clsLang.msg_unlimited_license : UnixDateText(clsGlobal.clsGlobal.g_UnixExpireDate);
        }

        // Zero means no date is known.
        private static string UnixDateText(long dwUnixTime)
        {
            return dwUnixTime != 0 ? clsCommon.main.UnixTimeStampToDateTime(dwUnixTime).ToShortDateString() : "";
        }

        private void OpenWebPage(string szURL)
        {
            try
            {
                Process.Start(szURL);
            }
            catch (Exception ex)
            {
                clsLog.main.WriteLogFile(string.Format("Error on opening {0} Error={1}", szURL, ex.Message), clsLog.main.LogType.Error);
                clsCommon.main.ShowMyMessageBox(this, string.Format(clsLang.clsLang.msg_com_error_01, szURL), MessageBoxButtons.OK, clsCommon.main.MessageType.Error, "");
            }
        }

        // The server gives the payment page with the product information; without one the
        // vendor's page is opened.
        private void cmdPurchase_Click(object sender, EventArgs e)
        {
            if (clsGlobal.clsGlobal.g_PayPage.Length > 0) OpenWebPage(clsGlobal.clsGlobal.g_PayPage);
            else linkMainPage_Click(sender, e);
        }

        private void linkMainPage_Click(object sender, EventArgs e)
        {
            OpenWebPage("http://" + clsWEB.clsWEB.g_szDomain_View);
        }

        /// <summary>
        /// Shows panLicense with the current licence and, when a key is linked, the latest key.
        /// </summary>
        private void cmdLicense_Click(object sender, EventArgs e)
        {
            FillLicensePanel();
            txtLicenseKey.Text = "";
            panMain.Visible = false;
            panLicense.Visible = true;
        }

        private void FillLicensePanel()
        {
            ShowProductInfo(lblLicProductType, txtLicSerialNo, lblLicExpireDate);
            panLicense_Info.Visible = clsGlobal.clsGlobal.g_Link_LicenseKey.Length > 0;
            txtLatestLicenseKey.Text = clsGlobal.clsGlobal.g_Link_LicenseKey;
            lblLicPurchaseDate.Text = UnixDateText(clsGlobal.clsGlobal.g_Link_PurchaseDate);
            lblLicPurchaseCount.Text = clsGlobal.clsGlobal.g_Link_YearCount + " " + clsLang.clsLang.msg_year;
            lblLicLinkDate.Text = UnixDateText(clsGlobal.clsGlobal.g_Link_LinkDate);
        }

        // The typed key without the mask's dash and prompts (the designer's TextMaskFormat).
        private string TypedLicenseKey()
        {
            return txtLicenseKey.Text.Replace("-", "").Replace("_", "").Trim();
        }

        private void cmdLicenseOK_Click(object sender, EventArgs e)
        {
            string szKey = TypedLicenseKey();
            if (szKey.Length != 10)
            {
                clsCommon.main.ShowMyMessageBox(this, clsLang.clsLang.msg_register_input_licensekey, MessageBoxButtons.OK, clsCommon.main.MessageType.Warning, "");
                txtLicenseKey.Select();
                return;
            }

            string szMsg;
            clsCommon.main.MessageType msgType = clsCommon.main.MessageType.Error;
            switch (clsRegister.clsRegister.SetLinkLicenseKey(clsGlobal.clsGlobal.g_SerialNo, szKey))
            {
                case clsRegister.clsRegister.LicenseType.Success:
                    szMsg = clsLang.clsLang.msg_register_success_licensekey;
                    msgType = clsCommon.main.MessageType.Notify;
                    FillPurchasePage();
                    FillLicensePanel();
                    break;
                case clsRegister.clsRegister.LicenseType.Error_WrongLicenseKey:
                    szMsg = clsLang.clsLang.msg_register_wrong_licensekey;
                    break;
                case clsRegister.clsRegister.LicenseType.Error_WrongSerialNo:
                    szMsg = clsLang.clsLang.msg_register_wrong_serialno;
                    break;
                case clsRegister.clsRegister.LicenseType.AlreadyUsed:
                    // SetLinkLicenseKey gives the serial that holds the key in g_Link_SerialNo.
                    szMsg = clsGlobal.clsGlobal.g_Link_SerialNo == clsGlobal.clsGlobal.g_SerialNo ? clsLang.clsLang.msg_register_already_same_used_licensekey : clsLang.clsLang.msg_register_already_used_licensekey;
                    break;
                case clsRegister.clsRegister.LicenseType.AllCountUsed:
                    szMsg = clsLang.clsLang.msg_license_used_all;
                    break;
                case clsRegister.clsRegister.LicenseType.Expired:
                    szMsg = clsLang.clsLang.msg_register_expired;
                    break;
                case clsRegister.clsRegister.LicenseType.Error_Network:
                    szMsg = clsLang.clsLang.msg_register_network_fail;
                    break;
                default:
                    szMsg = clsLang.clsLang.msg_register_internal_error;
                    break;
            }
            clsCommon.main.ShowMyMessageBox(this, szMsg, MessageBoxButtons.OK, msgType, "");
        }

        /// <summary>
        /// Checks the typed key, or else the linked one, with the server (which shows why a key is
        /// refused) and shows its usage. The code holds no purchase or used count, only the expiry
        /// date and this serial number.
        /// </summary>
        private void cmdCheckRemainder_Click(object sender, EventArgs e)
        {
            string szKey = TypedLicenseKey();
            if (szKey.Length == 0) szKey = clsGlobal.clsGlobal.g_Link_LicenseKey;
            if (szKey.Length == 0)
            {
                clsCommon.main.ShowMyMessageBox(this, clsLang.clsLang.msg_register_input_licensekey, MessageBoxButtons.OK, clsCommon.main.MessageType.Warning, "");
                return;
            }
            if (clsRegister.clsRegister.CheckLicenseAvailable(szKey) == false) return;

            string szSerialNo = szKey == clsGlobal.clsGlobal.g_Link_LicenseKey ? clsGlobal.clsGlobal.g_SerialNo : "";
            using (frmLicenseAvailable frm = new frmLicenseAvailable(0, 0, clsGlobal.clsGlobal.g_UnixExpireDate, szSerialNo))
            {
                frm.ShowDialog(this);
            }
        }

        // The server mails the licence key to g_EMail.
        private void linkGetLicenseKey_Click(object sender, EventArgs e)
        {
            clsRegister.clsRegister.GetLicenseKey(this);
        }

        // Also the back button cmdToHomeLicense.
        private void cmdLicenseCancel_Click(object sender, EventArgs e)
        {
            panLicense.Visible = false;
            panMain.Visible = true;
        }

        #endregion

        #region "Import and export"

        private const string c_PolicyFilter = "JSON (*.json)|*.json|All files (*.*)|*.*";

        private void cmdExport_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dlg = new SaveFileDialog { Filter = c_PolicyFilter, FileName = c_WatermarkFile, Title = clsLang.clsLang.msg_policy_export })
            {
                if (dlg.ShowDialog(this) != DialogResult.OK) return;
                WriteWatermarkFile(dlg.FileName);
            }
        }

        /// <summary>
        /// Reads an exported file into wm_data and saves it as the watermark in force.
        /// </summary>
        private void cmdImport_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog { Filter = c_PolicyFilter, Title = clsLang.clsLang.msg_policy_import })
            {
                if (dlg.ShowDialog(this) != DialogResult.OK) return;
                if (LoadWatermarkFromFile(dlg.FileName) == false)
                {
                    clsCommon.main.ShowMyMessageBox(this, clsLang.clsLang.msg_job_fail, MessageBoxButtons.OK, clsCommon.main.MessageType.Error, "");
                    return;
                }
            }
            if (WriteWatermarkFile(WatermarkFilePath))
            {
                clsCommon.main.ShowMyMessageBox(this, clsLang.clsLang.msg_wm_complete, MessageBoxButtons.OK, clsCommon.main.MessageType.Notify, "");
            }
        }

        // The file in the data folder that Export to server writes and uploads; the vendor server
        // keeps it under its name, in the folder of sp_SetServerPolicyInfo.
        private const string c_ServerPolicyFile = "ServerPolicy.json";
        private const string c_PolicyUploadURL = "http://203.0.113.25/prg/UploadPolicyFile.asp";

        /// <summary>
        /// Uploads the watermark in force to the server and then records its file name, and now
        /// as its time, for the agents of the linked licence key.
        /// </summary>
        private void cmdExportToServer_Click(object sender, EventArgs e)
        {
            // SetServerPolicyInfo sends the first 8 characters of the linked key.
            if (clsGlobal.clsGlobal.g_Link_LicenseKey.Length == 0)
            {
                clsCommon.main.ShowMyMessageBox(this, clsLang.clsLang.msg_export_to_server_desc_02, MessageBoxButtons.OK, clsCommon.main.MessageType.Warning, "");
                return;
            }
            string szPolicyFile = Path.Combine(clsGlobal.clsGlobal.g_ProgramDataProdFolder, c_ServerPolicyFile);
            if (WriteWatermarkFile(szPolicyFile) == false)
            {
                return;
            }
            string szTime = DateTimeOffset.UtcNow.ToUnixTimeSeconds().ToString();
            bool bRet = clsWEB.clsWEB.uploadFile(c_PolicyUploadURL, szPolicyFile, 60, null) && clsRegister.clsRegister.SetServerPolicyInfo(this, c_ServerPolicyFile, szTime);
            clsCommon.main.ShowMyMessageBox(this, bRet ? clsLang.clsLang.msg_export_to_server_success : clsLang.clsLang.msg_export_to_server_fail, MessageBoxButtons.OK, bRet ? clsCommon.main.MessageType.Notify : clsCommon.main.MessageType.Error, "");
        }

        #endregion

        #region "Auto install"

        /// <summary>
        /// Saves the serial number as SerNoOfSWM.txt on the desktop or in My Documents (or not),
        /// and the setup options, 1 or 0, in AutoSetupOfSWM.ini in the same folder (the desktop
        /// when the serial number is not saved).
        /// </summary>
        private void cmdAutoSetup_Click(object sender, EventArgs e)
        {
            string szFolder = optSerialNoToMyDocument.IsChecked ? clsGlobal.clsGlobal.g_MyDocumentFolder : clsGlobal.clsGlobal.g_DesktopFolder;
            try
            {
                if (optSerialNotUsed.IsChecked == false)
                {
                    File.WriteAllText(Path.Combine(szFolder, c_AutoSerialNoFile), clsGlobal.clsGlobal.g_SerialNo);
                }
                File.WriteAllLines(Path.Combine(szFolder, c_AutoSetupOptionFile), new string[] {
                    "[AutoSetup]",
                    "SilentInstall=" + (chkSilentInstall.Checked ? 1 : 0),
                    "HideIcon=" + (chkHideIcon.Checked ? 1 : 0),
                    "HideMenu=" + (chkHideMenu.Checked ? 1 : 0),
                    "HideUninstallList=" + (chkHideUninstallList.Checked ? 1 : 0),
                    "SupressWindow=" + (chkSupressWindow_Auto.Checked ? 1 : 0) });
            }
            catch (Exception ex)
            {
                clsLog.main.WriteLogFile("Error on Auto Setup: " + ex.Message, clsLog.main.LogType.Error);
                clsCommon.main.ShowMyMessageBox(this, string.Format(clsLang.clsLang.msg_com_error_01, "Auto Setup"), MessageBoxButtons.OK, clsCommon.main.MessageType.Error, "");
                return;
            }
            clsCommon.main.ShowMyMessageBox(this, clsLang.clsLang.msg_auto_success + "\n\n" + clsLang.clsLang.msg_auto_file_location + ": " + szFolder, MessageBoxButtons.OK, clsCommon.main.MessageType.Notify, "");
        }

        private void cmdHelp_Click(object sender, EventArgs e)
        {
            string szText = clsLang.clsLang.msg_auto_step_01 + "\n" + clsLang.clsLang.msg_auto_step_02 + "\n" + clsLang.clsLang.msg_auto_step_03 + "\n\n" +
                            clsLang.clsLang.msg_auto_manual_01 + "\n" + clsLang.clsLang.msg_auto_manual_02;
            clsCommon.main.ShowMyMessageBox(this, szText, MessageBoxButtons.OK, clsCommon.main.MessageType.Notify, clsLang.clsLang.msg_auto_howto);
        }

        #endregion
    }
}
