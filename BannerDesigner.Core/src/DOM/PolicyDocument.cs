/*
 * Holds a policy as an ordered list of lines and reads or writes it as XML under a policy root
 * element. Create and Load parse a stream through XmlReader, skipping whitespace, comments and
 * processing instructions, and hand each line element to PolicyLine, which in turn loads contexts,
 * fonts and texts. Save writes the same layout through XmlWriter with tab indentation and no
 * declaration. The XmlReader extension methods at the end drive every DoLoad in the DOM:
 * ForeachElement scans forward to a named end tag, calling back on each start element, and
 * ForeachAttribute walks the attributes of the current element.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Schema;


namespace BannerDesigner.Core.DOM
{
    public class PolicyDocument
    {
        /// <summary>
        /// Returns a new array on each call, so adding or removing entries in it does not change
        /// the document; the PolicyLine objects themselves are shared.
        /// </summary>
        public PolicyLine[] Lines
        {
            get
            {
                return LinesStash.ToArray();
            }
        }

        /// <summary>
        /// The only storage of lines; Lines hands out copies of it.
        /// </summary>
        private List<PolicyLine> LinesStash { get; set; }

        /// <summary>
        /// Any failure, in opening the file or in parsing it, gives null instead of an exception.
        /// </summary>
        public static PolicyDocument Create(string filePath)
        {
            try
            {
                using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read))
                {
                    return Create(fs);
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Exceptions raised while parsing are not caught here, unlike in the path overload, and
        /// reach the caller.
        /// </summary>
        public static PolicyDocument Create(Stream stream)
        {
            var output = new PolicyDocument();
            if (!output.Load(stream))
            {
                output = null;
            }
            return output;
        }

        public bool Save(string filePath)
        {
            try
            {
                // FileMode.Create creates the file, or truncates an existing one before writing.
                using (FileStream fs = new FileStream(filePath, FileMode.Create))
                {
                    return Save(fs);
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns false on any exception; anything written before the failure stays in the stream.
        /// </summary>
        public bool Save(Stream stream)
        {
            try
            {
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Encoding = Encoding.UTF8;
                settings.Indent = true;
                settings.IndentChars = "\t";
                settings.OmitXmlDeclaration = true;
                // With indenting on, each attribute goes on its own line.
                settings.NewLineOnAttributes = true;
                
                // Disposing the writer flushes the XML. CloseOutput keeps its default of false, so
                // the caller's stream stays open.
                using(XmlWriter writer = XmlWriter.Create(stream, settings))
                {
                    DoSave(writer);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        public PolicyDocument()
        {
            LinesStash = new List<PolicyLine>();
        }

        internal void DoSave(XmlWriter writer)
        {
            /*
             * Root element:
             */
            writer.WriteStartElement(KnownXmlTags.Policy);
            /*
             * All lines:
             */
            Lines.ToList().ForEach((l) => l.DoSave(writer));
            /*
             * Root element closed
             */
            writer.WriteFullEndElement();
        }

        /// <summary>
        /// Clears the current lines before reading, so a load replaces the whole content. It
        /// returns true once the reader finishes; exceptions raised outside a line's own load reach
        /// the caller.
        /// </summary>
        public bool Load(Stream stream)
        {
            /*
             * Read configuration:
             */
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.ValidationFlags = XmlSchemaValidationFlags.None;
            settings.ValidationType = ValidationType.None;
            // Drops the tab indentation that Save writes, so the indentation is not read back as
            // content.
            settings.IgnoreWhitespace = true;
            settings.IgnoreComments = true;
            settings.IgnoreProcessingInstructions = true;

            /*
             * Clear lines array:
             */
            LinesStash.Clear();

            /*
             * Reading from stream:
             */
            using (XmlReader reader = XmlReader.Create(stream, settings))
            {
                DoLoad(reader);
            }
            return true;
        }

        /// <summary>
        /// Line elements count only after a policy start tag has been seen. The scan ends at the
        /// policy end tag or at the end of input.
        /// </summary>
        internal void DoLoad(XmlReader reader)
        {
            bool isPolicyFound = false;

            /*
             * Looking for "line" elements into root element started
             */
            reader.ForeachElement(KnownXmlTags.Policy, (r) => 
            {
                switch (r.Name)
                {
                    case KnownXmlTags.Policy: isPolicyFound = true; break;
                    case KnownXmlTags.Line:
                        if (isPolicyFound)
                        {
                            var line = new PolicyLine();
                            try
                            {
                                // PolicyLine.DoLoad consumes the line up to its end tag. A line
                                // whose load throws, for example on a non-numeric align or size,
                                // is left out, and the scan goes on from wherever the reader
                                // stopped.
                                line.DoLoad(reader);
                                LinesStash.Add(line);
                            }
                            catch { }
                        }
                        break;
                }
                return true;
            });
        }
    }

    public static class XmlReaderPolicyDomExtension
    {
        /// <summary>
        /// Returns false only when the reader is not on an element. Otherwise it calls func on each
        /// attribute in order until func returns false, and returns true. It leaves the reader on
        /// the last attribute visited, and a following Read moves on to the node after the element.
        /// </summary>
        public static bool ForeachAttribute(this XmlReader reader, Func<XmlReader, bool> func)
        {
            if (reader.NodeType != XmlNodeType.Element)
            {
                return false;
            }
            var output = reader.MoveToFirstAttribute();
            if (output)
            {
                do
                {
                    //  if out function returns false - break cycle
                    if (!func(reader))
                    {
                        break;
                    }
                    //  reading next attribute
                    output = reader.MoveToNextAttribute();
                }
                while (output);
            }
            return true;
        }

        /// <summary>
        /// Reads forward node by node and calls func on every start element, nested ones included.
        /// It stops after an end tag named elementName, when func returns false, or at the end of
        /// input, and returns true in each case. Only names are compared, so a nested element with
        /// the same name ends the scan at its own end tag. A self-closing element has no end tag,
        /// which is why callers check IsEmptyElement first. A null func just skips to the end tag.
        /// </summary>
        public static bool ForeachElement(this XmlReader reader, string elementName, Func<XmlReader, bool> func = null)
        {
            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                        if (func != null)
                        {
                            if (!func(reader))
                            {
                                return true;
                            }
                        }
                        break;
                    case XmlNodeType.EndElement:
                        if (reader.Name == elementName)
                        {
                            return true;
                        }
                        break;
                }
            }
            return true;
        }
    }
}
