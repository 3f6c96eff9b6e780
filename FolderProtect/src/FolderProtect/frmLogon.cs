/*
 * Runs a small logon dialog: the constructor builds the controls, then fills their captions from
 * clsLang, and the buttons or keys decide the result returned by ShowDialog. A wrong or blank
 * entry shows a warning and keeps the dialog open with the password box focused, so only a
 * matching password ever closes it with OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace FolderProtect
{
    /// <summary>
    /// Asks for the master password, opened by clsRegister.CheckPassword when one is stored.
    /// OK only when the typed password matches clsGlobal.g_Password; Cancel gives Cancel, and
    /// CheckPassword then runs the program as guest.
    /// </summary>
    public class frmLogon : RadForm
    {
        private Panel panBottom;
        private RadLabel lblMessage;
        private RadLabel lblPassword;
        private RadLabel lblForgotPassword;
        private RadTextBox txtPassword;
        private RadButton cmdOK;
        private RadButton cmdCancel;

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // A tool window stays off the taskbar and out of the Alt+Tab list.
                cp.ExStyle |= 0x0080;  // Turn on WS_EX_TOOLWINDOW
                return cp;
            }
        }

        public frmLogon(string message)
        {
            // This must run first, because the following lines set properties on controls that
            // InitializeComponent creates and they are null until then.
            InitializeComponent();
            this.Icon = Properties.Resources.ScreenWatermark;
            panBottom.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;

            this.Text = clsLang.clsLang.msg_password;
            lblMessage.Text = message;
            lblPassword.Text = clsLang.clsLang.msg_password;
            lblForgotPassword.Text = clsLang.clsLang.msg_password_forgot;
            cmdOK.Text = clsLang.clsLang.msg_ok;
            cmdCancel.Text = clsLang.clsLang.msg_cancel;
            clsCommon.main.CenterForm(this);
        }

        // Shared and never finalized: under Mono a message box owned by this form lays the form
        // out again when the box is finalized, which fails if the form's font was finalized first.
        private static readonly Font c_Font = new Font("Segoe UI", 9.75F);
        private static readonly Font c_LinkFont = new Font("Segoe UI", 9.75F, FontStyle.Underline);

        private void InitializeComponent()
        {
            lblMessage = new RadLabel { AutoSize = false, Font = c_Font, Location = new Point(25, 15), Size = new Size(480, 25) };
            lblPassword = new RadLabel { AutoSize = false, Font = c_Font, Location = new Point(25, 52), Size = new Size(120, 24) };
            txtPassword = new RadTextBox { Font = c_Font, Location = new Point(150, 50), Size = new Size(250, 24), PasswordChar = '*', ShortcutsEnabled = false, TabIndex = 0, ThemeName = "TelerikMetro" };
            lblForgotPassword = new RadLabel { Cursor = Cursors.Hand, Font = c_LinkFont, ForeColor = Color.RoyalBlue, Location = new Point(150, 88) };
            cmdOK = new RadButton { Font = c_Font, Location = new Point(250, 8), Size = new Size(120, 32), TabIndex = 1, ThemeName = "TelerikMetro" };
            cmdCancel = new RadButton { Font = c_Font, Location = new Point(384, 8), Size = new Size(120, 32), TabIndex = 2, ThemeName = "TelerikMetro" };
            panBottom = new Panel { Dock = DockStyle.Bottom, Height = 50 };
            panBottom.Controls.AddRange(new Control[] { cmdOK, cmdCancel });
            txtPassword.KeyDown += new KeyEventHandler(txtPassword_KeyDown);
            lblForgotPassword.Click += new EventHandler(lblForgotPassword_Click);
            cmdOK.Click += new EventHandler(cmdOK_Click);
            cmdCancel.Click += new EventHandler(cmdCancel_Click);

            this.ClientSize = new Size(528, 180);
            this.Controls.AddRange(new Control[] { lblMessage, lblPassword, txtPassword, lblForgotPassword, panBottom });
            this.ControlBox = false;
            this.Font = c_Font;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.Name = "frmLogon";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ThemeName = "TelerikMetro";
            this.KeyDown += new KeyEventHandler(frmLogon_KeyDown);
            this.Shown += (s, e) => { clsCommon.main.SetForegroundWindow(this.Handle); txtPassword.Select(); };
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            // Trimmed as frmPassword_NoInternet trims it before storing.
            string s_Password = txtPassword.Text.Trim();
            // Input that is blank after trimming is rejected before the stored value is decrypted,
            // so the comparison never sees an empty string.
            if (s_Password.Length == 0)
            {
                clsCommon.main.ShowMyMessageBox(this, clsLang.clsLang.msg_com_inputpassword, MessageBoxButtons.OK, clsCommon.main.MessageType.Warning);
                txtPassword.Select();
                return;
            }

            // g_Password holds the encrypted form, as frmPassword_NoInternet stores it.
            if (s_Password != clsCommon.main.DecryptString(clsGlobal.clsGlobal.g_Password))
            {
                clsCommon.main.ShowMyMessageBox(this, clsLang.clsLang.msg_com_wrong_password, MessageBoxButtons.OK, clsCommon.main.MessageType.Warning);
                // After a mismatch the box is cleared, so the next attempt starts empty.
                txtPassword.Text = "";
                txtPassword.Select();
                return;
            }

            // Setting DialogResult before Close makes ShowDialog return OK to the caller.
            DialogResult = DialogResult.OK;
            this.Close();
        }
        private void cmdCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }
        private void lblForgotPassword_Click(object sender, EventArgs e)
        {
            // The server mails the password to the address registered with the serial.
            clsRegister.clsRegister.GetPassword(this);
        }
        private void txtPassword_KeyDown(object sender, KeyEventArgs e)
        {
            // Return runs the same checks as clicking OK.
            if (e.KeyCode == Keys.Return)
            {
                cmdOK.PerformClick();
            }
        }
        private void frmLogon_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets the form see Escape even while the text box has focus. Escape
            // cancels only while cmdCancel is enabled, and the handler ignores the null EventArgs
            // passed to it.
            if (e.KeyCode == Keys.Escape && cmdCancel.Enabled == true)
            {
                cmdCancel_Click(sender, null);
            }
        }
    }
}
