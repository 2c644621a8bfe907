/*
 * Packs a detailed player view: team and player serials, name, average ability, status, contract
 * kind, satisfaction and its update time, price, type, license index, nation, age, birth year,
 * foot, best position, positions, ability, talent, experience and skills. It repeats many
 * T_stPlayerInfo fields but derives directly from netCustomBase with its own layout, so a change
 * to one class does not carry over to the other. One EncodeDecode call handles both reading and
 * writing.
 */
using System.Reflection.Emit;
using utilCommon;


namespace contentsBase
{
    public class T_stPlayerInfo_Interview_Detail : netCustomBase
    {
        public const string m_constStructName = "T_stPlayerInfo_Interview_Detail";

        public long m_serialTeam;
        public long m_serialPlayer;
        /// <summary>
        /// Starts as an empty string, so a fresh instance holds no null string.
        /// </summary>
        public string m_strPlayerName = string.Empty;
        public float m_fAvgAbility;
        public eStatusPlayer m_eStatusPlayer;
        public ePlayerKind m_ePlayerKind;         // 계약상태
        public byte m_bySatisfaction;                    // 선수 만족도
        public T_MINIDATETIME m_stSatisfactionLastUpdatetime = new T_MINIDATETIME();    // 선수 만족도 갱신일자
        public int m_nPrice;
        public ePlayerType m_ePlayerType;
        public ushort m_indexLicensePlayer;
        public int m_nProtoNation;      // 국가
        public byte m_byAge;
        public ushort m_wYear;
        public ePlayerFoot m_eFoot;                    // 왼발 오른발

        /// <summary>
        /// Stays at POS_NONE until it is filled in, and it is encoded just before m_stPosition.
        /// </summary>
        public ePositionPlayer m_eBestPosition = ePositionPlayer.POS_NONE;
        public T_stPlayerPosition m_stPosition = new T_stPlayerPosition();

        public T_stPlayerAbility m_stAbility = new T_stPlayerAbility();
        public T_stPlayerTalent m_stPlayerTalent = new T_stPlayerTalent();
        public byte m_byExperienceLevel;                //경력레벨
        public int m_nExp;                              //경험치. 상승치는 매 시즌의 마지막에 체크한다
        
        public packetVector m_vecPlayerSkill = new packetVector("T_stPlayerSkill");


        public T_stPlayerInfo_Interview_Detail()
        {
        }

        public static object Allocator()
        {
            return new T_stPlayerInfo_Interview_Detail();
        }
        /// <summary>
        /// The order of these calls fixes the layout, and here it follows declaration order. A
        /// field added at the end of this method leaves the offsets of all earlier values
        /// unchanged.
        /// </summary>
        public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilEncodeDecodeBuffer sendBuffer)
        {
            sendBuffer.EncodeDecode(type, ref m_serialTeam);
            sendBuffer.EncodeDecode(type, ref m_serialPlayer);
            sendBuffer.EncodeDecode(type, ref m_strPlayerName);
            sendBuffer.EncodeDecode(type, ref m_fAvgAbility);
            sendBuffer.EncodeDecode(type, ref m_eStatusPlayer);
            sendBuffer.EncodeDecode(type, ref m_ePlayerKind);
            sendBuffer.EncodeDecode(type, ref m_bySatisfaction);
            sendBuffer.EncodeDecode(type, ref m_stSatisfactionLastUpdatetime);
            sendBuffer.EncodeDecode(type, ref m_nPrice);
            sendBuffer.EncodeDecode(type, ref m_ePlayerType);
            sendBuffer.EncodeDecode(type, ref m_indexLicensePlayer);
            sendBuffer.EncodeDecode(type, ref m_nProtoNation);
            sendBuffer.EncodeDecode(type, ref m_byAge);
            sendBuffer.EncodeDecode(type, ref m_wYear);
            sendBuffer.EncodeDecode(type, ref m_eFoot);
            // The enum for the best position comes immediately before the nested position record.
            sendBuffer.EncodeDecode(type, ref m_eBestPosition);
            sendBuffer.EncodeDecode(type, ref m_stPosition);

            sendBuffer.EncodeDecode(type, ref m_stAbility);
            sendBuffer.EncodeDecode(type, ref m_stPlayerTalent);
            sendBuffer.EncodeDecode(type, ref m_byExperienceLevel);
            sendBuffer.EncodeDecode(type, ref m_nExp);
            
            // The skill vector is the last item, after the experience values.
            sendBuffer.EncodeDecode(type, ref m_vecPlayerSkill);

        }
    }
}
