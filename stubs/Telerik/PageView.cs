// Stand-in for the Telerik UI for WinForms page view (RadPageView and its strip). Written from the
// calls in FolderProtect and built on the System.Windows.Forms TabControl.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    [Flags]
    public enum StripViewButtons { None = 0, All = ~0 }

    public enum StripViewItemAlignment { Near }

    public enum StripViewItemFitMode { Shrink }

    public enum StripViewAlignment { Left }

    public enum PageViewItemSizeMode { EqualSize }

    public enum PageViewContentOrientation { Auto, Horizontal }

    public enum PageViewItemDragMode { Preview }

    public class RadPageViewCancelEventArgs : CancelEventArgs
    {
        public RadPageViewCancelEventArgs(RadPageViewPage page)
        {
            Page = page;
        }

        /// <summary>The page about to be selected.</summary>
        public RadPageViewPage Page { get; }
    }

    public class RadPageViewPage : TabPage
    {
        public SizeF ItemSize { get; set; }
    }

    /// <summary>The strip of page tabs. Only StripAlignment changes what is shown.</summary>
    public class RadPageViewStripElement : RadElement
    {
        private readonly RadPageView owner;
        private StripViewAlignment stripAlignment;

        internal RadPageViewStripElement(RadPageView owner)
        {
            this.owner = owner;
        }

        public StripViewButtons StripButtons { get; set; }
        public StripViewItemAlignment ItemAlignment { get; set; }
        public StripViewItemFitMode ItemFitMode { get; set; }
        public PageViewContentOrientation ItemContentOrientation { get; set; }
        public PageViewItemDragMode ItemDragMode { get; set; }
        public PageViewItemSizeMode ItemSizeMode { get; set; }

        /// <summary>
        /// Left puts the tabs in a column on the left, each ItemSize wide and tall, with the text
        /// drawn across. Set it after the view's ItemSize, as the designer does.
        /// </summary>
        public StripViewAlignment StripAlignment
        {
            get { return stripAlignment; }
            set
            {
                stripAlignment = value;
                if (value == StripViewAlignment.Left)
                {
                    owner.SetLeftStrip();
                }
            }
        }
    }

    /// <summary>
    /// Pages with a tab strip. SelectedPageChanging comes before every change of page, by the user
    /// or by code, and a Cancel there keeps the current page; SelectedPageChanged follows a change.
    /// </summary>
    public class RadPageView : TabControl, ISupportInitialize
    {
        private readonly RadPageViewStripElement strip;
        private bool changingByCode;

        public RadPageView()
        {
            strip = new RadPageViewStripElement(this);
        }

        public string ThemeName { get; set; }
        public RadPageViewPage DefaultPage { get; set; }
        public PageViewItemSizeMode ItemSizeMode { get; set; }
        public RootRadElement RootElement { get; } = new RootRadElement();

        public event EventHandler<RadPageViewCancelEventArgs> SelectedPageChanging;
        public event EventHandler SelectedPageChanged;

        public RadPageViewPage SelectedPage
        {
            get { return SelectedTab as RadPageViewPage; }
            set
            {
                if (value == SelectedTab || !RaiseChanging(value))
                {
                    return;
                }
                // The base may or may not raise its own selecting and index events for a change
                // made by code; they are ignored here and the events raised once below.
                changingByCode = true;
                try
                {
                    SelectedTab = value;
                }
                finally
                {
                    changingByCode = false;
                }
                SelectedPageChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>Child 0 is the tab strip.</summary>
        public RadElement GetChildAt(int index)
        {
            if (index != 0)
            {
                throw new ArgumentOutOfRangeException(nameof(index));
            }
            return strip;
        }

        private bool RaiseChanging(RadPageViewPage page)
        {
            RadPageViewCancelEventArgs args = new RadPageViewCancelEventArgs(page);
            SelectedPageChanging?.Invoke(this, args);
            return !args.Cancel;
        }

        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            base.OnSelecting(e);
            if (!changingByCode && !e.Cancel && !RaiseChanging(e.TabPage as RadPageViewPage))
            {
                e.Cancel = true;
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (!changingByCode)
            {
                SelectedPageChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        internal void SetLeftStrip()
        {
            // A left-hand tab control measures its tabs along the strip, so width and height swap.
            ItemSize = new Size(ItemSize.Height, ItemSize.Width);
            Alignment = TabAlignment.Left;
            Multiline = true;
            SizeMode = TabSizeMode.Fixed;
            DrawMode = TabDrawMode.OwnerDrawFixed;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            // Owner drawing only keeps the text of the left-hand tabs horizontal.
            e.DrawBackground();
            TextRenderer.DrawText(e.Graphics, TabPages[e.Index].Text, Font, e.Bounds, ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
            base.OnDrawItem(e);
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}
