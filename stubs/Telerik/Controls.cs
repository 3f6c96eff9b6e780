// Stand-in for the Telerik UI for WinForms controls: form, labels, buttons, toggles, text and
// number editors, drop-down list and drop-down button. Written from the calls in
// FolderProtect; each control stands on the nearest System.Windows.Forms control.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI.Data;

namespace Telerik.WinControls.UI
{
    public class RadForm : Form, ISupportInitialize
    {
        public string ThemeName { get; set; }
        public RootRadElement RootElement { get; } = new RootRadElement();
        // The title bar is drawn by the window manager here, so buttons added to it are kept only.
        public RadFormElement FormElement { get; } = new RadFormElement();
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class RadLabel : Label, ISupportInitialize
    {
        public RadLabel()
        {
            AutoSize = true;
        }

        public string ThemeName { get; set; }

        public ContentAlignment TextAlignment
        {
            get { return TextAlign; }
            set { TextAlign = value; }
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class RadButton : Button, ISupportInitialize
    {
        public string ThemeName { get; set; }
        public bool TextWrap { get; set; }
        public DisplayStyle DisplayStyle { get; set; }

        public ContentAlignment TextAlignment
        {
            get { return TextAlign; }
            set { TextAlign = value; }
        }

        public ContentAlignment ImageAlignment
        {
            get { return ImageAlign; }
            set { ImageAlign = value; }
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public delegate void StateChangedEventHandler(object sender, StateChangedEventArgs args);

    public class StateChangedEventArgs : EventArgs
    {
    }

    /// <summary>
    /// A two-state button. ToggleState, IsChecked, Checked and CheckState are views of one state,
    /// and ToggleStateChanged follows every change, whether made by the user or by code.
    /// </summary>
    public class RadToggleButton : CheckBox, ISupportInitialize
    {
        public RadToggleButton()
        {
            Appearance = Appearance.Button;
        }

        public string ThemeName { get; set; }

        public event StateChangedEventHandler ToggleStateChanged;

        public ToggleState ToggleState
        {
            get { return (ToggleState)CheckState; }
            set { CheckState = (CheckState)value; }
        }

        public bool IsChecked
        {
            get { return Checked; }
            set { Checked = value; }
        }

        // Depending on the runtime, a change of Checked raises CheckedChanged, CheckStateChanged
        // or both; the last state reported keeps ToggleStateChanged to one event per change.
        private ToggleState reportedState;

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            ReportToggleState();
        }

        protected override void OnCheckStateChanged(EventArgs e)
        {
            base.OnCheckStateChanged(e);
            ReportToggleState();
        }

        private void ReportToggleState()
        {
            if (ToggleState != reportedState)
            {
                reportedState = ToggleState;
                ToggleStateChanged?.Invoke(this, new StateChangedEventArgs());
            }
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    /// <summary>A check box: a toggle button drawn as a box with its text beside it.</summary>
    public class RadCheckBox : RadToggleButton
    {
        public RadCheckBox()
        {
            Appearance = Appearance.Normal;
            AutoSize = true;
        }

        public bool TextWrap { get; set; }
    }

    public class RadRadioButton : RadioButton, ISupportInitialize
    {
        public string ThemeName { get; set; }

        public event StateChangedEventHandler ToggleStateChanged;

        public bool IsChecked
        {
            get { return Checked; }
            set { Checked = value; }
        }

        public CheckState CheckState
        {
            get { return Checked ? CheckState.Checked : CheckState.Unchecked; }
            set { Checked = value != CheckState.Unchecked; }
        }

        public ToggleState ToggleState
        {
            get { return (ToggleState)CheckState; }
            set { CheckState = (CheckState)value; }
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            ToggleStateChanged?.Invoke(this, new StateChangedEventArgs());
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class RadSpinEditor : NumericUpDown
    {
        public string ThemeName { get; set; }

        // Kept only, not passed to TextAlign: Mono draws right-aligned text of a NumericUpDown
        // out of view, so the box looks empty.
        public HorizontalAlignment TextAlignment { get; set; }

        /// <summary>The value, or null when none; setting null leaves the value as it is.</summary>
        public decimal? NullableValue
        {
            get { return Value; }
            set
            {
                if (value.HasValue)
                {
                    Value = value.Value;
                }
            }
        }
    }

    public class RadTextBox : TextBox, ISupportInitialize
    {
        // The forms give read-only boxes a transparent background, which a WinForms TextBox
        // accepts only with this style.
        public RadTextBox() { SetStyle(ControlStyles.SupportsTransparentBackColor, true); }
        public string ThemeName { get; set; }
        public bool ShowClearButton { get; set; }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public enum MaskType { Standard }

    public class RadMaskedEditBox : MaskedTextBox, ISupportInitialize
    {
        public string ThemeName { get; set; }
        public MaskType MaskType { get; set; }
        public bool UseGenericBorderPaint { get; set; }

        /// <summary>Case applied to the characters typed in.</summary>
        public CharacterCasing CharacterCasing { get; set; }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (CharacterCasing == CharacterCasing.Upper)
            {
                e.KeyChar = char.ToUpperInvariant(e.KeyChar);
            }
            else if (CharacterCasing == CharacterCasing.Lower)
            {
                e.KeyChar = char.ToLowerInvariant(e.KeyChar);
            }
            base.OnKeyPress(e);
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class RadGroupBox : GroupBox, ISupportInitialize
    {
        public string ThemeName { get; set; }

        public string HeaderText
        {
            get { return Text; }
            set { Text = value; }
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    /// <summary>An entry of a drop-down list; the list shows its Text.</summary>
    public class RadListDataItem
    {
        public RadListDataItem(string text)
        {
            Text = text;
        }

        public string Text { get; }
        public object Tag { get; set; }

        public override string ToString()
        {
            return Text;
        }
    }

    /// <summary>The entries of a drop-down list, kept in the list's own item collection.</summary>
    public class RadListDataItemCollection
    {
        private readonly ComboBox.ObjectCollection items;

        internal RadListDataItemCollection(ComboBox.ObjectCollection items)
        {
            this.items = items;
        }

        public RadListDataItem this[int index] => (RadListDataItem)items[index];

        public int Count => items.Count;

        public void Add(string text)
        {
            items.Add(new RadListDataItem(text));
        }

        public void Clear()
        {
            items.Clear();
        }
    }

    public class RadDropDownList : ComboBox, ISupportInitialize
    {
        public RadDropDownList()
        {
            Items = new RadListDataItemCollection(base.Items);
        }

        public string ThemeName { get; set; }

        public new RadListDataItemCollection Items { get; }

        public new RadDropDownStyle DropDownStyle
        {
            set { base.DropDownStyle = ComboBoxStyle.DropDownList; }
        }

        /// <summary>Raised when the selected index changes.</summary>
        public new event PositionChangedEventHandler SelectedIndexChanged;

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            SelectedIndexChanged?.Invoke(this, new PositionChangedEventArgs());
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class RadMenuItem : RadItem
    {
        public event EventHandler Click;

        internal void PerformClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
        }
    }

    public class RadMenuSeparatorItem : RadItem
    {
    }

    public class RadFormElement
    {
        public RadFormTitleBarElement TitleBar { get; } = new RadFormTitleBarElement();
    }

    public class RadFormTitleBarElement
    {
        public RadItemsElement SystemButtons { get; } = new RadItemsElement();
    }

    public class RadItemsElement
    {
        public List<RadItem> Children { get; } = new List<RadItem>();
    }

    public class RadButtonElement : RadItem
    {
        public string ToolTipText { get; set; }
        public event EventHandler Click;
    }

    /// <summary>A button that drops down its menu items below itself when clicked.</summary>
    public class RadDropDownButton : Button, ISupportInitialize
    {
        private readonly ContextMenuStrip menu = new ContextMenuStrip();

        public string ThemeName { get; set; }
        public RadItemOwnerCollection Items { get; } = new RadItemOwnerCollection();

        public ContentAlignment TextAlignment
        {
            get { return TextAlign; }
            set { TextAlign = value; }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // Built on each drop-down so that the entries show the items' current texts.
            menu.Items.Clear();
            foreach (RadItem item in Items)
            {
                RadMenuItem menuItem = item as RadMenuItem;
                if (menuItem != null)
                {
                    menu.Items.Add(menuItem.Text, null, (sender, args) => menuItem.PerformClick());
                }
                else if (item is RadMenuSeparatorItem)
                {
                    menu.Items.Add(new ToolStripSeparator());
                }
            }
            menu.Show(this, new Point(0, Height));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                menu.Dispose();
            }
            base.Dispose(disposing);
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}

namespace Telerik.WinControls.UI.Data
{
    public delegate void PositionChangedEventHandler(object sender, PositionChangedEventArgs e);

    public class PositionChangedEventArgs : EventArgs
    {
    }
}
