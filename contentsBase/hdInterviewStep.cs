using System;

using dataCommon;
using utilCommon;

using utilMacro = utilCommon.utilMacro;

namespace contentsBase
{
	public class hdInterviewStep : IBaseData              // Auto-generated code by clientMakeArchive     
	{
		public static IBaseData Allocator( ) 
		{
			return new hdInterviewStep( );
		}

		public static TTYPE		GetTalbeType( ) 
		{
			return TTYPE.eData_Interview_Step;
		}
		
		// Layout of class hdInterviewStep.
		public UInt16           m_indexInterview;				/* index of CHDInterview  */
		public Byte             m_byInterviewStep;				/* Step */
		public Byte             m_byIsCoatch;					/* 선수 인터뷰 시 코칭 스탭 대동 여부 */
		public String           m_strMessage = "";				/* 선수 인터뷰 질문 */
		public Byte             m_byAnswerNumber;				/* 선수 인터뷰 질문에 대한 선수 대응 */
		public String           m_strEmotion = "";				/* (증감) 감독 코멘트 */
		public UInt16           m_indexRewardGroup;				/* 보상받을 caseGroup(Index) */
		/// <summary>
		/// Negative values mean a cost to the player rather than a reward.
		/// </summary>
		public Int32            m_nRewardCost;					/* 보상받을 cash(BigKind=400), 음수(-)이면 비용 발생 */
		
		public hdInterviewStep( )  
		{	
			m_eTable = (ushort)(GetTalbeType( ));
			
		}
		
		public override void EncodeDecode( eEncodeDecode type, ref utilEncodeDecodeBuffer buffer ) 
		{
			base.EncodeDecode( type, ref buffer );
			buffer.EncodeDecode<UInt16>( type, ref m_indexInterview);
			buffer.EncodeDecode<Byte>( type, ref m_byInterviewStep);
			buffer.EncodeDecode<Byte>( type, ref m_byIsCoatch);
			buffer.EncodeDecode<String>( type, ref m_strMessage);
			buffer.EncodeDecode<Byte>( type, ref m_byAnswerNumber);
			buffer.EncodeDecode<String>( type, ref m_strEmotion);
			buffer.EncodeDecode<UInt16>( type, ref m_indexRewardGroup);
			buffer.EncodeDecode<Int32>( type, ref m_nRewardCost);
		}
	}
}
