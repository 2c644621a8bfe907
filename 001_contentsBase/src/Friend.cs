namespace contentsBase
{
	/// <summary>
	/// Reply to a friend offer. The packet type ids in this file run from 7903 to 7919, so each
	/// class keeps its own id and the allocator builds the matching type when a packet comes in.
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

		public new static netCommon.netPacketBase Allocator()
		{
			return new CPT_FRIEND_UB_RS_OFFER();
		}

		/// <summary>
		/// Encoding and decoding share this one method, so the field order here is the wire format.
		/// Reordering, adding or removing a call breaks compatibility with the peer unless the peer
		/// changes the same way.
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
	/// Request to accept a friend offer. The target team and the join type are sent with it.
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
			// The join type is written after the three longs. The accept reply repeats these
			// fields in the same relative order after its error code.
			netBuffer.EncodeDecode(type, ref m_eFriendJoinType);
		}
	}

	/// <summary>
	/// Reply to an accept. The updated friend entries come after the echoed request fields.
	/// </summary>
	public class CPT_FRIEND_UB_RS_ACCEPT : netCommon.netPacketBase
	{
		public ERRORCODE_PACKET m_eErrorCode;
		public long m_keyRoute;
		public long m_serialTeam;
		public long m_serialTeamTarget;
		public eFriendJoinType m_eFriendJoinType;

		/// <summary>
		/// The vector is created with an element type name. Decoding depends on that name matching
		/// a registered element type, which this file also uses for the list and social-network
		/// search replies.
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
			// The vector is written last. Its length can vary, so any fixed-size field added after
			// it would have to be read only after the whole vector.
			netBuffer.EncodeDecode(type, ref m_vecFriend);
		}
	}

	/// <summary>
	/// Withdraws an offer that was sent earlier. The class name is used as it stands because the
	/// type name and id 7906 form part of the protocol.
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

	/// <summary>
	/// Cancels an existing friend relation, as opposed to withdrawing an offer. The layout is the
	/// same as the offer-cancel request, so only the packet id tells them apart.
	/// </summary>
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

	/// <summary>
	/// Friend list request. The three byte flags choose which kinds of entries are wanted, and all
	/// three default to 0.
	/// </summary>
	public class CPT_FRIEND_UB_RQ_LIST : netCommon.netPacketBase
	{
		public long m_keyRoute;
		public long m_serialTeam;
		public byte m_byIsOffer = 0;
		public byte m_byIsAccept = 0;
		public byte m_byIsNormal = 0;

		public override int GetPacketType()
		{
			return 7910;
		}

		public new static netCommon.netPacketBase Allocator()
		{
			return new CPT_FRIEND_UB_RQ_LIST();
		}

		public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode(type, ref m_keyRoute);
			netBuffer.EncodeDecode(type, ref m_serialTeam);
			netBuffer.EncodeDecode(type, ref m_byIsOffer);
			netBuffer.EncodeDecode(type, ref m_byIsAccept);
			netBuffer.EncodeDecode(type, ref m_byIsNormal);
		}
	}

	/// <summary>
	/// List reply. It echoes the three flags ahead of the entries so the client can tell which
	/// request this answers.
	/// </summary>
	public class CPT_FRIEND_UB_RS_LIST : netCommon.netPacketBase
	{
		public ERRORCODE_PACKET m_eErrorCode;
		public long m_keyRoute;
		public long m_serialTeam;
		public byte m_byIsOffer = 0;
		public byte m_byIsAccept = 0;
		public byte m_byIsNormal = 0;

		public utilCommon.packetVector m_vecFriend = new utilCommon.packetVector("T_stFriend_Skill");

		public override int GetPacketType()
		{
			return 7911;
		}

		public new static netCommon.netPacketBase Allocator()
		{
			return new CPT_FRIEND_UB_RS_LIST();
		}

		public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode(type, ref m_eErrorCode);
			netBuffer.EncodeDecode(type, ref m_keyRoute);
			netBuffer.EncodeDecode(type, ref m_serialTeam);
			netBuffer.EncodeDecode(type, ref m_byIsOffer);
			netBuffer.EncodeDecode(type, ref m_byIsAccept);
			netBuffer.EncodeDecode(type, ref m_byIsNormal);
			netBuffer.EncodeDecode(type, ref m_vecFriend);
		}
	}

	public class CPT_FRIEND_UB_RQ_REGULARLEAGUE_INFO : netCommon.netPacketBase
	{
		public long m_keyRoute;
		public long m_serialTeam;

		public override int GetPacketType()
		{
			return 7912;
		}

		public new static netCommon.netPacketBase Allocator()
		{
			return new CPT_FRIEND_UB_RQ_REGULARLEAGUE_INFO();
		}

		public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode(type, ref m_keyRoute);
			netBuffer.EncodeDecode(type, ref m_serialTeam);
		}
	}

	/// <summary>
	/// This reply carries no team serial, only the route key, so the client has to match it to its
	/// request by route key.
	/// </summary>
	public class CPT_FRIEND_UB_RS_REGULARLEAGUE_INFO : netCommon.netPacketBase
	{
		public ERRORCODE_PACKET m_eErrorCode;
		public long m_keyRoute;

		public utilCommon.packetVector m_vecRegularLeagueInfo = new utilCommon.packetVector("T_stFriend_RegularLeague_Info");

		public override int GetPacketType()
		{
			return 7913;
		}

		public new static netCommon.netPacketBase Allocator()
		{
			return new CPT_FRIEND_UB_RS_REGULARLEAGUE_INFO();
		}

		public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode(type, ref m_eErrorCode);
			netBuffer.EncodeDecode(type, ref m_keyRoute);
			netBuffer.EncodeDecode(type, ref m_vecRegularLeagueInfo);
		}
	}

	/// <summary>
	/// Looks up friends from a social network. The friend data travels as an XML string, which
	/// defaults to an empty root element rather than an empty string.
	/// </summary>
	public class CPT_FRIEND_UB_RQ_SNS_FRIEND : netCommon.netPacketBase
	{
		public long m_keyRoute;
		public eSnsVender m_eSnsVender;
		public string m_xmlFriend = "<root/>";

		public override int GetPacketType()
		{
			return 7914;
		}

		public new static netCommon.netPacketBase Allocator()
		{
			return new CPT_FRIEND_UB_RQ_SNS_FRIEND();
		}

		public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode(type, ref m_keyRoute);
			netBuffer.EncodeDecode(type, ref m_eSnsVender);
			netBuffer.EncodeDecode(type, ref m_xmlFriend);
		}
	}

	/// <summary>
	/// The vendor is echoed before the matches, so a client can handle replies from more than one
	/// network.
	/// </summary>
	public class CPT_FRIEND_UB_RS_SNS_FRIEND : netCommon.netPacketBase
	{
		public ERRORCODE_PACKET m_eErrorCode;
		public long m_keyRoute;
		public eSnsVender m_eSnsVender;

		public utilCommon.packetVector m_vecSearched = new utilCommon.packetVector("T_stFriend_Skill");

		public override int GetPacketType()
		{
			return 7915;
		}

		public new static netCommon.netPacketBase Allocator()
		{
			return new CPT_FRIEND_UB_RS_SNS_FRIEND();
		}

		public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode(type, ref m_eErrorCode);
			netBuffer.EncodeDecode(type, ref m_keyRoute);
			netBuffer.EncodeDecode(type, ref m_eSnsVender);
			netBuffer.EncodeDecode(type, ref m_vecSearched);
		}
	}

	public class CPT_RECOMMAND_UB_RQ_MYINFO : netCommon.netPacketBase
	{
		public long m_keyRoute;
		public long m_serialTeam;

		public override int GetPacketType()
		{
			return 7916;
		}

		public new static netCommon.netPacketBase Allocator()
		{
			return new CPT_RECOMMAND_UB_RQ_MYINFO();
		}

		public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode(type, ref m_keyRoute);
			netBuffer.EncodeDecode(type, ref m_serialTeam);
		}
	}

	/// <summary>
	/// Returns the team's own referral code and two counters. The counters are bytes, so each holds
	/// values from 0 to 255.
	/// </summary>
	public class CPT_RECOMMAND_UB_RS_MYINFO : netCommon.netPacketBase
	{
		public ERRORCODE_PACKET m_eErrorCode;
		public long m_keyRoute;

		public string m_strUniqueCodeString = "";
		public byte m_byRecommanderCount;
		public byte m_byRecommandedCount;

		public override int GetPacketType()
		{
			return 7917;
		}

		public new static netCommon.netPacketBase Allocator()
		{
			return new CPT_RECOMMAND_UB_RS_MYINFO();
		}

		public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode(type, ref m_eErrorCode);
			netBuffer.EncodeDecode(type, ref m_keyRoute);
			netBuffer.EncodeDecode(type, ref m_strUniqueCodeString);
			netBuffer.EncodeDecode(type, ref m_byRecommanderCount);
			netBuffer.EncodeDecode(type, ref m_byRecommandedCount);
		}
	}

	/// <summary>
	/// Submits a referral code. Here the field order on the wire differs from the declaration
	/// order: the serial is written before the code string.
	/// </summary>
	public class CPT_RECOMMAND_UB_RQ_RECOMMAND : netCommon.netPacketBase
	{
		public long m_keyRoute;
		public string m_strUniqueCodeString = "";
		public long m_serialTeamRecommander;

        public override int GetPacketType()
		{
			return 7918;
		}

		public new static netCommon.netPacketBase Allocator()
		{
			return new CPT_RECOMMAND_UB_RQ_RECOMMAND();
		}

		public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode(type, ref m_keyRoute);
			netBuffer.EncodeDecode(type, ref m_serialTeamRecommander);
			netBuffer.EncodeDecode(type, ref m_strUniqueCodeString);
		}
	}

	public class CPT_RECOMMAND_UB_RS_RECOMMAND : netCommon.netPacketBase
	{
		public ERRORCODE_PACKET m_eErrorCode;
		public long m_keyRoute;

		public override int GetPacketType()
		{
			return 7919;
		}

		public new static netCommon.netPacketBase Allocator()
		{
			return new CPT_RECOMMAND_UB_RS_RECOMMAND();
		}

		public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode(type, ref m_eErrorCode);
			netBuffer.EncodeDecode(type, ref m_keyRoute);
		}
	}
}
