/*
 * Defines request and response message classes for network packets, each with a fixed packet type
 * number from 7903 to 7909. Every class has one EncodeDecode method that both writes and reads its
 * fields, chosen by the type argument, so the same call order sets the wire layout in both
 * directions. Response classes encode an error code first, then the same route key and team serial
 * fields that the request classes carry. A static Allocator on each class returns a new instance
 * with default field values.
 */
namespace contentsBase
{
	/// <summary>
	/// Response with packet type 7903. The target serial here is named m_serialTargetTeam while
	/// later classes use m_serialTeamTarget; only the field's position in EncodeDecode affects the
	/// wire format, so the name matters in source alone.
	/// </summary>
	public class CPT_FRIEND_UB_RS_OFFER : netCommon.netPacketBase
	{
		public ERRORCODE_PACKET m_eErrorCode;
		public long m_keyRoute;
		public long m_serialTeam;
		public long m_serialTargetTeam;

		public override int GetPacketType()
		{
			return 7903;
		}

		/// <summary>
		/// Declared with new because it hides the inherited static Allocator; it returns an
		/// instance with default values, which EncodeDecode can fill when decoding.
		/// </summary>
		public new static netCommon.netPacketBase Allocator()
		{
			return new CPT_FRIEND_UB_RS_OFFER();
		}

		/// <summary>
		/// The same sequence of calls serves encoding and decoding, so adding, removing or
		/// reordering a call changes the layout and breaks agreement with any peer that still uses
		/// the old order.
		/// </summary>
		public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode(type, ref m_eErrorCode);
			netBuffer.EncodeDecode(type, ref m_keyRoute);
			netBuffer.EncodeDecode(type, ref m_serialTeam);
			netBuffer.EncodeDecode(type, ref m_serialTargetTeam);
		}
	}

	/// <summary>
	/// Request with packet type 7904. Unlike the responses it has no error code, so its layout
	/// starts directly with the route key.
	/// </summary>
	public class CPT_FRIEND_UB_RQ_ACCEPT : netCommon.netPacketBase
	{
		public long m_keyRoute;
		public long m_serialTeam;
		public long m_serialTeamTarget;
		public eFriendJoinType m_eFriendJoinType;

		public override int GetPacketType()
		{
			return 7904;
		}

		public new static netCommon.netPacketBase Allocator()
		{
			return new CPT_FRIEND_UB_RQ_ACCEPT();
		}

		public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode(type, ref m_keyRoute);
			netBuffer.EncodeDecode(type, ref m_serialTeam);
			netBuffer.EncodeDecode(type, ref m_serialTeamTarget);
			// The join type enum is encoded last, after the three routing fields.
			netBuffer.EncodeDecode(type, ref m_eFriendJoinType);
		}
	}

	public class CPT_FRIEND_UB_RS_ACCEPT : netCommon.netPacketBase
	{
		public ERRORCODE_PACKET m_eErrorCode;
		public long m_keyRoute;
		public long m_serialTeam;
		public long m_serialTeamTarget;
		public eFriendJoinType m_eFriendJoinType;

		/// <summary>
		/// Created when the field is initialized, with the name string "T_stFriend_Skill", so the
		/// vector object already exists when EncodeDecode passes it by ref during decoding.
		/// </summary>
		public utilCommon.packetVector m_vecFriend = new utilCommon.packetVector("T_stFriend_Skill");

		public override int GetPacketType()
		{
			return 7905;
		}

		public new static netCommon.netPacketBase Allocator()
		{
			return new CPT_FRIEND_UB_RS_ACCEPT();
		}

		public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode(type, ref m_eErrorCode);
			netBuffer.EncodeDecode(type, ref m_keyRoute);
			netBuffer.EncodeDecode(type, ref m_serialTeam);
			netBuffer.EncodeDecode(type, ref m_serialTeamTarget);
			netBuffer.EncodeDecode(type, ref m_eFriendJoinType);
			// The vector follows all the scalar fields, so it is the last item in this packet's
			// layout.
			netBuffer.EncodeDecode(type, ref m_vecFriend);
		}
	}

	/// <summary>
	/// Request 7906 has the same three-field routing layout as the cancel request 7908; only the
	/// packet type number tells them apart on the wire.
	/// </summary>
	public class CPT_FRIEND_UB_RQ_OFFER_CALCEL : netCommon.netPacketBase
	{
		public long m_keyRoute;
		public long m_serialTeam;
		public long m_serialTeamTarget;

		public override int GetPacketType()
		{
			return 7906;
		}

		public new static netCommon.netPacketBase Allocator()
		{
			return new CPT_FRIEND_UB_RQ_OFFER_CALCEL();
		}

		public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode(type, ref m_keyRoute);
			netBuffer.EncodeDecode(type, ref m_serialTeam);
			netBuffer.EncodeDecode(type, ref m_serialTeamTarget);
		}
	}

	/// <summary>
	/// Response 7907 matches response 7909 field for field: an error code followed by the route key
	/// and two team serials.
	/// </summary>
	public class CPT_FRIEND_UB_RS_OFFER_CALCEL : netCommon.netPacketBase
	{
		public ERRORCODE_PACKET m_eErrorCode;
		public long m_keyRoute;
		public long m_serialTeam;
		public long m_serialTeamTarget;

		public override int GetPacketType()
		{
			return 7907;
		}

		public new static netCommon.netPacketBase Allocator()
		{
			return new CPT_FRIEND_UB_RS_OFFER_CALCEL();
		}

		public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode(type, ref m_eErrorCode);
			netBuffer.EncodeDecode(type, ref m_keyRoute);
			netBuffer.EncodeDecode(type, ref m_serialTeam);
			netBuffer.EncodeDecode(type, ref m_serialTeamTarget);
		}
	}

	public class CPT_FRIEND_UB_RQ_CANCEL : netCommon.netPacketBase
	{
		public long m_keyRoute;
		public long m_serialTeam;
		public long m_serialTeamTarget;

		public override int GetPacketType()
		{
			return 7908;
		}

		public new static netCommon.netPacketBase Allocator()
		{
			return new CPT_FRIEND_UB_RQ_CANCEL();
		}

		public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode(type, ref m_keyRoute);
			netBuffer.EncodeDecode(type, ref m_serialTeam);
			netBuffer.EncodeDecode(type, ref m_serialTeamTarget);
		}
	}

	public class CPT_FRIEND_UB_RS_CANCEL : netCommon.netPacketBase
	{
		public ERRORCODE_PACKET m_eErrorCode;
		public long m_keyRoute;
		public long m_serialTeam;
		public long m_serialTeamTarget;

		public override int GetPacketType()
		{
			return 7909;
		}

		public new static netCommon.netPacketBase Allocator()
		{
			return new CPT_FRIEND_UB_RS_CANCEL();
		}

		public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode(type, ref m_eErrorCode);
			netBuffer.EncodeDecode(type, ref m_keyRoute);
			netBuffer.EncodeDecode(type, ref m_serialTeam);
			netBuffer.EncodeDecode(type, ref m_serialTeamTarget);
		}
	}










}
