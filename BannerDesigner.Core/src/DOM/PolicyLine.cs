/*
 * Holds one line of a policy: an alignment and an ordered list of styled contexts. Loading reads
 * the align attribute as the integer value of PolicyLineAlignment, then collects each context
 * child until the closing line tag. Saving writes the alignment as that integer, followed by every
 * context in order.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace BannerDesigner.Core.DOM
{
    /// <summary>
    /// The align attribute stores these values as 0, 1 and 2, so reordering the members changes how
    /// saved files read.
    /// </summary>
    public enum PolicyLineAlignment
    {
        Left,
        Center,
        Right
    }

    public class PolicyLine
    {
        public PolicyLineAlignment Alignment{get;set;}

        /// <summary>
        /// Like PolicyDocument.Lines, this returns a new array; the contexts themselves are shared.
        /// </summary>
        public PolicyContext[] Contexts
        {
            get
            {
                return ContextsStash.ToArray();
            }
        }

        private List<PolicyContext> ContextsStash { get; set; }

        public PolicyLine()
        {
            ContextsStash = new List<PolicyContext>();
        }

        internal void DoLoad(XmlReader reader)
        {
            // Captured before the attributes are walked, as in PolicyFont.DoLoad.
            var isEmpty = reader.IsEmptyElement;
            reader.ForeachAttribute((r) =>
            {
                switch (r.Name)
                {
                    // The integer is cast without a range check, and the FlowDocument conversion
                    // shows any value other than 1 or 2 as Left.
                    case KnownXmlProperties.Line.Alignment: Alignment = (PolicyLineAlignment)r.ReadContentAsInt(); break;   
                }
                return true;
            });
            // A self-closing line has no contexts and no end tag for the scan to stop at.
            if (isEmpty)
            {
                return;
            }

            /*             
             * Looking for "context" elements into root element started
            */
            reader.ForeachElement(KnownXmlTags.Line, (r) =>
            {
                switch (r.Name)
                {
                    case KnownXmlTags.Context:
                        {
                            var context = new PolicyContext();
                            context.DoLoad(r);
                            ContextsStash.Add(context);
                        }
                        break;
                }
                return true;
            });
        }

        internal void DoSave(XmlWriter writer)
        {
            /*
             * Start tag:
             */
            writer.WriteStartElement(KnownXmlTags.Line);
            writer.WriteAttributeString(KnownXmlProperties.Line.Alignment, ((int)Alignment).ToString());

            Contexts.ToList().ForEach((context) => context.DoSave(writer));

            /*
             * End tag:
             */
            writer.WriteFullEndElement();
        }
    }
}
