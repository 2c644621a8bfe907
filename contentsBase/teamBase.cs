/*
 * Declares the network records for team data: basic info, win-loss record, per-competition
 * history, detailed views of one's own or another team, player and team tactics, and uniform or
 * emblem choices. Each class pairs a static Allocator with an EncodeDecode override whose call
 * order fixes the wire layout for both directions. Larger records nest smaller ones:
 * T_stTeamInfoDetail encodes a T_stTeamInfoBasic, and T_stTeamInfoDetailMy and
 * T_stTeamInfoDetailOther extend it by encoding the base part first. T_stTacticsTeam carries lists
 * of T_stTacticsPlayer and T_stTacticsPlayerRoll around a T_stTacticsTeamDetail.
 */
using System;
using System.Net.Sockets;
using System.Security;
using dataCommon;
using utilCommon;

namespace contentsBase
{
	#region T_stTeamInfoBasic
	public class T_stTeamInfoBasic : netCustomBase
	{
		public const string m_constStructName = "T_stTeamInfoBasic";

		public static object Allocator()
		{
			return new T_stTeamInfoBasic();
		}

		/// <summary>
		/// long is Int64, the same width as the team serials declared as Int64 in T_stTacticsTeam
		/// and the rank records.
		/// </summary>
		public long		m_serialTeam = 0 ;
		public eTeamType m_eTeamType = eTeamType.eTT_CPU;
		public string	m_strTeamName = "" ;
		public eStatusTeam	m_eStatusTeam = eStatusTeam.eST_Normal;
		
		public long		m_n64Fund = 0 ;
		public long		m_n64Cash = 0;
		public int		m_nFame = 0 ;
		
		public Byte		m_byRegularLeagueLevel = 0 ;
		public int		m_nRegularLeagueNode	 =	0 ;
		public Byte		m_byTeamLevel = 0 ;
		public int		m_nTeamLevelExp = 0 ;
		
		public string	m_strManagerName = "";
		public UInt16	m_indexManagerImg = 0 ;
		public int		m_nSupporterCount = 0 ;

		public UInt16	m_indexNation = 0;
		public UInt16 m_indexEmblem = 0 ;
		public UInt16	m_indexUniformHome = 0 ;
		public UInt16	m_indexUniformAway = 0 ;

		public int		m_nPlayerMaxCount	= 0 ;
		public int		m_nInvenMaxCount	= 0 ;
		public int	  m_nTrainingSlotMaxCount	= 0 ;

		
		public Byte		m_bySkillPoint = 0 ;
		public int		m_nFriendPoint = 0 ;

		/// <summary>
		/// m_strTeamName is encoded before m_eTeamType although it is declared after it; the order
		/// here, not the declaration, defines the layout. m_bySkillPoint and m_nFriendPoint are
		/// read after the three capacity counts, so a peer must place them there too.
		/// </summary>
		public override void EncodeDecode( eEncodeDecode eType, ref utilEncodeDecodeBuffer sendBuffer)
		{
			sendBuffer.EncodeDecode( eType,	ref m_serialTeam );
			sendBuffer.EncodeDecode( eType,	ref m_strTeamName );
			sendBuffer.EncodeDecode( eType,	ref m_eTeamType );
			sendBuffer.EncodeDecode( eType,	ref m_eStatusTeam );
			sendBuffer.EncodeDecode( eType,	ref m_n64Fund );
			sendBuffer.EncodeDecode( eType,	ref m_n64Cash );
			sendBuffer.EncodeDecode( eType,	ref m_nFame );
			sendBuffer.EncodeDecode( eType,	ref m_byRegularLeagueLevel );
			sendBuffer.EncodeDecode( eType,	ref m_nRegularLeagueNode );
			sendBuffer.EncodeDecode( eType,	ref m_byTeamLevel );
			sendBuffer.EncodeDecode( eType,	ref m_nTeamLevelExp );
			sendBuffer.EncodeDecode( eType,	ref m_strManagerName );
			sendBuffer.EncodeDecode( eType,	ref m_indexManagerImg );
			sendBuffer.EncodeDecode( eType,	ref m_nSupporterCount );
			sendBuffer.EncodeDecode( eType,	ref m_indexNation );
			sendBuffer.EncodeDecode( eType,	ref m_indexEmblem );
			sendBuffer.EncodeDecode( eType,	ref m_indexUniformHome );
			sendBuffer.EncodeDecode( eType,	ref m_indexUniformAway );
			sendBuffer.EncodeDecode( eType,	ref m_nPlayerMaxCount );
			sendBuffer.EncodeDecode( eType,	ref m_nInvenMaxCount );
			sendBuffer.EncodeDecode( eType,	ref m_nTrainingSlotMaxCount );
			
			

			sendBuffer.EncodeDecode( eType, ref m_bySkillPoint );
			sendBuffer.EncodeDecode( eType, ref m_nFriendPoint );
			return ;
		}
	}
	#endregion 팀 정보 - 기본
	#region T_stTeamInfoRecord
	/// <summary>
	/// Every counter is UInt16, so each total must fit in 0..65535. Nothing here ties
	/// m_usTotalMatchs to the sum of wins, draws and losses; the values travel exactly as set.
	/// </summary>
	public class T_stTeamInfoRecord : netCustomBase
	{
		public const string m_constStructName = "T_stTeamInfoRecord";

		public static object Allocator()
		{
			return new T_stTeamInfoRecord();
		}

		public  UInt16	m_usTotalMatchs = 0 ;	
		public  UInt16	m_usTotalWin = 0 ;
		public  UInt16	m_usTotalDraw = 0 ;			
		public  UInt16	m_usTotalLose = 0 ;			
		public  UInt16	m_usGoals = 0 ;				
		public  UInt16	m_usConcs = 0 ;				


		public override void EncodeDecode( eEncodeDecode eType, ref utilEncodeDecodeBuffer sendBuffer)
		{
			sendBuffer.EncodeDecode( eType,	ref m_usTotalMatchs );
			sendBuffer.EncodeDecode( eType,	ref m_usTotalWin );
			sendBuffer.EncodeDecode( eType,	ref m_usTotalDraw );
			sendBuffer.EncodeDecode( eType,	ref m_usTotalLose );
			sendBuffer.EncodeDecode( eType,	ref m_usGoals );
			sendBuffer.EncodeDecode( eType,	ref m_usConcs );
			return ;
		}
	}
	#endregion 팀 정보 -전적
	
	#region T_stTeamInfoHistory
	/// <summary>
	/// Extends the record with one competition's results. Because EncodeDecode calls base first,
	/// the six counters precede m_indexCompetition on the wire. The new const and Allocator hide
	/// the base members by name only: static members do not dispatch virtually, so
	/// T_stTeamInfoRecord.Allocator still yields a plain record.
	/// </summary>
	public class T_stTeamInfoHistory : T_stTeamInfoRecord
	{
		public new const string m_constStructName = "T_stTeamInfoHistory";

		public new static object Allocator()
		{
			return new T_stTeamInfoHistory();
		}

		public UInt16	m_indexCompetition = 0 ;	
		public float   m_fPlayerRating = 0 ;
		public int	   m_nRankInfinalStage = 0 ;
		public Byte     m_byFinalStageIdx = 0;
		public int      m_serialSeason = 0 ;

		public override void EncodeDecode( eEncodeDecode eType, ref utilEncodeDecodeBuffer sendBuffer)
		{
			base.EncodeDecode( eType, ref sendBuffer );
			sendBuffer.EncodeDecode( eType, ref m_indexCompetition );
			sendBuffer.EncodeDecode( eType, ref m_fPlayerRating );
			sendBuffer.EncodeDecode( eType, ref m_nRankInfinalStage );
			sendBuffer.EncodeDecode( eType, ref m_byFinalStageIdx );
			sendBuffer.EncodeDecode( eType, ref m_serialSeason );
			return ;
		}
	}
	#endregion 팀 정보 -역사
	#region T_stTeamInfoDetail
	/// <summary>
	/// Bundles a T_stTeamInfoBasic, average player categories and a skill list. m_vecSkill is a
	/// packetVector created with the element type name "T_stSkill_Info" instead of a generic type
	/// argument.
	/// </summary>
	public class T_stTeamInfoDetail : netCustomBase
	{
		public new const string m_constStructName = "T_stTeamInfoDetail";

		public T_stTeamInfoBasic		m_stTeamInfoBasic		= new T_stTeamInfoBasic();
		public T_stPlayerAvgCategory	m_stPlayerAvgCategory	= new T_stPlayerAvgCategory();
		public packetVector				m_vecSkill				= new packetVector("T_stSkill_Info");




		public new static object Allocator()
		{
			return new T_stTeamInfoDetail();
		}

		/// <summary>
		/// Each nested record encodes itself in turn. The layout is the whole basic info, then the
		/// averages, then the skill list with its elements.
		/// </summary>
		public override void EncodeDecode( eEncodeDecode eType, ref utilEncodeDecodeBuffer sendBuffer)
		{
			sendBuffer.EncodeDecode( eType, ref m_stTeamInfoBasic  );
			sendBuffer.EncodeDecode( eType, ref m_stPlayerAvgCategory  );
			sendBuffer.EncodeDecode( eType, ref m_vecSkill  );
			return ;
		}
	}
	#endregion 팀 정보 상세 
	#region T_stTeamInfoDetailMy
	/// <summary>
	/// Own-team view: the detail layout followed by the history list and the creation date. Because
	/// base.EncodeDecode runs first, the shared detail prefix is laid out exactly as in
	/// T_stTeamInfoDetailOther.
	/// </summary>
	public class T_stTeamInfoDetailMy : T_stTeamInfoDetail
	{
		public new const string m_constStructName = "T_stTeamInfoDetailMy";

		/// <summary>
		/// The element name "T_stTeamInfoHistory" matches that class's m_constStructName, so the
		/// string must follow any rename of it.
		/// </summary>
		public packetVector		m_vecTeamInfoHistory	= new packetVector("T_stTeamInfoHistory");
		public T_MINIDATETIME	m_dateCreateDate		= new T_MINIDATETIME();

		public new static object Allocator()
		{
			return new T_stTeamInfoDetailMy();
		}

		public override void EncodeDecode( eEncodeDecode eType, ref utilEncodeDecodeBuffer sendBuffer)
		{
			base.EncodeDecode( eType, ref sendBuffer );
			sendBuffer.EncodeDecode( eType, ref m_vecTeamInfoHistory  );
			sendBuffer.EncodeDecode( eType, ref m_dateCreateDate  );
			return ;
		}
	}
	#endregion 팀 정보 상세 - 내 
	#region T_stTeamInfoDetailOther
	public class T_stTeamInfoDetailOther : T_stTeamInfoDetail
	{
		public new const string m_constStructName = "T_stTeamInfoDetailOther";

		public new static object Allocator()
		{
			return new T_stTeamInfoDetailOther();
		}

		public T_stTeamInfoRecord m_stTeamInfoRecord = new T_stTeamInfoRecord();

		public eSnsVender m_eSnsVender = eSnsVender.eSns_Invalid;
		public string	  m_strSnsUnique = "";

		public Byte		  m_byIsEnableFriendlyMatch	= 0 ;

		/// <summary>
		/// After the shared detail, this view sends the other team's win-loss record, its SNS
		/// vendor and unique string, and the friendly-match byte, in that order.
		/// </summary>
		public override void EncodeDecode( eEncodeDecode eType, ref utilEncodeDecodeBuffer sendBuffer)
		{
			base.EncodeDecode( eType, ref sendBuffer );
			sendBuffer.EncodeDecode( eType, ref m_stTeamInfoRecord  );
			sendBuffer.EncodeDecode( eType, ref m_eSnsVender  );
			sendBuffer.EncodeDecode( eType, ref m_strSnsUnique  );
			sendBuffer.EncodeDecode( eType, ref m_byIsEnableFriendlyMatch  );
			return ;
		}
	}
	#endregion 팀 정보 상세 - other
	

	#region T_stTacticsPlayerDetail
	/// <summary>
	/// Per-player tactical settings, each held in one byte and so limited to 0..255. EncodeDecode
	/// processes them in declaration order.
	/// </summary>
	public class T_stTacticsPlayerDetail : netCustomBase
	{
		public const string m_constStructName = "T_stTacticsPlayerDetail";

		public static object Allocator()
		{
			return new T_stTacticsPlayerDetail();
		}

		public Byte	byPassType = 0 ;
		public Byte	byPressure = 0;
		public Byte	byDefenceType = 0;
		public Byte	byOverlapping = 0;
		public Byte	byDribble = 0;
		public Byte	byLongShot = 0;
		public Byte	byCross = 0;
		public Byte	byThroughPass = 0;
		public Byte	byMarkingDistance = 0;

		public override void EncodeDecode( eEncodeDecode eType, ref utilEncodeDecodeBuffer sendBuffer)
		{
			sendBuffer.EncodeDecode( eType,	ref byPassType );
			sendBuffer.EncodeDecode( eType,	ref byPressure );
			sendBuffer.EncodeDecode( eType,	ref byDefenceType );
			sendBuffer.EncodeDecode( eType,	ref byOverlapping );
			sendBuffer.EncodeDecode( eType,	ref byDribble	 );
			sendBuffer.EncodeDecode( eType,	ref byLongShot );
			sendBuffer.EncodeDecode( eType,	ref byCross );
			sendBuffer.EncodeDecode( eType,	ref byThroughPass );
			sendBuffer.EncodeDecode( eType,	ref byMarkingDistance );
			return ;
		}
	}
	#endregion 전술 전술 -  선수 상세 
	#region T_stTacticsTeamDetail
	/// <summary>
	/// Team-wide tactical settings: six single bytes, also encoded in declaration order.
	/// </summary>
	public class T_stTacticsTeamDetail : netCustomBase
	{
		public const string m_constStructName = "T_stTacticsTeamDetail";

		public static object Allocator()
		{
			return new T_stTacticsTeamDetail();
		}

		public Byte	byDefenceLine = 0 ;
		public Byte	byWidth = 0;
		public Byte	byTempo = 0;
		public Byte	byOffsideTrap = 0;
		public Byte	byPassDirection = 0;
		public Byte	byWasteTime = 0;


		public override void EncodeDecode( eEncodeDecode eType, ref utilEncodeDecodeBuffer sendBuffer)
		{
			sendBuffer.EncodeDecode( eType,	ref byDefenceLine );
			sendBuffer.EncodeDecode( eType,	ref byWidth );
			sendBuffer.EncodeDecode( eType,	ref byTempo );
			sendBuffer.EncodeDecode( eType,	ref byOffsideTrap );
			sendBuffer.EncodeDecode( eType,	ref byPassDirection );
			sendBuffer.EncodeDecode( eType,	ref byWasteTime );

			return ;
		}
	}
	#endregion 전술  - 팀 상세
	#region T_stTacticsPlayer
	public class T_stTacticsPlayer : netCustomBase
	{
		public const string m_constStructName = "T_stTacticsPlayer";

		public static object Allocator()
		{
			return new T_stTacticsPlayer();
		}

		public Int64	m_serialPlayer = 0 ;
		public eLocationPlayer m_eLocation = eLocationPlayer.LOC_NONE;
		public T_stTacticsPlayerDetail m_stPlayerTacticsDetail = new T_stTacticsPlayerDetail();

		/// <summary>
		/// The player serial and location come first, and the nested per-player detail record comes
		/// last.
		/// </summary>
		public override void EncodeDecode( eEncodeDecode eType, ref utilEncodeDecodeBuffer sendBuffer)
		{
			sendBuffer.EncodeDecode( eType,	ref m_serialPlayer );
			sendBuffer.EncodeDecode( eType,	ref m_eLocation );
			sendBuffer.EncodeDecode( eType, ref m_stPlayerTacticsDetail);

			return ;
		}
	}
	#endregion 전술
	#region T_stTacticsPlayerRoll
	public class T_stTacticsPlayerRoll : netCustomBase
	{
		public const string m_constStructName = "T_stTacticsPlayerRoll";

		public static object Allocator()
		{
			return new T_stTacticsPlayerRoll();
		}

		public ePlayerTacticsRoll		m_ePlayerTacticsRoll	= ePlayerTacticsRoll.PLAYER_ROLL_INVALID;
		/// <summary>
		/// Declared with the element name "INT64", so the list carries bare player serials for the
		/// role rather than full player records.
		/// </summary>
		public packetVector				m_vecSerialPlayers		= new packetVector("INT64");

		public override void EncodeDecode( eEncodeDecode eType, ref utilEncodeDecodeBuffer sendBuffer)
		{
			sendBuffer.EncodeDecode( eType,		ref m_ePlayerTacticsRoll );
			sendBuffer.EncodeDecode( eType,		ref m_vecSerialPlayers );
		}
	}
	#endregion 전술
	#region T_stTacticsTeam
	public class T_stTacticsTeam : netCustomBase
	{
		public const string m_constStructName = "T_stTacticsTeam";

		public static object Allocator()
		{
			return new T_stTacticsTeam();
		}

		public Int64			m_serialTeam = 0;
		public packetVector		m_vecTacticsPlayer	= new packetVector("T_stTacticsPlayer");
		public T_stTacticsTeamDetail m_stTacticsTeamDetail = new T_stTacticsTeamDetail();
		public packetVector		m_vecTacticsPlayerRoll	= new packetVector("T_stTacticsPlayerRoll");
		public UInt16			m_indexTactics = 0 ;

		/// <summary>
		/// The order is team serial, player tactics list, team detail, role list, then
		/// m_indexTactics. Lists and nested records sit in the middle, so changing any nested type
		/// shifts every field after it.
		/// </summary>
		public override void EncodeDecode( eEncodeDecode eType, ref utilEncodeDecodeBuffer sendBuffer)
		{
			sendBuffer.EncodeDecode( eType,	ref m_serialTeam  );
			sendBuffer.EncodeDecode( eType, ref m_vecTacticsPlayer );
			sendBuffer.EncodeDecode( eType,	ref m_stTacticsTeamDetail  );
			sendBuffer.EncodeDecode( eType, ref m_vecTacticsPlayerRoll );
			sendBuffer.EncodeDecode( eType, ref m_indexTactics );
			
			return ;
		}
	}
	#endregion 전술
	

	#region T_stTeam_Uni_Em
	public class T_stTeam_Uni_Em : netCustomBase
	{
		public const string m_constStructName = "T_stTeam_Uni_Em";

		public static object Allocator()
		{
			return new T_stTeam_Uni_Em();
		}

		public UInt16		m_index_Uni_Em	=  0 ;
		public UInt32		m_isUniform		=  0 ;
		/// <summary>
		/// The selection type defaults to Emblem until it is set or decoded; m_index_Uni_Em names
		/// the chosen entry.
		/// </summary>
		public eUni_Em_SelectType m_eUni_Em_SelectType = eUni_Em_SelectType.Emblem ;

		public override void EncodeDecode( eEncodeDecode eType, ref utilEncodeDecodeBuffer sendBuffer)
		{
			sendBuffer.EncodeDecode( eType,	ref m_index_Uni_Em );
			sendBuffer.EncodeDecode( eType, ref m_isUniform );
			sendBuffer.EncodeDecode( eType,	ref m_eUni_Em_SelectType);
		}
	}
	#endregion 유니폼 - 엠블렘
}	//!> namespace contentsBase
