/*
 * Holds one received mail entry and picks the subclass that knows how to read its reward payload.
 * A caller gets an instance from Allocator by reward type, then calls Parsing with the server post
 * record. Subclasses store that record in m_stPostInfo and fill the display fields: message key,
 * reward value text, icon name and, for money, dicItemDataList. The getters read from m_stPostInfo
 * and return Invalid or null until a record has been stored. RewardReason turns a reward reason
 * into a localisation key string, but only while dicItemDataList is still empty.
 */
using System;
using System.Collections.Generic;
using contentsBase;

namespace appCommon
{
	/// <summary>
	/// 메일 기본 데이터 베이스 힌트 타입은 그대로 사용
	/// </summary>
	public class CMailData
	{
		/// <summary>
		/// Server post record. It stays null until a subclass's Parsing stores it, which is what
		/// the getters below check.
		/// </summary>
		public T_stPostInfo m_stPostInfo = null;

		/// <summary>
		/// Text shown as the reward amount or name, such as a formatted fund or a player name.
		/// </summary>
		public string m_strRewardValue = string.Empty;
		public int m_nItemCount = 0;
		public long m_lBonusMoney = 0; //보상으로 받은돈
		public long m_IBonusGold = 0; //보상으로 받은코인

		public int m_nShopGoodIndex = 0; //구매한 상품 아이템 index
		public eShopGoodsType m_eShopGoodsType = eShopGoodsType.eShopGoodsType_Cash; //구매한 상품 타입

		public bool m_flagGetItem = false;
		/// <summary>
		/// Message text, usually one or more "$KeyString:" keys joined together for later
		/// localisation.
		/// </summary>
		public string m_strMessage = string.Empty;
		public string m_strIconName = string.Empty;
        public string m_strPackageText = string.Empty;
        /// <summary>
        /// Reward items keyed by slot. RewardReason treats a non-empty dictionary as already filled
        /// and leaves the message alone.
        /// </summary>
        public Dictionary<int, ItemDataInfo> dicItemDataList = new Dictionary<int, ItemDataInfo>();

		//---------------------------------------------------
		public CMailData()
		{

		}

		/// <summary>
		/// Returns a new subclass for reward types that carry a parseable payload and null for the
		/// rest. It also returns null for Invalid and, after logging an error, for values outside
		/// the listed cases. Item and ShopGoods both get CMailDataShopGoods. The caller must check
		/// for null before calling Parsing.
		/// </summary>
		public static CMailData Allocator( eRewardType type )
		{
			switch ( type )
			{
			case eRewardType.eRewardType_Invalid: return null;
			case eRewardType.eRewardType_Money: return new CMailDataMoney();
			case eRewardType.eRewardType_Item: return new CMailDataShopGoods();
			case eRewardType.eRewardType_Stamina: return null;
			case eRewardType.eRewardType_Ability: return null;
			case eRewardType.eRewardType_Fans: return null;
			case eRewardType.eRewardType_Injury: return null;
			case eRewardType.eRewardType_Satisfaction: return null;
			case eRewardType.eRewardType_TeamFame: return null;
			case eRewardType.eRewardType_InformationCapability: return null;
			case eRewardType.eRewardType_TeamExp: return null;
			case eRewardType.eRewardType_ScoutPlayer: return new CMailDataScoutPlayer();
			case eRewardType.eRewardType_Scout_CoolTime: return null;
			case eRewardType.eRewardType_Trial_CoolTime: return null;
			case eRewardType.eRewardType_PlayerInformation: return null; 					
			case eRewardType.eRewardType_ExpLevelExperience: return null;
			case eRewardType.eRewardType_FAPlayer: return new CMailDataFAPlayer();
			case eRewardType.eRewardType_MarketPlayer: return new CMailDataMarketPlayer();
			case eRewardType.eRewardType_ShopGoods: return new CMailDataShopGoods();
			case eRewardType.eRewardType_Cash: return new CMailDataCash();
			case eRewardType.eRewardType_GM_Player: return new CMailDataGMPlayer();
			case eRewardType.eRewardType_MultiTradePlayer: return new CMailDataMultiTradePlayer();
			default:
				{
					appLog.LogError( "eRewardType에 값이 잘못들어갔습니다." + type );
				}
				break;
			}
			return null;
		}

		/// <summary>
		/// Reads the reward type from the stored post record and falls back to Invalid, so it can
		/// be called before Parsing.
		/// </summary>
		public eRewardType GetPostRewardType()
		{
			if ( m_stPostInfo == null )
			{
				return eRewardType.eRewardType_Invalid;
			}
			return m_stPostInfo.m_eRewardType;
		}

		/// <summary>
		/// Returns m_datePopDate of the stored record, or null before Parsing has stored one.
		/// </summary>
		public T_MINIDATETIME GetDatePop()
		{
			if ( m_stPostInfo == null )
				return null;
			return m_stPostInfo.m_datePopDate;
		}
		
		/// <summary>
		/// Returns m_datePushDate of the stored record, or null before Parsing has stored one.
		/// </summary>
		public T_MINIDATETIME GetDatePush()
		{
			if ( m_stPostInfo == null )
				return null;
			return m_stPostInfo.m_datePushDate;
		}

		/// <summary>
		/// The base version accepts any record without storing it, so m_stPostInfo stays null and
		/// the getters report Invalid or null. Subclasses override it to store the record and read
		/// its XML.
		/// </summary>
		public virtual bool Parsing( T_stPostInfo info )
		{
			return true;
		}

        /// <summary>
        /// Sets m_strMessage from the reason only when dicItemDataList is empty; once items are
        /// present, the existing message is kept. iValue is not read here.
        /// </summary>
        public virtual void RewardReason( eRewardReason eReason, Int64 iValue = 0 )
		{
			bool isUpdate = false;
			if ( dicItemDataList.Count == 0 )
			{
				isUpdate = true;
			}

			if ( isUpdate )
			{
				switch ( eReason )
				{
				case eRewardReason.eRewardReason_FA_ReturnPrice:				m_strMessage = "$KeyString:UI_TEXT_menu_33 $KeyString:UI_MatchAnalysis_Player_43"; break;
				case eRewardReason.eRewardReason_TradeMarket_ReturnPrice:		m_strMessage = "$KeyString:UI_TRANSFER_list_10 $KeyString:UI_MatchAnalysis_Player_43"; break;
				case eRewardReason.eRewardReason_TradeMarket_SuccessfulPrice:	m_strMessage = "$KeyString:UI_AddList_22$KeyString:UI_Market_Money_1"; break;
				case eRewardReason.eRewardReason_Scout_ReturnPrice:				m_strMessage = "$KeyString:UI_Friend_menu_6 $KeyString:UI_MatchAnalysis_Player_43"; break;
				case eRewardReason.eRewardReason_Present:						m_strMessage = "$KeyString:UI_REWARD_PRESENT_1"; break;
				case eRewardReason.eRewardReason_WorldcupCoach_Return:			m_strMessage = "$KeyString:UI_REWARD_world_5"; break;
				case eRewardReason.eRewardReason_MatchBetting:					m_strMessage = "$KeyString:UI_REWARD_batting_1"; break;
                case eRewardReason.eRewardReason_Login_Worldcup_HostNation:     m_strMessage = "$KeyString:UI_REWARD_HOST_1"; break;
                case eRewardReason.eRewardReason_Login_Worldcup_Winner:         m_strMessage = "$KeyString:UI_REWARD_WINNING_1"; break;
                case eRewardReason.eRewardReason_Login_Worldcup_Betting:        m_strMessage = "$KeyString:UI_REWARD_SUPPORT_1"; break;
				// InitFame leaves m_strMessage as it was.
				case eRewardReason.eRewardReason_InitFame:						break;
				case eRewardReason.eRewardReason_Interview:						m_strMessage = "$KeyString:UI_REWARD_MEETING_1"; break;
				case eRewardReason.eRewardReason_TeamLevelup:					m_strMessage = "$KeyString:UI_LevelUP_box_1"; break;
				case eRewardReason.eRewardReason_Recommand:						m_strMessage = "$KeyString:UI_Recommend_menu_3$KeyString:UI_reward_Gameend_12"; break;
				case eRewardReason.eRewardReason_Login:							m_strMessage = "$KeyString:UI_loginevent_pop_1"; break;
				case eRewardReason.eRewardReason_MatchResult:					m_strMessage = "$KeyString:Present_game_1"; break;
				case eRewardReason.eRewardReason_PlayerRetirement:				m_strMessage = "$KeyString:UI_REWARD_retire_1"; break;
				case eRewardReason.eRewardReason_InvitedFacebook:				m_strMessage = "$KeyString:UI_REWARD_SNS_1"; break;
				case eRewardReason.eRewardReason_Attendance:					m_strMessage = "$KeyString:UI_REWARD_LOGIN_1"; break;
				case eRewardReason.eRewardReason_GM:							m_strMessage = "$KeyString:service_Reward_title_1"; break;
				case eRewardReason.eRewardReason_Shop:							m_strMessage = "$KeyString:UI_TEXT_menu_32"; break;
				case eRewardReason.eRewardReason_Return_Dormant:				m_strMessage = "$KeyString:UI_REWARD_return_1"; break;
				case eRewardReason.eRewardReason_Fenvirio_OfferWall:				m_strMessage = "$KeyString:UI_OfferWall_2"; break;
				case eRewardReason.eRewardReason_MultiTrade_SuccessMoney: 		m_strMessage = "$KeyString:UI_Multiplayer_select_1"; break;

				case eRewardReason.eRewardReason_Player_Remove:					m_strMessage = "$KeyString:UI_Market_Money_1"; break;
				case eRewardReason.eRewardReason_Sponsor_SelectMoney:			m_strMessage = "$KeyString:UI_Sponsor_ui_3"; break;
				case eRewardReason.eRewardReason_Sponsor_SeasonMoney:			m_strMessage = "$KeyString:UI_Sponsor_Reward_1"; break;
                case eRewardReason.eRewardReason_Sponsor_RewardMoney:			m_strMessage = "$KeyString:UI_Sponsor_Reward_2"; break;
                case eRewardReason.eRewardReason_Sponsor_RewardQuestMoney:		m_strMessage = "$KeyString:UI_Google_ui_1"; break;
				case eRewardReason.eRewardReason_Sponsor_Reward:				m_strMessage = "$KeyString:UI_Sponsor_Reward_1"; break;

				case eRewardReason.eRewardReason_SingleTour_League_Clear_Reward:			m_strMessage = "$KeyString:UI_WorldTour_Main_30"; break;
				case eRewardReason.eRewardReason_SingleTour_Difficulty_Clear_Reward:		m_strMessage = "$KeyString:UI_WorldTour_Main_32"; break;
				case eRewardReason.eRewardReason_SingleTour_MatchResult:					m_strMessage = "$KeyString:UI_WorldTour_Main_31"; break;
				case eRewardReason.eRewardReason_SingleTour_All_Clear_Reward:				m_strMessage = "$KeyString:UI_WorldTour_Main_32"; break;

				// An unlisted reason falls back to its enum name as the message, so some text is
				// still shown, and is logged as an error.
				default:
					m_strMessage = eReason.ToString();
					appLog.LogError( "reasonType에 정의되지 않은 값 입니다. : " + m_strMessage );
					break;
				}
			}
		}
	}
}
