/*
 * Names the XML elements and attributes of the policy format as string constants, shared by the
 * DOM loaders and savers and by the FlowDocument conversion so that reading and writing use the
 * same spelling.
 */
namespace BannerDesigner.Core.DOM
{
    public static class KnownXmlProperties
    {
        public static class Font
        {
            public const string Name = "name";
            public const string Size = "size";
            public const string Color = "color";
            public const string Density = "density";
        }

        public static class Line
        {
            public const string Alignment = "align";
        }

        public static class Text
        {
            public const string Value = "val";
        }
    }

    public static class KnownXmlTags
    {
        public const string Policy = "policy";
        public const string Line = "line";
        public const string Context = "context";
        public const string Font = "font";
        public const string Text = "text";
        /// <summary>
        /// Bold and italic are empty elements inside a context; their presence alone sets the flag
        /// on load.
        /// </summary>
        public const string Bold = "b";
        public const string Italic = "i";
    }
}
