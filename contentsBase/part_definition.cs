/*
 * Declares a generic min/max pair and the singleton theManagerBaseData. The singleton forwards
 * every table lookup, creation, save, open and clear call to one dataMethod installed through
 * SetMethod. It also keeps a list of sheet entries and converts between a table-plus-index pair
 * and a single uint prototype key. SetMethod must install a non-null method before any forwarding
 * call, because each forwarder dereferences m_method directly.
 */
using System.Collections.Generic;

using utilCommon;
using netCommon;

using utilMacro = utilCommon.utilMacro;
using dataCommon;

namespace contentsBase 
{
	/// <summary>
	/// A plain pair of bounds with no constructor or check, so the minimum may exceed the maximum.
	/// </summary>
	public class T_BOUNDARY<T> 
	{
		public T boundaryMin;
		public T boundaryMax;
	};

    // BaseTable에 대한 Singleton 클래스임
    public class theManagerBaseData : utilSingleTon<theManagerBaseData>
    {
        /// <summary>
        /// Null until SetMethod is given a non-null method. Calls made while it is null throw
        /// NullReferenceException.
        /// </summary>
        dataMethod m_method;

        List<stSheets> m_listSheets = new List<stSheets>();


        public theManagerBaseData()
            : base()
        {
            m_method = null;
        }

        /// <summary>
        /// Any installed method is uninitialized and dropped first, and only then is the new one
        /// stored and initialized. Passing null just tears down the current one. Passing the same
        /// object again runs UnInitialize and then Initialize on it.
        /// </summary>
        public void SetMethod(dataMethod method)
        {
            if (m_method != null)
            {
                m_method.UnInitialize();
                m_method = null;
            }

            if (method != null)
            {
                m_method = method;
                method.Initialize();
            }
        }

        public dataMethod Method
        {
            get { return m_method; }
        }


        public IBaseData GetBaseData(uint nProtoType)
        {
            return m_method.GetBaseDataByProto(nProtoType);
        }
        public IBaseData GetBaseData(TTYPE eTable, ushort index)
        {
            return m_method.GetBaseDataByTable((ushort)eTable, index);
        }
        public IBaseData CreateBaseData(TTYPE eTable)
        {
            return m_method.CreateBaseData((ushort)eTable);
        }

        public dataLinkBase GetTableData(TTYPE eTable)
        {
            return m_method.GetTableData((ushort)eTable);
        }

        /// <summary>
        /// Appends a new entry for each call. Duplicate entries are kept, not merged.
        /// </summary>
        public void AddSheets( string strExcel, string strSheet, string strLoader, eDataType type )
        {
            stSheets sheets = default(stSheets);
            sheets.m_strExcel = strExcel;
            sheets.m_strSheet = strSheet;
            sheets.m_strLoader = strLoader;
            sheets.m_eDataType = type;

            m_listSheets.Add( sheets );
        }

        /// <summary>
        /// Returns the live list itself, so changes a caller makes to it show in the manager.
        /// </summary>
        public List<stSheets> GetSheetList()
        {
            return m_listSheets;
        }

		
        

        public bool Save( string strPathName )
        {
            return m_method.Save( strPathName );
        }
        public bool SaveClient( string strPathName, string strFileName, ushort eTable )
        {
            return m_method.SaveClient( strPathName, strFileName, eTable );
        }
        public bool Open( string strPathName ) 
        {
            return m_method.Open( strPathName );
        }


        /// <summary>
        /// The sheet list is cleared before m_method.Clear. If no method is set, the list is
        /// already empty when the exception is thrown.
        /// </summary>
        public void Clear() 
        {
			m_listSheets.Clear( );
			m_method.Clear( );
		}

		/// <summary>
		/// Packs the index into the low word and the table into the high word; CONVERT_INDEX and
		/// CONVERT_TABLE reverse this. For example, table 3 with index 5 gives 3 × 65536 + 5 =
		/// 196613.
		/// </summary>
		public static uint CONVERT_PROTO( TTYPE table, ushort index ) 
		{
			return (utilMacro.MAKEDWORD( index, (ushort)table ));
		}
		public static ushort CONVERT_INDEX( uint proto ) 
		{
			// The cast to int keeps the bit pattern, so LOWORD still extracts the lower 16 bits.
			return utilMacro.LOWORD( (int)proto );
		}
		public static TTYPE CONVERT_TABLE( uint proto ) 
		{
			return (TTYPE)(utilMacro.HIWORD( (int)proto ));
		}


		
	} // theManagerBaseData
	
}
