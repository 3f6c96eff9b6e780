using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;
using BannerDesigner.Core.Views;

namespace FolderProtect
{
    public partial class frmScreenWatermarkMain
    {
        /// <summary>
        /// The text layer's XML while there is no designer (rtfMain is null where the WPF control
        /// cannot be created, as under Mono): what was last set is what is read back.
        /// </summary>
        private string szRTFDesignerXML = "";

        /// <summary>
        /// Sets the toolbar ranges from the form's fields and makes the toolbar follow the
        /// designer's selection. Without a designer the toolbar stays disabled.
        /// Every line that names a WPF type sits in a method that only runs with a designer, so
        /// that no WPF assembly is loaded without one.
        /// </summary>
        private void InitializeRTFDesigner(BannerDesignerControl designer)
        {
            // The fonts InitializeStep put in cboFontList.
            for (int i = 0; i < cboFontList.Items.Count; i++)
            {
                rtfCboFontName.Items.Add(cboFontList.Items[i].Text);
            }
            rtfSpnFontSize.Minimum = intFontSize_Minimum;
            rtfSpnFontSize.Maximum = intFontSize_Maximum;
            rtfSpnFontSize.Value = intFontSize_default;
            rtfSpnTransparent.Minimum = intTransparent_Minimum;
            rtfSpnTransparent.Maximum = intTransparent_Maximum;
            rtfSpnTransparent.Value = intTransparent_default;
            rtfSpnZoom.Minimum = intZoom_Minimum;
            rtfSpnZoom.Maximum = intZoom_Maximum;
            rtfSpnZoom.Value = intZoom_default;

            if (designer == null)
            {
                foreach (Control c in new Control[] { rtfCboFontName, rtfSpnFontSize, rtfToggleBold, rtfToggleItalic, rtfAlignLeft, rtfAlignCenter, rtfAlignRight,
                                                      rtfCmdFontColorDisplay, rtfCmdFontColor, rtfCmdClear, rtfSpnTransparent, rtfSpnZoom })
                {
                    c.Enabled = false;
                }
                return;
            }
            MirrorRTFDesignerToToolbar(designer);
        }

        /// <summary>
        /// Copies the view's selection formatting into the toolbar. The toolbar handlers skip
        /// these changes (View.IsUpdatingUI), so nothing is applied back.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MirrorRTFDesignerToToolbar(BannerDesignerControl designer)
        {
            BannerDesignerView view = designer.View;
            view.PropertyChanged += (s, e) =>
            {
                decimal value;
                switch (e.PropertyName)
                {
                    case "IsTextBold": rtfToggleBold.IsChecked = view.IsTextBold; break;
                    case "IsTextItalic": rtfToggleItalic.IsChecked = view.IsTextItalic; break;
                    case "IsTextAlignLeft": rtfAlignLeft.IsChecked = view.IsTextAlignLeft; break;
                    case "IsTextAlignCenter": rtfAlignCenter.IsChecked = view.IsTextAlignCenter; break;
                    case "IsTextAlignRight": rtfAlignRight.IsChecked = view.IsTextAlignRight; break;
                    case "FontFamilyName": rtfCboFontName.SelectedIndex = rtfCboFontName.FindStringExact(view.FontFamilyName); break;
                    case "TextColor": rtfCmdFontColorDisplay.BackColor = System.Drawing.Color.FromArgb(view.TextColor.R, view.TextColor.G, view.TextColor.B); break;
                    case "Zoom": rtfSpnZoom.Value = view.Zoom; break;
                    // Both are empty or null when the selection mixes values; the spinner then keeps its value.
                    case "FontSizeText":
                        if (decimal.TryParse(view.FontSizeText, out value)) rtfSpnFontSize.Value = Math.Max(rtfSpnFontSize.Minimum, Math.Min(rtfSpnFontSize.Maximum, value));
                        break;
                    case "TextTransparency":
                        if (decimal.TryParse(view.TextTransparency, out value)) rtfSpnTransparent.Value = value;
                        break;
                }
            };
        }

        private string GetXMLFromRTFDesigner(BannerDesignerControl designer)
        {
            if (designer == null) return szRTFDesignerXML;
            return GetXMLFromView(designer);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetXMLFromView(BannerDesignerControl designer)
        {
            string xml;
            designer.View.GetData(out xml);
            return xml;
        }

        private void SetXMLToRTFDesigner(BannerDesignerControl designer, string xml)
        {
            if (designer == null)
            {
                szRTFDesignerXML = xml;
                return;
            }
            SetXMLToView(designer, xml);
        }

        /// <summary>An empty string starts a new document; XML the view cannot read does too.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void SetXMLToView(BannerDesignerControl designer, string xml)
        {
            try
            {
                designer.View.SetData(xml);
            }
            catch (Exception)
            {
                designer.View.New();
            }
        }

        private void ResetRTFDesigner(BannerDesignerControl designer)
        {
            if (designer == null)
            {
                szRTFDesignerXML = "";
                return;
            }
            ResetView(designer);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ResetView(BannerDesignerControl designer)
        {
            designer.View.New();
        }

        /// <summary>
        /// Runs a toolbar change on the designer's selection. Skipped without a designer and while
        /// the view copies its selection into the toolbar.
        /// </summary>
        private void ApplyToRTFDesigner(Action apply)
        {
            if (rtfMain != null && IsRTFDesignerUpdating(rtfMain) == false) apply();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool IsRTFDesignerUpdating(BannerDesignerControl designer)
        {
            return designer.View.IsUpdatingUI;
        }

        private void rtfToggleBold_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            ApplyToRTFDesigner(() => rtfMain.View.ApplyToggleBold());
        }

        private void rtfToggleItalic_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            ApplyToRTFDesigner(() => rtfMain.View.ApplyToggleItalic());
        }

        // The three alignment toggles act as one choice: turning one on turns the other two off.
        private void rtfAlignLeft_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (rtfAlignLeft.IsChecked == false) return;
            rtfAlignCenter.IsChecked = false;
            rtfAlignRight.IsChecked = false;
            ApplyToRTFDesigner(() => rtfMain.View.ApplyLeftAlignment());
        }

        private void rtfAlignCenter_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (rtfAlignCenter.IsChecked == false) return;
            rtfAlignLeft.IsChecked = false;
            rtfAlignRight.IsChecked = false;
            ApplyToRTFDesigner(() => rtfMain.View.ApplyCenterAlignment());
        }

        private void rtfAlignRight_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (rtfAlignRight.IsChecked == false) return;
            rtfAlignLeft.IsChecked = false;
            rtfAlignCenter.IsChecked = false;
            ApplyToRTFDesigner(() => rtfMain.View.ApplyRightAlignment());
        }

        private void rtfCboFontName_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            if (rtfCboFontName.SelectedIndex < 0) return;
            ApplyToRTFDesigner(() => rtfMain.View.ApplyFontFamily(rtfCboFontName.Items[rtfCboFontName.SelectedIndex].Text));
        }

        private void rtfSpnFontSize_ValueChanged(object sender, EventArgs e)
        {
            ApplyToRTFDesigner(() => rtfMain.View.ApplyFontSize((double)rtfSpnFontSize.Value));
        }

        private void rtfSpnTransparent_ValueChanged(object sender, EventArgs e)
        {
            ApplyToRTFDesigner(() => rtfMain.View.ApplyTextTransparency((int)rtfSpnTransparent.Value));
        }

        private void rtfSpnZoom_ValueChanged(object sender, EventArgs e)
        {
            ApplyToRTFDesigner(() => rtfMain.View.ApplyZoom((int)rtfSpnZoom.Value));
        }

        // Enter applies the shown value again, for a selection made after the value was set.
        private void rtfSpnFontSize_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) rtfSpnFontSize_ValueChanged(sender, e);
        }

        private void rtfSpnTransparent_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) rtfSpnTransparent_ValueChanged(sender, e);
        }

        private void rtfSpnZoom_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) rtfSpnZoom_ValueChanged(sender, e);
        }

        private void rtfCmdFontColor_Click(object sender, EventArgs e)
        {
            radColorDlg.SelectedColor = rtfCmdFontColorDisplay.BackColor;
            if (radColorDlg.ShowDialog() != DialogResult.OK) return;
            rtfCmdFontColorDisplay.BackColor = radColorDlg.SelectedColor;
            ApplyToRTFDesigner(() => rtfMain.View.ApplyTextColor(System.Windows.Media.Color.FromRgb(radColorDlg.SelectedColor.R, radColorDlg.SelectedColor.G, radColorDlg.SelectedColor.B)));
        }

        private void rtfCmdClear_Click(object sender, EventArgs e)
        {
            ResetRTFDesigner(rtfMain);
        }
    }
}
