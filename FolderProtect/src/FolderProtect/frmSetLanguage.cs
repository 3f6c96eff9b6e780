using System;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace FolderProtect
{
    /// <summary>
    /// Language choice, opened by clsLang.GetLanguage when no language is stored. OK stores the
    /// choice in the registry, from where GetLanguage reads it back; Escape stores nothing and
    /// GetLanguage then falls back to English.
    /// </summary>
    public class frmSetLanguage : RadForm
    {
        private Panel panBottom;
        private RadLabel lblLanguage;
        private RadDropDownList cboLanguage;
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

        public frmSetLanguage()
        {
            InitializeComponent();
            this.Icon = Properties.Resources.ScreenWatermark;
            panBottom.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;

            // No language texts are loaded yet when this opens, so its own texts are fixed.
            this.Text = "Language";
            lblLanguage.Text = "Language";
            cmdOK.Text = "OK";

            clsLang.clsLang.makeLanguageCode(cboLanguage);
            clsCommon.main.CenterForm(this);
        }

        // Shared and never finalized: under Mono a message box owned by this form lays the form
        // out again when the box is finalized, which fails if the form's font was finalized first.
        private static readonly Font c_Font = new Font("Segoe UI", 9.75F);

        private void InitializeComponent()
        {
            lblLanguage = new RadLabel { AutoSize = false, Font = c_Font, Location = new Point(25, 27), Size = new Size(100, 24) };
            cboLanguage = new RadDropDownList { DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList, Font = c_Font, Location = new Point(130, 25), Size = new Size(220, 24), TabIndex = 0, ThemeName = "TelerikMetro" };
            cmdOK = new RadButton { Font = c_Font, Location = new Point(130, 8), Size = new Size(120, 32), TabIndex = 1, ThemeName = "TelerikMetro" };
            panBottom = new Panel { Dock = DockStyle.Bottom, Height = 50 };
            panBottom.Controls.Add(cmdOK);
            cboLanguage.KeyDown += new KeyEventHandler(cboLanguage_KeyDown);
            cmdOK.Click += new EventHandler(cmdOK_Click);

            this.ClientSize = new Size(380, 125);
            this.Controls.AddRange(new Control[] { lblLanguage, cboLanguage, panBottom });
            this.ControlBox = false;
            this.Font = c_Font;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.Name = "frmSetLanguage";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ThemeName = "TelerikMetro";
            this.KeyDown += new KeyEventHandler(frmSetLanguage_KeyDown);
            this.Shown += (s, e) => clsCommon.main.SetForegroundWindow(this.Handle);
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            // An empty list (no Language folder) leaves nothing to store.
            if (cboLanguage.SelectedIndex >= 0)
            {
                RadListDataItem item = cboLanguage.Items[cboLanguage.SelectedIndex];
                // False means the language file is missing; the message is already shown.
                if (clsLang.clsLang.SetLanguage_OnlySetRegistry(item.Text, (string)item.Tag) == false) return;
            }

            DialogResult = DialogResult.OK;
            this.Close();
        }
        private void cboLanguage_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cmdOK.PerformClick();
            }
        }
        private void frmSetLanguage_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }
    }
}
