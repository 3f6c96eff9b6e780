using System;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace FolderProtect
{
    /// <summary>
    /// Shows the licence state held in clsGlobal (product type, serial, expiry), opened by
    /// clsRegister.CheckPassword after the first password when the product is not genuine.
    /// It only reads the state; OK closes it.
    /// </summary>
    public class frmLicenseResult : RadForm
    {
        private Panel panBottom;
        private RadLabel lblProductType_c, lblProductType;
        private RadLabel lblSerialNo_c, lblSerialNo;
        private RadLabel lblExpireDate_c, lblExpireDate;
        private RadButton cmdOK;

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x0080;  // Turn on WS_EX_TOOLWINDOW
                return cp;
            }
        }

        // b: the only caller (CheckPassword, right after the first password) passes true; the
        // form shows the same state either way.
        public frmLicenseResult(bool b)
        {
            InitializeComponent();
            this.Icon = Properties.Resources.ScreenWatermark;
            panBottom.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;

            lblProductType.Text = clsGlobal.clsGlobal.g_IsGenuine ? clsLang.clsLang.msg_product_type_genuine : clsLang.clsLang.msg_product_type_evaluation;
            lblSerialNo.Text = clsGlobal.clsGlobal.g_SerialNo;
            // Zero means no date is known, as in frmLicenseAvailable.
            if (clsGlobal.clsGlobal.g_IsUnlimitedLicense) lblExpireDate.Text = clsLang.clsLang.msg_unlimited_license;
            else if (clsGlobal.clsGlobal.g_UnixExpireDate != 0) lblExpireDate.Text = clsCommon.main.UnixTimeStampToDateTime(clsGlobal.clsGlobal.g_UnixExpireDate).ToShortDateString();
            else lblExpireDate.Text = "";

            this.Text = clsLang.clsLang.msg_product_information;
            lblProductType_c.Text = clsLang.clsLang.msg_product_type;
            lblSerialNo_c.Text = clsLang.clsLang.msg_serialno;
            lblExpireDate_c.Text = clsLang.clsLang.msg_expire_date;
            cmdOK.Text = clsLang.clsLang.msg_ok;
            clsCommon.main.CenterForm(this);
        }

        // Shared and never finalized: under Mono a message box owned by this form lays the form
        // out again when the box is finalized, which fails if the form's font was finalized first.
        private static readonly Font c_Font = new Font("Segoe UI", 9.75F);

        private void InitializeComponent()
        {
            Color foreColor = Color.FromArgb(64, 64, 64);
            lblProductType_c = new RadLabel { AutoSize = false, Font = c_Font, ForeColor = foreColor, Location = new Point(25, 25), Size = new Size(150, 24) };
            lblProductType = new RadLabel { AutoSize = false, Font = c_Font, Location = new Point(180, 25), Size = new Size(320, 24) };
            lblSerialNo_c = new RadLabel { AutoSize = false, Font = c_Font, ForeColor = foreColor, Location = new Point(25, 60), Size = new Size(150, 24) };
            lblSerialNo = new RadLabel { AutoSize = false, Font = c_Font, Location = new Point(180, 60), Size = new Size(320, 24) };
            lblExpireDate_c = new RadLabel { AutoSize = false, Font = c_Font, ForeColor = foreColor, Location = new Point(25, 95), Size = new Size(150, 24) };
            lblExpireDate = new RadLabel { AutoSize = false, Font = c_Font, Location = new Point(180, 95), Size = new Size(320, 24) };
            cmdOK = new RadButton { Font = c_Font, Location = new Point(204, 8), Size = new Size(120, 32), TabIndex = 0, ThemeName = "TelerikMetro" };
            panBottom = new Panel { Dock = DockStyle.Bottom, Height = 50 };
            panBottom.Controls.Add(cmdOK);
            cmdOK.Click += new EventHandler(cmdOK_Click);

            this.ClientSize = new Size(528, 190);
            this.Controls.AddRange(new Control[] { lblProductType_c, lblProductType, lblSerialNo_c, lblSerialNo, lblExpireDate_c, lblExpireDate, panBottom });
            this.ControlBox = false;
            this.Font = c_Font;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.Name = "frmLicenseResult";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ThemeName = "TelerikMetro";
            this.KeyDown += new KeyEventHandler(frmLicenseResult_KeyDown);
            this.Shown += (s, e) => clsCommon.main.SetForegroundWindow(this.Handle);
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            this.Close();
        }
        private void frmLicenseResult_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape || e.KeyCode == Keys.Return)
            {
                cmdOK_Click(sender, null);
            }
        }
    }
}
