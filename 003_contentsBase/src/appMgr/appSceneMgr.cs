/*
 * Turns an in-game page request from the platform into in-app navigation. OnBannerInGame sends
 * shop pages to OnGotoShop and every other page to OnGoToPage, then resets the stored banner page.
 * OnGotoShop records the shop tab in the main data table, then either opens the item shop or first
 * requests the owned-item list behind a loading panel. OnGoToPage switches scene through a
 * temporary ChangeScene_T, attaches a prefab, or calls a helper for team info, friends, ranking or
 * the main lobby; m_nMoveSaveTab carries the chosen sub-tab for ranking and friends.
 */
using UnityEngine;
using utilCommon;
using appCommon;
using contentsBase;
using netCommon;

//! SceneMgr
namespace appMgr
{
    public class appSceneMgr : utilSingleTon<appSceneMgr>
    {
		/// <summary>
		/// Sub-tab picked before navigating: ranking uses 0 for fame and 1 for nation, and the
		/// friend screen uses 1.
		/// </summary>
		public int m_nMoveSaveTab = 0;

		#region Banner_InGame
		public void OnBannerInGame(E_InGamePageByFenvirio ePageType) {
			// Logs the banner value stored in appDataMgr, not ePageType.
			appLog.Log("OnBannerInGame() : " + appDataMgr.Instance.m_eBannerInGame);

			switch (ePageType) {
				case E_InGamePageByFenvirio.Shop_HnN:
				case E_InGamePageByFenvirio.Shop_Cash:
				case E_InGamePageByFenvirio.Shop_EmblemKit:
				case E_InGamePageByFenvirio.Shop_ManagerItem:
				case E_InGamePageByFenvirio.Shop_SocialPoint:
				case E_InGamePageByFenvirio.Shop_Support:
                    OnGotoShop(ePageType);
                    break;

                default:
					OnGoToPage (ePageType);
					break;
			}

			// Reset to None after handling, so the same banner page is not acted on twice.
			appDataMgr.Instance.m_eBannerInGame = E_InGamePageByFenvirio.None;
		}
		#endregion

		#region Banner_Shop
		/// <summary>
        /// inGamePage 에 띄운 Banner 에 대한 처리.
        /// </summary>
        /// <param name="eInGamePageType">E in game page type.</param>
        public void OnGotoShop(E_InGamePageByFenvirio eInGamePageType)
        {
			// Row 0 of the main table holds the shop tab to open.
			appDataMain pDataMain = (appDataMain)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);

            // Tab indices set here: HnN 0, EmblemKit 1, ManagerItem 3, SocialPoint 4, Cash 5 and
            // Support 6. Any other page leaves the previous tab value.
            switch (eInGamePageType)
            {
				case E_InGamePageByFenvirio.Shop_HnN: 
					pDataMain.m_nShopMoveSaveTab = 0;
                    break;

				case E_InGamePageByFenvirio.Shop_Cash:
                    pDataMain.m_nShopMoveSaveTab = 5;
                    break;

				case E_InGamePageByFenvirio.Shop_EmblemKit:
					pDataMain.m_nShopMoveSaveTab = 1;
                    break;

                case E_InGamePageByFenvirio.Shop_ManagerItem:
                    pDataMain.m_nShopMoveSaveTab = 3;
                    break;

                case E_InGamePageByFenvirio.Shop_SocialPoint:
                    pDataMain.m_nShopMoveSaveTab = 4;
                    break;

                case E_InGamePageByFenvirio.Shop_Support:
                    pDataMain.m_nShopMoveSaveTab = 6;
                    break;
            }

            // Until the owned-item packet has been received, the shop is not attached here;
            // instead a loading panel is shown and the item list is requested.
            if (false == appUIMgr.Instance.m_bOwnedItemPacketReceive)
            {
                UnityEngine.GameObject goTimeOut = null;
                string strMethod = string.Empty;

                // Intro Ui -> Loading Timeout request .
                GameObject goUI = appUIMgr.Instance.GetUI(eUIType.Intro);
                // If the Intro UI is present, it and its OnPopupServerConnectFail method are
                // passed as the timeout target.
                if (null != goUI)
                {
                    goTimeOut = goUI;
                    strMethod = "OnPopupServerConnectFail";
                }

                appNetMgr.Instance.OnShowNetworkLoading(goTimeOut: goTimeOut, strTimeOut: strMethod);
                // 가지고 있는 아이템이 있는 지 가져온다.
                appUIMgr.Instance.SendPacketItemList();
            }
            else
            {	
				// The owned items are already known, so the shop prefab is attached right away.
				appUIMgr.Instance.AttachPrefab("Prefabs/33_ItemShop/pfb_ItemShop");
            }
        }
		#endregion

		#region BoardGo
		/// <summary>
        /// inGamePage 에 띄운 Banner 에 대한 처리.
        /// 2014. 10. 30 네이티브 International 의 경우 페이지 이동을 Application 내부에서 처리한다.
        /// </summary>
        /// <param name="eInGamePageType">E in game page type.</param>
        public void OnGoToPage(E_InGamePageByFenvirio eInGamePageType)
        {
            appLog.Log(" OnGoToPage : " + eInGamePageType);

            // Temporary carrier for ChangeScene_T. SceneType starts at None, so only the cases
            // that set it trigger a scene change below.
            GameObject go = new GameObject();
            ChangeScene_T cs = go.AddComponent<ChangeScene_T>();
            cs.SceneType = eUIType.None;

            switch (eInGamePageType)
            {
				case E_InGamePageByFenvirio.Squad:
					cs.SceneType = eUIType.TeamLineUp;
					cs.enabled = true;
                    break;

                // The team info, friend, option, ranking and default cases leave SceneType at None
                // and navigate by their own means.
                case E_InGamePageByFenvirio.UserInfo:
                    OnGoToTeamInfoMe(eInGamePageType);
                    break;

                case E_InGamePageByFenvirio.Friend:
                    OnGoToFriend(eInGamePageType);
                    break;

                //! 선수정보(키/몸무게...)
                case E_InGamePageByFenvirio.PlayerInfo:
                    cs.SceneType = eUIType.Interview;
                    cs.enabled = true;
                    break;

                case E_InGamePageByFenvirio.Inventory:
                    cs.SceneType = eUIType.MailBox;
                    cs.enabled = true;
                    break;

                //! Option
                case E_InGamePageByFenvirio.Option:
                    appUIMgr.Instance.AttachPrefab("Prefabs/pfb_Option");
					break;

				//! Trial
				case E_InGamePageByFenvirio.Tryout:
					cs.SceneType = eUIType.TradeTrial;
					cs.enabled = true;
                    break;

                //! Scout
                case E_InGamePageByFenvirio.Scout:
					cs.SceneType = eUIType.Scout;
					cs.enabled = true;
                    break;

                //! FAMarket
                case E_InGamePageByFenvirio.FAMarket:
					cs.SceneType = eUIType.FreeAgentMarket;
					cs.enabled = true;
                    break;


				case E_InGamePageByFenvirio.WorldCup:
					cs.SceneType = eUIType.WorldNationsCup;
					cs.enabled = true;
                    break;
					
				case E_InGamePageByFenvirio.Ranking_Fame:
                case E_InGamePageByFenvirio.Ranking_Nation:
                    OnGotoRanking (eInGamePageType);
                    break;

                default:
					OnGotoMainScene();
					break;
			}

			// Example: Scout sets SceneType to Scout, so ChangeSceneWithLoadingPage(Scout) runs,
			// while Option leaves it at None and only its prefab is attached.
			if (cs.SceneType != eUIType.None)
				cs.ChangeSceneWithLoadingPage(cs.SceneType);

			// The carrier is destroyed in every case. Unity's Object.Destroy takes effect at the
			// end of the frame, after the scene change call above.
			Object.Destroy(go);
        }
		#endregion

		#region Go_Ranking
		/// <summary>
        /// 랭킹 화면으로 이동한다.
        /// </summary>
        /// <param name="eInGamePageType">E in game page type.</param>
        public void OnGotoRanking(E_InGamePageByFenvirio eInGamePageType)
        {
            GameObject go = new GameObject();
            ChangeScene_T cs = go.AddComponent<ChangeScene_T>();

            // Ranking_Fame gives tab 0 and Ranking_Nation gives tab 1; any other value keeps the
            // previous tab.
            switch (eInGamePageType)
            {
                case E_InGamePageByFenvirio.Ranking_Fame:
                    m_nMoveSaveTab = 0;
                    break;

                case E_InGamePageByFenvirio.Ranking_Nation: 
                    m_nMoveSaveTab = 1;
                    break;
            }

			// Always RankHistory, so the None check below always passes here.
			cs.SceneType = eUIType.RankHistory;

			cs.enabled = true;
			if (cs.SceneType != eUIType.None)
				cs.ChangeSceneWithLoadingPage(cs.SceneType);
			
			Object.Destroy(go);
        }

		#endregion
		
		#region Go_Friend
		public void OnGoToFriend(E_InGamePageByFenvirio eInGamePageType) {

            switch (eInGamePageType) {
				case E_InGamePageByFenvirio.Friend:
					m_nMoveSaveTab = 1;
					break;
            }

			GameObject go = appUIMgr.Instance.AttachPrefabObj("Prefabs/pnl_Friend");
			// The panel is placed at z -200 relative to its parent, then selects its navigation as
			// it does when opened from outside.
			go.transform.localPosition = new Vector3(0f,0f, -200f);
			go.GetComponent<Friend>().SelectNaviFromOut();
        }
		#endregion

		#region Go_TeamInfo
		public void OnGoToTeamInfoMe(E_InGamePageByFenvirio eInGamePageType) {
            // Ignores the page type and shows the logged-in user's own team by its serial.
            appUIMgr.Instance.ShowTeamInfo(appDataMgr.Instance.m_pLoginData.m_serialTeam, null, false);
        }
		#endregion

		#region Go_MainScene
		/// <summary>
        /// InGamePage 에서 LineUp 으로 이동한다. MainScene 으로 이동.
        /// </summary>
        public void OnGotoMainScene()
        {
            // Hiding first destroys any existing loading panel, so the show call below creates a
            // fresh one and m_referCount ends unchanged.
            appNetMgr.Instance.OnHideNetworkLoading();

            appLog.Log("메인가자 !! OnGotoMainScene()");

            // Login row 0 supplies the user serial used as the packet's route key.
            appDataLogin pLoginInfo = (appDataLogin)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Login, 0);
            appNetMgr.Instance.OnShowNetworkLoading();

            CPT_MAIN_UB_RQ_MAIN packet = new CPT_MAIN_UB_RQ_MAIN();
			appLog.Log(pLoginInfo.m_serialUser);
            packet.m_keyRoute = pLoginInfo.m_serialUser;
			packet.m_eLanguageCode = appConfig.GetLaguageTType();

            // The request goes to the lobby server and carries the current language code.
            theAppMain.Instance.m_client.Send2Server(packet, netCommon.SERVER_TYPE.SERVER_Lobby);
        }
        #endregion

        public void OnTypeGoWebView()
        {
            appDataMgr.Instance.OnWebViewNotice();
        }

        public void OnTypeGoWebbrowser(string wwwURL)
        {
            string sURL = wwwURL;

            // Opens the given address with Application.OpenURL, outside the app.
            Application.OpenURL(sURL);
        }
	}
}
