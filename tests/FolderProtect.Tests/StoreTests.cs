using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Newtonsoft.Json.Linq;
using Telerik.WinControls.UI;
using Xunit;
using G = clsGlobal.clsGlobal;
using L = clsLang.clsLang;
using R = clsRegister.clsRegister;

namespace FolderProtect.Tests
{
    /// <summary>
    /// The helper classes as the program's own callers use them: the local store through
    /// clsRegister, the language files through clsLang, Mono's registry through comRegistry, the
    /// pipe server and the INI stand-in. The data folder and the database are in a temporary
    /// directory; clsGlobal and the texts are put back afterwards.
    /// </summary>
    public class StoreTests : ProgramDataTest
    {
        public StoreTests() : base("store") { }

        [Fact]
        public void ProductInformationStoredByUpdateProdInfoComesBack()
        {
            // Nothing stored yet: no serial, and expired.
            R.GetProdInformationFromRegistry();
            Assert.Equal("", G.g_SerialNo);
            Assert.True(G.g_IsExpired);

            FieldInfo[] prod = new[] { "g_SerialNo", "g_IsGenuine", "g_IsExpired", "g_UnixExpireDate", "g_ExpireRemainDay", "g_USBRemainCount", "g_IsUnlimitedLicense",
                "g_EventPage", "g_PayPage", "g_EMail", "g_Link_LicenseKey", "g_Link_PurchaseDate", "g_Link_LinkDate", "g_Link_YearCount", "g_Link_USBCount" }.Select(typeof(G).GetField).ToArray();
            object[] values = { Serial, true, false, 1893456000L, 45, 3, true, "http://event.example/", "http://pay.example/", "user@mail.example", "LK123456-0001", 1700000000L, 1700000100L, 2L, 5L };
            for (int i = 0; i < prod.Length; i++) prod[i].SetValue(null, values[i]);
            R.UpdateProdInfo();

            foreach (FieldInfo f in prod) f.SetValue(null, f.FieldType == typeof(string) ? "" : Activator.CreateInstance(f.FieldType));
            R.GetProdInformationFromRegistry();
            Assert.Equal(values, prod.Select(f => f.GetValue(null)));
            // The callers store it encrypted.
            Assert.DoesNotContain(Serial, File.ReadAllText(clsSQLite.clsSQLite.g_DBFile, Encoding.GetEncoding("ISO-8859-1")));
        }

        [Fact]
        public void RandomKeyAndRegisterStatusAreKept()
        {
            R.SetPCRandomKey();
            string key = G.g_PCRandomKey;
            Assert.Equal(20, key.Length);
            G.g_PCRandomKey = "";
            R.GetPCRandomKey();
            Assert.Equal(key, G.g_PCRandomKey);

            // The server's answer code is stored for the check without a connection.
            int status = -1;
            Assert.False(clsSQLite.clsSQLite.GetStatusCode(ref status));
            string mail = "";
            Assert.Equal(R.RegisterType.Error_WrongSerialNo, R.GetProdInformationFromSite(Serial, "", false, ref mail));
            Assert.True(clsSQLite.clsSQLite.GetStatusCode(ref status));
            Assert.Equal(1, status);
        }

        [Fact]
        public void GetLanguageLoadsEnglishAndFallsBackToIt()
        {
            // clsLang reads Language\ beside the running exe, here the test host's folder.
            string langDir = Path.Combine(Application.StartupPath, "Language"), aside = null;
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Language", "lang_en.ini");
            object prev = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\" + G.g_RegistryKey).GetValue("Language");
            if (Directory.Exists(langDir)) Directory.Move(langDir, aside = langDir + "-" + Guid.NewGuid().ToString("N"));
            try
            {
                Directory.CreateDirectory(langDir);
                File.Copy(file, Path.Combine(langDir, "lang_en.ini"));
                JObject en = JObject.Parse(File.ReadAllText(file, Encoding.Unicode));
                FieldInfo[] texts = typeof(L).GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.Name.StartsWith("msg_")).ToArray();

                // "xx" has no file of its own.
                foreach (string code in new[] { "en", "xx" })
                {
                    foreach (FieldInfo f in texts) f.SetValue(null, "");
                    comRegistry.main.MyRegistrySetValue(RegistryHive.LocalMachine, @"SOFTWARE\" + G.g_RegistryKey, "Language", code, RegistryValueKind.String);
                    Modal.Dismiss();
                    L.GetLanguage();
                    Modal.Stop();
                    Assert.Empty(Modal.Seen);
                    Assert.Equal("en", L.g_LanguageCode);
                    Assert.NotEmpty(L.msg_ok);
                    foreach (FieldInfo f in texts) Assert.Equal((string)en[f.Name], f.GetValue(null));
                }
            }
            finally
            {
                Directory.Delete(langDir, true);
                if (aside != null) Directory.Move(aside, langDir);
                RegistryKey k = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\" + G.g_RegistryKey);
                if (prev != null) k.SetValue("Language", prev);
                else k.DeleteValue("Language", false);
            }
        }

        [Fact]
        public void ComRegistrySetsAndReadsAValueInMonosRegistry()
        {
            string key = @"SOFTWARE\" + G.g_RegistryKey + @"\Test-" + Guid.NewGuid().ToString("N"), text = "value-" + Guid.NewGuid().ToString("N");
            try
            {
                Assert.True(comRegistry.main.MyRegistrySetValue(RegistryHive.LocalMachine, key, "Name", text, RegistryValueKind.String));
                object value = new StringBuilder(64);
                Assert.True(comRegistry.main.MyRegistryGetValue(RegistryHive.LocalMachine, key, "Name", ref value, RegistryValueKind.String));
                Assert.Equal(text, value);
                // Written through to Mono's store, which tests/run-in-netns.sh keeps in a temporary folder.
                string store = Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH");
                if (store != null) Assert.Contains(Directory.GetFiles(store, "*", SearchOption.AllDirectories), f => File.ReadAllText(f).Contains(text));
            }
            finally { Registry.LocalMachine.DeleteSubKeyTree(key, false); }
        }

        class Closer : IMyScreenWatermarkCloseInterface
        {
            public int Calls;
            public void CloseByUninstall() => Interlocked.Increment(ref Calls);
        }

        [Fact]
        public void PipeServerAnswersAndPassesOnOnlyTheCloseRequest()
        {
            string prevName = clsCommon.main.G_PipeName;
            clsCommon.main.G_PipeName = "fp-test-" + Guid.NewGuid().ToString("N");
            var closer = new Closer();
            var server = new clsPipeServer.main(closer);
            server.Start();
            try
            {
                string answer = "";
                List<string> list = null;
                Assert.True(clsPIPE.Main.SendMessageToPipe(clsCommon.main.G_PipeName, 1000, "[RegistryGetValue]\t2\tSOFTWARE\tName\t1", ref answer, ref list));
                Assert.Equal(new[] { "false" }, list);
                Assert.Equal(0, closer.Calls);

                Assert.True(clsPIPE.Main.SendMessageToPipe(clsCommon.main.G_PipeName, 1, clsPipeServer.main.c_CloseApplication + "\t", ref answer, ref list));
                Assert.Equal("true", answer);
                Assert.Equal(1, closer.Calls);
            }
            finally
            {
                server.Stop();
                clsCommon.main.G_PipeName = prevName;
            }
        }

        [Fact]
        public void LoadHotKeyDataReadsOptionIni()
        {
            // As Windows keeps it: UTF-16 with a BOM; the other section's key is not read.
            File.WriteAllText(Path.Combine(dir, "Option.ini"), "[Other]\r\nHotKey=010121\r\n[Option]\r\nHotKey=10107\r\n", Encoding.Unicode);
            G.g_IsMaster = true;
            using (var f = new frmScreenWatermarkMain(false))
            {
                FormAccess.Call(f, "LoadHotKeyData");
                Assert.True(FormAccess.Get<RadCheckBox>(f, "chkUsingHotKey").Checked);
                Assert.False(FormAccess.Get<RadCheckBox>(f, "chkCtrl").Checked);
                Assert.True(FormAccess.Get<RadCheckBox>(f, "chkAlt").Checked);
                Assert.False(FormAccess.Get<RadCheckBox>(f, "chkShift").Checked);
                Assert.Equal(7, FormAccess.Get<RadDropDownList>(f, "cboHotKey").SelectedIndex);
            }
        }
    }
}
