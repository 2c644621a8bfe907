/*
 * Holds scouting progress for one region: its index, a current information value, and found versus
 * total player counts. Like T_stScout_RegionGroupInfo it has four ushort values, but its first two
 * mean different things.
 */
using System.Reflection.Emit;
using utilCommon;

namespace contentsBase
{
    public class T_stScout_RegionInfo : netCustomBase
    {
        public const string m_constStructName = "T_stScout_RegionInfo";

        public ushort m_indexScoutRegion;
        public ushort m_usCurrentInformation;
        public ushort m_usFoundPlayerCount;
        public ushort m_usTotalPlayerCount;

        public T_stScout_RegionInfo()
        {
        }

        public static object Allocator()
        {
            return new T_stScout_RegionInfo();
        }

        public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode(eType, ref m_indexScoutRegion);
            netBuffer.EncodeDecode(eType, ref m_usCurrentInformation);
            netBuffer.EncodeDecode(eType, ref m_usFoundPlayerCount);
            // The found count precedes the total count, the same as in the region group record.
            netBuffer.EncodeDecode(eType, ref m_usTotalPlayerCount);            
        }

        
    }
}
