/*
 * Defines the data-table types for localized strings and language settings. Ten classes derive
 * from hdString and differ only in the TTYPE value their constructor stores in m_eTable as a
 * UInt16, so each instance tags itself with its table. They add no fields and inherit hdString's
 * encoding. hdStringLanguage and hdFilterSpecialChar derive from IBaseData directly and encode the
 * base fields before their own. Every type exposes a static Allocator that returns a new instance
 * as IBaseData, plus a static GetTalbeType naming its table.
 */
using System;
using dataCommon;
using utilCommon;

namespace contentsBase
{
	#region hdStringHungarian
	public class hdStringHungarian : hdString
	{
		//!>	Data 할당자, 팩토리 함수.
		public static IBaseData Allocator()
		{
			// Returned as IBaseData, so a caller can build any of these row types through one
			// shared signature.
			return new hdStringHungarian();
		}

		public static TTYPE GetTalbeType()
		{
			return TTYPE.eData_String_Hungarian;
		}

		//!>	생성자
		public hdStringHungarian()
		{
			// The enum value is narrowed to UInt16, so the tag relies on the TTYPE value fitting
			// in 0..65535. Taking it from the static GetTalbeType keeps the stored tag equal to
			// the table the type advertises.
			m_eTable		= (UInt16)GetTalbeType();
		}

	}//	class hdStringHungarian : IBaseData
	#endregion	string Data - Hungarian

	#region hdStringIndonesia
	public class hdStringIndonesia : hdString
	{
		//!>	Data 할당자, 팩토리 함수.
		public static IBaseData Allocator()
		{
			return new hdStringIndonesia();
		}

		public static TTYPE GetTalbeType()
		{
			return TTYPE.eData_String_Indonesia;
		}

		//!>	생성자
		public hdStringIndonesia()
		{
			m_eTable		= (UInt16)GetTalbeType();
		}

	}//	class hdStringIndonesia : IBaseData
	#endregion	string Data - Indonesia

	#region hdStringItalian
	public class hdStringItalian : hdString
	{
		//!>	Data 할당자, 팩토리 함수.
		public static IBaseData Allocator()
		{
			return new hdStringItalian();
		}

		public static TTYPE GetTalbeType()
		{
			return TTYPE.eData_String_Italian;
		}

		//!>	생성자
		public hdStringItalian()
		{
			m_eTable		= (UInt16)GetTalbeType();
		}

	}//	class hdStringItalian : IBaseData
	#endregion	string Data - Italian

	#region hdStringMalaysia
	public class hdStringMalaysia : hdString
	{
		//!>	Data 할당자, 팩토리 함수.
		public static IBaseData Allocator()
		{
			return new hdStringMalaysia();
		}

		public static TTYPE GetTalbeType()
		{
			return TTYPE.eData_String_Malaysia;
		}

		//!>	생성자
		public hdStringMalaysia()
		{
			m_eTable		= (UInt16)GetTalbeType();
		}
	}//	class hdStringMalaysia : IBaseData
	#endregion	string Data - hdStringMalaysia

	#region hdStringPolish
	public class hdStringPolish : hdString
	{
		//!>	Data 할당자, 팩토리 함수.
		public static IBaseData Allocator()
		{
			return new hdStringPolish();
		}

		public static TTYPE GetTalbeType()
		{
			return TTYPE.eData_String_Polish;
		}

		//!>	생성자
		public hdStringPolish()
		{
			m_eTable		= (UInt16)GetTalbeType();
		}

	}//	class hdStringPolish : IBaseData
	#endregion	string Data - Polish

	#region hdStringRomanian
	public class hdStringRomanian : hdString
	{
		//!>	Data 할당자, 팩토리 함수.
		public static IBaseData Allocator()
		{
			return new hdStringRomanian();
		}

		public static TTYPE GetTalbeType()
		{
			return TTYPE.eData_String_Romanian;
		}

		//!>	생성자
		public hdStringRomanian()
		{
			m_eTable		= (UInt16)GetTalbeType();
		}

	}//	class hdStringRomanian : IBaseData
	#endregion	string Data - Romanian

	#region hdStringThailand
	public class hdStringThailand : hdString
	{
		//!>	Data 할당자, 팩토리 함수.
		public static IBaseData Allocator()
		{
			return new hdStringThailand();
		}

		public static TTYPE GetTalbeType()
		{
			return TTYPE.eData_String_Thailand;
		}

		//!>	생성자
		public hdStringThailand()
		{
			m_eTable		= (UInt16)GetTalbeType();
		}

	}//	class hdStringThailand : IBaseData
	#endregion	string Data - Thailand

	#region hdStringTurkish
	public class hdStringTurkish : hdString
	{
		//!>	Data 할당자, 팩토리 함수.
		public static IBaseData Allocator()
		{
			return new hdStringTurkish();
		}

		public static TTYPE GetTalbeType()
		{
			return TTYPE.eData_String_Turkish;
		}

		//!>	생성자
		public hdStringTurkish()
		{
			m_eTable		= (UInt16)GetTalbeType();
		}

	}//	class hdStringTurkish : IBaseData
	#endregion	string Data - Turkish

	#region hdStringVietnam
	public class hdStringVietnam : hdString
	{
		//!>	Data 할당자, 팩토리 함수.
		public static IBaseData Allocator()
		{
			return new hdStringVietnam();
		}

		public static TTYPE GetTalbeType()
		{
			return TTYPE.eData_String_Vietnam;
		}

		//!>	생성자
		public hdStringVietnam()
		{
			m_eTable		= (UInt16)GetTalbeType();
		}

	}//	class hdStringVietnam : IBaseData
	#endregion	string Data - hdStringVietnam
#region hdStringChinese_Traditional
	/// <summary>
	/// Follows the same pattern as the other hdString subclasses. Its table is
	/// eData_String_Chinese_Traditional, and only this constructor's tag tells these otherwise
	/// identical classes apart.
	/// </summary>
	public class hdStringChinese_Traditional : hdString
	{
		//!>	Data 할당자, 팩토리 함수.
		public static IBaseData Allocator()
		{
			return new hdStringChinese_Traditional();
		}

		public static TTYPE GetTalbeType()
		{
			return TTYPE.eData_String_Chinese_Traditional;
		}

		//!>	생성자
		public hdStringChinese_Traditional()
		{
			m_eTable		= (UInt16)GetTalbeType();
		}

	}//	class hdStringChinese_Traditional : IBaseData
	#endregion	string Data - hdStringChinese_Traditional

	#region hdStringLanguage
	/// <summary>
	/// Describes one language entry rather than string text, so it derives from IBaseData directly
	/// and carries its own fields instead of hdString's.
	/// </summary>
	public class hdStringLanguage : IBaseData
	{
		//!>	Data 할당자, 팩토리 함수.
		public static IBaseData Allocator()
		{
			return new hdStringLanguage();
		}

		public static TTYPE GetTalbeType()
		{
			return TTYPE.eData_String_Language;
		}

		public UInt16	m_usEnumerateIndex					= 0;						
		public UInt16	m_usSortIndex						= 0;	
		public Byte		m_byIsUseLanguage					= 0;
		public string	m_strLanguageName					= "";					
		public string	m_strFlagImageName					= "";					
		public string	m_strNoticeURL						= "";					
		public string	m_strIso639_1						= "";					

		//!>	생성자
		public hdStringLanguage()
		{
			m_eTable		= (UInt16)GetTalbeType();
		}
		/// <summary>
		/// base.EncodeDecode runs first, so the shared base fields lead the record. After that, the
		/// two name strings come before the two indexes and the byte, which is not declaration
		/// order, and m_strIso639_1 comes last. One sequence serves both directions, which keeps
		/// encoder and decoder in step.
		/// </summary>
		public override void EncodeDecode( eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
		{
			base.EncodeDecode(type, ref buffer);

			buffer.EncodeDecode(type, ref m_strLanguageName);
			buffer.EncodeDecode(type, ref m_strFlagImageName);
			buffer.EncodeDecode(type, ref m_usEnumerateIndex);
			buffer.EncodeDecode(type, ref m_usSortIndex);
			buffer.EncodeDecode(type, ref m_byIsUseLanguage);
			buffer.EncodeDecode(type, ref m_strNoticeURL);
			buffer.EncodeDecode(type, ref m_strIso639_1);
			return;
		}
	}//	class hdStringLanguage : IBaseData
	#endregion	Language Data

#region hdFilterSpecialChar
	/// <summary>
	/// One row of the special-character filter table; each row carries a single string in
	/// m_strCharacter.
	/// </summary>
	public class hdFilterSpecialChar : IBaseData
	{
		//!>	Data 할당자, 팩토리 함수.
		public static IBaseData Allocator()
		{
			return new hdFilterSpecialChar();
		}
		public static TTYPE GetTalbeType()
		{
			return TTYPE.eData_FilterSpecialChar;
		}
		public string m_strCharacter							= "";

		//!>	생성자
		public hdFilterSpecialChar()
		{
			m_eTable		= (UInt16)GetTalbeType();
		}
		/// <summary>
		/// A row on the wire is the base fields followed by m_strCharacter and nothing else. Any
		/// new field must be added after the base call on both sides.
		/// </summary>
		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
		{
			base.EncodeDecode(type, ref buffer);

			buffer.EncodeDecode(type, ref m_strCharacter);
			return;
		}
	}
	#endregion

}//	namespace contentsBase
