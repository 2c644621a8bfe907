/*
 * Handles server responses for transfer-market and player-training packets inside the partial
 * packet dispatcher class. Each handler casts the incoming packet to its response type. The
 * transfer-market handlers remove the loading page first, and on a non-success error code show one
 * popup and return. On success a handler logs the payload and loads shared objects from
 * theManagerThirdParty's DataHouse, always at index 0 of a table id: the transfer market, team
 * basic and main data. It then writes flags, dates, lists and the wish dictionary on the transfer
 * market object and refreshes whichever screens appUIMgr returns. The player-info handler has a
 * call order: its first response sets m_IsPlayerInfoUpdate and makes the list send the player-info
 * request again, and later responses only redraw the offer panel.
 */
using UnityEngine;
using System.Collections.Generic;
using contentsBase;
using netCommon;
using appMgr;
using utilCommon;
using dataCommon;

namespace appCommon
{
	/// <summary>
	/// 패킷을 받으면 동작하는 부분.
	/// 
	/// note: netPacketDispatcher를 추가한 객체는 PacketDispathcger에 상속받은 객체를 Attach(추가)시켜야 합니다.
	/// </summary>
	public partial class thePacketManager : netPacketDispatcher
	{
        #region 이적시장

        /// <summary>
        /// Handles the reply to a bid on a market player. On failure it picks a popup text per
        /// error code. On success it stores the bid end time and the betting teams in the transfer
        /// market data. It then takes this team's bid from its fund and the used cash from its
        /// cash, refreshes any open screens, and, when a player card is selected, adds that player
        /// to the wish dictionary.
        /// </summary>
        public override void ON_PT_TRADE_MARKET_UB_RS_OFFER(socketBase client, netPacketBase packet)
        {
            appLog.Log("ON_PT_TRADE_MARKET_UB_RS_OFFER 도착");

            // NetLoading 제거
            UIDefineInfo.RemoveLoadingPage();

            // The cast requires the dispatcher to send only this packet type here; any other
            // runtime type makes the cast throw InvalidCastException.
            CPT_TRADE_MARKET_UB_RS_OFFER packetRecv = (CPT_TRADE_MARKET_UB_RS_OFFER)packet;

            // Every non-success code ends in a popup and a return, so none of the data below is
            // touched on failure.
            if (packetRecv.m_eErrorCode != ERRORCODE_PACKET.ERRORCODE_SUCCESS)
            {
                string strContents = string.Empty;

                switch (packetRecv.m_eErrorCode)
                {
                    case ERRORCODE_PACKET.ERRORCODE_NOMONEY:
                        // When sysMgr exists, the no-money popup is shown with no title and the
                        // method returns early, skipping the shared title-3 popup at the end.
                        // Without sysMgr the same key falls through to that shared popup.
                        if (null != appDataMgr.Instance.sysMgr)
                        {
                            appUIMgr.Instance.AttachPopupUI(null, string.Empty, "$KeyString:UI_TEXT_pop_88", null, string.Empty, null, string.Empty,
                                E_EffectSoundType.AlertAlarm, string.Empty);

                            return;
                        }
                        else
                        {
                            strContents = "$KeyString:UI_TEXT_pop_88";
                        }
                        break;

                    // This code and the auctioned-off code below both show the same message key.
                    case ERRORCODE_PACKET.ERRORCODE_TRADE_MARKET_OFFER_CLOSED:
                        strContents = "$KeyString:UI_ERROR_pop_13";    // 해당 선수에 대한 이적입찰 기회가 마감되었습니다.
                        break;

                    case ERRORCODE_PACKET.ERRORCODE_TRADE_MARKET_OFFER_AUCTIONED_OFF:
                        strContents = "$KeyString:UI_ERROR_pop_13";    // 해당 선수에 대한 이적입찰 기회가 마감되었습니다.
                        break;

                    case ERRORCODE_PACKET.ERRORCODE_MAX_COUNT_OVER_PLAYER:
                        strContents = "$KeyString:UI_Test_pop_11";    // 이적시장에 거래 가능한 선수업는 최대 100명까지 입니다.
                        break;

                        //이적시장 배팅 비율 데이터 ID의 value 값 가져옴
                    case ERRORCODE_PACKET.ERRORCODE_TRADE_MARKET_OFFER_SHORT_BETTING_MONEY:
                        // The configured ratio is turned into a percentage above 100, for example
                        // 1.1 * 100 - 100 = 10. The int cast truncates toward zero, so a ratio of
                        // 1.155 gives 15, not 15.5.
                        strContents = string.Format("$KeyString:UI_TEXT_pop_57", (int)(theManagerBaseData.Instance.Method.GetConfigValue("ratioMaxOverBettingMoney") * 100 - 100));
                        break;

                    case ERRORCODE_PACKET.ERRORCODE_NOCASH:
                        // With sysMgr present, the alert popup gets sysMgr's GameObject and the
                        // name NoCashPopup together with two extra button keys, then the method
                        // returns. Otherwise the key falls through to the shared popup.
                        if (null != appDataMgr.Instance.sysMgr)
                        {
                            appUIMgr.Instance.AttachPopupAlertUI(null, string.Empty, "$KeyString:UI_TEXT_pop_87", appDataMgr.Instance.sysMgr.gameObject,
                                "NoCashPopup", null, string.Empty, null, string.Empty, "$KeyString:UI_Pop_Name_04", "$KeyString:UI_Test_pop_4");

                            return;
                        }
                        else
                        {
                            strContents = "$KeyString:UI_TEXT_pop_87";
                        }
                        break;

                    // For this code the message names a division number. It is found in the
                    // Division2Competition table rather than taken from the packet.
                    case ERRORCODE_PACKET.ERRORCODE_TRADE_MARKET_UNUSABLE:

                        dataLinkBase dataDivision2Compt = theManagerBaseData.Instance.GetTableData(TTYPE.eData_Competition_Division2Competition);
                        if (dataDivision2Compt == null)
                        {
                            appLog.Log("TTYPE.eData_Competition_UpDown 데이터 로드 실패");
                            // If the table is missing, the method returns after logging only, so
                            // the user sees no popup.
                            return;
                        }

                        List<IBaseData> listBaseData = dataDivision2Compt.GetLinked();

                        // Stays 0 when no table entry has the register flag set, so the message
                        // then shows division 0.
                        ushort MarketRegistDivision = 0;

                        // The typed foreach variable casts each IBaseData element, so an element
                        // of another type throws InvalidCastException.
                        foreach (hdCompetitonDivision2Competition Data in listBaseData)
                        {
                            appLog.Log("Data.m_usDivision : " + Data.m_usDivision);

                            if (Data.m_byIsRegistTradeMarket == 1)
                            {
                                MarketRegistDivision = Data.m_usDivision;
                                // Stops at the first flagged entry, so the division reported is
                                // the first one in table order, not the lowest.
                                break;
                            }
                        }

                        if (null != appDataMgr.Instance.sysMgr)
                        {
                            // Unlike the other cases, the key is localized before formatting, so
                            // the division number is put into the localized text instead of into
                            // the raw key.
                            strContents = string.Format(UIDefineInfo.GetStringLocalizing("$KeyString:UI_ERROR_pop_41"), MarketRegistDivision);

                            appLog.LogError(strContents);

                            // Shows a two-text popup and hands sysMgr's GameObject and the name
                            // GoToShopToGold_CLicked to it.
                            appUIMgr.Instance.AttachPopup2TextUI(null, "$KeyString:UI_Pop_title_2", "$KeyString:UI_ERROR_pop_40", strContents, appDataMgr.Instance.sysMgr.gameObject,
                                "GoToShopToGold_CLicked", null, string.Empty, E_EffectSoundType.AlertAlarm, "$KeyString:UI_Pop_Name_04");
                        }
                        else
                        {
                            appLog.Log("appDataMgr.Instance.sysMgr == Null");
                        }
                        // This case always returns, with or without sysMgr, so the shared error
                        // popup below is never shown for it.
                        return;

                    default:
                        // Unlisted codes show the enum name itself, for example "Fail :
                        // ERRORCODE_X".
                        strContents = string.Format("Fail : {0}", packetRecv.m_eErrorCode.ToString());
                        break;
                }

                appLog.LogError("에러코드 : " + packetRecv.m_eErrorCode);

                // Shared failure popup for every case that breaks out of the switch instead of
                // returning.
                appUIMgr.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_3", strContents, null, string.Empty, null, string.Empty,
                                E_EffectSoundType.AlertAlarm, string.Empty);
                return;
            }
            // Success path from here on: the betting teams are logged once and then used again
            // below.
            appLog.LogWarning("이적시장 응찰 :: m_vecBettingTeam.Length : " + packetRecv.m_vecBettingTeam.Length() +
                            "   m_dateEnd : " + packetRecv.m_dateEnd.AsString());

            for (int i = 0; i < packetRecv.m_vecBettingTeam.Length(); i++)
            {
                T_stTrade_BettingTeam info = (T_stTrade_BettingTeam)packetRecv.m_vecBettingTeam[i];
                appLog.Log("T_stTrade_BettingTeam :: " +
                    "m_serialBettingTeam : " + info.m_serialBettingTeam +
                    "   m_strBettingTeamName : " + info.m_strBettingTeamName +
                    "   m_byTeamLevel : " + info.m_byTeamLevel +
                    "   m_indexNation : " + info.m_indexNation +
                    "   m_indexEmblem : " + info.m_indexEmblem +
                    "   m_n64BettingMoney : " + info.m_n64BettingMoney);
            }
            // The transfer market data lives at index 0 of its table. Without it nothing is
            // updated, and the user sees no popup.
            appDataTransferMarket dataTMarket = (appDataTransferMarket)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_TransferMarket, 0);
            if (dataTMarket == null)
            {
                appLog.LogError("appDataTransferMarket 정보가 없습니다.");
                return;
            }
            //응찰이 종료되는 날짜 및 시간.
            dataTMarket.m_dateBettingEnd = packetRecv.m_dateEnd;

            dataTMarket.InitializeData(packetRecv);

            appDataTeamBasic dataTeamBasic = (appDataTeamBasic)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_TeamBasic, 0);

            if (dataTeamBasic == null)
            {
                appLog.LogError("appDataTeamBasic 정보가 없습니다");
                return;
            }

            // Subtracts the bid of each betting-team entry whose serial matches this team, for
            // example fund 1000 with a bid of 300 becomes 700. If the team appears twice, both
            // bids are subtracted.
            for (int i = 0; i < packetRecv.m_vecBettingTeam.Length(); i++)
            {
                T_stTrade_BettingTeam info = (T_stTrade_BettingTeam)packetRecv.m_vecBettingTeam[i];

                if (dataTeamBasic.m_stTeamBasic.m_serialTeam == info.m_serialBettingTeam)
                {
                    dataTeamBasic.m_stTeamBasic.m_n64Fund = dataTeamBasic.m_stTeamBasic.m_n64Fund - info.m_n64BettingMoney;
                }
            }

            appLog.Log("packetRecv.m_nUseCash : " + packetRecv.m_nUseCash);
            // The used cash is subtracted whatever the error path was, so a value of 0 leaves cash
            // as it was.
            dataTeamBasic.m_stTeamBasic.m_n64Cash = dataTeamBasic.m_stTeamBasic.m_n64Cash - packetRecv.m_nUseCash;

            // Only when the player detail screen is open: refresh the money shown there and on the
            // transfer market screen, then play the offer-success animation.
            if (null != appUIMgr.Instance.GetUI(appMgr.eUIType.PlayerDetailInfo))            //이적시장 - 선수정보 화면까지들어가서 슛을 응찰했을 경우
            {
                DetailInfo Script = appUIMgr.Instance.GetUI(appMgr.eUIType.PlayerDetailInfo).GetComponent<DetailInfo>();
                Script.comDetailInfoMain.UpdateMoenyOfferTransfer();
                appUIMgr.Instance.GetUI(appMgr.eUIType.TransferMarket).GetComponent<TransferMarket>().UpdateMoeny();
                appLog.Log("pDataTransferMarket.m_IsPlayerInfoUpdate  :  " + dataTMarket.m_IsPlayerInfoUpdate);

                //응찰하기완료 애니메이션.
                Script.comDetailInfoOffer.OfferSuccess();
            }

            // The wish and buy-out handling below needs a selected player card, whose list item
            // holds the market entry that was bid on.
            if (appDataMgr.Instance.m_pPlayerData != null && null != appDataMgr.Instance.m_pPlayerData.m_pPlayerCard)          //이적시장에서만 슛을 적용함.
            {
                CMarketPlayerListData pData = appDataMgr.Instance.m_pPlayerData.m_pPlayerCard.m_gobSelectItem.GetComponent<TransferMarketListItem>().m_pData;

                // Checking the key first means a second bid on the same player does not make
                // Dictionary.Add throw for a duplicate key.
                if (dataTMarket.m_dicMarketWishList.ContainsKey(pData.pTradeMarketPlayerList.m_serialMarketPlayer) == false)
                {
                    dataTMarket.m_dicMarketWishList.Add(pData.pTradeMarketPlayerList.m_serialMarketPlayer, pData);
                }

                // Copies the bid at index 0 of m_listTradeBettingTeam, as filled by InitializeData
                // above, into the selected list entry; an empty list leaves it unchanged.
                if (0 < dataTMarket.m_listTradeBettingTeam.Count)
                {
                    pData.pTradeMarketPlayerList.m_n64BettingMoney = dataTMarket.m_listTradeBettingTeam[0].m_n64BettingMoney;
                }

                // Main data is needed only for the server date used when the bid reaches the
                // buy-out price.
                appDataMain dataMain = (appDataMain)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);
                if (dataMain == null)
                {
                    appLog.LogError("appDataMain 정보가 없습니다.");
                    return;
                }

                // A bid equal to the buy-out money ends bidding at once: the end date becomes the
                // server date, just as the player-info handler does for finished auctions. For
                // example, buy-out 5000 and bid 5000 replace the end date.
                if (pData.pTradeMarketPlayerList.m_n64BuyOutMoney == dataTMarket.m_listTradeBettingTeam[0].m_n64BettingMoney)
                {
                    dataTMarket.m_dateBettingEnd = dataMain.GetServerMinidate();
                }

                // Unlike the detail-screen branch above, this refresh is guarded, so it is skipped
                // when the market screen is closed.
                if (null != appUIMgr.Instance.GetUI(appMgr.eUIType.TransferMarket))
                {
                    appUIMgr.Instance.GetUI(appMgr.eUIType.TransferMarket).GetComponent<TransferMarket>().UpdateMoeny();
                }

                // The success popup is shown only in this branch, that is, only when a player card
                // was selected.
                appUIMgr.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_2", "$KeyString:UI_TEXT_pop_54", null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm, string.Empty);
            }
        }

        /// <summary>
        /// Handles the list of players this team has registered on the market. It replaces the
        /// stored register data and redraws the market list with sorting reset.
        /// </summary>
        public override void ON_PT_TRADE_MARKET_UB_RS_LIST_REGIST(socketBase client, netPacketBase packet)
        {
            appLog.Log("ON_PT_TRADE_MARKET_UB_RS_LIST_REGIST 도착");

            // NetLoading 제거
            UIDefineInfo.RemoveLoadingPage();

            CPT_TRADE_MARKET_UB_RS_LIST_REGIST packetRecv = (CPT_TRADE_MARKET_UB_RS_LIST_REGIST)packet;

            if (packetRecv.m_eErrorCode != ERRORCODE_PACKET.ERRORCODE_SUCCESS)
            {
                string strContents = string.Empty;

                switch (packetRecv.m_eErrorCode)
                {
                    // This code gets its own key, and every other code falls to the generic
                    // message below.
                    case ERRORCODE_PACKET.ERRORCODE_TRADE_MARKET_NORE_MORE_REGIST:
                        strContents = "$KeyString:UI_ERROR_pop_42";
                        break;

                    default:
                        // The numeric error code is put between two keys before localizing, for
                        // example code 12 gives "... (12)" followed by a blank line and the second
                        // key.
                        strContents = UIDefineInfo.GetStringLocalizing(string.Format("$KeyString:UI_ERROR_pop_32 ({0})\n\n$KeyString:UI_ERROR_pop_33", (int)packetRecv.m_eErrorCode));
                        break;
                }

                appLog.LogError("에러코드 : " + packetRecv.m_eErrorCode);

                appUIMgr.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_3", strContents, null, string.Empty, null, string.Empty,
                                E_EffectSoundType.AlertAlarm, string.Empty);
                return;
            }
            appLog.LogWarning("이적시장 보유 리스트 :: m_vecPlayerList.Length : " + packetRecv.m_vecPlayerList.Length());

            // Logging only; the packet items are not stored by this loop.
            for (int i = 0; i < packetRecv.m_vecPlayerList.Length(); i++)
            {
                T_stTradeMarket_PlayerList_MyReg info = (T_stTradeMarket_PlayerList_MyReg)packetRecv.m_vecPlayerList[i];
                appLog.Log("T_stFriend_Info :: " +
                    "m_wIsSuccessfulBid : " + info.m_wIsSuccessfulBid +
                    "   m_serialMarketPlayer : " + info.m_serialMarketPlayer +
                    "   m_serialPlayer : " + info.m_serialPlayer +
                    "   m_playerName : " + info.m_playerName +
                    "   m_wYear : " + info.m_wYear +
                    "   m_nProtoNation : " + info.m_nProtoNation +
                    "   m_byAge : " + info.m_byAge +
                    "   m_nSerialSeason : " + info.m_nSerialSeason +
                    "   m_n64BettingMoney : " + info.m_n64BettingMoney +
                    "   m_n64BuyOutMoney : " + info.m_n64BuyOutMoney +
                    "   m_dateEnd : " + info.m_dateEnd.AsString() +
                    "   m_fAvgAbility : " + info.m_fAvgAbility +
                    "   m_byDeclineAge : " + info.m_byDeclineAge +
                    "   m_byDeclineRate : " + info.m_byDeclineRate +
                    "   m_serialTeam : " + info.m_serialTeam +
                    "   m_stPosition(Best3) : " + UIDefineInfo.ConvertBest3PositionToString(UIDefineInfo.PositionType.NONE, info.m_stPosition));
            }

            appDataTransferMarket dataTMarket = (appDataTransferMarket)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_TransferMarket, 0);
            if (dataTMarket == null)
            {
                appLog.LogError("appDataTransferMarket 정보가 없습니다.");
                return;
            }
            // Clearing first makes the register data mirror this packet instead of adding to older
            // entries.
            dataTMarket.ClearRegistData();
            dataTMarket.InitializeData(packetRecv);

            //이적시장 리스트 화면이 보이기이전에 먼저 정렬트의 값을 초기화 후 화면을 표시해 준다.
            //(상단에 정렬 기능 => 예:공격력, 정렬아이콘 => 예 ▲공격력을 원래 상태인 공격력 텍스트만 보여준다.)
            appUIMgr.Instance.GetUI(appMgr.eUIType.TransferMarket).GetComponent<TransferMarket>().comTransferMarketList.SortArrowInit();
            // The grid type is reset to None before UpdateUI(false) so the redraw does not keep
            // the previous view type.
            appUIMgr.Instance.GetUI(appMgr.eUIType.TransferMarket).GetComponent<TransferMarket>().comTransferMarketList.TransferListGrid.TransferType = TransferMarket.eTransferMarketType.None;
            appUIMgr.Instance.GetUI(appMgr.eUIType.TransferMarket).GetComponent<TransferMarket>().comTransferMarketList.UpdateUI(false);
        }

        /// <summary>
        /// Handles the reply to adding a player to the wish list. On success it sets m_IsWish and
        /// plays the add animation on the detail screen.
        /// </summary>
        public override void ON_PT_TRADE_MARKET_UB_RS_WISHLIST_REGIST(socketBase client, netPacketBase packet)
        {
            appLog.Log("ON_PT_TRADE_MARKET_UB_RS_WISHLIST_REGIST 도착");

            // NetLoading 제거
            UIDefineInfo.RemoveLoadingPage();

            CPT_TRADE_MARKET_UB_RS_WISHLIST_REGIST packetRecv = (CPT_TRADE_MARKET_UB_RS_WISHLIST_REGIST)packet;

            if (packetRecv.m_eErrorCode != ERRORCODE_PACKET.ERRORCODE_SUCCESS)
            {
                string strContents = string.Empty;

                switch (packetRecv.m_eErrorCode)
                {
                    // Inside this block the code is never SUCCESS, so only the trade-end case and
                    // the default produce the text.
                    case ERRORCODE_PACKET.ERRORCODE_SUCCESS:
                        strContents = packetRecv.m_eErrorCode.ToString();
                        break;

                    case ERRORCODE_PACKET.ERRORCODE_TRADE_MARKET_WISH_LIST_TRADE_END:
                        strContents = "$KeyString:UI_ERROR_pop_13";    // 해당 선수에 대한 이적입찰 기회가 마감되었습니다.
                        break;

                    default:
                        strContents = string.Format("Fail : {0}", packetRecv.m_eErrorCode.ToString());
                        break;
                }

                appLog.LogError("에러코드 : " + packetRecv.m_eErrorCode);

                appUIMgr.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_3", strContents, null, string.Empty, null, string.Empty,
                                E_EffectSoundType.AlertAlarm, string.Empty);
                return;
            }
            appLog.LogWarning("이적시장 관심등록 :: m_eErrorCode : " + packetRecv.m_eErrorCode);

            appDataTransferMarket dataTMarket = (appDataTransferMarket)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_TransferMarket, 0);
            if (dataTMarket == null)
            {
                appLog.LogError("appDataTransferMarket 정보가 없습니다.");
                return;
            }

            // The flag is set before the screen call, so it stays set even if the screen step
            // fails.
            dataTMarket.m_IsWish = true;
            // The player detail screen must be open when this reply arrives, since its DetailInfo
            // component is used directly.
            appUIMgr.Instance.GetUI(appMgr.eUIType.PlayerDetailInfo).GetComponent<DetailInfo>().comDetailInfoOffer.AddWishSuccess();
        }

        /// <summary>
        /// Handles the wish list download. It replaces the stored wish data, marks that a wish
        /// packet has arrived and redraws the market list with the sort arrows reset.
        /// </summary>
        public override void ON_PT_TRADE_MARKET_UB_RS_WISHLIST_LIST(socketBase client, netPacketBase packet)
        {
            appLog.Log("ON_PT_TRADE_MARKET_UB_RS_WISHLIST_LIST 도착");

            // NetLoading 제거
            UIDefineInfo.RemoveLoadingPage();

            CPT_TRADE_MARKET_UB_RS_WISHLIST_LIST packetRecv = (CPT_TRADE_MARKET_UB_RS_WISHLIST_LIST)packet;

            if (packetRecv.m_eErrorCode != ERRORCODE_PACKET.ERRORCODE_SUCCESS)
            {
                string strContents = string.Empty;

                switch (packetRecv.m_eErrorCode)
                {
                    // The switch has only a default, so every error shows "Fail :" followed by the
                    // enum name.
                    default:
                        strContents = string.Format("Fail : {0}", packetRecv.m_eErrorCode.ToString());
                        break;
                }

                appLog.LogError("에러코드 : " + packetRecv.m_eErrorCode);

                appUIMgr.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_3", strContents, null, string.Empty, null, string.Empty,
                                E_EffectSoundType.AlertAlarm, string.Empty);
                return;
            }
            appLog.LogWarning("이적시장 관심 리스트 :: m_vecPlayerList.Length : " + packetRecv.m_vecPlayerList.Length());

            // Logging only; storing happens in InitializeData below.
            for (int i = 0; i < packetRecv.m_vecPlayerList.Length(); i++)
            {
                T_stTradeMarket_PlayerList info = (T_stTradeMarket_PlayerList)packetRecv.m_vecPlayerList[i];
                appLog.Log("T_stFriend_Info :: " +
                    "m_serialMarketPlayer : " + info.m_serialMarketPlayer +
                    "   m_serialPlayer : " + info.m_serialPlayer +
                    "   m_playerName : " + info.m_playerName +
                    "   m_wYear : " + info.m_wYear +
                    "   m_nProtoNation : " + info.m_nProtoNation +
                    "   m_byAge : " + info.m_byAge +
                    "   m_nSerialSeason : " + info.m_nSerialSeason +
                    "   m_n64BettingMoney : " + info.m_n64BettingMoney +
                    "   m_n64BuyOutMoney : " + info.m_n64BuyOutMoney +
                    "   m_dateEnd : " + info.m_dateEnd.AsString() +
                    "   m_fAvgAbility : " + info.m_fAvgAbility +
                    "   m_byDeclineAge : " + info.m_byDeclineAge +
                    "   m_byDeclineRate : " + info.m_byDeclineRate +
                    "   m_stPosition(Best3) : " + UIDefineInfo.ConvertBest3PositionToString(UIDefineInfo.PositionType.NONE, info.m_stPosition));
            }

            appDataTransferMarket dataTMarket = (appDataTransferMarket)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_TransferMarket, 0);
            if (dataTMarket == null)
            {
                appLog.LogError("appDataTransferMarket 정보가 없습니다.");
                return;
            }
            // Clearing first makes the wish data mirror this packet instead of adding to older
            // entries.
            dataTMarket.ClearWishData();
            dataTMarket.InitializeData(packetRecv);

            // Set only after the data is loaded, so a failed or missing response leaves it
            // unchanged.
            dataTMarket.m_IsRecvWishPacket = true;

            //이적시장 리스트 화면이 보이기이전에 먼저 정렬트의 값을 초기화 후 화면을 표시해 준다.
            //(상단에 정렬 기능 => 예:공격력, 정렬아이콘 => 예 ▲공격력을 원래 상태인 공격력 텍스트만 보여준다.)
            appUIMgr.Instance.GetUI(appMgr.eUIType.TransferMarket).GetComponent<TransferMarket>().comTransferMarketList.SortArrowInit();
            // Unlike the register handler, the grid type is not reset here before the redraw.
            appUIMgr.Instance.GetUI(appMgr.eUIType.TransferMarket).GetComponent<TransferMarket>().comTransferMarketList.UpdateUI(false);
        }

        /// <summary>
        /// Handles the bid details of one market player. It sets the bidding end time, rebuilds the
        /// betting-team list, then either asks for the info again on the first arrival or redraws
        /// the offer panel.
        /// </summary>
        public override void ON_PT_TRADE_MARKET_UB_RS_PLAYER_INFO(socketBase client, netPacketBase packet)
        {
            appLog.Log("ON_PT_TRADE_MARKET_UB_RS_PLAYER_INFO 도착");

            // NetLoading 제거
            UIDefineInfo.RemoveLoadingPage();

            CPT_TRADE_MARKET_UB_RS_PLAYER_INFO packetRecv = (CPT_TRADE_MARKET_UB_RS_PLAYER_INFO)packet;

            if (packetRecv.m_eErrorCode != ERRORCODE_PACKET.ERRORCODE_SUCCESS)
            {
                string strContents = string.Empty;

                switch (packetRecv.m_eErrorCode)
                {
                    default:
                        strContents = string.Format("Fail : {0}", packetRecv.m_eErrorCode.ToString());
                        break;
                }

                appLog.LogError("에러코드 : " + packetRecv.m_eErrorCode);

                appUIMgr.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_3", strContents, null, string.Empty, null, string.Empty,
                                E_EffectSoundType.AlertAlarm, string.Empty);
                return;
            }
            appLog.LogWarning("이적시장 응찰 정보 :: m_vecBettingTeam.Length : " + packetRecv.m_vecBettingTeam.Length() +
                            "   m_isWish : " + packetRecv.m_isWish +
                            "   m_isFinished : " + packetRecv.m_isFinished +
                            "   m_dateEnd : " + packetRecv.m_dateEnd.AsString());

            for (int i = 0; i < packetRecv.m_vecBettingTeam.Length(); i++)
            {
                T_stTrade_BettingTeam info = (T_stTrade_BettingTeam)packetRecv.m_vecBettingTeam[i];
                appLog.Log("T_stFriend_Info :: " +
                    "m_serialBettingTeam : " + info.m_serialBettingTeam +
                    "   m_strBettingTeamName : " + info.m_strBettingTeamName +
                    "   m_byTeamLevel : " + info.m_byTeamLevel +
                    "   m_indexNation : " + info.m_indexNation +
                    "   m_indexEmblem : " + info.m_indexEmblem +
                    "   m_eSnsVender : " + info.m_eSnsVender +
                    "   m_strSnsUnique : " + info.m_strSnsUnique +
                    "   m_n64BettingMoney : " + info.m_n64BettingMoney);
            }

            // Main data is loaded first because a finished auction needs the server date.
            appDataMain dataMain = (appDataMain)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);
            if (dataMain == null)
            {
                appLog.LogError("appDataMain 정보가 없습니다.");
                return;
            }

            appDataTransferMarket dataTMarket = (appDataTransferMarket)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_TransferMarket, 0);
            if (dataTMarket == null)
            {
                appLog.LogError("appDataTransferMarket 정보가 없습니다.");
                return;
            }
            // m_IsWish is reset before InitializeData reads the packet; the packet's m_isWish is
            // only logged in this method.
            dataTMarket.m_IsWish = false;

            // 0 means bidding is still open and the packet's end time is used. Any other value
            // uses the current server date, so the end time is already reached.
            if (packetRecv.m_isFinished == 0)
            {
                //응찰이 종료되는 날짜 및 시간.
                dataTMarket.m_dateBettingEnd = packetRecv.m_dateEnd;
            }
            else
            {
                //파이널된것이기때문에 현재 시간을 넣어줘서 이미 끝난것처럼 버튼들을 비활성화 시켜준다.
                dataTMarket.m_dateBettingEnd = dataMain.GetServerMinidate();
            }

            // Clearing before InitializeData makes the betting list hold only this packet's teams.
            dataTMarket.m_listTradeBettingTeam.Clear();
            dataTMarket.InitializeData(packetRecv);          //넘겨받은 데이터를 Data에 Setting해준다.

            //최초일때
            if (dataTMarket.m_IsPlayerInfoUpdate == false)
            {
                // The flag is set before the request is sent again, so that second response takes
                // the else branch and redraws the offer panel instead of requesting a third time.
                dataTMarket.m_IsPlayerInfoUpdate = true;

                //최초의 경우에만 패킷 재요청.
                appUIMgr.Instance.GetUI(appMgr.eUIType.TransferMarket).GetComponent<TransferMarket>().comTransferMarketList.SendPacketPlayerInfo();
            }
            else
            {
                //선수정보 창이 활성화가 되고 있을 때(선수정보에서)
                //패킷 재요청 없이 응찰 정보 화면만 갱신.
                appUIMgr.Instance.GetUI(appMgr.eUIType.PlayerDetailInfo).GetComponent<DetailInfo>().comDetailInfoOffer.UpdateUI();
            }
        }

        /// <summary>
        /// Handles the reply to removing a player from the wish list. It clears m_IsWish, updates
        /// either the detail screen or the wish dictionary, and in bookmark view redraws the grid.
        /// </summary>
        public override void ON_PT_TRADE_MARKET_UB_RS_WISHLIST_CANCEL(socketBase client, netPacketBase packet)
        {
            appLog.Log("ON_PT_TRADE_MARKET_UB_RS_WISHLIST_CANCEL 도착");

            // NetLoading 제거
            UIDefineInfo.RemoveLoadingPage();

            CPT_TRADE_MARKET_UB_RS_WISHLIST_CANCEL packetRecv = (CPT_TRADE_MARKET_UB_RS_WISHLIST_CANCEL)packet;

            if (packetRecv.m_eErrorCode != ERRORCODE_PACKET.ERRORCODE_SUCCESS)
            {
                string strContents = string.Empty;

                switch (packetRecv.m_eErrorCode)
                {
                    case ERRORCODE_PACKET.ERRORCODE_SUCCESS:
                        // Inside this block the code is never SUCCESS, so the default text is the
                        // one shown.
                        strContents = string.Format("이적시장 관심등록 해제 성공");
                        break;

                    default:
                        strContents = string.Format("Fail : {0}", packetRecv.m_eErrorCode.ToString());
                        break;
                }

                appLog.LogError("에러코드 : " + packetRecv.m_eErrorCode);

                appUIMgr.Instance.AttachPopupUI(null, "$KeyString:UI_Pop_title_3", strContents, null, string.Empty, null, string.Empty,
                                E_EffectSoundType.AlertAlarm, string.Empty);
                return;
            }
            appLog.LogWarning("이적시장 관심등록 :: m_eErrorCode : " + packetRecv.m_eErrorCode);

            appDataTransferMarket dataTMarket = (appDataTransferMarket)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_TransferMarket, 0);
            if (dataTMarket == null)
            {
                appLog.LogError("appDataTransferMarket 정보가 없습니다.");
                return;
            }
            // m_IsWish is cleared before the screen checks, so it is already false even if the
            // method returns early below.
            dataTMarket.m_IsWish = false;

            GameObject TransferMarketUI = appUIMgr.Instance.GetUI(appMgr.eUIType.TransferMarket);

            // Without the market screen the method returns, and the wish dictionary is left
            // unchanged.
            if (null == TransferMarketUI)
            {
                appLog.LogError("TransferMarketUI 정보가 없습니다.");
                return;
            }

            GameObject PlayerDetailInfoUI = appUIMgr.Instance.GetUI(appMgr.eUIType.PlayerDetailInfo);

            // When the detail screen is open, that screen handles the removal. Otherwise the
            // serial that the list stored when the cancel was sent is taken out of the dictionary
            // here.
            if (PlayerDetailInfoUI != null)
            {
                PlayerDetailInfoUI.GetComponent<DetailInfo>().comDetailInfoOffer.RemoveWishSuccess();
            }
            else
            {
                // Dictionary.Remove returns false without throwing when the serial is not a key.
                dataTMarket.m_dicMarketWishList.Remove(TransferMarketUI.GetComponent<TransferMarket>().comTransferMarketList.m_RemoveWishserialMarketPlayer);
            }

            // 관심선수 삭제 후 선수가 없으면 보유선수로 적용
            if (TransferMarketUI.GetComponent<TransferMarket>().TransferMarketType == TransferMarket.eTransferMarketType.Bookmark)
            {
                // The check is on the view type only: in bookmark view the grid type becomes None
                // and UpdateUI(true) redraws, whatever the number of wish entries left.
                TransferMarketUI.GetComponent<TransferMarket>().comTransferMarketList.TransferListGrid.TransferType = TransferMarket.eTransferMarketType.None;
                TransferMarketUI.GetComponent<TransferMarket>().comTransferMarketList.UpdateUI(true);
            }
        }

        #endregion 이적시장

        #region 선수육성

        /// <summary>
        /// Handles the training list. It refills TrainingMgr's list from the packet, applies the
        /// training option, builds the training data, then opens the training prefab.
        /// </summary>
        public override void ON_PT_TRAINING_UB_RS_LIST(socketBase client, netPacketBase packet)
        {
            appLog.Log("ON_PT_TRAINING_UB_RS_LIST            도착..");

            // Also writes to theManagerLogger, unlike the market handlers, which use appLog only.
            theManagerLogger.Instance.Write(eLogType.INFO, "서버로부터 훈련 리스트 받음 \n");

            CPT_TRAINING_UB_RS_LIST packetRecv = (CPT_TRAINING_UB_RS_LIST)packet;

            // Unlike the market handlers, this one neither removes a loading page nor shows an
            // error popup.
            if (packetRecv.m_eErrorCode != ERRORCODE_PACKET.ERRORCODE_SUCCESS)
            {
                appLog.LogError("에러코드 : " + packetRecv.m_eErrorCode);
                // Returning here keeps the previous training list, because it is cleared only
                // after the code check.
                return;
            }

            // Clearing first makes the list mirror this packet only.
            TrainingMgr.Instance.m_listTrainingList.Clear();

            for (int i = 0; i < packetRecv.m_vecPlayerTraining.Length(); i++)
            {
                T_stPlayerTraining stOption = (T_stPlayerTraining)packetRecv.m_vecPlayerTraining[i];

                // Items are added in packet order, and SetTrainingOption and MakeTraininngData run
                // only after the whole list is filled.
                TrainingMgr.Instance.m_listTrainingList.Add(stOption);
            }

            // 훈련 기관 옵션 세팅
            TrainingMgr.Instance.SetTrainingOption(packetRecv.m_stTrainingOption);

            // 선수 훈련정보 매기기
            TrainingMgr.Instance.MakeTraininngData();

            // 페이지
            appUIMgr.Instance.AttachPrefab("Prefabs/05_Training/pfb_Training", false, null , Vector3.zero);
        }
        #endregion 선수육성
    }
}
