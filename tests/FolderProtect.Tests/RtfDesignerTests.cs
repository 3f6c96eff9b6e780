using System.IO;
using System.Reflection;
using Newtonsoft.Json.Linq;
using Telerik.WinControls.UI;
using Xunit;

namespace FolderProtect.Tests
{
    /// <summary>
    /// The text-layer editor without the WPF designer (rtfMain is null under Mono): each layer's
    /// XML passes through the RTF helpers unchanged.
    /// </summary>
    public class RtfDesignerTests
    {
        // Sets wm_data.<layer>.wmText; both are structs, so each level is written back.
        static void SetLayerXml(object form, string layer, string xml)
        {
            object wm = FormAccess.Get<object>(form, "wm_data");
            FieldInfo f = wm.GetType().GetField(layer);
            object text = f.GetValue(wm);
            text.GetType().GetField("wmText").SetValue(text, xml);
            f.SetValue(wm, text);
            FormAccess.Set(form, "wm_data", wm);
        }

        [Fact]
        public void LayerXmlSurvivesSwitchingAndSaving()
        {
            const string x1 = "<policy><line align=\"1\"><context><font name=\"Tahoma\" size=\"60\" color=\"FF0000\" density=\"30\"/><b/><text val=\"Layer \\ one\"/></context></line></policy>";
            const string x2 = "<policy><line align=\"0\"><context><font name=\"Arial\" size=\"20\" color=\"0000FF\" density=\"100\"/><text val=\"Layer two\"/></context></line></policy>";
            using (var form = new frmScreenWatermarkMain(true))
            {
                Assert.Null(FormAccess.Get<object>(form, "rtfMain"));
                SetLayerXml(form, "wmText_01", x1);
                SetLayerXml(form, "wmText_02", x2);
                FormAccess.Call(form, "ShowFromTemporaryWMText", "WM_Text_01");

                var pages = FormAccess.Get<RadPageView>(form, "pagText");
                pages.SelectedPage = FormAccess.Get<RadPageViewPage>(form, "WM_Text_02");
                pages.SelectedPage = FormAccess.Get<RadPageViewPage>(form, "WM_Text_01");
                FormAccess.Call(form, "SaveToTemporaryWMText", "WM_Text_01");

                string file = Path.GetTempFileName();
                Assert.True((bool)FormAccess.Call(form, "CreateJSONFileForWatermark", file));
                JObject json = JObject.Parse(File.ReadAllText(file));
                File.Delete(file);
                Assert.Equal(x1, (string)json["Text01_wmText"]);
                Assert.Equal(x2, (string)json["Text02_wmText"]);
            }
        }
    }
}
