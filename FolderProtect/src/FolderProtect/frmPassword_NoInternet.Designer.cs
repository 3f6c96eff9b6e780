namespace FolderProtect
{
    partial class frmPassword_NoInternet
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.telerikMetroTheme1 = new Telerik.WinControls.Themes.TelerikMetroTheme();
            this.cmdCancel = new Telerik.WinControls.UI.RadButton();
            this.chkSavePassword = new Telerik.WinControls.UI.RadCheckBox();
            this.txtPasswordConfirm = new Telerik.WinControls.UI.RadTextBox();
            this.txtPassword = new Telerik.WinControls.UI.RadTextBox();
            this.panMenu = new System.Windows.Forms.Panel();
            this.picSplit = new System.Windows.Forms.PictureBox();
            this.lblMenu00 = new Telerik.WinControls.UI.RadLabel();
            this.picMenuMark = new System.Windows.Forms.PictureBox();
            this.panTop = new System.Windows.Forms.Panel();
            this.panBottom = new System.Windows.Forms.Panel();
            this.cmdNext = new Telerik.WinControls.UI.RadButton();
            this.panPassword = new System.Windows.Forms.Panel();
            this.lblConfirmPassword = new Telerik.WinControls.UI.RadLabel();
            this.lblPassword = new Telerik.WinControls.UI.RadLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblClientName = new Telerik.WinControls.UI.RadLabel();
            ((System.ComponentModel.ISupportInitialize)(this.cmdCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSavePassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPasswordConfirm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword)).BeginInit();
            this.panMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSplit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMenu00)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMenuMark)).BeginInit();
            this.panTop.SuspendLayout();
            this.panBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmdNext)).BeginInit();
            this.panPassword.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblConfirmPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblClientName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdCancel
            // 
            this.cmdCancel.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.cmdCancel.Location = new System.Drawing.Point(652, 8);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(120, 32);
            this.cmdCancel.TabIndex = 85;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.ThemeName = "TelerikMetro";
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // chkSavePassword
            // 
            this.chkSavePassword.AutoSize = false;
            this.chkSavePassword.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSavePassword.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.chkSavePassword.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.chkSavePassword.Location = new System.Drawing.Point(32, 134);
            this.chkSavePassword.Name = "chkSavePassword";
            this.chkSavePassword.Size = new System.Drawing.Size(476, 127);
            this.chkSavePassword.TabIndex = 82;
            this.chkSavePassword.Text = "Would you want to save password to server ?";
            this.chkSavePassword.TextWrap = true;
            this.chkSavePassword.ThemeName = "TelerikMetro";
            this.chkSavePassword.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            // 
            // txtPasswordConfirm
            // 
            this.txtPasswordConfirm.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.txtPasswordConfirm.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtPasswordConfirm.Location = new System.Drawing.Point(215, 83);
            this.txtPasswordConfirm.MaxLength = 64;
            this.txtPasswordConfirm.Name = "txtPasswordConfirm";
            this.txtPasswordConfirm.PasswordChar = '*';
            this.txtPasswordConfirm.Size = new System.Drawing.Size(297, 26);
            this.txtPasswordConfirm.TabIndex = 81;
            this.txtPasswordConfirm.ThemeName = "TelerikMetro";
            this.txtPasswordConfirm.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPasswordConfirm_KeyDown);
            // 
            // txtPassword
            // 
            this.txtPassword.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.txtPassword.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtPassword.Location = new System.Drawing.Point(215, 37);
            this.txtPassword.MaxLength = 64;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(297, 26);
            this.txtPassword.TabIndex = 80;
            this.txtPassword.ThemeName = "TelerikMetro";
            this.txtPassword.TextChanged += new System.EventHandler(this.txtPassword_TextChanged);
            this.txtPassword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPassword_KeyDown);
            // 
            // panMenu
            // 
            this.panMenu.Controls.Add(this.picSplit);
            this.panMenu.Controls.Add(this.lblMenu00);
            this.panMenu.Controls.Add(this.picMenuMark);
            this.panMenu.Location = new System.Drawing.Point(2, 80);
            this.panMenu.Name = "panMenu";
            this.panMenu.Size = new System.Drawing.Size(250, 239);
            this.panMenu.TabIndex = 80;
            // 
            // picSplit
            // 
            this.picSplit.BackColor = System.Drawing.Color.Green;
            this.picSplit.Dock = System.Windows.Forms.DockStyle.Right;
            this.picSplit.Location = new System.Drawing.Point(248, 0);
            this.picSplit.Name = "picSplit";
            this.picSplit.Size = new System.Drawing.Size(2, 239);
            this.picSplit.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picSplit.TabIndex = 81;
            this.picSplit.TabStop = false;
            // 
            // lblMenu00
            // 
            this.lblMenu00.AutoSize = false;
            this.lblMenu00.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lblMenu00.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblMenu00.Location = new System.Drawing.Point(24, 15);
            this.lblMenu00.Name = "lblMenu00";
            this.lblMenu00.Size = new System.Drawing.Size(209, 41);
            this.lblMenu00.TabIndex = 79;
            this.lblMenu00.Text = "Register Password";
            this.lblMenu00.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMenu00.ThemeName = "ControlDefault";
            // 
            // picMenuMark
            // 
            this.picMenuMark.Location = new System.Drawing.Point(0, 15);
            this.picMenuMark.Name = "picMenuMark";
            this.picMenuMark.Size = new System.Drawing.Size(5, 41);
            this.picMenuMark.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picMenuMark.TabIndex = 19;
            this.picMenuMark.TabStop = false;
            // 
            // panTop
            // 
            this.panTop.Controls.Add(this.lblClientName);
            this.panTop.Controls.Add(this.pictureBox1);
            this.panTop.Location = new System.Drawing.Point(2, 1);
            this.panTop.Name = "panTop";
            this.panTop.Size = new System.Drawing.Size(795, 60);
            this.panTop.TabIndex = 81;
            // 
            // panBottom
            // 
            this.panBottom.Controls.Add(this.cmdNext);
            this.panBottom.Controls.Add(this.cmdCancel);
            this.panBottom.Location = new System.Drawing.Point(2, 403);
            this.panBottom.Name = "panBottom";
            this.panBottom.Size = new System.Drawing.Size(795, 50);
            this.panBottom.TabIndex = 90;
            // 
            // cmdNext
            // 
            this.cmdNext.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.cmdNext.Location = new System.Drawing.Point(526, 8);
            this.cmdNext.Name = "cmdNext";
            this.cmdNext.Size = new System.Drawing.Size(120, 32);
            this.cmdNext.TabIndex = 84;
            this.cmdNext.Text = "Next";
            this.cmdNext.ThemeName = "TelerikMetro";
            this.cmdNext.Click += new System.EventHandler(this.cmdNext_Click);
            // 
            // panPassword
            // 
            this.panPassword.Controls.Add(this.lblConfirmPassword);
            this.panPassword.Controls.Add(this.lblPassword);
            this.panPassword.Controls.Add(this.chkSavePassword);
            this.panPassword.Controls.Add(this.txtPasswordConfirm);
            this.panPassword.Controls.Add(this.txtPassword);
            this.panPassword.Location = new System.Drawing.Point(272, 67);
            this.panPassword.Name = "panPassword";
            this.panPassword.Size = new System.Drawing.Size(481, 311);
            this.panPassword.TabIndex = 83;
            // 
            // lblConfirmPassword
            // 
            this.lblConfirmPassword.AutoSize = false;
            this.lblConfirmPassword.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lblConfirmPassword.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblConfirmPassword.Location = new System.Drawing.Point(32, 77);
            this.lblConfirmPassword.Name = "lblConfirmPassword";
            this.lblConfirmPassword.Size = new System.Drawing.Size(174, 38);
            this.lblConfirmPassword.TabIndex = 82;
            this.lblConfirmPassword.Text = "Password Confirm";
            this.lblConfirmPassword.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = false;
            this.lblPassword.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lblPassword.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblPassword.Location = new System.Drawing.Point(32, 31);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(174, 38);
            this.lblPassword.TabIndex = 81;
            this.lblPassword.Text = "Password";
            this.lblPassword.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::FolderProtect.Properties.Resources.Logo;
            this.pictureBox1.Location = new System.Drawing.Point(3, 7);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(151, 50);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 91;
            this.pictureBox1.TabStop = false;
            // 
            // lblClientName
            // 
            this.lblClientName.AutoSize = false;
            this.lblClientName.Font = new System.Drawing.Font("Segoe UI", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
            this.lblClientName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblClientName.Location = new System.Drawing.Point(160, 11);
            this.lblClientName.Name = "lblClientName";
            this.lblClientName.Size = new System.Drawing.Size(607, 38);
            this.lblClientName.TabIndex = 92;
            this.lblClientName.Text = "dalmeTix Screen watermark for Example Institute";
            this.lblClientName.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frmPassword_NoInternet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 465);
            this.ControlBox = false;
            this.Controls.Add(this.panPassword);
            this.Controls.Add(this.panMenu);
            this.Controls.Add(this.panBottom);
            this.Controls.Add(this.panTop);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.Name = "frmPassword_NoInternet";
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmPassword_NoInternet";
            this.ThemeName = "TelerikMetro";
            this.Load += new System.EventHandler(this.frmPassword_NoInternet_Load);
            this.Shown += new System.EventHandler(this.frmPassword_NoInternet_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmPassword_NoInternet_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.cmdCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSavePassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPasswordConfirm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword)).EndInit();
            this.panMenu.ResumeLayout(false);
            this.panMenu.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSplit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMenu00)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMenuMark)).EndInit();
            this.panTop.ResumeLayout(false);
            this.panBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmdNext)).EndInit();
            this.panPassword.ResumeLayout(false);
            this.panPassword.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblConfirmPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblClientName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private Telerik.WinControls.Themes.TelerikMetroTheme telerikMetroTheme1;
        private Telerik.WinControls.UI.RadButton cmdCancel;
        private Telerik.WinControls.UI.RadCheckBox chkSavePassword;
        private Telerik.WinControls.UI.RadTextBox txtPasswordConfirm;
        private Telerik.WinControls.UI.RadTextBox txtPassword;
        private System.Windows.Forms.Panel panMenu;
        private System.Windows.Forms.Panel panTop;
        private System.Windows.Forms.Panel panBottom;
        private System.Windows.Forms.PictureBox picMenuMark;
        private Telerik.WinControls.UI.RadButton cmdNext;
        private System.Windows.Forms.Panel panPassword;
        private Telerik.WinControls.UI.RadLabel lblConfirmPassword;
        private Telerik.WinControls.UI.RadLabel lblPassword;
        private Telerik.WinControls.UI.RadLabel lblMenu00;
        private System.Windows.Forms.PictureBox picSplit;
        private Telerik.WinControls.UI.RadLabel lblClientName;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
