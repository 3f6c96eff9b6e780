/*
 * Runs the watermark wizard as a sequence of step panels that edit wm_data and then write it as
 * JSON. curPanelIndex holds the current step, and each navigation handler calls SaveStep before
 * leaving a step. SaveStep copies the visible editors into wm_data, so every step is already in
 * wm_data when the preview is rendered or ApplyWatermark writes the file in force. The four text
 * tabs share one set of editors, and so do the four image tabs. On a tab change the editors are
 * saved under the old tab's name (l_WM_Text_Name or l_WM_Image_Name) and then refilled from the
 * new tab. The hotkey is written to Option.ini and to mainOption, and only after the watermark
 * file was written.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace FolderProtect
{
    public partial class frmScreenWatermarkMain
    {
        /// <summary>
        /// The watermark in force, as CreateJSONFileForWatermark writes it, in the product's data
        /// folder (WatermarkFilePath). The form reads it back when it loads.
        /// </summary>
        private const string c_WatermarkFile = "Watermark.json";
        // The preview writes the watermark here and hands it to the renderer, which writes its
        // result to the second file.
        private const string c_PreviewFile = "WatermarkPreview.json";
        private const string c_PreviewResultFile = "WatermarkPreview.bmp";
        // Download of the tool that reads invisible watermarks; lblInvisibleWM_03 shows it.
        private const string c_InspectToolLink = "http://www.downloads.example/download/InspectGUI.exe";

        // The steps of panCreate, in the order of its menu.
        private const int c_Step_Text = 0;
        private const int c_Step_Invisible = 1;
        private const int c_Step_Image = 2;
        private const int c_Step_Preview = 3;
        private const int c_Step_Other = 4;
        /// <summary>
        /// Final is reached only through ApplyWatermark; ShowPanel, cmdNext_Click, lblMenu00_Click
        /// and cmdCancel_Click compare against it to treat the finished wizard differently.
        /// </summary>
        private const int c_Step_Final = 5;

        // wm_data as it was when the wizard opened; Cancel puts it back.
        private TypeWatermark l_prevWMData;
        /// <summary>
        /// Built again on every ShowMetaMenu call, so the menu text always comes from clsLang as it
        /// is at that moment.
        /// </summary>
        private ContextMenuStrip mnuMetaText;

        /// <summary>
        /// The path is built on each read from the shared data folder; ApplyWatermark writes to it.
        /// </summary>
        private static string WatermarkFilePath
        {
            get { return Path.Combine(clsGlobal.clsGlobal.g_ProgramDataProdFolder, c_WatermarkFile); }
        }

        /// <summary>
        /// The Win32 INI writer that SaveHotKeyData uses. CharSet.Unicode passes the section, key,
        /// value and path as UTF-16 strings.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Unicode)]
        private static extern bool WritePrivateProfileString(string lpAppName, string lpKeyName, string lpString, string lpFileName);

        #region "Wizard steps"

        /// <summary>
        /// Hides every step panel and greys every menu label, then shows the step of index, marks
        /// its label and sets the buttons for it.
        /// </summary>
        private void ShowPanel(int index)
        {
            // The two arrays run in parallel and are indexed by the c_Step_ constants, so index
            // must be 0 to 5. For example, c_Step_Image (2) shows pan01 and marks lblMenu01, and
            // c_Step_Final (5) shows panFinal with lblMenu04.
            Panel[] panels = { pan00, pan00_Inv, pan01, pan02, pan03, panFinal };
            RadLabel[] labels = { lblMenu00, lblMenu00_Inv, lblMenu01, lblMenu02, lblMenu03, lblMenu04 };
            // Every panel is reset first, so only the panel of index is visible when the method
            // returns.
            for (int i = 0; i < panels.Length; i++)
            {
                panels[i].Visible = false;
                labels[i].ForeColor = clsGlobal.clsGlobal.g_Unselect_TextColor;
            }

            panels[index].Visible = true;
            // The designer's colour of the menu labels.
            labels[index].ForeColor = Color.FromArgb(64, 64, 64);
            clsCommon.main.SetMarkLocation(picMenuMark, labels[index]);

            // Next on Other applies the watermark, and on Final closes the wizard.
            cmdPrev.Enabled = index > c_Step_Text && index < c_Step_Final;
            // The caption matches what cmdNext_Click will do: on Other it calls ApplyWatermark,
            // and on Final it calls CloseCreate. Prev above is off on Text because nothing comes
            // before it, and off on Final because the watermark is already written.
            if (index == c_Step_Other)
            {
                cmdNext.Text = clsLang.clsLang.msg_watermark_apply;
            }
            else if (index == c_Step_Final)
            {
                cmdNext.Text = clsLang.clsLang.msg_ok;
            }
            else
            {
                cmdNext.Text = clsLang.clsLang.msg_next;
            }
            // On Final the only way out is Next (OK), which closes the wizard. Quit and Cancel are
            // hidden there.
            cmdQuitCreate.Visible = index < c_Step_Final;
            cmdCancel.Visible = index < c_Step_Final;
        }

        /// <summary>
        /// Copies what the step shows into wm_data.
        /// </summary>
        private void SaveStep(int index)
        {
            // Preview and Final have no editors, so nothing is saved for them. Every handler that
            // leaves a step before Final calls this first, so a step keeps its edits whichever way
            // it is left.
            switch (index)
            {
                case c_Step_Text:
                    // Saves only the layer of the selected text tab. The other tabs were saved
                    // when they were left, in pagText_SelectedPageChanging.
                    SaveToTemporaryWMText(l_WM_Text_Name);
                    break;
                case c_Step_Invisible:
                    wm_data.InvisibleWM = txtInvisibleWM.Text;
                    break;
                case c_Step_Image:
                    SaveToTemporaryWMImage(l_WM_Image_Name);
                    break;
                case c_Step_Other:
                    // Stored as 1 or 0, the values cmdCreate_Click reads back with == 1.
                    wm_data.isGuideLine = (chkIsGuideLine.Checked) ? 1 : 0;
                    wm_data.isUsed = (chkIsStartWatermark.Checked) ? 1 : 0;
                    break;
            }
        }

        private void cmdCreate_Click(object sender, EventArgs e)
        {
            // A new snapshot is taken each time the wizard opens. After Quit and a reopen, Cancel
            // therefore goes back to the edits Quit kept, not to Watermark.json.
            l_prevWMData = wm_data;
            // The layers shown are those of the selected tabs, which l_WM_Text_Name and
            // l_WM_Image_Name follow.
            ShowFromTemporaryWMText(l_WM_Text_Name);
            ShowFromTemporaryWMImage(l_WM_Image_Name);
            // A null InvisibleWM, which LoadWatermarkFromFile gives for a missing key, shows as an
            // empty box.
            txtInvisibleWM.Text = wm_data.InvisibleWM ?? "";
            chkIsGuideLine.Checked = wm_data.isGuideLine == 1;
            chkIsStartWatermark.Checked = wm_data.isUsed == 1;

            panMain.Visible = false;
            panCreate.Visible = true;
            // The wizard always opens on the first step, whatever step showed when it was last
            // closed.
            curPanelIndex = c_Step_Text;
            ShowPanel(curPanelIndex);
        }

        private void cmdNext_Click(object sender, EventArgs e)
        {
            // On Final the watermark is already saved, so OK only closes the wizard.
            if (curPanelIndex == c_Step_Final)
            {
                CloseCreate();
                return;
            }
            // Saves the step being left. On Other this must come before ApplyWatermark so that the
            // two check boxes are in the file it writes.
            SaveStep(curPanelIndex);
            if (curPanelIndex == c_Step_Other)
            {
                // ApplyWatermark moves to Final by itself, and only when the file was written. If
                // writing fails, the wizard stays on Other.
                ApplyWatermark();
                return;
            }
            // Moves from Text (0) to Invisible (1), Image (2), Preview (3) and Other (4). Other
            // never gets here because of the return above.
            curPanelIndex++;
            if (curPanelIndex == c_Step_Preview)
            {
                // The preview is rendered only on the way forward from Image, after SaveStep
                // stored the image layer, so it shows every earlier step. Going back to Preview
                // with Prev does not render again.
                PreviewWatermark();
            }
            // The Preview step is shown even if PreviewWatermark failed, because its errors are
            // reported inside it and not returned.
            ShowPanel(curPanelIndex);
        }

        private void cmdPrev_Click(object sender, EventArgs e)
        {
            // Prev is enabled only on steps 1 to 4, so after the decrement curPanelIndex stays
            // between Text and Preview.
            SaveStep(curPanelIndex);
            curPanelIndex--;
            ShowPanel(curPanelIndex);
        }

        /// <summary>
        /// Leaves the wizard keeping the edits in wm_data, unsaved; cmdCreate goes on with them.
        /// </summary>
        private void cmdQuitCreate_Click(object sender, EventArgs e)
        {
            // Saves the shown step so its edits are not lost. Watermark.json is not written and
            // the hotkey is not saved.
            SaveStep(curPanelIndex);
            CloseCreate();
        }

        /// <summary>
        /// Also the back button cmdToHome05. Before Final the edits are dropped after a
        /// confirmation; on Final the watermark is already saved.
        /// </summary>
        private void cmdCancel_Click(object sender, EventArgs e)
        {
            if (curPanelIndex < c_Step_Final)
            {
                // Any answer but Yes leaves the wizard open on the same step with its edits.
                if (clsCommon.main.ShowMyMessageBox(this, clsLang.clsLang.msg_watermark_cancel_setting, MessageBoxButtons.YesNo, clsCommon.main.MessageType.Warning, "") != DialogResult.Yes)
                {
                    return;
                }
                // Restores the snapshot taken in cmdCreate_Click. The layer editors are refilled
                // from it the next time the wizard opens.
                wm_data = l_prevWMData;
                // The hotkey controls go back to what Option.ini holds.
                LoadHotKeyData();
            }
            CloseCreate();
        }

        private void lblMenu00_Click(object sender, EventArgs e)
        {
            // After the watermark is applied, the menu no longer moves the wizard; only OK leaves
            // Final.
            if (curPanelIndex == c_Step_Final)
            {
                return;
            }
            // Jumping back to the first step saves the current step, as Prev does.
            SaveStep(curPanelIndex);
            curPanelIndex = c_Step_Text;
            ShowPanel(curPanelIndex);
        }

        private void CloseCreate()
        {
            // curPanelIndex and wm_data are left as they are; cmdCreate_Click resets the step the
            // next time the wizard opens.
            panCreate.Visible = false;
            panMain.Visible = true;
        }

        /// <summary>
        /// Saves wm_data as the watermark in force, and the hotkey to Option.ini, and shows the
        /// final step.
        /// </summary>
        private void ApplyWatermark()
        {
            // WriteWatermarkFile has already logged and shown any failure. The hotkey is saved
            // only once the watermark file was written, so a failed apply changes neither file.
            if (WriteWatermarkFile(WatermarkFilePath) == false)
            {
                return;
            }
            SaveHotKeyData();
            lblFinalInfo.Text = clsLang.clsLang.msg_wm_complete;
            curPanelIndex = c_Step_Final;
            ShowPanel(curPanelIndex);
        }

        /// <summary>
        /// Writes wm_data as JSON to a preview file and has Prevmywm.dll render it.
        /// </summary>
        private void PreviewWatermark()
        {
            // The preview files sit in the same data folder as Watermark.json but have their own
            // names, so a preview never replaces the watermark in force.
            string szSource = Path.Combine(clsGlobal.clsGlobal.g_ProgramDataProdFolder, c_PreviewFile);
            string szDestination = Path.Combine(clsGlobal.clsGlobal.g_ProgramDataProdFolder, c_PreviewResultFile);
            // If the JSON cannot be written, no render is tried.
            if (WriteWatermarkFile(szSource) == false)
            {
                return;
            }
            try
            {
                // Only the three loading errors are caught below; any other exception from this
                // call goes on to the caller.
                WatermarkPreview(szSource, szDestination);
            }
            catch (Exception ex) when (ex is DllNotFoundException || ex is EntryPointNotFoundException || ex is BadImageFormatException)
            {
                // The DLL is loaded on this first call, so a missing or broken one shows up here.
                clsLog.main.WriteLogFile("Error on Watermark Preview: " + ex.Message, clsLog.main.LogType.Error);
                clsCommon.main.ShowMyMessageBox(this, string.Format(clsLang.clsLang.msg_com_error_01, "Watermark Preview"), MessageBoxButtons.OK, clsCommon.main.MessageType.Error, "");
            }
        }

        /// <summary>
        /// CreateJSONFileForWatermark, with the exceptions it lets through reported like its own
        /// failure.
        /// </summary>
        private bool WriteWatermarkFile(string szJsonFile)
        {
            try
            {
                // When CreateJSONFileForWatermark completes, its own result is returned. A false
                // result is passed on without a message from this method.
                return CreateJSONFileForWatermark(szJsonFile);
            }
            catch (Exception ex)
            {
                clsLog.main.WriteLogFile("Error on Create JSON for Watermarking: " + ex.Message, clsLog.main.LogType.Error);
                clsCommon.main.ShowMyMessageBox(this, string.Format(clsLang.clsLang.msg_com_error_01, "Create JSON for Watermarking"), MessageBoxButtons.OK, clsCommon.main.MessageType.Error, "");
                return false;
            }
        }

        /// <summary>
        /// Reads a file written by CreateJSONFileForWatermark back into wm_data (the
        /// UserLastInput fields, which it does not write, stay). A missing key reads as 0 or
        /// null. Returns false, leaving wm_data as it was, when the file is missing or unreadable.
        /// </summary>
        private bool LoadWatermarkFromFile(string szJsonFile)
        {
            // A missing file is not logged; only a parse or conversion failure is.
            if (File.Exists(szJsonFile) == false)
            {
                return false;
            }
            TypeWatermark data = wm_data;
            try
            {
                // ReadAllText drops the byte order mark that CreateJSONFileForWatermark writes.
                JObject json = JObject.Parse(File.ReadAllText(szJsonFile));
                // A value that is present but not a number, such as a text, makes the int cast
                // throw and takes the catch path.
                data.isUsed = JsonInt(json, "isUsed");
                data.isGuideLine = JsonInt(json, "isGuideLine");
                data.AccountID = (string)json["AccountID"];
                data.InvisibleWM = (string)json["InvisibleWM"];
                // The prefixes Text01_ to Text04_ and Img01_ to Img04_ keep the four layers of
                // each kind apart in one flat JSON object.
                data.wmText_01 = ReadWMText(json, "Text01_");
                data.wmText_02 = ReadWMText(json, "Text02_");
                data.wmText_03 = ReadWMText(json, "Text03_");
                data.wmText_04 = ReadWMText(json, "Text04_");
                data.wmImage_01 = ReadWMImage(json, "Img01_");
                data.wmImage_02 = ReadWMImage(json, "Img02_");
                data.wmImage_03 = ReadWMImage(json, "Img03_");
                data.wmImage_04 = ReadWMImage(json, "Img04_");
            }
            catch (Exception ex)
            {
                clsLog.main.WriteLogFile("Error on Read JSON for Watermarking: " + ex.Message, clsLog.main.LogType.Error);
                return false;
            }
            // wm_data is assigned only after every key has been read without an exception.
            wm_data = data;
            return true;
        }

        private static int JsonInt(JObject json, string szKey)
        {
            // json[szKey] is null for a missing key, and a JSON null casts to a null int? as well.
            // In both cases ?? turns the result into 0.
            return (int?)json[szKey] ?? 0;
        }

        // The key names are those CreateJSONFileForWatermark writes, some unlike the members.
        private static TypeWMText ReadWMText(JObject json, string szPrefix)
        {
            // Example: with szPrefix "Text02_", the box colour comes from "Text02_wmBoxColor" and
            // wmTextBoxTransparent from "Text02_wmBoxDensity".
            return new TypeWMText
            {
                isUsed = JsonInt(json, szPrefix + "isUsed"),
                wmText = (string)json[szPrefix + "wmText"],
                wmTextFontName = (string)json[szPrefix + "wmTextFontName"],
                wmTextFontSize = JsonInt(json, szPrefix + "wmTextFontSize"),
                wmTextStyle = JsonInt(json, szPrefix + "wmTextStyle"),
                wmTextColor = JsonInt(json, szPrefix + "wmTextColor"),
                wmTextAngle = JsonInt(json, szPrefix + "wmTextAngle"),
                wmTextPosition = JsonInt(json, szPrefix + "wmTextPosition"),
                wmTextPosition_x = JsonInt(json, szPrefix + "wmTextPosition_x"),
                wmTextPosition_y = JsonInt(json, szPrefix + "wmTextPosition_y"),
                wmTextDensity = JsonInt(json, szPrefix + "wmTextDensity"),
                wmTextAlign = JsonInt(json, szPrefix + "wmTextAlign"),
                wmTextIsBoxUsed = JsonInt(json, szPrefix + "wmIsBoxUsed"),
                wmTextBoxColor = JsonInt(json, szPrefix + "wmBoxColor"),
                wmTextBoxTransparent = JsonInt(json, szPrefix + "wmBoxDensity"),
                wmRepeat = JsonInt(json, szPrefix + "wmRepeat"),
                wmRepeatLineInt = JsonInt(json, szPrefix + "wmRepeatLineInt"),
                wmRepeatCount = JsonInt(json, szPrefix + "wmRepeatCount"),
                wmIsOutlineUsed = JsonInt(json, szPrefix + "wmIsOutlineUsed"),
                wmOutlineColor = JsonInt(json, szPrefix + "wmOutlineColor"),
                wmOutlineTransparent = JsonInt(json, szPrefix + "wmOutlineDensity"),
                wmOutlineWidth = JsonInt(json, szPrefix + "wmOutlineWidth"),
            };
        }

        private static TypeWMImage ReadWMImage(JObject json, string szPrefix)
        {
            // wmImageDensity holds the density as stored in the file. ShowFromTemporaryWMImage
            // turns it back into the transparency the form shows.
            return new TypeWMImage
            {
                isUsed = JsonInt(json, szPrefix + "isUsed"),
                wmImageFile = (string)json[szPrefix + "wmImageFile"],
                wmImageRatio = JsonInt(json, szPrefix + "wmImageRatio"),
                wmImagePosition = JsonInt(json, szPrefix + "wmImagePosition"),
                wmImagePosition_x = JsonInt(json, szPrefix + "wmImagePosition_x"),
                wmImagePosition_y = JsonInt(json, szPrefix + "wmImagePosition_y"),
                wmImageDensity = JsonInt(json, szPrefix + "wmImageDensity"),
            };
        }

        #endregion

        #region "Text layers"

        private void pagText_SelectedPageChanging(object sender, RadPageViewCancelEventArgs e)
        {
            // The order matters. The editors still show the old tab's layer, so they are saved
            // under l_WM_Text_Name before they are refilled from e.Page.Name, and only then does
            // the name move on.
            SaveToTemporaryWMText(l_WM_Text_Name);
            ShowFromTemporaryWMText(e.Page.Name);
            l_WM_Text_Name = e.Page.Name;
        }

        // Codes as ShowFromTemporaryWMText reads them: 1 bold, 2 italic, 3 both, 0 neither.
        private int GetStyleValue(bool bBold, bool bItalic)
        {
            // Bold and italic are separate bits: bold gives 1, italic gives 2, and both give 1 + 2
            // = 3.
            return ((bBold) ? 1 : 0) + ((bItalic) ? 2 : 0);
        }

        // Codes as ShowFromTemporaryWMText reads them: 0 left, 1 center, 2 right.
        private int GetAlignValue(bool bLeft, bool bCenter, bool bRight)
        {
            // Center wins when more than one flag is set. With none set, 0 (left) is returned, so
            // bLeft does not change the result.
            if (bCenter)
            {
                return 1;
            }
            return (bRight) ? 2 : 0;
        }

        /// <summary>
        /// ShowFromTemporaryWMText calls this with (null, null), so only the check box is read.
        /// The layer's editors follow it; the designer's own tools only work when the designer
        /// is there.
        /// </summary>
        private void chkIsUseWM_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            // The check box, the tab strip and panHidden stay enabled, so the layer can be turned
            // back on and other tabs can still be picked.
            foreach (Control c in pan00.Controls)
            {
                if (c == chkIsUseWM || c == pagText || c == panHidden)
                {
                    continue;
                }
                // Without the designer (rtfMain null), its controls and cmdMetaText keep their
                // current state instead of following the check box.
                if (rtfMain == null && (c.Name.StartsWith("rtf") || c == cmdMetaText))
                {
                    continue;
                }
                c.Enabled = chkIsUseWM.Checked;
            }
            // These run after the loop because the loop has just enabled every box, outline and
            // replicate control. They turn off again the controls whose own check box is off.
            this.EnableDisableIsUseBox();
            this.EnableDisableIsUseOutline();
            this.EnableDisableIsUseReplicate();
            // Left and top are for a user-defined position only.
            this.setCboWMPosition(WatermarkType.Text, (int)l_dwWMPosition);
        }

        private void EnableDisableIsUseBox()
        {
            // Both boxes must be checked: with the layer off, the box controls stay off even when
            // chkIsUseBox is checked.
            bool bEnable = chkIsUseWM.Checked && chkIsUseBox.Checked;
            cmdBackgroundColor.Enabled = bEnable;
            cmdBackgroundColorDisplay.Enabled = bEnable;
            lblTransparentBackground.Enabled = bEnable;
            intBackgroundTransparent.Enabled = bEnable;
        }

        private void EnableDisableIsUseOutline()
        {
            // The same rule as the box: the outline controls need both the layer and
            // chkIsUseOutline.
            bool bEnable = chkIsUseWM.Checked && chkIsUseOutline.Checked;
            cmdOutlineColor.Enabled = bEnable;
            cmdOutlineColorDisplay.Enabled = bEnable;
            lblTransparentOutline.Enabled = bEnable;
            intOutlineTransparent.Enabled = bEnable;
            lblWidthOutline.Enabled = bEnable;
            intOutlineWidth.Enabled = bEnable;
        }

        private void EnableDisableIsUseReplicate()
        {
            // The same rule for the replicate count and interval: they need both the layer and
            // chkIsUseReplicate.
            bool bEnable = chkIsUseWM.Checked && chkIsUseReplicate.Checked;
            lblReplicateCount.Enabled = bEnable;
            intReplicateCount.Enabled = bEnable;
            lblReplicateInterval.Enabled = bEnable;
            intReplicateInterval.Enabled = bEnable;
        }

        private void chkIsUseBox_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            this.EnableDisableIsUseBox();
        }

        private void chkIsUseOutline_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            this.EnableDisableIsUseOutline();
        }

        private void chkIsUseReplicate_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            this.EnableDisableIsUseReplicate();
        }

        // Each colour is picked onto the button whose BackColor SaveToTemporaryWMText reads.
        private void PickColor(Control display)
        {
            // The dialog starts at the current colour. Cancel leaves BackColor unchanged.
            radColorDlg.SelectedColor = display.BackColor;
            if (radColorDlg.ShowDialog() == DialogResult.OK)
            {
                display.BackColor = radColorDlg.SelectedColor;
            }
        }

        private void cmdWMColor_Click(object sender, EventArgs e)
        {
            PickColor(cmdWMColor);
        }

        private void cmdColor_Click(object sender, EventArgs e)
        {
            // cmdColor writes to the same button as cmdWMColor, so both pick the one text colour.
            PickColor(cmdWMColor);
        }

        private void cmdBackgroundColor_Click(object sender, EventArgs e)
        {
            PickColor(cmdBackgroundColorDisplay);
        }

        private void cmdOutlineColor_Click(object sender, EventArgs e)
        {
            PickColor(cmdOutlineColorDisplay);
        }

        /// <summary>
        /// The box stops at MaxLength, so text that reaches it may have been cut; say so.
        /// </summary>
        private void txtWaterMark_TextChanged(object sender, EventArgs e)
        {
            // The check runs on every change, so each further change that keeps the text at
            // MaxLength shows the warning again.
            if (txtWaterMark.TextLength >= txtWaterMark.MaxLength)
            {
                clsCommon.main.ShowMyMessageBox(this, clsLang.clsLang.msg_watermark_exceed_char, MessageBoxButtons.OK, clsCommon.main.MessageType.Warning, "");
            }
        }

        /// <summary>
        /// The meta items: what is inserted, and the text the menu shows for it. The watermark
        /// puts the matching value in place of the item when it is shown.
        /// </summary>
        private string[,] GetMetaItems()
        {
            // Column 0 is inserted and column 1 is shown. The rows are in menu order, 26 in all,
            // and the labels come from clsLang on each call.
            return new string[,]
            {
                { "%ShortDate%", clsLang.clsLang.msg_watermark_shortdate },
                { "%LongDate%", clsLang.clsLang.msg_watermark_longdate },
                { "%ShortTime%", clsLang.clsLang.msg_watermark_shorttime },
                { "%LongTime%", clsLang.clsLang.msg_watermark_longtime },
                { "%PrinterName%", clsLang.clsLang.msg_watermark_printername },
                { "%DocumentName%", clsLang.clsLang.msg_watermark_documentname },
                { "%ComputerName%", clsLang.clsLang.msg_watermark_computername },
                { "%LogonAccount%", clsLang.clsLang.msg_watermark_logonaccount },
                { "%Domain%", clsLang.clsLang.msg_watermark_domain },
                { "%UserName%", clsLang.clsLang.msg_watermark_username },
                { "%IPAddress%", clsLang.clsLang.msg_watermark_ipaddress },
                { "%AD_Division%", clsLang.clsLang.msg_watermark_ad_division },
                { "%AD_Department%", clsLang.clsLang.msg_watermark_ad_department },
                { "%AD_EMailAddress%", clsLang.clsLang.msg_watermark_ad_emailaddress },
                { "%AD_EmployeeID%", clsLang.clsLang.msg_watermark_ad_employeeid },
                { "%AD_FirstName%", clsLang.clsLang.msg_watermark_ad_firstname },
                { "%AD_LastName%", clsLang.clsLang.msg_watermark_ad_lastname },
                { "%AD_FullName%", clsLang.clsLang.msg_watermark_ad_fullname },
                { "%AD_Manager%", clsLang.clsLang.msg_watermark_ad_manager },
                { "%AD_Title%", clsLang.clsLang.msg_watermark_ad_title },
                { "%SSO_EmployeeID%", clsLang.clsLang.msg_watermark_sso_employeeid },
                { "%SSO_EmployeeName%", clsLang.clsLang.msg_watermark_sso_employeename },
                { "%SSO_EMailAddress%", clsLang.clsLang.msg_watermark_sso_emailaddress },
                { "%SSO_Department%", clsLang.clsLang.msg_watermark_sso_department },
                { "%SSO_DepartmentCode%", clsLang.clsLang.msg_watermark_sso_department_code },
                { "%UserDefinedText%", clsLang.clsLang.msg_watermark_user_defined_text },
            };
        }

        // Drops the meta items below the button; the chosen one goes to insert.
        private void ShowMetaMenu(Control button, Action<string> insert)
        {
            string[,] items = GetMetaItems();
            if (mnuMetaText != null)
            {
                // The previous menu is disposed before the field is pointed at the new one.
                mnuMetaText.Dispose();
            }
            mnuMetaText = new ContextMenuStrip();
            for (int i = 0; i < items.GetLength(0); i++)
            {
                // A local declared inside the loop gives each click handler its own item to
                // capture.
                string szMeta = items[i, 0];
                // Column 1 becomes the item's text. The click handler passes column 0 to insert.
                mnuMetaText.Items.Add(items[i, 1], null, (s, a) => insert(szMeta));
            }
            // The point is in the button's own coordinates, so (0, button.Height) opens the menu
            // just under its lower left corner.
            mnuMetaText.Show(button, new Point(0, button.Height));
        }

        private void cmdMetaText_Click(object sender, EventArgs e)
        {
            ShowMetaMenu(cmdMetaText, szMeta =>
            {
                // Without the designer the chosen item is ignored.
                if (rtfMain != null)
                {
                    InsertTextToRTFDesigner(szMeta);
                }
            });
        }

        // Names the WPF view, so it is compiled only when the designer is there.
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InsertTextToRTFDesigner(string szText)
        {
            // Inserts the item at the designer view's insertion point.
            rtfMain.View.InsertText(szText);
        }

        #endregion

        #region "Position"

        /// <summary>
        /// Keeps the position of the text or image layer, shows its menu item's text on the
        /// drop-down, and enables left, top and the coordinate picture only for a user-defined
        /// position on an enabled drop-down. A position without an item (unset, or not offered
        /// for this layer) becomes the centre.
        /// </summary>
        private void setCboWMPosition(WatermarkType type, int position)
        {
            // QR code layers have no position drop-down here, so nothing changes for them.
            if (type == WatermarkType.QRCode)
            {
                return;
            }
            bool bImage = type == WatermarkType.Image;
            RadDropDownButton cbo = (bImage) ? cboWMPositionImage : cboWMPosition;
            // The items are named after their positions, with Right_Middle spelt Right_Mdiile.
            string szItem = "mnu" + ((WMPosition)position).ToString().Replace("Right_Middle", "Right_Mdiile") + ((bImage) ? "_Image" : "");
            // Example: WM_Right_Middle on the image layer looks for "mnuWM_Right_Mdiile_Image". A
            // value outside the enum turns into its number in ToString, which matches no item
            // name.
            RadItem item = cbo.Items.Cast<RadItem>().FirstOrDefault(x => x.Name == szItem);
            if (item == null)
            {
                // The fallback also replaces the stored position below, so the layer is saved as
                // centre from then on.
                position = (int)WMPosition.WM_Center_Middle;
                item = (bImage) ? mnuWM_Center_Middle_Image : mnuWM_Center_Middle;
            }
            cbo.Text = item.Text;

            // cbo.Enabled is part of the test, so a disabled layer keeps its coordinates off even
            // when its position is user-defined. The toggle handlers set that Enabled state before
            // they call this method.
            bool bUserDefined = cbo.Enabled && position == (int)WMPosition.WM_User_Defined;
            if (bImage)
            {
                l_dwWMPosition_Image = (WMPosition)position;
                lblLeftImage.Enabled = bUserDefined;
                intLeftImage.Enabled = bUserDefined;
                lblTopImage.Enabled = bUserDefined;
                intTopImage.Enabled = bUserDefined;
                picCoordinationImage.Enabled = bUserDefined;
            }
            else
            {
                l_dwWMPosition = (WMPosition)position;
                lblLeft.Enabled = bUserDefined;
                intLeft.Enabled = bUserDefined;
                lblTop.Enabled = bUserDefined;
                intTop.Enabled = bUserDefined;
                picCoordination.Enabled = bUserDefined;
            }
        }

        /// <summary>
        /// Each text menu item passes its own position. setCboWMPosition sets the drop-down text
        /// and stores the position in l_dwWMPosition.
        /// </summary>
        private void mnuWM_Left_Top_Click(object sender, EventArgs e) { setCboWMPosition(WatermarkType.Text, (int)WMPosition.WM_Left_Top); }
        private void mnuWM_Center_Top_Click(object sender, EventArgs e) { setCboWMPosition(WatermarkType.Text, (int)WMPosition.WM_Center_Top); }
        private void mnuWM_Right_Top_Click(object sender, EventArgs e) { setCboWMPosition(WatermarkType.Text, (int)WMPosition.WM_Right_Top); }
        private void mnuWM_Left_Middle_Click(object sender, EventArgs e) { setCboWMPosition(WatermarkType.Text, (int)WMPosition.WM_Left_Middle); }
        private void mnuWM_Center_Middle_Click(object sender, EventArgs e) { setCboWMPosition(WatermarkType.Text, (int)WMPosition.WM_Center_Middle); }
        private void mnuWM_Right_Mdiile_Click(object sender, EventArgs e) { setCboWMPosition(WatermarkType.Text, (int)WMPosition.WM_Right_Middle); }
        private void mnuWM_Left_Bottom_Click(object sender, EventArgs e) { setCboWMPosition(WatermarkType.Text, (int)WMPosition.WM_Left_Bottom); }
        private void mnuWM_Center_Bottom_Click(object sender, EventArgs e) { setCboWMPosition(WatermarkType.Text, (int)WMPosition.WM_Center_Bottom); }
        private void mnuWM_Right_Bottom_Click(object sender, EventArgs e) { setCboWMPosition(WatermarkType.Text, (int)WMPosition.WM_Right_Bottom); }
        private void mnuWM_Diagonal_Click(object sender, EventArgs e) { setCboWMPosition(WatermarkType.Text, (int)WMPosition.WM_Diagonal); }
        private void mnuWM_Diagonal_Reverse_Click(object sender, EventArgs e) { setCboWMPosition(WatermarkType.Text, (int)WMPosition.WM_Diagonal_Reverse); }
        private void mnuWM_Corner_Click(object sender, EventArgs e) { setCboWMPosition(WatermarkType.Text, (int)WMPosition.WM_Corner); }
        private void mnuWM_Corner_Ignore_Align_Click(object sender, EventArgs e) { setCboWMPosition(WatermarkType.Text, (int)WMPosition.WM_Corner_Ignore_Align); }
        private void mnuWM_Fit_Stretch_Click(object sender, EventArgs e) { setCboWMPosition(WatermarkType.Text, (int)WMPosition.WM_Fit_Stretch); }
        private void mnuWM_Fit_Width_Click(object sender, EventArgs e) { setCboWMPosition(WatermarkType.Text, (int)WMPosition.WM_Fit_Width); }
        private void mnuWM_Fit_Tile_Click(object sender, EventArgs e) { setCboWMPosition(WatermarkType.Text, (int)WMPosition.WM_Fit_Tile); }
        private void mnuWM_User_Defined_Click(object sender, EventArgs e) { setCboWMPosition(WatermarkType.Text, (int)WMPosition.WM_User_Defined); }

        /// <summary>
        /// These are the image layer's items, which store into l_dwWMPosition_Image through the
        /// image branch of setCboWMPosition.
        /// </summary>
        private void mnuWM_Left_Top_Image_Click(object sender, EventArgs e) { setCboWMPosition(WatermarkType.Image, (int)WMPosition.WM_Left_Top); }
        private void mnuWM_Center_Top_Image_Click(object sender, EventArgs e) { setCboWMPosition(WatermarkType.Image, (int)WMPosition.WM_Center_Top); }
        private void mnuWM_Right_Top_Image_Click(object sender, EventArgs e) { setCboWMPosition(WatermarkType.Image, (int)WMPosition.WM_Right_Top); }
        private void mnuWM_Left_Middle_Image_Click(object sender, EventArgs e) { setCboWMPosition(WatermarkType.Image, (int)WMPosition.WM_Left_Middle); }
        private void mnuWM_Center_Middle_Image_Click(object sender, EventArgs e) { setCboWMPosition(WatermarkType.Image, (int)WMPosition.WM_Center_Middle); }
        private void mnuWM_Right_Mdiile_Image_Click(object sender, EventArgs e) { setCboWMPosition(WatermarkType.Image, (int)WMPosition.WM_Right_Middle); }
        private void mnuWM_Left_Bottom_Image_Click(object sender, EventArgs e) { setCboWMPosition(WatermarkType.Image, (int)WMPosition.WM_Left_Bottom); }
        private void mnuWM_Center_Bottom_Image_Click(object sender, EventArgs e) { setCboWMPosition(WatermarkType.Image, (int)WMPosition.WM_Center_Bottom); }
        private void mnuWM_Right_Bottom_Image_Click(object sender, EventArgs e) { setCboWMPosition(WatermarkType.Image, (int)WMPosition.WM_Right_Bottom); }
        private void mnuWM_Corner_Image_Click(object sender, EventArgs e) { setCboWMPosition(WatermarkType.Image, (int)WMPosition.WM_Corner); }
        private void mnuWM_Fit_Stretch_Image_Click(object sender, EventArgs e) { setCboWMPosition(WatermarkType.Image, (int)WMPosition.WM_Fit_Stretch); }
        private void mnuWM_Fit_Width_Image_Click(object sender, EventArgs e) { setCboWMPosition(WatermarkType.Image, (int)WMPosition.WM_Fit_Width); }
        private void mnuWM_Fit_Tile_Image_Click(object sender, EventArgs e) { setCboWMPosition(WatermarkType.Image, (int)WMPosition.WM_Fit_Tile); }
        private void mnuWM_User_Defined_Image_Click(object sender, EventArgs e) { setCboWMPosition(WatermarkType.Image, (int)WMPosition.WM_User_Defined); }

        #endregion

        #region "Invisible watermark"

        private void cmdMetaText_Inv_Click(object sender, EventArgs e)
        {
            // Assigning SelectedText replaces the selection with the item, or inserts the item at
            // the caret when nothing is selected.
            ShowMetaMenu(cmdMetaText_Inv, szMeta => txtInvisibleWM.SelectedText = szMeta);
        }

        private void lblInvisibleWM_03_Click(object sender, EventArgs e)
        {
            try
            {
                // The link is handed to the shell to open. Any failure is logged and shown with
                // the link in the message.
                Process.Start(c_InspectToolLink);
            }
            catch (Exception ex)
            {
                clsLog.main.WriteLogFile("Error on Open Link: " + ex.Message, clsLog.main.LogType.Error);
                clsCommon.main.ShowMyMessageBox(this, string.Format(clsLang.clsLang.msg_com_error_01, c_InspectToolLink), MessageBoxButtons.OK, clsCommon.main.MessageType.Error, "");
            }
        }

        #endregion

        #region "Image layers"

        // The image layer whose tab is named szTabName.
        private ref TypeWMImage WMImageOf(string szTabName)
        {
            // Returns a reference into wm_data, so writes through it change the stored layer
            // itself. Any other tab name, null included, falls through to layer 1.
            if (szTabName == WM_Image_02.Name)
            {
                return ref wm_data.wmImage_02;
            }
            if (szTabName == WM_Image_03.Name)
            {
                return ref wm_data.wmImage_03;
            }
            if (szTabName == WM_Image_04.Name)
            {
                return ref wm_data.wmImage_04;
            }
            return ref wm_data.wmImage_01;
        }

        /// <summary>
        /// The image counterpart of SaveToTemporaryWMText: the shared image editors into the
        /// layer of the tab.
        /// </summary>
        private void SaveToTemporaryWMImage(string szTabName)
        {
            // Because this is a ref local, the assignments below go into wm_data.
            ref TypeWMImage image = ref WMImageOf(szTabName);
            image.isUsed = (chkIsUseWM_Image.Checked) ? 1 : 0;
            image.wmImageFile = txtImageSource.Text;
            image.wmImageRatio = (int)intRatio.Value;
            // The position comes from l_dwWMPosition_Image, which setCboWMPosition keeps, and not
            // from the drop-down's text.
            image.wmImagePosition = (int)this.l_dwWMPosition_Image;
            image.wmImagePosition_x = (int)intLeftImage.Value;
            image.wmImagePosition_y = (int)intTopImage.Value;
            // Stored as a density, as the text layers do: a transparency of 30 is a density of 70.
            image.wmImageDensity = 100 - (int)intTransparentImage.Value;
        }

        /// <summary>
        /// The image counterpart of ShowFromTemporaryWMText: a value outside the form's range
        /// shows the default instead.
        /// </summary>
        private void ShowFromTemporaryWMImage(string szTabName)
        {
            // The layer is only read here, so a plain local is enough.
            TypeWMImage image = WMImageOf(szTabName);
            chkIsUseWM_Image.Checked = image.isUsed == 1;
            txtImageSource.Text = image.wmImageFile ?? "";
            // A ratio outside intRatio_Minimum to intRatio_Maximum shows intRatio_default. For
            // example, the 0 that a missing key loads falls back whenever the minimum is above 0.
            intRatio.Value = ValueInRange(image.wmImageRatio, intRatio_Minimum, intRatio_Maximum, intRatio_default);
            intLeftImage.Value = ValueInRange(image.wmImagePosition_x, intLeft_Minimum, intLeft_Maximum, intLeft_default);
            intTopImage.Value = ValueInRange(image.wmImagePosition_y, intTop_Minimum, intTop_Maximum, intTop_default);
            // The position is stored before the toggle handler runs, and the handler then applies
            // it again with the drop-down's new enabled state.
            this.setCboWMPosition(WatermarkType.Image, image.wmImagePosition);
            // The range check is on the stored density, whose default is that of the default
            // transparency.
            intTransparentImage.Value = 100 - ValueInRange(image.wmImageDensity, intTransparentImage_Minimum, intTransparentImage_Maximum, 100 - intTransparentImage_default);
            // Called directly so the controls follow the loaded check box even when Checked did
            // not change.
            this.chkIsUseWM_Image_ToggleStateChanged(null, null);
        }

        private static int ValueInRange(int value, int minimum, int maximum, int defaultValue)
        {
            // Both ends are inclusive: with a range of 0 to 100, both 0 and 100 pass and 101 gives
            // defaultValue.
            return (value >= minimum && value <= maximum) ? value : defaultValue;
        }

        private void pagImage_SelectedPageChanging(object sender, RadPageViewCancelEventArgs e)
        {
            // The same order as the text tabs: save the old tab, show the new one, then move
            // l_WM_Image_Name on.
            SaveToTemporaryWMImage(l_WM_Image_Name);
            ShowFromTemporaryWMImage(e.Page.Name);
            l_WM_Image_Name = e.Page.Name;
        }

        // Also called with (null, null) by ShowFromTemporaryWMImage.
        private void chkIsUseWM_Image_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            foreach (Control c in pan01.Controls)
            {
                // Everything except the check box and the tab strip follows the check box,
                // including the position drop-down whose Enabled state setCboWMPosition then
                // reads.
                if (c != chkIsUseWM_Image && c != pagImage)
                {
                    c.Enabled = chkIsUseWM_Image.Checked;
                }
            }
            this.setCboWMPosition(WatermarkType.Image, (int)l_dwWMPosition_Image);
        }

        private void cmdSelectImageFile_Click(object sender, EventArgs e)
        {
            // Any trailing ';' is trimmed off. The same text is shown in brackets and used as the
            // pattern after the '|' that separates a filter's label from its patterns.
            string szPatterns = c_Image_Filter.TrimEnd(';');
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Title = clsLang.clsLang.msg_watermark_select_image_file;
                dlg.Filter = clsLang.clsLang.msg_watermark_image_file + " (" + szPatterns + ")|" + szPatterns;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    // Setting the path raises txtImageSource_TextChanged, which loads the
                    // thumbnail.
                    txtImageSource.Text = dlg.FileName;
                }
            }
        }

        private void txtImageSource_TextChanged(object sender, EventArgs e)
        {
            // The old picture is taken out of the box before it is disposed, so the box never
            // draws a disposed image.
            Image oldImage = picImage.Image;
            picImage.Image = null;
            if (oldImage != null)
            {
                oldImage.Dispose();
            }
            // An empty or missing path, such as the one cmdDeleteImage_Click sets, leaves the box
            // empty.
            if (File.Exists(txtImageSource.Text) == false)
            {
                return;
            }
            // GDI+ reports a file it cannot decode as an OutOfMemoryException, which is why that
            // type is caught below.
            try
            {
                // A copy is shown, so the file is closed again at once.
                using (Image image = Image.FromFile(txtImageSource.Text))
                {
                    picImage.Image = new Bitmap(image);
                }
            }
            catch (Exception ex) when (ex is OutOfMemoryException || ex is ArgumentException)
            {
                // Not a picture that can be read: nothing is shown.
            }
        }

        // The path comes from the file dialog only.
        private void txtImageSource_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Typed characters are dropped, so a path can only come from cmdSelectImageFile_Click
            // or be cleared by cmdDeleteImage_Click.
            e.Handled = true;
        }

        private void cmdDeleteImage_Click(object sender, EventArgs e)
        {
            // Clearing the path also clears the thumbnail through txtImageSource_TextChanged. The
            // layer takes the empty path on its next save.
            txtImageSource.Text = "";
        }

        #endregion

        #region "Other"

        private void chkUsingHotKey_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            // The Ctrl, Alt, Shift and key controls follow chkUsingHotKey.
            clsCommon.main.EnableDisableControlOfHotKey(this.chkUsingHotKey, this.chkCtrl, this.chkAlt, this.chkShift, this.cboHotKey);
        }

        /// <summary>
        /// Writes the hotkey as LoadHotKeyData reads it: the flags use, Ctrl, Alt and Shift as
        /// "1" or "0", then the key's index, e.g. "110121".
        /// </summary>
        private void SaveHotKeyData()
        {
            // Example: use on, Ctrl on, Alt off, Shift off and key index 21 give "1100" + "21" =
            // "110021". With no key selected the index part is -1.
            string text = ((chkUsingHotKey.Checked) ? "1" : "0") + ((chkCtrl.Checked) ? "1" : "0") + ((chkAlt.Checked) ? "1" : "0") + ((chkShift.Checked) ? "1" : "0") + cboHotKey.SelectedIndex;
            // Written to section Option, key HotKey, in Option.ini in the product's data folder,
            // the same file that LoadHotKeyData reads when Cancel restores the controls.
            WritePrivateProfileString("Option", "HotKey", text, clsGlobal.clsGlobal.g_ProgramDataProdFolder + "\\Option.ini");
            // mainOption gets the same values that were just written to the file.
            this.mainOption.bHotKey = this.chkUsingHotKey.Checked;
            this.mainOption.bHotKey_Ctrl = this.chkCtrl.Checked;
            this.mainOption.bHotKey_Alt = this.chkAlt.Checked;
            this.mainOption.bHotKey_Shift = this.chkShift.Checked;
            this.mainOption.HotKey_Index = this.cboHotKey.SelectedIndex;
        }

        #endregion
    }
}
