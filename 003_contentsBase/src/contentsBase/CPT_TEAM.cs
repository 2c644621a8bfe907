/*
 * Defines network packet classes for team, option and trade-market messages, each tying a fixed
 * numeric packet type to a field layout. Every class derives from netPacketBase, reports its id
 * through GetPacketType, offers a static Allocator that builds an empty instance typed as the base
 * class, and implements EncodeDecode. That one method serves both directions: the eEncodeDecode
 * flag is handed to utilEncodeDecodeBuffer together with each field by ref, so the same call
 * sequence either writes the fields out or fills them in. The order of calls inside EncodeDecode
 * is therefore the wire layout and must match on both ends, whatever order the fields are declared
 * in. Request and REP classes lead with m_keyRoute, while most response classes lead with the
 * error code.
 */
using System;
using netCommon;
using utilCommon;

namespace contentsBase
{
	//CPT_TEAMCREATE_UB_RS_TEAMCREAT
	public class CPT_TEAMCREATE_UB_RS_TEAMCREAT : netPacketBase
	{
		/// <summary>
		/// Team serial carried in the creation reply; it is encoded before the error code, unlike
		/// most replies here, which put the error code first.
		/// </summary>
		public Int64 m_serialTeam;
		public ERRORCODE_PACKET m_eErrorCode;

		public CPT_TEAMCREATE_UB_RS_TEAMCREAT() { }

		/// <summary>
		/// Id 4004 sits apart from the 4301-4319 block used by the other team packets; both ends
		/// must use the same number for the packet to be recognised.
		/// </summary>
		override public int GetPacketType() { return 4004; }
		/// <summary>
		/// Builds a blank packet typed as netPacketBase, so a caller can create the object first
		/// and then let EncodeDecode fill it from a buffer.
		/// </summary>
		public static netPacketBase Allocator()
		{
			return new CPT_TEAMCREATE_UB_RS_TEAMCREAT();
		}

		/// <summary>
		/// Wire order is serial, then error code; swapping these two lines on one side only would
		/// make the other side read the serial's bytes as the error code.
		/// </summary>
		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode<Int64>(type, ref m_serialTeam);
			netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref m_eErrorCode);
		}
	}

	//CPT_TEAM_UB_RQ_TACTICS_UPDATE
	public class CPT_TEAM_UB_RQ_TACTICS_UPDATE : netPacketBase
	{
		/// <summary>
		/// Routing key that every request-style packet in this file encodes as its first field; no
		/// reply or notice here carries it.
		/// </summary>
		public Int64 m_keyRoute;
		public int m_nTacticsIdx;
		/// <summary>
		/// Nested tactics structure, allocated by the constructor so that decoding has an object to
		/// write into.
		/// </summary>
		public T_stTacticsTeam m_stTacticsTeam;
		public Int64 m_serialTeam;

		/// <summary>
		/// Creating m_stTacticsTeam here means a packet from Allocator never reaches EncodeDecode
		/// with a null tactics field.
		/// </summary>
		public CPT_TEAM_UB_RQ_TACTICS_UPDATE() { m_stTacticsTeam = new T_stTacticsTeam(); }

		override public int GetPacketType() { return 4301; }
		public static netPacketBase Allocator()
		{
			return new CPT_TEAM_UB_RQ_TACTICS_UPDATE();
		}

		/// <summary>
		/// Wire order is route key, tactics index, tactics body, team serial; the serial follows
		/// the nested structure, so the structure's encoding must consume exactly its own bytes or
		/// the serial is read from the wrong position.
		/// </summary>
		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode<Int64>(type, ref m_keyRoute);
			netBuffer.EncodeDecode<int>(type, ref m_nTacticsIdx);
			netBuffer.EncodeDecode<T_stTacticsTeam>(type, ref m_stTacticsTeam);
			netBuffer.EncodeDecode<Int64>(type, ref m_serialTeam);
		}
	}

	//CPT_TEAM_UB_RS_TACTICS_UPDATE
	public class CPT_TEAM_UB_RS_TACTICS_UPDATE : netPacketBase
	{
		/// <summary>
		/// A tactics update gets back only the result code.
		/// </summary>
		public ERRORCODE_PACKET m_eErrorCode;

		public CPT_TEAM_UB_RS_TACTICS_UPDATE() { }

		/// <summary>
		/// Reply id 4302 directly follows request id 4301.
		/// </summary>
		override public int GetPacketType() { return 4302; }
		public static netPacketBase Allocator()
		{
			return new CPT_TEAM_UB_RS_TACTICS_UPDATE();
		}

		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref m_eErrorCode);
		}
	}

	//CPT_TEAM_UB_RQ_TACTICS_LOAD
	public class CPT_TEAM_UB_RQ_TACTICS_LOAD : netPacketBase
	{
		public Int64 m_keyRoute;
		public int m_nTacticsIdx;
		public Int64 m_serialTeam;

		public CPT_TEAM_UB_RQ_TACTICS_LOAD() { }

		override public int GetPacketType() { return 4303; }
		public static netPacketBase Allocator()
		{
			return new CPT_TEAM_UB_RQ_TACTICS_LOAD();
		}

		/// <summary>
		/// Carries the same route key, index and serial as the update request, in the same order,
		/// but without the tactics body.
		/// </summary>
		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode<Int64>(type, ref m_keyRoute);
			netBuffer.EncodeDecode<int>(type, ref m_nTacticsIdx);
			netBuffer.EncodeDecode<Int64>(type, ref m_serialTeam);
		}
	}

	//CPT_TEAM_UB_RS_TACTICS_LOAD
	public class CPT_TEAM_UB_RS_TACTICS_LOAD : netPacketBase
	{
		public ERRORCODE_PACKET m_eErrorCode;
		public T_stTacticsTeam m_stTacticsTeam;

		/// <summary>
		/// The tactics structure is allocated up front because the reply decodes into it.
		/// </summary>
		public CPT_TEAM_UB_RS_TACTICS_LOAD() { m_stTacticsTeam = new T_stTacticsTeam(); }

		override public int GetPacketType() { return 4304; }
		public static netPacketBase Allocator()
		{
			return new CPT_TEAM_UB_RS_TACTICS_LOAD();
		}

		/// <summary>
		/// Tactics data is encoded before the error code, the reverse of the declaration order; a
		/// reader has to consume the whole structure before it reaches the error code.
		/// </summary>
		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode<T_stTacticsTeam>(type, ref m_stTacticsTeam);
			netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref m_eErrorCode);
		}
	}

	//CPT_TEAM_UB_RQ_TEAMINFO_OTHER
	public class CPT_TEAM_UB_RQ_TEAMINFO_OTHER : netPacketBase
	{
		public Int64 m_keyRoute;
		/// <summary>
		/// Serial of the team being looked up; the requester's own team serial follows it on the
		/// wire.
		/// </summary>
		public Int64 m_serialTeam_Other;
		public Int64 m_serialTeam_My;

		public CPT_TEAM_UB_RQ_TEAMINFO_OTHER() { }

		override public int GetPacketType() { return 4305; }
		public static netPacketBase Allocator()
		{
			return new CPT_TEAM_UB_RQ_TEAMINFO_OTHER();
		}

		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			// Order is route key, other team's serial, own team's serial; the two serials share a
			// type, so a swap on one side would go unnoticed by the buffer.
			netBuffer.EncodeDecode<Int64>(type, ref m_keyRoute);
			netBuffer.EncodeDecode<Int64>(type, ref m_serialTeam_Other);
			netBuffer.EncodeDecode<Int64>(type, ref m_serialTeam_My);
		}
	}

	//CPT_TEAM_UB_RS_TEAMINFO_OTHER
	public class CPT_TEAM_UB_RS_TEAMINFO_OTHER : netPacketBase
	{
		public ERRORCODE_PACKET m_eErrorCode;
		public packetVector m_vecTeamInfoDetail;
		public packetVector m_vecPlayerCardInfo;

		/// <summary>
		/// Each vector is created with its own name string before any decoding, since EncodeDecode
		/// writes into these existing objects.
		/// </summary>
		public CPT_TEAM_UB_RS_TEAMINFO_OTHER() { m_vecTeamInfoDetail = new packetVector("T_stTeamInfoDetailOther"); m_vecPlayerCardInfo = new packetVector("T_stPlayerCardInfo"); }

		override public int GetPacketType() { return 4306; }
		public static netPacketBase Allocator()
		{
			return new CPT_TEAM_UB_RS_TEAMINFO_OTHER();
		}

		/// <summary>
		/// Error code first, then the team detail vector, then the player card vector.
		/// </summary>
		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref m_eErrorCode);
			netBuffer.EncodeDecode<packetVector>(type, ref m_vecTeamInfoDetail);
			netBuffer.EncodeDecode<packetVector>(type, ref m_vecPlayerCardInfo);
		}
	}

	//CPT_TEAM_UB_RQ_UNI_EM_LIST
	public class CPT_TEAM_UB_RQ_UNI_EM_LIST : netPacketBase
	{
		public Int64 m_keyRoute;

		public CPT_TEAM_UB_RQ_UNI_EM_LIST() { }

		override public int GetPacketType() { return 4307; }
		public static netPacketBase Allocator()
		{
			return new CPT_TEAM_UB_RQ_UNI_EM_LIST();
		}

		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode<Int64>(type, ref m_keyRoute);
		}
	}

	//CPT_TEAM_UB_RS_UNI_EM_LIST
	public class CPT_TEAM_UB_RS_UNI_EM_LIST : netPacketBase
	{
		/// <summary>
		/// Declared private, unlike its siblings, so code outside the class cannot read it,
		/// although EncodeDecode still encodes and decodes it as the first field.
		/// </summary>
		private ERRORCODE_PACKET m_eErrorCode;
		public packetVector m_vecUniEm;

		/// <summary>
		/// The vector is created with its name string so the reply has a target to decode into.
		/// </summary>
		public CPT_TEAM_UB_RS_UNI_EM_LIST() { m_vecUniEm = new packetVector("T_stTeam_Uni_Em"); }

		override public int GetPacketType() { return 4308; }
		public static netPacketBase Allocator()
		{
			return new CPT_TEAM_UB_RS_UNI_EM_LIST();
		}

		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref m_eErrorCode);
			netBuffer.EncodeDecode<packetVector>(type, ref m_vecUniEm);
		}
	}

	//CPT_TEAM_UB_RQ_UNI_EM_CHANGE
	public class CPT_TEAM_UB_RQ_UNI_EM_CHANGE : netPacketBase
	{
		public Int64 m_keyRoute;
		/// <summary>
		/// Passed to the buffer as uint, ahead of the two ushort indexes.
		/// </summary>
		public uint m_isUniform;
		public ushort m_indexUni_em_Home;
		public ushort m_indexUni_em_Away;

		public CPT_TEAM_UB_RQ_UNI_EM_CHANGE() { }

		override public int GetPacketType() { return 4309; }
		public static netPacketBase Allocator()
		{
			return new CPT_TEAM_UB_RQ_UNI_EM_CHANGE();
		}

		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			// Order is route key, m_isUniform, home index, then away index; home and away share a
			// type, so swapping them on one side would not be caught by the buffer.
			netBuffer.EncodeDecode<Int64>(type, ref m_keyRoute);
			netBuffer.EncodeDecode<uint>(type, ref m_isUniform);
			netBuffer.EncodeDecode<ushort>(type, ref m_indexUni_em_Home);
			netBuffer.EncodeDecode<ushort>(type, ref m_indexUni_em_Away);
		}
	}

	//CPT_TEAM_UB_RS_UNI_EM_CHANGE
	public class CPT_TEAM_UB_RS_UNI_EM_CHANGE : netPacketBase
	{
		public ERRORCODE_PACKET m_eErrorCode;

		public CPT_TEAM_UB_RS_UNI_EM_CHANGE() { }

		override public int GetPacketType() { return 4310; }
		public static netPacketBase Allocator()
		{
			return new CPT_TEAM_UB_RS_UNI_EM_CHANGE();
		}

		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref m_eErrorCode);
		}
	}

	//CPT_TEAM_UB_RQ_TEAMINFO_MY
	public class CPT_TEAM_UB_RQ_TEAMINFO_MY : netPacketBase
	{
		public Int64 m_keyRoute;

		public CPT_TEAM_UB_RQ_TEAMINFO_MY() { }

		override public int GetPacketType() { return 4311; }
		public static netPacketBase Allocator()
		{
			return new CPT_TEAM_UB_RQ_TEAMINFO_MY();
		}

		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode<Int64>(type, ref m_keyRoute);
		}
	}

	//CPT_TEAM_UB_RS_TEAMINFO_MY
	public class CPT_TEAM_UB_RS_TEAMINFO_MY : netPacketBase
	{
		public ERRORCODE_PACKET m_eErrorCode;
		public T_stTeamInfoDetailMy m_stTeamInfoDetail;

		/// <summary>
		/// The detail structure is allocated up front because the reply decodes into it.
		/// </summary>
		public CPT_TEAM_UB_RS_TEAMINFO_MY() { m_stTeamInfoDetail = new T_stTeamInfoDetailMy(); }

		override public int GetPacketType() { return 4312; }
		public static netPacketBase Allocator()
		{
			return new CPT_TEAM_UB_RS_TEAMINFO_MY();
		}

		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref m_eErrorCode);
			netBuffer.EncodeDecode<T_stTeamInfoDetailMy>(type, ref m_stTeamInfoDetail);
		}
	}

	//CPT_TEAM_UB_RQ_MANAGER_UPDATE
	public class CPT_TEAM_UB_RQ_MANAGER_UPDATE : netPacketBase
	{
		public Int64 m_keyRoute;
		public Int64 m_serialTeam;
		public ushort m_indexManagerImg;
		/// <summary>
		/// Starts as string.Empty so a new packet carries an empty name rather than null.
		/// </summary>
		public string m_strManagerName;

		public CPT_TEAM_UB_RQ_MANAGER_UPDATE() { m_strManagerName = string.Empty; }

		override public int GetPacketType() { return 4313; }
		public static netPacketBase Allocator()
		{
			return new CPT_TEAM_UB_RQ_MANAGER_UPDATE();
		}

		/// <summary>
		/// The name is encoded before the image index, the reverse of the declaration order; reply
		/// 4314 uses the same name-then-image order after its error code.
		/// </summary>
		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode<Int64>(type, ref m_keyRoute);
			netBuffer.EncodeDecode<Int64>(type, ref m_serialTeam);
			netBuffer.EncodeDecode<string>(type, ref m_strManagerName);
			netBuffer.EncodeDecode<ushort>(type, ref m_indexManagerImg);
		}
	}

	//CPT_TEAM_UB_RS_MANAGER_UPDATE
	public class CPT_TEAM_UB_RS_MANAGER_UPDATE : netPacketBase
	{
		public ERRORCODE_PACKET m_eErrorCode;
		/// <summary>
		/// The reply carries the serial, image index and name after its error code.
		/// </summary>
		public Int64 m_serialTeam;
		public ushort m_indexManagerImg;
		public string m_strManagerName;

		/// <summary>
		/// Starts as string.Empty, matching the request's default.
		/// </summary>
		public CPT_TEAM_UB_RS_MANAGER_UPDATE() { m_strManagerName = string.Empty; }

		override public int GetPacketType() { return 4314; }
		public static netPacketBase Allocator()
		{
			return new CPT_TEAM_UB_RS_MANAGER_UPDATE();
		}

		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref m_eErrorCode);
			netBuffer.EncodeDecode<Int64>(type, ref m_serialTeam);
			netBuffer.EncodeDecode<string>(type, ref m_strManagerName);
			netBuffer.EncodeDecode<ushort>(type, ref m_indexManagerImg);
		}
	}

	//CPT_TEAM_UB_NT_APPEND_TEAMEXP
	public class CPT_TEAM_UB_NT_APPEND_TEAMEXP : netPacketBase
	{
		/// <summary>
		/// Notice packet: it carries neither a route key nor an error code.
		/// </summary>
		public Int64 m_serialTeam;
		public byte m_byTeamLevel;
		public int m_nTeamLevelExp;
		/// <summary>
		/// Sent alongside the running total m_nTeamLevelExp as a separate int field.
		/// </summary>
		public int m_nDeltaTeamLevelExp;
		public byte m_byRemainSkillPoint;

		public CPT_TEAM_UB_NT_APPEND_TEAMEXP() { }

		/// <summary>
		/// Id 4315 has no matching request or reply among these classes.
		/// </summary>
		override public int GetPacketType() { return 4315; }
		public static netPacketBase Allocator()
		{
			return new CPT_TEAM_UB_NT_APPEND_TEAMEXP();
		}

		/// <summary>
		/// Order is serial, level, experience total, delta, remaining skill points; the byte fields
		/// sit between wider ones, so every field after a change must shift with it on both ends.
		/// </summary>
		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode<Int64>(type, ref m_serialTeam);
			netBuffer.EncodeDecode<byte>(type, ref m_byTeamLevel);
			netBuffer.EncodeDecode<int>(type, ref m_nTeamLevelExp);
			netBuffer.EncodeDecode<int>(type, ref m_nDeltaTeamLevelExp);
			netBuffer.EncodeDecode<byte>(type, ref m_byRemainSkillPoint);
		}
	}

	//CPT_TEAM_UB_RQ_TEAMLEVELUP_CONFIRM
	public class CPT_TEAM_UB_RQ_TEAMLEVELUP_CONFIRM : netPacketBase
	{
		public Int64 m_keyRoute;
		public Int64 m_serialTeam;
		public byte m_byTeamLevel;

		public CPT_TEAM_UB_RQ_TEAMLEVELUP_CONFIRM() { }

		/// <summary>
		/// After notice 4315 the pairing shifts: this request has an even id and its reply, 4317,
		/// an odd one.
		/// </summary>
		override public int GetPacketType() { return 4316; }
		public static netPacketBase Allocator()
		{
			return new CPT_TEAM_UB_RQ_TEAMLEVELUP_CONFIRM();
		}

		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode<Int64>(type, ref m_keyRoute);
			netBuffer.EncodeDecode<Int64>(type, ref m_serialTeam);
			netBuffer.EncodeDecode<byte>(type, ref m_byTeamLevel);
		}
	}

	//CPT_TEAM_UB_RS_TEAMLEVELUP_CONFIRM
	public class CPT_TEAM_UB_RS_TEAMLEVELUP_CONFIRM : netPacketBase
	{
		public ERRORCODE_PACKET m_eErrorCode;
		public Int64 m_serialTeam;
		public byte m_byTeamLevel;
		/// <summary>
		/// Reward data travels as a single string field.
		/// </summary>
		public string m_xmlReward;

		/// <summary>
		/// Defaults to an empty XML root element, so a reply whose reward is never set still
		/// carries a well-formed XML document rather than an empty string.
		/// </summary>
		public CPT_TEAM_UB_RS_TEAMLEVELUP_CONFIRM() { m_xmlReward = "<root/>"; }

		override public int GetPacketType() { return 4317; }
		public static netPacketBase Allocator()
		{
			return new CPT_TEAM_UB_RS_TEAMLEVELUP_CONFIRM();
		}

		/// <summary>
		/// Error code, serial, level, then the reward string last.
		/// </summary>
		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref m_eErrorCode);
			netBuffer.EncodeDecode<Int64>(type, ref m_serialTeam);
			netBuffer.EncodeDecode<byte>(type, ref m_byTeamLevel);
			netBuffer.EncodeDecode<string>(type, ref m_xmlReward);
		}
	}

	//CPT_TEAM_UB_RQ_NAME_CHANGE
	public class CPT_TEAM_UB_RQ_NAME_CHANGE : netPacketBase
	{
		public Int64 m_keyRoute;
		/// <summary>
		/// Starts as string.Empty through the constructor, so an unset name is encoded as an empty
		/// string rather than null.
		/// </summary>
		public string m_strTeamName;

		public CPT_TEAM_UB_RQ_NAME_CHANGE() { m_strTeamName = string.Empty; }

		override public int GetPacketType() { return 4318; }
		public static netPacketBase Allocator()
		{
			return new CPT_TEAM_UB_RQ_NAME_CHANGE();
		}

		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode<Int64>(type, ref m_keyRoute);
			netBuffer.EncodeDecode<string>(type, ref m_strTeamName);
		}
	}

	//CPT_TEAM_UB_RS_NAME_CHANGE
	public class CPT_TEAM_UB_RS_NAME_CHANGE : netPacketBase
	{
		public ERRORCODE_PACKET m_eErrorCode;
		/// <summary>
		/// Cash amount returned with the name-change result, encoded directly after the error code.
		/// </summary>
		public int m_nUseCash;

		public CPT_TEAM_UB_RS_NAME_CHANGE() { }

		override public int GetPacketType() { return 4319; }
		public static netPacketBase Allocator()
		{
			return new CPT_TEAM_UB_RS_NAME_CHANGE();
		}

		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref m_eErrorCode);
			netBuffer.EncodeDecode<int>(type, ref m_nUseCash);
		}
	}

	//CPT_OPTION_UB_RQ_LOAD
	public class CPT_OPTION_UB_RQ_LOAD : netPacketBase
	{
		public Int64 m_keyRoute;

		public CPT_OPTION_UB_RQ_LOAD() { }

		/// <summary>
		/// Option packets use a separate 9350-9354 id range from the team and trade ids.
		/// </summary>
		override public int GetPacketType() { return 9350; }
		public static netPacketBase Allocator()
		{
			return new CPT_OPTION_UB_RQ_LOAD();
		}

		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode<Int64>(type, ref m_keyRoute);
		}
	}

	//CPT_OPTION_UB_RS_LOAD
	public class CPT_OPTION_UB_RS_LOAD : netPacketBase
	{
		public ERRORCODE_PACKET m_eErrorCode;
		/// <summary>
		/// Defaults to an empty string, unlike m_xmlReward, which starts as an empty XML root.
		/// </summary>
		public string m_xmlOption;

		public CPT_OPTION_UB_RS_LOAD() { m_xmlOption = string.Empty; }

		override public int GetPacketType() { return 9351; }
		public static netPacketBase Allocator()
		{
			return new CPT_OPTION_UB_RS_LOAD();
		}

		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref m_eErrorCode);
			netBuffer.EncodeDecode<string>(type, ref m_xmlOption);
		}
	}

	//CPT_OPTION_UB_RQ_SAVE
	public class CPT_OPTION_UB_RQ_SAVE : netPacketBase
	{
		public Int64 m_keyRoute;
		public string m_xmlOption;

		/// <summary>
		/// Starts empty so a save request built without options still carries a string.
		/// </summary>
		public CPT_OPTION_UB_RQ_SAVE() { m_xmlOption = string.Empty; }

		override public int GetPacketType() { return 9352; }
		public static netPacketBase Allocator()
		{
			return new CPT_OPTION_UB_RQ_SAVE();
		}

		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode<Int64>(type, ref m_keyRoute);
			netBuffer.EncodeDecode<string>(type, ref m_xmlOption);
		}
	}

	//CPT_OPTION_UB_REP_LANGUAGE_CHANGE
	public class CPT_OPTION_UB_REP_LANGUAGE_CHANGE : netPacketBase
	{
		public Int64 m_keyRoute;
		/// <summary>
		/// The language travels as the TTYPE enum value itself rather than as a string.
		/// </summary>
		public TTYPE m_eLanguageCode;

		/// <summary>
		/// Defaults to English, so a packet built through Allocator and never assigned still names
		/// a valid language.
		/// </summary>
		public CPT_OPTION_UB_REP_LANGUAGE_CHANGE() { m_eLanguageCode = TTYPE.eData_String_English; }

		/// <summary>
		/// Id 9354 is declared before reply 9353; declaration order does not affect the id, only
		/// this return value does.
		/// </summary>
		override public int GetPacketType() { return 9354; }
		public static netPacketBase Allocator()
		{
			return new CPT_OPTION_UB_REP_LANGUAGE_CHANGE();
		}

		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode<Int64>(type, ref m_keyRoute);
			netBuffer.EncodeDecode<TTYPE>(type, ref m_eLanguageCode);
		}
	}

	//CPT_OPTION_UB_RS_SAVE
	public class CPT_OPTION_UB_RS_SAVE : netPacketBase
	{
		public ERRORCODE_PACKET m_eErrorCode;

		public CPT_OPTION_UB_RS_SAVE() { }

		/// <summary>
		/// Reply to the save request 9352.
		/// </summary>
		override public int GetPacketType() { return 9353; }
		public static netPacketBase Allocator()
		{
			return new CPT_OPTION_UB_RS_SAVE();
		}

		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref m_eErrorCode);
		}
	}

	//CPT_TRADE_MARKET_UB_RQ_REGIST
	public class CPT_TRADE_MARKET_UB_RQ_REGIST : netPacketBase
	{
		public Int64 m_keyRoute;
		public Int64 m_serialPlayer;
		public Int64 m_n64BettingMoney;
		public Int64 m_n64BuyOutMoney;
		/// <summary>
		/// Period given in minutes as an int, encoded last.
		/// </summary>
		public int m_nMinutePeriod;

		public CPT_TRADE_MARKET_UB_RQ_REGIST() { }

		/// <summary>
		/// Trade-market packets use the 4701-4711 range.
		/// </summary>
		override public int GetPacketType() { return 4701; }
		public static netPacketBase Allocator()
		{
			return new CPT_TRADE_MARKET_UB_RQ_REGIST();
		}

		/// <summary>
		/// Order is route key, player serial, betting amount, buy-out amount, minute period; the
		/// three money fields and the serial are all Int64, so a reorder on one side shifts values
		/// silently.
		/// </summary>
		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode<Int64>(type, ref m_keyRoute);
			netBuffer.EncodeDecode<Int64>(type, ref m_serialPlayer);
			netBuffer.EncodeDecode<Int64>(type, ref m_n64BettingMoney);
			netBuffer.EncodeDecode<Int64>(type, ref m_n64BuyOutMoney);
			netBuffer.EncodeDecode<int>(type, ref m_nMinutePeriod);
		}
	}

	//CPT_TRADE_MARKET_UB_RS_REGIST
	public class CPT_TRADE_MARKET_UB_RS_REGIST : netPacketBase
	{
		public ERRORCODE_PACKET m_eErrorCode;
		/// <summary>
		/// Cash amount returned with the registration result, encoded directly after the error
		/// code.
		/// </summary>
		public int m_nUseCash;

		public CPT_TRADE_MARKET_UB_RS_REGIST() { }

		override public int GetPacketType() { return 4702; }
		public static netPacketBase Allocator()
		{
			return new CPT_TRADE_MARKET_UB_RS_REGIST();
		}

		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref m_eErrorCode);
			netBuffer.EncodeDecode<int>(type, ref m_nUseCash);
		}
	}

	//CPT_TRADE_MARKET_UB_RQ_OFFER
	public class CPT_TRADE_MARKET_UB_RQ_OFFER : netPacketBase
	{
		public Int64 m_keyRoute;
		/// <summary>
		/// Serial of the market entry, not the m_serialPlayer used when registering.
		/// </summary>
		public Int64 m_serialMarketPlayer;
		public Int64 m_n64BettingMoney;
		public Int64 m_n64BuyOutMoney;

		public CPT_TRADE_MARKET_UB_RQ_OFFER() { }

		override public int GetPacketType() { return 4703; }
		public static netPacketBase Allocator()
		{
			return new CPT_TRADE_MARKET_UB_RQ_OFFER();
		}

		/// <summary>
		/// Order is route key, market entry serial, betting amount, buy-out amount.
		/// </summary>
		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode<Int64>(type, ref m_keyRoute);
			netBuffer.EncodeDecode<Int64>(type, ref m_serialMarketPlayer);
			netBuffer.EncodeDecode<Int64>(type, ref m_n64BettingMoney);
			netBuffer.EncodeDecode<Int64>(type, ref m_n64BuyOutMoney);
		}
	}

	//CPT_TRADE_MARKET_UB_RS_OFFER
	public class CPT_TRADE_MARKET_UB_RS_OFFER : netPacketBase
	{
		public ERRORCODE_PACKET m_eErrorCode;
		public int m_nUseCash;
		public packetVector m_vecBettingTeam;
		public T_MINIDATETIME m_dateEnd;

		/// <summary>
		/// Both the vector and the end date are allocated here because the reply decodes into them.
		/// </summary>
		public CPT_TRADE_MARKET_UB_RS_OFFER() { m_vecBettingTeam = new packetVector("T_stTrade_BettingTeam"); m_dateEnd = new T_MINIDATETIME(); }

		override public int GetPacketType() { return 4704; }
		public static netPacketBase Allocator()
		{
			return new CPT_TRADE_MARKET_UB_RS_OFFER();
		}

		/// <summary>
		/// m_nUseCash is encoded last, after the vector and the end date, whereas RS_REGIST (4702)
		/// encodes it right after the error code; each layout has to match its own peer.
		/// </summary>
		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref m_eErrorCode);
			netBuffer.EncodeDecode<packetVector>(type, ref m_vecBettingTeam);
			netBuffer.EncodeDecode<T_MINIDATETIME>(type, ref m_dateEnd);
			netBuffer.EncodeDecode<int>(type, ref m_nUseCash);
		}
	}

	//CPT_TRADE_MARKET_UB_RQ_REGIST_CANCEL
	public class CPT_TRADE_MARKET_UB_RQ_REGIST_CANCEL : netPacketBase
	{
		public Int64 m_keyRoute;
		/// <summary>
		/// Registration to withdraw, identified by the same player serial used in the registration
		/// request.
		/// </summary>
		public Int64 m_serialPlayer;

		public CPT_TRADE_MARKET_UB_RQ_REGIST_CANCEL() { }

		override public int GetPacketType() { return 4705; }
		public static netPacketBase Allocator()
		{
			return new CPT_TRADE_MARKET_UB_RQ_REGIST_CANCEL();
		}

		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode<Int64>(type, ref m_keyRoute);
			netBuffer.EncodeDecode<Int64>(type, ref m_serialPlayer);
		}
	}

	//CPT_TRADE_MARKET_UB_RS_REGIST_CANCEL
	public class CPT_TRADE_MARKET_UB_RS_REGIST_CANCEL : netPacketBase
	{
		public ERRORCODE_PACKET m_eErrorCode;

		/// <summary>
		/// Reply to cancel request 4705, carrying only the result code.
		/// </summary>
		public CPT_TRADE_MARKET_UB_RS_REGIST_CANCEL() { }

		override public int GetPacketType() { return 4706; }
		public static netPacketBase Allocator()
		{
			return new CPT_TRADE_MARKET_UB_RS_REGIST_CANCEL();
		}

		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref m_eErrorCode);
		}
	}

	//CPT_TRADE_MARKET_UB_RQ_LIST
	public class CPT_TRADE_MARKET_UB_RQ_LIST : netPacketBase
	{
		public Int64 m_keyRoute;
		/// <summary>
		/// Filter structure, allocated by the constructor so decoding has an object to fill.
		/// </summary>
		public T_stTradeMarket_ListFilter m_stFilter;
		public int m_nPageNum;
		public int m_nPageSize;

		public CPT_TRADE_MARKET_UB_RQ_LIST() { m_stFilter = new T_stTradeMarket_ListFilter(); }

		override public int GetPacketType() { return 4707; }
		public static netPacketBase Allocator()
		{
			return new CPT_TRADE_MARKET_UB_RQ_LIST();
		}

		/// <summary>
		/// Order is route key, filter, page number, page size; both page values are ints encoded
		/// after the nested filter.
		/// </summary>
		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode<Int64>(type, ref m_keyRoute);
			netBuffer.EncodeDecode<T_stTradeMarket_ListFilter>(type, ref m_stFilter);
			netBuffer.EncodeDecode<int>(type, ref m_nPageNum);
			netBuffer.EncodeDecode<int>(type, ref m_nPageSize);
		}
	}

	//CPT_TRADE_MARKET_UB_RS_LIST
	public class CPT_TRADE_MARKET_UB_RS_LIST : netPacketBase
	{
		public ERRORCODE_PACKET m_eErrorCode;
		public packetVector m_vecPlayerList;
		/// <summary>
		/// Three int fields follow the player vector on the wire.
		/// </summary>
		public int m_nMaxPageNum;
		public int m_nTotalPacketCount;
		public int m_nPacketNum;

		public CPT_TRADE_MARKET_UB_RS_LIST() { m_vecPlayerList = new packetVector("T_stTradeMarket_PlayerList"); }

		override public int GetPacketType() { return 4708; }
		public static netPacketBase Allocator()
		{
			return new CPT_TRADE_MARKET_UB_RS_LIST();
		}

		/// <summary>
		/// Error code, player vector, then m_nMaxPageNum, m_nTotalPacketCount and m_nPacketNum in
		/// that order.
		/// </summary>
		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref m_eErrorCode);
			netBuffer.EncodeDecode<packetVector>(type, ref m_vecPlayerList);
			netBuffer.EncodeDecode<int>(type, ref m_nMaxPageNum);
			netBuffer.EncodeDecode<int>(type, ref m_nTotalPacketCount);
			netBuffer.EncodeDecode<int>(type, ref m_nPacketNum);
		}
	}

	//CPT_TRADE_MARKET_UB_RQ_LIST_REGIST
	public class CPT_TRADE_MARKET_UB_RQ_LIST_REGIST : netPacketBase
	{
		/// <summary>
		/// Carries only the route key.
		/// </summary>
		public Int64 m_keyRoute;

		public CPT_TRADE_MARKET_UB_RQ_LIST_REGIST() { }

		override public int GetPacketType() { return 4709; }
		public static netPacketBase Allocator()
		{
			return new CPT_TRADE_MARKET_UB_RQ_LIST_REGIST();
		}

		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode<Int64>(type, ref m_keyRoute);
		}
	}

	//CPT_TRADE_MARKET_UB_RS_LIST_REGIST
	public class CPT_TRADE_MARKET_UB_RS_LIST_REGIST : netPacketBase
	{
		public ERRORCODE_PACKET m_eErrorCode;
		public packetVector m_vecPlayerList;

		/// <summary>
		/// Uses a different name string from RS_LIST's vector, though both fields are named
		/// m_vecPlayerList.
		/// </summary>
		public CPT_TRADE_MARKET_UB_RS_LIST_REGIST() { m_vecPlayerList = new packetVector("T_stTradeMarket_PlayerList_MyReg"); }

		override public int GetPacketType() { return 4710; }
		public static netPacketBase Allocator()
		{
			return new CPT_TRADE_MARKET_UB_RS_LIST_REGIST();
		}

		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			// Error code first, then the vector.
			netBuffer.EncodeDecode<ERRORCODE_PACKET>(type, ref m_eErrorCode);
			netBuffer.EncodeDecode<packetVector>(type, ref m_vecPlayerList);
		}
	}

	//CPT_TRADE_MARKET_UB_RQ_WISHLIST_REGIST
	public class CPT_TRADE_MARKET_UB_RQ_WISHLIST_REGIST : netPacketBase
	{
		public Int64 m_keyRoute;
		/// <summary>
		/// Market entry serial, the same kind of key the offer request uses.
		/// </summary>
		public Int64 m_serialMarketPlayer;

		public CPT_TRADE_MARKET_UB_RQ_WISHLIST_REGIST() { }

		override public int GetPacketType() { return 4711; }
		public static netPacketBase Allocator()
		{
			return new CPT_TRADE_MARKET_UB_RQ_WISHLIST_REGIST();
		}

		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			// Order is route key, then market entry serial.
			netBuffer.EncodeDecode<Int64>(type, ref m_keyRoute);
			netBuffer.EncodeDecode<Int64>(type, ref m_serialMarketPlayer);
		}
	}
}
