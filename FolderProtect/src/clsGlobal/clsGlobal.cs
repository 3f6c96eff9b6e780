using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Security.Principal;

namespace clsGlobal
{
    /// <summary>
    /// Values shared by the whole program: product, folders, OS information, colours and the
    /// licence/session state. The licence and session fields start empty (not genuine, no serial,
    /// no licence); clsRegister fills them from the local store and the server.
    /// </summary>
    public class clsGlobal
    {
        #region [Product]
        public static int g_ProductType = 7;
        // Version of this program (FolderProtect.exe) as "a.b.c.d".
        public static string g_VersionNo = Assembly.GetExecutingAssembly().GetName().Version.ToString();
        // Key name under HKLM\SOFTWARE.
        public static string g_RegistryKey = "ScreenWatermark";
        public static string g_ClientName = Environment.UserName;
        #endregion

        #region [Folders]
        public static string g_ProgramDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
        // The product's data folder (log, local database, Option.ini, proxy information).
        public static string g_ProgramDataProdFolder = CreateFolder(Path.Combine(g_ProgramDataFolder, "ScreenWatermark"));
        // Version-up packages are downloaded and unpacked here.
        public static string g_DownloadFolder = CreateFolder(Path.Combine(g_ProgramDataProdFolder, "Download"));
        public static string g_ProxyInfoFile = Path.Combine(g_ProgramDataProdFolder, "ProxyInfo.json");
        public static string g_AppDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
        public static string g_DesktopFolder = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
        public static string g_MyDocumentFolder = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
        public static string g_System32Folder = Environment.GetFolderPath(Environment.SpecialFolder.System);
        public static string g_SystemX86Folder = Environment.GetFolderPath(Environment.SpecialFolder.SystemX86);
        public static string g_WindowsFolder = Environment.GetFolderPath(Environment.SpecialFolder.Windows);
        public static string g_ProgramFilesFolder = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
        public static string g_ProgramFilesX86Folder = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86);
        public static string g_UserProfileFolder = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
        public static string g_SystemDrive = Environment.GetEnvironmentVariable("SystemDrive") ?? "";
        #endregion

        #region [OS information]
        public static string g_ver_FullName = Environment.OSVersion.VersionString;
        public static string g_ver_Platform = Environment.OSVersion.Platform.ToString();
        public static string g_ver_ServicePack = Environment.OSVersion.ServicePack;
        public static string g_ver_Version = Environment.OSVersion.Version.ToString();
        public static int g_ver_VersionMajor = Environment.OSVersion.Version.Major;
        public static int g_ver_VersionMinor = Environment.OSVersion.Version.Minor;
        public static bool g_Is64App = Environment.Is64BitProcess;
        public static bool g_Is64OS = Environment.Is64BitOperatingSystem;
        // Both come from the current token. Under UAC a process that is not elevated holds the
        // Administrators group for deny only, so both are false there and comRegistry sends its
        // HKLM writes through the pipe.
        public static bool g_IsAdmin = IsAdministrator();
        public static bool g_IsAdminGroup = g_IsAdmin;
        #endregion

        #region [Colours and sizes]
        public static Color g_PanelColor_BackGround = Color.FromArgb(245, 246, 250);
        public static Color g_BorderColor = Color.FromArgb(204, 204, 204);
        public static Color g_Unselect_TextColor = Color.FromArgb(128, 128, 128);
        public static int g_RowHeaderHeight_medium = 30;
        public static int g_RowHeight_medium = 28;
        #endregion

        #region [Licence and session state]
        public static string g_SerialNo = "";
        public static bool g_IsGenuine = false;
        public static bool g_IsExpired = false;
        public static long g_UnixExpireDate = 0;
        public static int g_ExpireRemainDay = 0;
        public static int g_USBRemainCount = 0;
        public static bool g_IsUnlimitedLicense = false;
        public static bool g_IsCheckedRegister = false;
        public static string g_EventPage = "";
        public static string g_PayPage = "";
        public static string g_EMail = "";
        public static string g_Link_LicenseKey = "";
        public static string g_Link_SerialNo = "";
        public static long g_Link_PurchaseDate = 0;
        public static long g_Link_LinkDate = 0;
        public static long g_Link_YearCount = 0;
        public static long g_Link_USBCount = 0;
        public static string g_PCUniqueKey = "";
        public static string g_PCRandomKey = "";
        public static string g_Password = "";
        public static bool g_IsMaster = false;
        public static DateTime g_PrevWebConnectTime = DateTime.MinValue;
        #endregion

        private static string CreateFolder(string szFolder)
        {
            try
            {
                Directory.CreateDirectory(szFolder);
            }
            catch (Exception)
            {
                // A folder that cannot be created is reported by the code that writes into it.
            }
            return szFolder;
        }

        private static bool IsAdministrator()
        {
            try
            {
                return new WindowsPrincipal(WindowsIdentity.GetCurrent()).IsInRole(WindowsBuiltInRole.Administrator);
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
