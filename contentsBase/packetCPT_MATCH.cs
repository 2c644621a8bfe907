/*
 * Declares the match packets: RQ and RS classes whose names match PACKET_TYPE members, covering
 * game rank, spec groups, schedules, live match status, broadcast data and info, tactics changes,
 * rewards, match records, 1vs1 friendly play and practice. Every class derives from netPacketBase,
 * returns its PACKET_TYPE value as an int, offers a parameterless static Allocator, and moves its
 * public fields through one EncodeDecode. That method's eEncodeDecode argument picks the direction
 * on a utilEncodeDecodeBuffer. The order of those calls is the packet layout, so both ends must
 * share it. The classes share no state, and each carries m_keyRoute, either first or just after an
 * error code.
 */
using netCommon;
using utilCommon;
using dataCommon;

namespace contentsBase {
    // ------------------------------------------------------------------------
    // 7100	CPT_MATCH_UM_RQ_GAME_RANK		// 서버=(72)	
    public class CPT_MATCH_UM_RQ_GAME_RANK : netPacketBase {
        /// <summary>
        /// Every class in this file has this long field. In the RQ classes it is always the first
        /// value on the wire, so a reader can take it before touching the rest of the body.
        /// </summary>
        public long m_keyRoute;
        public long m_serialGame;   	    // ※ 게임번호
        public ushort m_usStageIdx;        // ※ 스테이지 인덱스(0:1군 1:2군 2:3군 3:4군 4:5군 → 1군→2군→…→5군)
        public ushort m_usRowMore;          // ※ 확장 시작 열번호(기존 마지막 번호)
        public ushort m_usGroupNumber;      // 그룹 순번

        /// <summary>
        /// Casts the PACKET_TYPE member to int. In every class here the member name is the class
        /// name with its leading C replaced by E, so renaming a class without renaming its enum
        /// member breaks the pairing.
        /// </summary>
        public override int GetPacketType() { return (int)PACKET_TYPE.EPT_MATCH_UM_RQ_GAME_RANK; }
        /// <summary>
        /// Has the same parameterless shape and netPacketBase return type in every class here, so
        /// one delegate type can refer to any of them. The new instance has already run its field
        /// initializers, so packetVector and T_MATCHKEY fields are non-null before anything is
        /// decoded into them.
        /// </summary>
        public static netPacketBase Allocator() { return new CPT_MATCH_UM_RQ_GAME_RANK(); }
        /// <summary>
        /// One routine serves both directions: the eEncodeDecode value decides whether each field
        /// is written out or read in, and passing by ref lets a read overwrite the field in place.
        /// The call sequence is the wire layout, so adding, dropping or reordering a line breaks
        /// any peer still built on the old sequence.
        /// </summary>
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer) {
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_serialGame);
            // The three ushort fields travel in declaration order, after the two longs.
            // m_usRowMore's counterpart for the total comes back as m_usRowMax in the RS class.
            netBuffer.EncodeDecode(type, ref m_usStageIdx);
            netBuffer.EncodeDecode(type, ref m_usRowMore);
            netBuffer.EncodeDecode(type, ref m_usGroupNumber);
        }
    }
    // 7101	CPT_MATCH_UM_RS_GAME_RANK		// 서버=(72)
    public class CPT_MATCH_UM_RS_GAME_RANK : netPacketBase {
        public long m_keyRoute;
        public byte m_byIsLeague;       // 리그 인지 ?
        public ushort m_usRowMax ;      // ※ 전체 행수
        /// <summary>
        /// Here the error code is the fourth value, after the route key, the league byte and the
        /// row count. Several later RS classes put it first instead, so its position has to be read
        /// from each EncodeDecode, not assumed.
        /// </summary>
        public ERRORCODE_PACKET m_eErrorCode;
        public ushort m_indexCompetition;

        public ushort m_usDivision;
        public ushort m_usDivisionNode;
        /// <summary>
        /// Each vector is built with its own type-name string. All four are encoded after every
        /// scalar, in the order Team, LeagueStyle, TornSchedule, TornResult. Nothing in this class
        /// ties which of them are filled to the value of m_byIsLeague.
        /// </summary>
        public packetVector m_vecTeam = new packetVector("T_stMatchInfoRank_Team");
        public packetVector m_vecLeagueStyle = new packetVector("T_stMatchInfoRank_LeagueStyle");
        public packetVector m_vecTornSchedule = new packetVector("T_stMatchInfoRank_TornStyleSchedule");
        public packetVector m_vecTornResult = new packetVector("T_stMatchInfoRank_TornStyleResult");

        public override int GetPacketType() { return (int)PACKET_TYPE.EPT_MATCH_UM_RS_GAME_RANK; }
        public static netPacketBase Allocator() { return new CPT_MATCH_UM_RS_GAME_RANK(); }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer) {
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_byIsLeague);
            netBuffer.EncodeDecode(type, ref m_usRowMax);
            // The buffer overload chosen for ERRORCODE_PACKET decides how many bytes the error
            // code takes. This class only fixes where it sits.
            netBuffer.EncodeDecode(type, ref m_eErrorCode);
            netBuffer.EncodeDecode(type, ref m_indexCompetition);

            netBuffer.EncodeDecode(type, ref m_usDivision);
            netBuffer.EncodeDecode(type, ref m_usDivisionNode);
            netBuffer.EncodeDecode(type, ref m_vecTeam);
            netBuffer.EncodeDecode(type, ref m_vecLeagueStyle);
            netBuffer.EncodeDecode(type, ref m_vecTornSchedule);
            netBuffer.EncodeDecode(type, ref m_vecTornResult);
        }
    }

    // 7102	CPT_MATCH_UM_RQ_GAME_SPEC_GROUP		// 서버=(72)	
    public class CPT_MATCH_UM_RQ_GAME_SPEC_GROUP : netPacketBase {
        public long m_keyRoute;
        public long m_serialGame;   	    // ※ 게임번호
        /// <summary>
        /// The game and team serials are both longs, encoded in this order after the route key.
        /// </summary>
        public long m_serialTeam;           // ※ 팀번호
        public override int GetPacketType() { return (int)PACKET_TYPE.EPT_MATCH_UM_RQ_GAME_SPEC_GROUP; }
        public static netPacketBase Allocator() { return new CPT_MATCH_UM_RQ_GAME_SPEC_GROUP(); }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer) {
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_serialGame);
            netBuffer.EncodeDecode(type, ref m_serialTeam);
        }
    }
    // 7103	CPT_MATCH_UM_RS_GAME_SPEC_GROUP		// 서버=(72)
    public class CPT_MATCH_UM_RS_GAME_SPEC_GROUP : netPacketBase {
        public long m_keyRoute;
        /// <summary>
        /// The reply has only the route key and this one vector, with no error code field. This
        /// packet cannot signal a failure except through what the vector holds.
        /// </summary>
        public packetVector m_vecGameSpecNjoinGroup = new packetVector("T_stGameSpecNjoinGroup");
        public override int GetPacketType() { return (int)PACKET_TYPE.EPT_MATCH_UM_RS_GAME_SPEC_GROUP; }
        public static netPacketBase Allocator() { return new CPT_MATCH_UM_RS_GAME_SPEC_GROUP(); }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer) {
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_vecGameSpecNjoinGroup);
        }
    }
    // ------------------------------------------------------------------------

    // 7005	CPT_MATCH_UB_RQ_SCHEDULE		// 서버=(72)				
    public class CPT_MATCH_UB_RQ_SCHEDULE : netPacketBase {
        public long m_keyRoute;
        public long m_serialTeam;
        /// <summary>
        /// The season serial is an int, while the team serial beside it is a long. The buffer
        /// overload for each type decides its width on the wire.
        /// </summary>
        public int m_serialSeason;

        public override int GetPacketType() { return (int)PACKET_TYPE.EPT_MATCH_UB_RQ_SCHEDULE; }
        public static netPacketBase Allocator() { return new CPT_MATCH_UB_RQ_SCHEDULE(); }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer) {
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_serialTeam);
            netBuffer.EncodeDecode(type, ref m_serialSeason);
        }
    }
    // 7006	CPT_MATCH_UB_RS_SCHEDULE		// 서버=(72)
    public class CPT_MATCH_UB_RS_SCHEDULE : netPacketBase {
        public long m_keyRoute;
        public packetVector m_vecMatchSchedule = new packetVector("T_stMatchInfoSchedule");
        /// <summary>
        /// Same names and types as in the RQ class, but here they are encoded after
        /// m_vecMatchSchedule, not straight after the route key. A decoder must read the whole
        /// vector before it reaches them.
        /// </summary>
        public long m_serialTeam;
        public int m_serialSeason;

        public override int GetPacketType() { return (int)PACKET_TYPE.EPT_MATCH_UB_RS_SCHEDULE; }
        public static netPacketBase Allocator() { return new CPT_MATCH_UB_RS_SCHEDULE(); }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer) {
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_vecMatchSchedule);
            netBuffer.EncodeDecode(type, ref m_serialTeam);
            netBuffer.EncodeDecode(type, ref m_serialSeason);
        }
    }

    // 7200	CPT_MATCH_UE_RQ_LIVEMATCH		// 서버=(72)	
    public class CPT_MATCH_UE_RQ_LIVEMATCH : netPacketBase {
        public long m_keyRoute;
        /// <summary>
        /// Initialized at construction, so an instance made by Allocator always has a key object
        /// for EncodeDecode to fill or write.
        /// </summary>
        public T_MATCHKEY m_keyMatch = new T_MATCHKEY();

        public override int GetPacketType() { return (int)PACKET_TYPE.EPT_MATCH_UE_RQ_LIVEMATCH; }
        public static netPacketBase Allocator() { return new CPT_MATCH_UE_RQ_LIVEMATCH(); }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer) {
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_keyMatch);
        }
    }
    // 7201	CPT_MATCH_UE_RS_LIVEMATCH		// 서버=(72)
    public class CPT_MATCH_UE_RS_LIVEMATCH : netPacketBase {
        public long m_keyRoute;
        public T_MATCHKEY m_keyMatch = new T_MATCHKEY();
        /// <summary>
        /// The reply echoes m_keyMatch from the RQ packet and adds one enum value, encoded last.
        /// </summary>
        public eStatusMatch m_eStatusMatch;
        public override int GetPacketType() { return (int)PACKET_TYPE.EPT_MATCH_UE_RS_LIVEMATCH; }
        public static netPacketBase Allocator() { return new CPT_MATCH_UE_RS_LIVEMATCH(); }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer) {
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_keyMatch);
            netBuffer.EncodeDecode(type, ref m_eStatusMatch);
		}
	}

    // 7202	CPT_MATCH_UE_RQ_BROAD		// 서버=(72)	
    public class CPT_MATCH_UE_RQ_BROAD : netPacketBase {
        public long m_keyRoute;
        public T_MATCHKEY m_keyMatch = new T_MATCHKEY();
        /// <summary>
        /// Single precision: near 100000 the gap between representable floats is 2^-7, about 0.0078
        /// of a unit, so large values lose fine resolution.
        /// </summary>
        public float m_fBroadBeginSecond;    //경기 중계를 받은 시각

        public override int GetPacketType() { return (int)PACKET_TYPE.EPT_MATCH_UE_RQ_BROAD; }
        public static netPacketBase Allocator() { return new CPT_MATCH_UE_RQ_BROAD(); }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer) {
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_keyMatch);
            netBuffer.EncodeDecode(type, ref m_fBroadBeginSecond);

        }
    }
    // 7203	CPT_MATCH_UE_RS_BROAD		// 서버=(72)
    public class CPT_MATCH_UE_RS_BROAD : netPacketBase {
        public long m_keyRoute;
        public T_MATCHKEY m_keyMatch = new T_MATCHKEY();
        /// <summary>
        /// The byte vector and m_nBuffSize are separate fields on the wire, with the size encoded
        /// after the bytes. Nothing in this class keeps m_nBuffSize equal to the vector's length,
        /// so whoever fills the packet sets both.
        /// </summary>
        public packetVector m_buffer = new packetVector("BYTE"); //여기서 Encode를 하고, 클라이언트는 Decode를 한다. 중계 대본임
        public int m_nBuffSize;
        /// <summary>
        /// Here the error code comes after the buffer and its size, not first as in some RS classes
        /// further down.
        /// </summary>
        public ERRORCODE_PACKET m_eErrorCode;

        /// <summary>
        /// Like m_fBroadBeginSecond in the RQ packet, these are floats. They are encoded last,
        /// after the error code, and the class does not check that m_secondStart is at most
        /// m_secondEnd.
        /// </summary>
        public float m_secondStart;
        public float m_secondEnd;

        public override int GetPacketType() { return (int)PACKET_TYPE.EPT_MATCH_UE_RS_BROAD; }
        public static netPacketBase Allocator() { return new CPT_MATCH_UE_RS_BROAD(); }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer) {
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_keyMatch);
            netBuffer.EncodeDecode(type, ref m_buffer);
            netBuffer.EncodeDecode(type, ref m_nBuffSize);
            netBuffer.EncodeDecode(type, ref m_eErrorCode);
            netBuffer.EncodeDecode(type, ref m_secondStart);
            netBuffer.EncodeDecode(type, ref m_secondEnd);
		}
	}

    // 7204	CPT_MATCH_UE_RQ_BROAD_INFO		// 서버=(72)	
    public class CPT_MATCH_UE_RQ_BROAD_INFO : netPacketBase {
        public long m_keyRoute;
        public T_MATCHKEY m_keyMatch = new T_MATCHKEY();
        /// <summary>
        /// The class gives m_iParam1 and m_iParam2 no meaning beyond their place after m_nInfoType.
        /// Both are ints, encoded in that order.
        /// </summary>
        public int m_nInfoType;
        public int m_iParam1;
        public int m_iParam2;
        public override int GetPacketType() { return (int)PACKET_TYPE.EPT_MATCH_UE_RQ_BROAD_INFO; }
        public static netPacketBase Allocator() { return new CPT_MATCH_UE_RQ_BROAD_INFO(); }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer) {
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_keyMatch);
            netBuffer.EncodeDecode(type, ref m_nInfoType);
            netBuffer.EncodeDecode(type, ref m_iParam1);
            netBuffer.EncodeDecode(type, ref m_iParam2);
        }
    }
    // 7205	CPT_MATCH_UE_RS_BROAD_INFO		// 서버=(72)
    public class CPT_MATCH_UE_RS_BROAD_INFO : netPacketBase {
        public long m_keyRoute;
        public T_MATCHKEY m_keyMatch = new T_MATCHKEY();
        /// <summary>
        /// Same buffer-then-size pair as the broadcast RS class, followed by the error code, but
        /// without the start and end seconds.
        /// </summary>
        public packetVector m_buffer = new packetVector("BYTE");
        public int m_nBuffSize;
        public ERRORCODE_PACKET m_eErrorCode;

        public override int GetPacketType() { return (int)PACKET_TYPE.EPT_MATCH_UE_RS_BROAD_INFO; }
        public static netPacketBase Allocator() { return new CPT_MATCH_UE_RS_BROAD_INFO(); }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer) {
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_keyMatch);
            netBuffer.EncodeDecode(type, ref m_buffer);
            netBuffer.EncodeDecode(type, ref m_nBuffSize);
            netBuffer.EncodeDecode(type, ref m_eErrorCode);
        }
    }
    // 7206	CPT_MATCH_UE_RQ_BROAD_CHANGE_TACTICS		// 서버=(72)	
    public class CPT_MATCH_UE_RQ_BROAD_CHANGE_TACTICS : netPacketBase {
        public long m_keyRoute;
        public T_MATCHKEY m_keyMatch = new T_MATCHKEY();
        /// <summary>
        /// This RQ class carries a byte vector and a size field in the same order as the RS
        /// broadcast classes. The size is likewise not derived from the vector here.
        /// </summary>
        public packetVector m_buffer = new packetVector("BYTE");
        public int m_nBuffSize;
        public override int GetPacketType() { return (int)PACKET_TYPE.EPT_MATCH_UE_RQ_BROAD_CHANGE_TACTICS; }
        public static netPacketBase Allocator() { return new CPT_MATCH_UE_RQ_BROAD_CHANGE_TACTICS(); }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer) {
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_keyMatch);
            netBuffer.EncodeDecode(type, ref m_buffer);
            netBuffer.EncodeDecode(type, ref m_nBuffSize);
		}
	}
	// 7207	CPT_MATCH_UE_RS_BROAD_CHANGE_TACTICS		// 서버=(72)
	public class CPT_MATCH_UE_RS_BROAD_CHANGE_TACTICS : netPacketBase {
        public long m_keyRoute;
        public T_MATCHKEY m_keyMatch = new T_MATCHKEY();
        /// <summary>
        /// Two error fields travel together: this int first, then the ERRORCODE_PACKET enum. Both
        /// must be set, because each takes its own slot on the wire.
        /// </summary>
        public int m_iChangeFormaitonErrorCode;
        public ERRORCODE_PACKET m_eErrorCode;

        public override int GetPacketType() { return (int)PACKET_TYPE.EPT_MATCH_UE_RS_BROAD_CHANGE_TACTICS; }
        public static netPacketBase Allocator() { return new CPT_MATCH_UE_RS_BROAD_CHANGE_TACTICS(); }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer) {
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_keyMatch);
            netBuffer.EncodeDecode(type, ref m_iChangeFormaitonErrorCode);
            netBuffer.EncodeDecode(type, ref m_eErrorCode);

		}
	}

	// 7007	CPT_MATCH_UB_RQ_MATCH_RESULT_REWARD			// 서버=(72)	
	public class CPT_MATCH_UB_RQ_MATCH_RESULT_REWARD : netPacketBase {
        public long m_keyRoute;
        public long m_serialGame;		// ※ serialMatch 는 중복되지 않음
        public long m_serialMatch;              // ※ <-현재 미사용
        public long m_serialTeam;               

        public override int GetPacketType() { return (int)PACKET_TYPE.EPT_MATCH_UB_RQ_MATCH_RESULT_REWARD; }
        public static netPacketBase Allocator() { return new CPT_MATCH_UB_RQ_MATCH_RESULT_REWARD(); }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer) {
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_serialGame);
            // m_serialMatch still takes its slot, so removing this call would shift m_serialTeam
            // and misalign every reader using the current layout.
            netBuffer.EncodeDecode(type, ref m_serialMatch);
            netBuffer.EncodeDecode(type, ref m_serialTeam);
        }
    }
    // 7008	CPT_MATCH_UB_RS_MATCH_RESULT_REWARD			// 서버=(72)
    public class CPT_MATCH_UB_RS_MATCH_RESULT_REWARD : netPacketBase {
        public long m_keyRoute;
        /// <summary>
        /// The reward is one nested T_stMatchReward object, created at construction so encoding a
        /// fresh packet has something to write. Its own field layout lives in that type's
        /// EncodeDecode.
        /// </summary>
        public T_stMatchReward m_stMatchReward = new T_stMatchReward();
        public ERRORCODE_PACKET m_eErrorCode;

        public override int GetPacketType() { return (int)PACKET_TYPE.EPT_MATCH_UB_RS_MATCH_RESULT_REWARD; }
        public static netPacketBase Allocator() { return new CPT_MATCH_UB_RS_MATCH_RESULT_REWARD(); }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer) {
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_stMatchReward);
            netBuffer.EncodeDecode(type, ref m_eErrorCode);
        }
    }

    // 7009	CPT_MATCH_UB_RQ_IS_MATCH_REWARD			// 서버=(72)	
    public class CPT_MATCH_UB_RQ_IS_MATCH_REWARD : netPacketBase {
        /// <summary>
        /// The body is the route key alone, with no team, game or match serial carried in this
        /// packet.
        /// </summary>
        public long m_keyRoute;

        public override int GetPacketType() { return (int)PACKET_TYPE.EPT_MATCH_UB_RQ_IS_MATCH_REWARD; }
        public static netPacketBase Allocator() { return new CPT_MATCH_UB_RQ_IS_MATCH_REWARD(); }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer) {
            netBuffer.EncodeDecode(type, ref m_keyRoute);
        }
    }
    // 7010	CPT_MATCH_UB_RS_IS_MATCH_REWARD			// 서버=(72)
    public class CPT_MATCH_UB_RS_IS_MATCH_REWARD : netPacketBase {
        public long m_keyRoute;
        /// <summary>
        /// Carried as a byte, not a bool, so the wire holds a small integer.
        /// </summary>
        public byte m_byIsRewarded;           //1이면 보상받을수있음. 

        public override int GetPacketType() { return (int)PACKET_TYPE.EPT_MATCH_UB_RS_IS_MATCH_REWARD; }
        public static netPacketBase Allocator() { return new CPT_MATCH_UB_RS_IS_MATCH_REWARD(); }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer) {
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_byIsRewarded);
        }
    }

    // 7104	CPT_MATCH_UM_RQ_MATCH_RECORD			// 서버=(72)	
    public class CPT_MATCH_UM_RQ_MATCH_RECORD : netPacketBase {
        public long m_keyRoute;
        public T_MATCHKEY m_keyMatch = new T_MATCHKEY();

        public override int GetPacketType() { return (int)PACKET_TYPE.EPT_MATCH_UM_RQ_MATCH_RECORD; }
        public static netPacketBase Allocator() { return new CPT_MATCH_UM_RQ_MATCH_RECORD(); }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer) {
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_keyMatch);
        }
    }
    // 7105	CPT_MATCH_UM_RS_MATCH_RECORD			// 서버=(72)
    public class CPT_MATCH_UM_RS_MATCH_RECORD : netPacketBase {
        /// <summary>
        /// Error code is declared and encoded first here. A decoder learns the outcome before
        /// reading the key and record data.
        /// </summary>
        public ERRORCODE_PACKET m_eErrorCode;
        public long m_keyRoute;
        public T_MATCHKEY m_keyMatch = new T_MATCHKEY();
        /// <summary>
        /// Seeds are ushorts, so each lies in 0 to 65535. Home always precedes away for both the
        /// seeds and the team serials.
        /// </summary>
        public ushort m_usSeedHome;             // ※ HOME 팀 시드
        public ushort m_usSeedAway;             // ※ AWAY 팀 시드
        public long m_serialTeamHome;           // ※ HOME 팀 번호
        public long m_serialTeamAway;           // ※ AWAY 팀 번호
        public long m_serialPlayerMOM;          // ※ MOM 선수 번호
        /// <summary>
        /// Three vectors close the packet in the order team, player, goals. Each is built with its
        /// own type-name string, so changing a string or the order alters what the peer must
        /// expect.
        /// </summary>
        public packetVector m_vecRecordTeam = new packetVector("T_stMatchRecordTeam");
        public packetVector m_vecRecordPlayer = new packetVector("T_stMatchRecordPlayer");
        public packetVector m_vecRecordGoals = new packetVector("T_stMatchRecordGoals");

        public override int GetPacketType() { return (int)PACKET_TYPE.EPT_MATCH_UM_RS_MATCH_RECORD; }
        public static netPacketBase Allocator() { return new CPT_MATCH_UM_RS_MATCH_RECORD(); }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer) {
            netBuffer.EncodeDecode(type, ref m_eErrorCode);
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_keyMatch);
            netBuffer.EncodeDecode(type, ref m_usSeedHome);
            netBuffer.EncodeDecode(type, ref m_usSeedAway);
            netBuffer.EncodeDecode(type, ref m_serialTeamHome);
            netBuffer.EncodeDecode(type, ref m_serialTeamAway);
            netBuffer.EncodeDecode(type, ref m_serialPlayerMOM);
            netBuffer.EncodeDecode(type, ref m_vecRecordTeam);
            netBuffer.EncodeDecode(type, ref m_vecRecordPlayer);
            netBuffer.EncodeDecode(type, ref m_vecRecordGoals);
        }
    }

    // 7025	CPT_MATCH_UB_RQ_1VS1_FRIENDLY_NOWAIT		// 서버=(72)	
    public class CPT_MATCH_UB_RQ_1VS1_FRIENDLY_NOWAIT : netPacketBase {
        public long m_keyRoute;
        /// <summary>
        /// The two team serials travel as longs, offer before target, and the RS class repeats them
        /// in the same order after its error code.
        /// </summary>
        public long m_serialTeamOffer;
        public long m_serialTeamTarget;

        public override int GetPacketType() { return (int)PACKET_TYPE.EPT_MATCH_UB_RQ_1VS1_FRIENDLY_NOWAIT; }
        public static netPacketBase Allocator() { return new CPT_MATCH_UB_RQ_1VS1_FRIENDLY_NOWAIT(); }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer) {
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_serialTeamOffer);
            netBuffer.EncodeDecode(type, ref m_serialTeamTarget);
        }
    }
    // 7026	CPT_MATCH_UB_RS_1VS1_FRIENDLY_NOWAIT		// 서버=(72)
    public class CPT_MATCH_UB_RS_1VS1_FRIENDLY_NOWAIT : netPacketBase {
        public ERRORCODE_PACKET m_eErrorCode;
        public long m_keyRoute;
        public long m_serialTeamOffer;
        public long m_serialTeamTarget;
        /// <summary>
        /// A byte, so the daily count fits only 0 to 255. It is encoded last, after the two team
        /// serials.
        /// </summary>
        public byte m_byMatchedCountOnToday;

        public override int GetPacketType() { return (int)PACKET_TYPE.EPT_MATCH_UB_RS_1VS1_FRIENDLY_NOWAIT; }
        public static netPacketBase Allocator() { return new CPT_MATCH_UB_RS_1VS1_FRIENDLY_NOWAIT(); }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer) {
            netBuffer.EncodeDecode(type, ref m_eErrorCode);
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_serialTeamOffer);
            netBuffer.EncodeDecode(type, ref m_serialTeamTarget);
            netBuffer.EncodeDecode(type, ref m_byMatchedCountOnToday);
        }
    }

    // 7011	CPT_MATCH_UB_RQ_1VS1_FRIENDLY_OFFER			// 서버=(72)	
    public class CPT_MATCH_UB_RQ_1VS1_FRIENDLY_OFFER : netPacketBase {
        public long m_keyRoute;
        public long m_serialTeamOffer;
        public long m_serialTeamResponser;
        /// <summary>
        /// Sent as a byte after the two team serials. The RS class returns a field of the same name
        /// in the same position, behind its leading error code.
        /// </summary>
        public byte m_byIsCancel;

        public override int GetPacketType() { return (int)PACKET_TYPE.EPT_MATCH_UB_RQ_1VS1_FRIENDLY_OFFER; }
        public static netPacketBase Allocator() { return new CPT_MATCH_UB_RQ_1VS1_FRIENDLY_OFFER(); }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer) {
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_serialTeamOffer);
            netBuffer.EncodeDecode(type, ref m_serialTeamResponser);
            netBuffer.EncodeDecode(type, ref m_byIsCancel);
        }
    }
    // 7012	CPT_MATCH_UB_RS_1VS1_FRIENDLY_OFFER			// 서버=(72)
    public class CPT_MATCH_UB_RS_1VS1_FRIENDLY_OFFER : netPacketBase {
        public ERRORCODE_PACKET m_eErrorCode;
        public long m_keyRoute;
        /// <summary>
        /// Apart from the leading error code, this RS class repeats the RQ fields with the same
        /// names, types and order.
        /// </summary>
        public long m_serialTeamOffer;
        public long m_serialTeamResponser;
        public byte m_byIsCancel;

        public override int GetPacketType() { return (int)PACKET_TYPE.EPT_MATCH_UB_RS_1VS1_FRIENDLY_OFFER; }
        public static netPacketBase Allocator() { return new CPT_MATCH_UB_RS_1VS1_FRIENDLY_OFFER(); }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer) {
            netBuffer.EncodeDecode(type, ref m_eErrorCode);
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_serialTeamOffer);
            netBuffer.EncodeDecode(type, ref m_serialTeamResponser);
            netBuffer.EncodeDecode(type, ref m_byIsCancel);
        }
    }

    // 7013	CPT_MATCH_UB_RQ_1VS1_FRIENDLY_RESPONSE			// 서버=(72)	
    public class CPT_MATCH_UB_RQ_1VS1_FRIENDLY_RESPONSE : netPacketBase {
        public long m_keyRoute;
        public long m_serialTeamOffer;
        public long m_serialTeamResponser;
        /// <summary>
        /// A byte flag, encoded after the offer and responder serials. The RS class echoes it last.
        /// </summary>
        public byte m_byIsAccept;

        public override int GetPacketType() { return (int)PACKET_TYPE.EPT_MATCH_UB_RQ_1VS1_FRIENDLY_RESPONSE; }
        public static netPacketBase Allocator() { return new CPT_MATCH_UB_RQ_1VS1_FRIENDLY_RESPONSE(); }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer) {
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_serialTeamOffer);
            netBuffer.EncodeDecode(type, ref m_serialTeamResponser);
            netBuffer.EncodeDecode(type, ref m_byIsAccept);
        }
    }
    // 7014	CPT_MATCH_UB_RS_1VS1_FRIENDLY_RESPONSE			// 서버=(72)
    public class CPT_MATCH_UB_RS_1VS1_FRIENDLY_RESPONSE : netPacketBase {
        public ERRORCODE_PACKET m_eErrorCode;
        /// <summary>
        /// Like the offer RS class, it starts with the error code and then mirrors the RQ fields
        /// one for one.
        /// </summary>
        public long m_keyRoute;
        public long m_serialTeamOffer;
        public long m_serialTeamResponser;
        public byte m_byIsAccept;

        public override int GetPacketType() { return (int)PACKET_TYPE.EPT_MATCH_UB_RS_1VS1_FRIENDLY_RESPONSE; }
        public static netPacketBase Allocator() { return new CPT_MATCH_UB_RS_1VS1_FRIENDLY_RESPONSE(); }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer) {
            netBuffer.EncodeDecode(type, ref m_eErrorCode);
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_serialTeamOffer);
            netBuffer.EncodeDecode(type, ref m_serialTeamResponser);
            netBuffer.EncodeDecode(type, ref m_byIsAccept);
        }
    }

    // 7015	CPT_MATCH_UB_RQ_1VS1_FRIENDLY_STATUS			// 서버=(72)	
    public class CPT_MATCH_UB_RQ_1VS1_FRIENDLY_STATUS : netPacketBase {
        public long m_keyRoute;
        public long m_serialTeam;              // ※ 본인 팀

        public override int GetPacketType() { return (int)PACKET_TYPE.EPT_MATCH_UB_RQ_1VS1_FRIENDLY_STATUS; }
        public static netPacketBase Allocator() { return new CPT_MATCH_UB_RQ_1VS1_FRIENDLY_STATUS(); }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer) {
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_serialTeam);
        }
    }
    // 7016	CPT_MATCH_UB_RS_1VS1_FRIENDLY_STATUS			// 서버=(72)
    public class CPT_MATCH_UB_RS_1VS1_FRIENDLY_STATUS : netPacketBase {
        public ERRORCODE_PACKET m_eErrorCode;
        public long m_keyRoute;
        /// <summary>
        /// Declared before m_byMatchedCountOnToday but encoded after it. The wire order follows
        /// EncodeDecode, not the declaration order, so a peer must read the count byte first.
        /// </summary>
        public packetVector m_vecMatch1vs1Status = new packetVector("T_stMatch1vs1Status");
        public byte m_byMatchedCountOnToday;

        public override int GetPacketType() { return (int)PACKET_TYPE.EPT_MATCH_UB_RS_1VS1_FRIENDLY_STATUS; }
        public static netPacketBase Allocator() { return new CPT_MATCH_UB_RS_1VS1_FRIENDLY_STATUS(); }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer) {
            netBuffer.EncodeDecode(type, ref m_eErrorCode);
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_byMatchedCountOnToday);
            netBuffer.EncodeDecode(type, ref m_vecMatch1vs1Status);
        }
    }

    // 7021	CPT_MATCH_UB_RQ_PRACTICE			// 서버=(72)	
    public class CPT_MATCH_UB_RQ_PRACTICE : netPacketBase {
        public long m_keyRoute;
        /// <summary>
        /// Only the team serial follows the route key. The reply carries no match data back.
        /// </summary>
        public long m_serialTeam;

        public override int GetPacketType() { return (int)PACKET_TYPE.EPT_MATCH_UB_RQ_PRACTICE; }
        public static netPacketBase Allocator() { return new CPT_MATCH_UB_RQ_PRACTICE(); }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer) {
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_serialTeam);
        }
    }
    // 7022	CPT_MATCH_UB_RS_PRACTICE			// 서버=(72)
    public class CPT_MATCH_UB_RS_PRACTICE : netPacketBase {
        /// <summary>
        /// The reply holds just the error code and route key, and EncodeDecode sends the error code
        /// first, matching the other RS classes that lead with it.
        /// </summary>
        public ERRORCODE_PACKET m_eErrorCode;
        public long m_keyRoute;

        public override int GetPacketType() { return (int)PACKET_TYPE.EPT_MATCH_UB_RS_PRACTICE; }
        public static netPacketBase Allocator() { return new CPT_MATCH_UB_RS_PRACTICE(); }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer) {
            netBuffer.EncodeDecode(type, ref m_eErrorCode);
            netBuffer.EncodeDecode(type, ref m_keyRoute);
        }
    }

}
