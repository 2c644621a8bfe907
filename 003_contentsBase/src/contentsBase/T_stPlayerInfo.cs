/*
 * Defines the full player record sent through the buffer, plus a subclass used when player data is
 * loaded. T_stPlayerInfo.EncodeDecode walks every field in one fixed sequence with the same call
 * for both directions, so only the eEncodeDecode value decides whether the buffer fills the fields
 * or the fields fill the buffer. Nested records and vectors are passed by ref as whole objects.
 * T_stLoadPlayerInfo adds no fields, so it shares its base's layout exactly.
 */
using System.Reflection.Emit;
using utilCommon;

namespace contentsBase
{
    public class T_stPlayerInfo : netCustomBase
    {
        public const string m_constStructName = "T_stPlayerInfo";

        /// <summary>
        /// Nested records are created at construction, so these fields are not null when
        /// EncodeDecode passes them by ref.
        /// </summary>
        public T_stPlayerInfoBasic m_stPlayerInfoBasic = new T_stPlayerInfoBasic();
        public eStatusPlayer m_eStatusPlayer;         //선수 상태 
        public byte m_byHeight;
        public byte m_byWeight;
        public ushort m_wYear;
        public int m_nProtoClub;                        //소속
        public int m_nProtoNation;                    //국가
        public ePlayerFoot m_eFoot;                    //왼발 오른발
        public byte m_byExperienceLevel;                //경력레벨
        public int m_nExp;                              //경험치. 상승치는 매 시즌의 마지막에 체크한다
        public T_stPlayerAbility m_stAbility = new T_stPlayerAbility();
        public T_stPlayerPosition m_stPosition = new T_stPlayerPosition();
        public T_stPlayerTalent m_stPlayerTalent = new T_stPlayerTalent();
        public T_MINIDATETIME m_stCreateDate = new T_MINIDATETIME();
        public int m_nAnnualSalary;           //계약연봉
        public int m_nPrice;                  //정가
        public T_MINIDATETIME m_stInjuryEndDate = new T_MINIDATETIME();    //부상종료날짜
        public ushort m_indexProtoInjury;
        public byte m_byRetirementAge;                 //은퇴나이
        public byte m_byYellowCardCount;                //옐로우카드
        public byte m_byRedCardCount;                   //레드카드
        public byte m_byMatchSuspensionCount;           //경기 출전 정지 횟수
        public ePlayerKind m_ePlayerKind;                      //계약상태
        public int m_nFanCount;
        public byte m_bySatisfaction;                    // 만족도

        public T_MINIDATETIME m_stSatisfactionLastUpdatetime = new T_MINIDATETIME();
        public byte m_byInitialGrade;                  // 선수 생성시 평가
        /// <summary>
        /// Vector element types are named by string here, not by a generic argument.
        /// </summary>
        public packetVector m_vecPlayerStateReson = new packetVector("T_stPlayerStateReson");


        public int m_nContractStartSeason;                     //계약기간
        public int m_nContractEndSeason;                     //계약기간
        public byte m_byUniformNumber;
        public int m_nMatchs;
        public float m_fRating;
        /// <summary>
        /// This vector is declared with the element name "INT", even though its name carries the e
        /// prefix used for enums.
        /// </summary>
        public packetVector m_ePlayerInformationNotify = new packetVector("INT");
        public byte m_byTeamWork;
        /// <summary>
        /// The element name string equals T_stPlayerSkill.m_constStructName.
        /// </summary>
        public packetVector m_vecPlayerSkill = new packetVector("T_stPlayerSkill");
        public T_stPlayerInfo()
        {
        }
        public static object Allocator()
        {
            return new T_stPlayerInfo();
        }
        /// <summary>
        /// Fields are encoded in declaration order. Inserting, removing or reordering a call shifts
        /// every later value. T_stPlayerMultiTrade and T_stPlayerTrial append their own fields
        /// after this whole sequence, so a change here also moves where their extra fields begin.
        /// </summary>
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer sendBuffer)
        {
            sendBuffer.EncodeDecode(type, ref m_stPlayerInfoBasic);
            sendBuffer.EncodeDecode(type, ref m_eStatusPlayer);
            sendBuffer.EncodeDecode(type, ref m_byHeight);
            sendBuffer.EncodeDecode(type, ref m_byWeight);
            sendBuffer.EncodeDecode(type, ref m_wYear);
            sendBuffer.EncodeDecode(type, ref m_nProtoClub);
            sendBuffer.EncodeDecode(type, ref m_nProtoNation);
            sendBuffer.EncodeDecode(type, ref m_eFoot);
            sendBuffer.EncodeDecode(type, ref m_byExperienceLevel);
            sendBuffer.EncodeDecode(type, ref m_nExp);
            sendBuffer.EncodeDecode(type, ref m_stAbility);
            sendBuffer.EncodeDecode(type, ref m_stPosition);
            sendBuffer.EncodeDecode(type, ref m_stPlayerTalent);
            sendBuffer.EncodeDecode(type, ref m_stCreateDate);
            sendBuffer.EncodeDecode(type, ref m_nAnnualSalary);
            sendBuffer.EncodeDecode(type, ref m_nPrice);

            sendBuffer.EncodeDecode(type, ref m_stInjuryEndDate);
            sendBuffer.EncodeDecode(type, ref m_indexProtoInjury);
            sendBuffer.EncodeDecode(type, ref m_byRetirementAge);
            sendBuffer.EncodeDecode(type, ref m_byYellowCardCount);
            sendBuffer.EncodeDecode(type, ref m_byRedCardCount);
            sendBuffer.EncodeDecode(type, ref m_byMatchSuspensionCount);
            sendBuffer.EncodeDecode(type, ref m_ePlayerKind);
            sendBuffer.EncodeDecode(type, ref m_nFanCount);
            sendBuffer.EncodeDecode(type, ref m_bySatisfaction);

            sendBuffer.EncodeDecode(type, ref m_stSatisfactionLastUpdatetime);
            sendBuffer.EncodeDecode(type, ref m_byInitialGrade);
            sendBuffer.EncodeDecode(type, ref m_vecPlayerStateReson);

            sendBuffer.EncodeDecode(type, ref m_nContractStartSeason);
            sendBuffer.EncodeDecode(type, ref m_nContractEndSeason);
            sendBuffer.EncodeDecode(type, ref m_byUniformNumber);
            sendBuffer.EncodeDecode(type, ref m_nMatchs);
            sendBuffer.EncodeDecode(type, ref m_fRating);
            sendBuffer.EncodeDecode(type, ref m_ePlayerInformationNotify);
            sendBuffer.EncodeDecode(type, ref m_byTeamWork);
            sendBuffer.EncodeDecode(type, ref m_vecPlayerSkill);

        }
    }
    /// <summary>
    /// Reuses T_stPlayerInfo's fields and EncodeDecode unchanged. It differs from its base only in
    /// the type its Allocator creates and in its name constant.
    /// </summary>
    public class T_stLoadPlayerInfo : T_stPlayerInfo
    {
        /// <summary>
        /// Hides the base constant, so T_stLoadPlayerInfo.m_constStructName gives this class's own
        /// name.
        /// </summary>
        public const string m_constStructName = "T_stLoadPlayerInfo";
        public T_stLoadPlayerInfo()
        {
        }
        /// <summary>
        /// The new modifier hides the base Allocator, so calling it through this type yields a
        /// T_stLoadPlayerInfo rather than a plain T_stPlayerInfo.
        /// </summary>
        public new static object Allocator()
        {
            return new T_stLoadPlayerInfo();
        }
    }

}
