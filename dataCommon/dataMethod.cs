/*
 * Keeps all loaded table records in memory and moves them to and from a binary file. Records are
 * created by per-table factories in m_mapAlloc, decoded, then indexed twice: by proto in
 * m_mapData, and by table code in m_mapTable, whose dataLinkBase holds that table's records in
 * insertion order. The file holds a version header, a static section with every record's payload,
 * a linked section with each record's link payloads, and a footer. Links come after all records,
 * so every proto they name can be resolved on load. Subclasses supply the version, table names,
 * language tables and configuration through the virtual members, whose base versions return fixed
 * defaults.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace dataCommon
{
    /// <summary>
    /// 表格配置基础
    /// </summary>
    public class dataMethod
    {
        /// <summary>
        /// 数据分配函数
        /// </summary>
        /// <returns></returns>
        public delegate IBaseData fnAlloc();

        #region 成员属性

        // 字典数据
        protected Dictionary<ushort, dataLinkBase> m_mapTable = new Dictionary<ushort, dataLinkBase>();
        /// <summary>
        /// Unique key of every record. Insert refuses a proto already present, and link decoding
        /// resolves protos through this map.
        /// </summary>
        protected Dictionary<uint, IBaseData> m_mapData = new Dictionary<uint, IBaseData>();
        /// <summary>
        /// Factories by table code. Nothing in this class adds to it, so Open returns false at the
        /// first record whose table code has no entry.
        /// </summary>
        protected Dictionary<ushort, fnAlloc> m_mapAlloc = new Dictionary<ushort, fnAlloc>();
        #endregion

        /// <summary>
        /// Each save method allocates its own encode buffer of this capacity: 10 * 1024 * 1024 =
        /// 10485760 bytes.
        /// </summary>
        private const int m_utilBuffSize = 10 * 1024 * 1024;
        /// <summary>
        /// 获取配置版本
        /// </summary>
        /// <returns></returns>
        public virtual long GetVersion()
        {
            // Written into every saved header; Open accepts a file only when its header version
            // equals this value exactly.
            return 0;
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public virtual void Initialize()
        {

        }

        /// <summary>
        /// 卸载
        /// </summary>
        public virtual void UnInitialize()
        {
            // Unlike Clear, this also drops the factories, so Open fails afterwards until they are
            // registered again.
            m_mapTable.Clear();
            m_mapData.Clear();
            m_mapAlloc.Clear();
        }

        /// <summary>
        /// 清理表格数据
        /// </summary>
        public virtual void Clear()
        {
            // Factories are kept, so the same object can Open another file after Clear.
            m_mapTable.Clear();
            m_mapData.Clear();
        }

        /// <summary>
        /// 语言分表时使用，清空某种语言
        /// </summary>
        /// <param name="eTable">语言表格</param>
        /// <returns></returns>
        public bool ClearLanguage(ushort eTable)
        {
            if (!m_mapTable.ContainsKey(eTable))
            {
                return false;
            }

            List<IBaseData> listAll = m_mapTable[eTable].GetLinked();

            if (listAll == null)
            {
                return false;
            }

            foreach (IBaseData pData in listAll)
            {
                // Stops at the first record not found in m_mapData. It returns false with the
                // earlier records already removed and the table entry still in place.
                if (!m_mapData.Remove(pData.GetProtoType()))
                {
                    return false;
                }
            }

            // The list is the table's own container list, so clearing it empties the dataLinkBase
            // before its entry is removed.
            listAll.Clear();

            if (!m_mapTable.Remove(eTable))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 获取表格名字
        /// </summary>
        /// <param name="eType"></param>
        /// <returns></returns>
        public virtual string GetTableName(ushort eType)
        {
            return "noname";
        }

        /// <summary>
        /// 设置地区，仅限于多语言使用
        /// </summary>
        /// <returns></returns>
        public virtual bool SetLocale(int type)
        {
            return true;
        }

        /// <summary>
        /// 转换到国家文字，仅限于多语言使用
        /// </summary>
        /// <param name="strKey"></param>
        /// <returns></returns>
        public virtual string ToLocal(string strKey)
        {
            return strKey;
        }

        /// <summary>
        /// 设置配置文件的值
        /// </summary>
        /// <returns></returns>
        public virtual bool SetConfigValue()
        {
            return true;
        }

        /// <summary>
        /// 获取配置文件的对应值
        /// </summary>
        /// <param name="strKey"></param>
        /// <returns>0:没有对应值</returns>
        public virtual float GetConfigValue(string strKey)
        {
            return 0;
        }

        /// <summary>
        /// 返回数据表字典
        /// </summary>
        /// <returns></returns>
        public Dictionary<ushort, dataLinkBase> GetTalbes()
        {
            // Returns the live dictionary itself. Changes made through it do not update m_mapData.
            return m_mapTable;
        }

        /// <summary>
        /// 添加到具体表中
        /// </summary>
        /// <param name="pBaseData"></param>
        /// <returns></returns>
        public bool Insert(ref IBaseData pBaseData)
        {
            if (pBaseData == null)
            {
                return false;
            }

            uint nProtoType = pBaseData.GetProtoType();
            ushort nIndex = pBaseData.GetIndex();
            ushort eMainType = pBaseData.GetMainType();
            ushort eTable = pBaseData.GetTable();

            string strTable = this.GetTableName((ushort)(nProtoType >> 16));
            // If a record already holds this proto, Insert returns false and changes neither map.
            if (m_mapData.ContainsKey(nProtoType))
            {
                return false;
            }

            dataLinkBase pData = null;
            // The first record of a table creates the table's unnamed container. Records are then
            // appended in insertion order, which SaveLanguage keeps when writing.
            if (!m_mapTable.ContainsKey(eTable))
            {
                pData = new dataLinkBase();
                m_mapTable.Add(eTable, pData);
            }
            else
            {
                pData = m_mapTable[eTable];
            }
            pData.Append(pBaseData);
            // Both maps receive the same object, so a record reached by proto and by table is one
            // instance.
            m_mapData.Add(nProtoType, pBaseData); 

            return true;
        }

        /// <summary>
        /// 获得数据
        /// </summary>
        /// <param name="nProtoType"></param>
        /// <returns></returns>
        public IBaseData GetBaseDataByProto(uint nProtoType)
        {
            IBaseData pData = null;

            if (!m_mapData.TryGetValue(nProtoType, out pData))
            {
                return null;
            }

            return pData;
        }

        /// <summary>
        /// 获得数据
        /// </summary>
        /// <param name="eTable"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public IBaseData GetBaseDataByTable(ushort eTable, ushort index)
        {
            dataLinkBase pData = null;

            if (!m_mapTable.TryGetValue(eTable, out pData))
            {
                return null;
            }

            // The table is found by hash, but the record is then found by a linear search on
            // index, so the cost grows with table size, unlike the lookup by proto.
            return pData.GetData(index);
        }

        /// <summary>
        /// 从表格管理器中创建数据
        /// </summary>
        /// <param name="eTable"></param>
        /// <returns></returns>
        public IBaseData CreateBaseData(ushort eTable)
        {
            fnAlloc pAlloc = null;
            if (!m_mapAlloc.TryGetValue(eTable, out pAlloc))
            {
                return null;
            }

            // Returns a new record that is not registered anywhere; Open decodes it and then
            // passes it to Insert.
            return pAlloc();
        }

        /// <summary>
        /// 获得配置数据
        /// </summary>
        /// <param name="eTable"></param>
        /// <returns></returns>
        public dataLinkBase GetTableData(ushort eTable)
        {
            dataLinkBase pData = null;

            if (!m_mapTable.TryGetValue(eTable, out pData))
            {
                return null;
            }

            return pData;
        }

        /// <summary>
        /// 打开文件
        /// </summary>
        /// <param name="strPathName"></param>
        /// <returns></returns>
        public bool Open(string strPathName)
        {
            // Any exception while opening or reading, including a missing file under
            // FileMode.Open, becomes a false return; the stream overload on its own lets
            // exceptions through. Records inserted before a failure stay in the maps.
            try
            {
                System.GC.GetTotalMemory(false);
                using (FileStream stream = new FileStream(strPathName, FileMode.Open))
                {
                    bool bResult = Open(stream);
                    stream.Close();
                    return bResult;
                }
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 打开流文件
        /// </summary>
        /// <param name="readStream"></param>
        /// <returns></returns>
        public bool Open(System.IO.Stream readStream)
        {

            // Every struct in the file is stored as an Int32 byte length followed by that many
            // bytes, which BytesToStruct turns back into the struct. The lengths come from
            // Marshal.SizeOf at save time.
            int nStructSize = 0;
            byte[] byBuffer = null;
            utilCommon.utilEncodeDecodeBuffer encodeBuffer = null;
            // One decode buffer is reused, and SetBuffer points it at each record's or link's own
            // payload in turn. Disposing the BinaryReader also closes readStream, so the caller
            // cannot use the stream afterwards.
            using (encodeBuffer = new utilCommon.utilEncodeDecodeBuffer(ref byBuffer))
            {
                using (System.IO.BinaryReader br = new System.IO.BinaryReader(readStream))
                {
                    nStructSize = br.ReadInt32();
                    byBuffer = br.ReadBytes(nStructSize);
                    dataFileHeader fileHeader = utilCommon.utilFunction.BytesToStruct<dataFileHeader>(ref byBuffer);
                    // Any difference from GetVersion rejects the file before a single record is
                    // read.
                    if (fileHeader.m_n64VersionEngine != GetVersion())
                    {
                        return false;
                    }

                    nStructSize = br.ReadInt32();
                    byBuffer = br.ReadBytes(nStructSize);
                    dataFileBody fileBody = utilCommon.utilFunction.BytesToStruct<dataFileBody>(ref byBuffer);
                    // The first section must declare eStatic (0). Save produces this by leaving
                    // m_eType at its default.
                    if (fileBody.m_eType != (int)eDataType.eStatic)
                    {
                        return false;
                    }

                    for (int i = 0; i < fileBody.m_nCounts; ++i)
                    {
                        // Each record is stored as [length][dataBody_info][m_size payload bytes].
                        // The table code picks the factory, so a table without one ends the load
                        // with false and keeps the records inserted so far.
                        nStructSize = br.ReadInt32();
                        byBuffer = br.ReadBytes(nStructSize);
                        dataBody_info bodyInfo = utilCommon.utilFunction.BytesToStruct<dataBody_info>(ref byBuffer);
                        byBuffer = br.ReadBytes(bodyInfo.m_size);
                        //创建一个对象
                        IBaseData pBaseData = this.CreateBaseData(bodyInfo.m_eTable);
                        if (pBaseData == null)
                        {
                            return false;
                        }

                        //读出信息
                        encodeBuffer.SetBuffer(ref byBuffer);
                        pBaseData.EncodeDecode(utilCommon.eEncodeDecode.eDecode, ref encodeBuffer);

                        //插入到表格中
                        if (!Insert(ref pBaseData))
                        {
                            // Insert fails on a repeated proto, for example one repeated within
                            // the file, or one loaded on top of existing data without Clear.
                            return false;
                        }
                    }

                    nStructSize = br.ReadInt32();
                    byBuffer = br.ReadBytes(nStructSize);
                    dataFileBody fileBodyOther = utilCommon.utilFunction.BytesToStruct<dataFileBody>(ref byBuffer);
                    // The linked section must declare eLinked (1).
                    if (fileBodyOther.m_eType != (int)eDataType.eLinked)
                    {
                        return false;
                    }

                    for (int j = 0; j < fileBodyOther.m_nCounts; ++j)
                    {
                        // Protos are written as uint and read as Int32, then cast back, so the bit
                        // pattern is unchanged.
                        uint nProtoType = (uint)br.ReadInt32();
                        IBaseData pLinked = GetBaseDataByProto(nProtoType);
                        if (pLinked == null)
                        {
                            return false;
                        }

                        // The file does not store how many link blocks follow a proto. One block
                        // is read per child the freshly decoded record already owns, so a record
                        // class must create the same links on load as it had on save, or the
                        // reader loses its place in the stream.
                        List<dataLinkBase> listChildren = pLinked.GetChild();
                        if (listChildren == null)
                        {
                            continue;
                        }

                        foreach (dataLinkBase pData in listChildren)
                        {
                            nStructSize = br.ReadInt32();
                            byBuffer = br.ReadBytes(nStructSize);
                            dataBody_info bodyInfo = utilCommon.utilFunction.BytesToStruct<dataBody_info>(ref byBuffer);
                            // The dataBody_info table code is not used here; only m_size matters
                            // for locating the payload.
                            byBuffer = br.ReadBytes(bodyInfo.m_size);
                            encodeBuffer.SetBuffer(ref byBuffer);

                            //数据内容
                            // 反序列化访问
                            pData.DecodeLink(this, ref encodeBuffer);
                        }

                    }

                    // 跳过尾
                    nStructSize = br.ReadInt32();
                    byBuffer = br.ReadBytes(nStructSize);
                    // The footer is read and converted, but its value is not checked.
                    utilCommon.utilFunction.BytesToStruct<dataFileFooter>(ref byBuffer);

                    br.Close();
                }
            }

            return true;
        }

        /// <summary>
        /// 保存成二进制兼容文件
        /// </summary>
        /// <param name="strPathName"></param>
        /// <returns></returns>
        public bool Save(string strPathName)
        {
            // Writes the header, the static section, the linked section and the footer in the
            // layout Open reads. Records go in ascending proto order from a sorted copy of
            // m_mapData, so the same data always gives the same order. FileMode.Create replaces an
            // existing file, and exceptions from writing reach the caller.
            utilCommon.utilEncodeDecodeBuffer buffer = new utilCommon.utilEncodeDecodeBuffer(m_utilBuffSize);
            FileStream stream = new FileStream(strPathName, FileMode.Create);
            BinaryWriter bw = new BinaryWriter(stream);

            //文件头
            dataFileHeader fileheader = new dataFileHeader();
            fileheader.m_n64VersionEngine = GetVersion();
            // The header stores the local time of saving.
            utilCommon.utilTime.DateTimeToSystemTime(System.DateTime.Now.ToLocalTime(), out fileheader.m_tDataCreated);
            bw.Write(System.Runtime.InteropServices.Marshal.SizeOf(fileheader));
            bw.Write(utilCommon.utilFunction.StructToBytes(fileheader), 0, System.Runtime.InteropServices.Marshal.SizeOf(fileheader));
            
            //文件体
            SortedDictionary<uint, IBaseData> linkedMap = new SortedDictionary<uint, IBaseData>(m_mapData);

            // 编写一次静态数据，编写一次动态数据
            {
                dataFileBody fileBody = new dataFileBody();
                // m_eType stays at 0, which is eStatic.
                fileBody.m_nCounts = m_mapData.Count;
                bw.Write(System.Runtime.InteropServices.Marshal.SizeOf(fileBody));
                bw.Write(utilCommon.utilFunction.StructToBytes(fileBody), 0, System.Runtime.InteropServices.Marshal.SizeOf(fileBody));

                foreach (KeyValuePair<uint, IBaseData> node in linkedMap)
                {
                    IBaseData pData = node.Value;
                    buffer.Clear();
                    pData.EncodeDecode(utilCommon.eEncodeDecode.eEncode, ref buffer);

                    dataBody_info bodyInfo = new dataBody_info();
                    bodyInfo.m_eTable = pData.GetTable();
                    // The payload length is whatever EncodeDecode used, so records of one table
                    // may differ in size.
                    bodyInfo.m_size = buffer.GetUsedSize();

                    bw.Write(System.Runtime.InteropServices.Marshal.SizeOf(bodyInfo));
                    bw.Write(utilCommon.utilFunction.StructToBytes(bodyInfo), 0, System.Runtime.InteropServices.Marshal.SizeOf(bodyInfo));
                    bw.Write(buffer.GetBuffer(), 0, buffer.GetUsedSize());                    
                }
            }

            {
                dataFileBody fileBody = new dataFileBody();
                fileBody.m_eType = (int)eDataType.eLinked;
                // The linked count equals the record count because one proto is written for every
                // record. A record without links gets its proto followed by no blocks.
                fileBody.m_nCounts = m_mapData.Count;
                bw.Write(System.Runtime.InteropServices.Marshal.SizeOf(fileBody));
                bw.Write(utilCommon.utilFunction.StructToBytes(fileBody), 0, System.Runtime.InteropServices.Marshal.SizeOf(fileBody));

                foreach (KeyValuePair<uint, IBaseData> node in linkedMap)
                {
                    IBaseData pData = node.Value;
                    uint nProto = pData.GetProtoType();
                    //记录ProtoType
                    bw.Write(nProto);

                    //属性
                    List<dataLinkBase> listChild = pData.GetChild();
                    if(listChild==null)
                    {
                        continue;
                    }

                    foreach (dataLinkBase linkBase in listChild)
                    {
                        buffer.Clear();
                        linkBase.EncodeLink(ref buffer);

                        dataBody_info bodyInfo = new dataBody_info();
                        // The owner's table code is stored here, but Open ignores it when reading
                        // link blocks.
                        bodyInfo.m_eTable = pData.GetTable();
                        bodyInfo.m_size = buffer.GetUsedSize();

                        bw.Write(System.Runtime.InteropServices.Marshal.SizeOf(bodyInfo));
                        bw.Write(utilCommon.utilFunction.StructToBytes(bodyInfo), 0, System.Runtime.InteropServices.Marshal.SizeOf(bodyInfo));
                        bw.Write(buffer.GetBuffer(), 0, buffer.GetUsedSize());    
                    }
                }

			    //文件尾
			    dataFileFooter fileFooter = new dataFileFooter();
                // The footer is a default struct whose only field is 0.
                bw.Write(System.Runtime.InteropServices.Marshal.SizeOf(fileFooter));
                bw.Write(utilCommon.utilFunction.StructToBytes(fileFooter), 0, System.Runtime.InteropServices.Marshal.SizeOf(fileFooter));

                //关闭文件
                bw.Close();
                stream.Close();
            }

            return true;
        }

        /// <summary>
        /// 判断这个表格是不是语言分表(如果需要请在子类中重载)
        /// </summary>
        /// <param name="eTable"></param>
        /// <returns></returns>
        public virtual bool IsLanguageTable(ushort eTable)
        {
            // The base version treats no table as a language table, so SaveClient takes the
            // SaveCommon path unless a subclass overrides this.
            return false;
        }

        bool SaveCommon(System.IO.BinaryWriter bw)
        {
            // Writes the static and linked sections, without header or footer, for every record
            // whose table is not a language table; SaveClient writes the header and footer around
            // it.
            utilCommon.utilEncodeDecodeBuffer buffer = new utilCommon.utilEncodeDecodeBuffer(m_utilBuffSize);

            SortedDictionary<uint, IBaseData> linkedMap = new SortedDictionary<uint, IBaseData>(m_mapData);

            //首先要计算出有多少多语言数据
            int iCounts = 0;
            // Language records are counted here from m_mapTable, while the loops below filter by
            // each record's own table code. The two agree as long as a record's table does not
            // change after Insert.
            foreach (KeyValuePair<ushort, dataLinkBase> node in m_mapTable)
            {
                if (this.IsLanguageTable(node.Key))
                {
                    List<IBaseData> listLang = node.Value.GetLinked();
                    iCounts += listLang.Count;
                }
            }

            {
                dataFileBody fileBody = new dataFileBody();
                // For example, 120 records of which 20 belong to language tables declare 100 in
                // both sections.
                fileBody.m_nCounts = m_mapData.Count - iCounts;
                bw.Write(System.Runtime.InteropServices.Marshal.SizeOf(fileBody));
                bw.Write(utilCommon.utilFunction.StructToBytes(fileBody), 0, System.Runtime.InteropServices.Marshal.SizeOf(fileBody));

                int iExportCounts = 0;
                foreach (KeyValuePair<uint, IBaseData> node in linkedMap)
                {
                    IBaseData pData = node.Value;
                    uint nProtoType = pData.GetProtoType();
                    ushort eTable = pData.GetTable();

                    //过滤多语言数据
                    if (this.IsLanguageTable(eTable))
                    {
                        continue;
                    }

                    buffer.Clear();
                    pData.EncodeDecode(utilCommon.eEncodeDecode.eEncode, ref buffer);

                    dataBody_info bodyInfo = new dataBody_info();
                    bodyInfo.m_eTable = pData.GetTable();
                    bodyInfo.m_size = buffer.GetUsedSize();

                    bw.Write(System.Runtime.InteropServices.Marshal.SizeOf(bodyInfo));
                    bw.Write(utilCommon.utilFunction.StructToBytes(bodyInfo), 0, System.Runtime.InteropServices.Marshal.SizeOf(bodyInfo));
                    bw.Write(buffer.GetBuffer(), 0, buffer.GetUsedSize());

                    iExportCounts++;
                }

                if (iExportCounts != fileBody.m_nCounts)
                {
                    // A mismatch returns false after the section bytes have already been written
                    // to bw.
                    return false;
                }
            }

            {
                dataFileBody fileBody = new dataFileBody();
                fileBody.m_eType = (int)eDataType.eLinked;
                fileBody.m_nCounts = m_mapData.Count - iCounts;
                bw.Write(System.Runtime.InteropServices.Marshal.SizeOf(fileBody));
                bw.Write(utilCommon.utilFunction.StructToBytes(fileBody), 0, System.Runtime.InteropServices.Marshal.SizeOf(fileBody));

                foreach (KeyValuePair<uint, IBaseData> node in linkedMap)
                {
                    IBaseData pData = node.Value;
                    uint nProto = pData.GetProtoType();
                    ushort eTable = pData.GetTable();

                    //过滤多语言数据
                    if (this.IsLanguageTable(eTable))
                    {
                        // Links of the kept records are still written in full. A link that targets
                        // a language record resolves on load only if that record is already in
                        // memory, for example from a language file opened earlier; otherwise
                        // DecodeLink stops at it.
                        continue;
                    }

                    //记录ProtoType
                    bw.Write(nProto);

                    //属性
                    List<dataLinkBase> listChild = pData.GetChild();
                    if (listChild == null)
                    {
                        continue;
                    }

                    foreach (dataLinkBase linkBase in listChild)
                    {
                        buffer.Clear();
                        linkBase.EncodeLink(ref buffer);

                        dataBody_info bodyInfo = new dataBody_info();
                        bodyInfo.m_eTable = pData.GetTable();
                        bodyInfo.m_size = buffer.GetUsedSize();

                        bw.Write(System.Runtime.InteropServices.Marshal.SizeOf(bodyInfo));
                        bw.Write(utilCommon.utilFunction.StructToBytes(bodyInfo), 0, System.Runtime.InteropServices.Marshal.SizeOf(bodyInfo));
                        bw.Write(buffer.GetBuffer(), 0, buffer.GetUsedSize());
                    }
                }

            }
            return true;
        }

        bool SaveLanguage(ushort eTable, string strFileName, System.IO.BinaryWriter bw)
        {
            // Writes one table's records as the static section, followed by an empty linked
            // section, so Open loads the records but decodes no links for them.
            utilCommon.utilEncodeDecodeBuffer buffer = new utilCommon.utilEncodeDecodeBuffer(m_utilBuffSize);

            //查找一份多语言资源
            if (!m_mapTable.ContainsKey(eTable))
            {
                // A table with no records was never added to m_mapTable, so this returns false
                // before anything is written.
                return false;
            }

            dataLinkBase link = m_mapTable[eTable];
            List<IBaseData> listLang = link.GetLinked();
            if (listLang == null)
            {
                return false;
            }

            //first:save data
            {
                dataFileBody fileBody = new dataFileBody();
                fileBody.m_nCounts = listLang.Count;
                bw.Write(System.Runtime.InteropServices.Marshal.SizeOf(fileBody));
                bw.Write(utilCommon.utilFunction.StructToBytes(fileBody), 0, System.Runtime.InteropServices.Marshal.SizeOf(fileBody));

                // Records go in the table's insertion order, not sorted by proto as in SaveCommon.
                foreach (IBaseData pData in listLang)
                {
                    uint nProtoType = pData.GetProtoType();
                    buffer.Clear();
                    pData.EncodeDecode(utilCommon.eEncodeDecode.eEncode, ref buffer);

                    dataBody_info bodyInfo = new dataBody_info();
                    bodyInfo.m_eTable = pData.GetTable();
                    bodyInfo.m_size = buffer.GetUsedSize();

                    bw.Write(System.Runtime.InteropServices.Marshal.SizeOf(bodyInfo));
                    bw.Write(utilCommon.utilFunction.StructToBytes(bodyInfo), 0, System.Runtime.InteropServices.Marshal.SizeOf(bodyInfo));
                    bw.Write(buffer.GetBuffer(), 0, buffer.GetUsedSize());
                }
            }

            // 跳过标准数据
            {
                dataFileBody fileBody = new dataFileBody();
                fileBody.m_eType = (int)eDataType.eLinked;
                // With a count of 0, Open's link loop runs no times and goes straight to the
                // footer.
                fileBody.m_nCounts = 0;
                bw.Write(System.Runtime.InteropServices.Marshal.SizeOf(fileBody));
                bw.Write(utilCommon.utilFunction.StructToBytes(fileBody), 0, System.Runtime.InteropServices.Marshal.SizeOf(fileBody));
            }
            return true;
        }

        /// <summary>
        /// 导出客户端数据
        /// </summary>
        /// <param name="strPathName"></param>
        /// <returns></returns>
        public bool SaveClient(string strPathName, string strFileName, ushort eTable)
        {
            // Writes either one language table or all other data between a header and a footer,
            // producing a file Open accepts.
            utilCommon.utilEncodeDecodeBuffer buffer = new utilCommon.utilEncodeDecodeBuffer(m_utilBuffSize);

            FileStream stream = new FileStream(strPathName, FileMode.Create);
            BinaryWriter bw = new BinaryWriter(stream);

            //1:头
            dataFileHeader fileheader = new dataFileHeader();
            fileheader.m_n64VersionEngine = GetVersion();
            utilCommon.utilTime.DateTimeToSystemTime(System.DateTime.Now.ToLocalTime(), out fileheader.m_tDataCreated);
            bw.Write(System.Runtime.InteropServices.Marshal.SizeOf(fileheader));
            bw.Write(utilCommon.utilFunction.StructToBytes(fileheader), 0, System.Runtime.InteropServices.Marshal.SizeOf(fileheader));



            // The bool from SaveLanguage or SaveCommon is not used; the footer is written and true
            // is returned either way.
            if (IsLanguageTable(eTable))
            {
                SaveLanguage(eTable, strFileName, bw);
             }
             else
             {
                SaveCommon(bw);
             }
            



            //4:尾
            dataFileFooter fileFooter = new dataFileFooter();
            bw.Write(System.Runtime.InteropServices.Marshal.SizeOf(fileFooter));
            bw.Write(utilCommon.utilFunction.StructToBytes(fileFooter), 0, System.Runtime.InteropServices.Marshal.SizeOf(fileFooter));


            //关闭文件
            bw.Close();
            stream.Close();

            return true;
        }

        /// <summary>
        /// 遍历器
        /// </summary>
        /// <param name="e"></param>
        public void ForEach(IEach e)
        {
            // Visits records in m_mapData's enumeration order, not sorted by proto, and passes the
            // proto as the first argument. Inserting or removing records from inside Do makes the
            // enumeration throw InvalidOperationException.
            foreach (KeyValuePair<uint, IBaseData> node in m_mapData)
            {
                e.Do(node.Key, node.Value);
            }
        }

    }

}
