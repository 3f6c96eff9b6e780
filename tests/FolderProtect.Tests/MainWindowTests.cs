/*
 * Opens frmScreenWatermarkMain as the master user and checks three things. Closing the window by
 * the user only hides it to the tray, while the tray menu's Exit item disposes it. A close request
 * sent to the window's named pipe ends it. A network-address callback made on a worker thread is
 * handled on the UI thread. Every test ends its window in finally through the Close button's
 * handler, so the pipe server stops even when an assert fails.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace FolderProtect.Tests
{
    /// <summary>
    /// The main window's frame, opened as Program.Main opens it once the licence gate has let a
    /// signed-in user through, on a temporary data folder.
    /// </summary>
    public class MainWindowTests : ProgramDataTest
    {
        public MainWindowTests() : base("main") { }

        frmScreenWatermarkMain Open()
        {
            // The master flag is set before the form is built, and the form is added to forms, the
            // list the base class keeps.
            clsGlobal.clsGlobal.g_IsMaster = true;
            frmScreenWatermarkMain f = new frmScreenWatermarkMain(false);
            forms.Add(f);
            f.Show();
            // Lets the messages queued by Show run before the test looks at the form.
            Application.DoEvents();
            return f;
        }

        // Ends a window a test left open, so that its pipe server stops.
        static void Exit(frmScreenWatermarkMain f)
        {
            if (!f.IsDisposed) FormAccess.Call(f, "cmdClose_Click", null, EventArgs.Empty);
        }

        /// <summary>
        /// Pumps messages every 20 ms until done is true or 15 seconds pass. It does not fail on a
        /// timeout; the assert that follows reports it.
        /// </summary>
        static void PumpUntil(Func<bool> done)
        {
            DateTime until = DateTime.Now.AddSeconds(15);
            while (!done() && DateTime.Now < until)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        [Fact]
        public void UserCloseHidesToTrayAndTrayExitCloses()
        {
            frmScreenWatermarkMain f = Open();
            try
            {
                NotifyIcon tray = FormAccess.Get<NotifyIcon>(f, "MyNotify");
                Assert.True(tray.Visible);

                // A close by the user leaves the form undisposed and only hides it, while the tray
                // icon stays.
                f.Close();
                Assert.False(f.IsDisposed);
                Assert.False(f.Visible);
                Assert.True(tray.Visible);

                ContextMenu menu = FormAccess.Get<ContextMenu>(f, "contextMenu1");
                Assert.Same(menu, tray.ContextMenu);
                FormAccess.Get<MenuItem>(f, "mnuViewConsole").PerformClick();
                Assert.True(f.Visible);

                FormAccess.Get<MenuItem>(f, "mnuExit").PerformClick();
                Assert.True(f.IsDisposed);
                Assert.False(tray.Visible);
            }
            finally { Exit(f); }
        }

        [Fact]
        public void CloseRequestToPipeServerClosesWindow()
        {
            frmScreenWatermarkMain f = Open();
            try
            {
                string szAnswer = "";
                // The request is sent from a worker thread so that this thread is free to pump the
                // messages that let the window close.
                Task<bool> send = Task.Run(() =>
                {
                    List<string> outList = null;
                    // The close command is followed by a tab; the server's reply comes back in
                    // szAnswer, and the test expects "true".
                    return clsPIPE.Main.SendMessageToPipe(clsCommon.main.G_PipeName, 1, clsPipeServer.main.c_CloseApplication + "\t", ref szAnswer, ref outList);
                });
                PumpUntil(() => f.IsDisposed);

                Assert.True(send.Wait(10000) && send.Result);
                Assert.Equal("true", szAnswer);
                Assert.True(f.IsDisposed);
            }
            finally { Exit(f); }
        }

        [Fact]
        public void NetworkChangeIsHandledOnUIThread()
        {
            frmScreenWatermarkMain f = Open();
            try
            {
                // Registered already: the register check's timer stops when it next runs.
                clsGlobal.clsGlobal.g_IsCheckedRegister = true;
                System.Windows.Forms.Timer tmr = FormAccess.Get<System.Windows.Forms.Timer>(f, "tmrCheckRegisterUntilSuccess");
                Assert.True(tmr.Enabled);

                // The callback runs on a pool thread and is waited for, yet the timer is still
                // enabled afterwards: nothing stopped it off the UI thread. Only once messages are
                // pumped does the timer stop.
                Task.Run(() => FormAccess.Call(f, "AddressChangedCallback", null, EventArgs.Empty)).Wait();
                Assert.True(tmr.Enabled);

                PumpUntil(() => !tmr.Enabled);
                Assert.False(tmr.Enabled);
            }
            finally { Exit(f); }
        }
    }
}
