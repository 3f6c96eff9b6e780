// Stand-in for the Telerik UI for WinForms controls: the shared element, item, dialog, theme and
// enum types. Written from the calls in FolderProtect and built on System.Windows.Forms.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls
{
    /// <summary>A visual element inside a control; here only a holder for settings.</summary>
    public class RadElement
    {
        public Size MinSize { get; set; }
    }

    /// <summary>The root element of a control.</summary>
    public class RootRadElement : RadElement
    {
        public bool ApplyShapeToControl { get; set; }
    }

    /// <summary>A non-control item shown by an owner control, such as a menu entry.</summary>
    public class RadItem
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public ContentAlignment TextAlignment { get; set; } = ContentAlignment.MiddleLeft;
        public bool UseCompatibleTextRendering { get; set; }
    }

    /// <summary>The items of a drop-down button, in display order.</summary>
    public class RadItemOwnerCollection : List<RadItem>
    {
    }

    public enum RadDropDownStyle { DropDownList }

    public enum DisplayStyle { Image }

    /// <summary>A colour in hue, saturation and lightness; the standard colour dialog does not use it.</summary>
    public struct HslColor
    {
        public static HslColor FromAhsl(double h, double s, double l)
        {
            return new HslColor();
        }
    }

    /// <summary>Colour picker component; shows the standard colour dialog.</summary>
    public class RadColorDialog : Component
    {
        private readonly ColorDialog dialog = new ColorDialog { FullOpen = true };

        public Icon Icon { get; set; }
        public RightToLeft RightToLeft { get; set; }
        public HslColor SelectedHslColor { get; set; }

        /// <summary>The colour shown first; after OK, the colour picked.</summary>
        public Color SelectedColor
        {
            get { return dialog.Color; }
            set { dialog.Color = value; }
        }

        public DialogResult ShowDialog()
        {
            return dialog.ShowDialog();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                dialog.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

namespace Telerik.WinControls.Enumerations
{
    // On has the value of System.Windows.Forms.CheckState.Checked, so the two cast into each other.
    public enum ToggleState { On = 1 }
}

namespace Telerik.WinControls.Themes
{
    /// <summary>Theme component; the stand-in keeps the standard WinForms look.</summary>
    public class TelerikMetroTheme : Component
    {
    }
}

// The code names these namespaces only in using directives.
namespace Telerik.WinControls.Primitives
{
    internal static class NamespacePlaceholder { }
}

namespace Telerik.WinControls.Keyboard
{
    internal static class NamespacePlaceholder { }
}

namespace Telerik.WinControls.Data
{
    internal static class NamespacePlaceholder { }
}
