/*
 * Drives the watermark form by reflection as the master user, calling its private click handlers
 * and setting its Telerik controls directly. Open runs cmdCreate, and the helpers switch page-view
 * tabs and read or write fields inside the form's wm_data. Some tests fill two text layers and an
 * image layer, then switch tabs to check that each layer keeps its own values. Others step cmdNext
 * through the panels and check the JSON, preview and hotkey output in dir, reading it back in a
 * fresh form. The rest check that Cancel undoes edits and that stored values out of range are
 * shown as the defaults.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Telerik.WinControls.UI;
using Xunit;

namespace FolderProtect.Tests
{
    /// <summary>
    /// The watermark wizard (panCreate), driven from cmdCreate as the master user, with the
    /// product's data folder in a temporary directory.
    /// </summary>
    public class WizardTests : ProgramDataTest
    {
        /// <summary>
        /// The two layers get different texts so the round-trip checks show which layer's XML ended
        /// up where.
        /// </summary>
        const string Xml1 = "<policy><line align=\"1\"><context><text val=\"One\"/></context></line></policy>";
        const string Xml2 = "<policy><line align=\"2\"><context><text val=\"Two\"/></context></line></policy>";

        public WizardTests() : base("wizard")
        {
            // A static global, set before any form is created in the test.
            clsGlobal.clsGlobal.g_IsMaster = true;
            // A message box nobody expects is answered and shows up in Modal.Seen.
            Modal.Dismiss();
        }

        frmScreenWatermarkMain Open()
        {
            var f = NewForm();
            Click(f, "cmdCreate_Click");
            return f;
        }

        /// <summary>
        /// The handler runs with a null sender and EventArgs.Empty, so no real click or message
        /// loop is needed.
        /// </summary>
        static void Click(Form f, string handler) => FormAccess.Call(f, handler, null, EventArgs.Empty);
        /// <summary>
        /// Setting SelectedPage is how the tests switch layers; the checks that follow rely on the
        /// form reacting to that selection.
        /// </summary>
        static void Tab(Form f, string view, string page) => C<RadPageView>(f, view).SelectedPage = C<RadPageViewPage>(f, page);
        static void Spin(Form f, string name, int value) => C<RadSpinEditor>(f, name).Value = value;
        static int SpinOf(Form f, string name) => (int)C<RadSpinEditor>(f, name).Value;

        // A field of wm_data such as "wmText_01.wmTextDensity".
        static object Data(Form f, string path)
        {
            object o = C<object>(f, "wm_data");
            // Each dotted part names a public field of the object before it:
            // "wmText_01.wmTextDensity" takes the field wmText_01 of wm_data, then that layer's
            // wmTextDensity.
            foreach (string part in path.Split('.')) o = o.GetType().GetField(part).GetValue(o);
            return o;
        }

        static void SetData(Form f, string layer, string field, object value)
        {
            object data = C<object>(f, "wm_data");
            object inner = data.GetType().GetField(layer).GetValue(data);
            inner.GetType().GetField(field).SetValue(inner, value);
            // GetValue hands back a copy when the field holds a value type, so the changed layer
            // and then wm_data are written back, or the change would be lost.
            data.GetType().GetField(layer).SetValue(data, inner);
            FormAccess.Set(f, "wm_data", data);
        }

        // The layer's XML goes to the text designer as ShowFromTemporaryWMText puts it there
        // (the RTF helpers take a designer, which reflection cannot pass without WPF).
        static void SetXml(Form f, string layer, string xml)
        {
            SetData(f, "wmText_" + layer, "wmText", xml);
            // The layer "01" gives "WM_Text_01", which is also the name of that tab page.
            FormAccess.Call(f, "ShowFromTemporaryWMText", "WM_Text_" + layer);
        }

        // Layer 1: 20pt bold, transparency 30, centre, 45°, user-defined at 15/25 percent.
        static void FillText1(Form f)
        {
            SetXml(f, "01", Xml1);
            C<RadCheckBox>(f, "chkIsUseWM").Checked = true;
            Spin(f, "intFontSize", 20);
            C<RadCheckBox>(f, "chkBold").Checked = true;
            C<RadCheckBox>(f, "chkItalic").Checked = false;
            Spin(f, "intTransparent", 30);
            C<RadRadioButton>(f, "optCenter").IsChecked = true;
            Spin(f, "intAngle", 45);
            // User-defined is chosen before intLeft and intTop are set, because the assertions
            // expect those boxes enabled only for user-defined positions; layer 2 leaves them
            // disabled.
            Click(f, "mnuWM_User_Defined_Click");
            Spin(f, "intLeft", 15);
            Spin(f, "intTop", 25);
        }

        // Layer 2: 40pt italic, transparency 80, right, 90°, middle right.
        static void FillText2(Form f)
        {
            SetXml(f, "02", Xml2);
            C<RadCheckBox>(f, "chkIsUseWM").Checked = true;
            Spin(f, "intFontSize", 40);
            C<RadCheckBox>(f, "chkBold").Checked = false;
            C<RadCheckBox>(f, "chkItalic").Checked = true;
            Spin(f, "intTransparent", 80);
            C<RadRadioButton>(f, "optRight").IsChecked = true;
            Spin(f, "intAngle", 90);
            Click(f, "mnuWM_Right_Mdiile_Click");
        }

        static void AssertText1Shown(Form f)
        {
            Assert.True(C<RadCheckBox>(f, "chkIsUseWM").Checked);
            Assert.Equal(20, SpinOf(f, "intFontSize"));
            Assert.True(C<RadCheckBox>(f, "chkBold").Checked);
            Assert.False(C<RadCheckBox>(f, "chkItalic").Checked);
            Assert.Equal(30, SpinOf(f, "intTransparent"));
            Assert.True(C<RadRadioButton>(f, "optCenter").IsChecked);
            Assert.Equal(45, SpinOf(f, "intAngle"));
            Assert.Equal(C<Telerik.WinControls.UI.RadMenuItem>(f, "mnuWM_User_Defined").Text, C<RadDropDownButton>(f, "cboWMPosition").Text);
            Assert.True(C<RadSpinEditor>(f, "intLeft").Enabled);
            Assert.Equal(15, SpinOf(f, "intLeft"));
            Assert.Equal(25, SpinOf(f, "intTop"));
            // Saves the shown page back into wm_data first, so the XML check covers the trip
            // through the designer.
            FormAccess.Call(f, "SaveToTemporaryWMText", "WM_Text_01");
            Assert.Equal(Xml1, Data(f, "wmText_01.wmText"));
        }

        // Image layer 2: the picture, ratio 120, transparency 25, user-defined at 10/20 percent.
        string FillImage2(Form f)
        {
            string png = Path.Combine(dir, "logo.png");
            // A 4×3 picture lets AssertImage2Shown recognise the loaded file by its size.
            using (var bmp = new Bitmap(4, 3)) bmp.Save(png, ImageFormat.Png);
            Tab(f, "pagImage", "WM_Image_02");
            C<RadCheckBox>(f, "chkIsUseWM_Image").Checked = true;
            C<RadTextBox>(f, "txtImageSource").Text = png;
            Spin(f, "intRatio", 120);
            Spin(f, "intTransparentImage", 25);
            Click(f, "mnuWM_User_Defined_Image_Click");
            Spin(f, "intLeftImage", 10);
            Spin(f, "intTopImage", 20);
            return png;
        }

        static void AssertImage2Shown(Form f, string png)
        {
            Assert.True(C<RadCheckBox>(f, "chkIsUseWM_Image").Checked);
            Assert.Equal(png, C<RadTextBox>(f, "txtImageSource").Text);
            // A picture of this size proves the file named in txtImageSource was loaded.
            Assert.Equal(new Size(4, 3), C<PictureBox>(f, "picImage").Image.Size);
            Assert.Equal(120, SpinOf(f, "intRatio"));
            Assert.Equal(25, SpinOf(f, "intTransparentImage"));
            Assert.True(C<RadSpinEditor>(f, "intLeftImage").Enabled);
            Assert.Equal(10, SpinOf(f, "intLeftImage"));
            Assert.Equal(20, SpinOf(f, "intTopImage"));
        }

        [Fact]
        public void TextAndImageLayersKeepTheirValuesAcrossTabSwitches()
        {
            var f = Open();
            FillText1(f);
            // Layer 1 is filled before switching, so the switch back must bring back layer 1's
            // values and not layer 2's.
            Tab(f, "pagText", "WM_Text_02");
            FillText2(f);
            Tab(f, "pagText", "WM_Text_01");
            AssertText1Shown(f);
            Tab(f, "pagText", "WM_Text_02");
            Assert.Equal(40, SpinOf(f, "intFontSize"));
            Assert.True(C<RadRadioButton>(f, "optRight").IsChecked);
            // Disabled because layer 2 uses middle right, not a user-defined position.
            Assert.False(C<RadSpinEditor>(f, "intLeft").Enabled);

            string png = FillImage2(f);
            Tab(f, "pagImage", "WM_Image_01");
            // Image layer 1 was never filled, so an empty page here shows that layer 2's image did
            // not leak into it.
            Assert.False(C<RadCheckBox>(f, "chkIsUseWM_Image").Checked);
            Assert.Null(C<PictureBox>(f, "picImage").Image);
            Tab(f, "pagImage", "WM_Image_02");
            AssertImage2Shown(f, png);
        }

        [Fact]
        public void NextThroughFinalWritesTheJsonThatANewFormShowsAgain()
        {
            var f = Open();
            FillText1(f);
            Tab(f, "pagText", "WM_Text_02");
            FillText2(f);
            // Panels in order: text layers, invisible text, image layers, preview, other settings,
            // then the end at index 5.
            Click(f, "cmdNext_Click");
            C<RadTextBox>(f, "txtInvisibleWM").Text = "Invisible \"%UserName%\"";
            Click(f, "cmdNext_Click");
            string png = FillImage2(f);
            Click(f, "cmdNext_Click");
            Click(f, "cmdNext_Click");
            C<RadCheckBox>(f, "chkIsGuideLine").Checked = true;
            C<RadCheckBox>(f, "chkIsStartWatermark").Checked = true;
            Click(f, "cmdNext_Click");
            // Reaching index 5 with no message box means the last Next wrote Watermark.json into
            // dir.
            Assert.Equal(5, C<int>(f, "curPanelIndex"));
            Assert.Empty(Modal.Seen);

            JObject json = JObject.Parse(File.ReadAllText(Path.Combine(dir, "Watermark.json")));
            // Densities are 100 minus the transparency entered: 30 gives 70, 80 gives 20 and 25
            // gives 75. Style 1 is the bold layer and 2 the italic one. User-defined positions are
            // written as 99 with x and y in percent, and middle right as 12.
            var expected = new Dictionary<string, object>
            {
                ["isUsed"] = 1, ["isGuideLine"] = 1, ["InvisibleWM"] = "Invisible \"%UserName%\"",
                ["Text01_isUsed"] = 1, ["Text01_wmText"] = Xml1, ["Text01_wmTextFontSize"] = 20, ["Text01_wmTextStyle"] = 1,
                ["Text01_wmTextDensity"] = 70, ["Text01_wmTextAlign"] = 1, ["Text01_wmTextAngle"] = 45,
                ["Text01_wmTextPosition"] = 99, ["Text01_wmTextPosition_x"] = 15, ["Text01_wmTextPosition_y"] = 25,
                ["Text02_isUsed"] = 1, ["Text02_wmText"] = Xml2, ["Text02_wmTextFontSize"] = 40, ["Text02_wmTextStyle"] = 2,
                ["Text02_wmTextDensity"] = 20, ["Text02_wmTextAlign"] = 2, ["Text02_wmTextAngle"] = 90, ["Text02_wmTextPosition"] = 12,
                ["Text03_isUsed"] = 0, ["Img01_isUsed"] = 0,
                ["Img02_isUsed"] = 1, ["Img02_wmImageFile"] = png, ["Img02_wmImageRatio"] = 120, ["Img02_wmImagePosition"] = 99,
                ["Img02_wmImagePosition_x"] = 10, ["Img02_wmImagePosition_y"] = 20, ["Img02_wmImageDensity"] = 75,
            };
            foreach (var kv in expected)
                Assert.True(kv.Value.ToString() == json[kv.Key].ToString(), kv.Key + " = " + json[kv.Key]);

            var g = NewForm();
            // The new form loads the file before cmdCreate shows it, so the assertions prove the
            // JSON round trip and not values left in memory.
            Assert.True((bool)FormAccess.Call(g, "LoadWatermarkFromFile", Path.Combine(dir, "Watermark.json")));
            Click(g, "cmdCreate_Click");
            AssertText1Shown(g);
            Assert.Equal("Invisible \"%UserName%\"", C<RadTextBox>(g, "txtInvisibleWM").Text);
            Assert.True(C<RadCheckBox>(g, "chkIsGuideLine").Checked);
            Tab(g, "pagImage", "WM_Image_02");
            AssertImage2Shown(g, png);
        }

        [Fact]
        public void TheHotkeyWrittenOnOtherIsWhatLoadHotKeyDataReads()
        {
            var f = Open();
            // Four Nexts reach the panel that holds the hotkey controls.
            for (int i = 0; i < 4; i++) Click(f, "cmdNext_Click");
            C<RadCheckBox>(f, "chkUsingHotKey").Checked = true;
            C<RadCheckBox>(f, "chkCtrl").Checked = false;
            C<RadCheckBox>(f, "chkAlt").Checked = true;
            C<RadCheckBox>(f, "chkShift").Checked = true;
            C<RadDropDownList>(f, "cboHotKey").SelectedIndex = 7;
            // The fifth Next finishes the wizard; LoadHotKeyData in a fresh form must then read
            // back the same choices.
            Click(f, "cmdNext_Click");

            var g = NewForm();
            FormAccess.Call(g, "LoadHotKeyData");
            Assert.True(C<RadCheckBox>(g, "chkUsingHotKey").Checked);
            Assert.False(C<RadCheckBox>(g, "chkCtrl").Checked);
            Assert.True(C<RadCheckBox>(g, "chkAlt").Checked);
            Assert.True(C<RadCheckBox>(g, "chkShift").Checked);
            Assert.Equal(7, C<RadDropDownList>(g, "cboHotKey").SelectedIndex);
            // Enabled because chkUsingHotKey was read back as checked.
            Assert.True(C<RadDropDownList>(g, "cboHotKey").Enabled);
        }

        [Fact]
        public void AHotkeyEditOnOtherIsDroppedByPrevThenCancel()
        {
            var f = Open();
            for (int i = 0; i < 4; i++) Click(f, "cmdNext_Click");
            C<RadDropDownList>(f, "cboHotKey").SelectedIndex = 7;
            // Going back and then cancelling with a Yes answer must not save the hotkey edit, so
            // Option.ini never appears.
            Click(f, "cmdPrev_Click");
            Modal.Dismiss(DialogResult.Yes);
            Click(f, "cmdCancel_Click");
            Assert.False(File.Exists(Path.Combine(dir, "Option.ini")));
        }

        [Fact]
        public void PreviewHandsTheRendererTheJsonItWrote()
        {
            var f = Open();
            Click(f, "cmdNext_Click");
            C<RadTextBox>(f, "txtInvisibleWM").Text = "Preview me";
            Click(f, "cmdNext_Click");
            Click(f, "cmdNext_Click");
            // Three Nexts reach index 3, the preview step, which writes the preview files.
            Assert.Equal(3, C<int>(f, "curPanelIndex"));
            Assert.Empty(Modal.Seen);

            // The JSON of the values in the wizard, written to the file handed over as the source,
            // and the destination in the data folder.
            Assert.Equal("Preview me", (string)JObject.Parse(File.ReadAllText(Path.Combine(dir, "WatermarkPreview.json")))["InvisibleWM"]);
            Assert.True(File.Exists(Path.Combine(dir, "WatermarkPreview.bmp")));
            // The preview does not write the final file.
            Assert.False(File.Exists(Path.Combine(dir, "Watermark.json")));
        }

        [Fact]
        public void CancelDropsTheEdits()
        {
            var f = Open();
            // Taken before any edit, so it is the value Cancel must restore.
            object before = Data(f, "wmText_01.wmTextFontSize");
            Spin(f, "intFontSize", 33);
            Click(f, "cmdNext_Click");
            // Next has copied the spin value into wm_data, so Cancel has an edit to undo.
            Assert.Equal(33, Data(f, "wmText_01.wmTextFontSize"));

            Modal.Dismiss(DialogResult.Yes);
            Click(f, "cmdCancel_Click");
            Modal.Stop();
            // The only message box is Cancel's confirmation, answered Yes.
            Assert.Single(Modal.Seen);
            Assert.Equal(before, Data(f, "wmText_01.wmTextFontSize"));
        }

        [Fact]
        public void OutOfRangeValuesShowTheDefaults()
        {
            // No cmdCreate yet, so the bad values are already in wm_data when the wizard first
            // shows them.
            var f = NewForm();
            SetData(f, "wmText_01", "wmTextFontSize", 999);
            SetData(f, "wmText_01", "wmTextDensity", 150);
            SetData(f, "wmText_01", "wmTextPosition", 0);
            SetData(f, "wmImage_01", "wmImageRatio", 5000);
            SetData(f, "wmImage_01", "wmImageDensity", -1);
            SetData(f, "wmImage_01", "wmImagePosition_x", 101);
            SetData(f, "wmImage_01", "wmImagePosition", 3);
            Click(f, "cmdCreate_Click");

            Assert.Equal(C<int>(f, "intFontSize_default"), SpinOf(f, "intFontSize"));
            Assert.Equal(C<int>(f, "intTransparent_default"), SpinOf(f, "intTransparent"));
            Assert.Equal(C<int>(f, "intRatio_default"), SpinOf(f, "intRatio"));
            Assert.Equal(C<int>(f, "intTransparentImage_default"), SpinOf(f, "intTransparentImage"));
            // The image's x value is checked against intLeft_default, the same default the text
            // layer uses.
            Assert.Equal(C<int>(f, "intLeft_default"), SpinOf(f, "intLeftImage"));
            // A position without a menu item (unset, or Fit_Center) is shown as the centre.
            Assert.Equal(9, Convert.ToInt32(C<object>(f, "l_dwWMPosition")));
            Assert.Equal(9, Convert.ToInt32(C<object>(f, "l_dwWMPosition_Image")));
            Assert.Equal(C<Telerik.WinControls.UI.RadMenuItem>(f, "mnuWM_Center_Middle_Image").Text, C<RadDropDownButton>(f, "cboWMPositionImage").Text);
        }
    }
}
