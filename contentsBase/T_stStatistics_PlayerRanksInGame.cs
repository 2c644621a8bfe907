/*
 * Extends T_stPlayerInfo with ranking data. EncodeDecode first lets the base class handle its own
 * fields, then appends the rank category, the rank, a float rank value, the team name and the team
 * emblem index.
 */
using utilCommon;
using netCommon;

namespace contentsBase
{
    public class T_stStatistics_PlayerRanksInGame : T_stPlayerInfo
    {
        public const string m_constStructName = "T_stStatistics_PlayerRanksInGame";

		public eCategoryPlayerRank m_eCategoryPlayerRank;
		public int m_nRankInCatergory;
		public float m_fRankValue;
		/// <summary>
		/// Defaults to an empty string, so the name is never null on a new instance.
		/// </summary>
		public string m_strTeamName		= "";
		public ushort m_indexTeamEmblem;

        public static object Allocator()
        {
            return new T_stStatistics_PlayerRanksInGame();
        }
        public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer sendBuffer)
        {
			// The base fields must come first on both sides; moving this call after the derived
			// fields would shift every field the reader expects.
			base.EncodeDecode(eType, ref sendBuffer);
			sendBuffer.EncodeDecode<eCategoryPlayerRank>(eType, ref m_eCategoryPlayerRank);
			sendBuffer.EncodeDecode<int>(eType, ref m_nRankInCatergory);
			sendBuffer.EncodeDecode<float>(eType, ref m_fRankValue);
			sendBuffer.EncodeDecode<string>(eType, ref m_strTeamName);
			sendBuffer.EncodeDecode<ushort>(eType, ref m_indexTeamEmblem);
    	}
	}
}
