/*
 * Builds a small XML document whose root element is hmd, lets callers grow it child by child, and
 * writes it out as a string, as bytes in the default encoding, as UTF-8 bytes, or to a file.
 * utilXml owns the XmlDocument. AppendNode returns utilXmlElement wrappers, which the caller
 * passes back as the parent of the next node or uses to set attributes. The constructor creates
 * the declaration and the root, so the other methods rely on DocumentElement being present.
 */
using System.Text;
using System.Xml;

namespace utilCommon
{
    /// <summary>
    /// Wraps one XmlElement together with the utilXml that created it.
    /// </summary>
    public class utilXmlElement
    {
        private XmlElement m_element = null;
        private utilXml m_utilXml = null;

        public utilXmlElement(XmlElement element, utilXml xml)
        {
            m_element = element;
            m_utilXml = xml;
        }

        public XmlElement GetElement()
        {
            return m_element;
        }

        public void SetAttribute(string name, string value)
        {
            m_element.SetAttribute(name, value);
        }
    }

    public class utilXml
    {
        private string m_XmlName;
        private XmlDocument m_XmlDoc = null;

        public utilXml(string strXmlName)
        {
            xmlCreate(strXmlName);
        }

        public XmlDocument GetDoc()
        {
            return m_XmlDoc;
        }

        private void xmlCreate(string strXmlName)
        {
            m_XmlName = strXmlName;

            m_XmlDoc = new XmlDocument();

            // The declaration says utf-16, but ToAnsi encodes the same text differently; ToUTF8
            // writes a declaration of its own.
            m_XmlDoc.AppendChild(m_XmlDoc.CreateXmlDeclaration("1.0", "utf-16", "yes"));

            // Empty prefix and namespace, so the root is a plain <hmd> element.
            XmlNode hmd = m_XmlDoc.CreateElement("", "hmd", "");
            m_XmlDoc.AppendChild(hmd);
        }

        /// <summary>
        /// Declared with new, so it hides Object.ToString rather than overriding it. A call made
        /// through an object reference gets the default type name instead.
        /// </summary>
        public new string ToString()
        {
            if (m_XmlDoc == null)
                return null;

            using (System.IO.StringWriter stringWriter = new System.IO.StringWriter())
            {
                using (System.Xml.XmlWriter xml = System.Xml.XmlWriter.Create(stringWriter))
                {
                    m_XmlDoc.WriteTo(xml);
                    xml.Flush();
                    return stringWriter.GetStringBuilder().ToString();
                }
            }
        }

        public byte[] ToAnsi()
        {
            if (m_XmlDoc == null)
                return null;

            using (System.IO.StringWriter stringWriter = new System.IO.StringWriter())
            {
                using (System.Xml.XmlWriter xml = System.Xml.XmlWriter.Create(stringWriter))
                {
                    m_XmlDoc.WriteTo(xml);
                    xml.Flush();

                    string strUnicodeText = stringWriter.GetStringBuilder().ToString();

                    // Encoding.Default depends on the platform and runtime, so the resulting bytes
                    // depend on where the code runs.
                    return System.Text.Encoding.Default.GetBytes(strUnicodeText);
                }
            }    
        }

        public byte[] ToUTF8()
        {
            if (m_XmlDoc == null)
                return null;

            using (System.IO.MemoryStream memoryStream = new System.IO.MemoryStream())
            {
                System.Xml.XmlWriterSettings settings = new System.Xml.XmlWriterSettings();
                // false leaves out the byte order mark.
                settings.Encoding = new UTF8Encoding(false);
                using (System.Xml.XmlWriter xml = System.Xml.XmlWriter.Create(memoryStream, settings))
                {
                    // The document's own declaration says utf-16, so the writer writes one of its
                    // own, with the encoding it writes, in its place.
                    xml.WriteStartDocument(true);
                    m_XmlDoc.DocumentElement.WriteTo(xml);
                    // Flush is needed because the array is read before the writer is disposed at
                    // the end of the using block.
                    xml.Flush();

                    return memoryStream.ToArray();
                }
            }    
        }

        public void Save(string filename)
        {
            m_XmlDoc.Save(filename);
        }

        public utilXmlElement AppendNode(utilXmlElement parentElement, string strChild)
        {
            XmlElement parent = null;
            XmlNode root = m_XmlDoc.DocumentElement;  // this is hmd

            // A null parent means the new node goes directly under the root hmd element.
            if (parentElement == null)
            {
                parent = (XmlElement)root;
            }
            else
            {
                parent = parentElement.GetElement();
            }

            if (parent == null)
                return null;

            // Created with no namespace. Names are not checked for duplicates, so repeated calls
            // add sibling elements with the same name.
            XmlElement newChild = m_XmlDoc.CreateElement(strChild);

            parent.AppendChild(newChild);

            return new utilXmlElement(newChild, this);
        }
    }
}
