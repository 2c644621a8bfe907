/*
 * Defines the reward-related IBaseData table rows: rewards, reward groups, match and competition
 * rewards, facility pricing, reward configuration, fame-reset rewards and attendance rewards.
 * Every row sets m_eTable from its static GetTalbeType in the constructor. Each serializes through
 * EncodeDecode in the same steps: base class part, the row's own fields in a fixed call order,
 * OnEncodeDecodeDone, and, on decode only, OnPrepareLinkIDToPointer. Rows that own a CLinkData
 * create it in the constructor and leave it out of the encoded fields. The call order inside each
 * EncodeDecode is the layout, so it must match existing data.
 */
using dataCommon;
using utilCommon;

namespace contentsBase
{
    //=======================================================================================================================//
    //
    //=======================================================================================================================//

    public class hdReward : IBaseData
	{
        /// <summary>
        /// Returns a new, empty row typed as IBaseData, with the table type already set by the
        /// constructor.
        /// </summary>
        public static IBaseData Allocator()
		{
			return new hdReward();
		}
		public static TTYPE GetTalbeType()
		{
            return TTYPE.eData_Reward;
		}

        public int m_nRewardType			    = 0;
        public int m_nRewardMethod              = 0;
        /// <summary>
        /// This class only stores and serializes the three parameter values; nothing here
        /// interprets them.
        /// </summary>
        public int m_nRewardParam1              = 0;
        public int m_nRewardParam2              = 0;
        public int m_nRewardParam3              = 0;
        /// <summary>
        /// No initializer, so a new row holds the enum's zero value until a decode fills it.
        /// </summary>
        public eRewardCompetitionType m_eRewardCompetitionType;
        public int m_nConditionParam1           = 0;
        public int m_nConditionParam2           = 0;
        public string m_strPostMessage          = "";

        public hdReward()
		{
            // Every row class in this file sets its own table type here, before any decode runs.
            m_eTable = (ushort)GetTalbeType();
 		}

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode(type, ref buffer);

            buffer.EncodeDecode(type, ref m_nRewardType);
            buffer.EncodeDecode(type, ref m_nRewardMethod);
            buffer.EncodeDecode(type, ref m_nRewardParam1);
            buffer.EncodeDecode(type, ref m_nRewardParam2);
            buffer.EncodeDecode(type, ref m_nRewardParam3);
            // The enum goes through its own EncodeDecode overload, between the third parameter and
            // the condition values. Its position is fixed by this call order.
            buffer.EncodeDecode(type, ref m_eRewardCompetitionType);
            buffer.EncodeDecode(type, ref m_nConditionParam1);
            buffer.EncodeDecode(type, ref m_nConditionParam2);
            buffer.EncodeDecode(type, ref m_strPostMessage);

            buffer.OnEncodeDecodeDone();

            if (type == eEncodeDecode.eDecode)
            {
                OnPrepareLinkIDToPointer();
            }
        }
	};
    //=======================================================================================================================//
    //
    //=======================================================================================================================//

    public class hdRewardGroup : IBaseData
    {
        public static IBaseData Allocator()
        {
            return new hdRewardGroup();
        }
        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_RewardGroup;
        }

        /// <summary>
        /// Built in the constructor but not serialized. Only the three strings below pass through
        /// EncodeDecode.
        /// </summary>
        public CLinkData m_linkReward       = null;
        public string m_strPostMessage      = "";
        public string m_strReasonType       = "";
        public string m_strReasonDesc       = "";


        public hdRewardGroup()
        {
            m_eTable = (ushort)GetTalbeType();
            m_linkReward = new CLinkData(this, "m_linkReward");
        }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode(type, ref buffer);

            buffer.EncodeDecode(type, ref m_strPostMessage);
            buffer.EncodeDecode(type, ref m_strReasonType);
            buffer.EncodeDecode(type, ref m_strReasonDesc);

            buffer.OnEncodeDecodeDone();

            if (type == eEncodeDecode.eDecode)
            {
                OnPrepareLinkIDToPointer();
            }
        }
    };
    //=======================================================================================================================//
    //
    //=======================================================================================================================//
    public class hdRewardMatch : IBaseData
    {
        public static IBaseData Allocator()
        {
            return new hdRewardMatch();
        }
        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_RewardMatch;
        }

        public ushort m_indexCompetition                                    = 0;
        /// <summary>
        /// Starts as the invalid result type, so a row that was never decoded reads as invalid
        /// rather than as a real result.
        /// </summary>
        public eMatchTeamResultType m_eMatchTeamResultType  = eMatchTeamResultType.eMatchTeamResult_Invalid;
        public ushort m_indexRewardGroup                                    = 0;



        public hdRewardMatch()
        {
            m_eTable = (ushort)GetTalbeType();
        }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode(type, ref buffer);

            // Encodes the competition index, result type and reward group index, in that order.
            // The group is referenced by index, not by a link field.
            buffer.EncodeDecode(type, ref m_indexCompetition);
            buffer.EncodeDecode(type, ref m_eMatchTeamResultType);
            buffer.EncodeDecode(type, ref m_indexRewardGroup);

            buffer.OnEncodeDecodeDone();

            if (type == eEncodeDecode.eDecode)
            {
                OnPrepareLinkIDToPointer();
            }
        }
    };

    //=======================================================================================================================//
    //
    //=======================================================================================================================//
    public class hdRewardCompetition : IBaseData
    {
        public static IBaseData Allocator()
        {
            return new hdRewardCompetition();
        }
        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_RewardCompetition;
        }

        public ushort m_indexCompetition                    = 0;
        /// <summary>
        /// A ushort like the indexes around it, while the rank that follows is a full int.
        /// </summary>
        public ushort m_usFinalStageIdx         = 0;
        public int m_nRankInFinalStage                       = 0;
        public ushort m_indexRewardGroup                    = 0;


        public hdRewardCompetition()
        {
            m_eTable = (ushort)GetTalbeType();
        }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode(type, ref buffer);

            buffer.EncodeDecode(type, ref m_indexCompetition);
            buffer.EncodeDecode(type, ref m_usFinalStageIdx);
            buffer.EncodeDecode(type, ref m_nRankInFinalStage);
            // The reward group index is written last, as in hdRewardMatch, where it also follows
            // the competition-specific fields.
            buffer.EncodeDecode(type, ref m_indexRewardGroup);
            
            buffer.OnEncodeDecodeDone();

            if (type == eEncodeDecode.eDecode)
            {
                OnPrepareLinkIDToPointer();
            }
        }
    };


    //=======================================================================================================================//
    //
    //=======================================================================================================================//
    public class hdAdditionalFacilities : IBaseData
    {
        public static IBaseData Allocator()
        {
            return new hdAdditionalFacilities();
        }

        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_AdditionalFacilities;
        }

        /// <summary>
        /// Declared as a byte despite its prefix, so it goes through the byte overload of
        /// EncodeDecode.
        /// </summary>
        public byte m_nFacilitiesLevel                                  = 0;
        public int m_nUnitPrice                                            = 0;
        /// <summary>
        /// A min/max pair of bytes. It is created here so that its two members can be passed by ref
        /// during encode and decode.
        /// </summary>
        public T_BOUNDARY<byte> m_byUsePercent             = new T_BOUNDARY<byte>();

        public hdAdditionalFacilities()
        {
            m_eTable = (ushort)GetTalbeType();
        }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode(type, ref buffer);

            buffer.EncodeDecode(type, ref m_nFacilitiesLevel);
            buffer.EncodeDecode(type, ref m_nUnitPrice);
            // The boundary is not encoded as one value. Its minimum and maximum go out as two
            // separate byte fields, minimum first.
            buffer.EncodeDecode(type, ref m_byUsePercent.boundaryMin);
            buffer.EncodeDecode(type, ref m_byUsePercent.boundaryMax);

            buffer.OnEncodeDecodeDone();

            if (type == eEncodeDecode.eDecode)
            {
                OnPrepareLinkIDToPointer();
            }
        }
    }
    //=======================================================================================================================//
    //
    //=======================================================================================================================//

    public class hdRewardConfig : IBaseData
	{
        public static IBaseData Allocator()
		{
			return new hdRewardConfig();
		}
		public static TTYPE GetTalbeType()
		{
            return TTYPE.eData_RewardConfig;
		}

        public string m_strRewardName           = "";
        /// <summary>
        /// No initializer, so it holds the enum's zero value until decoded.
        /// </summary>
        public eRewardType m_eRewardType;
        public string m_strDesc                 = "";
        public byte m_byIsPost                  = 0;
        public byte m_byIsReceiveAll            = 0;

        public hdRewardConfig()
		{
            m_eTable = (ushort)GetTalbeType();
        }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode(type, ref buffer);

            buffer.EncodeDecode(type, ref m_strRewardName);
            buffer.EncodeDecode(type, ref m_eRewardType);
            buffer.EncodeDecode(type, ref m_strDesc);
            buffer.EncodeDecode(type, ref m_byIsPost);
            buffer.EncodeDecode(type, ref m_byIsReceiveAll);

            buffer.OnEncodeDecodeDone();

            if (type == eEncodeDecode.eDecode)
            {
                OnPrepareLinkIDToPointer();
            }
        }
	};

    //=======================================================================================================================//
    //
    //=======================================================================================================================//
    public class hdRewardTeamFameReset : IBaseData
    {
        public static IBaseData Allocator()
        {
            return new hdRewardTeamFameReset();
        }

        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_Reward_TeamFameReset;
        }

        /// <summary>
        /// Begin and end fame are stored and encoded as two separate ushorts, begin first.
        /// </summary>
        public ushort m_usBeginFame = 0;
        public ushort m_usEndFame = 0;
        public CLinkData m_linkShopGoods = null;

        public hdRewardTeamFameReset()
        {
            m_eTable = (ushort)GetTalbeType();
            // The shop goods link is constructed here but never written; only the two fame values
            // are encoded.
            m_linkShopGoods = new CLinkData(this, "m_linkShopGoods");
        }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode(type, ref buffer);

            buffer.EncodeDecode(type, ref m_usBeginFame);
            buffer.EncodeDecode(type, ref m_usEndFame);

            buffer.OnEncodeDecodeDone();

            if (type == eEncodeDecode.eDecode)
            {
                OnPrepareLinkIDToPointer();
            }
        }
    }

    public class hdRewardAttendance : IBaseData
    {
        public static IBaseData Allocator()
        {
            return new hdRewardAttendance();
        }

        public static TTYPE GetTalbeType()
        {
            return TTYPE.eData_RewardAttendance;
        }

        public ushort m_usAccAttendance = 0;
        public int m_nFund = 0;
        public int m_nCash = 0;
        /// <summary>
        /// Shop goods are referenced by a plain ushort index rather than a CLinkData, so the index
        /// is encoded like the fund and cash amounts.
        /// </summary>
        public ushort m_indexProtoShopGoods = 0;

        public hdRewardAttendance()
        {
            m_eTable = (ushort)GetTalbeType();
        }

        public override void EncodeDecode(eEncodeDecode type, ref utilEncodeDecodeBuffer buffer)
        {
            base.EncodeDecode(type, ref buffer);

            buffer.EncodeDecode(type, ref m_usAccAttendance);
            buffer.EncodeDecode(type, ref m_nFund);
            buffer.EncodeDecode(type, ref m_nCash);
            buffer.EncodeDecode(type, ref m_indexProtoShopGoods);

            buffer.OnEncodeDecodeDone();

            if (type == eEncodeDecode.eDecode)
            {
                // Called after decode as in every other row here, even though this class declares
                // no link fields of its own.
                OnPrepareLinkIDToPointer();
            }
        }
    }
}
