/*
 * Defines five message classes for the LBMATCH_EM packet types, each deriving from netPacketBase.
 * Each class pairs a GetPacketType override that returns its PACKET_TYPE value with a static
 * Allocator that returns a new instance whose fields start at their initialisers. Each class has a
 * single EncodeDecode method that both writes and reads, depending on the eEncodeDecode argument.
 * Because one method serves both directions, the layout on the wire follows the order of the
 * EncodeDecode calls rather than the order the fields are declared, so the sending side and the
 * receiving side must run the same sequence.
 */
using netCommon;
using utilCommon;

namespace contentsBase
{
    public class CPT_LBMATCH_EM_REP_FREEMATCH : netPacketBase
    {
        //---
        public T_UNITKEY m_keyUnit = new T_UNITKEY();
        public int m_nFreeMatchCount;

        //---
        public override int GetPacketType() { return (int)PACKET_TYPE.EPT_LBMATCH_EM_REP_FREEMATCH; }
        public static netPacketBase Allocator() { return new CPT_LBMATCH_EM_REP_FREEMATCH(); }
        /// <summary>
        /// Encodes the unit key and then the free-match count. Swapping these two calls would
        /// change the layout for every reader and writer of this packet type.
        /// </summary>
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode<T_UNITKEY>(type, ref m_keyUnit);
            netBuffer.EncodeDecode<int>(type, ref m_nFreeMatchCount);
        }
    }
    //-------------------------------------------------------------
    public class CPT_LBMATCH_EM_NT_NEWMATCH : netPacketBase
    {
        //---
        public long m_keyRoute;
        /// <summary>
        /// Declared before the unit key, but serialised after the match key, as shown in
        /// EncodeDecode below.
        /// </summary>
        public ushort m_usScheduleServerId;
        public T_UNITKEY m_keyUnit = new T_UNITKEY();
        public T_MATCHKEY m_keyMatch = new T_MATCHKEY();
        /// <summary>
        /// Declared near the top, but encoded as the very last field of the packet, after all three
        /// vectors.
        /// </summary>
        public T_MINIDATETIME m_dateDistributed = new T_MINIDATETIME();
        public T_stLoadMatch_PrevMatchs m_stLoadMatch_PrevMatchs = new T_stLoadMatch_PrevMatchs();
        public T_stLoadMatch_Matchs m_stLoadMatch_Matchs = new T_stLoadMatch_Matchs();
        /// <summary>
        /// Each packetVector is constructed with a type-name string. The three vectors are encoded
        /// back to back in the order teams, players, tactics.
        /// </summary>
        public packetVector m_vecLoadMatch_Teams = new packetVector("T_stLoadMatch_Teams");
        public packetVector m_vecLoadMatch_Players = new packetVector("T_stLoadMatch_Players");
        public packetVector m_vectLoadMatch_Tactics_Low = new packetVector("T_stLoadMatch_Tactics");

        //---
        public override int GetPacketType() { return (int)PACKET_TYPE.EPT_LBMATCH_EM_NT_NEWMATCH; }
        public static netPacketBase Allocator() { return new CPT_LBMATCH_EM_NT_NEWMATCH(); }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            // The wire order is route, unit key, match key, schedule server id, the two load-match
            // structures, the three vectors, and finally the distribution date. Any reordering
            // must be mirrored on both ends, because the same call sequence drives both encoding
            // and decoding.
            netBuffer.EncodeDecode<long>(type, ref m_keyRoute);
            netBuffer.EncodeDecode<T_UNITKEY>(type, ref m_keyUnit);
            netBuffer.EncodeDecode<T_MATCHKEY>(type, ref m_keyMatch);
            netBuffer.EncodeDecode<ushort>(type, ref m_usScheduleServerId);
            netBuffer.EncodeDecode<T_stLoadMatch_PrevMatchs>(type, ref m_stLoadMatch_PrevMatchs);
            netBuffer.EncodeDecode<T_stLoadMatch_Matchs>(type, ref m_stLoadMatch_Matchs);
            netBuffer.EncodeDecode<packetVector>(type, ref m_vecLoadMatch_Teams);
            netBuffer.EncodeDecode<packetVector>(type, ref m_vecLoadMatch_Players);
            netBuffer.EncodeDecode<packetVector>(type, ref m_vectLoadMatch_Tactics_Low);
            netBuffer.EncodeDecode<T_MINIDATETIME>(type, ref m_dateDistributed);
        }
    }
    //-------------------------------------------------------------
    public class CPT_LBMATCH_EM_RS_NEWMATCH : netPacketBase
    {
        //---
        public ERRORCODE_PACKET m_eErrorcode;

        public T_UNITKEY m_keyUnit;
        public T_MATCHKEY m_keyMatch;
        /// <summary>
        /// The free-match count is a ushort here but an int in CPT_LBMATCH_EM_REP_FREEMATCH, so the
        /// two packets encode the count through different generic type arguments.
        /// </summary>
        public ushort m_usFreeMatchCount;
        public T_MINIDATETIME m_dateDistributed = new T_MINIDATETIME();
        //---
        public override int GetPacketType() { return (int)PACKET_TYPE.EPT_LBMATCH_EM_RS_NEWMATCH; }
        public static netPacketBase Allocator() { return new CPT_LBMATCH_EM_RS_NEWMATCH(); }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            // The error code is encoded first, ahead of the keys, the count and the date.
            netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref m_eErrorcode);
            netBuffer.EncodeDecode<T_UNITKEY>(type, ref m_keyUnit);
            netBuffer.EncodeDecode<T_MATCHKEY>(type, ref m_keyMatch);
            netBuffer.EncodeDecode<ushort>(type, ref m_usFreeMatchCount);
            netBuffer.EncodeDecode<T_MINIDATETIME>(type, ref m_dateDistributed);
        }
    }
    //-------------------------------------------------------------
    public class CPT_LBMATCH_EM_RQ_SAVEMATCH : netPacketBase
    {
        //---
        public long m_keyRoute;
        public ushort m_usScheduleServerId;
        public T_UNITKEY m_keyUnit = new T_UNITKEY();
        public T_MATCHKEY m_keyMatch = new T_MATCHKEY();
        /// <summary>
        /// Declared alongside the keys, but encoded after the two load-match vectors, so it sits
        /// between the load data and the save data on the wire.
        /// </summary>
        public eMatchResultType m_eMatchResultType;

        /// <summary>
        /// These two vectors use the same type-name strings as in CPT_LBMATCH_EM_NT_NEWMATCH. The
        /// packet therefore carries load-side team and player lists alongside the save-side team,
        /// player and goal lists.
        /// </summary>
        public packetVector m_vecLoadMatch_Teams = new packetVector("T_stLoadMatch_Teams");
        public packetVector m_vecLoadMatch_Players = new packetVector("T_stLoadMatch_Players");
        public T_stSaveMatch_Matchs m_stSaveMatch_Matchs = new T_stSaveMatch_Matchs();
        public packetVector m_vecSaveMatch_Teams = new packetVector("T_stSaveMatch_Teams");
        public packetVector m_vecSaveMatch_Players = new packetVector("T_stSaveMatch_Players");
        public packetVector m_vecSaveMatch_Goals = new packetVector("T_stSaveMatch_Goals");
        //---
        public override int GetPacketType() { return (int)PACKET_TYPE.EPT_LBMATCH_EM_RQ_SAVEMATCH; }
        public static netPacketBase Allocator() { return new CPT_LBMATCH_EM_RQ_SAVEMATCH(); }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            // Encodes the same route, unit, match and schedule-server-id prefix as
            // CPT_LBMATCH_EM_NT_NEWMATCH. It then encodes the load vectors, and after them the
            // result type followed by the save structure and the three save vectors.
            netBuffer.EncodeDecode<long>(type, ref m_keyRoute);
            netBuffer.EncodeDecode<T_UNITKEY>(type, ref m_keyUnit);
            netBuffer.EncodeDecode<T_MATCHKEY>(type, ref m_keyMatch);
            netBuffer.EncodeDecode<ushort>(type, ref m_usScheduleServerId);
            netBuffer.EncodeDecode<packetVector>(type, ref m_vecLoadMatch_Teams);
            netBuffer.EncodeDecode<packetVector>(type, ref m_vecLoadMatch_Players);

            netBuffer.EncodeDecode<eMatchResultType>(type, ref m_eMatchResultType);
            netBuffer.EncodeDecode<T_stSaveMatch_Matchs>(type, ref m_stSaveMatch_Matchs);
            netBuffer.EncodeDecode<packetVector>(type, ref m_vecSaveMatch_Teams);
            netBuffer.EncodeDecode<packetVector>(type, ref m_vecSaveMatch_Players);
            netBuffer.EncodeDecode<packetVector>(type, ref m_vecSaveMatch_Goals);
        }
    }
    //-------------------------------------------------------------
    public class CPT_LBMATCH_EM_RS_SAVEMATCH : netPacketBase
    {
        //---
        public long m_keyRoute;
        /// <summary>
        /// This reply carries only the route key and the match key, in that order.
        /// </summary>
        public T_MATCHKEY m_keyMatch = new T_MATCHKEY();
        //---
        public override int GetPacketType() { return (int)PACKET_TYPE.EPT_LBMATCH_EM_RS_SAVEMATCH; }
        public static netPacketBase Allocator() { return new CPT_LBMATCH_EM_RS_SAVEMATCH(); }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode<long>(type, ref m_keyRoute);
            netBuffer.EncodeDecode<T_MATCHKEY>(type, ref m_keyMatch);
        }
    }
    //-------------------------------------------------------------
}
