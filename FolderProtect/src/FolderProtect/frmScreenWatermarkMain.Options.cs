using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using Newtonsoft.Json.Linq;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;

namespace FolderProtect
{
    public partial class frmScreenWatermarkMain
    {
        // The program starts at every user's log-on from this value, with the argument that
        // Program reads as bStartAppAfterReboot.
        private const string c_RunKey = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run";
        // Set by chkAutoVersionUp_Stop: the automatic version-up is paused for a test.
        private bool bIsVersionUpPaused;

        #region "Option page"

        /// <summary>
        /// Shows the stored options: the language from the registry, start after reboot from the
        /// Run key, the proxy from its file and the version-up choice from the server. Filling the
        /// controls is not a change.
        /// </summary>
        private void FillOptionPage()
        {
            bIsIgnore = true;

            clsLang.clsLang.makeLanguageCode(cboLanguage);

            object refValue = null;
            mainOption.bAutoRun = comRegistry.main.MyRegistryGetValue(RegistryHive.LocalMachine, c_RunKey, clsGlobal.clsGlobal.g_RegistryKey, ref refValue, RegistryValueKind.String)
                                  && refValue != null && refValue.ToString().Length > 0;
            chkAutoRun.Checked = mainOption.bAutoRun;

            clsWEB.clsWEB.GetProxyInfo();
            optUseDefaultProxy.IsChecked = clsWEB.clsWEB.g_IsUseProxy == (int)clsWEB.clsWEB.ProxyType.UseDefaultProxy;
            optNonUseProxy.IsChecked = clsWEB.clsWEB.g_IsUseProxy == (int)clsWEB.clsWEB.ProxyType.NonUseProxy;
            optUseCusomtProxy.IsChecked = clsWEB.clsWEB.g_IsUseProxy == (int)clsWEB.clsWEB.ProxyType.UseCusomtProxy;
            txtProxyIP.Text = clsWEB.clsWEB.g_ProxyIP;
            intProxyPort.Value = clsWEB.clsWEB.g_ProxyPort;
            chkIsUseCredential.Checked = clsWEB.clsWEB.g_IsUseProxyAuthentication == 1;
            txtUserName.Text = clsWEB.clsWEB.g_ProxyUserName;
            txtUserPassword.Text = clsWEB.clsWEB.g_ProxyUserPassword;
            EnableProxyControls();

            int dwIsAutoVersionUp = 0;
            string szCurVersionNo = "";
            clsVersionUp.clsVersionUp.GetVersionupListAndFillToList(clsGlobal.clsGlobal.g_ProductType, ref dwIsAutoVersionUp, ref szCurVersionNo, cboVersionList);
            l_prevIsAutoVersionUp = dwIsAutoVersionUp == 1;
            l_prevVersionNo = cboVersionList.Text;
            chkAutoVersionUp.Checked = l_prevIsAutoVersionUp;

            cmdOptionApply.Enabled = false;
            cmdOptionCancel.Enabled = false;
            bIsIgnore = false;
        }

        // The proxy address and port count only for a custom proxy, the user only with credentials.
        private void EnableProxyControls()
        {
            bool bCustom = optUseCusomtProxy.IsChecked;
            txtProxyIP.Enabled = bCustom;
            intProxyPort.Enabled = bCustom;
            chkIsUseCredential.Enabled = bCustom;
            txtUserName.Enabled = bCustom && chkIsUseCredential.Checked;
            txtUserPassword.Enabled = bCustom && chkIsUseCredential.Checked;
        }

        // A change by the user can be applied or cancelled.
        private void SetOptionChanged()
        {
            if (bIsIgnore) return;
            cmdOptionApply.Enabled = true;
            cmdOptionCancel.Enabled = true;
        }

        private void cboLanguage_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            SetOptionChanged();
        }

        private void chkAutoRun_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            SetOptionChanged();
        }

        private void optUseDefaultProxy_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            EnableProxyControls();
            SetOptionChanged();
        }

        private void txtProxyIP_TextChanged(object sender, EventArgs e)
        {
            SetOptionChanged();
        }

        private void chkAutoVersionUp_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            SetOptionChanged();
        }

        private void cboVersionList_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            SetOptionChanged();
        }

        // The program's resources hold no apply image (only tb_cancel_enable), so Apply shows its
        // text alone, which a disabled button greys by itself.
        private void cmdOptionApply_EnabledChanged(object sender, EventArgs e)
        {
        }

        private void cmdOptionCancel_EnabledChanged(object sender, EventArgs e)
        {
            cmdOptionCancel.Image = cmdOptionCancel.Enabled ? Properties.Resources.tb_cancel_enable : ToolStripRenderer.CreateDisabledImage(Properties.Resources.tb_cancel_enable);
        }

        private void cmdOptionApply_Click(object sender, EventArgs e)
        {
            if (optUseCusomtProxy.IsChecked && txtProxyIP.Text.Trim().Length == 0)
            {
                clsCommon.main.ShowMyMessageBox(this, clsLang.clsLang.msg_proxy_input_ip, MessageBoxButtons.OK, clsCommon.main.MessageType.Warning, "");
                txtProxyIP.Focus();
                return;
            }

            // The language: stored, the texts reloaded and the form's texts renewed.
            if (cboLanguage.SelectedIndex >= 0)
            {
                RadListDataItem item = cboLanguage.Items[cboLanguage.SelectedIndex];
                if (((string)item.Tag).Equals(clsLang.clsLang.g_LanguageCode, StringComparison.InvariantCultureIgnoreCase) == false
                    && clsLang.clsLang.SetLanguage(item.Text, (string)item.Tag))
                {
                    InitializeLanguage();
                    InitializeLanguage_License();
                }
            }

            // Start after reboot: the Run value with the program and its start-up argument.
            if (chkAutoRun.Checked != mainOption.bAutoRun)
            {
                if (chkAutoRun.Checked)
                {
                    comRegistry.main.MyRegistrySetValue(RegistryHive.LocalMachine, c_RunKey, clsGlobal.clsGlobal.g_RegistryKey,
                        "\"" + Application.ExecutablePath + "\" " + Program.c_StartAfterRebootArg, RegistryValueKind.String);
                }
                else
                {
                    comRegistry.main.MyRegistryDeleteValue(RegistryHive.LocalMachine, c_RunKey, clsGlobal.clsGlobal.g_RegistryKey);
                }
            }

            // The proxy, in the file and the form clsWEB.GetProxyInfo reads.
            int dwIsUseProxy = (int)clsWEB.clsWEB.ProxyType.UseDefaultProxy;
            if (optNonUseProxy.IsChecked) dwIsUseProxy = (int)clsWEB.clsWEB.ProxyType.NonUseProxy;
            else if (optUseCusomtProxy.IsChecked) dwIsUseProxy = (int)clsWEB.clsWEB.ProxyType.UseCusomtProxy;
            JObject jProxy = new JObject(
                new JProperty("IsUseProxy", dwIsUseProxy),
                new JProperty("ProxyIP", txtProxyIP.Text.Trim()),
                new JProperty("ProxyPort", (int)intProxyPort.Value),
                new JProperty("IsUseAuthentication", chkIsUseCredential.Checked ? 1 : 0),
                new JProperty("UserName", txtUserName.Text),
                new JProperty("Password", txtUserPassword.Text.Length > 0 ? clsCommon.main.EncryptString(txtUserPassword.Text) : ""));
            try
            {
                File.WriteAllText(clsGlobal.clsGlobal.g_ProxyInfoFile, jProxy.ToString());
            }
            catch (Exception ex)
            {
                clsLog.main.WriteLogFile(string.Format("Error on writing the proxy file {0} Error={1}", clsGlobal.clsGlobal.g_ProxyInfoFile, ex.Message), clsLog.main.LogType.Error);
                clsCommon.main.ShowMyMessageBox(this, string.Format(clsLang.clsLang.msg_com_error_01, ex.Message), MessageBoxButtons.OK, clsCommon.main.MessageType.Error, "");
            }
            clsWEB.clsWEB.GetProxyInfo();

            // The version-up choice is kept by the server, for a licence key only.
            if (chkAutoVersionUp.Checked != l_prevIsAutoVersionUp || cboVersionList.Text != l_prevVersionNo)
            {
                if (clsVersionUp.clsVersionUp.SaveVersionInfo(clsGlobal.clsGlobal.g_ProductType, chkAutoVersionUp.Checked, cboVersionList.Text) == false)
                {
                    string szMsg = clsGlobal.clsGlobal.g_Link_LicenseKey == "" ? clsLang.clsLang.msg_update_apply_geneine : clsLang.clsLang.msg_update_fail;
                    clsCommon.main.ShowMyMessageBox(this, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Warning, "");
                }
            }

            // The page shows what was stored; Apply and Cancel are disabled again.
            FillOptionPage();
        }

        private void cmdOptionCancel_Click(object sender, EventArgs e)
        {
            FillOptionPage();
        }

        #endregion

        #region "Version-up"

        // The forced test patch of the selected version; clsVersionUp reports its result itself.
        private void cmdPatchDownload_Click(object sender, EventArgs e)
        {
            if (cboVersionList.Text.Length == 0)
            {
                clsCommon.main.ShowMyMessageBox(this, clsLang.clsLang.msg_versionup_test_select, MessageBoxButtons.OK, clsCommon.main.MessageType.Notify, "");
                return;
            }
            clsVersionUp.clsVersionUp.CheckVersionUp(cboVersionList.Text);
        }

        // The history of the selected version is at its download page (the item's Tag).
        private void cmdViewVersionHistory_Click(object sender, EventArgs e)
        {
            string szURL = cboVersionList.SelectedIndex >= 0 ? (string)cboVersionList.Items[cboVersionList.SelectedIndex].Tag : "";
            if (string.IsNullOrEmpty(szURL))
            {
                clsCommon.main.ShowMyMessageBox(this, clsLang.clsLang.msg_versionup_test_select, MessageBoxButtons.OK, clsCommon.main.MessageType.Notify, "");
                return;
            }
            try
            {
                Process.Start(szURL);
            }
            catch (Exception ex)
            {
                clsLog.main.WriteLogFile(string.Format("Error on opening the version history {0} Error={1}", szURL, ex.Message), clsLog.main.LogType.Error);
            }
        }

        private void chkAutoVersionUp_Stop_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            bIsVersionUpPaused = chkAutoVersionUp_Stop.Checked;
        }

        /// <summary>
        /// Every minute: every c_VersionUp ticks the automatic version-up runs while it is on and
        /// not paused, and once an update is done the user is told once.
        /// </summary>
        private void tmrVersionUp_Tick(object sender, EventArgs e)
        {
            dwVersionCount++;
            if (dwVersionCount >= c_VersionUp)
            {
                dwVersionCount = 0;
                if (l_prevIsAutoVersionUp && bIsVersionUpPaused == false)
                {
                    clsVersionUp.clsVersionUp.CheckVersionUp("");
                }
            }

            if (clsVersionUp.clsVersionUp.g_IsVersionUpCompleted && isShowVersionMessage == false)
            {
                // Set first: the timer goes on ticking while the message box is open.
                isShowVersionMessage = true;
                clsCommon.main.ShowMyMessageBox(this, clsLang.clsLang.msg_versionup_content, MessageBoxButtons.OK, clsCommon.main.MessageType.Notify, clsLang.clsLang.msg_versionup_title);
            }
        }

        #endregion
    }
}
