/*
 * Singleton front end for the base-data tables. It passes lookups, creation, saving, opening and
 * clearing on to a replaceable dataMethod backend, and it also keeps a list of registered sheet
 * descriptions. SetMethod must supply a backend before any of the passing-on members are used,
 * because those members call m_method directly. A prototype id packs a table id and a row index
 * into one 32-bit value, and the static CONVERT helpers convert between the two forms.
 */
using System.Collections.Generic;

using utilCommon;
using dataCommon;

namespace contentsBase
{
    public class theManagerBaseData : utilSingleTon<theManagerBaseData>
    {
	    private dataMethod							m_method;

        private List<stSheets> m_listSheets                                 = new List<stSheets>();

	    public theManagerBaseData()
        {
		    m_method								= null;
	    }

	    /// <summary>
	    /// Uninitializes and drops any current backend before it initializes the new one. Passing
	    /// null only releases the current backend, and lookups stay unusable until another backend
	    /// is set.
	    /// </summary>
	    public void SetMethod(dataMethod method)
        {
		    if(m_method != null)
            {
			    m_method.UnInitialize();
			    m_method							= null;
		    }

		    if(method != null)
            {
			    m_method							= method;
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
            // The index is already ushort; only the table enum is narrowed to ushort to match
            // the backend key.
            return m_method.GetBaseDataByTable((ushort)eTable, index);
	    }

        /// <summary>
        /// 생성
        /// </summary>
        /// <returns>생성된 데이터 반환</returns>
        public IBaseData CreateBaseData(TTYPE eTable)
        {
            return m_method.CreateBaseData((ushort)eTable);
        }

        /// <summary>
        /// 테이블 주소 반환
        /// </summary>
        public dataLinkBase GetTableData(TTYPE eTable)
        {
            return m_method.GetTableData((ushort)eTable);
        }

        /// <summary>
        /// Records one sheet description. Duplicates are not checked, so adding the same sheet
        /// twice lists it twice.
        /// </summary>
        public void AddSheets(string strExcel, string strSheet, string strLoader, eDataType type)
        {
            stSheets sheetCenter = new stSheets();
            sheetCenter.m_strExcel = strExcel;
            sheetCenter.m_strSheet = strSheet;
            sheetCenter.m_strLoader = strLoader;
            sheetCenter.m_eDataType = type;

            m_listSheets.Add(sheetCenter);
        }

        public List<stSheets> GetSheetList()
        {
            return m_listSheets;
        }

        public bool Save(string strPathName)
        {
            return m_method.Save(strPathName);
        }

        public bool SaveClient(string strPathName, string strFileName, ushort eTable)
        {
            return m_method.SaveClient(strPathName, strFileName, eTable);
        }

        public bool Open(string strPathName)
        {
            return m_method.Open(strPathName);
        }

        /// <summary>
        /// Empties both the sheet list and the backend data, so a backend must be set.
        /// </summary>
        public void Clear()
        {
            m_listSheets.Clear();
            m_method.Clear();
        }

        /// <summary>
        /// CONVERT_INDEX reads the index from the low word and CONVERT_TABLE reads the table from
        /// the high word. A proto of 0x00030005 therefore yields index 5 and table 3.
        /// </summary>
        public static uint CONVERT_PROTO(TTYPE table, ushort index)
        {
            return utilMacro.MAKEDWORD(index, (ushort)table);
        }
        public static ushort CONVERT_INDEX(uint proto)
        {
            return utilMacro.LOWORD((int)proto);
        }
        public static TTYPE CONVERT_TABLE(uint proto)
        {
            return (TTYPE)utilMacro.HIWORD((int)proto);
        }
    }
}
