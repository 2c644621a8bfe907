using System;
using dataCommon;
using utilCommon;

namespace contentsBase
{
    // 영입 지역
    public class hdScoutRegion : IBaseData
    {
        public string   m_strRegionName = string.Empty; // 지역 이름(변경될 수 있을 수 있기 때문에)
        public UInt16   m_indexRegionGroup;     // Range(dbScoutRegionGroup.m_Index, uint)
        public float    m_fConstCreatePlayerCountWeight;    // 선수가 몇명이 생길지에 대한 상수 비율
        public float    m_fPlayerFind_0;        // Range(zoeClientCommon.g_fScoutFinc_L, zoeClientCommon.g_fScoutFinc_H), 영입 능력별 확보 선수 수
        public float    m_fPlayerFind_1;        // Range(zoeClientCommon.g_fScoutFinc_L, zoeClientCommon.g_fScoutFinc_H), 영입 능력별 확보 선수 수
        public float    m_fPlayerFind_2;        // Range(zoeClientCommon.g_fScoutFinc_L, zoeClientCommon.g_fScoutFinc_H), 영입 능력별 확보 선수 수
        public float    m_fPlayerFind_3;        // Range(zoeClientCommon.g_fScoutFinc_L, zoeClientCommon.g_fScoutFinc_H), 영입 능력별 확보 선수 수
        public float    m_fPlayerFind_4;        // Range(zoeClientCommon.g_fScoutFinc_L, zoeClientCommon.g_fScoutFinc_H), 영입 능력별 확보 선수 수
        public float    m_fPlayerFind_5;        // Range(zoeClientCommon.g_fScoutFinc_L, zoeClientCommon.g_fScoutFinc_H), 영입 능력별 확보 선수 수
        public CLinkData m_linkRegionGroup;

        // Constructor
        public hdScoutRegion()
        {
            m_eTable = (ushort)GetTalbeType();

            // The region group link exists from construction but is not encoded; only the group
            // index travels in the stream.
            m_linkRegionGroup = new CLinkData(this, "m_linkRegionGroup");
        }
        
		// Method
		public static IBaseData Allocator() {
            return new hdScoutRegion();
        }

        public static TTYPE GetTalbeType() {
            return TTYPE.eData_Scout_Region;
        }

		/// <summary>
		/// Layout is a string, a two-byte group index, then seven four-byte floats in field order.
		/// </summary>
		public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode (type, ref buffer);

            buffer.EncodeDecode<string> (type, ref m_strRegionName);
            buffer.EncodeDecode<UInt16> (type, ref m_indexRegionGroup);
            // The weight comes before the six find values.
            buffer.EncodeDecode<float> (type, ref m_fConstCreatePlayerCountWeight);
            // The six find values are encoded in index order 0 to 5; one value per scouting
            // ability level, so adding a level means adding a field here and in the data.
            buffer.EncodeDecode<float> (type, ref m_fPlayerFind_0);
            buffer.EncodeDecode<float> (type, ref m_fPlayerFind_1);
            buffer.EncodeDecode<float> (type, ref m_fPlayerFind_2);
            buffer.EncodeDecode<float> (type, ref m_fPlayerFind_3);
            buffer.EncodeDecode<float> (type, ref m_fPlayerFind_4);
            buffer.EncodeDecode<float> (type, ref m_fPlayerFind_5);
        }
    }
}
