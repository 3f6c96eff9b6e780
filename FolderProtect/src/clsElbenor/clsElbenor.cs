/*
 * Wraps the native filter library FIntDrv.dll for two kinds of rule: access-protection (AFP)
 * rules, which are bit masks of file operations applied to include and exclude path and process
 * lists, and folder encryption (ATE) rules. Each side starts with an initialize call that returns
 * a session handle, where a value of 0 or less means failure. That handle is passed to every later
 * call and finally to the matching terminate call. Rules are added with AddPolicy or
 * AddPolicy_Encrypt. They are removed, toggled or decrypted by enumerating the driver's entries
 * and matching each entry's include path against a folder string.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.IO;
using Telerik.WinControls.UI;


namespace clsElbenor
{
    /// <summary>
    /// Static helper class: all members are static, and any driver state lives behind the session
    /// handles that callers keep and pass back in.
    /// </summary>
    public class clsElbenor
    {
        #region AFP driver

        /// <summary>
        /// Bit flags naming the file operations the driver can filter; they are ORed into the uint
        /// masks below, and AddPolicy takes such a mask as dwOperation.
        /// </summary>
        public enum AFPType : uint
        {
            AFP_OPEN = 0x00000004,
            AFP_GET_TIMEA = 0x00000008,
            AFP_RENAME = 0x00000010,
            AFP_DELETE = 0x00000020,
            AFP_READ = 0x00000040,
            AFP_WRITE = 0x00000080,
            AFP_GET_ATTRIB = 0x00000100,
            AFP_FINDOPEN = 0x00000200,
            /// <summary>
            /// Shares the value 0x200 with AFP_FINDOPEN, so a mask containing either bit is
            /// numerically the same as one containing both.
            /// </summary>
            AFP_HIDE = 0x00000200,
            AFP_EXECUTE = 0x00000400,

            AFP_CREATE = 0x00000800,
            AFP_REPLACE = 0x00001000,
            AFP_DIR_DELETE = 0x00002000,
            AFP_DIR_CREATE = 0x00004000,
            AFP_GET_TIMEC = 0x00008000,
            AFP_GET_TIMEM = 0x00010000,
            AFP_SET_TIMEA = 0x00020000,
            AFP_SET_TIMEC = 0x00040000,
            AFP_SET_TIMEM = 0x00080000,
            AFP_SET_ATTRIB = 0x00100000,

            AFP_DIOWRITE = 0x00200000,
            AFP_DIOREAD = 0x00400000,
            AFP_DIR_RENAME = 0x00800000,
            AFP_POST_CREATE = 0x01000000,
            AFP_POST_OPEN = 0x02000000,
            AFP_POST_REPLACE = 0x04000000,
            AFP_SET_SECURITY = 0x08000000,
            AFP_QUERY_SECURITY = 0x10000000,
            AFP_RENAME_REPLACE = 0x20000000,
        }

        /// <summary>
        /// The widest mask here: every bit of G_OperationHide plus AFP_OPEN.
        /// </summary>
        public static uint G_OperationOpenLock = (
            (uint)AFPType.AFP_OPEN            |
            (uint)AFPType.AFP_RENAME          |
            (uint)AFPType.AFP_DELETE          |
            (uint)AFPType.AFP_READ            |
            (uint)AFPType.AFP_WRITE           |
            (uint)AFPType.AFP_FINDOPEN        |
            (uint)AFPType.AFP_EXECUTE         |
            (uint)AFPType.AFP_CREATE          |
            (uint)AFPType.AFP_REPLACE         |
            (uint)AFPType.AFP_DIR_DELETE      |
            (uint)AFPType.AFP_DIR_CREATE      |
            (uint)AFPType.AFP_DIR_RENAME      |
            (uint)AFPType.AFP_POST_REPLACE    |
            (uint)AFPType.AFP_RENAME_REPLACE
        );

        /// <summary>
        /// Identical to G_OperationOpenLock except that AFP_OPEN is left out.
        /// </summary>
        public static uint G_OperationHide = (
            (uint)AFPType.AFP_RENAME          |
            (uint)AFPType.AFP_DELETE          |
            (uint)AFPType.AFP_READ            |
            (uint)AFPType.AFP_WRITE           |
            (uint)AFPType.AFP_FINDOPEN        |
            (uint)AFPType.AFP_EXECUTE         |
            (uint)AFPType.AFP_CREATE          |
            (uint)AFPType.AFP_REPLACE         |
            (uint)AFPType.AFP_DIR_DELETE      |
            (uint)AFPType.AFP_DIR_CREATE      |
            (uint)AFPType.AFP_DIR_RENAME      |
            (uint)AFPType.AFP_POST_REPLACE    |
            (uint)AFPType.AFP_RENAME_REPLACE
        );

        /// <summary>
        /// Holds only operations that change names, contents or the directory tree; OPEN, READ,
        /// FINDOPEN, EXECUTE and the time, attribute and security bits are absent.
        /// </summary>
        public static uint G_OperationReadOnly = (
            (uint)AFPType.AFP_RENAME |
            (uint)AFPType.AFP_DELETE |
            (uint)AFPType.AFP_WRITE |
            (uint)AFPType.AFP_CREATE |
            (uint)AFPType.AFP_REPLACE |
            (uint)AFPType.AFP_DIR_DELETE |
            (uint)AFPType.AFP_DIR_CREATE |
            (uint)AFPType.AFP_DIR_RENAME |
            (uint)AFPType.AFP_POST_REPLACE |
            (uint)AFPType.AFP_RENAME_REPLACE
        );

        /// <summary>
        /// Combines 0x2000 and 0x800000, giving 0x00802000.
        /// </summary>
        public static uint G_OperationDenyFolderRenameDelete = (
            (uint)AFPType.AFP_DIR_DELETE |
            (uint)AFPType.AFP_DIR_RENAME
        );

        /// <summary>
        /// Same bits as G_OperationReadOnly minus the three directory bits DIR_DELETE, DIR_CREATE
        /// and DIR_RENAME.
        /// </summary>
        public static uint G_OperationWriteCallback = (
            (uint)AFPType.AFP_RENAME |
            (uint)AFPType.AFP_DELETE |
            (uint)AFPType.AFP_WRITE |
            (uint)AFPType.AFP_CREATE |
            (uint)AFPType.AFP_REPLACE |
            (uint)AFPType.AFP_POST_REPLACE |
            (uint)AFPType.AFP_RENAME_REPLACE
        );

        /// <summary>
        /// Built from exactly the same ten flags as G_OperationReadOnly, so the two fields hold
        /// equal values.
        /// </summary>
        public static uint G_OperationDenyWriteAll = (
            (uint)AFPType.AFP_RENAME |
            (uint)AFPType.AFP_DELETE |
            (uint)AFPType.AFP_WRITE |
            (uint)AFPType.AFP_CREATE |
            (uint)AFPType.AFP_REPLACE |
            (uint)AFPType.AFP_DIR_DELETE |
            (uint)AFPType.AFP_DIR_CREATE |
            (uint)AFPType.AFP_DIR_RENAME |
            (uint)AFPType.AFP_POST_REPLACE |
            (uint)AFPType.AFP_RENAME_REPLACE
        );

        /// <summary>
        /// A narrower write mask than G_OperationReadOnly: CREATE, POST_REPLACE and all directory
        /// bits are left out.
        /// </summary>
        public static uint G_OperationReadOnly_SelfProtect = (
            (uint)AFPType.AFP_RENAME |
            (uint)AFPType.AFP_DELETE |
            (uint)AFPType.AFP_WRITE |
            (uint)AFPType.AFP_REPLACE |
            (uint)AFPType.AFP_RENAME_REPLACE
        );

        /// <summary>
        /// Since AFP_HIDE equals AFP_FINDOPEN, this mask is 0x200.
        /// </summary>
        public static uint G_OperationHide_SelfProtect = (
            (uint)AFPType.AFP_HIDE 
        );

        /// <summary>
        /// Returns the AFP session handle; InitializeDriver treats 0 or below as failure.
        /// </summary>
        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        static extern int Flt_AFP_initialize();
        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        static extern void Flt_AFP_Terminate(int lpSession);



        /// <summary>
        /// With no MarshalAs attribute, the bool return is marshalled as a 4-byte Win32 BOOL.
        /// </summary>
        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        static extern bool Flt_AFP_ChangePassword(int lpSession, string szPassword);
        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        static extern void Flt_AFP_SaveToRegistry(int lpSession);



        /// <summary>
        /// CharSet.Unicode sends every string as UTF-16; isSaveToRegistry also crosses as a 4-byte
        /// BOOL.
        /// </summary>
        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        static extern int Flt_AFP_AddEntry(int lpSession, UInt32 dwOperation, string sFileInc, string sFileExc, string sProcInc, string sProcExc, UInt32 iActive, bool isSaveToRegistry);
        /// <summary>
        /// The count returned here is used as the upper bound of the index loops in ReleasePolicy
        /// and EnableDisablePolicy.
        /// </summary>
        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        static extern int Flt_AFP_EnumEntry(int lpSession);
        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        static extern int Flt_AFP_DeleteEntry(int lpSession, int idxEntryId);
        /// <summary>
        /// The four StringBuilders are out-buffers the native side writes into, so their capacity
        /// must be large enough; the callers below allocate 8192 characters each.
        /// </summary>
        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        static extern int Flt_AFP_GetEntryID(int lpSession, int idxEntryId, ref uint dwOperation, StringBuilder psFileInc, StringBuilder psFileExc, StringBuilder psProcInc, StringBuilder psProcExc, ref uint idxStatus);
        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        static extern int Flt_AFP_GetEntryFromName(int lpSession, string sFileInc, string sFileExc);
        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        static extern int Flt_AFP_RemoveEntryByFI(int lpSession, string szFolder);
        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        static extern int Flt_AFP_StartStopEntry(int lpSession, int idxEntryId, UInt32 iActive);
       

        #endregion
           
        #region function
        /// <summary>
        /// Returns the raw handle even on failure, so callers must check for a value of 0 or below
        /// themselves; only the log entry differs between the two paths.
        /// </summary>
        public static int InitializeDriver()
        {
            int lpSession = Flt_AFP_initialize();
            if (lpSession <= 0)
            {
                clsLog.main.WriteLogFile("Error. Initialize Driver", clsLog.main.LogType.Error);
                return lpSession;
            }
            clsLog.main.WriteLogFile("Success. Initialize Driver", clsLog.main.LogType.Information);
            return lpSession;
        }

        /// <summary>
        /// A handle of 0 or below, as returned by a failed InitializeDriver, is ignored rather than
        /// passed to the driver.
        /// </summary>
        public static void TerminateDriver(int lpSession)
        {
            if (lpSession <= 0) return;

            Flt_AFP_Terminate(lpSession);
        }

        /// <summary>
        /// Converts the native result to a bool and logs only the failure case.
        /// </summary>
        public static bool ChangeDriverPassword(int lpSession, string szPassword)
        {
            bool bRet = false;

            if (Flt_AFP_ChangePassword(lpSession, szPassword) == false)
            {
                clsLog.main.WriteLogFile("Error. ChangeDriverPassword on File Driver", clsLog.main.LogType.Error);
            }
            else
            {
                bRet = true;
            }

            return bRet;
        }

        /// <summary>
        /// Asks the driver to save its rules, then calls the comRegistry flush helper on the
        /// FAccDrv Parameters key under HKLM, in that order so the flush comes after the driver's
        /// write.
        /// </summary>
        public static void SaveToRegistry(int lpSession)
        {
            Flt_AFP_SaveToRegistry(lpSession);

            comRegistry.main.MyRegistryFlushKey(Microsoft.Win32.RegistryHive.LocalMachine, @"System\CurrentControlSet\Services\FAccDrv\Parameters");
        }

        public static int EnumEntryAFPDriver(int lpSession)
        {
            return Flt_AFP_EnumEntry(lpSession);
        }

        /// <summary>
        /// Passes everything through to Flt_AFP_AddEntry except for one leading "|" on the file
        /// exclude list, which is removed when the string is longer than one character.
        /// </summary>
        public static int AddPolicy(int lpSession, UInt32 dwOperation, string sFileInc, string sFileExc, string sProcInc, string sProcExc, UInt32 iActive, bool isSaveToRegistry)
        {
            // For example, "|C:\Temp\*" becomes "C:\Temp\*". A lone "|" is kept because its length
            // is 1, and a null sFileExc throws here.
            if (sFileExc.Length > 1 && sFileExc.Substring(0, 1) == "|")
            {
                sFileExc = sFileExc.Substring(1, sFileExc.Length - 1);
            }

            return Flt_AFP_AddEntry(lpSession, dwOperation, sFileInc, sFileExc, sProcInc, sProcExc, iActive, isSaveToRegistry);
        }


        /// <summary>
        /// Deletes every AFP entry whose include path contains szOrigFI. It returns true if at
        /// least one matched or if the driver reports no entries, and false for an empty szOrigFI
        /// or when nothing matched.
        /// </summary>
        public static bool ReleasePolicy(int lpSession, string szOrigFI)
        {
            bool bRet = false;

            if (szOrigFI.Length <= 0) return bRet;

            int idxEntryCount = Flt_AFP_EnumEntry(lpSession);
            // An empty or failed enumeration counts as success, since there is nothing left to
            // release.
            if (idxEntryCount <= 0) return true;

            int ret = 0;
            // The buffers are allocated once and reused for every entry to avoid 32K characters of
            // new allocations per iteration.
            StringBuilder szBuf1 = new StringBuilder(8192);
            StringBuilder szBuf2 = new StringBuilder(8192);
            StringBuilder szBuf3 = new StringBuilder(8192);
            StringBuilder szBuf4 = new StringBuilder(8192);
            uint dwOper = 0;
            uint idxStatus = 0;

            // Walks from the highest index to 0, so any renumbering of entries above a deleted one
            // cannot shift the indices still to be read.
            for (int i = idxEntryCount - 1; i >= 0; i--)
            {
                // Clearing the buffers and the ref values first keeps text or numbers from the
                // previous entry out of this entry's log line and match test.
                szBuf1.Length = 0;
                szBuf2.Length = 0;
                szBuf3.Length = 0;
                szBuf4.Length = 0;
                dwOper = 0;
                idxStatus = 0;

                // A negative result skips the entry; a non-negative one is the id used for the
                // delete below.
                ret = Flt_AFP_GetEntryID(lpSession, i, ref dwOper, szBuf1, szBuf2, szBuf3, szBuf4, ref idxStatus);

                if (ret >= 0)
                {
                    clsLog.main.WriteLogFile(
                        String.Format("[Debug] ReleasePolicy FileInc=[{0}] FileExc=[{1}] ProcInc=[{2}] ProcExc=[{3}] oper=[{4}] Status=[{5}]",
                        szBuf1.ToString(), szBuf2.ToString(), szBuf3.ToString(), szBuf4.ToString(), dwOper, idxStatus)
                        , clsLog.main.LogType.Information);

                    // Case-insensitive substring test on the include path: "C:\Data" matches
                    // "c:\data\*" and also "C:\DataOld\*".
                    if (szBuf1.ToString().IndexOf(szOrigFI, StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        bRet = true;
                        // The delete result is not checked, so bRet reports a match, not a
                        // confirmed deletion.
                        Flt_AFP_DeleteEntry(lpSession, ret);
                    }

                }
            }

            return bRet;
        }

        /// <summary>
        /// Uses the same enumeration and matching as ReleasePolicy, but switches every matching
        /// entry on or off instead of deleting it.
        /// </summary>
        public static bool EnableDisablePolicy(int lpSession, string szOrigFI, bool bSetEnable)
        {
            bool bRet = false;

            uint dwEnable = 0;

            if (szOrigFI.Length <= 0) return bRet;

            int idxEntryCount = Flt_AFP_EnumEntry(lpSession);
            // As in ReleasePolicy, no entries means true is returned without any change.
            if (idxEntryCount <= 0) return true;

            int ret = 0;
            StringBuilder szBuf1 = new StringBuilder(8192);
            StringBuilder szBuf2 = new StringBuilder(8192);
            StringBuilder szBuf3 = new StringBuilder(8192);
            StringBuilder szBuf4 = new StringBuilder(8192);
            uint dwOper = 0;
            uint idxStatus = 0;

            for (int i = idxEntryCount - 1; i >= 0; i--)
            {
                szBuf1.Length = 0;
                szBuf2.Length = 0;
                szBuf3.Length = 0;
                szBuf4.Length = 0;
                dwOper = 0;
                idxStatus = 0;

                ret = Flt_AFP_GetEntryID(lpSession, i, ref dwOper, szBuf1, szBuf2, szBuf3, szBuf4, ref idxStatus);

                if (ret >= 0)
                {
                    clsLog.main.WriteLogFile(
                        String.Format("[Debug] [EnableDisablePolicy] FileInc=[{0}] FileExc=[{1}] ProcInc=[{2}] ProcExc=[{3}] oper=[{4}] Status=[{5}]",
                        szBuf1.ToString(), szBuf2.ToString(), szBuf3.ToString(), szBuf4.ToString(), dwOper, idxStatus)
                        , clsLog.main.LogType.Information);

                    if (szBuf1.ToString().IndexOf(szOrigFI, StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        bRet = true;
                        // The driver receives 1 to enable and 0 to disable; the StartStopEntry
                        // result is ignored.
                        dwEnable = (uint)(bSetEnable == true ? 1 : 0);
                        Flt_AFP_StartStopEntry(lpSession, ret, dwEnable);
                    }

                }
            }

            return bRet;
        }


        #endregion

        #region variable to secure screenwm
        public static string g_AFP_Password = "<AFP_DRIVER_PASSWORD>";

        public static string g_ATE_Password = "<ATE_DRIVER_PASSWORD>";

        /// <summary>
        /// Pipe-separated process patterns, each ending in a "*" wildcard.
        /// </summary>
        public static string g_MyExcludeProcess = "ScreenWM.exe*|ScrnWM.exe*|UnScreenWM*|FIntServ.exe*|FSimLoad.exe*|FAccNLoad.exe*|FDevLoad.exe*|FRegLoad.exe*|unins000.exe*|Setup-Screen-Watermark*|vcredist_x86.exe*|vcredist_x64.exe*";

        /// <summary>
        /// Pipe-separated like g_MyExcludeProcess; the first element, "System:", carries no
        /// trailing "*".
        /// </summary>
        public static string g_AFP_SystemExcludeProcess = "System:|NTSystem*|smss.exe*|csrss.exe*|lsass.exe*|WinLogon.exe*|wmiprvse.exe*|dwm.exe*|taskhost.exe*|taskmgr.exe*|lsm.exe*|wininit.exe*|userinit.exe*|mctadmin.exe*|runonce.exe*|runonce32.exe*|sgbider.exe*|SpoolSV.exe*|vmms.exe*|vmacthlp.exe*|VGAuthService.exe*|vmtoolsd.exe*|LDISCN32.EXE*|GatherProducts.exe*";
        #endregion


        #region Encrypt function

        /// <summary>
        /// Returns the ATE session handle, a separate session from the AFP one, with the same rule
        /// that 0 or below means failure.
        /// </summary>
        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true)]               
        static extern int Flt_ATE_initialize();

        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        static extern void Flt_ATE_Terminate(int lpSession);

        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        static extern bool Flt_ATE_ChangePassword(int lpSession, string szPassword);

     
        /// <summary>
        /// Creates an encryption entry for szFolder using the given pass, IV and key id strings
        /// together with the include and exclude lists; dwFlags takes the ATE_FLAG values declared
        /// at the end of the class.
        /// </summary>
        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        static extern int Flt_ATE_EncryptFolder(int lpSession, string lpPass, string lpIV, string lpKeyID, string szFolder, string szExcFolder, string szProcess, string szExcProcess, UInt32 dwFlags);

        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        static extern int Flt_ATE_DecryptFolder(int lpSession, int idxEntryId);

        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        static extern int Flt_ATE_GetEntryFromName(int lpSession, string szFolder, string szExcFolder);

        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        static extern int Flt_ATE_EnumEntry(int lpSession);

        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        static extern bool Flt_ATE_Start(int lpSession, int idxEntryId, string szPassword, string szIV, string szKeyID);

        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        static extern bool Flt_ATE_Stop(int lpSession, int idxEntryId, string szPassword, string szIV, string szKeyID);

        /// <summary>
        /// Parameter order differs from Flt_AFP_GetEntryID: the four buffers come first and the
        /// flags and status follow as ref values, with no operation mask.
        /// </summary>
        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        static extern int Flt_ATE_GetEntryID(int lpSession, int idxEntryId, StringBuilder psFileInc, StringBuilder psFileExc, StringBuilder psProcInc, StringBuilder psProcExc, ref uint dwFlags, ref uint idxStatus);

        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        static extern int Flt_ATE_RemoveEntryByFI(int lpSession, string szFolder);

        /// <summary>
        /// Unlike the other ATE imports, this one takes no session handle.
        /// </summary>
        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        static extern int Flt_ATE_EncryptFile(string szPassword, string szIV, string szFile, UInt32 lpEncryptType);
        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        static extern int Flt_ATE_AddHDR(int lpSession, string szFolder);
        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        static extern int Flt_ATE_DeleteHDR(int lpSession, string szFolder);


      
        #endregion


        #region Encrypt fuction

        /// <summary>
        /// Mirrors InitializeDriver for the ATE session, and likewise returns the handle unchanged
        /// on failure.
        /// </summary>
        public static int InitializeDriver_Encrypt()
        {
            int lpSession = Flt_ATE_initialize();
            if (lpSession <= 0)
            {
                clsLog.main.WriteLogFile("Error. Initialize Encrypt Driver", clsLog.main.LogType.Error);
                return lpSession;
            }

            clsLog.main.WriteLogFile("Success. Initialize Encrypt Driver", clsLog.main.LogType.Information);
            return lpSession;
        }

        /// <summary>
        /// Handles of 0 or below are skipped, just as in TerminateDriver.
        /// </summary>
        public static void TerminateDriver_Encrypt(int lpSession)
        {
            if (lpSession <= 0) return;

            Flt_ATE_Terminate(lpSession);
        }

        /// <summary>
        /// Same pattern as ChangeDriverPassword, but applied to the ATE session.
        /// </summary>
        public static bool ChangeDriverPassword_Encrypt(int lpSession, string szPassword)
        {
            bool bRet = false;

            if (Flt_ATE_ChangePassword(lpSession, szPassword) == false)
            {
                clsLog.main.WriteLogFile("Error. Change password on Encrypt Driver", clsLog.main.LogType.Error);
            }
            else
            {
                bRet = true;
            }

            return bRet;
        }

        /// <summary>
        /// Passes all arguments through unchanged; there is no "|" stripping here, unlike
        /// AddPolicy.
        /// </summary>
        public static int AddPolicy_Encrypt(int lpSession, string lpPass, string lpIV, string lpKeyID, string szFolder, string szExcFolder, string szProcess, string szExcProcess, UInt32 dwFlags)
        {
            return Flt_ATE_EncryptFolder(lpSession, lpPass, lpIV, lpKeyID, szFolder, szExcFolder, szProcess, szExcProcess, dwFlags);
        }

        /// <summary>
        /// Finds ATE entries whose include path contains szOrigFI and calls Flt_ATE_DecryptFolder
        /// on each. The return values follow ReleasePolicy: true when nothing is enumerated or
        /// something matched, and false for an empty input.
        /// </summary>
        public static bool ReleasePolicy_Encrypt(int lpSession, string szOrigFI)
        {
            bool bRet = false;

            if (szOrigFI.Length <= 0) return bRet;

            int idxEntryCount = Flt_ATE_EnumEntry(lpSession);
            if (idxEntryCount <= 0) return true;

            int ret = 0;
            StringBuilder szBuf1 = new StringBuilder(8192);
            StringBuilder szBuf2 = new StringBuilder(8192);
            StringBuilder szBuf3 = new StringBuilder(8192);
            StringBuilder szBuf4 = new StringBuilder(8192);
            uint dwFlag = 0;
            uint idxStatus = 0;

            for (int i = idxEntryCount - 1; i >= 0; i--)
            {
                szBuf1.Length = 0;
                szBuf2.Length = 0;
                szBuf3.Length = 0;
                szBuf4.Length = 0;
                dwFlag = 0;
                idxStatus = 0;

                // Flags and status are read only for the debug log line; the match uses just
                // szBuf1.
                ret = Flt_ATE_GetEntryID(lpSession, i, szBuf1, szBuf2, szBuf3, szBuf4, ref dwFlag, ref idxStatus);

                if (ret >= 0)
                {
                    clsLog.main.WriteLogFile(
                        String.Format("[Debug] ReleasePolicy_Encrypt FileInc=[{0}] FileExc=[{1}] ProcInc=[{2}] ProcExc=[{3}] oper=[{4}] Status=[{5}]",
                        szBuf1.ToString(), szBuf2.ToString(), szBuf3.ToString(), szBuf4.ToString(), dwFlag, idxStatus)
                        , clsLog.main.LogType.Information);

                    if (szBuf1.ToString().IndexOf(szOrigFI, StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        bRet = true;
                        // The decrypt result is ignored, so true means a match was found, not that
                        // the decryption succeeded.
                        Flt_ATE_DecryptFolder(lpSession, ret);
                    }

                }
            }

            return bRet;
        }

        #endregion

        #region RansomList

        /// <summary>
        /// These ransom-list imports are public and declared StdCall, so callers outside the class
        /// call the native functions directly, with no logging wrapper.
        /// </summary>
        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern void InitializeRansomInformation();

        /// <summary>
        /// The two int selectors and szValue go straight to the driver; the class gives no meaning
        /// to their values.
        /// </summary>
        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern void AddRansomInformation(int AllowOrDisallow, int SignatureOrProcess, string szValue);

        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern void DisplayRansomInformation();
        #endregion RansomList

        #region ClusterWindow

        /// <summary>
        /// Sends three int settings and fourteen UTF-16 strings in a single call, so the argument
        /// order must match the native signature exactly.
        /// </summary>
        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern void InitializeCallbackString(int dwStack, int dwShowMethod, int dwKillProcess, string szAlertTitle, string szProgramDetail, string szNotifyMessage, string szApplication, string szSignature, string szLocation, string szApplyTo, string szAboutApplication, string szAboutCompany, string szTackAction, string szAlways, string szUntilReboot, string szAllowButton, string szBlockButton);
        #endregion

        #region AddDefAllow/DenyWriteList

        /// <summary>
        /// The bool crosses as a 4-byte Win32 BOOL.
        /// </summary>
        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern void IsAllowBackupFolder(bool bAllow);

        #endregion

        #region Block Uninstallation

        //BLOCK UNINSTALLATION
        [DllImport("FIntDrv.dll", CharSet = CharSet.Unicode, SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern void GetMainAppHWND(IntPtr Hwnd);
        #endregion Block Uninstallation

        #region function
        /// <summary>
        /// Makes sure a path ends in "\*", appending it when needed: "C:\Data" becomes "C:\Data\*",
        /// and "C:\Data\*" is returned unchanged.
        /// </summary>
        public static string AppendBackSpaceAst(string szFile)
        {
            // Reads the last two characters, so an input shorter than two characters throws
            // ArgumentOutOfRangeException, and "C:\Data\" becomes "C:\Data\\*".
            if (szFile.Substring(szFile.Length - 2, 2) != @"\*")
            {
                return szFile + @"\*";
            }

            return szFile;
        }



        #endregion
        public static string L_Master = "[master]";
        public static string L_Guest = "[guest]";

        /// <summary>
        /// Flag bits for dwFlags in Flt_ATE_EncryptFolder (AddPolicy_Encrypt); they are combined
        /// with OR.
        /// </summary>
        public const int ATE_FLAG_FLUSH_CACHE_ON_OPEN = 0x02;
        public const int ATE_FLAG_FLUSH_CACHE_ON_CLOSE = 0x04;
        public const int ATE_FLAG_FLUSH_ONLY = 0x20;
        public const int ATE_FLAG_ALLOW_DIR_RENAME = 0x40;
        public const int ATE_FLAG_ALWAYS_ALLOW_RENAME = 0x80;
        public const int ATE_FLAG_INSERT_HEADER_ON_CREATE = 0x100;
        public const int ATE_FLAG_HEADER_PRESENT = 0x200;
        public const int ATE_FLAG_DISABLE_DIR_RENAME = 0x1000;
        public const int ATE_FLAG_CREATE_SHADOW_ADS = 0x4000;
        /// <summary>
        /// This flag and ATE_FLAG_NO_ENCRYPTION_WITH_SHADOW share the value 0x8000, so setting one
        /// sets the other.
        /// </summary>
        public const int ATE_FLAG_ZERO_SIZE_SHADOW = 0x8000;
        public const int ATE_FLAG_NO_ENCRYPTION_WITH_SHADOW = 0x8000;
        public const int ATE_FLAG_ALLOW_SAME_FOLDER_RENAME = 0x40000;
        public const int ATE_FLAG_HEADER_ONLY_ENTRY = 0x80000;
        /// <summary>
        /// Equals 0x40000 | 0x80 | 0x40 | 0x04 | 0x02, which is ALLOW_SAME_FOLDER_RENAME,
        /// ALWAYS_ALLOW_RENAME, ALLOW_DIR_RENAME, FLUSH_CACHE_ON_CLOSE and FLUSH_CACHE_ON_OPEN
        /// together.
        /// </summary>
        public const int ATE_NORMAL = 0x400C6;

    }
}
