/*
 * Checks a server for newer program files, downloads the ones that differ from the local copies,
 * and schedules them to replace the local files at the next reboot. CheckVersionUp starts a
 * background thread that runs four steps in a fixed order over the shared static list
 * gVersionUpList. GetVersionupList fills the list from the server's JSON reply, and
 * CompareWithLocalFile marks the items that need a download. DownloadServerFile fetches and unzips
 * those items into the download folder, and RegisterPendingFiles asks Windows, directly or through
 * a pipe, to move each file into place on reboot. Each step returns false to stop the chain, and
 * FinalizationPatch runs and deletes the exchange setup file. GetVersionupListAndFillToList and
 * SaveVersionInfo read and store the per-license version choice shown in a drop-down.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using System.Linq;
using Telerik.WinControls.UI;
using Newtonsoft.Json.Linq;
using Ionic.Zip;

namespace clsVersionUp
{
    /// <summary>
    /// One entry of the server's update list, plus the per-run fields filled in as it passes
    /// through the compare, download and register steps.
    /// </summary>
    public class GetVersionUpListType : IEquatable<GetVersionUpListType>
    {
        /// <summary>
        /// Destination path on this machine, after ReplacePath has swapped folder placeholders for
        /// real folders.
        /// </summary>
        public string szLocalPath { set; get; }
        /// <summary>
        /// Appended directly after the server host to form the download address, and the file
        /// behind it is fetched as a zip archive.
        /// </summary>
        public string szServerPath { set; get; }
        /// <summary>
        /// Name of the file inside the zip. The extracted file is looked for at the download folder
        /// plus this name, and two names, the exchange setup file and version.ini, get their own
        /// compare rule.
        /// </summary>
        public string szPureFileName { set; get; }
        /// <summary>
        /// Full path of the extracted file in the download folder. It is empty until
        /// DownloadServerFile finds the file, and RegisterPendingFiles skips items where it is
        /// still empty.
        /// </summary>
        public string szTempFileName { set; get; }
        /// <summary>
        /// "V" compares file versions and "S" compares sizes. For any other value, a local file
        /// that exists is never marked.
        /// </summary>
        public string szMethod { set; get; }
        public string szVersionNo { set; get; }
        /// <summary>
        /// Expected byte length of the local file, used only when szMethod is "S".
        /// </summary>
        public int dwSize { set; get; }
        public int dwIsExec { set; get; }
        /// <summary>
        /// When this is 1, a successful registration of this item counts toward refCount, which
        /// decides whether the run reports success.
        /// </summary>
        public int dwNeedMessage { set; get; }
        /// <summary>
        /// Set by CompareWithLocalFile and starts false every time the list is rebuilt.
        /// </summary>
        public bool bNeedDownload { set; get; }
        public bool bCompleteDownload { set; get; }

        public bool Equals(GetVersionUpListType other)
        {
            // A null other is never equal. Otherwise only the local path decides, compared
            // ordinally and case-sensitively, so two entries aimed at the same file count as
            // equal.
            if (other == null) return false;
            return (this.szLocalPath.Equals(other.szLocalPath));
        }
    }

    /// <summary>
    /// Every member is static and the steps share gVersionUpList. Two overlapping runs would
    /// therefore share, and clear, the same list.
    /// </summary>
    public class clsVersionUp
    {
        // module level variables
        // module private list to keep fill values for update
        private static List<GetVersionUpListType> gVersionUpList = new List<GetVersionUpListType>();

        // Exchange File name for patch
        public static string g_AdjustSetupFile = "xSeTmpFn.exe";
        // flag to confrim completed version up setup
        public static bool g_IsVersionUpCompleted = false;

        /// <summary>
        /// Win32 MoveFileEx. The bool result is all the callers here use.
        /// </summary>
        [DllImport(@"kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        static extern bool MoveFileEx(string lpExistingFileName, string lpNewFileName, MoveFileFlags dwFlags);

        /// <summary>
        /// Flag bits for MoveFileEx, combined with bitwise OR. Only replace-existing,
        /// delay-until-reboot and write-through are used here.
        /// </summary>
        enum MoveFileFlags
        {
            MOVEFILE_REPLACE_EXISTING = 0x00000001,
            MOVEFILE_COPY_ALLOWED = 0x00000002,
            /// <summary>
            /// With this flag the move is recorded and carried out by Windows at the next startup,
            /// which lets files that are in use now be replaced.
            /// </summary>
            MOVEFILE_DELAY_UNTIL_REBOOT = 0x00000004,
            MOVEFILE_WRITE_THROUGH = 0x00000008,
            MOVEFILE_CREATE_HARDLINK = 0x00000010,
            MOVEFILE_FAIL_IF_NOT_TRACKABLE = 0x00000020,
        }
         
        /// <summary>
        /// Returns at once and does the whole check on a background thread. An empty szForcelyPatch
        /// means a silent check. Any other value turns on a message box for each outcome and is
        /// inserted into the test success and fail messages.
        /// </summary>
        public static void CheckVersionUp( string szForcelyPatch)
        {
            // Logged on the caller's thread, before the worker starts.
            clsLog.main.WriteLogFile("Check auto version up", clsLog.main.LogType.Information);

            new System.Threading.Thread(() =>
            {
                CheckVersionUpThread(szForcelyPatch);
            })
            {
                // A background thread ends when the last foreground thread ends, so an update in
                // progress can be cut off when the application exits.
                IsBackground = true
            }.Start();
        }

        /// <summary>
        /// Runs the steps in order: fetch the list, compare, download, register. Each step must
        /// succeed before the next, because later steps read the flags and temp paths written by
        /// earlier ones. The first failure logs and returns, leaving g_IsVersionUpCompleted
        /// unchanged.
        /// </summary>
        public static void CheckVersionUpThread(string szForcelyPatch)
        {
            System.Threading.Thread.Sleep(10);

            string szMsg = "";

            if (GetVersionupList(szForcelyPatch, clsGlobal.clsGlobal.g_ProductType, clsGlobal.clsGlobal.g_Is64App)== false)
            {
                // Only a forced run shows the error to the user; a silent run just logs it.
                if (szForcelyPatch != "")
                {
                    szMsg = "[Version] Error on GetVersionupList on CheckVersionUp";
                    clsCommon.main.ShowMyMessageBox(null, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Notify);
                }
                clsLog.main.WriteLogFile("[Version] Error on GetVersionupList on CheckVersionUp", clsLog.main.LogType.Error);
                return;
            }

            // A successful request can still yield an empty list, for example when the reply is
            // blank or an empty array. Either way nothing is offered, and the run stops here.
            if (gVersionUpList.Count <= 0)
            {
                if (szForcelyPatch != "")
                {
                    szMsg = string.Format(clsLang.clsLang.msg_versionup_test_fail, szForcelyPatch);
                    clsCommon.main.ShowMyMessageBox(null, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Notify);
                }
                
                clsLog.main.WriteLogFile("[Version] There is no data to update", clsLog.main.LogType.Error);
                return;
            }

            // Must run before the download, because DownloadServerFile acts only on items this
            // step marked with bNeedDownload.
            if (CompareWithLocalFile() == false)
            {
                if (szForcelyPatch != "")
                {
                    szMsg = "[Version] Error on CompareWithLocalFile";
                    clsCommon.main.ShowMyMessageBox(null, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Notify);
                }

                clsLog.main.WriteLogFile("[Version] Error on CompareWithLocalFile", clsLog.main.LogType.Error);
                return;
            }

            if (DownloadServerFile() == false)
            {
                if (szForcelyPatch != "")
                {
                    szMsg = "[Version] Error on DownloadServerFile";
                    clsCommon.main.ShowMyMessageBox(null, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Notify);
                }
                clsLog.main.WriteLogFile("[Version] Error on DownloadServerFile", clsLog.main.LogType.Error);
                return;
            }

            // Counts only registered items whose dwNeedMessage is 1, not every file that was
            // moved.
            int iRefCount = 0;

            if (RegisterPendingFiles(ref iRefCount) == false)
            {
                if (szForcelyPatch != "")
                {
                    szMsg = "[Version] Error on RegisterPendingFiles";
                    clsCommon.main.ShowMyMessageBox(null, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Notify);
                }
                clsLog.main.WriteLogFile("[Version] Error on RegisterPendingFiles", clsLog.main.LogType.Error);
                return;
            }

            // Zero means either nothing needed updating or only items that ask for no message were
            // scheduled. In both cases the run is not marked completed. For example, two files
            // moved with dwNeedMessage 0 and 1 give a count of 1, so the flag is set.
            if (iRefCount == 0)
            {
                if (szForcelyPatch != "")
                {
                    szMsg = string.Format(clsLang.clsLang.msg_versionup_test_fail, szForcelyPatch);
                    clsCommon.main.ShowMyMessageBox(null, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Notify);
                }
                clsLog.main.WriteLogFile("[Version] there is no data of patching", clsLog.main.LogType.Information);
                return;
            }
            else
            {
                if (szForcelyPatch != "")
                {
                    szMsg = string.Format(clsLang.clsLang.msg_versionup_test_success, szForcelyPatch);
                    clsCommon.main.ShowMyMessageBox(null, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Notify);
                }
            }

            // Signals that at least one message-worthy file is waiting to be replaced at reboot.
            // Nothing in this class sets it back to false.
            g_IsVersionUpCompleted = true;
        }

        /// <summary>
        /// Rebuilds gVersionUpList from the server reply. It posts the product class, a 0/1 bitness
        /// flag and the OS name, platform, version and service pack, then parses a JSON array with
        /// one object per file. It returns false when there is no connection, the request fails, or
        /// any parse or cast error occurs.
        /// </summary>
        private static bool GetVersionupList(string szForcelyPatch, int dwProdClass, bool is64App)
        {
            bool rb = false;

            // Clear LIst
            gVersionUpList.Clear();

            // The list is already cleared at this point, so an offline check leaves it empty
            // rather than holding the previous run's entries.
            if (clsWEB.clsWEB.IsConnectedToWEB() == false)
            {
                clsLog.main.WriteLogFile("[Version] During GetVersionupList to Server. -- Not connected internet. return Error_Network", clsLog.main.LogType.Error);
                return rb;
            }

            // The server receives 1 for a 64-bit application build and 0 otherwise.
            int dwIs64 = 0;
            if (is64App == true)
            {
                dwIs64 = 1;
            }

            string szUrl = "http://203.0.113.10/prg/sp_VersionUp.asp";
            // The OS strings go through ConvertToASP and then ConvertToDB before being added,
            // while the version numbers and the product class go as plain integers.
            string szPostData = "PC=" + dwProdClass.ToString()
                                 + "&OS=" + dwIs64.ToString()
                                 + "&FullName=" + clsCommon.main.ConvertToDB(clsCommon.main.ConvertToASP(clsGlobal.clsGlobal.g_ver_FullName))
                                 + "&Platform=" + clsCommon.main.ConvertToDB(clsCommon.main.ConvertToASP(clsGlobal.clsGlobal.g_ver_Platform))
                                 + "&VerMajor=" + clsGlobal.clsGlobal.g_ver_VersionMajor.ToString()
                                 + "&VerMinor=" + clsGlobal.clsGlobal.g_ver_VersionMinor.ToString()
                                 + "&ServicePack=" + clsCommon.main.ConvertToDB(clsCommon.main.ConvertToASP(clsGlobal.clsGlobal.g_ver_ServicePack))
                                 + "&Version=" + clsCommon.main.ConvertToDB(clsCommon.main.ConvertToASP(clsGlobal.clsGlobal.g_ver_Version));

            int dwtimeOut = clsWEB.clsWEB.g_DefaultInternetWaitingTime;
            string szReturnValue = "";
            string szError = "";

            // rb is true from here on. A blank reply therefore returns true with an empty list,
            // and the caller then takes its no-data branch.
            rb = clsWEB.clsWEB.GetDataFromWEB(szUrl, szPostData, dwtimeOut, ref szReturnValue, ref szError);
            if (rb == false)
            {
                clsLog.main.WriteLogFile("[Version] Fail GetVersionupList on GetDataFromWEB", clsLog.main.LogType.Error);
                return rb;
            }

            if (szReturnValue.Length == 0)
            {
                clsLog.main.WriteLogFile("[Version] Return value is blank on GetVersionupList", clsLog.main.LogType.Error);
                return rb;
            }

            try
            {
                // Each object needs integer Size, IsExec and NeedMessage values: a missing one
                // makes the cast throw, and the whole reply is rejected with false. A missing
                // LocalPath also throws, inside ReplacePath. Entries added before the failing
                // object stay in the list.
                JArray jrs = JArray.Parse(szReturnValue);
                foreach (JObject jr in jrs)
                {
                    string szTemp = "";

                    szTemp = (string)jr.SelectToken("LocalPath");
                    szTemp = ReplacePath(szTemp);

                    // The temp name and both flags start cleared; the later steps fill them in.
                    gVersionUpList.Add(new GetVersionUpListType()
                    {
                        szLocalPath = szTemp,
                        szServerPath = (string)jr.SelectToken("ServerPath"),
                        szPureFileName = (string)jr.SelectToken("FileName"),
                        szTempFileName = "",
                        szMethod = (string)jr.SelectToken("Method"),
                        szVersionNo = (string)jr.SelectToken("VersionNo"),
                        dwSize = (int)jr.SelectToken("Size"),
                        dwIsExec = (int)jr.SelectToken("IsExec"),
                        dwNeedMessage = (int)jr.SelectToken("NeedMessage"),
                        bNeedDownload = false,
                        bCompleteDownload = false
                    });
                }
            }
            catch (Exception ex)
            {
                clsLog.main.WriteLogFile(string.Format("[Version] Invalid list on GetVersionupList Error={0}", ex.Message), clsLog.main.LogType.Error);
                return false;
            }

            // The dump of every parsed entry is written at Error level too, so it appears under
            // the same log settings as the failures.
            clsLog.main.WriteLogFile(string.Format("[Version] *** List Of Server List..."), clsLog.main.LogType.Error);

            for (int i = 0; i < gVersionUpList.Count; i++)
            {
                clsLog.main.WriteLogFile(
                    string.Format("[Version] Index={0}, LocalPath=[{1}] Server Path=[{2}], Pure FileName=[{3}] Method=[{4}]",
                    i, gVersionUpList[i].szLocalPath, gVersionUpList[i].szServerPath, gVersionUpList[i].szPureFileName, gVersionUpList[i].szMethod), clsLog.main.LogType.Error);

                clsLog.main.WriteLogFile(
                    string.Format("[Version]      VersionNo=[{0}] Size=[{1}], Exec=[{2}]",
                    gVersionUpList[i].szVersionNo, gVersionUpList[i].dwSize, gVersionUpList[i].dwIsExec), clsLog.main.LogType.Error);
            }

            rb = true;
            return rb;
        }

        /// <summary>
        /// Expands placeholder tokens in a server-supplied path into folders of this machine. Each
        /// token is searched for without regard to case and replaced through MyReplace, in the
        /// fixed order below, so several tokens in one path are all expanded. For example,
        /// "{application}\x.dll" becomes Application.StartupPath + "\x.dll". Unknown tokens stay as
        /// written.
        /// </summary>
        private static string ReplacePath(string szPath)
        {
            string szTemp = szPath;

            // Getting constant values
            if (szTemp.IndexOf("{system32}", StringComparison.InvariantCultureIgnoreCase) >= 0)
            {
                szTemp = clsCommon.main.MyReplace(szTemp, "{system32}", clsGlobal.clsGlobal.g_System32Folder, StringComparison.CurrentCultureIgnoreCase);
            }

            // On a 64-bit OS {syswow64} maps to the 32-bit system folder. On a 32-bit OS it maps
            // to the ordinary system folder.
            if (szTemp.IndexOf("{syswow64}", StringComparison.InvariantCultureIgnoreCase) >= 0)
            {
                if (clsGlobal.clsGlobal.g_Is64OS)
                {
                    szTemp = clsCommon.main.MyReplace(szTemp, "{syswow64}", clsGlobal.clsGlobal.g_SystemX86Folder, StringComparison.CurrentCultureIgnoreCase);
                }
                else
                {
                    szTemp = clsCommon.main.MyReplace(szTemp, "{syswow64}", clsGlobal.clsGlobal.g_System32Folder, StringComparison.CurrentCultureIgnoreCase);
                }
            }

            if (szTemp.IndexOf("{application}", StringComparison.InvariantCultureIgnoreCase) >= 0)
            {
                szTemp = clsCommon.main.MyReplace(szTemp, "{application}", Application.StartupPath, StringComparison.CurrentCultureIgnoreCase);
            }

            if (szTemp.IndexOf("{programdata}", StringComparison.InvariantCultureIgnoreCase) >= 0)
            {
                szTemp = clsCommon.main.MyReplace(szTemp, "{programdata}", clsGlobal.clsGlobal.g_ProgramDataFolder, StringComparison.CurrentCultureIgnoreCase);
            }

            if (szTemp.IndexOf("{Desktop}", StringComparison.InvariantCultureIgnoreCase) >= 0)
            {
                szTemp = clsCommon.main.MyReplace(szTemp, "{Desktop}", clsGlobal.clsGlobal.g_DesktopFolder, StringComparison.CurrentCultureIgnoreCase);
            }

            if (szTemp.IndexOf("{MyDocument}", StringComparison.InvariantCultureIgnoreCase) >= 0)
            {
                szTemp = clsCommon.main.MyReplace(szTemp, "{MyDocument}", clsGlobal.clsGlobal.g_MyDocumentFolder, StringComparison.CurrentCultureIgnoreCase);
            }

            if (szTemp.IndexOf("{Windows}", StringComparison.InvariantCultureIgnoreCase) >= 0)
            {
                szTemp = clsCommon.main.MyReplace(szTemp, "{Windows}", clsGlobal.clsGlobal.g_WindowsFolder, StringComparison.CurrentCultureIgnoreCase);
            }

            // {Program Files} and {Program Files (x86)} differ right after "Files", so replacing
            // the first token leaves the second one intact.
            if (szTemp.IndexOf("{Program Files}", StringComparison.InvariantCultureIgnoreCase) >= 0)
            {
                szTemp = clsCommon.main.MyReplace(szTemp, "{Program Files}", clsGlobal.clsGlobal.g_ProgramFilesFolder, StringComparison.CurrentCultureIgnoreCase);
            }

            if (szTemp.IndexOf("{Program Files (x86)}", StringComparison.InvariantCultureIgnoreCase) >= 0)
            {
                szTemp = clsCommon.main.MyReplace(szTemp, "{Program Files (x86)}", clsGlobal.clsGlobal.g_ProgramFilesX86Folder, StringComparison.CurrentCultureIgnoreCase);
            }

            if (szTemp.IndexOf("{AppData}", StringComparison.InvariantCultureIgnoreCase) >= 0)
            {
                szTemp = clsCommon.main.MyReplace(szTemp, "{AppData}", clsGlobal.clsGlobal.g_AppDataFolder, StringComparison.CurrentCultureIgnoreCase);
            }

            if (szTemp.IndexOf("{SystemDrive}", StringComparison.InvariantCultureIgnoreCase) >= 0)
            {
                szTemp = clsCommon.main.MyReplace(szTemp, "{SystemDrive}", clsGlobal.clsGlobal.g_SystemDrive, StringComparison.CurrentCultureIgnoreCase);
            }

            if (szTemp.IndexOf("{Profile}", StringComparison.InvariantCultureIgnoreCase) >= 0)
            {
                szTemp = clsCommon.main.MyReplace(szTemp, "{Profile}", clsGlobal.clsGlobal.g_UserProfileFolder, StringComparison.CurrentCultureIgnoreCase);
            }

            // {LocalTemp} comes from the TEMP environment variable. When that variable is empty,
            // the token is left in the path.
            if (szTemp.IndexOf("{LocalTemp}", StringComparison.InvariantCultureIgnoreCase) >= 0)
            {
                string tempDirectory = System.Environment.GetEnvironmentVariable("TEMP");
                if (tempDirectory.Length > 0)
                {
                    szTemp = clsCommon.main.MyReplace(szTemp, "{LocalTemp}", tempDirectory, StringComparison.CurrentCultureIgnoreCase);
                }
            }

            return szTemp;
        }

        /// <summary>
        /// Marks each list entry that needs a download by setting bNeedDownload, and never clears
        /// the flag. It always returns true; a version string that System.Version cannot parse
        /// throws instead of producing false.
        /// </summary>
        private static bool CompareWithLocalFile()
        {
            foreach (GetVersionUpListType gvuItem in gVersionUpList)
            {
                clsLog.main.WriteLogFile(string.Format("[Version] CompareWithLocalFile for each file. LocalFile=[{0}], ServerFile=[{1}]", gvuItem.szLocalPath, gvuItem.szServerPath), clsLog.main.LogType.Information);

                // The exchange setup file is compared with the running program's version number,
                // not with any local file. It is downloaded whenever the server version differs
                // from g_VersionNo, whether older or newer.
                if (gvuItem.szPureFileName.Equals(g_AdjustSetupFile, StringComparison.InvariantCultureIgnoreCase) == true)
                {
                    // compare main version no different with current version no
                    // if not, force to update
                    Version servVer = new Version(gvuItem.szVersionNo);
                    Version mainVer = new Version(clsGlobal.clsGlobal.g_VersionNo);
                    if (servVer.CompareTo(mainVer) != 0)
                    {
                        clsLog.main.WriteLogFile(string.Format("[Version] Need to Download [{0}]. Server version=[{1}] local=[{2}]", gvuItem.szLocalPath, gvuItem.szVersionNo, clsGlobal.clsGlobal.g_VersionNo), clsLog.main.LogType.Warning);
                        gvuItem.bNeedDownload = true;
                    }
                }
                else if (gvuItem.szPureFileName.Equals("version.ini", StringComparison.InvariantCultureIgnoreCase) == true)
                {
                    // version.ini follows the same rule: any difference from the running version,
                    // in either direction, triggers the download.
                    Version serverVer = new Version(gvuItem.szVersionNo);
                    Version localVer = new Version(clsGlobal.clsGlobal.g_VersionNo);
                    if (serverVer.CompareTo(localVer) != 0)
                    {
                        clsLog.main.WriteLogFile(string.Format("[Version] Need to Download [{0}]. Server version=[{1}] local=[{2}]", gvuItem.szLocalPath, gvuItem.szVersionNo, clsGlobal.clsGlobal.g_VersionNo), clsLog.main.LogType.Information);
                        gvuItem.bNeedDownload = true;
                    }
                }
                else
                {
                    // A missing local file is always downloaded, whatever the method.
                    if (File.Exists(gvuItem.szLocalPath) == false)
                    {
                        clsLog.main.WriteLogFile(string.Format("[Version] Local File [{0}] is not exist.. So need to download", gvuItem.szLocalPath), clsLog.main.LogType.Error);
                        gvuItem.bNeedDownload = true;
                    }
                    else
                    {
                        if (gvuItem.szMethod == "V")
                        {
                            string szLocalVersion = "";
                            Version servVer = new Version(gvuItem.szVersionNo);

                            System.Diagnostics.FileVersionInfo fvi = System.Diagnostics.FileVersionInfo.GetVersionInfo(gvuItem.szLocalPath);
                            if (fvi.FileVersion != null)
                            {
                                szLocalVersion = fvi.FileMajorPart.ToString() + "." + fvi.FileMinorPart.ToString() + "." + fvi.FileBuildPart.ToString() + "." + fvi.FilePrivatePart.ToString();
                            }
                            else
                            {
                                szLocalVersion = "0.0.0.0";
                            }

                            szLocalVersion = szLocalVersion.Replace(",", ".");
                            szLocalVersion = szLocalVersion.Replace(" ", "");

                            Version localVer = new Version(szLocalVersion);

                            // Any inequality marks the item, so a local file newer than the
                            // server's copy is also replaced.
                            if (servVer.CompareTo(localVer) != 0)
                            {
                                clsLog.main.WriteLogFile(string.Format("[Version] Server version is latest.. LocalFile [{0} :: {1}]. ServerFile is [{2} :: {3}].. So need to download", gvuItem.szLocalPath, localVer.ToString(), gvuItem.szServerPath, servVer.ToString()), clsLog.main.LogType.Error);
                                gvuItem.bNeedDownload = true;
                                continue;
                            }
                        }
                        else if (gvuItem.szMethod == "S")
                        {
                            // Size method: the local byte length is compared with the server's
                            // size. For example, 10240 locally against 10241 on the server marks
                            // the item.
                            FileInfo fInfo = new FileInfo(gvuItem.szLocalPath);
                            if (fInfo.Length != gvuItem.dwSize)
                            {
                                clsLog.main.WriteLogFile(string.Format("[Version] File size is different.. LocalFile [{0} :: {1}]. ServerFile is [{2} :: {3}].. So need to download", gvuItem.szLocalPath, fInfo.Length, gvuItem.szServerPath, gvuItem.dwSize), clsLog.main.LogType.Error);
                                gvuItem.bNeedDownload = true;
                                continue;
                            }
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// For every marked item, downloads the server path to the download folder as FileName.zip
        /// and extracts the whole archive into that folder. It then expects a file named exactly
        /// szPureFileName there, and that path becomes szTempFileName. It stops at the first failed
        /// download, extraction or missing file and returns false, so earlier items keep their temp
        /// paths but none are registered.
        /// </summary>
        private static bool DownloadServerFile()
        {
            string szLocalZipFile = "";
            string szLocalExctractFile = "";

            string szDownloadPath = "";

            foreach (GetVersionUpListType gvuItem in gVersionUpList)
            {
                if (gvuItem.bNeedDownload == true)
                {
                    // The server path is concatenated straight onto the host, so it needs its own
                    // leading slash.
                    szDownloadPath = "http://203.0.113.10" + gvuItem.szServerPath;
                    szLocalZipFile = clsGlobal.clsGlobal.g_DownloadFolder + "\\" + gvuItem.szPureFileName + ".zip";
                    szLocalExctractFile = clsGlobal.clsGlobal.g_DownloadFolder + "\\" + gvuItem.szPureFileName;

                    if (clsWEB.clsWEB.downloadFile(szDownloadPath, szLocalZipFile, 60, null) == true)
                    {
                        clsLog.main.WriteLogFile(string.Format("[Version] Download success Local={0} Server={1}", szLocalZipFile, szDownloadPath), clsLog.main.LogType.Error);

                        // Extraction overwrites files already in the download folder, so a
                        // leftover copy from an earlier run is replaced. Every entry of the
                        // archive lands there, not only the named file.
                        if (ExtractFileToDirectory(szLocalZipFile, clsGlobal.clsGlobal.g_DownloadFolder) == false)
                        {
                            clsLog.main.WriteLogFile(string.Format("[Version] Extract error Extract={0} LocalZip={1}", szLocalExctractFile, szLocalZipFile), clsLog.main.LogType.Error);
                            return false;
                        }

                        // Checks for the expected name after extraction. A zip whose entry has a
                        // different name, or sits in a subfolder, fails here.
                        if (File.Exists(szLocalExctractFile) == true)
                        {
                            gvuItem.szTempFileName = szLocalExctractFile;
                        }
                        else
                        {
                            clsLog.main.WriteLogFile(string.Format("[Version] Extract file is not exist.. Extract={0} LocalZip={1}", szLocalExctractFile, szLocalZipFile), clsLog.main.LogType.Error);
                            return false;
                        }
                    }
                    else
                    {
                        clsLog.main.WriteLogFile(string.Format("[Version] Download error Local={0} Server={1}", szLocalZipFile, szDownloadPath), clsLog.main.LogType.Error);
                        return false;
                    }
                }
            }

            return true;
        }


        /// <summary>
        /// Schedules each downloaded item to replace its local file at the next reboot, with
        /// replace-existing, delay-until-reboot and write-through. Items are handled in list order,
        /// and the first failure stops the loop, while items already scheduled stay scheduled.
        /// refCount is only ever incremented, so the caller starts it at 0.
        /// </summary>
        private static bool RegisterPendingFiles(ref int refCount)
        {
            bool rb = false;
            
            foreach (GetVersionUpListType gvuItem in gVersionUpList)
            {
                // Items without a temp path are skipped. After a successful DownloadServerFile,
                // every marked item has one.
                if ((gvuItem.bNeedDownload == true) && (gvuItem.szTempFileName.Length > 0))
                {
                    // MoveFileEx is called in this process only when both admin flags are true;
                    // otherwise the request goes through the pipe.
                    if (clsGlobal.clsGlobal.g_IsAdminGroup && clsGlobal.clsGlobal.g_IsAdmin)
                    {
                        rb = MoveFileEx(gvuItem.szTempFileName, gvuItem.szLocalPath, MoveFileFlags.MOVEFILE_REPLACE_EXISTING | MoveFileFlags.MOVEFILE_DELAY_UNTIL_REBOOT | MoveFileFlags.MOVEFILE_WRITE_THROUGH);
                    }
                    else
                    {
                        string szMsg = "";
                        string szReturn = "";
                        List<string> listReturn = new List<string>();
                        int dwOption = (int)(MoveFileFlags.MOVEFILE_REPLACE_EXISTING | MoveFileFlags.MOVEFILE_DELAY_UNTIL_REBOOT | MoveFileFlags.MOVEFILE_WRITE_THROUGH);

                        // The pipe request is tab-separated: a [MoveFileEx] tag, the source path,
                        // the destination path and the flag value as a decimal integer. This lets
                        // the receiving side repeat the same call.
                        szMsg = "[MoveFileEx]\t" + gvuItem.szTempFileName + "\t" + gvuItem.szLocalPath + "\t" + dwOption.ToString();

                        // Success needs both a true return from SendMessageToPipe and a first
                        // reply line of "true", in any case. An empty reply list counts as
                        // failure.
                        rb = clsPIPE.Main.SendMessageToPipe(clsCommon.main.G_PipeName, 1000, szMsg, ref szReturn, ref listReturn);

                        if (listReturn.Count() == 0)
                        {
                            rb = false;
                        }
                        else if (listReturn[0].ToLower() != "true")
                        {
                            rb = false;
                        }
                    }
                        
                    if (rb == true)
                    {
                        // Only items flagged with dwNeedMessage 1 count toward the caller's
                        // decision to report success.
                        if (gvuItem.dwNeedMessage == 1)
                        {
                            refCount++;
                        }

                        clsLog.main.WriteLogFile(string.Format("[Version] Success MoveFileEx-Pending temp={0} local={1}  server={2}", gvuItem.szTempFileName, gvuItem.szLocalPath, gvuItem.szServerPath), clsLog.main.LogType.Error);
                    }
                    else
                    {
                        clsLog.main.WriteLogFile(string.Format("[Version] Error MoveFileEx-Pending temp={0} local={1}  server={2}", gvuItem.szTempFileName, gvuItem.szLocalPath, gvuItem.szServerPath), clsLog.main.LogType.Error);
                        return false;
                    }
                }
            }

            return true;
        }
        
        
        /// <summary>
        /// Extracts every entry of the zip into the output folder with Ionic.Zip, overwriting
        /// existing files. Any exception, such as from a missing or corrupt archive, is logged and
        /// returned as false.
        /// </summary>
        public static bool ExtractFileToDirectory(string szZipFileName, string szOutputDirectory)
        {
            try
            {
                // The using block disposes the ZipFile, so the archive is released before the
                // method returns.
                using (ZipFile zip = ZipFile.Read(szZipFileName))
                {
                    zip.ExtractAll(szOutputDirectory, ExtractExistingFileAction.OverwriteSilently);
                }

                return true;
            }
            catch (Exception ex1)
            {
                clsLog.main.WriteLogFile(string.Format("[Version] Fail to Extract...{0} Error={1}", szZipFileName, ex1.Message), clsLog.main.LogType.Error);
                return false;
            }
        }

        /// <summary>
        /// FinalizationPatch
        /// </summary>
        public static void FinalizationPatch()
        { 
            // Looks for the exchange setup file next to the running executable. If it exists, runs
            // it without a window, waits for it to finish, then deletes it.
            string szAdjustSetFile1 = Path.GetDirectoryName(Application.ExecutablePath) + "\\" + g_AdjustSetupFile;
            if (File.Exists(szAdjustSetFile1) == true)
            {
                Process cmdProcess1 = new Process();
                cmdProcess1.StartInfo = new ProcessStartInfo(szAdjustSetFile1)
                {
                    CreateNoWindow = true,
                    UseShellExecute = false
                };

                cmdProcess1.Start();

                // WaitForExit blocks the caller until the setup process ends. The half-second
                // pause then comes before the delete.
                cmdProcess1.WaitForExit();
                System.Threading.Thread.Sleep(500);

                File.Delete(szAdjustSetFile1);
            }
        }


        /// <summary>
        /// GetVersionupListAndFillToList
        /// </summary>
        /// <param name="dwIsAutoVersionUp"></param>
        /// <param name="szCurVersionNo"></param>
        /// <param name="cboCtrl"></param>
        public static void GetVersionupListAndFillToList(int dwProdClass, ref int dwIsAutoVersionUp, ref string szCurVersionNo, RadDropDownList cboCtrl)
        {
            //Clear Contorl List
            cboCtrl.Items.Clear();
            // The drop-down is reset to a single blank item with an empty Tag, which is selected.
            // Every early return therefore leaves one valid, empty choice.
            cboCtrl.Items.Add("");
            cboCtrl.Items[cboCtrl.Items.Count - 1].Tag = "";
            cboCtrl.SelectedIndex = 0;

            // Without a license key, no request is made and only the blank item remains.
            if (clsGlobal.clsGlobal.g_Link_LicenseKey == "")
            {
                return;
            }

            if (clsWEB.clsWEB.IsConnectedToWEB() == false)
            {
                clsLog.main.WriteLogFile("[Version] During GetVersionupListAndFillToList to Server. -- Not connected internet. return Error_Network", clsLog.main.LogType.Error);
                return;
            }

            string szUrl = "http://203.0.113.10/prg/sp_VersionUp_List.asp";
            // The license key is appended as it is, without the conversions applied to the OS
            // fields in GetVersionupList.
            string szPostData = "PC=" + dwProdClass.ToString()
                                 + "&LK=" + clsGlobal.clsGlobal.g_Link_LicenseKey;
           
            int dwtimeOut = clsWEB.clsWEB.g_DefaultInternetWaitingTime;
            string szReturnValue = "";
            string szError = "";

            if (clsWEB.clsWEB.GetDataFromWEB(szUrl, szPostData, dwtimeOut, ref szReturnValue, ref szError) == false)
            {
                clsLog.main.WriteLogFile("[Version] Fail GetVersionupListAndFillToList on GetDataFromWEB", clsLog.main.LogType.Error);
                return;
            }

            if (szReturnValue.Length == 0)
            {
                clsLog.main.WriteLogFile("[Version] Return value is blank on GetVersionupListAndFillToList", clsLog.main.LogType.Error);
                return;
            }

            string szMainVer = "";
            string szDownpath = "";

            try
            {
                // Each object adds one item, with MainVersionNo as its text and PatchDownloadURL
                // as its Tag. IsAutoVersionUp and CurrentVersionNo are read from every object, so
                // the ref values end up holding the last object's values. A cast error partway
                // through keeps the items already added.
                JArray jrs = JArray.Parse(szReturnValue);
                foreach (JObject jr in jrs)
                {
                    dwIsAutoVersionUp = (int)jr.SelectToken("IsAutoVersionUp");
                    szCurVersionNo = (string)jr.SelectToken("CurrentVersionNo");
                    szMainVer = (string)jr.SelectToken("MainVersionNo");
                    szDownpath = (string)jr.SelectToken("PatchDownloadURL");

                    cboCtrl.Items.Add(szMainVer);
                    cboCtrl.Items[cboCtrl.Items.Count - 1].Tag = szDownpath;       
                }
            }
            catch (Exception ex)
            {
                clsLog.main.WriteLogFile(string.Format("[Version] Invalid list on GetVersionupListAndFillToList Error={0}", ex.Message), clsLog.main.LogType.Error);
                return;
            }

            // Selects the first item whose text matches the current version, ignoring case. The
            // blank item can only match an empty version, which this branch excludes.
            if (szCurVersionNo.Length > 0)
            {
                int i = 0;
                for (i = 0; i < cboCtrl.Items.Count; i++)
                {
                    szMainVer = cboCtrl.Items[i].Text;
                    if (szCurVersionNo.Equals(szMainVer, StringComparison.InvariantCultureIgnoreCase) == true)
                    {
                        cboCtrl.SelectedIndex = i;
                        return;
                    }
                }
            }

            // With no match, selection falls back to the blank item at index 0. Count is at least
            // 1 here because of the initial blank entry.
            if (cboCtrl.Items.Count > 0)
            {
                cboCtrl.SelectedIndex = 0;
            }
        }


        /// <summary>
        /// Stores the auto-update choice and the chosen version for this license on the server.
        /// Returns true only when the reply is a JSON object whose ErrorCode is 0. No license key,
        /// no connection, a failed request, a blank reply, a nonzero code or an unparsable reply
        /// all return false.
        /// </summary>
        public static bool SaveVersionInfo(int dwProdClass, bool bIsAutoVersionUp, string szVersionNo)
        {
            if (clsGlobal.clsGlobal.g_Link_LicenseKey == "")
            {
                return false;
            }

            if (clsWEB.clsWEB.IsConnectedToWEB() == false)
            {
                clsLog.main.WriteLogFile("[Version] During SaveVersionInfo to Server. -- Not connected internet. return Error_Network", clsLog.main.LogType.Error);
                return false;
            }

            string szUrl = "http://203.0.113.10/prg/sp_VersionUp_Set.asp";
            // The auto-update flag is sent as "1" or "0".
            string szPostData = "PC=" + dwProdClass.ToString()
                                 + "&LK=" + clsGlobal.clsGlobal.g_Link_LicenseKey
                                 + "&IsVersionUp=" + (bIsAutoVersionUp == true ? "1" : "0")
                                 + "&VersionNo=" + szVersionNo;

            int dwtimeOut = clsWEB.clsWEB.g_DefaultInternetWaitingTime;
            string szReturnValue = "";
            string szError = "";

            if (clsWEB.clsWEB.GetDataFromWEB(szUrl, szPostData, dwtimeOut, ref szReturnValue, ref szError) == false)
            {
                clsLog.main.WriteLogFile("[Version] Fail SaveVersionInfo on GetDataFromWEB", clsLog.main.LogType.Error);
                return false;
            }

            if (szReturnValue.Length == 0)
            {
                clsLog.main.WriteLogFile("[Version] Return value is blank on SaveVersionInfo", clsLog.main.LogType.Error);
                return false;
            }

            try
            {
                JObject jr = JObject.Parse(szReturnValue);
                // A missing ErrorCode makes the int cast throw, which is caught and logged, so
                // that case also returns false.
                if ((int)jr.SelectToken("ErrorCode") == 0)
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                clsLog.main.WriteLogFile(string.Format("[Version] Invalid reply on SaveVersionInfo Error={0}", ex.Message), clsLog.main.LogType.Error);
            }

            return false;
        }
    }
}
