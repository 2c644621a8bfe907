/*
 * Declares the fixed-layout structs of the table data file. With Pack = 1 and sequential layout,
 * Marshal.SizeOf gives their exact byte size, which dataMethod writes as an Int32 prefix before
 * each struct so that Open can read it back.
 */
using System;
using System.Runtime.InteropServices;

namespace dataCommon
{
    /// <summary>
    /// 文件头定义
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1), Serializable]
    public struct dataFileHeader
    {
		public long				m_n64VersionEngine;	//当前数据版本和需要的数据引擎版本必须相同，否则禁止再加载
		// 文件创建时间
		public utilCommon.SYSTEMTIME	m_tDataCreated;
    };
    
    /// <summary>
    /// 数据体信息定义
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1), Serializable]
    public struct dataBody_info
    {
		public ushort		m_eTable;			//数据结构类型，通过它来分配对象
        /// <summary>
        /// Byte count of the encoded payload that directly follows this struct in the file.
        /// </summary>
        public int          m_size;             //传输大小
    };

    /// <summary>
    /// 文件体的定义
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1), Serializable]
    public struct dataFileBody
    {
        public ushort       m_eType;            //数据结构类型，静态数据结构和动态数据结构
        public int          m_nCounts;          //文件中包含的数据数量
    };

    /// <summary>
    /// 文件尾的定义
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1), Serializable]
    public struct dataFileFooter
    {

        public int m_nFooter;
    };
}
