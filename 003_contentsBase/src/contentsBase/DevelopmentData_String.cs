/*
 * Defines the record types for string, language, character-filter and sponsor tables. Each type
 * derives from dataCommon.IBaseData, either directly or through hdString. Every type follows one
 * pattern: its constructor stamps m_eTable with the ushort cast of its own GetTalbeType value, and
 * a static Allocator returns a fresh instance typed as IBaseData. Types that add fields override
 * EncodeDecode to run the base class first and then each field in a fixed order. One call serves
 * both directions, chosen by the eEncodeDecode argument, so that order is the layout the buffer
 * sees whether encoding or decoding.
 */
namespace contentsBase
{
    /// <summary>
    /// Language-specific string table record that has no EncodeDecode override, so its encoded
    /// content is exactly what hdString encodes; only the table tag separates it from the sibling
    /// language classes below.
    /// </summary>
    public class hdStringMalaysia : hdString
    {
        /// <summary>
        /// The body runs after the hdString constructor, so whatever m_eTable held from the base is
        /// replaced by this class's tag.
        /// </summary>
        public hdStringMalaysia()
        {
            m_eTable = (ushort)GetTalbeType();
        }

        /// <summary>
        /// Static, parameterless factory that returns a new empty instance through the IBaseData
        /// type, with the same shape as every other Allocator in these files.
        /// </summary>
        public static dataCommon.IBaseData Allocator()
        {
            return new hdStringMalaysia();
        }

        /// <summary>
        /// Static so the tag can be read without an instance; the constructor calls it, which keeps
        /// the instance's m_eTable and the class-level tag from drifting apart.
        /// </summary>
        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_String_Malaysia;
        }
    }

    /// <summary>
    /// Same shape as hdStringMalaysia, differing only in the eData_String_Polish tag it stamps.
    /// </summary>
    public class hdStringPolish : hdString
    {
        public hdStringPolish()
        {
            m_eTable = (ushort)GetTalbeType();
        }

        public static dataCommon.IBaseData Allocator()
        {
            return new hdStringPolish();
        }

        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_String_Polish;
        }
    }

    /// <summary>
    /// Another field-less hdString subclass, tagged eData_String_Romanian.
    /// </summary>
    public class hdStringRomanian : hdString
    {
        public hdStringRomanian()
        {
            m_eTable = (ushort)GetTalbeType();
        }

        public static dataCommon.IBaseData Allocator()
        {
            return new hdStringRomanian();
        }

        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_String_Romanian;
        }
    }

    /// <summary>
    /// Field-less hdString subclass tagged eData_String_Thailand; its content layout is inherited
    /// unchanged.
    /// </summary>
    public class hdStringThailand : hdString
    {
        public hdStringThailand()
        {
            m_eTable = (ushort)GetTalbeType();
        }

        public static dataCommon.IBaseData Allocator()
        {
            return new hdStringThailand();
        }

        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_String_Thailand;
        }
    }

    /// <summary>
    /// Field-less hdString subclass tagged eData_String_Turkish.
    /// </summary>
    public class hdStringTurkish : hdString
    {
        public hdStringTurkish()
        {
            m_eTable = (ushort)GetTalbeType();
        }

        public static dataCommon.IBaseData Allocator()
        {
            return new hdStringTurkish();
        }

        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_String_Turkish;
        }
    }

    /// <summary>
    /// Field-less hdString subclass tagged eData_String_Vietnam.
    /// </summary>
    public class hdStringVietnam : hdString
    {
        public hdStringVietnam()
        {
            m_eTable = (ushort)GetTalbeType();
        }

        public static dataCommon.IBaseData Allocator()
        {
            return new hdStringVietnam();
        }

        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_String_Vietnam;
        }
    }

    /// <summary>
    /// Field-less hdString subclass tagged eData_String_Chinese_Traditional.
    /// </summary>
    public class hdStringChinese_Traditional : hdString
    {
        public hdStringChinese_Traditional()
        {
            m_eTable = (ushort)GetTalbeType();
        }

        public static dataCommon.IBaseData Allocator()
        {
            return new hdStringChinese_Traditional();
        }

        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_String_Chinese_Traditional;
        }
    }

    /// <summary>
    /// Field-less hdString subclass tagged eData_String_Japanese; adding a language means adding a
    /// class like this plus its TTYPE member.
    /// </summary>
    public class hdStringJapanese : hdString
    {
        public hdStringJapanese()
        {
            m_eTable = (ushort)GetTalbeType();
        }

        public static dataCommon.IBaseData Allocator()
        {
            return new hdStringJapanese();
        }

        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_String_Japanese;
        }
    }

    /// <summary>
    /// Describes one language entry; unlike the hdString classes above, it derives from IBaseData
    /// directly and encodes its own seven fields after the base ones.
    /// </summary>
    public class hdStringLanguage : dataCommon.IBaseData
    {
		public hdStringLanguage()
		{
			m_eTable = ( ushort )GetTalbeType();
		}

		public static dataCommon.IBaseData Allocator()
		{
			return new hdStringLanguage();
		}
		
		public static TTYPE GetTalbeType()
		{
			return TTYPE.eData_String_Language;
		}

		/// <summary>
		/// Base fields go first, then the seven fields in this exact sequence; m_usEnumerateIndex
		/// and m_usSortIndex are separate ushorts, so an entry's enumeration position and its sort
		/// position are independent values.
		/// </summary>
		public override void EncodeDecode( utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer buffer )
		{
			base.EncodeDecode( type, ref buffer );
            buffer.EncodeDecode<string>(type, ref m_strLanguageName);
            buffer.EncodeDecode<string>(type, ref m_strFlagImageName);
            buffer.EncodeDecode<ushort>(type, ref m_usEnumerateIndex);
            buffer.EncodeDecode<ushort>(type, ref m_usSortIndex);
            // Encoded as a full byte rather than a bool, so any value from 0 to 255 passes through
            // unchanged; nothing in this class restricts it to 0 or 1.
            buffer.EncodeDecode<byte>(type, ref m_byIsUseLanguage);
            buffer.EncodeDecode<string>(type, ref m_strNoticeURL);
            buffer.EncodeDecode<string>(type, ref m_strIso639_1);
		}

        /// <summary>
        /// Strings start as string.Empty so none is null when passed by ref into EncodeDecode
        /// before any decode has filled it.
        /// </summary>
        public string m_strLanguageName = string.Empty;
        public string m_strFlagImageName = string.Empty;
        public ushort m_usEnumerateIndex;
        public ushort m_usSortIndex;
        public byte m_byIsUseLanguage;
        public string m_strNoticeURL = string.Empty;
        public string m_strIso639_1 = string.Empty;
    }

	/// <summary>
	/// Carries a single string per row after the base fields; one record holds one m_strCharacter
	/// value.
	/// </summary>
	public class hdFilterSpecialChar : dataCommon.IBaseData
	{
		public hdFilterSpecialChar()
		{
			m_eTable = ( ushort )GetTalbeType();
		}

		public static dataCommon.IBaseData Allocator()
		{
			return new hdFilterSpecialChar();
		}

		public static TTYPE GetTalbeType()
		{
			return TTYPE.eData_FilterSpecialChar;
		}

		public override void EncodeDecode( utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer buffer )
		{
			base.EncodeDecode( type, ref buffer );
            buffer.EncodeDecode<string>(type, ref m_strCharacter);
		}

        public string m_strCharacter = string.Empty;
    }

    /// <summary>
    /// Sponsor definition record whose encoded body has seventeen fields after the base ones,
    /// mixing strings, ints, ushorts, bytes and one packetVector.
    /// </summary>
    public class hdSponsorSponsor : dataCommon.IBaseData
    {
        public hdSponsorSponsor()
        {
            m_eTable = (ushort)GetTalbeType();
        }

        public static dataCommon.IBaseData Allocator()
        {
            return new hdSponsorSponsor();
        }

        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_Sponsor_Sponsor;
        }

        /// <summary>
        /// Each generic argument must equal the field's declared type, because a ref argument has
        /// to match the parameter type exactly; changing a field's type therefore means changing
        /// its call here too.
        /// </summary>
        public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode(type, ref buffer);
            buffer.EncodeDecode<string>(type, ref m_szName);
            buffer.EncodeDecode<int>(type, ref m_nType);
            buffer.EncodeDecode<ushort>(type, ref m_indexOrder);
            buffer.EncodeDecode<ushort>(type, ref m_indexNewOrder);
            // The vector is encoded in place between the ushort order fields and the byte level
            // fields; since it is passed by ref, a decode may leave a different object in
            // m_vecSeasongoal than the one created at construction.
            buffer.EncodeDecode<utilCommon.packetVector>(type, ref m_vecSeasongoal);
            buffer.EncodeDecode<byte>(type, ref m_byNowTeamLV);
            buffer.EncodeDecode<byte>(type, ref m_byMinLeagueLevel);
            buffer.EncodeDecode<byte>(type, ref m_byMinTeamLevel);
            buffer.EncodeDecode<int>(type, ref m_nChargeSum);
            buffer.EncodeDecode<byte>(type, ref m_byTutorial);
            buffer.EncodeDecode<int>(type, ref m_nRewardSum);
            buffer.EncodeDecode<string>(type, ref m_szImg1);
            buffer.EncodeDecode<string>(type, ref m_szImg2);
            buffer.EncodeDecode<ushort>(type, ref m_indexColour);
            buffer.EncodeDecode<int>(type, ref m_nDifficulty);
            buffer.EncodeDecode<string>(type, ref m_szGreeting);
            buffer.EncodeDecode<byte>(type, ref m_byActivate);
        }
        public string m_szName = string.Empty;
        public int m_nType;
        public ushort m_indexOrder;
        public ushort m_indexNewOrder;
        /// <summary>
        /// Created with the "INT" argument at construction, so the field is non-null before the
        /// first EncodeDecode call.
        /// </summary>
        public utilCommon.packetVector m_vecSeasongoal = new utilCommon.packetVector("INT");
        public byte m_byNowTeamLV;
        public byte m_byMinLeagueLevel;
        public byte m_byMinTeamLevel;
        public int m_nChargeSum;
        public byte m_byTutorial;
        public int m_nRewardSum;
        public string m_szImg1 = string.Empty;
        public string m_szImg2 = string.Empty;
        public ushort m_indexColour;
        public int m_nDifficulty;
        public string m_szGreeting = string.Empty;
        public byte m_byActivate;
    }

    /// <summary>
    /// Holds four ushort goal indexes encoded in the order 1 to 4; there is no count field, so
    /// every record carries exactly four slots.
    /// </summary>
    public class hdSponsorSeasongoal : dataCommon.IBaseData
    {
        public hdSponsorSeasongoal()
        {
            m_eTable = (ushort)GetTalbeType();
        }

        public static dataCommon.IBaseData Allocator()
        {
            return new hdSponsorSeasongoal();
        }

        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_Sponsor_Seasongoal;
        }

        public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode(type, ref buffer);
            buffer.EncodeDecode<ushort>(type, ref m_indexGoal1);
            buffer.EncodeDecode<ushort>(type, ref m_indexGoal2);
            buffer.EncodeDecode<ushort>(type, ref m_indexGoal3);
            buffer.EncodeDecode<ushort>(type, ref m_indexGoal4);
        }
        public ushort m_indexGoal1;
        public ushort m_indexGoal2;
        public ushort m_indexGoal3;
        public ushort m_indexGoal4;
    }

    /// <summary>
    /// Short sponsor order record: a title, then a byte, an int and a byte, encoded after the base
    /// fields in that sequence.
    /// </summary>
    public class hdSponsorOrder : dataCommon.IBaseData
    {
        public hdSponsorOrder()
        {
            m_eTable = (ushort)GetTalbeType();
        }

        public static dataCommon.IBaseData Allocator()
        {
            return new hdSponsorOrder();
        }

        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_Sponsor_Order;
        }

        public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode(type, ref buffer);
            buffer.EncodeDecode<string>(type, ref m_szTitle);
            buffer.EncodeDecode<byte>(type, ref m_byRandom);
            buffer.EncodeDecode<int>(type, ref m_nMissionType);
            buffer.EncodeDecode<byte>(type, ref m_byDailyCount);
        }
        public string m_szTitle = string.Empty;
        public byte m_byRandom;
        public int m_nMissionType;
        public byte m_byDailyCount;
    }

    /// <summary>
    /// Largest sponsor record: four text strings, two ushort indexes, an int cost, a byte type,
    /// seven ints and two trailing ID strings. m_nMissionType also appears on hdSponsorOrder, and
    /// m_nMissionNum also appears on hdSponsorMissionNum.
    /// </summary>
    public class hdSponsorMission : dataCommon.IBaseData
    {
        public hdSponsorMission()
        {
            m_eTable = (ushort)GetTalbeType();
        }

        public static dataCommon.IBaseData Allocator()
        {
            return new hdSponsorMission();
        }

        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_Sponsor_Mission;
        }

        /// <summary>
        /// m_byType is the only byte among the numeric fields, sitting between m_nRewardCost and
        /// m_nMissionType; both directions read and write it at that position.
        /// </summary>
        public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode(type, ref buffer);
            buffer.EncodeDecode<string>(type, ref m_szTitle);
            buffer.EncodeDecode<string>(type, ref m_szDesc);
            buffer.EncodeDecode<string>(type, ref m_szTips);
            buffer.EncodeDecode<string>(type, ref m_szRewardDesc);
            buffer.EncodeDecode<ushort>(type, ref m_indexMoveNow);
            buffer.EncodeDecode<ushort>(type, ref m_indexRewardGroup);
            buffer.EncodeDecode<int>(type, ref m_nRewardCost);
            buffer.EncodeDecode<byte>(type, ref m_byType);
            buffer.EncodeDecode<int>(type, ref m_nMissionType);
            buffer.EncodeDecode<int>(type, ref m_nMissionNum);
            buffer.EncodeDecode<int>(type, ref m_nClearParam1);
            buffer.EncodeDecode<int>(type, ref m_nClearParam2);
            buffer.EncodeDecode<int>(type, ref m_nLastmission);
            buffer.EncodeDecode<int>(type, ref m_nStandByTime);
            buffer.EncodeDecode<int>(type, ref m_nDaily);
            buffer.EncodeDecode<string>(type, ref m_szEventID);
            buffer.EncodeDecode<string>(type, ref m_szQuestID);
        }
        public string m_szTitle = string.Empty;
        public string m_szDesc = string.Empty;
        public string m_szTips = string.Empty;
        public string m_szRewardDesc = string.Empty;
        public ushort m_indexMoveNow;
        public ushort m_indexRewardGroup;
        public int m_nRewardCost;
        public byte m_byType;
        public int m_nMissionType;
        public int m_nMissionNum;
        public int m_nClearParam1;
        public int m_nClearParam2;
        public int m_nLastmission;
        public int m_nStandByTime;
        public int m_nDaily;
        public string m_szEventID = string.Empty;
        public string m_szQuestID = string.Empty;
    }

    /// <summary>
    /// Every field of this record is a string, and the encode sequence follows the declaration
    /// order below.
    /// </summary>
    public class hdSponsorColor : dataCommon.IBaseData
    {
        public hdSponsorColor()
        {
            m_eTable = (ushort)GetTalbeType();
        }

        public static dataCommon.IBaseData Allocator()
        {
            return new hdSponsorColor();
        }

        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_Sponsor_Color;
        }

        public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode(type, ref buffer);
            buffer.EncodeDecode<string>(type, ref m_Box1);
            buffer.EncodeDecode<string>(type, ref m_Box3);
            buffer.EncodeDecode<string>(type, ref m_Box4);
            buffer.EncodeDecode<string>(type, ref m_Box5);
            buffer.EncodeDecode<string>(type, ref m_Difficulty);
            buffer.EncodeDecode<string>(type, ref m_BottomBox);
        }
        public string m_Box1 = string.Empty;
        public string m_Box3 = string.Empty;
        public string m_Box4 = string.Empty;
        public string m_Box5 = string.Empty;
        public string m_Difficulty = string.Empty;
        public string m_BottomBox = string.Empty;
    }

    /// <summary>
    /// Two ints encoded after the base fields, m_nMissionNum first and m_nOtherMissionNum second.
    /// </summary>
    public class hdSponsorMissionNum : dataCommon.IBaseData
    {
        public hdSponsorMissionNum()
        {
            m_eTable = (ushort)GetTalbeType();
        }

        public static dataCommon.IBaseData Allocator()
        {
            return new hdSponsorMissionNum();
        }

        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_Sponsor_MissionNum;
        }

        public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode(type, ref buffer);
            buffer.EncodeDecode<int>(type, ref m_nMissionNum);
            buffer.EncodeDecode<int>(type, ref m_nOtherMissionNum);
        }
        public int m_nMissionNum;
        public int m_nOtherMissionNum;
    }
}
