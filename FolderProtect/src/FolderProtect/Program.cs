using System;
using System.Linq;
using System.Windows.Forms;

namespace FolderProtect
{
    static class Program
    {
        // The argument the Run key passes when the program starts at log-on after a reboot.
        public const string c_StartAfterRebootArg = "/startup";

        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // The texts are loaded first, since every dialog of the gate shows them.
            clsLang.clsLang.GetLanguage();
            // Finishes a patch that the version-up left pending before the last reboot.
            clsVersionUp.clsVersionUp.FinalizationPatch();

            if (clsRegister.clsRegister.CheckRegisterProduct() == false) return;
            if (clsRegister.clsRegister.CheckPassword() == false) return;

            bool bStartAppAfterReboot = args.Any(a => a.ToLower() == c_StartAfterRebootArg);
            Application.Run(new frmScreenWatermarkMain(bStartAppAfterReboot));
        }
    }
}
