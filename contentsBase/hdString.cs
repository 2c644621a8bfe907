/*
 * Defines the string table row and one subclass per language. hdString encodes category, key and
 * message after the base class part, then calls OnEncodeDecodeDone. Unlike the other row types, it
 * has no link fields and no link step after decode. Each language subclass adds no fields and
 * inherits EncodeDecode, so every language table shares the same three-string layout. A subclass
 * supplies only its own Allocator, its own static GetTalbeType, and a constructor that resets
 * m_eTable.
 */
using dataCommon;
using utilCommon;

namespace contentsBase
{
    /// <summary>
    /// Base row for the language tables. Its constructor sets eData_String, a value each subclass
    /// overwrites in its own constructor.
    /// </summary>
    public class hdString : IBaseData
    {
        /// <summary>
        /// Category, key and message are encoded in that order. Changing the order alters the
        /// layout for every language table at once, since all subclasses inherit this method.
        /// </summary>
        public string m_strCatergory		= "";
        public string m_strKey		        = "";
        public string m_strMessage		    = "";

        public static IBaseData Allocator()
        {
            return new hdString();
        }
        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_String;
        }

        public hdString()
        {
            m_eTable = (ushort)GetTalbeType();
        }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode( type, ref buffer );

            buffer.EncodeDecode(type, ref m_strCatergory);
            buffer.EncodeDecode(type, ref m_strKey);
            buffer.EncodeDecode(type, ref m_strMessage);

            // No OnPrepareLinkIDToPointer call follows, since neither this row nor any of its
            // subclasses creates a CLinkData.
            buffer.OnEncodeDecodeDone();
        }
    }

    public class hdStringKorean : hdString
    {
         /// <summary>
         /// Static members cannot be overridden, so this hides hdString.Allocator. A caller gets a
         /// Korean-table row only by calling it through hdStringKorean.
         /// </summary>
         public static IBaseData Allocator()
        {
            return new hdStringKorean();
        }
        /// <summary>
        /// Also hides the base static. Inside this class's constructor, the unqualified call binds
        /// to this version, not to hdString's.
        /// </summary>
        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_String_Korean;
        }

        public hdStringKorean()
        {
            // Runs after hdString's constructor has already set m_eTable to eData_String, so this
            // assignment is what tags the row as the Korean table. For example, new
            // hdStringKorean() ends with m_eTable equal to (ushort)TTYPE.eData_String_Korean.
            m_eTable = (ushort)GetTalbeType();
        }

    }
    /// <summary>
    /// Same pattern as the Korean class: inherited fields and EncodeDecode, with its own factory
    /// and table type.
    /// </summary>
    public class hdStringChinese : hdString
    {
         public static IBaseData Allocator()
        {
            return new hdStringChinese();
        }
        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_String_Chinese;
        }

        public hdStringChinese()
        {
            m_eTable = (ushort)GetTalbeType();
        }

    }
    public class hdStringEnglish : hdString
    {
        public static IBaseData Allocator()
        {
            return new hdStringEnglish();
        }
        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_String_English;
        }

        public hdStringEnglish()
        {
            m_eTable = (ushort)GetTalbeType();
        }
    }

    public class hdStringSpanish : hdString
    {
        public static IBaseData Allocator()
        {
            return new hdStringSpanish();
        }
        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_String_Spanish;
        }

        public hdStringSpanish()
        {
            m_eTable = (ushort)GetTalbeType();
        }
    }

    public class hdStringArabic : hdString
    {
        public static IBaseData Allocator()
        {
            return new hdStringArabic();
        }

        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_String_Arabic;
        }

        public hdStringArabic()
        {
            m_eTable= (ushort)GetTalbeType();
        }
    }

    public class hdStringFinnish : hdString
    {
        public static IBaseData Allocator()
        {
            return new hdStringFinnish();
        }

        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_String_Finnish;
        }

        public hdStringFinnish()
        {
            m_eTable = (ushort)GetTalbeType();
        }
    }

    public class hdStringFrench : hdString
    {
        public static IBaseData Allocator()
        {
            return new hdStringFrench();
        }
        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_String_French;
        }

        public hdStringFrench()
        {
            m_eTable = (ushort)GetTalbeType();
        }
    }

    public class hdStringGerman : hdString
    {
        public static IBaseData Allocator()
        {
            return new hdStringGerman();
        }
        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_String_German;
        }

        public hdStringGerman()
        {
            m_eTable = (ushort)GetTalbeType();
        }
    }

    public class hdStringGreek : hdString
    {
        public static IBaseData Allocator()
        {
            return new hdStringGreek();
        }
        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_String_Greek;
        }

        public hdStringGreek()
        {
            m_eTable = (ushort)GetTalbeType();
        }
    }

    public class hdStringNorwegian : hdString
    {
        public static IBaseData Allocator()
        {
            return new hdStringNorwegian();
        }
        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_String_Norwegian;
        }

        public hdStringNorwegian()
        {
            m_eTable = (ushort)GetTalbeType();
        }
    }

    public class hdStringPortugeuse_Brazil : hdString
    {
        public static IBaseData Allocator()
        {
            return new hdStringPortugeuse_Brazil();
        }

        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_String_Portugeuse_Brazil;
        }

        public hdStringPortugeuse_Brazil()
        {
            m_eTable = (ushort)GetTalbeType();
        }
    }

    public class hdStringRussian : hdString
    {
        public static IBaseData Allocator()
        {
            return new hdStringRussian();
        }
        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_String_Russian;
        }

        public hdStringRussian()
        {
            m_eTable = (ushort)GetTalbeType();
        }
    }

    public class hdStringSwedish : hdString
    {
        public static IBaseData Allocator()
        {
            return new hdStringSwedish();
        }
        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_String_Swedish;
        }

        public hdStringSwedish()
        {
            m_eTable = (ushort)GetTalbeType();
        }
    }

    public class hdStringCzech : hdString
    {
        public static IBaseData Allocator()
        {
            return new hdStringCzech();
        }
        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_String_Czech;
        }

        public hdStringCzech()
        {
            m_eTable = (ushort)GetTalbeType();
        }
    }

    public class hdStringDanish : hdString
    {
        public static IBaseData Allocator()
        {
            return new hdStringDanish();
        }
        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_String_Danish;
        }

        public hdStringDanish()
        {
            m_eTable = (ushort)GetTalbeType();
        }
    }
    
    /// <summary>
    /// Follows the same pattern as every language row: a subclass with its own Allocator,
    /// GetTalbeType and constructor, and no fields of its own.
    /// </summary>
    public class hdStringDutch : hdString
    {
        public static IBaseData Allocator()
        {
            return new hdStringDutch();
        }
        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_String_Dutch;
        }

        public hdStringDutch()
        {
            m_eTable = (ushort)GetTalbeType();
        }
    }
}
