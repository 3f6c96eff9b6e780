/*
 * Prepares each test with a proxy file path in the temporary folder and a Language folder holding
 * only English and Zed. English is stored as the language and there is no Run entry. Dispose puts
 * back the earlier folder and language value. Each test opens a new main form on the Option page,
 * sets controls directly, calls the Apply or Cancel handler by name, and then reads the registry,
 * the proxy file, clsWEB's globals or a second new form. Message boxes are answered through Modal,
 * whose Seen list records their texts.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using Newtonsoft.Json.Linq;
using Telerik.WinControls.UI;
using Xunit;

namespace FolderProtect.Tests
{
    /// <summary>
    /// The Option page: language, start after reboot and proxy, stored by Apply and shown
    /// again by a new form. The program finds its languages in Language\ beside the running exe,
    /// which here is the test host's folder; for each test that folder holds English and a
    /// language "Zed" (code zz) whose Apply button reads "Zz-Apply", and is removed afterwards.
    /// </summary>
    public class OptionsTests : ProgramDataTest
    {
        /// <summary>
        /// HKLM Run key; the program's start-after-reboot entry is its ScreenWatermark value.
        /// </summary>
        const string RunKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Run";
        const string LangKey = @"SOFTWARE\ScreenWatermark";
        readonly string langDir = Path.Combine(Application.StartupPath, "Language");
        /// <summary>
        /// Where an existing Language folder was moved, or null if there was none; Dispose moves it
        /// back.
        /// </summary>
        readonly string langAside;
        /// <summary>
        /// The language stored before the test. CreateSubKey also makes the key if it is missing,
        /// so Dispose can either restore this value or delete it.
        /// </summary>
        readonly object prevLanguage = Registry.LocalMachine.CreateSubKey(LangKey).GetValue("Language");

        public OptionsTests() : base("options")
        {
            clsGlobal.clsGlobal.g_ProxyInfoFile = Path.Combine(dir, "ProxyInfo.json");
            clsGlobal.clsGlobal.g_IsMaster = true;

            // A random suffix keeps the existing folder apart; langAside is assigned only in this
            // branch.
            if (Directory.Exists(langDir)) Directory.Move(langDir, langAside = langDir + "-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(langDir);
            // The English texts are read as UTF-16 from the Language folder beside the test
            // assembly and parsed as JSON. Zed is the same texts with only msg_short_apply
            // changed, so a button reading Zz-Apply proves the Zed file was loaded.
            string en = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Language", "lang_en.ini"), Encoding.Unicode);
            JObject zz = JObject.Parse(en);
            zz["msg_short_apply"] = "Zz-Apply";
            File.WriteAllText(Path.Combine(langDir, "lang_en.ini"), en, Encoding.Unicode);
            File.WriteAllText(Path.Combine(langDir, "lang_zz.ini"), zz.ToString(), Encoding.Unicode);
            // One language per line, as display name, tab, code; Zed is second, which is why
            // SelectedIndex 1 selects it.
            File.WriteAllText(Path.Combine(langDir, "lang_Main.ini"), "English\ten\r\nZed\tzz\r\n", Encoding.Unicode);

            // Nothing stored yet: English, no start after reboot, no proxy file.
            Registry.LocalMachine.CreateSubKey(LangKey).SetValue("Language", "en");
            Registry.LocalMachine.CreateSubKey(RunKey).DeleteValue("ScreenWatermark", false);
            // Loads the texts again once the registry names en.
            clsLang.clsLang.GetLanguage();
        }

        public override void Dispose()
        {
            // The base class is disposed first, and then the Language folder, language value and
            // Run entry are put back.
            base.Dispose();
            Directory.Delete(langDir, true);
            if (langAside != null) Directory.Move(langAside, langDir);
            if (prevLanguage != null) Registry.LocalMachine.CreateSubKey(LangKey).SetValue("Language", prevLanguage);
            else Registry.LocalMachine.CreateSubKey(LangKey).DeleteValue("Language", false);
            Registry.LocalMachine.CreateSubKey(RunKey).DeleteValue("ScreenWatermark", false);
            // Called again so that proxy values set by a test's Apply do not stay in clsWEB's
            // globals.
            clsWEB.clsWEB.GetProxyInfo();
        }

        // A new main form with the Option page shown, as the page strip opens it.
        frmScreenWatermarkMain OpenOptions()
        {
            var f = NewForm();
            C<RadPageView>(f, "mainPage").SelectedPage = C<RadPageViewPage>(f, "mainPage_Option");
            return f;
        }

        static void Click(Form f, string handler) => FormAccess.Call(f, handler, null, EventArgs.Empty);
        // The argument Program reads as bStartAppAfterReboot.
        static readonly string StartupArg = (string)typeof(frmScreenWatermarkMain).Assembly.GetType("FolderProtect.Program").GetField("c_StartAfterRebootArg").GetValue(null);
        /// <summary>
        /// Gives null when there is no entry; the key itself was made in the constructor.
        /// </summary>
        static object RunValue() => Registry.LocalMachine.OpenSubKey(RunKey).GetValue("ScreenWatermark");

        // Custom proxy 192.0.2.7:3128 with user "u" and password "p w".
        static void SetCustomProxy(Form f)
        {
            C<RadRadioButton>(f, "optUseCusomtProxy").IsChecked = true;
            C<RadTextBox>(f, "txtProxyIP").Text = "192.0.2.7";
            C<RadSpinEditor>(f, "intProxyPort").Value = 3128;
            C<RadCheckBox>(f, "chkIsUseCredential").Checked = true;
            C<RadTextBox>(f, "txtUserName").Text = "u";
            C<RadTextBox>(f, "txtUserPassword").Text = "p w";
        }

        /// <summary>
        /// Checks that the form shows exactly the values SetCustomProxy enters.
        /// </summary>
        static void AssertCustomProxyShown(Form f)
        {
            Assert.True(C<RadRadioButton>(f, "optUseCusomtProxy").IsChecked);
            Assert.Equal("192.0.2.7", C<RadTextBox>(f, "txtProxyIP").Text);
            Assert.Equal(3128, (int)C<RadSpinEditor>(f, "intProxyPort").Value);
            Assert.True(C<RadCheckBox>(f, "chkIsUseCredential").Checked);
            Assert.Equal("u", C<RadTextBox>(f, "txtUserName").Text);
            Assert.Equal("p w", C<RadTextBox>(f, "txtUserPassword").Text);
        }

        [Fact]
        public void PageShowsTheStoredValuesAndAChangeEnablesApply()
        {
            // Stores Zed, a Run entry and a proxy file before the form opens. The file has
            // IsUseProxy 2, which shows as the custom proxy, and IsUseAuthentication 1. The
            // password is written through EncryptString. The Run entry does not name this
            // executable, yet the box is expected to be checked.
            Registry.LocalMachine.CreateSubKey(LangKey).SetValue("Language", "zz");
            Registry.LocalMachine.CreateSubKey(RunKey).SetValue("ScreenWatermark", "\"x.exe\" /startup");
            File.WriteAllText(clsGlobal.clsGlobal.g_ProxyInfoFile, new JObject(new JProperty("IsUseProxy", 2), new JProperty("ProxyIP", "192.0.2.7"),
                new JProperty("ProxyPort", 3128), new JProperty("IsUseAuthentication", 1), new JProperty("UserName", "u"),
                new JProperty("Password", clsCommon.main.EncryptString("p w"))).ToString());

            var f = OpenOptions();
            Assert.Equal("Zed", C<RadDropDownList>(f, "cboLanguage").Text);
            Assert.True(C<RadCheckBox>(f, "chkAutoRun").Checked);
            AssertCustomProxyShown(f);
            Assert.True(C<RadTextBox>(f, "txtUserName").Enabled);
            // Nothing has changed since loading, so Apply and Cancel are both off.
            Assert.False(C<RadButton>(f, "cmdOptionApply").Enabled);
            Assert.False(C<RadButton>(f, "cmdOptionCancel").Enabled);

            // Choosing no proxy disables the address and credential boxes and counts as a change,
            // which enables Apply and Cancel.
            C<RadRadioButton>(f, "optNonUseProxy").IsChecked = true;
            Assert.False(C<RadTextBox>(f, "txtProxyIP").Enabled);
            Assert.False(C<RadTextBox>(f, "txtUserName").Enabled);
            Assert.True(C<RadButton>(f, "cmdOptionApply").Enabled);
            Assert.True(C<RadButton>(f, "cmdOptionCancel").Enabled);
        }

        [Fact]
        public void ApplyStoresLanguageStartAfterRebootAndProxyAndANewFormShowsThem()
        {
            var f = OpenOptions();
            C<RadDropDownList>(f, "cboLanguage").SelectedIndex = 1;
            C<RadCheckBox>(f, "chkAutoRun").Checked = true;
            SetCustomProxy(f);
            // Every box is answered, and an empty Seen afterwards shows that a valid Apply shows
            // none.
            Modal.Dismiss();
            Click(f, "cmdOptionApply_Click");
            Assert.Empty(Modal.Seen);

            Assert.Equal("zz", Registry.LocalMachine.OpenSubKey(LangKey).GetValue("Language"));
            // The language takes effect at once: the button's text comes from the Zed file.
            Assert.Equal("Zz-Apply", C<RadButton>(f, "cmdOptionApply").Text);
            // The entry is the quoted executable path, a space and the start-after-reboot
            // argument.
            Assert.Equal("\"" + Application.ExecutablePath + "\" " + StartupArg, RunValue());
            JObject proxy = JObject.Parse(File.ReadAllText(clsGlobal.clsGlobal.g_ProxyInfoFile));
            Assert.Equal(2, (int)proxy["IsUseProxy"]);
            // The file does not hold the password as typed, while clsWEB's globals hold it as
            // typed.
            Assert.NotEqual("p w", (string)proxy["Password"]);
            Assert.Equal("192.0.2.7", clsWEB.clsWEB.g_ProxyIP);
            Assert.Equal("p w", clsWEB.clsWEB.g_ProxyUserPassword);
            Assert.False(C<RadButton>(f, "cmdOptionApply").Enabled);

            // A second new form, built only from what Apply stored.
            var g = OpenOptions();
            Assert.Equal("Zed", C<RadDropDownList>(g, "cboLanguage").Text);
            Assert.True(C<RadCheckBox>(g, "chkAutoRun").Checked);
            AssertCustomProxyShown(g);

            // Switched off, the program no longer starts after a reboot.
            C<RadCheckBox>(g, "chkAutoRun").Checked = false;
            Click(g, "cmdOptionApply_Click");
            Assert.Null(RunValue());
        }

        [Fact]
        public void CancelRestoresTheStoredValues()
        {
            var f = OpenOptions();
            C<RadDropDownList>(f, "cboLanguage").SelectedIndex = 1;
            C<RadCheckBox>(f, "chkAutoRun").Checked = true;
            SetCustomProxy(f);
            // Nothing was applied, so Cancel brings back the constructor's state: English, no Run
            // entry and the default proxy. The test also checks that no proxy file was written.
            Click(f, "cmdOptionCancel_Click");

            Assert.Equal("English", C<RadDropDownList>(f, "cboLanguage").Text);
            Assert.False(C<RadCheckBox>(f, "chkAutoRun").Checked);
            Assert.True(C<RadRadioButton>(f, "optUseDefaultProxy").IsChecked);
            Assert.Equal("", C<RadTextBox>(f, "txtProxyIP").Text);
            Assert.False(C<RadButton>(f, "cmdOptionApply").Enabled);
            Assert.False(C<RadButton>(f, "cmdOptionCancel").Enabled);
            Assert.Null(RunValue());
            Assert.False(File.Exists(clsGlobal.clsGlobal.g_ProxyInfoFile));
        }

        [Fact]
        public void CustomProxyWithoutAnIpIsRefused()
        {
            var f = OpenOptions();
            SetCustomProxy(f);
            // An address of only a space counts as none. One box with msg_proxy_input_ip is shown,
            // nothing is saved, and Apply stays enabled.
            C<RadTextBox>(f, "txtProxyIP").Text = " ";
            Modal.Dismiss();
            Click(f, "cmdOptionApply_Click");

            Assert.Contains(clsLang.clsLang.msg_proxy_input_ip, Assert.Single(Modal.Seen));
            Assert.False(File.Exists(clsGlobal.clsGlobal.g_ProxyInfoFile));
            Assert.True(C<RadButton>(f, "cmdOptionApply").Enabled);
        }
    }
}
