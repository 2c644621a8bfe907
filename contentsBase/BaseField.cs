/*
 * Defines three records for match data: one player's match statistics, one scored goal, and the
 * status of a 1-vs-1 match request between two teams. Each class derives from
 * utilCommon.netCustomBase, has a static Allocator that returns a default instance, and overrides
 * EncodeDecode. EncodeDecode writes or reads the fields depending on eType, so one call sequence
 * serves both directions. That sequence is therefore the wire layout, and the encoding and
 * decoding sides must agree on it field by field.
 */
namespace contentsBase
{
    /// <summary>
    /// Counters for one player in one match; nearly all are ushort, so each counter holds 0 to
    /// 65535 and can never go negative.
    /// </summary>
    public class T_stMatchRecordPlayer : utilCommon.netCustomBase
    {
        /// <summary>
        /// Holds the class name as a string, the same kind of type-name string that the packet
        /// classes pass to their packetVector constructors.
        /// </summary>
        public const string m_constStructName = @"T_stMatchRecordPlayer";

        public ushort m_usTeamSeed;

        public long m_serialPlayer;

        /// <summary>
        /// Starts as an empty string rather than null, as m_strPlayingSection does, so a newly
        /// allocated record already has a string in both text fields before its first EncodeDecode.
        /// </summary>
        public string m_strPlayerName = "";

        public ushort m_usGoals_field;

        public ushort m_usGoals_pk;

        public ushort m_usGoals_own;

        /// <summary>
        /// As a ushort, playing time tops out at 65535 seconds, which is about 18 hours 12 minutes.
        /// </summary>
        public ushort m_usPlaySeconds;

        public ushort m_usFouls;

        public ushort m_usAssists;

        public float m_fRating;

        public ushort m_usSubstitution_In;

        public ushort m_usSubstitution_Out;

        /// <summary>
        /// Stored as int rather than ushort, unlike the other counters here, so it can exceed 65535
        /// and can also be negative.
        /// </summary>
        public int m_nTotalRunDistance;

        public string m_strPlayingSection = "";

        public ushort m_usShoot_ing;

        public ushort m_usShoot_OnTarget;

        public ushort m_usPass_Try;

        public ushort m_usPass_Success;

        public ushort m_usIntercept;

        public ushort m_usHeading;

        public ushort m_usKick_Corner;

        public ushort m_usKick_Free;

        public ushort m_usKick_Penalty;

        public ushort m_usTackle;

        public ushort m_usGoodDefence;

        public ushort m_usOffSide;

        public ushort m_usYellowCard;

        public ushort m_usRedCard;

        public ushort m_indexInjury;

        public ushort m_usInjuryDay;

        /// <summary>
        /// Both locations start at LOC_NONE, so a record that is allocated but never filled reports
        /// LOC_NONE for its start and last location.
        /// </summary>
        public eLocationPlayer m_eStartLocation = eLocationPlayer.LOC_NONE;

        public eLocationPlayer m_eLastLocation = eLocationPlayer.LOC_NONE;

        /// <summary>
        /// Takes no arguments and returns the new instance as object, so a caller can create this
        /// type without naming it.
        /// </summary>
        static public object Allocator()
        {
            return new T_stMatchRecordPlayer();
        }

        /// <summary>
        /// Passes every field by ref, so in the decoding direction each value is written straight
        /// into this object. The 32 calls must stay in this order, and a field inserted anywhere
        /// shifts every later field for the other side.
        /// </summary>
        public override void EncodeDecode( utilCommon.eEncodeDecode eType, ref utilCommon.utilEncodeDecodeBuffer netBuffer )
        {
            netBuffer.EncodeDecode<ushort>( eType, ref this.m_usTeamSeed );
            netBuffer.EncodeDecode<long>( eType, ref this.m_serialPlayer );
            netBuffer.EncodeDecode<string>( eType, ref this.m_strPlayerName );
            netBuffer.EncodeDecode<ushort>( eType, ref this.m_usGoals_field );
            netBuffer.EncodeDecode<ushort>( eType, ref this.m_usGoals_pk );
            netBuffer.EncodeDecode<ushort>( eType, ref this.m_usGoals_own );
            netBuffer.EncodeDecode<ushort>( eType, ref this.m_usPlaySeconds );
            netBuffer.EncodeDecode<ushort>( eType, ref this.m_usFouls );
            netBuffer.EncodeDecode<ushort>( eType, ref this.m_usAssists );
            netBuffer.EncodeDecode<float>( eType, ref this.m_fRating );
            netBuffer.EncodeDecode<ushort>( eType, ref this.m_usSubstitution_In );
            netBuffer.EncodeDecode<ushort>( eType, ref this.m_usSubstitution_Out );
            netBuffer.EncodeDecode<int>( eType, ref this.m_nTotalRunDistance );
            netBuffer.EncodeDecode<string>( eType, ref this.m_strPlayingSection );
            netBuffer.EncodeDecode<ushort>( eType, ref this.m_usShoot_ing );
            netBuffer.EncodeDecode<ushort>( eType, ref this.m_usShoot_OnTarget );
            netBuffer.EncodeDecode<ushort>( eType, ref this.m_usPass_Try );
            netBuffer.EncodeDecode<ushort>( eType, ref this.m_usPass_Success );
            netBuffer.EncodeDecode<ushort>( eType, ref this.m_usIntercept );
            netBuffer.EncodeDecode<ushort>( eType, ref this.m_usHeading );
            netBuffer.EncodeDecode<ushort>( eType, ref this.m_usKick_Corner );
            netBuffer.EncodeDecode<ushort>( eType, ref this.m_usKick_Free );
            netBuffer.EncodeDecode<ushort>( eType, ref this.m_usKick_Penalty );
            netBuffer.EncodeDecode<ushort>( eType, ref this.m_usTackle );
            netBuffer.EncodeDecode<ushort>( eType, ref this.m_usGoodDefence );
            netBuffer.EncodeDecode<ushort>( eType, ref this.m_usOffSide );
            netBuffer.EncodeDecode<ushort>( eType, ref this.m_usYellowCard );
            netBuffer.EncodeDecode<ushort>( eType, ref this.m_usRedCard );
            netBuffer.EncodeDecode<ushort>( eType, ref this.m_indexInjury );
            netBuffer.EncodeDecode<ushort>( eType, ref this.m_usInjuryDay );
            netBuffer.EncodeDecode<eLocationPlayer>( eType, ref this.m_eStartLocation );
            netBuffer.EncodeDecode<eLocationPlayer>( eType, ref this.m_eLastLocation );
        }
    }
    /// <summary>
    /// One scored goal, encoded in declaration order: team seed, scorer serial, assister serial,
    /// time in seconds, then goal type.
    /// </summary>
    public class T_stMatchRecordGoals : utilCommon.netCustomBase
    {
        public const string m_constStructName = @"T_stMatchRecordGoals";

        public ushort m_usTeamSeed;

        public long m_serialPlayerGoal;

        public long m_serialPlayerAssist;

        /// <summary>
        /// Same ushort seconds type as in the player record, with the same 65535 ceiling.
        /// </summary>
        public ushort m_usPlaySeconds;

        public eGoalType m_eGoalType;

        static public object Allocator()
        {
            return new T_stMatchRecordGoals();
        }

        public override void EncodeDecode( utilCommon.eEncodeDecode eType, ref utilCommon.utilEncodeDecodeBuffer netBuffer )
        {
            netBuffer.EncodeDecode<ushort>( eType, ref this.m_usTeamSeed );
            netBuffer.EncodeDecode<long>( eType, ref this.m_serialPlayerGoal );
            netBuffer.EncodeDecode<long>( eType, ref this.m_serialPlayerAssist );
            netBuffer.EncodeDecode<ushort>( eType, ref this.m_usPlaySeconds );
            netBuffer.EncodeDecode<eGoalType>( eType, ref this.m_eGoalType );
        }
    }

    /// <summary>
    /// Status of a 1-vs-1 request between an offering team and a responding team. The nested
    /// T_MINIDATETIME is created at declaration, so it exists before EncodeDecode passes it by ref.
    /// </summary>
    public class T_stMatch1vs1Status : utilCommon.netCustomBase
    {
        public const string m_constStructName = @"T_stMatch1vs1Status";
        public long m_serialTeamOffer;

        public long m_serialTeamResponser;

        public string m_strTeamNameOffer="";

        public string m_strTeamNameResponser="";

        public e1vs1MatchResponseType m_e1vs1MatchResponseType;

        public T_MINIDATETIME m_dateInvoked=new T_MINIDATETIME();

        static public object Allocator()
        {
            return new T_stMatch1vs1Status();
        }

        /// <summary>
        /// On the wire, both team serials come first, then both names, then the response type and
        /// the date; this matches the declaration order.
        /// </summary>
        public override void EncodeDecode( utilCommon.eEncodeDecode eType, ref utilCommon.utilEncodeDecodeBuffer netBuffer )
        {
            netBuffer.EncodeDecode<long>( eType, ref this.m_serialTeamOffer );
            netBuffer.EncodeDecode<long>( eType, ref this.m_serialTeamResponser );
            netBuffer.EncodeDecode<string>( eType, ref this.m_strTeamNameOffer );
            netBuffer.EncodeDecode<string>( eType, ref this.m_strTeamNameResponser );
            netBuffer.EncodeDecode<e1vs1MatchResponseType>( eType, ref this.m_e1vs1MatchResponseType );
            netBuffer.EncodeDecode<T_MINIDATETIME>( eType, ref this.m_dateInvoked );
        }
    }
}
