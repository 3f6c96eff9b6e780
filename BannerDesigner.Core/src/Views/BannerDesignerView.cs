/*
 * Hosts a RichTextBox editor for banner text and mirrors the formatting of its current selection
 * into dependency properties. Every dependency property change on the control, including those
 * inherited from UserControl, is republished as PropertyChanged. Documents come in from a file or
 * a string through PolicyDocument and go out through ToPolicyXml, and New builds a blank document
 * on first load. The Apply methods change the selection's formatting, while
 * OnEditorSelectionChanged reads it back with IsUpdatingUI raised. Text changes are held to
 * MaxLength overall and MaxParagraphLength per paragraph, and while the editor is unfocused with a
 * selection a screen capture of the control is laid over it.
 */
#pragma warning disable 1591

namespace BannerDesigner.Core.Views
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using System.Windows.Input;
    using System.Windows.Media;
    using System.Windows.Media.Imaging;
    using System.ComponentModel;
    using BannerDesigner.Core.Utilities;
    using BannerDesigner.Core.DOM;
    using BannerDesigner.Core.Extensions;
    using System.Windows.Interop;
    using Drawing = System.Drawing;
    using System.IO;
    using System.Text;

    /// <summary>
    /// BannerDesignerView.xaml 的交互逻辑
    /// </summary>
    public partial class BannerDesignerView : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Design size of the banner in device-independent units, 1024 by 768 by default;
        /// DoUpdateViewBoxSize scales it by Zoom percent to size _viewBox.
        /// </summary>
        public static readonly DependencyProperty BannerScreenWidthProperty =
            DependencyProperty.Register(
                "BannerScreenWidth",
                typeof( double ),
                typeof( BannerDesignerView ),
                new PropertyMetadata( (double)1024 ) );
        public static readonly DependencyProperty BannerScreenHeightProperty =
            DependencyProperty.Register(
                "BannerScreenHeight",
                typeof( double ),
                typeof( BannerDesignerView ),
                new PropertyMetadata( (double)768 ) );
        /// <summary>
        /// Has no default value, so BannerBackground is null until it is set.
        /// </summary>
        public static readonly DependencyProperty BannerBackgroundProperty =
            DependencyProperty.Register(
                "BannerBackground",
                typeof( Brush ),
                typeof( BannerDesignerView ),
                new PropertyMetadata( (PropertyChangedCallback)null ) );
        /// <summary>
        /// DoUpdateAlignmentUI writes all three alignment flags together and leaves at most one of
        /// them true.
        /// </summary>
        public static readonly DependencyProperty IsTextAlignLeftProperty =
            DependencyProperty.Register(
                "IsTextAlignLeft",
                typeof( Boolean ),
                typeof( BannerDesignerView ),
                new PropertyMetadata( false ) );
        public static readonly DependencyProperty IsTextAlignCenterProperty =
            DependencyProperty.Register(
                "IsTextAlignCenter",
                typeof( Boolean ),
                typeof( BannerDesignerView ),
                new PropertyMetadata( false ) );
        public static readonly DependencyProperty IsTextAlignRightProperty =
            DependencyProperty.Register(
                "IsTextAlignRight",
                typeof( Boolean ),
                typeof( BannerDesignerView ),
                new PropertyMetadata( false ) );
        /// <summary>
        /// Bold and italic flags mirror the selection; a selection with mixed formatting reads as
        /// false.
        /// </summary>
        public static readonly DependencyProperty IsTextBoldProperty =
            DependencyProperty.Register(
                "IsTextBold",
                typeof( Boolean ),
                typeof( BannerDesignerView ),
                new PropertyMetadata( false ) );
        public static readonly DependencyProperty IsTextItalicProperty =
            DependencyProperty.Register(
                "IsTextItalic",
                typeof( Boolean ),
                typeof( BannerDesignerView ),
                new PropertyMetadata( false ) );
        public static readonly DependencyProperty FontFamilyNameProperty =
            DependencyProperty.Register(
                "FontFamilyName",
                typeof( String ),
                typeof( BannerDesignerView ),
                new PropertyMetadata( "Segoe UI" ) );
        /// <summary>
        /// Held as text: DoUpdateFontSizeUI writes the size rounded to a whole number, or an empty
        /// string when the selection mixes sizes.
        /// </summary>
        public static readonly DependencyProperty FontSizeTextProperty =
            DependencyProperty.Register(
                "FontSizeText",
                typeof( String ),
                typeof( BannerDesignerView ),
                new PropertyMetadata( "16" ) );
        /// <summary>
        /// TextBrush, TextColor and TextTransparency are filled by DoUpdateFontColorUI, which keeps
        /// TextColor opaque and carries transparency separately as a string.
        /// </summary>
        public static readonly DependencyProperty TextBrushProperty =
            DependencyProperty.Register(
                "TextBrush",
                typeof( Brush ),
                typeof( BannerDesignerView ),
                new PropertyMetadata( (PropertyChangedCallback)null ) );
        public static readonly DependencyProperty TextColorProperty =
            DependencyProperty.Register(
                "TextColor",
                typeof( Color ),
                typeof( BannerDesignerView ),
                new PropertyMetadata( (PropertyChangedCallback)null ) );
        /// <summary>
        /// A percentage held as a string; DoUpdateFontColorUI sets it to null when the selection's
        /// foreground is not a single solid brush.
        /// </summary>
        public static readonly DependencyProperty TextTransparencyProperty =
            DependencyProperty.Register(
                "TextTransparency",
                typeof( String ),
                typeof( BannerDesignerView ),
                new PropertyMetadata( "0" ) );
        /// <summary>
        /// Scale of the banner in percent; ApplyZoom clamps it to 20..200, but a direct set is not
        /// clamped.
        /// </summary>
        public static readonly DependencyProperty ZoomProperty =
            DependencyProperty.Register(
                "Zoom",
                typeof( Int32 ),
                typeof( BannerDesignerView ),
                new PropertyMetadata( 100 ) );

        /// <summary>
        /// Last image captured by TakeScreenshot; a failed capture leaves the earlier image in
        /// place.
        /// </summary>
        private BitmapSource _bmp;

        public RichTextBox Editor
        {
            get { return _editor; }
        }

        public BannerDesignerControl ParentControl { get; set; }

        /// <summary>
        /// Limits checked by DoEnsureDocumentLength, on total characters and on characters in the
        /// caret's paragraph; a negative value turns that check off.
        /// </summary>
        public int MaxLength { get; set; }
        public int MaxParagraphLength { get; set; }

        private Rect[] SelectionBounds { get; set; }

        public double BannerScreenWidth
        {
            get { return (double)GetValue( BannerScreenWidthProperty ); }
            set { SetValue( BannerScreenWidthProperty, value ); }
        }
        public double BannerScreenHeight
        {
            get { return (double)GetValue( BannerScreenHeightProperty ); }
            set { SetValue( BannerScreenHeightProperty, value ); }
        }


        public Brush BannerBackground
        {
            get { return (Brush)GetValue( BannerBackgroundProperty ); }
            set { SetValue( BannerBackgroundProperty, value ); }
        }
        public bool IsTextAlignLeft
        {
            get { return (Boolean)GetValue( IsTextAlignLeftProperty ); }
            set { SetValue( IsTextAlignLeftProperty, value ); }
        }

        public bool IsTextAlignCenter
        {
            get { return (Boolean)GetValue( IsTextAlignCenterProperty ); }
            set { SetValue( IsTextAlignCenterProperty, value ); }
        }

        public bool IsTextAlignRight
        {
            get { return (Boolean)GetValue( IsTextAlignRightProperty ); }
            set { SetValue( IsTextAlignRightProperty, value ); }
        }

        public bool IsTextBold
        {
            get { return (Boolean)GetValue( IsTextBoldProperty ); }
            set { SetValue( IsTextBoldProperty, value ); }
        }
        public bool IsTextItalic
        {
            get { return (Boolean)GetValue( IsTextItalicProperty ); }
            set { SetValue( IsTextItalicProperty, value ); }
        }

        public string FontFamilyName
        {
            get { return (string)GetValue( FontFamilyNameProperty ); }
            set { SetValue( FontFamilyNameProperty, value ); }
        }

        public string FontSizeText
        {
            get { return (string)GetValue( FontSizeTextProperty ); }
            set { SetValue( FontSizeTextProperty, value ); }
        }

        public Brush TextBrush
        {
            get { return (Brush)GetValue( TextBrushProperty ); }
            set { SetValue( TextBrushProperty, value ); }
        }

        public Color TextColor
        {
            get { return (Color)GetValue( TextColorProperty ); }
            set { SetValue( TextColorProperty, value ); }
        }

        public string TextTransparency
        {
            get { return (string)GetValue( TextTransparencyProperty ); }
            set { SetValue( TextTransparencyProperty, value ); }
        }

        public int Zoom
        {
            get { return (int)GetValue( ZoomProperty ); }
            set { SetValue( ZoomProperty, value ); }
        }

        /// <summary>
        /// Set to true as OnEditorSelectionChanged starts copying selection formatting into the
        /// properties, and back to false when it finishes.
        /// </summary>
        public bool IsUpdatingUI { get; private set; }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The document itself is not built here; OnLoaded calls New on the first load.
        /// </summary>
        public BannerDesignerView()
        {
            MaxLength = 1024;
            MaxParagraphLength = 256;

            InitializeComponent();

            Loaded += OnLoaded;
        }

        /// <summary>
        /// Parses the file into a PolicyDocument and converts it to a FlowDocument that replaces
        /// the editor content; Reload then refreshes the bound formatting properties. A null parse
        /// result throws before the editor is touched.
        /// </summary>
        public void Open( string filePath )
        {
            PolicyDocument doc = PolicyDocument.Create( filePath );
            if ( doc == null )
            {
                throw new Exception( "Loading failed" );
            }

            FlowDocument flowDoc = doc.ToFlowDocument();
            Editor.Document = flowDoc;
            Editor.Focus();

            Reload();
        }

        /// <summary>
        /// FileMode.Create overwrites any existing file, and ToPolicyXml writes the current
        /// document into it as policy XML.
        /// </summary>
        public void Save( string filePath )
        {
            FlowDocument flowDoc = Editor.Document;
            using ( FileStream fs = new FileStream( filePath, FileMode.Create ) )
            {
                flowDoc.ToPolicyXml( fs );
            }
        }

        /// <summary>
        /// Null or empty data resets the editor to a blank document via New. Otherwise the string
        /// is parsed from its UTF-8 bytes the same way Open parses a file, which makes this the
        /// counterpart of GetData.
        /// </summary>
        public void SetData( string data )
        {
            if ( String.IsNullOrEmpty( data ) )
            {
                New();
            }
            else
            {
                using ( MemoryStream ms = new MemoryStream( Encoding.UTF8.GetBytes( data ) ) )
                {
                    PolicyDocument doc = PolicyDocument.Create( ms );
                    if ( doc == null )
                    {
                        throw new Exception( "Loading failed" );
                    }

                    FlowDocument flowDoc = doc.ToFlowDocument();
                    Editor.Document = flowDoc;
                    Editor.Focus();

                    Reload();
                }
            }
        }

        /// <summary>
        /// A document holding only whitespace yields String.Empty, so passing that result back to
        /// SetData goes through New. Otherwise the XML written to memory is decoded as UTF-8 and
        /// trimmed.
        /// </summary>
        public void GetData( out string data )
        {
            FlowDocument flowDoc = Editor.Document;

            TextRange textRange = new TextRange(
                flowDoc.ContentStart,
                flowDoc.ContentEnd );

            // TextRange.Text includes the breaks between paragraphs, so the trim is what lets a
            // document made only of empty paragraphs count as empty.
            if ( textRange.Text.Trim().Length == 0 )
            {
                data = String.Empty;
            }
            else
            {
                using ( MemoryStream ms = new MemoryStream() )
                {
                    flowDoc.ToPolicyXml( ms );
                    data = Encoding.UTF8.GetString( ms.ToArray() );
                    data = data.Trim();
                }
            }
        }

        /// <summary>
        /// Builds a blank document in the system default UI font at 60 points with normal weight
        /// and style. It sets the editor's foreground to red at transparency 70, then swaps the
        /// document in and refreshes the bound properties.
        /// </summary>
        public void New()
        {
            FlowDocument flowDoc = new FlowDocument();

            string fontFamily = "";
            fontFamily = Drawing.SystemFonts.DefaultFont.Name;

            // Falls back to Segoe UI when the system font reports an empty name.
            if (fontFamily == "") 
            {
                fontFamily = "Segoe UI";
            }

            flowDoc.FontFamily = new FontFamily( fontFamily );
            flowDoc.FontSize = 60.0;
            flowDoc.FontWeight = FontWeights.Normal;
            flowDoc.FontStyle = FontStyles.Normal;

            // Uses the same transparency-to-alpha mapping as ApplyTextTransparency, with a fixed
            // transparency of 70.
            int t = 70;

            // renormalize to Alpha
            int alpha = 255 - TransparencyConverter.ConvertTo( t );
            Editor.Foreground = new SolidColorBrush( Color.FromArgb( ( byte ) alpha, 0xFF, 0x00, 0x00 ) );

            // Scrolls back to the top before the new document is shown, so the view does not keep
            // the old document's scroll offset.
            _scrollViewer.ScrollToHome();
            Editor.Document = flowDoc;
            Editor.Focus();

            Reload();
        }

        #region Public Operation
        /// <summary>
        /// Replaces the selected text with text; when nothing was selected, the caret is collapsed
        /// to the end of the inserted text so further typing follows it.
        /// </summary>
        public void InsertText( string text )
        {
            TextSelection selection = Editor.Selection;
            if ( selection == null )
            {
                return;
            }

            // Measured before the assignment, because setting Text changes what the selection
            // covers.
            Boolean isEmpty = selection.Text.Length == 0;
            selection.Text = text;

            if ( isEmpty )
            {
                TextPointer end = selection.End;
                selection.Select( end, end );
            }
        }
        #endregion

        #region Handler
        /// <summary>
        /// Unsubscribes first, so New runs only on the first Loaded event and not each time the
        /// control is loaded again.
        /// </summary>
        private void OnLoaded( object sender, RoutedEventArgs e )
        {
            Loaded -= OnLoaded;
            New();
        }

        /// <summary>
        /// Republishes each dependency property change as PropertyChanged under the same name;
        /// changes to Zoom or the banner size also resize the view box.
        /// </summary>
        protected override void OnPropertyChanged( DependencyPropertyChangedEventArgs e )
        {
            base.OnPropertyChanged( e );

            if ( e.Property.Name == "Zoom" || e.Property.Name == "BannerScreenWidth" || e.Property.Name == "BannerScreenHeight" )
            {
                DoUpdateViewBoxSize();
            }

            var propertyEvent = new PropertyChangedEventArgs( e.Property.Name );
            if ( PropertyChanged != null )
            {
                PropertyChanged( this, propertyEvent );
            }
        }

        #endregion

        #region Explicit Operation
        /// <summary>
        /// Runs the selection handler by hand so the bound properties match the current selection,
        /// then returns focus to the editor.
        /// </summary>
        public void Reload()
        {
            OnEditorSelectionChanged( _editor, new RoutedEventArgs() );

            _editor.Focus();
        }

        /// <summary>
        /// A null name, or one that FontFamilyConverter rejects, falls back to Segoe UI before the
        /// family is applied to the selection.
        /// </summary>
        public void ApplyFontFamily( string fn )
        {
            if (fn == null) 
            {
                fn = "Segoe UI";
            }

            TextSelection selection = Editor.Selection;
            if ( selection == null )
            {
                return;
            }
            FontFamilyConverter converter = new FontFamilyConverter();
            FontFamily fontFamily;
            try
            {
                fontFamily = ( FontFamily ) converter.ConvertFromString( fn );
            }
            catch 
            {
                fontFamily = ( FontFamily ) converter.ConvertFromString( "Segoe UI" );
            }
            selection.ApplyPropertyValue( TextElement.FontFamilyProperty, fontFamily );
        }

        /// <summary>
        /// Clamps the size to 6..250 points, so 4 becomes 6 and 300 becomes 250.
        /// </summary>
        public void ApplyFontSize( double size )
        {
            TextSelection selection = Editor.Selection;
            if ( selection == null )
            {
                return;
            }

            if ( size < 6 )
            {
                size = 6;
            }
            if ( size > 250 )
            {
                size = 250;
            }

            selection.ApplyPropertyValue( TextElement.FontSizeProperty, size );
        }

        /// <summary>
        /// Clamps transparency to 0..100 and turns it into an alpha value through
        /// TransparencyConverter. It keeps the RGB of the selection's foreground when that
        /// foreground is one solid brush; mixed or non-solid foregrounds fall back to black.
        /// </summary>
        public void ApplyTextTransparency( int transparency )
        {
            TextSelection selection = Editor.Selection;
            if ( selection == null )
            {
                return;
            }

            if ( transparency < 0 )
            {
                transparency = 0;
            }
            if ( transparency > 100 )
            {
                transparency = 100;
            }

            // renormalize to Alpha
            int alpha = 255 - TransparencyConverter.ConvertTo( transparency );

            // by default
            Color color = Color.FromArgb( ( byte )alpha, 0x00, 0x00, 0x00 );

            // check previous color
            object prevValue = selection.GetPropertyValue( TextElement.ForegroundProperty );
            // UnsetValue means the selection spans differing foregrounds, so the black default is
            // kept.
            if ( prevValue != DependencyProperty.UnsetValue )
            {
                var prevColor = prevValue as SolidColorBrush;
                if ( prevColor != null )
                {
                    // keep RGB
                    color = Color.FromArgb( ( byte )alpha, prevColor.Color.R, prevColor.Color.G, prevColor.Color.B );
                }
            }

            // set to selection
            selection.ApplyPropertyValue( TextElement.ForegroundProperty, new SolidColorBrush( color ) );
        }

        /// <summary>
        /// Keeps the alpha of the current solid foreground and takes RGB from newColor. For
        /// example, a previous #80FF0000 with blue gives #800000FF, while a mixed or non-solid
        /// foreground gives a fully opaque colour.
        /// </summary>
        public void ApplyTextColor( Color newColor )
        {
            TextSelection selection = Editor.Selection;
            if ( selection == null )
            {
                return;
            }

            int a = 255;

            // check previous transparency
            object prevValue = selection.GetPropertyValue( TextElement.ForegroundProperty );
            if ( prevValue != DependencyProperty.UnsetValue )
            {
                var prevColor = prevValue as SolidColorBrush;
                if ( prevColor != null )
                {
                    // keep Alpha
                    a = prevColor.Color.A;
                }
            }

            // keep alpha
            var color = Color.FromArgb( ( byte )a, newColor.R, newColor.G, newColor.B );

            selection.ApplyPropertyValue( TextElement.ForegroundProperty, new SolidColorBrush( color ) );
        }

        /// <summary>
        /// Clamps the value to 20..200 percent; assigning Zoom goes through OnPropertyChanged,
        /// which resizes the view box.
        /// </summary>
        public void ApplyZoom( int value )
        {
            if ( value < 20 )
            {
                value = 20;
            }
            if ( value > 200 )
            {
                value = 200;
            }

            Zoom = value;
        }

        /// <summary>
        /// Applying Block.TextAlignmentProperty to a selection sets the alignment on the paragraphs
        /// it touches.
        /// </summary>
        public void ApplyLeftAlignment()
        {
            TextSelection selection = Editor.Selection;
            if ( selection == null )
            {
                return;
            }

            // set to left alignment
            selection.ApplyPropertyValue( Block.TextAlignmentProperty, TextAlignment.Left );
        }

        public void ApplyCenterAlignment()
        {
            TextSelection selection = Editor.Selection;
            if ( selection == null )
            {
                return;
            }

            // set to center alignment
            selection.ApplyPropertyValue( Block.TextAlignmentProperty, TextAlignment.Center );
        }

        public void ApplyRightAlignment()
        {
            TextSelection selection = Editor.Selection;
            if ( selection == null )
            {
                return;
            }

            // set to right alignment
            selection.ApplyPropertyValue( Block.TextAlignmentProperty, TextAlignment.Right );
        }

        /// <summary>
        /// Toggles on the current weight: Bold, ExtraBold and UltraBlack count as bold and become
        /// Normal, while any other single weight, such as SemiBold, becomes Bold. A selection with
        /// mixed weights counts as bold, so it turns Normal.
        /// </summary>
        public void ApplyToggleBold()
        {
            TextSelection selection = Editor.Selection;
            if ( selection == null )
            {
                return;
            }

            Boolean? isCurrentlyBold = null;
            object prevValue = selection.GetPropertyValue( TextElement.FontWeightProperty );
            if ( prevValue != DependencyProperty.UnsetValue )
            {
                FontWeight fontWeight = ( FontWeight )prevValue;
                isCurrentlyBold = ( fontWeight == FontWeights.Bold || fontWeight == FontWeights.ExtraBold || fontWeight == FontWeights.UltraBlack );
            }
            if ( !isCurrentlyBold.HasValue )
            {
                isCurrentlyBold = true;
            }

            if ( !isCurrentlyBold.Value )
            {
                selection.ApplyPropertyValue( TextElement.FontWeightProperty, FontWeights.Bold );
            }
            else
            {
                selection.ApplyPropertyValue( TextElement.FontWeightProperty, FontWeights.Normal );
            }
        }

        /// <summary>
        /// Only Italic counts as italic, so Oblique or Normal text becomes Italic; a selection with
        /// mixed styles turns Normal.
        /// </summary>
        public void ApplyToggleItalic()
        {
            TextSelection selection = Editor.Selection;
            if ( selection == null )
            {
                return;
            }

            Boolean? isCurrentlyItalic = null;
            object prevValue = selection.GetPropertyValue( TextElement.FontStyleProperty );
            if ( prevValue != DependencyProperty.UnsetValue )
            {
                FontStyle fontStyle = ( FontStyle )prevValue;
                isCurrentlyItalic = ( fontStyle == FontStyles.Italic );
            }
            if ( !isCurrentlyItalic.HasValue )
            {
                isCurrentlyItalic = true;
            }

            if ( !isCurrentlyItalic.Value )
            {
                selection.ApplyPropertyValue( TextElement.FontStyleProperty, FontStyles.Italic );
            }
            else
            {
                selection.ApplyPropertyValue( TextElement.FontStyleProperty, FontStyles.Normal );
            }
        }
        #endregion

        #region Command
        /// <summary>
        /// F12 calls DoTest, which captures the control into _bmp without showing the image; the
        /// key still goes on to base handling.
        /// </summary>
        protected override void OnPreviewKeyDown( KeyEventArgs e )
        {
            if ( e.Key == Key.F12 )
            {
                DoTest();
            }

            base.OnPreviewKeyDown( e );
        }

        public void DoTest()
        {
            TakeScreenshot();
        }
        #endregion

        #region Implicit Operation
        /// <summary>
        /// Reads each formatting property from the selection and pushes it to the matching UI
        /// property. UnsetValue, which the selection returns when it mixes values, is passed on as
        /// null so the UI shows no single value.
        /// </summary>
        private void OnEditorSelectionChanged( object sender, RoutedEventArgs e )
        {
            IsUpdatingUI = true;
            TextSelection selection = Editor.Selection;
            if ( selection == null )
            {
                return;
            }

            object value = selection.GetPropertyValue( TextElement.FontWeightProperty );
            if ( value == DependencyProperty.UnsetValue )
            {
                DoUpdateBoldUI( null );
            }
            else
            {
                FontWeight fontWeight = ( FontWeight )value;
                DoUpdateBoldUI(
                    fontWeight == FontWeights.Bold ||
                    fontWeight == FontWeights.ExtraBold ||
                    fontWeight == FontWeights.UltraBlack );
            }

            value = selection.GetPropertyValue( TextElement.FontStyleProperty );
            if ( value == DependencyProperty.UnsetValue )
            {
                DoUpdateItalicUI( null );
            }
            else
            {
                FontStyle fontStyle = ( FontStyle )value;
                DoUpdateItalicUI( fontStyle == FontStyles.Italic );
            }

            value = selection.GetPropertyValue( Block.TextAlignmentProperty );
            if ( value == DependencyProperty.UnsetValue )
            {
                DoUpdateAlignmentUI( null );
            }
            else
            {
                DoUpdateAlignmentUI( (TextAlignment?)value );
            }

            value = selection.GetPropertyValue( TextElement.FontFamilyProperty );
            if ( value == DependencyProperty.UnsetValue )
            {
                DoUpdateFontFamilyNameUI( null );
            }
            else
            {
                FontFamily fontFamily = ( FontFamily )value;
                DoUpdateFontFamilyNameUI( fontFamily.Source );
            }

            value = selection.GetPropertyValue( TextElement.FontSizeProperty );
            if ( value == DependencyProperty.UnsetValue )
            {
                DoUpdateFontSizeUI( null );
            }
            else
            {
                double fontSize = ( double )value;
                DoUpdateFontSizeUI( fontSize );
            }

            value = selection.GetPropertyValue( TextElement.ForegroundProperty );
            if ( value == DependencyProperty.UnsetValue )
            {
                DoUpdateFontColorUI( null );
            }
            else
            {
                DoUpdateFontColorUI( ( Brush )value );
            }
            IsUpdatingUI = false;
        }

        /// <summary>
        /// An opaque solid brush is shown as it is, with transparency 0. A translucent one is split
        /// into its opaque colour and a transparency string derived from its alpha through
        /// TransparencyConverter. Mixed or non-solid brushes clear the brush and transparency and
        /// show black.
        /// </summary>
        private void DoUpdateFontColorUI( Brush value )
        {
            var color = value as SolidColorBrush;
            if ( color != null )
            {
                if ( color.Color.A == 0xFF )
                {
                    TextBrush = value;
                    TextTransparency = ( 0 ).ToString();
                    TextColor = color.Color;
                }
                else
                {
                    TextColor = Color.FromArgb( 0xFF, color.Color.R, color.Color.G, color.Color.B );
                    TextBrush = new SolidColorBrush( TextColor );
                    TextTransparency = ( 100 - TransparencyConverter.ConvertFrom( color.Color.A ) ).ToString();
                }
            }
            else
            {
                TextBrush = null;
                TextTransparency = null;
                TextColor = Colors.Black;
            }
        }

        /// <summary>
        /// Format "0" rounds to a whole number, so 60.4 shows as "60"; mixed sizes show as an empty
        /// string.
        /// </summary>
        private void DoUpdateFontSizeUI( double? fontSize )
        {
            if ( !fontSize.HasValue )
            {
                FontSizeText = string.Empty;
            }
            else
            {
                FontSizeText = fontSize.Value.ToString( "0" );
            }
        }

        private void DoUpdateFontFamilyNameUI( string familyName )
        {
            FontFamilyName = familyName;
        }

        private void DoUpdateItalicUI( Boolean? italic )
        {
            if ( italic.HasValue && italic.Value )
            {
                IsTextItalic = true;
            }
            else
            {
                IsTextItalic = false;
            }
        }

        private void DoUpdateBoldUI( Boolean? bold )
        {
            if ( bold.HasValue && bold.Value )
            {
                IsTextBold = true;
            }
            else
            {
                IsTextBold = false;
            }
        }

        /// <summary>
        /// Null, meaning mixed alignment, clears all three flags; Justify and any other value show
        /// as left.
        /// </summary>
        private void DoUpdateAlignmentUI( TextAlignment? alignment )
        {
            if ( !alignment.HasValue )
            {
                IsTextAlignCenter = false;
                IsTextAlignLeft = false;
                IsTextAlignRight = false;
            }
            else
            {
                switch ( alignment.Value )
                {
                    case TextAlignment.Right:
                        IsTextAlignLeft = false;
                        IsTextAlignCenter = false;
                        IsTextAlignRight = true;
                        break;
                    case TextAlignment.Center:
                        IsTextAlignLeft = false;
                        IsTextAlignCenter = true;
                        IsTextAlignRight = false;
                        break;
                    case TextAlignment.Left:
                    case TextAlignment.Justify:
                    default:
                        IsTextAlignLeft = true;
                        IsTextAlignCenter = false;
                        IsTextAlignRight = false;
                        break;
                }
            }
        }

        /// <summary>
        /// Scales the banner size by Zoom percent: 1024 by 768 at Zoom 150 gives 1536 by 1152, and
        /// at Zoom 50 gives 512 by 384.
        /// </summary>
        private void DoUpdateViewBoxSize()
        {
            double w = BannerScreenWidth * Zoom / 100;
            double h = BannerScreenHeight * Zoom / 100;

            _viewBox.Width = w;
            _viewBox.Height = h;
        }

        private void OnEditorTextChanged( object sender, TextChangedEventArgs e )
        {
            DoEnsureDocumentLength();
        }
        #endregion

        #region Utilities
        /// <summary>
        /// When the whole document is over its limit by exactly one character, as from typing, the
        /// character before the caret is deleted. A larger overrun, as from a paste, is undone
        /// through the dispatcher, so the undo runs after the current change completes. For
        /// example, with MaxLength 1024, a document of 1025 characters loses one, and one of 1100
        /// is undone.
        /// </summary>
        private void DoEnsureDocumentLength()
        {
            int maxLength = MaxLength;
            if ( maxLength >= 0 )
            {
                // Breaks between paragraphs appear in TextRange.Text, so each line break also uses
                // part of the limit.
                TextRange textRange = new TextRange(
                    _editor.Document.ContentStart,
                    _editor.Document.ContentEnd );

                if ( textRange.Text.Length > maxLength )
                {
                    if ( textRange.Text.Length - maxLength == 1 )
                    {
                        _editor.CaretPosition.DeleteTextInRun( -1 );
                    }
                    else
                    {
                        this.Dispatcher.BeginInvoke( new Action( () => { _editor.Undo(); } ) );
                    }
                }
            }

            // Applies the same rule to the paragraph holding the caret; a caret outside any
            // paragraph ends the check.
            maxLength = MaxParagraphLength;
            if ( maxLength >= 0 )
            {
                TextPointer caretPosition = _editor.CaretPosition;
                Paragraph paragraph = caretPosition.Paragraph;
                if ( paragraph == null )
                {
                    return;
                }
                TextRange textRange = new TextRange(
                    paragraph.ContentStart,
                    paragraph.ContentEnd );

                if ( textRange.Text.Length > maxLength )
                {
                    if ( textRange.Text.Length - maxLength == 1 )
                    {
                        caretPosition.DeleteTextInRun( -1 );
                    }
                    else
                    {
                        this.Dispatcher.BeginInvoke( new Action( () => { _editor.Undo(); } ) );
                    }
                }
            }
        }
        #endregion

        #region AvalonDock Workaround
        /// <summary>
        /// Frees the GDI bitmap handle created by Bitmap.GetHbitmap.
        /// </summary>
        [System.Runtime.InteropServices.DllImport( "gdi32.dll" )]
        private static extern bool DeleteObject( IntPtr hObject );

        /// <summary>
        /// Copies the control's pixels from the screen, so anything covering the control is
        /// captured too, and stores them in _bmp as a WPF BitmapSource. Any exception is swallowed,
        /// and _bmp keeps its previous value.
        /// </summary>
        internal void TakeScreenshot()
        {
            try
            {
                PresentationSource source = PresentationSource.FromVisual( this );

                // M11 and M22 of the device transform are the DPI scale factors, for example 1.5
                // at 144 DPI, which turn the grid's device-independent size into pixels.
                double dpiX = 1;
                double dpiY = 1;
                if ( source != null )
                {
                    dpiX = source.CompositionTarget.TransformToDevice.M11;
                    dpiY = source.CompositionTarget.TransformToDevice.M22;
                }

                double w = _grid.ActualWidth * dpiX;
                double h = _grid.ActualHeight * dpiY;

                // PointToScreen gives the grid's origin in screen pixels, where the copy starts.
                Point pt0 = _grid.PointToScreen( new Point( 0, 0 ) );
                Point pt1 = _grid.PointToScreen( new Point( w, h ) );

                using ( var bmp = new Drawing.Bitmap( ( int )w, ( int )h, Drawing.Imaging.PixelFormat.Format32bppArgb ) )
                {
                    using ( Drawing.Graphics g = Drawing.Graphics.FromImage( bmp ) )
                    {
                        g.CopyFromScreen( ( int )pt0.X, ( int )pt0.Y, 0, 0, bmp.Size );
                    }

                    IntPtr hBitmap = bmp.GetHbitmap();
                    try
                    {
                        _bmp = Imaging.CreateBitmapSourceFromHBitmap( hBitmap, IntPtr.Zero, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions() );
                    }
                    finally
                    {
                        // The bitmap source holds its own copy; the GDI bitmap is freed here.
                        DeleteObject( hBitmap );
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// With a non-empty selection, a fresh capture of the control is shown over the editor
        /// while the editor is unfocused; with no selection, no overlay is shown.
        /// </summary>
        private void OnEditorLostFocus( object sender, RoutedEventArgs e )
        {
            if ( _editor.Selection.IsEmpty )
            {
                return;
            }

            _editor.BeginChange();

            TakeScreenshot();
            _screenshot.Source = _bmp;
            _screenshot.Visibility = Visibility.Visible;

            _editor.EndChange();
        }

        /// <summary>
        /// Removes the overlay once the editor has focus again.
        /// </summary>
        private void OnEditorGotFocus( object sender, RoutedEventArgs e )
        {
            _screenshot.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Any size change puts focus back on the editor.
        /// </summary>
        private void OnControlSizeChanged( object sender, SizeChangedEventArgs e )
        {
            _editor.Focus();
        }

        /// <summary>
        /// On deactivation, behaves like losing focus; the handler ignores its event arguments, so
        /// null is passed. On activation, it hides the overlay itself and refocuses the editor.
        /// </summary>
        internal void FixFocus( bool isDeactivate )
        {
            if ( isDeactivate )
            {
                OnEditorLostFocus( this, null );
            }
            else
            {
                _screenshot.Visibility = Visibility.Hidden;

                _editor.Focus();
            }
        }
        #endregion
    }
}

#pragma warning restore 1591
