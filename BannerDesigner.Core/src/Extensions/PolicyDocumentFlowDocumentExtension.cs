/*
 * Converts between the policy DOM and a WPF FlowDocument. ToFlowDocument turns each PolicyLine
 * into a Paragraph with the matching alignment, and each context into a Run with its font, size,
 * colour and bold and italic flags, deriving the brush alpha from the density through
 * TransparencyConverter. ToPolicyXml goes the other way: it writes policy XML straight from the
 * FlowDocument's paragraphs without building a PolicyDocument, in the element layout that
 * PolicyDocument.DoLoad reads. Blocks other than paragraphs are skipped, and a paragraph holding
 * only whitespace is saved as one context with single-space text.
 */
using System;
using System.Linq;
using System.Text;

using System.Windows.Documents;
using System.Windows.Media;

using BannerDesigner.Core.DOM;
using BannerDesigner.Core.Utilities;
using System.Xml;
namespace BannerDesigner.Core.Extensions
{
    public static class PolicyDocumentFlowDocumentExtension
    {
        /// <summary>
        /// A null document gives null, so a failed PolicyDocument.Create passes straight through.
        /// </summary>
        public static FlowDocument ToFlowDocument(this PolicyDocument doc)
        {
            if (doc == null)
            {
                return null;
            }
            FlowDocument output = new FlowDocument();
            /*
             * Appending document lines to output document
             */
            doc.Lines.ToList().ForEach(line => DoAppendPolicyLine(output, line));
            return output;
        }

        /// <summary>
        /// Contexts are added as runs in their saved order, and each paragraph goes after the ones
        /// before it, so line order is kept.
        /// </summary>
        private static void DoAppendPolicyLine(FlowDocument d, PolicyLine line)
        {
            var paragraph = new Paragraph();
            // Right and Center map directly; Left and any other value, such as an out-of-range
            // align cast, give left alignment.
            switch (line.Alignment)
            {
                case PolicyLineAlignment.Right: paragraph.TextAlignment = System.Windows.TextAlignment.Right; break;
                case PolicyLineAlignment.Center: paragraph.TextAlignment = System.Windows.TextAlignment.Center; break;
                case PolicyLineAlignment.Left:
                default: paragraph.TextAlignment = System.Windows.TextAlignment.Left;  break;
            }
            line.Contexts.ToList().ForEach((context) => { DoAppendLineContext(paragraph, context); });
            d.Blocks.Add(paragraph);
        }


        /// <summary>
        /// Each context becomes one Run. A context loaded without a font or text element has the
        /// defaults of PolicyContext.
        /// </summary>
        private static void DoAppendLineContext(Paragraph p, PolicyContext context)
        {
            var r = new Run();

            var converter = new System.Windows.Media.FontFamilyConverter();

            Color color = context.Font.Color;
            // Color is a struct, so setting A changes only this local copy and not the font's
            // stored colour. A converted density of 0 gives alpha 255, which is fully opaque.
            color.A = (byte)(255 - TransparencyConverter.ConvertTo(context.Font.Density));

             var brush = new SolidColorBrush(color);

            r.Foreground = brush;
            r.Text = context.Text.Value;
            r.FontSize = context.Font.Size;
            try
            {
                // If the converter throws for the family name, the run falls back to Arial, the
                // same default that PolicyFont uses.
                r.FontFamily = converter.ConvertFromString(context.Font.FamilyName) as FontFamily;
            }
            catch
            {
                r.FontFamily = converter.ConvertFromString("Arial") as FontFamily;
            }
            if(context.IsBold)
            {
                r.FontWeight = System.Windows.FontWeights.Bold;
            }

            if (context.IsItalic)
            {
                r.FontStyle = System.Windows.FontStyles.Italic;
            }

            p.Inlines.Add(r);
        }

        /// <summary>
        /// Uses the same writer settings as PolicyDocument.Save, so output is formatted alike and
        /// can be read back by PolicyDocument.Load. Each paragraph becomes a line and each inline
        /// becomes a context. Disposing the writer flushes the XML, and the stream stays open.
        /// </summary>
        public static void ToPolicyXml(this FlowDocument fd, System.IO.Stream stream)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Encoding = Encoding.UTF8;
            settings.Indent = true;
            settings.IndentChars = "\t";
            settings.OmitXmlDeclaration = true;
            settings.NewLineOnAttributes = true;
            using (XmlWriter writer = XmlWriter.Create(stream, settings))
            {
                writer.WriteStartElement(KnownXmlTags.Policy);
                // Blocks that are not paragraphs, such as lists or tables, produce no line at all.
                fd.Blocks.ToList().ForEach((block) =>
                {
                    if (block is Paragraph)
                    {
                        Paragraph p = block as Paragraph;
                        writer.WriteStartElement(KnownXmlTags.Line);
                        // Justify, the one WPF alignment not listed here, is saved as Left (0).
                        switch (p.TextAlignment)
                        {
                            case System.Windows.TextAlignment.Right: writer.WriteAttributeString(KnownXmlProperties.Line.Alignment, ((int)(PolicyLineAlignment.Right)).ToString()); break;
                            case System.Windows.TextAlignment.Center: writer.WriteAttributeString(KnownXmlProperties.Line.Alignment, ((int)(PolicyLineAlignment.Center)).ToString()); break;
                            case System.Windows.TextAlignment.Left:
                            default: writer.WriteAttributeString(KnownXmlProperties.Line.Alignment, ((int)(PolicyLineAlignment.Left)).ToString()); break;
                        }
                        /*
                         * Check - is current Paragraph empty?
                         */

                        bool isEmpty = false;
                        // TextRange.Text gathers the plain text of all the paragraph's inlines, so
                        // a paragraph of spaces alone counts as empty.
                        TextRange r = new TextRange(p.ContentStart, p.ContentEnd);
                        if (r.Text.Trim().Length == 0)
                        {
                            isEmpty = true;
                        }

                        // An empty paragraph still gets one context, so the blank line survives a
                        // reload and keeps the formatting of its first inline, or of the
                        // paragraph.
                        if(isEmpty)
                        {
                            writer.WriteStartElement(KnownXmlTags.Context);
                            {
                                //  font:
                                writer.WriteStartElement(KnownXmlTags.Font);
                                // A paragraph with no inlines has no FirstInline; its own
                                // font, colour and style are written then.
                                TextElement inline = (TextElement)p.Inlines.FirstInline ?? p;
                                string fontFamilyName = null;
                                try
                                {
                                    // Any exception or empty name while reading the family falls
                                    // back to Arial.
                                    fontFamilyName = inline.FontFamily.Source;
                                }
                                catch { }
                                if (string.IsNullOrEmpty(fontFamilyName))
                                {
                                    fontFamilyName = "Arial";
                                }
                                writer.WriteAttributeString(KnownXmlProperties.Font.Name, fontFamilyName);
                                // XmlConvert writes the invariant number form that
                                // PolicyFont.DoLoad parses with ReadContentAsDouble.
                                writer.WriteAttributeString(KnownXmlProperties.Font.Size, XmlConvert.ToString(inline.FontSize));
                               
                                // Only a solid brush has one colour; any other brush, or a null
                                // foreground, is saved as black with density 0.
                                var foreground = inline.Foreground as System.Windows.Media.SolidColorBrush;

                                int density = 0;
                                /*
                                 * Update color and density
                                 */
                                if (foreground != null)
                                {
                                    // Density is 100 minus the converted alpha. The channels are
                                    // written as six uppercase hex digits, so R 255, G 0, B 128
                                    // becomes "FF0080".
                                    density = 100 - TransparencyConverter.ConvertFrom(foreground.Color.A);
                                    writer.WriteAttributeString(KnownXmlProperties.Font.Color, String.Format("{0:X2}{1:X2}{2:X2}", foreground.Color.R, foreground.Color.G, foreground.Color.B));
                                }
                                else
                                {
                                    writer.WriteAttributeString(KnownXmlProperties.Font.Color, "000000");
                                }
                                writer.WriteAttributeString(KnownXmlProperties.Font.Density, density.ToString());
                                writer.WriteEndElement();

                                /*
                                 * Update Bold or Italic
                                 */
                                if (inline.FontWeight == System.Windows.FontWeights.Bold || inline.FontWeight == System.Windows.FontWeights.ExtraBold || inline.FontWeight == System.Windows.FontWeights.UltraBold)
                                {
                                    writer.WriteStartElement(KnownXmlTags.Bold);
                                    writer.WriteEndElement();
                                }
                                // Only Italic sets i; Oblique does not.
                                if (inline.FontStyle == System.Windows.FontStyles.Italic)
                                {
                                    writer.WriteStartElement(KnownXmlTags.Italic);
                                    writer.WriteEndElement();
                                }

                                writer.WriteStartElement(KnownXmlTags.Text);
                                {
                                    // A single space, the same value PolicyText.DoSave writes for
                                    // empty text.
                                    writer.WriteAttributeString(KnownXmlProperties.Text.Value, " ");
                                }
                                writer.WriteEndElement();
                            }
                            writer.WriteFullEndElement();
                        }
                        else
                        {

                            // Every inline gets its own context, not only Runs; other inlines such
                            // as spans or line breaks keep their font and colour but are saved
                            // with single-space text.
                            p.Inlines.ToList().ForEach((inline) =>
                            {
                                writer.WriteStartElement(KnownXmlTags.Context);
                                {
                                    //  font:
                                    writer.WriteStartElement(KnownXmlTags.Font);

                                    // Font, colour, density, bold and italic follow the same
                                    // mapping as in the empty-paragraph branch, here applied to
                                    // each inline.
                                    string fontFamilyName = null;
                                    try
                                    {
                                        fontFamilyName = inline.FontFamily.Source;
                                    }
                                    catch { }
                                    if (string.IsNullOrEmpty(fontFamilyName))
                                    {
                                        fontFamilyName = "Arial";
                                    }
                                    writer.WriteAttributeString(KnownXmlProperties.Font.Name, fontFamilyName);
                                    writer.WriteAttributeString(KnownXmlProperties.Font.Size, XmlConvert.ToString(inline.FontSize));
                                    var foreground = inline.Foreground as System.Windows.Media.SolidColorBrush;

                                    int density = 0;
                                    /*
                                     * Update color and density
                                     */
                                    if (foreground != null)
                                    {
                                        density = 100 - TransparencyConverter.ConvertFrom(foreground.Color.A);
                                        writer.WriteAttributeString(KnownXmlProperties.Font.Color, String.Format("{0:X2}{1:X2}{2:X2}", foreground.Color.R, foreground.Color.G, foreground.Color.B));
                                    }
                                    else
                                    {
                                        writer.WriteAttributeString(KnownXmlProperties.Font.Color, "000000");
                                    }
                                    writer.WriteAttributeString(KnownXmlProperties.Font.Density, density.ToString());

                                    writer.WriteEndElement();

                                    /*
                                     * Update Bold or Italic
                                     */
                                    if (inline.FontWeight == System.Windows.FontWeights.Bold || inline.FontWeight == System.Windows.FontWeights.ExtraBold || inline.FontWeight == System.Windows.FontWeights.UltraBold)
                                    {
                                        writer.WriteStartElement(KnownXmlTags.Bold);
                                        writer.WriteEndElement();
                                    }
                                    if (inline.FontStyle == System.Windows.FontStyles.Italic)
                                    {
                                        writer.WriteStartElement(KnownXmlTags.Italic);
                                        writer.WriteEndElement();
                                    }

                                    writer.WriteStartElement(KnownXmlTags.Text);
                                    {
                                        string inlineValue = "";
                                        if (inline is Run)
                                        {
                                            inlineValue = (inline as Run).Text;
                                            // Leading whitespace is trimmed from the first inline
                                            // and trailing whitespace from the last, so only the
                                            // paragraph's outer edges are trimmed and spaces
                                            // between runs stay. Runs "  Hello " and "world  " are
                                            // saved as "Hello " and "world"; a single run gets
                                            // both trims.
                                            if (inline == p.Inlines.FirstInline)
                                            {
                                                inlineValue = inlineValue.TrimStart();
                                            }
                                            if (inline == p.Inlines.LastInline)
                                            {
                                                inlineValue = inlineValue.TrimEnd();
                                            }
                                        }
                                        // A run left empty by trimming, or any inline that is not
                                        // a Run, is saved as one space, which reloads as a run
                                        // holding one space.
                                        if (string.IsNullOrEmpty(inlineValue))
                                        {
                                            inlineValue = " ";
                                        }
                                        writer.WriteAttributeString(KnownXmlProperties.Text.Value, inlineValue);
                                    }
                                    writer.WriteEndElement();
                                }
                                writer.WriteFullEndElement();
                            });
                        }
                        // Closes the line element opened for this paragraph.
                        writer.WriteFullEndElement();
                    }
                });
                writer.WriteFullEndElement(); //  Root element written
            }
        }
    }
}
