/*
 * Holds one row of a player ranking: the category and rank within it, the ranked value, the owning
 * team's serial, name and emblem, and the player's serial, name, license index, nation, average
 * ability and positions. EncodeDecode reads or writes these fields in declaration order through
 * the shared buffer.
 */
using utilCommon;

namespace contentsBase
{
   public class T_stRankPlayer : netCustomBase
    {
        public const string m_constStructName = "T_stRankPlayer";

        public eCategoryPlayerRank m_eCategoryPlayerRank;
        /// <summary>
        /// A ushort, so a rank within a category runs from 0 to 65535.
        /// </summary>
        public ushort m_usRankInCatergory;
        public float m_fRankValue;
        public long m_serialTeam;
        public string m_teamName = string.Empty;
        public ushort m_indexEmblem;
        public long m_serialPlayer;
        public string m_playerName = string.Empty;
        public ushort m_indexLicensePlayer;
        public ushort m_indexNation;
        public float m_fAvgAbility;
        /// <summary>
        /// Created at construction, so this nested record is not null when passed by ref. It is the
        /// last item in the layout.
        /// </summary>
        public T_stPlayerPosition m_stPlayerPosition = new T_stPlayerPosition();
       

        public T_stRankPlayer()
        {
        }

        public static object Allocator()
        {
            return new T_stRankPlayer();
        }

        /// <summary>
        /// The team name and the player name are the only strings. They sit at fifth and eighth
        /// place among twelve values.
        /// </summary>
        public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer sendBuffer)
        {
            sendBuffer.EncodeDecode(eType, ref m_eCategoryPlayerRank);
            sendBuffer.EncodeDecode(eType, ref m_usRankInCatergory);
            sendBuffer.EncodeDecode(eType, ref m_fRankValue);
            sendBuffer.EncodeDecode(eType, ref m_serialTeam);
            sendBuffer.EncodeDecode(eType, ref m_teamName);
            sendBuffer.EncodeDecode(eType, ref m_indexEmblem);
            sendBuffer.EncodeDecode(eType, ref m_serialPlayer);
            sendBuffer.EncodeDecode(eType, ref m_playerName);
            sendBuffer.EncodeDecode(eType, ref m_indexLicensePlayer);
            sendBuffer.EncodeDecode(eType, ref m_indexNation);
            sendBuffer.EncodeDecode(eType, ref m_fAvgAbility);
            sendBuffer.EncodeDecode(eType, ref m_stPlayerPosition);
        }


        
    }
}
