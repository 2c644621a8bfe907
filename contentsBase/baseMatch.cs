/*
 * Holds the serializable records a match service passes around: a key for a server thread, a key
 * for a game and match pair, and rows for loaded or saved matches, teams, players, tactics,
 * schedules, rankings, rewards and team records. Every class derives from netCustomBase and
 * overrides EncodeDecode. EncodeDecode hands each field by ref to the utilEncodeDecodeBuffer in a
 * fixed order, with the direction chosen by eType, so that call order is the wire layout.
 * T_MATCHKEY is embedded as the first field of several rows. All classes except T_stMatchReward
 * also expose m_constStructName and a static Allocator that returns a default instance as object.
 */
using System;
using System.Diagnostics;                       // Debug 클래스(7)

using utilCommon;
using netCommon;

namespace contentsBase
{
    //////////////////////////////////////////////////////////////////////////
    //
    // type
    //
    //////////////////////////////////////////////////////////////////////////
    public class T_UNITKEY : netCustomBase
    {
        /// <summary>
        /// Text equal to the class name, held as a const so it can be read without an instance; the
        /// same pattern repeats in every class below except T_stMatchReward.
        /// </summary>
        public const string m_constStructName = "T_UNITKEY";
        // Fields.------------------------------------------------------------
        ushort m_usServerId;
        /// <summary>
        /// Second sort key: the comparison operators consult it only when the server ids are equal.
        /// Both fields are ushort, so each ranges from 0 to 65535.
        /// </summary>
        ushort m_usThreadNumber;              // 몇번째 쓰래드의 스테이지냐

        /// <summary>
        /// Factory that returns a default-constructed key with both fields 0, typed as object like
        /// every other Allocator in this namespace.
        /// </summary>
        static public object Allocator()
        {
            return new T_UNITKEY();
        }
        /// <summary>
        /// Fills both parts of the key; the parameterless constructor below leaves both at 0.
        /// </summary>
        public T_UNITKEY(ushort usServerId, ushort usThreadNumber)
        {
            m_usServerId = usServerId;
            m_usThreadNumber = usThreadNumber;
        }
        public T_UNITKEY()
        {
        }
        public ushort GetServerId()
        {
            return m_usServerId;
        }
        public ushort GetThreadNumber()
        {
            return m_usThreadNumber;
        }

        /// <summary>
        /// Orders keys lexicographically, server id first and thread number as the tie-breaker.
        /// Example: (1, 9) &lt; (2, 0) is true from the first test; (2, 3) &lt; (2, 7) is true from
        /// the second; (2, 7) &lt; (2, 7) falls through to false.
        /// </summary>
        public static bool operator < (T_UNITKEY r1, T_UNITKEY r2)
        {
            if (r1.m_usServerId < r2.m_usServerId) return true;
            if (r1.m_usServerId == r2.m_usServerId && r1.m_usThreadNumber < r2.m_usThreadNumber) return true;
            return false;
        }
        /// <summary>
        /// Mirror of operator &lt;, with the same server-then-thread order. For any two keys at
        /// most one of &lt; and &gt; is true, and both are false when the keys are equal.
        /// </summary>
        public static bool operator > (T_UNITKEY r1, T_UNITKEY r2)
        {
            if (r1.m_usServerId > r2.m_usServerId) return true;
            if (r1.m_usServerId == r2.m_usServerId && r1.m_usThreadNumber > r2.m_usThreadNumber) return true;
            return false;
        }
        /// <summary>
        /// Value equality through operator ==. Any object that is not a T_UNITKEY, null included,
        /// returns false, because the is test fails before the cast runs.
        /// </summary>
        public override bool Equals(Object obj)
        {
            if (obj is T_UNITKEY)
            {
                T_UNITKEY cmpObj = (T_UNITKEY)obj;
                return (this == cmpObj);
            }
            return false;
        }
        /// <summary>
        /// XORs the two ushorts after they widen to int, so keys that are equal under Equals always
        /// hash the same. Different keys can collide: (3, 5) and (5, 3) both give 3 ^ 5 = 6.
        /// </summary>
        public override int GetHashCode()
        {
            return (m_usServerId ^ m_usThreadNumber);
        }
        /// <summary>
        /// True only when both the server id and the thread number match; != below is its exact
        /// negation, so exactly one of the two operators holds for any pair.
        /// </summary>
        public static bool operator == (T_UNITKEY r1, T_UNITKEY r2)
        {
            return (r1.m_usServerId == r2.m_usServerId && r1.m_usThreadNumber == r2.m_usThreadNumber);
        }
        public static bool operator != (T_UNITKEY r1, T_UNITKEY r2)
        {
            return (r1.m_usServerId != r2.m_usServerId || (r1.m_usThreadNumber != r2.m_usThreadNumber));
        }

        /// <summary>
        /// Passes the server id, then the thread number, to the buffer by ref, so one body serves
        /// both directions chosen by eType. Both ends must use this same order, and swapping the
        /// two lines changes the layout.
        /// </summary>
        public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode<ushort>(eType, ref m_usServerId);
            netBuffer.EncodeDecode<ushort>(eType, ref m_usThreadNumber);
        }
    };

    //////////////////////////////////////////////////////////////////////////
    //
    // type
    //
    //////////////////////////////////////////////////////////////////////////
    public class T_MATCHKEY : netCustomBase
    {
        public const string m_constStructName = "T_MATCHKEY";
        // Fields.------------------------------------------------------------
        long m_serialGames;     // 게임시리얼
        /// <summary>
        /// The game serial above is the primary sort key and this match serial the secondary one.
        /// Both are 64-bit, and a 0 in either makes IsValid report the key as invalid.
        /// </summary>
        long m_serialMatch;     // 매치시리얼

        /// <summary>
        /// Returns a key with both serials at 0, which IsValid reports as false until real serials
        /// are set.
        /// </summary>
        static public object Allocator()
        {
            return new T_MATCHKEY();
        }
        /// <summary>
        /// Sets both serials as given; passing 0 for either one yields a key that IsValid rejects.
        /// </summary>
        public T_MATCHKEY(long serialGames, long serialMatch)
        {
            m_serialGames = serialGames;
            m_serialMatch = serialMatch;
        }
        public T_MATCHKEY()
        {
        }
        /// <summary>
        /// Requires both serials to be nonzero. Negative values pass because only 0 is tested.
        /// Example: (5, 0) is invalid, while (5, 12) and (-1, 12) are valid.
        /// </summary>
        public bool IsValid()
        {
            return (m_serialGames != 0 && m_serialMatch != 0);
        }
        public long GetGameSerial()
        {
            return m_serialGames;
        }
        public long GetMatchSerial()
        {
            return m_serialMatch;
        }

        /// <summary>
        /// Same lexicographic scheme as T_UNITKEY: game serial first, match serial on a tie.
        /// Example: (7, 100) &lt; (8, 1) is true; (7, 100) &lt; (7, 101) is true; (8, 1) &lt; (7,
        /// 100) is false.
        /// </summary>
        public static bool operator < (T_MATCHKEY r1, T_MATCHKEY r2)
        {
            if (r1.m_serialGames < r2.m_serialGames) return true;
            if (r1.m_serialGames == r2.m_serialGames && r1.m_serialMatch < r2.m_serialMatch) return true;
            return false;
        }
        /// <summary>
        /// Mirror of operator &lt;; equal keys make both operators false.
        /// </summary>
        public static bool operator > (T_MATCHKEY r1, T_MATCHKEY r2)
        {
            if (r1.m_serialGames > r2.m_serialGames) return true;
            if (r1.m_serialGames == r2.m_serialGames && r1.m_serialMatch > r2.m_serialMatch) return true;
            return false;
        }
        /// <summary>
        /// Value equality through operator ==. A non-T_MATCHKEY argument, null included, returns
        /// false.
        /// </summary>
        public override bool Equals(Object obj)
        {
            if (obj is T_MATCHKEY )
            {
                T_MATCHKEY cmpObj = (T_MATCHKEY)obj;
                return (this == cmpObj);
            }
            return false;
        }
        /// <summary>
        /// XORs the two longs and casts the result to int, which in the default unchecked context
        /// keeps only the low 32 bits. Equal keys still hash equally; for example, game 1 and match
        /// 2 give 3. Serials that differ only above bit 31 collide.
        /// </summary>
        public override int GetHashCode()
        {
            return (int)(m_serialGames ^ m_serialMatch);
        }
        /// <summary>
        /// Both serials must match; != below is the exact negation.
        /// </summary>
        public static bool operator == (T_MATCHKEY r1, T_MATCHKEY r2)
        {
            return (r1.m_serialGames == r2.m_serialGames && r1.m_serialMatch == r2.m_serialMatch);
        }
        public static bool operator != (T_MATCHKEY r1, T_MATCHKEY r2)
        {
            return (r1.m_serialGames != r2.m_serialGames || (r1.m_serialMatch != r2.m_serialMatch));
        }

        /// <summary>
        /// Game serial first, then match serial. The rows that embed T_MATCHKEY pass it to the
        /// buffer as one unit, so this order is part of their layouts too.
        /// </summary>
        public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer)
        {
            // Encoding or Decoding.------------------------------------------
            netBuffer.EncodeDecode<long>(eType, ref m_serialGames);
            netBuffer.EncodeDecode<long>(eType, ref m_serialMatch);
        }
    };

    //////////////////////////////////////////////////////////////////////////
    //
    // type
    //
    //////////////////////////////////////////////////////////////////////////
    public class T_stLoadMatch_Matchs : netCustomBase
    {
        public const string m_constStructName = "T_stLoadMatch_Matchs";

        /// <summary>
        /// Returns a default instance as object; the nested key and start time already exist
        /// through their field initialisers.
        /// </summary>
        static public object Allocator()
        {
            return new T_stLoadMatch_Matchs();
        }

        // Fields.------------------------------------------------------------
        public T_MATCHKEY m_keyMatch = new T_MATCHKEY();                // 매치키
        /// <summary>
        /// These fields, with m_keyMatch before them, are encoded in declaration order.
        /// T_stSaveMatch_Matchs below declares the same fields with the same types in the same
        /// order.
        /// </summary>
        public ushort m_indexCompetition;                               // 컴페티션
        public eGameType m_eGamesType;                                  // 리그/폼대회/문파전
        public ushort m_stageIdx;                                       // 라운드+레그
        public ushort m_usGroupNumber;                                  // 조번호(group number)
        public ushort m_usRoundNumber;                                  // 라운드번호(round number)
        public ushort m_usSeqHomeAway;
        public ushort m_usSeedHome;                                     // SEED INDEX
        public ushort m_usSeedAway;                                     // SEED INDEX
        public ushort m_indexStadium;
        /// <summary>
        /// Created up front, like m_keyMatch, so both nested records hold an object before the
        /// first EncodeDecode call in either direction.
        /// </summary>
        public T_MINIDATETIME m_timeMatchStart = new T_MINIDATETIME();

        // Methods.-----------------------------------------------------------------------------
        public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer)
        {
            // The match key goes first, then the nine scalar and enum fields, then the start time,
            // matching the declaration order exactly.
            netBuffer.EncodeDecode<T_MATCHKEY>(eType, ref m_keyMatch);
            netBuffer.EncodeDecode<ushort>(eType, ref m_indexCompetition);
            netBuffer.EncodeDecode<eGameType>(eType, ref m_eGamesType);
            netBuffer.EncodeDecode<ushort>(eType, ref m_stageIdx);
            netBuffer.EncodeDecode<ushort>(eType, ref m_usGroupNumber);
            netBuffer.EncodeDecode<ushort>(eType, ref m_usRoundNumber);
            netBuffer.EncodeDecode<ushort>(eType, ref m_usSeqHomeAway);
            netBuffer.EncodeDecode<ushort>(eType, ref m_usSeedHome);
            netBuffer.EncodeDecode<ushort>(eType, ref m_usSeedAway);
            netBuffer.EncodeDecode<ushort>(eType, ref m_indexStadium);
            // The start time is the last item of the row, so any field added after it extends the
            // layout at the end.
            netBuffer.EncodeDecode<T_MINIDATETIME>(eType, ref m_timeMatchStart);
        }
    };

     //////////////////////////////////////////////////////////////////////////
    //
    // type
    //
    //////////////////////////////////////////////////////////////////////////
    public class T_stSaveMatch_Matchs : netCustomBase
    {
        public const string m_constStructName = "T_stSaveMatch_Matchs";

        static public object Allocator()
        {
            return new T_stSaveMatch_Matchs();
        }

        // Fields.------------------------------------------------------------
        public T_MATCHKEY m_keyMatch = new T_MATCHKEY();                // 매치키
        /// <summary>
        /// Same fields, types and order as T_stLoadMatch_Matchs, so the two classes share one
        /// layout for as long as both are changed together.
        /// </summary>
        public ushort m_indexCompetition;                               // 컴페티션
        public eGameType m_eGamesType;                                  // 리그/폼대회/문파전
        public ushort m_stageIdx;                                       // 라운드+레그
        public ushort m_usGroupNumber;                                  // 조번호(group number)
        public ushort m_usRoundNumber;                                  // 라운드번호(round number)
        public ushort m_usSeqHomeAway;
        public ushort m_usSeedHome;
        public ushort m_usSeedAway;
        public ushort m_indexStadium;
        public T_MINIDATETIME m_timeMatchStart = new T_MINIDATETIME();

        // Methods.-----------------------------------------------------------------------------
        public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer)
        {
            // The call sequence is identical to T_stLoadMatch_Matchs.EncodeDecode, so bytes
            // written by either class line up field for field with the other.
            netBuffer.EncodeDecode<T_MATCHKEY>(eType, ref m_keyMatch);
            netBuffer.EncodeDecode<ushort>(eType, ref m_indexCompetition);
            netBuffer.EncodeDecode<eGameType>(eType, ref m_eGamesType);
            netBuffer.EncodeDecode<ushort>(eType, ref m_stageIdx);
            netBuffer.EncodeDecode<ushort>(eType, ref m_usGroupNumber);
            netBuffer.EncodeDecode<ushort>(eType, ref m_usRoundNumber);
            netBuffer.EncodeDecode<ushort>(eType, ref m_usSeqHomeAway);
            netBuffer.EncodeDecode<ushort>(eType, ref m_usSeedHome);
            netBuffer.EncodeDecode<ushort>(eType, ref m_usSeedAway);
            netBuffer.EncodeDecode<ushort>(eType, ref m_indexStadium);
            netBuffer.EncodeDecode<T_MINIDATETIME>(eType, ref m_timeMatchStart);
        }
    };

    //////////////////////////////////////////////////////////////////////////
    //
    // type
    //
    //////////////////////////////////////////////////////////////////////////
    public class T_stLoadMatch_PrevMatchs : netCustomBase
    {
        public const string m_constStructName = "T_stLoadMatch_PrevMatchs";

        static public object Allocator()
        {
            return new T_stLoadMatch_PrevMatchs();
        }

        // Fields.------------------------------------------------------------
        public T_MATCHKEY m_keyMatch = new T_MATCHKEY();                // 매치키
        /// <summary>
        /// Seeds and goals come as home/away pairs. The seed pair is encoded before the goal pair.
        /// Goals are unsigned, so each runs from 0 to 65535.
        /// </summary>
        public ushort m_usSeedHome;                                     // SEED INDEX
        public ushort m_usSeedAway;                                     // SEED INDEX
        public ushort m_usGoalHome;                                     // 득점
        public ushort m_usGoalAway;                                     // 득점

        // Methods.-----------------------------------------------------------------------------
        public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer)
        {
            // Key, then the two seeds, then the two goals, in declaration order.
            netBuffer.EncodeDecode<T_MATCHKEY>(eType, ref m_keyMatch);
            netBuffer.EncodeDecode<ushort>(eType, ref m_usSeedHome);
            netBuffer.EncodeDecode<ushort>(eType, ref m_usSeedAway);
            netBuffer.EncodeDecode<ushort>(eType, ref m_usGoalHome);
            netBuffer.EncodeDecode<ushort>(eType, ref m_usGoalAway);
        }
    };

    //////////////////////////////////////////////////////////////////////////
    //
    // type
    //
    //////////////////////////////////////////////////////////////////////////
    public class T_stLoadMatch_Teams : netCustomBase
    {
        public const string m_constStructName = "T_stLoadMatch_Teams";

        static public object Allocator()
        {
            return new T_stLoadMatch_Teams();
        }

        // Fields.------------------------------------------------------------
        public T_MATCHKEY m_keyMatch = new T_MATCHKEY();    // 매치키
        /// <summary>
        /// The user and team serials are 64-bit and travel in that order straight after the
        /// embedded match key.
        /// </summary>
        public long m_serialUser;                               // 유저시리얼
        public long m_serialTeam;                               // 팀시리얼
        public ushort m_usTeamSeed;                             // SEED INDEX
        /// <summary>
        /// Starts as an empty string rather than null, so a row whose name was never set still
        /// hands a string to the buffer.
        /// </summary>
        public string m_strTeamName = "";                        // 팀명(인코딩/디코딩)
        public eTeamType m_eTeamType;                           // 팀상태(blank, computer_npc, normal, custom, common)
        public eStatusTeam m_eStatusTeam;                       // 팀상태(연맹, 정상, 이동, 계약종료 등)
        public ushort m_indexEmblem;                            // 엠블렘인덱스(부족함 - 별도이미지)
        public ushort m_indexNation;                            // 국적인덱스
        /// <summary>
        /// Signed 16-bit, unlike the ushort counters in this namespace, so fame can go below zero,
        /// within -32768 to 32767.
        /// </summary>
        public short m_sFame;                                   // 명성            

        // Methods.-----------------------------------------------------------------------------
        public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer)
        {
            // Order follows declaration: key, the two serials, seed, name, the two enums, emblem,
            // nation, fame.
            netBuffer.EncodeDecode<T_MATCHKEY>(eType, ref m_keyMatch);
            netBuffer.EncodeDecode<long>(eType, ref m_serialUser);
            netBuffer.EncodeDecode<long>(eType, ref m_serialTeam);
            netBuffer.EncodeDecode<ushort>(eType, ref m_usTeamSeed);
            // The name goes through the same generic call as the numeric fields, with string as
            // the type argument.
            netBuffer.EncodeDecode<string>(eType, ref m_strTeamName);
            netBuffer.EncodeDecode<eTeamType>(eType, ref m_eTeamType);
            netBuffer.EncodeDecode<eStatusTeam>(eType, ref m_eStatusTeam);
            netBuffer.EncodeDecode<ushort>(eType, ref m_indexEmblem);
            netBuffer.EncodeDecode<ushort>(eType, ref m_indexNation);
            netBuffer.EncodeDecode<short>(eType, ref m_sFame);
        }
    }
    //////////////////////////////////////////////////////////////////////////
    //
    // type
    //
    //////////////////////////////////////////////////////////////////////////
    public class T_stLoadMatch_Players : netCustomBase
    {
        public const string m_constStructName = "T_stLoadMatch_Players";

        static public object Allocator()
        {
            return new T_stLoadMatch_Players();
        }

        // Fields.------------------------------------------------------------
        public T_MATCHKEY m_keyMatch = new T_MATCHKEY();                // 매치키
        /// <summary>
        /// The player data is a separate nested record placed after the key. Both objects are
        /// created here, so EncodeDecode receives existing instances.
        /// </summary>
        public T_stLoadPlayerInfo m_infoPlayer = new T_stLoadPlayerInfo();

        // Methods.-----------------------------------------------------------------------------
        public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer)
        {
            // Key first, then the nested player record as a single buffer call.
            netBuffer.EncodeDecode<T_MATCHKEY>(eType, ref m_keyMatch);
            netBuffer.EncodeDecode<T_stLoadPlayerInfo>(eType, ref m_infoPlayer);
        }
    }
    //////////////////////////////////////////////////////////////////////////
    //
    // type
    //
    //////////////////////////////////////////////////////////////////////////
    public class T_stLoadMatch_TacticsPlayerLocation : netCustomBase
    {
        public const string m_constStructName = "T_stLoadMatch_TacticsPlayerLocation";
        // Fields.------------------------------------------------------------
        public long m_serialPlayer;                     // 선수시리얼
        /// <summary>
        /// Encoded after the player serial above, as the eLocationPlayer enum.
        /// </summary>
        public eLocationPlayer m_eLocation;             // LOCATION
        static public object Allocator()
        {
            // Returns a default row with serial 0 and the enum at its default value.
            return new T_stLoadMatch_TacticsPlayerLocation();
        }

        /// <summary>
        /// Serial, then location. This row carries no match key of its own; T_stLoadMatch_Tactics
        /// below holds a vector of them next to its key.
        /// </summary>
        public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode<long>(eType, ref m_serialPlayer);
            netBuffer.EncodeDecode<eLocationPlayer>(eType, ref m_eLocation);
        }
    }
    //////////////////////////////////////////////////////////////////////////
    //
    // type
    //
    //////////////////////////////////////////////////////////////////////////
    public class T_stLoadMatch_Tactics : netCustomBase
    {
        public const string m_constStructName = "T_stLoadMatch_Tactics";
        // Fields.------------------------------------------------------------
        public T_MATCHKEY m_keyMatch;                                                           // 매치키
        /// <summary>
        /// The team serial follows the match key on the wire.
        /// </summary>
        public long m_serialTeam;                                                               // 팀시리얼
        /// <summary>
        /// Both tactics strings default to an XML document with only an empty root element instead
        /// of an empty string, so an unset row still carries well-formed XML.
        /// </summary>
        public string m_xmlTacticsTeam = "<root/>";                                              // 팀전술(xml)
        public string m_xmlTacticsPlayer = "<root/>";                                            // 선수전술(xml)
        /// <summary>
        /// Built with a string equal to T_stLoadMatch_TacticsPlayerLocation.m_constStructName, the
        /// row class declared above. Renaming that constant without this argument would leave the
        /// two strings out of step.
        /// </summary>
        public packetVector m_vecPlayerLocation = new packetVector("T_stLoadMatch_TacticsPlayerLocation");
                                                                                                 // 위치변경
        static public object Allocator()
        {
            return new T_stLoadMatch_Tactics();
        }

        /// <summary>
        /// Key, team serial, team XML, player XML, then the whole location vector as one buffer
        /// call, in declaration order.
        /// </summary>
        public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode<T_MATCHKEY>(eType, ref m_keyMatch);
            netBuffer.EncodeDecode<long>(eType, ref m_serialTeam);
            netBuffer.EncodeDecode<string>(eType, ref m_xmlTacticsTeam);
            netBuffer.EncodeDecode<string>(eType, ref m_xmlTacticsPlayer);
            netBuffer.EncodeDecode<packetVector>(eType, ref m_vecPlayerLocation);
        }
    }

    //////////////////////////////////////////////////////////////////////////
    //
    // type
    //
    //////////////////////////////////////////////////////////////////////////
    public class T_stMatchInfo_Next : netCustomBase
    {
        public const string m_constStructName = "T_stMatchInfo_Next";
        // Fields.------------------------------------------------------------
        public ushort m_indexCompetition;
        /// <summary>
        /// The game and match serials are separate longs here rather than a T_MATCHKEY, so they
        /// bypass that key's comparison operators and IsValid.
        /// </summary>
        public long m_serialGames;
        public long m_serialMatch;
        /// <summary>
        /// A single byte, so this server id spans 0 to 255, narrower than the ushort server id of
        /// T_UNITKEY.
        /// </summary>
        public byte m_byMatchServerId;
        public T_MINIDATETIME m_timeMatchStart = new T_MINIDATETIME();
        public eStatusMatch m_eStatusMatch;
        public ushort m_usMatchEngineId;

        /// <summary>
        /// Start of the home block: serial, name, emblem, nation, a long m_loadedTeam value, fame
        /// and two uniform indexes. The away block below has the same shape and order.
        /// </summary>
        public long m_serialTeam_Home;
        public string m_strTeamName_Home = "";
        public ushort m_indexEmblem_Home;
        public ushort m_indexNation_Home;
        public long m_loadedTeam_Home;
        /// <summary>
        /// Fame is an int here, while T_stLoadMatch_Teams sends it as a short.
        /// </summary>
        public int m_nFame_Home;
        public ushort m_indexUniformHome_Home;
        public ushort m_indexUniformHome_Away;

        public long m_serialTeam_Away;
        public string m_strTeamName_Away = "";
        public ushort m_indexEmblem_Away;
        public ushort m_indexNation_Away;
        public long m_loadedTeam_Away;
        public int m_nFame_Away;
        public ushort m_indexUniformAway_Home;
        public ushort m_indexUniformAway_Away;

        static public object Allocator()
        {
            return new T_stMatchInfo_Next();
        }

        /// <summary>
        /// Match header fields first, then the full home block, then the full away block. The two
        /// team blocks use identical call sequences.
        /// </summary>
        public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode<ushort>(eType, ref m_indexCompetition);
            netBuffer.EncodeDecode<long>(eType, ref m_serialGames);
            netBuffer.EncodeDecode<long>(eType, ref m_serialMatch);
            netBuffer.EncodeDecode<byte>(eType, ref m_byMatchServerId);
            // The start time sits between the server id and the match status, so it is not at the
            // end of the header.
            netBuffer.EncodeDecode<T_MINIDATETIME>(eType, ref m_timeMatchStart);
            netBuffer.EncodeDecode<eStatusMatch>(eType, ref m_eStatusMatch);
            netBuffer.EncodeDecode<ushort>(eType, ref m_usMatchEngineId);

            netBuffer.EncodeDecode<long>(eType, ref m_serialTeam_Home);
            // The team name sits second in each team block, right after the team serial.
            netBuffer.EncodeDecode<string>(eType, ref m_strTeamName_Home);
            netBuffer.EncodeDecode<ushort>(eType, ref m_indexEmblem_Home);
            netBuffer.EncodeDecode<ushort>(eType, ref m_indexNation_Home);
            netBuffer.EncodeDecode<long>(eType, ref m_loadedTeam_Home);
            netBuffer.EncodeDecode<int>(eType, ref m_nFame_Home);
            netBuffer.EncodeDecode<ushort>(eType, ref m_indexUniformHome_Home);
            netBuffer.EncodeDecode<ushort>(eType, ref m_indexUniformHome_Away);

            netBuffer.EncodeDecode<long>(eType, ref m_serialTeam_Away);
            netBuffer.EncodeDecode<string>(eType, ref m_strTeamName_Away);
            netBuffer.EncodeDecode<ushort>(eType, ref m_indexEmblem_Away);
            netBuffer.EncodeDecode<ushort>(eType, ref m_indexNation_Away);
            netBuffer.EncodeDecode<long>(eType, ref m_loadedTeam_Away);
            netBuffer.EncodeDecode<int>(eType, ref m_nFame_Away);
            netBuffer.EncodeDecode<ushort>(eType, ref m_indexUniformAway_Home);
            netBuffer.EncodeDecode<ushort>(eType, ref m_indexUniformAway_Away);
        }
    }


    //////////////////////////////////////////////////////////////////////////
    //
    // type
    //
    //////////////////////////////////////////////////////////////////////////
    public class T_stGameInfoSmall : netCustomBase
    {
        public const string m_constStructName = "T_stGameInfoSmall";
        // Fields.------------------------------------------------------------
        public int m_serialSeason;
        /// <summary>
        /// The season serial above is an int, while the game and team serials are longs.
        /// </summary>
        public long m_serialGame;
        public ushort m_indexCompetition;
        public byte m_byMatchServerId;
        public long m_serialTeam;
        public ushort m_usSeedNum;
        public byte m_byIsFinished;                                         // '0'(false), '1'(true)
        static public object Allocator()
        {
            return new T_stGameInfoSmall();
        }

        /// <summary>
        /// Fields go out in declaration order, ending with the single-byte finished flag.
        /// </summary>
        public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode<int>(eType, ref m_serialSeason);
            netBuffer.EncodeDecode<long>(eType, ref m_serialGame);
            netBuffer.EncodeDecode<ushort>(eType, ref m_indexCompetition);
            netBuffer.EncodeDecode<byte>(eType, ref m_byMatchServerId);
            netBuffer.EncodeDecode<long>(eType, ref m_serialTeam);
            netBuffer.EncodeDecode<ushort>(eType, ref m_usSeedNum);
            netBuffer.EncodeDecode<byte>(eType, ref m_byIsFinished);
        }
    }


    //////////////////////////////////////////////////////////////////////////
    //
    // type
    //
    //////////////////////////////////////////////////////////////////////////
    public class T_stMatchInfoSchedule : netCustomBase
    {
        public const string m_constStructName = "T_stMatchInfoSchedule";
        // Fields.------------------------------------------------------------
        public ushort m_indexCompetition;
        /// <summary>
        /// Unlike T_stMatchInfo_Next, this row also carries stage, group and round numbers, and it
        /// has a result type where that class has a match status.
        /// </summary>
        public long m_serialGame;
        public long m_serialMatch;
        public byte m_byMatchServerId;
        public ushort m_usStageIdx;
        public ushort m_usGroupNumber;
        public ushort m_usRoundNumber;
        public T_MINIDATETIME m_timeMatchStart = new T_MINIDATETIME();
        public eMatchResultType m_eMatchResultType;
        public ushort m_usMatchEngineId;

        public long m_serialTeam_Home;
        public string m_strTeamName_Home = "";
        /// <summary>
        /// Goals sit between name and nation in each team block. Nation comes before emblem, the
        /// reverse of T_stMatchInfo_Next. The encode order below follows this declaration order.
        /// </summary>
        public ushort m_usGoals_Home;
        public ushort m_indexNation_Home;
        public ushort m_indexEmblem_Home;
        public long m_loadedTeam_Home;
        public int m_nFame_Home;

        public long m_serialTeam_Away;
        public string m_strTeamName_Away = "";
        public ushort m_usGoals_Away;
        public ushort m_indexNation_Away;
        public ushort m_indexEmblem_Away;
        public long m_loadedTeam_Away;
        public int m_nFame_Away;

        /// <summary>
        /// Sent last, after both team blocks.
        /// </summary>
        public eRewardMatchReceiveType m_eRewardMatchReceiveType;

        static public object Allocator()
        {
            return new T_stMatchInfoSchedule();
        }

        /// <summary>
        /// Header, home block, away block, then the reward receive type, all in declaration order.
        /// </summary>
        public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode<ushort>(eType, ref m_indexCompetition);
            netBuffer.EncodeDecode<long>(eType, ref m_serialGame);
            netBuffer.EncodeDecode<long>(eType, ref m_serialMatch);
            netBuffer.EncodeDecode<byte>(eType, ref m_byMatchServerId);
            netBuffer.EncodeDecode<ushort>(eType, ref m_usStageIdx);
            netBuffer.EncodeDecode<ushort>(eType, ref m_usGroupNumber);
            netBuffer.EncodeDecode<ushort>(eType, ref m_usRoundNumber);
            netBuffer.EncodeDecode<T_MINIDATETIME>(eType, ref m_timeMatchStart);
            netBuffer.EncodeDecode<eMatchResultType>(eType, ref m_eMatchResultType);
            netBuffer.EncodeDecode<ushort>(eType, ref m_usMatchEngineId);

            netBuffer.EncodeDecode<long>(eType, ref m_serialTeam_Home);
            netBuffer.EncodeDecode<string>(eType, ref m_strTeamName_Home);
            netBuffer.EncodeDecode<ushort>(eType, ref m_usGoals_Home);
            netBuffer.EncodeDecode<ushort>(eType, ref m_indexNation_Home);
            netBuffer.EncodeDecode<ushort>(eType, ref m_indexEmblem_Home);
            netBuffer.EncodeDecode<long>(eType, ref m_loadedTeam_Home);
            netBuffer.EncodeDecode<int>(eType, ref m_nFame_Home);

            netBuffer.EncodeDecode<long>(eType, ref m_serialTeam_Away);
            netBuffer.EncodeDecode<string>(eType, ref m_strTeamName_Away);
            netBuffer.EncodeDecode<ushort>(eType, ref m_usGoals_Away);
            netBuffer.EncodeDecode<ushort>(eType, ref m_indexNation_Away);
            netBuffer.EncodeDecode<ushort>(eType, ref m_indexEmblem_Away);
            netBuffer.EncodeDecode<long>(eType, ref m_loadedTeam_Away);
            netBuffer.EncodeDecode<int>(eType, ref m_nFame_Away);

            netBuffer.EncodeDecode<eRewardMatchReceiveType>(eType, ref m_eRewardMatchReceiveType);
        }
    }

    //////////////////////////////////////////////////////////////////////////
    //
    // type
    //
    //////////////////////////////////////////////////////////////////////////
    public class T_stMatchInfoRank_Team : netCustomBase
    {
        public const string m_constStructName = "T_stMatchInfoRank_Team";
        // Fields.------------------------------------------------------------
        public long m_serialTeam;
        /// <summary>
        /// Declared before the seed, but EncodeDecode sends the seed first, so the wire order is
        /// serial, seed, name, emblem, nation.
        /// </summary>
        public string m_strTeamName = "";
        public ushort m_usTeamSeed;
        public ushort m_indexEmblem;
        public ushort m_indexNation;
        static public object Allocator()
        {
            return new T_stMatchInfoRank_Team();
        }

        /// <summary>
        /// The buffer call order, not the field order, defines this layout; a reader must expect
        /// the ushort seed before the string name.
        /// </summary>
        public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode<long>(eType, ref m_serialTeam);
            netBuffer.EncodeDecode<ushort>(eType, ref m_usTeamSeed);
            netBuffer.EncodeDecode<string>(eType, ref m_strTeamName);
            netBuffer.EncodeDecode<ushort>(eType, ref m_indexEmblem);
            netBuffer.EncodeDecode<ushort>(eType, ref m_indexNation);
        }
    }

    //////////////////////////////////////////////////////////////////////////
    //
    // type
    //
    //////////////////////////////////////////////////////////////////////////
    public class T_stMatchInfoRank_LeagueStyle : netCustomBase
    {
        public const string m_constStructName = "T_stMatchInfoRank_LeagueStyle";
        // Fields.------------------------------------------------------------
        public ushort m_usTeamSeed;
        /// <summary>
        /// Goals scored and conceded, then wins, draws and losses, each an unsigned count from 0 to
        /// 65535. The team is identified only by its seed.
        /// </summary>
        public ushort m_usGoals;
        public ushort m_usConcs;
        public ushort m_usWins;
        public ushort m_usDraws;
        public ushort m_usLoses;
        static public object Allocator()
        {
            return new T_stMatchInfoRank_LeagueStyle();
        }

        /// <summary>
        /// Seed, then the five counts, in declaration order.
        /// </summary>
        public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode<ushort>(eType, ref m_usTeamSeed);
            netBuffer.EncodeDecode<ushort>(eType, ref m_usGoals);
            netBuffer.EncodeDecode<ushort>(eType, ref m_usConcs);
            netBuffer.EncodeDecode<ushort>(eType, ref m_usWins);
            netBuffer.EncodeDecode<ushort>(eType, ref m_usDraws);
            netBuffer.EncodeDecode<ushort>(eType, ref m_usLoses);
        }
    }
    
    //////////////////////////////////////////////////////////////////////////
    //
    // type
    //
    //////////////////////////////////////////////////////////////////////////
    public class T_stMatchInfoRank_TornStyleSchedule : netCustomBase
    {
        public const string m_constStructName = "T_stMatchInfoRank_TornStyleSchedule";
        // Fields.------------------------------------------------------------
        public ushort m_usRowNumber;
        public long m_serialMatch;
        public ushort m_usRoundNumber;
        /// <summary>
        /// Declared third but encoded after both seeds, so on the wire the start time follows
        /// m_usAwaySeed.
        /// </summary>
        public T_MINIDATETIME m_timeStart = new T_MINIDATETIME();
        public ushort m_usHomeSeed;
        public ushort m_usAwaySeed;
        public ushort m_usSeqHomeAway;
        public byte m_byIsFinished;                                         // '0'(false), '1'(true)
        static public object Allocator()
        {
            return new T_stMatchInfoRank_TornStyleSchedule();
        }

        /// <summary>
        /// Order: row number, match serial, round, home seed, away seed, start time,
        /// m_usSeqHomeAway, finished flag. It departs from declaration order only at the start
        /// time.
        /// </summary>
        public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode<ushort>(eType, ref m_usRowNumber);
            netBuffer.EncodeDecode<long>(eType, ref m_serialMatch);
            netBuffer.EncodeDecode<ushort>(eType, ref m_usRoundNumber);
            netBuffer.EncodeDecode<ushort>(eType, ref m_usHomeSeed);
            netBuffer.EncodeDecode<ushort>(eType, ref m_usAwaySeed);
            netBuffer.EncodeDecode<T_MINIDATETIME>(eType, ref m_timeStart);
            netBuffer.EncodeDecode<ushort>(eType, ref m_usSeqHomeAway);
            netBuffer.EncodeDecode<byte>(eType, ref m_byIsFinished);
        }
    }

    //////////////////////////////////////////////////////////////////////////
    //
    // type
    //
    //////////////////////////////////////////////////////////////////////////
    public class T_stMatchInfoRank_TornStyleResult : netCustomBase
    {
        public const string m_constStructName = "T_stMatchInfoRank_TornStyleResult";
        // Fields.------------------------------------------------------------
        public long m_serialMatch;
        public ushort m_usTeamSeed;
        /// <summary>
        /// Together with the match serial and seed above, this gives a per-team view of one match.
        /// </summary>
        public eMatchTeamResultType m_eMatchTeamResultType;
        public ushort m_usGoals;                                    // owner가 획득한 득점수
        public ushort m_usConcs;                                    // owner가 기록한 실점수
        /// <summary>
        /// A byte, so the shootout goal count ranges from 0 to 255.
        /// </summary>
        public byte m_byPenaltyShootoutGoals;

        static public object Allocator()
        {
            return new T_stMatchInfoRank_TornStyleResult();
        }

        /// <summary>
        /// Serial, seed, result type, goals, concessions, shootout goals, in declaration order.
        /// </summary>
        public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode<long>(eType, ref m_serialMatch);
            netBuffer.EncodeDecode<ushort>(eType, ref m_usTeamSeed);
            netBuffer.EncodeDecode<eMatchTeamResultType>(eType, ref m_eMatchTeamResultType);
            netBuffer.EncodeDecode<ushort>(eType, ref m_usGoals);
            netBuffer.EncodeDecode<ushort>(eType, ref m_usConcs);
            netBuffer.EncodeDecode<byte>(eType, ref m_byPenaltyShootoutGoals);
        }
    }

    /// <summary>
    /// Unlike every other class here, it has no m_constStructName or Allocator, only fields and
    /// EncodeDecode.
    /// </summary>
    public class T_stMatchReward : netCustomBase
    {
        public long m_serialGame;
        public long m_serialMatch;
        public long m_serialTeam;
        /// <summary>
        /// Defaults to an XML document with only an empty root element, like the tactics strings.
        /// </summary>
        public string m_rewardXml = "<root/>";
        /// <summary>
        /// Two byte flags follow the XML; nothing in this class limits them to 0 or 1.
        /// </summary>
        public byte m_byIsReward;
        public byte m_byIsEnableReplay;
        /// <summary>
        /// The three serials, then the XML, then the two flags.
        /// </summary>
        public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode<long>(eType, ref m_serialGame);
            netBuffer.EncodeDecode<long>(eType, ref m_serialMatch);
            netBuffer.EncodeDecode<long>(eType, ref m_serialTeam);
            netBuffer.EncodeDecode<string>(eType, ref m_rewardXml);
            netBuffer.EncodeDecode<byte>(eType, ref m_byIsReward);
            netBuffer.EncodeDecode<byte>(eType, ref m_byIsEnableReplay);
        }
    }

    //////////////////////////////////////////////////////////////////////////
    //
    // type
    //
    //////////////////////////////////////////////////////////////////////////
    public class T_stMatchRecordTeam : netCustomBase
    {
        public const string m_constStructName = "T_stMatchRecordTeam";
        // Fields.------------------------------------------------------------
        public ushort m_usTeamSeed;
        /// <summary>
        /// Total possession ticks, followed by the attack, midfield and defence splits. The code
        /// does not tie the splits to the total, and each value is capped at 65535 by its ushort
        /// type.
        /// </summary>
        public ushort m_usPossessionTicks_Total;
        public ushort m_usPossessionTicks_Att;         // 공격구간 점유틱수
        public ushort m_usPossessionTicks_Mid;         // 미들구간 점유틱수
        public ushort m_usPossessionTicks_Def;         // 수비구간 점유틱수

        // 승부차기 관련
        public byte m_byPenaltyShootOutGoals;

        static public object Allocator()
        {
            return new T_stMatchRecordTeam();
        }

        /// <summary>
        /// Seed, the four tick counts in declaration order, then the shootout goals byte last.
        /// </summary>
        public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode<ushort>(eType, ref m_usTeamSeed);
            netBuffer.EncodeDecode<ushort>(eType, ref m_usPossessionTicks_Total);
            netBuffer.EncodeDecode<ushort>(eType, ref m_usPossessionTicks_Att);
            netBuffer.EncodeDecode<ushort>(eType, ref m_usPossessionTicks_Mid);
            netBuffer.EncodeDecode<ushort>(eType, ref m_usPossessionTicks_Def);
            netBuffer.EncodeDecode<byte>(eType, ref m_byPenaltyShootOutGoals);
        }
    }
}
