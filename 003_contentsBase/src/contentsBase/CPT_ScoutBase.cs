/*
 * Defines the scouting packets: region group and lobby lookups, a player search with skills and
 * items, fetching a row range of found players, player detail, auction registration and refresh,
 * direct purchase, a real-time refresh pair and a skill level-up request. Requests carry
 * m_keyRoute and most carry m_serialTeam; responses return m_keyRoute with an m_eErrorCode. Each
 * class pairs GetPacketType with a static Allocator and one EncodeDecode that both writes and
 * reads, so its field order is the wire layout.
 */
using netCommon;
using utilCommon;

namespace contentsBase
{
    public class CPT_SCOUT_UB_RQ_REGIONGROUP_INFO : netPacketBase
    {
        public long m_keyRoute;
        public long m_serialTeam;
        /// <summary>
        /// Defaults to 0, so a request that never sets a group encodes group index 0.
        /// </summary>
        public ushort m_indexScoutRegionGroup = 0;

        public override int GetPacketType()
        {
            return (int)PACKET_TYPE.EPT_SCOUT_UB_RQ_REGIONGROUP_INFO;
        }

        public static netPacketBase Allocator()
        {
            return new CPT_SCOUT_UB_RQ_REGIONGROUP_INFO();
        }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            // Route key, team serial, then the group index; the response returns the same index
            // after its error code and key.
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_serialTeam);

            netBuffer.EncodeDecode(type, ref m_indexScoutRegionGroup);
        }
    }

    public class CPT_SCOUT_UB_RS_REGIONGROUP_INFO : netPacketBase
    {
        public ERRORCODE_PACKET m_eErrorCode;
        public long m_keyRoute;
        public ushort m_indexScoutRegionGroup = 0;
        /// <summary>
        /// Element type "T_stScout_RegionInfo" names what each entry is; the list is encoded last,
        /// after the echoed group index.
        /// </summary>
        public packetVector m_vecRegionInfo = new packetVector("T_stScout_RegionInfo");

        public override int GetPacketType()
        {
            return (int)PACKET_TYPE.EPT_SCOUT_UB_RS_REGIONGROUP_INFO;
        }

        public static netPacketBase Allocator()
        {
            return new CPT_SCOUT_UB_RS_REGIONGROUP_INFO();
        }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_eErrorCode);
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_indexScoutRegionGroup);
            netBuffer.EncodeDecode(type, ref m_vecRegionInfo);
        }
    }

    /// <summary>
    /// Lobby request needs only the route key and team serial; the lists come back in the response.
    /// </summary>
    public class CPT_SCOUT_UB_RQ_LOBBY_INFO : netPacketBase
    {
        public long m_keyRoute;
        public long m_serialTeam;

        public override int GetPacketType()
        {
            return (int)PACKET_TYPE.EPT_SCOUT_UB_RQ_LOBBY_INFO;
        }

        public static netPacketBase Allocator()
        {
            return new CPT_SCOUT_UB_RQ_LOBBY_INFO();
        }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_serialTeam);
        }
    }

    public class CPT_SCOUT_UB_RS_LOBBY_INFO : netPacketBase
    {
        public ERRORCODE_PACKET m_eErrorCode;
        public long m_keyRoute;
        /// <summary>
        /// Season entries and region group entries each start as an empty list of their own element
        /// type.
        /// </summary>
        public packetVector m_vecScout_SeasonInfo = new packetVector("T_stScout_SeasonInfo");
        public packetVector m_vecRegionGroupInfo = new packetVector("T_stScout_RegionGroupInfo");

        public override int GetPacketType()
        {
            return (int)PACKET_TYPE.EPT_SCOUT_UB_RS_LOBBY_INFO;
        }

        public static netPacketBase Allocator()
        {
            return new CPT_SCOUT_UB_RS_LOBBY_INFO();
        }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_eErrorCode);
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            // The two lists are encoded back to back, seasons first; swapping these lines would
            // make each side read the other list's entries.
            netBuffer.EncodeDecode(type, ref m_vecScout_SeasonInfo);
            netBuffer.EncodeDecode(type, ref m_vecRegionGroupInfo);
        }
    }


    public class CPT_SCOUT_UB_RQ_PLAYER_FIND : netPacketBase
    {
        public long m_keyRoute;
        public long m_serialTeam;
        public ushort m_indexScoutRegion = 0;
        /// <summary>
        /// Skills and items to spend on the search, as lists of T_stSkill_Use and T_stItem_Use;
        /// both start empty, so a plain search sends two empty lists.
        /// </summary>
        public packetVector m_vecSkill = new packetVector("T_stSkill_Use");
        public packetVector m_vecItem = new packetVector("T_stItem_Use");
        public byte m_isOneMore = 0;            // 선수 찾기 재도전.. C -> S로 보내는 정보일뿐 S -> C로의 정보는 아님


        public override int GetPacketType()
        {
            return (int)PACKET_TYPE.EPT_SCOUT_UB_RQ_PLAYER_FIND;
        }

        public static netPacketBase Allocator()
        {
            return new CPT_SCOUT_UB_RQ_PLAYER_FIND();
        }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_serialTeam);
            netBuffer.EncodeDecode(type, ref m_indexScoutRegion);
            netBuffer.EncodeDecode(type, ref m_vecSkill);
            netBuffer.EncodeDecode(type, ref m_vecItem);
            // m_isOneMore is written after both lists and is the final field of the request.
            netBuffer.EncodeDecode(type, ref m_isOneMore);

        }
    }

    public class CPT_SCOUT_UB_RS_PLAYER_FIND : netPacketBase
    {
        public ERRORCODE_PACKET m_eErrorCode;
        public long m_keyRoute;
        public ushort m_indexScoutRegion = 0;
        /// <summary>
        /// These two values are sent in the order current information, then current money, and both
        /// default to 0.
        /// </summary>
        public int m_nCurrentInformation = 0;
        public long m_n64CurrentMoney = 0;
        /// <summary>
        /// Found players come back as T_stScout_PlayerAbil entries.
        /// </summary>
        public packetVector m_vecPlayer = new packetVector("T_stScout_PlayerAbil");
        /// <summary>
        /// Starts as an empty root element, so a reply that sets no skills still sends well-formed
        /// XML, as m_xmlReward does in the real event response.
        /// </summary>
        public string m_xmlSkill = "<root/>";
        /// <summary>
        /// m_nDeltaSkillCount, m_nUseCash and m_isFoundType follow the XML in that order and end
        /// the packet; each defaults to 0.
        /// </summary>
        public int m_nDeltaSkillCount = 0;
        public int m_nUseCash = 0;
        public byte m_isFoundType = 0;


        public override int GetPacketType()
        {
            return (int)PACKET_TYPE.EPT_SCOUT_UB_RS_PLAYER_FIND;
        }

        public static netPacketBase Allocator()
        {
            return new CPT_SCOUT_UB_RS_PLAYER_FIND();
        }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            // Ten fields in a fixed sequence: error code and key, region index, the two current
            // values, the player list, skill XML, then the three trailing values.
            netBuffer.EncodeDecode(type, ref m_eErrorCode);
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_indexScoutRegion);
            netBuffer.EncodeDecode(type, ref m_nCurrentInformation);
            netBuffer.EncodeDecode(type, ref m_n64CurrentMoney);
            netBuffer.EncodeDecode(type, ref m_vecPlayer);
            netBuffer.EncodeDecode(type, ref m_xmlSkill);
            netBuffer.EncodeDecode(type, ref m_nDeltaSkillCount);
            netBuffer.EncodeDecode(type, ref m_nUseCash);
            netBuffer.EncodeDecode(type, ref m_isFoundType);

        }
    }

    // 선수 찾기 - N명만큼만 찾은 선수들 가져옴
    public class CPT_SCOUT_UB_RQ_PLAYER_FOUND : netPacketBase
    {
        public long m_keyRoute;
        public long m_serialTeam;
        public ushort m_indexScoutRegion = 0;
        /// <summary>
        /// m_usRowBegin and m_usRowEnd pick a range of found players, each limited by ushort to 0
        /// to 65535.
        /// </summary>
        public ushort m_usRowBegin = 0;
        public ushort m_usRowEnd = 0;
        public ePlayerSortType m_ePlayerSortType;

        public override int GetPacketType()
        {
            return (int)PACKET_TYPE.EPT_SCOUT_UB_RQ_PLAYER_FOUND;
        }

        public static netPacketBase Allocator()
        {
            return new CPT_SCOUT_UB_RQ_PLAYER_FOUND();
        }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_serialTeam);
            netBuffer.EncodeDecode(type, ref m_indexScoutRegion);
            netBuffer.EncodeDecode(type, ref m_usRowBegin);
            netBuffer.EncodeDecode(type, ref m_usRowEnd);
            // The sort type is encoded last, after the two row bounds.
            netBuffer.EncodeDecode(type, ref m_ePlayerSortType);
        }
    }

    // 선수 찾기 - N명만큼만 찾은 선수들 가져옴 <s-c>
    public class CPT_SCOUT_UB_RS_PLAYER_FOUND : netPacketBase
    {
        public ERRORCODE_PACKET m_eErrorCode;
        public long m_keyRoute;
        public ushort m_indexScoutRegion = 0;
        public ushort m_usRowBegin = 0;
        /// <summary>
        /// The reply returns the start row and m_usTotalRows rather than an end row.
        /// </summary>
        public ushort m_usTotalRows = 0;
        /// <summary>
        /// Entries are T_stScout_PlayerBasic, a different element type from the
        /// T_stScout_PlayerAbil list of the find response.
        /// </summary>
        public packetVector m_vecPlayer = new packetVector("T_stScout_PlayerBasic");


        public override int GetPacketType()
        {
            return (int)PACKET_TYPE.EPT_SCOUT_UB_RS_PLAYER_FOUND;
        }

        public static netPacketBase Allocator()
        {
            return new CPT_SCOUT_UB_RS_PLAYER_FOUND();
        }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_eErrorCode);
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_indexScoutRegion);
            netBuffer.EncodeDecode(type, ref m_usRowBegin);
            netBuffer.EncodeDecode(type, ref m_usTotalRows);
            netBuffer.EncodeDecode(type, ref m_vecPlayer);
        }
    }

    // 선수 기본 정보 <c-s>
    public class CPT_SCOUT_UB_RQ_PLAYER_INFO : netPacketBase
    {
        public long m_keyRoute;
        /// <summary>
        /// Identifies the player by its scout serial alone; unlike most requests here no team
        /// serial is sent.
        /// </summary>
        public long m_serialScoutPlayer = 0;

        public override int GetPacketType()
        {
            return (int)PACKET_TYPE.EPT_SCOUT_UB_RQ_PLAYER_INFO;
        }

        public static netPacketBase Allocator()
        {
            return new CPT_SCOUT_UB_RQ_PLAYER_INFO();
        }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_serialScoutPlayer);
        }
    }

    // 선수 기본 정보 <s-c>
    public class CPT_SCOUT_UB_RS_PLAYER_INFO : netPacketBase
    {
        public ERRORCODE_PACKET m_eErrorCode;
        public long m_keyRoute;
        public T_stScout_PlayerAbil m_infoPlayer = new T_stScout_PlayerAbil();  // 선수정보

        public override int GetPacketType()
        {
            return (int)PACKET_TYPE.EPT_SCOUT_UB_RS_PLAYER_INFO;
        }

        public static netPacketBase Allocator()
        {
            return new CPT_SCOUT_UB_RS_PLAYER_INFO();
        }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_eErrorCode);
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            // m_infoPlayer is encoded as a single T_stScout_PlayerAbil structure, the same type
            // the find response sends as a list.
            netBuffer.EncodeDecode(type, ref m_infoPlayer);
        }
    }

    // 선수경매 등록 <c-s>
    public class CPT_SCOUT_UB_RQ_AUCTION_REGIST : netPacketBase
    {
        public long m_keyRoute;
        public long m_serialTeam;			// 팀 고유번호
        public long m_serialScoutPlayer;	// 선수 고유번호
        public long m_n64BettingMoney;		// 배팅 금액

        public override int GetPacketType()
        {
            return (int)PACKET_TYPE.EPT_SCOUT_UB_RQ_AUCTION_REGIST;
        }

        public static netPacketBase Allocator()
        {
            return new CPT_SCOUT_UB_RQ_AUCTION_REGIST();
        }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            // Key first, then team, player and amount; all four are 64-bit values.
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_serialTeam);
            netBuffer.EncodeDecode(type, ref m_serialScoutPlayer);
            netBuffer.EncodeDecode(type, ref m_n64BettingMoney);
        }
    }

    public class CPT_SCOUT_UB_RS_AUCTION_REGIST : netPacketBase
    {
        public ERRORCODE_PACKET m_eErrorCode;
        public long m_keyRoute;
        public long m_serialScoutPlayer = 0;                    // 입찰 당한 선수
        public long m_n64CurrentMoney = 0;                      // 현재 가지고 있는 돈
        /// <summary>
        /// Allocated at construction, like the other T_stScout_GoodsInfo fields in this file; both
        /// refresh responses use the same record type.
        /// </summary>
        public T_stScout_GoodsInfo m_infoGoods = new T_stScout_GoodsInfo();

        public override int GetPacketType()
        {
            return (int)PACKET_TYPE.EPT_SCOUT_UB_RS_AUCTION_REGIST;
        }

        public static netPacketBase Allocator()
        {
            return new CPT_SCOUT_UB_RS_AUCTION_REGIST();
        }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            // The player serial and current money come before the goods record, which ends the
            // packet.
            netBuffer.EncodeDecode(type, ref m_eErrorCode);
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_serialScoutPlayer);
            netBuffer.EncodeDecode(type, ref m_n64CurrentMoney);
            netBuffer.EncodeDecode(type, ref m_infoGoods);
        }
    }

    // <c-s> 경매 등록 허용된 선수 갱신 요청 (일괄 등록)
    public class CPT_SCOUT_UB_RQ_AUCTION_REFRESH_PLAYERLIST : netPacketBase
    {
        public long m_keyRoute;
        /// <summary>
        /// Player serials with element type "INT64", matching the long serials used elsewhere in
        /// this file.
        /// </summary>
        public packetVector m_vecPlayer = new packetVector("INT64");

        public override int GetPacketType()
        {
            return (int)PACKET_TYPE.EPT_SCOUT_UB_RQ_AUCTION_REFRESH_PLAYERLIST;
        }

        public static netPacketBase Allocator()
        {
            return new CPT_SCOUT_UB_RQ_AUCTION_REFRESH_PLAYERLIST();
        }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_vecPlayer);
        }
    }

    //<s-c> 경매 등록이 허용된 선수 갱신 응답
    public class CPT_SCOUT_UB_RS_AUCTION_REFRESH_PLAYERLIST : netPacketBase
    {
        /// <summary>
        /// The matching response has only an error code and key, so a batch refresh gets back one
        /// code for the whole list.
        /// </summary>
        public ERRORCODE_PACKET m_eErrorCode;
        public long m_keyRoute;

        public override int GetPacketType()
        {
            return (int)PACKET_TYPE.EPT_SCOUT_UB_RS_AUCTION_REFRESH_PLAYERLIST;
        }

        public static netPacketBase Allocator()
        {
            return new CPT_SCOUT_UB_RS_AUCTION_REFRESH_PLAYERLIST();
        }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_eErrorCode);
            netBuffer.EncodeDecode(type, ref m_keyRoute);
        }
    }

    // <c-s> 경매 등록 정보 갱신 요청 (1인에 대한 정보를 갱신하는거 ㅡㅡ)
    public class CPT_SCOUT_UB_RQ_AUCTION_REFRESH_PLAYER : netPacketBase
    {
        public long m_keyRoute;
        /// <summary>
        /// Names the single player whose registration is refreshed.
        /// </summary>
        public long m_serialScoutPlayer;

        public override int GetPacketType()
        {
            return (int)PACKET_TYPE.EPT_SCOUT_UB_RQ_AUCTION_REFRESH_PLAYER;
        }

        public static netPacketBase Allocator()
        {
            return new CPT_SCOUT_UB_RQ_AUCTION_REFRESH_PLAYER();
        }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_serialScoutPlayer);
        }
    }

    //<s-c> 경매 등록 정보 갱신 응답 (1인에 대한 정보수정)
    public class CPT_SCOUT_UB_RS_AUCTION_REFRESH_PLAYER : netPacketBase
    {
        public ERRORCODE_PACKET m_eErrorCode;
        public long m_keyRoute;
        public long m_serialScoutPlayer;
        /// <summary>
        /// Refreshed goods record for the one player; the real-time response carries the same
        /// record type plus the team serial.
        /// </summary>
        public T_stScout_GoodsInfo m_infoGoods = new T_stScout_GoodsInfo();

        public override int GetPacketType()
        {
            return (int)PACKET_TYPE.EPT_SCOUT_UB_RS_AUCTION_REFRESH_PLAYER;
        }

        public static netPacketBase Allocator()
        {
            return new CPT_SCOUT_UB_RS_AUCTION_REFRESH_PLAYER();
        }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_eErrorCode);
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_serialScoutPlayer);
            netBuffer.EncodeDecode(type, ref m_infoGoods);
        }
    }


    // 즉시 구입 요청
    public class CPT_SCOUT_UB_RQ_AUCTION_DIRECTBUY : netPacketBase
    {
        public long m_keyRoute;
        public long m_serialTeam; // 인증 수준 높이기 용...
        public long m_serialScoutPlayer; // 인증 수준 높이기 용...

        public override int GetPacketType()
        {
            return (int)PACKET_TYPE.EPT_SCOUT_UB_RQ_AUCTION_DIRECTBUY;
        }

        public static netPacketBase Allocator()
        {
            return new CPT_SCOUT_UB_RQ_AUCTION_DIRECTBUY();
        }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            // Sends key, team and player; the response repeats team and player and adds
            // m_64RemainCash.
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_serialTeam);
            netBuffer.EncodeDecode(type, ref m_serialScoutPlayer);
        }
    }

    // 즉시 구입 응답
    public class CPT_SCOUT_UB_RS_AUCTION_DIRECTBUY : netPacketBase
    {
        public ERRORCODE_PACKET m_eErrorCode;
        public long m_keyRoute;
        public long m_serialTeam;
        public long m_serialScoutPlayer;
        /// <summary>
        /// Encoded last, after the two serials.
        /// </summary>
        public long m_64RemainCash; // 남은 직접 구입 후 남은 캐쉬

        public override int GetPacketType()
        {
            return (int)PACKET_TYPE.EPT_SCOUT_UB_RS_AUCTION_DIRECTBUY;
        }

        public static netPacketBase Allocator()
        {
            return new CPT_SCOUT_UB_RS_AUCTION_DIRECTBUY();
        }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_eErrorCode);
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_serialTeam);
            netBuffer.EncodeDecode(type, ref m_serialScoutPlayer);
            netBuffer.EncodeDecode(type, ref m_64RemainCash);
        }
    }

    // <c-a> 선수 갱신 요청 실시간 버전  
    public class CPT_SCOUT_UA_RQ_AUCTION_REFRESH_PLAYER_RT : netPacketBase
    {
        /// <summary>
        /// The layout matches the direct-buy request field for field (key, team, player); only the
        /// packet type tells the two apart.
        /// </summary>
        public long m_keyRoute;
        public long m_serialTeam; // 인증 수준 높이기 용...
        public long m_serialScoutPlayer; // 인증 수준 높이기 용...

        public override int GetPacketType()
        {
            return (int)PACKET_TYPE.EPT_SCOUT_UA_RQ_AUCTION_REFRESH_PLAYER_RT;
        }

        public static netPacketBase Allocator()
        {
            return new CPT_SCOUT_UA_RQ_AUCTION_REFRESH_PLAYER_RT();
        }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_serialTeam);
            netBuffer.EncodeDecode(type, ref m_serialScoutPlayer);
        }
    }

    // <s-a> 선수 갱신 요청 실시간 버전  
    public class CPT_SCOUT_UA_RS_AUCTION_REFRESH_PLAYER_RT : netPacketBase
    {
        public ERRORCODE_PACKET m_eErrorCode;
        public long m_keyRoute;
        public long m_serialTeam; // 인증 수준 높이기 용...
        public long m_serialScoutPlayer; // 인증 수준 높이기 용...
        public T_stScout_GoodsInfo m_infoGoods = new T_stScout_GoodsInfo();

        public override int GetPacketType()
        {
            return (int)PACKET_TYPE.EPT_SCOUT_UA_RS_AUCTION_REFRESH_PLAYER_RT;
        }

        public static netPacketBase Allocator()
        {
            return new CPT_SCOUT_UA_RS_AUCTION_REFRESH_PLAYER_RT();
        }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            // Same order as CPT_SCOUT_UB_RS_AUCTION_REFRESH_PLAYER with m_serialTeam inserted
            // after the key, so the two responses are not interchangeable on the wire.
            netBuffer.EncodeDecode(type, ref m_eErrorCode);
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_serialTeam);
            netBuffer.EncodeDecode(type, ref m_serialScoutPlayer);
            netBuffer.EncodeDecode(type, ref m_infoGoods);
        }
    }

    // Skilllevel Up 요청
    public class CPT_SKILL_UB_RQ_LEVELUP : netPacketBase
    {
        public long m_keyRoute;
        public long m_serialTeam;
        /// <summary>
        /// List of T_stSkill_LevelUp entries, so one request can hold several level-ups.
        /// </summary>
        public packetVector m_vecLevelUp = new packetVector("T_stSkill_LevelUp");

        public override int GetPacketType()
        {
            return (int)PACKET_TYPE.EPT_SKILL_UB_RQ_LEVELUP;
        }

        public static netPacketBase Allocator()
        {
            return new CPT_SKILL_UB_RQ_LEVELUP();
        }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_serialTeam);
            // The list is the last field, after the team serial.
            netBuffer.EncodeDecode(type, ref m_vecLevelUp);
        }
    }
}
