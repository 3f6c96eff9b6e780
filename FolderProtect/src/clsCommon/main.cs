using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace clsCommon
{
    public class main
    {
        public enum MessageType { Error, Notify, Warning }

        // Title of the product's message boxes when the caller gives no caption.
        private const string c_MessageTitle = "Screen Watermark";

        // Name of the pipe the main form listens on (clsPipeServer.main); comRegistry and
        // clsVersionUp send their requests to it.
        public static string G_PipeName = "ScreenWatermarkPipe";

        // Fixed key of EncryptString/DecryptString: stored values only have to come back on this
        // program, they are not meant to be secret from it.
        private static readonly byte[] c_CryptKey = SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes("ScreenWatermark.LocalStore.Key"));
        private static readonly byte[] c_CryptIV = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes("ScreenWatermark.LocalStore.IV"));

        #region [Win32]
        [DllImport("kernel32.dll", CharSet = CharSet.Unicode)]
        public static extern uint GetPrivateProfileString(string lpAppName, string lpKeyName, string lpDefault, StringBuilder lpReturnedString, int nSize, string lpFileName);

        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern bool GetVolumeNameForVolumeMountPoint(string lpszVolumeMountPoint, StringBuilder lpszVolumeName, uint cchBufferLength);

        [DllImport("user32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);
        #endregion

        #region [Forms]
        public static void CenterForm(Form frm)
        {
            // Callers run this in the constructor, so the window is placed when it is first shown.
            frm.StartPosition = FormStartPosition.CenterScreen;
        }

        /// <summary>
        /// The product's message box: the text with an icon per type and the product title when
        /// no caption is given. objParam and nParam are accepted for the callers' call shape and
        /// are not used.
        /// </summary>
        public static DialogResult ShowMyMessageBox(IWin32Window owner, string szText, MessageBoxButtons buttons, MessageType msgType, string szCaption = "", object objParam = null, int nParam = -1)
        {
            MessageBoxIcon icon = MessageBoxIcon.Information;
            if (msgType == MessageType.Error) icon = MessageBoxIcon.Error;
            else if (msgType == MessageType.Warning) icon = MessageBoxIcon.Warning;

            if (string.IsNullOrEmpty(szCaption)) szCaption = c_MessageTitle;

            return MessageBox.Show(owner, szText, szCaption, buttons, icon);
        }

        /// <summary>
        /// Moves the menu mark beside the selected menu label: it keeps its column left of the
        /// label and is centred on the label vertically.
        /// </summary>
        public static void SetMarkLocation(PictureBox picMark, Control lblMenu)
        {
            int nLeft = Math.Min(picMark.Left, lblMenu.Left - picMark.Width);
            picMark.Location = new Point(nLeft, lblMenu.Top + (lblMenu.Height - picMark.Height) / 2);
            picMark.Visible = true;
        }

        /// <summary>
        /// The modifier boxes and the key list can be changed only while 'use hotkey' is checked.
        /// </summary>
        public static void EnableDisableControlOfHotKey(RadCheckBox chkUse, RadCheckBox chkCtrl, RadCheckBox chkAlt, RadCheckBox chkShift, RadDropDownList cboKey)
        {
            bool bEnable = chkUse.Checked;
            chkCtrl.Enabled = bEnable;
            chkAlt.Enabled = bEnable;
            chkShift.Enabled = bEnable;
            cboKey.Enabled = bEnable;
        }
        #endregion

        #region [Strings]
        /// <summary>
        /// Escapes text for use inside a JSON string literal (the caller adds the quotes).
        /// </summary>
        public static string ConvertToJSON(string szText)
        {
            if (szText == null) return "";
            string szQuoted = Newtonsoft.Json.JsonConvert.ToString(szText);
            return szQuoted.Substring(1, szQuoted.Length - 2);
        }

        // Makes text safe as a value of a posted form.
        public static string ConvertToASP(string szText)
        {
            return HttpUtility.UrlEncode(szText ?? "");
        }

        // Doubles single quotes so the text can stand inside a quoted SQL value.
        public static string ConvertToDB(string szText)
        {
            return (szText ?? "").Replace("'", "''");
        }

        public static string MyReplace(string szSource, string szFind, string szReplace, StringComparison comparison)
        {
            if (string.IsNullOrEmpty(szSource) || string.IsNullOrEmpty(szFind)) return szSource;

            StringBuilder sb = new StringBuilder();
            int nStart = 0;
            int nFound;
            while ((nFound = szSource.IndexOf(szFind, nStart, comparison)) >= 0)
            {
                sb.Append(szSource, nStart, nFound - nStart).Append(szReplace);
                nStart = nFound + szFind.Length;
            }
            return sb.Append(szSource, nStart, szSource.Length - nStart).ToString();
        }

        /// <summary>
        /// Masks an e-mail address for display: the first two characters of the name stay, the
        /// rest of the name becomes '*', the domain stays ("john.doe@example.com" gives
        /// "jo******@example.com").
        /// </summary>
        public static string SetEMailMask(string szEMail)
        {
            if (string.IsNullOrEmpty(szEMail)) return "";

            int nAt = szEMail.IndexOf('@');
            int nNameLength = nAt < 0 ? szEMail.Length : nAt;
            int nKeep = Math.Min(2, nNameLength);
            return szEMail.Substring(0, nKeep) + new string('*', nNameLength - nKeep) + szEMail.Substring(nNameLength);
        }

        public static DateTime UnixTimeStampToDateTime(double unixTimeStamp)
        {
            return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(unixTimeStamp).ToLocalTime();
        }
        #endregion

        #region [Encryption]
        /// <summary>
        /// Encrypts text with AES under the fixed key; the result is Base64 text.
        /// </summary>
        public static string EncryptString(string szText)
        {
            using (Aes aes = Aes.Create())
            using (ICryptoTransform encryptor = aes.CreateEncryptor(c_CryptKey, c_CryptIV))
            {
                byte[] plain = Encoding.UTF8.GetBytes(szText ?? "");
                return Convert.ToBase64String(encryptor.TransformFinalBlock(plain, 0, plain.Length));
            }
        }

        /// <summary>
        /// Reverses EncryptString. Text that EncryptString did not produce gives "".
        /// </summary>
        public static string DecryptString(string szText)
        {
            try
            {
                using (Aes aes = Aes.Create())
                using (ICryptoTransform decryptor = aes.CreateDecryptor(c_CryptKey, c_CryptIV))
                {
                    byte[] cipher = Convert.FromBase64String(szText);
                    // A strict decoder, so bytes that are not UTF-8 count as foreign text too.
                    return new UTF8Encoding(false, true).GetString(decryptor.TransformFinalBlock(cipher, 0, cipher.Length));
                }
            }
            catch (Exception)
            {
                return "";
            }
        }
        #endregion
    }
}
