using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Text;
using System.Web;
using System.Windows.Forms;
using BannerDesigner.Core;
using FolderProtect;
using Microsoft.VisualBasic;
using Telerik.WinControls;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;
using WaitForms;
using Microsoft.VisualBasic.CompilerServices;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace FolderProtect
{
	public partial class frmScreenWatermarkMain : RadForm, IMyScreenWatermarkCloseInterface
	{
        /// <summary>
        /// Lays out the password, option, purchase and exit pages. The three password boxes share
        /// one TextChanged handler, and the proxy fields and options share theirs.
        /// </summary>
        private void InitializeComponentPart2()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmScreenWatermarkMain));
            lblSerialNoAuto.AutoSize = false;
            lblSerialNoAuto.Font = new System.Drawing.Font("Segoe UI", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblSerialNoAuto.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            lblSerialNoAuto.Location = new System.Drawing.Point(30, 219);
            lblSerialNoAuto.Name = "lblSerialNoAuto";
            lblSerialNoAuto.Size = new System.Drawing.Size(677, 63);
            lblSerialNoAuto.TabIndex = 120;
            lblSerialNoAuto.Text = "Do you want to save the serial number as a file when installing the agent program? The file name is saved as SerNoOfSWM.txt.";
            lblSerialNoAuto.ThemeName = "ControlDefault";
            optSerialNoToMyDocument.Font = new System.Drawing.Font("Segoe UI", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            optSerialNoToMyDocument.Location = new System.Drawing.Point(54, 337);
            optSerialNoToMyDocument.Name = "optSerialNoToMyDocument";
            optSerialNoToMyDocument.Size = new System.Drawing.Size(274, 21);
            optSerialNoToMyDocument.TabIndex = 111;
            optSerialNoToMyDocument.TabStop = false;
            optSerialNoToMyDocument.Text = "Save serial number to my document folder";
            optSerialNoToMyDocument.ThemeName = "TelerikMetro";
            cmdAutoSetup.Font = new System.Drawing.Font("Segoe UI", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cmdAutoSetup.Location = new System.Drawing.Point(200, 576);
            cmdAutoSetup.Name = "cmdAutoSetup";
            cmdAutoSetup.Size = new System.Drawing.Size(282, 32);
            cmdAutoSetup.TabIndex = 131;
            cmdAutoSetup.Text = "Create";
            cmdAutoSetup.ThemeName = "TelerikMetro";
            cmdAutoSetup.Click += new System.EventHandler(cmdAutoSetup_Click);
            lblAutoTitle.AutoSize = false;
            lblAutoTitle.Font = new System.Drawing.Font("Segoe UI", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblAutoTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            lblAutoTitle.Location = new System.Drawing.Point(30, 8);
            lblAutoTitle.Name = "lblAutoTitle";
            lblAutoTitle.Size = new System.Drawing.Size(677, 193);
            lblAutoTitle.TabIndex = 115;
            lblAutoTitle.Text = resources.GetString("lblAutoTitle.Text");
            lblAutoTitle.ThemeName = "ControlDefault";
            chkSupressWindow_Auto.AutoSize = false;
            chkSupressWindow_Auto.CheckState = System.Windows.Forms.CheckState.Checked;
            chkSupressWindow_Auto.Font = new System.Drawing.Font("Segoe UI", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chkSupressWindow_Auto.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            chkSupressWindow_Auto.Location = new System.Drawing.Point(30, 510);
            chkSupressWindow_Auto.Name = "chkSupressWindow_Auto";
            chkSupressWindow_Auto.Size = new System.Drawing.Size(661, 47);
            chkSupressWindow_Auto.TabIndex = 125;
            chkSupressWindow_Auto.Text = "Do not display main program after installation";
            chkSupressWindow_Auto.TextWrap = true;
            chkSupressWindow_Auto.ThemeName = "TelerikMetro";
            chkSupressWindow_Auto.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            // 
            // mainPage_ChangePassword
            // 
            this.mainPage_ChangePassword.Controls.Add(this.grpEMail);
            this.mainPage_ChangePassword.Controls.Add(this.grpPassword);
            this.mainPage_ChangePassword.ItemSize = new System.Drawing.SizeF(250F, 50F);
            this.mainPage_ChangePassword.Location = new System.Drawing.Point(256, 5);
            this.mainPage_ChangePassword.Name = "mainPage_ChangePassword";
            this.mainPage_ChangePassword.Size = new System.Drawing.Size(709, 634);
            this.mainPage_ChangePassword.Text = "Change Password";
            // 
            // grpEMail
            // 
            this.grpEMail.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.grpEMail.Controls.Add(this.lblUpdateEMail);
            this.grpEMail.Controls.Add(this.lblChangeEMail);
            this.grpEMail.Controls.Add(this.txtUpdateEMail);
            this.grpEMail.Controls.Add(this.cmdUpdateEMail);
            this.grpEMail.HeaderText = "update email";
            this.grpEMail.Location = new System.Drawing.Point(30, 34);
            this.grpEMail.Name = "grpEMail";
            this.grpEMail.Size = new System.Drawing.Size(677, 194);
            this.grpEMail.TabIndex = 77;
            this.grpEMail.Text = "update email";
            this.grpEMail.ThemeName = "TelerikMetro";
            // 
            // lblUpdateEMail
            // 
            this.lblUpdateEMail.AutoSize = false;
            this.lblUpdateEMail.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUpdateEMail.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblUpdateEMail.Location = new System.Drawing.Point(44, 78);
            this.lblUpdateEMail.Name = "lblUpdateEMail";
            this.lblUpdateEMail.Size = new System.Drawing.Size(202, 38);
            this.lblUpdateEMail.TabIndex = 95;
            this.lblUpdateEMail.Text = "EMail";
            this.lblUpdateEMail.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblUpdateEMail.ThemeName = "ControlDefault";
            // 
            // lblChangeEMail
            // 
            this.lblChangeEMail.AutoSize = false;
            this.lblChangeEMail.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChangeEMail.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblChangeEMail.Location = new System.Drawing.Point(35, 37);
            this.lblChangeEMail.Name = "lblChangeEMail";
            this.lblChangeEMail.Size = new System.Drawing.Size(602, 38);
            this.lblChangeEMail.TabIndex = 94;
            this.lblChangeEMail.Text = "Do you want to change Email on Server?";
            this.lblChangeEMail.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblChangeEMail.ThemeName = "ControlDefault";
            // 
            // txtUpdateEMail
            // 
            this.txtUpdateEMail.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUpdateEMail.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtUpdateEMail.Location = new System.Drawing.Point(259, 84);
            this.txtUpdateEMail.MaxLength = 64;
            this.txtUpdateEMail.Name = "txtUpdateEMail";
            this.txtUpdateEMail.Size = new System.Drawing.Size(378, 26);
            this.txtUpdateEMail.TabIndex = 78;
            this.txtUpdateEMail.ThemeName = "TelerikMetro";
            this.txtUpdateEMail.TextChanged += new System.EventHandler(this.txtUpdateEMail_TextChanged);
            // 
            // cmdUpdateEMail
            // 
            this.cmdUpdateEMail.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdUpdateEMail.Location = new System.Drawing.Point(268, 134);
            this.cmdUpdateEMail.Name = "cmdUpdateEMail";
            this.cmdUpdateEMail.Size = new System.Drawing.Size(200, 32);
            this.cmdUpdateEMail.TabIndex = 79;
            this.cmdUpdateEMail.Text = "Update EMail";
            this.cmdUpdateEMail.ThemeName = "TelerikMetro";
            this.cmdUpdateEMail.Click += new System.EventHandler(this.cmdUpdateEMail_Click);
            // 
            // grpPassword
            // 
            this.grpPassword.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.grpPassword.Controls.Add(this.txtPasswordConfirm);
            this.grpPassword.Controls.Add(this.lblConfirmPassword);
            this.grpPassword.Controls.Add(this.lblPassword);
            this.grpPassword.Controls.Add(this.lblCurPassword);
            this.grpPassword.Controls.Add(this.lblChangePassword);
            this.grpPassword.Controls.Add(this.chkSavePassword);
            this.grpPassword.Controls.Add(this.cmdChangePassword);
            this.grpPassword.Controls.Add(this.txtCurPassword);
            this.grpPassword.Controls.Add(this.txtPassword);
            this.grpPassword.HeaderText = "update password";
            this.grpPassword.Location = new System.Drawing.Point(30, 261);
            this.grpPassword.Name = "grpPassword";
            this.grpPassword.Size = new System.Drawing.Size(677, 365);
            this.grpPassword.TabIndex = 80;
            this.grpPassword.Text = "update password";
            this.grpPassword.ThemeName = "TelerikMetro";
            // 
            // txtPasswordConfirm
            // 
            this.txtPasswordConfirm.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPasswordConfirm.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtPasswordConfirm.Location = new System.Drawing.Point(259, 189);
            this.txtPasswordConfirm.MaxLength = 64;
            this.txtPasswordConfirm.Name = "txtPasswordConfirm";
            this.txtPasswordConfirm.PasswordChar = '*';
            this.txtPasswordConfirm.Size = new System.Drawing.Size(378, 26);
            this.txtPasswordConfirm.TabIndex = 83;
            this.txtPasswordConfirm.ThemeName = "TelerikMetro";
            this.txtPasswordConfirm.TextChanged += new System.EventHandler(this.txtCurPassword_TextChanged);
            // 
            // lblConfirmPassword
            // 
            this.lblConfirmPassword.AutoSize = false;
            this.lblConfirmPassword.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConfirmPassword.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblConfirmPassword.Location = new System.Drawing.Point(44, 183);
            this.lblConfirmPassword.Name = "lblConfirmPassword";
            this.lblConfirmPassword.Size = new System.Drawing.Size(202, 38);
            this.lblConfirmPassword.TabIndex = 105;
            this.lblConfirmPassword.Text = "Password Confirm";
            this.lblConfirmPassword.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblConfirmPassword.ThemeName = "ControlDefault";
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = false;
            this.lblPassword.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPassword.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblPassword.Location = new System.Drawing.Point(44, 142);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(202, 38);
            this.lblPassword.TabIndex = 104;
            this.lblPassword.Text = "Change Password";
            this.lblPassword.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPassword.ThemeName = "ControlDefault";
            // 
            // lblCurPassword
            // 
            this.lblCurPassword.AutoSize = false;
            this.lblCurPassword.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurPassword.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblCurPassword.Location = new System.Drawing.Point(44, 102);
            this.lblCurPassword.Name = "lblCurPassword";
            this.lblCurPassword.Size = new System.Drawing.Size(202, 38);
            this.lblCurPassword.TabIndex = 103;
            this.lblCurPassword.Text = "Current Password";
            this.lblCurPassword.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCurPassword.ThemeName = "ControlDefault";
            // 
            // lblChangePassword
            // 
            this.lblChangePassword.AutoSize = false;
            this.lblChangePassword.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChangePassword.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblChangePassword.Location = new System.Drawing.Point(35, 43);
            this.lblChangePassword.Name = "lblChangePassword";
            this.lblChangePassword.Size = new System.Drawing.Size(602, 38);
            this.lblChangePassword.TabIndex = 102;
            this.lblChangePassword.Text = "Do you want to change password ?";
            this.lblChangePassword.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblChangePassword.ThemeName = "ControlDefault";
            // 
            // chkSavePassword
            // 
            this.chkSavePassword.AutoSize = false;
            this.chkSavePassword.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSavePassword.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.chkSavePassword.Location = new System.Drawing.Point(44, 230);
            this.chkSavePassword.Name = "chkSavePassword";
            this.chkSavePassword.Size = new System.Drawing.Size(594, 54);
            this.chkSavePassword.TabIndex = 84;
            this.chkSavePassword.Text = "Would you want to save password to server ?";
            this.chkSavePassword.TextWrap = true;
            this.chkSavePassword.ThemeName = "TelerikMetro";
            // 
            // cmdChangePassword
            // 
            this.cmdChangePassword.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdChangePassword.Location = new System.Drawing.Point(268, 301);
            this.cmdChangePassword.Name = "cmdChangePassword";
            this.cmdChangePassword.Size = new System.Drawing.Size(200, 32);
            this.cmdChangePassword.TabIndex = 85;
            this.cmdChangePassword.Text = "Change";
            this.cmdChangePassword.TextWrap = true;
            this.cmdChangePassword.ThemeName = "TelerikMetro";
            this.cmdChangePassword.Click += new System.EventHandler(this.cmdChangePassword_Click);
            // 
            // txtCurPassword
            // 
            this.txtCurPassword.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCurPassword.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtCurPassword.Location = new System.Drawing.Point(259, 108);
            this.txtCurPassword.MaxLength = 64;
            this.txtCurPassword.Name = "txtCurPassword";
            this.txtCurPassword.PasswordChar = '*';
            this.txtCurPassword.Size = new System.Drawing.Size(378, 26);
            this.txtCurPassword.TabIndex = 81;
            this.txtCurPassword.ThemeName = "TelerikMetro";
            this.txtCurPassword.TextChanged += new System.EventHandler(this.txtCurPassword_TextChanged);
            // 
            // txtPassword
            // 
            this.txtPassword.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPassword.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtPassword.Location = new System.Drawing.Point(259, 148);
            this.txtPassword.MaxLength = 64;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(378, 26);
            this.txtPassword.TabIndex = 82;
            this.txtPassword.ThemeName = "TelerikMetro";
            this.txtPassword.TextChanged += new System.EventHandler(this.txtCurPassword_TextChanged);
            // 
            // mainPage_Option
            // 
            this.mainPage_Option.Controls.Add(this.grpVersionUp);
            this.mainPage_Option.Controls.Add(this.grpProxy);
            this.mainPage_Option.Controls.Add(this.panBackGround06);
            this.mainPage_Option.Controls.Add(this.chkAutoRun);
            this.mainPage_Option.Controls.Add(this.radLabel1);
            this.mainPage_Option.Controls.Add(this.cboLanguage);
            this.mainPage_Option.ItemSize = new System.Drawing.SizeF(250F, 50F);
            this.mainPage_Option.Location = new System.Drawing.Point(256, 5);
            this.mainPage_Option.Name = "mainPage_Option";
            this.mainPage_Option.Size = new System.Drawing.Size(709, 634);
            this.mainPage_Option.Text = "Option";
            // 
            // grpVersionUp
            // 
            this.grpVersionUp.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.grpVersionUp.Controls.Add(this.chkAutoVersionUp_Stop);
            this.grpVersionUp.Controls.Add(this.chkAutoVersionUp);
            this.grpVersionUp.Controls.Add(this.cboVersionList);
            this.grpVersionUp.Controls.Add(this.lblAutoVersionUp);
            this.grpVersionUp.Controls.Add(this.cmdPatchDownload);
            this.grpVersionUp.Controls.Add(this.cmdViewVersionHistory);
            this.grpVersionUp.HeaderText = "Automatic version up";
            this.grpVersionUp.Location = new System.Drawing.Point(29, 177);
            this.grpVersionUp.Name = "grpVersionUp";
            this.grpVersionUp.Size = new System.Drawing.Size(680, 175);
            this.grpVersionUp.TabIndex = 97;
            this.grpVersionUp.Text = "Automatic version up";
            this.grpVersionUp.ThemeName = "TelerikMetro";
            // 
            // chkAutoVersionUp_Stop
            // 
            this.chkAutoVersionUp_Stop.AutoSize = false;
            this.chkAutoVersionUp_Stop.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkAutoVersionUp_Stop.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.chkAutoVersionUp_Stop.Location = new System.Drawing.Point(74, 126);
            this.chkAutoVersionUp_Stop.Name = "chkAutoVersionUp_Stop";
            this.chkAutoVersionUp_Stop.Size = new System.Drawing.Size(595, 42);
            this.chkAutoVersionUp_Stop.TabIndex = 103;
            this.chkAutoVersionUp_Stop.Text = resources.GetString("chkAutoVersionUp_Stop.Text");
            this.chkAutoVersionUp_Stop.TextWrap = true;
            this.chkAutoVersionUp_Stop.ThemeName = "TelerikMetro";
            this.chkAutoVersionUp_Stop.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.chkAutoVersionUp_Stop_ToggleStateChanged);
            // 
            // chkAutoVersionUp
            // 
            this.chkAutoVersionUp.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkAutoVersionUp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.chkAutoVersionUp.Location = new System.Drawing.Point(29, 28);
            this.chkAutoVersionUp.Name = "chkAutoVersionUp";
            this.chkAutoVersionUp.Size = new System.Drawing.Size(150, 21);
            this.chkAutoVersionUp.TabIndex = 98;
            this.chkAutoVersionUp.Text = "Automatic version up";
            this.chkAutoVersionUp.ThemeName = "TelerikMetro";
            this.chkAutoVersionUp.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.chkAutoVersionUp_ToggleStateChanged);
            // 
            // cboVersionList
            // 
            this.cboVersionList.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cboVersionList.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboVersionList.Location = new System.Drawing.Point(54, 97);
            this.cboVersionList.Name = "cboVersionList";
            this.cboVersionList.Size = new System.Drawing.Size(110, 24);
            this.cboVersionList.TabIndex = 99;
            this.cboVersionList.ThemeName = "TelerikMetro";
            this.cboVersionList.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.cboVersionList_SelectedIndexChanged);
            // 
            // lblAutoVersionUp
            // 
            this.lblAutoVersionUp.AutoSize = false;
            this.lblAutoVersionUp.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAutoVersionUp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblAutoVersionUp.Location = new System.Drawing.Point(51, 54);
            this.lblAutoVersionUp.Name = "lblAutoVersionUp";
            this.lblAutoVersionUp.Size = new System.Drawing.Size(615, 37);
            this.lblAutoVersionUp.TabIndex = 100;
            this.lblAutoVersionUp.Text = "Select version for upgrade/downgrade 1111111111111111111 34534 534534 5345345345 3" +
    "45436545645 645 645645645645 6546";
            this.lblAutoVersionUp.ThemeName = "ControlDefault";
            // 
            // cmdPatchDownload
            // 
            this.cmdPatchDownload.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdPatchDownload.Location = new System.Drawing.Point(178, 92);
            this.cmdPatchDownload.Name = "cmdPatchDownload";
            this.cmdPatchDownload.Size = new System.Drawing.Size(315, 32);
            this.cmdPatchDownload.TabIndex = 101;
            this.cmdPatchDownload.Text = "Немедленное обновление для тестирования";
            this.cmdPatchDownload.ThemeName = "TelerikMetro";
            this.cmdPatchDownload.Click += new System.EventHandler(this.cmdPatchDownload_Click);
            // 
            // cmdViewVersionHistory
            // 
            this.cmdViewVersionHistory.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdViewVersionHistory.Location = new System.Drawing.Point(502, 92);
            this.cmdViewVersionHistory.Name = "cmdViewVersionHistory";
            this.cmdViewVersionHistory.Size = new System.Drawing.Size(167, 32);
            this.cmdViewVersionHistory.TabIndex = 102;
            this.cmdViewVersionHistory.Text = "View change Point";
            this.cmdViewVersionHistory.ThemeName = "TelerikMetro";
            this.cmdViewVersionHistory.Click += new System.EventHandler(this.cmdViewVersionHistory_Click);
            // 
            // grpProxy
            // 
            this.grpProxy.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.grpProxy.Controls.Add(this.optUseDefaultProxy);
            this.grpProxy.Controls.Add(this.txtUserPassword);
            this.grpProxy.Controls.Add(this.intProxyPort);
            this.grpProxy.Controls.Add(this.lblUserPasswrd);
            this.grpProxy.Controls.Add(this.lblUserName);
            this.grpProxy.Controls.Add(this.txtUserName);
            this.grpProxy.Controls.Add(this.optUseCusomtProxy);
            this.grpProxy.Controls.Add(this.optNonUseProxy);
            this.grpProxy.Controls.Add(this.chkIsUseCredential);
            this.grpProxy.Controls.Add(this.lblProxyPort);
            this.grpProxy.Controls.Add(this.lblProxyIP);
            this.grpProxy.Controls.Add(this.txtProxyIP);
            this.grpProxy.HeaderText = "grpProxy";
            this.grpProxy.Location = new System.Drawing.Point(29, 361);
            this.grpProxy.Name = "grpProxy";
            this.grpProxy.Size = new System.Drawing.Size(680, 273);
            this.grpProxy.TabIndex = 98;
            this.grpProxy.Text = "grpProxy";
            this.grpProxy.ThemeName = "TelerikMetro";
            // 
            // optUseDefaultProxy
            // 
            this.optUseDefaultProxy.CheckState = System.Windows.Forms.CheckState.Checked;
            this.optUseDefaultProxy.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.optUseDefaultProxy.Location = new System.Drawing.Point(29, 62);
            this.optUseDefaultProxy.Name = "optUseDefaultProxy";
            this.optUseDefaultProxy.Size = new System.Drawing.Size(277, 21);
            this.optUseDefaultProxy.TabIndex = 46;
            this.optUseDefaultProxy.Text = "Import proxy settings from default browser";
            this.optUseDefaultProxy.ThemeName = "TelerikMetro";
            this.optUseDefaultProxy.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            this.optUseDefaultProxy.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.optUseDefaultProxy_ToggleStateChanged);
            // 
            // txtUserPassword
            // 
            this.txtUserPassword.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUserPassword.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtUserPassword.Location = new System.Drawing.Point(318, 242);
            this.txtUserPassword.MaxLength = 64;
            this.txtUserPassword.Name = "txtUserPassword";
            this.txtUserPassword.PasswordChar = '*';
            this.txtUserPassword.Size = new System.Drawing.Size(218, 26);
            this.txtUserPassword.TabIndex = 52;
            this.txtUserPassword.ThemeName = "TelerikMetro";
            this.txtUserPassword.TextChanged += new System.EventHandler(this.txtProxyIP_TextChanged);
            // 
            // intProxyPort
            // 
            this.intProxyPort.Enabled = false;
            this.intProxyPort.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.intProxyPort.Location = new System.Drawing.Point(318, 158);
            this.intProxyPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.intProxyPort.Name = "intProxyPort";
            this.intProxyPort.Size = new System.Drawing.Size(82, 26);
            this.intProxyPort.TabIndex = 49;
            this.intProxyPort.TabStop = false;
            this.intProxyPort.TextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.intProxyPort.ThemeName = "TelerikMetro";
            this.intProxyPort.TextChanged += new System.EventHandler(this.txtProxyIP_TextChanged);
            // 
            // lblUserPasswrd
            // 
            this.lblUserPasswrd.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUserPasswrd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblUserPasswrd.Location = new System.Drawing.Point(74, 243);
            this.lblUserPasswrd.Name = "lblUserPasswrd";
            this.lblUserPasswrd.Size = new System.Drawing.Size(63, 21);
            this.lblUserPasswrd.TabIndex = 55;
            this.lblUserPasswrd.Text = "Password";
            this.lblUserPasswrd.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblUserName
            // 
            this.lblUserName.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUserName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblUserName.Location = new System.Drawing.Point(74, 216);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(69, 21);
            this.lblUserName.TabIndex = 54;
            this.lblUserName.Text = "UserName";
            this.lblUserName.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtUserName
            // 
            this.txtUserName.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUserName.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtUserName.Location = new System.Drawing.Point(318, 211);
            this.txtUserName.MaxLength = 64;
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(218, 26);
            this.txtUserName.TabIndex = 51;
            this.txtUserName.ThemeName = "TelerikMetro";
            this.txtUserName.TextChanged += new System.EventHandler(this.txtProxyIP_TextChanged);
            // 
            // optUseCusomtProxy
            // 
            this.optUseCusomtProxy.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.optUseCusomtProxy.Location = new System.Drawing.Point(29, 92);
            this.optUseCusomtProxy.Name = "optUseCusomtProxy";
            this.optUseCusomtProxy.Size = new System.Drawing.Size(155, 21);
            this.optUseCusomtProxy.TabIndex = 47;
            this.optUseCusomtProxy.TabStop = false;
            this.optUseCusomtProxy.Text = "Custom proxy settings";
            this.optUseCusomtProxy.ThemeName = "TelerikMetro";
            this.optUseCusomtProxy.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.optUseDefaultProxy_ToggleStateChanged);
            // 
            // optNonUseProxy
            // 
            this.optNonUseProxy.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.optNonUseProxy.Location = new System.Drawing.Point(29, 31);
            this.optNonUseProxy.Name = "optNonUseProxy";
            this.optNonUseProxy.Size = new System.Drawing.Size(107, 21);
            this.optNonUseProxy.TabIndex = 45;
            this.optNonUseProxy.TabStop = false;
            this.optNonUseProxy.Text = "Not Use Proxy";
            this.optNonUseProxy.ThemeName = "TelerikMetro";
            this.optNonUseProxy.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.optUseDefaultProxy_ToggleStateChanged);
            // 
            // chkIsUseCredential
            // 
            this.chkIsUseCredential.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkIsUseCredential.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.chkIsUseCredential.Location = new System.Drawing.Point(54, 189);
            this.chkIsUseCredential.Name = "chkIsUseCredential";
            this.chkIsUseCredential.Size = new System.Drawing.Size(138, 21);
            this.chkIsUseCredential.TabIndex = 50;
            this.chkIsUseCredential.Text = "Use User credential";
            this.chkIsUseCredential.TextWrap = true;
            this.chkIsUseCredential.ThemeName = "TelerikMetro";
            this.chkIsUseCredential.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.optUseDefaultProxy_ToggleStateChanged);
            // 
            // lblProxyPort
            // 
            this.lblProxyPort.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProxyPort.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblProxyPort.Location = new System.Drawing.Point(51, 158);
            this.lblProxyPort.Name = "lblProxyPort";
            this.lblProxyPort.Size = new System.Drawing.Size(82, 21);
            this.lblProxyPort.TabIndex = 53;
            this.lblProxyPort.Text = "lblProxy Port";
            this.lblProxyPort.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblProxyIP
            // 
            this.lblProxyIP.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProxyIP.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblProxyIP.Location = new System.Drawing.Point(51, 128);
            this.lblProxyIP.Name = "lblProxyIP";
            this.lblProxyIP.Size = new System.Drawing.Size(105, 21);
            this.lblProxyIP.TabIndex = 52;
            this.lblProxyIP.Text = "Proxy IP Address";
            this.lblProxyIP.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtProxyIP
            // 
            this.txtProxyIP.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtProxyIP.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtProxyIP.Location = new System.Drawing.Point(318, 127);
            this.txtProxyIP.MaxLength = 64;
            this.txtProxyIP.Name = "txtProxyIP";
            this.txtProxyIP.Size = new System.Drawing.Size(218, 26);
            this.txtProxyIP.TabIndex = 48;
            this.txtProxyIP.ThemeName = "TelerikMetro";
            this.txtProxyIP.TextChanged += new System.EventHandler(this.txtProxyIP_TextChanged);
            // 
            // panBackGround06
            // 
            this.panBackGround06.Controls.Add(this.cmdOptionApply);
            this.panBackGround06.Controls.Add(this.cmdOptionCancel);
            this.panBackGround06.Dock = System.Windows.Forms.DockStyle.Top;
            this.panBackGround06.Location = new System.Drawing.Point(0, 0);
            this.panBackGround06.Name = "panBackGround06";
            this.panBackGround06.Size = new System.Drawing.Size(709, 85);
            this.panBackGround06.TabIndex = 96;
            // 
            // cmdOptionApply
            // 
            this.cmdOptionApply.ImageAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.cmdOptionApply.Location = new System.Drawing.Point(560, 5);
            this.cmdOptionApply.Name = "cmdOptionApply";
            this.cmdOptionApply.Size = new System.Drawing.Size(80, 77);
            this.cmdOptionApply.TabIndex = 63;
            this.cmdOptionApply.Text = "Apply";
            this.cmdOptionApply.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdOptionApply.TextWrap = true;
            this.cmdOptionApply.ThemeName = "TelerikMetro";
            this.cmdOptionApply.EnabledChanged += new System.EventHandler(this.cmdOptionApply_EnabledChanged);
            this.cmdOptionApply.Click += new System.EventHandler(this.cmdOptionApply_Click);
            // 
            // cmdOptionCancel
            // 
            this.cmdOptionCancel.ImageAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.cmdOptionCancel.Location = new System.Drawing.Point(640, 5);
            this.cmdOptionCancel.Name = "cmdOptionCancel";
            this.cmdOptionCancel.Size = new System.Drawing.Size(80, 77);
            this.cmdOptionCancel.TabIndex = 64;
            this.cmdOptionCancel.Text = "Cancel";
            this.cmdOptionCancel.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdOptionCancel.TextWrap = true;
            this.cmdOptionCancel.ThemeName = "TelerikMetro";
            this.cmdOptionCancel.EnabledChanged += new System.EventHandler(this.cmdOptionCancel_EnabledChanged);
            this.cmdOptionCancel.Click += new System.EventHandler(this.cmdOptionCancel_Click);
            // 
            // chkAutoRun
            // 
            this.chkAutoRun.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkAutoRun.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.chkAutoRun.Location = new System.Drawing.Point(29, 107);
            this.chkAutoRun.Name = "chkAutoRun";
            this.chkAutoRun.Size = new System.Drawing.Size(284, 21);
            this.chkAutoRun.TabIndex = 95;
            this.chkAutoRun.Text = "After Reboot, start application automatically";
            this.chkAutoRun.ThemeName = "TelerikMetro";
            this.chkAutoRun.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.chkAutoRun_ToggleStateChanged);
            // 
            // radLabel1
            // 
            this.radLabel1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.radLabel1.Location = new System.Drawing.Point(29, 147);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(100, 21);
            this.radLabel1.TabIndex = 94;
            this.radLabel1.Text = "Select language";
            this.radLabel1.ThemeName = "ControlDefault";
            // 
            // cboLanguage
            // 
            this.cboLanguage.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cboLanguage.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboLanguage.Location = new System.Drawing.Point(190, 143);
            this.cboLanguage.Name = "cboLanguage";
            this.cboLanguage.Size = new System.Drawing.Size(213, 24);
            this.cboLanguage.TabIndex = 96;
            this.cboLanguage.ThemeName = "TelerikMetro";
            this.cboLanguage.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.cboLanguage_SelectedIndexChanged);
            // 
            // mainPage_Purchase
            // 
            this.mainPage_Purchase.Controls.Add(this.txtSerialNo);
            this.mainPage_Purchase.Controls.Add(this.lblExpireDate);
            this.mainPage_Purchase.Controls.Add(this.lblExpireDate_c);
            this.mainPage_Purchase.Controls.Add(this.cmdLicense);
            this.mainPage_Purchase.Controls.Add(this.linkMainPage);
            this.mainPage_Purchase.Controls.Add(this.lblProductType);
            this.mainPage_Purchase.Controls.Add(this.lblProductType_c);
            this.mainPage_Purchase.Controls.Add(this.lblSerialNo_c);
            this.mainPage_Purchase.Controls.Add(this.cmdPurchase);
            this.mainPage_Purchase.Controls.Add(this.lblPurchase);
            this.mainPage_Purchase.ItemSize = new System.Drawing.SizeF(250F, 50F);
            this.mainPage_Purchase.Location = new System.Drawing.Point(256, 5);
            this.mainPage_Purchase.Name = "mainPage_Purchase";
            this.mainPage_Purchase.Size = new System.Drawing.Size(709, 634);
            this.mainPage_Purchase.Text = "Purchase";
            // 
            // txtSerialNo
            // 
            this.txtSerialNo.BackColor = System.Drawing.Color.Transparent;
            this.txtSerialNo.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSerialNo.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtSerialNo.Location = new System.Drawing.Point(323, 29);
            this.txtSerialNo.MaxLength = 64;
            this.txtSerialNo.Name = "txtSerialNo";
            this.txtSerialNo.ReadOnly = true;
            this.txtSerialNo.Size = new System.Drawing.Size(284, 26);
            this.txtSerialNo.TabIndex = 115;
            this.txtSerialNo.TabStop = false;
            this.txtSerialNo.ThemeName = "TelerikMetro";
            // 
            // lblExpireDate
            // 
            this.lblExpireDate.AutoSize = false;
            this.lblExpireDate.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExpireDate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblExpireDate.Location = new System.Drawing.Point(323, 90);
            this.lblExpireDate.Name = "lblExpireDate";
            this.lblExpireDate.Size = new System.Drawing.Size(389, 41);
            this.lblExpireDate.TabIndex = 114;
            this.lblExpireDate.Text = "0000-00-00";
            this.lblExpireDate.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblExpireDate.ThemeName = "ControlDefault";
            // 
            // lblExpireDate_c
            // 
            this.lblExpireDate_c.AutoSize = false;
            this.lblExpireDate_c.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExpireDate_c.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblExpireDate_c.Location = new System.Drawing.Point(30, 90);
            this.lblExpireDate_c.Name = "lblExpireDate_c";
            this.lblExpireDate_c.Size = new System.Drawing.Size(275, 41);
            this.lblExpireDate_c.TabIndex = 113;
            this.lblExpireDate_c.Text = "Expired at";
            this.lblExpireDate_c.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblExpireDate_c.ThemeName = "ControlDefault";
            // 
            // cmdLicense
            // 
            this.cmdLicense.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdLicense.Location = new System.Drawing.Point(30, 380);
            this.cmdLicense.Name = "cmdLicense";
            this.cmdLicense.Size = new System.Drawing.Size(237, 32);
            this.cmdLicense.TabIndex = 112;
            this.cmdLicense.Text = "License";
            this.cmdLicense.ThemeName = "TelerikMetro";
            this.cmdLicense.Click += new System.EventHandler(this.cmdLicense_Click);
            // 
            // linkMainPage
            // 
            this.linkMainPage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.linkMainPage.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkMainPage.ForeColor = System.Drawing.Color.Blue;
            this.linkMainPage.Location = new System.Drawing.Point(323, 316);
            this.linkMainPage.Name = "linkMainPage";
            this.linkMainPage.Size = new System.Drawing.Size(191, 21);
            this.linkMainPage.TabIndex = 111;
            this.linkMainPage.Text = "Visit page: www.vendor-site.example";
            this.linkMainPage.Click += new System.EventHandler(this.linkMainPage_Click);
            // 
            // lblProductType
            // 
            this.lblProductType.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProductType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblProductType.Location = new System.Drawing.Point(323, 65);
            this.lblProductType.Name = "lblProductType";
            this.lblProductType.Size = new System.Drawing.Size(56, 21);
            this.lblProductType.TabIndex = 110;
            this.lblProductType.Text = "Genuine";
            this.lblProductType.ThemeName = "ControlDefault";
            // 
            // lblProductType_c
            // 
            this.lblProductType_c.AutoSize = false;
            this.lblProductType_c.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProductType_c.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblProductType_c.Location = new System.Drawing.Point(30, 65);
            this.lblProductType_c.Name = "lblProductType_c";
            this.lblProductType_c.Size = new System.Drawing.Size(270, 21);
            this.lblProductType_c.TabIndex = 109;
            this.lblProductType_c.Text = "Product type";
            this.lblProductType_c.ThemeName = "ControlDefault";
            // 
            // lblSerialNo_c
            // 
            this.lblSerialNo_c.AutoSize = false;
            this.lblSerialNo_c.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSerialNo_c.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblSerialNo_c.Location = new System.Drawing.Point(30, 32);
            this.lblSerialNo_c.Name = "lblSerialNo_c";
            this.lblSerialNo_c.Size = new System.Drawing.Size(270, 21);
            this.lblSerialNo_c.TabIndex = 105;
            this.lblSerialNo_c.Text = "Serial No";
            this.lblSerialNo_c.ThemeName = "ControlDefault";
            // 
            // cmdPurchase
            // 
            this.cmdPurchase.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdPurchase.Location = new System.Drawing.Point(30, 310);
            this.cmdPurchase.Name = "cmdPurchase";
            this.cmdPurchase.Size = new System.Drawing.Size(237, 32);
            this.cmdPurchase.TabIndex = 104;
            this.cmdPurchase.Text = "Purchase";
            this.cmdPurchase.ThemeName = "TelerikMetro";
            this.cmdPurchase.Click += new System.EventHandler(this.cmdPurchase_Click);
            // 
            // lblPurchase
            // 
            this.lblPurchase.AutoSize = false;
            this.lblPurchase.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPurchase.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblPurchase.Location = new System.Drawing.Point(30, 164);
            this.lblPurchase.Name = "lblPurchase";
            this.lblPurchase.Size = new System.Drawing.Size(677, 113);
            this.lblPurchase.TabIndex = 103;
            this.lblPurchase.Text = "Do you want to extend your product life cycle?";
            this.lblPurchase.ThemeName = "ControlDefault";
            // 
            // mainPage_Exit
            // 
            this.mainPage_Exit.Controls.Add(this.lblQuitApplication);
            this.mainPage_Exit.Controls.Add(this.cmdClose);
            this.mainPage_Exit.ItemSize = new System.Drawing.SizeF(250F, 50F);
            this.mainPage_Exit.Location = new System.Drawing.Point(256, 5);
            this.mainPage_Exit.Name = "mainPage_Exit";
            this.mainPage_Exit.Size = new System.Drawing.Size(664, 584);
        }
    }
}
