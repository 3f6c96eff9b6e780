/*
 * Declares the three process DPI awareness levels and a P/Invoke binding to SetProcessDpiAwareness
 * in shcore.dll, which returns its HRESULT as an int.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms.Integration;

namespace BannerDesigner.Core.Views
{
    public partial class BannerDesignerControl
    {
        enum _Process_DPI_Awareness
        {
            Process_DPI_Unaware = 0,
            Process_System_DPI_Aware = 1,
            Process_Per_Monitor_DPI_Aware = 2
        }

        [DllImport("shcore.dll")]
        private static extern int SetProcessDpiAwareness(_Process_DPI_Awareness value);
    }
}
