/*
 * Defines record types derived from netCustomBase that nest inside packets or inside packetVector
 * lists. Unlike the packets, they have no packet id, and their static Allocator returns object
 * instead of netPacketBase. Each carries an m_constStructName constant equal to its class name,
 * the same style as the element names passed to packetVector constructors, such as
 * "T_stSkill_Info" or "T_stSeasonInfo". EncodeDecode reads or writes fields in call order, which
 * sometimes differs from declaration order. Composite records encode an embedded record in place
 * before their vectors. T_stFriend_Attribute extends T_stFriend_Info by encoding the base fields
 * first and then appending one field.
 */
namespace contentsBase
{
    using System.Runtime.CompilerServices;
    using utilCommon;

    /// <summary>
    /// Its wire form is the full T_stFriend_Info layout followed by one ushort, so decoding one of
    /// these as a plain T_stFriend_Info would leave that ushort unread.
    /// </summary>
    public class T_stFriend_Attribute : T_stFriend_Info
    {
        /// <summary>
        /// Hides the base constant of the same name; reading it through the T_stFriend_Info type
        /// still yields "T_stFriend_Info".
        /// </summary>
        public const string m_constStructName = "T_stFriend_Attribute";
        public ushort m_indexManagerAttribute;

        public static object Allocator() => 
            new T_stFriend_Attribute();

        public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer sendBuffer)
        {
            // Base fields go first; moving the base call after the extra field would put
            // m_indexManagerAttribute ahead of the team serial and change the layout.
            base.EncodeDecode(eType, ref sendBuffer);
            sendBuffer.EncodeDecode<ushort>(eType, ref this.m_indexManagerAttribute);
        }
    }

    public class T_stFriend_Info : netCustomBase
    {
        public const string m_constStructName = "T_stFriend_Info";
        public long m_serialTeam;
        public string m_strTeamName = string.Empty;
        public byte m_byTeamLevel;
        public ushort m_indexEmblem;
        public ushort m_indexNation;
        public string m_strManagerName = string.Empty;
        public ushort m_indexManagerImg;
        public eFriendJoinType m_eFriendJoinType;
        /// <summary>
        /// Starts as eSns_Guest until a caller or a decode overwrites it.
        /// </summary>
        public eSnsVender m_eSnsVender = eSnsVender.eSns_Guest;
        public string m_strSNS_Unique = string.Empty;
        /// <summary>
        /// Each record gets its own date instances, so records never share a date object.
        /// </summary>
        public T_MINIDATETIME m_dateCreated = new T_MINIDATETIME();
        public T_MINIDATETIME m_dateLastJoined = new T_MINIDATETIME();
        /// <summary>
        /// Held in a byte rather than a bool, matching the byte-width field on the wire.
        /// </summary>
        public byte m_byIsEnableFriendlyMatch;

        public static object Allocator() => 
            new T_stFriend_Info();

        public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer sendBuffer)
        {
            // All thirteen fields are encoded in declaration order, from team serial down to the
            // friendly-match byte.
            sendBuffer.EncodeDecode<long>(eType, ref this.m_serialTeam);
            sendBuffer.EncodeDecode<string>(eType, ref this.m_strTeamName);
            sendBuffer.EncodeDecode<byte>(eType, ref this.m_byTeamLevel);
            sendBuffer.EncodeDecode<ushort>(eType, ref this.m_indexEmblem);
            sendBuffer.EncodeDecode<ushort>(eType, ref this.m_indexNation);
            sendBuffer.EncodeDecode<string>(eType, ref this.m_strManagerName);
            sendBuffer.EncodeDecode<ushort>(eType, ref this.m_indexManagerImg);
            sendBuffer.EncodeDecode<eFriendJoinType>(eType, ref this.m_eFriendJoinType);
            sendBuffer.EncodeDecode<eSnsVender>(eType, ref this.m_eSnsVender);
            sendBuffer.EncodeDecode<string>(eType, ref this.m_strSNS_Unique);
            sendBuffer.EncodeDecode<T_MINIDATETIME>(eType, ref this.m_dateCreated);
            sendBuffer.EncodeDecode<T_MINIDATETIME>(eType, ref this.m_dateLastJoined);
            sendBuffer.EncodeDecode<byte>(eType, ref this.m_byIsEnableFriendlyMatch);
        }
    }

    /// <summary>
    /// Shares field names with T_stFriend_Info but not its layout: the emblem comes before the team
    /// name and the nation index comes last.
    /// </summary>
    public class T_stFriend_RegularLeague_Info : netCustomBase
    {
        public const string m_constStructName = "T_stFriend_RegularLeague_Info";
        public long m_serialTeam;
        public ushort m_indexEmblem;
        public string m_strTeamName = string.Empty;
        public byte m_byRegularLeagueLevel;
        /// <summary>
        /// Goals, concs, wins, draws and loses are each ushorts ranging 0 to 65535, encoded in that
        /// order.
        /// </summary>
        public ushort m_usGoals;
        public ushort m_usConcs;
        public ushort m_usWins;
        public ushort m_usDraws;
        public ushort m_usLoses;
        public ushort m_indexNation;

        public static object Allocator() => 
            new T_stFriend_RegularLeague_Info();

        /// <summary>
        /// Order matches declaration, so a new field added at the end of the list should also be
        /// encoded at the end.
        /// </summary>
        public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer sendBuffer)
        {
            sendBuffer.EncodeDecode<long>(eType, ref this.m_serialTeam);
            sendBuffer.EncodeDecode<ushort>(eType, ref this.m_indexEmblem);
            sendBuffer.EncodeDecode<string>(eType, ref this.m_strTeamName);
            sendBuffer.EncodeDecode<byte>(eType, ref this.m_byRegularLeagueLevel);
            sendBuffer.EncodeDecode<ushort>(eType, ref this.m_usGoals);
            sendBuffer.EncodeDecode<ushort>(eType, ref this.m_usConcs);
            sendBuffer.EncodeDecode<ushort>(eType, ref this.m_usWins);
            sendBuffer.EncodeDecode<ushort>(eType, ref this.m_usDraws);
            sendBuffer.EncodeDecode<ushort>(eType, ref this.m_usLoses);
            sendBuffer.EncodeDecode<ushort>(eType, ref this.m_indexNation);
        }
    }

    /// <summary>
    /// Fields and encoding order are identical to T_stSkill_Usable, so bytes written by one decode
    /// as the other.
    /// </summary>
    public class T_stFriend_Skill : netCustomBase
    {
        public const string m_constStructName = "T_stFriend_Skill";
        /// <summary>
        /// The embedded record is created up front so EncodeDecode always has an object to fill or
        /// write.
        /// </summary>
        public T_stFriend_Info m_infoFriend = new T_stFriend_Info();
        public packetVector m_vecSkill = new packetVector("T_stSkill_Info");

        public static object Allocator() => 
            new T_stFriend_Skill();

        public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer sendBuffer)
        {
            // The friend record is encoded in place, then the vector of T_stSkill_Info entries.
            sendBuffer.EncodeDecode<T_stFriend_Info>(eType, ref this.m_infoFriend);
            sendBuffer.EncodeDecode<packetVector>(eType, ref this.m_vecSkill);
        }
    }

    public class T_stGameInfo : netCustomBase
    {
        public const string m_constStructName = "T_stGameInfo";
        public long m_serialGame;
        public string m_strGameName = string.Empty;
        public eGameType m_eGameType;
        public eStatusGame m_eStatusGame;

        public static object Allocator() => 
            new T_stGameInfo();

        /// <summary>
        /// Long serial, then the name string, then two enums, in declaration order.
        /// </summary>
        public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode<long>(eType, ref this.m_serialGame);
            netBuffer.EncodeDecode<string>(eType, ref this.m_strGameName);
            netBuffer.EncodeDecode<eGameType>(eType, ref this.m_eGameType);
            netBuffer.EncodeDecode<eStatusGame>(eType, ref this.m_eStatusGame);
        }
    }

    public class T_stGameSpecNjoinGroup : netCustomBase
    {
        public const string m_constStructName = "T_stGameSpecNjoinGroup";
        public long m_serialGame;
        public ushort m_usStageIdx;
        public ushort m_usGroupCount;
        public byte m_byIsLeague;
        public byte m_byIsFinished;
        /// <summary>
        /// A long team serial placed between the byte fields and the group number.
        /// </summary>
        public long m_joinSerialTeam;
        public ushort m_usJoinGroupNumber;

        public static object Allocator() => 
            new T_stGameSpecNjoinGroup();

        /// <summary>
        /// Order matches declaration: serial, two ushorts, two byte fields, the joined team serial,
        /// then the joined group number.
        /// </summary>
        public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode<long>(eType, ref this.m_serialGame);
            netBuffer.EncodeDecode<ushort>(eType, ref this.m_usStageIdx);
            netBuffer.EncodeDecode<ushort>(eType, ref this.m_usGroupCount);
            netBuffer.EncodeDecode<byte>(eType, ref this.m_byIsLeague);
            netBuffer.EncodeDecode<byte>(eType, ref this.m_byIsFinished);
            netBuffer.EncodeDecode<long>(eType, ref this.m_joinSerialTeam);
            netBuffer.EncodeDecode<ushort>(eType, ref this.m_usJoinGroupNumber);
        }
    }

    public class T_stInterview_History : netCustomBase
    {
        public const string m_constStructName = "T_stInterview_History";
        public ushort m_indexInterview;
        public byte m_byAnswerNumber;
        /// <summary>
        /// Two general long parameters, each signed 64-bit, sent in numeric order.
        /// </summary>
        public long m_n64Param01;
        public long m_n64Param02;
        public T_MINIDATETIME m_dateInterview = new T_MINIDATETIME();
        public byte m_byIsSave;

        public static object Allocator() => 
            new T_stInterview_History();

        /// <summary>
        /// The interview date is encoded after both long parameters and before the closing byte.
        /// </summary>
        public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer sendBuffer)
        {
            sendBuffer.EncodeDecode<ushort>(eType, ref this.m_indexInterview);
            sendBuffer.EncodeDecode<byte>(eType, ref this.m_byAnswerNumber);
            sendBuffer.EncodeDecode<long>(eType, ref this.m_n64Param01);
            sendBuffer.EncodeDecode<long>(eType, ref this.m_n64Param02);
            sendBuffer.EncodeDecode<T_MINIDATETIME>(eType, ref this.m_dateInterview);
            sendBuffer.EncodeDecode<byte>(eType, ref this.m_byIsSave);
        }
    }

    public class T_stInvitedFacebook : netCustomBase
    {
        public const string m_constStructName = "T_stInvitedFacebook";
        public string m_strSNS_Unique = string.Empty;

        public static object Allocator() => 
            new T_stInvitedFacebook();

        public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer sendBuffer)
        {
            sendBuffer.EncodeDecode<string>(eType, ref this.m_strSNS_Unique);
        }
    }

    public class T_stItem : netCustomBase
    {
        public const string m_constStructName = "T_stItem";
        public ushort m_indexItem;
        /// <summary>
        /// Encoded as a signed short, so the amount ranges from -32768 to 32767 while the item
        /// index is unsigned.
        /// </summary>
        public short m_usAmounts;

        public static object Allocator() => 
            new T_stItem();

        public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode<ushort>(eType, ref this.m_indexItem);
            netBuffer.EncodeDecode<short>(eType, ref this.m_usAmounts);
        }
    }

    public class T_stItem_Use : netCustomBase
    {
        public const string m_constStructName = "T_stItem_Use";
        public eSkillSlot m_eSlot;
        public ushort m_indexItem;

        public static object Allocator() => 
            new T_stItem_Use();

        public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer)
        {
            // The slot enum is encoded before the item index.
            netBuffer.EncodeDecode<eSkillSlot>(eType, ref this.m_eSlot);
            netBuffer.EncodeDecode<ushort>(eType, ref this.m_indexItem);
        }
    }

    public class T_stItemRemainBuyCount : netCustomBase
    {
        public const string m_constStructName = "T_stItemRemainBuyCount";
        public ushort m_indexShopGoods;
        /// <summary>
        /// A ushort count, so it cannot go below zero or above 65535.
        /// </summary>
        public ushort m_usRemainBuyCounts;

        public static object Allocator() => 
            new T_stItemRemainBuyCount();

        public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode<ushort>(eType, ref this.m_indexShopGoods);
            netBuffer.EncodeDecode<ushort>(eType, ref this.m_usRemainBuyCounts);
        }
    }

    /// <summary>
    /// Same layout as T_stFriend_Skill: an embedded T_stFriend_Info followed by a T_stSkill_Info
    /// vector.
    /// </summary>
    public class T_stSkill_Usable : netCustomBase
    {
        public const string m_constStructName = "T_stSkill_Usable";
        public T_stFriend_Info m_infoFriend = new T_stFriend_Info();
        public packetVector m_vecSkill = new packetVector("T_stSkill_Info");

        public static object Allocator() => 
            new T_stSkill_Usable();

        public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer sendBuffer)
        {
            sendBuffer.EncodeDecode<T_stFriend_Info>(eType, ref this.m_infoFriend);
            sendBuffer.EncodeDecode<packetVector>(eType, ref this.m_vecSkill);
        }
    }

    public class T_stBillingParam : netCustomBase
    {
        public const string m_constStructName = "T_stBillingParam";
        public eMarket m_eMarket;
        public string m_strAppId;
        public string m_strOrderId;
        public string m_strProductId;
        public string m_strReceipt;
        public string m_strSignature;

        public static object Allocator() => 
            new T_stBillingParam();

        /// <summary>
        /// The market enum is encoded first, then the five strings in declaration order, ending
        /// with the signature.
        /// </summary>
        public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode<eMarket>(eType, ref this.m_eMarket);
            netBuffer.EncodeDecode<string>(eType, ref this.m_strAppId);
            netBuffer.EncodeDecode<string>(eType, ref this.m_strOrderId);
            netBuffer.EncodeDecode<string>(eType, ref this.m_strProductId);
            netBuffer.EncodeDecode<string>(eType, ref this.m_strReceipt);
            netBuffer.EncodeDecode<string>(eType, ref this.m_strSignature);
        }
    }

    public class T_stMainInfo : netCustomBase
    {
        public const string m_constStructName = "T_stMainInfo";
        public T_stTeamInfoBasic m_stMyTeam = new T_stTeamInfoBasic();
        /// <summary>
        /// The element type is named "BYTE" rather than a T_st struct name.
        /// </summary>
        public packetVector m_vecLevelUp = new packetVector("BYTE");
        public packetVector m_vecSeason = new packetVector("T_stSeasonInfo");

        public static object Allocator() => 
            new T_stMainInfo();

        public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer sendBuffer)
        {
            // The team record is written in place, then the level-up vector, then the season
            // vector, in that fixed sequence.
            sendBuffer.EncodeDecode<T_stTeamInfoBasic>(eType, ref this.m_stMyTeam);
            sendBuffer.EncodeDecode<packetVector>(eType, ref this.m_vecLevelUp);
            sendBuffer.EncodeDecode<packetVector>(eType, ref this.m_vecSeason);
        }
    }

    public class T_stNotifyAuction : netCustomBase
    {
        public const string m_constStructName = "T_stNotifyAuction";
        public eAuctionType m_eAuctionType;
        public T_MINIDATETIME m_dateBegin = new T_MINIDATETIME();
        public T_MINIDATETIME m_dateEnd = new T_MINIDATETIME();

        public static object Allocator() => 
            new T_stNotifyAuction();

        public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer sendBuffer)
        {
            // The auction type precedes both dates, and the begin date precedes the end date.
            sendBuffer.EncodeDecode<eAuctionType>(eType, ref this.m_eAuctionType);
            sendBuffer.EncodeDecode<T_MINIDATETIME>(eType, ref this.m_dateBegin);
            sendBuffer.EncodeDecode<T_MINIDATETIME>(eType, ref this.m_dateEnd);
        }
    }

    public class T_stNotifyBoolean : netCustomBase
    {
        public const string m_constStructName = "T_stNotifyBoolean";
        public eNotifiyType m_eNotifiyType;
        /// <summary>
        /// A byte value sent after the notify type, not a bool.
        /// </summary>
        public byte m_isTrue;

        public static object Allocator() => 
            new T_stNotifyBoolean();

        public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer sendBuffer)
        {
            sendBuffer.EncodeDecode<eNotifiyType>(eType, ref this.m_eNotifiyType);
            sendBuffer.EncodeDecode<byte>(eType, ref this.m_isTrue);
        }
    }

    public class T_stNotifyPost : netCustomBase
    {
        public const string m_constStructName = "T_stNotifyPost";
        public eRewardType m_eRewardType;
        public eRewardReason m_eRewardReason;

        public static object Allocator() => 
            new T_stNotifyPost();

        public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer sendBuffer)
        {
            // The reward type precedes the reward reason.
            sendBuffer.EncodeDecode<eRewardType>(eType, ref this.m_eRewardType);
            sendBuffer.EncodeDecode<eRewardReason>(eType, ref this.m_eRewardReason);
        }
    }

    public class T_stSeasonInfo : netCustomBase
    {
        public const string m_constStructName = "T_stSeasonInfo";
        /// <summary>
        /// The serial here is a 32-bit int, unlike the long serials used for teams and games.
        /// </summary>
        public int m_serialSeason;
        public eStatusSeason m_eStatusSeason;
        public ushort m_usStatusNewSeason;
        public ushort m_usStatusEndSeason;
        public int m_nYear;
        public ushort m_usSeqInYear;
        /// <summary>
        /// Declared last but encoded third.
        /// </summary>
        public T_MINIDATETIME m_timeCreated = new T_MINIDATETIME();

        public static object Allocator() => 
            new T_stSeasonInfo();

        public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer sendBuffer)
        {
            sendBuffer.EncodeDecode<int>(eType, ref this.m_serialSeason);
            sendBuffer.EncodeDecode<eStatusSeason>(eType, ref this.m_eStatusSeason);
            // The creation time is encoded right after the status enum and before the two ushort
            // status values; following declaration order instead would misread every field after
            // the status.
            sendBuffer.EncodeDecode<T_MINIDATETIME>(eType, ref this.m_timeCreated);
            sendBuffer.EncodeDecode<ushort>(eType, ref this.m_usStatusNewSeason);
            sendBuffer.EncodeDecode<ushort>(eType, ref this.m_usStatusEndSeason);
            sendBuffer.EncodeDecode<int>(eType, ref this.m_nYear);
            // The year is a signed 32-bit int and the in-year sequence is a ushort, and they are
            // the last two fields read.
            sendBuffer.EncodeDecode<ushort>(eType, ref this.m_usSeqInYear);
        }
    }
}
