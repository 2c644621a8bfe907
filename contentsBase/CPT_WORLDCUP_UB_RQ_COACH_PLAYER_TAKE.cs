namespace contentsBase
{

	/// <summary>
	///	 월드컵 용병 선수 받기 요청
	/// </summary>
	public class CPT_WORLDCUP_UB_RQ_COACH_PLAYER_TAKE : netCommon.netPacketBase
	{
		/// <summary>
		/// 루틴 고유키
		/// </summary>
		public long m_keyRoute;
		/// <summary>
		///	 팀 시리얼 - 용병 주문함
		/// </summary>
		public long m_serialTeamOrder;
		/// <summary>
		///	 팀 시리얼 - 용병 받음
		/// </summary>
		public long m_serialTeamTo;
		/// <summary>
		///	 선수 정보 xml
		/// </summary>
		public string m_xmlChoicedPlayer = "<root/>";

		public override int GetPacketType()	{ return 9208; }
		public static netCommon.netPacketBase Allocator()	{ return new CPT_WORLDCUP_UB_RQ_COACH_PLAYER_TAKE(); }

		public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer)
		{
			// Field order here is the wire layout for type 9208; both sides must keep it
			// identical.
			netBuffer.EncodeDecode( type, ref m_keyRoute );
			netBuffer.EncodeDecode( type, ref m_serialTeamOrder );
			netBuffer.EncodeDecode( type, ref m_serialTeamTo );
			// The player travels as an XML string and defaults to an empty root element rather
			// than an empty string.
			netBuffer.EncodeDecode( type, ref m_xmlChoicedPlayer );
		}
	}
}
