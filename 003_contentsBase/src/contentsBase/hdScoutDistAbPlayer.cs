/*
 * Holds recruitment pricing inputs for one player position: five float rates for attack, defense,
 * physical, mental and goalkeeper. The constructor tags the row with its table type. EncodeDecode
 * moves the position first and then the rates, in a fixed order shared by encoding and decoding.
 */
using System;
using dataCommon;
using utilCommon;


namespace contentsBase
{
    // 영입시 영입가격 측정시 필요한 정보
    public class hdScoutDistAbPlayer : IBaseData
    {
        public float        m_fAttPreRate;
        public float        m_fDefPreRate;
        public float        m_fPhyPreRate;
        public float        m_fMenPreRate;
        public float        m_fGKPreRate;
        /// <summary>
        /// Starts as POS_NONE, so a row that has not been decoded reports no position rather than
        /// the enum's first real value.
        /// </summary>
        public ePositionPlayer m_ePositionPlayer = ePositionPlayer.POS_NONE;    // 선수 포지션 Type

        // Constructor
        public hdScoutDistAbPlayer()
        {
            m_eTable = (ushort)GetTalbeType();
        }

        // Method
        public static IBaseData Allocator()
        {
            return new hdScoutDistAbPlayer();
        }

        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_Scout_DistAbPlayer;
        }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode(type, ref buffer);
            // The position is handled before the five rates even though it is declared last. This
            // call order, not the declaration order, defines the record layout.
            buffer.EncodeDecode<ePositionPlayer>( type, ref m_ePositionPlayer );
            buffer.EncodeDecode<float>(type, ref m_fAttPreRate);
            buffer.EncodeDecode<float>(type, ref m_fDefPreRate);
            buffer.EncodeDecode<float>(type, ref m_fPhyPreRate);
            buffer.EncodeDecode<float>(type, ref m_fMenPreRate);
            buffer.EncodeDecode<float>(type, ref m_fGKPreRate);
        }
    }
}
