/*
 * Defines table-row types that each derive from dataCommon.IBaseData and share one pattern. The
 * constructor stores the type's TTYPE in m_eTable. A static Allocator returns a new default
 * instance typed as the base. EncodeDecode runs the base class's part first and then passes each
 * field through a utilCommon.utilEncodeDecodeBuffer, using the same method for both directions.
 * The order of those calls is therefore the binary layout. CLinkData fields are built in
 * constructors with their owner and field name, but none is ever passed to the buffer.
 */
namespace contentsBase
{
    /// <summary>
    /// Row holding a vector of grade-chance entries and a stored total; both are encoded, and no
    /// code here computes the total from the vector.
    /// </summary>
    public class hdItemRandomPlayer : dataCommon.IBaseData
    {
        /// <summary>
        /// The vector is created from a type-name string rather than a generic argument, so the
        /// element type is chosen by that text and not checked by the compiler.
        /// </summary>
        public utilCommon.packetVector m_vecGrade = new utilCommon.packetVector("T_stPlayerGradeChance");
        /// <summary>
        /// Starts at 0 and is never derived from m_vecGrade here; it only changes when decoded or
        /// assigned by a caller.
        /// </summary>
        public float m_fGradeChanceSum;

        public hdItemRandomPlayer()
        {
            // Sets the table id in the constructor, so every instance, including those from
            // Allocator, carries its id before any encode or decode. The enum is narrowed to
            // ushort for storage.
            m_eTable = (ushort)GetTalbeType();
        }

        /// <summary>
        /// Static factory returning a fresh default row typed as the base class, so code can create
        /// rows of this table without naming the concrete class.
        /// </summary>
        public static dataCommon.IBaseData Allocator()
        {
            return new hdItemRandomPlayer();
        }
        /// <summary>
        /// Gives the same id the constructor stores, without needing an instance.
        /// </summary>
        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_ItemRandomPlayer;
        }

        public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer buffer)
        {
            // The base class encodes or decodes its own fields first, so they precede this row's
            // fields in the buffer. Moving this call would shift every later field.
            base.EncodeDecode(type, ref buffer);
									// The vector goes before the float, and a decoder must read
									// them in this same order.
									buffer.EncodeDecode(type, ref m_vecGrade );
									buffer.EncodeDecode(type, ref m_fGradeChanceSum );
        }
    }
    public class hdRewardRecommand : dataCommon.IBaseData
    {
        /// <summary>
        /// A byte, so the stored count is limited to 0–255.
        /// </summary>
        public byte m_byRecommandedCount;
        /// <summary>
        /// Shop-goods index stored as ushort (0–65535), encoded after the count.
        /// </summary>
        public ushort m_indexShopGoods;

        public hdRewardRecommand()
        {
            m_eTable = (ushort)GetTalbeType();
        }

        public static dataCommon.IBaseData Allocator()
        {
            return new hdRewardRecommand();
        }
        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_RewardRecommand;
        }

        public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode(type, ref buffer);
									buffer.EncodeDecode(type, ref m_byRecommandedCount );
									// The byte count is encoded first and the ushort index second.
									// Swapping these two lines changes the byte layout and breaks
									// decoding of existing data.
									buffer.EncodeDecode(type, ref m_indexShopGoods );
        }
    }
    public class hdShopGoodsProductId : dataCommon.IBaseData
    {
        /// <summary>
        /// Product id string, initialized empty so an unassigned row has a non-null value.
        /// </summary>
        public string m_strProductId = string.Empty;
        public ushort m_indexShopGoods;
        /// <summary>
        /// Market enum, passed to the buffer through the overload for its enum type.
        /// </summary>
        public eMarket m_eMarket;

        public hdShopGoodsProductId()
        {
            m_eTable = (ushort)GetTalbeType();
        }

        public static dataCommon.IBaseData Allocator()
        {
            return new hdShopGoodsProductId();
        }
        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_Shop_GoodsProductId;
        }

        public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode(type, ref buffer);
									// The call order differs from the declaration order: index,
									// then market, then product id. Only the call order affects
									// the stream.
									buffer.EncodeDecode(type, ref m_indexShopGoods );
									buffer.EncodeDecode(type, ref m_eMarket );
									// The string is last, so the two fixed-size fields come before
									// it in the stream.
									buffer.EncodeDecode(type, ref m_strProductId );
        }
    }
    public class hdTeamLevelExp : dataCommon.IBaseData
    {
        public byte m_byTeamLevel;
        public int m_nNextLevelExp;
        public byte m_byAcquirableSkillPoint;
        /// <summary>
        /// Link objects are not encoded, so after decoding they hold only what the constructor gave
        /// them.
        /// </summary>
        public dataCommon.CLinkData m_linkRewardGroup;
        public dataCommon.CLinkData m_linkPopupTextGroup;
        /// <summary>
        /// The popup text group travels as a plain string; the matching link field is never written
        /// or read here.
        /// </summary>
        public string m_strPopupTextGroup = string.Empty;

        public hdTeamLevelExp()
        {
            m_eTable = (ushort)GetTalbeType();
            // Each link gets the owner and its field name as literal text. Renaming the field does
            // not update this string.
            m_linkRewardGroup = new dataCommon.CLinkData(this, "m_linkRewardGroup");
            m_linkPopupTextGroup = new dataCommon.CLinkData(this, "m_linkPopupTextGroup");
        }

        public static dataCommon.IBaseData Allocator()
        {
            return new hdTeamLevelExp();
        }
        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_TeamLevelExp;
        }

        public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode(type, ref buffer);
									buffer.EncodeDecode(type, ref m_byTeamLevel );
									buffer.EncodeDecode(type, ref m_nNextLevelExp );
									buffer.EncodeDecode(type, ref m_byAcquirableSkillPoint );
									// Four fields go through the buffer, and neither link field is
									// among them.
									buffer.EncodeDecode(type, ref m_strPopupTextGroup );
        }
    }
    public class hdFameGrade : dataCommon.IBaseData
    {
        public string m_strFameName = string.Empty;
        /// <summary>
        /// Begin and end are separate ushort values; nothing here checks that begin is not above
        /// end.
        /// </summary>
        public ushort m_usFameBegin;
        public ushort m_usFameEnd;
        /// <summary>
        /// Color and icon are stored as plain text and encoded after the numeric range.
        /// </summary>
        public string m_strFameColor = string.Empty;
        public string m_strIconName = string.Empty;

        public hdFameGrade()
        {
            m_eTable = (ushort)GetTalbeType();
        }

        public static dataCommon.IBaseData Allocator()
        {
            return new hdFameGrade();
        }
        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_FameGrade;
        }

        public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode(type, ref buffer);
									// Order is name, begin, end, color, icon; the decoder must
									// match it exactly.
									buffer.EncodeDecode(type, ref m_strFameName );
									buffer.EncodeDecode(type, ref m_usFameBegin );
									buffer.EncodeDecode(type, ref m_usFameEnd );
									buffer.EncodeDecode(type, ref m_strFameColor );
									buffer.EncodeDecode(type, ref m_strIconName );
        }
    }
    public class hdTeamLevelPopText : dataCommon.IBaseData
    {
        /// <summary>
        /// The only field of this row besides what the base class encodes.
        /// </summary>
        public string m_strKeyValue = string.Empty;

        public hdTeamLevelPopText()
        {
            m_eTable = (ushort)GetTalbeType();
        }

        public static dataCommon.IBaseData Allocator()
        {
            return new hdTeamLevelPopText();
        }
        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_TeamLevelPopText;
        }

        public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode(type, ref buffer);
									// One string after the base fields is the whole payload for
									// this table.
									buffer.EncodeDecode(type, ref m_strKeyValue );
        }
    }
    public class hdMegaPhoneOnOff : dataCommon.IBaseData
    {
        /// <summary>
        /// Index stored in the row itself and encoded after the base fields.
        /// </summary>
        public ushort m_wIndex;
        /// <summary>
        /// Starts as null, unlike most string fields here, which start as string.Empty.
        /// </summary>
        public string m_szName;
        /// <summary>
        /// On/off held as a byte rather than a bool, so values other than 0 and 1 can be stored.
        /// </summary>
        public byte m_bIsUse;
        /// <summary>
        /// Ushort index, encoded last.
        /// </summary>
        public ushort m_wIndexCondition;

        public hdMegaPhoneOnOff()
        {
            m_eTable = (ushort)GetTalbeType();
        }

        public static dataCommon.IBaseData Allocator()
        {
            return new hdMegaPhoneOnOff();
        }
        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_MegaPhone_OnOff;
        }

        public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode(type, ref buffer);
									buffer.EncodeDecode(type, ref m_wIndex );
									buffer.EncodeDecode(type, ref m_szName );
									buffer.EncodeDecode(type, ref m_bIsUse );
									buffer.EncodeDecode(type, ref m_wIndexCondition );
        }
    }
    public class hdMegaPhoneCondition : dataCommon.IBaseData
    {
        public ushort m_wIndex;
        /// <summary>
        /// Also starts as null until assigned or decoded.
        /// </summary>
        public string m_szName;
        /// <summary>
        /// Two ints follow the name in the stream: first condition, then value.
        /// </summary>
        public int m_dCondition;
        public int m_dValue;

        public hdMegaPhoneCondition()
        {
            m_eTable = (ushort)GetTalbeType();
        }

        public static dataCommon.IBaseData Allocator()
        {
            return new hdMegaPhoneCondition();
        }
        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_MegaPhone_Condition;
        }

        public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode(type, ref buffer);
									buffer.EncodeDecode(type, ref m_wIndex );
									buffer.EncodeDecode(type, ref m_szName );
									buffer.EncodeDecode(type, ref m_dCondition );
									buffer.EncodeDecode(type, ref m_dValue );
        }
    }
    public class hdMultiTrade_Reward : dataCommon.IBaseData
    {
        public ushort m_nIndex;
        /// <summary>
        /// Three byte rates, each in 0–255. Nothing here requires them to add up to any total.
        /// </summary>
        public byte m_bMoneyRate;
        public byte m_bMoneyAndPlayerRate;
        public byte m_bPlayerRate;

        public hdMultiTrade_Reward()
        {
            m_eTable = (ushort)GetTalbeType();
        }

        public static dataCommon.IBaseData Allocator()
        {
            return new hdMultiTrade_Reward();
        }
        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_MultiTrade_Reward;
        }

        public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode(type, ref buffer);
									// Index first, then the three rates in declaration order.
									buffer.EncodeDecode(type, ref m_nIndex );
									buffer.EncodeDecode(type, ref m_bMoneyRate );
									buffer.EncodeDecode(type, ref m_bMoneyAndPlayerRate );
									buffer.EncodeDecode(type, ref m_bPlayerRate );
        }
    }
    public class hdMultiTrade_Money : dataCommon.IBaseData
    {
        public ushort m_nIndex;
        /// <summary>
        /// Held as a float even though hdMultiTrade_Grade stores its field of the same name as an
        /// int.
        /// </summary>
        public float m_fRewardType;
        /// <summary>
        /// Min and max are independent floats; nothing here checks min ≤ max.
        /// </summary>
        public float m_fAddMoneyMin;
        public float m_fAddMoneyMax;
        public float m_fBasicRate;
        public float m_fBasicCashRate1;
        public float m_fBasicCashRate2;

        public hdMultiTrade_Money()
        {
            m_eTable = (ushort)GetTalbeType();
        }

        public static dataCommon.IBaseData Allocator()
        {
            return new hdMultiTrade_Money();
        }
        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_MultiTrade_Money;
        }

        public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode(type, ref buffer);
									// Seven calls, one ushort followed by six floats, matching the
									// declaration order.
									buffer.EncodeDecode(type, ref m_nIndex );
									buffer.EncodeDecode(type, ref m_fRewardType );
									buffer.EncodeDecode(type, ref m_fAddMoneyMin );
									buffer.EncodeDecode(type, ref m_fAddMoneyMax );
									buffer.EncodeDecode(type, ref m_fBasicRate );
									buffer.EncodeDecode(type, ref m_fBasicCashRate1 );
									buffer.EncodeDecode(type, ref m_fBasicCashRate2 );
        }
    }
    public class hdMultiTrade_Age : dataCommon.IBaseData
    {
        public ushort m_nIndex;
        /// <summary>
        /// Age bounds are ints, while the rates after them are floats; the stream holds two ints
        /// and then three floats.
        /// </summary>
        public int m_nAddAgeMin;
        public int m_nAddAgeMax;
        public float m_fBasicRate;
        public float m_fAgeCashRate1;
        public float m_fAgeCashRate2;

        public hdMultiTrade_Age()
        {
            m_eTable = (ushort)GetTalbeType();
        }

        public static dataCommon.IBaseData Allocator()
        {
            return new hdMultiTrade_Age();
        }
        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_MultiTrade_Age;
        }

        public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode(type, ref buffer);
									// Index, both age bounds, then the three rates.
									buffer.EncodeDecode(type, ref m_nIndex );
									buffer.EncodeDecode(type, ref m_nAddAgeMin );
									buffer.EncodeDecode(type, ref m_nAddAgeMax );
									buffer.EncodeDecode(type, ref m_fBasicRate );
									buffer.EncodeDecode(type, ref m_fAgeCashRate1 );
									buffer.EncodeDecode(type, ref m_fAgeCashRate2 );
        }
    }
    public class hdMultiTrade_Grade : dataCommon.IBaseData
    {
        public ushort m_nIndex;
        /// <summary>
        /// Int and float fields alternate in this row, and each call uses the overload for the
        /// field's declared type.
        /// </summary>
        public int m_nRewardType;
        public int m_nAddGrade;
        public int m_nPlayerTypeRate;
        public float m_fBasicRate;
        public int m_nGrade_Avg;
        public float m_fGrade_Age;
        public int m_nCorrectionA;
        public float m_fBasicCashRate1;
        public int m_nCorrectionCashA1;
        public float m_fBasicCashRate2;
        public int m_nCorrectionCashA2;
        public int m_nTypeCashRate1;
        public int m_nTypeCashRate2;

        public hdMultiTrade_Grade()
        {
            m_eTable = (ushort)GetTalbeType();
        }

        public static dataCommon.IBaseData Allocator()
        {
            return new hdMultiTrade_Grade();
        }
        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_MultiTrade_Grade;
        }

        public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode(type, ref buffer);
									// Fourteen calls. Changing any field between int and float
									// changes the bytes written at that position and shifts
									// everything after it.
									buffer.EncodeDecode(type, ref m_nIndex );
									buffer.EncodeDecode(type, ref m_nRewardType );
									buffer.EncodeDecode(type, ref m_nAddGrade );
									buffer.EncodeDecode(type, ref m_nPlayerTypeRate );
									buffer.EncodeDecode(type, ref m_fBasicRate );
									buffer.EncodeDecode(type, ref m_nGrade_Avg );
									buffer.EncodeDecode(type, ref m_fGrade_Age );
									buffer.EncodeDecode(type, ref m_nCorrectionA );
									buffer.EncodeDecode(type, ref m_fBasicCashRate1 );
									buffer.EncodeDecode(type, ref m_nCorrectionCashA1 );
									buffer.EncodeDecode(type, ref m_fBasicCashRate2 );
									buffer.EncodeDecode(type, ref m_nCorrectionCashA2 );
									buffer.EncodeDecode(type, ref m_nTypeCashRate1 );
									// Last field of the row.
									buffer.EncodeDecode(type, ref m_nTypeCashRate2 );
        }
    }
    public class hdNation : dataCommon.IBaseData
    {
        public string m_strNationName = string.Empty;
        /// <summary>
        /// Int field encoded right after the nation name.
        /// </summary>
        public int m_nNationUnite;
        /// <summary>
        /// Byte flags, not bools, as in the other rows here.
        /// </summary>
        public byte m_byIsEnable;
        public ushort m_indexScoutRegion;
        public byte m_byIsTeamCreate;
        public string m_strFlagImg = string.Empty;
        public string m_strEnglishName = string.Empty;
        public string m_strInitial = string.Empty;
        public ushort m_indexUniformHome;
        public ushort m_indexUniformAway;
        public int m_nNameGroup;
        public string m_strInitial2 = string.Empty;
        /// <summary>
        /// Int encoded among the string fields, after m_strInitial2.
        /// </summary>
        public int m_nISO3166_1;
        public string m_strInitialUI = string.Empty;
        /// <summary>
        /// Four link fields are created in the constructor, and none of them is encoded.
        /// </summary>
        public dataCommon.CLinkData m_linkPlayer;
        public dataCommon.CLinkData m_linkClub;
        public dataCommon.CLinkData m_linkVirutalPlayerName;
        public dataCommon.CLinkData m_linkTeamColor;

        public hdNation()
        {
            m_eTable = (ushort)GetTalbeType();
            // Each link is bound to this row and its field name as literal text.
            m_linkPlayer = new dataCommon.CLinkData(this, "m_linkPlayer");
            m_linkClub = new dataCommon.CLinkData(this, "m_linkClub");
            m_linkVirutalPlayerName = new dataCommon.CLinkData(this, "m_linkVirutalPlayerName");
            m_linkTeamColor = new dataCommon.CLinkData(this, "m_linkTeamColor");
        }

        public static dataCommon.IBaseData Allocator()
        {
            return new hdNation();
        }
        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_Nation;
        }

        public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode(type, ref buffer);
									// Fourteen calls in declaration order, ending with
									// m_strInitialUI; the links are left out.
									buffer.EncodeDecode(type, ref m_strNationName );
									buffer.EncodeDecode(type, ref m_nNationUnite );
									buffer.EncodeDecode(type, ref m_byIsEnable );
									buffer.EncodeDecode(type, ref m_indexScoutRegion );
									buffer.EncodeDecode(type, ref m_byIsTeamCreate );
									buffer.EncodeDecode(type, ref m_strFlagImg );
									buffer.EncodeDecode(type, ref m_strEnglishName );
									buffer.EncodeDecode(type, ref m_strInitial );
									buffer.EncodeDecode(type, ref m_indexUniformHome );
									buffer.EncodeDecode(type, ref m_indexUniformAway );
									buffer.EncodeDecode(type, ref m_nNameGroup );
									buffer.EncodeDecode(type, ref m_strInitial2 );
									buffer.EncodeDecode(type, ref m_nISO3166_1 );
									buffer.EncodeDecode(type, ref m_strInitialUI );
        }
    }
    public class hdNationClub : dataCommon.IBaseData
    {
        /// <summary>
        /// The nation index is encoded as a ushort, but m_linkNation is not, and nothing here fills
        /// the link from the index.
        /// </summary>
        public ushort m_indexNation;
        public string m_strClubName = string.Empty;
        public byte m_byIsEnable;
        /// <summary>
        /// Byte flag encoded after m_byIsEnable.
        /// </summary>
        public byte m_byIsWorld;
        public dataCommon.CLinkData m_linkNation;
        public dataCommon.CLinkData m_linkTeamColor;

        public hdNationClub()
        {
            m_eTable = (ushort)GetTalbeType();
            m_linkNation = new dataCommon.CLinkData(this, "m_linkNation");
            m_linkTeamColor = new dataCommon.CLinkData(this, "m_linkTeamColor");
        }

        public static dataCommon.IBaseData Allocator()
        {
            return new hdNationClub();
        }
        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_NationClub;
        }

        public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode(type, ref buffer);
									// Index, club name, then the two byte flags.
									buffer.EncodeDecode(type, ref m_indexNation );
									buffer.EncodeDecode(type, ref m_strClubName );
									buffer.EncodeDecode(type, ref m_byIsEnable );
									buffer.EncodeDecode(type, ref m_byIsWorld );
        }
    }
    public class hdOfferWall : dataCommon.IBaseData
    {
        /// <summary>
        /// Parameter text starts as null. It is encoded as a string and is not parsed or checked
        /// here.
        /// </summary>
        public string m_szJsonParameter;

        public hdOfferWall()
        {
            m_eTable = (ushort)GetTalbeType();
        }

        public static dataCommon.IBaseData Allocator()
        {
            return new hdOfferWall();
        }
        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_OfferWall;
        }

        public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode(type, ref buffer);
									// The single string is the whole payload after the base
									// fields.
									buffer.EncodeDecode(type, ref m_szJsonParameter );
        }
    }
    /// <summary>
    /// Player row. hdLicensePlayer derives from it, so its encode order is also the first part of
    /// every license-player stream.
    /// </summary>
    public class hdPlayer : dataCommon.IBaseData
    {
        /// <summary>
        /// Flags are bytes. m_ePlayerType is also a byte, not an enum.
        /// </summary>
        public byte m_isEnable;
        public string m_strPlayerName = string.Empty;
        public string m_strPlayerNickName = string.Empty;
        public byte m_isTrial;
        public byte m_isScout;
        public byte m_isFa;
        public byte m_isWorldCup;
        public byte m_isWorldCupFirst;
        public byte m_isCreateTeam;
        public byte m_isRandom;
        public string m_strBigImg = string.Empty;
        public string m_strSmallImg = string.Empty;
        public byte m_ePlayerType;
        public byte m_isMulti;
        public byte m_isMegaphone;
        public dataCommon.CLinkData m_linkNation;
        public dataCommon.CLinkData m_linkTeamColor;

        /// <summary>
        /// In a derived hdLicensePlayer, this runs first and sets m_eTable to the player table id.
        /// The derived constructor then replaces that id.
        /// </summary>
        public hdPlayer()
        {
            m_eTable = (ushort)GetTalbeType();
            m_linkNation = new dataCommon.CLinkData(this, "m_linkNation");
            m_linkTeamColor = new dataCommon.CLinkData(this, "m_linkTeamColor");
        }

        public static dataCommon.IBaseData Allocator()
        {
            return new hdPlayer();
        }
        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_Player;
        }

        public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode(type, ref buffer);
									// The four strings are encoded first and the byte flags after
									// them, although m_isEnable is declared first.
									buffer.EncodeDecode(type, ref m_strPlayerName );
									buffer.EncodeDecode(type, ref m_strPlayerNickName );
									buffer.EncodeDecode(type, ref m_strBigImg );
									buffer.EncodeDecode(type, ref m_strSmallImg );
									// Eleven byte fields follow in declaration order, with
									// m_isEnable first among them.
									buffer.EncodeDecode(type, ref m_isEnable );
									buffer.EncodeDecode(type, ref m_isTrial );
									buffer.EncodeDecode(type, ref m_isScout );
									buffer.EncodeDecode(type, ref m_isFa );
									buffer.EncodeDecode(type, ref m_isWorldCup );
									buffer.EncodeDecode(type, ref m_isWorldCupFirst );
									buffer.EncodeDecode(type, ref m_isCreateTeam );
									buffer.EncodeDecode(type, ref m_isRandom );
									buffer.EncodeDecode(type, ref m_ePlayerType );
									buffer.EncodeDecode(type, ref m_isMulti );
									// Last field of this class. A derived row's own fields come
									// right after it in the stream.
									buffer.EncodeDecode(type, ref m_isMegaphone );
        }
    }
    public class hdPosition : dataCommon.IBaseData
    {
        /// <summary>
        /// Starts as POS_NONE and is replaced on decode.
        /// </summary>
        public ePositionPlayer m_ePositionPlayer = ePositionPlayer.POS_NONE;
        public string m_strPositionName = string.Empty;
        /// <summary>
        /// Int order value, encoded after the name.
        /// </summary>
        public int m_nPositionOrder;

        public hdPosition()
        {
            m_eTable = (ushort)GetTalbeType();
        }

        public static dataCommon.IBaseData Allocator()
        {
            return new hdPosition();
        }
        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_Position;
        }

        public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode(type, ref buffer);
									// Enum first, then name, then order.
									buffer.EncodeDecode(type, ref m_ePositionPlayer );
									buffer.EncodeDecode(type, ref m_strPositionName );
									buffer.EncodeDecode(type, ref m_nPositionOrder );
        }
    }
    public class hdPositionRelation : dataCommon.IBaseData
    {
        /// <summary>
        /// Same default as hdPosition: POS_NONE until decoded or assigned.
        /// </summary>
        public ePositionPlayer m_ePositionPlayer = ePositionPlayer.POS_NONE;
        public string m_strRelation = string.Empty;
        public dataCommon.CLinkData m_linkPosition;

        public hdPositionRelation()
        {
            m_eTable = (ushort)GetTalbeType();
            // The position link is set up here but never encoded, so it carries nothing across the
            // buffer.
            m_linkPosition = new dataCommon.CLinkData(this, "m_linkPosition");
        }

        public static dataCommon.IBaseData Allocator()
        {
            return new hdPositionRelation();
        }
        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_PositionRelation;
        }

        public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode(type, ref buffer);
									// Only the enum and the relation string are in the stream.
									buffer.EncodeDecode(type, ref m_ePositionPlayer );
									buffer.EncodeDecode(type, ref m_strRelation );
        }
    }
    public class hdVirtualPlayerName : dataCommon.IBaseData
    {
        /// <summary>
        /// Nation index kept as a plain ushort, with no link object.
        /// </summary>
        public ushort m_indexNation;
        public string m_strPlayerName = string.Empty;

        public hdVirtualPlayerName()
        {
            m_eTable = (ushort)GetTalbeType();
        }

        public static dataCommon.IBaseData Allocator()
        {
            return new hdVirtualPlayerName();
        }
        public static TTYPE GetTalbeType()
        {
            // The table id has a different name from the class. Code that looks rows up by TTYPE
            // must use this value.
            return TTYPE.eData_PlayerName;
        }

        public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode(type, ref buffer);
									// Index first, then the name.
									buffer.EncodeDecode(type, ref m_indexNation );
									buffer.EncodeDecode(type, ref m_strPlayerName );
        }
    }
    public class hdVirtualPlayerImg : dataCommon.IBaseData
    {
        public ushort m_indexNation;
        /// <summary>
        /// Two image path strings, both initialized empty.
        /// </summary>
        public string m_strBigImg = string.Empty;
        public string m_strSmallImg = string.Empty;

        public hdVirtualPlayerImg()
        {
            m_eTable = (ushort)GetTalbeType();
        }

        public static dataCommon.IBaseData Allocator()
        {
            return new hdVirtualPlayerImg();
        }
        public static TTYPE GetTalbeType()
        {
            // The table id name again differs from the class name.
            return TTYPE.eData_PlayerImg;
        }

        public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode(type, ref buffer);
									// Index, then big image, then small image.
									buffer.EncodeDecode(type, ref m_indexNation );
									buffer.EncodeDecode(type, ref m_strBigImg );
									buffer.EncodeDecode(type, ref m_strSmallImg );
        }
    }
    /// <summary>
    /// Extends hdPlayer, so an instance has every player field plus these, and the two link objects
    /// from the base constructor.
    /// </summary>
    public class hdLicensePlayer : hdPlayer
    {
        /// <summary>
        /// Int, although the other indexes in these rows are ushort.
        /// </summary>
        public int m_indexOriginalPlayer;
        /// <summary>
        /// Height, weight and age are bytes, each limited to 0–255.
        /// </summary>
        public byte m_byHeight;
        public byte m_byWeight;
        public byte m_byAge;
        public ushort m_wYear;
        public ushort m_indexNation;
        public ushort m_indexClub;
        public byte m_nFoot;
        public byte m_byExperienceLevel;
        /// <summary>
        /// Each boundary is a min/max pair that is encoded as two separate values, not as one
        /// object.
        /// </summary>
        public T_BOUNDARY<int> m_nExp = new T_BOUNDARY<int>();
        public ePositionPlayer m_eBestPosition = ePositionPlayer.POS_NONE;
        public float m_fAvgAbility;
        /// <summary>
        /// Position and ability structs are each passed to the buffer in one call, using the
        /// overload for their type.
        /// </summary>
        public T_stPlayerPosition m_stPosition = new T_stPlayerPosition();
        public T_stPlayerAbility m_stAbility = new T_stPlayerAbility();
        public T_BOUNDARY<byte> m_byAb_tal_Adaptable = new T_BOUNDARY<byte>();
        public T_BOUNDARY<byte> m_byAb_tal_Hardworking = new T_BOUNDARY<byte>();
        public T_BOUNDARY<byte> m_byAb_tal_Technical = new T_BOUNDARY<byte>();
        public T_BOUNDARY<byte> m_byAb_tal_Physical = new T_BOUNDARY<byte>();
        public T_BOUNDARY<byte> m_byAb_tal_Mental = new T_BOUNDARY<byte>();
        public T_BOUNDARY<byte> m_byAb_tal_InjuryFrequency = new T_BOUNDARY<byte>();
        public T_BOUNDARY<byte> m_byAb_tal_Genius = new T_BOUNDARY<byte>();
        public T_BOUNDARY<byte> m_byRetirementAge = new T_BOUNDARY<byte>();
        public T_BOUNDARY<byte> m_byDeclineAge = new T_BOUNDARY<byte>();
        public T_BOUNDARY<byte> m_byDeclineRate = new T_BOUNDARY<byte>();
        public int m_nFanCount;

        /// <summary>
        /// Runs after the hdPlayer constructor, so the final m_eTable is the license-player id
        /// rather than the player id.
        /// </summary>
        public hdLicensePlayer()
        {
            m_eTable = (ushort)GetTalbeType();
        }

        /// <summary>
        /// Hides hdPlayer.Allocator instead of overriding it. Calling Allocator through the
        /// hdPlayer type still creates an hdPlayer.
        /// </summary>
        public static new dataCommon.IBaseData Allocator()
        {
            return new hdLicensePlayer();
        }
        /// <summary>
        /// Also hides the base version. The id returned depends on the class named in the call, not
        /// on the object.
        /// </summary>
        public static new TTYPE GetTalbeType()
        {
            return TTYPE.eData_LicensePlayer;
        }

        public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer buffer)
        {
            // Calls hdPlayer.EncodeDecode, which calls the IBaseData version. The stream is base
            // fields, then the fifteen player fields, then the thirty-six calls below.
            base.EncodeDecode(type, ref buffer);
									// Nine scalars in declaration order, starting with the
									// original player index.
									buffer.EncodeDecode(type, ref m_indexOriginalPlayer );
									buffer.EncodeDecode(type, ref m_byHeight );
									buffer.EncodeDecode(type, ref m_byWeight );
									buffer.EncodeDecode(type, ref m_byAge );
									buffer.EncodeDecode(type, ref m_wYear );
									buffer.EncodeDecode(type, ref m_indexNation );
									buffer.EncodeDecode(type, ref m_indexClub );
									buffer.EncodeDecode(type, ref m_nFoot );
									buffer.EncodeDecode(type, ref m_byExperienceLevel );
									// Min before max, the same order as every boundary below.
									buffer.EncodeDecode(type, ref m_nExp.boundaryMin );
									buffer.EncodeDecode(type, ref m_nExp.boundaryMax );
									buffer.EncodeDecode(type, ref m_eBestPosition );
									buffer.EncodeDecode(type, ref m_fAvgAbility );
									// The whole struct goes through in one call, so its layout
									// comes from the buffer's handling of T_stPlayerPosition.
									buffer.EncodeDecode(type, ref m_stPosition );
									buffer.EncodeDecode(type, ref m_stAbility );
									// Ten byte boundaries follow, each as min then max, which is
									// twenty calls in all.
									buffer.EncodeDecode(type, ref m_byAb_tal_Adaptable.boundaryMin );
									buffer.EncodeDecode(type, ref m_byAb_tal_Adaptable.boundaryMax );
									buffer.EncodeDecode(type, ref m_byAb_tal_Hardworking.boundaryMin );
									buffer.EncodeDecode(type, ref m_byAb_tal_Hardworking.boundaryMax );
									buffer.EncodeDecode(type, ref m_byAb_tal_Technical.boundaryMin );
									buffer.EncodeDecode(type, ref m_byAb_tal_Technical.boundaryMax );
									buffer.EncodeDecode(type, ref m_byAb_tal_Physical.boundaryMin );
									buffer.EncodeDecode(type, ref m_byAb_tal_Physical.boundaryMax );
									buffer.EncodeDecode(type, ref m_byAb_tal_Mental.boundaryMin );
									buffer.EncodeDecode(type, ref m_byAb_tal_Mental.boundaryMax );
									buffer.EncodeDecode(type, ref m_byAb_tal_InjuryFrequency.boundaryMin );
									buffer.EncodeDecode(type, ref m_byAb_tal_InjuryFrequency.boundaryMax );
									buffer.EncodeDecode(type, ref m_byAb_tal_Genius.boundaryMin );
									buffer.EncodeDecode(type, ref m_byAb_tal_Genius.boundaryMax );
									buffer.EncodeDecode(type, ref m_byRetirementAge.boundaryMin );
									buffer.EncodeDecode(type, ref m_byRetirementAge.boundaryMax );
									buffer.EncodeDecode(type, ref m_byDeclineAge.boundaryMin );
									buffer.EncodeDecode(type, ref m_byDeclineAge.boundaryMax );
									buffer.EncodeDecode(type, ref m_byDeclineRate.boundaryMin );
									buffer.EncodeDecode(type, ref m_byDeclineRate.boundaryMax );
									// Fan count is the last value of a license-player row.
									buffer.EncodeDecode(type, ref m_nFanCount );
        }
    }
    public class hdCreatePlayerCount : dataCommon.IBaseData
    {
        /// <summary>
        /// Formation name followed by sixteen int counts, one per position field.
        /// </summary>
        public string m_strFormationName = string.Empty;
        /// <summary>
        /// Each count is an int with no range check here; negative values are stored as given.
        /// </summary>
        public int m_nGKCount;
        public int m_nDLCount;
        public int m_nDCCount;
        public int m_nDRCount;
        public int m_nWBLCount;
        public int m_nDMCount;
        public int m_nWBRCount;
        public int m_nMLCount;
        public int m_nMCCount;
        public int m_nMRCount;
        public int m_nAMLCount;
        public int m_nAMCCount;
        public int m_nAMRCount;
        public int m_nLWFCount;
        public int m_nSTCount;
        public int m_nRWFCount;

        public hdCreatePlayerCount()
        {
            m_eTable = (ushort)GetTalbeType();
        }

        public static dataCommon.IBaseData Allocator()
        {
            return new hdCreatePlayerCount();
        }
        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_CreatePlayerCount;
        }

        public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode(type, ref buffer);
									// The name goes first, then the counts in declaration order.
									buffer.EncodeDecode(type, ref m_strFormationName );
									// Sixteen count calls follow, from GK through RWF. A decoder
									// must read them in this exact sequence.
									buffer.EncodeDecode(type, ref m_nGKCount );
									buffer.EncodeDecode(type, ref m_nDLCount );
									buffer.EncodeDecode(type, ref m_nDCCount );
									buffer.EncodeDecode(type, ref m_nDRCount );
									buffer.EncodeDecode(type, ref m_nWBLCount );
									buffer.EncodeDecode(type, ref m_nDMCount );
									buffer.EncodeDecode(type, ref m_nWBRCount );
									buffer.EncodeDecode(type, ref m_nMLCount );
									buffer.EncodeDecode(type, ref m_nMCCount );
									buffer.EncodeDecode(type, ref m_nMRCount );
									buffer.EncodeDecode(type, ref m_nAMLCount );
									buffer.EncodeDecode(type, ref m_nAMCCount );
									buffer.EncodeDecode(type, ref m_nAMRCount );
									buffer.EncodeDecode(type, ref m_nLWFCount );
									buffer.EncodeDecode(type, ref m_nSTCount );
									buffer.EncodeDecode(type, ref m_nRWFCount );
        }
    }
}
