/*
 * Holds the string of a context and moves it to and from the val attribute of a text element.
 */
using System;
using System.Xml;

namespace BannerDesigner.Core.DOM
{
    /// <summary>
    /// Value is null if the val attribute is absent, and DoSave then writes a single space.
    /// </summary>
    public class PolicyText
    {
        public string Value { get; set; }

        internal void DoLoad(XmlReader reader)
        {
            var isEmpty = reader.IsEmptyElement;
            reader.ForeachAttribute((r) =>
            {
                switch (r.Name)
                {
                    case KnownXmlProperties.Text.Value: Value = r.ReadContentAsString(); break;
                }
                return true;
            });
            // Skips any contents up to the closing text tag, so the caller's scan resumes after
            // it.
            if (!isEmpty)
            {
                reader.ForeachElement(KnownXmlTags.Text);
            }
        }

        internal void DoSave(XmlWriter writer)
        {
            /*
             * Root tag:
             */
            writer.WriteStartElement(KnownXmlTags.Text); 

            /*
             * Value:
             */
            var value = (Value ?? "").Trim();
            // Trimmed and empty values become one space, so the saved val is never empty; "  hi "
            // is saved as "hi".
            if (string.IsNullOrEmpty(value))
            {
                value = " ";
            }
            writer.WriteAttributeString(KnownXmlProperties.Text.Value, value);

            /*
             * Root tag closed:
             */
            writer.WriteEndElement();
        }

    }
}
