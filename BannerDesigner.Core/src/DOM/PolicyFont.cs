/*
 * Holds the font of a context, with defaults of Arial, size 12, black and density 0, and moves it
 * to and from the attributes of a font element. Loading reads only the attributes and then skips
 * any contents up to the closing font tag. Saving writes all four attributes every time, with the
 * colour as six uppercase hex digits and no alpha; density is kept apart from the colour and
 * turned into opacity only when a FlowDocument is built.
 */
using System;
using System.Windows.Media;
using System.Xml;

namespace BannerDesigner.Core.DOM
{
    public class PolicyFont
    {
        public string FamilyName{get;set;}

        public double Size{get;set;}

        public Color Color{get;set;}

        public int Density{get;set;}

        public PolicyFont()
        {
            FamilyName = "Arial";
            Size = 12;
            Color = Colors.Black;
            Density = 0;
        }

        internal void DoLoad(XmlReader reader)
        {
            // Read before the attribute walk, because on an attribute node IsEmptyElement no
            // longer describes the element.
            var isEmpty = reader.IsEmptyElement;
            reader.ForeachAttribute((r) =>
            {
                switch (r.Name)
                {
                    case KnownXmlProperties.Font.Name: FamilyName = r.ReadContentAsString(); break;
                    // ReadContentAsDouble parses the XML number form and throws on text such as
                    // "10,5"; PolicyDocument.DoLoad then drops the whole line.
                    case KnownXmlProperties.Font.Size: Size = r.ReadContentAsDouble(); break;
                    case KnownXmlProperties.Font.Color:
                        string inputColorValue = r.ReadContentAsString();
                        // Only a value of exactly six hex digits is read; any other value, such as
                        // "#ff0000", keeps the default colour.
                        if (!String.IsNullOrEmpty(inputColorValue) && (new System.Text.RegularExpressions.Regex("^[01234567890abcdef]{6}$", System.Text.RegularExpressions.RegexOptions.IgnoreCase).IsMatch(inputColorValue)))
                        {
                            // For "1A2B3C" the pairs 1A, 2B and 3C give red 26, green 43 and blue
                            // 60.
                            int index = 0;
                            int red = int.Parse(inputColorValue.Substring(index, 2), System.Globalization.NumberStyles.HexNumber);
                            index += 2;
                            int green = int.Parse(inputColorValue.Substring(index, 2), System.Globalization.NumberStyles.HexNumber);
                            index += 2;
                            int blue = int.Parse(inputColorValue.Substring(index, 2), System.Globalization.NumberStyles.HexNumber);
                            // FromRgb sets alpha to 255; density is applied to the alpha later, in
                            // the FlowDocument conversion.
                            Color = Color.FromRgb((byte)red, (byte)green, (byte)blue);
                        }
                        break;
                    // A non-integer value throws, with the same effect on the line as a bad size.
                    case KnownXmlProperties.Font.Density: Density = r.ReadContentAsInt(); break;
                }
                return true;
            });
            if (!isEmpty)
            {
                // Skips any contents up to the closing font tag, so the caller's scan resumes
                // after this element.
                reader.ForeachElement(KnownXmlTags.Font);
            }
        }

        internal void DoSave(XmlWriter writer)
        {
            /*
             * Write root
             */
            writer.WriteStartElement(KnownXmlTags.Font);
            /*
             * Write properties
             */
            writer.WriteAttributeString(KnownXmlProperties.Font.Name, FamilyName);
            // Size is written in the XML number form ("10.5" in every locale), which is what
            // ReadContentAsDouble reads.
            writer.WriteAttributeString(KnownXmlProperties.Font.Size, XmlConvert.ToString(Size));
            // X2 gives two uppercase digits per channel, so R 26, G 43, B 60 is written as
            // "1A2B3C", a form the case-insensitive load pattern accepts.
            string color = String.Format("{0:X2}{1:X2}{2:X2}", Color.R, Color.G, Color.B);
            writer.WriteAttributeString(KnownXmlProperties.Font.Color, color);
            writer.WriteAttributeString(KnownXmlProperties.Font.Density, Density.ToString());

            // The element has no content, so it may be written self-closed; DoLoad handles both
            // forms.
            writer.WriteEndElement();
        }
    }
}
