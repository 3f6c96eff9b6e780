/*
 * Decides at startup whether the application may run under its license, and keeps the license
 * state in the shared clsGlobal.clsGlobal fields. A 15-character machine key is built from the
 * name of the volume holding the executable. It is paired with a random key kept in the clsSQLite
 * store. Cached product information is read from that store as encrypted JSON, refreshed from a
 * web service by form posts, and written back only when its text changes. CheckRegisterProduct
 * must run first: it fills g_PCUniqueKey and g_PCRandomKey, which every later site request sends,
 * loads the cache, then queries the site and shows registration dialogs. Other methods link
 * license keys, ask the site to email a password or key, exchange policy info, and keep the serial
 * number encrypted in the Windows registry.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;
using Newtonsoft.Json.Linq;
using System.Security.Policy;
using System.Globalization;

namespace clsRegister
{
    /// <summary>
    /// Static-only holder. All state lives in clsGlobal.clsGlobal fields, plus the retry counter
    /// further down, so these methods communicate by writing globals that later calls read.
    /// </summary>
    public class clsRegister
    {
        #region [VolumeInformation]
        /// <summary>
        /// Win32 GetVolumeInformation import. The Unicode charset means the StringBuilder buffers
        /// receive UTF-16 text and the size arguments count characters. The serial number, maximum
        /// component length and file system flags come back through the out parameters.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Unicode)]
        private static extern bool GetVolumeInformation(
               string Volume, // ex) "C:\\"
               System.Text.StringBuilder VolumeName, // volume label
               UInt32 VolumeNameSize, // size of volume label buffer
               out UInt32 SerialNumber, // volume serial nr.
               out UInt32 SerialNumberLength, // max filename component length 
               out UInt32 flags, // file system options
               System.Text.StringBuilder fs, // file sytem type
               UInt32 fs_size // size of file system buffer
        );
        #endregion

        #region [Get Register and ExpireDate Information]
        /// <summary>
        /// Derives the machine key from the volume name of the drive the executable runs from:
        /// decorations stripped, uppercased, then cut or padded with '-' to exactly 15 characters.
        /// Example: "\\?\Volume{1a2b3c4d-5e6f-7a8b-9c0d-1e2f3a4b5c6d}\" loses "Volume", the
        /// backslashes, '?', braces and hyphens, becomes "1A2B3C4D5E6F7A8B9C0D1E2F3A4B5C6D", and is
        /// cut to "1A2B3C4D5E6F7A8".
        /// </summary>
        public static string GetPCUniqueKey()
        {
            // szPath is the first three characters of the startup path, e.g. "C:\" from
            // "C:\Program Files\App", the drive root with its trailing backslash. A startup path
            // shorter than three characters would make Substring throw.
            string szKey = "";

            // application path is '\'(Root directory)
            string szPath = Application.StartupPath.Substring(0, 3);
            // create buffers
            System.Text.StringBuilder sVolName = new System.Text.StringBuilder(1024);

            // get volume info
            clsCommon.main.GetVolumeNameForVolumeMountPoint(szPath, sVolName, (uint)(sVolName.Capacity));
            // The buffer holds whatever GetVolumeNameForVolumeMountPoint wrote. If it wrote
            // nothing, the key starts empty and ends up as 15 dashes after padding.
            szKey = sVolName.ToString();

            // Volume string replace
            szKey = clsCommon.main.MyReplace(szKey, "Volume", "", StringComparison.CurrentCultureIgnoreCase);
            // Removing every backslash, '?', brace and hyphen leaves only the identifier
            // characters, so the same volume always gives the same key text.
            szKey = szKey.Replace("\\", "");
            szKey = szKey.Replace("?", "");
            szKey = szKey.Replace("{", "");
            szKey = szKey.Replace("}", "");
            szKey = szKey.Replace("-", "");
            // Uppercasing makes the key independent of the letter case the volume name came back
            // in.
            szKey = szKey.ToUpper();

            // Length fit to 15
            if (szKey.Length > 15)
            {
                // Longer names keep only their first 15 characters, so two volumes whose names
                // agree in those characters produce the same key.
                szKey = szKey.Substring(0, 15);
            }
            else if (szKey.Length < 15)
            {
                // Padding example: a 10-character key gets five '-' characters. The HW field sent
                // to the site therefore always starts with exactly 15 characters before the random
                // key.
                int rType = 15 - szKey.Length;
                string szCharSource = new string('-', rType);
                szKey = szKey + szCharSource;
            }


            return szKey;
        }
        /// <summary>
        /// Loads the stored random key into g_PCRandomKey. An empty result is how
        /// CheckRegisterProduct learns that none was generated yet on this machine.
        /// </summary>
        public static void GetPCRandomKey()
        {
            string szKey = "";

            // get db
            clsSQLite.clsSQLite.GetRandomKey(ref szKey);
            // The global is overwritten even with an empty string, which is the signal
            // CheckRegisterProduct tests.
            clsGlobal.clsGlobal.g_PCRandomKey = szKey;
        }
        /// <summary>
        /// Generates a new random key string (argument 20), saves it to the store, then publishes
        /// it in the global, so the value sent to the site matches the stored one on the next
        /// start. Calling it again replaces the machine's key, which changes the HW value sent with
        /// every later site request.
        /// </summary>
        public static void SetPCRandomKey()
        {
            string szSource = clsComFile.main.RandomKeyString(20);

            // set db
            clsSQLite.clsSQLite.SetRegisterRandomKey(szSource);
            // set global
            clsGlobal.clsGlobal.g_PCRandomKey = szSource;
        }
        /// <summary>
        /// Loads the cached product record from the clsSQLite store, not from the Windows registry.
        /// The record is encrypted JSON, and each field falls back to a default when its key is
        /// missing, so a record with fewer fields still loads. With no record, the globals get a
        /// closed state: no serial, not genuine, expired, all counters zero.
        /// </summary>
        public static void GetProdInformationFromRegistry()
        {
            string szData = "";
            // The length test treats an empty stored value like a missing one. JObject.Parse
            // throws if the decrypted text is not a JSON object, and that exception is not caught
            // here.
            if (clsSQLite.clsSQLite.GetProdInfo(ref szData) && szData.Length > 0)
            {
                // The record was written by UpdateProdInfo through EncryptString, so DecryptString
                // here yields the JSON text that method built.
                JToken jProd = JObject.Parse(clsCommon.main.DecryptString(szData));

                // The null checks matter: an explicit int or long cast of a missing token throws,
                // while a string cast yields null. Missing strings become "" and missing numbers
                // become 0.
                string SerialNo = jProd.SelectToken("SerialNo") != null ? (string)jProd.SelectToken("SerialNo") : "";
                int IsGenuine = jProd.SelectToken("IsGenuine") != null ? (int)jProd.SelectToken("IsGenuine") : 0;
                int IsExpired = jProd.SelectToken("IsExpired") != null ? (int)jProd.SelectToken("IsExpired") : 0;
                long UnixExpireDate = jProd.SelectToken("UnixExpireDate") != null ? (long)jProd.SelectToken("UnixExpireDate") : 0;
                int ExpireRemainDay = jProd.SelectToken("ExpireRemainDay") != null ? (int)jProd.SelectToken("ExpireRemainDay") : 0;
                int USBRemainCount = jProd.SelectToken("USBRemainCount") != null ? (int)jProd.SelectToken("USBRemainCount") : 0;
                int UnlimitedLicense = jProd.SelectToken("UnlimitedLicense") != null ? (int)jProd.SelectToken("UnlimitedLicense") : 0;
                string EventPage = jProd.SelectToken("EventPage") != null ? (string)jProd.SelectToken("EventPage") : "";
                string PayPage = jProd.SelectToken("PayPage") != null ? (string)jProd.SelectToken("PayPage") : "";
                // MS2007-PDF and OpenOffice are read but never copied to globals, and
                // UpdateProdInfo always writes them back as empty strings.
                string Support_MS2007_PDF = jProd.SelectToken("MS2007-PDF") != null ? (string)jProd.SelectToken("MS2007-PDF") : "";
                string Support_OpenOffice = jProd.SelectToken("OpenOffice") != null ? (string)jProd.SelectToken("OpenOffice") : "";
                string g_EMail = jProd.SelectToken("EMail") != null ? (string)jProd.SelectToken("EMail") : "";

                string Link_LicenseKey = jProd.SelectToken("Link_LicenseKey") != null ? (string)jProd.SelectToken("Link_LicenseKey") : "";
                long Link_PurchaseDate = jProd.SelectToken("Link_PurchaseDate") != null ? (long)jProd.SelectToken("Link_PurchaseDate") : 0;
                long Link_LinkDate = jProd.SelectToken("Link_LinkDate") != null ? (long)jProd.SelectToken("Link_LinkDate") : 0;
                long Link_YearCount = jProd.SelectToken("Link_YearCount") != null ? (long)jProd.SelectToken("Link_YearCount") : 0;
                long Link_USBCount = jProd.SelectToken("Link_USBCount") != null ? (long)jProd.SelectToken("Link_USBCount") : 0;
                
                // save to global variable
                clsGlobal.clsGlobal.g_SerialNo = SerialNo;
                // Flags are stored as 1/0 integers. Any other value, such as 2 or -1, counts as
                // false.
                if (IsGenuine == 1) clsGlobal.clsGlobal.g_IsGenuine = true;
                else clsGlobal.clsGlobal.g_IsGenuine = false;

                if (IsExpired == 1) clsGlobal.clsGlobal.g_IsExpired = true;
                else clsGlobal.clsGlobal.g_IsExpired = false;

                // UnixExpireDate is kept exactly as stored; this class never converts it to a
                // date.
                clsGlobal.clsGlobal.g_UnixExpireDate = UnixExpireDate;
                clsGlobal.clsGlobal.g_ExpireRemainDay = ExpireRemainDay;
                clsGlobal.clsGlobal.g_USBRemainCount = USBRemainCount;

                if (UnlimitedLicense == 1) clsGlobal.clsGlobal.g_IsUnlimitedLicense = true;
                else clsGlobal.clsGlobal.g_IsUnlimitedLicense = false;

                clsGlobal.clsGlobal.g_EventPage = EventPage;
                clsGlobal.clsGlobal.g_PayPage = PayPage;
                clsGlobal.clsGlobal.g_EMail = g_EMail;
                clsGlobal.clsGlobal.g_Link_LicenseKey = Link_LicenseKey;
                clsGlobal.clsGlobal.g_Link_PurchaseDate = Link_PurchaseDate;
                clsGlobal.clsGlobal.g_Link_LinkDate = Link_LinkDate;
                clsGlobal.clsGlobal.g_Link_YearCount = Link_YearCount;
                clsGlobal.clsGlobal.g_Link_USBCount = Link_USBCount;
            }
            else
            {
                // Without a record, g_IsExpired is true and g_IsGenuine is false, so
                // CheckRegister's local checks return false until the site supplies real values.
                clsGlobal.clsGlobal.g_SerialNo = "";
                clsGlobal.clsGlobal.g_IsGenuine = false;
                clsGlobal.clsGlobal.g_IsExpired = true;
                clsGlobal.clsGlobal.g_UnixExpireDate = 0;
                clsGlobal.clsGlobal.g_ExpireRemainDay = 0;
                clsGlobal.clsGlobal.g_USBRemainCount = 0;
                clsGlobal.clsGlobal.g_IsUnlimitedLicense = false;
                clsGlobal.clsGlobal.g_EventPage = "";
                clsGlobal.clsGlobal.g_PayPage = "";
                clsGlobal.clsGlobal.g_EMail = "";
                clsGlobal.clsGlobal.g_Link_LicenseKey = "";
                clsGlobal.clsGlobal.g_Link_PurchaseDate = 0;
                clsGlobal.clsGlobal.g_Link_LinkDate = 0;
                clsGlobal.clsGlobal.g_Link_YearCount = 0;
                clsGlobal.clsGlobal.g_Link_USBCount = 0;
            }
        }
        /// <summary>
        /// Serializes the current globals into a fixed-order JSON string, compares it textually
        /// with the decrypted stored record, and writes the encrypted string only when they differ.
        /// The comparison is on exact text, so field order, spacing and number formatting must stay
        /// identical, or every call rewrites the store. g_Link_SerialNo is not part of the record.
        /// </summary>
        public static void UpdateProdInfo()
        {
            // Booleans become 1/0 to match what GetProdInformationFromRegistry reads back.
            // Integers use ToString, which gives plain digits such as 42 or -1.
            string szDataNew = "{ \"SerialNo\" : \"" + clsGlobal.clsGlobal.g_SerialNo +
                                    "\",  \"IsGenuine\" : " + (clsGlobal.clsGlobal.g_IsGenuine == true ? "1" : "0") +
                                    ",  \"IsExpired\" : " + (clsGlobal.clsGlobal.g_IsExpired == true ? "1" : "0") +
                                    ",  \"UnixExpireDate\" : " + clsGlobal.clsGlobal.g_UnixExpireDate.ToString() +
                                    ",  \"ExpireRemainDay\" : " + clsGlobal.clsGlobal.g_ExpireRemainDay.ToString() +
                                    ",  \"USBRemainCount\" : " + clsGlobal.clsGlobal.g_USBRemainCount.ToString() +
                                    ",  \"UnlimitedLicense\" : " + (clsGlobal.clsGlobal.g_IsUnlimitedLicense == true ? "1" : "0") +
                                    ",  \"EventPage\" : \"" + clsGlobal.clsGlobal.g_EventPage +
                                    "\",  \"PayPage\" : \"" + clsGlobal.clsGlobal.g_PayPage +
                                    "\",  \"EMail\" : \"" + clsGlobal.clsGlobal.g_EMail +
                                    "\",  \"MS2007-PDF\" : \"" + "" +    // deprecated
                                    "\",  \"OpenOffice\" : \"" + "" +    // deprecated
                                    "\",  \"Link_LicenseKey\" : \"" + clsGlobal.clsGlobal.g_Link_LicenseKey +
                                    "\",  \"Link_PurchaseDate\" : " + clsGlobal.clsGlobal.g_Link_PurchaseDate.ToString() +
                                    ",  \"Link_LinkDate\" : " + clsGlobal.clsGlobal.g_Link_LinkDate.ToString() +
                                    ",  \"Link_YearCount\" : " + clsGlobal.clsGlobal.g_Link_YearCount.ToString() +
                                    ",  \"Link_USBCount\" : " + clsGlobal.clsGlobal.g_Link_USBCount.ToString() +
                                    " }";

            // Check exist and diffrent
            string szDataExist = "";
            // Only a readable, non-empty stored record is compared; a missing one always leads to
            // a write.
            if (clsSQLite.clsSQLite.GetProdInfo(ref szDataExist) && szDataExist.Length > 0)
            {
                string szDataOld = "";

                szDataOld = clsCommon.main.DecryptString(szDataExist);

                // Example: if the site returned the same values as last time, the rebuilt string
                // equals the decrypted cache and the write is skipped. Repeated checks then do not
                // rewrite the store each time.
                if (szDataNew == szDataOld)
                {
                    // same so skip to update reigstry
                    clsLog.main.WriteLogFile("UpdateProdInfo ... Same ProdInfo.. so Skip to update registry", clsLog.main.LogType.Information);
                    return;
                }
            }

            // diffrent so update registry
            clsSQLite.clsSQLite.SetRegisterProdInfo(clsCommon.main.EncryptString(szDataNew));
            // Reached both when no record existed and when the new text differs in any character
            // from the stored one.
            clsLog.main.WriteLogFile("UpdateProdInfo ... Update ProdInfo Registry", clsLog.main.LogType.Information);
            return;
        }
        #endregion

        #region [Register Application Checking]
        /// <summary>
        /// Startup gate that returns whether the application may continue. The order matters. The
        /// unique and random keys must be in the globals before any site request, because
        /// GetProdInformationFromSite sends them as HW. The cached record must be loaded before
        /// CheckRegister, so the offline fallback has values to test.
        /// </summary>
        public static bool CheckRegisterProduct()
        {
            // set ProductCode
            clsGlobal.clsGlobal.g_PCUniqueKey = clsRegister.GetPCUniqueKey();
            
            // whether assoc(random key) is already genertated, or not
            clsRegister.GetPCRandomKey();
            // An empty string means the store had no key, i.e. the first run on this machine, so a
            // fresh one is generated and saved before anything is sent.
            if (clsGlobal.clsGlobal.g_PCRandomKey == "")
            {
                clsLog.main.WriteLogFile("PCRandomKey is null.. so calculate Random Key", clsLog.main.LogType.Information);
                clsRegister.SetPCRandomKey();
            }

            // get Product Infomation
            clsRegister.GetProdInformationFromRegistry();

            // With no serial in the cache, registration starts from scratch. A serial saved in the
            // registry for this product type is passed to frmRegisterInitial. It is empty when
            // none was saved or the saved value did not decrypt to 23 characters.
            string szAutoSetupSerialNo;

            // check serialNo is Existed or Not
            if (clsGlobal.clsGlobal.g_SerialNo == "")
            {
                clsLog.main.WriteLogFile("SerialNo is Null.. so must execute Register Initial", clsLog.main.LogType.Warning);

                szAutoSetupSerialNo = "";
                clsRegister.GetSerialNoToRegistry(clsGlobal.clsGlobal.g_ProductType, ref szAutoSetupSerialNo);

                FolderProtect.frmRegisterInitial frm = new FolderProtect.frmRegisterInitial("", szAutoSetupSerialNo);
                // Only OK from the form lets the application run; any other dialog result returns
                // false.
                if (frm.ShowDialog() == DialogResult.OK) return true;
                else return false;
            }

            // Initial value only. CheckRegister overwrites it with the site's answer, which is
            // then handed to frmRegisterCheck.
            clsRegister.RegisterType retRegisterType = RegisterType.Normal;

            if (clsRegister.CheckRegister(ref retRegisterType) == true) return true;

            FolderProtect.frmRegisterCheck frmReg = new FolderProtect.frmRegisterCheck(retRegisterType);
            // Three outcomes: OK runs, Cancel quits, and any other result falls through to
            // frmRegisterInitial opened with "NeedActivation" and no serial.
            DialogResult dRet = frmReg.ShowDialog();
            if (dRet == DialogResult.OK)
            {
                return true;
            }
            else if (dRet == DialogResult.Cancel)
                return false;

            FolderProtect.frmRegisterInitial frm2 = new FolderProtect.frmRegisterInitial("NeedActivation", "");
            if (frm2.ShowDialog() == DialogResult.OK) return true;
            else return false;
        }
        /// <summary>
        /// Combines the site answer with the license globals. A wrong or duplicate serial returns
        /// false at once. Network and DB errors continue with the cached globals unless the stored
        /// status is 1, 2 or 3. Then unlimited wins, expired loses, and genuine needs more than 30
        /// remaining days.
        /// </summary>
        private static bool CheckRegister(ref RegisterType retRegisterType)
        {
            string szSerialNo = clsGlobal.clsGlobal.g_SerialNo;
            string szDownloadName = "";

            // false means no email is requested. The ref string receives the email from the
            // response and is ignored here.
            retRegisterType = GetProdInformationFromSite(szSerialNo, "", false, ref szDownloadName);

            // Error_WrongReActivateKey, Expired and Normal all reach the default branch and mark
            // the check as done, so RetryCheckedRegisterUntilSuccess will not query again.
            switch (retRegisterType)
            {
                case RegisterType.Error_Network:
                    clsLog.main.WriteLogFile("Register Check . Error_NetWork", clsLog.main.LogType.Error);
                    break;
                case RegisterType.Error_DB:
                    clsLog.main.WriteLogFile("Register Check . Error_DB", clsLog.main.LogType.Error);
                    break;
                case RegisterType.Error_WrongSerialNo:
                    clsLog.main.WriteLogFile("Register Check . Error_WrongSerialNo", clsLog.main.LogType.Error);
                    return false;
                case RegisterType.Error_DuplicateSerialNo:
                    clsLog.main.WriteLogFile("Register Check . Error_DuplicateSerialNo", clsLog.main.LogType.Error);
                    return false;
                default:
                    clsGlobal.clsGlobal.g_IsCheckedRegister = true;
                    break;
            }

            // Offline fallback. Status codes 1, 2 and 3 are the server's wrong-serial, duplicate
            // and reactivation errors saved earlier by GetProdInformationFromSite, so a serial
            // once rejected stays rejected while the site cannot be reached. Status 0 lets the
            // cached flags decide.
            if (retRegisterType == RegisterType.Error_Network || retRegisterType == RegisterType.Error_DB)
            {
                if (clsGlobal.clsGlobal.g_SerialNo == "") return false;
                int nRegisterStatus = 0;
                clsSQLite.clsSQLite.GetStatusCode(ref nRegisterStatus);
                if (nRegisterStatus == 1 || nRegisterStatus == 2 || nRegisterStatus == 3)
                    return false;
            }

            // Unlimited is tested before expiry, so an unlimited license is accepted even when
            // g_IsExpired is set.
            if (clsGlobal.clsGlobal.g_IsUnlimitedLicense == true)
            {
                clsLog.main.WriteLogFile("Register Check Checked - unlimited license", clsLog.main.LogType.Information);
                return true;
            }

            if (clsGlobal.clsGlobal.g_IsExpired == true)
            {
                return false;
            }

            // Example: genuine with ExpireRemainDay 31 returns true. With 30 or fewer days, or not
            // genuine, the result is false, and CheckRegisterProduct shows frmRegisterCheck even
            // though the license has not yet expired.
            if (clsGlobal.clsGlobal.g_IsGenuine == true && clsGlobal.clsGlobal.g_ExpireRemainDay > 30)
            {
                // done register & activation
                clsLog.main.WriteLogFile("Register Check Checked all status", clsLog.main.LogType.Information);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Posts the serial, machine identity and locale to the product check service and saves the
        /// returned status code in the store. On success it copies the response into the globals
        /// and persists it with UpdateProdInfo. The globals stay untouched on every error path. A
        /// call made before g_PCUniqueKey and g_PCRandomKey are filled sends an incomplete HW
        /// value.
        /// </summary>
        public static RegisterType GetProdInformationFromSite(string szSerialNo, string szReActivateKey, bool bSendEMail, ref string szEMail)
        {
            // get Product Infomation
            string szCountryCode = RegionInfo.CurrentRegion.ThreeLetterWindowsRegionName;
            // Cleared first so callers never keep an email from an earlier call when this returns
            // early. It is set to the response email once a response is parsed.
            szEMail = "";

            //check internet is available connecting
            if (clsWEB.clsWEB.IsConnectedToWEB() == false)
            {
                clsLog.main.WriteLogFile("GetProdInformationFromSite -- Not connected internet. return Error_Network", clsLog.main.LogType.Error);
                // Checked first, so no file read or request happens while offline.
                return RegisterType.Error_Network;
            }

            #region ServerInfo
            string deviceCore = "";
            string deviceName = "";
            string deviceSerial = "";

            // Optional file next to the executable holding three '|'-separated fields for DC, DN
            // and DS. Exactly three non-empty fields are used as they are, e.g. "a|b|c" gives a, b
            // and c. "a|b", "a||c", a fourth field, or a missing or unreadable file all make each
            // field "COM".
            try
            {
                String[] lines = File.ReadAllText(Application.StartupPath + "\\markdata.dat").Split('|');
                if (lines.Length == 3)
                {
                    deviceCore = lines[0];
                    deviceName = lines[1];
                    deviceSerial = lines[2];
                }

                if (deviceCore == "" || deviceName == "" || deviceSerial == "")
                {
                    deviceCore = "COM";
                    deviceName = "COM";
                    deviceSerial = "COM";
                }
            }
            catch (Exception)
            {
                deviceCore = "COM";
                deviceName = "COM";
                deviceSerial = "COM";
            }
            #endregion

            string szSendEMail = "0";
            if (bSendEMail == true) szSendEMail = "1";

            // Offset for the current moment, so daylight saving is included. TotalHours is a
            // double: +9 hours gives "9" and -3:30 gives "-3.5", written with the current
            // culture's decimal separator.
            TimeSpan ts = TimeZoneInfo.Local.GetUtcOffset(DateTime.Now);

            string upURL = "http://203.0.113.25/prg/sp_CheckProduct_Ver.asp";
            // HW is the 15-character unique key followed directly by the random key. CC is the
            // Windows three-letter region code such as "USA". SENDEMAIL is "1" only when
            // bSendEMail is true.
            string sendData = "PC=" + clsGlobal.clsGlobal.g_ProductType.ToString() +
                                   "&SN=" + szSerialNo +
                                   "&HW=" + clsGlobal.clsGlobal.g_PCUniqueKey + clsGlobal.clsGlobal.g_PCRandomKey +
                                   "&RK=" + szReActivateKey +
                                   "&CC=" + szCountryCode + "&UTC=" + ts.TotalHours.ToString() +
                                   "&LC=" + clsLang.clsLang.g_LanguageCode +
                                   "&SENDEMAIL=" + szSendEMail +
                                   "&DC=" + deviceCore +
                                   "&DN=" + deviceName +
                                   "&DS=" + deviceSerial +
                                   "&VER=" + clsGlobal.clsGlobal.g_VersionNo;
            // The same 60000 timeout value is passed to GetDataFromWEB by every request in this
            // class.
            int dwCmpTimeOut = 60000;
            string szReceiveData = "";
            string szHead = "";
            // A failed request and an empty body both map to Error_Network, so CheckRegister
            // treats them like being offline.
            if (clsWEB.clsWEB.GetDataFromWEB(upURL, sendData, dwCmpTimeOut, ref szReceiveData, ref szHead) == false)
            {
                return RegisterType.Error_Network;
            }

            if (szReceiveData.Length == 0)
            {
                clsLog.main.WriteLogFile("return value is blank on GetProdInformationFromSite", clsLog.main.LogType.Error);
                return RegisterType.Error_Network;
            }

            // Every numeric field is cast without a null check, so a response missing any of them
            // throws here, even when it carries an error code. String fields may be absent and
            // become null. All casts run before ErrorCode is examined.
            JObject jResult = JObject.Parse(szReceiveData);
            string ProdType = (string)jResult.SelectToken("ProdType");
            int IsExpired = (int)jResult.SelectToken("IsExpired");
            long UnixExpireDate = (long)jResult.SelectToken("UnixExpireDate");
            int ExpireRemainDay = (int)jResult.SelectToken("ExpireRemainDay");
            int USBRemainCount = (int)jResult.SelectToken("USBRemainCount");
            int UnlimitedLicense = (int)jResult.SelectToken("UnlimitedLicense");
            string EventPage = (string)jResult.SelectToken("EventPage");
            string PayPage = (string)jResult.SelectToken("PayPage");
            string EMail = (string)jResult.SelectToken("EMail");
            string Support_MS2007_PDF = (string)jResult.SelectToken("MS2007-PDF");
            string Support_OpenOffice = (string)jResult.SelectToken("OpenOffice");
            string Link_LicenseKey = (string)jResult.SelectToken("Link_LicenseKey");
            long Link_PurchaseDate = (long)jResult.SelectToken("Link_PurchaseDate");
            long Link_LinkDate = (long)jResult.SelectToken("Link_LinkDate");
            long Link_YearCount = (long)jResult.SelectToken("Link_YearCount");
            long Link_USBCount = (long)jResult.SelectToken("Link_USBCount");
            int ErrorCode = (int)jResult.SelectToken("ErrorCode");
            szEMail = EMail;
            
            // Server codes differ from the enum values: 0 continues, -1 gives Error_DB, 1
            // Error_WrongSerialNo, 2 Error_DuplicateSerialNo, 3 Error_WrongReActivateKey. Codes
            // not listed skip the switch and are handled like 0, except that no status is stored.
            switch (ErrorCode)
            {
                case 0:
                    // Storing 0 clears any rejection status saved by an earlier answer, so the
                    // offline fallback in CheckRegister allows use again.
                    clsSQLite.clsSQLite.SetRegisterStstus(0);
                    break;
                case -1:
                    clsLog.main.WriteLogFile("Return Error_DB From GetProdInformationFromSite. and set StatusBar", clsLog.main.LogType.Warning);
                    clsSQLite.clsSQLite.SetRegisterStstus(0);
                    return RegisterType.Error_DB;
                case 1:
                    clsLog.main.WriteLogFile("Return Error_WrongSerialNo From GetProdInformationFromSite. and set StatusBar", clsLog.main.LogType.Warning);
                    // The code itself is stored, so 1, 2 and 3 persist as the rejection reason
                    // that CheckRegister tests when offline.
                    clsSQLite.clsSQLite.SetRegisterStstus(ErrorCode);
                    return RegisterType.Error_WrongSerialNo;
                case 2:
                    clsLog.main.WriteLogFile("Return Error_DuplicateSerialNo From GetProdInformationFromSite. and set StatusBar", clsLog.main.LogType.Warning);
                    clsSQLite.clsSQLite.SetRegisterStstus(ErrorCode);
                    return RegisterType.Error_DuplicateSerialNo;
                case 3:
                    clsLog.main.WriteLogFile("Return Error_DuplicateSerialNo (ReActivate) From GetProdInformationFromSite. and set StatusBar", clsLog.main.LogType.Warning);
                    clsSQLite.clsSQLite.SetRegisterStstus(ErrorCode);
                    return RegisterType.Error_WrongReActivateKey;
            }

            // save to global variable
            clsGlobal.clsGlobal.g_SerialNo = szSerialNo;
            if (ProdType == "G") clsGlobal.clsGlobal.g_IsGenuine = true;
            else clsGlobal.clsGlobal.g_IsGenuine = false;

            if (IsExpired == 1) clsGlobal.clsGlobal.g_IsExpired = true;
            else clsGlobal.clsGlobal.g_IsExpired = false;

            clsGlobal.clsGlobal.g_UnixExpireDate = UnixExpireDate;
            clsGlobal.clsGlobal.g_ExpireRemainDay = ExpireRemainDay;
            clsGlobal.clsGlobal.g_USBRemainCount = USBRemainCount;

            if (UnlimitedLicense == 1) clsGlobal.clsGlobal.g_IsUnlimitedLicense = true;
            else clsGlobal.clsGlobal.g_IsUnlimitedLicense = false;

            clsGlobal.clsGlobal.g_EventPage = EventPage;
            clsGlobal.clsGlobal.g_PayPage = PayPage;
            clsGlobal.clsGlobal.g_EMail = EMail;
            clsGlobal.clsGlobal.g_Link_LicenseKey = Link_LicenseKey;
            clsGlobal.clsGlobal.g_Link_PurchaseDate = Link_PurchaseDate;
            clsGlobal.clsGlobal.g_Link_LinkDate = Link_LinkDate;
            clsGlobal.clsGlobal.g_Link_YearCount = Link_YearCount;
            clsGlobal.clsGlobal.g_Link_USBCount = Link_USBCount;


            // The record is saved before the expiry test, so the cache also reflects an expired
            // state, which the offline fallback later reads.
            UpdateProdInfo();

            // Expired is reported only after the globals and cache are updated. CheckRegister
            // still reads g_IsExpired itself rather than relying on this value.
            if (clsGlobal.clsGlobal.g_IsExpired == true)
            {
                clsLog.main.WriteLogFile("GetProdInformationFromSite :: Expired !!!", clsLog.main.LogType.Warning);
                return RegisterType.Expired;
            }

            clsLog.main.WriteLogFile("GetProdInformationFromSite :: Normal Status !!!", clsLog.main.LogType.Information);

            return RegisterType.Normal;
        }

        #endregion

        #region [Check License Key from website]
        /// <summary>
        /// Results of SetLinkLicenseKey. The numbers are local and are not the server's ErrorCode
        /// values; for example, server code 2 maps to Error_WrongLicenseKey (4).
        /// </summary>
        public enum LicenseType
        {
            Error_Network = -1,
            Error_DB = 2,
            Error_WrongSerialNo = 3,
            Error_WrongLicenseKey = 4,
            Error_NotDefined = 5,
            Success = 6,
            AlreadyUsed = 7,
            AllCountUsed = 8,
            Expired = 9
        }

        /// <summary>
        /// Outcome codes for a registration decision; Normal has the same number, 7, as
        /// RegisterType.Normal.
        /// </summary>
        public enum RegisterCheck
        {
            RC_Continue = -1,
            RC_QuitApplication = 2,
            RC_ReRegister = 3,
            Normal = 7
        }

        /// <summary>
        /// Result of GetProdInformationFromSite and CheckRegister, also passed to frmRegisterCheck.
        /// Only Normal means a valid, unexpired answer. Error_Network and Error_DB are the only
        /// values that allow CheckRegister's offline fallback.
        /// </summary>
        public enum RegisterType
        {
            Error_Network = -1,
            Error_DB = 2,
            Error_WrongSerialNo = 3,
            Error_DuplicateSerialNo = 4,
            Error_WrongReActivateKey = 5,
            Expired = 6,
            Normal = 7
        }

        /// <summary>
        /// Links a license key to a serial on the site. On success it replaces the license globals
        /// and persists them. Failures leave the globals unchanged, except that code 3 records
        /// which serial already holds the key. An empty body maps to Error_DB here, not
        /// Error_Network as in GetProdInformationFromSite.
        /// </summary>
        public static LicenseType SetLinkLicenseKey(string szSerialNo, string szLicenseKey)
        {

            //check internet is available connecting
            if (clsWEB.clsWEB.IsConnectedToWEB() == false)
            {
                clsLog.main.WriteLogFile("SetLinkLicenseKey -- Not connected internet. return Error_Network", clsLog.main.LogType.Error);
                return LicenseType.Error_Network;
            }

            TimeSpan ts = TimeZoneInfo.Local.GetUtcOffset(DateTime.Now);
            string upURL = "http://203.0.113.25/prg/sp_LinkLicenseKey_Multi.asp";
            string sendData = "PC=" + clsGlobal.clsGlobal.g_ProductType.ToString() +
                                   "&SN=" + szSerialNo +
                                   "&LK=" + szLicenseKey +
                                   "&UTC=" + ts.TotalHours.ToString();
            int dwCmpTimeOut = 60000;
            string szReceiveData = "";
            string szHead = "";
            // A failed request is reported as Error_Network; an empty body below is reported as
            // Error_DB.
            if (clsWEB.clsWEB.GetDataFromWEB(upURL, sendData, dwCmpTimeOut, ref szReceiveData, ref szHead) == false)
            {
                clsLog.main.WriteLogFile("SetLinkLicenseKey -- GetDataFromWEB. return Error_Network", clsLog.main.LogType.Error);
                return LicenseType.Error_Network;
            }

            if (szReceiveData.Length == 0)
            {
                clsLog.main.WriteLogFile("return value is blank on SetLinkLicenseKey", clsLog.main.LogType.Error);
                return LicenseType.Error_DB;
            }
            // All fields, PurchaseCount and UsedCount included, are cast before the error code is
            // read, so the response must carry every numeric field even on failure.
            JObject jResult = JObject.Parse(szReceiveData);
            long Link_YearCount = (long)jResult.SelectToken("Link_YearCount");
            long Link_USBCount = (long)jResult.SelectToken("Link_USBCount");

            int IsExpired = (int)jResult.SelectToken("IsExpired");
            long UnixExpireDate = (long)jResult.SelectToken("UnixExpireDate");
            int USBRemainCount = (int)jResult.SelectToken("USBRemainCount");
            int ExpireRemainDay = (int)jResult.SelectToken("ExpireRemainDay");
            int UnlimitedLicense = (int)jResult.SelectToken("UnlimitedLicense");
            string Link_LicenseKey = (string)jResult.SelectToken("Link_LicenseKey");
            long Link_PurchaseDate = (long)jResult.SelectToken("Link_PurchaseDate"); ;
            long Link_LinkDate = (long)jResult.SelectToken("Link_LinkDate");
            string Link_SerialNo = (string)jResult.SelectToken("Link_SerialNo");

            int PurchaseCount = (int)jResult.SelectToken("PurchaseCount");
            int UsedCount = (int)jResult.SelectToken("UsedCount");

            int ErrorCode = (int)jResult.SelectToken("ErrorCode");
            switch (ErrorCode)
            {
                case 0:
                    // Success always marks the product genuine, whatever the product type, and
                    // sets g_Link_SerialNo to the serial passed in. UpdateProdInfo then writes the
                    // new state; g_Link_SerialNo itself is not part of the stored record.
                    clsGlobal.clsGlobal.g_IsGenuine = true;

                    if (IsExpired == 1) clsGlobal.clsGlobal.g_IsExpired = true;
                    else clsGlobal.clsGlobal.g_IsExpired = false;

                    clsGlobal.clsGlobal.g_UnixExpireDate = UnixExpireDate;
                    clsGlobal.clsGlobal.g_USBRemainCount = USBRemainCount;
                    clsGlobal.clsGlobal.g_ExpireRemainDay = ExpireRemainDay;

                    if (UnlimitedLicense == 1) clsGlobal.clsGlobal.g_IsUnlimitedLicense = true;
                    else clsGlobal.clsGlobal.g_IsUnlimitedLicense = false;

                    clsGlobal.clsGlobal.g_Link_YearCount = Link_YearCount;
                    clsGlobal.clsGlobal.g_Link_USBCount = Link_USBCount;
                    clsGlobal.clsGlobal.g_Link_LicenseKey = Link_LicenseKey;
                    clsGlobal.clsGlobal.g_Link_PurchaseDate = Link_PurchaseDate;
                    clsGlobal.clsGlobal.g_Link_LinkDate = Link_LinkDate;
                    clsGlobal.clsGlobal.g_Link_SerialNo = szSerialNo;

                    UpdateProdInfo();

                    clsLog.main.WriteLogFile("Return Link Success on TB_License From SetLinkLicenseKey.", clsLog.main.LogType.Information);
                    return LicenseType.Success;
                case -1:
                    clsLog.main.WriteLogFile("Return Error_DB From SetLinkLicenseKey.", clsLog.main.LogType.Warning);
                    return LicenseType.Error_DB;
                case 1:
                    clsLog.main.WriteLogFile("Return Error_WrongSerialNo From SetLinkLicenseKey.", clsLog.main.LogType.Warning);
                    return LicenseType.Error_WrongSerialNo;
                case 2:
                    clsLog.main.WriteLogFile("Return Error_Wrong License Key From SetLinkLicenseKey.", clsLog.main.LogType.Warning);
                    return LicenseType.Error_WrongLicenseKey;
                case 3:
                    // Keeps the serial the key is already linked to, so the caller can read it
                    // from g_Link_SerialNo.
                    clsGlobal.clsGlobal.g_Link_SerialNo = Link_SerialNo;
                    clsLog.main.WriteLogFile("Return Error_ SerialNo is not null on TB_License (Mean already used licenseKey) From SetLinkLicenseKey.", clsLog.main.LogType.Warning);
                    return LicenseType.AlreadyUsed;
                case 4:
                    clsLog.main.WriteLogFile("Return Error_ multi license purchased, but all used From SetLinkLicenseKey.", clsLog.main.LogType.Warning);
                    return LicenseType.AllCountUsed;
                case 5:
                    clsLog.main.WriteLogFile("Return Error_ Expired From SetLinkLicenseKey.", clsLog.main.LogType.Warning);
                    return LicenseType.Expired;
            }

            // Any server code outside -1 to 5 returns Error_NotDefined.
            return LicenseType.Error_NotDefined;
        }

        /// <summary>
        /// Refreshes the genuine, expiry, remaining-day, USB and unlimited values for the current
        /// serial from the site. The results stay in memory only: UpdateProdInfo is not called, so
        /// the cache keeps the previous values until another method saves. Offline returns
        /// silently, a failed request shows szHead from GetDataFromWEB in a message box, and
        /// non-zero codes only log.
        /// </summary>
        public static void GetLicense()
        {
            //check internet is available connecting
            if (clsWEB.clsWEB.IsConnectedToWEB() == false)
            {
                clsLog.main.WriteLogFile("GetLicense-- Not connected internet. return Error_Network", clsLog.main.LogType.Error);
                return;
            }

            TimeSpan ts = TimeZoneInfo.Local.GetUtcOffset(DateTime.Now);
            string upURL = "http://203.0.113.25/prg/sp_CheckLicense.asp";
            string sendData = "PC=" + clsGlobal.clsGlobal.g_ProductType.ToString() +
                                   "&SN=" + clsGlobal.clsGlobal.g_SerialNo +
                                   "&UTC=" + ts.TotalHours.ToString();
            int dwCmpTimeOut = 60000;
            string szReceiveData = "";
            string szHead = "";
            if (clsWEB.clsWEB.GetDataFromWEB(upURL, sendData, dwCmpTimeOut, ref szReceiveData, ref szHead) == false)
            {
                clsCommon.main.ShowMyMessageBox(null, szHead, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                return;
            }

            if (szReceiveData.Length == 0)
            {
                clsLog.main.WriteLogFile("return value is blank on GetLicense", clsLog.main.LogType.Error);
                return;
            }

            // The response must include all six numeric fields; a missing one makes its cast
            // throw.
            JObject jResult = JObject.Parse(szReceiveData);
            string ProdType = (string)jResult.SelectToken("ProdType");
            int IsExpired = (int)jResult.SelectToken("IsExpired");
            long UnixExpireDate = (long)jResult.SelectToken("UnixExpireDate");
            int ExpireRemainDay = (int)jResult.SelectToken("ExpireRemainDay");
            int USBRemainCount = (int)jResult.SelectToken("USBRemainCount");
            int UnlimitedLicense = (int)jResult.SelectToken("UnlimitedLicense");

            int ErrorCode = (int)jResult.SelectToken("ErrorCode");
            switch (ErrorCode)
            {
                case 0:
                    if (ProdType == "G") clsGlobal.clsGlobal.g_IsGenuine = true;
                    else clsGlobal.clsGlobal.g_IsGenuine = false;

                    if (IsExpired == 1) clsGlobal.clsGlobal.g_IsExpired = true;
                    else clsGlobal.clsGlobal.g_IsExpired = false;

                    clsGlobal.clsGlobal.g_UnixExpireDate = UnixExpireDate;
                    clsGlobal.clsGlobal.g_ExpireRemainDay = ExpireRemainDay;
                    clsGlobal.clsGlobal.g_USBRemainCount = USBRemainCount;

                    if (UnlimitedLicense == 1) clsGlobal.clsGlobal.g_IsUnlimitedLicense = true;
                    else clsGlobal.clsGlobal.g_IsUnlimitedLicense = false;
                    break;
                default:
                    clsLog.main.WriteLogFile("Return Error_DB From GetLicense", clsLog.main.LogType.Warning);
                    break;
            }
        }
        /// <summary>
        /// Login gate that returns whether the application may proceed and sets g_IsMaster. With a
        /// stored password, the /guest argument or a non-OK logon both run as guest, so the result
        /// is true either way. Without one, a first-password dialog must end with OK. A non-genuine
        /// product then shows frmLicenseResult, and an expired one goes through CheckRegister and
        /// frmRegisterCheck.
        /// </summary>
        public static bool CheckPassword()
        {
            bool bRet = false;

            // get password
            string szPassword = "";
            // An empty stored password means no password has been set on this machine yet.
            clsSQLite.clsSQLite.GetPassword(ref szPassword);

            // exist user password? if exist the process the login.     
            if (szPassword.Length != 0)
            {
                // Kept in g_Password before any logon form opens.
                clsGlobal.clsGlobal.g_Password = szPassword;

                //get the commanline argument
                string[] args = System.Environment.GetCommandLineArgs();
                // args[0] is the program path, so args[1] is the first real argument. ToLower
                // makes "/GUEST" match too.
                if (args.Length >= 2 && args[1].ToLower() == "/guest")
                {
                    bRet = true;
                    clsGlobal.clsGlobal.g_IsMaster = false;
                }
                else
                {
                    FolderProtect.frmLogon frm3 = new FolderProtect.frmLogon(clsLang.clsLang.msg_logon);
                    if (frm3.ShowDialog() == DialogResult.OK)
                    {
                        bRet = true;
                        clsGlobal.clsGlobal.g_IsMaster = true;
                    }
                    else
                    {
                        // Cancelling the logon still ends with bRet true but g_IsMaster false, so
                        // the application continues in guest mode.
                        bRet = false;
                        clsLog.main.WriteLogFile("password is not inputted. so run application as guest mode", clsLog.main.LogType.Information);
                        clsGlobal.clsGlobal.g_IsMaster = false;

                        bRet = true;
                    }
                }
            }
            else
            {
                // not exist first password input
                FolderProtect.frmPassword_NoInternet frm2 = new FolderProtect.frmPassword_NoInternet();
                DialogResult dRet = frm2.ShowDialog();
                if (dRet == DialogResult.OK)
                {
                    bRet = true;
                    clsGlobal.clsGlobal.g_IsMaster = true;

                    // frmLicenseResult's result is not read, so bRet stays true whatever the user
                    // does there.
                    if (clsGlobal.clsGlobal.g_IsGenuine == false)
                    {
                        FolderProtect.frmLicenseResult frmLr = new FolderProtect.frmLicenseResult(true);
                        frmLr.ShowDialog();
                    }

                    // CheckRegister may contact the site. A true result or OK from
                    // frmRegisterCheck keeps bRet true; anything else makes the call return false
                    // even though the password was just created.
                    if (clsGlobal.clsGlobal.g_IsExpired == true)
                    {
                        clsRegister.RegisterType retRegisterType = RegisterType.Normal;

                        if (clsRegister.CheckRegister(ref retRegisterType) == true) bRet = true;
                        else
                        {
                            FolderProtect.frmRegisterCheck frmReg = new FolderProtect.frmRegisterCheck(retRegisterType);
                            DialogResult decRet = frmReg.ShowDialog();
                            if (decRet == DialogResult.OK)
                                bRet = true;
                            else if (dRet == DialogResult.Cancel)
                                bRet = false;
                            else
                                bRet = false;
                        }
                    }
                }
                else
                    bRet = false;
            }
            return bRet;
        }
        /// <summary>
        /// Asks the site to email the password for the current serial and reports the outcome in
        /// message boxes over parent. True means the server gave a known answer, 0 to 3, including
        /// the not-registered cases 1 to 3. False means offline, a failed or empty request, or an
        /// unknown code.
        /// </summary>
        public static bool GetPassword(Form parent)
        {
            if (clsWEB.clsWEB.IsConnectedToWEB() == false)
            {
                string szMsg = clsLang.clsLang.msg_register_network_fail;
                clsCommon.main.ShowMyMessageBox(parent, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                clsLog.main.WriteLogFile("Get password from Server. -- Not connected internet. return Error_Network", clsLog.main.LogType.Error);
                return false;
            }

            string upURL = "http://203.0.113.25/prg/sp_GetPassword.asp";
            string sendData = "PC=" + clsGlobal.clsGlobal.g_ProductType.ToString() +
                                   "&SN=" + clsGlobal.clsGlobal.g_SerialNo +
                                   "&LC=" + clsLang.clsLang.g_LanguageCode;
            int dwCmpTimeOut = 60000;
            string szReceiveData = "", szHead = "";
            if (clsWEB.clsWEB.GetDataFromWEB(upURL, sendData, dwCmpTimeOut, ref szReceiveData, ref szHead) == false)
            {
                clsCommon.main.ShowMyMessageBox(parent, szHead, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                clsLog.main.WriteLogFile("Fail Get password from Server", clsLog.main.LogType.Error);
                return false;
            }

            if (szReceiveData.Length == 0)
            {
                string szMsg = string.Format(clsLang.clsLang.msg_com_error_01, "[GetPassword:Length=0]");
                clsCommon.main.ShowMyMessageBox(parent, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                clsLog.main.WriteLogFile("return value is blank on Get password from Server", clsLog.main.LogType.Error);
                return false;
            }

            // A missing ErrorCode makes the int cast throw. EMail is read only on success and
            // masked by SetEMailMask before display.
            JToken jResult = JObject.Parse(szReceiveData);
            int ErrorCode = (int)jResult.SelectToken("ErrorCode");
            if (ErrorCode == 0)
            {
                string szEMail = "";
                szEMail = (string)jResult.SelectToken("EMail");

                szEMail = clsCommon.main.SetEMailMask(szEMail);

                string szMsg = string.Format(clsLang.clsLang.msg_password_success_send, szEMail);
                clsCommon.main.ShowMyMessageBox(parent, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Notify);
                return true;
            }
            else if (ErrorCode == 1)
            {
                string szMsg = "";
                szMsg = clsLang.clsLang.msg_password_not_register_serialno;
                clsCommon.main.ShowMyMessageBox(parent, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                clsLog.main.WriteLogFile("Fail JSON on GetPassword.. ErrorCode = 1", clsLog.main.LogType.Error);
                return true;
            }
            else if (ErrorCode == 2)
            {
                string szMsg = "";
                szMsg = clsLang.clsLang.msg_password_not_register_email;
                clsCommon.main.ShowMyMessageBox(parent, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                clsLog.main.WriteLogFile("Fail JSON on GetPassword.. ErrorCode = 2", clsLog.main.LogType.Error);
                return true;
            }
            else if (ErrorCode == 3)
            {
                string szMsg = "";
                szMsg = clsLang.clsLang.msg_password_not_register_password;
                clsCommon.main.ShowMyMessageBox(parent, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                clsLog.main.WriteLogFile("Fail JSON on GetPassword.. ErrorCode = 3", clsLog.main.LogType.Error);
                return true;
            }
            else
            {
                string szMsg = "";
                szMsg = clsLang.clsLang.msg_register_internal_error;
                clsCommon.main.ShowMyMessageBox(parent, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                // For unknown codes the full response text is written to the log.
                clsLog.main.WriteLogFile(string.Format("Fail JSON on GetPassword.. ErrorCode = internal error. JSON={0}",szReceiveData), clsLog.main.LogType.Error);
                return false;
            }

        }
        /// <summary>
        /// Asks the site to email the license keys registered for g_EMail. Codes 0 and 1 both
        /// return true with a notice showing the masked address, the second saying no key exists.
        /// Other codes return false. The displayed address comes from g_EMail, not from the
        /// response.
        /// </summary>
        public static bool GetLicenseKey(Form parent)
        {
            if (clsWEB.clsWEB.IsConnectedToWEB() == false)
            {
                string szMsg = clsLang.clsLang.msg_register_network_fail;
                clsCommon.main.ShowMyMessageBox(parent, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                clsLog.main.WriteLogFile("Get License Key from Server. -- Not connected internet. return Error_Network", clsLog.main.LogType.Error);
                return false;
            }

            string upURL = "http://203.0.113.25/prg/sp_GetLicenseKey.asp";
            string sendData = "PC=" + clsGlobal.clsGlobal.g_ProductType.ToString() +
                                   "&EMAIL=" + clsGlobal.clsGlobal.g_EMail +
                                   "&LC=" + clsLang.clsLang.g_LanguageCode;
            int dwCmpTimeOut = 60000;
            string szReceiveData = "", szHead = "";
            if (clsWEB.clsWEB.GetDataFromWEB(upURL, sendData, dwCmpTimeOut, ref szReceiveData, ref szHead) == false)
            {
                clsCommon.main.ShowMyMessageBox(parent, szHead, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                clsLog.main.WriteLogFile("Fail Get LicenseKey from Server",clsLog.main.LogType.Error);
                return false;
            }

            if (szReceiveData.Length == 0)
            {
                string szMsg = string.Format(clsLang.clsLang.msg_com_error_01, "[GetLicenseKey:Length=0]");
                clsCommon.main.ShowMyMessageBox(parent, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                clsLog.main.WriteLogFile("return value is blank on Get LicenseKey from Server", clsLog.main.LogType.Error);
                return false;
            }

            JToken jResult = JObject.Parse(szReceiveData);
            int ErrorCode = (int)jResult.SelectToken("ErrorCode");
            if (ErrorCode == 0)
            {
                string szEMail = clsGlobal.clsGlobal.g_EMail;
                szEMail = clsCommon.main.SetEMailMask(szEMail);
                string szMsg = string.Format(clsLang.clsLang.msg_licensekey_success_send, szEMail);
                clsCommon.main.ShowMyMessageBox(parent, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Notify);
                return true;
            }
            else if (ErrorCode == 1)
            {
                string szEMail = clsGlobal.clsGlobal.g_EMail;
                szEMail = clsCommon.main.SetEMailMask(szEMail);
                string szMsg = string.Format(clsLang.clsLang.msg_licensekey_not_exist, szEMail);
                clsCommon.main.ShowMyMessageBox(parent, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Notify);
                return true;
            }
            else
            {
                string szMsg = "";
                szMsg = clsLang.clsLang.msg_register_internal_error;
                clsCommon.main.ShowMyMessageBox(parent, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                clsLog.main.WriteLogFile(string.Format("Fail JSON on GetLicenseKey.. ErrorCode = internal error. JSON={0}",szReceiveData), clsLog.main.LogType.Error);
                return false;
            }
        }
        #endregion

        #region [Reset Retry Register]
        /// <summary>
        /// Number of site attempts made by RetryCheckedRegisterUntilSuccess. It appears only in log
        /// text and is never reset.
        /// </summary>
        static long dwCntOfRegisterRetry = 0;
        /// <summary>
        /// Repeats the site check while g_IsCheckedRegister is false. Network and DB errors leave
        /// the flag false, so the next call tries again; any other answer, rejections included,
        /// sets it true and later calls do nothing. Example: two offline calls log try=1 and try=2,
        /// and a third that reaches the site logs try=3 and ends further checks.
        /// </summary>
        public static void RetryCheckedRegisterUntilSuccess()
        {
            if (clsGlobal.clsGlobal.g_IsCheckedRegister == false)
            {
                // Counted before the request, so the first attempt logs try=1.
                dwCntOfRegisterRetry++;
                string szDownloadName = "";
                // Uses the serial already in the globals. The email returned through the ref
                // string is ignored.
                clsRegister.RegisterType rtRet = GetProdInformationFromSite(clsGlobal.clsGlobal.g_SerialNo, "", false, ref szDownloadName);
                switch (rtRet)
                {
                    case RegisterType.Error_Network:
                        clsLog.main.WriteLogFile(string.Format("Retry CheckRegister until Connected :: try={0} :: Error_NetWork",dwCntOfRegisterRetry), clsLog.main.LogType.Error);
                        break;
                    case RegisterType.Error_DB:
                        clsLog.main.WriteLogFile(string.Format("Retry CheckRegister until Connected :: try={0} :: Error_DB", dwCntOfRegisterRetry), clsLog.main.LogType.Error);
                        break;
                    case RegisterType.Error_WrongSerialNo:
                        clsGlobal.clsGlobal.g_IsCheckedRegister = true;
                        clsLog.main.WriteLogFile(string.Format("Retry CheckRegister until Connected :: try={0} :: Error_WrongSerialNo", dwCntOfRegisterRetry), clsLog.main.LogType.Error);
                        break;
                    case RegisterType.Error_DuplicateSerialNo:
                        clsGlobal.clsGlobal.g_IsCheckedRegister = true;
                        clsLog.main.WriteLogFile(string.Format("Retry CheckRegister until Connected :: try={0} :: Error_DuplicateSerialNo", dwCntOfRegisterRetry), clsLog.main.LogType.Error);
                        break;
                    case RegisterType.Error_WrongReActivateKey:
                        clsGlobal.clsGlobal.g_IsCheckedRegister = true;
                        clsLog.main.WriteLogFile(string.Format("Retry CheckRegister until Connected :: try={0} :: Error_WrongReActivateKey", dwCntOfRegisterRetry), clsLog.main.LogType.Error);
                        break;
                    case RegisterType.Expired:
                        clsGlobal.clsGlobal.g_IsCheckedRegister = true;
                        clsLog.main.WriteLogFile(string.Format("Retry CheckRegister until Connected :: try={0} :: Expired", dwCntOfRegisterRetry), clsLog.main.LogType.Error);
                        break;
                    default:
                        clsGlobal.clsGlobal.g_IsCheckedRegister = true;
                        clsLog.main.WriteLogFile(string.Format("Retry CheckRegister until Connected :: try={0} :: Normal", dwCntOfRegisterRetry), clsLog.main.LogType.Information);
                        break;
                }
            }
        }
        #endregion

        #region [SerialNo KEY Management]
        /// <summary>
        /// Stores the serial encrypted, as a string value under a fixed SOFTWARE key in HKLM. The
        /// value name is "Data" plus the product class, e.g. class 3 writes "Data3", so each
        /// product type keeps its own serial. Writing under LocalMachine normally needs
        /// administrative rights.
        /// </summary>
        public static void SetSerialNoToRegistry(int dwProdClass, string szSerialNo)
        {
            string valueName = "Data" + dwProdClass.ToString();
            string encOut = clsCommon.main.EncryptString(szSerialNo);
            comRegistry.main.MyRegistrySetValue(Microsoft.Win32.RegistryHive.LocalMachine, @"SOFTWARE\PartWinClass", valueName, encOut, Microsoft.Win32.RegistryValueKind.String);
        }
        /// <summary>
        /// Reads back what SetSerialNoToRegistry wrote for the same class and decrypts it. Only a
        /// decrypted value of exactly 23 characters is accepted. Any other length, or a missing
        /// value, leaves szSerialNo empty.
        /// </summary>
        public static void GetSerialNoToRegistry(int dwProdClass, ref string szSerialNo)
        {
            szSerialNo = "";
            string valueName = "Data" + dwProdClass.ToString();
            string szData = "";
            // obj starts as a StringBuilder and is filled or replaced by the wrapper through ref.
            // The null and length checks cover a value that is missing.
            object obj = new System.Text.StringBuilder(256);
            comRegistry.main.MyRegistryGetValue(Microsoft.Win32.RegistryHive.LocalMachine, @"SOFTWARE\PartWinClass", valueName, ref obj, Microsoft.Win32.RegistryValueKind.String);
            if (obj != null && obj.ToString().Length > 0)
            {
                szData = obj.ToString();
            }

            if (szData.Length > 0)
            {
                szData = clsCommon.main.DecryptString(szData);
                // A decrypted value of 22 or 24 characters is discarded just like a missing one.
                if (szData.Length == 23)
                {
                    szSerialNo = szData;
                }
            }
        }
        #endregion

        #region [For CompanyBiz]
        public static void GetLicenseSerialInfoFromAutoSetup()
        {
        }
        #endregion

        #region [Check License Available]
        /// <summary>
        /// Asks the site whether a license key can still be linked. Failures show an ownerless
        /// message box and return false, and codes -1, 2, 4 and 5 each have their own message. Code
        /// 0 and every other code, such as 1 or 3, return true.
        /// </summary>
        public static bool CheckLicenseAvailable(string szLicenseKey)
        {

            //check internet is available connecting
            if (clsWEB.clsWEB.IsConnectedToWEB() == false)
            {
                string szInternetFailMsg = clsLang.clsLang.msg_register_network_fail;
                clsLog.main.WriteLogFile(szInternetFailMsg + ":CheckLicenseAvailable", clsLog.main.LogType.Error);
                clsCommon.main.ShowMyMessageBox(null, szInternetFailMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                return false;
            }

            TimeSpan ts = TimeZoneInfo.Local.GetUtcOffset(DateTime.Now);
            string upURL = "http://203.0.113.25/prg/sp_LinkLicenseKey_Available.asp";
            string sendData = "PC=" + clsGlobal.clsGlobal.g_ProductType.ToString() +
                                   "&LK=" + szLicenseKey +
                                   "&UTC=" + ts.TotalHours.ToString();
            int dwCmpTimeOut = 60000;
            string szReceiveData = "", szHead = "";
            if (clsWEB.clsWEB.GetDataFromWEB(upURL, sendData, dwCmpTimeOut, ref szReceiveData, ref szHead) == false)
            {
                string szInternetFailMsg = clsLang.clsLang.msg_register_network_fail;
                clsLog.main.WriteLogFile(szInternetFailMsg + ":CheckLicenseAvailable (GetDataFromWEB)", clsLog.main.LogType.Error);
                clsCommon.main.ShowMyMessageBox(null, szInternetFailMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                return false;
            }

            if (szReceiveData.Length == 0)
            {
                string szInternetFailMsg = clsLang.clsLang.msg_register_internal_error;
                clsLog.main.WriteLogFile(szInternetFailMsg + ":CheckLicenseAvailable (GetDataFromWEB..Length=0)", clsLog.main.LogType.Error);
                clsCommon.main.ShowMyMessageBox(null, szInternetFailMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                return false;
            }

            JObject jResult = JObject.Parse(szReceiveData);
            int ErrorCode = (int)jResult.SelectToken("ErrorCode");
            switch (ErrorCode)
            {
                case 0:
                    return true;

                case -1:
                    {
                        string szInternetFailMsg = clsLang.clsLang.msg_register_internal_error;
                        clsLog.main.WriteLogFile(szInternetFailMsg + ":CheckLicenseAvailable (ErrorCode=-1)", clsLog.main.LogType.Error);
                        clsCommon.main.ShowMyMessageBox(null, szInternetFailMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                        return false;
                    }
                case 2:
                    {
                        string szInternetFailMsg = clsLang.clsLang.msg_register_wrong_licensekey;
                        clsLog.main.WriteLogFile(szInternetFailMsg + ":CheckLicenseAvailable (wrong license key)", clsLog.main.LogType.Error);
                        clsCommon.main.ShowMyMessageBox(null, szInternetFailMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                        return false;
                    }
                case 4:
                    {
                        string szInternetFailMsg = clsLang.clsLang.msg_license_used_all;
                        clsLog.main.WriteLogFile(szInternetFailMsg + ":CheckLicenseAvailable (Use all license keys)", clsLog.main.LogType.Error);
                        clsCommon.main.ShowMyMessageBox(null, szInternetFailMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                        return false;
                    }
                case 5:
                    {
                        string szInternetFailMsg = clsLang.clsLang.msg_register_expired;
                        clsLog.main.WriteLogFile(szInternetFailMsg + ":CheckLicenseAvailable (Expired)", clsLog.main.LogType.Error);
                        clsCommon.main.ShowMyMessageBox(null, szInternetFailMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                        return false;
                    }
                // Unlisted codes return true without a message, the same as 0.
                default:
                    return true;
            }
        }

        #endregion

        #region [For server upload policy management]
        /// <summary>
        /// Uploads the policy file name and time for the license identified by the first 8
        /// characters of g_Link_LicenseKey. The key must hold at least 8 characters, or Substring
        /// throws before any request is sent. Only ErrorCode 0 returns true; other codes return
        /// false without a message.
        /// </summary>
        public static bool SetServerPolicyInfo(Form parent, string szUploadFileName, string szUploadPolicyTime)
        {
            if (clsWEB.clsWEB.IsConnectedToWEB() == false)
            {
                string szMsg = clsLang.clsLang.msg_register_network_fail;
                clsCommon.main.ShowMyMessageBox(parent, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                clsLog.main.WriteLogFile("SetServerPolicyInfo. -- Not connected internet. return Error_Network", clsLog.main.LogType.Error);
                return false;
            }

            string upURL = "http://203.0.113.25/prg/sp_SetServerPolicyInfo.asp";
            // LKEY carries only the 8-character prefix of the linked license key, the same prefix
            // GetServerPolicyInfo sends.
            string sendData = "PC=" + clsGlobal.clsGlobal.g_ProductType.ToString() +
                                   "&LKEY=" + clsGlobal.clsGlobal.g_Link_LicenseKey.Substring(0, 8) +
                                   "&POLICYFILE=" + szUploadFileName +
                                   "&POLICYTIME=" + szUploadPolicyTime;
            int dwCmpTimeOut = 60000;
            string szReceiveData = "", szHead = "";
            if (clsWEB.clsWEB.GetDataFromWEB(upURL, sendData, dwCmpTimeOut, ref szReceiveData, ref szHead) == false)
            {
                clsCommon.main.ShowMyMessageBox(parent, szHead, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                clsLog.main.WriteLogFile("Fail SetServerPolicyInfo", clsLog.main.LogType.Error);
                return false;
            }

            if (szReceiveData.Length == 0)
            {
                string szMsg = string.Format(clsLang.clsLang.msg_com_error_01, "[SetServerPolicyInfo:Length=0]");
                clsCommon.main.ShowMyMessageBox(parent, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                clsLog.main.WriteLogFile("return value is blank on SetServerPolicyInfo from Server", clsLog.main.LogType.Error);
                return false;
            }

            JToken jResult = JObject.Parse(szReceiveData);
            int ErrorCode = (int)jResult.SelectToken("ErrorCode");
            if (ErrorCode == 0)
            {
                return true;
            }
            else
            {
                return false;
            }

        }


        /// <summary>
        /// Reads the policy file name and time stored on the site for the same 8-character key
        /// prefix. Both outputs are cleared first, so every false return leaves them empty. After
        /// the connectivity check no message box is shown.
        /// </summary>
        public static bool GetServerPolicyInfo(Form parent, ref string szUploadFileName, ref string szUploadPolicyTime)
        {
            szUploadFileName = "";
            szUploadPolicyTime = "";

            if (clsWEB.clsWEB.IsConnectedToWEB() == false)
            {
                string szMsg = clsLang.clsLang.msg_register_network_fail;
                clsCommon.main.ShowMyMessageBox(parent, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                clsLog.main.WriteLogFile("GetServerPolicyInfo. -- Not connected internet. return Error_Network", clsLog.main.LogType.Error);
                return false;
            }

            string upURL = "http://203.0.113.25/prg/sp_GetServerPolicyInfo.asp";
            string sendData = "PC=" + clsGlobal.clsGlobal.g_ProductType.ToString() +
                                   "&LKEY=" + clsGlobal.clsGlobal.g_Link_LicenseKey.Substring(0, 8);
            int dwCmpTimeOut = 60000;
            string szReceiveData = "", szHead = "";
            if (clsWEB.clsWEB.GetDataFromWEB(upURL, sendData, dwCmpTimeOut, ref szReceiveData, ref szHead) == false)
            {
                clsLog.main.WriteLogFile("Fail GetServerPolicyInfo", clsLog.main.LogType.Error);
                return false;
            }

            if (szReceiveData.Length == 0)
            {
                string szMsg = string.Format(clsLang.clsLang.msg_com_error_01, "[GetServerPolicyInfo:Length=0]");
                clsLog.main.WriteLogFile("return value is blank on GetServerPolicyInfo from Server", clsLog.main.LogType.Error);
                return false;
            }

            JToken jResult = JObject.Parse(szReceiveData);
            int ErrorCode = (int)jResult.SelectToken("ErrorCode");
            if (ErrorCode == 0)
            {
                // A missing PolicyFile gives "" and a missing PolicyTime gives "0". For example,
                // PolicyTime 15 becomes "15".
                szUploadFileName = (jResult.SelectToken("PolicyFile") != null ? (string)jResult.SelectToken("PolicyFile") : "");
                int nTemp = (jResult.SelectToken("PolicyTime") != null ? (int)jResult.SelectToken("PolicyTime") : 0);
                szUploadPolicyTime = nTemp.ToString();
                return true;
            }
            else
            {
                return false;
            }

        }
        #endregion
    }
}
