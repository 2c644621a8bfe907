/*
 * Implements named link objects that hold an ordered list of records. The base class serves
 * dataMethod as the container for each table's records; its EncodeLink and DecodeLink write and
 * read nothing, so its payload is empty. CLinkData registers itself with a parent record on
 * construction. It serializes the parent's proto, a count and one proto per linked record. On load
 * it resolves each proto through dataMethod, so every record it refers to must be inserted before
 * links are decoded.
 */
using System.Collections.Generic;

namespace dataCommon
{
    /// <summary>
    /// 基础的表格链接属性
    /// </summary>
    public class dataLinkBase
    {
        private List<IBaseData> m_listLinked;
        private string m_strName="";

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="strName"></param>
        public dataLinkBase(string strName)
        {
            m_strName = strName;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public dataLinkBase()
        {
        }

        /// <summary>
        /// 获得链接名字
        /// </summary>
        /// <returns></returns>
        public string GetLinkName()
        {
            return m_strName;
        }

        /// <summary>
        /// 获得数据
        /// </summary>
        /// <returns></returns>
        public IBaseData GetData(ushort index)
        {
            if (m_listLinked == null)
            {
                return null;
            }

            // Linear search that compares only the index. The first record in list order with that
            // index is returned, even if records from several tables share it; null is returned
            // when nothing matches or the list was never created.
            foreach (IBaseData pData in m_listLinked)
            {
                if (index == pData.GetIndex())
                {
                    return pData;
                }
            }

            return null;
        }

        /// <summary>
        /// 获得第一个数据
        /// </summary>
        /// <returns></returns>
        public IBaseData GetFirstData()
        {
            if (m_listLinked == null)
            {
                return null;
            }

            foreach (IBaseData pData in m_listLinked)
            {
                return pData;
            }

            return null;
        }

        public void Append(IBaseData pLink)
        {
            if (pLink == null)
            {
                return;
            }

            if (m_listLinked == null)
            {
                m_listLinked = new List<IBaseData>();
            }

            m_listLinked.Add(pLink);
        }

        /// <summary>
        /// Creates the list on demand, so this never returns null and callers may add to the
        /// returned list directly, as DecodeLink does.
        /// </summary>
        public List<IBaseData> GetLinked()
        {
            if (m_listLinked == null)
            {
                m_listLinked = new List<IBaseData>();
            }

            return m_listLinked;
        }

        public int GetSizeLinked()
        {
            if (m_listLinked == null)
            {
                // Reports 0 without allocating the list.
                return 0;
            }

            return m_listLinked.Count;
        }

        /// <summary>
        /// 序列号
        /// </summary>
        /// <param name="buffer"></param>
        public virtual void EncodeLink(ref utilCommon.utilEncodeDecodeBuffer buffer)
        {

        }

        /// <summary>
        /// 反序列化
        /// </summary>
        /// <param name="method"></param>
        /// <param name="buffer"></param>
        public virtual void DecodeLink(dataMethod method, ref utilCommon.utilEncodeDecodeBuffer buffer)
        {

        }
    }

    /// <summary>
    /// 链接到某一个表格的属性
    /// </summary>
    public class CLinkData : dataLinkBase
    {
        IBaseData m_pParent;
        /// <summary>
        /// 构造函数
        /// </summary>
        public CLinkData(IBaseData pParent, string strName)
            : base(strName)
        {
            m_pParent = pParent;
            if (m_pParent != null)
            {
                // AppendChild takes its argument by ref, so the link is passed through a local. If
                // the name is already used on the parent, AppendChild returns false, and that
                // result is ignored here.
                dataLinkBase pLink = this;
                m_pParent.AppendChild(ref pLink);
            }
        }

        /// <summary>
        /// 获得父亲
        /// </summary>
        /// <returns></returns>
        public IBaseData GetParent()
        {
            return m_pParent;
        }

        /// <summary>
        /// 序列号
        /// </summary>
        /// <param name="buffer"></param>
        public override void EncodeLink(ref utilCommon.utilEncodeDecodeBuffer buffer)
        {
            if (m_pParent == null)
            {
                return;
            }

            //记录这个关系的主角
            uint nParentProto = m_pParent.GetProtoType();
            // Payload layout is the parent proto (uint), the count (ushort), then one uint proto
            // per linked record. Because the count is a ushort, more than 65535 links wraps it
            // (65537 writes 1) while every proto is still written.
            ushort nCounts = (ushort)GetLinked().Count;
            buffer.EncodeDecode(utilCommon.eEncodeDecode.eEncode, ref nParentProto);
            buffer.EncodeDecode(utilCommon.eEncodeDecode.eEncode, ref nCounts);

            foreach (IBaseData pData in this.GetLinked())
            {
                uint nProto = pData.GetProtoType();
                buffer.EncodeDecode(utilCommon.eEncodeDecode.eEncode, ref nProto);
            }
        }


        /// <summary>
        /// 反序列化
        /// </summary>
        /// <param name="manager"></param>
        /// <param name="buffer"></param>
        public override void DecodeLink(dataMethod manager, ref utilCommon.utilEncodeDecodeBuffer buffer)
        {
            if (m_pParent == null)
            {
                return;
            }

            uint nParentProto = 0;
            ushort nCounts = 0;
            buffer.EncodeDecode(utilCommon.eEncodeDecode.eDecode, ref nParentProto);
            buffer.EncodeDecode(utilCommon.eEncodeDecode.eDecode, ref nCounts);

            // The stored parent must resolve to this very object. If it is unknown or is another
            // record, the rest of the payload is left unread; nothing else is affected, because
            // Open gives each link payload its own buffer.
            IBaseData pInnerParent = manager.GetBaseDataByProto(nParentProto);
            if (pInnerParent == null)
            {
                return;
            }
            if (m_pParent != pInnerParent)
            {
                return;
            }

            for (ushort i = 0; i < nCounts; ++i)
            {
                uint nProto = 0;
                buffer.EncodeDecode(utilCommon.eEncodeDecode.eDecode, ref nProto);
                IBaseData pData = manager.GetBaseDataByProto(nProto);
                if (pData == null)
                {
                    // An unknown target ends the loop and keeps the links added so far. Links are
                    // appended to any already present, so decoding the same data twice doubles
                    // them.
                    return;
                }
                GetLinked().Add(pData);
            }
        }
    }
}
