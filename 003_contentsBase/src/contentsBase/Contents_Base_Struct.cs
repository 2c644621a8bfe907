/*
 * Declares the network records for match statistics, goals, one-on-one match offers, single-tour
 * progress, messages, player state changes, abilities, positions, talents and player cards, all
 * derived from netCustomBase. Each class overrides EncodeDecode, a single method that goes through
 * its fields in a fixed sequence and passes each one by ref to utilEncodeDecodeBuffer with a
 * direction flag, so writing and reading share one code path. That sequence, not the order of the
 * declarations, is the wire layout, and both ends must follow it. Most classes also have a string
 * name constant and a static Allocator that returns a default instance. The card classes nest
 * other records and chain to the base class encoder.
 */
using System;
using utilCommon;

namespace contentsBase
{
	/// <summary>
	/// One player's line in a match record: team seed, player serial, name and a long run of
	/// counters. Most counters are ushort, so each one holds 0 to 65535.
	/// </summary>
	public class T_stMatchRecordPlayer : netCustomBase
	{
		/// <summary>
		/// Matches the class name exactly. packetVector in T_stPlayerCardInfo_Big is built from the
		/// same kind of string.
		/// </summary>
		public const string m_constStructName = "T_stMatchRecordPlayer";

		public ushort					m_usTeamSeed = 0;
		public Int64					m_serialPlayer = 0;
		public string					m_strPlayerName = string.Empty;

		public ushort					m_usGoals_field = 0;
		public ushort					m_usGoals_pk = 0;
		public ushort					m_usGoals_own = 0;
		/// <summary>
		/// As a ushort this holds at most 65535 seconds, which is about 18.2 hours (65535 / 3600).
		/// </summary>
		public ushort					m_usPlaySeconds = 0;
		public ushort					m_usFouls = 0;
		public ushort					m_usAssists = 0;
		/// <summary>
		/// The one float in the record. It is encoded at the tenth position, between assists and
		/// substitution-in.
		/// </summary>
		public float					m_fRating = 0f;
		public ushort					m_usSubstitution_In = 0;
		public ushort					m_usSubstitution_Out = 0;
		/// <summary>
		/// An int, not a ushort like its neighbours, so this total can go past 65535.
		/// </summary>
		public int						m_nTotalRunDistance = 0;
		public string					m_strPlayingSection = string.Empty;

		public ushort					m_usShoot_ing = 0;
		public ushort					m_usShoot_OnTarget = 0;
		public ushort					m_usPass_Try = 0;
		public ushort					m_usPass_Success = 0;
		public ushort					m_usIntercept = 0;
		public ushort					m_usHeading = 0;
		public ushort					m_usKick_Corner = 0;
		public ushort					m_usKick_Free = 0;
		public ushort					m_usKick_Penalty = 0;
		public ushort					m_usTackle = 0;
		public ushort					m_usGoodDefence = 0;
		public ushort					m_usOffSide = 0;
		public ushort					m_usYellowCard = 0;
		public ushort					m_usRedCard = 0;
		/// <summary>
		/// Both location fields start at LOC_NONE. On the wire they come after the injury fields,
		/// not where they are declared.
		/// </summary>
		public eLocationPlayer			m_eStartLocation = eLocationPlayer.LOC_NONE;
		public eLocationPlayer			m_eLastLocation = eLocationPlayer.LOC_NONE;
		public ushort					m_indexInjury = 0;
		public ushort					m_usInjuryDay = 0;
		public byte						m_byBackNumber = 0;

		/// <summary>
		/// Returns a new instance typed as object, with every field at its initializer value. It is
		/// static, so no existing record is needed to call it.
		/// </summary>
		public static object Allocator()
		{
			return new T_stMatchRecordPlayer();
		}

		/// <summary>
		/// Hands every field to the buffer by ref together with eType. Because of the ref, one call
		/// can read the field when encoding or assign it when decoding. The order of these calls is
		/// the layout, so a field added here must be added at the same position wherever the record
		/// is read or written.
		/// </summary>
		public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode(eType, ref m_usTeamSeed);
			netBuffer.EncodeDecode(eType, ref m_serialPlayer);
			netBuffer.EncodeDecode(eType, ref m_strPlayerName);
			netBuffer.EncodeDecode(eType, ref m_usGoals_field);
			netBuffer.EncodeDecode(eType, ref m_usGoals_pk);
			netBuffer.EncodeDecode(eType, ref m_usGoals_own);
			netBuffer.EncodeDecode(eType, ref m_usPlaySeconds);
			netBuffer.EncodeDecode(eType, ref m_usFouls);
			netBuffer.EncodeDecode(eType, ref m_usAssists);
			// The float is encoded through its own overload, in the slot after assists. Moving it
			// would shift every later field.
			netBuffer.EncodeDecode(eType, ref m_fRating);
			netBuffer.EncodeDecode(eType, ref m_usSubstitution_In);
			netBuffer.EncodeDecode(eType, ref m_usSubstitution_Out);
			netBuffer.EncodeDecode(eType, ref m_nTotalRunDistance);
			netBuffer.EncodeDecode(eType, ref m_strPlayingSection);
			netBuffer.EncodeDecode(eType, ref m_usShoot_ing);
			netBuffer.EncodeDecode(eType, ref m_usShoot_OnTarget);
			netBuffer.EncodeDecode(eType, ref m_usPass_Try);
			netBuffer.EncodeDecode(eType, ref m_usPass_Success);
			netBuffer.EncodeDecode(eType, ref m_usIntercept);
			netBuffer.EncodeDecode(eType, ref m_usHeading);
			netBuffer.EncodeDecode(eType, ref m_usKick_Corner);
			netBuffer.EncodeDecode(eType, ref m_usKick_Free);
			netBuffer.EncodeDecode(eType, ref m_usKick_Penalty);
			netBuffer.EncodeDecode(eType, ref m_usTackle);
			netBuffer.EncodeDecode(eType, ref m_usGoodDefence);
			netBuffer.EncodeDecode(eType, ref m_usOffSide);
			netBuffer.EncodeDecode(eType, ref m_usYellowCard);
			netBuffer.EncodeDecode(eType, ref m_usRedCard);
			// The two injury fields are sent before the start and last location enums, although
			// they are declared after them. A counterpart must follow this method's sequence, not
			// the field list.
			netBuffer.EncodeDecode(eType, ref m_indexInjury);
			netBuffer.EncodeDecode(eType, ref m_usInjuryDay);
			netBuffer.EncodeDecode(eType, ref m_eStartLocation);
			netBuffer.EncodeDecode(eType, ref m_eLastLocation);
			// The back number is a single byte, 0 to 255, and closes the record.
			netBuffer.EncodeDecode(eType, ref m_byBackNumber);
		}
	}

	/// <summary>
	/// One goal event: team seed, serial of the scorer, serial of the assisting player, time in
	/// seconds and goal type.
	/// </summary>
	public class T_stMatchRecordGoals : netCustomBase
	{
		public const string m_constStructName = "T_stMatchRecordGoals";

		public ushort			m_usTeamSeed = 0;
		public Int64			m_serialPlayerGoal = 0;
		/// <summary>
		/// Starts at 0 and is always encoded. This method gives a goal with no assist no separate
		/// marker.
		/// </summary>
		public Int64			m_serialPlayerAssist = 0;
		public ushort			m_usPlaySeconds = 0;
		/// <summary>
		/// Has no initializer, so a new instance holds the enum's zero value until it is set or
		/// decoded.
		/// </summary>
		public eGoalType		m_eGoalType;

		public static object Allocator()
		{
			return new T_stMatchRecordGoals();
		}

		public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode(eType, ref m_usTeamSeed);
			netBuffer.EncodeDecode(eType, ref m_serialPlayerGoal);
			netBuffer.EncodeDecode(eType, ref m_serialPlayerAssist);
			netBuffer.EncodeDecode(eType, ref m_usPlaySeconds);
			netBuffer.EncodeDecode(eType, ref m_eGoalType);
		}
	}

	/// <summary>
	/// State of a one-on-one match offer: offering and responding team serials and names, the
	/// response type and the time of the call.
	/// </summary>
	public class T_stMatch1vs1Status : netCustomBase
	{
		public const string m_constStructName = "T_stMatch1vs1Status";

		public Int64						m_serialTeamOffer = 0;
		public Int64						m_serialTeamResponser = 0;
		public string						m_strTeamNameOffer = string.Empty;
		public string						m_strTeamNameResponser = string.Empty;
		/// <summary>
		/// Has no initializer, so it starts at the enum's zero value.
		/// </summary>
		public e1vs1MatchResponseType		m_e1vs1MatchResponseType;
		/// <summary>
		/// Created up front so a fresh record holds a date object rather than null. It is the last
		/// field on the wire.
		/// </summary>
		public T_MINIDATETIME				m_dateInvoked = new T_MINIDATETIME();

		public static object Allocator()
		{
			return new T_stMatch1vs1Status();
		}

		public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode(eType, ref m_serialTeamOffer);
			netBuffer.EncodeDecode(eType, ref m_serialTeamResponser);
			netBuffer.EncodeDecode(eType, ref m_strTeamNameOffer);
			netBuffer.EncodeDecode(eType, ref m_strTeamNameResponser);
			netBuffer.EncodeDecode(eType, ref m_e1vs1MatchResponseType);
			netBuffer.EncodeDecode(eType, ref m_dateInvoked);
		}
	}

	/// <summary>
	/// Single-tour progress per league: four ints (difficulty, league index, target count,
	/// achievement count) followed by two bytes.
	/// </summary>
	public class T_stSingleTourPlayLeagueInfo : netCustomBase
	{
		public const string m_constStructName = "T_stSingleTourPlayLeagueInfo";

		public int m_nDifficultyOption = 0;
		public int m_nLeagueIndex = 0;
		public int m_nTagetCompletionCount = 0;
		public int m_nAchievementCount = 0;
		/// <summary>
		/// Despite the n prefix this is a byte, so the sum is limited to 0 to 255 and goes through
		/// the byte overload.
		/// </summary>
		public byte m_nSumPoint = 0;
		/// <summary>
		/// Also a byte. It takes the last slot of the record.
		/// </summary>
		public byte m_nRewardFlag = 0;

		public static object Allocator()
		{
			return new T_stSingleTourPlayLeagueInfo();
		}	

		public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode(eType, ref m_nDifficultyOption);
			netBuffer.EncodeDecode(eType, ref m_nLeagueIndex);
			netBuffer.EncodeDecode(eType, ref m_nTagetCompletionCount);
			netBuffer.EncodeDecode(eType, ref m_nAchievementCount);
			netBuffer.EncodeDecode(eType, ref m_nSumPoint);
			netBuffer.EncodeDecode(eType, ref m_nRewardFlag);
		}
	}

	/// <summary>
	/// Single-tour progress for one team within a league. The difficulty and league index lead, in
	/// the same order as in T_stSingleTourPlayLeagueInfo.
	/// </summary>
	public class T_stSingleTourPlayTeamInfo : netCustomBase
	{
		public const string m_constStructName = "T_stSingleTourPlayTeamInfo";

		public int m_nDifficultyOption = 0;
		public int m_nLeagueIndex = 0;
		public int m_nLeagueTeamIndex = 0;
		public int m_nTeamIndex = 0;
		/// <summary>
		/// An Int64, like the team serial after it, while the indexes before it are int.
		/// </summary>
		public Int64 m_nSerialGame = 0;
		public Int64 m_nChooseSerialTeam = 0;
		/// <summary>
		/// Best rank and best point are bytes, each 0 to 255.
		/// </summary>
		public byte m_nBestRank = 0;
		public byte m_nBestPoint = 0;
		public int m_nPlayCount = 0;
		/// <summary>
		/// Created up front so the date is never null on a fresh instance. It is encoded just
		/// before the stored flag.
		/// </summary>
		public T_MINIDATETIME	 m_UpdateTime = new T_MINIDATETIME();
		/// <summary>
		/// A byte rather than a bool, 0 on creation, and the final field on the wire.
		/// </summary>
		public byte	 m_isMatchStored = 0;

		public static object Allocator()
		{
			return new T_stSingleTourPlayTeamInfo();
		}	

		public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode(eType, ref m_nDifficultyOption);
			netBuffer.EncodeDecode(eType, ref m_nLeagueIndex);
			netBuffer.EncodeDecode(eType, ref m_nLeagueTeamIndex);
			netBuffer.EncodeDecode(eType, ref m_nTeamIndex);
			netBuffer.EncodeDecode(eType, ref m_nSerialGame);
			netBuffer.EncodeDecode(eType, ref m_nChooseSerialTeam);
			netBuffer.EncodeDecode(eType, ref m_nBestRank);
			netBuffer.EncodeDecode(eType, ref m_nBestPoint);
			netBuffer.EncodeDecode(eType, ref m_nPlayCount);
			netBuffer.EncodeDecode(eType, ref m_UpdateTime);
			netBuffer.EncodeDecode(eType, ref m_isMatchStored);
		}
		
	}

	/// <summary>
	/// Pairs an AI team serial with a league team index. Only these two values are encoded, in
	/// declaration order.
	/// </summary>
	public class T_stSingleTourTeamInfo : netCustomBase
	{
		public const string m_constStructName = "T_stSingleTourTeamInfo";

		public Int64 m_nAISerialTeam = 0;
		public int m_nLeagueTeamIndex = 0;

		public static object Allocator()
		{
			return new T_stSingleTourTeamInfo();
		}	

		public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode(eType, ref m_nAISerialTeam);
			netBuffer.EncodeDecode(eType, ref m_nLeagueTeamIndex);
		}
	}

	/// <summary>
	/// A displayable message with type, display style, text, language code, time and two ushort
	/// parameters.
	/// </summary>
	public class T_stMessageInfo : netCustomBase
	{
		public const string	m_constStructName = "T_stMessageInfo";

		public byte	m_byMessageType = 0;
		public byte	m_byDisplayType = 0;
		public string	m_strMessage = string.Empty;
		public byte	m_byLangCode = 0;
		public T_MINIDATETIME	m_time = new T_MINIDATETIME();
		public ushort	m_usParam1 = 0;
		public ushort	m_usParam2 = 0;

		public static object Allocator()
		{
			return new T_stMessageInfo();
		}	

		/// <summary>
		/// The parameter is named sendBuffer, but eType decides the direction, so the same body
		/// also decodes.
		/// </summary>
		public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer sendBuffer)
		{
			sendBuffer.EncodeDecode(eType, ref m_byMessageType);
			sendBuffer.EncodeDecode(eType, ref m_byDisplayType);			
			// The text sits between two single-byte fields. A new instance holds string.Empty, not
			// null.
			sendBuffer.EncodeDecode(eType, ref m_strMessage);
			sendBuffer.EncodeDecode(eType, ref m_byLangCode);
			// The nested time value sits in the middle of the layout, after the language byte and
			// before the two parameters.
			sendBuffer.EncodeDecode(eType, ref m_time);
			sendBuffer.EncodeDecode(eType, ref m_usParam1);
			sendBuffer.EncodeDecode(eType, ref m_usParam2);
		}
	};

	/// <summary>
	/// Records a player's switch reason: player serial, owning team serial, reason enum and
	/// creation date.
	/// </summary>
	public class T_stPlayerStateReson : netCustomBase
	{
		public const string m_constStructName = "T_stPlayerStateReson";

		public Int64				m_serialPlayer = 0;
		public Int64				m_serialOwnerTeam = 0;
		/// <summary>
		/// Has no initializer, so it starts at the enum's zero value.
		/// </summary>
		public ePlayerSwitchReason	m_ePlayerSwitchReason;
		public T_MINIDATETIME		m_dateCreateDate = new T_MINIDATETIME();
		
		public static object Allocator()
		{
			return new T_stPlayerStateReson();
		}

		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer sendBuffer)
		{
			sendBuffer.EncodeDecode(type, ref m_serialPlayer);
			sendBuffer.EncodeDecode(type, ref m_serialOwnerTeam);			
			sendBuffer.EncodeDecode(type, ref m_ePlayerSwitchReason);
			sendBuffer.EncodeDecode(type, ref m_dateCreateDate);
		}
	};

	/// <summary>
	/// Thirty byte ratings in five groups of six: attack, defence, physical, mental and
	/// goalkeeping. Each rating is 0 to 255. Unlike the top-level records, this class has no name
	/// constant and no Allocator.
	/// </summary>
	public class T_stPlayerAbility : netCustomBase
	{
		public byte					ab_att_Pass = 0;
		public byte					ab_att_Cross = 0;
		public byte					ab_att_Shoot = 0;
		public byte					ab_att_OffTheBall = 0;
		public byte					ab_att_Dribble = 0;
		public byte					ab_att_Touch = 0;
		public byte					ab_def_Pressure = 0;
		public byte					ab_def_Marking = 0;
		public byte					ab_def_Positioning = 0;
		public byte					ab_def_Tackle = 0;
		public byte					ab_def_Intercept = 0;
		public byte					ab_def_Concentration = 0;
		public byte					ab_phy_Speed = 0;
		public byte					ab_phy_Accel = 0;
		public byte					ab_phy_Agility = 0;
		public byte					ab_phy_Balance = 0;
		public byte					ab_phy_Stamina = 0;
		public byte					ab_phy_Jump = 0;
		public byte					ab_men_Creativity = 0;
		public byte					ab_men_Vision = 0;
		public byte					ab_men_Determination = 0;
		public byte					ab_men_Decision = 0;
		public byte					ab_men_Aggressive = 0;
		public byte					ab_men_Influence = 0;
		public byte					ab_gk_Reflex = 0;
		public byte					ab_gk_Command = 0;
		public byte					ab_gk_GoalKick = 0;
		public byte					ab_gk_OneOnOne = 0;
		public byte					ab_gk_Handling = 0;
		public byte					ab_gk_ArialAbility = 0;

		/// <summary>
		/// Encodes the thirty ratings in declaration order. T_stPlayerAbilityExpand repeats this
		/// same sequence after its player serial.
		/// </summary>
		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer sendBuffer)
		{
			sendBuffer.EncodeDecode(type, ref ab_att_Pass);
			sendBuffer.EncodeDecode(type, ref ab_att_Cross);
			sendBuffer.EncodeDecode(type, ref ab_att_Shoot);
			sendBuffer.EncodeDecode(type, ref ab_att_OffTheBall);
			sendBuffer.EncodeDecode(type, ref ab_att_Dribble);
			sendBuffer.EncodeDecode(type, ref ab_att_Touch);
			sendBuffer.EncodeDecode(type, ref ab_def_Pressure);
			sendBuffer.EncodeDecode(type, ref ab_def_Marking);
			sendBuffer.EncodeDecode(type, ref ab_def_Positioning);
			sendBuffer.EncodeDecode(type, ref ab_def_Tackle);
			sendBuffer.EncodeDecode(type, ref ab_def_Intercept);
			sendBuffer.EncodeDecode(type, ref ab_def_Concentration);
			sendBuffer.EncodeDecode(type, ref ab_phy_Speed);
			sendBuffer.EncodeDecode(type, ref ab_phy_Accel);
			sendBuffer.EncodeDecode(type, ref ab_phy_Agility);
			sendBuffer.EncodeDecode(type, ref ab_phy_Balance);
			sendBuffer.EncodeDecode(type, ref ab_phy_Stamina);
			sendBuffer.EncodeDecode(type, ref ab_phy_Jump);
			sendBuffer.EncodeDecode(type, ref ab_men_Creativity);
			sendBuffer.EncodeDecode(type, ref ab_men_Vision);
			sendBuffer.EncodeDecode(type, ref ab_men_Determination);
			sendBuffer.EncodeDecode(type, ref ab_men_Decision);
			sendBuffer.EncodeDecode(type, ref ab_men_Aggressive);
			sendBuffer.EncodeDecode(type, ref ab_men_Influence);
			sendBuffer.EncodeDecode(type, ref ab_gk_Reflex);
			sendBuffer.EncodeDecode(type, ref ab_gk_Command);
			sendBuffer.EncodeDecode(type, ref ab_gk_GoalKick);
			sendBuffer.EncodeDecode(type, ref ab_gk_OneOnOne);
			sendBuffer.EncodeDecode(type, ref ab_gk_Handling);
			sendBuffer.EncodeDecode(type, ref ab_gk_ArialAbility);
		}	
	}

	/// <summary>
	/// The ability ratings tied to a player, extended with experience and points per group. The
	/// layout is the serial, then the thirty ratings in the order T_stPlayerAbility uses, then five
	/// experience ints, then five point ints.
	/// </summary>
	public class T_stPlayerAbilityExpand : netCustomBase
	{
		public const string m_constStructName = "T_stPlayerAbilityExpand";

		public Int64				serialPlayer = 0;
		public byte					ab_att_Pass = 0;
		public byte					ab_att_Cross = 0;
		public byte					ab_att_Shoot = 0;
		public byte					ab_att_OffTheBall = 0;
		public byte					ab_att_Dribble = 0;
		public byte					ab_att_Touch = 0;
		public byte					ab_def_Pressure = 0;
		public byte					ab_def_Marking = 0;
		public byte					ab_def_Positioning = 0;
		public byte					ab_def_Tackle = 0;
		public byte					ab_def_Intercept = 0;
		public byte					ab_def_Concentration = 0;
		public byte					ab_phy_Speed = 0;
		public byte					ab_phy_Accel = 0;
		public byte					ab_phy_Agility = 0;
		public byte					ab_phy_Balance = 0;
		public byte					ab_phy_Stamina = 0;
		public byte					ab_phy_Jump = 0;
		public byte					ab_men_Creativity = 0;
		public byte					ab_men_Vision = 0;
		public byte					ab_men_Determination = 0;
		public byte					ab_men_Decision = 0;
		public byte					ab_men_Aggressive = 0;
		public byte					ab_men_Influence = 0;
		public byte					ab_gk_Reflex = 0;
		public byte					ab_gk_Command = 0;
		public byte					ab_gk_GoalKick = 0;
		public byte					ab_gk_OneOnOne = 0;
		public byte					ab_gk_Handling = 0;
		public byte					ab_gk_ArialAbility = 0;

		/// <summary>
		/// One experience total per rating group, held as int. The group order (att, def, phy, men,
		/// gk) matches the ratings above.
		/// </summary>
		public int ab_att_Exp = 0;
		public int ab_def_Exp = 0;
		public int ab_phy_Exp = 0;
		public int ab_men_Exp = 0;
		public int ab_gk_Exp = 0;

		/// <summary>
		/// One point value per group, in the same group order as the experience fields.
		/// </summary>
		public int ab_att_Point = 0;
		public int ab_def_Point = 0;
		public int ab_phy_Point = 0;
		public int ab_men_Point = 0;
		public int ab_gk_Point = 0;

		public static object Allocator()
		{
			return new T_stPlayerAbilityExpand();
		}

		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer sendBuffer)
		{
			// The serial goes first, so the ratings start one field later than in
			// T_stPlayerAbility. The two layouts cannot be read as each other.
			sendBuffer.EncodeDecode(type, ref serialPlayer);
			sendBuffer.EncodeDecode(type, ref ab_att_Pass);
			sendBuffer.EncodeDecode(type, ref ab_att_Cross);
			sendBuffer.EncodeDecode(type, ref ab_att_Shoot);
			sendBuffer.EncodeDecode(type, ref ab_att_OffTheBall);
			sendBuffer.EncodeDecode(type, ref ab_att_Dribble);
			sendBuffer.EncodeDecode(type, ref ab_att_Touch);
			sendBuffer.EncodeDecode(type, ref ab_def_Pressure);
			sendBuffer.EncodeDecode(type, ref ab_def_Marking);
			sendBuffer.EncodeDecode(type, ref ab_def_Positioning);
			sendBuffer.EncodeDecode(type, ref ab_def_Tackle);
			sendBuffer.EncodeDecode(type, ref ab_def_Intercept);
			sendBuffer.EncodeDecode(type, ref ab_def_Concentration);
			sendBuffer.EncodeDecode(type, ref ab_phy_Speed);
			sendBuffer.EncodeDecode(type, ref ab_phy_Accel);
			sendBuffer.EncodeDecode(type, ref ab_phy_Agility);
			sendBuffer.EncodeDecode(type, ref ab_phy_Balance);
			sendBuffer.EncodeDecode(type, ref ab_phy_Stamina);
			sendBuffer.EncodeDecode(type, ref ab_phy_Jump);
			sendBuffer.EncodeDecode(type, ref ab_men_Creativity);
			sendBuffer.EncodeDecode(type, ref ab_men_Vision);
			sendBuffer.EncodeDecode(type, ref ab_men_Determination);
			sendBuffer.EncodeDecode(type, ref ab_men_Decision);
			sendBuffer.EncodeDecode(type, ref ab_men_Aggressive);
			sendBuffer.EncodeDecode(type, ref ab_men_Influence);
			sendBuffer.EncodeDecode(type, ref ab_gk_Reflex);
			sendBuffer.EncodeDecode(type, ref ab_gk_Command);
			sendBuffer.EncodeDecode(type, ref ab_gk_GoalKick);
			sendBuffer.EncodeDecode(type, ref ab_gk_OneOnOne);
			sendBuffer.EncodeDecode(type, ref ab_gk_Handling);
			sendBuffer.EncodeDecode(type, ref ab_gk_ArialAbility);

			// The experience block comes right after the last goalkeeping rating and before the
			// point block. Keep both blocks in the same group order.
			sendBuffer.EncodeDecode(type, ref ab_att_Exp);
			sendBuffer.EncodeDecode(type , ref ab_def_Exp);
			sendBuffer.EncodeDecode(type , ref ab_phy_Exp);
			sendBuffer.EncodeDecode(type , ref ab_men_Exp);
			sendBuffer.EncodeDecode(type , ref ab_gk_Exp);

			sendBuffer.EncodeDecode(type, ref ab_att_Point);
			sendBuffer.EncodeDecode(type , ref ab_def_Point);
			sendBuffer.EncodeDecode(type , ref ab_phy_Point);
			sendBuffer.EncodeDecode(type , ref ab_men_Point);
			sendBuffer.EncodeDecode(type , ref ab_gk_Point);
		}	
	}

	/// <summary>
	/// Sixteen byte values, one per pitch position code, each 0 to 255. There is no name constant
	/// or Allocator. The record is nested as m_stPosition in T_stPlayerCardInfo_Big.
	/// </summary>
	public class T_stPlayerPosition : netCustomBase
	{
		public byte		m_POS_GK = 0;
		public byte		m_POS_DL = 0;
		public byte		m_POS_DC = 0;
		public byte		m_POS_DR = 0;
		public byte		m_POS_WBL = 0;
		public byte		m_POS_DMC = 0;
		public byte		m_POS_WBR = 0;
		public byte		m_POS_ML = 0;
		public byte		m_POS_MC = 0;
		public byte		m_POS_MR = 0;
		public byte		m_POS_AML = 0;
		public byte		m_POS_AMC = 0;
		public byte		m_POS_AMR = 0;
		public byte		m_POS_WFL = 0;
		public byte		m_POS_ST = 0;
		public byte		m_POS_WFR = 0;
		
		/// <summary>
		/// Encodes the sixteen positions in declaration order: goalkeeper, the defensive line,
		/// midfield, attacking midfield, then forwards.
		/// </summary>
		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer sendBuffer)
		{
			sendBuffer.EncodeDecode(type, ref m_POS_GK);
			sendBuffer.EncodeDecode(type, ref m_POS_DL);
			sendBuffer.EncodeDecode(type, ref m_POS_DC);
			sendBuffer.EncodeDecode(type, ref m_POS_DR);
			sendBuffer.EncodeDecode(type, ref m_POS_WBL);
			sendBuffer.EncodeDecode(type, ref m_POS_DMC);
			sendBuffer.EncodeDecode(type, ref m_POS_WBR);
			sendBuffer.EncodeDecode(type, ref m_POS_ML);
			sendBuffer.EncodeDecode(type, ref m_POS_MC);
			sendBuffer.EncodeDecode(type, ref m_POS_MR);
			sendBuffer.EncodeDecode(type, ref m_POS_AML);
			sendBuffer.EncodeDecode(type, ref m_POS_AMC);
			sendBuffer.EncodeDecode(type, ref m_POS_AMR);
			sendBuffer.EncodeDecode(type, ref m_POS_WFL);
			sendBuffer.EncodeDecode(type, ref m_POS_ST);
			sendBuffer.EncodeDecode(type, ref m_POS_WFR);
		}
	}
	
	/// <summary>
	/// Seven talent bytes: four general ones, then injury frequency, genius and adaptable. There is
	/// no name constant or Allocator.
	/// </summary>
	public class T_stPlayerTalent : netCustomBase
	{
		public byte		ab_tal_Hardworking       = 0;
		public byte		ab_tal_Technical         = 0;
		public byte		ab_tal_Physical         = 0;
		public byte		ab_tal_Mental         = 0;

		public byte		ab_tal_InjuryFrequency	= 0;
		public byte		ab_tal_Genius			= 0;
		public byte		ab_tal_Adaptable		= 0;

		/// <summary>
		/// Encodes the seven talents in declaration order, one byte overload call each.
		/// </summary>
		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer sendBuffer){
			sendBuffer.EncodeDecode(type, ref ab_tal_Hardworking);
			sendBuffer.EncodeDecode(type, ref ab_tal_Technical);
			sendBuffer.EncodeDecode(type, ref ab_tal_Physical);
			sendBuffer.EncodeDecode(type, ref ab_tal_Mental);
			sendBuffer.EncodeDecode(type, ref ab_tal_InjuryFrequency);
			sendBuffer.EncodeDecode(type, ref ab_tal_Genius);
			sendBuffer.EncodeDecode(type, ref ab_tal_Adaptable);
		}	
	}

	/// <summary>
	/// A player's core data: serial, name, team, type, age, stamina, season, location, image and
	/// licence indexes, stamina update time, decline values, average ability, best position and
	/// dormant season.
	/// </summary>
	public class T_stPlayerInfoBasic : netCustomBase
	{
		public const string m_constStructName = "T_stPlayerInfoBasic";

		public Int64				m_serialPlayer = 0;
		public string				m_strPlayerName = string.Empty;
		public Int64				m_serialTeam = 0;

		/// <summary>
		/// The three enum fields here have no initializer, so each starts at its enum's zero value.
		/// </summary>
		public ePlayerType			m_ePlayerType;
		public byte					m_byAge = 0;
		public byte					m_byStamina = 0;
		public int					m_nSerialSeason = 0;

		public eLocationPlayer		m_eLocationPlayer;
		public ushort				m_indexImg = 0;
		public ushort				m_indexLicensePlayer = 0;
		/// <summary>
		/// Created up front so the stamina timestamp is never null on a fresh instance. It is
		/// encoded after the licence index.
		/// </summary>
		public T_MINIDATETIME		m_stStaminaLastUpdateTime = new T_MINIDATETIME();
		public byte					m_byDeclineAge = 0;
		public byte					m_byDeclineRate = 0;

		/// <summary>
		/// A float average, encoded just before the best position enum.
		/// </summary>
		public float				m_fAvgAbility = 0;
		public ePositionPlayer		m_eBestPosition;
		/// <summary>
		/// An int season serial and the last field in the layout.
		/// </summary>
		public int					m_serialSeasonDormant = 0;

		public static object Allocator()
		{
			return new T_stPlayerInfoBasic();
		}	

		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer sendBuffer)
		{
			sendBuffer.EncodeDecode(type, ref m_serialPlayer);
			sendBuffer.EncodeDecode(type, ref m_strPlayerName);
			sendBuffer.EncodeDecode(type, ref m_serialTeam);
			sendBuffer.EncodeDecode(type, ref m_ePlayerType);
			sendBuffer.EncodeDecode(type, ref m_byAge);
			sendBuffer.EncodeDecode(type, ref m_byStamina);
			sendBuffer.EncodeDecode(type, ref m_nSerialSeason);
			sendBuffer.EncodeDecode(type, ref m_eLocationPlayer);
			sendBuffer.EncodeDecode(type, ref m_indexImg);
			sendBuffer.EncodeDecode(type, ref m_indexLicensePlayer);
			sendBuffer.EncodeDecode(type, ref m_stStaminaLastUpdateTime);
			sendBuffer.EncodeDecode(type, ref m_byDeclineAge);
			sendBuffer.EncodeDecode(type, ref m_byDeclineRate);
			sendBuffer.EncodeDecode(type, ref m_fAvgAbility);
			sendBuffer.EncodeDecode(type, ref m_eBestPosition);
			sendBuffer.EncodeDecode(type, ref m_serialSeasonDormant);
		}	
	}

	/// <summary>
	/// A player card that wraps the basic info as its only field, so its wire form is exactly the
	/// nested record.
	/// </summary>
	public class T_stPlayerCardInfo : netCustomBase
	{
		public const string m_constStructName = "T_stPlayerCardInfo";

		/// <summary>
		/// Created with the card, so EncodeDecode always has an instance to pass by ref.
		/// </summary>
		public T_stPlayerInfoBasic	m_stPlayerInfoBasic = new T_stPlayerInfoBasic();

		public static object Allocator()
		{
			return new T_stPlayerCardInfo();
		}	

		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer sendBuffer)
		{
			sendBuffer.EncodeDecode(type, ref m_stPlayerInfoBasic);
		}	
	}

	/// <summary>
	/// Extends the card with nation, foot, year, price, average category, positions and a skill
	/// vector. The base card's fields come first on the wire.
	/// </summary>
	public class T_stPlayerCardInfo_Big : T_stPlayerCardInfo
	{
		/// <summary>
		/// A const cannot be overridden, so new hides the base constant. Code that names
		/// T_stPlayerCardInfo.m_constStructName still gets the base string.
		/// </summary>
		public new const string m_constStructName = "T_stPlayerCardInfo_Big";

		public ushort		m_indexNation = 0;
		public ePlayerFoot 	m_eFoot;
		public ushort		m_wYear = 0;
		public int 		m_nPrice = 0;
		/// <summary>
		/// Created up front. This nested record is the first extra field encoded, although it is
		/// declared after the four fields above it.
		/// </summary>
		public T_stPlayerAvgCategory m_stPlayerAvgCategory = new T_stPlayerAvgCategory();
	
		public T_stPlayerPosition m_stPosition = new T_stPlayerPosition();
		/// <summary>
		/// The vector is given its element type as a string, in the same form as the
		/// m_constStructName constants.
		/// </summary>
		public packetVector m_vecPlayerSkill = new packetVector("T_stPlayerSkill");

		/// <summary>
		/// Hides the base Allocator rather than overriding it, since static methods cannot be
		/// virtual. Calling T_stPlayerCardInfo.Allocator still builds a plain card.
		/// </summary>
		public new static object Allocator()
		{
			return new T_stPlayerCardInfo_Big();
		}	

		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer sendBuffer)
		{
			// The base body runs first, so the nested basic info comes before every extra field.
			// Moving this call would change the layout for every reader.
			base.EncodeDecode(type, ref sendBuffer);

			// Encoded before nation, foot, year and price, which differs from the declaration
			// order.
			sendBuffer.EncodeDecode(type, ref m_stPlayerAvgCategory);
			sendBuffer.EncodeDecode(type, ref m_indexNation);
			sendBuffer.EncodeDecode(type, ref m_eFoot);
			sendBuffer.EncodeDecode(type, ref m_wYear);
			sendBuffer.EncodeDecode(type, ref m_nPrice);
			sendBuffer.EncodeDecode(type, ref m_stPosition);
			// The skill vector is last, after the nested position record.
			sendBuffer.EncodeDecode(type, ref m_vecPlayerSkill);
		}	
	}
}
