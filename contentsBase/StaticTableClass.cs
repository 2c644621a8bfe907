/*
 * Declares rows of static data tables alongside packet pairs. The tables cover real events with
 * their steps and talkers, effects, and named config values; the packets cover in-game player
 * ranks, player records and team creation. Each table row sets its table id in the constructor and
 * writes the base fields before its own in EncodeDecode. A row may hold CLinkData fields that are
 * built in the constructor but never encoded. Packets take ids from PACKET_TYPE, and the
 * EncodeDecode call order is their wire layout.
 */
using System;
using netCommon;
using dataCommon;
using utilCommon;
namespace contentsBase
{
    #region TABLE 이벤트 기본

	public class hdRealEvent_Event : IBaseData
	{
		public float m_fRatoGeneration;
		public int m_nAnswerMinutes;
		public int m_nConditionType;
		public int m_nConditionParam1;
		public int m_nConditionParam2;
		public int m_nConditionParam3;

		public string m_strRealEventName = "";
		public CLinkData m_linkStep = null;
		public CLinkData m_linkTalker = null;

		public static IBaseData Allocator() { return new hdRealEvent_Event(); }
        public static TTYPE GetTalbeType() { return TTYPE.eData_RealEvent_Event; }

		public hdRealEvent_Event()
		{
			// Stores this row's table id, taken from the static GetTalbeType, as the ushort the
			// base class keeps. The same pattern appears in every table row here.
			m_eTable = (ushort)GetTalbeType();

			// Each link gets its owner row and a string equal to its own field name, so keep the
			// two in step if the field is renamed. Links are not written by EncodeDecode.
			m_linkStep = new CLinkData(this, "m_linkStep");
			m_linkTalker = new CLinkData(this, "m_linkTalker");
		}

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode(type, ref buffer);
			// The name is encoded first even though it is declared after the numeric fields; the
			// encoded order, not the declaration order, defines the record.
			buffer.EncodeDecode(type, ref		m_strRealEventName);
			buffer.EncodeDecode(type, ref		m_fRatoGeneration);
			buffer.EncodeDecode(type, ref		m_nAnswerMinutes);
			buffer.EncodeDecode(type, ref		m_nConditionType);
			buffer.EncodeDecode(type, ref		m_nConditionParam1);
			buffer.EncodeDecode(type, ref		m_nConditionParam2);
			buffer.EncodeDecode(type, ref		m_nConditionParam3);
		}
	}

    public class hdRealEvent_Step : IBaseData
    {
		public UInt16 m_indexRealEvent;
		public int m_nEventStep;
		public int m_nStepType;
		public UInt16 m_indexTalker;
		public int m_nAnswerNumber;
		public int m_nIsViabvle;
		public int m_nRewardCost;
		public UInt16 m_indexRewardTalker;
		public UInt16 m_indexRewardGroup;

		public string m_strMessage = "";
		public string m_strResource = "";
		public string m_strEmoticon = "";
		public CLinkData m_linkRewardGroup = null;

		public static IBaseData Allocator() { return new hdRealEvent_Step(); }
        public static TTYPE GetTalbeType() { return TTYPE.eData_RealEvent_Step; }

		public hdRealEvent_Step()
        {
   			m_eTable = (ushort)GetTalbeType();

			// This is the only link of a step row, and like every link it stays out of the encoded
			// record.
			m_linkRewardGroup = new CLinkData(this, "m_linkRewardGroup");
        }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
        {
            // Widths are mixed: the event index and the two talker indexes are 16-bit and the
            // other numbers 32-bit, so changing a field's type shifts every later offset.
            base.EncodeDecode(type, ref buffer);
			buffer.EncodeDecode(type, ref	m_indexRealEvent);
			buffer.EncodeDecode(type, ref	m_nEventStep);
			buffer.EncodeDecode(type, ref	m_nStepType);
			buffer.EncodeDecode(type, ref	m_indexTalker);
			buffer.EncodeDecode(type, ref	m_nAnswerNumber);
			buffer.EncodeDecode(type, ref	m_nIsViabvle);
			buffer.EncodeDecode(type, ref	m_nRewardCost);
			buffer.EncodeDecode(type, ref	m_indexRewardTalker);
			buffer.EncodeDecode(type, ref	m_indexRewardGroup); //hdRealEventAward
			buffer.EncodeDecode(type, ref	m_strMessage);
			buffer.EncodeDecode(type, ref	m_strResource);
			buffer.EncodeDecode(type, ref	m_strEmoticon);
		}
	}

    public class hdRealEvent_Talker : IBaseData
    {
		public UInt16 m_indexRealEvent;
		public UInt16 m_indexTalker;
		public int m_nTalkerType;
		public int m_nTalkerParam1;
		public int m_nTalkerParam2;
		public int m_nTalkerParam3;

		public static IBaseData Allocator() { return new hdRealEvent_Talker(); }
        public static TTYPE GetTalbeType() { return TTYPE.eData_RealEvent_Talker; }

		/// <summary>
		/// Talker rows have no links, so the constructor only sets the table id.
		/// </summary>
		public hdRealEvent_Talker()
        {
   			m_eTable = (ushort)GetTalbeType();
        }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode(type, ref buffer);

			// The record starts with the event index and the talker index, both 16-bit, followed
			// by a type and three integer parameters.
			buffer.EncodeDecode(type, ref	m_indexRealEvent);
			buffer.EncodeDecode(type, ref	m_indexTalker);
			buffer.EncodeDecode(type, ref	m_nTalkerType);
			buffer.EncodeDecode(type, ref	m_nTalkerParam1);
			buffer.EncodeDecode(type, ref	m_nTalkerParam2);
			buffer.EncodeDecode(type, ref	m_nTalkerParam3);
        }
    }
	#endregion
    #region TABLE 이벤트 기본

    #region Statistics_N_Victories
	public class CPT_STATISTICS_UB_RQ_PLAYER_RANKS_INGAME : netPacketBase
	{
		public Int64 m_keyRoute;
		public Int64 m_serialGame;
		public eCategoryPlayerRank m_eCategoryPlayerRank;

		/// <summary>
		/// This packet and the other statistics and team-creation packets below take their ids from
		/// PACKET_TYPE rather than the world packet enum.
		/// </summary>
		public override int GetPacketType() { return (int)PACKET_TYPE.EPT_STATISTICS_UB_RQ_PLAYER_RANKS_INGAME; }
		public static netPacketBase Allocator() { return new CPT_STATISTICS_UB_RQ_PLAYER_RANKS_INGAME(); }
		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode(type, ref m_keyRoute);
			netBuffer.EncodeDecode(type, ref m_serialGame);
			netBuffer.EncodeDecode(type, ref m_eCategoryPlayerRank);
		}
	}

	public class CPT_STATISTICS_UB_RS_PLAYER_RANKS_INGAME : netPacketBase
	{
		public ERRORCODE_PACKET m_eErrorCode;
		public Int64 m_keyRoute;
		public Int64 m_serialGame;
		/// <summary>
		/// Holds one entry per ranked player in the T_stStatistics_PlayerRanksInGame layout. Like
		/// the request, the response also carries a game serial.
		/// </summary>
		public packetVector m_vecRank = new packetVector("T_stStatistics_PlayerRanksInGame");


		public override int GetPacketType() { return (int)PACKET_TYPE.EPT_STATISTICS_UB_RS_PLAYER_RANKS_INGAME; }
		public static netPacketBase Allocator() { return new CPT_STATISTICS_UB_RS_PLAYER_RANKS_INGAME(); }
		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode(type, ref m_eErrorCode);
			netBuffer.EncodeDecode(type, ref m_keyRoute);
			netBuffer.EncodeDecode(type, ref m_serialGame);
			netBuffer.EncodeDecode(type, ref m_vecRank);
		}
	}
	#endregion

	#region Statistics_Player_Record

	public class CPT_STATISTICS_UB_RQ_PLAYER_RECORD : netPacketBase
	{
		public Int64 m_keyRoute;
		/// <summary>
		/// The player list is sent as an XML string. The default is an empty root element, so an
		/// unfilled request still sends well-formed XML.
		/// </summary>
		public string m_xmlPlayers = "<root/>";
		/// <summary>
		/// The season flag is stored as a byte and defaults to the current-season value of
		/// TotalRankSeason; the response carries the same kind of flag.
		/// </summary>
		public byte m_byIsCurrentSeason = (byte)TotalRankSeason.Current;

		public override int GetPacketType() { return (int)PACKET_TYPE.EPT_STATISTICS_UB_RQ_PLAYER_RECORD; }
		public static netPacketBase Allocator() { return new CPT_STATISTICS_UB_RQ_PLAYER_RECORD(); }
		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode(type, ref m_keyRoute);
			netBuffer.EncodeDecode(type, ref m_xmlPlayers);
			netBuffer.EncodeDecode(type, ref m_byIsCurrentSeason);
		}
	}

	public class CPT_STATISTICS_UB_RS_PLAYER_RECORD : netPacketBase
	{
		public ERRORCODE_PACKET m_eErrorCode;
		public Int64 m_keyRoute;
		public packetVector m_vecRecord = new packetVector("T_stStatistics_PlayerRecord");
		/// <summary>
		/// A second vector, separate from the per-player records, with entries of the top-rank
		/// count type. It is encoded right after the records and before the season byte.
		/// </summary>
		public packetVector m_vecTopCounts = new packetVector("T_stStatistics_PlayerRecord_TopRanks");
		public byte m_byIsCurrentSeason = (byte)TotalRankSeason.Current;

		public override int GetPacketType() { return (int)PACKET_TYPE.EPT_STATISTICS_UB_RS_PLAYER_RECORD; }
		public static netPacketBase Allocator() { return new CPT_STATISTICS_UB_RS_PLAYER_RECORD(); }
		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode(type, ref m_eErrorCode);
			netBuffer.EncodeDecode(type, ref m_keyRoute);
			netBuffer.EncodeDecode(type, ref m_vecRecord);
			netBuffer.EncodeDecode(type, ref m_vecTopCounts);
			netBuffer.EncodeDecode(type, ref m_byIsCurrentSeason);
		}
	}
	#endregion
    #endregion
    #region TABLE 이펙트

    public class hdEffect : IBaseData
    {
		public byte m_byEffectLevel;
		public eEffectType m_eEffectType;
		public float m_fParam01;
		public float m_fParam02;
		public float m_fParam03;

		public string m_strDesc = "";
		public string m_strTooltip = "";
		/// <summary>
		/// Declared after the strings and encoded after them too, as the last field of the row.
		/// </summary>
		public byte m_byRequireSkillPoint;

		public CLinkData m_linkSkill = null;
		public CLinkData m_linkItem = null;

		public static IBaseData Allocator() { return new hdEffect(); }
		public static TTYPE GetTalbeType() { return TTYPE.eData_Effect; }

		public hdEffect()
		{
			m_eTable = (ushort)GetTalbeType();

			// Links to skill and item rows are created with their field names and, like other
			// links, are not encoded.
			m_linkSkill = new CLinkData(this, "m_linkSkill");
			m_linkItem = new CLinkData(this, "m_linkItem");
		}

		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
		{
			base.EncodeDecode(type, ref buffer);
			buffer.EncodeDecode(type, ref m_byEffectLevel);
			buffer.EncodeDecode(type, ref m_eEffectType);
			buffer.EncodeDecode(type, ref m_fParam01);
			buffer.EncodeDecode(type, ref m_fParam02);
			buffer.EncodeDecode(type, ref m_fParam03);
			buffer.EncodeDecode(type, ref m_strDesc);
			buffer.EncodeDecode(type, ref m_strTooltip);
			buffer.EncodeDecode(type, ref m_byRequireSkillPoint);
		}
	}

	#endregion
	#region TABLE 시스템 상수

    /// <summary>
    /// Row of named constants. Each row carries both a float and a string value plus a category and
    /// a description, so one table can hold both numeric and text settings.
    /// </summary>
    public class hdConfigValue : IBaseData
    {
		public string m_strName = "";
		public string m_strCatergory = "";
		public float m_fValue;
		public string m_strValue = "";
		public string m_strDesc = "";

		public static IBaseData Allocator() { return new hdConfigValue(); }
		public static TTYPE GetTalbeType() { return TTYPE.eData_Config_Value; }

        public hdConfigValue()
        {
			m_eTable = (ushort)GetTalbeType();
        }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode(type, ref buffer);
			buffer.EncodeDecode(type, ref m_strName);
			buffer.EncodeDecode(type, ref m_strCatergory);
			buffer.EncodeDecode(type, ref m_fValue);
			buffer.EncodeDecode(type, ref m_strValue);
			buffer.EncodeDecode(type, ref m_strDesc);
        }
    }

	#endregion

	#region NetPacket
	public class CPT_TEAMCREATE_UB_RQ_PLAYERS : netPacketBase
	{
		public Int64				m_keyRoute;
		public UInt16				m_indexFormation;
		/// <summary>
		/// This is a byte despite the n prefix, so a nation code must fit in 0 to 255.
		/// </summary>
		public byte					m_nProtoNation;		// 국가 코드
		/// <summary>
		/// Encoded as a full 32-bit value after the nation byte.
		/// </summary>
		public UInt32				m_isStarterPack;	// 스타터 팩 설정 (0 : 미사용, 1 : 사용)

		public override int GetPacketType() { return (int)PACKET_TYPE.EPT_TEAMCREATE_UB_RQ_PLAYERS; }
		public static netPacketBase Allocator() { return new CPT_TEAMCREATE_UB_RQ_PLAYERS(); }
		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode(type, ref m_keyRoute);
			netBuffer.EncodeDecode(type, ref m_indexFormation);
			netBuffer.EncodeDecode(type, ref m_nProtoNation);
			netBuffer.EncodeDecode(type, ref m_isStarterPack);
		}
	}

	public class CPT_TEAMCREATE_UB_RS_PLAYERS : netPacketBase
	{
		/// <summary>
		/// Holds one T_stPlayerInfo per created team player.
		/// </summary>
		public packetVector listCreateTeamPlayerInfo = new packetVector("T_stPlayerInfo");
		public ERRORCODE_PACKET m_eErrorCode;

		public override int GetPacketType() { return (int)PACKET_TYPE.EPT_TEAMCREATE_UB_RS_PLAYERS; }
		public static netPacketBase Allocator() { return new CPT_TEAMCREATE_UB_RS_PLAYERS(); }
		/// <summary>
		/// Encodes the player list before the error code, the reverse of the usual error-first
		/// order, so a decoder must read the list first.
		/// </summary>
		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode(type, ref listCreateTeamPlayerInfo);
			netBuffer.EncodeDecode(type, ref m_eErrorCode);
		}
	}
	#endregion
}
