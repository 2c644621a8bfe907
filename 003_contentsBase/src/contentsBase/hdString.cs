/*
 * Defines a string-table row of category, key and message, plus one subclass per language. Each
 * subclass only changes the table type stamped into m_eTable and the type Allocator returns. They
 * all inherit hdString's EncodeDecode, so every language shares the same record layout. Allocator
 * and GetTalbeType are static and hidden with new, so the class named in the call decides which
 * version runs.
 */
using dataCommon;
using utilCommon;

namespace contentsBase
{
    // 문자열
    public class hdString : IBaseData
    {
        /// <summary>
        /// The three strings start as string.Empty, so a row has non-null text before it is
        /// decoded.
        /// </summary>
        public string	m_strCatergory = string.Empty;    // 분류
        public string	m_strKey = string.Empty;          // 키
        public string   m_strMessage = string.Empty;      // 지정된 언어에 따른 텍스트

        // Constructor
        public hdString()
        {
            // In a subclass this runs first, using hdString's own GetTalbeType. The subclass
            // constructor then overwrites m_eTable with its language type.
            m_eTable = (ushort)GetTalbeType();
        }
        
		// Method
		public static IBaseData Allocator() {
            return new hdString();
        }

        /// <summary>
        /// This is static, not virtual: calling hdString.GetTalbeType always gives eData_String,
        /// even when the object at hand is a language subclass.
        /// </summary>
        public static TTYPE GetTalbeType() {
            return TTYPE.eData_String;
        }

		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode (type, ref buffer);

            // The strings move in the order category, key, message after the base data. Every
            // language subclass inherits this order unchanged.
            buffer.EncodeDecode<string> (type, ref m_strCatergory);
            buffer.EncodeDecode<string> (type, ref m_strKey);
            buffer.EncodeDecode<string> (type, ref m_strMessage);
        }
    }


    /* Language : KOREAN */

    // 문자열
    public class hdStringKorean : hdString
    {
        // Constructor
        public hdStringKorean()
        {
            // Runs after hdString's constructor, so the Korean type replaces eData_String in
            // m_eTable.
            m_eTable = (ushort)GetTalbeType();
        }

        // Method
        public static new IBaseData Allocator() {
            // Because of new, hdStringKorean.Allocator creates a Korean row, while
            // hdString.Allocator still creates the base type.
            return new hdStringKorean();
        }

        public static new TTYPE GetTalbeType() {
            return TTYPE.eData_String_Korean;
        }
    }


    /* Language : CHINESE (Simplified) */

    // 문자열
    public class hdStringChinese : hdString
    {
        // Constructor
        public hdStringChinese()
        {
            // Replaces the base table type with the Simplified Chinese one once hdString's
            // constructor has set it.
            m_eTable = (ushort)GetTalbeType();
        }

        // Method
        public static new IBaseData Allocator() {
            return new hdStringChinese();
        }

        public static new TTYPE GetTalbeType() {
            return TTYPE.eData_String_Chinese;
        }
    }


    /* Language : ENGLISH */

    // 문자열
    public class hdStringEnglish : hdString
    {
        // Constructor
        public hdStringEnglish()
        {
            // The English row ends with eData_String_English in m_eTable after the base
            // constructor's value is overwritten.
            m_eTable = (ushort)GetTalbeType();
        }

        // Method
        public static new IBaseData Allocator() {
            return new hdStringEnglish();
        }

        public static new TTYPE GetTalbeType() {
            return TTYPE.eData_String_English;
        }
    }


    /* Language : SPANISH */

    // 문자열
    public class hdStringSpanish : hdString
    {
        // Constructor
        public hdStringSpanish()
        {
            // Overwrites the base type with eData_String_Spanish and keeps the inherited
            // three-string layout.
            m_eTable = (ushort)GetTalbeType();
        }

        // Method
        public static new IBaseData Allocator() {
            return new hdStringSpanish();
        }

        public static new TTYPE GetTalbeType() {
            return TTYPE.eData_String_Spanish;
        }
    }


    /* Language : ARABIC */

    // 문자열
    public class hdStringArabic : hdString
    {
        // Constructor
        public hdStringArabic()
        {
            // Arabic rows use the same category, key and message layout; only the table type
            // differs.
            m_eTable = (ushort)GetTalbeType();
        }

        // Method
        public static new IBaseData Allocator() {
            return new hdStringArabic();
        }

        public static new TTYPE GetTalbeType() {
            return TTYPE.eData_String_Arabic;
        }
    }


    /* Language : FINNISH */

    // 문자열
    public class hdStringFinnish : hdString
    {
        // Constructor
        public hdStringFinnish()
        {
            // The Finnish table type replaces the one stamped by hdString's constructor.
            m_eTable = (ushort)GetTalbeType();
        }

        // Method
        public static new IBaseData Allocator() {
            return new hdStringFinnish();
        }

        public static new TTYPE GetTalbeType() {
            return TTYPE.eData_String_Finnish;
        }
    }


    /* Language : FRENCH */

    // 문자열
    public class hdStringFrench : hdString
    {
        // Constructor
        public hdStringFrench()
        {
            // French rows get their table type here, after the base constructor has run.
            m_eTable = (ushort)GetTalbeType();
        }

        // Method
        public static new IBaseData Allocator() {
            return new hdStringFrench();
        }

        public static new TTYPE GetTalbeType() {
            return TTYPE.eData_String_French;
        }
    }


    /* Language : GERMAN */

    // 문자열
    public class hdStringGerman : hdString
    {
        // Constructor
        public hdStringGerman()
        {
            // The German type overwrites eData_String in m_eTable.
            m_eTable = (ushort)GetTalbeType();
        }

        // Method
        public static new IBaseData Allocator() {
            return new hdStringGerman();
        }

        public static new TTYPE GetTalbeType() {
            return TTYPE.eData_String_German;
        }
    }


    /* Language : GREEK */

    // 문자열
    public class hdStringGreek : hdString
    {
        // Constructor
        public hdStringGreek()
        {
            // Greek rows differ from the base class only in this table type.
            m_eTable = (ushort)GetTalbeType();
        }

        // Method
        public static new IBaseData Allocator() {
            return new hdStringGreek();
        }

        public static new TTYPE GetTalbeType() {
            return TTYPE.eData_String_Greek;
        }
    }


    /* Language : NORWEGIAN */

    // 문자열
    public class hdStringNorwegian : hdString
    {
        // Constructor
        public hdStringNorwegian()
        {
            // The Norwegian type replaces the base type set just before.
            m_eTable = (ushort)GetTalbeType();
        }

        // Method
        public static new IBaseData Allocator() {
            return new hdStringNorwegian();
        }

        public static new TTYPE GetTalbeType() {
            return TTYPE.eData_String_Norwegian;
        }
    }


    /* Language : PORTUGUESE */

    // 문자열
    public class hdStringPortugeuse_Brazil : hdString
    {
        // Constructor
        public hdStringPortugeuse_Brazil()
        {
            // The class name and the enum member share the Portugeuse_Brazil spelling, and the
            // constructor stamps that member.
            m_eTable = (ushort)GetTalbeType();
        }

        // Method
        public static new IBaseData Allocator() {
            return new hdStringPortugeuse_Brazil();
        }

        public static new TTYPE GetTalbeType() {
            return TTYPE.eData_String_Portugeuse_Brazil;
        }
    }


    /* Language : RUSSIAN */

    // 문자열
    public class hdStringRussian : hdString
    {
        // Constructor
        public hdStringRussian()
        {
            // Russian rows take their table type here and inherit everything else.
            m_eTable = (ushort)GetTalbeType();
        }

        // Method
        public static new IBaseData Allocator() {
            return new hdStringRussian();
        }

        public static new TTYPE GetTalbeType() {
            return TTYPE.eData_String_Russian;
        }
    }


    /* Language : SWEDISH */

    // 문자열
    public class hdStringSwedish : hdString
    {
        // Constructor
        public hdStringSwedish()
        {
            // The Swedish type replaces the base type.
            m_eTable = (ushort)GetTalbeType();
        }

        // Method
        public static new IBaseData Allocator() {
            return new hdStringSwedish();
        }

        public static new TTYPE GetTalbeType() {
            return TTYPE.eData_String_Swedish;
        }
    }


    /* Language : CZECH */

    // 문자열
    public class hdStringCzech : hdString
    {
        // Constructor
        public hdStringCzech()
        {
            // Czech rows overwrite m_eTable with eData_String_Czech.
            m_eTable = (ushort)GetTalbeType();
        }

        // Method
        public static new IBaseData Allocator() {
            return new hdStringCzech();
        }

        public static new TTYPE GetTalbeType() {
            return TTYPE.eData_String_Czech;
        }
    }


    /* Language : DANISH */

    // 문자열
    public class hdStringDanish : hdString
    {
        // Constructor
        public hdStringDanish()
        {
            // Danish rows get their table type after hdString's constructor.
            m_eTable = (ushort)GetTalbeType();
        }

        // Method
        public static new IBaseData Allocator() {
            return new hdStringDanish();
        }

        public static new TTYPE GetTalbeType() {
            return TTYPE.eData_String_Danish;
        }
    }


    /* Language : DUTCH */

    // 문자열
    public class hdStringDutch : hdString
    {
        // Constructor
        public hdStringDutch()
        {
            // The Dutch type replaces eData_String.
            m_eTable = (ushort)GetTalbeType();
        }

        // Method
        public static new IBaseData Allocator() {
            return new hdStringDutch();
        }

        public static new TTYPE GetTalbeType() {
            return TTYPE.eData_String_Dutch;
        }
    }


    /* Language : HUNGARIAN */

    // 문자열
    public class hdStringHungarian : hdString
    {
        // Constructor
        public hdStringHungarian()
        {
            // Hungarian rows differ from the base only in this stamped type.
            m_eTable = (ushort)GetTalbeType();
        }

        // Method
        public static new IBaseData Allocator() {
            return new hdStringHungarian();
        }

        public static new TTYPE GetTalbeType() {
            return TTYPE.eData_String_Hungarian;
        }
    }


    /* Language : INDONESIAN */

    // 문자열
    public class hdStringIndonesia : hdString
    {
        // Constructor
        public hdStringIndonesia()
        {
            // The class is named hdStringIndonesia and stamps eData_String_Indonesia.
            m_eTable = (ushort)GetTalbeType();
        }

        // Method
        public static new IBaseData Allocator() {
            return new hdStringIndonesia();
        }

        public static new TTYPE GetTalbeType() {
            return TTYPE.eData_String_Indonesia;
        }
    }


    /* Language : ITALIAN */

    // 문자열
    public class hdStringItalian : hdString
    {
        // Constructor
        public hdStringItalian()
        {
            // Italian rows overwrite the base table type. The subclass adds no fields, so the
            // encoded layout matches every other language.
            m_eTable = (ushort)GetTalbeType();
        }

        // Method
        public static new IBaseData Allocator() {
            return new hdStringItalian();
        }

        public static new TTYPE GetTalbeType() {
            return TTYPE.eData_String_Italian;
        }
    }
}
