#region using
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Telerik.WinControls.UI;
#endregion

namespace FolderProtect
{
    public partial class frmScreenWatermarkMain : RadForm,IMyScreenWatermarkCloseInterface
    {
        #region "Windows 폼 디자이너에서 생성한 코드"
             /// <summary>
            /// 디자이너 지원에 필요한 메서드입니다.  
            /// 이 메서드의 내용을  
            /// 코드 편집기로 수정하지 마세요.
            /// </summary>
        private void InitializeComponentPart4() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmScreenWatermarkMain));
            this.lblAlign.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblWMText.AutoSize = false;
            this.lblWMText.Enabled = false;
            this.lblWMText.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWMText.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblWMText.Location = new System.Drawing.Point(3, 12);
            this.lblWMText.Name = "lblWMText";
            this.lblWMText.Size = new System.Drawing.Size(58, 38);
            this.lblWMText.TabIndex = 146;
            this.lblWMText.Text = "Text";
            this.lblWMText.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkItalic
            // 
            this.chkItalic.Enabled = false;
            this.chkItalic.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkItalic.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.chkItalic.Location = new System.Drawing.Point(232, 98);
            this.chkItalic.Name = "chkItalic";
            this.chkItalic.Size = new System.Drawing.Size(51, 21);
            this.chkItalic.TabIndex = 20;
            this.chkItalic.Text = "Italic";
            this.chkItalic.ThemeName = "TelerikMetro";
            // 
            // lblFontSize
            // 
            this.lblFontSize.AutoSize = false;
            this.lblFontSize.Enabled = false;
            this.lblFontSize.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFontSize.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblFontSize.Location = new System.Drawing.Point(3, 88);
            this.lblFontSize.Name = "lblFontSize";
            this.lblFontSize.Size = new System.Drawing.Size(72, 38);
            this.lblFontSize.TabIndex = 143;
            this.lblFontSize.Text = "Font Size";
            this.lblFontSize.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panCenter
            // 
            this.panCenter.Controls.Add(this.optRight);
            this.panCenter.Controls.Add(this.optLeft);
            this.panCenter.Controls.Add(this.optCenter);
            this.panCenter.Location = new System.Drawing.Point(90, 230);
            this.panCenter.Name = "panCenter";
            this.panCenter.Size = new System.Drawing.Size(451, 32);
            this.panCenter.TabIndex = 24;
            // 
            // optRight
            // 
            this.optRight.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.optRight.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.optRight.Location = new System.Drawing.Point(266, 5);
            this.optRight.Name = "optRight";
            this.optRight.Size = new System.Drawing.Size(54, 21);
            this.optRight.TabIndex = 27;
            this.optRight.Text = "Right";
            this.optRight.ThemeName = "TelerikMetro";
            // 
            // optLeft
            // 
            this.optLeft.CheckState = System.Windows.Forms.CheckState.Checked;
            this.optLeft.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.optLeft.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.optLeft.Location = new System.Drawing.Point(3, 5);
            this.optLeft.Name = "optLeft";
            this.optLeft.Size = new System.Drawing.Size(45, 21);
            this.optLeft.TabIndex = 25;
            this.optLeft.Text = "Left";
            this.optLeft.ThemeName = "TelerikMetro";
            this.optLeft.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            // 
            // optCenter
            // 
            this.optCenter.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.optCenter.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.optCenter.Location = new System.Drawing.Point(125, 5);
            this.optCenter.Name = "optCenter";
            this.optCenter.Size = new System.Drawing.Size(62, 21);
            this.optCenter.TabIndex = 26;
            this.optCenter.Text = "Center";
            this.optCenter.ThemeName = "TelerikMetro";
            // 
            // chkBold
            // 
            this.chkBold.Enabled = false;
            this.chkBold.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBold.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.chkBold.Location = new System.Drawing.Point(168, 96);
            this.chkBold.Name = "chkBold";
            this.chkBold.Size = new System.Drawing.Size(50, 21);
            this.chkBold.TabIndex = 19;
            this.chkBold.Text = "Bold";
            this.chkBold.ThemeName = "TelerikMetro";
            // 
            // lblFontName
            // 
            this.lblFontName.AutoSize = false;
            this.lblFontName.Enabled = false;
            this.lblFontName.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFontName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblFontName.Location = new System.Drawing.Point(3, 51);
            this.lblFontName.Name = "lblFontName";
            this.lblFontName.Size = new System.Drawing.Size(75, 38);
            this.lblFontName.TabIndex = 147;
            this.lblFontName.Text = "FontName";
            this.lblFontName.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // intFontSize
            // 
            this.intFontSize.Enabled = false;
            this.intFontSize.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.intFontSize.Location = new System.Drawing.Point(98, 96);
            this.intFontSize.Maximum = new decimal(new int[] {
            128,
            0,
            0,
            0});
            this.intFontSize.Name = "intFontSize";
            this.intFontSize.Size = new System.Drawing.Size(58, 26);
            this.intFontSize.TabIndex = 18;
            this.intFontSize.TabStop = false;
            this.intFontSize.TextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.intFontSize.ThemeName = "TelerikMetro";
            this.intFontSize.ThousandsSeparator = true;
            // 
            // cboFontList
            // 
            this.cboFontList.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cboFontList.Enabled = false;
            this.cboFontList.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboFontList.Location = new System.Drawing.Point(98, 57);
            this.cboFontList.Name = "cboFontList";
            this.cboFontList.Size = new System.Drawing.Size(148, 24);
            this.cboFontList.TabIndex = 17;
            this.cboFontList.ThemeName = "TelerikMetro";
            // 
            // cmdWMColor
            // 
            this.cmdWMColor.Enabled = false;
            this.cmdWMColor.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdWMColor.ImageAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdWMColor.Location = new System.Drawing.Point(67, 146);
            this.cmdWMColor.Name = "cmdWMColor";
            this.cmdWMColor.Size = new System.Drawing.Size(95, 29);
            this.cmdWMColor.TabIndex = 21;
            this.cmdWMColor.TabStop = false;
            this.cmdWMColor.ThemeName = "TelerikMetro";
            this.cmdWMColor.Click += new System.EventHandler(this.cmdWMColor_Click);
            // 
            // lblTransparent
            // 
            this.lblTransparent.AutoSize = false;
            this.lblTransparent.Enabled = false;
            this.lblTransparent.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTransparent.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblTransparent.Location = new System.Drawing.Point(6, 181);
            this.lblTransparent.Name = "lblTransparent";
            this.lblTransparent.Size = new System.Drawing.Size(114, 38);
            this.lblTransparent.TabIndex = 145;
            this.lblTransparent.Text = "Transparent (%)";
            this.lblTransparent.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMetaInfo
            // 
            this.lblMetaInfo.AutoSize = false;
            this.lblMetaInfo.Enabled = false;
            this.lblMetaInfo.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMetaInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblMetaInfo.Location = new System.Drawing.Point(150, 123);
            this.lblMetaInfo.Name = "lblMetaInfo";
            this.lblMetaInfo.Size = new System.Drawing.Size(560, 26);
            this.lblMetaInfo.TabIndex = 153;
            this.lblMetaInfo.Text = "Meta Info";
            this.lblMetaInfo.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmdMetaText
            // 
            this.cmdMetaText.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdMetaText.Location = new System.Drawing.Point(25, 123);
            this.cmdMetaText.Name = "cmdMetaText";
            this.cmdMetaText.Size = new System.Drawing.Size(117, 24);
            this.cmdMetaText.TabIndex = 23;
            this.cmdMetaText.Text = "MetaData";
            this.cmdMetaText.ThemeName = "TelerikMetro";
            this.cmdMetaText.Click += new System.EventHandler(this.cmdMetaText_Click);
            // 
            // chkIsUseWM
            // 
            this.chkIsUseWM.AutoSize = false;
            this.chkIsUseWM.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkIsUseWM.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.chkIsUseWM.Location = new System.Drawing.Point(15, 50);
            this.chkIsUseWM.Name = "chkIsUseWM";
            this.chkIsUseWM.Size = new System.Drawing.Size(667, 38);
            this.chkIsUseWM.TabIndex = 10;
            this.chkIsUseWM.Text = "do insert water mark?";
            this.chkIsUseWM.TextWrap = true;
            this.chkIsUseWM.ThemeName = "TelerikMetro";
            this.chkIsUseWM.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.chkIsUseWM_ToggleStateChanged);
            // 
            // pagText
            // 
            this.pagText.Controls.Add(this.WM_Text_01);
            this.pagText.Controls.Add(this.WM_Text_02);
            this.pagText.Controls.Add(this.WM_Text_03);
            this.pagText.Controls.Add(this.WM_Text_04);
            this.pagText.DefaultPage = this.WM_Text_01;
            this.pagText.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pagText.Location = new System.Drawing.Point(9, 5);
            this.pagText.Name = "pagText";
            this.pagText.SelectedPage = this.WM_Text_01;
            this.pagText.Size = new System.Drawing.Size(822, 30);
            this.pagText.TabIndex = 36;
            this.pagText.Text = "radPageView1";
            this.pagText.ThemeName = "TelerikMetro";
            this.pagText.SelectedPageChanging += new System.EventHandler<Telerik.WinControls.UI.RadPageViewCancelEventArgs>(this.pagText_SelectedPageChanging);
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.pagText.GetChildAt(0))).StripButtons = ~Telerik.WinControls.UI.StripViewButtons.None;
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.pagText.GetChildAt(0))).ItemAlignment = Telerik.WinControls.UI.StripViewItemAlignment.Near;
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.pagText.GetChildAt(0))).ItemFitMode = Telerik.WinControls.UI.StripViewItemFitMode.Shrink;
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.pagText.GetChildAt(0))).ItemContentOrientation = Telerik.WinControls.UI.PageViewContentOrientation.Auto;
            // 
            // WM_Text_01
            // 
            this.WM_Text_01.ItemSize = new System.Drawing.SizeF(205F, 27F);
            this.WM_Text_01.Location = new System.Drawing.Point(5, 33);
            this.WM_Text_01.Name = "WM_Text_01";
            this.WM_Text_01.Size = new System.Drawing.Size(812, 0);
            this.WM_Text_01.Text = "WM_Text-01";
            // 
            // WM_Text_02
            // 
            this.WM_Text_02.ItemSize = new System.Drawing.SizeF(205F, 27F);
            this.WM_Text_02.Location = new System.Drawing.Point(5, 33);
            this.WM_Text_02.Name = "WM_Text_02";
            this.WM_Text_02.Size = new System.Drawing.Size(812, 0);
            this.WM_Text_02.Text = "WM_Text-02";
            // 
            // WM_Text_03
            // 
            this.WM_Text_03.ItemSize = new System.Drawing.SizeF(205F, 27F);
            this.WM_Text_03.Location = new System.Drawing.Point(5, 33);
            this.WM_Text_03.Name = "WM_Text_03";
            this.WM_Text_03.Size = new System.Drawing.Size(812, 0);
            this.WM_Text_03.Text = "WM_Text-03";
            // 
            // WM_Text_04
            // 
            this.WM_Text_04.ItemSize = new System.Drawing.SizeF(206F, 27F);
            this.WM_Text_04.Location = new System.Drawing.Point(5, 33);
            this.WM_Text_04.Name = "WM_Text_04";
            this.WM_Text_04.Size = new System.Drawing.Size(812, 0);
            this.WM_Text_04.Text = "WM_Text_04";
            // 
            // pan02
            // 
            this.pan02.Controls.Add(this.lblPreviewInfo);
            this.pan02.Location = new System.Drawing.Point(530, 78);
            this.pan02.Name = "pan02";
            this.pan02.Size = new System.Drawing.Size(49, 70);
            this.pan02.TabIndex = 56;
            // 
            // lblPreviewInfo
            // 
            this.lblPreviewInfo.AutoSize = false;
            this.lblPreviewInfo.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPreviewInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblPreviewInfo.Location = new System.Drawing.Point(32, 58);
            this.lblPreviewInfo.Name = "lblPreviewInfo";
            this.lblPreviewInfo.Size = new System.Drawing.Size(669, 208);
            this.lblPreviewInfo.TabIndex = 25;
            this.lblPreviewInfo.Text = "Preview. When you are satisfied, proceed to the next step.";
            // 
            // pan00_Inv
            // 
            this.pan00_Inv.Controls.Add(this.lblInvisibleWM_03);
            this.pan00_Inv.Controls.Add(this.lblInvisibleWM_02);
            this.pan00_Inv.Controls.Add(this.txtInvisibleWM);
            this.pan00_Inv.Controls.Add(this.lblMetaInfo_Inv);
            this.pan00_Inv.Controls.Add(this.cmdMetaText_Inv);
            this.pan00_Inv.Controls.Add(this.lblInvisibleWM_01);
            this.pan00_Inv.Location = new System.Drawing.Point(446, 77);
            this.pan00_Inv.Name = "pan00_Inv";
            this.pan00_Inv.Size = new System.Drawing.Size(69, 71);
            this.pan00_Inv.TabIndex = 57;
            // 
            // lblInvisibleWM_03
            // 
            this.lblInvisibleWM_03.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblInvisibleWM_03.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInvisibleWM_03.ForeColor = System.Drawing.Color.Blue;
            this.lblInvisibleWM_03.Location = new System.Drawing.Point(25, 365);
            this.lblInvisibleWM_03.Name = "lblInvisibleWM_03";
            this.lblInvisibleWM_03.Size = new System.Drawing.Size(321, 21);
            this.lblInvisibleWM_03.TabIndex = 158;
            this.lblInvisibleWM_03.Text = "http://www.downloads.example/download/InspectGUI.exe";
            this.lblInvisibleWM_03.Click += new System.EventHandler(this.lblInvisibleWM_03_Click);
            // 
            // lblInvisibleWM_02
            // 
            this.lblInvisibleWM_02.AutoSize = false;
            this.lblInvisibleWM_02.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInvisibleWM_02.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblInvisibleWM_02.Location = new System.Drawing.Point(25, 307);
            this.lblInvisibleWM_02.Name = "lblInvisibleWM_02";
            this.lblInvisibleWM_02.Size = new System.Drawing.Size(661, 52);
            this.lblInvisibleWM_02.TabIndex = 157;
            this.lblInvisibleWM_02.Text = "Preview. When you are satisfied, proceed to the next step.";
            // 
            // txtInvisibleWM
            // 
            this.txtInvisibleWM.AllowDrop = true;
            this.txtInvisibleWM.AutoSize = false;
            this.txtInvisibleWM.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtInvisibleWM.Location = new System.Drawing.Point(25, 77);
            this.txtInvisibleWM.MaxLength = 256;
            this.txtInvisibleWM.Multiline = true;
            this.txtInvisibleWM.Name = "txtInvisibleWM";
            this.txtInvisibleWM.Size = new System.Drawing.Size(661, 84);
            this.txtInvisibleWM.TabIndex = 156;
            this.txtInvisibleWM.ThemeName = "TelerikMetro";
            // 
            // lblMetaInfo_Inv
            // 
            this.lblMetaInfo_Inv.AutoSize = false;
            this.lblMetaInfo_Inv.Enabled = false;
            this.lblMetaInfo_Inv.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMetaInfo_Inv.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblMetaInfo_Inv.Location = new System.Drawing.Point(155, 36);
            this.lblMetaInfo_Inv.Name = "lblMetaInfo_Inv";
            this.lblMetaInfo_Inv.Size = new System.Drawing.Size(552, 26);
            this.lblMetaInfo_Inv.TabIndex = 155;
            this.lblMetaInfo_Inv.Text = "Meta Info";
            this.lblMetaInfo_Inv.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmdMetaText_Inv
            // 
            this.cmdMetaText_Inv.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdMetaText_Inv.Location = new System.Drawing.Point(25, 36);
            this.cmdMetaText_Inv.Name = "cmdMetaText_Inv";
            this.cmdMetaText_Inv.Size = new System.Drawing.Size(117, 24);
            this.cmdMetaText_Inv.TabIndex = 154;
            this.cmdMetaText_Inv.Text = "MetaData";
            this.cmdMetaText_Inv.ThemeName = "TelerikMetro";
            this.cmdMetaText_Inv.Click += new System.EventHandler(this.cmdMetaText_Inv_Click);
            // 
            // lblInvisibleWM_01
            // 
            this.lblInvisibleWM_01.AutoSize = false;
            this.lblInvisibleWM_01.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInvisibleWM_01.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblInvisibleWM_01.Location = new System.Drawing.Point(25, 180);
            this.lblInvisibleWM_01.Name = "lblInvisibleWM_01";
            this.lblInvisibleWM_01.Size = new System.Drawing.Size(661, 118);
            this.lblInvisibleWM_01.TabIndex = 25;
            this.lblInvisibleWM_01.Text = "Preview. When you are satisfied, proceed to the next step.";
            // 
            // pan01
            // 
            this.pan01.Controls.Add(this.cmdDeleteImage);
            this.pan01.Controls.Add(this.picCoordinationImage);
            this.pan01.Controls.Add(this.intTopImage);
            this.pan01.Controls.Add(this.lblTopImage);
            this.pan01.Controls.Add(this.intLeftImage);
            this.pan01.Controls.Add(this.lblLeftImage);
            this.pan01.Controls.Add(this.picImage);
            this.pan01.Controls.Add(this.cmdSelectImageFile);
            this.pan01.Controls.Add(this.lblImageFile);
            this.pan01.Controls.Add(this.lblTransparentImage);
            this.pan01.Controls.Add(this.lblRatio);
            this.pan01.Controls.Add(this.intRatio);
            this.pan01.Controls.Add(this.lblPositionImage);
            this.pan01.Controls.Add(this.txtImageSource);
            this.pan01.Controls.Add(this.intTransparentImage);
            this.pan01.Controls.Add(this.cboWMPositionImage);
            this.pan01.Controls.Add(this.chkIsUseWM_Image);
            this.pan01.Controls.Add(this.pagImage);
            this.pan01.Location = new System.Drawing.Point(358, 79);
            this.pan01.Name = "pan01";
            this.pan01.Size = new System.Drawing.Size(53, 108);
            this.pan01.TabIndex = 12;
            // 
            // cmdDeleteImage
            // 
            this.cmdDeleteImage.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
            this.cmdDeleteImage.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdDeleteImage.Image = global::FolderProtect.Properties.Resources.tb_cancel_enable;
            this.cmdDeleteImage.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.cmdDeleteImage.Location = new System.Drawing.Point(401, 156);
            this.cmdDeleteImage.Name = "cmdDeleteImage";
            this.cmdDeleteImage.Size = new System.Drawing.Size(19, 21);
            this.cmdDeleteImage.TabIndex = 164;
            this.cmdDeleteImage.ThemeName = "TelerikMetro";
            this.cmdDeleteImage.Click += new System.EventHandler(this.cmdDeleteImage_Click);
            // 
            // picCoordinationImage
            // 
            this.picCoordinationImage.Image = global::FolderProtect.Properties.Resources.coord_screen;
            this.picCoordinationImage.Location = new System.Drawing.Point(520, 333);
            this.picCoordinationImage.Name = "picCoordinationImage";
            this.picCoordinationImage.Size = new System.Drawing.Size(164, 104);
            this.picCoordinationImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picCoordinationImage.TabIndex = 162;
            this.picCoordinationImage.TabStop = false;
            // 
            // intTopImage
            // 
            this.intTopImage.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.intTopImage.Location = new System.Drawing.Point(626, 289);
            this.intTopImage.Maximum = new decimal(new int[] {
            128,
            0,
            0,
            0});
            this.intTopImage.Name = "intTopImage";
            this.intTopImage.Size = new System.Drawing.Size(58, 26);
            this.intTopImage.TabIndex = 106;
            this.intTopImage.TabStop = false;
            this.intTopImage.TextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.intTopImage.ThemeName = "TelerikMetro";
            this.intTopImage.ThousandsSeparator = true;
            // 
            // lblTopImage
            // 
            this.lblTopImage.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTopImage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblTopImage.Location = new System.Drawing.Point(520, 292);
            this.lblTopImage.Name = "lblTopImage";
            this.lblTopImage.Size = new System.Drawing.Size(30, 21);
            this.lblTopImage.TabIndex = 161;
            this.lblTopImage.Text = "Top";
            this.lblTopImage.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // intLeftImage
            // 
            this.intLeftImage.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.intLeftImage.Location = new System.Drawing.Point(626, 257);
            this.intLeftImage.Maximum = new decimal(new int[] {
            128,
            0,
            0,
            0});
            this.intLeftImage.Name = "intLeftImage";
            this.intLeftImage.Size = new System.Drawing.Size(58, 26);
            this.intLeftImage.TabIndex = 105;
            this.intLeftImage.TabStop = false;
            this.intLeftImage.TextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.intLeftImage.ThemeName = "TelerikMetro";
            this.intLeftImage.ThousandsSeparator = true;
            // 
            // lblLeftImage
            // 
            this.lblLeftImage.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLeftImage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblLeftImage.Location = new System.Drawing.Point(520, 260);
            this.lblLeftImage.Name = "lblLeftImage";
            this.lblLeftImage.Size = new System.Drawing.Size(29, 21);
            this.lblLeftImage.TabIndex = 159;
            this.lblLeftImage.Text = "Left";
            this.lblLeftImage.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picImage
            // 
            this.picImage.Image = ((System.Drawing.Image)(resources.GetObject("picImage.Image")));
            this.picImage.Location = new System.Drawing.Point(208, 156);
            this.picImage.Name = "picImage";
            this.picImage.Size = new System.Drawing.Size(187, 102);
            this.picImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picImage.TabIndex = 137;
            this.picImage.TabStop = false;
            // 
            // cmdSelectImageFile
            // 
            this.cmdSelectImageFile.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdSelectImageFile.Location = new System.Drawing.Point(598, 118);
            this.cmdSelectImageFile.Name = "cmdSelectImageFile";
            this.cmdSelectImageFile.Size = new System.Drawing.Size(120, 32);
            this.cmdSelectImageFile.TabIndex = 103;
            this.cmdSelectImageFile.Text = "Select File";
            this.cmdSelectImageFile.ThemeName = "TelerikMetro";
            this.cmdSelectImageFile.Click += new System.EventHandler(this.cmdSelectImageFile_Click);
            // 
            // lblImageFile
            // 
            this.lblImageFile.AutoSize = false;
            this.lblImageFile.Enabled = false;
            this.lblImageFile.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblImageFile.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblImageFile.Location = new System.Drawing.Point(40, 115);
            this.lblImageFile.Name = "lblImageFile";
            this.lblImageFile.Size = new System.Drawing.Size(162, 38);
            this.lblImageFile.TabIndex = 135;
            this.lblImageFile.Text = "File";
            this.lblImageFile.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTransparentImage
            // 
            this.lblTransparentImage.AutoSize = false;
            this.lblTransparentImage.Enabled = false;
            this.lblTransparentImage.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTransparentImage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblTransparentImage.Location = new System.Drawing.Point(40, 357);
            this.lblTransparentImage.Name = "lblTransparentImage";
            this.lblTransparentImage.Size = new System.Drawing.Size(162, 38);
            this.lblTransparentImage.TabIndex = 134;
            this.lblTransparentImage.Text = "Transparent (%)";
            this.lblTransparentImage.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRatio
            // 
            this.lblRatio.AutoSize = false;
            this.lblRatio.Enabled = false;
            this.lblRatio.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRatio.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblRatio.Location = new System.Drawing.Point(40, 310);
            this.lblRatio.Name = "lblRatio";
            this.lblRatio.Size = new System.Drawing.Size(162, 38);
            this.lblRatio.TabIndex = 133;
            this.lblRatio.Text = "Ratio (%)";
            this.lblRatio.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // intRatio
            // 
            this.intRatio.Enabled = false;
            this.intRatio.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.intRatio.Location = new System.Drawing.Point(208, 316);
            this.intRatio.Maximum = new decimal(new int[] {
            128,
            0,
            0,
            0});
            this.intRatio.Name = "intRatio";
            this.intRatio.Size = new System.Drawing.Size(58, 26);
            this.intRatio.TabIndex = 107;
            this.intRatio.TabStop = false;
            this.intRatio.TextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.intRatio.ThemeName = "TelerikMetro";
            this.intRatio.ThousandsSeparator = true;
            // 
            // lblPositionImage
            // 
            this.lblPositionImage.AutoSize = false;
            this.lblPositionImage.Enabled = false;
            this.lblPositionImage.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPositionImage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblPositionImage.Location = new System.Drawing.Point(40, 261);
            this.lblPositionImage.Name = "lblPositionImage";
            this.lblPositionImage.Size = new System.Drawing.Size(162, 38);
            this.lblPositionImage.TabIndex = 132;
            this.lblPositionImage.Text = "Position";
            this.lblPositionImage.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtImageSource
            // 
            this.txtImageSource.AllowDrop = true;
            this.txtImageSource.Enabled = false;
            this.txtImageSource.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtImageSource.Location = new System.Drawing.Point(208, 121);
            this.txtImageSource.MaxLength = 1024;
            this.txtImageSource.Name = "txtImageSource";
            this.txtImageSource.Size = new System.Drawing.Size(369, 26);
            this.txtImageSource.TabIndex = 102;
            this.txtImageSource.ThemeName = "TelerikMetro";
            this.txtImageSource.TextChanged += new System.EventHandler(this.txtImageSource_TextChanged);
            this.txtImageSource.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtImageSource_KeyPress);
            // 
            // intTransparentImage
            // 
            this.intTransparentImage.Enabled = false;
            this.intTransparentImage.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.intTransparentImage.Location = new System.Drawing.Point(208, 363);
            this.intTransparentImage.Name = "intTransparentImage";
            this.intTransparentImage.Size = new System.Drawing.Size(58, 26);
            this.intTransparentImage.TabIndex = 131;
            this.intTransparentImage.TabStop = false;
            this.intTransparentImage.TextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.intTransparentImage.ThemeName = "TelerikMetro";
            this.intTransparentImage.ThousandsSeparator = true;
            // 
            // cboWMPositionImage
            // 
            this.cboWMPositionImage.Enabled = false;
            this.cboWMPositionImage.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboWMPositionImage.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.mnuWM_Left_Top_Image,
            this.mnuWM_Center_Top_Image,
            this.mnuWM_Right_Top_Image,
            this.mnuWM_Left_Middle_Image,
            this.mnuWM_Center_Middle_Image,
            this.mnuWM_Right_Mdiile_Image,
            this.mnuWM_Left_Bottom_Image,
            this.mnuWM_Center_Bottom_Image,
            this.mnuWM_Right_Bottom_Image,
            this.mnuWM_Corner_Image,
            this.radMenuSeparatorItem2,
            this.mnuWM_Fit_Stretch_Image,
            this.mnuWM_Fit_Width_Image,
            this.mnuWM_Fit_Tile_Image,
            this.mnuWM_User_Defined_Image});
            this.cboWMPositionImage.Location = new System.Drawing.Point(208, 272);
            this.cboWMPositionImage.Name = "cboWMPositionImage";
            this.cboWMPositionImage.Size = new System.Drawing.Size(289, 26);
            this.cboWMPositionImage.TabIndex = 104;
            this.cboWMPositionImage.Text = "WMPosition";
            this.cboWMPositionImage.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cboWMPositionImage.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cboWMPositionImage.ThemeName = "TelerikMetro";
            // 
            // mnuWM_Left_Top_Image
            // 
            this.mnuWM_Left_Top_Image.Name = "mnuWM_Left_Top_Image";
            this.mnuWM_Left_Top_Image.Text = "WM_Left_Top";
            this.mnuWM_Left_Top_Image.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.mnuWM_Left_Top_Image.UseCompatibleTextRendering = false;
            this.mnuWM_Left_Top_Image.Click += new System.EventHandler(this.mnuWM_Left_Top_Image_Click);
            // 
            // mnuWM_Center_Top_Image
            // 
            this.mnuWM_Center_Top_Image.Name = "mnuWM_Center_Top_Image";
            this.mnuWM_Center_Top_Image.Text = "WM_Center_Top";
            this.mnuWM_Center_Top_Image.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.mnuWM_Center_Top_Image.UseCompatibleTextRendering = false;
            this.mnuWM_Center_Top_Image.Click += new System.EventHandler(this.mnuWM_Center_Top_Image_Click);
            // 
            // mnuWM_Right_Top_Image
            // 
            this.mnuWM_Right_Top_Image.Name = "mnuWM_Right_Top_Image";
            this.mnuWM_Right_Top_Image.Text = "WM_Right_Top";
            this.mnuWM_Right_Top_Image.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.mnuWM_Right_Top_Image.UseCompatibleTextRendering = false;
            this.mnuWM_Right_Top_Image.Click += new System.EventHandler(this.mnuWM_Right_Top_Image_Click);
            // 
            // mnuWM_Left_Middle_Image
            // 
            this.mnuWM_Left_Middle_Image.Name = "mnuWM_Left_Middle_Image";
            this.mnuWM_Left_Middle_Image.Text = "WM_Left_Middle";
            this.mnuWM_Left_Middle_Image.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.mnuWM_Left_Middle_Image.UseCompatibleTextRendering = false;
            this.mnuWM_Left_Middle_Image.Click += new System.EventHandler(this.mnuWM_Left_Middle_Image_Click);
            // 
            // mnuWM_Center_Middle_Image
            // 
            this.mnuWM_Center_Middle_Image.Name = "mnuWM_Center_Middle_Image";
            this.mnuWM_Center_Middle_Image.Text = "WM_Center_Middle";
            this.mnuWM_Center_Middle_Image.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.mnuWM_Center_Middle_Image.UseCompatibleTextRendering = false;
            this.mnuWM_Center_Middle_Image.Click += new System.EventHandler(this.mnuWM_Center_Middle_Image_Click);
            // 
            // mnuWM_Right_Mdiile_Image
            // 
            this.mnuWM_Right_Mdiile_Image.Name = "mnuWM_Right_Mdiile_Image";
            this.mnuWM_Right_Mdiile_Image.Text = "WM_Right_Mdiile";
            this.mnuWM_Right_Mdiile_Image.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.mnuWM_Right_Mdiile_Image.UseCompatibleTextRendering = false;
            this.mnuWM_Right_Mdiile_Image.Click += new System.EventHandler(this.mnuWM_Right_Mdiile_Image_Click);
            // 
            // mnuWM_Left_Bottom_Image
            // 
            this.mnuWM_Left_Bottom_Image.Name = "mnuWM_Left_Bottom_Image";
            this.mnuWM_Left_Bottom_Image.Text = "WM_Left_Bottom";
            this.mnuWM_Left_Bottom_Image.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.mnuWM_Left_Bottom_Image.UseCompatibleTextRendering = false;
            this.mnuWM_Left_Bottom_Image.Click += new System.EventHandler(this.mnuWM_Left_Bottom_Image_Click);
            // 
            // mnuWM_Center_Bottom_Image
            // 
            this.mnuWM_Center_Bottom_Image.Name = "mnuWM_Center_Bottom_Image";
            this.mnuWM_Center_Bottom_Image.Text = "WM_Center_Bottom";
            this.mnuWM_Center_Bottom_Image.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.mnuWM_Center_Bottom_Image.UseCompatibleTextRendering = false;
            this.mnuWM_Center_Bottom_Image.Click += new System.EventHandler(this.mnuWM_Center_Bottom_Image_Click);
            // 
            // mnuWM_Right_Bottom_Image
            // 
            this.mnuWM_Right_Bottom_Image.Name = "mnuWM_Right_Bottom_Image";
            this.mnuWM_Right_Bottom_Image.Text = "WM_Right_Bottom";
            this.mnuWM_Right_Bottom_Image.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.mnuWM_Right_Bottom_Image.UseCompatibleTextRendering = false;
            this.mnuWM_Right_Bottom_Image.Click += new System.EventHandler(this.mnuWM_Right_Bottom_Image_Click);
            // 
            // mnuWM_Corner_Image
            // 
            this.mnuWM_Corner_Image.Name = "mnuWM_Corner_Image";
            this.mnuWM_Corner_Image.Text = "mnuWM_Corner";
            this.mnuWM_Corner_Image.Click += new System.EventHandler(this.mnuWM_Corner_Image_Click);
            // 
            // radMenuSeparatorItem2
            // 
            this.radMenuSeparatorItem2.Name = "radMenuSeparatorItem2";
            this.radMenuSeparatorItem2.Text = "radMenuSeparatorItem1";
            this.radMenuSeparatorItem2.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.radMenuSeparatorItem2.UseCompatibleTextRendering = false;
            // 
            // mnuWM_Fit_Stretch_Image
            // 
            this.mnuWM_Fit_Stretch_Image.Name = "mnuWM_Fit_Stretch_Image";
            this.mnuWM_Fit_Stretch_Image.Text = "WM_Fit_Stretch";
            this.mnuWM_Fit_Stretch_Image.UseCompatibleTextRendering = false;
            this.mnuWM_Fit_Stretch_Image.Click += new System.EventHandler(this.mnuWM_Fit_Stretch_Image_Click);
            // 
            // mnuWM_Fit_Width_Image
            // 
            this.mnuWM_Fit_Width_Image.Name = "mnuWM_Fit_Width_Image";
            this.mnuWM_Fit_Width_Image.Text = "WM_Fit_Width";
            this.mnuWM_Fit_Width_Image.UseCompatibleTextRendering = false;
            this.mnuWM_Fit_Width_Image.Click += new System.EventHandler(this.mnuWM_Fit_Width_Image_Click);
            // 
            // mnuWM_Fit_Tile_Image
            // 
            this.mnuWM_Fit_Tile_Image.Name = "mnuWM_Fit_Tile_Image";
            this.mnuWM_Fit_Tile_Image.Text = "WM_Fit_Tile";
            this.mnuWM_Fit_Tile_Image.UseCompatibleTextRendering = false;
            this.mnuWM_Fit_Tile_Image.Click += new System.EventHandler(this.mnuWM_Fit_Tile_Image_Click);
            // 
            // mnuWM_User_Defined_Image
            // 
            this.mnuWM_User_Defined_Image.Name = "mnuWM_User_Defined_Image";
            this.mnuWM_User_Defined_Image.Text = "radMenuItem1";
            this.mnuWM_User_Defined_Image.Click += new System.EventHandler(this.mnuWM_User_Defined_Image_Click);
            // 
            // chkIsUseWM_Image
            // 
            this.chkIsUseWM_Image.AutoSize = false;
            this.chkIsUseWM_Image.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkIsUseWM_Image.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.chkIsUseWM_Image.Location = new System.Drawing.Point(15, 50);
            this.chkIsUseWM_Image.Name = "chkIsUseWM_Image";
            this.chkIsUseWM_Image.Size = new System.Drawing.Size(667, 38);
            this.chkIsUseWM_Image.TabIndex = 101;
            this.chkIsUseWM_Image.Text = "do insert water mark?";
            this.chkIsUseWM_Image.TextWrap = true;
            this.chkIsUseWM_Image.ThemeName = "TelerikMetro";
            this.chkIsUseWM_Image.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.chkIsUseWM_Image_ToggleStateChanged);
            // 
            // pagImage
            // 
            this.pagImage.Controls.Add(this.WM_Image_01);
            this.pagImage.Controls.Add(this.WM_Image_02);
            this.pagImage.Controls.Add(this.WM_Image_03);
            this.pagImage.Controls.Add(this.WM_Image_04);
            this.pagImage.DefaultPage = this.WM_Image_01;
            this.pagImage.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pagImage.Location = new System.Drawing.Point(12, 12);
            this.pagImage.Name = "pagImage";
            this.pagImage.SelectedPage = this.WM_Image_01;
            this.pagImage.Size = new System.Drawing.Size(748, 30);
            this.pagImage.TabIndex = 37;
            this.pagImage.Text = "radPageView1";
            this.pagImage.ThemeName = "TelerikMetro";
            this.pagImage.SelectedPageChanging += new System.EventHandler<Telerik.WinControls.UI.RadPageViewCancelEventArgs>(this.pagImage_SelectedPageChanging);
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.pagImage.GetChildAt(0))).StripButtons = ~Telerik.WinControls.UI.StripViewButtons.None;
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.pagImage.GetChildAt(0))).ItemAlignment = Telerik.WinControls.UI.StripViewItemAlignment.Near;
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.pagImage.GetChildAt(0))).ItemFitMode = Telerik.WinControls.UI.StripViewItemFitMode.Shrink;
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.pagImage.GetChildAt(0))).ItemContentOrientation = Telerik.WinControls.UI.PageViewContentOrientation.Auto;
            // 
            // WM_Image_01
            // 
            this.WM_Image_01.ItemSize = new System.Drawing.SizeF(183F, 27F);
            this.WM_Image_01.Location = new System.Drawing.Point(5, 33);
            this.WM_Image_01.Name = "WM_Image_01";
            this.WM_Image_01.Size = new System.Drawing.Size(738, 0);
            this.WM_Image_01.Text = "WM_Image_1";
            // 
            // WM_Image_02
            // 
            this.WM_Image_02.ItemSize = new System.Drawing.SizeF(183F, 27F);
            this.WM_Image_02.Location = new System.Drawing.Point(5, 33);
            this.WM_Image_02.Name = "WM_Image_02";
            this.WM_Image_02.Size = new System.Drawing.Size(738, 397);
            this.WM_Image_02.Text = "WM_Image_2";
            // 
            // WM_Image_03
            // 
            this.WM_Image_03.ItemSize = new System.Drawing.SizeF(191F, 27F);
            this.WM_Image_03.Location = new System.Drawing.Point(0, 0);
            this.WM_Image_03.Name = "WM_Image_03";
            this.WM_Image_03.Size = new System.Drawing.Size(200, 100);
            this.WM_Image_03.Text = "WM_Image_03";
            // 
            // WM_Image_04
            // 
            this.WM_Image_04.ItemSize = new System.Drawing.SizeF(191F, 27F);
            this.WM_Image_04.Location = new System.Drawing.Point(0, 0);
            this.WM_Image_04.Name = "WM_Image_04";
            this.WM_Image_04.Size = new System.Drawing.Size(200, 100);
            this.WM_Image_04.Text = "WM_Image_04";
            // 
            // pan03
            // 
            this.pan03.Controls.Add(this.cboHotKey);
            this.pan03.Controls.Add(this.chkShift);
            this.pan03.Controls.Add(this.chkAlt);
            this.pan03.Controls.Add(this.chkCtrl);
            this.pan03.Controls.Add(this.chkUsingHotKey);
            this.pan03.Controls.Add(this.chkIsStartWatermark);
            this.pan03.Controls.Add(this.chkIsGuideLine);
            this.pan03.Location = new System.Drawing.Point(278, 79);
            this.pan03.Name = "pan03";
            this.pan03.Size = new System.Drawing.Size(64, 90);
            this.pan03.TabIndex = 55;
            // 
            // cboHotKey
            // 
            this.cboHotKey.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cboHotKey.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboHotKey.Location = new System.Drawing.Point(295, 207);
            this.cboHotKey.Name = "cboHotKey";
            this.cboHotKey.Size = new System.Drawing.Size(58, 24);
            this.cboHotKey.TabIndex = 108;
            this.cboHotKey.ThemeName = "TelerikMetro";
            // 
            // chkShift
            // 
            this.chkShift.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkShift.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.chkShift.Location = new System.Drawing.Point(185, 209);
            this.chkShift.Name = "chkShift";
            this.chkShift.Size = new System.Drawing.Size(50, 21);
            this.chkShift.TabIndex = 107;
            this.chkShift.Text = "Shift";
            this.chkShift.ThemeName = "TelerikMetro";
            // 
            // chkAlt
            // 
            this.chkAlt.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkAlt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.chkAlt.Location = new System.Drawing.Point(128, 209);
            this.chkAlt.Name = "chkAlt";
            this.chkAlt.Size = new System.Drawing.Size(40, 21);
            this.chkAlt.TabIndex = 106;
            this.chkAlt.Text = "Alt";
            this.chkAlt.ThemeName = "TelerikMetro";
            // 
            // chkCtrl
            // 
            this.chkCtrl.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkCtrl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.chkCtrl.Location = new System.Drawing.Point(66, 209);
            this.chkCtrl.Name = "chkCtrl";
            this.chkCtrl.Size = new System.Drawing.Size(45, 21);
            this.chkCtrl.TabIndex = 105;
            this.chkCtrl.Text = "Ctrl";
            this.chkCtrl.ThemeName = "TelerikMetro";
            // 
            // chkUsingHotKey
            // 
            this.chkUsingHotKey.AutoSize = false;
            this.chkUsingHotKey.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkUsingHotKey.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.chkUsingHotKey.Location = new System.Drawing.Point(32, 152);
            this.chkUsingHotKey.Name = "chkUsingHotKey";
            this.chkUsingHotKey.Size = new System.Drawing.Size(667, 38);
            this.chkUsingHotKey.TabIndex = 104;
            this.chkUsingHotKey.Text = "Show or hide watermarks with hotkeys";
            this.chkUsingHotKey.ThemeName = "TelerikMetro";
            this.chkUsingHotKey.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.chkUsingHotKey_ToggleStateChanged);
            // 
            // chkIsStartWatermark
            // 
            this.chkIsStartWatermark.AutoSize = false;
            this.chkIsStartWatermark.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkIsStartWatermark.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.chkIsStartWatermark.Location = new System.Drawing.Point(32, 105);
            this.chkIsStartWatermark.Name = "chkIsStartWatermark";
            this.chkIsStartWatermark.Size = new System.Drawing.Size(667, 38);
            this.chkIsStartWatermark.TabIndex = 103;
            this.chkIsStartWatermark.Text = "do display water mark?";
            this.chkIsStartWatermark.TextWrap = true;
            this.chkIsStartWatermark.ThemeName = "TelerikMetro";
            // 
            // chkIsGuideLine
            // 
            this.chkIsGuideLine.AutoSize = false;
            this.chkIsGuideLine.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        }
        #endregion
    }
}
