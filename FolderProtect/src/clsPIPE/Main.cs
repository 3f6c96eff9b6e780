using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Pipes;
using System.Text;
using System.Threading.Tasks;

namespace clsPIPE
{
    public class Main
    {
        // Milliseconds to wait for the connection and again for the answer.
        private const int c_PipeTimeout = 5000;

        /// <summary>
        /// Sends one request to the named pipe and waits for its answer. On the wire (the same in
        /// clsPipeServer.main) the request is the command as an Int32 followed by the message as a
        /// length-prefixed UTF-8 string (BinaryWriter), and the answer is one such string whose
        /// fields are tab-separated. outBuffer gets the answer and outList its fields. True only
        /// when an answer came within the timeout.
        /// </summary>
        public static bool SendMessageToPipe(string szPipeName, int dwCommand, string szMessage, ref string szOutBuffer, ref List<string> outList)
        {
            try
            {
                using (NamedPipeClientStream pipe = new NamedPipeClientStream(".", szPipeName, PipeDirection.InOut))
                {
                    pipe.Connect(c_PipeTimeout);

                    BinaryWriter writer = new BinaryWriter(pipe, Encoding.UTF8);
                    writer.Write(dwCommand);
                    writer.Write(szMessage);
                    writer.Flush();

                    // The read runs as a task so the wait can end; disposing the pipe ends a read
                    // still pending after the timeout.
                    BinaryReader reader = new BinaryReader(pipe, Encoding.UTF8);
                    Task<string> answer = Task.Run(() => reader.ReadString());
                    if (answer.Wait(c_PipeTimeout) == false)
                    {
                        clsLog.main.WriteLogFile(string.Format("SendMessageToPipe no answer within {0} ms Pipe={1}", c_PipeTimeout, szPipeName), clsLog.main.LogType.Warning);
                        return false;
                    }

                    szOutBuffer = answer.Result;
                    outList = new List<string>(szOutBuffer.Split('\t'));
                    return true;
                }
            }
            catch (Exception e)
            {
                clsLog.main.WriteLogFile(string.Format("SendMessageToPipe Error={0} Pipe={1}", e.Message, szPipeName), clsLog.main.LogType.Error);
                return false;
            }
        }
    }
}
