namespace contentsBase
{

	/// <summary>
	///	 월드컵 용병 선수 찾기 결과
	/// </summary>
	public class CPT_WORLDCUP_UB_RS_COACH_PLAYER_SEARCH : netCommon.netPacketBase
	{
		/// <summary>
		/// 루틴 고유키
		/// </summary>
		public long m_keyRoute;
		/// <summary>
		///	 코치 팀 시리얼
		/// </summary>
		public long m_serialTeam;
		/// <summary>
		///	 선수 리스트
		///	 (T_stWorldcupSearchedPlayer[])
		/// </summary>
		public utilCommon.packetVector m_vecSearchedPlayer = new utilCommon.packetVector("T_stWorldcupSearchedPlayer");
		/// <summary>
		///	 에러코드
		/// </summary>
		public ERRORCODE_PACKET	m_eErrorCode;

		public override int GetPacketType()	{ return 9207; }
		public static netCommon.netPacketBase Allocator()	{ return new CPT_WORLDCUP_UB_RS_COACH_PLAYER_SEARCH(); }

		public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer)
		{
			// m_keyRoute is echoed back first so the reply can be matched to its request, in the
			// same order the request wrote it.
			netBuffer.EncodeDecode( type, ref m_keyRoute );
			netBuffer.EncodeDecode( type, ref m_serialTeam );
			// The vector is declared to carry T_stWorldcupSearchedPlayer entries; it may be empty
			// when the error code is not success.
			netBuffer.EncodeDecode( type, ref m_vecSearchedPlayer );
			netBuffer.EncodeDecode( type, ref m_eErrorCode );
		}
	}
}
