/*
 * Describes one row of the interview table. The constructor sets m_eTable and creates the
 * m_linkStep link for this row. EncodeDecode serializes the base fields, then eleven columns in
 * declaration order.
 */
using System;

using dataCommon;
using utilCommon;

using utilMacro = utilCommon.utilMacro;

namespace contentsBase
{
	public class hdInterview : IBaseData              // Auto-generated code by clientMakeArchive     
	{
		public static IBaseData Allocator( ) 
		{
			return new hdInterview( );
		}

		public static TTYPE		GetTalbeType( ) 
		{
			return TTYPE.eData_Interview_Interview;
		}
		
		// Layout of class hdInterview.
		public String           m_strInterviewName = "";		/* interview name */
		public eInterviewCondition m_eInterviewCondition;		/* 인터뷰 상황 */
		/// <summary>
		/// Both parameters are plain floats. This class does not interpret them.
		/// </summary>
		public Single           m_fParam01;						/* 파라미터 1번 */
		public Single           m_fParam02;						/* 파라미터 2번 */
		/// <summary>
		/// This byte and m_byStisfactionEnd form a range, and each is limited to 0 to 255 by its
		/// type.
		/// </summary>
		public Byte             m_byStisfactionBegin;			/* 선수 만족도 시작 */
		public Byte             m_byStisfactionEnd;				/* 선수 만족도 끝 */
		public Single           m_fRatePoints;					/* 만족도 벌점 */
		public String           m_strDesc = "";					/* interview desc */
		public Single           m_fRateBegin;					/* 인터뷰 되는 Rating 구간 */
		public Single           m_fRateEnd;
		public Byte             m_byIsReview;					/* 평가대상 여부 */
		/// <summary>
		/// Not part of EncodeDecode. It is only created with this row as its owner and the field's
		/// own name.
		/// </summary>
		public CLinkData        m_linkStep;						/* CInterview_Step::CMethodLink::m_linkInterview */
		
		public hdInterview( )  
		{	
			m_eTable = (ushort)(GetTalbeType( ));
			m_linkStep = new CLinkData( this, "m_linkStep" );
		}
		
		public override void EncodeDecode( eEncodeDecode type, ref utilEncodeDecodeBuffer buffer ) 
		{
			// Base fields come first. The two string fields sit at the first and eighth positions
			// of the row's own columns.
			base.EncodeDecode( type, ref buffer );
			buffer.EncodeDecode<String>( type, ref m_strInterviewName);
			buffer.EncodeDecode<eInterviewCondition>( type, ref m_eInterviewCondition);
			buffer.EncodeDecode<Single>( type, ref m_fParam01);
			buffer.EncodeDecode<Single>( type, ref m_fParam02);
			buffer.EncodeDecode<Byte>( type, ref m_byStisfactionBegin);
			buffer.EncodeDecode<Byte>( type, ref m_byStisfactionEnd);
			buffer.EncodeDecode<Single>( type, ref m_fRatePoints);
			buffer.EncodeDecode<String>( type, ref m_strDesc);
			buffer.EncodeDecode<Single>( type, ref m_fRateBegin);
			buffer.EncodeDecode<Single>( type, ref m_fRateEnd);
			buffer.EncodeDecode<Byte>( type, ref m_byIsReview);
		}
	}
}
