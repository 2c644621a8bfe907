/*
 * Holds scouting progress for a region inside a region group: the group and region indexes, and
 * found versus total player counts. All four values are ushort.
 */
using System.Reflection.Emit;
using utilCommon;

namespace contentsBase
{
    public class T_stScout_RegionGroupInfo : netCustomBase
    {
        public const string m_constStructName = "T_stScout_RegionGroupInfo";

        public ushort m_indexScoutRegionGroup;
        public ushort m_indexScoutRegion;
        public ushort m_usFoundPlayerCount;
        public ushort m_usTotalPlayerCount;

        public T_stScout_RegionGroupInfo()
        {
        }

        public static object Allocator()
        {
            return new T_stScout_RegionGroupInfo();
        }

        /// <summary>
        /// The buffer parameter is named netBuffer here, but it plays the same by-ref role as
        /// sendBuffer elsewhere. The order follows declaration.
        /// </summary>
        public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(eType, ref m_indexScoutRegionGroup);
            netBuffer.EncodeDecode(eType, ref m_indexScoutRegion);
            netBuffer.EncodeDecode(eType, ref m_usFoundPlayerCount);
            netBuffer.EncodeDecode(eType, ref m_usTotalPlayerCount);
        }        
    }
}
