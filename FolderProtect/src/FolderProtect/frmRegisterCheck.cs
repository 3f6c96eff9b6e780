using System;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace FolderProtect
{
    /// <summary>
    /// Shown by clsRegister when the register check of a stored serial fails. Continue gives OK and
    /// is offered only for a licence the server accepted (Normal) that has not expired; Register
    /// again gives Retry, on which CheckRegisterProduct opens frmRegisterInitial("NeedActivation");
    /// Quit gives Cancel.
    /// </summary>
    public class frmRegisterCheck : RadForm
    {
        private Panel panBottom;
        private RadLabel lblMessage;
        private RadButton cmdContinue;
        private RadButton cmdReRegister;
        private RadButton cmdQuit;

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x0080;  // Turn on WS_EX_TOOLWINDOW
                return cp;
            }
        }

        public frmRegisterCheck(clsRegister.clsRegister.RegisterType registerType)
        {
            InitializeComponent();
            this.Icon = Properties.Resources.ScreenWatermark;
            panBottom.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;

            this.Text = clsLang.clsLang.msg_register_window;
            lblMessage.Text = GetRegisterMessage(registerType);
            cmdContinue.Text = clsLang.clsLang.msg_ok;
            cmdContinue.Visible = (registerType == clsRegister.clsRegister.RegisterType.Normal && clsGlobal.clsGlobal.g_IsExpired == false);
            cmdReRegister.Text = clsLang.clsLang.msg_reregister;
            cmdQuit.Text = clsLang.clsLang.msg_exit;
            clsCommon.main.CenterForm(this);
        }

        // Shared and never finalized: under Mono a message box owned by this form lays the form
        // out again when the box is finalized, which fails if the form's font was finalized first.
        private static readonly Font c_Font = new Font("Segoe UI", 9.75F);

        private void InitializeComponent()
        {
            lblMessage = new RadLabel { AutoSize = false, Font = c_Font, Location = new Point(25, 20), Size = new Size(510, 90), TextAlignment = ContentAlignment.MiddleLeft };
            cmdContinue = new RadButton { Font = c_Font, Location = new Point(149, 8), Size = new Size(120, 32), TabIndex = 0, ThemeName = "TelerikMetro" };
            cmdReRegister = new RadButton { Font = c_Font, Location = new Point(283, 8), Size = new Size(120, 32), TabIndex = 1, ThemeName = "TelerikMetro" };
            cmdQuit = new RadButton { Font = c_Font, Location = new Point(417, 8), Size = new Size(120, 32), TabIndex = 2, ThemeName = "TelerikMetro" };
            panBottom = new Panel { Dock = DockStyle.Bottom, Height = 50 };
            panBottom.Controls.AddRange(new Control[] { cmdContinue, cmdReRegister, cmdQuit });
            cmdContinue.Click += new EventHandler(cmdContinue_Click);
            cmdReRegister.Click += new EventHandler(cmdReRegister_Click);
            cmdQuit.Click += new EventHandler(cmdQuit_Click);

            this.ClientSize = new Size(560, 180);
            this.Controls.Add(lblMessage);
            this.Controls.Add(panBottom);
            this.ControlBox = false;
            this.Font = c_Font;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.Name = "frmRegisterCheck";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ThemeName = "TelerikMetro";
            this.KeyDown += new KeyEventHandler(frmRegisterCheck_KeyDown);
            this.Shown += (s, e) => clsCommon.main.SetForegroundWindow(this.Handle);
        }

        /// <summary>
        /// The text for a failed register check or registration. Normal can reach here only from
        /// CheckRegister, when the server accepted the serial but the licence is an evaluation or
        /// ends within 30 days: the text then gives the days left.
        /// </summary>
        internal static string GetRegisterMessage(clsRegister.clsRegister.RegisterType registerType)
        {
            switch (registerType)
            {
                case clsRegister.clsRegister.RegisterType.Error_Network: return clsLang.clsLang.msg_register_network_fail;
                case clsRegister.clsRegister.RegisterType.Error_DB: return clsLang.clsLang.msg_register_internal_error;
                case clsRegister.clsRegister.RegisterType.Error_WrongSerialNo: return clsLang.clsLang.msg_register_wrong_serialno;
                case clsRegister.clsRegister.RegisterType.Error_DuplicateSerialNo: return clsLang.clsLang.msg_register_duplicate;
                case clsRegister.clsRegister.RegisterType.Error_WrongReActivateKey: return clsLang.clsLang.msg_register_wrong_activatekey;
                case clsRegister.clsRegister.RegisterType.Expired: return clsLang.clsLang.msg_register_expired;
                default: return string.Format(clsLang.clsLang.msg_register_expired_sooner, clsGlobal.clsGlobal.g_ExpireRemainDay);
            }
        }

        private void cmdContinue_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            this.Close();
        }
        private void cmdReRegister_Click(object sender, EventArgs e)
        {
            // Neither OK nor Cancel: CheckRegisterProduct then opens the registration again.
            DialogResult = DialogResult.Retry;
            this.Close();
        }
        private void cmdQuit_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }
        private void frmRegisterCheck_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape && cmdQuit.Enabled == true)
            {
                cmdQuit_Click(sender, null);
            }
        }
    }
}
