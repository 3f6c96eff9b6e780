/*
 * Registers a new password when no network is available. The constructor shows a wait form, builds
 * and localizes the controls, then shows the single password panel. Next checks the trimmed
 * password against its confirmation, encrypts it, and stores it through clsSQLite along with the
 * save-to-server choice. On success it sets clsGlobal.g_Password and closes with OK. Cancel warns
 * the user and closes with Cancel. Escape triggers Cancel, and Enter moves from the password box
 * to the confirmation box and then submits.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using WaitForms;

namespace FolderProtect
{
    public partial class frmPassword_NoInternet : RadForm
    {
        // MEMBER VARIABLES
        private int curPanelIndex;
        /// <summary>
        /// Shown in the constructor before any controls exist and disposed in the Load handler.
        /// </summary>
        private WaitForm Frm_WaitForm;

        // WINFORM PARAMETER
        protected override CreateParams CreateParams
        {
            get
            {
                // Setting WS_EX_TOOLWINDOW makes Windows treat the form as a tool window, which
                // keeps it out of the taskbar.
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x0080;  // Turn on WS_EX_TOOLWINDOW
                return cp;
            }
        }

        #region "Winform Action"

        public frmPassword_NoInternet()
        {
            // The wait form is owned by this form and stays visible while InitializeComponent and
            // the setup below run.
            Frm_WaitForm = new WaitForm();
            Frm_WaitForm.Show(this);
            this.Activate();

            InitializeComponent();
            // Runs before ShowPanel, so the cmdNext text ShowPanel sets for the panel stays.
            InitializeLanguage();
            InitializeStep();
            clsCommon.main.CenterForm(this);
        }
        /// <summary>
        /// Docks the panels, applies the global colors and branding, then opens panel 0.
        /// </summary>
        private void InitializeStep()
        {
            this.Icon = Properties.Resources.ScreenWatermark;

            panTop.Dock = DockStyle.Top;
            panMenu.Dock = DockStyle.Left;
            panBottom.Dock = DockStyle.Bottom;
            // Fill takes whatever space is left after the top, bottom and left panels are docked.
            panPassword.Dock = DockStyle.Fill;

            panTop.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;
            panBottom.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;
            picSplit.BackColor = clsGlobal.clsGlobal.g_BorderColor;

            txtPassword.ShowClearButton = true;
            txtPasswordConfirm.ShowClearButton = true;
            // Keyboard shortcuts are turned off in both boxes, so each value has to be typed.
            txtPassword.ShortcutsEnabled = false;
            txtPasswordConfirm.ShortcutsEnabled = false;
            lblClientName.Text = "dalmeTix Screen watermark for " + clsGlobal.clsGlobal.g_ClientName;

            // Index 0 is the only panel ShowPanel handles.
            curPanelIndex = 0;
            ShowPanel(curPanelIndex);
        }
        private void InitializeLanguage()
        {
            this.Text = clsLang.clsLang.msg_register;

            lblMenu00.Text = clsLang.clsLang.msg_com_password_register;

            lblPassword.Text = clsLang.clsLang.msg_new_password;
            lblConfirmPassword.Text = clsLang.clsLang.msg_confirmpassword;
            chkSavePassword.Text = clsLang.clsLang.msg_change_save_to_server;
            cmdNext.Text = clsLang.clsLang.msg_next;
            cmdCancel.Text = clsLang.clsLang.msg_cancel;
        }
        /// <summary>
        /// Hides the panel and greys the menu label first. Only index 0 shows the panel again, so
        /// any other index leaves it hidden.
        /// </summary>
        private void ShowPanel(int index)
        {
            panPassword.Visible = false;

            lblMenu00.ForeColor = clsGlobal.clsGlobal.g_Unselect_TextColor;

            if (index == 0)
            {
                panPassword.Visible = true;

                cmdNext.Text = clsLang.clsLang.msg_register;
                clsCommon.main.SetMarkLocation(picMenuMark, lblMenu00);
                txtPassword.Select();
            }
        }
        private void cmdCancel_Click(object sender, EventArgs e)
        {
            string s_Msg = clsLang.clsLang.msg_com_password_cancel;
            // The warning is shown and dismissed before the dialog result is set and the form
            // closes.
            clsCommon.main.ShowMyMessageBox(this, s_Msg, MessageBoxButtons.OK, clsCommon.main.MessageType.Warning, "");

            DialogResult = DialogResult.Cancel;
            this.Close();
        }
        /// <summary>
        /// Both buttons are disabled while the password is processed. Every early return puts back
        /// their saved Enabled state, so the form can be submitted again.
        /// </summary>
        private void cmdNext_Click(object sender, EventArgs e)
        {
            string s_Msg;

            switch (curPanelIndex)
            {
                case 0: // PASSWORD
                    bool b_cmdNextEnabled = cmdNext.Enabled;
                    bool b_cmdCancelEnabled = cmdCancel.Enabled;

                    cmdNext.Enabled = false;
                    cmdCancel.Enabled = false;
                    // Pumps messages so the disabled buttons repaint before the work below runs.
                    System.Windows.Forms.Application.DoEvents();

                    // Both values are trimmed before comparison, so " abc" and "abc " match. A
                    // password of only spaces becomes empty and is rejected.
                    string s_Password = txtPassword.Text.Trim();
                    string s_PasswordComfirm = txtPasswordConfirm.Text.Trim();

                    if (s_Password.Length == 0)
                    {
                        s_Msg = clsLang.clsLang.msg_com_inputpassword;
                        clsCommon.main.ShowMyMessageBox(this, s_Msg, MessageBoxButtons.OK, clsCommon.main.MessageType.Warning, "");
                        cmdNext.Enabled = b_cmdNextEnabled;
                        cmdCancel.Enabled = b_cmdCancelEnabled;
                        return;
                    }
                    if (s_Password != s_PasswordComfirm)
                    {
                        s_Msg = clsLang.clsLang.msg_com_compare_password;
                        clsCommon.main.ShowMyMessageBox(this, s_Msg, MessageBoxButtons.OK, clsCommon.main.MessageType.Warning, "");
                        cmdNext.Enabled = b_cmdNextEnabled;
                        cmdCancel.Enabled = b_cmdCancelEnabled;
                        return;
                    }

                    string s_EncryptedPassword = "";
                    // Only the encrypted form is stored and kept in memory; the plain text goes no
                    // further than this method.
                    s_EncryptedPassword = clsCommon.main.EncryptString(s_Password);

                    // The checkbox starts checked (ToggleState On in the designer), so saving is
                    // on unless the user clears it.
                    bool b_SavePassword = false;
                    if (chkSavePassword.Checked)
                    {
                        b_SavePassword = true;
                    }

                    // A false result leaves the form open with an error, and g_Password is not
                    // changed.
                    if(clsSQLite.clsSQLite.SetRegisterPassword(s_EncryptedPassword, b_SavePassword)  == false)
                    {
                        s_Msg = clsLang.clsLang.msg_com_password_fail_register;
                        clsCommon.main.ShowMyMessageBox(this, s_Msg, MessageBoxButtons.OK, clsCommon.main.MessageType.Error, "");
                        cmdNext.Enabled = b_cmdNextEnabled;
                        cmdCancel.Enabled = b_cmdCancelEnabled;
                        return;
                    }

                    // Set only after storage succeeds.
                    clsGlobal.clsGlobal.g_Password = s_EncryptedPassword;

                    cmdNext.Enabled = b_cmdNextEnabled;
                    cmdCancel.Enabled = b_cmdCancelEnabled;
                    System.Windows.Forms.Application.DoEvents();

                    DialogResult = DialogResult.OK;
                    this.Close();
                    break;
            }

            // On success the form has already closed. The index then becomes 1, and ShowPanel(1)
            // simply hides the panel.
            curPanelIndex++;
            ShowPanel(curPanelIndex);
        }
        #endregion

        #region "control event"

        private void txtPassword_TextChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// KeyPreview is on, so Escape reaches this handler from any control. While the buttons are
        /// disabled during processing, Escape does nothing. The null EventArgs is fine because
        /// cmdCancel_Click does not read it.
        /// </summary>
        private void frmPassword_NoInternet_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape && cmdCancel.Enabled == true && cmdCancel.Visible == true)
            {
                cmdCancel_Click(sender, null);
            }

        }
        private void txtEMail_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cmdNext.PerformClick();
            }
        }
        private void txtPassword_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter in the first box only moves focus. Submission happens from the
                // confirmation box.
                txtPasswordConfirm.Focus();
            }
        }
        private void txtPasswordConfirm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // PerformClick sends the keystroke through the same validation as clicking Next.
                cmdNext.PerformClick();
            }
        }
        private void frmPassword_NoInternet_Load(object sender, EventArgs e)
        {
            // The controls are ready by Load, so the wait form shown in the constructor is removed
            // here.
            Frm_WaitForm.Dispose();
        }

        private void frmPassword_NoInternet_Shown(object sender, EventArgs e)
        {
            // Brings the form to the foreground once it is first displayed.
            clsCommon.main.SetForegroundWindow(this.Handle);
        }
        #endregion
    }
}
