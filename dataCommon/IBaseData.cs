/*
 * Defines the base record for table data. Every record carries a table code and an index, and the
 * two are packed into one uint proto value that dataMethod uses as the unique key of its record
 * map. A record may also own named link objects. These are kept in a list, which dataMethod walks
 * in order when saving and loading links, and in a name map used for lookup. EncodeDecode writes
 * or reads only the two codes, table first and then index, through one buffer type used for both
 * directions.
 */
using System.Collections.Generic;
namespace dataCommon
{
    /// <summary>
    /// 表格数据类型，目前分为两种格式。1是纯粹的属性数据，2是带链接的数据。
    /// </summary>
    public enum eDataType
    {
        eStatic			=0,	//静态属性
        eLinked			=1,	//静态属性+动态链接
    };

    /// <summary>
    /// 基础数据对象
    /// </summary>
    public class IBaseData
    {
        /// <summary>
        /// Table code, handled first by EncodeDecode. dataMethod groups records by it and, when
        /// loading, uses it to pick the factory that creates the record.
        /// </summary>
        protected ushort							        m_eTable;				//表格类型
        protected ushort							        m_uIndex;			//自己的类型

        //这部分是脚本绑定专用的附加属性
        private List<dataLinkBase>					        m_listChild;
        /// <summary>
        /// Name lookup for the same links. Both collections stay null until the first successful
        /// AppendChild, so GetChild can return null and FindLink checks for it.
        /// </summary>
        private Dictionary<string, dataLinkBase>	        m_mapChild;

        public IBaseData()
        {
			
        }

        ~IBaseData()
        {

        }

        /// <summary>
        /// 获取表格类型
        /// </summary>
        /// <returns></returns>
        public ushort GetTable()
        {
            return m_eTable;
        }

        /// <summary>
        /// 获取类型
        /// </summary>
        /// <returns></returns>
        public ushort GetIndex()
        {
            return m_uIndex;
        }

        /// <summary>
        /// 获取类型值
        /// </summary>
        /// <returns></returns>
        public uint GetProtoType()
        {
            // Combines index and table code through MAKEDWORD. dataMethod.Insert refuses a second
            // record with the same result, so this pair must be unique across all loaded data.
            return utilCommon.utilMacro.MAKEDWORD(m_uIndex, m_eTable);
        }

        /// <summary>
        /// 获取类型
        /// </summary>
        /// <returns></returns>
        public byte GetMainType()
        {
            return utilCommon.utilMacro.HIBYTE(m_eTable);
        }

        /// <summary>
        /// 设置编号
        /// </summary>
        /// <param name="index"></param>
        public void SetIndex(ushort index)
        {
            m_uIndex = index;
        }

        /// <summary>
        /// 链接的查找
        /// </summary>
        /// <param name="strLinkName"></param>
        /// <returns></returns>
        public dataLinkBase FindLink(string strLinkName)
        {
            if (m_mapChild == null)
            {
                return null;
            }

            dataLinkBase pData = null;
            m_mapChild.TryGetValue(strLinkName, out pData);
            return pData;
        }

        /// <summary>
        /// 获取所有孩子
        /// </summary>
        /// <returns></returns>
        public List<dataLinkBase> GetChild()
        {
            return m_listChild;
        }

        /// <summary>
        /// 为当前登记孩子子对象，但是去孙子那里注册本孩子
        /// </summary>
        /// <param name="idata"></param>
        /// <returns></returns>
        public bool AppendChild(ref dataLinkBase idata)
        {
            // A null link is refused before either collection is created.
            if (idata == null)
            {
                return false;
            }

            if (m_listChild == null)
            {
                m_listChild = new List<dataLinkBase>();
            }

            m_listChild.Add(idata);

            if (m_mapChild == null)
            {
                m_mapChild = new Dictionary<string, dataLinkBase>();
            }

            // The link is added to the list before the name check. A link whose name is already
            // registered therefore stays in m_listChild, and so is saved and loaded, while the
            // call returns false and FindLink keeps returning the earlier one.
            dataLinkBase pData = null;
            m_mapChild.TryGetValue(idata.GetLinkName(), out pData);
            if (pData != null)
            {
                return false;
            }

            m_mapChild.Add(idata.GetLinkName(), idata);

            return true;
        }

        /// <summary>
        /// 序列化
        /// </summary>
        /// <param name="type"></param>
        /// <param name="buffer"></param>
        public virtual void EncodeDecode(utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer buffer)
        {
            // Save and Open both run through this method, so an override must encode and decode in
            // the same order. The payload length is taken from the buffer after encoding, not from
            // a fixed size.
            buffer.EncodeDecode(type, ref this.m_eTable);
            buffer.EncodeDecode(type, ref this.m_uIndex);
        }

    };

}
