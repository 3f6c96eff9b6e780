/*
 * Reaches a web server over HTTP and reads proxy settings from a local JSON file. GetDataFromWEB
 * POSTs a form query and returns the reply body. When calls come closer than 20 seconds apart, it
 * sends a throwaway request first. downloadFile and uploadFile start a WebClient transfer, then
 * pump the UI message loop until a completion handler sets a status flag or no progress has
 * arrived for the timeout. Both transfers share the static timeCur, so only one transfer at a time
 * should run. GetProxyInfo resets the g_Proxy* fields and then refills them from the file named by
 * clsGlobal.g_ProxyInfoFile.
 */
using System;
using System.IO;
using System.Windows.Forms;


using System.Net;
using System.Net.NetworkInformation;
using System.ComponentModel;
using System.Threading;
using System.Web;
using Newtonsoft.Json.Linq;

namespace clsWEB
{
    public class clsWEB
    {
        public const string g_szDomain = "http://203.0.113.10";
		public const string g_szDomain_View = "www.dalmeTix.example";

        /// <summary>
        /// Used as a WebRequest.Timeout value, which is in milliseconds, 60000 means one minute.
        /// </summary>
        public const int g_DefaultInternetWaitingTime = 60000;


        #region Proxy connection info

        /// <summary>
        /// GetProxyInfo resets and refills these values, so what they hold depends on whether it
        /// has been called yet; before that, the port is 0 rather than 80.
        /// </summary>
        public static int g_IsUseProxy = (int) ProxyType.UseDefaultProxy;
        public static string g_ProxyIP = "";
        public static int g_ProxyPort = 0;
        public static int g_IsUseProxyAuthentication = 0;
        public static string g_ProxyUserName = "";
        public static string g_ProxyUserPassword = "";
        #endregion

        /// <summary>
        /// Holds the time of the last transfer start or progress event, so the download and upload
        /// timeouts measure time since the last progress, not total time.
        /// </summary>
        private static DateTime timeCur;

        /// <summary>
        /// Reports only whether some network interface is up, not whether the server answers.
        /// </summary>
        public static bool IsConnectedToWEB()
        {
            if (NetworkInterface.GetIsNetworkAvailable() == true)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// POSTs szQuery as the form body to szURL with timeout dwTimeout in milliseconds and puts
        /// the whole reply in szRetData. It returns false with ErrorString set on any exception,
        /// and ErrorString is left untouched on success.
        /// </summary>
        public static bool GetDataFromWEB(string szURL, string szQuery, int dwTimeout, ref string szRetData,ref string ErrorString)
        {
            int dwMaxCheckInterval = 20;
            int dwMaxTimeout = 50;
            WebResponse response = null;

            // g_PrevWebConnectTime is shared by all callers: a call 5 seconds after the previous
            // one gives 5 < 20 and sends the extra request, while one 30 seconds after skips it.
            TimeSpan tInterval = DateTime.Now - clsGlobal.clsGlobal.g_PrevWebConnectTime;

            if (tInterval.TotalSeconds < dwMaxCheckInterval )
            {
                clsLog.main.WriteLogFile (string.Format("[RALVAVEL] Reset Internet connection.. last seconds interval {0}" ,tInterval.TotalSeconds) , clsLog.main.LogType.Information);
            
                // Failures of this extra request are swallowed. Its reply can land in szRetData,
                // which keeps it if the main request then fails.
                try
                {
                    var url = "http://203.0.113.10/prg/sp_CheckServerDummy.asp";

                    string szQuery1 = "PC=" + clsGlobal.clsGlobal.g_ProductType.ToString();
                    WebRequest request = WebRequest.Create(url);
                    request.Method = "POST";
                    request.Credentials = CredentialCache.DefaultCredentials;
				    // This is 50 milliseconds, not seconds.
				    request.Timeout = dwMaxTimeout;
                    // UrlPathEncode turns spaces into %20 and leaves & and = alone, so the
                    // key=value pairs reach the server unchanged apart from that.
                    String encodedQuery = HttpUtility.UrlPathEncode(szQuery1);
                    byte[] bytes = System.Text.Encoding.UTF8.GetBytes(encodedQuery);
                    request.ContentType = "application/x-www-form-urlencoded";
                    request.Proxy = WebRequest.GetSystemWebProxy();
                    // ContentLength has to be set before GetRequestStream is called; setting it
                    // afterwards throws.
                    request.ContentLength = bytes.Length;
                    var reqStream = request.GetRequestStream();
                    reqStream.Write(bytes, 0, bytes.Length);
                    reqStream.Close();
                    response = request.GetResponse();
                    // The cast assumes an HTTP response; a non-HTTP URL makes it throw, and that
                    // lands in the catch.
                    clsLog.main.WriteLogFile(string.Format("[RALVAVEL] Status of GetDataFromWEB  [{0}] [{1}]", ((HttpWebResponse)response).StatusDescription, szURL), clsLog.main.LogType.Information);

                    var dataStream = response.GetResponseStream();
                    var reader = new StreamReader(dataStream);
                    szRetData = reader.ReadToEnd();

                   
                    reader.Close();
                    dataStream.Close();

                    response.Close();
                    // Clearing it keeps the catch block from closing an already closed response.
                    response = null;
                }
                catch (Exception)
                {
                    if (response != null) response.Close();
                }
            }

            // Stamped before the main request, whether or not the extra request ran, so the 20
            // second window runs from the start of each call.
            clsGlobal.clsGlobal.g_PrevWebConnectTime = DateTime.Now;

            try
            {
                WebRequest request = WebRequest.Create(szURL);
                request.Method = "POST";
                request.Credentials = CredentialCache.DefaultCredentials;
                request.Timeout = dwTimeout;
                String encodedQuery = HttpUtility.UrlPathEncode(szQuery);
                byte[] bytes = System.Text.Encoding.UTF8.GetBytes(encodedQuery);
                request.ContentType = "application/x-www-form-urlencoded";
                request.Proxy = WebRequest.GetSystemWebProxy();
                request.ContentLength = bytes.Length;
                var reqStream = request.GetRequestStream();
                reqStream.Write(bytes, 0, bytes.Length);
                reqStream.Close();
                // An HTTP error status makes GetResponse throw a WebException, so the method
                // returns false for it.
                response = request.GetResponse();
                clsLog.main.WriteLogFile(string.Format("[RALVAVEL] Status of GetDataFromWEB  [{0}] [{1}]", ((HttpWebResponse)response).StatusDescription, szURL), clsLog.main.LogType.Information);

                var dataStream = response.GetResponseStream();
                var reader = new StreamReader(dataStream);
                szRetData = reader.ReadToEnd();

                reader.Close();
                dataStream.Close();
                response.Close();
                response = null;
               
                return true;
            }
            catch (Exception e)
            {
                if (response != null) response.Close();
                ErrorString = e.Message;
               
                clsLog.main.WriteLogFile(string.Format("exception on GetDataFromWEB  Message=[{0}] [{1}]",e.Message, szURL), clsLog.main.LogType.Error);
                return false;
            }

            
        }

        /// <summary>
        /// 0 while running, 1 on success, -1 when the completion event carries an error.
        /// </summary>
        private static int isDownStatus = 0;

        /// <summary>
        /// A null appProc in a later call leaves the previous bar in place.
        /// </summary>
        private static ProgressBar myProc = null;
        private static void wc_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            // When the transfer is started on the UI thread, WebClient posts these events back to
            // it, so they only run while the wait loop calls Application.DoEvents.
            if (myProc != null)
            {
                myProc.Value = e.ProgressPercentage;
            }

            // Refreshing this restarts the inactivity timeout.
            timeCur = DateTime.Now;

        }

        private static void wc_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                isDownStatus = 1;

            }
            else
            {
                isDownStatus = -1;
            }
        }

        /// <summary>
        /// Blocks the caller until the file arrives, fails, or dwTimeOutSec seconds pass with no
        /// progress, and returns true only on success.
        /// </summary>
        public static bool downloadFile(string szURL, string szLocalFile, int dwTimeOutSec, ProgressBar appProc)
        {
            if (appProc != null)
            {
                myProc = appProc;
            }


            using (var wc = new WebClient())
            {
				wc.Proxy = WebRequest.GetSystemWebProxy();

				wc.DownloadProgressChanged += wc_DownloadProgressChanged;
                wc.DownloadFileCompleted += wc_DownloadFileCompleted;

                timeCur = DateTime.Now;
                // Reset before starting so that a status left over from an earlier download is not
                // read as this one's result.
                isDownStatus = 0;

                wc.DownloadFileAsync(
                    // Param1 = Link of file
                    new System.Uri(szURL),
                    // Param2 = Path to save
                    szLocalFile
                );


                // With dwTimeOutSec 30 and the last progress at second 10, the loop gives up at
                // second 40.
                while (true)
                {
                    if (isDownStatus != 0)
                    {
                        break;
                    }

                    if ((DateTime.Now - timeCur).TotalSeconds >= dwTimeOutSec)
                    {
                        clsLog.main.WriteLogFile(string.Format("TimeOut on downloadFile URL={0} LocalFile={1}", szURL, szLocalFile), clsLog.main.LogType.Error);
                        
                        break;
                    }

                    Application.DoEvents();
                    Thread.Sleep(1);
                }


                // On timeout this stops the running transfer; after completion it changes nothing.
                wc.CancelAsync();

                // A timeout leaves the status at 0, so it is reported as an error here.
                if (isDownStatus == 1)
                {
                    clsLog.main.WriteLogFile(string.Format("Download Finished on downloadFile URL={0} LocalFile={1}", szURL, szLocalFile), clsLog.main.LogType.Information);
                    return true;
                }
                else
                {
                    clsLog.main.WriteLogFile(string.Format("Download Error on downloadFile URL={0} LocalFile={1}", szURL, szLocalFile), clsLog.main.LogType.Error);
                    return false;
                }
                


            }

        }

        /// <summary>
        /// Same meaning as isDownStatus, for uploads.
        /// </summary>
        private static int isUpStatus = 0;

        /// <summary>
        /// Kept apart from the download bar, but both transfers write the shared timeCur.
        /// </summary>
        private static ProgressBar myProcUp = null;
        private static void wc_UploadProgressChanged(object sender, UploadProgressChangedEventArgs e)
        {
            if (myProcUp != null)
            {
                myProcUp.Value = e.ProgressPercentage;
            }

            timeCur = DateTime.Now;

        }

        private static void wc_UploadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                isUpStatus = 1;

            }
            else
            {
                isUpStatus = -1;
            }
        }

        /// <summary>
        /// Sends szLocalFile with WebClient.UploadFileAsync using POST, which sends it as
        /// multipart/form-data. It discards the server's reply and waits the same way downloadFile
        /// does.
        /// </summary>
        public static bool uploadFile(string szURL, string szLocalFile, int dwTimeOutSec, ProgressBar appProc)
        {
            if (appProc != null)
            {
                myProcUp = appProc;
            }


            using (var wc = new WebClient())
            {
				wc.Proxy = WebRequest.GetSystemWebProxy();
                wc.UploadProgressChanged += wc_UploadProgressChanged;
                wc.UploadFileCompleted += wc_UploadFileCompleted;

                timeCur = DateTime.Now;
                // Reset so that the wait loop sees only this upload's result.
                isUpStatus = 0;

                wc.UploadFileAsync(
                    new Uri(szURL),
                    "POST",
                    szLocalFile
                    );


                while (true)
                {
                    if (isUpStatus != 0)
                    {
                        break;
                    }

                    if ((DateTime.Now - timeCur).TotalSeconds >= dwTimeOutSec)
                    {
                        clsLog.main.WriteLogFile(string.Format("TimeOut on uploadFile URL={0} LocalFile={1}", szURL, szLocalFile), clsLog.main.LogType.Error);

                        break;
                    }

                    Application.DoEvents();
                    Thread.Sleep(1);
                }


                // Stops a timed-out upload; this happens before the status is checked.
                wc.CancelAsync();

                if (isUpStatus == 1)
                {
                    clsLog.main.WriteLogFile(string.Format("Upload Finished on uploadFile URL={0} LocalFile={1}", szURL, szLocalFile), clsLog.main.LogType.Information);
                    return true;
                }
                else
                {
                    clsLog.main.WriteLogFile(string.Format("Upload Error on uploadFile URL={0} LocalFile={1}", szURL, szLocalFile), clsLog.main.LogType.Error);
                    return false;
                }
                



            }

        }


        /// <summary>
        /// Stored in g_IsUseProxy as a plain int, so the file's IsUseProxy value is taken as 0, 1
        /// or 2 with no range check.
        /// </summary>
        public enum ProxyType
        {
            UseDefaultProxy = 0, NonUseProxy = 1, UseCusomtProxy = 2
        }

        /// <summary>
        /// Any early return, such as a missing file, empty text or a parse error, leaves the
        /// defaults set just below; the port defaults to 80.
        /// </summary>
        public static void GetProxyInfo()
        {
            g_IsUseProxy = (int)ProxyType.UseDefaultProxy;
            g_ProxyIP = "";
            g_ProxyPort = 80;
            g_IsUseProxyAuthentication = 0;
            g_ProxyUserName = "";
            g_ProxyUserPassword = "";

            string szProxyInfoFile = clsGlobal.clsGlobal.g_ProxyInfoFile;

            string buf = "";

            if (File.Exists(szProxyInfoFile) == false)
            {
                return;
            }

            try
            {
                using (StreamReader reader = new StreamReader(szProxyInfoFile, System.Text.Encoding.UTF8))
                {
                    buf = reader.ReadToEnd();
                }

                if (buf.Length == 0)
                {
                    return;
                }

                // Each key is optional, and a missing key keeps its default.
                JToken jsonx = JObject.Parse(buf);

                // A value that cannot be cast, such as a text ProxyPort, throws. Fields assigned
                // before it keep their new values and the rest keep their defaults.
                g_IsUseProxy = jsonx.SelectToken("IsUseProxy") != null?(int) jsonx.SelectToken("IsUseProxy") :(int) ProxyType.UseDefaultProxy;

                g_ProxyIP = jsonx.SelectToken("ProxyIP") != null ? (string)jsonx.SelectToken("ProxyIP") : "";
               
                g_ProxyPort = jsonx.SelectToken("ProxyPort") != null ? (int) jsonx.SelectToken("ProxyPort"):80;
               
                g_IsUseProxyAuthentication = jsonx.SelectToken("IsUseAuthentication") != null? (int) jsonx.SelectToken("IsUseAuthentication") : 0;
               
                g_ProxyUserName = jsonx.SelectToken("UserName") != null? (string) jsonx.SelectToken("UserName"):"";
               
                g_ProxyUserPassword = jsonx.SelectToken("Password") != null? (string) jsonx.SelectToken("Password") :"";

                // Only a non-empty password is passed to clsCommon.main.DecryptString, so an empty
                // one stays empty.
                if (g_ProxyUserPassword.Length > 0)
                {
                    g_ProxyUserPassword = clsCommon.main.DecryptString(g_ProxyUserPassword);
                }

            }
            catch (Exception )
            {
                buf = "";
            }



            return ;
        }
    }
}
