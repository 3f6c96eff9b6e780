/*
 * Copies the settings shown in the single shared watermark-text editor into one of four text
 * watermark slots in wm_data, choosing the slot by the tab name passed in. Every editor control is
 * read on each call, so the controls must still show that tab's values when the call is made.
 * Checkboxes become 1 or 0, colours become ARGB integers, and each transparency control is turned
 * into an opacity by subtracting it from 100. A name that matches none of the four tabs leaves
 * wm_data unchanged.
 */
using Telerik.WinControls.UI;

namespace FolderProtect
{
    public partial class frmScreenWatermarkMain : RadForm, IMyScreenWatermarkCloseInterface
    {
        /// <summary>
        /// szTabName is compared against the Name of the WM_Text_01 to WM_Text_04 tabs in turn, and
        /// only the slot for the first match is written.
        /// </summary>
        private void SaveToTemporaryWMText(string szTabName)
        {
            if (szTabName == WM_Text_01.Name)
            {
                // isUsed is stored as an int flag rather than a bool: 1 when the watermark
                // checkbox is ticked, 0 otherwise.
                wm_data.wmText_01.isUsed = (chkIsUseWM.Checked) ? 1 : 0;
                // The designer's rich-text content is stored as the XML returned by
                // GetXMLFromRTFDesigner, not as plain text.
                wm_data.wmText_01.wmText = GetXMLFromRTFDesigner(rtfMain);

                // The font name is read from the item at SelectedIndex, so the font list needs a
                // selection when this runs.
                wm_data.wmText_01.wmTextFontName = cboFontList.Items[cboFontList.SelectedIndex].Text;
                wm_data.wmText_01.wmTextFontSize = (int)intFontSize.Value;
                // GetStyleValue folds the bold and italic checkboxes into one stored style value.
                wm_data.wmText_01.wmTextStyle = GetStyleValue(chkBold.Checked, chkItalic.Checked);
                // ToArgb packs alpha, red, green and blue into one int, so the colour button's
                // back colour is kept as a single number.
                wm_data.wmText_01.wmTextColor = cmdWMColor.BackColor.ToArgb();


                wm_data.wmText_01.wmTextAngle = (int)intAngle.Value;

                // The position kind comes from the l_dwWMPosition field, while the x and y offsets
                // are read from the left and top numeric controls.
                wm_data.wmText_01.wmTextPosition = (int)this.l_dwWMPosition;
                wm_data.wmText_01.wmTextPosition_x = (int)intLeft.Value;
                wm_data.wmText_01.wmTextPosition_y = (int)intTop.Value;


                // The control holds transparency but the slot stores density, so a transparency of
                // 30 is saved as 100 - 30 = 70.
                wm_data.wmText_01.wmTextDensity = 100 - (int)intTransparent.Value;

                // GetAlignValue turns the left, center and right radio buttons into one stored
                // alignment value.
                wm_data.wmText_01.wmTextAlign = GetAlignValue(optLeft.IsChecked, optCenter.IsChecked, optRight.IsChecked);


                // Box colour and transparency are written whether or not the box is enabled, and
                // wmTextIsBoxUsed alone records the checkbox.
                wm_data.wmText_01.wmTextIsBoxUsed = (chkIsUseBox.Checked) ? 1 : 0;
                wm_data.wmText_01.wmTextBoxColor = cmdBackgroundColorDisplay.BackColor.ToArgb();
                wm_data.wmText_01.wmTextBoxTransparent = 100 - (int)intBackgroundTransparent.Value;

                // The repeat checkbox is saved as a 1/0 flag, and the interval and count are cast
                // to whole numbers from their numeric controls.
                wm_data.wmText_01.wmRepeat = (chkIsUseReplicate.Checked) ? 1 : 0;
                wm_data.wmText_01.wmRepeatLineInt = (int)intReplicateInterval.Value;
                wm_data.wmText_01.wmRepeatCount = (int)intReplicateCount.Value;

                wm_data.wmText_01.wmIsOutlineUsed = (chkIsUseOutline.Checked) ? 1 : 0;
                wm_data.wmText_01.wmOutlineColor = cmdOutlineColorDisplay.BackColor.ToArgb();
                // Outline transparency is inverted the same way as text and box transparency, so 0
                // is stored as 100 and 100 as 0.
                wm_data.wmText_01.wmOutlineTransparent = 100 - (int)intOutlineTransparent.Value;
                wm_data.wmText_01.wmOutlineWidth = (int)intOutlineWidth.Value;

            }
            else if (szTabName == WM_Text_02.Name)
            {
                // The second slot gets the same mapping as the first, written to wmText_02.
                wm_data.wmText_02.isUsed = (chkIsUseWM.Checked) ? 1 : 0;
                wm_data.wmText_02.wmText = GetXMLFromRTFDesigner(rtfMain);

                wm_data.wmText_02.wmTextFontName = cboFontList.Items[cboFontList.SelectedIndex].Text;
                wm_data.wmText_02.wmTextFontSize = (int)intFontSize.Value;
                wm_data.wmText_02.wmTextStyle = GetStyleValue(chkBold.Checked, chkItalic.Checked);
                wm_data.wmText_02.wmTextColor = cmdWMColor.BackColor.ToArgb();

                wm_data.wmText_02.wmTextAngle = (int)intAngle.Value;

                wm_data.wmText_02.wmTextPosition = (int)this.l_dwWMPosition;
                wm_data.wmText_02.wmTextPosition_x = (int)intLeft.Value;
                wm_data.wmText_02.wmTextPosition_y = (int)intTop.Value;

                wm_data.wmText_02.wmTextDensity = 100 - (int)intTransparent.Value;

                wm_data.wmText_02.wmTextAlign = GetAlignValue(optLeft.IsChecked, optCenter.IsChecked, optRight.IsChecked);


                wm_data.wmText_02.wmTextIsBoxUsed = (chkIsUseBox.Checked) ? 1 : 0;
                wm_data.wmText_02.wmTextBoxColor = cmdBackgroundColorDisplay.BackColor.ToArgb();
                wm_data.wmText_02.wmTextBoxTransparent = 100 - (int)intBackgroundTransparent.Value;

                wm_data.wmText_02.wmRepeat = (chkIsUseReplicate.Checked) ? 1 : 0;
                wm_data.wmText_02.wmRepeatLineInt = (int)intReplicateInterval.Value;
                wm_data.wmText_02.wmRepeatCount = (int)intReplicateCount.Value;

                wm_data.wmText_02.wmIsOutlineUsed = (chkIsUseOutline.Checked) ? 1 : 0;
                wm_data.wmText_02.wmOutlineColor = cmdOutlineColorDisplay.BackColor.ToArgb();
                wm_data.wmText_02.wmOutlineTransparent = 100 - (int)intOutlineTransparent.Value;
                wm_data.wmText_02.wmOutlineWidth = (int)intOutlineWidth.Value;
            }
            else if (szTabName == WM_Text_03.Name)
            {
                // The third slot gets the same mapping, written to wmText_03.
                wm_data.wmText_03.isUsed = (chkIsUseWM.Checked) ? 1 : 0;
                wm_data.wmText_03.wmText = GetXMLFromRTFDesigner(rtfMain);

                wm_data.wmText_03.wmTextFontName = cboFontList.Items[cboFontList.SelectedIndex].Text;
                wm_data.wmText_03.wmTextFontSize = (int)intFontSize.Value;
                wm_data.wmText_03.wmTextStyle = GetStyleValue(chkBold.Checked, chkItalic.Checked);
                wm_data.wmText_03.wmTextColor = cmdWMColor.BackColor.ToArgb();

                wm_data.wmText_03.wmTextAngle = (int)intAngle.Value;

                wm_data.wmText_03.wmTextPosition = (int)this.l_dwWMPosition;
                wm_data.wmText_03.wmTextPosition_x = (int)intLeft.Value;
                wm_data.wmText_03.wmTextPosition_y = (int)intTop.Value;

                wm_data.wmText_03.wmTextDensity = 100 - (int)intTransparent.Value;
                wm_data.wmText_03.wmTextAlign = GetAlignValue(optLeft.IsChecked, optCenter.IsChecked, optRight.IsChecked);


                wm_data.wmText_03.wmTextIsBoxUsed = (chkIsUseBox.Checked) ? 1 : 0;
                wm_data.wmText_03.wmTextBoxColor = cmdBackgroundColorDisplay.BackColor.ToArgb();
                wm_data.wmText_03.wmTextBoxTransparent = 100 - (int)intBackgroundTransparent.Value;

                wm_data.wmText_03.wmRepeat = (chkIsUseReplicate.Checked) ? 1 : 0;
                wm_data.wmText_03.wmRepeatLineInt = (int)intReplicateInterval.Value;
                wm_data.wmText_03.wmRepeatCount = (int)intReplicateCount.Value;

                wm_data.wmText_03.wmIsOutlineUsed = (chkIsUseOutline.Checked) ? 1 : 0;
                wm_data.wmText_03.wmOutlineColor = cmdOutlineColorDisplay.BackColor.ToArgb();
                wm_data.wmText_03.wmOutlineTransparent = 100 - (int)intOutlineTransparent.Value;
                wm_data.wmText_03.wmOutlineWidth = (int)intOutlineWidth.Value;
            }
            else if (szTabName == WM_Text_04.Name)
            {
                // The fourth and last slot gets the same mapping, written to wmText_04. If
                // szTabName fails this test too, the method returns with nothing saved.
                wm_data.wmText_04.isUsed = (chkIsUseWM.Checked) ? 1 : 0;
                wm_data.wmText_04.wmText = GetXMLFromRTFDesigner(rtfMain);

                wm_data.wmText_04.wmTextFontName = cboFontList.Items[cboFontList.SelectedIndex].Text;
                wm_data.wmText_04.wmTextFontSize = (int)intFontSize.Value;
                wm_data.wmText_04.wmTextStyle = GetStyleValue(chkBold.Checked, chkItalic.Checked);
                wm_data.wmText_04.wmTextColor = cmdWMColor.BackColor.ToArgb();

                wm_data.wmText_04.wmTextAngle = (int)intAngle.Value;

                wm_data.wmText_04.wmTextPosition = (int)this.l_dwWMPosition;
                wm_data.wmText_04.wmTextPosition_x = (int)intLeft.Value;
                wm_data.wmText_04.wmTextPosition_y = (int)intTop.Value;

                wm_data.wmText_04.wmTextDensity = 100 - (int)intTransparent.Value;
                wm_data.wmText_04.wmTextAlign = GetAlignValue(optLeft.IsChecked, optCenter.IsChecked, optRight.IsChecked);


                wm_data.wmText_04.wmTextIsBoxUsed = (chkIsUseBox.Checked) ? 1 : 0;
                wm_data.wmText_04.wmTextBoxColor = cmdBackgroundColorDisplay.BackColor.ToArgb();
                wm_data.wmText_04.wmTextBoxTransparent = 100 - (int)intBackgroundTransparent.Value;

                wm_data.wmText_04.wmRepeat = (chkIsUseReplicate.Checked) ? 1 : 0;
                wm_data.wmText_04.wmRepeatLineInt = (int)intReplicateInterval.Value;
                wm_data.wmText_04.wmRepeatCount = (int)intReplicateCount.Value;

                wm_data.wmText_04.wmIsOutlineUsed = (chkIsUseOutline.Checked) ? 1 : 0;
                wm_data.wmText_04.wmOutlineColor = cmdOutlineColorDisplay.BackColor.ToArgb();
                wm_data.wmText_04.wmOutlineTransparent = 100 - (int)intOutlineTransparent.Value;
                // Outline width is the last field copied. No value is checked or clamped before it
                // is stored, so each slot holds exactly what the controls held.
                wm_data.wmText_04.wmOutlineWidth = (int)intOutlineWidth.Value;
            }
        }
    }
}
