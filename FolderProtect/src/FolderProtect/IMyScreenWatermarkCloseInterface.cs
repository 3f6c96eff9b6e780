namespace FolderProtect
{
    /// <summary>
    /// Lets the pipe server (clsPipeServer.main) reach the main form when the uninstaller asks
    /// the program to close.
    /// </summary>
    public interface IMyScreenWatermarkCloseInterface
    {
        /// <summary>
        /// Called on the pipe server's thread when the close request arrives. The form has to
        /// pass the work to its UI thread without waiting for it (BeginInvoke) and close there.
        /// </summary>
        void CloseByUninstall();
    }
}
