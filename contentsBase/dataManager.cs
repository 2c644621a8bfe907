/*
 * Acts as the game's data manager on top of dataMethod. Initialize fills the inherited m_mapAlloc
 * with one allocator per table type id and registers packet field aliases in packetVector, so rows
 * and packet members can later be built by table id or by type name. Once tables are loaded,
 * SetLocale copies one language table's rows into a key-to-message map that ToLocal reads, and
 * SetConfigValue copies the config table into a name-keyed map that GetConfigValue reads. Both
 * copies need GetTableData to already return the loaded table, so loading must come before them;
 * Clear and UnInitialize empty the string map.
 */
using System;
using System.Collections.Generic;

using netCommon;
using utilCommon;
using dataCommon;

namespace contentsBase
{
    /// <summary>
    /// Table ids are treated as ushort values whose high byte is a table group; IsLanguageTable and
    /// SetLocale both rely on that split to recognise string tables.
    /// </summary>
    public class dataManager : dataMethod
    {
        /// <summary>
        /// Localized text for the locale chosen by SetLocale, keyed by the string row's m_strKey
        /// with the ToLocal tag included. It stays empty until SetLocale succeeds and is emptied
        /// again by Clear and UnInitialize.
        /// </summary>
        private Dictionary<string, string> m_mapStringTable = new Dictionary<string, string>();
        /// <summary>
        /// Config rows keyed by m_strName, filled by SetConfigValue and read by GetConfigValue. It
        /// holds the row objects themselves, so GetConfigValue reads m_fValue from them on every
        /// call.
        /// </summary>
        private Dictionary<string, hdConfigValue> m_mapConfigTable = new Dictionary<string, hdConfigValue>();

        //!< 데이터 버전
        private const long theVersionBaseDataNumber = 201404091917;
        /// <summary>
        /// Returns the fixed data version constant above, overriding the base so this manager
        /// reports its own number.
        /// </summary>
        public override long GetVersion() { return theVersionBaseDataNumber; }

        /// <summary>
        /// Must run before any table row or packet member is built from a type id or alias, because
        /// the lookups it fills are where those ids and names are tied to allocators. Each table
        /// class supplies its own id through GetTalbeType, cast to ushort as the map key, so two
        /// classes reporting the same id would compete for one key.
        /// </summary>
        public override void Initialize()
        {
            #region Data - 테이블별 Allocator

            m_mapAlloc.Add((ushort)hdTeam.GetTalbeType(), hdTeam.Allocator);
            m_mapAlloc.Add((ushort)hdTeamName.GetTalbeType(), hdTeamName.Allocator);
            m_mapAlloc.Add((ushort)hdPlayer.GetTalbeType(), hdPlayer.Allocator);
            m_mapAlloc.Add((ushort)hdNation.GetTalbeType(), hdNation.Allocator);
            m_mapAlloc.Add((ushort)hdNationClub.GetTalbeType(), hdNationClub.Allocator);
            m_mapAlloc.Add((ushort)hdPosition.GetTalbeType(), hdPosition.Allocator);
            m_mapAlloc.Add((ushort)hdPositionRelation.GetTalbeType(), hdPositionRelation.Allocator);
            m_mapAlloc.Add((ushort)hdVirtualPlayerName.GetTalbeType(), hdVirtualPlayerName.Allocator);
            m_mapAlloc.Add((ushort)hdVirtualPlayerImg.GetTalbeType(), hdVirtualPlayerImg.Allocator);
            m_mapAlloc.Add((ushort)hdLicensePlayer.GetTalbeType(), hdLicensePlayer.Allocator);
            m_mapAlloc.Add((ushort)hdPlayerExp.GetTalbeType(), hdPlayerExp.Allocator);
            m_mapAlloc.Add((ushort)hdPlayerFirstnames.GetTalbeType(), hdPlayerFirstnames.Allocator);
            m_mapAlloc.Add((ushort)hdPlayerSurnames.GetTalbeType(), hdPlayerSurnames.Allocator);
            m_mapAlloc.Add((ushort)hdCreatePlayerCount.GetTalbeType(), hdCreatePlayerCount.Allocator);
            m_mapAlloc.Add((ushort)hdConfig_CreatePlayer.GetTalbeType(), hdConfig_CreatePlayer.Allocator);
            m_mapAlloc.Add((ushort)hdConfig_Trial.GetTalbeType(), hdConfig_Trial.Allocator);
            m_mapAlloc.Add((ushort)hdAdvertisement.GetTalbeType(), hdAdvertisement.Allocator);
            // SetLocale accepts a table only if its id's high byte matches eData_String's, and it
            // casts every row to hdString, so each language table registered here must meet both
            // conditions to be selectable.
            m_mapAlloc.Add((ushort)hdStringKorean.GetTalbeType(), hdStringKorean.Allocator);
            m_mapAlloc.Add((ushort)hdStringChinese.GetTalbeType(), hdStringChinese.Allocator);
            m_mapAlloc.Add((ushort)hdStringEnglish.GetTalbeType(), hdStringEnglish.Allocator);
            m_mapAlloc.Add((ushort)hdStringSpanish.GetTalbeType(), hdStringSpanish.Allocator);
            m_mapAlloc.Add((ushort)hdStringArabic.GetTalbeType(), hdStringArabic.Allocator);
            m_mapAlloc.Add((ushort)hdStringFinnish.GetTalbeType(), hdStringFinnish.Allocator);
            m_mapAlloc.Add((ushort)hdStringFrench.GetTalbeType(), hdStringFrench.Allocator);
            m_mapAlloc.Add((ushort)hdStringGerman.GetTalbeType(), hdStringGerman.Allocator);
            m_mapAlloc.Add((ushort)hdStringGreek.GetTalbeType(), hdStringGreek.Allocator);
            m_mapAlloc.Add((ushort)hdStringNorwegian.GetTalbeType(), hdStringNorwegian.Allocator);
            m_mapAlloc.Add((ushort)hdStringPortugeuse_Brazil.GetTalbeType(), hdStringPortugeuse_Brazil.Allocator);
            m_mapAlloc.Add((ushort)hdStringRussian.GetTalbeType(), hdStringRussian.Allocator);
            m_mapAlloc.Add((ushort)hdStringSwedish.GetTalbeType(), hdStringSwedish.Allocator);
            m_mapAlloc.Add((ushort)hdStringCzech.GetTalbeType(), hdStringCzech.Allocator);
            m_mapAlloc.Add((ushort)hdStringDanish.GetTalbeType(), hdStringDanish.Allocator);
            m_mapAlloc.Add((ushort)hdStringDutch.GetTalbeType(), hdStringDutch.Allocator);
            m_mapAlloc.Add((ushort)hdStringHungarian.GetTalbeType(), hdStringHungarian.Allocator);
            m_mapAlloc.Add((ushort)hdStringIndonesia.GetTalbeType(), hdStringIndonesia.Allocator);
            m_mapAlloc.Add((ushort)hdStringItalian.GetTalbeType(), hdStringItalian.Allocator);
            m_mapAlloc.Add((ushort)hdStringMalaysia.GetTalbeType(), hdStringMalaysia.Allocator);
            m_mapAlloc.Add((ushort)hdStringPolish.GetTalbeType(), hdStringPolish.Allocator);
            m_mapAlloc.Add((ushort)hdStringRomanian.GetTalbeType(), hdStringRomanian.Allocator);
            m_mapAlloc.Add((ushort)hdStringThailand.GetTalbeType(), hdStringThailand.Allocator);
            m_mapAlloc.Add((ushort)hdStringTurkish.GetTalbeType(), hdStringTurkish.Allocator);
            m_mapAlloc.Add((ushort)hdStringVietnam.GetTalbeType(), hdStringVietnam.Allocator);
            m_mapAlloc.Add((ushort)hdStringChinese_Traditional.GetTalbeType(), hdStringChinese_Traditional.Allocator);
            m_mapAlloc.Add((ushort)hdStringLanguage.GetTalbeType(), hdStringLanguage.Allocator);
            m_mapAlloc.Add((ushort)hdFilterSpecialChar.GetTalbeType(), hdFilterSpecialChar.Allocator);
            m_mapAlloc.Add((ushort)hdPlayerGrade.GetTalbeType(), hdPlayerGrade.Allocator);
            m_mapAlloc.Add((ushort)hdPlayerGradeTal.GetTalbeType(), hdPlayerGradeTal.Allocator);
            m_mapAlloc.Add((ushort)hdPlayerInjury.GetTalbeType(), hdPlayerInjury.Allocator);
            m_mapAlloc.Add((ushort)hdPlayerInjuryGroup.GetTalbeType(), hdPlayerInjuryGroup.Allocator);
            m_mapAlloc.Add((ushort)hdPlayerSatisfaction.GetTalbeType(), hdPlayerSatisfaction.Allocator);
            m_mapAlloc.Add((ushort)hdPlayerSatisfactionGrade.GetTalbeType(), hdPlayerSatisfactionGrade.Allocator);
            m_mapAlloc.Add((ushort)hdPlayerSatisfactionRecovery.GetTalbeType(), hdPlayerSatisfactionRecovery.Allocator);
            m_mapAlloc.Add((ushort)hdPlayerStaminaGrade.GetTalbeType(), hdPlayerStaminaGrade.Allocator);
            m_mapAlloc.Add((ushort)hdRealEvent_Event.GetTalbeType(), hdRealEvent_Event.Allocator);
            m_mapAlloc.Add((ushort)hdRealEvent_Step.GetTalbeType(), hdRealEvent_Step.Allocator);
            m_mapAlloc.Add((ushort)hdRealEvent_Talker.GetTalbeType(), hdRealEvent_Talker.Allocator);
            m_mapAlloc.Add((ushort)hdReward.GetTalbeType(), hdReward.Allocator);
            m_mapAlloc.Add((ushort)hdRewardGroup.GetTalbeType(), hdRewardGroup.Allocator);
            m_mapAlloc.Add((ushort)hdRewardCompetition.GetTalbeType(), hdRewardCompetition.Allocator);
            m_mapAlloc.Add((ushort)hdRewardMatch.GetTalbeType(), hdRewardMatch.Allocator);
            m_mapAlloc.Add((ushort)hdAdditionalFacilities.GetTalbeType(), hdAdditionalFacilities.Allocator);
            m_mapAlloc.Add((ushort)hdRewardConfig.GetTalbeType(), hdRewardConfig.Allocator);
            m_mapAlloc.Add((ushort)hdRewardTeamFameReset.GetTalbeType(), hdRewardTeamFameReset.Allocator);
            m_mapAlloc.Add((ushort)hdRewardRecommand.GetTalbeType(), hdRewardRecommand.Allocator);
            m_mapAlloc.Add((ushort)hdRewardAttendance.GetTalbeType(), hdRewardAttendance.Allocator);
            // SetConfigValue reads this table through TTYPE.eData_Config_Value and casts its rows
            // to hdConfigValue, so this class's id and that enum value must agree.
            m_mapAlloc.Add((ushort)hdConfigValue.GetTalbeType(), hdConfigValue.Allocator);
            m_mapAlloc.Add((ushort)hdCompetiton.GetTalbeType(), hdCompetiton.Allocator);
            m_mapAlloc.Add((ushort)hdCompetitonStage.GetTalbeType(), hdCompetitonStage.Allocator);
            m_mapAlloc.Add((ushort)hdCompetitonStageTime.GetTalbeType(), hdCompetitonStageTime.Allocator);
            m_mapAlloc.Add((ushort)hdCompetitonStageNextT.GetTalbeType(), hdCompetitonStageNextT.Allocator);
            m_mapAlloc.Add((ushort)hdCompetitonUpDown.GetTalbeType(), hdCompetitonUpDown.Allocator);
            m_mapAlloc.Add((ushort)hdCompetitonDivision2Competition.GetTalbeType(), hdCompetitonDivision2Competition.Allocator);
            m_mapAlloc.Add((ushort)hdCompetitonRankPoint.GetTalbeType(), hdCompetitonRankPoint.Allocator);
            m_mapAlloc.Add((ushort)hdWorldcupTime.GetTalbeType(), hdWorldcupTime.Allocator);
            m_mapAlloc.Add((ushort)hdCompetitionStageRoundTime.GetTalbeType(), hdCompetitionStageRoundTime.Allocator);
            m_mapAlloc.Add((ushort)hdAuction.GetTalbeType(), hdAuction.Allocator);
            m_mapAlloc.Add((ushort)hdAuctionTimes.GetTalbeType(), hdAuctionTimes.Allocator);
            m_mapAlloc.Add((ushort)hdScoutRegion.GetTalbeType(), hdScoutRegion.Allocator);
            m_mapAlloc.Add((ushort)hdScoutRegionGroup.GetTalbeType(), hdScoutRegionGroup.Allocator);
            m_mapAlloc.Add((ushort)hdScoutFindInformation.GetTalbeType(), hdScoutFindInformation.Allocator);
            m_mapAlloc.Add((ushort)hdScoutDistAbPlayer.GetTalbeType(), hdScoutDistAbPlayer.Allocator);
            m_mapAlloc.Add((ushort)hdTraining_Formula.GetTalbeType(), hdTraining_Formula.Allocator);
            m_mapAlloc.Add((ushort)hdTraining_Abil.GetTalbeType(), hdTraining_Abil.Allocator);
            m_mapAlloc.Add((ushort)hdTactcis_Team.GetTalbeType(), hdTactcis_Team.Allocator);
            m_mapAlloc.Add((ushort)hdTactcis_Player.GetTalbeType(), hdTactcis_Player.Allocator);
            m_mapAlloc.Add((ushort)hdTactcis_Formation.GetTalbeType(), hdTactcis_Formation.Allocator);
            m_mapAlloc.Add((ushort)hdTextBroadCast.GetTalbeType(), hdTextBroadCast.Allocator);
            m_mapAlloc.Add((ushort)hdColorMatchSetting.GetTalbeType(), hdColorMatchSetting.Allocator);
            m_mapAlloc.Add((ushort)hdColorUniform.GetTalbeType(), hdColorUniform.Allocator);
            m_mapAlloc.Add((ushort)hdInterview.GetTalbeType(), hdInterview.Allocator);
            m_mapAlloc.Add((ushort)hdInterviewStep.GetTalbeType(), hdInterviewStep.Allocator);
            m_mapAlloc.Add((ushort)hdUniform.GetTalbeType(), hdUniform.Allocator);
            m_mapAlloc.Add((ushort)hdEmblem.GetTalbeType(), hdEmblem.Allocator);
            m_mapAlloc.Add((ushort)hdEffect.GetTalbeType(), hdEffect.Allocator);
            m_mapAlloc.Add((ushort)hdSkill.GetTalbeType(), hdSkill.Allocator);
            m_mapAlloc.Add((ushort)hdSkillManagerAttribute.GetTalbeType(), hdSkillManagerAttribute.Allocator);
            m_mapAlloc.Add((ushort)hdTeamLevelExp.GetTalbeType(), hdTeamLevelExp.Allocator);
            m_mapAlloc.Add((ushort)hdTeamLevelPopText.GetTalbeType(), hdTeamLevelPopText.Allocator);
            m_mapAlloc.Add((ushort)hdFameConst.GetTalbeType(), hdFameConst.Allocator);
            m_mapAlloc.Add((ushort)hdFameGrade.GetTalbeType(), hdFameGrade.Allocator);
            m_mapAlloc.Add((ushort)hdMarket_PlayerGrade_Cash.GetTalbeType(), hdMarket_PlayerGrade_Cash.Allocator);
            m_mapAlloc.Add((ushort)hdItem.GetTalbeType(), hdItem.Allocator);
            m_mapAlloc.Add((ushort)hdItemInvenCategory.GetTalbeType(), hdItemInvenCategory.Allocator);
            m_mapAlloc.Add((ushort)hdShopGoods.GetTalbeType(), hdShopGoods.Allocator);
            m_mapAlloc.Add((ushort)hdShopCategory.GetTalbeType(), hdShopCategory.Allocator);
            m_mapAlloc.Add((ushort)hdShopGoodsElement.GetTalbeType(), hdShopGoodsElement.Allocator);
            m_mapAlloc.Add((ushort)hdShopGoodsDisplay.GetTalbeType(), hdShopGoodsDisplay.Allocator);
            m_mapAlloc.Add((ushort)hdItemRandomPlayer.GetTalbeType(), hdItemRandomPlayer.Allocator);
            m_mapAlloc.Add((ushort)hdShopGoodsProductId.GetTalbeType(), hdShopGoodsProductId.Allocator);
            m_mapAlloc.Add((ushort)hdCashUse.GetTalbeType(), hdCashUse.Allocator);
            m_mapAlloc.Add((ushort)hdTeamColor.GetTalbeType(), hdTeamColor.Allocator);
            m_mapAlloc.Add((ushort)hdPlayerSkillAbility.GetTalbeType(), hdPlayerSkillAbility.Allocator);
            m_mapAlloc.Add((ushort)hdPlayerSkillSlot.GetTalbeType(), hdPlayerSkillSlot.Allocator);
            m_mapAlloc.Add((ushort)hdPlayerSkillLarnRate.GetTalbeType(), hdPlayerSkillLarnRate.Allocator);
            m_mapAlloc.Add((ushort)hdPlayerSkillLevelUp.GetTalbeType(), hdPlayerSkillLevelUp.Allocator);
            // The tables of the newer client.
            m_mapAlloc.Add((ushort)hdAbilExpand.GetTalbeType(), hdAbilExpand.Allocator);
            m_mapAlloc.Add((ushort)hdFriendlyMatchTeamFame.GetTalbeType(), hdFriendlyMatchTeamFame.Allocator);
            m_mapAlloc.Add((ushort)hdMegaPhoneCondition.GetTalbeType(), hdMegaPhoneCondition.Allocator);
            m_mapAlloc.Add((ushort)hdMegaPhoneOnOff.GetTalbeType(), hdMegaPhoneOnOff.Allocator);
            m_mapAlloc.Add((ushort)hdMultiTrade_Age.GetTalbeType(), hdMultiTrade_Age.Allocator);
            m_mapAlloc.Add((ushort)hdMultiTrade_Grade.GetTalbeType(), hdMultiTrade_Grade.Allocator);
            m_mapAlloc.Add((ushort)hdMultiTrade_Money.GetTalbeType(), hdMultiTrade_Money.Allocator);
            m_mapAlloc.Add((ushort)hdMultiTrade_Reward.GetTalbeType(), hdMultiTrade_Reward.Allocator);
            m_mapAlloc.Add((ushort)hdOfferWall.GetTalbeType(), hdOfferWall.Allocator);
            m_mapAlloc.Add((ushort)hdPosExpand.GetTalbeType(), hdPosExpand.Allocator);
            m_mapAlloc.Add((ushort)hdRewardInviteFacebook.GetTalbeType(), hdRewardInviteFacebook.Allocator);
            m_mapAlloc.Add((ushort)hdRewardMatchFriendly.GetTalbeType(), hdRewardMatchFriendly.Allocator);
            m_mapAlloc.Add((ushort)hdRewardPlayeRetirement.GetTalbeType(), hdRewardPlayeRetirement.Allocator);
            m_mapAlloc.Add((ushort)hdScout_SeasonInfo.GetTalbeType(), hdScout_SeasonInfo.Allocator);
            m_mapAlloc.Add((ushort)hdSingleTourDifficulty.GetTalbeType(), hdSingleTourDifficulty.Allocator);
            m_mapAlloc.Add((ushort)hdSingleTourLeague.GetTalbeType(), hdSingleTourLeague.Allocator);
            m_mapAlloc.Add((ushort)hdSingleTourResultReward.GetTalbeType(), hdSingleTourResultReward.Allocator);
            m_mapAlloc.Add((ushort)hdSingleTourRewardTable.GetTalbeType(), hdSingleTourRewardTable.Allocator);
            m_mapAlloc.Add((ushort)hdSingleTourTeam.GetTalbeType(), hdSingleTourTeam.Allocator);
            m_mapAlloc.Add((ushort)hdSingleTourWinnerRank.GetTalbeType(), hdSingleTourWinnerRank.Allocator);
            m_mapAlloc.Add((ushort)hdSponsorColor.GetTalbeType(), hdSponsorColor.Allocator);
            m_mapAlloc.Add((ushort)hdSponsorMission.GetTalbeType(), hdSponsorMission.Allocator);
            m_mapAlloc.Add((ushort)hdSponsorMissionNum.GetTalbeType(), hdSponsorMissionNum.Allocator);
            m_mapAlloc.Add((ushort)hdSponsorOrder.GetTalbeType(), hdSponsorOrder.Allocator);
            m_mapAlloc.Add((ushort)hdSponsorSeasongoal.GetTalbeType(), hdSponsorSeasongoal.Allocator);
            m_mapAlloc.Add((ushort)hdSponsorSponsor.GetTalbeType(), hdSponsorSponsor.Allocator);
            m_mapAlloc.Add((ushort)hdStringJapanese.GetTalbeType(), hdStringJapanese.Allocator);
            m_mapAlloc.Add((ushort)hdTactcis_AutoFormation.GetTalbeType(), hdTactcis_AutoFormation.Allocator);
            m_mapAlloc.Add((ushort)hdTrialReward.GetTalbeType(), hdTrialReward.Allocator);
            m_mapAlloc.Add((ushort)hdUXPosition.GetTalbeType(), hdUXPosition.Allocator);
            m_mapAlloc.Add((ushort)hdUXPosition_Main.GetTalbeType(), hdUXPosition_Main.Allocator);
            m_mapAlloc.Add((ushort)hdUXPosition_MainMore.GetTalbeType(), hdUXPosition_MainMore.Allocator);
            m_mapAlloc.Add((ushort)hdUXPosition_SceneNum.GetTalbeType(), hdUXPosition_SceneNum.Allocator);

            #endregion

            #region Protocol - AliasName Table

            //! Common
            packetVector.AddAlloc("BYTE", netPacketDispatcher.AllocatorByte);
            // Both spellings are registered, each to the same allocator, so a packet definition
            // may use either one.
            packetVector.AddAlloc("byte", netPacketDispatcher.AllocatorByte);
            packetVector.AddAlloc("SHORT", netPacketDispatcher.AllocatorSHORT);
            packetVector.AddAlloc("short", netPacketDispatcher.AllocatorSHORT);
            packetVector.AddAlloc("WORD", netPacketDispatcher.AllocatorWORD);
            packetVector.AddAlloc("word", netPacketDispatcher.AllocatorWORD);
            packetVector.AddAlloc("INT", netPacketDispatcher.AllocatorINT);
            // Three names map to the int allocator here: INT, int32 and int.
            packetVector.AddAlloc("int32", netPacketDispatcher.AllocatorINT);
            packetVector.AddAlloc("int", netPacketDispatcher.AllocatorINT);
            packetVector.AddAlloc("DWORD", netPacketDispatcher.AllocatorDWORD);
            // UINT, UInt32 and HMKEY all share DWORD's allocator, so a field declared with any of
            // them is built exactly like a DWORD field.
            packetVector.AddAlloc("UINT", netPacketDispatcher.AllocatorDWORD);
            packetVector.AddAlloc("UInt32", netPacketDispatcher.AllocatorDWORD);
            packetVector.AddAlloc("HMKEY", netPacketDispatcher.AllocatorDWORD);
            packetVector.AddAlloc("INT64", netPacketDispatcher.AllocatorINT64);
            // ROUTEKEY is an alias for the INT64 allocator, so such fields are built like INT64
            // ones.
            packetVector.AddAlloc("ROUTEKEY", netPacketDispatcher.AllocatorINT64);
            packetVector.AddAlloc("FLOAT", netPacketDispatcher.AllocatorFLOAT);
            packetVector.AddAlloc("DOUBLE", netPacketDispatcher.AllocatorDOUBLE);
            packetVector.AddAlloc("Tstring", netPacketDispatcher.AllocatorTstring);
            packetVector.AddAlloc("INDEX", netPacketDispatcher.AllocatorINDEX);

            // Struct aliases use the struct's name as a literal string with its static Allocator,
            // so renaming a T_st class does not change the name under which packets find it; the
            // string must be edited as well.
            packetVector.AddAlloc("T_stPlayerInfo", T_stPlayerInfo.Allocator);
            packetVector.AddAlloc("T_stTacticsTeam", T_stTacticsTeam.Allocator);
            packetVector.AddAlloc("T_stTacticsPlayer", T_stTacticsPlayer.Allocator);
            packetVector.AddAlloc("T_stTeamInfoBasic", T_stTeamInfoBasic.Allocator);
            packetVector.AddAlloc("T_stTacticsPlayerDetail", T_stTacticsPlayerDetail.Allocator);
            packetVector.AddAlloc("T_stTacticsPlayerRoll", T_stTacticsPlayerRoll.Allocator);
            packetVector.AddAlloc("T_stTeamTrial", T_stTeamTrial.Allocator);
            packetVector.AddAlloc("T_stPlayerTrial", T_stPlayerTrial.Allocator);
            packetVector.AddAlloc("T_stPostInfo", T_stPostInfo.Allocator);

            packetVector.AddAlloc("T_UNITKEY", T_UNITKEY.Allocator);
            packetVector.AddAlloc("T_MATCHKEY", T_MATCHKEY.Allocator);
            packetVector.AddAlloc("T_stLoadMatch_Matchs", T_stLoadMatch_Matchs.Allocator);
            packetVector.AddAlloc("T_stSaveMatch_Matchs", T_stSaveMatch_Matchs.Allocator);
            packetVector.AddAlloc("T_stLoadMatch_PrevMatchs", T_stLoadMatch_PrevMatchs.Allocator);
            packetVector.AddAlloc("T_stLoadMatch_Teams", T_stLoadMatch_Teams.Allocator);
            packetVector.AddAlloc("T_stLoadMatch_Players", T_stLoadMatch_Players.Allocator);
            packetVector.AddAlloc("T_stLoadMatch_TacticsPlayerLocation", T_stLoadMatch_TacticsPlayerLocation.Allocator);
            packetVector.AddAlloc("T_stLoadMatch_Tactics", T_stLoadMatch_Tactics.Allocator);
            packetVector.AddAlloc("T_stMatchInfo_Next", T_stMatchInfo_Next.Allocator);

            packetVector.AddAlloc("T_stGameInfoSmall", T_stGameInfoSmall.Allocator);
            packetVector.AddAlloc("T_stMatchInfoSchedule", T_stMatchInfoSchedule.Allocator);
            packetVector.AddAlloc("T_stMatchInfoRank_Team", T_stMatchInfoRank_Team.Allocator);
            packetVector.AddAlloc("T_stMatchInfoRank_LeagueStyle", T_stMatchInfoRank_LeagueStyle.Allocator);
            packetVector.AddAlloc("T_stMatchInfoRank_TornStyleSchedule", T_stMatchInfoRank_TornStyleSchedule.Allocator);
            packetVector.AddAlloc("T_stMatchInfoRank_TornStyleResult", T_stMatchInfoRank_TornStyleResult.Allocator);

            packetVector.AddAlloc("T_stRealEventInfo", T_stRealEventInfo.Allocator);
            packetVector.AddAlloc("T_stRealEventTalker", T_stRealEventTalker.Allocator);

            packetVector.AddAlloc("T_stGameInfo", T_stGameInfo.Allocator);
            packetVector.AddAlloc("T_stGameSpecNjoinGroup", T_stGameSpecNjoinGroup.Allocator);

            packetVector.AddAlloc("T_stScout_RegionGroupInfo", T_stScout_RegionGroupInfo.Allocator);
            packetVector.AddAlloc("T_stScout_RegionInfo", T_stScout_RegionInfo.Allocator);
            packetVector.AddAlloc("T_stScout_PlayerAbil", T_stScout_PlayerAbil.Allocator);
            packetVector.AddAlloc("T_stScout_PlayerBasic", T_stScout_PlayerBasic.Allocator);
            packetVector.AddAlloc("T_stScout_AuctionBettingTeam", T_stScout_AuctionBettingTeam.Allocator);
            packetVector.AddAlloc("T_stScout_GoodsInfo", T_stScout_GoodsInfo.Allocator);

            packetVector.AddAlloc("T_stPlayerTraining", T_stPlayerTraining.Allocator);
            packetVector.AddAlloc("T_stTrainingResult", T_stTrainingResult.Allocator);
            packetVector.AddAlloc("T_stPlayerTrainingResult", T_stPlayerTrainingResult.Allocator);
            packetVector.AddAlloc("T_stTrainingAdditionalPoint", T_stTrainingAdditionalPoint.Allocator);

            packetVector.AddAlloc("T_stMatchRecordTeam", T_stMatchRecordTeam.Allocator);
            packetVector.AddAlloc("T_stMatchRecordPlayer", T_stMatchRecordPlayer.Allocator);

            packetVector.AddAlloc("T_stPlayerStateReson", T_stPlayerStateReson.Allocator);

            packetVector.AddAlloc("T_stPlayerUniformNumber", T_stPlayerUniformNumber.Allocator);

            packetVector.AddAlloc("T_stStatistics_PlayerRecord", T_stStatistics_PlayerRecord.Allocator);
            packetVector.AddAlloc("T_stStatistics_PlayerRecord_TopRanks", T_stStatistics_PlayerRecord_TopRanks.Allocator);
            packetVector.AddAlloc("T_stStatistics_PlayerRanksInGame", T_stStatistics_PlayerRanksInGame.Allocator);

            packetVector.AddAlloc("T_stTeamInfoRecord", T_stTeamInfoRecord.Allocator);
            packetVector.AddAlloc("T_stTeamInfoDetailOther", T_stTeamInfoDetailOther.Allocator);
            packetVector.AddAlloc("T_stPlayerCardInfo", T_stPlayerCardInfo.Allocator);
            packetVector.AddAlloc("T_stPlayerCardInfo_Big", T_stPlayerCardInfo_Big.Allocator);
            packetVector.AddAlloc("T_stTeam_Uni_Em", T_stTeam_Uni_Em.Allocator);
            packetVector.AddAlloc("T_stTeamInfoHistory", T_stTeamInfoHistory.Allocator);
            packetVector.AddAlloc("T_stInterview_History", T_stInterview_History.Allocator);

            packetVector.AddAlloc("T_stSkill_Info", T_stSkill_Info.Allocator);
            packetVector.AddAlloc("T_stFriend_Attribute", T_stFriend_Attribute.Allocator);
            packetVector.AddAlloc("T_stFriend_Info", T_stFriend_Info.Allocator);
            packetVector.AddAlloc("T_stSkill_Usable", T_stSkill_Usable.Allocator);
            packetVector.AddAlloc("T_stFriend_Skill", T_stFriend_Skill.Allocator);
            packetVector.AddAlloc("T_stSkill_LevelUp", T_stSkill_LevelUp.Allocator);

            packetVector.AddAlloc("T_stSeasonInfo", T_stSeasonInfo.Allocator);
            packetVector.AddAlloc("T_stMainInfo", T_stMainInfo.Allocator);

            packetVector.AddAlloc("T_stPlayerGradeChance", T_stPlayerGradeChance.Allocator);

            packetVector.AddAlloc("T_stMatchRecordGoals", T_stMatchRecordGoals.Allocator);
            packetVector.AddAlloc("T_stMatch1vs1Status", T_stMatch1vs1Status.Allocator);

            packetVector.AddAlloc("T_stFriend_RegularLeague_Info", T_stFriend_RegularLeague_Info.Allocator);

            packetVector.AddAlloc("T_stTrade_BettingTeam", T_stTrade_BettingTeam.Allocator);
            packetVector.AddAlloc("T_stFA_PlayerInfo", T_stFA_PlayerInfo.Allocator);
            packetVector.AddAlloc("T_stTradeMarket_PlayerList", T_stTradeMarket_PlayerList.Allocator);
            packetVector.AddAlloc("T_stTradeMarket_PlayerList_MyReg", T_stTradeMarket_PlayerList_MyReg.Allocator);

            packetVector.AddAlloc("T_stRankPlayer", T_stRankPlayer.Allocator);
            packetVector.AddAlloc("T_stRankTeamRank", T_stRankTeamRank.Allocator);
            packetVector.AddAlloc("T_stRankNation", T_stRankNation.Allocator);
            packetVector.AddAlloc("T_stRankTeamHallOfFame", T_stRankTeamHallOfFame.Allocator);

            packetVector.AddAlloc("T_stItem", T_stItem.Allocator);
            packetVector.AddAlloc("T_stItem_Use", T_stItem_Use.Allocator);
            packetVector.AddAlloc("T_stItemRemainBuyCount", T_stItemRemainBuyCount.Allocator);
            
            packetVector.AddAlloc("T_stNotifyPost", T_stNotifyPost.Allocator);
            packetVector.AddAlloc("T_stNotifyAuction", T_stNotifyAuction.Allocator);
            packetVector.AddAlloc("T_stNotifyBoolean", T_stNotifyBoolean.Allocator);

            packetVector.AddAlloc("T_stPlayerSkill", T_stPlayerSkill.Allocator);
            packetVector.AddAlloc("T_stPlayerSkillAttribute", T_stPlayerSkillAttribute.Allocator);
            
            packetVector.AddAlloc("T_stPlayerAvgCategory", T_stPlayerAvgCategory.Allocator);
			
			#endregion
		}

		public override void UnInitialize()
		{
            // Drops the packet aliases first, then the localized strings, and then lets the base
            // finish its own teardown. Initialize has to run again before packets can be built
            // from aliases.
            packetVector.AllocClear();
            m_mapStringTable.Clear();
			base.UnInitialize();
		}

		public override void Clear()
		{
			// Empties the localized strings along with whatever the base clears, so ToLocal
			// returns every key unchanged until SetLocale runs again.
			m_mapStringTable.Clear();
			base.Clear();
		}

		public override string GetTableName(ushort eType)
		{
			// Enum ToString gives the member name for a defined id; for an id with no TTYPE member
			// it gives the number as digits, so an unknown table still gets a printable name.
			TTYPE type = ((TTYPE)eType);
			return type.ToString();
		}

		public override bool IsLanguageTable(ushort eTable)
		{
			// The high byte is the table group: for a hypothetical id 0x0A03, shifting right by 8
			// leaves 0x0A, and every id from 0x0A00 to 0x0AFF gives the same group.
			ushort usTableGroup = (ushort)(eTable >> 8);

			// Any table whose group equals eData_String's group counts as a language table,
			// whatever its low byte is.
			if (usTableGroup == ((ushort)TTYPE.eData_String) >> 8)
				return true;

			return false;
		}

        #region Protocol - 타입별 Builder
        /// <summary>
        /// Each builder returns a boxed zero of its primitive type, giving a default value of the
        /// right runtime type.
        /// </summary>
        public static object AllocatorByte()
        {
            return (byte)0;
        }
        public static object AllocatorSHORT()
        {
            return (short)0;
        }
        public static object AllocatorWORD()
        {
            return (ushort)0;
        }
        public static object AllocatorINT()
        {
            return 0;
        }
        public static object AllocatorDWORD()
        {
            return (uint)0;
        }
        public static object AllocatorINT64()
        {
            return (long)0;
        }
        public static object AllocatorFLOAT()
        {
            return 0.0f;
        }
        /// <summary>
        /// The float literal is widened to double, so the boxed value is a double zero, not a
        /// float.
        /// </summary>
        public static object AllocatorDOUBLE()
        {
            return (double)0.0f;
        }
        /// <summary>
        /// Builds a zero-length string, so the boxed value is an empty string and never null.
        /// </summary>
        public static object AllocatorTstring()
        {
            return new string((char)0, 0);
        }
        #endregion

        /// <summary>
        /// Picks the active language by table id: checks the id is in the string group, copies that
        /// table's rows into m_mapStringTable, then calls ClearLanguage for it; false means one
        /// step failed and was logged.
        /// </summary>
        public override bool SetLocale(int type)
        {
            // Same group test as IsLanguageTable. type is an int, so a negative value or one above
            // 0xFFFF shifts to a group outside 0..0xFF and fails here, which is why the
            // (ushort)type casts below never truncate.
            if (((ushort)TTYPE.eData_String) >> 8 != (type >> 8))
            {
                theManagerLogger.Instance.Write(eLogType.ERR, "해당 테이블은 언어가 아닙니다.\r\n");
                return false;
            }

            // The language table must already be loaded; a missing table is logged and the current
            // map is left as it was, since clearing happens only after this check.
            dataLinkBase pLinkBase = GetTableData((ushort)type);
            if (pLinkBase == null)
            {
                theManagerLogger.Instance.Write(eLogType.ERR, "먼저 언어.hmd를 읽어야 합니다\r\n");
                return false;
            }

            // Cleared before copying, so on a duplicate key below the method returns false with
            // only the rows read before the duplicate in the map, and the previous locale's
            // strings are already gone.
            m_mapStringTable.Clear();
            foreach (IBaseData data in pLinkBase.GetLinked())
            {
                // Every row of a language table is cast to hdString; a row of another type throws
                // InvalidCastException here.
                hdString stringRow = (hdString) data;

                // Keys must be unique within one language; the first repeat stops the copy instead
                // of overwriting the earlier message.
                if (m_mapStringTable.ContainsKey(stringRow.m_strKey) == true)
                {
                    theManagerLogger.Instance.Write(eLogType.ERR, "해당언어에 중복되는 키가 존재합니다.\r\n");
                    return false;
                }

                m_mapStringTable.Add(stringRow.m_strKey, stringRow.m_strMessage);
            }

            // After the copy, ClearLanguage is called with the same table id; if it fails the
            // method returns false even though m_mapStringTable already holds the new locale.
            if (ClearLanguage((ushort)type) == false)
            {
                theManagerLogger.Instance.Write(eLogType.ERR, "해당언어를 클리어하지 못했습니다.\r\n");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Passes any string without the key tag through untouched and maps tagged keys to text
        /// from the locale set by SetLocale, falling back to the key itself.
        /// </summary>
        public override string ToLocal(string strKey)
        {
            // The tag stays part of the lookup key, so string rows must store it too:
            // "$KeyString:Title" is looked up as written, while "Title" is returned as is without
            // any lookup.
            string strKeyTag = "$KeyString:";
            // Compares at most the tag's length of characters from the start of each string; a key
            // shorter than the tag does not match and falls through to the unchanged return.
            if (String.Compare(strKeyTag, 0, strKey, 0, strKeyTag.Length) == 0)
            {
                string strLocalized = null;
                // TryGetValue leaves strLocalized null when the key is absent, which the check
                // below turns into returning the key itself; a stored null message is handled the
                // same way.
                m_mapStringTable.TryGetValue(strKey, out strLocalized);
                if (strLocalized == null)
                {
                    return strKey;
                }

                return strLocalized;
            }

            return strKey;
        }

        public override bool SetConfigValue()
        {
            // Reads the config table by its enum id; unlike SetLocale, a table that is not loaded
            // returns false without logging, and m_mapConfigTable keeps its old contents.
            dataLinkBase pLinkBase = GetTableData((ushort)TTYPE.eData_Config_Value);
            if (pLinkBase == null)
            {
                return false;
            }

            // Cleared and rebuilt on each call, so calling it again after a reload replaces every
            // value.
            m_mapConfigTable.Clear();
            foreach (IBaseData data in pLinkBase.GetLinked())
            {
                hdConfigValue pConfigValue = (hdConfigValue)data;
                // Dictionary.Add throws ArgumentException if two rows share m_strName; nothing
                // here catches it, and the map then holds only the rows added before the repeat.
                m_mapConfigTable.Add(pConfigValue.m_strName, pConfigValue);
            }
            return true;
        }

        public override float GetConfigValue(string strKey)
        {
            // Returns 0 for an unknown name, so a missing key cannot be told apart from a row
            // whose value is 0; before SetConfigValue has run, every key yields 0.
            float fValue = 0;
            hdConfigValue pConfigValue = null;
            // A null strKey makes Dictionary.TryGetValue throw ArgumentNullException instead of
            // returning 0.
            m_mapConfigTable.TryGetValue(strKey, out pConfigValue);
            if (pConfigValue == null)
            {
                return fValue;
            }

            fValue = pConfigValue.m_fValue;
            return fValue;
        }
    }
}
