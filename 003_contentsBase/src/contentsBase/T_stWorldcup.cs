/*
 * Declares the records that world nations cup packets carry: calendar periods, entered and coach
 * teams, nation points and final ranks, the match schedule, searched players and match betting
 * totals. Each is a netCustomBase with a static Allocator that returns a new default instance as
 * object. Each EncodeDecode both writes and reads the fields in declaration order. Nested records
 * and strings are set in their initializers, so they are not null when passed by reference to the
 * buffer. Changing a field's type or position here changes the layout that every peer must share.
 */
using utilCommon;

namespace contentsBase
{
    /// <summary>
    /// One period of the world nations cup calendar (entry, coach betting, match betting...): its kind and when it begins and ends.
    /// </summary>
    public class T_stWorldcupDate : netCustomBase
    {
        public eWorldcupTimeType m_eWorldcupTimeType;
        /// <summary>
        /// Begin and end are both full T_MINIDATETIME records, encoded after the period kind.
        /// </summary>
        public T_MINIDATETIME m_dateBegin = new T_MINIDATETIME();
        public T_MINIDATETIME m_dateEnd = new T_MINIDATETIME();

        public static object Allocator()
        {
            return new T_stWorldcupDate();
        }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_eWorldcupTimeType);
            netBuffer.EncodeDecode(type, ref m_dateBegin);
            netBuffer.EncodeDecode(type, ref m_dateEnd);
        }
    }

    /// <summary>
    /// A team entered in the world nations cup, by its seed in the draw.
    /// </summary>
    public class T_stWorldcupTeam : netCustomBase
    {
        /// <summary>
        /// The seed is encoded first. T_stWorldcupSchedule names its home and away sides by ushort
        /// seeds rather than by team serial.
        /// </summary>
        public ushort m_usTeamSeed;
        public long m_serialTeam;
        public string m_strTeamName = "";
        public ushort m_indexNation;
        public ushort m_indexEmblem;

        public static object Allocator()
        {
            return new T_stWorldcupTeam();
        }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_usTeamSeed);
            netBuffer.EncodeDecode(type, ref m_serialTeam);
            netBuffer.EncodeDecode(type, ref m_strTeamName);
            netBuffer.EncodeDecode(type, ref m_indexNation);
            netBuffer.EncodeDecode(type, ref m_indexEmblem);
        }
    }

    /// <summary>
    /// The coach team that leads a nation in the world nations cup.
    /// </summary>
    public class T_stWorldcupCoachTeam : netCustomBase
    {
        /// <summary>
        /// The nation being coached. m_indexNationCoach below is a separate field for the coach
        /// team's own nation, so the two can hold different values.
        /// </summary>
        public ushort m_indexNationWorldcup;
        public long m_serialTeamCoach;
        public string m_strTeamNameCoach = "";
        public ushort m_indexNationCoach;
        public ushort m_indexEmblemCoach;

        public static object Allocator()
        {
            return new T_stWorldcupCoachTeam();
        }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_indexNationWorldcup);
            netBuffer.EncodeDecode(type, ref m_serialTeamCoach);
            netBuffer.EncodeDecode(type, ref m_strTeamNameCoach);
            netBuffer.EncodeDecode(type, ref m_indexNationCoach);
            netBuffer.EncodeDecode(type, ref m_indexEmblemCoach);
        }
    }

    /// <summary>
    /// A nation's points in the world nations cup.
    /// </summary>
    public class T_stWorldcupNationInfo : netCustomBase
    {
        public ushort m_indexNation;
        /// <summary>
        /// Points are a ushort, so they range from 0 to 65535.
        /// </summary>
        public ushort m_usNationPoint;

        public static object Allocator()
        {
            return new T_stWorldcupNationInfo();
        }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_indexNation);
            netBuffer.EncodeDecode(type, ref m_usNationPoint);
        }
    }

    /// <summary>
    /// One match of the world nations cup schedule, with its result once played.
    /// </summary>
    public class T_stWorldcupSchedule : netCustomBase
    {
        /// <summary>
        /// Identifies the match. The stage, round, group and row numbers that follow place it in
        /// the draw.
        /// </summary>
        public T_MATCHKEY m_keyMatch = new T_MATCHKEY();
        public ushort m_usStageIdx;
        public ushort m_usRoundNumber;
        public ushort m_usGroupNumber;
        public ushort m_usRowNumber;
        public ushort m_usSeedHome;
        public ushort m_usSeedAway;
        public T_MINIDATETIME m_timeMatchStart = new T_MINIDATETIME();
        public T_MINIDATETIME m_timeMatchStarted = new T_MINIDATETIME();
        public T_MINIDATETIME m_timeLoad = new T_MINIDATETIME();
        public ushort m_usGoalsHome;
        public ushort m_usGoalsAway;
        /// <summary>
        /// Shootout goals are bytes kept apart from the ushort match goals. A 1-1 draw won 4-3 on
        /// penalties is held as goals 1 and 1 plus shootout goals 4 and 3.
        /// </summary>
        public byte m_byPenaltyShootOutGoalsHome;
        public byte m_byPenaltyShootOutGoalsAway;
        public eMatchResultType m_eMatchResultType;
        public ushort m_usMatchServerId;
        public ushort m_usMatchEngineId;

        public static object Allocator()
        {
            return new T_stWorldcupSchedule();
        }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_keyMatch);
            netBuffer.EncodeDecode(type, ref m_usStageIdx);
            netBuffer.EncodeDecode(type, ref m_usRoundNumber);
            netBuffer.EncodeDecode(type, ref m_usGroupNumber);
            netBuffer.EncodeDecode(type, ref m_usRowNumber);
            netBuffer.EncodeDecode(type, ref m_usSeedHome);
            netBuffer.EncodeDecode(type, ref m_usSeedAway);
            netBuffer.EncodeDecode(type, ref m_timeMatchStart);
            netBuffer.EncodeDecode(type, ref m_timeMatchStarted);
            netBuffer.EncodeDecode(type, ref m_timeLoad);
            netBuffer.EncodeDecode(type, ref m_usGoalsHome);
            netBuffer.EncodeDecode(type, ref m_usGoalsAway);
            netBuffer.EncodeDecode(type, ref m_byPenaltyShootOutGoalsHome);
            netBuffer.EncodeDecode(type, ref m_byPenaltyShootOutGoalsAway);
            netBuffer.EncodeDecode(type, ref m_eMatchResultType);
            netBuffer.EncodeDecode(type, ref m_usMatchServerId);
            netBuffer.EncodeDecode(type, ref m_usMatchEngineId);
        }
    }

    /// <summary>
    /// A nation's final standing in the last world nations cup.
    /// </summary>
    public class T_stWorldcupRankInfo : netCustomBase
    {
        /// <summary>
        /// An int, unlike the ushort nation indexes in the other records, so it is encoded at a
        /// different width. Likewise, the final stage index here is a byte, while m_usStageIdx in
        /// the schedule is a ushort.
        /// </summary>
        public int m_nProtoNation;
        public byte m_byFinalStageIdx;
        public int m_nRankInfinalStage;

        public static object Allocator()
        {
            return new T_stWorldcupRankInfo();
        }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_nProtoNation);
            netBuffer.EncodeDecode(type, ref m_byFinalStageIdx);
            netBuffer.EncodeDecode(type, ref m_nRankInfinalStage);
        }
    }

    /// <summary>
    /// A player found by a coach's search for the national squad.
    /// </summary>
    public class T_stWorldcupSearchedPlayer : netCustomBase
    {
        public long m_serialPlayer;
        public long m_serialTeam;
        public string m_strTeamName = "";
        public ushort m_indexLicensePlayer;
        public string m_stgrPlayerName = "";
        public byte m_byCurrentPlayerAge;
        /// <summary>
        /// Average ability is a float and age is a byte. The position is a nested
        /// T_stPlayerPosition, encoded last.
        /// </summary>
        public float m_fCurrentAvgAbility;
        public T_stPlayerPosition m_stPlayerPosition = new T_stPlayerPosition();

        public static object Allocator()
        {
            return new T_stWorldcupSearchedPlayer();
        }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_serialPlayer);
            netBuffer.EncodeDecode(type, ref m_serialTeam);
            netBuffer.EncodeDecode(type, ref m_strTeamName);
            netBuffer.EncodeDecode(type, ref m_indexLicensePlayer);
            netBuffer.EncodeDecode(type, ref m_stgrPlayerName);
            netBuffer.EncodeDecode(type, ref m_byCurrentPlayerAge);
            netBuffer.EncodeDecode(type, ref m_fCurrentAvgAbility);
            netBuffer.EncodeDecode(type, ref m_stPlayerPosition);
        }
    }

    /// <summary>
    /// The betting totals of one match: the funds bet on a home win, a draw and an away win.
    /// </summary>
    public class T_stMatchBettingInfoMatchs : netCustomBase
    {
        public T_MATCHKEY m_keyMatch = new T_MATCHKEY();
        /// <summary>
        /// Each total is a long, so sums beyond the int range fit. The three totals are encoded
        /// after the match key, in home, draw, away order.
        /// </summary>
        public long m_n64SumFundWinHome;
        public long m_n64SumFundDraw;
        public long m_n64SumFundWinAway;

        public static object Allocator()
        {
            return new T_stMatchBettingInfoMatchs();
        }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_keyMatch);
            netBuffer.EncodeDecode(type, ref m_n64SumFundWinHome);
            netBuffer.EncodeDecode(type, ref m_n64SumFundDraw);
            netBuffer.EncodeDecode(type, ref m_n64SumFundWinAway);
        }
    }
}
