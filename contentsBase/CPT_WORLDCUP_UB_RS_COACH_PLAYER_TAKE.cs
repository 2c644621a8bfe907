namespace contentsBase
{

	/// <summary>
	///	 월드컵 용병 선수 받기 결과
	/// </summary>
	public class CPT_WORLDCUP_UB_RS_COACH_PLAYER_TAKE : netCommon.netPacketBase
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
		///	 에러코드
		/// </summary>
		public ERRORCODE_PACKET	m_eErrorCode;

		public override int GetPacketType()	{ return 9209; }
		public static netCommon.netPacketBase Allocator()	{ return new CPT_WORLDCUP_UB_RS_COACH_PLAYER_TAKE(); }

		public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer)
		{
			// Reply 9209 carries only the route key, team serial and result code, with no player
			// data.
			netBuffer.EncodeDecode( type, ref m_keyRoute );
			netBuffer.EncodeDecode( type, ref m_serialTeam );
			netBuffer.EncodeDecode( type, ref m_eErrorCode );
		}
	}
}
