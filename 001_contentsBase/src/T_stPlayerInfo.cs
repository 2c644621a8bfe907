using utilCommon;
using dataCommon;

namespace contentsBase 
{
    /// <summary>
    /// A player listed on the transfer market. Both peers must read and write the fields in the
    /// order EncodeDecode uses, so any change has to be made on the client and the server together.
    /// </summary>
    public class T_stPlayerMarketInfo : netCustomBase
    {
        /// <summary>
        /// This name has to match the string given to any packetVector that holds this record,
        /// since that string is how the vector names its element type.
        /// </summary>
        public const string m_constStructName = "T_stPlayerMarketInfo";

        public long m_serialMarketPlayer;
        
        public long m_serialPlayer;
        
        public long m_n64BettingMoney;

        public long m_n64BuyOutMoney;
        
        public T_MINIDATETIME m_dateEnd = new T_MINIDATETIME();

        // allocator
        public static object Allocator() { return new T_stPlayerMarketInfo(); }

        // encode decode.
        public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer netBuffer)
        {
            netBuffer.EncodeDecode<long>(eType, ref m_serialMarketPlayer);
            netBuffer.EncodeDecode<long>(eType, ref m_serialPlayer);
            netBuffer.EncodeDecode<long>(eType, ref m_n64BettingMoney);
            netBuffer.EncodeDecode<long>(eType, ref m_n64BuyOutMoney);
            // m_dateEnd is set up when the object is created, so decoding has an instance to read
            // into and encoding never meets a null.
            netBuffer.EncodeDecode<T_MINIDATETIME>(eType, ref m_dateEnd);
        }
    }    

    /// <summary>
    /// Records why a player moved between states for an owning team, and when. T_stPlayerInfo holds
    /// a vector of these.
    /// </summary>
    public class T_stPlayerStateReson : netCustomBase
    {
        public const string m_constStructName = "T_stPlayerStateReson";

        public long m_serialPlayer;
        public long m_serialOwnerTeam;
        public ePlayerSwitchReason m_ePlayerSwitchReason;
        public T_MINIDATETIME m_dateCreateDate = new T_MINIDATETIME();

        // allocator
        public static object Allocator() { return new T_stPlayerStateReson(); }

        // encode decode.

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer sendBuffer)
        {
            sendBuffer.EncodeDecode<long>(type, ref m_serialPlayer);
            sendBuffer.EncodeDecode<long>(type, ref m_serialOwnerTeam);
            // The enum goes through the buffer as its own generic type. Renumbering
            // ePlayerSwitchReason changes the values that already-stored or in-flight data decode
            // to.
            sendBuffer.EncodeDecode<ePlayerSwitchReason>(type, ref m_ePlayerSwitchReason);
            sendBuffer.EncodeDecode<T_MINIDATETIME>(type, ref m_dateCreateDate);
        }
    }
    /// <summary>
    /// Thirty ability values in five groups of six: attack, defence, physical, mental and
    /// goalkeeping. In the shown code it is encoded inline inside T_stPlayerInfo, and it has no
    /// name constant or allocator of its own.
    /// </summary>
    public class T_stPlayerAbility : netCustomBase
    {
        public byte ab_att_Pass;
        public byte ab_att_Cross;					
		public byte ab_att_Shoot;					
		public byte ab_att_OffTheBall;			
		public byte ab_att_Dribble;
		public byte ab_att_Touch;					
                            
		public byte ab_def_Pressure;					
		public byte ab_def_Marking;					
		public byte ab_def_Positioning;			
		public byte ab_def_Tackle;				
		public byte ab_def_Intercept;					
        public byte ab_def_Concentration;	

		public byte ab_phy_Speed;						
		public byte ab_phy_Accel;					
		public byte ab_phy_Agility;					
		public byte ab_phy_Balance;				
		public byte ab_phy_Stamina;					
        public byte ab_phy_Jump;			

		public byte ab_men_Creativity;				
		public byte ab_men_Vision;				
		public byte ab_men_Determination;					
		public byte ab_men_Decision;					
		public byte ab_men_Aggressive;				
		public byte ab_men_Influence;	
		                            
		public byte ab_gk_Reflex;						
		public byte ab_gk_Command;						
		public byte ab_gk_GoalKick;					
		public byte ab_gk_OneOnOne;					
		public byte ab_gk_Handling;					
		public byte ab_gk_ArialAbility;
	
	    /// <summary>
	    /// Writes the groups in the order they are declared. Adding, removing or reordering any
	    /// field shifts every value after it, for this record and for whatever contains it.
	    /// </summary>
	    public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer sendBuffer)
	    {
            sendBuffer.EncodeDecode<byte>(type, ref ab_att_Pass);
            sendBuffer.EncodeDecode<byte>(type, ref ab_att_Cross);
            sendBuffer.EncodeDecode<byte>(type, ref ab_att_Shoot);
            sendBuffer.EncodeDecode<byte>(type, ref ab_att_OffTheBall);
            sendBuffer.EncodeDecode<byte>(type, ref ab_att_Dribble);
            sendBuffer.EncodeDecode<byte>(type, ref ab_att_Touch);

            sendBuffer.EncodeDecode<byte>(type, ref ab_def_Pressure);
            sendBuffer.EncodeDecode<byte>(type, ref ab_def_Marking);
            sendBuffer.EncodeDecode<byte>(type, ref ab_def_Positioning);
            sendBuffer.EncodeDecode<byte>(type, ref ab_def_Tackle);
            sendBuffer.EncodeDecode<byte>(type, ref ab_def_Intercept);
            sendBuffer.EncodeDecode<byte>(type, ref ab_def_Concentration);

            sendBuffer.EncodeDecode<byte>(type, ref ab_phy_Speed);
            sendBuffer.EncodeDecode<byte>(type, ref ab_phy_Accel);
            sendBuffer.EncodeDecode<byte>(type, ref ab_phy_Agility);
            sendBuffer.EncodeDecode<byte>(type, ref ab_phy_Balance);
            sendBuffer.EncodeDecode<byte>(type, ref ab_phy_Stamina);
            sendBuffer.EncodeDecode<byte>(type, ref ab_phy_Jump);

            sendBuffer.EncodeDecode<byte>(type, ref ab_men_Creativity);
            sendBuffer.EncodeDecode<byte>(type, ref ab_men_Vision);
            sendBuffer.EncodeDecode<byte>(type, ref ab_men_Determination);
            sendBuffer.EncodeDecode<byte>(type, ref ab_men_Decision);
            sendBuffer.EncodeDecode<byte>(type, ref ab_men_Aggressive);
            sendBuffer.EncodeDecode<byte>(type, ref ab_men_Influence);

            sendBuffer.EncodeDecode<byte>(type, ref ab_gk_Reflex);
            sendBuffer.EncodeDecode<byte>(type, ref ab_gk_Command);
            sendBuffer.EncodeDecode<byte>(type, ref ab_gk_GoalKick);
            sendBuffer.EncodeDecode<byte>(type, ref ab_gk_OneOnOne);
            sendBuffer.EncodeDecode<byte>(type, ref ab_gk_Handling);
            sendBuffer.EncodeDecode<byte>(type, ref ab_gk_ArialAbility);
        }
    }

    /// <summary>
    /// One byte per position, sixteen in all. It is encoded inline inside T_stPlayerInfo and
    /// T_stPlayerCardInfo_Big.
    /// </summary>
    public class T_stPlayerPosition : netCustomBase
    {
        public byte m_POS_GK;

        public byte m_POS_DL;
        public byte m_POS_DC;
        public byte m_POS_DR;

        public byte m_POS_WBL;

        public byte m_POS_DMC;

        public byte m_POS_WBR;

        public byte m_POS_ML;
        public byte m_POS_MC;
        public byte m_POS_MR;

        public byte m_POS_AML;
        public byte m_POS_AMC;
        public byte m_POS_AMR;

        public byte m_POS_WFL;

        public byte m_POS_ST;

        public byte m_POS_WFR;

        /// <summary>
        /// The wire order follows the declaration order here: GK first, WFR last.
        /// </summary>
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer sendBuffer)
        {
            sendBuffer.EncodeDecode<byte>(type, ref m_POS_GK);
            sendBuffer.EncodeDecode<byte>(type, ref m_POS_DL);
            sendBuffer.EncodeDecode<byte>(type, ref m_POS_DC);
            sendBuffer.EncodeDecode<byte>(type, ref m_POS_DR);
            sendBuffer.EncodeDecode<byte>(type, ref m_POS_WBL);
            sendBuffer.EncodeDecode<byte>(type, ref m_POS_DMC);
            sendBuffer.EncodeDecode<byte>(type, ref m_POS_WBR);
            sendBuffer.EncodeDecode<byte>(type, ref m_POS_ML);
            sendBuffer.EncodeDecode<byte>(type, ref m_POS_MC);
            sendBuffer.EncodeDecode<byte>(type, ref m_POS_MR);
            sendBuffer.EncodeDecode<byte>(type, ref m_POS_AML);
            sendBuffer.EncodeDecode<byte>(type, ref m_POS_AMC);
            sendBuffer.EncodeDecode<byte>(type, ref m_POS_AMR);
            sendBuffer.EncodeDecode<byte>(type, ref m_POS_WFL);
            sendBuffer.EncodeDecode<byte>(type, ref m_POS_ST);
            sendBuffer.EncodeDecode<byte>(type, ref m_POS_WFR);
        }
    }

    /// <summary>
    /// Seven talent bytes, encoded inline inside T_stPlayerInfo.
    /// </summary>
    public class T_stPlayerTalent : netCustomBase
    {
        public byte ab_tal_Hardworking;
        public byte ab_tal_Technical;
		public byte ab_tal_Physical;					
		public byte ab_tal_Mental;					
		public byte ab_tal_InjuryFrequency;			
		public byte ab_tal_Genius;					
		public byte ab_tal_Adaptable;

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer sendBuffer)
        {
            sendBuffer.EncodeDecode<byte>(type, ref ab_tal_Hardworking);
            sendBuffer.EncodeDecode<byte>(type, ref ab_tal_Technical);
            sendBuffer.EncodeDecode<byte>(type, ref ab_tal_Physical);
            sendBuffer.EncodeDecode<byte>(type, ref ab_tal_Mental);
            sendBuffer.EncodeDecode<byte>(type, ref ab_tal_InjuryFrequency);
            sendBuffer.EncodeDecode<byte>(type, ref ab_tal_Genius);
            sendBuffer.EncodeDecode<byte>(type, ref ab_tal_Adaptable);
        }
    }

    /// <summary>
    /// Core player fields shared by the card and full-info records. Both of them encode this block
    /// first.
    /// </summary>
    public class T_stPlayerInfoBasic : netCustomBase
    {
        public long m_serialPlayer;
        /// <summary>
        /// Starts as an empty string so that encoding a freshly built record never passes null.
        /// </summary>
        public string m_strPlayerName = "";

        public long m_serialTeam;

        public ePlayerType m_ePlayerType;

        public byte m_byAge;
        public byte m_byStamina;
        public T_MINIDATETIME m_stStaminaLastUpdateTime = new T_MINIDATETIME();
        public int m_nSerialSeason;
        public eLocationPlayer m_eLocationPlayer;
        public ushort m_indexImg;
        public ushort m_indexLicensePlayer;
        public byte m_byDeclineAge;
        public byte m_byDeclineRate;
        public float m_fAvgAbility;
        public ePositionPlayer m_eBestPosition;
        public int m_serialSeasonDormant;

        /// <summary>
        /// The wire order differs from the declaration order. m_stStaminaLastUpdateTime is declared
        /// right after m_byStamina but written after m_indexLicensePlayer. When editing, follow
        /// this method and not the field list.
        /// </summary>
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer sendBuffer)
        {
            sendBuffer.EncodeDecode<long>(type, ref m_serialPlayer);
            sendBuffer.EncodeDecode<string>(type, ref m_strPlayerName);
            sendBuffer.EncodeDecode<long>(type, ref m_serialTeam);
            sendBuffer.EncodeDecode<ePlayerType>(type, ref m_ePlayerType);
            sendBuffer.EncodeDecode<byte>(type, ref m_byAge);
            sendBuffer.EncodeDecode<byte>(type, ref m_byStamina);
            sendBuffer.EncodeDecode<int>(type, ref m_nSerialSeason);
            sendBuffer.EncodeDecode<eLocationPlayer>(type, ref m_eLocationPlayer);
            sendBuffer.EncodeDecode<ushort>(type, ref m_indexImg);
            sendBuffer.EncodeDecode<ushort>(type, ref m_indexLicensePlayer);
            // This is where the stamina timestamp sits on the wire, between m_indexLicensePlayer
            // and m_byDeclineAge.
            sendBuffer.EncodeDecode<T_MINIDATETIME>(type, ref m_stStaminaLastUpdateTime);
            sendBuffer.EncodeDecode<byte>(type, ref m_byDeclineAge);
            sendBuffer.EncodeDecode<byte>(type, ref m_byDeclineRate);
            sendBuffer.EncodeDecode<float>(type, ref m_fAvgAbility);
            sendBuffer.EncodeDecode<ePositionPlayer>(type, ref m_eBestPosition);
            sendBuffer.EncodeDecode<int>(type, ref m_serialSeasonDormant);
        }
    }

    /// <summary>
    /// Compact player card that carries only the basic info block.
    /// </summary>
    public class T_stPlayerCardInfo : netCustomBase
    {
        public const string m_constStructName = "T_stPlayerCardInfo";

        public T_stPlayerInfoBasic m_stPlayerInfoBasic = new T_stPlayerInfoBasic();

        // allocator
        public static object Allocator() { return new T_stPlayerCardInfo(); }

        // encode decode.
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer sendBuffer)
        {
            // The nested record is written inline through its own EncodeDecode, with no separate
            // header here.
            sendBuffer.EncodeDecode<T_stPlayerInfoBasic>(type, ref m_stPlayerInfoBasic);
        }
    }
    /// <summary>
    /// Extended card. Its wire layout is the whole T_stPlayerCardInfo block followed by the extra
    /// fields below.
    /// </summary>
    public class T_stPlayerCardInfo_Big : T_stPlayerCardInfo
    {
        /// <summary>
        /// This declares its own name constant, separate from the one on T_stPlayerCardInfo, so
        /// that this type can be registered under its own name.
        /// </summary>
        public const string m_constStructName = "T_stPlayerCardInfo_Big";

        public T_stPlayerAvgCategory m_stPlayerAvgCategory = new T_stPlayerAvgCategory();
        public ushort m_indexNation;
        public T_stPlayerPosition m_stPosition = new T_stPlayerPosition();
        public ePlayerFoot m_eFoot;
        public ushort m_wYear;
        public int m_nPrice;
        /// <summary>
        /// The element type name must equal T_stPlayerSkill.m_constStructName.
        /// </summary>
        public packetVector m_vecPlayerSkill = new packetVector("T_stPlayerSkill");

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer sendBuffer)
        {
            // The base fields have to go first. Moving this call would shift the basic block
            // behind the extra fields and break the layout.
            base.EncodeDecode(type, ref sendBuffer);

            sendBuffer.EncodeDecode<T_stPlayerAvgCategory>(type, ref m_stPlayerAvgCategory);
            sendBuffer.EncodeDecode<ushort>(type, ref m_indexNation);
            sendBuffer.EncodeDecode<ePlayerFoot>(type, ref m_eFoot);
            sendBuffer.EncodeDecode<ushort>(type, ref m_wYear);
            sendBuffer.EncodeDecode<int>(type, ref m_nPrice);
            // m_stPosition is declared before m_eFoot but encoded after m_nPrice. The wire
            // position is set here, not by the declaration.
            sendBuffer.EncodeDecode<T_stPlayerPosition>(type, ref m_stPosition);
            sendBuffer.EncodeDecode<packetVector>(type, ref m_vecPlayerSkill);
        }

        // allocator
        public static object Allocator() { return new T_stPlayerCardInfo_Big(); }
    }

    /// <summary>
    /// Full player record. T_stLoadPlayerInfo and T_stPlayerTrial inherit this exact layout as a
    /// prefix.
    /// </summary>
    public class T_stPlayerInfo : netCustomBase
    {
        public const string m_constStructName = "T_stPlayerInfo";

        public T_stPlayerInfoBasic m_stPlayerInfoBasic = new T_stPlayerInfoBasic();

        public eStatusPlayer m_eStatusPlayer;

        public byte m_byHeight;
        public byte m_byWeight;
        public ushort m_wYear;
        public int m_nProtoClub;
        public int m_nProtoNation;
        public ePlayerFoot m_eFoot;
        public byte m_byExperienceLevel;
        public int m_nExp;

        public T_stPlayerAbility m_stAbility = new T_stPlayerAbility();
        public T_stPlayerPosition m_stPosition = new T_stPlayerPosition();
        public T_stPlayerTalent m_stPlayerTalent = new T_stPlayerTalent();
        public T_MINIDATETIME m_stCreateDate = new T_MINIDATETIME();

        public int m_nAnnualSalary;
        public int m_nPrice;

        public T_MINIDATETIME m_stInjuryEndDate = new T_MINIDATETIME();
        public ushort m_indexProtoInjury;

        public byte m_byRetirementAge;

        public byte m_byYellowCardCount;
        public byte m_byRedCardCount;
        public byte m_byMatchSuspensionCount;

        public ePlayerKind m_ePlayerKind;
        public int m_nFanCount;
        public byte m_bySatisfaction;
        public T_MINIDATETIME m_stSatisfactionLastUpdatetime = new T_MINIDATETIME();
        public byte m_byInitialGrade;

        /// <summary>
        /// A vector of T_stPlayerStateReson records, named by the string that record declares.
        /// </summary>
        public packetVector m_vecPlayerStateReson = new packetVector("T_stPlayerStateReson");

        public int m_nContractStartSeason;
        public int m_nContractEndSeason;
        public byte m_byUniformNumber;

        public int m_nMatchs;
        public float m_fRating;

        /// <summary>
        /// The "INT" element type makes this a vector of plain ints rather than of records.
        /// </summary>
        public packetVector m_ePlayerInformationNotify = new packetVector("INT");
        public byte m_byTeamWork;

        public packetVector m_vecPlayerSkill = new packetVector("T_stPlayerSkill");

        /// <summary>
        /// The nested ability, position and talent records are written inline at their place in
        /// this sequence. Their sizes decide the offset of every field after them.
        /// </summary>
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer sendBuffer)
        {
            sendBuffer.EncodeDecode<T_stPlayerInfoBasic>(type, ref m_stPlayerInfoBasic);
            sendBuffer.EncodeDecode<eStatusPlayer>(type, ref m_eStatusPlayer);
            sendBuffer.EncodeDecode<byte>(type, ref m_byHeight);
            sendBuffer.EncodeDecode<byte>(type, ref m_byWeight);
            sendBuffer.EncodeDecode<ushort>(type, ref m_wYear);
            sendBuffer.EncodeDecode<int>(type, ref m_nProtoClub);
            sendBuffer.EncodeDecode<int>(type, ref m_nProtoNation);
            sendBuffer.EncodeDecode<ePlayerFoot>(type, ref m_eFoot);
            sendBuffer.EncodeDecode<byte>(type, ref m_byExperienceLevel);
            sendBuffer.EncodeDecode<int>(type, ref m_nExp);

            sendBuffer.EncodeDecode<T_stPlayerAbility>(type, ref m_stAbility);
            sendBuffer.EncodeDecode<T_stPlayerPosition>(type, ref m_stPosition);
            sendBuffer.EncodeDecode<T_stPlayerTalent>(type, ref m_stPlayerTalent);
            sendBuffer.EncodeDecode<T_MINIDATETIME>(type, ref m_stCreateDate);

            sendBuffer.EncodeDecode<int>(type, ref m_nAnnualSalary);
            sendBuffer.EncodeDecode<int>(type, ref m_nPrice);

            sendBuffer.EncodeDecode<T_MINIDATETIME>(type, ref m_stInjuryEndDate);
            sendBuffer.EncodeDecode<ushort>(type, ref m_indexProtoInjury);

            sendBuffer.EncodeDecode<byte>(type, ref m_byRetirementAge);

            sendBuffer.EncodeDecode<byte>(type, ref m_byYellowCardCount);
            sendBuffer.EncodeDecode<byte>(type, ref m_byRedCardCount);
            sendBuffer.EncodeDecode<byte>(type, ref m_byMatchSuspensionCount);

            sendBuffer.EncodeDecode<ePlayerKind>(type, ref m_ePlayerKind);
            sendBuffer.EncodeDecode<int>(type, ref m_nFanCount);
            sendBuffer.EncodeDecode<byte>(type, ref m_bySatisfaction);
            sendBuffer.EncodeDecode<T_MINIDATETIME>(type, ref m_stSatisfactionLastUpdatetime);
            sendBuffer.EncodeDecode<byte>(type, ref m_byInitialGrade);

            sendBuffer.EncodeDecode<packetVector>(type, ref m_vecPlayerStateReson);

            sendBuffer.EncodeDecode<int>(type, ref m_nContractStartSeason);
            sendBuffer.EncodeDecode<int>(type, ref m_nContractEndSeason);
            sendBuffer.EncodeDecode<byte>(type, ref m_byUniformNumber);

            sendBuffer.EncodeDecode<int>(type, ref m_nMatchs);
            sendBuffer.EncodeDecode<float>(type, ref m_fRating);

            sendBuffer.EncodeDecode<packetVector>(type, ref m_ePlayerInformationNotify);
            sendBuffer.EncodeDecode<byte>(type, ref m_byTeamWork);
            // The skill vector is the last field. Subclasses append their own fields after it.
            sendBuffer.EncodeDecode<packetVector>(type, ref m_vecPlayerSkill);
        }

        // allocator
        public static object Allocator() { return new T_stPlayerInfo(); }
    }

    /// <summary>
    /// Adds no fields, so its wire layout is identical to T_stPlayerInfo. Only the registered name
    /// and the allocated type differ.
    /// </summary>
    public class T_stLoadPlayerInfo : T_stPlayerInfo
    {
        public const string m_constStructName = "T_stLoadPlayerInfo";

        // allocator
        public static object Allocator() { return new T_stLoadPlayerInfo(); }
    }

    /// <summary>
    /// A reduced player view: team, identity, status and satisfaction only.
    /// </summary>
    public class T_stPlayerInfo_Interview : netCustomBase
    {
        public const string m_constStructName = "T_stPlayerInfo_Interview";
        public long m_serialTeam;
        public long m_serialPlayer;
        public string m_strPlayerName = "";
        public float m_fAvgAbility;
        public eStatusPlayer m_eStatusPlayer;
        public ePlayerKind m_ePlayerKind;
        public byte m_bySatisfaction;
        public T_MINIDATETIME m_stSatisfactionLastUpdatetime = new T_MINIDATETIME();

        // allocator
        public static object Allocator() { return new T_stPlayerInfo_Interview(); }

        // encode decode.
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer sendBuffer)
        {
            sendBuffer.EncodeDecode<long>(type, ref m_serialTeam);
            sendBuffer.EncodeDecode<long>(type, ref m_serialPlayer);
            sendBuffer.EncodeDecode<string>(type, ref m_strPlayerName);
            sendBuffer.EncodeDecode<float>(type, ref m_fAvgAbility);
            sendBuffer.EncodeDecode<eStatusPlayer>(type, ref m_eStatusPlayer);
            sendBuffer.EncodeDecode<ePlayerKind>(type, ref m_ePlayerKind);
            sendBuffer.EncodeDecode<byte>(type, ref m_bySatisfaction);
            sendBuffer.EncodeDecode<T_MINIDATETIME>(type, ref m_stSatisfactionLastUpdatetime);
        }
    }
    
    /// <summary>
    /// A player on trial. Its layout is the whole T_stPlayerInfo record followed by the three trial
    /// fields.
    /// </summary>
    public class T_stPlayerTrial : T_stPlayerInfo
    {
        public const string m_constStructName = "T_stPlayerTrial";

        public ushort m_indexAdvertisement;
        public int m_nSlotNum;
        public eStatusPlayerTrial m_eStatusPlayerTrial;

        // allocator
        public static object Allocator() { return new T_stPlayerTrial(); }

        // encode decode.
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer sendBuffer)
        {
            // The base record must be written before the trial fields, because a reader expects
            // the full player record first.
            base.EncodeDecode(type, ref sendBuffer);

            sendBuffer.EncodeDecode<ushort>(type, ref m_indexAdvertisement);
            sendBuffer.EncodeDecode<int>(type, ref m_nSlotNum);
            sendBuffer.EncodeDecode<eStatusPlayerTrial>(type, ref m_eStatusPlayerTrial);
        }
    }
    /// <summary>
    /// Per-team trial state: which advertisement applies, plus two end dates.
    /// </summary>
    public class T_stTeamTrial : netCustomBase
    {
        public const string m_constStructName = "T_stTeamTrial";

        public long m_serialTeam;
        public ushort m_indexAdvertisement;
        public T_MINIDATETIME m_dateTrialEndDate = new T_MINIDATETIME();
        public T_MINIDATETIME m_datePlayerHoldEndDate = new T_MINIDATETIME();

        // allocator
        public static object Allocator() { return new T_stTeamTrial(); }

        // encode decode.
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer sendBuffer)
        {
            sendBuffer.EncodeDecode<long>(type, ref m_serialTeam);
            sendBuffer.EncodeDecode<ushort>(type, ref m_indexAdvertisement);
            sendBuffer.EncodeDecode<T_MINIDATETIME>(type, ref m_dateTrialEndDate);
            sendBuffer.EncodeDecode<T_MINIDATETIME>(type, ref m_datePlayerHoldEndDate);
        }
    }

    /// <summary>
    /// Pairs a player serial with a uniform number. A byte holds values 0 to 255.
    /// </summary>
    public class T_stPlayerUniformNumber : netCustomBase
    {
        public const string m_constStructName = "T_stPlayerUniformNumber";
        public long m_serialPlayer;
        public byte m_byUniformNumber;

        // allocator
        public static object Allocator() { return new T_stPlayerUniformNumber(); }

        // encode decode.
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer sendBuffer)
        {
            sendBuffer.EncodeDecode<long>(type, ref m_serialPlayer);
            sendBuffer.EncodeDecode<byte>(type, ref m_byUniformNumber);
        }
    }

    /// <summary>
    /// A grade paired with a float value.
    /// </summary>
    public class T_stPlayerGradeChance : netCustomBase
    {
        public const string m_constStructName = "T_stPlayerGradeChance";

        public int m_nGrade;
        public float m_fValue;

        // allocator
        public static object Allocator() { return new T_stPlayerGradeChance(); }

        // encode decode.
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer sendBuffer)
        {
            sendBuffer.EncodeDecode<int>(type, ref m_nGrade);
            sendBuffer.EncodeDecode<float>(type, ref m_fValue);
        }
    }

    /// <summary>
    /// One skill entry, made of a skill index and a level. The vectors in T_stPlayerInfo and
    /// T_stPlayerCardInfo_Big hold this type by the name in m_constStructName.
    /// </summary>
    public class T_stPlayerSkill : netCustomBase
    {
        public const string m_constStructName = "T_stPlayerSkill";

        public ushort m_indexPlayerSkill;
        public byte m_bySkillLevel;

        // allocator
        public static object Allocator() { return new T_stPlayerSkill(); }

        // encode decode.
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer sendBuffer)
        {
            sendBuffer.EncodeDecode<ushort>(type, ref m_indexPlayerSkill);
            sendBuffer.EncodeDecode<byte>(type, ref m_bySkillLevel);
        }
    }


    /// <summary>
    /// An ability identified by eAbilPlayer, with two byte values: an increase and a default.
    /// </summary>
    public class T_stPlayerSkillAttribute : netCustomBase
    {
        public const string m_constStructName = "T_stPlayerSkillAttribute";

        public eAbilPlayer m_eAbilPlayer;
        public byte m_byIncreseValue;
        public byte m_bydefaultValue;

        // allocator
        public static object Allocator() { return new T_stPlayerSkillAttribute(); }

        // encode decode.
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer sendBuffer)
        {
            sendBuffer.EncodeDecode<eAbilPlayer>(type, ref m_eAbilPlayer);
            sendBuffer.EncodeDecode<byte>(type, ref m_byIncreseValue);
            sendBuffer.EncodeDecode<byte>(type, ref m_bydefaultValue);
        }
    }

    /// <summary>
    /// Five float averages, one per ability group, in the same group order as T_stPlayerAbility. It
    /// is encoded inline in T_stPlayerCardInfo_Big.
    /// </summary>
    public class T_stPlayerAvgCategory : netCustomBase
    {
        public const string m_constStructName = "T_stPlayerAvgCategory";

        public float m_fAttAvg;
        public float m_fDefAvg;
        public float m_fPhyAvg;
        public float m_fMenAvg;
        public float m_fGkAvg;

        // allocator
        public static object Allocator() { return new T_stPlayerAvgCategory(); }

        // encode decode.
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer sendBuffer)
        {
            sendBuffer.EncodeDecode<float>(type, ref m_fAttAvg);
            sendBuffer.EncodeDecode<float>(type, ref m_fDefAvg);
            sendBuffer.EncodeDecode<float>(type, ref m_fPhyAvg);
            sendBuffer.EncodeDecode<float>(type, ref m_fMenAvg);
            sendBuffer.EncodeDecode<float>(type, ref m_fGkAvg);
        }
    }

    /// <summary>
    /// Friend/team summary. T_stFriend_Attribute extends it, and T_stSkill_Usable and
    /// T_stFriend_Skill embed it.
    /// </summary>
    public class T_stFriend_Info : netCustomBase
    {
        public const string m_constStructName = "T_stFriend_Info";

        public long m_serialTeam;
        /// <summary>
        /// The string fields start empty so that encoding never passes null.
        /// </summary>
        public string m_strTeamName = "";
        public byte m_byTeamLevel;
        public ushort m_indexEmblem;
        public ushort m_indexNation;
        public string m_strManagerName = "";
        public ushort m_indexManagerImg;
        public eFriendJoinType m_eFriendJoinType;
        /// <summary>
        /// Defaults to eSns_Guest. This value is what gets sent if the field is never assigned.
        /// </summary>
        public eSnsVender m_eSnsVender = eSnsVender.eSns_Guest;
        public string m_strSNS_Unique = "";
        public T_MINIDATETIME m_dateCreated = new T_MINIDATETIME();
        public T_MINIDATETIME m_dateLastJoined = new T_MINIDATETIME();
        /// <summary>
        /// Held as a byte on the wire rather than a bool.
        /// </summary>
        public byte m_byIsEnableFriendlyMatch;

        // allocator
        public static object Allocator() { return new T_stFriend_Info(); }

        // encode decode.
        public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer sendBuffer)
        {
            sendBuffer.EncodeDecode<long>(eType, ref m_serialTeam);
            sendBuffer.EncodeDecode<string>(eType, ref m_strTeamName);
            sendBuffer.EncodeDecode<byte>(eType, ref m_byTeamLevel);
            sendBuffer.EncodeDecode<ushort>(eType, ref m_indexEmblem);
            sendBuffer.EncodeDecode<ushort>(eType, ref m_indexNation);
            sendBuffer.EncodeDecode<string>(eType, ref m_strManagerName);
            sendBuffer.EncodeDecode<ushort>(eType, ref m_indexManagerImg);
            sendBuffer.EncodeDecode<eFriendJoinType>(eType, ref m_eFriendJoinType);
            sendBuffer.EncodeDecode<eSnsVender>(eType, ref m_eSnsVender);
            sendBuffer.EncodeDecode<string>(eType, ref m_strSNS_Unique);
            sendBuffer.EncodeDecode<T_MINIDATETIME>(eType, ref m_dateCreated);
            sendBuffer.EncodeDecode<T_MINIDATETIME>(eType, ref m_dateLastJoined);
            sendBuffer.EncodeDecode<byte>(eType, ref m_byIsEnableFriendlyMatch);
        }
    }

    /// <summary>
    /// Its layout is T_stFriend_Info followed by one ushort.
    /// </summary>
    public class T_stFriend_Attribute : T_stFriend_Info
    {
        public const string m_constStructName = "T_stFriend_Attribute";

        public ushort m_indexManagerAttribute;

        // allocator
        public static object Allocator() { return new T_stFriend_Attribute(); }

        // encode decode.
        public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer sendBuffer)
        {
            // The base fields go first, so the appended index always comes last.
            base.EncodeDecode(eType, ref sendBuffer);
            sendBuffer.EncodeDecode<ushort>(eType, ref m_indexManagerAttribute);
        }
    }

    /// <summary>
    /// A friend record followed by a vector of T_stSkill_Info entries.
    /// </summary>
    public class T_stSkill_Usable : netCustomBase
    {
        public const string m_constStructName = "T_stSkill_Usable";
        public T_stFriend_Info m_infoFriend = new T_stFriend_Info();
        public packetVector m_vecSkill = new packetVector("T_stSkill_Info");

        // allocator
        public static object Allocator() { return new T_stSkill_Usable(); }

        // encode decode.
        public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer sendBuffer)
        {
            sendBuffer.EncodeDecode<T_stFriend_Info>(eType, ref m_infoFriend);
            sendBuffer.EncodeDecode<packetVector>(eType, ref m_vecSkill);
        }
    }
    /// <summary>
    /// Same wire layout as T_stSkill_Usable. Only the type and its registered name differ, so the
    /// two must be kept in step when either one changes.
    /// </summary>
    public class T_stFriend_Skill : netCustomBase
    {
        public const string m_constStructName = "T_stFriend_Skill";
        public T_stFriend_Info m_infoFriend = new T_stFriend_Info();
        public packetVector m_vecSkill = new packetVector("T_stSkill_Info");

        // allocator
        public static object Allocator() { return new T_stFriend_Skill(); }

        // encode decode.
        public override void EncodeDecode(eEncodeDecode eType, ref utilEncodeDecodeBuffer sendBuffer)
        {
            sendBuffer.EncodeDecode<T_stFriend_Info>(eType, ref m_infoFriend);
            sendBuffer.EncodeDecode<packetVector>(eType, ref m_vecSkill);
        }
    }

}
