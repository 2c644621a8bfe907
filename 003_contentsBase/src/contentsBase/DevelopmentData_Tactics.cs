/*
 * Defines table records for team and per-player tactics, formation rows, automatic-formation
 * weights, uniforms and emblems. Each class stamps m_eTable with its own TTYPE tag in the
 * constructor and exposes a static Allocator that creates an empty instance as IBaseData. Each
 * also overrides EncodeDecode to run the base encoding and then its fields in a fixed sequence.
 * That sequence, not the order in which fields are declared, defines the layout, as
 * hdTactcis_Formation shows where the two differ. Tactic settings are single bytes, weights are
 * floats, and index values are ushorts.
 */
namespace contentsBase
{
	/// <summary>
	/// Team-wide tactic preset made of a name and five byte settings; each setting is an unsigned
	/// byte, so it spans 0 to 255.
	/// </summary>
	public class hdTactcis_Team : dataCommon.IBaseData
	{
		public hdTactcis_Team()
		{
			m_eTable = ( ushort )GetTalbeType();
		}

		public static dataCommon.IBaseData Allocator()
		{
			return new hdTactcis_Team();
		}
		
		public static TTYPE GetTalbeType()
		{
			return TTYPE.eData_Tactics_Team;
		}

		/// <summary>
		/// Base fields, then the name string, then the five bytes from m_byDefenceLine to
		/// m_byOffsideTrap.
		/// </summary>
		public override void EncodeDecode( utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer buffer )
		{
			base.EncodeDecode( type, ref buffer );
            buffer.EncodeDecode<string>(type, ref m_strName);
            buffer.EncodeDecode<byte>(type, ref m_byDefenceLine);
            buffer.EncodeDecode<byte>(type, ref m_byWidth);
            buffer.EncodeDecode<byte>(type, ref m_byTempo);
            buffer.EncodeDecode<byte>(type, ref m_byWasteTime);
            buffer.EncodeDecode<byte>(type, ref m_byOffsideTrap);
		}

        public string m_strName = string.Empty;

        public byte m_byDefenceLine;
        public byte m_byWidth;
        public byte m_byTempo;
        public byte m_byWasteTime;
        public byte m_byOffsideTrap;
    }

    /// <summary>
    /// Per-player tactic row tied to a deck slot by m_nPlayerDeckNum and to a player index by
    /// m_indexLicensePlayer, with nine byte-sized instructions.
    /// </summary>
    public class hdTactcis_Player : dataCommon.IBaseData
    {
        public hdTactcis_Player()
        {
            m_eTable = (ushort)GetTalbeType();
        }

        public static dataCommon.IBaseData Allocator()
        {
            return new hdTactcis_Player();
        }

        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_Tactics_Player;
        }

        public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode(type, ref buffer);
            buffer.EncodeDecode<int>(type, ref m_nPlayerDeckNum);
            buffer.EncodeDecode<ushort>(type, ref m_indexLicensePlayer);
            // Passed with eLocationPlayer as its type argument so the ref argument keeps the enum
            // type; an instance that is never decoded keeps its LOC_NONE initial value.
            buffer.EncodeDecode<eLocationPlayer>(type, ref m_eLocationPlayer);
            buffer.EncodeDecode<byte>(type, ref m_byPassType);
            buffer.EncodeDecode<byte>(type, ref m_byPressure);
            buffer.EncodeDecode<byte>(type, ref m_byDefenceType);
            buffer.EncodeDecode<byte>(type, ref m_byOverlapping);
            buffer.EncodeDecode<byte>(type, ref m_byDribble);
            buffer.EncodeDecode<byte>(type, ref m_byLongShot);
            buffer.EncodeDecode<byte>(type, ref m_byCross);
            buffer.EncodeDecode<byte>(type, ref m_byThroughPass);
            buffer.EncodeDecode<byte>(type, ref m_byMarkingDistance);
        }

        public int m_nPlayerDeckNum; //!< 덱 구성 선수 번호
        public ushort m_indexLicensePlayer; //!< 덱 구성 선수 인덱스
        public eLocationPlayer m_eLocationPlayer = eLocationPlayer.LOC_NONE; //!< 선수 위치

        // Player
        public byte m_byPassType; //!< 패스 운영 방식
        public byte m_byPressure; //!< 압박
        public byte m_byDefenceType; //!< 수비 타입
        public byte m_byOverlapping; //!< 오버래핑
        public byte m_byDribble; //!< 드리블
        public byte m_byLongShot; //!< 중거리 슛
        public byte m_byCross; //!< 크로스
        public byte m_byThroughPass; //!< 침투패스
        public byte m_byMarkingDistance; //!< 마킹 거리
    }

    /// <summary>
    /// Formation row combining a tactic index, sequence and deck numbers, competition, division,
    /// nation, emblem and home and away uniform indexes, plus four strings.
    /// </summary>
    public class hdTactcis_Formation : dataCommon.IBaseData
    {
        public hdTactcis_Formation()
        {
            m_eTable = (ushort)GetTalbeType();
        }

        public static dataCommon.IBaseData Allocator()
        {
            return new hdTactcis_Formation();
        }

        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_Tactics_Formation;
        }

        /// <summary>
        /// The encode sequence starts with m_indexTactics, m_nSeq and m_nPlayerDeckNum, while the
        /// declarations below list the strings first. Change this method, not the field list, when
        /// the layout must change.
        /// </summary>
        public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode(type, ref buffer);
            buffer.EncodeDecode<ushort>(type, ref m_indexTactics);
            buffer.EncodeDecode<int>(type, ref m_nSeq);
            buffer.EncodeDecode<int>(type, ref m_nPlayerDeckNum);
            buffer.EncodeDecode<ushort>(type, ref m_indexCompetition);
            buffer.EncodeDecode<ushort>(type, ref m_usDivision);
            buffer.EncodeDecode<ushort>(type, ref m_indexNation);
            buffer.EncodeDecode<string>(type, ref m_strTeamName);
            buffer.EncodeDecode<string>(type, ref m_strBaseName);
            buffer.EncodeDecode<string>(type, ref m_strUserLoginId);
            buffer.EncodeDecode<string>(type, ref m_strUserPassword);
            // Emblem and both uniform indexes close the record, after the four strings.
            buffer.EncodeDecode<ushort>(type, ref m_indexEmblem);
            buffer.EncodeDecode<ushort>(type, ref m_indexUniformHome);
            buffer.EncodeDecode<ushort>(type, ref m_indexUniformAway);
        }

        /// <summary>
        /// The position of these declarations has no effect on the encoded layout; only the call
        /// sequence in EncodeDecode does.
        /// </summary>
        public string m_strTeamName = string.Empty;
        public string m_strBaseName = string.Empty;
        public string m_strUserLoginId = string.Empty;
        public string m_strUserPassword = string.Empty;
        public int m_nSeq;
        public int m_nPlayerDeckNum; //!< 덱 구성 선수 번호
        public ushort m_indexTactics;
        public ushort m_indexCompetition;
        public ushort m_usDivision;
        public ushort m_indexNation; //!< 국적
        public ushort m_indexEmblem;
        public ushort m_indexUniformHome;
        public ushort m_indexUniformAway;
    }

    /// <summary>
    /// Eight float values and no string or index fields; all eight are encoded as float in their
    /// declaration order.
    /// </summary>
    public class hdTactcis_AutoFormation : dataCommon.IBaseData
    {
        public hdTactcis_AutoFormation()
        {
            m_eTable = (ushort)GetTalbeType();
        }

        public static dataCommon.IBaseData Allocator()
        {
            return new hdTactcis_AutoFormation();
        }

        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_Tactics_AutoFormation;
        }

        /// <summary>
        /// Any added weight must be appended here as well as declared, or it will keep its default
        /// of 0 after a decode.
        /// </summary>
        public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode(type, ref buffer);
            buffer.EncodeDecode<float>(type, ref m_fAbilityWeight);
            buffer.EncodeDecode<float>(type, ref m_fStaminaDefault);
            buffer.EncodeDecode<float>(type, ref m_fStaminaWeight);
            buffer.EncodeDecode<float>(type, ref m_fSatisfactionDefault);
            buffer.EncodeDecode<float>(type, ref m_fSatisfactionWeight);
            buffer.EncodeDecode<float>(type, ref m_fPosition);
            buffer.EncodeDecode<float>(type, ref m_fPositionRelation);
            buffer.EncodeDecode<float>(type, ref m_fPositionDiscord);
        }

        public float m_fAbilityWeight; //!< 전력 가중치
        public float m_fStaminaDefault; //!< 고정 체력 요소
        public float m_fStaminaWeight; //!< 체력 가중치
        public float m_fSatisfactionDefault; //!< 고정 만족도 요소
        public float m_fSatisfactionWeight; //!< 만족도 가중치
        public float m_fPosition; //!< 정위치 감쇄율
        public float m_fPositionRelation; //!< 상관 포지션 증가율
        public float m_fPositionDiscord; //!< 비상관 포지션 감소율
    }

    /// <summary>
    /// Uniform entry made of a name, two byte type codes, two colour strings, an image name, a
    /// ushort match colour index, a uint flag and a ushort goalkeeper index.
    /// </summary>
    public class hdUniform : dataCommon.IBaseData
    {
        public hdUniform()
        {
            m_eTable = (ushort)GetTalbeType();
        }

        public static dataCommon.IBaseData Allocator()
        {
            return new hdUniform();
        }

        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_Uniform;
        }

        public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode(type, ref buffer);
            buffer.EncodeDecode<string>(type, ref m_strUniformName);
            buffer.EncodeDecode<byte>(type, ref m_byUniformType);
            buffer.EncodeDecode<byte>(type, ref m_byPatternType);
            buffer.EncodeDecode<string>(type, ref m_strColor_Main);
            buffer.EncodeDecode<string>(type, ref m_strColor_Pattern);
            buffer.EncodeDecode<string>(type, ref m_strImg);
            buffer.EncodeDecode<ushort>(type, ref m_nMatchColorIndex);
            // m_isTeamCreateDefault is a uint, not a byte or bool, so it uses the uint call;
            // hdEmblem declares and encodes the field the same way.
            buffer.EncodeDecode<uint>(type, ref m_isTeamCreateDefault);
            buffer.EncodeDecode<ushort>(type, ref m_indexMatchGK);
        }

        public string m_strUniformName = string.Empty;

        public byte m_byUniformType;
        public byte m_byPatternType;

        public string m_strColor_Main = string.Empty;
        public string m_strColor_Pattern = string.Empty;
        public string m_strImg = string.Empty;

        public ushort m_nMatchColorIndex;

        public uint m_isTeamCreateDefault;
        public ushort m_indexMatchGK;
    }

    /// <summary>
    /// Emblem entry made of a name, an image string and the same uint m_isTeamCreateDefault field
    /// that hdUniform carries.
    /// </summary>
    public class hdEmblem : dataCommon.IBaseData
    {
        public hdEmblem()
        {
            m_eTable = (ushort)GetTalbeType();
        }

        public static dataCommon.IBaseData Allocator()
        {
            return new hdEmblem();
        }

        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_emblem;
        }

        public override void EncodeDecode(utilCommon.eEncodeDecode type, ref utilCommon.utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode(type, ref buffer);
            buffer.EncodeDecode<string>(type, ref m_strEmblemName);
            buffer.EncodeDecode<string>(type, ref m_strImg);
            buffer.EncodeDecode<uint>(type, ref m_isTeamCreateDefault);
        }

        public string m_strEmblemName = string.Empty;
        public string m_strImg = string.Empty;
        public uint m_isTeamCreateDefault;
    }
}
