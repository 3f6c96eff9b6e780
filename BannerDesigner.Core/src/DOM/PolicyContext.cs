/*
 * Holds one styled run of a policy line, made of a font, a text and bold and italic flags, and
 * moves it to and from a context element. Loading dispatches each child element by name: a font or
 * text element replaces the current object with a freshly loaded one, and a b or i element sets
 * its flag. Saving writes the font, then the optional b and i, then the text, inside a full end
 * tag, so the context is never self-closed.
 */
using System.Xml;

namespace BannerDesigner.Core.DOM
{
    /// <summary>
    /// One styled run of text. Font and Text keep their defaults when their elements are missing.
    /// </summary>
    public class PolicyContext
    {
        public PolicyFont Font{get;set;}

        public PolicyText Text{get;set;}

        public bool IsBold{get;set;}

        public bool IsItalic{get;set;}

        public PolicyContext()
        {
            // Defaults are set here so that a context read without a font or text element still
            // has objects for rendering and saving.
            Font = new PolicyFont();
            Text = new PolicyText();
        }

        /// <summary>
        /// Expects the reader on the context start tag; for a non-empty context the reader is left
        /// on the closing context tag.
        /// </summary>
        internal void DoLoad(XmlReader reader)
        {
            // A self-closing context has no end tag for the scan to stop at.
            if (reader.IsEmptyElement)
            {
                return;
            }
            // The scan ends at the closing context tag. Elements other than font, text, b and i
            // are passed over, and returning true keeps the scan going.
            reader.ForeachElement(KnownXmlTags.Context, (r) => 
            {
                switch (r.Name)
                {
                    case KnownXmlTags.Font:
                        {
                            var font = new PolicyFont();
                            // The child loader consumes its own element up to its end tag, so this
                            // scan resumes with the next sibling.
                            font.DoLoad(r);
                            Font = font;
                        }
                        break;
                    case KnownXmlTags.Text:
                        {
                            var text = new PolicyText();
                            text.DoLoad(r);
                            Text = text;
                        }
                        break;
                    case KnownXmlTags.Bold: IsBold = true; break;
                    case KnownXmlTags.Italic: IsItalic = true; break;
                }
                return true;
            });
        }

        /// <summary>
        /// DoLoad dispatches children by name, so the order written here (font, b, i, text) is not
        /// required on load.
        /// </summary>
        internal void DoSave(XmlWriter writer)
        {
            /*
             * Root tag:
             */
            writer.WriteStartElement(KnownXmlTags.Context);

            /* 
             * Font element:
             */
            Font.DoSave(writer);


            /*
             * B & I element
             */
            if (IsBold)
            {
                // A null value gives an empty b element, which is all DoLoad checks for.
                writer.WriteElementString(KnownXmlTags.Bold, null);
            }

            if (IsItalic)
            {
                writer.WriteElementString(KnownXmlTags.Italic, null);
            }

            /*
             * Text element
             */
            Text.DoSave(writer);

            /*
             * Root tag closed:
             */
            writer.WriteFullEndElement();
        }
    }
}
