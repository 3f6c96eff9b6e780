using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Xunit;
using V = clsVersionUp.clsVersionUp;

namespace FolderProtect.Tests
{
    /// <summary>
    /// The version-up against a vendor server stand-in of its own (stubs/vendor_server.py on
    /// port 8766 with its own patch folder), reached through the system proxy as the program
    /// reaches the vendor. The stand-in lists its file for {application}, the running exe's folder,
    /// which here is the test host's: the file there has a name of its own and is removed
    /// afterwards. The move is the MoveFileEx stand-in (stubs/native/win32.c), which moves at once;
    /// the tests run as root, so clsGlobal reports an administrator and clsVersionUp calls
    /// MoveFileEx itself instead of asking the pipe.
    /// </summary>
    public class VersionUpTests : ProgramDataTest
    {
        const int Port = 8766;
        // The program's own exe, a file of version 1.0.0.0 for the version method.
        static readonly string Exe = typeof(frmScreenWatermarkMain).Assembly.Location;
        readonly string name = "fp-versionup-" + Guid.NewGuid().ToString("N") + ".dll";
        readonly string prevProxy = Environment.GetEnvironmentVariable("http_proxy");
        readonly List<string> requests = new List<string>();
        readonly Process server;

        string Download => Path.Combine(dir, "download");
        string Served => Path.Combine(dir, "patch", name);
        string Local => Path.Combine(Application.StartupPath, name);

        public VersionUpTests() : base("versionup")
        {
            Directory.CreateDirectory(Path.Combine(dir, "patch"));
            Directory.CreateDirectory(Download);
            clsGlobal.clsGlobal.g_DownloadFolder = Download;
            V.g_IsVersionUpCompleted = false;

            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "stubs", "vendor_server.py"))) root = Path.GetDirectoryName(root);
            server = Process.Start(new ProcessStartInfo("python3", string.Format("\"{0}\" --port {1} --patch-dir \"{2}\"", Path.Combine(root, "stubs", "vendor_server.py"), Port, Path.Combine(dir, "patch")))
            {
                UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true
            });
            // The stand-in logs each request as "METHOD /path".
            server.ErrorDataReceived += (s, e) => { lock (requests) if (e.Data != null) requests.Add(e.Data); };
            server.BeginErrorReadLine();
            Assert.StartsWith("listening", server.StandardOutput.ReadLine());
            Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + Port);
        }

        public override void Dispose()
        {
            Environment.SetEnvironmentVariable("http_proxy", prevProxy);
            server.Kill();
            server.WaitForExit();
            server.Dispose();
            File.Delete(Local);
            V.g_IsVersionUpCompleted = false;
            base.Dispose();
        }

        // The stand-in serves the file with this content; with a version it compares versions
        // (method V), without one sizes (method S).
        void Serve(string content, string version)
        {
            File.WriteAllText(Served, content);
            if (version != null) File.WriteAllText(Served + ".version", version);
        }

        // clsVersionUp works on a thread of its own; this waits for it, at most 30 s.
        static void WaitFor(Func<bool> done)
        {
            for (int i = 0; i < 300 && !done(); i++) Thread.Sleep(100);
            Assert.True(done());
        }

        [Fact]
        public void NewerFileIsDownloadedExtractedAndMovedIntoPlace()
        {
            File.Copy(Exe, Local);
            Serve("new version", "1.0.0.1");

            V.CheckVersionUp("");
            WaitFor(() => V.g_IsVersionUpCompleted);

            Assert.True(File.Exists(Path.Combine(Download, name + ".zip")));
            Assert.False(File.Exists(Path.Combine(Download, name)));
            Assert.Equal("new version", File.ReadAllText(Local));
        }

        // CheckVersionUp runs CheckVersionUpThread on a thread; it is called directly here so that
        // "nothing was fetched" is final when the call returns.
        [Theory]
        [InlineData("exe", "1.0.0.0", "other bytes", false)] // version method, same version
        [InlineData("exe", "0.9.0.0", "older", true)]        // version method, any other version
        [InlineData("abc", null, "xyz", false)]              // size method, same size
        [InlineData("abc", null, "abcd", true)]              // size method, other size
        [InlineData(null, "1.0.0.0", "new", true)]           // no local file
        public void CompareRulesDecideWhatIsFetched(string local, string version, string served, bool fetched)
        {
            if (local == "exe") File.Copy(Exe, Local);
            else if (local != null) File.WriteAllText(Local, local);
            byte[] before = local != null ? File.ReadAllBytes(Local) : null;
            Serve(served, version);

            V.CheckVersionUpThread("");

            Assert.Equal(fetched, V.g_IsVersionUpCompleted);
            if (fetched)
            {
                Assert.Equal(served, File.ReadAllText(Local));
            }
            else
            {
                Assert.Equal(before, File.ReadAllBytes(Local));
                Assert.Empty(Directory.GetFiles(Download));
            }
        }

        // A reply that is not the list (here a web page) ends the check on the check's own
        // thread, with nothing fetched, instead of ending the program.
        [Fact]
        public void AReplyThatIsNotAListEndsTheCheckWithNothingFetched()
        {
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add("http://*:" + (Port + 1) + "/");
                listener.Start();
                new Thread(() =>
                {
                    byte[] page = Encoding.UTF8.GetBytes("<html>Service unavailable</html>");
                    try { while (true) { var c = listener.GetContext(); c.Response.OutputStream.Write(page, 0, page.Length); c.Response.Close(); } }
                    catch (Exception) { }
                }) { IsBackground = true }.Start();
                Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + (Port + 1));

                V.CheckVersionUpThread("");

                Assert.False(V.g_IsVersionUpCompleted);
                Assert.Empty(Directory.GetFiles(Download));
            }
        }

        [Fact]
        public void TimerChecksEveryTenTicksWhileOnAndNotPausedAndTellsOnce()
        {
            File.Copy(Exe, Local);
            Serve("new version", "1.0.0.1");
            using (var f = new frmScreenWatermarkMain(true))
            {
                Action tick = () => FormAccess.Call(f, "tmrVersionUp_Tick", null, EventArgs.Empty);
                Action tenTicks = () => { for (int i = 0; i < 10; i++) tick(); };
                var pause = FormAccess.Get<RadCheckBox>(f, "chkAutoVersionUp_Stop");

                tenTicks();                                   // automatic version-up off
                FormAccess.Set(f, "l_prevIsAutoVersionUp", true);
                pause.Checked = true;
                tenTicks();                                   // paused
                pause.Checked = false;
                tenTicks();
                WaitFor(() => V.g_IsVersionUpCompleted);
                Assert.Equal("new version", File.ReadAllText(Local));
                lock (requests) Assert.Single(requests, r => r == "POST /prg/sp_VersionUp.asp");

                Modal.Dismiss();
                tick();
                tick();
                Assert.Single(Modal.Seen);
            }
        }
    }
}
