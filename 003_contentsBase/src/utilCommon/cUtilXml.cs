/*
 * Helpers for the packet and XML layer. utilXmlstring holds an XML string and writes it to a
 * utilEncodeDecodeBuffer as a 16-bit length followed by UTF-16 bytes, then reads it back the same
 * way. packetVector is an untyped list that goes on the wire as a start flag, a ushort count, an
 * end flag and then each element. On decode, packetVector builds each element with a factory
 * registered by type name in a map shared by all instances. utilXml builds an XmlDocument with an
 * hmd root and lets callers append child elements through utilXmlElement wrappers. It can turn the
 * document into a string, into default-encoded or UTF-8 bytes, or save it to a file.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Text;
using System.Collections;
using System.Collections.Generic;

namespace utilCommon
{
    public class utilXmlstring
    {
        public string m_strXml = string.Empty;

        // 생성.
        public utilXmlstring() { }

        // 생성.
        public utilXmlstring(string strXml)
        {
            m_strXml = strXml;
        }

        public byte[] ToAnsi()
        {
            // Encoding.Default is the platform's default encoding, so the bytes returned can
            // differ between runtimes.
            return Encoding.Default.GetBytes(m_strXml);
        }

        public byte[] ToUTF8()
        {
            return Encoding.UTF8.GetBytes(m_strXml);
        }

        public string ToUnicode()
        {
            return m_strXml;
        }

        public virtual void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer sendBuffer)
        {
            if (eEncodeDecode.eEncode == type)
            {
                // The length written is the UTF-16 byte count, not the character count. For
                // example, "abc" writes 6 followed by 6 bytes.
                byte[] buf = Encoding.Unicode.GetBytes(m_strXml);
                int len = buf.Length;
                // The length prefix is a signed short, so a string whose UTF-16 bytes reach 32767
                // cannot be written.
                if (65535 / 2 <= len)
                {
                    throw new InvalidOperationException("String is too long to encode with a 16-bit length prefix.");
                }
                short length = (short)len;
                sendBuffer.Encode2(ref length);

                sendBuffer.EncodeBuffer(buf, len);
            }
            else
            {
                // Xml 길이, 업을 풀지 않을 경우 256byte 까지밖에 안되기 때문에 업.
                int len = sendBuffer.Decode2();
                byte[] buffer = sendBuffer.DecodeBuffer(len);
                // The decoded length is a byte count and is used for both the buffer read and the
                // UTF-16 decode, which matches what the encode branch writes.
                this.m_strXml = Encoding.Unicode.GetString(buffer, 0, len);
            }
        }
    }

    public class packetVector
    {
        public delegate object fnAlloc();
        private ArrayList m_arraylist = new ArrayList();
        /// <summary>
        /// Static, so a factory registered by AddAlloc is visible to every packetVector, and
        /// AllocClear removes the factories for all of them.
        /// </summary>
        static private Dictionary<string, fnAlloc> m_mapAlloc = new Dictionary<string, fnAlloc>();
        /// <summary>
        /// The type name used to look up the element factory when decoding.
        /// </summary>
        private string m_strType = string.Empty;

        // 생성.
        public packetVector(string type)
        {
            m_strType = type;
        }

        // 소멸.
        ~packetVector()
        {
            m_arraylist.Clear();
        }

        // 길이.
        public int Length()
        {
            return m_arraylist.Count;
        }

        // 추가.
        public int Add(object value)
        {
            return m_arraylist.Add(value);
        }

        public void Clear()
        {
            m_arraylist.Clear();
        }

        // 인덱서.
        public object this[int pos]
        {
            get
            {
                if (pos < 0 || m_arraylist.Count <= pos)
                {
                    throw new IndexOutOfRangeException("Out of range!");
                }

                return m_arraylist[pos];
            }

            set
            {
                // Unlike the getter, the setter accepts pos equal to Count. It inserts rather than
                // replaces, so the items from pos onward shift up one place; with 3 items, setting
                // [3] appends and setting [1] moves the old [1] and [2] to [2] and [3].
                if (pos < 0 || m_arraylist.Count < pos)
                {
                    throw new IndexOutOfRangeException("Out of range!");
                }

                m_arraylist.Insert(pos, value);
            }
        }

        public virtual void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer sendBuffer)
        {
            if (eEncodeDecode.eEncode == type)
            {
                byte start_flag = 0xFE;
                sendBuffer.EncodeT(ref start_flag);

                // The count is cast to ushort, so a list longer than 65535 items would write a
                // wrapped count.
                ushort vectorCount = (ushort)m_arraylist.Count;
                sendBuffer.EncodeT(ref vectorCount);
                byte count_end_flag = 0xEF;
                sendBuffer.EncodeT(ref count_end_flag);

                for (ushort cnt = 0; cnt < vectorCount; cnt++)
                {
                    object data = m_arraylist[cnt];
                    // Elements are written with EncodeObject only, with no type tag, so the reader
                    // must already know the element type from m_strType.
                    sendBuffer.EncodeObject(ref data);
                }
            }
            else
            {
                byte start_flag = 0;
                sendBuffer.DecodeT(ref start_flag);

                ushort vectorCount = 0;
                sendBuffer.DecodeT(ref vectorCount);

                byte count_end_flag = 0;
                sendBuffer.DecodeT(ref count_end_flag);

                // Both flags are read before they are checked, so when they do not match, the
                // count has already been read from the buffer.
                if (start_flag != 0xFE || count_end_flag != 0xEF)
                {
                    throw new Exception("vector crc check error");
                }

                for (ushort cnt = 0; cnt < vectorCount; cnt++)
                {
                    // A fresh element comes from the factory for m_strType and is then filled by
                    // DecodeObject.
                    object data = Alloc(m_strType);
                    if (data == null)
                    {
                        theManagerLogger.Instance.Write(eLogType.FATAL, string.Format("EncodeDecode::Alloc({0:s}) 정의되지 않은 타입입니다\n", m_strType));
                        // When no factory is registered, decoding stops here. Elements read before
                        // this point stay in the list and the rest of the vector is left unread in
                        // the buffer.
                        return;
                    }
                    sendBuffer.DecodeObject(ref data);
                    m_arraylist.Add(data);
                }
            }
        }

        static public void AddAlloc(string strType, fnAlloc cb)
        {
            m_mapAlloc[strType] = cb;
        }
        /// <summary>
        /// Returns null for a type name with no registered factory; otherwise returns a new object
        /// from that factory.
        /// </summary>
        static public object Alloc(string strType)
        {
            object data = null;
            fnAlloc cb = null;
            m_mapAlloc.TryGetValue(strType, out cb);
            if (cb != null)
            {
                data = cb();
            }

            return data;
        }
        static public void AllocClear()
        {
            m_mapAlloc.Clear();
        }
    }

    public class utilXmlElement
    {
        private XmlElement m_element = null;
        /// <summary>
        /// The owning document is kept but not used by the methods shown; elements are created
        /// through utilXml.AppendNode.
        /// </summary>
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

        // 생성.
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
            // The declaration says utf-16, which matches the UTF-16 string that ToString produces.
            m_XmlDoc.AppendChild(m_XmlDoc.CreateXmlDeclaration("1.0", "utf-16", "yes"));
            // 최상단 노드.
            XmlNode pRootElement = m_XmlDoc.CreateElement(string.Empty, "hmd", string.Empty);
            m_XmlDoc.AppendChild(pRootElement);
        }

        public string ToString()
        {
            if (null == m_XmlDoc)
            {
                return null;
            }

            // StringWriter reports a UTF-16 encoding, so the XmlWriter's output declares utf-16.
            using (StringWriter stringWriter = new StringWriter())
            {
                using (XmlWriter xmlTextWriter = XmlWriter.Create(stringWriter))
                {
                    this.m_XmlDoc.WriteTo(xmlTextWriter);
                    xmlTextWriter.Flush();
                    return stringWriter.GetStringBuilder().ToString();
                }
            }
        }

        public byte[] ToAnsi()
        {
            if (null == m_XmlDoc)
            {
                return null;
            }

            using (StringWriter stringWriter = new StringWriter())
            {
                using (XmlWriter xmlTextWriter = XmlWriter.Create(stringWriter))
                {
                    this.m_XmlDoc.WriteTo(xmlTextWriter);
                    xmlTextWriter.Flush();
                    string strXml = stringWriter.GetStringBuilder().ToString();

                    // default == ANSI
                    return Encoding.Default.GetBytes(strXml);
                }
            }
        }

        public byte[] ToUTF8()
        {
            if (null == m_XmlDoc)
            {
                return null;
            }
            using (MemoryStream memoryStream = new MemoryStream())
            {
                XmlWriterSettings settings = new XmlWriterSettings();
                // Passing false keeps the byte order mark out of the output, so the returned bytes
                // begin with the XML declaration.
                settings.Encoding = new UTF8Encoding(false);
                using (XmlWriter xmlTextWriter = XmlWriter.Create(memoryStream, settings))
                {
                    // The document's own declaration says utf-16, so the writer writes one of its
                    // own, with the encoding it writes, in its place.
                    xmlTextWriter.WriteStartDocument(true);
                    // Only the root element is written, so the document's own utf-16 declaration
                    // node is skipped.
                    this.m_XmlDoc.DocumentElement.WriteTo(xmlTextWriter);
                    xmlTextWriter.Flush();
                    return memoryStream.ToArray();
                }
            }
        }

        public void Save(string filename)
        {
            m_XmlDoc.Save(filename);
        }

        /// <summary>
        /// A null parent appends the new element under the hmd root. The new element is returned
        /// wrapped, so the result can be passed back in as the parent for deeper nesting.
        /// </summary>
        public utilXmlElement AppendNode(utilXmlElement parentElement, string strChild)
        {
            XmlElement xe = null;

            XmlNode root = m_XmlDoc.DocumentElement;
            if (null == parentElement)
            {
                xe = (XmlElement)root;
            }
            else
            {
                xe = parentElement.GetElement();
            }

            // The document always has a root, so this returns null only when the parent wraps a
            // null element.
            if (xe == null)
            {
                return null;
            }

            XmlElement child = m_XmlDoc.CreateElement(strChild);
            xe.AppendChild(child);
            return new utilXmlElement(child, this);
        }
    }
}
