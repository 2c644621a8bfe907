namespace contentsBase
{

	/// <summary>
	///	 월드컵 용병 선수 찾기 요청 
	/// </summary>
	public class CPT_WORLDCUP_UB_RQ_COACH_PLAYER_SEARCH : netCommon.netPacketBase
	{
		/// <summary>
		/// 루틴 고유키
		/// </summary>
		public long m_keyRoute;
		/// <summary>
		///	 코치 팀 시리얼
		/// </summary>
		public long m_serialTeamCoach;
		/// <summary>
		///	 월드컵 팀 시리얼
		/// </summary>
		public long m_serialTeamWorldcup;
		/// <summary>
		///	 국가 인덱스
		/// </summary>
		public ushort m_indexNation;
		/// <summary>
		///	 선수 이름
		/// </summary>
		public string m_strPlayerName = "";
		/// <summary>
		///	 선수 포지션
		/// </summary>
		public T_stPlayerPosition m_stPlayerPosition = new T_stPlayerPosition();
		/// <summary>
		///	 최소 나이
		/// </summary>
		public byte m_byMinAge;
		/// <summary>
		///	 최대 나이
		/// </summary>
		public byte m_byMaxAge;
		/// <summary>
		///	 최소 평균 능력치
		/// </summary>
		public float m_fMinAvgAbility;
		/// <summary>
		///	 최대 평균 능력치
		/// </summary>
		public float m_fMaxAvgAbility;

		/// <summary>
		/// Type 9206 pairs with reply 9207; the number must stay unique among packet types so the
		/// right Allocator is picked on receipt.
		/// </summary>
		public override int GetPacketType()	{ return 9206; }
		public static netCommon.netPacketBase Allocator()	{ return new CPT_WORLDCUP_UB_RQ_COACH_PLAYER_SEARCH(); }

		public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer netBuffer)
		{
			// Both ends decode fields in exactly this order, so reordering, inserting or removing
			// a line changes the wire layout of packet 9206.
			netBuffer.EncodeDecode( type, ref m_keyRoute );
			netBuffer.EncodeDecode( type, ref m_serialTeamCoach );
			netBuffer.EncodeDecode( type, ref m_serialTeamWorldcup );
			netBuffer.EncodeDecode( type, ref m_indexNation );
			netBuffer.EncodeDecode( type, ref m_strPlayerName );
			netBuffer.EncodeDecode( type, ref m_stPlayerPosition );
			// The age and ability bounds travel as a min/max pair; a receiver sees a zero age or
			// ability only as the field's default when the sender left it unset.
			netBuffer.EncodeDecode( type, ref m_byMinAge );
			netBuffer.EncodeDecode( type, ref m_byMaxAge );
			netBuffer.EncodeDecode( type, ref m_fMinAvgAbility );
			netBuffer.EncodeDecode( type, ref m_fMaxAvgAbility );
		}
	}
}
