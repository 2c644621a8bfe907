/*
 * Holds a list of objects that writes itself to a utilEncodeDecodeBuffer as a start marker, a
 * 16-bit count and an end marker, followed by each element. On decode it creates each element
 * through a static registry of allocator callbacks, keyed by the type name given to the
 * constructor. The registry is shared by all instances, so AddAlloc must run for that name before
 * any decode.
 */
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace utilCommon
{
    public class packetVector
    {
        public delegate object fnAlloc();
        /// <summary>
        /// This static map is shared by every vector and has no locking.
        /// </summary>
        static Dictionary<string, fnAlloc> m_mapAlloc = new Dictionary<string, fnAlloc>();

        private ArrayList m_arraylist = new ArrayList();
        private string m_strType = "";

        public packetVector(string type)
        {
            m_strType = type;
        }

        ~packetVector()
        {
            m_arraylist.Clear();
        }

        public int Length()
        {
            return m_arraylist.Count;
        }

        public int Add(object value)
        {
            return m_arraylist.Add(value);
        }

        public void Clear()
        {
            m_arraylist.Clear();
        }

        public object this[int pos]
        {
            // The getter throws outside 0..Count-1.
            get {
                if (pos < 0 || m_arraylist.Count <= pos)
                {
                    throw new System.IndexOutOfRangeException("Out of range!");
                }
                return m_arraylist[pos];
            }

            // The setter inserts instead of replacing, so later items shift up and pos == Count
            // appends.
            set
            {
                if (pos < 0 || m_arraylist.Count < pos)
                {
                    throw new System.IndexOutOfRangeException("Out of range!");
                }
                m_arraylist.Insert(pos, value);
            }
        }
        public virtual void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer sendBuffer)
        {
            if (type == eEncodeDecode.eEncode)
            {
                byte btStartFlag = 0xfe;
                sendBuffer.Encode1(ref btStartFlag);

                ushort usSize = (ushort)m_arraylist.Count;
                sendBuffer.Encode2u(ref usSize);

                byte btCountEndFlag = 0xef;
                sendBuffer.Encode1(ref btCountEndFlag);

                // The loop uses the same 16-bit value that was written, so the encoded count and
                // elements match.
                for (int i = 0; i < usSize; i++)
                {
                    object sObject = m_arraylist[i];
                    // Each element is encoded by its runtime type, so mixed element types are
                    // written according to their own types.
                    sendBuffer.EncodeObject(sObject.GetType(), ref sObject);
                }
            }
            else
            {
                byte btStartFlag = sendBuffer.Decode1();
                ushort usSize = sendBuffer.Decode2u();
                byte btCountEndFlag = sendBuffer.Decode1();

                // Both markers are checked after reading, so a misaligned buffer throws before any
                // element is decoded.
                if (btStartFlag != 0xfe || btCountEndFlag != 0xef)
                {
                    throw new System.Exception("vector crc check error");
                }
                
                // Decoded elements are appended to whatever the list already holds.
                for (int i = 0; i < usSize; i++)
                {
                    object sObject = packetVector.Alloc(m_strType);
                    // An unregistered type logs FATAL and stops, leaving earlier decoded elements
                    // in the list and the rest of the buffer unread.
                    if (sObject == null)
                    {
                        theManagerLogger.Instance.Write(eLogType.FATAL,
                            string.Format("EncodeDecode::Alloc({0:s}) 정의되지 않은 타입입니다\n", m_strType));
                        return;
                    }

                    sendBuffer.DecodeObject(sObject.GetType(), ref sObject);

                    m_arraylist.Add(sObject);
                }
            }
        }



        public static void AddAlloc(string strType, fnAlloc cb)
        {
            // Registering the same name again replaces the callback.
            m_mapAlloc[strType] = cb;
        }

        public static object Alloc(string strType)
        {
            object pObject = null;

            fnAlloc tAlloc = null;
            // Unregistered names leave tAlloc null, so Alloc returns null.
            m_mapAlloc.TryGetValue(strType, out tAlloc);
            if (tAlloc != null)
            {
                pObject = tAlloc();
            }
            return pObject;
        }

        public static void AllocClear()
        {
            m_mapAlloc.Clear();
        }
    }
}
