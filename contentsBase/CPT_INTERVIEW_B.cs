/*
 * Request/response packet pairs for the interview feature: loading a player's interview history,
 * saving or resetting one entry, invoking an interview and submitting an answer. Each class
 * reports its id through GetPacketType and offers a static Allocator that returns a fresh
 * instance. Each class also serialises its fields in one EncodeDecode method that both writes and
 * reads, chosen by type, so the call order there is the wire layout. Every request starts with
 * m_keyRoute, m_serialTeam and m_serialPlayer. Every response puts m_eErrorCode first and then
 * repeats those three keys, so a responder can copy them from the request.
 */
using utilCommon;
using netCommon;

namespace contentsBase
{
    /// <summary>
    ///  인터뷰 이력을 가져옴 
    /// </summary>
    public class CPT_INTERVIEW_UB_RQ_HISTORY_LOAD : netPacketBase
    {
        public long m_keyRoute;
        public long m_serialTeam;
        public long m_serialPlayer;

        public override int GetPacketType() { return (int)PACKET_TYPE.EPT_INTERVIEW_UB_RQ_HISTORY_LOAD; }	// overriding... to get packet type.
        public static netPacketBase Allocator() { return new CPT_INTERVIEW_UB_RQ_HISTORY_LOAD(); }	// overriding... to allocate instance

        /// <summary>
        /// The order of these calls is the byte layout. Sender and receiver run this same method,
        /// so inserting or reordering a field changes the layout for both ends at once, and both
        /// must be rebuilt together.
        /// </summary>
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_serialTeam);
            netBuffer.EncodeDecode(type, ref m_serialPlayer);
        }
    }

    /// <summary>
    /// 인터뷰 이력
    /// </summary>
    public class CPT_INTERVIEW_UB_RS_HISTORY_LOAD : netPacketBase
    {
        public ERRORCODE_PACKET m_eErrorCode;
        public long m_keyRoute;
        public long m_serialTeam;
        public long m_serialPlayer;
        /// <summary>
        /// The count is one byte, so it holds 0 to 255. It starts at 0, so a response where a
        /// handler fills only the error code still encodes a count of zero.
        /// </summary>
        public byte m_byInterviewCount = 0;
        /// <summary>
        /// Initialised here so the field is not null when EncodeDecode passes it by reference, even
        /// if a handler sets nothing but the error code.
        /// </summary>
        public T_MINIDATETIME m_dateLastUpdate = new T_MINIDATETIME();
        /// <summary>
        /// A list of history entries, built with the name of T_stInterview_History. That is the
        /// same type CPT_INTERVIEW_UB_RS_ANSWER sends singly in m_stAnswered. It is encoded last,
        /// after the count and the date.
        /// </summary>
        public packetVector m_vecHistory = new packetVector("T_stInterview_History");

        public override int GetPacketType() { return (int)PACKET_TYPE.EPT_INTERVIEW_UB_RS_HISTORY_LOAD; }	// overriding... to get packet type.
        public static netPacketBase Allocator() { return new CPT_INTERVIEW_UB_RS_HISTORY_LOAD(); }	// overriding... to allocate instance

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_eErrorCode);
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_serialTeam);
            netBuffer.EncodeDecode(type, ref m_serialPlayer);
            // m_byInterviewCount and m_vecHistory are encoded separately, and nothing in this
            // method ties the byte to the vector's length.
            netBuffer.EncodeDecode(type, ref m_byInterviewCount);
            netBuffer.EncodeDecode(type, ref m_dateLastUpdate);
            netBuffer.EncodeDecode(type, ref m_vecHistory);
        }
    }

    /// <summary>
    ///  인터뷰 이력을 저장하거나 아니면 리셋한다. 
    /// </summary>
    public class CPT_INTERVIEW_UB_RQ_HISTORY_SAVE : netPacketBase
    {
        public long m_keyRoute;
        public long m_serialTeam;
        public long m_serialPlayer;
        /// <summary>
        /// Selects which interview entry to save or reset. It is a ushort, so 0 to 65535, and the
        /// response carries a field of the same name and type.
        /// </summary>
        public ushort m_indexInterview;
        /// <summary>
        /// The save-or-reset switch is sent as a byte. Which values it accepts is decided by
        /// whatever handles the packet, not here.
        /// </summary>
        public byte m_byIsSave;
        public T_MINIDATETIME m_dateInterview = new T_MINIDATETIME();

        public override int GetPacketType() { return (int)PACKET_TYPE.EPT_INTERVIEW_UB_RQ_HISTORY_SAVE; }	// overriding... to get packet type.
        public static netPacketBase Allocator() { return new CPT_INTERVIEW_UB_RQ_HISTORY_SAVE(); }	// overriding... to allocate instance

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_serialTeam);
            netBuffer.EncodeDecode(type, ref m_serialPlayer);
            netBuffer.EncodeDecode(type, ref m_indexInterview);
            netBuffer.EncodeDecode(type, ref m_byIsSave);
            netBuffer.EncodeDecode(type, ref m_dateInterview);
        }
    }

    /// <summary>
    /// Response to the save request: the error code followed by the request's six fields in the
    /// same order, so a handler can fill it field by field from the decoded request.
    /// </summary>
    public class CPT_INTERVIEW_UB_RS_HISTORY_SAVE : netPacketBase
    {
        public ERRORCODE_PACKET m_eErrorCode;
        public long m_keyRoute;
        public long m_serialTeam;
        public long m_serialPlayer;
        public ushort m_indexInterview;
        public byte m_byIsSave;
        public T_MINIDATETIME m_dateInterview = new T_MINIDATETIME();

        public override int GetPacketType() { return (int)PACKET_TYPE.EPT_INTERVIEW_UB_RS_HISTORY_SAVE; }	// overriding... to get packet type.
        public static netPacketBase Allocator() { return new CPT_INTERVIEW_UB_RS_HISTORY_SAVE(); }	// overriding... to allocate instance

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_eErrorCode);
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_serialTeam);
            netBuffer.EncodeDecode(type, ref m_serialPlayer);
            netBuffer.EncodeDecode(type, ref m_indexInterview);
            netBuffer.EncodeDecode(type, ref m_byIsSave);
            netBuffer.EncodeDecode(type, ref m_dateInterview);
        }
    }

    /// <summary>
    /// Asks to invoke an interview and carries only the three keys that every request in this file
    /// starts with.
    /// </summary>
    public class CPT_INTERVIEW_UB_RQ_INTERVIEW : netPacketBase
    {
        public long m_keyRoute;
        public long m_serialTeam;
        public long m_serialPlayer;

        public override int GetPacketType() { return (int)PACKET_TYPE.EPT_INTERVIEW_UB_RQ_INTERVIEW; }	// overriding... to get packet type.
        public static netPacketBase Allocator() { return new CPT_INTERVIEW_UB_RQ_INTERVIEW(); }	// overriding... to allocate instance

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_serialTeam);
            netBuffer.EncodeDecode(type, ref m_serialPlayer);
        }
    }

    /// <summary>
    /// Result of invoking an interview. Besides the keys, it returns an index, the updated count
    /// and date, and m_InterviewAnswerKey. CPT_INTERVIEW_UB_RQ_ANSWER has m_indexInvoked and
    /// m_InterviewAnswerKey with the same names and types, so both values can be passed straight
    /// back when answering.
    /// </summary>
    public class CPT_INTERVIEW_UB_RS_INTERVIEW : netPacketBase
    {
        public ERRORCODE_PACKET m_eErrorCode;
        public long m_keyRoute;
        public long m_serialTeam;
        public long m_serialPlayer;
        public ushort m_indexInvoked;
        public byte m_byInterviewCount = 0;
        public T_MINIDATETIME m_dateLastUpdate = new T_MINIDATETIME();
        public int m_InterviewAnswerKey;

        public override int GetPacketType() { return (int)PACKET_TYPE.EPT_INTERVIEW_UB_RS_INTERVIEW; }	// overriding... to get packet type.
        public static netPacketBase Allocator() { return new CPT_INTERVIEW_UB_RS_INTERVIEW(); }	// overriding... to allocate instance

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_eErrorCode);
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_serialTeam);
            netBuffer.EncodeDecode(type, ref m_serialPlayer);
            netBuffer.EncodeDecode(type, ref m_indexInvoked);
            netBuffer.EncodeDecode(type, ref m_byInterviewCount);
            netBuffer.EncodeDecode(type, ref m_dateLastUpdate);
            netBuffer.EncodeDecode(type, ref m_InterviewAnswerKey);
        }
    }

    /// <summary>
    ///  인터뷰 답변을 수행 
    /// </summary>
    public class CPT_INTERVIEW_UB_RQ_ANSWER : netPacketBase
    {
        public long m_keyRoute;
        public long m_serialTeam;
        public long m_serialPlayer;
        public ushort m_indexInvoked;
        /// <summary>
        /// The chosen answer is a single byte, 0 to 255. Its valid range is not checked in this
        /// class.
        /// </summary>
        public byte m_byAnswerNumber;
        public int m_InterviewAnswerKey;

        public override int GetPacketType() { return (int)PACKET_TYPE.EPT_INTERVIEW_UB_RQ_ANSWER; }	// overriding... to get packet type.
        public static netPacketBase Allocator() { return new CPT_INTERVIEW_UB_RQ_ANSWER(); }	// overriding... to allocate instance

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_serialTeam);
            netBuffer.EncodeDecode(type, ref m_serialPlayer);
            netBuffer.EncodeDecode(type, ref m_indexInvoked);
            netBuffer.EncodeDecode(type, ref m_byAnswerNumber);
            netBuffer.EncodeDecode(type, ref m_InterviewAnswerKey);
        }
    }

    /// <summary>
    /// 인터뷰 답변한 결과 
    /// </summary>
    public class CPT_INTERVIEW_UB_RS_ANSWER : netPacketBase
    {
        public ERRORCODE_PACKET m_eErrorCode;
        public long m_keyRoute;
        public long m_serialTeam;
        public long m_serialPlayer;
        /// <summary>
        /// A single history record for the answered interview, encoded as a nested structure
        /// between the keys and the reward text.
        /// </summary>
        public T_stInterview_History m_stAnswered = new T_stInterview_History();
        /// <summary>
        /// Reward description as XML text. The default is an empty root element, so an unfilled
        /// response still carries well-formed XML.
        /// </summary>
        public string m_xmlReward = "<root/>";
        public int m_nRewardCost;


        public override int GetPacketType() { return (int)PACKET_TYPE.EPT_INTERVIEW_UB_RS_ANSWER; }	// overriding... to get packet type.
        public static netPacketBase Allocator() { return new CPT_INTERVIEW_UB_RS_ANSWER(); }	// overriding... to allocate instance

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(type, ref m_eErrorCode);
            netBuffer.EncodeDecode(type, ref m_keyRoute);
            netBuffer.EncodeDecode(type, ref m_serialTeam);
            netBuffer.EncodeDecode(type, ref m_serialPlayer);
            netBuffer.EncodeDecode(type, ref m_stAnswered);
            netBuffer.EncodeDecode(type, ref m_xmlReward);
            netBuffer.EncodeDecode(type, ref m_nRewardCost);
        }
    }
}
