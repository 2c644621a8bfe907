namespace contentsBase {
	/// <summary>
	/// Fame constants for one band, from m_usFameBegin to m_usFameEnd, each bound limited to the
	/// ushort range.
	/// </summary>
	public class hdFameConst : dataCommon.IBaseData
	{
		public hdFameConst()
		{
			m_eTable	= ( ushort )GetTalbeType();
		}

		public static dataCommon.IBaseData Allocator()
		{
			return new hdFameConst();
		}

		public static TTYPE GetTalbeType()
		{
			return TTYPE.eData_FameConst;
		}

		public override void EncodeDecode( utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer buffer )
		{
			base.EncodeDecode( type, ref buffer );
            buffer.EncodeDecode<ushort>( type, ref m_usFameBegin );
            buffer.EncodeDecode<ushort>( type, ref m_usFameEnd );
            // Win, draw and lose weights are kept separately so each result can be tuned on its
            // own.
            buffer.EncodeDecode<float>( type, ref m_fConstWin );
            buffer.EncodeDecode<float>( type, ref m_fConstDraw );
            buffer.EncodeDecode<float>( type, ref m_fConstLose );
            buffer.EncodeDecode<float>( type, ref m_fConstK );
		}

		public ushort	m_usFameBegin;			//!< 구간 명성의 시작값
		public ushort	m_usFameEnd;			//!< 구간 명성의 끝값
		public float	m_fConstWin;			//!< 경기 승리시 보상 명성의 가중치 상수
		public float	m_fConstDraw;			//!< 경기 무승부시 보상 명성의 가중치 상수
		public float	m_fConstLose;			//!< 경기 패배시 보상 명성의 가중치 상수
		public float	m_fConstK;				//!< 보상 명성 보정치
    }
}
