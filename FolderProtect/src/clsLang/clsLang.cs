/*
 * Loads the program's display text for one language into public static fields and keeps the chosen
 * language code in the registry. makeLanguageCode fills a drop-down from an index file and
 * preselects the stored code. SetLanguage checks that the language file exists, writes the code to
 * the registry, reloads the text through GetLanguage and reports the code to a web endpoint;
 * SetLanguage_OnlySetRegistry does the same but does not reload. GetLanguage reads the code back
 * from the registry, asking through a dialog when none is stored, falls back to the English file
 * when needed, parses the file as JSON and lets GetString copy each key into the field of the same
 * name. The state shared across the program is g_LanguageCode and the msg_ fields, which other
 * code reads directly.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

using FolderProtect;
using clsGlobal;
using clsCommon;
using clsLog;
using clsWEB;
using comRegistry;

using Telerik.WinControls.UI;

using Newtonsoft.Json.Linq;
using Microsoft.Win32;

namespace clsLang
{
    /// <summary>
    /// All members are static, so there is one language state per process, and a reload replaces
    /// the text for every reader at once.
    /// </summary>
    public class clsLang
    {
        /// <summary>
        /// Code of the current language. It starts as "en" and is overwritten by SetLanguage,
        /// SetLanguage_OnlySetRegistry and GetLanguage. When the file for the stored code is
        /// missing, GetLanguage sets it back to "en", so after a fallback it reports "en" rather
        /// than the code that had no file.
        /// </summary>
        public static string g_LanguageCode = "en";

        /// <summary>
        /// Each msg_ field starts as an empty string, so code that reads it before a successful
        /// load gets "" rather than null. GetString replaces each one with the value under the JSON
        /// key spelled exactly like the field. A key missing from the file leaves the field null
        /// after a load, because casting a null JToken to string gives null.
        /// </summary>
        public static string msg_company_name = "";
        public static string msg_product_screenwatermark_personal = "";
        public static string msg_product_screenwatermark_business = "";
        public static string msg_product_xseagent = "";
        public static string msg_version_no = "";
        public static string msg_short_apply = "";
        public static string msg_short_cancel = "";
        public static string msg_vds_close = "";
        /// <summary>
        /// Field names and file keys are the same text, so renaming a field means renaming its key
        /// in every language file and the quoted name in its GetString line.
        /// </summary>
        public static string msg_ok = "";
        public static string msg_cancel = "";
        public static string msg_yes = "";
        public static string msg_no = "";
        public static string msg_retry = "";
        public static string msg_ignore = "";
        public static string msg_abort = "";
        public static string msg_prev = "";
        public static string msg_next = "";
        public static string msg_notify = "";
        public static string msg_warning = "";
        public static string msg_error = "";
        public static string msg_product_type = "";
        public static string msg_product_type_genuine = "";
        public static string msg_product_type_evaluation = "";
        public static string msg_product_information = "";
        public static string msg_licensekey_information = "";
        public static string msg_licensekey_latest = "";
        public static string msg_unlimited_license = "";
        public static string msg_license_usage_info = "";
        public static string msg_license_usage = "";
        public static string msg_license_used_all = "";
        public static string msg_license_same_key = "";
        public static string msg_license_reregister = "";
        public static string msg_none = "";
        public static string msg_register = "";
        public static string msg_not_shown_again = "";
        /// <summary>
        /// These are plain fields, not properties with change notification. A control whose Text
        /// was set from one of them keeps the old text after a reload until code assigns it again.
        /// </summary>
        public static string msg_versionup_title = "";
        public static string msg_versionup_content = "";
        public static string msg_versionup_test = "";
        public static string msg_versionup_test_temp_stop = "";
        public static string msg_versionup_test_downloaded = "";
        public static string msg_versionup_test_select = "";
        public static string msg_versionup_test_success = "";
        public static string msg_versionup_test_fail = "";
        public static string msg_db_error = "";
        public static string msg_password = "";
        public static string msg_new_password = "";
        public static string msg_confirmpassword = "";
        public static string msg_password_forgot = "";
        public static string msg_password_success_send = "";
        public static string msg_password_not_register_email = "";
        public static string msg_password_not_register_password = "";
        public static string msg_password_not_register_serialno = "";
        public static string msg_already_used_serialno = "";
        public static string msg_licensekey_forgot = "";
        public static string msg_licensekey_success_send = "";
        public static string msg_licensekey_not_exist = "";
        public static string msg_movetotray = "";
        public static string msg_exit = "";
        public static string msg_tray_viewconsole = "";
        public static string msg_close = "";
        public static string msg_logoff = "";
        public static string msg_logoff_question = "";
        public static string msg_status_close = "";
        public static string msg_email = "";
        public static string msg_input_email_correctly = "";
        public static string msg_email_desc = "";
        public static string msg_email_register = "";
        public static string msg_email_update = "";
        public static string msg_switch_user = "";
        public static string msg_select_file = "";
        public static string msg_explorer_type = "";
        public static string msg_year = "";
        public static string msg_minutes = "";
        public static string msg_seconds = "";
        /// <summary>
        /// Fields with numeric suffixes such as _01 are separate keys in the file, and nothing here
        /// joins them. Each has to be present in the file on its own.
        /// </summary>
        public static string msg_com_error_01 = "";
        public static string msg_com_inputpassword = "";
        public static string msg_com_compare_password = "";
        public static string msg_com_wrong_password = "";
        public static string msg_com_password_register = "";
        public static string msg_com_password_fail_register = "";
        public static string msg_com_password_cancel = "";
        public static string msg_com_password_change_success = "";
        public static string msg_change_password_title = "";
        public static string msg_change_new_password_title = "";
        public static string msg_change_cur_password = "";
        public static string msg_change_chg_password = "";
        public static string msg_change_input_chg_password = "";
        public static string msg_password_update = "";
        public static string msg_change_save_to_server = "";
        public static string msg_change_same_password = "";
        public static string msg_change_success_password_to_server = "";
        public static string msg_change_fail_password_to_server = "";
        public static string msg_change_success_email_to_server = "";
        public static string msg_change_fail_email_to_server = "";
        public static string msg_change_email_title = "";
        /// <summary>
        /// Key lookup is case-sensitive, so a file entry written "MSG_LOGON" does not fill
        /// msg_logon; that field ends up null.
        /// </summary>
        public static string msg_logon = "";
        public static string msg_register_window = "";
        public static string msg_register_licensekey = "";
        public static string msg_serialno = "";
        public static string msg_licensekey = "";
        public static string msg_activationkey = "";
        public static string msg_register_getserialno_link = "";
        public static string msg_register_prev_serialno = "";
        public static string msg_register_forgotserialno_link = "";
        public static string msg_register_new_serialno_confirm = "";
        public static string msg_register_new_serialno_success = "";
        public static string msg_find_serialno = "";
        public static string msg_find_serialno_info = "";
        public static string msg_find_serialno_not_find = "";
        public static string msg_find_serialno_find = "";
        public static string msg_expire_date = "";
        public static string msg_purchase_link = "";
        public static string msg_reregister = "";
        public static string msg_purchase = "";
        public static string msg_purchase_later = "";
        public static string msg_purchase_date = "";
        public static string msg_purchase_period = "";
        public static string msg_purchase_times = "";
        public static string msg_purchase_installed = "";
        public static string msg_register_date = "";
        public static string msg_purchase_using = "";
        public static string msg_register_wrong_serialno = "";
        public static string msg_register_licensekey_serialno = "";
        public static string msg_register_wrong_licensekey = "";
        public static string msg_register_already_used_licensekey = "";
        public static string msg_register_already_same_used_licensekey = "";
        public static string msg_register_success_licensekey = "";
        public static string msg_register_duplicate = "";
        public static string msg_register_expired = "";
        public static string msg_register_input_serialno = "";
        public static string msg_register_input_licensekey = "";
        public static string msg_register_input_activatekey = "";
        public static string msg_register_wrong_activatekey = "";
        public static string msg_register_expired_sooner = "";
        public static string msg_register_network_fail = "";
        public static string msg_register_internal_error = "";
        public static string msg_register_duplicate_send_activationkey = "";
        public static string msg_register_cancel = "";
        public static string msg_register_reject = "";
        public static string msg_register_something_wrong = "";
        public static string msg_initializing = "";
        public static string msg_uninstall = "";
        public static string msg_uninstall_password = "";
        public static string msg_uninstall_datafile = "";
        public static string msg_already_running = "";
        public static string msg_disallowed_filename = "";
        public static string msg_page_change_email_and_password = "";
        public static string msg_page_option = "";
        public static string msg_restart_msg_01 = "";
        public static string msg_restart_msg_02 = "";
        public static string msg_folder_start_minimized = "";
        public static string msg_hotkey_for_showhide = "";
        public static string msg_ctrl = "";
        public static string msg_alt = "";
        public static string msg_shift = "";
        public static string msg_set_hotkey = "";
        public static string msg_hotkey_fail_register = "";
        /// <summary>
        /// SelectToken reads its argument as a JSON path. These names contain only letters, digits
        /// and underscores, so each resolves as a plain top-level property name. A new name
        /// containing a dot or a bracket would be read as a path instead.
        /// </summary>
        public static string msg_doc_is_use_watermark = "";
        public static string msg_doc_wm_text = "";
        public static string msg_doc_wm_confidential = "";
        public static string msg_doc_wm_position = "";
        public static string msg_doc_wm_fontname = "";
        public static string msg_doc_wm_fontsize = "";
        public static string msg_doc_wm_bold = "";
        public static string msg_doc_wm_italic = "";
        public static string msg_doc_wm_color = "";
        public static string msg_doc_wm_transparent = "";
        public static string msg_doc_wm_left_top = "";
        public static string msg_doc_wm_center_top = "";
        public static string msg_doc_wm_right_top = "";
        public static string msg_doc_wm_left_middle = "";
        public static string msg_doc_wm_center_middle = "";
        public static string msg_doc_wm_right_middle = "";
        public static string msg_doc_wm_left_bottom = "";
        public static string msg_doc_wm_center_bottom = "";
        public static string msg_doc_wm_right_bottom = "";
        public static string msg_doc_wm_diagonal = "";
        public static string msg_doc_available_extension = "";
        public static string msg_doc_drag_1_file = "";
        /// <summary>
        /// A field declared here with no matching assignment in GetString keeps its initial ""
        /// forever, whatever the language files contain.
        /// </summary>
        public static string msg_watermark_policy = "";
        public static string msg_watermark_edit_policy = "";
        public static string msg_watermark_applying_policy = "";
        public static string msg_watermark_inject_success = "";
        public static string msg_watermark_inject_fail = "";
        public static string msg_watermark_uninject_success = "";
        public static string msg_watermark_uninject_fail = "";
        public static string msg_watermark_text = "";
        public static string msg_watermark_image = "";
        public static string msg_watermark_preview = "";
        public static string msg_watermark_preview_info = "";
        public static string msg_watermark_howto_apply = "";
        public static string msg_watermark_apply = "";
        public static string msg_watermark_text_no = "";
        public static string msg_watermark_image_no = "";
        public static string msg_watermark_angle = "";
        public static string msg_watermark_ratio = "";
        public static string msg_watermark_zoom = "";
        public static string msg_watermark_align = "";
        public static string msg_watermark_left = "";
        public static string msg_watermark_middle = "";
        public static string msg_watermark_right = "";
        public static string msg_watermark_top = "";
        public static string msg_watermark_meta_text = "";
        public static string msg_watermark_select_meta_text = "";
        public static string msg_watermark_meta_desc = "";
        public static string msg_watermark_reverse_diagonal = "";
        public static string msg_watermark_fit_to_width = "";
        public static string msg_watermark_fit_to_tile = "";
        public static string msg_watermark_fit_to_paper = "";
        public static string msg_watermark_user_defined = "";
        public static string msg_watermark_select_image_file = "";
        public static string msg_watermark_image_file = "";
        public static string msg_watermark_cancel_setting = "";
        public static string msg_watermark_guide_line = "";
        public static string msg_watermark_screen_watermark = "";
        public static string msg_watermark_shortdate = "";
        public static string msg_watermark_longdate = "";
        public static string msg_watermark_shorttime = "";
        public static string msg_watermark_longtime = "";
        public static string msg_watermark_printername = "";
        public static string msg_watermark_documentname = "";
        public static string msg_watermark_computername = "";
        public static string msg_watermark_logonaccount = "";
        public static string msg_watermark_domain = "";
        public static string msg_watermark_username = "";
        public static string msg_watermark_ipaddress = "";
        public static string msg_watermark_ad_division = "";
        public static string msg_watermark_ad_department = "";
        public static string msg_watermark_ad_emailaddress = "";
        public static string msg_watermark_ad_employeeid = "";
        public static string msg_watermark_ad_firstname = "";
        public static string msg_watermark_ad_lastname = "";
        public static string msg_watermark_ad_fullname = "";
        public static string msg_watermark_ad_manager = "";
        public static string msg_watermark_ad_title = "";
        public static string msg_watermark_sso_employeeid = "";
        public static string msg_watermark_sso_employeename = "";
        public static string msg_watermark_sso_emailaddress = "";
        public static string msg_watermark_sso_department = "";
        public static string msg_watermark_sso_department_code = "";
        public static string msg_watermark_user_defined_text = "";
        public static string msg_watermark_input_delete = "";
        public static string msg_watermark_exceed_char = "";
        public static string msg_watermark_move_to_tray = "";
        /// <summary>
        /// These proxy labels are loaded like every other field. Only their text comes from the
        /// file, and no proxy setting is read or stored here.
        /// </summary>
        public static string msg_proxy_title = "";
        public static string msg_proxy_info = "";
        public static string msg_proxy_dont_use_proxy = "";
        public static string msg_proxy_default_proxy = "";
        public static string msg_proxy_custom_proxy = "";
        public static string msg_proxy_ip_address = "";
        public static string msg_proxy_port = "";
        public static string msg_proxy_user_credential = "";
        public static string msg_proxy_username = "";
        public static string msg_proxy_password = "";
        public static string msg_proxy_input_ip = "";
        public static string msg_policy_export_import = "";
        public static string msg_policy_export_import_desc = "";
        public static string msg_policy_export = "";
        public static string msg_policy_import = "";
        /// <summary>
        /// The declaration order here follows the assignment order in GetString, so the two lists
        /// can be compared side by side when a field is added or removed.
        /// </summary>
        public static string msg_agent_userid = "";
        public static string msg_agent_input_userid = "";
        public static string msg_agent_input_different_userid = "";
        public static string msg_agent_invalid_userid_password = "";
        public static string msg_agent_change_user = "";
        public static string msg_agent_change_password = "";
        public static string msg_agent_password_same_userid = "";
        public static string msg_agent_request_exit = "";
        public static string msg_agent_contact_administrator = "";
        public static string msg_agent_unregistered_userid = "";
        public static string msg_agent_unregistered_accountid = "";
        public static string msg_agent_expired = "";
        public static string msg_agent_exceed_license = "";
        public static string msg_agent_disabled = "";
        public static string msg_agent_request_success = "";
        public static string msg_agent_request_wait = "";
        public static string msg_agent_action_terminated = "";
        public static string msg_agent_action_uninstalled = "";
        public static string msg_agent_logoff_another_account = "";
        /// <summary>
        /// Nothing in this class reads these fields back; their only consumers are outside it,
        /// through direct static access.
        /// </summary>
        public static string msg_export_to_server = "";
        public static string msg_export_to_server_title = "";
        public static string msg_export_to_server_desc = "";
        public static string msg_export_to_server_desc_01 = "";
        public static string msg_export_to_server_desc_02 = "";
        public static string msg_export_to_server_success = "";
        public static string msg_export_to_server_fail = "";
        public static string msg_export_size_exceed = "";
        public static string msg_job_fail = "";
        /// <summary>
        /// Like all fields above, these become null rather than "" when a loaded file lacks the
        /// key. Readers that call string methods on them depend on the key being present.
        /// </summary>
        public static string msg_auto_install_menu = "";
        public static string msg_auto_install_title_01 = "";
        public static string msg_auto_install_title_02 = "";
        public static string msg_auto_install_title_03 = "";
        public static string msg_auto_serialno = "";
        public static string msg_auto_serialno_none = "";
        public static string msg_auto_serialno_desktop = "";
        public static string msg_auto_serialno_mydocument = "";
        public static string msg_auto_save_password = "";
        public static string msg_auto_silent_install = "";
        public static string msg_auto_hide_icon = "";
        public static string msg_auto_hide_menu = "";
        public static string msg_auto_hide_addremove_menu = "";
        public static string msg_auto_run_on_tray = "";
        public static string msg_auto_howto = "";
        public static string msg_auto_manual_01 = "";
        public static string msg_auto_manual_02 = "";
        public static string msg_auto_step_01 = "";
        public static string msg_auto_step_02 = "";
        public static string msg_auto_step_03 = "";
        public static string msg_auto_file_missing = "";
        public static string msg_auto_success = "";
        public static string msg_auto_file_location = "";
        public static string msg_auto_switch_manual = "";
        public static string msg_wm_complete = "";
        public static string msg_wm_is_use_backgroundbox = "";
        public static string msg_wm_is_use_outline = "";
        public static string msg_wm_is_use_width = "";
        public static string msg_wm_is_use_duplicate = "";
        public static string msg_wm_duplicate_count = "";
        public static string msg_wm_duplicate_interval = "";
        /// <summary>
        /// Field names are used as they stand, including unusual spellings. The file key must
        /// repeat the same spelling exactly for the field to be filled.
        /// </summary>
        public static string msg_update_auto_title = "";
        public static string msg_update_select = "";
        public static string msg_update_apply_geneine = "";
        public static string msg_update_success = "";
        public static string msg_update_fail = "";
        public static string msg_update_patch_download = "";
        public static string msg_update_patch_history = "";
        public static string msg_update_downloaded = "";
        public static string msg_update_during_testing = "";
        public static string msg_update_patch_test_title = "";
        public static string msg_update_patch_test_quit = "";
        public static string msg_update_patch_question = "";
        /// <summary>
        /// Every language file is loaded against this same fixed list. Keys in a file that match no
        /// field are ignored by GetString.
        /// </summary>
        public static string msg_watermark_invisible = "";
        public static string msg_invisible_desc = "";
        public static string msg_invisible_format = "";
        public static string msg_invisible_tool = "";
        public static string msg_tool_download = "";
        public static string msg_invisible_length = "";
        public static string msg_watermark_corner = "";
        public static string msg_watermark_corner_ignore_align = "";
        public static string msg_local_pc = "";
        public static string msg_installed = "";
        public static string msg_not_installed = "";
        public static string msg_introduce = "";
        /// <summary>
        /// Last field of the list. Any field added after it needs a matching line at the end of
        /// GetString to be filled.
        /// </summary>
        public static string msg_visit_page = "";

        /// <summary>
        /// Rebuilds the drop-down of selectable languages from Language\lang_Main.ini and selects
        /// the one stored in the registry, or else the first entry. Each item's text is the
        /// language name and its Tag is the language code, which callers can pass on to
        /// SetLanguage.
        /// </summary>
        public static void makeLanguageCode(RadDropDownList cboCtrl)
        {
            // Clearing first makes a second call rebuild the list instead of appending to it. If
            // the index file is missing, the method returns here with an empty list and nothing
            // selected.
            cboCtrl.Items.Clear();

            // Application.StartupPath is the folder of the running executable, so the Language
            // folder has to sit next to it.
            string szLanguageConfigFile = Application.StartupPath + "\\Language\\lang_Main.ini";

            if (!File.Exists(szLanguageConfigFile))
            {
                return;
            }

            // The index file is decoded as UTF-16 (Encoding.Unicode), the same encoding
            // GetLanguage uses for the per-language files.
            string[] lines = File.ReadAllLines(szLanguageConfigFile, Encoding.Unicode);

            string strLangName = "";
            string strLangCode = "";

            foreach (string line in lines)
            {
                // Each line is expected to hold a name and a code separated by one tab. For
                // example, "English<tab>en" splits into "English" and "en".
                string[] tokens = line.Split('\t');

                // A line with no tab gives one token and a line with two tabs gives three, so both
                // are skipped without a message, and so are blank lines.
                if (tokens.Length == 2)
                {
                    strLangName = tokens[0];
                    strLangCode = tokens[1];

                    // The code picks the file to check. For example, "en" checks
                    // Language\lang_en.ini, so only languages whose file exists at this moment are
                    // offered.
                    if (File.Exists(Application.StartupPath + "\\Language\\lang_" + strLangCode + ".ini"))
                    {
                        // The item is added first and then its Tag is set. That is why the Tag
                        // line addresses the last index, the item just added.
                        cboCtrl.Items.Add(strLangName);
                        // If the index lists the same code twice, both items are added, and the
                        // registry match below picks the earlier one.
                        cboCtrl.Items[cboCtrl.Items.Count - 1].Tag = strLangCode;
                    }
                }
            }

            // The variable is reused for the stored code. Resetting it keeps the code from the
            // last parsed line from being mistaken for a registry value when the read below yields
            // nothing.
            strLangCode = "";
            //사용자가 설치 시 설정한 언어를 가져오기            
            object refValue = new StringBuilder(32);
            // Reads the "Language" value under HKLM\SOFTWARE\<g_RegistryKey>, the same place
            // SetLanguage writes. refValue starts as an empty StringBuilder, so if the call leaves
            // it as it is, ToString gives "" and the check below treats that as no stored
            // language.
            comRegistry.main.MyRegistryGetValue(RegistryHive.LocalMachine, "SOFTWARE\\" + clsGlobal.clsGlobal.g_RegistryKey, "Language", ref refValue, RegistryValueKind.String);
            // Only a non-empty result counts. A null or empty value leaves strLangCode as "" and
            // skips straight to the default selection.
            if (refValue != null && refValue.ToString().Length > 0)
            {
                strLangCode = refValue.ToString();
            }

            if (strLangCode.Length > 0)
            {
                int nIndex = 0;

                // Linear search over the items built above, comparing each Tag with the stored
                // code.
                for (nIndex = 0; nIndex < cboCtrl.Items.Count; nIndex++)
                {
                    // Comparison ignores case, so a stored "EN" selects the item tagged "en". The
                    // cast is safe because every item added above has a string Tag.
                    if (((string)cboCtrl.Items[nIndex].Tag).Equals(strLangCode, StringComparison.InvariantCultureIgnoreCase) == true)
                    {
                        // Returning right after selecting keeps the fallback below from overriding
                        // the stored choice.
                        cboCtrl.SelectedIndex = nIndex;
                        // Stops at the first match, so with duplicate codes the earliest matching
                        // line of lang_Main.ini wins.
                        return;
                    }
                }
            }

            //현재 시스템의 언어가 없는 경우 또는 사용자가 설치 시 설정한 언어가 없는 경우 첫번째 언어를 선택해 준다.
            if (cboCtrl.Items.Count > 0)
            {
                // Index 0 is the first valid line of lang_Main.ini whose file exists, so the order
                // of that file decides the default. When no item was added, nothing is selected.
                cboCtrl.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Switches the program to another language: checks that the file exists, stores the code
        /// in the registry, reloads all text and reports the code to the server. It returns false
        /// only when the file is missing, and true otherwise; the results of the registry write,
        /// the load and the report are not checked.
        /// </summary>
        public static bool SetLanguage(string szLangName, string szLangCode)
        {
            // The path is built from the code alone, for example "ko" gives
            // <startup>\Language\lang_ko.ini. The name is used only in the error text.
            string strLanguageFile = Application.StartupPath + "\\Language\\lang_" + szLangCode + ".ini";

            // Logs the resolved path before the check, so the log shows which file was looked for
            // even when it is missing.
            clsLog.main.WriteLogFile(string.Format("language file is {0} on SetLanguage", strLanguageFile), clsLog.main.LogType.Information);

            if (!File.Exists(strLanguageFile))
            {
                // The message is a fixed English literal, not a msg_ field, so it does not depend
                // on any language file having loaded.
                string strMsg = string.Format("There is no {0} language file\nPlease select another language", szLangName);

                clsLog.main.WriteLogFile(strMsg, clsLog.main.LogType.Warning);

                clsCommon.main.ShowMyMessageBox(null, strMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Error, "");

                // On this path the registry value, g_LanguageCode and the loaded text stay as they
                // were.
                return false;
            }

            //레지스트리에 저장하자.
            comRegistry.main.MyRegistrySetValue(RegistryHive.LocalMachine, "SOFTWARE\\" + clsGlobal.clsGlobal.g_RegistryKey, "Language", szLangCode,
                            RegistryValueKind.String);

            // GetLanguage runs after this and sets g_LanguageCode again from the value it reads
            // back from the registry. The registry write above must come first, because
            // GetLanguage takes the code from the registry rather than from this parameter; an
            // empty read there would open the language dialog instead.
            clsLang.g_LanguageCode = szLangCode;

            //읽는다.
            GetLanguage();

            //이 사용자에 대한 언어설정을 DB에 넣어둔다.
            SetLanguageCodeToTable(clsLang.g_LanguageCode);

            // The code sent to the server is g_LanguageCode after GetLanguage has run, which is
            // the value read back from the registry.
            return true;
        }

        /// <summary>
        /// Same checks, registry write and server report as SetLanguage, but without calling
        /// GetLanguage. The msg_ fields keep the previously loaded language until GetLanguage runs
        /// later, while the registry and g_LanguageCode already name the new one.
        /// </summary>
        public static bool SetLanguage_OnlySetRegistry(string szLangName, string szLangCode)
        {
            // The file is checked even though nothing is read here, so a code without a file is
            // never stored.
            string strLanguageFile = Application.StartupPath + "\\Language\\lang_" + szLangCode + ".ini";

            // The log text names this method, so its entries can be told apart from SetLanguage's
            // identical steps.
            clsLog.main.WriteLogFile(string.Format("language file is {0} on SetLanguage_OnlySetRegistry", strLanguageFile), clsLog.main.LogType.Information);
            
            if (!File.Exists(strLanguageFile))
            {
                // The same fixed English message as in SetLanguage, built from the display name.
                string strMsg = string.Format("There is no {0} language file\nPlease select another language", szLangName);

                clsLog.main.WriteLogFile(strMsg, clsLog.main.LogType.Warning);

                clsCommon.main.ShowMyMessageBox(null, strMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Error, "");

                // On failure nothing is written and g_LanguageCode is unchanged.
                return false;
            }

            //레지스트리에 저장하자.
            comRegistry.main.MyRegistrySetValue(RegistryHive.LocalMachine, "SOFTWARE\\" + clsGlobal.clsGlobal.g_RegistryKey, "Language", szLangCode,
                            RegistryValueKind.String);

            // With no reload here, g_LanguageCode keeps exactly the code passed in, including its
            // letter case, until GetLanguage next runs.
            clsLang.g_LanguageCode = szLangCode;

            //이 사용자에 대한 언어설정을 DB에 넣어둔다.
            SetLanguageCodeToTable(clsLang.g_LanguageCode);

            // Returns true once the code is stored and reported; the report's outcome is not
            // checked.
            return true;
        }

        /// <summary>
        /// Loads the text of the language stored in the registry. If none is stored, it shows
        /// frmSetLanguage and reads the registry again, and it falls back to lang_en.ini when the
        /// chosen file does not exist. It returns nothing. Failures are logged, and a parse error
        /// is also shown in a message box.
        /// </summary>
        public static void GetLanguage()
        {
            //레지스트리에 들어있는 언어를 가져오자.
            string szLangCode = "";

            // A fresh, empty buffer, so an absent value is seen as "" by the length check below.
            object refValue = new StringBuilder(32);
            // Same registry location and value name as in SetLanguage and makeLanguageCode.
            comRegistry.main.MyRegistryGetValue(RegistryHive.LocalMachine, "SOFTWARE\\" + clsGlobal.clsGlobal.g_RegistryKey, "Language", ref refValue, RegistryValueKind.String);
            if (refValue != null && refValue.ToString().Length > 0)
            {
                // A stored code is used without checking that it appears in lang_Main.ini; only
                // its file's existence is checked below.
                szLangCode = refValue.ToString();
            }
            else
            {
                //옵션->언어에서 언어를 설정하지 않은 경우에는 언어선택
                frmSetLanguage frmSetLanguage = new FolderProtect.frmSetLanguage();

                // ShowDialog blocks until the form closes. Its result is not examined; the second
                // registry read below is the only way a choice made in the dialog reaches this
                // method.
                frmSetLanguage.ShowDialog();
                // A form shown with ShowDialog is not disposed when it closes, so it is disposed
                // here explicitly.
                frmSetLanguage.Dispose();

                // Reuses the same refValue. If the dialog stored nothing, szLangCode stays "" and
                // the path below becomes Language\lang_.ini.
                comRegistry.main.MyRegistryGetValue(RegistryHive.LocalMachine, "SOFTWARE\\" + clsGlobal.clsGlobal.g_RegistryKey, "Language", ref refValue, RegistryValueKind.String);
                if (refValue != null && refValue.ToString().Length > 0)
                {
                    szLangCode = refValue.ToString();
                }
            }

            // For example, "ko" gives Language\lang_ko.ini, and an empty code gives lang_.ini,
            // which falls back to English below unless such a file exists.
            string strLanguageFile = Application.StartupPath + "\\Language\\lang_" + szLangCode + ".ini";

            // Set before the existence check so that it names the file actually used; the fallback
            // branch then replaces it with "en".
            clsLang.g_LanguageCode = szLangCode;
            if (!File.Exists(strLanguageFile))
            {
                //파일이 존재하지 않으면 Default 파일을 가져옴.
                strLanguageFile = Application.StartupPath + "\\Language\\lang_en.ini";

                //파일명에 en을 넣어서, DB에 한국어가 가져가지 않게 하기 위함.
                clsLang.g_LanguageCode = "en";
            }

            // The second check also covers a missing lang_en.ini. In that case the method returns
            // with every msg_ field unchanged, "" on a first load or the earlier language later
            // on, while g_LanguageCode already says "en". Only a log entry is written; no message
            // box appears.
            if (!File.Exists(strLanguageFile))
            {
                // Logs both the final path and the original code, so a fallback to a missing
                // English file can be told apart from a plain missing file.
                clsLog.main.WriteLogFile(string.Format("language file is not exist.. filename={0}  code={1} on GetLanguage", strLanguageFile, szLangCode), clsLog.main.LogType.Error);
                return;
            }

            // Despite the .ini extension, the whole file must be one JSON object, for example
            // {"msg_ok":"OK","msg_cancel":"Cancel"}, saved as UTF-16.
            string content = File.ReadAllText(strLanguageFile, Encoding.Unicode);

            try
            {
                // JObject.Parse throws on malformed text or when the top level is not an object.
                // In that case nothing has been assigned yet, so all fields keep their previous
                // values.
                JObject jObject = JObject.Parse(content);

                // GetString assigns the fields in order. If it throws partway, fields before the
                // failing key hold the new language and fields after it keep the old text.
                GetString(jObject);
            }
            catch(Exception ex)
            {
                // The exception is logged and not rethrown. A caller such as SetLanguage therefore
                // still reports the code and returns true after a failed parse.
                clsLog.main.WriteLogFile(string.Format("Exception on GetLanguage {0}", ex.Message), clsLog.main.LogType.Error);

                // A fixed English message, because the msg_ fields may be empty, null or partly
                // loaded at this point.
                string strMsg = "Language file read failure.\n\nPlease choose another language.";

                clsCommon.main.ShowMyMessageBox(null, strMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Error, "");
            }
        }

        /// <summary>
        /// Posts the current language code, together with the product type and serial number, to a
        /// fixed web address through clsWEB.GetDataFromWEB. The server's answer and any error are
        /// discarded, so a network failure changes nothing for the caller or for the loaded text.
        /// </summary>
        private static void SetLanguageCodeToTable(string szLanguageCode)
        {
            //이 사용자에 대한 언어설정을 DB에 넣어둔다.
            string strURL = "http://203.0.113.10/prg/sp_ChangeLanguageCode.asp";

            string sendData;
            // Builds a form-style body. For example, product type 1, serial "ABCD-1234" and code
            // "ko" give "PC=1&SN=ABCD-1234&LC=ko". Values are appended as they are, with no
            // encoding.
            sendData = "PC=" + clsGlobal.clsGlobal.g_ProductType.ToString();
            // g_SerialNo is read at call time, so the serial sent is whatever the global holds
            // when the language changes.
            sendData += "&SN=" + clsGlobal.clsGlobal.g_SerialNo;
            sendData += "&LC=" + szLanguageCode;

            // The wait time comes from clsWEB's shared default rather than a value chosen here.
            int nReadTimeout = clsWEB.clsWEB.g_DefaultInternetWaitingTime;
            string strResult = "";
            string szError = "";

            // strResult and szError are passed by reference but never read afterwards.
            clsWEB.clsWEB.GetDataFromWEB(strURL, sendData, nReadTimeout, ref strResult, ref szError);
        }

        /// <summary>
        /// Copies every display string out of the parsed language object. Each line does its own
        /// lookup by the field's own name, and order matters only when a line throws. SelectToken
        /// returns null for a name it cannot find, so a missing key never stops the load; the field
        /// just becomes null.
        /// </summary>
        private static void GetString(JToken token)
        {
            // First of the assignments, which follow the field declaration order so the two lists
            // can be checked against each other.
            msg_company_name = (string)token.SelectToken("msg_company_name");
            msg_product_screenwatermark_personal = (string)token.SelectToken("msg_product_screenwatermark_personal");
            msg_product_screenwatermark_business = (string)token.SelectToken("msg_product_screenwatermark_business");
            msg_product_xseagent = (string)token.SelectToken("msg_product_xseagent");
            msg_version_no = (string)token.SelectToken("msg_version_no");
            msg_short_apply = (string)token.SelectToken("msg_short_apply");
            msg_short_cancel = (string)token.SelectToken("msg_short_cancel");
            msg_vds_close = (string)token.SelectToken("msg_vds_close");
            msg_ok = (string)token.SelectToken("msg_ok");
            msg_cancel = (string)token.SelectToken("msg_cancel");
            msg_yes = (string)token.SelectToken("msg_yes");
            msg_no = (string)token.SelectToken("msg_no");
            msg_retry = (string)token.SelectToken("msg_retry");
            msg_ignore = (string)token.SelectToken("msg_ignore");
            msg_abort = (string)token.SelectToken("msg_abort");
            msg_prev = (string)token.SelectToken("msg_prev");
            msg_next = (string)token.SelectToken("msg_next");
            msg_notify = (string)token.SelectToken("msg_notify");
            msg_warning = (string)token.SelectToken("msg_warning");
            msg_error = (string)token.SelectToken("msg_error");
            msg_product_type = (string)token.SelectToken("msg_product_type");
            msg_product_type_genuine = (string)token.SelectToken("msg_product_type_genuine");
            msg_product_type_evaluation = (string)token.SelectToken("msg_product_type_evaluation");
            msg_product_information = (string)token.SelectToken("msg_product_information");
            msg_licensekey_information = (string)token.SelectToken("msg_licensekey_information");
            msg_licensekey_latest = (string)token.SelectToken("msg_licensekey_latest");
            msg_unlimited_license = (string)token.SelectToken("msg_unlimited_license");
            msg_license_usage_info = (string)token.SelectToken("msg_license_usage_info");
            msg_license_usage = (string)token.SelectToken("msg_license_usage");
            msg_license_used_all = (string)token.SelectToken("msg_license_used_all");
            msg_license_same_key = (string)token.SelectToken("msg_license_same_key");
            msg_license_reregister = (string)token.SelectToken("msg_license_reregister");
            msg_none = (string)token.SelectToken("msg_none");
            msg_register = (string)token.SelectToken("msg_register");
            msg_not_shown_again = (string)token.SelectToken("msg_not_shown_again");
            // A JSON string value is copied as given, including any escaped line breaks such as \n
            // in the file, which arrive here as real newline characters.
            msg_versionup_title = (string)token.SelectToken("msg_versionup_title");
            msg_versionup_content = (string)token.SelectToken("msg_versionup_content");
            msg_versionup_test = (string)token.SelectToken("msg_versionup_test");
            msg_versionup_test_temp_stop = (string)token.SelectToken("msg_versionup_test_temp_stop");
            msg_versionup_test_downloaded = (string)token.SelectToken("msg_versionup_test_downloaded");
            msg_versionup_test_select = (string)token.SelectToken("msg_versionup_test_select");
            msg_versionup_test_success = (string)token.SelectToken("msg_versionup_test_success");
            msg_versionup_test_fail = (string)token.SelectToken("msg_versionup_test_fail");
            msg_db_error = (string)token.SelectToken("msg_db_error");
            msg_password = (string)token.SelectToken("msg_password");
            msg_new_password = (string)token.SelectToken("msg_new_password");
            msg_confirmpassword = (string)token.SelectToken("msg_confirmpassword");
            msg_password_forgot = (string)token.SelectToken("msg_password_forgot");
            msg_password_success_send = (string)token.SelectToken("msg_password_success_send");
            msg_password_not_register_email = (string)token.SelectToken("msg_password_not_register_email");
            msg_password_not_register_password = (string)token.SelectToken("msg_password_not_register_password");
            msg_password_not_register_serialno = (string)token.SelectToken("msg_password_not_register_serialno");
            msg_already_used_serialno = (string)token.SelectToken("msg_already_used_serialno");
            msg_licensekey_forgot = (string)token.SelectToken("msg_licensekey_forgot");
            msg_licensekey_success_send = (string)token.SelectToken("msg_licensekey_success_send");
            msg_licensekey_not_exist = (string)token.SelectToken("msg_licensekey_not_exist");
            msg_movetotray = (string)token.SelectToken("msg_movetotray");
            msg_exit = (string)token.SelectToken("msg_exit");
            msg_tray_viewconsole = (string)token.SelectToken("msg_tray_viewconsole");
            msg_close = (string)token.SelectToken("msg_close");
            msg_logoff = (string)token.SelectToken("msg_logoff");
            msg_logoff_question = (string)token.SelectToken("msg_logoff_question");
            msg_status_close = (string)token.SelectToken("msg_status_close");
            msg_email = (string)token.SelectToken("msg_email");
            msg_input_email_correctly = (string)token.SelectToken("msg_input_email_correctly");
            msg_email_desc = (string)token.SelectToken("msg_email_desc");
            msg_email_register = (string)token.SelectToken("msg_email_register");
            msg_email_update = (string)token.SelectToken("msg_email_update");
            msg_switch_user = (string)token.SelectToken("msg_switch_user");
            msg_select_file = (string)token.SelectToken("msg_select_file");
            msg_explorer_type = (string)token.SelectToken("msg_explorer_type");
            msg_year = (string)token.SelectToken("msg_year");
            msg_minutes = (string)token.SelectToken("msg_minutes");
            msg_seconds = (string)token.SelectToken("msg_seconds");
            // A numeric JSON value also converts through this cast, for example 12 becomes "12",
            // so a file that stores a number under a text key still loads.
            msg_com_error_01 = (string)token.SelectToken("msg_com_error_01");
            msg_com_inputpassword = (string)token.SelectToken("msg_com_inputpassword");
            msg_com_compare_password = (string)token.SelectToken("msg_com_compare_password");
            msg_com_wrong_password = (string)token.SelectToken("msg_com_wrong_password");
            msg_com_password_register = (string)token.SelectToken("msg_com_password_register");
            msg_com_password_fail_register = (string)token.SelectToken("msg_com_password_fail_register");
            msg_com_password_cancel = (string)token.SelectToken("msg_com_password_cancel");
            msg_com_password_change_success = (string)token.SelectToken("msg_com_password_change_success");
            msg_change_password_title = (string)token.SelectToken("msg_change_password_title");
            msg_change_new_password_title = (string)token.SelectToken("msg_change_new_password_title");
            msg_change_cur_password = (string)token.SelectToken("msg_change_cur_password");
            msg_change_chg_password = (string)token.SelectToken("msg_change_chg_password");
            msg_change_input_chg_password = (string)token.SelectToken("msg_change_input_chg_password");
            msg_password_update = (string)token.SelectToken("msg_password_update");
            msg_change_save_to_server = (string)token.SelectToken("msg_change_save_to_server");
            msg_change_same_password = (string)token.SelectToken("msg_change_same_password");
            msg_change_success_password_to_server = (string)token.SelectToken("msg_change_success_password_to_server");
            msg_change_fail_password_to_server = (string)token.SelectToken("msg_change_fail_password_to_server");
            msg_change_success_email_to_server = (string)token.SelectToken("msg_change_success_email_to_server");
            msg_change_fail_email_to_server = (string)token.SelectToken("msg_change_fail_email_to_server");
            msg_change_email_title = (string)token.SelectToken("msg_change_email_title");
            // A JSON null value gives a null field, the same result as a missing key.
            msg_logon = (string)token.SelectToken("msg_logon");
            msg_register_window = (string)token.SelectToken("msg_register_window");
            msg_register_licensekey = (string)token.SelectToken("msg_register_licensekey");
            msg_serialno = (string)token.SelectToken("msg_serialno");
            msg_licensekey = (string)token.SelectToken("msg_licensekey");
            msg_activationkey = (string)token.SelectToken("msg_activationkey");
            msg_register_getserialno_link = (string)token.SelectToken("msg_register_getserialno_link");
            msg_register_prev_serialno = (string)token.SelectToken("msg_register_prev_serialno");
            msg_register_forgotserialno_link = (string)token.SelectToken("msg_register_forgotserialno_link");
            msg_register_new_serialno_confirm = (string)token.SelectToken("msg_register_new_serialno_confirm");
            msg_register_new_serialno_success = (string)token.SelectToken("msg_register_new_serialno_success");
            msg_find_serialno = (string)token.SelectToken("msg_find_serialno");
            msg_find_serialno_info = (string)token.SelectToken("msg_find_serialno_info");
            msg_find_serialno_not_find = (string)token.SelectToken("msg_find_serialno_not_find");
            msg_find_serialno_find = (string)token.SelectToken("msg_find_serialno_find");
            msg_expire_date = (string)token.SelectToken("msg_expire_date");
            msg_purchase_link = (string)token.SelectToken("msg_purchase_link");
            msg_reregister = (string)token.SelectToken("msg_reregister");
            msg_purchase = (string)token.SelectToken("msg_purchase");
            msg_purchase_later = (string)token.SelectToken("msg_purchase_later");
            msg_purchase_date = (string)token.SelectToken("msg_purchase_date");
            msg_purchase_period = (string)token.SelectToken("msg_purchase_period");
            msg_purchase_times = (string)token.SelectToken("msg_purchase_times");
            msg_purchase_installed = (string)token.SelectToken("msg_purchase_installed");
            msg_register_date = (string)token.SelectToken("msg_register_date");
            msg_purchase_using = (string)token.SelectToken("msg_purchase_using");
            msg_register_wrong_serialno = (string)token.SelectToken("msg_register_wrong_serialno");
            msg_register_licensekey_serialno = (string)token.SelectToken("msg_register_licensekey_serialno");
            msg_register_wrong_licensekey = (string)token.SelectToken("msg_register_wrong_licensekey");
            msg_register_already_used_licensekey = (string)token.SelectToken("msg_register_already_used_licensekey");
            msg_register_already_same_used_licensekey = (string)token.SelectToken("msg_register_already_same_used_licensekey");
            msg_register_success_licensekey = (string)token.SelectToken("msg_register_success_licensekey");
            msg_register_duplicate = (string)token.SelectToken("msg_register_duplicate");
            msg_register_expired = (string)token.SelectToken("msg_register_expired");
            msg_register_input_serialno = (string)token.SelectToken("msg_register_input_serialno");
            msg_register_input_licensekey = (string)token.SelectToken("msg_register_input_licensekey");
            msg_register_input_activatekey = (string)token.SelectToken("msg_register_input_activatekey");
            msg_register_wrong_activatekey = (string)token.SelectToken("msg_register_wrong_activatekey");
            msg_register_expired_sooner = (string)token.SelectToken("msg_register_expired_sooner");
            msg_register_network_fail = (string)token.SelectToken("msg_register_network_fail");
            msg_register_internal_error = (string)token.SelectToken("msg_register_internal_error");
            msg_register_duplicate_send_activationkey = (string)token.SelectToken("msg_register_duplicate_send_activationkey");
            msg_register_cancel = (string)token.SelectToken("msg_register_cancel");
            msg_register_reject = (string)token.SelectToken("msg_register_reject");
            msg_register_something_wrong = (string)token.SelectToken("msg_register_something_wrong");
            msg_initializing = (string)token.SelectToken("msg_initializing");
            msg_uninstall = (string)token.SelectToken("msg_uninstall");
            msg_uninstall_password = (string)token.SelectToken("msg_uninstall_password");
            msg_uninstall_datafile = (string)token.SelectToken("msg_uninstall_datafile");
            msg_already_running = (string)token.SelectToken("msg_already_running");
            msg_disallowed_filename = (string)token.SelectToken("msg_disallowed_filename");
            msg_page_change_email_and_password = (string)token.SelectToken("msg_page_change_email_and_password");
            msg_page_option = (string)token.SelectToken("msg_page_option");
            msg_restart_msg_01 = (string)token.SelectToken("msg_restart_msg_01");
            msg_restart_msg_02 = (string)token.SelectToken("msg_restart_msg_02");
            msg_folder_start_minimized = (string)token.SelectToken("msg_folder_start_minimized");
            msg_hotkey_for_showhide = (string)token.SelectToken("msg_hotkey_for_showhide");
            msg_ctrl = (string)token.SelectToken("msg_ctrl");
            msg_alt = (string)token.SelectToken("msg_alt");
            msg_shift = (string)token.SelectToken("msg_shift");
            msg_set_hotkey = (string)token.SelectToken("msg_set_hotkey");
            msg_hotkey_fail_register = (string)token.SelectToken("msg_hotkey_fail_register");
            // A key whose value is a nested object or array makes the string cast throw
            // ArgumentException. GetLanguage catches it, so the fields below that point keep their
            // previous text.
            msg_doc_is_use_watermark = (string)token.SelectToken("msg_doc_is_use_watermark");
            msg_doc_wm_text = (string)token.SelectToken("msg_doc_wm_text");
            msg_doc_wm_confidential = (string)token.SelectToken("msg_doc_wm_confidential");
            msg_doc_wm_position = (string)token.SelectToken("msg_doc_wm_position");
            msg_doc_wm_fontname = (string)token.SelectToken("msg_doc_wm_fontname");
            msg_doc_wm_fontsize = (string)token.SelectToken("msg_doc_wm_fontsize");
            msg_doc_wm_bold = (string)token.SelectToken("msg_doc_wm_bold");
            msg_doc_wm_italic = (string)token.SelectToken("msg_doc_wm_italic");
            msg_doc_wm_color = (string)token.SelectToken("msg_doc_wm_color");
            msg_doc_wm_transparent = (string)token.SelectToken("msg_doc_wm_transparent");
            msg_doc_wm_left_top = (string)token.SelectToken("msg_doc_wm_left_top");
            msg_doc_wm_center_top = (string)token.SelectToken("msg_doc_wm_center_top");
            msg_doc_wm_right_top = (string)token.SelectToken("msg_doc_wm_right_top");
            msg_doc_wm_left_middle = (string)token.SelectToken("msg_doc_wm_left_middle");
            msg_doc_wm_center_middle = (string)token.SelectToken("msg_doc_wm_center_middle");
            msg_doc_wm_right_middle = (string)token.SelectToken("msg_doc_wm_right_middle");
            msg_doc_wm_left_bottom = (string)token.SelectToken("msg_doc_wm_left_bottom");
            msg_doc_wm_center_bottom = (string)token.SelectToken("msg_doc_wm_center_bottom");
            msg_doc_wm_right_bottom = (string)token.SelectToken("msg_doc_wm_right_bottom");
            msg_doc_wm_diagonal = (string)token.SelectToken("msg_doc_wm_diagonal");
            msg_doc_available_extension = (string)token.SelectToken("msg_doc_available_extension");
            msg_doc_drag_1_file = (string)token.SelectToken("msg_doc_drag_1_file");
            // Keys in the file that no line here asks for are ignored, so a language file may
            // carry extra entries without effect.
            msg_watermark_policy = (string)token.SelectToken("msg_watermark_policy");
            msg_watermark_edit_policy = (string)token.SelectToken("msg_watermark_edit_policy");
            msg_watermark_applying_policy = (string)token.SelectToken("msg_watermark_applying_policy");
            msg_watermark_inject_success = (string)token.SelectToken("msg_watermark_inject_success");
            msg_watermark_inject_fail = (string)token.SelectToken("msg_watermark_inject_fail");
            msg_watermark_uninject_success = (string)token.SelectToken("msg_watermark_uninject_success");
            msg_watermark_uninject_fail = (string)token.SelectToken("msg_watermark_uninject_fail");
            msg_watermark_text = (string)token.SelectToken("msg_watermark_text");
            msg_watermark_image = (string)token.SelectToken("msg_watermark_image");
            msg_watermark_preview = (string)token.SelectToken("msg_watermark_preview");
            msg_watermark_preview_info = (string)token.SelectToken("msg_watermark_preview_info");
            msg_watermark_howto_apply = (string)token.SelectToken("msg_watermark_howto_apply");
            msg_watermark_apply = (string)token.SelectToken("msg_watermark_apply");
            msg_watermark_text_no = (string)token.SelectToken("msg_watermark_text_no");
            msg_watermark_image_no = (string)token.SelectToken("msg_watermark_image_no");
            msg_watermark_angle = (string)token.SelectToken("msg_watermark_angle");
            msg_watermark_ratio = (string)token.SelectToken("msg_watermark_ratio");
            msg_watermark_zoom = (string)token.SelectToken("msg_watermark_zoom");
            msg_watermark_align = (string)token.SelectToken("msg_watermark_align");
            msg_watermark_left = (string)token.SelectToken("msg_watermark_left");
            msg_watermark_middle = (string)token.SelectToken("msg_watermark_middle");
            msg_watermark_right = (string)token.SelectToken("msg_watermark_right");
            msg_watermark_top = (string)token.SelectToken("msg_watermark_top");
            msg_watermark_meta_text = (string)token.SelectToken("msg_watermark_meta_text");
            msg_watermark_select_meta_text = (string)token.SelectToken("msg_watermark_select_meta_text");
            msg_watermark_meta_desc = (string)token.SelectToken("msg_watermark_meta_desc");
            msg_watermark_reverse_diagonal = (string)token.SelectToken("msg_watermark_reverse_diagonal");
            msg_watermark_fit_to_width = (string)token.SelectToken("msg_watermark_fit_to_width");
            msg_watermark_fit_to_tile = (string)token.SelectToken("msg_watermark_fit_to_tile");
            msg_watermark_fit_to_paper = (string)token.SelectToken("msg_watermark_fit_to_paper");
            msg_watermark_user_defined = (string)token.SelectToken("msg_watermark_user_defined");
            msg_watermark_select_image_file = (string)token.SelectToken("msg_watermark_select_image_file");
            msg_watermark_image_file = (string)token.SelectToken("msg_watermark_image_file");
            msg_watermark_cancel_setting = (string)token.SelectToken("msg_watermark_cancel_setting");
            msg_watermark_guide_line = (string)token.SelectToken("msg_watermark_guide_line");
            msg_watermark_screen_watermark = (string)token.SelectToken("msg_watermark_screen_watermark");
            msg_watermark_shortdate = (string)token.SelectToken("msg_watermark_shortdate");
            msg_watermark_longdate = (string)token.SelectToken("msg_watermark_longdate");
            msg_watermark_shorttime = (string)token.SelectToken("msg_watermark_shorttime");
            msg_watermark_longtime = (string)token.SelectToken("msg_watermark_longtime");
            msg_watermark_printername = (string)token.SelectToken("msg_watermark_printername");
            msg_watermark_documentname = (string)token.SelectToken("msg_watermark_documentname");
            msg_watermark_computername = (string)token.SelectToken("msg_watermark_computername");
            msg_watermark_logonaccount = (string)token.SelectToken("msg_watermark_logonaccount");
            msg_watermark_domain = (string)token.SelectToken("msg_watermark_domain");
            msg_watermark_username = (string)token.SelectToken("msg_watermark_username");
            msg_watermark_ipaddress = (string)token.SelectToken("msg_watermark_ipaddress");
            msg_watermark_ad_division = (string)token.SelectToken("msg_watermark_ad_division");
            msg_watermark_ad_department = (string)token.SelectToken("msg_watermark_ad_department");
            msg_watermark_ad_emailaddress = (string)token.SelectToken("msg_watermark_ad_emailaddress");
            msg_watermark_ad_employeeid = (string)token.SelectToken("msg_watermark_ad_employeeid");
            msg_watermark_ad_firstname = (string)token.SelectToken("msg_watermark_ad_firstname");
            msg_watermark_ad_lastname = (string)token.SelectToken("msg_watermark_ad_lastname");
            msg_watermark_ad_fullname = (string)token.SelectToken("msg_watermark_ad_fullname");
            msg_watermark_ad_manager = (string)token.SelectToken("msg_watermark_ad_manager");
            msg_watermark_ad_title = (string)token.SelectToken("msg_watermark_ad_title");
            msg_watermark_sso_employeeid = (string)token.SelectToken("msg_watermark_sso_employeeid");
            msg_watermark_sso_employeename = (string)token.SelectToken("msg_watermark_sso_employeename");
            msg_watermark_sso_emailaddress = (string)token.SelectToken("msg_watermark_sso_emailaddress");
            msg_watermark_sso_department = (string)token.SelectToken("msg_watermark_sso_department");
            msg_watermark_sso_department_code = (string)token.SelectToken("msg_watermark_sso_department_code");
            msg_watermark_user_defined_text = (string)token.SelectToken("msg_watermark_user_defined_text");
            msg_watermark_input_delete = (string)token.SelectToken("msg_watermark_input_delete");
            msg_watermark_exceed_char = (string)token.SelectToken("msg_watermark_exceed_char");
            msg_watermark_move_to_tray = (string)token.SelectToken("msg_watermark_move_to_tray");
            // Each lookup scans only the top level of the object, so keys nested inside another
            // object in the file are not found and the field becomes null.
            msg_proxy_title = (string)token.SelectToken("msg_proxy_title");
            msg_proxy_info = (string)token.SelectToken("msg_proxy_info");
            msg_proxy_dont_use_proxy = (string)token.SelectToken("msg_proxy_dont_use_proxy");
            msg_proxy_default_proxy = (string)token.SelectToken("msg_proxy_default_proxy");
            msg_proxy_custom_proxy = (string)token.SelectToken("msg_proxy_custom_proxy");
            msg_proxy_ip_address = (string)token.SelectToken("msg_proxy_ip_address");
            msg_proxy_port = (string)token.SelectToken("msg_proxy_port");
            msg_proxy_user_credential = (string)token.SelectToken("msg_proxy_user_credential");
            msg_proxy_username = (string)token.SelectToken("msg_proxy_username");
            msg_proxy_password = (string)token.SelectToken("msg_proxy_password");
            msg_proxy_input_ip = (string)token.SelectToken("msg_proxy_input_ip");
            msg_policy_export_import = (string)token.SelectToken("msg_policy_export_import");
            msg_policy_export_import_desc = (string)token.SelectToken("msg_policy_export_import_desc");
            msg_policy_export = (string)token.SelectToken("msg_policy_export");
            msg_policy_import = (string)token.SelectToken("msg_policy_import");
            // Because each field is assigned separately, readers on another thread can see a mix
            // of old and new text while this method runs.
            msg_agent_userid = (string)token.SelectToken("msg_agent_userid");
            msg_agent_input_userid = (string)token.SelectToken("msg_agent_input_userid");
            msg_agent_input_different_userid = (string)token.SelectToken("msg_agent_input_different_userid");
            msg_agent_invalid_userid_password = (string)token.SelectToken("msg_agent_invalid_userid_password");
            msg_agent_change_user = (string)token.SelectToken("msg_agent_change_user");
            msg_agent_change_password = (string)token.SelectToken("msg_agent_change_password");
            msg_agent_password_same_userid = (string)token.SelectToken("msg_agent_password_same_userid");
            msg_agent_request_exit = (string)token.SelectToken("msg_agent_request_exit");
            msg_agent_contact_administrator = (string)token.SelectToken("msg_agent_contact_administrator");
            msg_agent_unregistered_userid = (string)token.SelectToken("msg_agent_unregistered_userid");
            msg_agent_unregistered_accountid = (string)token.SelectToken("msg_agent_unregistered_accountid");
            msg_agent_expired = (string)token.SelectToken("msg_agent_expired");
            msg_agent_exceed_license = (string)token.SelectToken("msg_agent_exceed_license");
            msg_agent_disabled = (string)token.SelectToken("msg_agent_disabled");
            msg_agent_request_success = (string)token.SelectToken("msg_agent_request_success");
            msg_agent_request_wait = (string)token.SelectToken("msg_agent_request_wait");
            msg_agent_action_terminated = (string)token.SelectToken("msg_agent_action_terminated");
            msg_agent_action_uninstalled = (string)token.SelectToken("msg_agent_action_uninstalled");
            msg_agent_logoff_another_account = (string)token.SelectToken("msg_agent_logoff_another_account");
            msg_export_to_server = (string)token.SelectToken("msg_export_to_server");
            msg_export_to_server_title = (string)token.SelectToken("msg_export_to_server_title");
            msg_export_to_server_desc = (string)token.SelectToken("msg_export_to_server_desc");
            msg_export_to_server_desc_01 = (string)token.SelectToken("msg_export_to_server_desc_01");
            msg_export_to_server_desc_02 = (string)token.SelectToken("msg_export_to_server_desc_02");
            msg_export_to_server_success = (string)token.SelectToken("msg_export_to_server_success");
            msg_export_to_server_fail = (string)token.SelectToken("msg_export_to_server_fail");
            msg_export_size_exceed = (string)token.SelectToken("msg_export_size_exceed");
            msg_job_fail = (string)token.SelectToken("msg_job_fail");
            // A newly declared field needs its own line here. Without one it stays at its initial
            // "" no matter what the file contains.
            msg_auto_install_menu = (string)token.SelectToken("msg_auto_install_menu");
            msg_auto_install_title_01 = (string)token.SelectToken("msg_auto_install_title_01");
            msg_auto_install_title_02 = (string)token.SelectToken("msg_auto_install_title_02");
            msg_auto_install_title_03 = (string)token.SelectToken("msg_auto_install_title_03");
            msg_auto_serialno = (string)token.SelectToken("msg_auto_serialno");
            msg_auto_serialno_none = (string)token.SelectToken("msg_auto_serialno_none");
            msg_auto_serialno_desktop = (string)token.SelectToken("msg_auto_serialno_desktop");
            msg_auto_serialno_mydocument = (string)token.SelectToken("msg_auto_serialno_mydocument");
            msg_auto_save_password = (string)token.SelectToken("msg_auto_save_password");
            msg_auto_silent_install = (string)token.SelectToken("msg_auto_silent_install");
            msg_auto_hide_icon = (string)token.SelectToken("msg_auto_hide_icon");
            msg_auto_hide_menu = (string)token.SelectToken("msg_auto_hide_menu");
            msg_auto_hide_addremove_menu = (string)token.SelectToken("msg_auto_hide_addremove_menu");
            msg_auto_run_on_tray = (string)token.SelectToken("msg_auto_run_on_tray");
            msg_auto_howto = (string)token.SelectToken("msg_auto_howto");
            msg_auto_manual_01 = (string)token.SelectToken("msg_auto_manual_01");
            msg_auto_manual_02 = (string)token.SelectToken("msg_auto_manual_02");
            msg_auto_step_01 = (string)token.SelectToken("msg_auto_step_01");
            msg_auto_step_02 = (string)token.SelectToken("msg_auto_step_02");
            msg_auto_step_03 = (string)token.SelectToken("msg_auto_step_03");
            msg_auto_file_missing = (string)token.SelectToken("msg_auto_file_missing");
            msg_auto_success = (string)token.SelectToken("msg_auto_success");
            msg_auto_file_location = (string)token.SelectToken("msg_auto_file_location");
            msg_auto_switch_manual = (string)token.SelectToken("msg_auto_switch_manual");
            msg_wm_complete = (string)token.SelectToken("msg_wm_complete");
            msg_wm_is_use_backgroundbox = (string)token.SelectToken("msg_wm_is_use_backgroundbox");
            msg_wm_is_use_outline = (string)token.SelectToken("msg_wm_is_use_outline");
            msg_wm_is_use_width = (string)token.SelectToken("msg_wm_is_use_width");
            msg_wm_is_use_duplicate = (string)token.SelectToken("msg_wm_is_use_duplicate");
            msg_wm_duplicate_count = (string)token.SelectToken("msg_wm_duplicate_count");
            msg_wm_duplicate_interval = (string)token.SelectToken("msg_wm_duplicate_interval");
            msg_update_auto_title = (string)token.SelectToken("msg_update_auto_title");
            msg_update_select = (string)token.SelectToken("msg_update_select");
            // The key is looked up with the field's exact spelling, so the language files must use
            // that same spelling for this entry.
            msg_update_apply_geneine = (string)token.SelectToken("msg_update_apply_geneine");
            msg_update_success = (string)token.SelectToken("msg_update_success");
            msg_update_fail = (string)token.SelectToken("msg_update_fail");
            msg_update_patch_download = (string)token.SelectToken("msg_update_patch_download");
            msg_update_patch_history = (string)token.SelectToken("msg_update_patch_history");
            msg_update_downloaded = (string)token.SelectToken("msg_update_downloaded");
            msg_update_during_testing = (string)token.SelectToken("msg_update_during_testing");
            msg_update_patch_test_title = (string)token.SelectToken("msg_update_patch_test_title");
            msg_update_patch_test_quit = (string)token.SelectToken("msg_update_patch_test_quit");
            msg_update_patch_question = (string)token.SelectToken("msg_update_patch_question");
            // Like every line here, this overwrites the previous language's value even when the
            // new value is null.
            msg_watermark_invisible = (string)token.SelectToken("msg_watermark_invisible");
            msg_invisible_desc = (string)token.SelectToken("msg_invisible_desc");
            msg_invisible_format = (string)token.SelectToken("msg_invisible_format");
            msg_invisible_tool = (string)token.SelectToken("msg_invisible_tool");
            msg_tool_download = (string)token.SelectToken("msg_tool_download");
            msg_invisible_length = (string)token.SelectToken("msg_invisible_length");
            msg_watermark_corner = (string)token.SelectToken("msg_watermark_corner");
            msg_watermark_corner_ignore_align = (string)token.SelectToken("msg_watermark_corner_ignore_align");
            msg_local_pc = (string)token.SelectToken("msg_local_pc");
            msg_installed = (string)token.SelectToken("msg_installed");
            msg_not_installed = (string)token.SelectToken("msg_not_installed");
            msg_introduce = (string)token.SelectToken("msg_introduce");
            // Last assignment. Once this line runs without an exception, every field listed above
            // reflects the new file.
            msg_visit_page = (string)token.SelectToken("msg_visit_page");
        }
    }
}
