/*
 * Drives the main form's handlers by name as the master user with the base class's serial. It
 * checks the message boxes shown, the state stored, or what a second new form shows; the second
 * form stands for a new start of the program. Modal answers every box, and Click joins their texts
 * so that a test can look for one message with Assert.Contains. The licence and export-to-server
 * calls reach the server at http_proxy. Dispose stops the box handling, ends every shown window
 * through its Close handler and only then disposes the base class.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Xunit;
using G = clsGlobal.clsGlobal;
using L = clsLang.clsLang;

namespace FolderProtect.Tests
{
    /// <summary>
    /// The account, product and licence, import/export and auto-install pages, as the master
    /// user, with the data folder and the database in a temporary directory. The licence calls
    /// reach the vendor server stand-in (tests/run-in-netns.sh).
    /// </summary>
    public class PagesTests : ProgramDataTest
    {
        public PagesTests() : base("pages")
        {
            G.g_IsMaster = true;
            G.g_SerialNo = Serial;
            // E-mail, licence-key link and pay page start empty in every test.
            G.g_EMail = G.g_Link_LicenseKey = G.g_PayPage = "";
        }

        public override void Dispose()
        {
            Modal.Stop();
            // A shown window is ended as the Exit page ends it, so that its pipe server stops.
            forms.Where(f => f.Visible).ToList().ForEach(f => FormAccess.Call(f, "cmdClose_Click", null, EventArgs.Empty));
            base.Dispose();
        }

        /// <summary>
        /// Sets the Text of any control found by name.
        /// </summary>
        static void Text(Form f, string name, string text) => C<Control>(f, name).Text = text;

        // Clicks with every message box answered; gives the texts of the boxes shown.
        static string Click(Form f, string handler)
        {
            Modal.Dismiss();
            FormAccess.Call(f, handler, null, EventArgs.Empty);
            Modal.Stop();
            return string.Join("\n", Modal.Seen);
        }

        // Answers the file dialog that the handler opens with the path, and the message boxes.
        static string ClickWithFile(Form f, string handler, string path)
        {
            Modal.Seen.Clear();
            Modal.Handle(d =>
            {
                if (Modal.IsMessageBox(d)) d.DialogResult = DialogResult.OK;
                else
                {
                    // Mono's file dialog: the file name box follows the file type box.
                    d.Controls.OfType<ComboBox>().Last(c => c.GetType() == typeof(ComboBox)).Text = path;
                    d.Controls.OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
                }
                return false;
            });
            FormAccess.Call(f, handler, null, EventArgs.Empty);
            Modal.Stop();
            return string.Join("\n", Modal.Seen);
        }

        [Fact]
        public void PasswordChangeNeedsTheCurrentOneAndAMatchingNewOne()
        {
            // The password is stored encrypted, in the same form g_Password holds it.
            G.g_Password = clsCommon.main.EncryptString("old");
            clsSQLite.clsSQLite.SetRegisterPassword(G.g_Password, false);
            var f = NewForm();
            FormAccess.Call(f, "FillAccountPage");
            // The button stays off until the password boxes are filled.
            Assert.False(C<RadButton>(f, "cmdChangePassword").Enabled);

            // Three refusals, each with its own message: a wrong current password, a confirmation
            // that differs, and a new password equal to the current one.
            foreach (var (cur, pwd, confirm, msg) in new[] { ("bad", "new", "new", L.msg_com_wrong_password), ("old", "new", "neu", L.msg_com_compare_password), ("old", "old", "old", L.msg_change_same_password) })
            {
                Text(f, "txtCurPassword", cur);
                Text(f, "txtPassword", pwd);
                Text(f, "txtPasswordConfirm", confirm);
                Assert.Contains(msg, Click(f, "cmdChangePassword_Click"));
            }
            Text(f, "txtCurPassword", "old");
            Text(f, "txtPassword", "new");
            Text(f, "txtPasswordConfirm", "new");
            Assert.True(C<RadButton>(f, "cmdChangePassword").Enabled);
            Assert.Contains(L.msg_com_password_change_success, Click(f, "cmdChangePassword_Click"));
            // After a successful change the new-password box is cleared.
            Assert.Equal("", C<RadTextBox>(f, "txtPassword").Text);

            // As at a new start: CheckPassword loads the stored password, then frmLogon asks for it.
            string stored = "";
            clsSQLite.clsSQLite.GetPassword(ref stored);
            G.g_Password = stored;
            using (var logon = new frmLogon(L.msg_logon))
            {
                C<RadTextBox>(logon, "txtPassword").Text = "new";
                Click(logon, "cmdOK_Click");
                Assert.Equal(DialogResult.OK, logon.DialogResult);
            }
        }

        [Fact]
        public void EMailUpdateSurvivesANewStart()
        {
            var f = NewForm();
            // Text that is not an e-mail address is refused with msg_input_email_correctly.
            Text(f, "txtUpdateEMail", "not-an-address");
            Assert.Contains(L.msg_input_email_correctly, Click(f, "cmdUpdateEMail_Click"));
            Text(f, "txtUpdateEMail", "user@mail.example");
            Assert.True(C<RadButton>(f, "cmdUpdateEMail").Enabled);
            Click(f, "cmdUpdateEMail_Click");

            // The global is cleared and reloaded from the registry, so the second form shows what
            // the update stored. Its button is off because nothing has changed.
            G.g_EMail = "";
            clsRegister.clsRegister.GetProdInformationFromRegistry();
            var g = NewForm();
            C<RadPageView>(g, "mainPage").SelectedPage = C<RadPageViewPage>(g, "mainPage_ChangePassword");
            Assert.Equal("user@mail.example", C<RadTextBox>(g, "txtUpdateEMail").Text);
            Assert.False(C<RadButton>(g, "cmdUpdateEMail").Enabled);
        }

        [Fact]
        public void PurchasePageShowsTheStoredProductInformation()
        {
            // UpdateProdInfo stores an evaluation product with this expiry. The serial and expiry
            // globals are then cleared and read back from the registry, so the page shows only
            // stored values.
            G.g_IsGenuine = false;
            G.g_IsUnlimitedLicense = false;
            G.g_UnixExpireDate = 1893456000;
            clsRegister.clsRegister.UpdateProdInfo();
            G.g_SerialNo = "";
            G.g_UnixExpireDate = 0;
            clsRegister.clsRegister.GetProdInformationFromRegistry();

            var f = NewForm();
            C<RadPageView>(f, "mainPage").SelectedPage = C<RadPageViewPage>(f, "mainPage_Purchase");
            Assert.Equal(L.msg_product_type_evaluation, C<RadLabel>(f, "lblProductType").Text);
            Assert.Equal("SN123-45678-90ABC-DEF01", C<RadTextBox>(f, "txtSerialNo").Text);
            // The expiry is shown as UnixTimeStampToDateTime's short date.
            Assert.Equal(clsCommon.main.UnixTimeStampToDateTime(1893456000).ToShortDateString(), C<RadLabel>(f, "lblExpireDate").Text);
        }

        [Fact]
        public void LicenseKeyIsSentAndTheRefusalShown()
        {
            var f = NewForm();
            // The form is shown so that the panels' Visible reflects them: a control on a hidden
            // form reads as not visible.
            f.Show();
            Click(f, "cmdLicense_Click");
            Assert.True(C<Panel>(f, "panLicense").Visible);
            Assert.False(C<Panel>(f, "panLicense_Info").Visible);
            Assert.Equal(G.g_SerialNo, C<RadTextBox>(f, "txtLicSerialNo").Text);

            Text(f, "txtLicenseKey", "ABCDE12345");
            // The server refuses the key, and g_IsGenuine stays false.
            Assert.Contains(L.msg_register_wrong_licensekey, Click(f, "cmdLicenseOK_Click"));
            Assert.False(G.g_IsGenuine);
            Click(f, "cmdLicenseCancel_Click");
            Assert.True(C<Panel>(f, "panMain").Visible);
        }

        [Fact]
        public void AnExportedPolicyImportedIntoANewFormGivesTheSameLayers()
        {
            var f = NewForm();
            // Text layer 2 and image layer 3 are filled in, the account and invisible mark are
            // set, and each layer and then data are written back, so the form holds the change
            // whether or not the fields are copies.
            object data = C<object>(f, "wm_data");
            FieldInfo text2 = data.GetType().GetField("wmText_02"), image3 = data.GetType().GetField("wmImage_03");
            object text = text2.GetValue(data), image = image3.GetValue(data);
            text.GetType().GetField("isUsed").SetValue(text, 1);
            text.GetType().GetField("wmText").SetValue(text, "<policy><line align=\"0\"><context><text val=\"Two\"/></context></line></policy>");
            text.GetType().GetField("wmTextAngle").SetValue(text, 30);
            image.GetType().GetField("isUsed").SetValue(image, 1);
            image.GetType().GetField("wmImageFile").SetValue(image, Path.Combine(dir, "logo.png"));
            image.GetType().GetField("wmImageRatio").SetValue(image, 150);
            text2.SetValue(data, text);
            image3.SetValue(data, image);
            data.GetType().GetField("InvisibleWM").SetValue(data, "Invisible");
            data.GetType().GetField("AccountID").SetValue(data, @"DOMAIN\user");
            FormAccess.Set(f, "wm_data", data);

            string file = Path.Combine(dir, "exported.json");
            // Exported to a file, then imported into a fresh form, which reports msg_wm_complete.
            ClickWithFile(f, "cmdExport_Click", file);
            var g = NewForm();
            Assert.Contains(L.msg_wm_complete, ClickWithFile(g, "cmdImport_Click", file));

            object imported = C<object>(g, "wm_data");
            // Equals on the boxed values compares each layer from both forms; a failure names the
            // field.
            foreach (string name in new[] { "AccountID", "InvisibleWM", "wmText_01", "wmText_02", "wmText_03", "wmText_04", "wmImage_01", "wmImage_02", "wmImage_03", "wmImage_04" })
                Assert.True(Equals(data.GetType().GetField(name).GetValue(data), imported.GetType().GetField(name).GetValue(imported)), name);
            // It is the watermark in force now.
            Assert.Equal(File.ReadAllBytes(file), File.ReadAllBytes(Path.Combine(dir, "Watermark.json")));
        }

        [Fact]
        public void ExportToServerWithoutALicenseKeySaysItNeedsOne()
        {
            var f = NewForm();
            // There is no licence-key link, so the export is refused with
            // msg_export_to_server_desc_02.
            Assert.Contains(L.msg_export_to_server_desc_02, Click(f, "cmdExportToServer_Click"));
        }

        [Fact]
        public void ExportToServerUploadsThePolicyInForceThenRecordsItsNameAndTime()
        {
            G.g_Link_LicenseKey = Guid.NewGuid().ToString("N");
            var f = NewForm();
            // Taken before the click, so the recorded time must fall in the 60 seconds that
            // follow.
            long t = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            Assert.Contains(L.msg_export_to_server_success, Click(f, "cmdExportToServer_Click"));
            string name = "", time = "";
            Assert.True(clsRegister.clsRegister.GetServerPolicyInfo(f, ref name, ref time));
            Assert.Equal("ServerPolicy.json", name);
            Assert.InRange(long.Parse(time), t, t + 60);
            // What the stand-in (at the proxy's address) keeps is the file the program wrote.
            Assert.Equal(File.ReadAllBytes(Path.Combine(dir, name)), new WebClient().DownloadData(Environment.GetEnvironmentVariable("http_proxy") + "/prg/" + name));
        }

        [Fact]
        public void AFailedUploadRecordsNothingAndSaysSo()
        {
            G.g_Link_LicenseKey = Guid.NewGuid().ToString("N");
            var f = NewForm();
            string proxy = Environment.GetEnvironmentVariable("http_proxy"), name = "", time = "";
            // Nothing listens on the discard port: the upload cannot reach the server.
            Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:9");
            try { Assert.Contains(L.msg_export_to_server_fail, Click(f, "cmdExportToServer_Click")); }
            finally { Environment.SetEnvironmentVariable("http_proxy", proxy); }
            // Only the failure box is shown, and no policy name or time is recorded.
            Assert.Single(Modal.Seen);
            Assert.False(clsRegister.clsRegister.GetServerPolicyInfo(f, ref name, ref time));
        }

        [Fact]
        public void AutoSetupWritesTheFilesWhereItsMessageSays()
        {
            // The documents folder is saved here so that finally restores it.
            string docs = Path.Combine(dir, "Documents"), myDocs = G.g_MyDocumentFolder;
            Directory.CreateDirectory(docs);
            G.g_MyDocumentFolder = docs;
            try
            {
                var f = NewForm();
                C<RadRadioButton>(f, "optSerialNoToMyDocument").IsChecked = true;
                // Silent install is off, so the ini file is expected with SilentInstall=0 and the
                // other four keys set to 1.
                C<RadCheckBox>(f, "chkSilentInstall").Checked = false;
                string msg = Click(f, "cmdAutoSetup_Click");
                Assert.Contains(L.msg_auto_success, msg);
                Assert.Contains(L.msg_auto_file_location + ": " + docs, msg);
                // The serial file holds the serial exactly, with nothing after it.
                Assert.Equal(G.g_SerialNo, File.ReadAllText(Path.Combine(docs, "SerNoOfSWM.txt")));
                Assert.Equal(new[] { "[AutoSetup]", "SilentInstall=0", "HideIcon=1", "HideMenu=1", "HideUninstallList=1", "SupressWindow=1" }, File.ReadAllLines(Path.Combine(docs, "AutoSetupOfSWM.ini")));
            }
            finally
            {
                G.g_MyDocumentFolder = myDocs;
            }
        }
    }
}
