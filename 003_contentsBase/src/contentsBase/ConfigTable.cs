/*
 * Declares table record types that all derive from IBaseData and share one shape. The constructor
 * stores the record's TTYPE, cast to ushort, in the inherited m_eTable. A static Allocator returns
 * a new default instance typed as IBaseData, and a static GetTalbeType returns the TTYPE constant.
 * An EncodeDecode override runs the base step first, then passes each carried field by ref to the
 * shared utilEncodeDecodeBuffer, with the same eEncodeDecode value on every call. The sequence of
 * those calls is the record's layout in the buffer. That sequence often differs from field
 * declaration order, and CLinkData members are never passed to the buffer here.
 */
namespace contentsBase
{
    using dataCommon;
    using utilCommon;

    /// <summary>
    /// Record stamped with TTYPE.eData_Config_CreatePlayer. EncodeDecode sends its seven byte
    /// fields first and then its three int fields, matching the declaration order.
    /// </summary>
    public class hdConfig_CreatePlayer : IBaseData
    {
        /// <summary>
        /// The seven byte fields each hold 0 to 255, so a table value above 255 cannot be
        /// represented here without changing the field type and the matching
        /// EncodeDecode&lt;byte&gt; call together.
        /// </summary>
        public byte                     m_nCreateTeamPlayerCount        = 0;       
        public byte                     m_nSelectNationPlayerCount      = 0;         
        public byte                     m_nLicensePlayerCount           = 0;        
        public byte                     m_nLicensePlayerGrade           = 0;        
        public byte                     m_nMinPlayerGrade               = 0;        
        public byte                     m_nMaxPlayerGrade               = 0;       
        public byte                     m_nMaxGenius                    = 0;      
        /// <summary>
        /// The three int fields default to 0 and come after all the byte fields in the encoded
        /// sequence, so a reader must consume the seven bytes before reaching m_nFund.
        /// </summary>
        public int                      m_nFund                         = 0;       
        public int                      m_nFame                         = 0;     
        public int                      m_nCash                         = 0;    

        /// <summary>
        /// Stores the table identifier as soon as the object exists, so even an instance that has
        /// not been decoded yet carries its TTYPE in m_eTable.
        /// </summary>
        public hdConfig_CreatePlayer()
        {
            m_eTable = (ushort)GetTalbeType();
        }
        /// <summary>
        /// Each call returns a separate new instance with every field at its initializer value; the
        /// IBaseData return type lets a caller create it without naming this class.
        /// </summary>
        public static IBaseData Allocator()
        {
            return new hdConfig_CreatePlayer();
        }
        /// <summary>
        /// Static, so the TTYPE can be read without an instance. The constructor reads it, so
        /// changing the constant changes m_eTable on every new instance.
        /// </summary>
        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_Config_CreatePlayer;
        }
        
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
        {
            // The base step runs before any field of this class, so whatever the base class
            // contributes to the buffer precedes these fields in both directions.
            base.EncodeDecode(type, ref buffer);
            // These calls fix the layout. Swapping two of them, or changing a type argument such
            // as byte to int, makes data written in the old layout land in the wrong fields when
            // read with the new one.
            buffer.EncodeDecode<byte>(type, ref m_nCreateTeamPlayerCount   );
            buffer.EncodeDecode<byte>(type, ref m_nSelectNationPlayerCount );
            buffer.EncodeDecode<byte>(type, ref m_nLicensePlayerCount      );
            buffer.EncodeDecode<byte>(type, ref m_nLicensePlayerGrade      );
            buffer.EncodeDecode<byte>(type, ref m_nMinPlayerGrade          );
            buffer.EncodeDecode<byte>(type, ref m_nMaxPlayerGrade          );
            buffer.EncodeDecode<byte>(type, ref m_nMaxGenius               );
            buffer.EncodeDecode<int>(type, ref m_nFund                     );
            buffer.EncodeDecode<int>(type, ref m_nFame                     );
            buffer.EncodeDecode<int>(type, ref m_nCash                     );
        }
    }

    /// <summary>
    /// Record stamped with TTYPE.eData_PlayerGrade. It holds two int bounds, two float rates and
    /// one byte, all encoded in declaration order.
    /// </summary>
    public class hdPlayerGrade : IBaseData
    {
        /// <summary>
        /// The two bounds are moved to and from the buffer as given, and this class does no
        /// ordering check, so a consumer receives whatever pair the table holds.
        /// </summary>
        public int                      m_nMinAvg                                       = 0;
        public int                      m_nMaxAvg                                       = 0;

        /// <summary>
        /// The two floats start at 0.0F and sit between the int pair and the byte in the encoded
        /// layout.
        /// </summary>
        public float                    m_fScoutPlayerCreationRateBegin                 = 0.0F;
        public float                    m_fScoutPlayerCreationRateEnd                   = 0.0F;

        /// <summary>
        /// A single byte holding 0 to 255; it stays 0 until a decode supplies a value.
        /// </summary>
        public byte                     m_byIsService                                   = 0;

        public hdPlayerGrade()
        {
            m_eTable = (ushort)GetTalbeType();
        }
        public static IBaseData Allocator()
        {
            return new hdPlayerGrade();
        }
        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_PlayerGrade;
        }
       
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
        {
            // The base step comes first here as in every record of this file, so the two ints
            // begin right after the base data.
            base.EncodeDecode(type, ref buffer);
            buffer.EncodeDecode<int>(type, ref m_nMinAvg);
            buffer.EncodeDecode<int>(type, ref m_nMaxAvg);

            // The floats follow the two ints, so a reader must consume both ints before it reaches
            // m_fScoutPlayerCreationRateBegin.
            buffer.EncodeDecode<float>(type, ref m_fScoutPlayerCreationRateBegin);
            buffer.EncodeDecode<float>(type, ref m_fScoutPlayerCreationRateEnd);
            
            buffer.EncodeDecode<byte>(type, ref m_byIsService);
        }
    }

    /// <summary>
    /// Record stamped with TTYPE.eData_PlayerGrade_Tal that pairs a name with an int range. It is
    /// encoded name first, then m_nMin, then m_nMax.
    /// </summary>
    public class hdPlayerGradeTal : IBaseData
    {
        /// <summary>
        /// Starts as string.Empty rather than null, so a record from Allocator hands a non-null
        /// string to the encoder.
        /// </summary>
        public string                   m_strName                       = string.Empty;
        public int                      m_nMin                          = 0;
        public int                      m_nMax                          = 0;

        public hdPlayerGradeTal()
        {
            m_eTable = (ushort)GetTalbeType();
        }
        public static IBaseData Allocator()
        {
            return new hdPlayerGradeTal();
        }
        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_PlayerGrade_Tal;
        }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode(type, ref buffer);  
            // Here the string comes before the ints. hdPlayerSatisfactionGrade,
            // hdPlayerSatisfactionRecovery and hdPlayerStaminaGrade encode their ints before the
            // name, so each class's own order must be kept when either side changes.
            buffer.EncodeDecode<string>(type, ref m_strName);
            buffer.EncodeDecode<int>(type, ref m_nMin);
            buffer.EncodeDecode<int>(type, ref m_nMax);
        }
    }

    /// <summary>
    /// Record stamped with TTYPE.eData_PlayerInjury, made of a name, a day range and two int
    /// weights, encoded in declaration order.
    /// </summary>
    public class hdPlayerInjury : IBaseData
    {
        public string                   m_strInjuryName                 = string.Empty;
        /// <summary>
        /// The day range is carried as two plain ints, and this class does not require m_nMinDay to
        /// be at most m_nMaxDay.
        /// </summary>
        public int                      m_nMinDay                       = 0;
        public int                      m_nMaxDay                       = 0;
        /// <summary>
        /// Two independent int weights; this class only carries them and does not combine or
        /// normalise them.
        /// </summary>
        public int                      m_nTrainingWeight               = 0;
        public int                      m_nMatchWeight                  = 0;

        public hdPlayerInjury()
        {
            m_eTable = (ushort)GetTalbeType();
        }
        public static IBaseData Allocator()
        {
            return new hdPlayerInjury();
        }
        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_PlayerInjury;
        }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
        {
            // Base step first, then the name string, then the four ints in declaration order.
            base.EncodeDecode(type, ref buffer);
            
            buffer.EncodeDecode<string>(type, ref m_strInjuryName);
            buffer.EncodeDecode<int>(type, ref m_nMinDay);
            buffer.EncodeDecode<int>(type, ref m_nMaxDay);
            buffer.EncodeDecode<int>(type, ref m_nTrainingWeight);
            buffer.EncodeDecode<int>(type, ref m_nMatchWeight);
        }

    }

    /// <summary>
    /// Record stamped with TTYPE.eData_PlayerInjuryGroup. Its only own member is a CLinkData, so
    /// its EncodeDecode adds nothing beyond the base step.
    /// </summary>
    public class hdPlayerInjuryGroup : IBaseData
    {
        /// <summary>
        /// Assigned in the constructor, so it is non-null on any instance made with new or
        /// Allocator.
        /// </summary>
        public CLinkData                m_linkInjury;

        public hdPlayerInjuryGroup()
        {
            m_eTable = (ushort)GetTalbeType();
            // The CLinkData receives this record and a string equal to the field's identifier;
            // renaming the field without updating the string makes the two diverge.
            m_linkInjury = new CLinkData(this, "m_linkInjury");
        }
        public static IBaseData Allocator()
        {
            return new hdPlayerInjuryGroup();
        }
        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_PlayerInjuryGroup;
        }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
        {
            // Only the base step runs. m_linkInjury is not passed to the buffer, so whatever fills
            // the link does so outside this method.
            base.EncodeDecode(type, ref buffer);
        }
    }

    /// <summary>
    /// Record stamped with TTYPE.eData_PlayerSatisfaction, holding five byte fields encoded in
    /// declaration order.
    /// </summary>
    public class hdPlayerSatisfaction : IBaseData
    {
        /// <summary>
        /// The age pair is stored as bytes, so each bound is limited to 0 to 255.
        /// </summary>
        public byte                     m_byMinAge                      = 0;
        public byte                     m_byMaxAge                      = 0;
        /// <summary>
        /// Three more bytes follow the age pair, in the same order when declared and when encoded.
        /// </summary>
        public byte                     m_byGame                        = 0;
        public byte                     m_byTraining                    = 0;
        public byte                     m_byContract                    = 0;

        public hdPlayerSatisfaction()
        {
            m_eTable = (ushort)GetTalbeType();
        }

        public static IBaseData Allocator()
        {
            return new hdPlayerSatisfaction();
        }

        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_PlayerSatisfaction;
        }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
        {
            // The layout is the base step followed by five consecutive bytes, m_byMinAge first and
            // m_byContract last.
            base.EncodeDecode(type, ref buffer);            
            buffer.EncodeDecode<byte>(type, ref m_byMinAge);
            buffer.EncodeDecode<byte>(type, ref m_byMaxAge);
            buffer.EncodeDecode<byte>(type, ref m_byGame);
            buffer.EncodeDecode<byte>(type, ref m_byTraining);
            buffer.EncodeDecode<byte>(type, ref m_byContract);
        }
    }

    /// <summary>
    /// Record stamped with TTYPE.eData_PlayerSatisfactionGrade, holding a name, an int range and a
    /// second string.
    /// </summary>
    public class hdPlayerSatisfactionGrade : IBaseData
    {
        /// <summary>
        /// Declared first but encoded third, after both ints.
        /// </summary>
        public string                   m_strName                       = string.Empty;
        public int                      m_nMin                          = 0;
        public int                      m_nMax                          = 0;
        /// <summary>
        /// A second string that defaults to string.Empty and is the last item in the encoded
        /// layout.
        /// </summary>
        public string                   m_strEmotion                    = string.Empty;

        public hdPlayerSatisfactionGrade()
        {
            m_eTable = (ushort)GetTalbeType();
        }

        public static IBaseData Allocator()
        {
            return new hdPlayerSatisfactionGrade();
        }
        
        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_PlayerSatisfactionGrade;
        }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode(type, ref buffer);
            
            // The encoded order is m_nMin, m_nMax, m_strName, m_strEmotion, not the declaration
            // order. Any code that writes or parses this layout elsewhere must follow these calls,
            // not the field list.
            buffer.EncodeDecode<int>(type, ref m_nMin);
            buffer.EncodeDecode<int>(type, ref m_nMax);
            buffer.EncodeDecode<string>(type, ref m_strName);
            buffer.EncodeDecode<string>(type, ref m_strEmotion);
        }
    }

    // 선수 컨디션 회복 예상기간
    public class hdPlayerSatisfactionRecovery : IBaseData
    {
        /// <summary>
        /// A name and an int range. The encoder puts the two ints before the name, the reverse of
        /// how they are declared.
        /// </summary>
        public string                   m_strName                       = string.Empty;
        public int                      m_nMin                          = 0;
        public int                      m_nMax                          = 0;

        public hdPlayerSatisfactionRecovery()
        {
            // Stamps TTYPE.eData_PlayerSatisfactionRecovery into m_eTable. That value, not the
            // field shape, separates this record from hdPlayerStaminaGrade, which has the same
            // three fields.
            m_eTable = (ushort)GetTalbeType();
        }

        public static IBaseData Allocator()
        {
            return new hdPlayerSatisfactionRecovery();
        }
        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_PlayerSatisfactionRecovery;
        }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode(type, ref buffer);
            
            // Ints first and the name last, the same layout that hdPlayerStaminaGrade uses.
            buffer.EncodeDecode<int>(type, ref m_nMin);
            buffer.EncodeDecode<int>(type, ref m_nMax);
            buffer.EncodeDecode<string>(type, ref m_strName);
        }
    }

    /// <summary>
    /// Same three-field shape and encoded layout as hdPlayerSatisfactionRecovery, stamped instead
    /// with TTYPE.eData_PlayerStaminaGrade.
    /// </summary>
    public class hdPlayerStaminaGrade : IBaseData
    {
        public string                   m_strName                       = string.Empty;
        public int                      m_nMin                          = 0;
        public int                      m_nMax                          = 0;

        public hdPlayerStaminaGrade()
        {
            m_eTable = (ushort)GetTalbeType();
        }
        public static IBaseData Allocator()
        {
            return new hdPlayerStaminaGrade();
        }

        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_PlayerStaminaGrade;
        }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode(type, ref buffer);            
            
            // m_nMin and m_nMax precede m_strName in the buffer even though the name is declared
            // first.
            buffer.EncodeDecode<int>(type, ref m_nMin);
            buffer.EncodeDecode<int>(type, ref m_nMax);
            buffer.EncodeDecode<string>(type, ref m_strName);
        }
    }

    /// <summary>
    /// Record stamped with TTYPE.eData_PlayerFirstnames, holding a ushort key and a name string,
    /// encoded key first.
    /// </summary>
    public class hdPlayerFirstnames : IBaseData
    {
        /// <summary>
        /// A ushort, so values run from 0 to 65535. It is encoded with its own ushort type
        /// argument, and a wider key would need both the field and the call changed.
        /// </summary>
        public ushort                   m_idxexNationGroupByName        = 0;
        public string                   m_strFirstname                  = string.Empty;

        public hdPlayerFirstnames()
        {
            m_eTable        = (ushort)GetTalbeType();
        }
        public static IBaseData Allocator()
        {
            return new hdPlayerFirstnames();
        }

        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_PlayerFirstnames;
        }
        
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode(type, ref buffer);
            
            // Key before string. hdPlayerSurnames uses the same order, so the two tables share one
            // layout.
            buffer.EncodeDecode<ushort>(type, ref m_idxexNationGroupByName);            
            buffer.EncodeDecode<string>(type, ref m_strFirstname);
        }
    }
    /// <summary>
    /// Mirrors hdPlayerFirstnames field for field and in encoding order; it differs only in the
    /// string field's name and in the TTYPE it stamps.
    /// </summary>
    public class hdPlayerSurnames : IBaseData
    {
        public ushort                   m_idxexNationGroupByName        = 0;
        public string                   m_strSurname                    = string.Empty;
        public hdPlayerSurnames()
        {
            m_eTable = (ushort)GetTalbeType();
        }
        public static IBaseData Allocator()
        {
            return new hdPlayerSurnames();
        }
        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_PlayerSurnames;
        }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode(type, ref buffer);
            
            buffer.EncodeDecode<ushort>(type, ref m_idxexNationGroupByName);
            buffer.EncodeDecode<string>(type, ref m_strSurname);
        }
    }

    /// <summary>
    /// Record stamped with TTYPE.eData_PlayerSkillAbility, holding an enum category, a name, a
    /// packetVector and two further strings.
    /// </summary>
    public class hdPlayerSkillAbility : IBaseData
    {
        /// <summary>
        /// Has no initializer, so it holds the enum's zero value until a decode sets it.
        /// </summary>
        public ePlayerSkillCategory     m_ePlayerSkillCategory;
        public string                   m_strSkillName                  = string.Empty;        
        /// <summary>
        /// Created by its initializer, so the vector is non-null before EncodeDecode passes it by
        /// ref.
        /// </summary>
        public packetVector             m_vecPlayerSkillAttribute       = new packetVector("T_stPlayerSkillAttribute");
        public string                   m_strDesc                       = string.Empty;
        public string                   m_strImg                        = string.Empty;

        public hdPlayerSkillAbility()
        {
            m_eTable = (ushort)GetTalbeType();
            
        }
        public static IBaseData Allocator()
        {
            return new hdPlayerSkillAbility();
        }
        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_PlayerSkillAbility;
        }        

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode(type, ref buffer);            
            // The name is encoded before the category, though the category is declared first.
            buffer.EncodeDecode<string>(type, ref m_strSkillName);            
            buffer.EncodeDecode<ePlayerSkillCategory>(type, ref m_ePlayerSkillCategory);
            // The vector goes through a single call; how its elements appear in the buffer is
            // decided by the buffer's handling of packetVector.
            buffer.EncodeDecode<packetVector>(type, ref m_vecPlayerSkillAttribute);
            buffer.EncodeDecode<string>(type, ref m_strDesc);            
            buffer.EncodeDecode<string>(type, ref m_strImg);
        }
    }

    /// <summary>
    /// Record stamped with TTYPE.eData_PlayerSkillSlot, holding a packetVector followed by two
    /// floats.
    /// </summary>
    public class hdPlayerSkillSlot : IBaseData
    {
        /// <summary>
        /// Built at field initialization, so it exists before the first EncodeDecode call.
        /// </summary>
        public packetVector             m_vecSlotCount                  = new packetVector("FLOAT");
        /// <summary>
        /// Stored separately from m_vecSlotCount, and nothing in this class recomputes it from the
        /// vector's contents. The two agree only if the table supplies matching values.
        /// </summary>
        public float                    m_fSlotChanceTotalSum           = 0.0F;
        public float                    m_fSkillChance                  = 0.0F;

        public hdPlayerSkillSlot()
        {
            m_eTable = (ushort)GetTalbeType();
        }
        public static IBaseData Allocator()
        {
            return new hdPlayerSkillSlot();
        }
        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_PlayerSkillSlot;
        }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode(type, ref buffer);            
            // The vector is encoded first, then the two floats, in declaration order.
            buffer.EncodeDecode<packetVector>(type, ref m_vecSlotCount);
            buffer.EncodeDecode<float>(type, ref m_fSlotChanceTotalSum);
            buffer.EncodeDecode<float>(type, ref m_fSkillChance);
        }
    }

    /// <summary>
    /// Record stamped with TTYPE.eData_PlayerSkillLarnRate, holding an ePositionPlayer and four
    /// floats.
    /// </summary>
    public class hdPlayerSkillLarnRate : IBaseData
    {
        /// <summary>
        /// Has no initializer, so it starts at the enum's zero value.
        /// </summary>
        public ePositionPlayer          m_ePositionPlayer;
        public float                    m_fAttSkill                     = 0.0F;
        public float                    m_fDefSkill                     = 0.0F;
        public float                    m_fCommSkill                    = 0.0F;
        public float                    m_fGKSkill                      = 0.0F;

        public hdPlayerSkillLarnRate()
        {
            m_eTable = (ushort)GetTalbeType();
        }
        public static IBaseData Allocator()
        {
            return new hdPlayerSkillLarnRate();
        }

        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_PlayerSkillLarnRate;
        }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode(type, ref buffer);
            
            // The enum goes first, with its enum type as the type argument, and the four floats
            // follow in declaration order.
            buffer.EncodeDecode<ePositionPlayer>(type, ref m_ePositionPlayer);
            
            buffer.EncodeDecode<float>(type, ref m_fAttSkill);
            buffer.EncodeDecode<float>(type, ref m_fDefSkill);
            buffer.EncodeDecode<float>(type, ref m_fCommSkill);
            buffer.EncodeDecode<float>(type, ref m_fGKSkill);
        }
    }

    /// <summary>
    /// Record stamped with TTYPE.eData_PlayerSkillLevelUp, holding one int and two floats encoded
    /// in declaration order.
    /// </summary>
    public class hdPlayerSkillLevelUp : IBaseData
    {
        public int                      m_nCash                         = 0;
        public float                    m_fRate                         = 0.0F;
        public float                    m_fValueA                       = 0.0F;

        public hdPlayerSkillLevelUp()
        {
            m_eTable = (ushort)GetTalbeType();
        }
        public static IBaseData Allocator()
        {
            return new hdPlayerSkillLevelUp();
        }
        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_PlayerSkillLevelUp;
        }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode(type, ref buffer);            
            // The int comes before both floats; changing it to float would also change the layout
            // for every field after it.
            buffer.EncodeDecode<int>(type, ref m_nCash);
            buffer.EncodeDecode<float>(type, ref m_fRate);
            buffer.EncodeDecode<float>(type, ref m_fValueA);
        }
    }

    /// <summary>
    /// Record stamped with TTYPE.eData_PlayerExp that carries a single int after the base step.
    /// </summary>
    public class hdPlayerExp : IBaseData
    {
        public int                      m_nExpValue                     = 0;

        public hdPlayerExp()
        {
            m_eTable = (ushort)GetTalbeType();
        }
        public static IBaseData Allocator()
        {
            return new hdPlayerExp();
        }
        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_PlayerExp;
        }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode(type, ref buffer);
            buffer.EncodeDecode<int>(type, ref m_nExpValue);
        }
    }

    /// <summary>
    /// Record stamped with TTYPE.eData_Config_Trial, holding a ushort index, two int counts, a
    /// packetVector, a float sum and three more ints.
    /// </summary>
    public class hdConfig_Trial : IBaseData
    {
        public ushort                   m_indexAdvertisement            = 0;
        public int                      m_nNSlotCount                   = 0;
        public int                      m_nNSlot_License                = 0;
        /// <summary>
        /// Declared null but replaced in the constructor. Constructor bodies run after field
        /// initializers, so every constructed instance has a vector.
        /// </summary>
        public packetVector             m_vecGrade                      = null;
        /// <summary>
        /// Carried separately from m_vecGrade, and this class never derives it from the vector's
        /// entries.
        /// </summary>
        public float                    m_fGradeChanceSum               = 0.0F;
        public int                      m_nPositionGroup                = 0;
        public int                      m_nLiveCard                     = 0;
        public int                      m_nWorldCard                    = 0;

        public hdConfig_Trial()
        {
            // Assigning the vector here keeps it non-null on every instance made through the
            // constructor or Allocator, before EncodeDecode passes it by ref.
            m_vecGrade = new packetVector("T_stPlayerGradeChance");
            m_eTable = (ushort)GetTalbeType();
        }
        public static IBaseData Allocator()
        {
            return new hdConfig_Trial();
        }
        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_Config_Trial;
        }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode(type, ref buffer);
            // Encoded in declaration order: ushort, two ints, the vector, the float, then three
            // ints.
            buffer.EncodeDecode<ushort>(type, ref m_indexAdvertisement);
            buffer.EncodeDecode<int>(type, ref m_nNSlotCount);
            buffer.EncodeDecode<int>(type, ref m_nNSlot_License);
            buffer.EncodeDecode<packetVector>(type, ref m_vecGrade);
            buffer.EncodeDecode<float>(type, ref m_fGradeChanceSum);
            buffer.EncodeDecode<int>(type, ref m_nPositionGroup);
            buffer.EncodeDecode<int>(type, ref m_nLiveCard);
            buffer.EncodeDecode<int>(type, ref m_nWorldCard);
        }
    }

    /// <summary>
    /// Record stamped with TTYPE.eData_Advertisement. Sixteen string and int fields go through the
    /// buffer, and the CLinkData does not.
    /// </summary>
    public class hdAdvertisement : IBaseData
    {
        /// <summary>
        /// Every string here starts as string.Empty, so a new instance has no null strings for the
        /// encoder.
        /// </summary>
        public string                   m_stAdvertisement               = string.Empty;
        public int                      m_nTeamLevel                    = 0;
        public int                      m_nCoolTime                     = 0;
        public int                      m_nMoney                        = 0;
        public int                      m_nCash                         = 0;
        public int                      m_nOneMoreMoney                 = 0;
        public int                      m_nOneMoreCash                  = 0;
        public int                      m_nPlayerHoldTime               = 0;
        public int                      m_nOneMoreCount                 = 0;
        public string                   m_strDesc                       = string.Empty;
        public string                   m_strImg                        = string.Empty;
        public int                      m_nIsReward                     = 0;
        public int                      m_nNumUI                        = 0;
        public string                   m_mainColor                     = string.Empty;
        public string                   m_subClolr                      = string.Empty;
        public int                      m_isUse                         = 0;
        /// <summary>
        /// Declared null and replaced in the constructor, so it is non-null on constructed
        /// instances.
        /// </summary>
        public CLinkData                m_linkTrial                     = null;

        public hdAdvertisement()
        {
            m_eTable = (ushort)GetTalbeType();
            // Receives this record and a string that matches the field's identifier; keep the two
            // identical when renaming.
            m_linkTrial                 = new CLinkData(this, "m_linkTrial");
        }
        public static IBaseData Allocator()
        {
            return new hdAdvertisement();
        }
        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_Advertisement;
        }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode(type, ref buffer);
            // All sixteen data fields are encoded in declaration order, from m_stAdvertisement to
            // m_isUse. m_linkTrial is not part of the buffer layout.
            buffer.EncodeDecode<string>(type, ref m_stAdvertisement);
            buffer.EncodeDecode<int>(type, ref m_nTeamLevel);
            buffer.EncodeDecode<int>(type, ref m_nCoolTime);
            buffer.EncodeDecode<int>(type, ref m_nMoney);
            buffer.EncodeDecode<int>(type, ref m_nCash);
            buffer.EncodeDecode<int>(type, ref m_nOneMoreMoney);
            buffer.EncodeDecode<int>(type, ref m_nOneMoreCash);
            buffer.EncodeDecode<int>(type, ref m_nPlayerHoldTime);
            buffer.EncodeDecode<int>(type, ref m_nOneMoreCount);
            buffer.EncodeDecode<string>(type, ref m_strDesc);
            buffer.EncodeDecode<string>(type, ref m_strImg);
            buffer.EncodeDecode<int>(type, ref m_nIsReward);
            buffer.EncodeDecode<int>(type, ref m_nNumUI);
            buffer.EncodeDecode<string>(type, ref m_mainColor);
            buffer.EncodeDecode<string>(type, ref m_subClolr);
            buffer.EncodeDecode<int>(type, ref m_isUse);
        }
    }

    /// <summary>
    /// Record stamped with TTYPE.eData_Trial_Reward, holding three ints, a byte, an int range, one
    /// more int and a trailing byte.
    /// </summary>
    public class  hdTrialReward : IBaseData
    {
        public int                      m_nConfigTrialIdx               = 0;
        public int                      m_nNum                          = 0;
        public int                      m_nTrialCount                   = 0;

        public byte                     m_byRewardType                  = 0;
        /// <summary>
        /// Created by its initializer so its members can be passed by ref. Its boundaryMin and
        /// boundaryMax take two int slots between m_byRewardType and m_nPARAM2.
        /// </summary>
        public T_BOUNDARY<int>          m_nPARAM1                       = new T_BOUNDARY<int>();
        public int                      m_nPARAM2                       = 0;

        /// <summary>
        /// The final byte in the layout, holding 0 to 255.
        /// </summary>
        public byte                     m_byAgain                       = 0;

        public hdTrialReward()
        {
            m_eTable = (ushort)GetTalbeType();
        }
        public static IBaseData Allocator()
        {
            return new hdTrialReward();
        }
        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_Trial_Reward;
        }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode(type, ref buffer);

            buffer.EncodeDecode<int>(type, ref m_nConfigTrialIdx);
            buffer.EncodeDecode<int>(type, ref m_nNum);
            buffer.EncodeDecode<int>(type, ref m_nTrialCount);

            buffer.EncodeDecode<byte>(type, ref m_byRewardType);
            // Min is encoded before max; reversing these two calls would swap the bounds for
            // anything read in the old order.
            buffer.EncodeDecode<int>(type, ref m_nPARAM1.boundaryMin);
            buffer.EncodeDecode<int>(type, ref m_nPARAM1.boundaryMax);
            buffer.EncodeDecode<int>(type, ref m_nPARAM2);

            buffer.EncodeDecode<byte>(type, ref m_byAgain);
        }
    }

    /// <summary>
    /// Record stamped with TTYPE.eData_RealEvent_Event. Seven fields are encoded, and its two
    /// CLinkData members are not.
    /// </summary>
    public class hdRealEvent_Event : IBaseData
    {
        public string                   m_strRealEventName              = string.Empty;
        /// <summary>
        /// A float between the name and the ints in the encoded layout.
        /// </summary>
        public float                    m_fRatoGeneration               = 0.0F;
        public int                      m_nAnswerMinutes                = 0;
        public int                      m_nConditionType                = 0;
        public int                      m_nConditionParam1              = 0;
        public int                      m_nConditionParam2              = 0;
        public int                      m_nConditionParam3              = 0;
        public CLinkData                m_linkStep                      = null;
        public CLinkData                m_linkTalker                    = null;

        public hdRealEvent_Event()
        {
            m_eTable                    = (ushort)GetTalbeType();

            // Each link receives this record and a string equal to its field identifier; both
            // links exist once the constructor returns.
            m_linkStep                  = new CLinkData(this, "m_linkStep");
            m_linkTalker                = new CLinkData(this, "m_linkTalker");
        }
        public static IBaseData Allocator()
        {
            return new hdRealEvent_Event();
        }
        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_RealEvent_Event;
        }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode(type, ref buffer);
            // Name, float, then the five ints in declaration order; neither link is passed to the
            // buffer.
            buffer.EncodeDecode<string>(type, ref m_strRealEventName);
            buffer.EncodeDecode<float>(type, ref m_fRatoGeneration);
            buffer.EncodeDecode<int>(type, ref m_nAnswerMinutes);
            buffer.EncodeDecode<int>(type, ref m_nConditionType);
            buffer.EncodeDecode<int>(type, ref m_nConditionParam1);
            buffer.EncodeDecode<int>(type, ref m_nConditionParam2);
            buffer.EncodeDecode<int>(type, ref m_nConditionParam3);

        }
    }

    /// <summary>
    /// Record stamped with TTYPE.eData_RealEvent_Step, holding ushort indexes, int fields, three
    /// strings and one CLinkData.
    /// </summary>
    public class hdRealEvent_Step : IBaseData
    {
        /// <summary>
        /// The ushort fields hold 0 to 65535 and are encoded as ushort.
        /// </summary>
        public ushort                   m_indexRealEvent                = 0;
        public int                      m_nEventStep                    = 0;
        public int                      m_nStepType                     = 0;
        public ushort                   m_indexTalker                   = 0;
        /// <summary>
        /// These three strings are declared in the middle of the field list but are encoded last.
        /// </summary>
        public string                   m_strMessage                    = string.Empty;
        public string                   m_strResource                   = string.Empty;
        public string                   m_strEmoticon                   = string.Empty;
        public int                      m_nAnswerNumber                 = 0;
        public int                      m_nIsViabvle                    = 0;
        public int                      m_nRewardCost                   = 0;
        public ushort                   m_indexRewardTalker             = 0;
        public ushort                   m_indexRewardGroup              = 0;
        public CLinkData                m_linkRewardGroup               = null;

        public hdRealEvent_Step()
        {
            m_eTable                    = (ushort)GetTalbeType();
            // The link is given this record and a string equal to its field identifier.
            m_linkRewardGroup           = new CLinkData(this, "m_linkRewardGroup");
        }
        public static IBaseData Allocator()
        {
            return new hdRealEvent_Step();
        }
        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_RealEvent_Step;
        }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode(type, ref buffer);
            // All ushort and int fields go first and the three strings last. m_strMessage,
            // m_strResource and m_strEmoticon therefore sit at the end of the record even though
            // they are declared before m_nAnswerNumber.
            buffer.EncodeDecode<ushort>(type, ref m_indexRealEvent);
            buffer.EncodeDecode<int>(type, ref m_nEventStep);
            buffer.EncodeDecode<int>(type, ref m_nStepType);
            buffer.EncodeDecode<ushort>(type, ref m_indexTalker);
            buffer.EncodeDecode<int>(type, ref m_nAnswerNumber);
            buffer.EncodeDecode<int>(type, ref m_nIsViabvle);
            buffer.EncodeDecode<int>(type, ref m_nRewardCost);
            buffer.EncodeDecode<ushort>(type, ref m_indexRewardTalker);
            // The plain ushort m_indexRewardGroup is encoded, while m_linkRewardGroup is not
            // passed to the buffer by this method.
            buffer.EncodeDecode<ushort>(type, ref m_indexRewardGroup);
            buffer.EncodeDecode<string>(type, ref m_strMessage);
            buffer.EncodeDecode<string>(type, ref m_strResource);
            buffer.EncodeDecode<string>(type, ref m_strEmoticon);
        }
    }

    /// <summary>
    /// Record stamped with TTYPE.eData_RealEvent_Talker, holding two ushorts and four ints encoded
    /// in declaration order.
    /// </summary>
    public class hdRealEvent_Talker : IBaseData
    {
        public ushort                   m_indexRealEvent                = 0;
        public ushort                   m_indexTalker                   = 0;
        public int                      m_nTalkerType                   = 0;
        public int                      m_nTalkerParam1                 = 0;
        public int                      m_nTalkerParam2                 = 0;
        public int                      m_nTalkerParam3                 = 0;

        public hdRealEvent_Talker()
        {
            m_eTable                    = (ushort)GetTalbeType();
        }
        public static IBaseData Allocator()
        {
            return new hdRealEvent_Talker();
        }
        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_RealEvent_Talker;
        }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode(type, ref buffer);
            // The two ushort keys come first, then m_nTalkerType and its three int parameters.
            buffer.EncodeDecode<ushort>(type, ref m_indexRealEvent);
            buffer.EncodeDecode<ushort>(type, ref m_indexTalker);
            buffer.EncodeDecode<int>(type, ref m_nTalkerType);
            buffer.EncodeDecode<int>(type, ref m_nTalkerParam1);
            buffer.EncodeDecode<int>(type, ref m_nTalkerParam2);
            buffer.EncodeDecode<int>(type, ref m_nTalkerParam3);
        }
    }

    /// <summary>
    /// Record stamped with TTYPE.eData_Reward, holding five reward ints, an enum, two condition
    /// ints and a message string, encoded in declaration order.
    /// </summary>
    public class hdReward : IBaseData
    {
        public int                      m_nRewardType                   = 0;// 보상 종류.(명시된번호 참조)
        public int                      m_nRewardMethod                 = 0;// 보상 방식.(명시된번호 참조)
        public int                      m_nRewardParam1                 = 0;// 보상 방식 Param1.(명시된번호 참조)
        public int                      m_nRewardParam2                 = 0;// 보상 방식 Param2.(명시된번호 참조)
        public int                      m_nRewardParam3                 = 0;// 보상 방식 Param3.(명시된번호 참조)

        /// <summary>
        /// Has no initializer, so it holds the enum's zero value until decoded.
        /// </summary>
        public eRewardCompetitionType   m_eRewardCompetitionType;
        public int                      m_nConditionParam1              = 0;
        public int                      m_nConditionParam2              = 0;
        public string                   m_strPostMessage                = string.Empty;

        public hdReward()
        {
            m_eTable                    = (ushort)GetTalbeType();
        }

        public static IBaseData Allocator()
        {
            return new hdReward();
        }

        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_Reward;
        }

        /// <summary>
        /// Declared as override public, which C# treats the same as public override.
        /// </summary>
        override public void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode(type, ref buffer);
            buffer.EncodeDecode<int>(type, ref m_nRewardType);
            buffer.EncodeDecode<int>(type, ref m_nRewardMethod);
            buffer.EncodeDecode<int>(type, ref m_nRewardParam1);
            buffer.EncodeDecode<int>(type, ref m_nRewardParam2);
            buffer.EncodeDecode<int>(type, ref m_nRewardParam3);
            // The enum sits between the reward ints and the condition ints and is encoded with its
            // enum type argument.
            buffer.EncodeDecode<eRewardCompetitionType>(type, ref m_eRewardCompetitionType);
            buffer.EncodeDecode<int>(type, ref m_nConditionParam1);
            buffer.EncodeDecode<int>(type, ref m_nConditionParam2);
            // The message string is the last item of the layout.
            buffer.EncodeDecode<string>(type, ref m_strPostMessage);
        }
    }
    
    /// <summary>
    /// Record stamped with TTYPE.eData_RewardGroup, holding a CLinkData and three strings; only the
    /// strings are encoded.
    /// </summary>
    public class hdRewardGroup : IBaseData
    {
        public CLinkData                m_linkReward                    = null;
        public string                   m_strPostMessage                = string.Empty;
        public string                   m_strReasonType                 = string.Empty;
        public string                   m_strReasonDesc                 = string.Empty;

        public hdRewardGroup()
        {
            m_eTable                    = (ushort)GetTalbeType();
            // The link is given this record and a string matching the field identifier, the same
            // way as the other CLinkData members in this file.
            m_linkReward                = new dataCommon.CLinkData(this,"m_linkReward");
        }

        public static IBaseData Allocator()
        {
            return new hdRewardGroup();
        }
        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_RewardGroup;
        }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode(type, ref buffer);
            // Three strings in declaration order after the base step; m_linkReward is not passed
            // to the buffer.
            buffer.EncodeDecode<string>(type, ref m_strPostMessage);
            buffer.EncodeDecode<string>(type, ref m_strReasonType);
            buffer.EncodeDecode<string>(type, ref m_strReasonDesc);
        }

    }

    /// <summary>
    /// Record stamped with TTYPE.eData_RewardMatch, holding a result enum and two ushort indexes.
    /// </summary>
    public class hdRewardMatch : IBaseData
    {
        /// <summary>
        /// Starts at eMatchTeamResult_Invalid rather than the enum's zero value, so an undecoded
        /// instance carries that member.
        /// </summary>
        public eMatchTeamResultType     m_eMatchTeamResultType          = eMatchTeamResultType.eMatchTeamResult_Invalid;
        public ushort                   m_indexCompetition              = 0;
        public ushort                   m_indexRewardGroup              = 0;

        public hdRewardMatch()
        {
            m_eTable                    = (ushort)GetTalbeType();
        }
        public static IBaseData Allocator()
        {
            return new hdRewardMatch();
        }
        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_RewardMatch;
        }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode(type, ref buffer);
            // m_indexCompetition is encoded before m_eMatchTeamResultType, the reverse of
            // declaration order; readers must follow these calls.
            buffer.EncodeDecode<ushort>(type, ref m_indexCompetition);
            buffer.EncodeDecode<eMatchTeamResultType>(type, ref m_eMatchTeamResultType);
            buffer.EncodeDecode<ushort>(type, ref m_indexRewardGroup);
        }
    }
    /// <summary>
    /// Record stamped with TTYPE.eData_RewardMatchFriendly, holding two bytes, a result enum, an
    /// int and a ushort index.
    /// </summary>
    public class hdRewardMatchFriendly : IBaseData
    {
        public byte                     m_isOffer                       = 0;
        /// <summary>
        /// Initialised to eMatchTeamResult_Invalid, as in hdRewardMatch, until a decode sets it.
        /// </summary>
        public eMatchTeamResultType     m_eMatchTeamResultType          = eMatchTeamResultType.eMatchTeamResult_Invalid;
        public byte                     m_byMatchCount                  = 0;
        public int                      m_nRewardMoney                  = 0;
        public ushort                   m_indexRewardGroup              = 0;

        public hdRewardMatchFriendly()
        {
            m_eTable                    = (ushort)GetTalbeType();
        }
        public static IBaseData Allocator()
        {
            return new hdRewardMatchFriendly();
        }
        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_RewardMatchFriendly;
        }
        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode(type, ref buffer);
            buffer.EncodeDecode<byte>(type, ref m_isOffer);
            // m_byMatchCount goes before the enum though declared after it. The full order is
            // m_isOffer, m_byMatchCount, m_eMatchTeamResultType, m_nRewardMoney,
            // m_indexRewardGroup.
            buffer.EncodeDecode<byte>(type, ref m_byMatchCount);
            buffer.EncodeDecode<eMatchTeamResultType>(type, ref m_eMatchTeamResultType);
            buffer.EncodeDecode<int>     (type, ref m_nRewardMoney);
            buffer.EncodeDecode<ushort>(type, ref m_indexRewardGroup);
        }
    }
}
