/*
 * Declares request/response pairs for listing, saving, running training and saving options. Each
 * is a netPacketBase subclass that returns a PACKET_TYPE id, creates a blank instance through a
 * static Allocator, and serializes through one EncodeDecode shared by encoding and decoding.
 * Player training entries travel as packetVector lists built with their element type name.
 * T_stTrainingOption appears both in the list response and in the save-option request. None of the
 * responses carry a route key, and each puts its error code first except the training result.
 */
using utilCommon;
using netCommon;

namespace contentsBase
{
	public class CPT_TRAINING_UB_RQ_LIST : netPacketBase
	{
		public long m_keyRoute;

		public override int GetPacketType() { return (int)PACKET_TYPE.EPT_TRAINING_UB_RQ_LIST; }

		public static netPacketBase Allocator() { return new CPT_TRAINING_UB_RQ_LIST(); }

		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode(type, ref m_keyRoute);
		}
	};

	public class CPT_TRAINING_UB_RS_LIST : netPacketBase
	{
		public ERRORCODE_PACKET m_eErrorCode;
		/// <summary>
		/// Uses the same element type name as the save request's list, so the list response and the
		/// save request share one entry layout.
		/// </summary>
		public packetVector m_vecPlayerTraining = new packetVector("T_stPlayerTraining");
		public T_stTrainingOption m_stTrainingOption = new T_stTrainingOption();

		public override int GetPacketType() { return (int)PACKET_TYPE.EPT_TRAINING_UB_RS_LIST; }

		public static netPacketBase Allocator() { return new CPT_TRAINING_UB_RS_LIST(); }

		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode(type, ref m_eErrorCode);
			netBuffer.EncodeDecode(type, ref m_vecPlayerTraining);
			// The options struct is encoded after the list, so the decoder must read the vector
			// before the struct.
			netBuffer.EncodeDecode(type, ref m_stTrainingOption);
		}
	};

	public class CPT_TRAINING_UB_RQ_SAVE : netPacketBase
	{
		public long m_keyRoute;
		public packetVector m_vecPlayerTraining = new packetVector("T_stPlayerTraining");

		public override int GetPacketType() { return (int)PACKET_TYPE.EPT_TRAINING_UB_RQ_SAVE; }

		public static netPacketBase Allocator() { return new CPT_TRAINING_UB_RQ_SAVE(); }

		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode(type, ref m_keyRoute);
			netBuffer.EncodeDecode(type, ref m_vecPlayerTraining);
		}
	};

	public class CPT_TRAINING_UB_RS_SAVE : netPacketBase
	{
		public ERRORCODE_PACKET m_eErrorCode;

		public override int GetPacketType() { return (int)PACKET_TYPE.EPT_TRAINING_UB_RS_SAVE; }

		public static netPacketBase Allocator() { return new CPT_TRAINING_UB_RS_SAVE(); }

		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode(type, ref m_eErrorCode);
		}
	};

	public class CPT_TRAINING_UB_RQ_TRAINING : netPacketBase
	{
		public long m_keyRoute;
		/// <summary>
		/// Skills and items are sent as two separate lists, with the skill list first on the wire.
		/// </summary>
		public packetVector m_vecSkill = new packetVector("T_stSkill_Use");
		public packetVector m_vecItem = new packetVector("T_stItem_Use");

		public override int GetPacketType() { return (int)PACKET_TYPE.EPT_TRAINING_UB_RQ_TRAINING; }

		public static netPacketBase Allocator() { return new CPT_TRAINING_UB_RQ_TRAINING(); }

		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode(type, ref m_keyRoute);
			netBuffer.EncodeDecode(type, ref m_vecSkill);
			netBuffer.EncodeDecode(type, ref m_vecItem);
		}
	};

	public class CPT_TRAINING_UB_RS_TRAINING : netPacketBase
	{
		public ERRORCODE_PACKET m_eErrorCode;
		public packetVector m_vecPlayerTrainingResult = new packetVector("T_stPlayerTrainingResult");
		/// <summary>
		/// Defaults to an empty XML root, so an unset skill result still encodes as well-formed
		/// XML.
		/// </summary>
		public string m_xmlSkill = "<root/>";
		public byte m_byTeamLevel;
		public int m_nTeamLevelExp;
		/// <summary>
		/// The three int counters are signed 32-bit values and can go negative. Team level and
		/// remaining skill points are single bytes limited to 0 through 255.
		/// </summary>
		public int m_nDeltaTeamLevelExp;
		public int m_nDeltaSkillCount;
		public byte m_byRemainSkillPoint;

		public override int GetPacketType() { return (int)PACKET_TYPE.EPT_TRAINING_UB_RS_TRAINING; }

		public static netPacketBase Allocator() { return new CPT_TRAINING_UB_RS_TRAINING(); }

		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			// The wire order differs from the declaration order: the result list is written before
			// the error code. A reader must not assume the error code comes first, as it does in
			// the other training responses.
			netBuffer.EncodeDecode(type, ref m_vecPlayerTrainingResult);
			netBuffer.EncodeDecode(type, ref m_eErrorCode);
			netBuffer.EncodeDecode(type, ref m_xmlSkill);
			netBuffer.EncodeDecode(type, ref m_byTeamLevel);
			netBuffer.EncodeDecode(type, ref m_nTeamLevelExp);
			netBuffer.EncodeDecode(type, ref m_nDeltaTeamLevelExp);
			netBuffer.EncodeDecode(type, ref m_nDeltaSkillCount);
			netBuffer.EncodeDecode(type, ref m_byRemainSkillPoint);
		}
	};

	public class CPT_TRAINING_UB_RQ_SAVE_OPTION : netPacketBase
	{
		public long m_keyRoute;
		/// <summary>
		/// Instantiated up front so a new packet has an options object to pass by ref. It is the
		/// same struct type that the list response returns.
		/// </summary>
		public T_stTrainingOption m_stTrainingOption = new T_stTrainingOption();

		public override int GetPacketType() { return (int)PACKET_TYPE.EPT_TRAINING_UB_RQ_SAVE_OPTION; }

		public static netPacketBase Allocator() { return new CPT_TRAINING_UB_RQ_SAVE_OPTION(); }

		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode(type, ref m_keyRoute);
			netBuffer.EncodeDecode(type, ref m_stTrainingOption);
		}
	};

	public class CPT_TRAINING_UB_RS_SAVE_OPTION : netPacketBase
	{
		public ERRORCODE_PACKET m_eErrorCode;

		public override int GetPacketType() { return (int)PACKET_TYPE.EPT_TRAINING_UB_RS_SAVE_OPTION; }

		public static netPacketBase Allocator() { return new CPT_TRAINING_UB_RS_SAVE_OPTION(); }

		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer netBuffer)
		{
			netBuffer.EncodeDecode(type, ref m_eErrorCode);
		}
	};
}
