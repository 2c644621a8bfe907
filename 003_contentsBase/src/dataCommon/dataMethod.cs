/*
 * Keeps data records in memory by their 32-bit prototype id and reads or writes them as one binary
 * file. Insert adds each record to two places: the flat prototype map and a per-table link
 * container, which it creates on demand. Open and the save methods share one layout: a
 * length-prefixed header, a common section of record payloads, a link section, and a footer. Open
 * can only rebuild records whose table has a factory in m_mapAlloc, so that map must be filled
 * before Open runs. Open decodes the link section only after every common record is inserted, so
 * parent lookups by prototype id can succeed. The virtual hooks return neutral defaults for
 * derived classes to replace: version 0, no language tables, and identity localisation.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using global::utilCommon;

namespace dataCommon
{
    //---------------------------------------------
    // data load/save method interface
    public class dataMethod
    {
        /// <summary>
        /// Factory that returns a new, empty record for one table. Open decodes the file bytes into
        /// the object it returns.
        /// </summary>
        public delegate IBaseData fnAlloc();

        /// <summary>
        /// 10 * 1024 * 1024 = 10,485,760 bytes. This is the capacity given to each encode buffer
        /// that the save methods create.
        /// </summary>
        private const int m_utilBuffSize = 1024 * 1024 * 10;

        /// <summary>
        /// Record factories keyed by table id, used by CreateBaseData. Clear keeps them, but
        /// UnInitialize removes them.
        /// </summary>
        protected Dictionary<ushort, fnAlloc> m_mapAlloc = new Dictionary<ushort, fnAlloc>();
        /// <summary>
        /// Every record, keyed by prototype id. Insert refuses a second record with the same key.
        /// </summary>
        protected Dictionary<UInt32, IBaseData> m_mapData = new Dictionary<UInt32, IBaseData>();
        /// <summary>
        /// One link container per table id. Each holds the same record objects as m_mapData, in the
        /// order they were appended.
        /// </summary>
        protected Dictionary<ushort, dataLinkBase> m_mapTable = new Dictionary<ushort, dataLinkBase>();

        //---------------------------------------------
        public dataMethod()
        {
        }

        /// <summary>
        /// Open compares this value with the file header, and the save methods write it into the
        /// header. A file saved under one version therefore fails to open under another.
        /// </summary>
        public virtual long GetVersion()
        {
            return 0;
        }

        public virtual void Initialize()
        {
        }

        /// <summary>
        /// Also removes the factories, so CreateBaseData returns null and Open fails until they are
        /// registered again.
        /// </summary>
        public virtual void UnInitialize()
        {
            m_mapTable.Clear();
            m_mapData.Clear();
            m_mapAlloc.Clear();
        }

        //---------------------------------------------
        public virtual void Clear()
        {
            // Removes records and tables but keeps the factories, so a later Open can fill the
            // maps again.
            m_mapTable.Clear();
            m_mapData.Clear();
        }

        /// <summary>
        /// Removes every record of one table from m_mapData, empties its linked list and drops the
        /// table. It returns false if the table is unknown, has no linked list, or holds a record
        /// whose prototype id is not in m_mapData. Records removed before such a failure stay
        /// removed.
        /// </summary>
        public bool ClearLanguage(ushort eTable)
        {
            if (!m_mapTable.ContainsKey(eTable))
            {
                return false;
            }

            List<IBaseData> datas = m_mapTable[eTable].GetLinked();

            if (datas == null)
            {
                // language table 은 link가 없다.
                return false;
            }

            // 값을 쓰러서 가보자.
            foreach (IBaseData _data in datas)
            {
                // Records are looked up here by prototype id, the same key Insert used.
                if (!m_mapData.Remove(_data.GetProtoType()))
                {
                    return false;
                }
            }

            // Empties the list returned by GetLinked after its records are gone from m_mapData.
            datas.Clear();

            // 테이블에 참조되는 걸 지워보자.
            if (!m_mapTable.Remove(eTable))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Insert passes the top 16 bits of the prototype id here. For example, 0x00030007 gives 3.
        /// </summary>
        public virtual string GetTableName(ushort eType)
        {
            return "noname";
        }

        public virtual bool SetLocale(int type)
        {
            return true;
        }

        public virtual string ToLocal(string strKey)
        {
            return strKey;
        }

        public virtual bool SetConfigValue()
        {
            return true;
        }

        public virtual float GetConfigValue(string strKey)
        {
            return 0;
        }

        //---------------------------------------------
        public Dictionary<ushort, dataLinkBase> GetTalbes()
        {
            return m_mapTable;
        }

        //---------------------------------------------
        public bool Insert(ref IBaseData pBaseData)
        {
            if(pBaseData == null)
            {
                return false;
            }
            
            UInt32 protoType = pBaseData.GetProtoType();
            ushort nDataIndex = pBaseData.GetIndex();
            byte nMainType = pBaseData.GetMainType();
            ushort eTable = pBaseData.GetTable();

            string _name = GetTableName((ushort)(protoType >> 16));

            if (m_mapData.ContainsKey(protoType))
            {
                // already exist...
                return false;
            }

            dataLinkBase link = null;

            // The first record of a table creates that table's link container.
            if (!m_mapTable.ContainsKey(eTable))
            {
                link = new dataLinkBase();
                m_mapTable.Add(eTable, link);
            }
            else
            {
                link = m_mapTable[eTable];
            }

            link.Append(pBaseData);

            m_mapData.Add(protoType, pBaseData);

            return true;
        }

        /// <summary>
        /// Returns null when no record has this prototype id.
        /// </summary>
        public IBaseData GetBaseDataByProto(UInt32 nProtoType)
        {
            IBaseData pBaseData = null;

            if (!m_mapData.TryGetValue(nProtoType, out pBaseData))
            {
                return null;
            }

            return pBaseData;
        }

        /// <summary>
        /// Returns null when the table is unknown. Otherwise the position lookup is left to the
        /// table's link container.
        /// </summary>
        public IBaseData GetBaseDataByTable(ushort eTable, ushort index)
        {
            dataLinkBase link = null;

            if (!m_mapTable.TryGetValue(eTable, out link))
            {
                return null;
            }

            return link.GetData(index);
        }
        
        /// <summary>
        /// Returns null when no factory is registered for the table. Open treats that null as a
        /// failed load.
        /// </summary>
        public IBaseData CreateBaseData(ushort eTable)
        {
            fnAlloc alloc = null;

            if (!m_mapAlloc.TryGetValue(eTable, out alloc))
            {
                return null;
            }

            return alloc();
        }
        
        public dataLinkBase GetTableData(ushort eTable)
        {
            dataLinkBase data = null;
            if (!m_mapTable.TryGetValue(eTable, out data))
            {
                return null;
            }
            return data;
        }

        //---------------------------------------------
        public bool Open(string strPathName)
        {
            try
            {
                long nStartTotalMemory = GC.GetTotalMemory(false);

                using (Stream readStream = LegacySystem.IO.File.Open(strPathName))
                {
                    bool bResult = Open(readStream);
                    readStream.Dispose();
                    return bResult;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Reads the layout that Save writes. Each block is an Int32 byte count followed by that
        /// many bytes. Record payloads follow a dataBody_info block, and their length is that
        /// block's m_size. The method fails on a version mismatch, a wrong section type, a table
        /// with no factory, a duplicate prototype id, or an unknown parent. Records inserted before
        /// a failure remain in the maps. Disposing the BinaryReader also closes readStream.
        /// </summary>
        public bool Open(Stream readStream)
        {
            int nDataSize = 0;
            byte[] buffdata = null;
            utilEncodeDecodeBuffer decodeBuff = null;
            // The buffer starts with no bytes. SetBuffer points it at each payload in turn before
            // decoding.
            using (decodeBuff = new utilEncodeDecodeBuffer(ref buffdata))
            {
                
                BinaryReader br = null;

                using (br = new BinaryReader(readStream))
                {
                    // Reads the Int32 that BinaryWriter wrote before the header, in little-endian
                    // order.
                    nDataSize = br.ReadInt32();

                    buffdata = br.ReadBytes(nDataSize);

                    dataFileHeader headerData = utilFunction.BytesToStruct<dataFileHeader>(ref buffdata);

                    // A version mismatch rejects the file before any record is created.
                    if (headerData.m_n64VersionEngine != GetVersion())
                    {
                        return false;
                    }

                    nDataSize = br.ReadInt32();

                    buffdata = br.ReadBytes(nDataSize);

                    dataFileBody fileBodyCommon = utilFunction.BytesToStruct<dataFileBody>(ref buffdata);
                    if (fileBodyCommon.m_eType != (ushort)dataEnum.eLINKTYPE.eLINKTYPE_COMMON)
                    {
                        return false;
                    }

                    // m_nCounts is the number of records. Each record is an info block followed by
                    // a payload of bodyInfo.m_size bytes.
                    for (int i = 0; i < fileBodyCommon.m_nCounts; ++i)
                    {
                        nDataSize = br.ReadInt32();

                        buffdata = br.ReadBytes(nDataSize);

                        dataBody_info bodyInfo = utilFunction.BytesToStruct<dataBody_info>(ref buffdata);

                        // The payload has no length prefix of its own; its length comes only from
                        // the info block just read.
                        buffdata = br.ReadBytes(bodyInfo.m_size);

                        IBaseData _data = CreateBaseData(bodyInfo.m_eTable);

                        if (_data == null)
                        {
                            return false;
                        }

                        decodeBuff.SetBuffer(ref buffdata);

                        _data.EncodeDecode(eEncodeDecode.eDecode, ref decodeBuff);

                        // A prototype id that appears twice in the file makes the whole load fail
                        // at this point.
                        if (!Insert(ref _data))
                        {
                            return false;
                        }
                    }

                    nDataSize = br.ReadInt32();

                    buffdata = br.ReadBytes(nDataSize);
                    
                    dataFileBody fileBodyLink = utilFunction.BytesToStruct<dataFileBody>(ref buffdata);
                    
                    if (fileBodyLink.m_eType != (ushort)dataEnum.eLINKTYPE.eLINKTYPE_LINK)
                    {
                        return false;
                    }

                    // Link section: each entry is a parent prototype id followed by one
                    // info-and-payload block per child link of that parent.
                    IBaseData _parent = null;

                    for (int i = 0; i < fileBodyLink.m_nCounts; ++i)
                    {
                        // Reads the 4 bytes that Save wrote as a UInt32, reinterpreted through
                        // Int32.
                        UInt32 nProtoType = (UInt32)br.ReadInt32();

                        _parent = GetBaseDataByProto(nProtoType);

                        if (_parent == null)
                        {
                            return false;
                        }

                        // The file does not store how many child blocks follow. The count is the
                        // length of the decoded parent's GetChild list, so that list must have the
                        // same length as when the file was saved. A null list means no child
                        // blocks follow.
                        List<dataLinkBase> listChild = _parent.GetChild();

                        if (listChild == null)
                        {
                            continue;
                        }

                        foreach (dataLinkBase linkBase in listChild)
                        {
                            nDataSize = br.ReadInt32();
                            
                            buffdata = br.ReadBytes(nDataSize);

                            // In link blocks only m_size is used; m_eTable is read but ignored.
                            dataBody_info bodyInfo = utilFunction.BytesToStruct<dataBody_info>(ref buffdata);

                            buffdata = br.ReadBytes(bodyInfo.m_size);

                            decodeBuff.SetBuffer(ref buffdata);

                            // Receives this object, so the link can look up other records, all of
                            // which are already inserted.
                            linkBase.DecodeLink(this, ref decodeBuff);
                        }
                    }

                    nDataSize = br.ReadInt32();

                    buffdata = br.ReadBytes(nDataSize);
                    
                    dataFileFooter footerData = utilFunction.BytesToStruct<dataFileFooter>(ref buffdata);

                    br.Close();
                }
            }

            return true;
        }

        /// <summary>
        /// Writes every record, whatever its table, in ascending prototype-id order. The header
        /// records the engine version and the local creation time.
        /// </summary>
        public bool Save(string strPathName)
        {
            utilEncodeDecodeBuffer encodeBuff = new utilEncodeDecodeBuffer(m_utilBuffSize);

            Stream writeStream = LegacySystem.IO.File.Create(strPathName);
            BinaryWriter bw = new BinaryWriter(writeStream);

            dataFileHeader headerData = new dataFileHeader();
            headerData.m_n64VersionEngine = GetVersion();
            utilTime.DateTimeToSystemTime(DateTime.Now.ToLocalTime(), out headerData.m_tDataCreated);
            bw.Write(Marshal.SizeOf(headerData));
            bw.Write(utilFunction.StructToBytes(headerData), 0, Marshal.SizeOf(headerData));

            // A sorted copy makes the output order independent of Dictionary order. Both sections
            // walk the same sequence.
            SortedDictionary<UInt32, IBaseData> newMap = new SortedDictionary<UInt32, IBaseData>(m_mapData);

            dataFileBody fileBodyCommon = new dataFileBody();
            fileBodyCommon.m_eType = (ushort)dataEnum.eLINKTYPE.eLINKTYPE_COMMON;
            fileBodyCommon.m_nCounts = m_mapData.Count;
            bw.Write(Marshal.SizeOf(fileBodyCommon));
            bw.Write(utilFunction.StructToBytes(fileBodyCommon), 0, Marshal.SizeOf(fileBodyCommon));
            
            foreach (KeyValuePair<UInt32, IBaseData> _pair in newMap)
            {
                IBaseData data = _pair.Value;

                // Clearing before each encode makes GetUsedSize measure only this record.
                encodeBuff.Clear();

                data.EncodeDecode(eEncodeDecode.eEncode, ref encodeBuff);
                                
                dataBody_info bodyInfo = new dataBody_info();
                bodyInfo.m_eTable = data.GetTable();
                // Open reads exactly this many payload bytes after the info block.
                bodyInfo.m_size = encodeBuff.GetUsedSize();
                bw.Write(Marshal.SizeOf(bodyInfo));
                bw.Write(utilFunction.StructToBytes(bodyInfo), 0, Marshal.SizeOf(bodyInfo));

                bw.Write(encodeBuff.GetBuffer(), 0, encodeBuff.GetUsedSize());
            }
            
            dataFileBody fileBodyLink = new dataFileBody();
            fileBodyLink.m_eType = (ushort)dataEnum.eLINKTYPE.eLINKTYPE_LINK;
            // Equals the record count because every record writes its prototype id, even one
            // without children.
            fileBodyLink.m_nCounts = m_mapData.Count;

            bw.Write(Marshal.SizeOf(fileBodyLink));
            bw.Write(utilFunction.StructToBytes(fileBodyLink), 0, Marshal.SizeOf(fileBodyLink));

            foreach (KeyValuePair<UInt32, IBaseData> _pair in newMap)
            {
                IBaseData data = _pair.Value;
                UInt32 nProtoType = data.GetProtoType();

                bw.Write(nProtoType);

                // A record with no child list writes only its prototype id. This matches the
                // continue in Open.
                if (data.GetChild() == null)
                {
                    // doesn't have child link.
                    continue;
                }

                List<dataLinkBase> listChild = data.GetChild();
                foreach (dataLinkBase linkBase in listChild)
                {
                    encodeBuff.Clear();

                    linkBase.EncodeLink(ref encodeBuff);

                    dataBody_info bodyInfo = new dataBody_info();
                    // Child blocks are tagged with the parent's table. Open does not read this
                    // field for link blocks.
                    bodyInfo.m_eTable = data.GetTable();
                    bodyInfo.m_size = encodeBuff.GetUsedSize();
                    bw.Write(Marshal.SizeOf(bodyInfo));
                    bw.Write(utilFunction.StructToBytes(bodyInfo), 0, Marshal.SizeOf(bodyInfo));

                    bw.Write(encodeBuff.GetBuffer(), 0, encodeBuff.GetUsedSize());
                }
            }

            dataFileFooter footerData = new dataFileFooter();
            bw.Write(Marshal.SizeOf(footerData));
            bw.Write(utilFunction.StructToBytes(footerData), 0, Marshal.SizeOf(footerData));

            bw.Close();

            writeStream.Close();

            return true;
        }

        //---------------------------------------------
        public virtual bool IsLanguageTable(ushort eTable)
        {
            return false;
        }

        //---------------------------------------------
        private bool SaveCommon(BinaryWriter bw)
        {
            utilEncodeDecodeBuffer encodeBuff = new utilEncodeDecodeBuffer(m_utilBuffSize);

            SortedDictionary<UInt32, IBaseData> newMap = new SortedDictionary<UInt32, IBaseData>(m_mapData);

            int nLanguageRecordCount = 0;

            foreach (KeyValuePair<ushort, dataLinkBase> _pair in m_mapTable)
            {
                if (IsLanguageTable(_pair.Key))
                {
                    // Assumes every language table has a non-null linked list.
                    nLanguageRecordCount += _pair.Value.GetLinked().Count;
                }
            }

            dataFileBody fileBodyCommon = new dataFileBody();
            fileBodyCommon.m_eType = (ushort)dataEnum.eLINKTYPE.eLINKTYPE_COMMON;
            fileBodyCommon.m_nCounts = m_mapData.Count - nLanguageRecordCount;
            bw.Write(Marshal.SizeOf(fileBodyCommon));
            bw.Write(utilFunction.StructToBytes(fileBodyCommon), 0, Marshal.SizeOf(fileBodyCommon));

            int nSaveCount = 0;
            foreach (KeyValuePair<UInt32, IBaseData> _pair in newMap)
            {
                IBaseData data = _pair.Value;
                UInt32 nProtoType = data.GetProtoType();

                if (IsLanguageTable(data.GetTable()))
                {
                    continue;
                }

                encodeBuff.Clear();
                
                data.EncodeDecode(eEncodeDecode.eEncode, ref encodeBuff);
                                
                dataBody_info bodyInfo = new dataBody_info();
                bodyInfo.m_eTable = data.GetTable();
                bodyInfo.m_size = encodeBuff.GetUsedSize();
                bw.Write(Marshal.SizeOf(bodyInfo));
                bw.Write(utilFunction.StructToBytes(bodyInfo), 0, Marshal.SizeOf(bodyInfo));

                bw.Write(encodeBuff.GetBuffer(), 0, encodeBuff.GetUsedSize());

                ++nSaveCount;
            }

            // The skipped records are found by each record's own table, but the expected count
            // comes from link sizes. The two totals differ when they disagree, and the method then
            // stops before writing the link section.
            if(nSaveCount != fileBodyCommon.m_nCounts)
            {
                return false;
            }

            dataFileBody fileBodyLink = new dataFileBody();
            fileBodyLink.m_eType = (ushort)dataEnum.eLINKTYPE.eLINKTYPE_LINK;
            fileBodyLink.m_nCounts = m_mapData.Count - nLanguageRecordCount;

            bw.Write(Marshal.SizeOf(fileBodyLink));
            bw.Write(utilFunction.StructToBytes(fileBodyLink), 0, Marshal.SizeOf(fileBodyLink));
            
            foreach (KeyValuePair<UInt32, IBaseData> _pair in newMap)
            {
                IBaseData data = _pair.Value;
                UInt32 nProtoType = data.GetProtoType();

                if (IsLanguageTable(data.GetTable()))
                {
                    continue;
                }

                // Only records that were written in the common section get a link entry. This
                // keeps the count at 490 true.
                bw.Write(nProtoType);

                if (data.GetChild() == null)
                {
                    // 연결할 자식은 없다.
                    continue;
                }

                List<dataLinkBase> listChild = data.GetChild();
                foreach (dataLinkBase linkBase in listChild)
                {
                    encodeBuff.Clear();

                    linkBase.EncodeLink(ref encodeBuff);

                    dataBody_info bodyInfo = new dataBody_info();
                    bodyInfo.m_eTable = data.GetTable();
                    bodyInfo.m_size = encodeBuff.GetUsedSize();
                    bw.Write(Marshal.SizeOf(bodyInfo));
                    bw.Write(utilFunction.StructToBytes(bodyInfo), 0, Marshal.SizeOf(bodyInfo));

                    bw.Write(encodeBuff.GetBuffer(), 0, encodeBuff.GetUsedSize());
                }
            }

            return true;
        }

        //---------------------------------------------
        private bool SaveLanguage(ushort eTable, string strFileName, BinaryWriter bw)
        {
            utilEncodeDecodeBuffer encodeBuff = new utilEncodeDecodeBuffer(m_utilBuffSize);

            if (!m_mapTable.ContainsKey(eTable))
            {
                return false;
            }

            dataLinkBase link = m_mapTable[eTable];

            List<IBaseData> datas = link.GetLinked();

            if (datas == null)
            {
                // language table 은 link가 없다.
                return false;
            }

            dataFileBody fileBodyCommon = new dataFileBody();
            fileBodyCommon.m_eType = (ushort)dataEnum.eLINKTYPE.eLINKTYPE_COMMON;
            fileBodyCommon.m_nCounts = datas.Count;
            bw.Write(Marshal.SizeOf(fileBodyCommon));
            bw.Write(utilFunction.StructToBytes(fileBodyCommon), 0, Marshal.SizeOf(fileBodyCommon));

            foreach (IBaseData _data in datas)
            {
                IBaseData data = _data;
                UInt32 nProtoType = data.GetProtoType();

                encodeBuff.Clear();

                data.EncodeDecode(eEncodeDecode.eEncode, ref encodeBuff);

                dataBody_info bodyInfo = new dataBody_info();
                bodyInfo.m_eTable = data.GetTable();
                bodyInfo.m_size = encodeBuff.GetUsedSize();
                bw.Write(Marshal.SizeOf(bodyInfo));
                bw.Write(utilFunction.StructToBytes(bodyInfo), 0, Marshal.SizeOf(bodyInfo));

                bw.Write(encodeBuff.GetBuffer(), 0, encodeBuff.GetUsedSize());
            }

            // common과 link사이즈를 보여주는 용도이므로 language 파일에서는 link를 의미있게 사용할수 잆다.
            dataFileBody fileBodyLink = new dataFileBody();
            fileBodyLink.m_eType = (ushort)dataEnum.eLINKTYPE.eLINKTYPE_LINK;
            // With a count of zero, Open's link loop runs no iterations.
            fileBodyLink.m_nCounts = 0;

            bw.Write(Marshal.SizeOf(fileBodyLink));
            bw.Write(utilFunction.StructToBytes(fileBodyLink), 0, Marshal.SizeOf(fileBodyLink));
            
            return true;
        }

        //---------------------------------------------
        public bool SaveClient(string strPathName, string strFileName, ushort eTable)
        {
            utilEncodeDecodeBuffer encodeBuff = new utilEncodeDecodeBuffer(m_utilBuffSize);

            Stream writeStream = LegacySystem.IO.File.Create(strPathName);
            BinaryWriter bw = new BinaryWriter(writeStream);

            dataFileHeader headerData = new dataFileHeader();
            headerData.m_n64VersionEngine = GetVersion();
            utilTime.DateTimeToSystemTime(DateTime.Now.ToLocalTime(), out headerData.m_tDataCreated);
            bw.Write(Marshal.SizeOf(headerData));
            bw.Write(utilFunction.StructToBytes(headerData), 0, Marshal.SizeOf(headerData));

            if(IsLanguageTable(eTable))
            {
                SaveLanguage(eTable, strFileName, bw);
            }
            else
            {
                SaveCommon(bw);
            }

            dataFileFooter footerData = new dataFileFooter();
            bw.Write(Marshal.SizeOf(footerData));
            bw.Write(utilFunction.StructToBytes(footerData), 0, Marshal.SizeOf(footerData));

            bw.Close();

            writeStream.Close();

            return true;
        }

        //---------------------------------------------
        public void ForEach(IEach e)
        {
            foreach (KeyValuePair<UInt32, IBaseData> _pair in m_mapData)
            {
                e.Do(_pair.Key, _pair.Value);
            }
        }

        //---------------------------------------------
    }
}
