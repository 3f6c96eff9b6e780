/*
 * Copies one of four stored text-watermark slots, wm_data.wmText_01 to wmText_04, into a single
 * shared set of editor controls. The slot is chosen by comparing the given tab name with the Name
 * of the WM_Text_01 to WM_Text_04 tabs. Each numeric field is checked against the matching
 * control's _Minimum and _Maximum limits and replaced by its _default when out of range; colors of
 * 0 fall back to fixed RGB colors, and transparency fields are shown as 100 minus the stored
 * number. Each checkbox that gates a group is followed by its EnableDisable call, and the
 * use-watermark toggle handler runs last. Because the controls are shared, any control a branch
 * does not assign keeps what the previously loaded tab put there.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Linq;
using Telerik.WinControls.UI;
using Telerik.WinControls.Primitives;

namespace FolderProtect
{
    public partial class frmScreenWatermarkMain : RadForm, IMyScreenWatermarkCloseInterface
    {
        /// <summary>
        /// szTabName must equal one tab's Name exactly, since string == is an ordinal,
        /// case-sensitive comparison. A name that matches none of the four tabs skips every branch,
        /// leaves all editor controls unchanged, and still reaches the toggle handler call at the
        /// end.
        /// </summary>
        private void ShowFromTemporaryWMText(string szTabName)
        {
            // -------- Selected Tab - 'WM_Text_01'
            if (szTabName == WM_Text_01.Name)
            {
                // 1.Use Watermark
                if (wm_data.wmText_01.isUsed == 1)
                {
                    // isUsed is an int flag where only the value 1 counts as on; 0, negative
                    // numbers and any other value all leave the box unchecked.
                    chkIsUseWM.Checked = true; // 1.Yes
                }
                else
                {
                    chkIsUseWM.Checked = false; // 0.No
                }

                // 2.Watermark Text
                if (wm_data.wmText_01.wmText != null)
                {
                    // The stored string is handed as-is to SetXMLToRTFDesigner to fill the rich
                    // text editor rtfMain; nothing is parsed or checked at this level. An empty
                    // but non-null string also takes this path rather than the reset path.
                    this.SetXMLToRTFDesigner(rtfMain, wm_data.wmText_01.wmText);
                }
                else
                {
                    // A null text clears the shared rtfMain through ResetRTFDesigner, so the text
                    // of the previously shown tab does not stay visible under this slot.
                    this.ResetRTFDesigner(rtfMain);
                }

                // 3.Font Name
                if (wm_data.wmText_01.wmTextFontName != null)
                {
                    // Linear scan for the first list entry whose text equals the stored name,
                    // ignoring case under the invariant culture; for example, a stored "arial"
                    // selects an entry "Arial". If no entry matches, SelectedIndex is not assigned
                    // and the font chosen for the previous tab stays selected.
                    for (int i = 0; i < cboFontList.Items.Count; i++)
                    {
                        if (cboFontList.Items[i].Text.Equals(wm_data.wmText_01.wmTextFontName, StringComparison.InvariantCultureIgnoreCase) == true)
                        {
                            cboFontList.SelectedIndex = i;
                            // Stops at the first hit, so if the list holds duplicate names, the
                            // lowest index wins.
                            break;
                        }
                    }
                }
                else
                {
                    // With no stored font name, this slot falls back in two steps: first the
                    // form's szDefaultFont, then the literal "Tahoma". isFound records whether the
                    // first step succeeded, so the second scan runs only when it did not.
                    bool isFound = false;
                    for (int i = 0; i < cboFontList.Items.Count; i++)
                    {
                        // Same invariant, case-insensitive comparison as the stored-name scan, so
                        // the configured default need not match the list's casing.
                        if (cboFontList.Items[i].Text.Equals(szDefaultFont, StringComparison.InvariantCultureIgnoreCase) == true)
                        {
                            cboFontList.SelectedIndex = i;
                            isFound = true;
                            break;
                        }
                    }
                    // Reached only when szDefaultFont is absent from the list. If "Tahoma" is
                    // missing as well, neither loop assigns SelectedIndex and the earlier
                    // selection remains.
                    if (isFound == false)
                    {
                        for (int i = 0; i < cboFontList.Items.Count; i++)
                        {
                            if (cboFontList.Items[i].Text.Equals("Tahoma", StringComparison.InvariantCultureIgnoreCase) == true)
                            {
                                cboFontList.SelectedIndex = i;
                                break;
                            }
                        }
                    }
                }

                // 4.Font Size
                if (wm_data.wmText_01.wmTextFontSize >= intFontSize_Minimum &&
                    wm_data.wmText_01.wmTextFontSize <= intFontSize_Maximum)
                {
                    // Both limits are inclusive. A value outside them is replaced rather than
                    // clamped: one above the maximum becomes intFontSize_default, not
                    // intFontSize_Maximum.
                    intFontSize.Value = wm_data.wmText_01.wmTextFontSize;
                }
                else
                {
                    intFontSize.Value = intFontSize_default;
                }

                // 6.Font Style
                if (wm_data.wmText_01.wmTextStyle == 1 || wm_data.wmText_01.wmTextStyle == 3)
                {
                    // wmTextStyle combines two flags, with 1 meaning bold, 2 italic and 3 both, so
                    // bold is set for 1 or 3. For example, 3 checks both boxes, while 0 or an
                    // unlisted value such as 4 checks neither.
                    chkBold.Checked = true;
                }
                else
                {
                    chkBold.Checked = false;
                }
                if (wm_data.wmText_01.wmTextStyle == 2 || wm_data.wmText_01.wmTextStyle == 3)
                {
                    // Italic is tested on its own, so style 2 checks only this box and style 1
                    // checks only the bold one.
                    chkItalic.Checked = true;
                }
                else
                {
                    chkItalic.Checked = false;
                }

                // 7.Font Color
                if (wm_data.wmText_01.wmTextColor != 0)
                {
                    // The stored int is read as a packed 32-bit ARGB value with alpha in the top
                    // byte; for example, -16777216 (0xFF000000) is opaque black and is kept. Zero
                    // is treated as "not set", so a stored fully transparent black falls through
                    // to the default instead.
                    cmdWMColor.BackColor = Color.FromArgb(wm_data.wmText_01.wmTextColor);
                }
                else
                {
                    // The three-argument FromArgb gives a fully opaque color, so this fallback is
                    // never see-through, whatever the stored value was.
                    cmdWMColor.BackColor = Color.FromArgb(128, 0, 0); // (default) Dark Red
                }

                // 8.Position X, Position Y
                if (wm_data.wmText_01.wmTextPosition_x >= intLeft_Minimum &&
                    wm_data.wmText_01.wmTextPosition_x <= intLeft_Maximum)
                {
                    // X and Y are validated separately, so one coordinate can keep its stored
                    // value while the other is reset to its default.
                    intLeft.Value = wm_data.wmText_01.wmTextPosition_x;
                }
                else
                {
                    intLeft.Value = intLeft_default;
                }

                // Y uses its own top-edge limits, which need not equal the X limits above.
                if (wm_data.wmText_01.wmTextPosition_y >= intTop_Minimum &&
                    wm_data.wmText_01.wmTextPosition_y <= intTop_Maximum)
                {
                    intTop.Value = wm_data.wmText_01.wmTextPosition_y;
                }
                else
                {
                    intTop.Value = intTop_default;
                }

                // 9.Angle
                if (wm_data.wmText_01.wmTextAngle >= intAngle_Minimum &&
                    wm_data.wmText_01.wmTextAngle <= intAngle_Maximum)
                {
                    // No wrapping is applied to the angle, so a value just outside the limits goes
                    // to intAngle_default instead of being folded back into range.
                    intAngle.Value = wm_data.wmText_01.wmTextAngle;
                }
                else
                {
                    intAngle.Value = intAngle_default;
                }

                // 10.Position
                this.setCboWMPosition(WatermarkType.Text, wm_data.wmText_01.wmTextPosition);

                // 11.Transparency
                if (wm_data.wmText_01.wmTextDensity >= intTransparent_Minimum &&
                    wm_data.wmText_01.wmTextDensity <= intTransparent_Maximum)
                {
                    // The slot stores a density while the control shows transparency, so the value
                    // is inverted; a stored density of 30 displays as 70. The range test runs on
                    // the stored number before it is inverted.
                    intTransparent.Value = 100 - wm_data.wmText_01.wmTextDensity;
                }
                else
                {
                    // The default goes in without inversion because it is already in the control's
                    // transparency terms.
                    intTransparent.Value = intTransparent_default;
                }

                // 12.Justify
                if (wm_data.wmText_01.wmTextAlign == 0)
                {
                    // Values 0, 1 and 2 select left, center and right. Any other value matches no
                    // branch, so whichever radio button the previous tab checked stays checked.
                    optLeft.IsChecked = true;
                }
                else if (wm_data.wmText_01.wmTextAlign == 1)
                {
                    optCenter.IsChecked = true;
                }
                else if (wm_data.wmText_01.wmTextAlign == 2)
                {
                    optRight.IsChecked = true;
                }

                // 1.Display background box
                if (wm_data.wmText_01.wmTextIsBoxUsed == 1)
                {
                    // Same 1-only convention as isUsed: any value other than 1 turns the
                    // background box off.
                    chkIsUseBox.Checked = true; // 1.Yes
                }
                else
                {
                    chkIsUseBox.Checked = false; // 0.No
                }
                // Runs only after chkIsUseBox holds this slot's state, so whatever it enables or
                // disables follows the newly loaded value rather than the previous tab's.
                this.EnableDisableIsUseBox();

                // 2.Display background box - Color
                if (wm_data.wmText_01.wmTextBoxColor != 0)
                {
                    // Same packed ARGB reading as the text color, with 0 again meaning unset.
                    cmdBackgroundColorDisplay.BackColor = Color.FromArgb(wm_data.wmText_01.wmTextBoxColor);
                }
                else
                {
                    // The background box and the outline share this fallback color, which differs
                    // from the text's fallback.
                    cmdBackgroundColorDisplay.BackColor = Color.FromArgb(78, 84, 255); // (default) Deep blue
                }

                // 3.Display background box - Transparency
                if (wm_data.wmText_01.wmTextBoxTransparent >= intBackgroundTransparent_Minimum &&
                    wm_data.wmText_01.wmTextBoxTransparent <= intBackgroundTransparent_Maximum)
                {
                    // Although both sides are named transparency, the control shows 100 minus the
                    // stored value; for example, 25 stored displays as 75. The limits are tested
                    // on the stored number.
                    intBackgroundTransparent.Value = 100 - wm_data.wmText_01.wmTextBoxTransparent;
                }
                else
                {
                    intBackgroundTransparent.Value = intBackgroundTransparent_default;
                }

                // 1.Display outline
                if (wm_data.wmText_01.wmIsOutlineUsed == 1)
                {
                    // The outline flag follows the same rule: only 1 checks the box.
                    chkIsUseOutline.Checked = true; // 1.Yes
                }
                else
                {
                    chkIsUseOutline.Checked = false; // 0.No
                }
                // Called after the outline checkbox is set, in the same way the box group is
                // handled, so the outline controls match this slot.
                this.EnableDisableIsUseOutline();

                // 2.Outline Color
                if (wm_data.wmText_01.wmOutlineColor != 0)
                {
                    // A nonzero stored value is used directly as ARGB, including its alpha byte.
                    cmdOutlineColorDisplay.BackColor = Color.FromArgb(wm_data.wmText_01.wmOutlineColor);
                }
                else
                {
                    cmdOutlineColorDisplay.BackColor = Color.FromArgb(78, 84, 255); // (default) Deep blue
                }

                // 3.Outline - Transparency
                if (wm_data.wmText_01.wmOutlineTransparent >= intOutlineTransparent_Minimum &&
                    wm_data.wmText_01.wmOutlineTransparent <= intOutlineTransparent_Maximum)
                {
                    // Inverted like the other transparency fields: a stored 100 shows 0 and a
                    // stored 0 shows 100.
                    intOutlineTransparent.Value = 100 - wm_data.wmText_01.wmOutlineTransparent;
                }
                else
                {
                    intOutlineTransparent.Value = intOutlineTransparent_default;
                }

                // 4.Outline Width
                if (wm_data.wmText_01.wmOutlineWidth >= intOutlineWidth_Minimum &&
                    wm_data.wmText_01.wmOutlineWidth <= intOutlineWidth_Maximum)
                {
                    // The width is copied without inversion, unlike the transparency fields beside
                    // it.
                    intOutlineWidth.Value = wm_data.wmText_01.wmOutlineWidth;
                }
                else
                {
                    intOutlineWidth.Value = intOutlineWidth_default;
                }

                // 1.Replicate WM
                if (wm_data.wmText_01.wmRepeat == 1)
                {
                    // Only 1 turns replication on; any other stored value leaves it off.
                    chkIsUseReplicate.Checked = true; // 1.Yes
                }
                else
                {
                    chkIsUseReplicate.Checked = false; // 0.No
                }
                // Placed after the replicate checkbox is assigned so the interval and count
                // controls are handled with this slot's state.
                this.EnableDisableIsUseReplicate();

                // 2.Line Interval
                if (wm_data.wmText_01.wmRepeatLineInt >= intReplicateInterval_Minimum &&
                    wm_data.wmText_01.wmRepeatLineInt <= intReplicateInterval_Maximum)
                {
                    // Interval and count are checked against their own limits, so an invalid
                    // interval does not affect a valid count.
                    intReplicateInterval.Value = wm_data.wmText_01.wmRepeatLineInt;
                }
                else
                {
                    intReplicateInterval.Value = intReplicateInterval_default;
                }

                // 3.Replicating Count
                if (wm_data.wmText_01.wmRepeatCount >= intReplicateCount_Minimum &&
                    wm_data.wmText_01.wmRepeatCount <= intReplicateCount_Maximum)
                {
                    intReplicateCount.Value = wm_data.wmText_01.wmRepeatCount;
                }
                else
                {
                    // This is the last field of the first slot; after it, control skips the other
                    // branches and reaches the toggle handler call at the end of the method.
                    intReplicateCount.Value = intReplicateCount_default;
                }

            } // -------- Selected Tab - 'WM_Text_01'
            // -------- Selected Tab - 'WM_Text_02'
            else if (szTabName == WM_Text_02.Name)
            {
                // 1.Use Watermark
                if (wm_data.wmText_02.isUsed == 1)
                {
                    // Second slot: the same fields in the same order are read from
                    // wm_data.wmText_02 into the same shared controls.
                    chkIsUseWM.Checked = true; // 1.Yes
                }
                else
                {
                    chkIsUseWM.Checked = false; // 0.No
                }

                // 2.Watermark Text
                if (wm_data.wmText_02.wmText != null)
                {
                    // This slot's text replaces whatever rtfMain held from the tab shown before.
                    this.SetXMLToRTFDesigner(rtfMain, wm_data.wmText_02.wmText);
                }
                else
                {
                    // A null text resets the editor, just as for the first slot.
                    this.ResetRTFDesigner(rtfMain);
                }

                // 3.Font Name
                if (wm_data.wmText_02.wmTextFontName != null)
                {
                    // Unlike the first slot, this block has no else part: a null font name skips
                    // the lookup entirely, and a name that is not in the list also leaves the
                    // previous tab's font selected.
                    for (int i = 0; i < cboFontList.Items.Count; i++)
                    {
                        if (cboFontList.Items[i].Text.Equals(wm_data.wmText_02.wmTextFontName, StringComparison.InvariantCultureIgnoreCase) == true)
                        {
                            cboFontList.SelectedIndex = i;
                            break;
                        }
                    }
                }

                // 4.Font Size
                if (wm_data.wmText_02.wmTextFontSize >= intFontSize_Minimum &&
                    wm_data.wmText_02.wmTextFontSize <= intFontSize_Maximum)
                {
                    // Inclusive limits again; an out-of-range size shows the default instead of
                    // the nearest limit.
                    intFontSize.Value = wm_data.wmText_02.wmTextFontSize;
                }
                else
                {
                    intFontSize.Value = intFontSize_default;
                }

                // 6.Font Style
                if (wm_data.wmText_02.wmTextStyle == 1 || wm_data.wmText_02.wmTextStyle == 3)
                {
                    // Style 1 or 3 gives bold; for example, a stored 1 checks bold and clears
                    // italic.
                    chkBold.Checked = true;
                }
                else
                {
                    chkBold.Checked = false;
                }
                if (wm_data.wmText_02.wmTextStyle == 2 || wm_data.wmText_02.wmTextStyle == 3)
                {
                    chkItalic.Checked = true;
                }
                else
                {
                    chkItalic.Checked = false;
                }

                // 7.Font Color
                if (wm_data.wmText_02.wmTextColor != 0)
                {
                    // A nonzero color is taken as ARGB; 0 means unset and falls to the dark red
                    // fallback.
                    cmdWMColor.BackColor = Color.FromArgb(wm_data.wmText_02.wmTextColor);
                }
                else
                {
                    cmdWMColor.BackColor = Color.FromArgb(128, 0, 0); // (default) Dark Red
                }

                // 8.Position X, Position Y
                if (wm_data.wmText_02.wmTextPosition_x >= intLeft_Minimum &&
                    wm_data.wmText_02.wmTextPosition_x <= intLeft_Maximum)
                {
                    // X accepted within the inclusive left limits, independent of Y.
                    intLeft.Value = wm_data.wmText_02.wmTextPosition_x;
                }
                else
                {
                    intLeft.Value = intLeft_default;
                }

                if (wm_data.wmText_02.wmTextPosition_y >= intTop_Minimum &&
                    wm_data.wmText_02.wmTextPosition_y <= intTop_Maximum)
                {
                    intTop.Value = wm_data.wmText_02.wmTextPosition_y;
                }
                else
                {
                    intTop.Value = intTop_default;
                }

                // 9.Angle
                if (wm_data.wmText_02.wmTextAngle >= intAngle_Minimum &&
                    wm_data.wmText_02.wmTextAngle <= intAngle_Maximum)
                {
                    // Angle replaced by its default when outside its limits, with no wrapping.
                    intAngle.Value = wm_data.wmText_02.wmTextAngle;
                }
                else
                {
                    intAngle.Value = intAngle_default;
                }

                // 10.Position
                this.setCboWMPosition(WatermarkType.Text, wm_data.wmText_02.wmTextPosition);

                // 11.Transparency
                if (wm_data.wmText_02.wmTextDensity >= intTransparent_Minimum &&
                    wm_data.wmText_02.wmTextDensity <= intTransparent_Maximum)
                {
                    // Inverted density; for example, a stored 0 displays as 100 in the
                    // transparency control.
                    intTransparent.Value = 100 - wm_data.wmText_02.wmTextDensity;
                }
                else
                {
                    intTransparent.Value = intTransparent_default;
                }

                // 12.Justify
                if (wm_data.wmText_02.wmTextAlign == 0)
                {
                    // Only 0, 1 and 2 move the justify selection; other values leave it as before.
                    optLeft.IsChecked = true;
                }
                else if (wm_data.wmText_02.wmTextAlign == 1)
                {
                    optCenter.IsChecked = true;
                }
                else if (wm_data.wmText_02.wmTextAlign == 2)
                {
                    optRight.IsChecked = true;
                }

                // 1.Display background box
                if (wm_data.wmText_02.wmTextIsBoxUsed == 1)
                {
                    // Box flag: 1 checks it, everything else clears it.
                    chkIsUseBox.Checked = true; // 1.Yes
                }
                else
                {
                    chkIsUseBox.Checked = false; // 0.No
                }
                // Must follow the checkbox assignment above so the box controls reflect this slot.
                this.EnableDisableIsUseBox();

                // 2.Display background box - Color
                if (wm_data.wmText_02.wmTextBoxColor != 0)
                {
                    cmdBackgroundColorDisplay.BackColor = Color.FromArgb(wm_data.wmText_02.wmTextBoxColor);
                }
                else
                {
                    cmdBackgroundColorDisplay.BackColor = Color.FromArgb(78, 84, 255); // (default) Deep blue
                }

                // 3.Display background box - Transparency
                if (wm_data.wmText_02.wmTextBoxTransparent >= intBackgroundTransparent_Minimum &&
                    wm_data.wmText_02.wmTextBoxTransparent <= intBackgroundTransparent_Maximum)
                {
                    // Box transparency shown as 100 minus the stored value, with the range test on
                    // the stored value.
                    intBackgroundTransparent.Value = 100 - wm_data.wmText_02.wmTextBoxTransparent;
                }
                else
                {
                    intBackgroundTransparent.Value = intBackgroundTransparent_default;
                }

                // 1.Display outline
                if (wm_data.wmText_02.wmIsOutlineUsed == 1)
                {
                    // Outline flag uses the same 1-only rule.
                    chkIsUseOutline.Checked = true; // 1.Yes
                }
                else
                {
                    chkIsUseOutline.Checked = false; // 0.No
                }
                // Runs once the outline checkbox holds this slot's state.
                this.EnableDisableIsUseOutline();

                // 2.Outline Color
                if (wm_data.wmText_02.wmOutlineColor != 0)
                {
                    cmdOutlineColorDisplay.BackColor = Color.FromArgb(wm_data.wmText_02.wmOutlineColor);
                }
                else
                {
                    cmdOutlineColorDisplay.BackColor = Color.FromArgb(78, 84, 255); // (default) Deep blue
                }

                // 3.Outline - Transparency
                if (wm_data.wmText_02.wmOutlineTransparent >= intOutlineTransparent_Minimum &&
                    wm_data.wmText_02.wmOutlineTransparent <= intOutlineTransparent_Maximum)
                {
                    // Outline transparency is inverted like the others; a stored 40 shows 60.
                    intOutlineTransparent.Value = 100 - wm_data.wmText_02.wmOutlineTransparent;
                }
                else
                {
                    intOutlineTransparent.Value = intOutlineTransparent_default;
                }

                // 4.Outline Width
                if (wm_data.wmText_02.wmOutlineWidth >= intOutlineWidth_Minimum &&
                    wm_data.wmText_02.wmOutlineWidth <= intOutlineWidth_Maximum)
                {
                    // Width taken as stored when inside its inclusive limits.
                    intOutlineWidth.Value = wm_data.wmText_02.wmOutlineWidth;
                }
                else
                {
                    intOutlineWidth.Value = intOutlineWidth_default;
                }

                // 1.Replicate WM
                if (wm_data.wmText_02.wmRepeat == 1)
                {
                    // The replicate flag is on only for 1.
                    chkIsUseReplicate.Checked = true; // 1.Yes
                }
                else
                {
                    chkIsUseReplicate.Checked = false; // 0.No
                }
                // Follows the replicate checkbox so the dependent controls match it.
                this.EnableDisableIsUseReplicate();

                // 2.Line Interval
                if (wm_data.wmText_02.wmRepeatLineInt >= intReplicateInterval_Minimum &&
                    wm_data.wmText_02.wmRepeatLineInt <= intReplicateInterval_Maximum)
                {
                    intReplicateInterval.Value = wm_data.wmText_02.wmRepeatLineInt;
                }
                else
                {
                    intReplicateInterval.Value = intReplicateInterval_default;
                }

                // 3.Replicating Count
                if (wm_data.wmText_02.wmRepeatCount >= intReplicateCount_Minimum &&
                    wm_data.wmText_02.wmRepeatCount <= intReplicateCount_Maximum)
                {
                    // The count is checked independently of the interval above; an out-of-range
                    // count alone falls back to its default.
                    intReplicateCount.Value = wm_data.wmText_02.wmRepeatCount;
                }
                else
                {
                    intReplicateCount.Value = intReplicateCount_default;
                }

            } // -------- Selected Tab - 'WM_Text_02'
            // -------- Selected Tab - 'WM_Text_03'
            else if (szTabName == WM_Text_03.Name)
            {
                // 1.Use Watermark
                if (wm_data.wmText_03.isUsed == 1)
                {
                    // Third slot: reads wm_data.wmText_03 with the same rules as the second slot,
                    // including no font fallback for a null name.
                    chkIsUseWM.Checked = true; // 1.Yes
                }
                else
                {
                    chkIsUseWM.Checked = false; // 0.No
                }

                // 2.Watermark Text
                if (wm_data.wmText_03.wmText != null)
                {
                    // Text loaded into the shared rtfMain, replacing the prior tab's content.
                    this.SetXMLToRTFDesigner(rtfMain, wm_data.wmText_03.wmText);
                }
                else
                {
                    this.ResetRTFDesigner(rtfMain);
                }

                // 3.Font Name
                if (wm_data.wmText_03.wmTextFontName != null)
                {
                    // If the stored name is null or absent from the list, the font selection
                    // carried over from the previous tab is kept.
                    for (int i = 0; i < cboFontList.Items.Count; i++)
                    {
                        if (cboFontList.Items[i].Text.Equals(wm_data.wmText_03.wmTextFontName, StringComparison.InvariantCultureIgnoreCase) == true)
                        {
                            cboFontList.SelectedIndex = i;
                            break;
                        }
                    }
                }

                // 4.Font Size
                if (wm_data.wmText_03.wmTextFontSize >= intFontSize_Minimum &&
                    wm_data.wmText_03.wmTextFontSize <= intFontSize_Maximum)
                {
                    // Out-of-range sizes become intFontSize_default.
                    intFontSize.Value = wm_data.wmText_03.wmTextFontSize;
                }
                else
                {
                    intFontSize.Value = intFontSize_default;
                }

                // 6.Font Style
                if (wm_data.wmText_03.wmTextStyle == 1 || wm_data.wmText_03.wmTextStyle == 3)
                {
                    // Bold for style 1 or 3; style 2 alone leaves this box unchecked.
                    chkBold.Checked = true;
                }
                else
                {
                    chkBold.Checked = false;
                }
                if (wm_data.wmText_03.wmTextStyle == 2 || wm_data.wmText_03.wmTextStyle == 3)
                {
                    chkItalic.Checked = true;
                }
                else
                {
                    chkItalic.Checked = false;
                }

                // 7.Font Color
                if (wm_data.wmText_03.wmTextColor != 0)
                {
                    // A stored 0 cannot be shown as a real color here; it is treated as unset.
                    cmdWMColor.BackColor = Color.FromArgb(wm_data.wmText_03.wmTextColor);
                }
                else
                {
                    cmdWMColor.BackColor = Color.FromArgb(128, 0, 0); // (default) Dark Red
                }

                // 8.Position X, Position Y
                if (wm_data.wmText_03.wmTextPosition_x >= intLeft_Minimum &&
                    wm_data.wmText_03.wmTextPosition_x <= intLeft_Maximum)
                {
                    // X kept only within the inclusive left limits.
                    intLeft.Value = wm_data.wmText_03.wmTextPosition_x;
                }
                else
                {
                    intLeft.Value = intLeft_default;
                }

                if (wm_data.wmText_03.wmTextPosition_y >= intTop_Minimum &&
                    wm_data.wmText_03.wmTextPosition_y <= intTop_Maximum)
                {
                    // Y kept only within the inclusive top limits, independent of X.
                    intTop.Value = wm_data.wmText_03.wmTextPosition_y;
                }
                else
                {
                    intTop.Value = intTop_default;
                }

                // 9.Angle
                if (wm_data.wmText_03.wmTextAngle >= intAngle_Minimum &&
                    wm_data.wmText_03.wmTextAngle <= intAngle_Maximum)
                {
                    // Angle range check, with the default used outside it.
                    intAngle.Value = wm_data.wmText_03.wmTextAngle;
                }
                else
                {
                    intAngle.Value = intAngle_default;
                }

                // 10.Position
                this.setCboWMPosition(WatermarkType.Text, wm_data.wmText_03.wmTextPosition);

                // 11.Transparency
                if (wm_data.wmText_03.wmTextDensity >= intTransparent_Minimum &&
                    wm_data.wmText_03.wmTextDensity <= intTransparent_Maximum)
                {
                    // Density inverted for display; for example, a stored 55 shows 45.
                    intTransparent.Value = 100 - wm_data.wmText_03.wmTextDensity;
                }
                else
                {
                    intTransparent.Value = intTransparent_default;
                }

                // 12.Justify
                if (wm_data.wmText_03.wmTextAlign == 0)
                {
                    // Justify is set only for 0, 1 or 2.
                    optLeft.IsChecked = true;
                }
                else if (wm_data.wmText_03.wmTextAlign == 1)
                {
                    optCenter.IsChecked = true;
                }
                else if (wm_data.wmText_03.wmTextAlign == 2)
                {
                    optRight.IsChecked = true;
                }

                // 1.Display background box
                if (wm_data.wmText_03.wmTextIsBoxUsed == 1)
                {
                    // Box checkbox on only for a stored 1.
                    chkIsUseBox.Checked = true; // 1.Yes
                }
                else
                {
                    chkIsUseBox.Checked = false; // 0.No
                }
                // Ordered after the box checkbox for the same reason as in the first slot.
                this.EnableDisableIsUseBox();

                // 2.Display background box - Color
                if (wm_data.wmText_03.wmTextBoxColor != 0)
                {
                    cmdBackgroundColorDisplay.BackColor = Color.FromArgb(wm_data.wmText_03.wmTextBoxColor);
                }
                else
                {
                    cmdBackgroundColorDisplay.BackColor = Color.FromArgb(78, 84, 255); // (default) Deep blue
                }

                // 3.Display background box - Transparency
                if (wm_data.wmText_03.wmTextBoxTransparent >= intBackgroundTransparent_Minimum &&
                    wm_data.wmText_03.wmTextBoxTransparent <= intBackgroundTransparent_Maximum)
                {
                    // Box transparency inverted after a range test on the stored value.
                    intBackgroundTransparent.Value = 100 - wm_data.wmText_03.wmTextBoxTransparent;
                }
                else
                {
                    intBackgroundTransparent.Value = intBackgroundTransparent_default;
                }

                // 1.Display outline
                if (wm_data.wmText_03.wmIsOutlineUsed == 1)
                {
                    // Outline checkbox on only for a stored 1.
                    chkIsUseOutline.Checked = true; // 1.Yes
                }
                else
                {
                    chkIsUseOutline.Checked = false; // 0.No
                }
                // Follows the outline checkbox so it sees the new state.
                this.EnableDisableIsUseOutline();

                // 2.Outline Color
                if (wm_data.wmText_03.wmOutlineColor != 0)
                {
                    cmdOutlineColorDisplay.BackColor = Color.FromArgb(wm_data.wmText_03.wmOutlineColor);
                }
                else
                {
                    cmdOutlineColorDisplay.BackColor = Color.FromArgb(78, 84, 255); // (default) Deep blue
                }

                // 3.Outline - Transparency
                if (wm_data.wmText_03.wmOutlineTransparent >= intOutlineTransparent_Minimum &&
                    wm_data.wmText_03.wmOutlineTransparent <= intOutlineTransparent_Maximum)
                {
                    // Outline transparency inverted for display.
                    intOutlineTransparent.Value = 100 - wm_data.wmText_03.wmOutlineTransparent;
                }
                else
                {
                    intOutlineTransparent.Value = intOutlineTransparent_default;
                }

                // 4.Outline Width
                if (wm_data.wmText_03.wmOutlineWidth >= intOutlineWidth_Minimum &&
                    wm_data.wmText_03.wmOutlineWidth <= intOutlineWidth_Maximum)
                {
                    intOutlineWidth.Value = wm_data.wmText_03.wmOutlineWidth;
                }
                else
                {
                    intOutlineWidth.Value = intOutlineWidth_default;
                }

                // 1.Replicate WM
                if (wm_data.wmText_03.wmRepeat == 1)
                {
                    // Replicate checkbox on only for a stored 1.
                    chkIsUseReplicate.Checked = true; // 1.Yes
                }
                else
                {
                    chkIsUseReplicate.Checked = false; // 0.No
                }
                // Runs after the replicate state is loaded.
                this.EnableDisableIsUseReplicate();

                // 2.Line Interval
                if (wm_data.wmText_03.wmRepeatLineInt >= intReplicateInterval_Minimum &&
                    wm_data.wmText_03.wmRepeatLineInt <= intReplicateInterval_Maximum)
                {
                    intReplicateInterval.Value = wm_data.wmText_03.wmRepeatLineInt;
                }
                else
                {
                    intReplicateInterval.Value = intReplicateInterval_default;
                }

                // 3.Replicating Count
                if (wm_data.wmText_03.wmRepeatCount >= intReplicateCount_Minimum &&
                    wm_data.wmText_03.wmRepeatCount <= intReplicateCount_Maximum)
                {
                    // The last field of the third slot; next, the toggle handler runs.
                    intReplicateCount.Value = wm_data.wmText_03.wmRepeatCount;
                }
                else
                {
                    intReplicateCount.Value = intReplicateCount_default;
                }

            } // -------- Selected Tab - 'WM_Text_03'
            // -------- Selected Tab - 'WM_Text_04'
            else if (szTabName == WM_Text_04.Name)
            {
                // 1.Use Watermark
                if (wm_data.wmText_04.isUsed == 1)
                {
                    // Fourth slot: wm_data.wmText_04 is loaded in the same order, and this is the
                    // last tab name compared.
                    chkIsUseWM.Checked = true; // 1.Yes
                }
                else
                {
                    chkIsUseWM.Checked = false; // 0.No
                }

                // 2.Watermark Text
                if (wm_data.wmText_04.wmText != null)
                {
                    // Text goes into the shared rtfMain for this slot.
                    this.SetXMLToRTFDesigner(rtfMain, wm_data.wmText_04.wmText);
                }
                else
                {
                    this.ResetRTFDesigner(rtfMain);
                }

                // 3.Font Name
                if (wm_data.wmText_04.wmTextFontName != null)
                {
                    // As with the second and third slots, a null or unmatched font name leaves the
                    // previous selection in place.
                    for (int i = 0; i < cboFontList.Items.Count; i++)
                    {
                        if (cboFontList.Items[i].Text.Equals(wm_data.wmText_04.wmTextFontName, StringComparison.InvariantCultureIgnoreCase) == true)
                        {
                            cboFontList.SelectedIndex = i;
                            break;
                        }
                    }
                }

                // 4.Font Size
                if (wm_data.wmText_04.wmTextFontSize >= intFontSize_Minimum &&
                    wm_data.wmText_04.wmTextFontSize <= intFontSize_Maximum)
                {
                    // Out-of-range sizes fall back to the default.
                    intFontSize.Value = wm_data.wmText_04.wmTextFontSize;
                }
                else
                {
                    intFontSize.Value = intFontSize_default;
                }

                // 6.Font Style
                if (wm_data.wmText_04.wmTextStyle == 1 || wm_data.wmText_04.wmTextStyle == 3)
                {
                    // Bold for style 1 or 3.
                    chkBold.Checked = true;
                }
                else
                {
                    chkBold.Checked = false;
                }
                if (wm_data.wmText_04.wmTextStyle == 2 || wm_data.wmText_04.wmTextStyle == 3)
                {
                    // Italic for style 2 or 3.
                    chkItalic.Checked = true;
                }
                else
                {
                    chkItalic.Checked = false;
                }

                // 7.Font Color
                if (wm_data.wmText_04.wmTextColor != 0)
                {
                    // A nonzero value is used as ARGB; 0 selects the dark red fallback.
                    cmdWMColor.BackColor = Color.FromArgb(wm_data.wmText_04.wmTextColor);
                }
                else
                {
                    cmdWMColor.BackColor = Color.FromArgb(128, 0, 0); // (default) Dark Red
                }

                // 8.Position X, Position Y
                if (wm_data.wmText_04.wmTextPosition_x >= intLeft_Minimum &&
                    wm_data.wmText_04.wmTextPosition_x <= intLeft_Maximum)
                {
                    // X kept when inside its limits, otherwise intLeft_default.
                    intLeft.Value = wm_data.wmText_04.wmTextPosition_x;
                }
                else
                {
                    intLeft.Value = intLeft_default;
                }

                if (wm_data.wmText_04.wmTextPosition_y >= intTop_Minimum &&
                    wm_data.wmText_04.wmTextPosition_y <= intTop_Maximum)
                {
                    // Y kept when inside its limits, otherwise intTop_default.
                    intTop.Value = wm_data.wmText_04.wmTextPosition_y;
                }
                else
                {
                    intTop.Value = intTop_default;
                }

                // 9.Angle
                if (wm_data.wmText_04.wmTextAngle >= intAngle_Minimum &&
                    wm_data.wmText_04.wmTextAngle <= intAngle_Maximum)
                {
                    // Angle kept when inside its limits, otherwise intAngle_default.
                    intAngle.Value = wm_data.wmText_04.wmTextAngle;
                }
                else
                {
                    intAngle.Value = intAngle_default;
                }

                // 10.Position
                this.setCboWMPosition(WatermarkType.Text, wm_data.wmText_04.wmTextPosition);

                // 11.Transparency
                if (wm_data.wmText_04.wmTextDensity >= intTransparent_Minimum &&
                    wm_data.wmText_04.wmTextDensity <= intTransparent_Maximum)
                {
                    // Density inverted for the transparency control; for example, a stored 10
                    // shows 90.
                    intTransparent.Value = 100 - wm_data.wmText_04.wmTextDensity;
                }
                else
                {
                    intTransparent.Value = intTransparent_default;
                }

                // 12.Justify
                if (wm_data.wmText_04.wmTextAlign == 0)
                {
                    // Left for 0, center for 1, right for 2; no change for other values.
                    optLeft.IsChecked = true;
                }
                else if (wm_data.wmText_04.wmTextAlign == 1)
                {
                    optCenter.IsChecked = true;
                }
                else if (wm_data.wmText_04.wmTextAlign == 2)
                {
                    optRight.IsChecked = true;
                }

                // 1.Display background box
                if (wm_data.wmText_04.wmTextIsBoxUsed == 1)
                {
                    // Background box on only for a stored 1.
                    chkIsUseBox.Checked = true; // 1.Yes
                }
                else
                {
                    chkIsUseBox.Checked = false; // 0.No
                }
                // Runs after the box checkbox for this slot is set.
                this.EnableDisableIsUseBox();

                // 2.Display background box - Color
                if (wm_data.wmText_04.wmTextBoxColor != 0)
                {
                    // A nonzero box color is used as ARGB; 0 gives the deep blue fallback.
                    cmdBackgroundColorDisplay.BackColor = Color.FromArgb(wm_data.wmText_04.wmTextBoxColor);
                }
                else
                {
                    cmdBackgroundColorDisplay.BackColor = Color.FromArgb(78, 84, 255); // (default) Deep blue
                }

                // 3.Display background box - Transparency
                if (wm_data.wmText_04.wmTextBoxTransparent >= intBackgroundTransparent_Minimum &&
                    wm_data.wmText_04.wmTextBoxTransparent <= intBackgroundTransparent_Maximum)
                {
                    // Box transparency inverted after the range test on the stored value.
                    intBackgroundTransparent.Value = 100 - wm_data.wmText_04.wmTextBoxTransparent;
                }
                else
                {
                    intBackgroundTransparent.Value = intBackgroundTransparent_default;
                }

                // 1.Display outline
                if (wm_data.wmText_04.wmIsOutlineUsed == 1)
                {
                    // Outline on only for a stored 1.
                    chkIsUseOutline.Checked = true; // 1.Yes
                }
                else
                {
                    chkIsUseOutline.Checked = false; // 0.No
                }
                // Runs after the outline checkbox is set.
                this.EnableDisableIsUseOutline();

                // 2.Outline Color
                if (wm_data.wmText_04.wmOutlineColor != 0)
                {
                    cmdOutlineColorDisplay.BackColor = Color.FromArgb(wm_data.wmText_04.wmOutlineColor);
                }
                else
                {
                    cmdOutlineColorDisplay.BackColor = Color.FromArgb(78, 84, 255); // (default) Deep blue
                }

                // 3.Outline - Transparency
                if (wm_data.wmText_04.wmOutlineTransparent >= intOutlineTransparent_Minimum &&
                    wm_data.wmText_04.wmOutlineTransparent <= intOutlineTransparent_Maximum)
                {
                    // Outline transparency inverted for display.
                    intOutlineTransparent.Value = 100 - wm_data.wmText_04.wmOutlineTransparent;
                }
                else
                {
                    intOutlineTransparent.Value = intOutlineTransparent_default;
                }

                // 4.Outline Width
                if (wm_data.wmText_04.wmOutlineWidth >= intOutlineWidth_Minimum &&
                    wm_data.wmText_04.wmOutlineWidth <= intOutlineWidth_Maximum)
                {
                    // Outline width copied as stored when within its limits.
                    intOutlineWidth.Value = wm_data.wmText_04.wmOutlineWidth;
                }
                else
                {
                    intOutlineWidth.Value = intOutlineWidth_default;
                }

                // 1.Replicate WM
                if (wm_data.wmText_04.wmRepeat == 1)
                {
                    // Replicate on only for a stored 1.
                    chkIsUseReplicate.Checked = true; // 1.Yes
                }
                else
                {
                    chkIsUseReplicate.Checked = false; // 0.No
                }
                // Runs after the replicate checkbox is set.
                this.EnableDisableIsUseReplicate();

                // 2.Line Interval
                if (wm_data.wmText_04.wmRepeatLineInt >= intReplicateInterval_Minimum &&
                    wm_data.wmText_04.wmRepeatLineInt <= intReplicateInterval_Maximum)
                {
                    intReplicateInterval.Value = wm_data.wmText_04.wmRepeatLineInt;
                }
                else
                {
                    intReplicateInterval.Value = intReplicateInterval_default;
                }

                // 3.Replicating Count
                if (wm_data.wmText_04.wmRepeatCount >= intReplicateCount_Minimum &&
                    wm_data.wmText_04.wmRepeatCount <= intReplicateCount_Maximum)
                {
                    // Count kept when inside its inclusive limits, otherwise
                    // intReplicateCount_default.
                    intReplicateCount.Value = wm_data.wmText_04.wmRepeatCount;
                }
                else
                {
                    intReplicateCount.Value = intReplicateCount_default;
                }

            } // -------- Selected Tab - 'WM_Text_04'
            // Called directly with a null sender and null event args after whichever branch ran,
            // or after none. This makes the handler run for the newly loaded slot whether or not
            // assigning chkIsUseWM.Checked earlier changed its state, so the handler must not rely
            // on its sender or args.
            this.chkIsUseWM_ToggleStateChanged(null, null);
        }
    }
}
