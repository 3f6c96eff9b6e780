using System;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace FolderProtect
{
    /// <summary>
    /// Registration of a serial number, opened by clsRegister.CheckRegisterProduct when no serial
    /// is stored (mode "") or after 'register again' in frmRegisterCheck (mode "NeedActivation").
    /// The activation key box shows in mode "NeedActivation" and after the server answered that the
    /// serial is in use on another PC (it then mails a key). OK only when the server answers Normal
    /// for the serial; Cancel gives Cancel.
    /// </summary>
    public class frmRegisterInitial : RadForm
    {
        private Panel panBottom;
        private RadLabel lblActivation;
        private RadLabel lblSerialNo;
        private RadTextBox txtSerialNo;
        private RadLabel lblActivationKey;
        private RadTextBox txtActivationKey;
        private RadCheckBox chkSendEMail;
        private RadButton cmdRegister;
        private RadButton cmdCancel;

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x0080;  // Turn on WS_EX_TOOLWINDOW
                return cp;
            }
        }

        public frmRegisterInitial(string mode, string autoSetupSerialNo)
        {
            InitializeComponent();
            this.Icon = Properties.Resources.ScreenWatermark;
            panBottom.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;

            // The serial that the auto-setup left in the registry, if any.
            txtSerialNo.Text = autoSetupSerialNo;
            lblActivation.Visible = lblActivationKey.Visible = txtActivationKey.Visible = (mode == "NeedActivation");

            this.Text = clsLang.clsLang.msg_register_window;
            lblActivation.Text = clsLang.clsLang.msg_reregister;
            lblSerialNo.Text = clsLang.clsLang.msg_serialno;
            lblActivationKey.Text = clsLang.clsLang.msg_activationkey;
            chkSendEMail.Text = clsLang.clsLang.msg_email;
            cmdRegister.Text = clsLang.clsLang.msg_register;
            cmdCancel.Text = clsLang.clsLang.msg_cancel;
            clsCommon.main.CenterForm(this);
        }

        // Shared and never finalized: under Mono a message box owned by this form lays the form
        // out again when the box is finalized, which fails if the form's font was finalized first.
        private static readonly Font c_Font = new Font("Segoe UI", 9.75F);

        private void InitializeComponent()
        {
            lblActivation = new RadLabel { AutoSize = false, Font = c_Font, ForeColor = Color.Firebrick, Location = new Point(25, 15), Size = new Size(480, 25) };
            lblSerialNo = new RadLabel { AutoSize = false, Font = c_Font, Location = new Point(25, 52), Size = new Size(120, 24) };
            txtSerialNo = new RadTextBox { Font = c_Font, Location = new Point(150, 50), Size = new Size(250, 24), MaxLength = 23, TabIndex = 0, ThemeName = "TelerikMetro" };
            lblActivationKey = new RadLabel { AutoSize = false, Font = c_Font, Location = new Point(25, 88), Size = new Size(120, 24) };
            txtActivationKey = new RadTextBox { Font = c_Font, Location = new Point(150, 86), Size = new Size(250, 24), TabIndex = 1, ThemeName = "TelerikMetro" };
            chkSendEMail = new RadCheckBox { Font = c_Font, Location = new Point(150, 124), Size = new Size(350, 20), TabIndex = 2, ThemeName = "TelerikMetro" };
            cmdRegister = new RadButton { Font = c_Font, Location = new Point(250, 8), Size = new Size(120, 32), TabIndex = 3, ThemeName = "TelerikMetro" };
            cmdCancel = new RadButton { Font = c_Font, Location = new Point(384, 8), Size = new Size(120, 32), TabIndex = 4, ThemeName = "TelerikMetro" };
            panBottom = new Panel { Dock = DockStyle.Bottom, Height = 50 };
            panBottom.Controls.AddRange(new Control[] { cmdRegister, cmdCancel });
            txtSerialNo.KeyDown += new KeyEventHandler(txtSerialNo_KeyDown);
            cmdRegister.Click += new EventHandler(cmdRegister_Click);
            cmdCancel.Click += new EventHandler(cmdCancel_Click);

            this.ClientSize = new Size(528, 216);
            this.Controls.AddRange(new Control[] { lblActivation, lblSerialNo, txtSerialNo, lblActivationKey, txtActivationKey, chkSendEMail, panBottom });
            this.ControlBox = false;
            this.Font = c_Font;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.Name = "frmRegisterInitial";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ThemeName = "TelerikMetro";
            this.KeyDown += new KeyEventHandler(frmRegisterInitial_KeyDown);
            this.Shown += (s, e) => { clsCommon.main.SetForegroundWindow(this.Handle); txtSerialNo.Select(); };
        }

        private void cmdRegister_Click(object sender, EventArgs e)
        {
            string szSerialNo = txtSerialNo.Text.Trim();
            if (szSerialNo.Length == 0)
            {
                clsCommon.main.ShowMyMessageBox(this, clsLang.clsLang.msg_register_input_serialno, MessageBoxButtons.OK, clsCommon.main.MessageType.Warning);
                txtSerialNo.Select();
                return;
            }

            string szReActivateKey = txtActivationKey.Text.Trim();
            if (txtActivationKey.Visible && szReActivateKey.Length == 0)
            {
                clsCommon.main.ShowMyMessageBox(this, clsLang.clsLang.msg_register_input_activatekey, MessageBoxButtons.OK, clsCommon.main.MessageType.Warning);
                txtActivationKey.Select();
                return;
            }

            cmdRegister.Enabled = false;
            cmdCancel.Enabled = false;
            System.Windows.Forms.Application.DoEvents();

            // On Normal the server's answer is already stored (g_SerialNo and ProdInfo);
            // GetProdInformationFromSite shows no message itself, so every refusal is shown here.
            string szEMail = "";
            clsRegister.clsRegister.RegisterType retRegisterType = clsRegister.clsRegister.GetProdInformationFromSite(szSerialNo, szReActivateKey, chkSendEMail.Checked, ref szEMail);

            cmdRegister.Enabled = true;
            cmdCancel.Enabled = true;

            if (retRegisterType == clsRegister.clsRegister.RegisterType.Normal)
            {
                DialogResult = DialogResult.OK;
                this.Close();
                return;
            }

            string szMsg = frmRegisterCheck.GetRegisterMessage(retRegisterType);
            if (retRegisterType == clsRegister.clsRegister.RegisterType.Error_DuplicateSerialNo)
            {
                // The server mailed an activation key for this PC.
                szMsg = clsLang.clsLang.msg_register_duplicate_send_activationkey;
                lblActivationKey.Visible = txtActivationKey.Visible = true;
            }
            clsCommon.main.ShowMyMessageBox(this, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
            txtSerialNo.Select();
        }
        private void cmdCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }
        private void txtSerialNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cmdRegister.PerformClick();
            }
        }
        private void frmRegisterInitial_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape && cmdCancel.Enabled == true)
            {
                cmdCancel_Click(sender, null);
            }
        }
    }
}
