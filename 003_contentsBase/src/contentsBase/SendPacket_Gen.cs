/*
 * Defines request, response and notice packets for match, megaphone, multi-trade market and
 * new-season exchanges, each one a subclass of netCommon.netPacketBase. Each class pairs a fixed
 * type number from GetPacketType with a static Allocator that returns a fresh default instance.
 * Each class also has an EncodeDecode that passes its fields to the buffer in one fixed order.
 * That one statement list serves both directions, chosen by the eEncodeDecode argument, so the
 * order of calls is the wire layout for sender and receiver alike. Request and response classes
 * pair up with consecutive numbers, the response one higher, for example 7104 and 7105 or 4803 and
 * 4804.
 */
namespace contentsBase {
  /// <summary>
  /// Request packet of type 7104 carrying a route key and a match key; the class below with type
  /// 7105 is its response.
  /// </summary>
  public class CPT_MATCH_UM_RQ_MATCH_RECORD : netCommon.netPacketBase {
    /// <summary>
    /// Every request class in this file encodes m_keyRoute as its first field, and many responses
    /// echo it back in second place after the error code.
    /// </summary>
    public long m_keyRoute;
    /// <summary>
    /// Created in the initializer so the field is never null when encoding starts and already holds
    /// an instance when decoding fills it; the ref argument in EncodeDecode would also let the
    /// buffer assign a new one.
    /// </summary>
    public T_MATCHKEY m_keyMatch = new T_MATCHKEY();

    /// <summary>
    /// Empty constructor: numeric fields start at zero and reference fields take their
    /// initializers, which is the state Allocator hands out before decoding.
    /// </summary>
    public CPT_MATCH_UM_RQ_MATCH_RECORD() {
    }

    /// <summary>
    /// Overrides the base hook so this class reports 7104; any code choosing a handler or allocator
    /// by type number gets that number from here.
    /// </summary>
    public override int GetPacketType() {
      return 7104;
    }

    /// <summary>
    /// Static factory typed as the base class, so it can be stored alongside the other packets'
    /// Allocator methods and called without knowing the concrete type.
    /// </summary>
    public static netCommon.netPacketBase Allocator() {
      return new CPT_MATCH_UM_RQ_MATCH_RECORD();
    }

    /// <summary>
    /// Encoding writes m_keyRoute and then m_keyMatch, and decoding reads them back in that same
    /// order; swapping the two lines on only one side would make the receiver read the route key's
    /// bytes as the start of the match key.
    /// </summary>
    public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer) {
      netBuffer.EncodeDecode<long>(type, ref m_keyRoute);
      netBuffer.EncodeDecode<T_MATCHKEY>(type, ref m_keyMatch);
    }
  }
}
namespace contentsBase {
  /// <summary>
  /// Response packet of type 7105: error code, the echoed route and match keys, two ushort values,
  /// three team and player serials, then three record vectors.
  /// </summary>
  public class CPT_MATCH_UM_RS_MATCH_RECORD : netCommon.netPacketBase {
    public ERRORCODE_PACKET m_eErrorCode;
    public long m_keyRoute;
    public T_MATCHKEY m_keyMatch = new T_MATCHKEY();
    /// <summary>
    /// A ushort keeps each of the two seed values within 0 to 65535.
    /// </summary>
    public ushort m_usSeedHome;
    public ushort m_usSeedAway;
    public long m_serialTeamHome;
    public long m_serialTeamAway;
    public long m_serialPlayerMOM;
    /// <summary>
    /// Each of the three vectors is built with a different element type name string, and they are
    /// encoded in declaration order: team, player, goals.
    /// </summary>
    public utilCommon.packetVector m_vecRecordTeam = new utilCommon.packetVector("T_stMatchRecordTeam");
    public utilCommon.packetVector m_vecRecordPlayer = new utilCommon.packetVector("T_stMatchRecordPlayer");
    public utilCommon.packetVector m_vecRecordGoals = new utilCommon.packetVector("T_stMatchRecordGoals");

    public CPT_MATCH_UM_RS_MATCH_RECORD() {
    }

    public override int GetPacketType() {
      return 7105;
    }

    public static netCommon.netPacketBase Allocator() {
      return new CPT_MATCH_UM_RS_MATCH_RECORD();
    }

    /// <summary>
    /// EncodeDecode has no branch, so every field after m_eErrorCode is written and read whatever
    /// the error code holds; a failed response still carries the full layout, with default values
    /// where nothing was set.
    /// </summary>
    public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer) {
      netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref m_eErrorCode);
      netBuffer.EncodeDecode<long>(type, ref m_keyRoute);
      netBuffer.EncodeDecode<T_MATCHKEY>(type, ref m_keyMatch);
      netBuffer.EncodeDecode<ushort>(type, ref m_usSeedHome);
      netBuffer.EncodeDecode<ushort>(type, ref m_usSeedAway);
      netBuffer.EncodeDecode<long>(type, ref m_serialTeamHome);
      netBuffer.EncodeDecode<long>(type, ref m_serialTeamAway);
      netBuffer.EncodeDecode<long>(type, ref m_serialPlayerMOM);
      netBuffer.EncodeDecode<utilCommon.packetVector>(type, ref m_vecRecordTeam);
      netBuffer.EncodeDecode<utilCommon.packetVector>(type, ref m_vecRecordPlayer);
      netBuffer.EncodeDecode<utilCommon.packetVector>(type, ref m_vecRecordGoals);
    }
  }
}
namespace contentsBase {
  /// <summary>
  /// Request of type 7025 with a route key and two team serials, the offering team first and the
  /// target second.
  /// </summary>
  public class CPT_MATCH_UB_RQ_1VS1_FRIENDLY_NOWAIT : netCommon.netPacketBase {
    public long m_keyRoute;
    public long m_serialTeamOffer;
    public long m_serialTeamTarget;

    public CPT_MATCH_UB_RQ_1VS1_FRIENDLY_NOWAIT() {
    }

    public override int GetPacketType() {
      return 7025;
    }

    public static netCommon.netPacketBase Allocator() {
      return new CPT_MATCH_UB_RQ_1VS1_FRIENDLY_NOWAIT();
    }

    public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer) {
      netBuffer.EncodeDecode<long>(type, ref m_keyRoute);
      netBuffer.EncodeDecode<long>(type, ref m_serialTeamOffer);
      netBuffer.EncodeDecode<long>(type, ref m_serialTeamTarget);
    }
  }
}
namespace contentsBase {
  /// <summary>
  /// Response of type 7026: the request's three longs echoed after the error code, plus one byte
  /// count.
  /// </summary>
  public class CPT_MATCH_UB_RS_1VS1_FRIENDLY_NOWAIT : netCommon.netPacketBase {
    public ERRORCODE_PACKET m_eErrorCode;
    public long m_keyRoute;
    public long m_serialTeamOffer;
    public long m_serialTeamTarget;
    /// <summary>
    /// A byte, so the count travels in one byte and stays within 0 to 255; a larger value would not
    /// fit this field.
    /// </summary>
    public byte m_byMatchedCountOnToday;

    public CPT_MATCH_UB_RS_1VS1_FRIENDLY_NOWAIT() {
    }

    public override int GetPacketType() {
      return 7026;
    }

    public static netCommon.netPacketBase Allocator() {
      return new CPT_MATCH_UB_RS_1VS1_FRIENDLY_NOWAIT();
    }

    /// <summary>
    /// Field order is error code, route key, offer serial, target serial, count; a receiver built
    /// against this layout must read the same five items in the same order.
    /// </summary>
    public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer) {
      netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref m_eErrorCode);
      netBuffer.EncodeDecode<long>(type, ref m_keyRoute);
      netBuffer.EncodeDecode<long>(type, ref m_serialTeamOffer);
      netBuffer.EncodeDecode<long>(type, ref m_serialTeamTarget);
      netBuffer.EncodeDecode<byte>(type, ref m_byMatchedCountOnToday);
    }
  }
}
namespace contentsBase {
  /// <summary>
  /// Request of type 7011 naming the offering and responding teams plus a one-byte flag.
  /// </summary>
  public class CPT_MATCH_UB_RQ_1VS1_FRIENDLY_OFFER : netCommon.netPacketBase {
    public long m_keyRoute;
    public long m_serialTeamOffer;
    public long m_serialTeamResponser;
    /// <summary>
    /// Held as a byte rather than a bool, so the wire carries a single byte whose meaning is left
    /// to the handler that reads it.
    /// </summary>
    public byte m_byIsCancel;

    public CPT_MATCH_UB_RQ_1VS1_FRIENDLY_OFFER() {
    }

    public override int GetPacketType() {
      return 7011;
    }

    public static netCommon.netPacketBase Allocator() {
      return new CPT_MATCH_UB_RQ_1VS1_FRIENDLY_OFFER();
    }

    public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer) {
      netBuffer.EncodeDecode<long>(type, ref m_keyRoute);
      netBuffer.EncodeDecode<long>(type, ref m_serialTeamOffer);
      netBuffer.EncodeDecode<long>(type, ref m_serialTeamResponser);
      netBuffer.EncodeDecode<byte>(type, ref m_byIsCancel);
    }
  }
}
namespace contentsBase {
  /// <summary>
  /// Response of type 7012 that repeats all four request fields after the error code, so the
  /// receiver can match it to the offer from the packet alone.
  /// </summary>
  public class CPT_MATCH_UB_RS_1VS1_FRIENDLY_OFFER : netCommon.netPacketBase {
    public ERRORCODE_PACKET m_eErrorCode;
    public long m_keyRoute;
    public long m_serialTeamOffer;
    public long m_serialTeamResponser;
    public byte m_byIsCancel;

    public CPT_MATCH_UB_RS_1VS1_FRIENDLY_OFFER() {
    }

    public override int GetPacketType() {
      return 7012;
    }

    public static netCommon.netPacketBase Allocator() {
      return new CPT_MATCH_UB_RS_1VS1_FRIENDLY_OFFER();
    }

    public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer) {
      netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref m_eErrorCode);
      netBuffer.EncodeDecode<long>(type, ref m_keyRoute);
      netBuffer.EncodeDecode<long>(type, ref m_serialTeamOffer);
      netBuffer.EncodeDecode<long>(type, ref m_serialTeamResponser);
      netBuffer.EncodeDecode<byte>(type, ref m_byIsCancel);
    }
  }
}
namespace contentsBase {
  /// <summary>
  /// Request of type 7013 with the same two team serials as the offer packets and a one-byte flag
  /// in place of the cancel byte.
  /// </summary>
  public class CPT_MATCH_UB_RQ_1VS1_FRIENDLY_RESPONSE : netCommon.netPacketBase {
    public long m_keyRoute;
    public long m_serialTeamOffer;
    public long m_serialTeamResponser;
    public byte m_byIsAccept;

    public CPT_MATCH_UB_RQ_1VS1_FRIENDLY_RESPONSE() {
    }

    public override int GetPacketType() {
      return 7013;
    }

    public static netCommon.netPacketBase Allocator() {
      return new CPT_MATCH_UB_RQ_1VS1_FRIENDLY_RESPONSE();
    }

    public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer) {
      netBuffer.EncodeDecode<long>(type, ref m_keyRoute);
      netBuffer.EncodeDecode<long>(type, ref m_serialTeamOffer);
      netBuffer.EncodeDecode<long>(type, ref m_serialTeamResponser);
      netBuffer.EncodeDecode<byte>(type, ref m_byIsAccept);
    }
  }
}
namespace contentsBase {
  /// <summary>
  /// Response of type 7014; like 7012, it places m_eErrorCode before an exact echo of the request's
  /// fields.
  /// </summary>
  public class CPT_MATCH_UB_RS_1VS1_FRIENDLY_RESPONSE : netCommon.netPacketBase {
    public ERRORCODE_PACKET m_eErrorCode;
    public long m_keyRoute;
    public long m_serialTeamOffer;
    public long m_serialTeamResponser;
    public byte m_byIsAccept;

    public CPT_MATCH_UB_RS_1VS1_FRIENDLY_RESPONSE() {
    }

    public override int GetPacketType() {
      return 7014;
    }

    public static netCommon.netPacketBase Allocator() {
      return new CPT_MATCH_UB_RS_1VS1_FRIENDLY_RESPONSE();
    }

    public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer) {
      netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref m_eErrorCode);
      netBuffer.EncodeDecode<long>(type, ref m_keyRoute);
      netBuffer.EncodeDecode<long>(type, ref m_serialTeamOffer);
      netBuffer.EncodeDecode<long>(type, ref m_serialTeamResponser);
      netBuffer.EncodeDecode<byte>(type, ref m_byIsAccept);
    }
  }
}
namespace contentsBase {
  /// <summary>
  /// Request of type 7015 with just a route key and one team serial.
  /// </summary>
  public class CPT_MATCH_UB_RQ_1VS1_FRIENDLY_STATUS : netCommon.netPacketBase {
    public long m_keyRoute;
    public long m_serialTeam;

    public CPT_MATCH_UB_RQ_1VS1_FRIENDLY_STATUS() {
    }

    public override int GetPacketType() {
      return 7015;
    }

    public static netCommon.netPacketBase Allocator() {
      return new CPT_MATCH_UB_RQ_1VS1_FRIENDLY_STATUS();
    }

    public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer) {
      netBuffer.EncodeDecode<long>(type, ref m_keyRoute);
      netBuffer.EncodeDecode<long>(type, ref m_serialTeam);
    }
  }
}
namespace contentsBase {
  /// <summary>
  /// Response of type 7016 carrying a byte count and a vector whose elements are named by the
  /// string "T_stMatch1vs1Status".
  /// </summary>
  public class CPT_MATCH_UB_RS_1VS1_FRIENDLY_STATUS : netCommon.netPacketBase {
    public ERRORCODE_PACKET m_eErrorCode;
    public long m_keyRoute;
    public byte m_byMatchedCountOnToday;
    public utilCommon.packetVector m_vecMatch1vs1Status = new utilCommon.packetVector("T_stMatch1vs1Status");

    public CPT_MATCH_UB_RS_1VS1_FRIENDLY_STATUS() {
    }

    public override int GetPacketType() {
      return 7016;
    }

    public static netCommon.netPacketBase Allocator() {
      return new CPT_MATCH_UB_RS_1VS1_FRIENDLY_STATUS();
    }

    /// <summary>
    /// The count byte sits between the route key and the vector, so a change to the count's type
    /// shifts where the vector begins on the wire.
    /// </summary>
    public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer) {
      netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref m_eErrorCode);
      netBuffer.EncodeDecode<long>(type, ref m_keyRoute);
      netBuffer.EncodeDecode<byte>(type, ref m_byMatchedCountOnToday);
      netBuffer.EncodeDecode<utilCommon.packetVector>(type, ref m_vecMatch1vs1Status);
    }
  }
}
namespace contentsBase {
  /// <summary>
  /// Request of type 7021 with the same two-field layout as the 7015 request.
  /// </summary>
  public class CPT_MATCH_UB_RQ_PRACTICE : netCommon.netPacketBase {
    public long m_keyRoute;
    public long m_serialTeam;

    public CPT_MATCH_UB_RQ_PRACTICE() {
    }

    public override int GetPacketType() {
      return 7021;
    }

    public static netCommon.netPacketBase Allocator() {
      return new CPT_MATCH_UB_RQ_PRACTICE();
    }

    public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer) {
      netBuffer.EncodeDecode<long>(type, ref m_keyRoute);
      netBuffer.EncodeDecode<long>(type, ref m_serialTeam);
    }
  }
}
namespace contentsBase {
  /// <summary>
  /// Response of type 7022 with only an error code and the echoed route key.
  /// </summary>
  public class CPT_MATCH_UB_RS_PRACTICE : netCommon.netPacketBase {
    public ERRORCODE_PACKET m_eErrorCode;
    public long m_keyRoute;

    public CPT_MATCH_UB_RS_PRACTICE() {
    }

    public override int GetPacketType() {
      return 7022;
    }

    public static netCommon.netPacketBase Allocator() {
      return new CPT_MATCH_UB_RS_PRACTICE();
    }

    public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer) {
      netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref m_eErrorCode);
      netBuffer.EncodeDecode<long>(type, ref m_keyRoute);
    }
  }
}
namespace contentsBase {
  /// <summary>
  /// Request of type 7023 with a route key and one team serial, laid out like the 7021 request.
  /// </summary>
  public class CPT_MATCH_UB_RQ_UNCONFIRMEDMATCH_CONFIRMALL : netCommon.netPacketBase {
    public long m_keyRoute;
    public long m_serialTeam;

    public CPT_MATCH_UB_RQ_UNCONFIRMEDMATCH_CONFIRMALL() {
    }

    public override int GetPacketType() {
      return 7023;
    }

    public static netCommon.netPacketBase Allocator() {
      return new CPT_MATCH_UB_RQ_UNCONFIRMEDMATCH_CONFIRMALL();
    }

    public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer) {
      netBuffer.EncodeDecode<long>(type, ref m_keyRoute);
      netBuffer.EncodeDecode<long>(type, ref m_serialTeam);
    }
  }
}
namespace contentsBase {
  /// <summary>
  /// Response of type 7024 carrying an int count and a long sum after the error code and route key.
  /// </summary>
  public class CPT_MATCH_UB_RS_UNCONFIRMEDMATCH_CONFIRMALL : netCommon.netPacketBase {
    public ERRORCODE_PACKET m_eErrorCode;
    public long m_keyRoute;
    public int m_nMatchCount;
    public long m_64SumFund;

    public CPT_MATCH_UB_RS_UNCONFIRMEDMATCH_CONFIRMALL() {
    }

    public override int GetPacketType() {
      return 7024;
    }

    public static netCommon.netPacketBase Allocator() {
      return new CPT_MATCH_UB_RS_UNCONFIRMEDMATCH_CONFIRMALL();
    }

    /// <summary>
    /// The int and the long are encoded with different widths, int first; reading them as two longs
    /// or in reverse order would misalign every byte after the route key.
    /// </summary>
    public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer) {
      netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref m_eErrorCode);
      netBuffer.EncodeDecode<long>(type, ref m_keyRoute);
      netBuffer.EncodeDecode<int>(type, ref m_nMatchCount);
      netBuffer.EncodeDecode<long>(type, ref m_64SumFund);
    }
  }
}
namespace contentsBase {
  /// <summary>
  /// Request of type 7027 holding only the route key and the offering team serial; the target
  /// arrives in the response.
  /// </summary>
  public class CPT_MATCH_UB_RQ_1VS1_FRIENDLY_RANDOM : netCommon.netPacketBase {
    public long m_keyRoute;
    public long m_serialTeamOffer;

    public CPT_MATCH_UB_RQ_1VS1_FRIENDLY_RANDOM() {
    }

    public override int GetPacketType() {
      return 7027;
    }

    public static netCommon.netPacketBase Allocator() {
      return new CPT_MATCH_UB_RQ_1VS1_FRIENDLY_RANDOM();
    }

    public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer) {
      netBuffer.EncodeDecode<long>(type, ref m_keyRoute);
      netBuffer.EncodeDecode<long>(type, ref m_serialTeamOffer);
    }
  }
}
namespace contentsBase {
  /// <summary>
  /// Response of type 7028 that adds a target serial, its team name string and a byte count to the
  /// offering serial.
  /// </summary>
  public class CPT_MATCH_UB_RS_1VS1_FRIENDLY_RANDOM : netCommon.netPacketBase {
    public ERRORCODE_PACKET m_eErrorCode;
    public long m_keyRoute;
    public long m_serialTeamOffer;
    public long m_serialTeamTarget;
    /// <summary>
    /// Starts as string.Empty rather than null, so a response encoded without setting a name still
    /// hands the buffer a string instance.
    /// </summary>
    public string m_teamNameTarget = string.Empty;
    public byte m_byMatchedCountOnToday;

    public CPT_MATCH_UB_RS_1VS1_FRIENDLY_RANDOM() {
    }

    public override int GetPacketType() {
      return 7028;
    }

    public static netCommon.netPacketBase Allocator() {
      return new CPT_MATCH_UB_RS_1VS1_FRIENDLY_RANDOM();
    }

    public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer) {
      netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref m_eErrorCode);
      netBuffer.EncodeDecode<long>(type, ref m_keyRoute);
      netBuffer.EncodeDecode<long>(type, ref m_serialTeamOffer);
      netBuffer.EncodeDecode<long>(type, ref m_serialTeamTarget);
      // The string sits between the target serial and the count byte, so the count's position on
      // the wire depends on how the buffer lays out this string.
      netBuffer.EncodeDecode<string>(type, ref m_teamNameTarget);
      netBuffer.EncodeDecode<byte>(type, ref m_byMatchedCountOnToday);
    }
  }
}
namespace contentsBase {
  /// <summary>
  /// Request of type 7029 with a route key, an offering team serial and four ints, encoded in the
  /// order league, team, m_difficuteLevel, m_protoItem.
  /// </summary>
  public class CPT_MATCH_UB_RQ_MATCH_SINGLE_TOUR : netCommon.netPacketBase {
    public long m_keyRoute;
    public long m_serialTeamOffer;
    public int m_leagueIndex;
    public int m_teamIndex;
    public int m_difficuteLevel;
    public int m_protoItem;

    public CPT_MATCH_UB_RQ_MATCH_SINGLE_TOUR() {
    }

    public override int GetPacketType() {
      return 7029;
    }

    public static netCommon.netPacketBase Allocator() {
      return new CPT_MATCH_UB_RQ_MATCH_SINGLE_TOUR();
    }

    public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer) {
      netBuffer.EncodeDecode<long>(type, ref m_keyRoute);
      netBuffer.EncodeDecode<long>(type, ref m_serialTeamOffer);
      netBuffer.EncodeDecode<int>(type, ref m_leagueIndex);
      netBuffer.EncodeDecode<int>(type, ref m_teamIndex);
      netBuffer.EncodeDecode<int>(type, ref m_difficuteLevel);
      netBuffer.EncodeDecode<int>(type, ref m_protoItem);
    }
  }
}
namespace contentsBase {
  /// <summary>
  /// Response of type 7030 echoing the offer serial, adding a target serial and a byte count, and
  /// ending with a vector whose element name string is "T_stItem".
  /// </summary>
  public class CPT_MATCH_UB_RS_MATCH_SINGLE_TOUR : netCommon.netPacketBase {
    public ERRORCODE_PACKET m_eErrorCode;
    public long m_keyRoute;
    public long m_serialTeamOffer;
    public long m_serialTeamTarget;
    public byte m_byMatchedCountOnToday;
    public utilCommon.packetVector m_vecItemCount = new utilCommon.packetVector("T_stItem");

    public CPT_MATCH_UB_RS_MATCH_SINGLE_TOUR() {
    }

    public override int GetPacketType() {
      return 7030;
    }

    public static netCommon.netPacketBase Allocator() {
      return new CPT_MATCH_UB_RS_MATCH_SINGLE_TOUR();
    }

    public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer) {
      netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref m_eErrorCode);
      netBuffer.EncodeDecode<long>(type, ref m_keyRoute);
      netBuffer.EncodeDecode<long>(type, ref m_serialTeamOffer);
      netBuffer.EncodeDecode<long>(type, ref m_serialTeamTarget);
      netBuffer.EncodeDecode<byte>(type, ref m_byMatchedCountOnToday);
      netBuffer.EncodeDecode<utilCommon.packetVector>(type, ref m_vecItemCount);
    }
  }
}
namespace contentsBase {
  /// <summary>
  /// Request of type 7031 whose only field is the route key.
  /// </summary>
  public class CPT_MATCH_UB_RQ_INFO_SINGLE_TOUR : netCommon.netPacketBase {
    public long m_keyRoute;

    public CPT_MATCH_UB_RQ_INFO_SINGLE_TOUR() {
    }

    public override int GetPacketType() {
      return 7031;
    }

    public static netCommon.netPacketBase Allocator() {
      return new CPT_MATCH_UB_RQ_INFO_SINGLE_TOUR();
    }

    public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer) {
      netBuffer.EncodeDecode<long>(type, ref m_keyRoute);
    }
  }
}
namespace contentsBase {
  /// <summary>
  /// Response of type 7032 that mixes three vectors, a byte, an int, a date-time value and a
  /// trailing byte in one fixed sequence.
  /// </summary>
  public class CPT_MATCH_UB_RS_INFO_SINGLE_TOUR : netCommon.netPacketBase {
    public ERRORCODE_PACKET m_eErrorCode;
    public long m_keyRoute;
    public utilCommon.packetVector m_PlayLeagueInfo = new utilCommon.packetVector("T_stSingleTourPlayLeagueInfo");
    public utilCommon.packetVector m_PlayTeamInfo = new utilCommon.packetVector("T_stSingleTourPlayTeamInfo");
    public byte m_byMatchedCountOnToday;
    public int m_RemainMinute;
    /// <summary>
    /// A composite value created up front like the match key and the vectors, so EncodeDecode
    /// always has an instance to work with.
    /// </summary>
    public T_MINIDATETIME m_UpdateTime = new T_MINIDATETIME();
    public utilCommon.packetVector m_TeamInfo = new utilCommon.packetVector("T_stSingleTourTeamInfo");
    public byte m_nAllClearRewardState;

    public CPT_MATCH_UB_RS_INFO_SINGLE_TOUR() {
    }

    public override int GetPacketType() {
      return 7032;
    }

    public static netCommon.netPacketBase Allocator() {
      return new CPT_MATCH_UB_RS_INFO_SINGLE_TOUR();
    }

    /// <summary>
    /// Order traced: error code, route key, two info vectors, count byte, m_RemainMinute,
    /// m_UpdateTime, m_TeamInfo vector, then the reward state byte; the last field is read only
    /// after all three vectors have been consumed.
    /// </summary>
    public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer) {
      netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref m_eErrorCode);
      netBuffer.EncodeDecode<long>(type, ref m_keyRoute);
      netBuffer.EncodeDecode<utilCommon.packetVector>(type, ref m_PlayLeagueInfo);
      netBuffer.EncodeDecode<utilCommon.packetVector>(type, ref m_PlayTeamInfo);
      netBuffer.EncodeDecode<byte>(type, ref m_byMatchedCountOnToday);
      netBuffer.EncodeDecode<int>(type, ref m_RemainMinute);
      netBuffer.EncodeDecode<T_MINIDATETIME>(type, ref m_UpdateTime);
      netBuffer.EncodeDecode<utilCommon.packetVector>(type, ref m_TeamInfo);
      netBuffer.EncodeDecode<byte>(type, ref m_nAllClearRewardState);
    }
  }
}
namespace contentsBase {
  /// <summary>
  /// Request of type 7033 with a route key, an offering serial, two ints and two trailing bytes.
  /// </summary>
  public class CPT_MATCH_UB_RQ_REWARD_SINGLE_TOUR : netCommon.netPacketBase {
    public long m_keyRoute;
    public long m_serialTeamOffer;
    public int m_leagueIndex;
    public int m_difficuteLevel;
    public byte m_nRewardRank;
    public byte m_nRewardRankPoint;

    public CPT_MATCH_UB_RQ_REWARD_SINGLE_TOUR() {
    }

    public override int GetPacketType() {
      return 7033;
    }

    public static netCommon.netPacketBase Allocator() {
      return new CPT_MATCH_UB_RQ_REWARD_SINGLE_TOUR();
    }

    public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer) {
      netBuffer.EncodeDecode<long>(type, ref m_keyRoute);
      netBuffer.EncodeDecode<long>(type, ref m_serialTeamOffer);
      netBuffer.EncodeDecode<int>(type, ref m_leagueIndex);
      netBuffer.EncodeDecode<int>(type, ref m_difficuteLevel);
      netBuffer.EncodeDecode<byte>(type, ref m_nRewardRank);
      // Both trailing fields are single bytes, so each value is limited to 0 to 255 on the wire.
      netBuffer.EncodeDecode<byte>(type, ref m_nRewardRankPoint);
    }
  }
}
namespace contentsBase {
  /// <summary>
  /// Response of type 7034 whose whole payload is the error code; unlike most responses here it
  /// does not echo m_keyRoute.
  /// </summary>
  public class CPT_MATCH_UB_RS_REWARD_SINGLE_TOUR : netCommon.netPacketBase {
    public ERRORCODE_PACKET m_eErrorCode;

    public CPT_MATCH_UB_RS_REWARD_SINGLE_TOUR() {
    }

    public override int GetPacketType() {
      return 7034;
    }

    public static netCommon.netPacketBase Allocator() {
      return new CPT_MATCH_UB_RS_REWARD_SINGLE_TOUR();
    }

    public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer) {
      netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref m_eErrorCode);
    }
  }
}
namespace contentsBase {
  /// <summary>
  /// Notice packet of type 9600; it has no route key and begins with a byte before three vectors of
  /// messages, teams and players.
  /// </summary>
  public class CPT_MEGAPHONE_BU_NT_MESSAGE : netCommon.netPacketBase {
    public byte m_byType;
    public utilCommon.packetVector m_vecMessage = new utilCommon.packetVector("T_stMessageInfo");
    public utilCommon.packetVector m_vecTeam = new utilCommon.packetVector("T_stTeamInfoBasic");
    public utilCommon.packetVector m_vecPlayer = new utilCommon.packetVector("T_stPlayerInfoBasic");

    public CPT_MEGAPHONE_BU_NT_MESSAGE() {
    }

    public override int GetPacketType() {
      return 9600;
    }

    public static netCommon.netPacketBase Allocator() {
      return new CPT_MEGAPHONE_BU_NT_MESSAGE();
    }

    /// <summary>
    /// The byte is decoded first and the three vectors follow in the order message, team, player;
    /// any change to the set of vectors has to be made on both sides.
    /// </summary>
    public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer) {
      netBuffer.EncodeDecode<byte>(type, ref m_byType);
      netBuffer.EncodeDecode<utilCommon.packetVector>(type, ref m_vecMessage);
      netBuffer.EncodeDecode<utilCommon.packetVector>(type, ref m_vecTeam);
      netBuffer.EncodeDecode<utilCommon.packetVector>(type, ref m_vecPlayer);
    }
  }
}
namespace contentsBase {
  /// <summary>
  /// Request of type 4801 sending a vector whose element name string is "PLAYERSERIAL", followed by
  /// an int.
  /// </summary>
  public class CPT_MULTI_TRADE_MARKET_UB_RQ_REGIST : netCommon.netPacketBase {
    public long m_keyRoute;
    public utilCommon.packetVector m_vecSerialPlayer = new utilCommon.packetVector("PLAYERSERIAL");
    public int m_nCashUseType;

    public CPT_MULTI_TRADE_MARKET_UB_RQ_REGIST() {
    }

    public override int GetPacketType() {
      return 4801;
    }

    public static netCommon.netPacketBase Allocator() {
      return new CPT_MULTI_TRADE_MARKET_UB_RQ_REGIST();
    }

    public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer) {
      netBuffer.EncodeDecode<long>(type, ref m_keyRoute);
      netBuffer.EncodeDecode<utilCommon.packetVector>(type, ref m_vecSerialPlayer);
      // m_nCashUseType comes after the vector, so it can be read only once the whole vector has
      // been decoded.
      netBuffer.EncodeDecode<int>(type, ref m_nCashUseType);
    }
  }
}
namespace contentsBase {
  /// <summary>
  /// Response of type 4802 with an error code and a long value; there is no route key.
  /// </summary>
  public class CPT_MULTI_TRADE_MARKET_UB_RS_REGIST : netCommon.netPacketBase {
    public ERRORCODE_PACKET m_eErrorCode;
    public long m_n64ResultCash;

    public CPT_MULTI_TRADE_MARKET_UB_RS_REGIST() {
    }

    public override int GetPacketType() {
      return 4802;
    }

    public static netCommon.netPacketBase Allocator() {
      return new CPT_MULTI_TRADE_MARKET_UB_RS_REGIST();
    }

    public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer) {
      netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref m_eErrorCode);
      netBuffer.EncodeDecode<long>(type, ref m_n64ResultCash);
    }
  }
}
namespace contentsBase {
  /// <summary>
  /// Request of type 4805; the type numbers here do not follow the declaration order of the
  /// classes, since the 4803 and 4804 pair is declared after this one.
  /// </summary>
  public class CPT_MULTI_TRADE_MARKET_UB_RQ_LIST : netCommon.netPacketBase {
    public long m_keyRoute;

    public CPT_MULTI_TRADE_MARKET_UB_RQ_LIST() {
    }

    public override int GetPacketType() {
      return 4805;
    }

    public static netCommon.netPacketBase Allocator() {
      return new CPT_MULTI_TRADE_MARKET_UB_RQ_LIST();
    }

    public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer) {
      netBuffer.EncodeDecode<long>(type, ref m_keyRoute);
    }
  }
}
namespace contentsBase {
  /// <summary>
  /// Response of type 4806 with an error code and one vector whose element name string is
  /// "T_stPlayerMultiTrade".
  /// </summary>
  public class CPT_MULTI_TRADE_MARKET_UB_RS_LIST : netCommon.netPacketBase {
    public ERRORCODE_PACKET m_eErrorCode;
    public utilCommon.packetVector m_vecPlayerTrial = new utilCommon.packetVector("T_stPlayerMultiTrade");

    public CPT_MULTI_TRADE_MARKET_UB_RS_LIST() {
    }

    public override int GetPacketType() {
      return 4806;
    }

    public static netCommon.netPacketBase Allocator() {
      return new CPT_MULTI_TRADE_MARKET_UB_RS_LIST();
    }

    public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer) {
      netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref m_eErrorCode);
      netBuffer.EncodeDecode<utilCommon.packetVector>(type, ref m_vecPlayerTrial);
    }
  }
}
namespace contentsBase {
  /// <summary>
  /// Request of type 4803 with a route key and an int slot number.
  /// </summary>
  public class CPT_MULTI_TRADE_MARKET_UB_RQ_OFFER : netCommon.netPacketBase {
    public long m_keyRoute;
    public int m_nSlotNum;

    public CPT_MULTI_TRADE_MARKET_UB_RQ_OFFER() {
    }

    public override int GetPacketType() {
      return 4803;
    }

    public static netCommon.netPacketBase Allocator() {
      return new CPT_MULTI_TRADE_MARKET_UB_RQ_OFFER();
    }

    public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer) {
      netBuffer.EncodeDecode<long>(type, ref m_keyRoute);
      netBuffer.EncodeDecode<int>(type, ref m_nSlotNum);
    }
  }
}
namespace contentsBase {
  /// <summary>
  /// Response of type 4804; unlike the other responses in this file, its first field is a player
  /// info value and its error code comes second.
  /// </summary>
  public class CPT_MULTI_TRADE_MARKET_UB_RS_OFFER : netCommon.netPacketBase {
    public T_stPlayerInfo m_stPlayerInfo = new T_stPlayerInfo();
    public ERRORCODE_PACKET m_eErrorCode;

    public CPT_MULTI_TRADE_MARKET_UB_RS_OFFER() {
    }

    public override int GetPacketType() {
      return 4804;
    }

    public static netCommon.netPacketBase Allocator() {
      return new CPT_MULTI_TRADE_MARKET_UB_RS_OFFER();
    }

    /// <summary>
    /// Because the player info is encoded before the error code, a receiver must decode the whole
    /// player value before it can see the error code.
    /// </summary>
    public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer) {
      netBuffer.EncodeDecode<T_stPlayerInfo>(type, ref m_stPlayerInfo);
      netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref m_eErrorCode);
    }
  }
}
namespace contentsBase {
  /// <summary>
  /// Request of type 4115 with a route key and one team serial, the same layout as the 7015, 7021
  /// and 7023 requests.
  /// </summary>
  public class CPT_MAIN_UB_RQ_NEWSEASON_VIEW_CHECK : netCommon.netPacketBase {
    public long m_keyRoute;
    public long m_serialTeam;

    public CPT_MAIN_UB_RQ_NEWSEASON_VIEW_CHECK() {
    }

    public override int GetPacketType() {
      return 4115;
    }

    public static netCommon.netPacketBase Allocator() {
      return new CPT_MAIN_UB_RQ_NEWSEASON_VIEW_CHECK();
    }

    /// <summary>
    /// Two longs in the order route key, team serial; keeping this order keeps the bytes compatible
    /// with a peer that reads the same layout.
    /// </summary>
    public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer) {
      netBuffer.EncodeDecode<long>(type, ref m_keyRoute);
      netBuffer.EncodeDecode<long>(type, ref m_serialTeam);
    }
  }
}
