/*
 * Checks that clsLang.GetLanguage loads lang_en.ini from the Language folder beside the startup
 * path, both when the registry names "en" and when it names a language with no file. The real
 * Language folder is swapped for one holding only the English file. Each pass blanks every msg_
 * text, sets the registry value, loads, and compares every text with the JSON file. The finally
 * block puts back the folder and the registry value.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using Newtonsoft.Json.Linq;
using Xunit;
using G = clsGlobal.clsGlobal;
using L = clsLang.clsLang;

namespace FolderProtect.Tests
{
    /// <summary>
    /// clsLang.GetLanguage reading the language chosen in the registry from the Language folder.
    /// clsGlobal and the texts are put back afterwards.
    /// </summary>
    public class StoreTests : ProgramDataTest
    {
        public StoreTests() : base("store") { }

        [Fact]
        public void GetLanguageLoadsEnglishAndFallsBackToIt()
        {
            // clsLang reads Language\ beside the running exe, here the test host's folder.
            string langDir = Path.Combine(Application.StartupPath, "Language"), aside = null;
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Language", "lang_en.ini");
            // Read before anything changes so the finally block can restore it, or delete it when
            // there was none.
            object prev = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\" + G.g_RegistryKey).GetValue("Language");
            // Moved aside under a unique name rather than deleted; aside stays null when no folder
            // existed, which tells the finally block whether to move one back.
            if (Directory.Exists(langDir)) Directory.Move(langDir, aside = langDir + "-" + Guid.NewGuid().ToString("N"));
            try
            {
                Directory.CreateDirectory(langDir);
                File.Copy(file, Path.Combine(langDir, "lang_en.ini"));
                // The file is UTF-16 JSON whose keys are the msg_ field names.
                JObject en = JObject.Parse(File.ReadAllText(file, Encoding.Unicode));
                FieldInfo[] texts = typeof(L).GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.Name.StartsWith("msg_")).ToArray();

                // "xx" has no file of its own.
                foreach (string code in new[] { "en", "xx" })
                {
                    // Blanking before each pass means a matching text was loaded in that pass, not
                    // left from the last one.
                    foreach (FieldInfo f in texts) f.SetValue(null, "");
                    comRegistry.main.MyRegistrySetValue(RegistryHive.LocalMachine, @"SOFTWARE\" + G.g_RegistryKey, "Language", code, RegistryValueKind.String);
                    Modal.Dismiss();
                    L.GetLanguage();
                    Modal.Stop();
                    Assert.Empty(Modal.Seen);
                    // For "xx" as well, so a language without a file falls back to English.
                    Assert.Equal("en", L.g_LanguageCode);
                    Assert.NotEmpty(L.msg_ok);
                    foreach (FieldInfo f in texts) Assert.Equal((string)en[f.Name], f.GetValue(null));
                }
            }
            finally
            {
                // Deleted first because Directory.Move fails when the destination already exists.
                Directory.Delete(langDir, true);
                if (aside != null) Directory.Move(aside, langDir);
                RegistryKey k = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\" + G.g_RegistryKey);
                if (prev != null) k.SetValue("Language", prev);
                else k.DeleteValue("Language", false);
            }
        }
    }
}
