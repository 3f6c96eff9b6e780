/*
 * Shows license usage in a dialog: a date taken from a Unix timestamp, the purchased and used
 * counts, and a grid of used serial numbers parsed from a comma-separated string. The constructor
 * first shows a wait form, then stores its arguments, builds the controls, fills them in
 * InitializeStep and sets localized captions in InitializeLanguage. The wait form is disposed in
 * the Load handler, so it covers the whole build. Both the OK button and Escape close the dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WaitForms;
using FolderProtect.Properties;

namespace FolderProtect
{
	public class frmLicenseAvailable : Telerik.WinControls.UI.RadForm
	{
		#region Variable

		int dwPurchaseCount = 0;
		int dwUsedCount = 0;
		/// <summary>
		/// Zero means no date, and lblDate is then left blank.
		/// </summary>
		long dwUnixExpireDate = 0;
		/// <summary>
		/// Comma-separated serials. Empty entries are skipped, so "A,,B" gives two rows.
		/// </summary>
		string szSerialNoList = "";

		/// <summary>
		/// Created in the constructor and disposed in the Load handler.
		/// </summary>
		private WaitForms.WaitForm Frm_WaitForm;

		#endregion

		#region Define Control

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panBottom;
		private Telerik.WinControls.UI.RadButton cmdOK;
		private Telerik.WinControls.UI.RadLabel lblDate_c;
		private Telerik.WinControls.Themes.TelerikMetroTheme telerikMetroTheme1;
		private Telerik.WinControls.UI.RadLabel lblPurchaseCount_c;
		private Telerik.WinControls.UI.RadLabel lblUsedCount_c;
		private Telerik.WinControls.UI.RadLabel radLabel3;
		private Telerik.WinControls.UI.RadGridView gridList;
		private Telerik.WinControls.UI.RadLabel lblUsedCount;
		private Telerik.WinControls.UI.RadLabel lblPurchaseCount;
		private Telerik.WinControls.UI.RadLabel lblDate;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			Telerik.WinControls.UI.GridViewTextBoxColumn gridViewSerialNo = new Telerik.WinControls.UI.GridViewTextBoxColumn();
			Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
			this.panBottom = new System.Windows.Forms.Panel();
			this.cmdOK = new Telerik.WinControls.UI.RadButton();
			this.lblDate_c = new Telerik.WinControls.UI.RadLabel();
			this.telerikMetroTheme1 = new Telerik.WinControls.Themes.TelerikMetroTheme();
			this.lblPurchaseCount_c = new Telerik.WinControls.UI.RadLabel();
			this.lblUsedCount_c = new Telerik.WinControls.UI.RadLabel();
			this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
			this.gridList = new Telerik.WinControls.UI.RadGridView();
			this.lblUsedCount = new Telerik.WinControls.UI.RadLabel();
			this.lblPurchaseCount = new Telerik.WinControls.UI.RadLabel();
			this.lblDate = new Telerik.WinControls.UI.RadLabel();
			this.panBottom.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cmdOK)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblDate_c)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblPurchaseCount_c)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblUsedCount_c)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridList.MasterTemplate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblUsedCount)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblPurchaseCount)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblDate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// panBottom
			// 
			this.panBottom.Controls.Add(this.cmdOK);
			this.panBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panBottom.Location = new System.Drawing.Point(0, 265);
			this.panBottom.Name = "panBottom";
			this.panBottom.Size = new System.Drawing.Size(792, 50);
			this.panBottom.TabIndex = 2;
			// 
			// cmdOK
			// 
			this.cmdOK.Font = new System.Drawing.Font("Segoe UI", 9.75F);
			this.cmdOK.Location = new System.Drawing.Point(343, 8);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.Size = new System.Drawing.Size(120, 32);
			this.cmdOK.TabIndex = 3;
			this.cmdOK.Text = "OK";
			this.cmdOK.ThemeName = "TelerikMetro";
			this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
			// 
			// lblDate_c
			// 
			this.lblDate_c.Font = new System.Drawing.Font("Segoe UI", 9.75F);
			this.lblDate_c.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.lblDate_c.Location = new System.Drawing.Point(25, 28);
			this.lblDate_c.Name = "lblDate_c";
			this.lblDate_c.Size = new System.Drawing.Size(91, 21);
			this.lblDate_c.TabIndex = 39;
			this.lblDate_c.Text = "Purchase Date";
			this.lblDate_c.ThemeName = "ControlDefault";
			// 
			// lblPurchaseCount_c
			// 
			this.lblPurchaseCount_c.Font = new System.Drawing.Font("Segoe UI", 9.75F);
			this.lblPurchaseCount_c.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.lblPurchaseCount_c.Location = new System.Drawing.Point(25, 66);
			this.lblPurchaseCount_c.Name = "lblPurchaseCount_c";
			this.lblPurchaseCount_c.Size = new System.Drawing.Size(97, 21);
			this.lblPurchaseCount_c.TabIndex = 40;
			this.lblPurchaseCount_c.Text = "Purchase count";
			this.lblPurchaseCount_c.ThemeName = "ControlDefault";
			// 
			// lblUsedCount_c
			// 
			this.lblUsedCount_c.Font = new System.Drawing.Font("Segoe UI", 9.75F);
			this.lblUsedCount_c.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.lblUsedCount_c.Location = new System.Drawing.Point(25, 103);
			this.lblUsedCount_c.Name = "lblUsedCount_c";
			this.lblUsedCount_c.Size = new System.Drawing.Size(76, 21);
			this.lblUsedCount_c.TabIndex = 41;
			this.lblUsedCount_c.Text = "Used Count";
			this.lblUsedCount_c.ThemeName = "ControlDefault";
			// 
			// radLabel3
			// 
			this.radLabel3.Font = new System.Drawing.Font("Segoe UI", 9.75F);
			this.radLabel3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.radLabel3.Location = new System.Drawing.Point(404, 12);
			this.radLabel3.Name = "radLabel3";
			this.radLabel3.Size = new System.Drawing.Size(112, 21);
			this.radLabel3.TabIndex = 42;
			this.radLabel3.Text = "Used Serial no list";
			this.radLabel3.ThemeName = "ControlDefault";
			// 
			// gridList
			// 
			this.gridList.AllowDrop = true;
			this.gridList.Font = new System.Drawing.Font("Segoe UI", 9.75F);
			this.gridList.Location = new System.Drawing.Point(415, 39);
			// 
			// gridList
			// 
			this.gridList.MasterTemplate.AllowAddNewRow = false;
			this.gridList.MasterTemplate.AllowCellContextMenu = false;
			this.gridList.MasterTemplate.AllowColumnHeaderContextMenu = false;
			this.gridList.MasterTemplate.AllowDragToGroup = false;
			this.gridList.MasterTemplate.AllowRowHeaderContextMenu = false;
			gridViewSerialNo.HeaderText = "SerialNo";
			gridViewSerialNo.Name = "SerialNo";
			gridViewSerialNo.ReadOnly = true;
			gridViewSerialNo.Width = 300;
			this.gridList.MasterTemplate.Columns.Add(gridViewSerialNo);
			this.gridList.MasterTemplate.MultiSelect = true;
			this.gridList.MasterTemplate.ShowGroupedColumns = true;
			this.gridList.MasterTemplate.ViewDefinition = tableViewDefinition1;
			this.gridList.Name = "gridList";
			this.gridList.ShowGroupPanel = false;
			this.gridList.ShowNoDataText = false;
			this.gridList.Size = new System.Drawing.Size(340, 189);
			this.gridList.TabIndex = 43;
			this.gridList.ThemeName = "TelerikMetro";
			// 
			// lblUsedCount
			// 
			this.lblUsedCount.Font = new System.Drawing.Font("Segoe UI", 9.75F);
			this.lblUsedCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.lblUsedCount.Location = new System.Drawing.Point(221, 103);
			this.lblUsedCount.Name = "lblUsedCount";
			this.lblUsedCount.Size = new System.Drawing.Size(76, 21);
			this.lblUsedCount.TabIndex = 46;
			this.lblUsedCount.Text = "Used Count";
			this.lblUsedCount.ThemeName = "ControlDefault";
			// 
			// lblPurchaseCount
			// 
			this.lblPurchaseCount.Font = new System.Drawing.Font("Segoe UI", 9.75F);
			this.lblPurchaseCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.lblPurchaseCount.Location = new System.Drawing.Point(221, 66);
			this.lblPurchaseCount.Name = "lblPurchaseCount";
			this.lblPurchaseCount.Size = new System.Drawing.Size(97, 21);
			this.lblPurchaseCount.TabIndex = 45;
			this.lblPurchaseCount.Text = "Purchase count";
			this.lblPurchaseCount.ThemeName = "ControlDefault";
			// 
			// lblDate
			// 
			this.lblDate.Font = new System.Drawing.Font("Segoe UI", 9.75F);
			this.lblDate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.lblDate.Location = new System.Drawing.Point(221, 28);
			this.lblDate.Name = "lblDate";
			this.lblDate.Size = new System.Drawing.Size(91, 21);
			this.lblDate.TabIndex = 44;
			this.lblDate.Text = "Purchase Date";
			this.lblDate.ThemeName = "ControlDefault";
			// 
			// frmLicenseAvailable
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(792, 315);
			this.ControlBox = false;
			this.Controls.Add(this.lblUsedCount);
			this.Controls.Add(this.lblPurchaseCount);
			this.Controls.Add(this.lblDate);
			this.Controls.Add(this.gridList);
			this.Controls.Add(this.radLabel3);
			this.Controls.Add(this.lblUsedCount_c);
			this.Controls.Add(this.lblPurchaseCount_c);
			this.Controls.Add(this.lblDate_c);
			this.Controls.Add(this.panBottom);
			this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
			this.KeyPreview = true;
			this.Name = "frmLicenseAvailable";
			this.RootElement.ApplyShapeToControl = true;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "";
			this.ThemeName = "TelerikMetro";
			this.Load += new System.EventHandler(this.frmLicenseAvailable_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmLicenseAvailable_KeyDown);
			this.panBottom.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.cmdOK)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblDate_c)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblPurchaseCount_c)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblUsedCount_c)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridList.MasterTemplate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblUsedCount)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblPurchaseCount)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblDate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region Windows 탐색기스타일 폼

		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams cp = base.CreateParams;
				// 0x80 is WS_EX_TOOLWINDOW, which keeps the window out of the Alt+Tab list.
				cp.ExStyle |= 0x00000080; //do not show in Alt+TAB 
				return cp;
			}
		}

		#endregion

		#region 폼 생성자

		public frmLicenseAvailable(int dwPurchaseCount, int dwUsedCount, long dwUnixExpireDate, string szSerialNoList)
		{
			// Shown with this form as owner before any controls exist, and kept open until Load
			// fires.
			Frm_WaitForm = new WaitForm();
			Frm_WaitForm.Show(this);

			this.Activate();

			// These fields must be set before InitializeStep, which reads all four.
			this.dwPurchaseCount = dwPurchaseCount;
			this.dwUsedCount = dwUsedCount;
			this.dwUnixExpireDate = dwUnixExpireDate;
			this.szSerialNoList = szSerialNoList;

			InitializeComponent();
			InitializeStep();
			// Runs after InitializeStep so localized captions replace the designer texts. The
			// value labels filled there are left untouched.
			InitializeLanguage();

			// Center Main
			clsCommon.main.CenterForm(this);

			TopMost = true;
		}

		#endregion

		#region Initialize

		private void InitializeStep()
		{
			this.Icon = Resources.ScreenWatermark;

			this.panBottom.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;

			// A nonzero timestamp is converted and shown as a short date in the current culture.
			if (dwUnixExpireDate != 0)
			{
				DateTime dtExpireDate;
				dtExpireDate = clsCommon.main.UnixTimeStampToDateTime(dwUnixExpireDate);

				this.lblDate.Text = dtExpireDate.ToShortDateString();
			}
			else
			{
				this.lblDate.Text = "";
			}

			this.lblPurchaseCount.Text = dwPurchaseCount.ToString();
			this.lblUsedCount.Text = dwUsedCount.ToString();

			this.gridList.Columns[0].ReadOnly = true;
			this.gridList.Columns[0].WrapText = true;
			this.gridList.Columns[0].IsVisible = true;

			this.gridList.TableElement.TableHeaderHeight = clsGlobal.clsGlobal.g_RowHeaderHeight_medium;
			this.gridList.TableElement.RowHeight = clsGlobal.clsGlobal.g_RowHeight_medium;
			this.gridList.AllowDeleteRow = false;
			this.gridList.AllowColumnReorder = false;
			this.gridList.AutoSizeRows = true;
			this.gridList.MasterView.TableHeaderRow.MinHeight = clsGlobal.clsGlobal.g_RowHeight_medium;

			// Batches the row adds so the grid redraws once at EndUpdate.
			gridList.BeginUpdate();
			foreach (string szSerial in szSerialNoList.Split(','))
			{
				// An empty list "" splits into one empty string, which is skipped here, so the
				// grid stays empty.
				if (szSerial.Length <= 0)
				{
					continue;
				}

				this.gridList.Rows.Add(szSerial);
			}
			gridList.EndUpdate();
		}

		private void InitializeLanguage()
		{
			this.Text = clsLang.clsLang.msg_license_usage_info;

			this.lblDate_c.Text = clsLang.clsLang.msg_purchase_date;
			this.lblPurchaseCount_c.Text = clsLang.clsLang.msg_purchase_times;
			this.lblUsedCount_c.Text = clsLang.clsLang.msg_purchase_installed;
			this.cmdOK.Text = clsLang.clsLang.msg_ok;

			this.gridList.Columns[0].HeaderText = clsLang.clsLang.msg_serialno;
		}

		#endregion

		#region OK 버튼

		private void cmdOK_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		#endregion

		#region Key 다운 이벤트

		/// <summary>
		/// 키보드 Escape
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void frmLicenseAvailable_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				// Escape reuses the OK path, and the handler ignores its arguments.
				cmdOK_Click(sender, null);
			}
		}
		#endregion

		private void frmLicenseAvailable_Load(object sender, EventArgs e)
		{
			Frm_WaitForm.Dispose();
		}
	}
}
