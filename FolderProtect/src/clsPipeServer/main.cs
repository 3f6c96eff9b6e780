using System;
using System.IO;
using System.IO.Pipes;
using System.Text;
using System.Threading;

namespace clsPipeServer
{
    /// <summary>
    /// The main form's pipe server on clsCommon.main.G_PipeName. It waits for clients on a
    /// background thread and serves each on the thread pool, in the format of
    /// clsPIPE.Main.SendMessageToPipe. The only request it acts on is the close request of the
    /// uninstaller: a message whose first tab-separated field is "[CloseApplication]". That calls
    /// IMyScreenWatermarkCloseInterface.CloseByUninstall and is answered "true"; any other
    /// message is answered "false".
    /// </summary>
    public class main
    {
        public const string c_CloseApplication = "[CloseApplication]";

        private readonly FolderProtect.IMyScreenWatermarkCloseInterface refCloseInterface;
        private Thread threadServer;
        private volatile bool bStop;

        public main(FolderProtect.IMyScreenWatermarkCloseInterface closeInterface)
        {
            refCloseInterface = closeInterface;
        }

        public void Start()
        {
            bStop = false;
            threadServer = new Thread(ServerThread) { IsBackground = true };
            threadServer.Start();
        }

        public void Stop()
        {
            bStop = true;
            // A server waiting for a client is released by connecting to it once.
            try
            {
                using (NamedPipeClientStream pipe = new NamedPipeClientStream(".", clsCommon.main.G_PipeName, PipeDirection.InOut))
                {
                    pipe.Connect(500);
                }
            }
            catch (Exception)
            {
            }
            if (threadServer != null) threadServer.Join(1000);
        }

        private void ServerThread()
        {
            while (bStop == false)
            {
                NamedPipeServerStream pipe = null;
                try
                {
                    pipe = new NamedPipeServerStream(clsCommon.main.G_PipeName, PipeDirection.InOut, NamedPipeServerStream.MaxAllowedServerInstances, PipeTransmissionMode.Byte);
                    pipe.WaitForConnection();
                    if (bStop) break;

                    // The client is served on the thread pool, so the next instance is already
                    // listening when this one closes.
                    NamedPipeServerStream pipeClient = pipe;
                    pipe = null;
                    ThreadPool.QueueUserWorkItem(state => ServeClient(pipeClient));
                }
                catch (Exception e)
                {
                    if (bStop) break;
                    clsLog.main.WriteLogFile(string.Format("PipeServer Error={0}", e.Message), clsLog.main.LogType.Error);
                    Thread.Sleep(500);
                }
                finally
                {
                    if (pipe != null) pipe.Dispose();
                }
            }
        }

        private void ServeClient(NamedPipeServerStream pipe)
        {
            try
            {
                using (pipe)
                {
                    BinaryReader reader = new BinaryReader(pipe, Encoding.UTF8);
                    int dwCommand = reader.ReadInt32();
                    string szMessage = reader.ReadString();
                    clsLog.main.WriteLogFile(string.Format("PipeServer Command={0} Message=[{1}]", dwCommand, szMessage), clsLog.main.LogType.Information);

                    string szAnswer = "false";
                    if (szMessage.Split('\t')[0] == c_CloseApplication)
                    {
                        refCloseInterface.CloseByUninstall();
                        szAnswer = "true";
                    }

                    BinaryWriter writer = new BinaryWriter(pipe, Encoding.UTF8);
                    writer.Write(szAnswer);
                    writer.Flush();
                    // Waits until the client hangs up, so the answer is read before this end of
                    // the pipe closes.
                    pipe.ReadByte();
                }
            }
            catch (Exception e)
            {
                clsLog.main.WriteLogFile(string.Format("PipeServer Error={0}", e.Message), clsLog.main.LogType.Error);
            }
        }
    }
}
