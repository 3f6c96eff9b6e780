namespace FolderProtect
{
    using System;
    using System.Windows.Forms;
    using System.Drawing;
    using Telerik.WinControls;
    using Telerik.WinControls.UI;

    public partial class frmScreenWatermarkMain: RadForm, IMyScreenWatermarkCloseInterface
    {
        private void InitializeComponentPart3()
        {
            this.mainPage_Exit.Text = "Exit";
            this.lblQuitApplication.AutoSize = false;
            this.lblQuitApplication.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblQuitApplication.ForeColor = Color.FromArgb(64, 64, 64);
            this.lblQuitApplication.Location = new Point(30, 124);
            this.lblQuitApplication.Name = "lblQuitApplication";
            this.lblQuitApplication.Size = new Size(670, 112);
            this.lblQuitApplication.TabIndex = 99;
            this.lblQuitApplication.Text = "Really close application ?";
            this.lblQuitApplication.TextAlignment = ContentAlignment.MiddleLeft;
            this.lblQuitApplication.ThemeName = "ControlDefault";
            this.cmdClose.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cmdClose.Location = new Point(30, 257);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Size = new Size(200, 32);
            this.cmdClose.TabIndex = 48;
            this.cmdClose.Text = "OK";
            this.cmdClose.TextWrap = true;
            this.cmdClose.ThemeName = "TelerikMetro";
            this.cmdClose.Click += new EventHandler(this.cmdClose_Click);
            this.panMain.Controls.Add(this.mainPage);
            this.panMain.Location = new Point(12, 45);
            this.panMain.Name = "panMain";
            this.panMain.Size = new Size(907, 610);
            this.panMain.TabIndex = 29;
            this.panCreate.Controls.Add(this.panFinal);
            this.panCreate.Controls.Add(this.pan00);
            this.panCreate.Controls.Add(this.pan02);
            this.panCreate.Controls.Add(this.pan00_Inv);
            this.panCreate.Controls.Add(this.pan01);
            this.panCreate.Controls.Add(this.pan03);
            this.panCreate.Controls.Add(this.panCreate_Menu);
            this.panCreate.Controls.Add(this.panCreate_Bottom);
            this.panCreate.Controls.Add(this.panCreate_Top);
            this.panCreate.Location = new Point(31, 34);
            this.panCreate.Name = "panCreate";
            this.panCreate.Size = new Size(204, 140);
            this.panCreate.TabIndex = 31;
            this.panFinal.Controls.Add(this.lblFinalInfo);
            this.panFinal.Location = new Point(722, 75);
            this.panFinal.Name = "panFinal";
            this.panFinal.Size = new Size(122, 150);
            this.panFinal.TabIndex = 36;
            this.lblFinalInfo.AutoSize = false;
            this.lblFinalInfo.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblFinalInfo.ForeColor = Color.FromArgb(64, 64, 64);
            this.lblFinalInfo.Location = new Point(32, 58);
            this.lblFinalInfo.Name = "lblFinalInfo";
            this.lblFinalInfo.Size = new Size(669, 210);
            this.lblFinalInfo.TabIndex = 24;
            this.lblFinalInfo.Text = "CREATING...";
            this.pan00.Controls.Add(this.lblWidthOutline);
            this.pan00.Controls.Add(this.intOutlineWidth);
            this.pan00.Controls.Add(this.cmdOutlineColor);
            this.pan00.Controls.Add(this.lblPosition);
            this.pan00.Controls.Add(this.chkIsUseBox);
            this.pan00.Controls.Add(this.intOutlineTransparent);
            this.pan00.Controls.Add(this.cboWMPosition);
            this.pan00.Controls.Add(this.cmdBackgroundColorDisplay);
            this.pan00.Controls.Add(this.rtfAlignRight);
            this.pan00.Controls.Add(this.lblTransparentOutline);
            this.pan00.Controls.Add(this.lblAngle);
            this.pan00.Controls.Add(this.lblTransparentBackground);
            this.pan00.Controls.Add(this.lblTransparentRTF);
            this.pan00.Controls.Add(this.cmdOutlineColorDisplay);
            this.pan00.Controls.Add(this.intAngle);
            this.pan00.Controls.Add(this.chkIsUseReplicate);
            this.pan00.Controls.Add(this.rtfSpnZoom);
            this.pan00.Controls.Add(this.chkIsUseOutline);
            this.pan00.Controls.Add(this.lblLeft);
            this.pan00.Controls.Add(this.intReplicateCount);
            this.pan00.Controls.Add(this.lblZoom);
            this.pan00.Controls.Add(this.cmdBackgroundColor);
            this.pan00.Controls.Add(this.intLeft);
            this.pan00.Controls.Add(this.lblReplicateCount);
            this.pan00.Controls.Add(this.rtfCmdClear);
            this.pan00.Controls.Add(this.intBackgroundTransparent);
            this.pan00.Controls.Add(this.lblTop);
            this.pan00.Controls.Add(this.intReplicateInterval);
            this.pan00.Controls.Add(this.rtfSpnTransparent);
            this.pan00.Controls.Add(this.lblReplicateInterval);
            this.pan00.Controls.Add(this.intTop);
            this.pan00.Controls.Add(this.rtfCmdFontColorDisplay);
            this.pan00.Controls.Add(this.picCoordination);
            this.pan00.Controls.Add(this.rtfCmdFontColor);
            this.pan00.Controls.Add(this.rtfAlignCenter);
            this.pan00.Controls.Add(this.rtfAlignLeft);
            this.pan00.Controls.Add(this.rtfToggleItalic);
            this.pan00.Controls.Add(this.rtfCboFontName);
            this.pan00.Controls.Add(this.rtfSpnFontSize);
            this.pan00.Controls.Add(this.rtfToggleBold);
            if (this.rtfMain != null) this.pan00.Controls.Add(this.rtfMain);
            this.pan00.Controls.Add(this.panHidden);
            this.pan00.Controls.Add(this.lblMetaInfo);
            this.pan00.Controls.Add(this.cmdMetaText);
            this.pan00.Controls.Add(this.chkIsUseWM);
            this.pan00.Controls.Add(this.pagText);
            this.pan00.Location = new Point(585, 75);
            this.pan00.Name = "pan00";
            this.pan00.Size = new Size(54, 89);
            this.pan00.TabIndex = 15;
            this.lblWidthOutline.AutoSize = false;
            this.lblWidthOutline.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblWidthOutline.ForeColor = Color.FromArgb(64, 64, 64);
            this.lblWidthOutline.Location = new Point(535, 517);
            this.lblWidthOutline.Name = "lblWidthOutline";
            this.lblWidthOutline.Size = new Size(107, 38);
            this.lblWidthOutline.TabIndex = 205;
            this.lblWidthOutline.Text = "Pixel";
            this.lblWidthOutline.TextAlignment = ContentAlignment.MiddleLeft;
            this.intOutlineWidth.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.intOutlineWidth.Location = new Point(641, 523);
            this.intOutlineWidth.Maximum = new Decimal(new int[4]
      {
        128,
        0,
        0,
        0
      });
            this.intOutlineWidth.Name = "intOutlineWidth";
            this.intOutlineWidth.Size = new Size(58, 26);
            this.intOutlineWidth.TabIndex = 204;
            this.intOutlineWidth.TabStop = false;
            this.intOutlineWidth.TextAlignment = HorizontalAlignment.Right;
            this.intOutlineWidth.ThemeName = "TelerikMetro";
            this.intOutlineWidth.ThousandsSeparator = true;
            this.cmdOutlineColor.BackColor = Color.White;
            this.cmdOutlineColor.Image = Properties.Resources.color_pal;
            this.cmdOutlineColor.ImageAlignment = ContentAlignment.MiddleCenter;
            this.cmdOutlineColor.Location = new Point(265, 523);
            this.cmdOutlineColor.Name = "cmdOutlineColor";
            this.cmdOutlineColor.Size = new Size(26, 26);
            this.cmdOutlineColor.TabIndex = 201;
            this.cmdOutlineColor.ThemeName = "TelerikMetro";
            this.cmdOutlineColor.Click += new EventHandler(this.cmdOutlineColor_Click);
            this.lblPosition.AutoSize = false;
            this.lblPosition.Enabled = false;
            this.lblPosition.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblPosition.ForeColor = Color.FromArgb(64, 64, 64);
            this.lblPosition.Location = new Point(25, 313);
            this.lblPosition.Name = "lblPosition";
            this.lblPosition.Size = new Size(162, 38);
            this.lblPosition.TabIndex = 142;
            this.lblPosition.Text = "Position";
            this.lblPosition.TextAlignment = ContentAlignment.MiddleLeft;
            this.chkIsUseBox.AutoSize = false;
            this.chkIsUseBox.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.chkIsUseBox.ForeColor = Color.FromArgb(64, 64, 64);
            this.chkIsUseBox.Location = new Point(25, 396);
            this.chkIsUseBox.Name = "chkIsUseBox";
            this.chkIsUseBox.Size = new Size(198, 38);
            this.chkIsUseBox.TabIndex = 189;
            this.chkIsUseBox.Text = "background box";
            this.chkIsUseBox.TextWrap = true;
            this.chkIsUseBox.ThemeName = "TelerikMetro";
            this.chkIsUseBox.ToggleStateChanged += new StateChangedEventHandler(this.chkIsUseBox_ToggleStateChanged);
            this.intOutlineTransparent.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.intOutlineTransparent.Location = new Point(473, 523);
            this.intOutlineTransparent.Name = "intOutlineTransparent";
            this.intOutlineTransparent.NullableValue = new Decimal(80);
            this.intOutlineTransparent.Size = new Size(52, 26);
            this.intOutlineTransparent.TabIndex = 202;
            this.intOutlineTransparent.TabStop = false;
            this.intOutlineTransparent.TextAlignment = HorizontalAlignment.Right;
            this.intOutlineTransparent.ThemeName = "TelerikMetro";
            this.intOutlineTransparent.ThousandsSeparator = true;
            this.intOutlineTransparent.Value = new Decimal(80);
            this.cboWMPosition.Enabled = false;
            this.cboWMPosition.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cboWMPosition.Items.AddRange(new RadItem[]
      {
        this.mnuWM_Left_Top,
        this.mnuWM_Center_Top,
        this.mnuWM_Right_Top,
        this.mnuWM_Left_Middle,
        this.mnuWM_Center_Middle,
        this.mnuWM_Right_Mdiile,
        this.mnuWM_Left_Bottom,
        this.mnuWM_Center_Bottom,
        this.mnuWM_Right_Bottom,
        this.mnuWM_Diagonal,
        this.mnuWM_Diagonal_Reverse,
        this.mnuWM_Corner,
        this.mnuWM_Corner_Ignore_Align,
        this.radMenuSeparatorItem1,
        this.mnuWM_Fit_Stretch,
        this.mnuWM_Fit_Width,
        this.mnuWM_Fit_Tile,
        this.mnuWM_User_Defined
      });
            this.cboWMPosition.Location = new Point(229, 319);
            this.cboWMPosition.Name = "cboWMPosition";
            this.cboWMPosition.Size = new Size(279, 26);
            this.cboWMPosition.TabIndex = 25;
            this.cboWMPosition.Text = "WMPosition";
            this.cboWMPosition.TextAlignment = ContentAlignment.MiddleLeft;
            this.cboWMPosition.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.cboWMPosition.ThemeName = "TelerikMetro";
            this.mnuWM_Left_Top.Name = "mnuWM_Left_Top";
            this.mnuWM_Left_Top.Text = "WM_Left_Top";
            this.mnuWM_Left_Top.TextAlignment = ContentAlignment.MiddleLeft;
            this.mnuWM_Left_Top.UseCompatibleTextRendering = false;
            this.mnuWM_Left_Top.Click += new EventHandler(this.mnuWM_Left_Top_Click);
            this.mnuWM_Center_Top.Name = "mnuWM_Center_Top";
            this.mnuWM_Center_Top.Text = "WM_Center_Top";
            this.mnuWM_Center_Top.TextAlignment = ContentAlignment.MiddleLeft;
            this.mnuWM_Center_Top.UseCompatibleTextRendering = false;
            this.mnuWM_Center_Top.Click += new EventHandler(this.mnuWM_Center_Top_Click);
            this.mnuWM_Right_Top.Name = "mnuWM_Right_Top";
            this.mnuWM_Right_Top.Text = "WM_Right_Top";
            this.mnuWM_Right_Top.TextAlignment = ContentAlignment.MiddleLeft;
            this.mnuWM_Right_Top.UseCompatibleTextRendering = false;
            this.mnuWM_Right_Top.Click += new EventHandler(this.mnuWM_Right_Top_Click);
            this.mnuWM_Left_Middle.Name = "mnuWM_Left_Middle";
            this.mnuWM_Left_Middle.Text = "WM_Left_Middle";
            this.mnuWM_Left_Middle.TextAlignment = ContentAlignment.MiddleLeft;
            this.mnuWM_Left_Middle.UseCompatibleTextRendering = false;
            this.mnuWM_Left_Middle.Click += new EventHandler(this.mnuWM_Left_Middle_Click);
            this.mnuWM_Center_Middle.Name = "mnuWM_Center_Middle";
            this.mnuWM_Center_Middle.Text = "WM_Center_Middle";
            this.mnuWM_Center_Middle.TextAlignment = ContentAlignment.MiddleLeft;
            this.mnuWM_Center_Middle.UseCompatibleTextRendering = false;
            this.mnuWM_Center_Middle.Click += new EventHandler(this.mnuWM_Center_Middle_Click);
            this.mnuWM_Right_Mdiile.Name = "mnuWM_Right_Mdiile";
            this.mnuWM_Right_Mdiile.Text = "WM_Right_Mdiile";
            this.mnuWM_Right_Mdiile.TextAlignment = ContentAlignment.MiddleLeft;
            this.mnuWM_Right_Mdiile.UseCompatibleTextRendering = false;
            this.mnuWM_Right_Mdiile.Click += new EventHandler(this.mnuWM_Right_Mdiile_Click);
            this.mnuWM_Left_Bottom.Name = "mnuWM_Left_Bottom";
            this.mnuWM_Left_Bottom.Text = "WM_Left_Bottom";
            this.mnuWM_Left_Bottom.TextAlignment = ContentAlignment.MiddleLeft;
            this.mnuWM_Left_Bottom.UseCompatibleTextRendering = false;
            this.mnuWM_Left_Bottom.Click += new EventHandler(this.mnuWM_Left_Bottom_Click);
            this.mnuWM_Center_Bottom.Name = "mnuWM_Center_Bottom";
            this.mnuWM_Center_Bottom.Text = "WM_Center_Bottom";
            this.mnuWM_Center_Bottom.TextAlignment = ContentAlignment.MiddleLeft;
            this.mnuWM_Center_Bottom.UseCompatibleTextRendering = false;
            this.mnuWM_Center_Bottom.Click += new EventHandler(this.mnuWM_Center_Bottom_Click);
            this.mnuWM_Right_Bottom.Name = "mnuWM_Right_Bottom";
            this.mnuWM_Right_Bottom.Text = "WM_Right_Bottom";
            this.mnuWM_Right_Bottom.TextAlignment = ContentAlignment.MiddleLeft;
            this.mnuWM_Right_Bottom.UseCompatibleTextRendering = false;
            this.mnuWM_Right_Bottom.Click += new EventHandler(this.mnuWM_Right_Bottom_Click);
            this.mnuWM_Diagonal.Name = "mnuWM_Diagonal";
            this.mnuWM_Diagonal.Text = "WM_Diagonal";
            this.mnuWM_Diagonal.TextAlignment = ContentAlignment.MiddleLeft;
            this.mnuWM_Diagonal.UseCompatibleTextRendering = false;
            this.mnuWM_Diagonal.Click += new EventHandler(this.mnuWM_Diagonal_Click);
            this.mnuWM_Diagonal_Reverse.Name = "mnuWM_Diagonal_Reverse";
            this.mnuWM_Diagonal_Reverse.Text = "WM_Diagonal_Reverse";
            this.mnuWM_Diagonal_Reverse.UseCompatibleTextRendering = false;
            this.mnuWM_Diagonal_Reverse.Click += new EventHandler(this.mnuWM_Diagonal_Reverse_Click);
            this.mnuWM_Corner.Name = "mnuWM_Corner";
            this.mnuWM_Corner.Text = "mnuWM_Corner";
            this.mnuWM_Corner.Click += new EventHandler(this.mnuWM_Corner_Click);
            this.mnuWM_Corner_Ignore_Align.Name = "mnuWM_Corner_Ignore_Align";
            this.mnuWM_Corner_Ignore_Align.Text = "mnuWM_Corner_Ignore_Align";
            this.mnuWM_Corner_Ignore_Align.Click += new EventHandler(this.mnuWM_Corner_Ignore_Align_Click);
            this.radMenuSeparatorItem1.Name = "radMenuSeparatorItem1";
            this.radMenuSeparatorItem1.Text = "radMenuSeparatorItem1";
            this.radMenuSeparatorItem1.TextAlignment = ContentAlignment.MiddleLeft;
            this.radMenuSeparatorItem1.UseCompatibleTextRendering = false;
            this.mnuWM_Fit_Stretch.Name = "mnuWM_Fit_Stretch";
            this.mnuWM_Fit_Stretch.Text = "WM_Fit_Stretch";
            this.mnuWM_Fit_Stretch.UseCompatibleTextRendering = false;
            this.mnuWM_Fit_Stretch.Click += new EventHandler(this.mnuWM_Fit_Stretch_Click);
            this.mnuWM_Fit_Width.Name = "mnuWM_Fit_Width";
            this.mnuWM_Fit_Width.Text = "WM_Fit_Width";
            this.mnuWM_Fit_Width.UseCompatibleTextRendering = false;
            this.mnuWM_Fit_Width.Click += new EventHandler(this.mnuWM_Fit_Width_Click);
            this.mnuWM_Fit_Tile.Name = "mnuWM_Fit_Tile";
            this.mnuWM_Fit_Tile.Text = "WM_Fit_Tile";
            this.mnuWM_Fit_Tile.UseCompatibleTextRendering = false;
            this.mnuWM_Fit_Tile.Click += new EventHandler(this.mnuWM_Fit_Tile_Click);
            this.mnuWM_User_Defined.Name = "mnuWM_User_Defined";
            this.mnuWM_User_Defined.Text = "WM_User_Defined";
            this.mnuWM_User_Defined.Click += new EventHandler(this.mnuWM_User_Defined_Click);
            this.cmdBackgroundColorDisplay.ImageAlignment = ContentAlignment.MiddleCenter;
            this.cmdBackgroundColorDisplay.Location = new Point(229, 402);
            this.cmdBackgroundColorDisplay.Name = "cmdBackgroundColorDisplay";
            this.cmdBackgroundColorDisplay.Size = new Size(40, 26);
            this.cmdBackgroundColorDisplay.TabIndex = 190;
            this.cmdBackgroundColorDisplay.ThemeName = "TelerikMetro";
            this.cmdBackgroundColorDisplay.Click += new EventHandler(this.cmdBackgroundColor_Click);
            this.rtfAlignRight.Image = Properties.Resources.alignright161;
            this.rtfAlignRight.Location = new Point(392, 92);
            this.rtfAlignRight.Name = "rtfAlignRight";
            this.rtfAlignRight.Size = new Size(26, 26);
            this.rtfAlignRight.TabIndex = 17;
            this.rtfAlignRight.ThemeName = "TelerikMetro";
            this.rtfAlignRight.ToggleStateChanged += new StateChangedEventHandler(this.rtfAlignRight_ToggleStateChanged);
            this.lblTransparentOutline.AutoSize = false;
            this.lblTransparentOutline.Enabled = false;
            this.lblTransparentOutline.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblTransparentOutline.ForeColor = Color.FromArgb(64, 64, 64);
            this.lblTransparentOutline.Location = new Point(358, 517);
            this.lblTransparentOutline.Name = "lblTransparentOutline";
            this.lblTransparentOutline.Size = new Size(114, 38);
            this.lblTransparentOutline.TabIndex = 203;
            this.lblTransparentOutline.Text = "Transparent (%)";
            this.lblTransparentOutline.TextAlignment = ContentAlignment.MiddleLeft;
            this.lblAngle.AutoSize = false;
            this.lblAngle.Enabled = false;
            this.lblAngle.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblAngle.ForeColor = Color.FromArgb(64, 64, 64);
            this.lblAngle.Location = new Point(25, 354);
            this.lblAngle.Name = "lblAngle";
            this.lblAngle.Size = new Size(162, 38);
            this.lblAngle.TabIndex = 151;
            this.lblAngle.Text = "Angle (°)";
            this.lblAngle.TextAlignment = ContentAlignment.MiddleLeft;
            this.lblTransparentBackground.AutoSize = false;
            this.lblTransparentBackground.Enabled = false;
            this.lblTransparentBackground.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblTransparentBackground.ForeColor = Color.FromArgb(64, 64, 64);
            this.lblTransparentBackground.Location = new Point(358, 396);
            this.lblTransparentBackground.Name = "lblTransparentBackground";
            this.lblTransparentBackground.Size = new Size(114, 38);
            this.lblTransparentBackground.TabIndex = 193;
            this.lblTransparentBackground.Text = "Transparent (%)";
            this.lblTransparentBackground.TextAlignment = ContentAlignment.MiddleLeft;
            this.lblTransparentRTF.AutoSize = false;
            this.lblTransparentRTF.Enabled = false;
            this.lblTransparentRTF.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblTransparentRTF.ForeColor = Color.FromArgb(64, 64, 64);
            this.lblTransparentRTF.Location = new Point(528, 86);
            this.lblTransparentRTF.Name = "lblTransparentRTF";
            this.lblTransparentRTF.Size = new Size(114, 33);
            this.lblTransparentRTF.TabIndex = 188;
            this.lblTransparentRTF.Text = "Transparent (%)";
            this.lblTransparentRTF.TextAlignment = ContentAlignment.MiddleLeft;
            this.cmdOutlineColorDisplay.ImageAlignment = ContentAlignment.MiddleCenter;
            this.cmdOutlineColorDisplay.Location = new Point(229, 523);
            this.cmdOutlineColorDisplay.Name = "cmdOutlineColorDisplay";
            this.cmdOutlineColorDisplay.Size = new Size(40, 26);
            this.cmdOutlineColorDisplay.TabIndex = 200;
            this.cmdOutlineColorDisplay.ThemeName = "TelerikMetro";
            this.cmdOutlineColorDisplay.Click += new EventHandler(this.cmdOutlineColor_Click);
            this.intAngle.Enabled = false;
            this.intAngle.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.intAngle.Location = new Point(229, 361);
            this.intAngle.Maximum = new Decimal(new int[4]
      {
        128,
        0,
        0,
        0
      });
            this.intAngle.Name = "intAngle";
            this.intAngle.Size = new Size(58, 26);
            this.intAngle.TabIndex = 28;
            this.intAngle.TabStop = false;
            this.intAngle.TextAlignment = HorizontalAlignment.Right;
            this.intAngle.ThemeName = "TelerikMetro";
            this.intAngle.ThousandsSeparator = true;
            this.chkIsUseReplicate.AutoSize = false;
            this.chkIsUseReplicate.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.chkIsUseReplicate.ForeColor = Color.FromArgb(64, 64, 64);
            this.chkIsUseReplicate.Location = new Point(25, 440);
            this.chkIsUseReplicate.Name = "chkIsUseReplicate";
            this.chkIsUseReplicate.Size = new Size(198, 38);
            this.chkIsUseReplicate.TabIndex = 194;
            this.chkIsUseReplicate.Text = "Is use replicate";
            this.chkIsUseReplicate.TextWrap = true;
            this.chkIsUseReplicate.ThemeName = "TelerikMetro";
            this.chkIsUseReplicate.ToggleStateChanged += new StateChangedEventHandler(this.chkIsUseReplicate_ToggleStateChanged);
            this.rtfSpnZoom.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.rtfSpnZoom.Location = new Point(648, 122);
            this.rtfSpnZoom.Maximum = new Decimal(new int[4]
      {
        128,
        0,
        0,
        0
      });
            this.rtfSpnZoom.Name = "rtfSpnZoom";
            this.rtfSpnZoom.Size = new Size(52, 26);
            this.rtfSpnZoom.TabIndex = 22;
            this.rtfSpnZoom.TabStop = false;
            this.rtfSpnZoom.TextAlignment = HorizontalAlignment.Right;
            this.rtfSpnZoom.ThemeName = "TelerikMetro";
            this.rtfSpnZoom.ThousandsSeparator = true;
            this.rtfSpnZoom.ValueChanged += new EventHandler(this.rtfSpnZoom_ValueChanged);
            this.rtfSpnZoom.KeyDown += new KeyEventHandler(this.rtfSpnZoom_KeyDown);
            this.chkIsUseOutline.AutoSize = false;
            this.chkIsUseOutline.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.chkIsUseOutline.ForeColor = Color.FromArgb(64, 64, 64);
            this.chkIsUseOutline.Location = new Point(25, 517);
            this.chkIsUseOutline.Name = "chkIsUseOutline";
            this.chkIsUseOutline.Size = new Size(198, 38);
            this.chkIsUseOutline.TabIndex = 199;
            this.chkIsUseOutline.Text = "background box";
            this.chkIsUseOutline.TextWrap = true;
            this.chkIsUseOutline.ThemeName = "TelerikMetro";
            this.chkIsUseOutline.ToggleStateChanged += new StateChangedEventHandler(this.chkIsUseOutline_ToggleStateChanged);
            this.lblLeft.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblLeft.ForeColor = Color.FromArgb(64, 64, 64);
            this.lblLeft.Location = new Point(531, 313);
            this.lblLeft.Name = "lblLeft";
            this.lblLeft.Size = new Size(29, 21);
            this.lblLeft.TabIndex = 155;
            this.lblLeft.Text = "Left";
            this.lblLeft.TextAlignment = ContentAlignment.MiddleLeft;
            this.intReplicateCount.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.intReplicateCount.Location = new Point(473, 444);
            this.intReplicateCount.Maximum = new Decimal(new int[4]
      {
        5,
        0,
        0,
        0
      });
            this.intReplicateCount.Minimum = new Decimal(new int[4]
      {
        1,
        0,
        0,
        0
      });
            this.intReplicateCount.Name = "intReplicateCount";
            this.intReplicateCount.NullableValue = new Decimal(1);
            this.intReplicateCount.Size = new Size(52, 26);
            this.intReplicateCount.TabIndex = 195;
            this.intReplicateCount.TabStop = false;
            this.intReplicateCount.TextAlignment = HorizontalAlignment.Right;
            this.intReplicateCount.ThemeName = "TelerikMetro";
            this.intReplicateCount.ThousandsSeparator = true;
            this.intReplicateCount.Value = new Decimal(1);
            this.lblZoom.AutoSize = false;
            this.lblZoom.Enabled = false;
            this.lblZoom.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblZoom.ForeColor = Color.FromArgb(64, 64, 64);
            this.lblZoom.Location = new Point(528, 119);
            this.lblZoom.Name = "lblZoom";
            this.lblZoom.Size = new Size(114, 33);
            this.lblZoom.TabIndex = 187;
            this.lblZoom.Text = "Zoom (%)";
            this.lblZoom.TextAlignment = ContentAlignment.MiddleLeft;
            this.cmdBackgroundColor.BackColor = Color.White;
            this.cmdBackgroundColor.Image = Properties.Resources.color_pal;
            this.cmdBackgroundColor.ImageAlignment = ContentAlignment.MiddleCenter;
            this.cmdBackgroundColor.Location = new Point(265, 402);
            this.cmdBackgroundColor.Name = "cmdBackgroundColor";
            this.cmdBackgroundColor.Size = new Size(26, 26);
            this.cmdBackgroundColor.TabIndex = 191;
            this.cmdBackgroundColor.ThemeName = "TelerikMetro";
            this.cmdBackgroundColor.Click += new EventHandler(this.cmdBackgroundColor_Click);
            this.intLeft.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.intLeft.Location = new Point(637, 310);
            this.intLeft.Maximum = new Decimal(new int[4]
      {
        128,
        0,
        0,
        0
      });
            this.intLeft.Name = "intLeft";
            this.intLeft.Size = new Size(58, 26);
            this.intLeft.TabIndex = 26;
            this.intLeft.TabStop = false;
            this.intLeft.TextAlignment = HorizontalAlignment.Right;
            this.intLeft.ThemeName = "TelerikMetro";
            this.intLeft.ThousandsSeparator = true;
            this.lblReplicateCount.AutoSize = false;
            this.lblReplicateCount.Enabled = false;
            this.lblReplicateCount.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblReplicateCount.ForeColor = Color.FromArgb(64, 64, 64);
            this.lblReplicateCount.Location = new Point(229, 438);
            this.lblReplicateCount.Name = "lblReplicateCount";
            this.lblReplicateCount.Size = new Size(238, 38);
            this.lblReplicateCount.TabIndex = 196;
            this.lblReplicateCount.Text = "Replicate count";
            this.lblReplicateCount.TextAlignment = ContentAlignment.MiddleLeft;
            this.rtfCmdClear.BackColor = Color.White;
            this.rtfCmdClear.Image = Properties.Resources.clear161;
            this.rtfCmdClear.ImageAlignment = ContentAlignment.MiddleCenter;
            this.rtfCmdClear.Location = new Point(493, 92);
            this.rtfCmdClear.Name = "rtfCmdClear";
            this.rtfCmdClear.Size = new Size(26, 26);
            this.rtfCmdClear.TabIndex = 20;
            this.rtfCmdClear.ThemeName = "TelerikMetro";
            this.rtfCmdClear.Click += new EventHandler(this.rtfCmdClear_Click);
            this.intBackgroundTransparent.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.intBackgroundTransparent.Location = new Point(473, 402);
            this.intBackgroundTransparent.Name = "intBackgroundTransparent";
            this.intBackgroundTransparent.NullableValue = new Decimal(80);
            this.intBackgroundTransparent.Size = new Size(52, 26);
            this.intBackgroundTransparent.TabIndex = 192;
            this.intBackgroundTransparent.TabStop = false;
            this.intBackgroundTransparent.TextAlignment = HorizontalAlignment.Right;
            this.intBackgroundTransparent.ThemeName = "TelerikMetro";
            this.intBackgroundTransparent.ThousandsSeparator = true;
            this.intBackgroundTransparent.Value = new Decimal(80);
            this.lblTop.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblTop.ForeColor = Color.FromArgb(64, 64, 64);
            this.lblTop.Location = new Point(531, 345);
            this.lblTop.Name = "lblTop";
            this.lblTop.Size = new Size(30, 21);
            this.lblTop.TabIndex = 157;
            this.lblTop.Text = "Top";
            this.lblTop.TextAlignment = ContentAlignment.MiddleLeft;
            this.intReplicateInterval.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.intReplicateInterval.Location = new Point(473, 484);
            this.intReplicateInterval.Maximum = new Decimal(new int[4]
      {
        10,
        0,
        0,
        0
      });
            this.intReplicateInterval.Name = "intReplicateInterval";
            this.intReplicateInterval.Size = new Size(52, 26);
            this.intReplicateInterval.TabIndex = 197;
            this.intReplicateInterval.TabStop = false;
            this.intReplicateInterval.TextAlignment = HorizontalAlignment.Right;
            this.intReplicateInterval.ThemeName = "TelerikMetro";
            this.intReplicateInterval.ThousandsSeparator = true;
            this.rtfSpnTransparent.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.rtfSpnTransparent.Location = new Point(648, 86);
            this.rtfSpnTransparent.Maximum = new Decimal(new int[4]
      {
        128,
        0,
        0,
        0
      });
            this.rtfSpnTransparent.Name = "rtfSpnTransparent";
            this.rtfSpnTransparent.Size = new Size(52, 26);
            this.rtfSpnTransparent.TabIndex = 21;
            this.rtfSpnTransparent.TabStop = false;
            this.rtfSpnTransparent.TextAlignment = HorizontalAlignment.Right;
            this.rtfSpnTransparent.ThemeName = "TelerikMetro";
            this.rtfSpnTransparent.ThousandsSeparator = true;
            this.rtfSpnTransparent.ValueChanged += new EventHandler(this.rtfSpnTransparent_ValueChanged);
            this.rtfSpnTransparent.KeyDown += new KeyEventHandler(this.rtfSpnTransparent_KeyDown);
            this.lblReplicateInterval.AutoSize = false;
            this.lblReplicateInterval.Enabled = false;
            this.lblReplicateInterval.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblReplicateInterval.ForeColor = Color.FromArgb(64, 64, 64);
            this.lblReplicateInterval.Location = new Point(229, 477);
            this.lblReplicateInterval.Name = "lblReplicateInterval";
            this.lblReplicateInterval.Size = new Size(235, 38);
            this.lblReplicateInterval.TabIndex = 198;
            this.lblReplicateInterval.Text = "Replicate Interval";
            this.lblReplicateInterval.TextAlignment = ContentAlignment.MiddleLeft;
            this.intTop.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.intTop.Location = new Point(637, 342);
            this.intTop.Maximum = new Decimal(new int[4]
      {
        128,
        0,
        0,
        0
      });
            this.intTop.Name = "intTop";
            this.intTop.Size = new Size(58, 26);
            this.intTop.TabIndex = 27;
            this.intTop.TabStop = false;
            this.intTop.TextAlignment = HorizontalAlignment.Right;
            this.intTop.ThemeName = "TelerikMetro";
            this.intTop.ThousandsSeparator = true;
            this.rtfCmdFontColorDisplay.ImageAlignment = ContentAlignment.MiddleCenter;
            this.rtfCmdFontColorDisplay.Location = new Point(424, 92);
            this.rtfCmdFontColorDisplay.Name = "rtfCmdFontColorDisplay";
            this.rtfCmdFontColorDisplay.Size = new Size(33, 26);
            this.rtfCmdFontColorDisplay.TabIndex = 18;
            this.rtfCmdFontColorDisplay.ThemeName = "TelerikMetro";
            this.rtfCmdFontColorDisplay.Click += new EventHandler(this.rtfCmdFontColor_Click);
            this.picCoordination.Image = Properties.Resources.coord_screen;
            this.picCoordination.Location = new Point(531, 377);
            this.picCoordination.Name = "picCoordination";
            this.picCoordination.Size = new Size(164, 104);
            this.picCoordination.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picCoordination.TabIndex = 159;
            this.picCoordination.TabStop = false;
            this.rtfCmdFontColor.BackColor = Color.White;
            this.rtfCmdFontColor.Image = Properties.Resources.color_pal;
            this.rtfCmdFontColor.ImageAlignment = ContentAlignment.MiddleCenter;
            this.rtfCmdFontColor.Location = new Point(456, 92);
            this.rtfCmdFontColor.Name = "rtfCmdFontColor";
            this.rtfCmdFontColor.Size = new Size(26, 26);
            this.rtfCmdFontColor.TabIndex = 19;
            this.rtfCmdFontColor.ThemeName = "TelerikMetro";
            this.rtfCmdFontColor.Click += new EventHandler(this.rtfCmdFontColor_Click);
            this.rtfAlignCenter.Image = Properties.Resources.aligncenter161;
            this.rtfAlignCenter.Location = new Point(367, 92);
            this.rtfAlignCenter.Name = "rtfAlignCenter";
            this.rtfAlignCenter.Size = new Size(26, 26);
            this.rtfAlignCenter.TabIndex = 16;
            this.rtfAlignCenter.ThemeName = "TelerikMetro";
            this.rtfAlignCenter.ToggleStateChanged += new StateChangedEventHandler(this.rtfAlignCenter_ToggleStateChanged);
            this.rtfAlignLeft.Image = Properties.Resources.alignleft161;
            this.rtfAlignLeft.Location = new Point(342, 92);
            this.rtfAlignLeft.Name = "rtfAlignLeft";
            this.rtfAlignLeft.Size = new Size(26, 26);
            this.rtfAlignLeft.TabIndex = 15;
            this.rtfAlignLeft.ThemeName = "TelerikMetro";
            this.rtfAlignLeft.ToggleStateChanged += new StateChangedEventHandler(this.rtfAlignLeft_ToggleStateChanged);
            this.rtfToggleItalic.Image = Properties.Resources.italic161;
            this.rtfToggleItalic.Location = new Point(309, 92);
            this.rtfToggleItalic.Name = "rtfToggleItalic";
            this.rtfToggleItalic.Size = new Size(26, 26);
            this.rtfToggleItalic.TabIndex = 14;
            this.rtfToggleItalic.ThemeName = "TelerikMetro";
            this.rtfToggleItalic.ToggleStateChanged += new StateChangedEventHandler(this.rtfToggleItalic_ToggleStateChanged);
            this.rtfCboFontName.DropDownStyle = RadDropDownStyle.DropDownList;
            this.rtfCboFontName.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.rtfCboFontName.Location = new Point(25, 93);
            this.rtfCboFontName.Name = "rtfCboFontName";
            this.rtfCboFontName.Size = new Size(186, 24);
            this.rtfCboFontName.TabIndex = 11;
            this.rtfCboFontName.ThemeName = "TelerikMetro";
            this.rtfCboFontName.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.rtfCboFontName_SelectedIndexChanged);
            this.rtfSpnFontSize.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.rtfSpnFontSize.Location = new Point(217, 92);
            this.rtfSpnFontSize.Maximum = new Decimal(new int[4]
      {
        128,
        0,
        0,
        0
      });
            this.rtfSpnFontSize.Name = "rtfSpnFontSize";
            this.rtfSpnFontSize.Size = new Size(52, 26);
            this.rtfSpnFontSize.TabIndex = 12;
            this.rtfSpnFontSize.TabStop = false;
            this.rtfSpnFontSize.TextAlignment = HorizontalAlignment.Right;
            this.rtfSpnFontSize.ThemeName = "TelerikMetro";
            this.rtfSpnFontSize.ThousandsSeparator = true;
            this.rtfSpnFontSize.ValueChanged += new EventHandler(this.rtfSpnFontSize_ValueChanged);
            this.rtfSpnFontSize.KeyDown += new KeyEventHandler(this.rtfSpnFontSize_KeyDown);
            this.rtfToggleBold.Image = Properties.Resources.bold161;
            this.rtfToggleBold.Location = new Point(284, 92);
            this.rtfToggleBold.Name = "rtfToggleBold";
            this.rtfToggleBold.Size = new Size(26, 26);
            this.rtfToggleBold.TabIndex = 13;
            this.rtfToggleBold.ThemeName = "TelerikMetro";
            this.rtfToggleBold.ToggleStateChanged += new StateChangedEventHandler(this.rtfToggleBold_ToggleStateChanged);
            if (this.rtfMain != null) { this.rtfMain.BackColor = SystemColors.Window;
            this.rtfMain.Location = new Point(25, 153);
            this.rtfMain.Name = "rtfMain";
            this.rtfMain.Size = new Size(675, 154);
            this.rtfMain.TabIndex = 24; }
            this.panHidden.Controls.Add(this.intTransparent);
            this.panHidden.Controls.Add(this.txtWaterMark);
            this.panHidden.Controls.Add(this.lblColor);
            this.panHidden.Controls.Add(this.cmdColor);
            this.panHidden.Controls.Add(this.lblAlign);
            this.panHidden.Controls.Add(this.lblWMText);
            this.panHidden.Controls.Add(this.chkItalic);
            this.panHidden.Controls.Add(this.lblFontSize);
            this.panHidden.Controls.Add(this.panCenter);
            this.panHidden.Controls.Add(this.chkBold);
            this.panHidden.Controls.Add(this.lblFontName);
            this.panHidden.Controls.Add(this.intFontSize);
            this.panHidden.Controls.Add(this.cboFontList);
            this.panHidden.Controls.Add(this.cmdWMColor);
            this.panHidden.Controls.Add(this.lblTransparent);
            this.panHidden.Location = new Point(198, 48);
            this.panHidden.Name = "panHidden";
            this.panHidden.Size = new Size(59, 35);
            this.panHidden.TabIndex = 160;
            this.panHidden.Visible = false;
            this.intTransparent.Enabled = false;
            this.intTransparent.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.intTransparent.Location = new Point(145, 192);
            this.intTransparent.Name = "intTransparent";
            this.intTransparent.Size = new Size(58, 26);
            this.intTransparent.TabIndex = 23;
            this.intTransparent.TabStop = false;
            this.intTransparent.TextAlignment = HorizontalAlignment.Right;
            this.intTransparent.ThemeName = "TelerikMetro";
            this.intTransparent.ThousandsSeparator = true;
            this.txtWaterMark.AcceptsReturn = true;
            this.txtWaterMark.AllowDrop = true;
            this.txtWaterMark.AutoSize = false;
            this.txtWaterMark.Enabled = false;
            this.txtWaterMark.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtWaterMark.Location = new Point(84, 12);
            this.txtWaterMark.MaxLength = 1024;
            this.txtWaterMark.Multiline = true;
            this.txtWaterMark.Name = "txtWaterMark";
            this.txtWaterMark.Size = new Size(36, 28);
            this.txtWaterMark.TabIndex = 11;
            this.txtWaterMark.ThemeName = "TelerikMetro";
            this.txtWaterMark.TextChanged += new EventHandler(this.txtWaterMark_TextChanged);
            this.lblColor.AutoSize = false;
            this.lblColor.Enabled = false;
            this.lblColor.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblColor.ForeColor = Color.FromArgb(64, 64, 64);
            this.lblColor.Location = new Point(3, 143);
            this.lblColor.Name = "lblColor";
            this.lblColor.Size = new Size(58, 38);
            this.lblColor.TabIndex = 144;
            this.lblColor.Text = "Color";
            this.lblColor.TextAlignment = ContentAlignment.MiddleLeft;
            this.cmdColor.Image = Properties.Resources.color_pal;
            this.cmdColor.ImageAlignment = ContentAlignment.MiddleCenter;
            this.cmdColor.Location = new Point(171, 146);
            this.cmdColor.Name = "cmdColor";
            this.cmdColor.Size = new Size(39, 29);
            this.cmdColor.TabIndex = 22;
            this.cmdColor.ThemeName = "TelerikMetro";
            this.cmdColor.Click += new EventHandler(this.cmdColor_Click);
            this.lblAlign.AutoSize = false;
            this.lblAlign.Enabled = false;
            this.lblAlign.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblAlign.ForeColor = Color.FromArgb(64, 64, 64);
            this.lblAlign.Location = new Point(6, 227);
            this.lblAlign.Name = "lblAlign";
            this.lblAlign.Size = new Size(55, 38);
            this.lblAlign.TabIndex = 148;
            this.lblAlign.Text = "Align";
        }
    }
}
