/*
 * Keeps a registry of the app's screens by type, tracks the current and previous screen, and
 * builds the NGUI popups, help panels and overlays the game shows. RegisterUI drives screen
 * changes: it records the new screen, then unregisters and destroys the one it replaces, so
 * screens swap one at a time. Most Attach methods follow one pattern: pick a parent (the object
 * named root_UI or m_goRootUI by default), load a prefab from Resources, clone it with
 * NGUITools.AddChild, and give the popup its texts and GameObject/method-name callbacks. Other
 * methods send lobby-server requests for team info, item lists and ads, show megaphone messages,
 * and route the device back button to whichever popup is open. Many public flags and cached values
 * sit on this singleton for other screens to read and write.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

using contentsBase;

using utilCommon;
using appCommon;
using appMgr;
using netCommon;

namespace appMgr
{
    //UI의 타입관리
    //  타입을 추가하면 UI는 App에서 제어함
    public class appUIMgr : utilSingleTon<appUIMgr>
    {
        /// <summary>
        /// Minimum gap, in seconds, between two calls that actually start an unload in
        /// RefreshUnloadUnused. With 20, calls made 5 s and 19 s after the last unload return
        /// without doing anything, and a call at 21 s starts a new unload and restarts the count.
        /// </summary>
        private const float m_con_RefreshTime = 20;      // 프레임워크에서 강제적으로 사용하는 메모리 데이터 상위로 파기 요청

        /// <summary>
        /// Signature of the callback GetGooglePlusInfo invokes on success. It hands back the same
        /// ID, object and texture it was given, plus the parsed JSON reply, so one handler can
        /// serve many parallel requests and still know which row or texture each reply belongs to.
        /// </summary>
        public delegate void OnDelegateGoolgePlusFunc(string szID, GameObject pObj, UITexture pTex, LitJson.JsonData pJsonData);
        /// <summary>
        /// Public slot of that delegate type. GetGooglePlusInfo takes its callback as a parameter
        /// and does not read this field, so any caller must pass the handler explicitly.
        /// </summary>
        public OnDelegateGoolgePlusFunc FinishGetGooglePlusInfo;

        /// <summary>
        /// Item indexes the player already owns, tested by CheckOwned with Contains. Because only
        /// membership is checked, duplicate entries change nothing. The list must be filled before
        /// the item shop asks, or every goods reports as not owned.
        /// </summary>
        public List<ushort> m_lstOwnedItemIndex = new List<ushort>();

        /// <summary>
        /// Screen registry keyed by type, created lazily by the first RegisterUI. Before that,
        /// GetUI returns null and UnregisterUI returns false, but ContainsKey, UnregisterUIAll and
        /// DeleteUIAll use it directly and throw NullReferenceException. It holds at most one
        /// object per type; registering a type that is already present keeps the first object in
        /// the registry.
        /// </summary>
        private Dictionary<eUIType, GameObject> m_DicUI;

        /// <summary>
        /// Backing fields for the TutorialTypeIndex and DoTutorial properties, which read and write
        /// them with no checks.
        /// </summary>
        private eUITutorialType m_iTutorialTypeEnumIndex;
        private bool m_bTutorial;

        /// <summary>
        /// Default parent for AttachPrefab, AttachPrefabObj, ShowLeagueInfo, AttachSeasonInfoUI and
        /// both megaphone views. DeleteUIAllFromRootUI destroys all of its children. Popups do not
        /// use it; they look up root_UI by name on each call.
        /// </summary>
        public GameObject m_goRootUI;   //Multi Scene시 사용.. (RootPos의 GameObject)

        /// <summary>
        /// Previous and current screen pairs, kept by RegisterUI through SetLast and SetCurrentUI.
        /// Before the first registration with bDeleteLast, both hold default(eUIType) and a null
        /// object.
        /// </summary>
        public KeyValuePair<eUIType, GameObject> m_pLastUI = new KeyValuePair<eUIType, GameObject>();
        public KeyValuePair<eUIType, GameObject> m_pCurretUI = new KeyValuePair<eUIType, GameObject>();

        /// <summary>
        /// Time of the last unload started by RefreshUnloadUnused. It is set when the instance is
        /// built, so the first unload can start no earlier than 20 s after the singleton is
        /// created.
        /// </summary>
        private DateTime m_RefreshTime = DateTime.Now;

        public eUIType m_eBeforeUIType;
        public eUIType m_eCurUIType;

        // 수집 모드에서 수집품을 다 가져간 경우 체크 후 갱신 처리 할 수 있도록 요청
        public bool m_bOwnedItemPacketReceive = false;

        // GotoEvent 이후 running event page가 로드되기 전인 경우 자동으로 열었다 닫아주는 동작을 하기 위해.
        public bool m_bShopGoToEvent = false;
        /// <summary>
        /// Target object and method name stored by SendPacketItemList, together with
        /// m_bShopGoToEvent. This class only writes them; they are public so other code can read
        /// them.
        /// </summary>
        public GameObject m_pShopGoToEventObject = null;
        public string m_strShopGoToEventMethod = string.Empty;

        // 인벤토리 페이지 에서 뷰어 화면이 나간 경우 판단.
        public bool m_flagViewInventory = false;

        // 팀 정보 대표 선수를 보여 주기 위해 필요(인벤토리, 팀 정보 대표선수 등)
        public T_stPlayerInfo m_pCurPlayerInfo = null;

        // 월드넷 팀 리스트를 한번만 가져오기.
        public bool m_flagWorldNationsCup = false;

        // 로그 화면 이동시 전체 플레이어 체크시 1회만 전송하도록 함.
        public bool m_flagSendPlayerList = false;
        public bool m_flagSendWncPlayerList = false;

        // 마일리지 최초 출석 명단 보내기.
        public bool m_flagSendAttendanceOnce = false;
        // 판매 가능한 아이템 최초 받기.
        public bool m_flagSendItemlistOnce = false;

        public bool m_flagAmazon = false;
        public bool m_flagSamsubg = false;

        public E_LoginTypeByFenvirio m_eLoginTypeByFenvirio = E_LoginTypeByFenvirio.None;

        // GPG 업적, 리그, 판다리그를 최초에 미리 받기.
        public bool m_flagGPGAchi = false;          // 판다리그
        public bool m_flagGPGAchiMyTeamInfo = false;// 리그

        // 구글 친구 리스트
        public int m_nGoogleFriendPacketCount = 0;
        /// <summary>
        /// Expected and received counts for the Google friend packets, plus the packetVector meant
        /// to gather their entries. This class declares them but neither reads nor updates them.
        /// </summary>
        public int m_nCurGoogleFriendPacketCount = 0;
        public packetVector m_vecT_stFriend_Skill_GoogleFrds = new packetVector("T_stFriend_Skill");

        public int m_iMainRobbyType = 0;

        public bool m_bBackToMainRobby = false; // tutorial Back to Main Robby

        /// <summary>
        /// Parent object and team serial saved by both ShowTeamInfo overloads before the request
        /// goes out, so they stay on the singleton after the call returns. In the two-team overload
        /// the serial is the away team.
        /// </summary>
        public GameObject m_AttachObject;
        public long m_SerialTeam;

        public List<ExtentionPopupType> m_ltExtentionPopupInfo;

        public Dictionary<eUIDenyType, bool> m_DicDenyUI = new Dictionary<eUIDenyType, bool>();

        /// <summary>
        /// Logs creation, then resets the root, the screen pairs, the refresh timestamp and the
        /// lobby fields to the same start values their initializers already gave them. A new
        /// instance therefore always starts with no root UI, empty last/current pairs and a refresh
        /// clock that begins now.
        /// </summary>
        public appUIMgr()
        {
            appLog.LogWarning("appUIMgr() - Make");

            m_goRootUI = null;
            m_pLastUI = new KeyValuePair<eUIType, GameObject>();
            m_pCurretUI = new KeyValuePair<eUIType, GameObject>();

            m_RefreshTime = System.DateTime.Now;

            m_iMainRobbyType = 0;
            m_bBackToMainRobby = false;
        }

        // 튜토리얼 형태.
        public eUITutorialType TutorialTypeIndex
        {
            get { return m_iTutorialTypeEnumIndex; }
            set { m_iTutorialTypeEnumIndex = value; }
        }

        // 튜토리얼 하는지 여부.
        public bool DoTutorial
        {
            get { return m_bTutorial; }
            set { m_bTutorial = value; }
        }

        #region ---------------------- UI 등록 정보
        /// <summary>
        /// UI 등록
        /// </summary>
        /// <param name="eType"></param>
        public void RegisterUI(eUIType eType, GameObject obj, bool bDeleteLast = true, bool bAttachLoadingClose = true)
        {
            // obj.name is read before anything else, so a null obj throws here before the registry
            // is created or changed.
            appLog.LogWarning("appUIMgr - RegisterUI " + eType + ", obj : " + obj.name);

            // The registry is created on the first registration; every later call reuses it.
            if (null == m_DicUI)
                m_DicUI = new Dictionary<eUIType, GameObject>();

            // A type already in the registry keeps its existing object. The new obj still becomes
            // current below when bDeleteLast is set, so afterwards the registry entry and
            // m_pCurretUI can refer to different objects of the same type.
            if (!m_DicUI.ContainsKey(eType))
            {
                // 화면 테스트를 한번에 화면을 여러개 오픈 했을 시 Assert 발생. -> 고칠 때 까지는 보완해 줌.
                m_DicUI.Add(eType, obj);
            }
            
            // With bDeleteLast false, the new screen is only added to the registry. The current
            // and last pairs are left unchanged and nothing is destroyed, so the screen sits
            // alongside the current one instead of replacing it.
            if (bDeleteLast)
            {
                // Order matters: SetLast copies the current pair before SetCurrentUI overwrites
                // it. Swapped, last and current would hold the same pair, and the next step would
                // destroy the screen just registered.
                SetLast();
                SetCurrentUI(eType, obj);
            } 


            appLog.Log(string.Format("appUIMgr.RegisterUI() : m_pLastUI[{0},Key {1}, Value {2}], m_pCurrentUI[{3}, key {4}, Value {5} ], eUIType {6}, gob {7}", m_pLastUI, m_pLastUI.Key, m_pLastUI.Value, 
                                m_pCurretUI, m_pCurretUI.Key, m_pCurretUI.Value, eType, obj));
            
            // The network loading indicator is hidden on every registration, whatever the value of
            // bDeleteLast.
            utilCommon.utilSingleTon<appNetMgr>.Instance.OnHideNetworkLoading();

            if (bDeleteLast)
            {
                // Trace: current is (Lobby, A) and RegisterUI(Shop, B) runs. Last becomes (Lobby,
                // A) and current (Shop, B); the keys differ, so Lobby leaves the registry and A is
                // destroyed. When the same type is registered again the keys match and the removal
                // is skipped, because removing that key would also drop the entry for the type now
                // on screen.
                if (m_pLastUI.Key != m_pCurretUI.Key)
                {
                    
                    UnregisterUI(m_pLastUI.Key);
                }

                // Unity defers GameObject.Destroy to the end of the frame, so the previous screen
                // stays alive and reachable for the rest of this frame.
                GameObject.Destroy(m_pLastUI.Value); //last destroy
            }
        }

        /// <summary>
        /// Stores the new pair as a fresh KeyValuePair; the pair is a struct, so later changes here
        /// never affect m_pLastUI.
        /// </summary>
        private void SetCurrentUI(eUIType eType, GameObject obj)
        {

            m_pCurretUI = new KeyValuePair<eUIType, GameObject>(eType, obj);
        }

        /// <summary>
        /// Copies the current pair into last so the previous screen is still known after
        /// SetCurrentUI replaces m_pCurretUI.
        /// </summary>
        private void SetLast()
        {
            m_pLastUI = new KeyValuePair<eUIType, GameObject>(m_pCurretUI.Key, m_pCurretUI.Value);
        }

        /// <summary>
        /// UI 해제
        /// </summary>
        /// <param name="eType"></param>
        public bool UnregisterUI(eUIType eType)
        {
            appLog.LogWarning("appUIMgr - UnregisterUI " + eType);      // eType = uitype

            // No registry yet means nothing was ever registered, so there is nothing to remove.
            if (null == m_DicUI)
                return false;

            // Returns true only when the type is present with a live object and its entry is
            // removed. GetUI relies on Unity's overloaded ==, so an entry whose object is already
            // destroyed counts as null; that entry stays in the registry and the call returns
            // false.
            if (null == GetUI(eType))    //이미 결과창을 먼저 DestoryObject로 초기화를 시킴으로 방어코드 작성..
                return false;

            return m_DicUI.Remove(eType);
        }

        /// <summary>
        /// UIType에 몇번째 UI를 가지고 오는지 Key로 가져옴.
        /// </summary>
        /// <param name="eType"></param>
        /// <returns></returns>
        public GameObject GetUI(eUIType eType)
        {
            // Returns null in three cases: no registry yet, no entry for the type, or an entry
            // whose object was destroyed, since Unity reports destroyed objects as equal to null.
            // On a miss TryGetValue leaves goGetObject null, so unknown types never throw.
            if (null == m_DicUI)
                return null;

            GameObject goGetObject = null;
            m_DicUI.TryGetValue(eType, out goGetObject);
            return goGetObject;
        }

        // 해당 키가 있는지 판단.
        public bool ContainsKey(eUIType eType)
        {
            // Throws NullReferenceException if no screen has been registered yet, because m_DicUI
            // is only created in RegisterUI. Returns true even when the stored object has already
            // been destroyed.
            return m_DicUI.ContainsKey(eType);
        }

        /// <summary>
        /// UI 모두 해제
        /// </summary>
        public void UnregisterUIAll()
        {
            // Empties the registry only. The screen objects stay in the scene, and the
            // current/last pairs keep referring to them.
            m_DicUI.Clear();
        }

        // UnregisterUIAll 은 클리어만 해주는데, 그러면 Destroy 시점을 찾지 못하기 때문에 따로 있는 함수.
        /// <summary>
        /// UI 모두 해제
        /// </summary>
        public void DeleteUIAll()
        {
            appLog.Log("appUIMgr DeleteUIAll");
            // Destroying objects does not change the dictionary, so its keys can be enumerated
            // while their objects are destroyed. Clear comes only after the loop, because changing
            // the dictionary during enumeration would throw.
            IEnumerator iter = m_DicUI.Keys.GetEnumerator();

            while (iter.MoveNext())
            {
                GameObject obj = m_DicUI[(eUIType)iter.Current];

                // Entries that are null and entries whose object is already destroyed look alike
                // to Unity's ==, and both are skipped here.
                if (null == obj)
                    // 에러 발생 막음. 돌리다 보면 null이 리턴 된 뒤 바로 뒤에 값이 있는 경우가 있음.
                    continue;

                GameObject.Destroy(obj);
            }

            // Only the registry is emptied; m_pCurretUI and m_pLastUI are not changed.
            m_DicUI.Clear();
        }

        // UnregisterUIAll 은 클리어만 해주는데, 그러면 Destroy 시점을 찾지 못하기 때문에 따로 있는 함수.
        /// <summary>
        /// root 에 붙은 애들부터 Delete
        /// </summary>
        public void DeleteUIAllFromRootUI()
        {
            // First destroys every registered screen, then every child of m_goRootUI. The second
            // pass also reaches objects placed under the root without registration, such as
            // prefabs added by AttachPrefab with its default parent.
            DeleteUIAll();

            // DeleteUIAll 후에도 없는 경우가 있음. 그 때는 패스.
            if (null == utilSingleTon<appUIMgr>.Instance.m_goRootUI)
                return;

            // 앱 종료로 인해 로비 화면을 Root에 추가하고 로비 돌아올때 다시 지울 수도 있기 때문에.
            for (int i = 0; i < utilSingleTon<appUIMgr>.Instance.m_goRootUI.transform.childCount; i++)
                GameObject.Destroy(utilSingleTon<appUIMgr>.Instance.m_goRootUI.transform.GetChild(i).gameObject);
        }

        public void RefreshUnloadUnused()
        {
            // The unload runs as a coroutine hosted on sysMgr, so without it the call does nothing
            // and the timestamp is not touched.
            if (null == utilSingleTon<appDataMgr>.Instance.sysMgr)
                return;

            DateTime refreshCheckTime = System.DateTime.Now;
            // Throttle: with the last unload at t = 0, a call at t = 15 s fails this test and
            // returns; a call at t = 21 s passes it.
            if (refreshCheckTime > m_RefreshTime.AddSeconds(m_con_RefreshTime))
            {
                appLog.LogWarning(string.Format("RefreshUnloadUnused() : {0}", refreshCheckTime));

                // The timestamp is updated before the coroutine starts, so calls in the next 20 s
                // return at once even while the unload may still be running.
                m_RefreshTime = refreshCheckTime;

                utilSingleTon<appDataMgr>.Instance.sysMgr.StartCoroutine(coRefreshUnloadUnusedTime());
            }
        }

        /// <summary>
        /// Resources.UnloadUnusedAssets starts an asynchronous unload. The coroutine does not wait
        /// for that operation; it yields one frame and ends.
        /// </summary>
        private IEnumerator coRefreshUnloadUnusedTime()
        {
            Resources.UnloadUnusedAssets();

            yield return null;
        }
        #endregion
        
        #region ---------------------- UI 오픈 정보
        /// <summary>
        /// Unlike AttachPopupCashUseUI, the title, texts, amount, colour, icon and OK callback are
        /// written onto the component of the loaded prefab asset, and only then is the prefab
        /// cloned. The clone made by NGUITools.AddChild starts with those values. If no parent is
        /// found, the method returns null after those writes.
        /// </summary>
        public GameObject AttachPopupCashUI(GameObject objAttach, string strPopupTitle, string strDescYellow, string strDescWhite, int iCashUse, 
#region Button
            GameObject objOKButtonReceiver, string strOKButtonMethod, bool bIsCash = true)
#endregion
        {
            GameObject objPfbPopupCash = Resources.Load("prefabs/Popup/pfb_Popup_Cash") as GameObject;

            UIPopup_Cash uuPopupCash = objPfbPopupCash.GetComponent<UIPopup_Cash>();

            // An empty title (length 0) is replaced by a fixed localization key. A null title
            // throws on Length, so callers must pass at least an empty string.
            if (strPopupTitle.Length <= 0) strPopupTitle = "$KeyString:UI_Pop_title_3";
            uuPopupCash.TitleText = strPopupTitle;

            uuPopupCash.m_lblDescTitle.text = strDescYellow;
            uuPopupCash.m_lblDescription.text = strDescWhite;
            uuPopupCash.m_lblUseCash.text = UIDefineInfo.GetUIMoney(iCashUse, true);
            // bIsCash chooses both the label colour (255, 203, 0 against white) and the icon
            // sprite, so colour and icon always match. The amount is formatted by
            // UIDefineInfo.GetUIMoney with its second argument set to true.
            uuPopupCash.m_lblUseCash.color = bIsCash ? UIDefineInfo.GetUIColor(255f, 203f, 0f) : UIDefineInfo.GetUIColor(255f, 255f, 255f);
            uuPopupCash.m_sprUseCash.spriteName = bIsCash ? "Results_icon_cash" : "Results_icon_rmoney";

            uuPopupCash.OkayButtonEventObject = objOKButtonReceiver;
            uuPopupCash.OkayButtonEventMethod = strOKButtonMethod;

            if (null == objAttach)
                objAttach = GameObject.Find("root_UI");

            if (null == objAttach) return null;

            // The popup's OK button reports to objOKButtonReceiver by method name, so the name
            // must match a method on that object.
            GameObject objPfbPopupCashInstance = NGUITools.AddChild(objAttach, objPfbPopupCash);

            objPfbPopupCashInstance.SetActive(true);

            return objPfbPopupCashInstance;
        }

        public GameObject AttachPopupCashUseUI(GameObject objAttach, string strPopupTitle, string strDescYellow, string strDescWhite, int iCashUse,
#region Button
            GameObject objOKButtonReceiver, string strOKButtonMethod, bool bIsCash = true)
#endregion
        {
            // The parent is resolved first, so with no parent the method returns null before
            // loading or changing anything.
            if (null == objAttach) objAttach = GameObject.Find("root_UI");
            if (null == objAttach) return null;

            GameObject objPfbPopupCashUSe = Resources.Load("prefabs/Popup/pfb_Popup_CashUse") as GameObject;

            GameObject objPfbPopupCashInstance = NGUITools.AddChild(objAttach, objPfbPopupCashUSe);

            // Here the fields are written on the new instance's UIPopup_CashUse after cloning, so
            // each instance is configured separately and the prefab asset stays as it was loaded.
            UIPopup_CashUse uuPopupCashUse = objPfbPopupCashInstance.GetComponent<UIPopup_CashUse>();

            if (strPopupTitle.Length <= 0) strPopupTitle = "$KeyString:UI_Pop_title_3";
            uuPopupCashUse.TitleText = strPopupTitle;
            uuPopupCashUse.m_lblDescTitle.text = strDescYellow;
            uuPopupCashUse.m_lblDescription.text = strDescWhite;
            uuPopupCashUse.m_lblUseCash.text = UIDefineInfo.GetUIMoney(iCashUse, true);
            uuPopupCashUse.m_lblUseCash.color = bIsCash ? UIDefineInfo.GetUIColor(255f, 203f, 0f) : UIDefineInfo.GetUIColor(255f, 255f, 255f);
            uuPopupCashUse.m_sprUseCash.spriteName = bIsCash ? "Results_icon_cash" : "Results_icon_rmoney";

            uuPopupCashUse.OkayButtonEventObject = objOKButtonReceiver;
            uuPopupCashUse.OkayButtonEventMethod = strOKButtonMethod;

            objPfbPopupCashInstance.SetActive(true);

            return objPfbPopupCashInstance;
        }

        /// <summary>
        /// Info, OK 버튼 있는 Popup.
        /// </summary>
        /// <param name="objAttach"></param>
        /// <param name="strPopupTitle"></param>
        /// <param name="strDescYellow"></param>
        /// <param name="strDescWhite"></param>
        public GameObject AttachPopupInfoUI(GameObject objAttach, string strPopupTitle, string strDescYellow, string strDescWhite)
        {
            // Same prefab-first order as AttachPopupCashUI: the title and both description labels
            // are set on the loaded prefab's UIPopup_Info before AddChild clones it. This popup
            // takes no callback. The returned instance is null only when no parent is found.
            GameObject objPfbPopupInfo = Resources.Load("prefabs/Popup/pfb_Popup_Info") as GameObject;

            UIPopup_Info uuPopupInfo = objPfbPopupInfo.GetComponent<UIPopup_Info>();

            if (strPopupTitle.Length <= 0) strPopupTitle = "$KeyString:UI_Pop_title_3";
            uuPopupInfo.TitleText = strPopupTitle;

            uuPopupInfo.m_lblDescTitle.text = strDescYellow;
            uuPopupInfo.m_lblDescription.text = strDescWhite;

            if (null == objAttach)
                objAttach = GameObject.Find("root_UI");

            if (null == objAttach) return null;

            GameObject objPfbPopupInfoInstance = NGUITools.AddChild(objAttach, objPfbPopupInfo);

            objPfbPopupInfoInstance.SetActive(true);

            return objPfbPopupInfoInstance;
        }

        public void AttachPopupInputUI(GameObject objAttach = null, UIPopup_Input.E_PopupInputType ePopupInputType = UIPopup_Input.E_PopupInputType.None,
            object obj1 = null, object obj2 = null, GameObject objBtn1 = null, string strBtn1 = null, GameObject objBtn2 = null, string strBtn2 = null)
        {
            // None means no input popup is wanted, so the method returns before looking up a
            // parent or loading the prefab.
            if (ePopupInputType == UIPopup_Input.E_PopupInputType.None) return;

            if (null == objAttach) objAttach = GameObject.Find("root_UI");
            if (null == objAttach) return;

            GameObject objPfbPopupInput = Resources.Load("prefabs/Popup/pfb_Popup_Input") as GameObject;

            GameObject objPfbPopupInputInstance = NGUITools.AddChild(objAttach, objPfbPopupInput);

            UIPopup_Input uuPopupInput = objPfbPopupInputInstance.GetComponent<UIPopup_Input>();

            // All other data, including both button targets and method names, goes to
            // UIPopup_Input.SetPopupInput unchanged. Nothing is returned; DetachPopupInputUI finds
            // the instance later by its clone name.
            uuPopupInput.SetPopupInput(ePopupInputType, obj1, obj2, objBtn1, strBtn1, objBtn2, strBtn2);
        }

        public void DetachPopupInputUI()
        {
            // Finds the popup by the name Unity gives a clone (prefab name plus "(Clone)").
            // GameObject.Find only sees active objects and returns the first match, so with two
            // input popups open one call removes only one of them.
            GameObject objAttach = GameObject.Find("pfb_Popup_Input(Clone)");
            if (null != objAttach)
            {
                GameObject.DestroyObject(objAttach);
            }

        }

        /// <summary>
        /// 선수 이미지 출력용.
        /// </summary>
        /// <param name="objAttach"></param> 
        public void AttachPopupPlayerSelectUI(GameObject objAttach = null, string strTitle = "", T_stPlayerInfo stPlayerInfo = null,
                                        string strDescription = "", bool bUseMoney = true, bool bIsCash = false, long lMoney = 0,
                                        GameObject objOKAfter = null, string strOKAfter = "", GameObject objCloseAfter = null, string strCloseAfter = "")
        {
            // Sequence: SetData first receives the player record, description and money settings;
            // then m_lMoney, the title and the OK callback are assigned; Initialize runs last,
            // when every field is in place.
            if (objAttach == null) objAttach = GameObject.Find("root_UI");
            if (objAttach == null) return;

            GameObject goPfbPopupPlayerSelect = Resources.Load("prefabs/Popup/pfb_Popup_PlayerSelect") as GameObject;
            GameObject goPfbPopupPlayerSelectInstance = NGUITools.AddChild(objAttach, goPfbPopupPlayerSelect);
            UIPopup_PlayerSelect ppPopupPlayerSelect = goPfbPopupPlayerSelectInstance.GetComponent<UIPopup_PlayerSelect>();

            ppPopupPlayerSelect.SetData(stPlayerInfo, strDescription, bUseMoney, bIsCash, lMoney);
            // The (int) cast on the long amount is unchecked by default in C#, so values above
            // 2,147,483,647 wrap: 2,147,483,648 becomes -2,147,483,648. SetData above still
            // received the full long value.
            ppPopupPlayerSelect.m_lMoney = (int)lMoney;

            if (strTitle.Length <= 0) strTitle = "$KeyString:UI_Pop_title_3";
            ppPopupPlayerSelect.TitleText = strTitle;

            ppPopupPlayerSelect.OkayButtonEventObject = objOKAfter;
            ppPopupPlayerSelect.OkayButtonEventMethod = strOKAfter;

            // 0702 닫기 버튼 삽입 - 이미지 서칭 팝업.
            if (objCloseAfter != null)
            {
                ppPopupPlayerSelect.CloseButtonEventObject = objCloseAfter;
                ppPopupPlayerSelect.CloseButtonEventMethod = strCloseAfter;
            }
            
            ppPopupPlayerSelect.Initialize();
        }


        /// <summary>
        /// 선수 이미지 출력용.
        /// </summary>
        /// <param name="objAttach"></param> 
        public void AttachPopupPlayerSelectUI(GameObject objAttach = null, string strTitle = "", int iStarCount = 0,
                                        string strPlayerName = "", string strDescription = "", bool bUseMoney = true, bool bIsCash = false, long lMoney = 0,
                                        GameObject objOKAfter = null, string strOKAfter = "", GameObject objCloseAfter = null, string strCloseAfter = "")
        {
            // Overload that takes a star count and a player name instead of a player record. The
            // order differs from the other overload: close handlers, title, money and OK callback
            // are set first, SetData comes last, and Initialize is not called.
            if (objAttach == null) objAttach = GameObject.Find("root_UI");
            if (objAttach == null) return;

            GameObject goPfbPopupPlayerSelect = Resources.Load("prefabs/Popup/pfb_Popup_PlayerSelect") as GameObject;
            GameObject goPfbPopupPlayerSelectInstance = NGUITools.AddChild(objAttach, goPfbPopupPlayerSelect);
            UIPopup_PlayerSelect ppPopupPlayerSelect = goPfbPopupPlayerSelectInstance.GetComponent<UIPopup_PlayerSelect>();

            // 0702 닫기 버튼 삽입 - 이미지 서칭 팝업.
            if (objCloseAfter != null)
            {
                ppPopupPlayerSelect.CloseButtonEventObject = objCloseAfter;
                ppPopupPlayerSelect.CloseButtonEventMethod = strCloseAfter;
            }

            if (strTitle.Length <= 0) strTitle = "$KeyString:UI_Pop_title_3";
            ppPopupPlayerSelect.TitleText = strTitle;


            // Same unchecked narrowing as the other overload: amounts above the int range wrap in
            // m_lMoney, while SetData gets the full long.
            ppPopupPlayerSelect.m_lMoney = (int)lMoney;
            ppPopupPlayerSelect.OkayButtonEventObject = objOKAfter;
            ppPopupPlayerSelect.OkayButtonEventMethod = strOKAfter;

            ppPopupPlayerSelect.SetData(iStarCount, strPlayerName, strDescription, bUseMoney, bIsCash, lMoney);
        }

        /// <summary>
        /// Error, OK 버튼 있는 Popup.
        /// </summary>
        /// <param name="strTitle"></param>
        /// <param name="strDescription"></param>
        /// <param name="objOKAfter"></param>
        /// <param name="strOKAfter"></param>
        /// <param name="objCloseAfter"></param>
        /// <param name="strCloseAfter"></param>
        public void AttachPopupUI(GameObject objAttach = null, string strTitle = "", string strDescription = "",
            GameObject objOKAfter = null, string strOKAfter = "", GameObject objCloseAfter = null, string strCloseAfter = "",
            E_EffectSoundType eSoundType = E_EffectSoundType.AlertAlarm, string strButton = "")
        {
            // All texts and callbacks go to UIPopup_Confirm.SetData in one call. An empty title
            // and an empty button text fall back to fixed localization keys, and eSoundType
            // defaults to AlertAlarm. Nothing is returned, so code that later needs the instance
            // finds it by name, as OnCheckBackBtn does.
            if (objAttach == null)
                objAttach = GameObject.Find("root_UI");

            if (objAttach == null) return;

            GameObject goPfbPopupConfirm = Resources.Load("prefabs/Popup/pfb_Popup_Confirm") as GameObject;
            GameObject goPfbPopupConfirmInstance = NGUITools.AddChild(objAttach, goPfbPopupConfirm);
            UIPopup_Confirm ppPopupConfirm = goPfbPopupConfirmInstance.GetComponent<UIPopup_Confirm>();
            
            if (strTitle.Length <= 0) strTitle = "$KeyString:UI_Pop_title_3" ;
            if (strButton.Length <= 0) strButton = "$KeyString:UI_Test_pop_4";

            ppPopupConfirm.SetData(strTitle, strDescription, eSoundType, strButton, objOKAfter, strOKAfter, objCloseAfter, strCloseAfter);
        }

        /// <summary>
        /// Error, OK 버튼 Popup 2텍스트
        /// </summary>
        /// <param name="strTitle"></param>
        /// <param name="strDescription1"></param>
        /// <param name="strDescription2"></param>
        /// <param name="objOKAfter"></param>
        /// <param name="strOKAfter"></param>
        /// <param name="objCloseAfter"></param>
        /// <param name="strCloseAfter"></param>
        public void AttachPopup2TextUI(GameObject objAttach = null, string strTitle = "", string strDescription1 = "", string strDescription2 = "",
            GameObject objOKAfter = null, string strOKAfter = "", GameObject objCloseAfter = null, string strCloseAfter = "",
            E_EffectSoundType eSoundType = E_EffectSoundType.AlertAlarm, string strButton = "")
        {
            appLog.Log("AttachPopupUI 382");
            if (objAttach == null)
                objAttach = GameObject.Find("root_UI");

            if (objAttach == null) return;

            // Same flow as AttachPopupUI, but with the two-description prefab and
            // UIPopup_Confirm_2Text, which receives both descriptions in order along with the same
            // defaults and callbacks.
            GameObject goPfbPopupConfirm = Resources.Load("prefabs/Popup/pfb_Popup_Confirm_2Text") as GameObject;
            GameObject goPfbPopupConfirmInstance = NGUITools.AddChild(objAttach, goPfbPopupConfirm);
            UIPopup_Confirm_2Text ppPopupConfirm = goPfbPopupConfirmInstance.GetComponent<UIPopup_Confirm_2Text>();

            if (strTitle.Length <= 0) strTitle = "$KeyString:UI_Pop_title_3";
            if (strButton.Length <= 0) strButton = "$KeyString:UI_Test_pop_4";

            ppPopupConfirm.SetData(strTitle, strDescription1, strDescription2, eSoundType, strButton, objOKAfter, strOKAfter, objCloseAfter, strCloseAfter);
        }

        /// <summary>
        /// Alert 버튼 있는 Popup.
        /// </summary>
        /// <param name="strTitle"></param>
        /// <param name="strDescription"></param>
        /// <param name="objYesAfter"></param>
        /// <param name="strYesAfter"></param>
        /// <param name="objNoAfter"></param>
        /// <param name="strNoAfter"></param>
        /// <param name="objCloseAfter"></param>
        /// <param name="strCloseAfter"></param>
        public UIPopup_Alert AttachPopupAlertUI(GameObject objAttach = null, string strTitle = "", string strDescription = "",
            GameObject objYesAfter = null, string strYesAfter = "", GameObject objNoAfter = null, string strNoAfter = "",
            GameObject objCloseAfter = null, string strCloseAfter = "",
            string strYesTitle = "", string strNoTitle = "")
        {
            // The title is passed through as given, with no fallback, unlike the confirm popups.
            if (objAttach == null)
                objAttach = GameObject.Find("root_UI");

            if (objAttach == null)
                return null;

            GameObject goPfbPopupAlert = Resources.Load("prefabs/Popup/pfb_Popup_Alert") as GameObject;
            GameObject goPfbPopupAlertInstance = NGUITools.AddChild(objAttach, goPfbPopupAlert);

            // GetComponent is called again for each field; every call finds the same UIPopup_Alert
            // on the instance.
            goPfbPopupAlertInstance.GetComponent<UIPopup_Alert>().TitleText = strTitle;
            goPfbPopupAlertInstance.GetComponent<UIPopup_Alert>().strDescription = strDescription;
            goPfbPopupAlertInstance.GetComponent<UIPopup_Alert>().YesButtonEventObject = objYesAfter;
            goPfbPopupAlertInstance.GetComponent<UIPopup_Alert>().YesButtonEventMethod = strYesAfter;

            // Each Yes/No label gets the caller's text when it is non-empty, otherwise a fixed
            // key. The label is the first UILabel found under the button object; if the button has
            // none, the label is left unchanged.
            if (strYesTitle.Length > 0)
            {
                UILabel tempYesLabel = goPfbPopupAlertInstance.GetComponent<UIPopup_Alert>().YesButtonObject.GetComponentInChildren<UILabel>();
                if (tempYesLabel)
                    tempYesLabel.text = strYesTitle;
            }
            else
            {
                UILabel tempYesLabel = goPfbPopupAlertInstance.GetComponent<UIPopup_Alert>().YesButtonObject.GetComponentInChildren<UILabel>();
                if (tempYesLabel)
                    tempYesLabel.text = "$KeyString:UI_Test_pop_4";
            }

            if (strNoTitle.Length > 0)
            {
                UILabel tempNoLabel = goPfbPopupAlertInstance.GetComponent<UIPopup_Alert>().NoButtonObject.GetComponentInChildren<UILabel>();
                if (tempNoLabel)
                    tempNoLabel.text = strNoTitle;
            }
            else
            {
                UILabel tempNoLabel = goPfbPopupAlertInstance.GetComponent<UIPopup_Alert>().NoButtonObject.GetComponentInChildren<UILabel>();
                if (tempNoLabel)
                    tempNoLabel.text = "$KeyString:UI_TEXT_pop_148";
            }

            goPfbPopupAlertInstance.GetComponent<UIPopup_Alert>().NoButtonEventObject = objNoAfter;
            goPfbPopupAlertInstance.GetComponent<UIPopup_Alert>().NoButtonEventMethod = strNoAfter;

            if (objCloseAfter != null)
            {
                goPfbPopupAlertInstance.GetComponent<UIPopup_Alert>().CloseButtonEventObject = objCloseAfter;
                goPfbPopupAlertInstance.GetComponent<UIPopup_Alert>().CloseButtonEventMethod = strCloseAfter;

            }

            // SetData runs once every field, label and handler is in place. The component is
            // returned so callers can adjust the popup further.
            goPfbPopupAlertInstance.GetComponent<UIPopup_Alert>().SetData();

            return goPfbPopupAlertInstance.GetComponent<UIPopup_Alert>();
        }


        public UIPopup_Time AttachPopupTimeUI(T_MINIDATETIME tmBeTime, T_MINIDATETIME tmOpenTime, T_MINIDATETIME tmCloseTime, GameObject objAttach = null, string strTitle = "", string strDescription = "",
            GameObject objOKAfter = null, string strOKAfter = "", GameObject objCloseAfter = null, string strCloseAfter = "", string strOKTitle = "")
        {
            // Three time points go straight to UIPopup_Time.SetData together with the title, OK
            // label and callbacks. An empty title and an empty OK label take fixed keys. Returns
            // null when no parent is found.
            if (objAttach == null)
                objAttach = GameObject.Find("root_UI");

            if (objAttach == null)
                return null;

            GameObject goPfbPopupTime = Resources.Load("prefabs/Popup/pfb_Popup_Time") as GameObject;
            GameObject goPfbPopupTimeInstance = NGUITools.AddChild(objAttach, goPfbPopupTime);
            UIPopup_Time uuPopupTime = goPfbPopupTimeInstance.GetComponent<UIPopup_Time>();

            if (strTitle.Length <= 0) strTitle = "$KeyString:UI_Pop_title_3";

            if (strOKTitle.Length <= 0) strOKTitle = "$KeyString:UI_Test_pop_4";

            uuPopupTime.SetData(strTitle, strDescription, tmBeTime, tmOpenTime, tmCloseTime, objOKAfter, strOKAfter, objCloseAfter, strCloseAfter, strOKTitle);

            return uuPopupTime;
        }


        /// <summary>
        /// Confirm, Button 3개.
        /// </summary>
        /// <param name="strTitle"></param>
        /// <param name="strDescription"></param>
        /// <param name="objBtn1After"></param>
        /// <param name="strBtn1After"></param>
        /// <param name="objBtn2After"></param>
        /// <param name="strBtn2After"></param>
        /// <param name="objBtn3After"></param>
        /// <param name="strBtn3After"></param>
        /// <param name="objCloseAfter"></param>
        /// <param name="strCloseAfter"></param>
        public void AttachPopupButton3UI(GameObject objAttach = null, string strTitle = "", string strDescription = "",
            GameObject objBtn1After = null, string strBtn1After = "", GameObject objBtn2After = null, string strBtn2After = "",
            GameObject objBtn3After = null, string strBtn3After = "",
            GameObject objCloseAfter = null, string strCloseAfter = "", string strBtn1Title = "", string strBtn2Title = "", string strBtn3Title = "")
        {
            if (objAttach == null)
                objAttach = GameObject.Find("root_UI");

            if (objAttach == null)
                return;

            // Despite the local variable names, this loads the three-button prefab and configures
            // its UIPopup_3Button.
            GameObject goPfbPopupYesNo = Resources.Load("prefabs/Popup/pfb_Popup_3Button") as GameObject;
            GameObject goPfbPopupYesNoInstance = NGUITools.AddChild(objAttach, goPfbPopupYesNo);

            goPfbPopupYesNoInstance.GetComponent<UIPopup_3Button>().TitleText = strTitle;
            goPfbPopupYesNoInstance.GetComponent<UIPopup_3Button>().strDescription = strDescription;
            goPfbPopupYesNoInstance.GetComponent<UIPopup_3Button>().ButtonEventObject1 = objBtn1After;
            goPfbPopupYesNoInstance.GetComponent<UIPopup_3Button>().ButtonEventMethod1 = strBtn1After;

            if (strTitle.Length <= 0) strTitle = "$KeyString:UI_Pop_title_3";
            // Button labels change only when a non-empty title is given for that button; buttons
            // with an empty title keep the prefab's text.
            if (strBtn1Title.Length > 0) {
                UILabel tempYesLabel = goPfbPopupYesNoInstance.GetComponent<UIPopup_3Button>().ButtonObject1.GetComponentInChildren<UILabel>();
                if (tempYesLabel)
                    tempYesLabel.text = strBtn1Title;
            }

            if (strBtn2Title.Length > 0)
            {
                UILabel tempNoLabel = goPfbPopupYesNoInstance.GetComponent<UIPopup_3Button>().ButtonObject2.GetComponentInChildren<UILabel>();
                if (tempNoLabel)
                    tempNoLabel.text = strBtn2Title;
            }

            if (strBtn3Title.Length > 0)
            {
                UILabel tempNoLabel = goPfbPopupYesNoInstance.GetComponent<UIPopup_3Button>().ButtonObject3.GetComponentInChildren<UILabel>();
                if (tempNoLabel)
                    tempNoLabel.text = strBtn3Title;
            }


            // Handlers for buttons 2 and 3 are set after the labels. SetData is called once all
            // three handlers and the optional close handler are in place.
            goPfbPopupYesNoInstance.GetComponent<UIPopup_3Button>().ButtonEventObject2 = objBtn2After;
            goPfbPopupYesNoInstance.GetComponent<UIPopup_3Button>().ButtonEventMethod2 = strBtn2After;
            goPfbPopupYesNoInstance.GetComponent<UIPopup_3Button>().ButtonEventObject3 = objBtn3After;
            goPfbPopupYesNoInstance.GetComponent<UIPopup_3Button>().ButtonEventMethod3 = strBtn3After;
            
            if (objCloseAfter != null)
            {
                goPfbPopupYesNoInstance.GetComponent<UIPopup_3Button>().CloseButtonEventObject = objCloseAfter;
                goPfbPopupYesNoInstance.GetComponent<UIPopup_3Button>().CloseButtonEventMethod = strCloseAfter;
            }

            goPfbPopupYesNoInstance.GetComponent<UIPopup_3Button>().SetData();
        }


        /// <summary>
        /// 서치 입력 UI
        /// </summary>
        public void AttachPopupUISearch(GameObject objAttach, string szTitle, string szInputDescription, UIPopup_Search.OnEvent OnSearchEventFunc,
            Vector3 vPos = new Vector3())
        {
            // Search results come back through the OnSearchEventFunc delegate handed to
            // UIPopup_Search.SetData, not through a GameObject/method pair.
            if (null == objAttach)
                objAttach = GameObject.Find("root_UI");

            if (null == objAttach)
                return;

            GameObject objPfbPopupSearch = Resources.Load("prefabs/Popup/pfb_Popup_Search") as GameObject;
            GameObject objPfbPopupSearchInstance = NGUITools.AddChild(objAttach, objPfbPopupSearch);

            objPfbPopupSearchInstance.GetComponent<UIPopup_Search>().SetData(szTitle, szInputDescription, OnSearchEventFunc);

            // vPos defaults to the zero vector, so by default the popup sits at its parent's
            // origin.
            objPfbPopupSearchInstance.transform.localPosition = vPos;
        }

        public void AttachPopupUI(GameObject objAttach, UIPopupConfirm.UIPopupData stPopupData)
        {
            // Overload that reads its fields from a UIPopupConfirm.UIPopupData value. It applies
            // no title or button fallback, so empty strings reach SetData as they are.
            appLog.Log("AttachPopupUI 488");
            if (objAttach == null)
                objAttach = GameObject.Find("root_UI");

            if (objAttach == null) return;

            GameObject goPfbPopupConfirm = Resources.Load("prefabs/Popup/pfb_Popup_Confirm") as GameObject;
            GameObject goPfbPopupConfirmInstance = NGUITools.AddChild(objAttach, goPfbPopupConfirm);
            UIPopup_Confirm ppPopupConfirm = goPfbPopupConfirmInstance.GetComponent<UIPopup_Confirm>();

            ppPopupConfirm.SetData(stPopupData.strTitle, stPopupData.strDescription, stPopupData.eEffectSoundType, stPopupData.strButton, stPopupData.OkayAfterObject, stPopupData.OkayAfterMethod, stPopupData.CloseAfterObject, stPopupData.CloseAfterMethod);
        }

        public void AttachPopupUIError(int iErrorCode)
        {
            // Casts the int with no validation. A code that matches no named ERRORCODE_PACKET
            // member is printed by ToString as its number, so 9999 shows as 9999.
            AttachPopupUIError((ERRORCODE_PACKET)iErrorCode);
        }

        public void AttachPopupUIError(ERRORCODE_PACKET eErrorCode)
        {
            // The error code is first formatted into a string containing the localization keys,
            // and the whole string then goes through UIDefineInfo.GetStringLocalizing. The confirm
            // popup has no callbacks and an empty title, which AttachPopupUI replaces with its
            // default key.
            utilCommon.utilSingleTon<appUIMgr>.Instance.AttachPopupUI(null, string.Empty, UIDefineInfo.GetStringLocalizing(string.Format("$KeyString:UI_ERROR_pop_32 ({0})\n\n$KeyString:UI_ERROR_pop_33", eErrorCode)),
                null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm, string.Empty);
        }

        public UIPopup_PlayerSkill AttachPopupPlayerSkillUI(GameObject objAttach = null, string strTitle = "", string strDescription = "",
            GameObject objYesAfter = null, string strYesAfter = "", GameObject objNoAfter = null, string strNoAfter = "",
            GameObject objCloseAfter = null, string strCloseAfter = "",
            string strYesTitle = "", string strNoTitle = "",
            int iType = 0)
        {
            // Same Yes/No/Close wiring as AttachPopupAlertUI, but the description is written
            // straight into DescriptionLabel and iType is handed to SetData as the last step.
            if (objAttach == null)
                objAttach = GameObject.Find("root_UI");

            if (objAttach == null)
                return null;

            GameObject goPfbPopupPlayerSkill = Resources.Load("prefabs/Popup/pfb_Popup_PlayerSkill") as GameObject;
            GameObject goPfbPopupPlayerSkillInstance = NGUITools.AddChild(objAttach, goPfbPopupPlayerSkill);
            UIPopup_PlayerSkill ppPopupPlayerSkill = goPfbPopupPlayerSkillInstance.GetComponent<UIPopup_PlayerSkill>();

            ppPopupPlayerSkill.TitleText = strTitle;
            ppPopupPlayerSkill.DescriptionLabel.text = strDescription;
            ppPopupPlayerSkill.YesButtonEventObject = objYesAfter;
            ppPopupPlayerSkill.YesButtonEventMethod = strYesAfter;

            if (strYesTitle.Length > 0)
            {
                UILabel tempYesLabel = ppPopupPlayerSkill.YesButtonObject.GetComponentInChildren<UILabel>();
                if (tempYesLabel)
                    tempYesLabel.text = strYesTitle;
            }
            else
            {
                UILabel tempYesLabel = ppPopupPlayerSkill.YesButtonObject.GetComponentInChildren<UILabel>();
                if (tempYesLabel)
                    tempYesLabel.text = "$KeyString:UI_Test_pop_4";
            }

            if (strNoTitle.Length > 0)
            {
                UILabel tempNoLabel = ppPopupPlayerSkill.NoButtonObject.GetComponentInChildren<UILabel>();
                if (tempNoLabel)
                    tempNoLabel.text = strNoTitle;
            }
            else
            {
                UILabel tempNoLabel = ppPopupPlayerSkill.NoButtonObject.GetComponentInChildren<UILabel>();
                if (tempNoLabel)
                    tempNoLabel.text = "$KeyString:UI_TEXT_pop_148";
            }


            ppPopupPlayerSkill.NoButtonEventObject = objNoAfter;
            ppPopupPlayerSkill.NoButtonEventMethod = strNoAfter;

            if (objCloseAfter != null)
            {
                ppPopupPlayerSkill.CloseButtonEventObject = objCloseAfter;
                ppPopupPlayerSkill.CloseButtonEventMethod = strCloseAfter;
            }
            ppPopupPlayerSkill.SetData(iType);

            return ppPopupPlayerSkill;
        }

        public UIPopup_ItemUse AttachPopupItemUseUI(GameObject objAttach = null, string strTitle = "", string strDescription = "",
            GameObject objYesAfter = null, string strYesAfter = "", GameObject objNoAfter = null, string strNoAfter = "",
            GameObject objCloseAfter = null, string strCloseAfter = "",
            string strYesTitle = "", string strNoTitle = "",
            ushort usItemIndex = 0)
        {
            // Same Yes/No/Close wiring as AttachPopupPlayerSkillUI, with the item index given to
            // SetData as the last step.
            if (objAttach == null)
                objAttach = GameObject.Find("root_UI");

            if (objAttach == null)
                return null;

            GameObject goPfbPopupItemUse = Resources.Load("prefabs/Popup/pfb_Popup_ItemUse") as GameObject;
            GameObject goPfbPopupItemUseInstance = NGUITools.AddChild(objAttach, goPfbPopupItemUse);
            UIPopup_ItemUse ppPopupItemUse = goPfbPopupItemUseInstance.GetComponent<UIPopup_ItemUse>();

            ppPopupItemUse.TitleText = strTitle;
            ppPopupItemUse.DescriptionLabel.text = strDescription;
            ppPopupItemUse.YesButtonEventObject = objYesAfter;
            ppPopupItemUse.YesButtonEventMethod = strYesAfter;

            if (strYesTitle.Length > 0)
            {
                UILabel tempYesLabel = ppPopupItemUse.YesButtonObject.GetComponentInChildren<UILabel>();
                if (tempYesLabel)
                    tempYesLabel.text = strYesTitle;
            }
            else
            {
                UILabel tempYesLabel = ppPopupItemUse.YesButtonObject.GetComponentInChildren<UILabel>();
                if (tempYesLabel)
                    tempYesLabel.text = "$KeyString:UI_Test_pop_4";
            }

            if (strNoTitle.Length > 0)
            {
                UILabel tempNoLabel = ppPopupItemUse.NoButtonObject.GetComponentInChildren<UILabel>();
                if (tempNoLabel)
                    tempNoLabel.text = strNoTitle;
            }
            else
            {
                UILabel tempNoLabel = ppPopupItemUse.NoButtonObject.GetComponentInChildren<UILabel>();
                if (tempNoLabel)
                    tempNoLabel.text = "$KeyString:UI_TEXT_pop_148";
            }


            ppPopupItemUse.NoButtonEventObject = objNoAfter;
            ppPopupItemUse.NoButtonEventMethod = strNoAfter;

            if (objCloseAfter != null)
            {
                ppPopupItemUse.CloseButtonEventObject = objCloseAfter;
                ppPopupItemUse.CloseButtonEventMethod = strCloseAfter;
            }
            ppPopupItemUse.SetData(usItemIndex);

            return ppPopupItemUse;
        }

        public UIPopup_Advertisement AttachPopupAdvertisementUI(GameObject objAttach = null, T_stAdPopup pAdPopup = null, string strTitle = "", string strDescription = "",
            GameObject objYesAfter = null, string strYesAfter = "", GameObject objNoAfter = null, string strNoAfter = "",
            GameObject objCloseAfter = null, string strCloseAfter = "",
            string strYesTitle = "", string strNoTitle = "",
            int iType = 0)
        {
            // Three outcomes. It returns null while any of the season, attendance, level-up or
            // sponsor check flags is false. It returns null after sending the popup-list request
            // when the ad data has not arrived yet. Otherwise it returns a configured popup, or
            // null when pAdPopup is null or no parent exists.
            appLog.LogError("AttachPopupAdvertisementUI");

            // All four flags must be true. A single false flag stops the method before any request
            // is sent or any object is created.
            if (utilSingleTon<SeasonInfoDataMgr>.Instance.m_bSeasonInfoCheck == false ||
                utilSingleTon<SeasonInfoDataMgr>.Instance.m_bIsAttendance == false ||
                utilSingleTon<SeasonInfoDataMgr>.Instance.m_bIsLevelUp == false ||
                utilSingleTon<SponsorMgr>.Instance.m_bIsPrevSponsorCheck == false)
            {
                return null;
            }

            //공지사항
            if (utilSingleTon<appDataMgr>.Instance.m_bAdvertisementPacket == false)
            {
                // The request carries the language code and the user serial as route key, and a
                // network loading indicator is shown first. This call always returns null, so the
                // popup only appears on a later call made after m_bAdvertisementPacket has become
                // true.
                CPT_AD_UB_RQ_POPUP_LIST sendPacket = new CPT_AD_UB_RQ_POPUP_LIST();

                sendPacket.m_eLanguageCode = appConfig.GetLaguageTType();
                sendPacket.m_keyRoute = utilSingleTon<appDataMgr>.Instance.m_pLoginData.m_serialUser;

                utilSingleTon<appNetMgr>.Instance.OnShowNetworkLoading(true, false, 5, null, string.Empty);
                appLog.LogWarning("send CPT_AD_UB_RQ_POPUP_LIST");
                utilSingleTon<theAppMain>.Instance.m_client.Send2Server(sendPacket, SERVER_TYPE.SERVER_Lobby);

                return null;
            }
            else
            {
                // Once the ad data flag is set, a null ad record still yields no popup.
                if (pAdPopup == null)
                    return null;
            }

            if (objAttach == null)
                objAttach = GameObject.Find("root_UI");

            if (objAttach == null)
                return null;

            GameObject goPfbPopupAdvertisement = Resources.Load("prefabs/Popup/pfb_Popup_Advertisement") as GameObject;
            GameObject goPfbPopupAdvertisementInstance = NGUITools.AddChild(objAttach, goPfbPopupAdvertisement);
            UIPopup_Advertisement ppPopupAdvertisement = goPfbPopupAdvertisementInstance.GetComponent<UIPopup_Advertisement>();

            ppPopupAdvertisement.TitleText = strTitle;
            ppPopupAdvertisement.YesButtonEventObject = objYesAfter;
            ppPopupAdvertisement.YesButtonEventMethod = strYesAfter;

            if (strYesTitle.Length > 0)
            {
                UILabel tempYesLabel = ppPopupAdvertisement.YesButtonObject.GetComponentInChildren<UILabel>();
                if (tempYesLabel)
                    tempYesLabel.text = strYesTitle;
            }
            else
            {
                UILabel tempYesLabel = ppPopupAdvertisement.YesButtonObject.GetComponentInChildren<UILabel>();
                if (tempYesLabel)
                    tempYesLabel.text = "$KeyString:UI_Test_pop_4";
            }

            if (strNoTitle.Length > 0)
            {
                UILabel tempNoLabel = ppPopupAdvertisement.NoButtonObject.GetComponentInChildren<UILabel>();
                if (tempNoLabel)
                    tempNoLabel.text = strNoTitle;
            }
            else
            {
                UILabel tempNoLabel = ppPopupAdvertisement.NoButtonObject.GetComponentInChildren<UILabel>();
                // The No label falls back to a different key than the one used by the other Yes/No
                // popups in this class.
                if (tempNoLabel)
                    tempNoLabel.text = "$KeyString:UI_Pop_button_1";
            }


            ppPopupAdvertisement.NoButtonEventObject = objNoAfter;
            ppPopupAdvertisement.NoButtonEventMethod = strNoAfter;

            if (objCloseAfter != null)
            {
                ppPopupAdvertisement.CloseButtonEventObject = objCloseAfter;
                ppPopupAdvertisement.CloseButtonEventMethod = strCloseAfter;
            }
            // The ad record and iType are handed to SetData only after the labels and callbacks
            // are set.
            ppPopupAdvertisement.SetData(pAdPopup, iType);

            return ppPopupAdvertisement;
        }

        public UIPopup_WorldTourUIReward AttachPopupWorldTourUIRewardUI(GameObject objAttach = null, string strTitle = "", string strDescription = "",
            GameObject objYesAfter = null, string strYesAfter = "", GameObject objNoAfter = null, string strNoAfter = "",
            GameObject objCloseAfter = null, string strCloseAfter = "",
            string strYesTitle = "", string strNoTitle = "")
        {
            // Sets the title on the reward popup and then calls SetData with no arguments. The
            // prefab is loaded from the WorldTour folder, not the Popup folder.
            appLog.LogError("AttachPopupWorldTourUIRewardUI");


            if (objAttach == null)
                objAttach = GameObject.Find("root_UI");

            if (objAttach == null)
                return null;

            GameObject goPfbPopupWorldTourUIReward = Resources.Load("prefabs/09_WorldTour/pfb_Popup_WorldTourUIReward") as GameObject;
            GameObject goPfbPopupWorldTourUIRewardInstance = NGUITools.AddChild(objAttach, goPfbPopupWorldTourUIReward);
            UIPopup_WorldTourUIReward ppPopupWorldTourUIReward = goPfbPopupWorldTourUIRewardInstance.GetComponent<UIPopup_WorldTourUIReward>();

            ppPopupWorldTourUIReward.TitleText = strTitle;

            ppPopupWorldTourUIReward.SetData();

            return ppPopupWorldTourUIReward;
        }


        public UIPopup_WorldTourUIRewardAllClear AttachPopupWorldTourUIRewardAllClearUI(GameObject objAttach = null, string strTitle = "", string strDescription = "",
            GameObject objYesAfter = null, string strYesAfter = "", GameObject objNoAfter = null, string strNoAfter = "",
            GameObject objCloseAfter = null, string strCloseAfter = "",
            string strYesTitle = "", string strNoTitle = "")
        {
            appLog.LogError("AttachPopupWorldTourUIRewardUI");


            if (objAttach == null)
                objAttach = GameObject.Find("root_UI");

            if (objAttach == null)
                return null;

            // Same steps as the reward popup, using the all-clear prefab and component.
            GameObject goPfbPopupWorldTourUIRewardAllClear = Resources.Load("prefabs/09_WorldTour/pfb_Popup_WorldTourUIRewardAllClear") as GameObject;
            GameObject goPfbPopupWorldTourUIRewardAllClearInstance = NGUITools.AddChild(objAttach, goPfbPopupWorldTourUIRewardAllClear);
            UIPopup_WorldTourUIRewardAllClear ppPopupWorldTourUIRewardAllClear = goPfbPopupWorldTourUIRewardAllClearInstance.GetComponent<UIPopup_WorldTourUIRewardAllClear>();

            ppPopupWorldTourUIRewardAllClear.TitleText = strTitle;

            ppPopupWorldTourUIRewardAllClear.SetData();

            return ppPopupWorldTourUIRewardAllClear;
        }


        public UIPopup_WorldTourUITicketCharge AttachPopupWorldTourUITicketChargeUI(GameObject objAttach = null, string strTitle = "", string strDescription = "",
            GameObject objYesAfter = null, string strYesAfter = "", GameObject objNoAfter = null, string strNoAfter = "",
            GameObject objCloseAfter = null, string strCloseAfter = "",
            string strYesTitle = "", string strNoTitle = "")
        {
            appLog.LogError("AttachPopupWorldTourUITicketChargeUI");


            if (objAttach == null)
                objAttach = GameObject.Find("root_UI");

            if (objAttach == null)
                return null;

            // Same steps again, using the ticket-charge prefab and component; the title is the
            // only field set before SetData.
            GameObject goPfbPopupWorldTourUITicketCharge = Resources.Load("prefabs/09_WorldTour/pfb_Popup_WorldTourUITicketCharge") as GameObject;
            GameObject goPfbPopupWorldTourUITicketChargeInstance = NGUITools.AddChild(objAttach, goPfbPopupWorldTourUITicketCharge);
            UIPopup_WorldTourUITicketCharge ppPopupWorldTourUITicketCharge = goPfbPopupWorldTourUITicketChargeInstance.GetComponent<UIPopup_WorldTourUITicketCharge>();

            ppPopupWorldTourUITicketCharge.TitleText = strTitle;

            ppPopupWorldTourUITicketCharge.SetData();

            return ppPopupWorldTourUITicketCharge;
        }



        /// <summary>
        /// 시즌 정보 UI
        /// </summary>
        public void AttachSeasonInfoUI()
        {
            // Hands m_goRootUI to SeasonInfoDataMgr, which builds the view. No root_UI lookup
            // happens here, so the view's parent is whatever m_goRootUI holds at this moment.
            utilCommon.utilSingleTon<SeasonInfoDataMgr>.Instance.ShowSeasonInfoUI(utilCommon.utilSingleTon<appUIMgr>.Instance.m_goRootUI);
        }

        /// <summary>
        /// Help
        /// </summary>
        /// <param name="euiHelpType">ScreenShot에 영역 잡기</param>
        public void ShowHelp(eUIHelpType euiHelpType, GameObject objAttach = null, GameObject goEvent = null, string strMethod = null)
        {
            // None shows nothing, and any help panel already open is left alone.
            if (eUIHelpType.None == euiHelpType)
                return;

            // An open help panel is destroyed before the new one is created. Find returns only the
            // first active match, so at most one older panel is removed per call.
            GameObject target = GameObject.Find("pfb_Help(Clone)");
            if (null != target) GameObject.Destroy(target); //전부 다.. Destroy Object  시킴...

            if (null == objAttach)
                objAttach = GameObject.Find("root_UI");

            if (null == objAttach)
                return;

            GameObject objPfbHelp = Resources.Load("prefabs/pfb_Help") as GameObject;
            GameObject objPfbHelpInstance = NGUITools.AddChild(objAttach, objPfbHelp);

            // The UIHelpMgr sits on the first child of the cloned prefab, not on its root.
            UIHelpMgr uuPfbHelp = objPfbHelpInstance.transform.GetChild(0).GetComponent<UIHelpMgr>();

            if (null == uuPfbHelp)
                GameObject.Destroy(uuPfbHelp); //이것도 기존에 사라지는 도움말 한개만 Destory되도록..

            // The close target and method are stored on the manager and also passed to ShowHelp
            // together with the help type.
            uuPfbHelp.CloseEventObject = goEvent;
            uuPfbHelp.CloseEventMethod = strMethod;
            uuPfbHelp.m_eUIHelpType = euiHelpType;
            uuPfbHelp.ShowHelp(euiHelpType, goEvent, strMethod);
        }

        /// <summary>
        /// 어치칭 Prefab(z 축의 값은 200씩 분할하여 올라감)
        /// </summary>
        public bool AttachPrefab(string strPath, bool bDeleteAll = false, GameObject objAttach = null, Vector3 vPos = new Vector3())
        {
            // The parent defaults to m_goRootUI. With no parent, or a Resources path that loads
            // nothing, the method returns false with no side effects, so DeleteUIAll only runs
            // once both are known to be valid.
            if (null == objAttach)
                objAttach = utilSingleTon<appUIMgr>.Instance.m_goRootUI;

            if (null == objAttach)
            {
                appLog.LogWarning("AttachPrefab - objAttach is null");

                return false;
            }

            GameObject pfbObject = Resources.Load(strPath) as GameObject;
            if (null == pfbObject)
            {
                appLog.LogWarning(string.Format("AttachPrefab - pfbObject is null : {0}", strPath));

                return false;
            }

            // bDeleteAll destroys every registered screen before the prefab is added; the
            // current/last pairs are left as they were.
            if (true == bDeleteAll)
                DeleteUIAll();    //보여줄 프리팹이 UI 형태라면 기존에 열려 있는 모드 UI는 끔..

            GameObject pfbObjectInstance = NGUITools.AddChild(objAttach, pfbObject);
            // The clone is placed at vPos relative to its parent; the zero default puts it at the
            // parent's origin.
            pfbObjectInstance.transform.localPosition = vPos;

            return true;
        }

        /// <summary>
        /// 어치칭 Prefab(z 축의 값은 200씩 분할하여 올라감)
        /// </summary>
        public GameObject AttachPrefabObj(string strPath, bool bDeleteAll = false, GameObject objAttach = null, Vector3 vPos = new Vector3())
        {
            // Same checks and order as AttachPrefab, but it returns the new instance, or null
            // wherever AttachPrefab returns false, and clones through NGUITools.AddChild_Test.
            if (null == objAttach)
                objAttach = utilSingleTon<appUIMgr>.Instance.m_goRootUI;

            if (null == objAttach)
            {
                appLog.LogWarning("AttachPrefab - objAttach is null");
                return null;
            }

            GameObject pfbObject = Resources.Load(strPath) as GameObject;
            if (null == pfbObject)
            {
                appLog.LogWarning(string.Format("AttachPrefab - pfbObject is null : {0}", strPath));
                return null;
            }

            if (true == bDeleteAll)
                DeleteUIAll();    //보여줄 프리팹이 UI 형태라면 기존에 열려 있는 모드 UI는 끔..

            GameObject pfbObjectInstance = NGUITools.AddChild_Test(objAttach, pfbObject);
            pfbObjectInstance.transform.localPosition = vPos;

            return pfbObjectInstance;
        }

        /// <summary>
        /// 팀 정보 표출
        /// </summary>
        /// <param name="lSerialTeam"></param>
        /// <param name="objAttach"></param>
        public void ShowTeamInfo(long lSerialTeam, GameObject objAttach = null, bool bWnc = false)
        {
            // Builds no UI itself: it stores the parent, the serial and the Wnc flag on
            // singletons, then sends a lobby request.
            m_AttachObject = objAttach;
            m_SerialTeam = lSerialTeam;
            utilSingleTon<WncMgr>.Instance.m_bWncTeamInfoOther = bWnc;

            appDataLogin pLoginData = utilSingleTon<appDataMgr>.Instance.m_pLoginData;

            // The player's own team (same serial as in the login data) takes the MY request; any
            // other serial takes the OTHER request carrying both team serials. Both branches show
            // the network loading indicator with the same arguments before sending.
            if (null == pLoginData || pLoginData.m_serialTeam == lSerialTeam)
            {
                appLog.Log("req ON_PT_TEAM_UB_RS_TEAMINFO_MY");
                
                CPT_TEAM_UB_RQ_TEAMINFO_MY sendPacket = new CPT_TEAM_UB_RQ_TEAMINFO_MY();
                sendPacket.m_keyRoute = pLoginData.m_serialUser;
                utilSingleTon<appDataMgr>.Instance.m_bTeamInfoMeScene = false;      //해당 방에서 선수팩 요청.

                utilSingleTon<appNetMgr>.Instance.OnShowNetworkLoading(true, false, 5, null, string.Empty);
                utilSingleTon<theAppMain>.Instance.m_client.Send2Server(sendPacket, SERVER_TYPE.SERVER_Lobby);
            }
            else
            {
                appLog.Log("req ON_PT_TEAM_UB_RS_TEAMINFO_OTHER");
                CPT_TEAM_UB_RQ_TEAMINFO_OTHER sendPacket = new CPT_TEAM_UB_RQ_TEAMINFO_OTHER();
                sendPacket.m_keyRoute = pLoginData.m_serialUser;
                // Here My is the logged-in team and Other is the team that was asked for.
                sendPacket.m_serialTeam_My = pLoginData.m_serialTeam;
                sendPacket.m_serialTeam_Other = lSerialTeam;
                appLog.Log("req ON_PT_TEAM_UB_RS_TEAMINFO_OTHER - sendPacket.m_serialTeam_Other : " + sendPacket.m_serialTeam_Other.ToString() + ", sendPacket.m_serialTeam_My : " + sendPacket.m_serialTeam_My.ToString());

                utilSingleTon<appNetMgr>.Instance.OnShowNetworkLoading(true, false, 5, null, string.Empty);
                utilSingleTon<theAppMain>.Instance.m_client.Send2Server(sendPacket, SERVER_TYPE.SERVER_Lobby);
            }
        }

        public void ShowTeamInfo(long lSerialHomeTeam, long lSerialAwayTeam, GameObject objAttach = null, bool bWnc = false)
        {
            // Two-team overload: m_SerialTeam keeps the away team, and the request is built by
            // RequestTeamInfo_Other.
            m_AttachObject = objAttach;
            m_SerialTeam = lSerialAwayTeam;
            utilSingleTon<WncMgr>.Instance.m_bWncTeamInfoOther = bWnc;

            RequestTeamInfo_Other(lSerialHomeTeam, lSerialAwayTeam);
        }

        public GameObject ShowLeagueInfo(int division)
        {
            // Placed at z -400 under m_goRootUI, with division passed to LeagueNamePopup.SetData.
            // The instance is returned so the caller can move or remove it.
            GameObject objPfbLeaguenamePopup = Resources.Load("prefabs/pfb_LeagueNamePopup") as GameObject;
            GameObject objPfbLeaguePopupInstance = NGUITools.AddChild(utilSingleTon<appUIMgr>.Instance.m_goRootUI, objPfbLeaguenamePopup);
            objPfbLeaguePopupInstance.GetComponent<LeagueNamePopup>().SetData(division);
            objPfbLeaguePopupInstance.transform.localPosition = new Vector3(0, 0, -400);

            return objPfbLeaguePopupInstance;
        }

        private void RequestTeamInfo_Other(long lSerialHomeTeam, long lSerialAwayTeam)
        {
            // Unlike the one-team overload, m_serialTeam_My carries the home team passed in rather
            // than the logged-in team; the login data only supplies the route key. Missing login
            // data is logged and nothing is sent.
            appDataLogin pLoginData = utilSingleTon<appDataMgr>.Instance.m_pLoginData;

            if (null == pLoginData)
            {
                appLog.Log("pLoginData이 없음.");
                return;
            }

            appLog.Log("req ON_PT_TEAM_UB_RS_TEAMINFO_OTHER 보냄");
            CPT_TEAM_UB_RQ_TEAMINFO_OTHER sendPacket = new CPT_TEAM_UB_RQ_TEAMINFO_OTHER();
            sendPacket.m_keyRoute = pLoginData.m_serialUser;
            sendPacket.m_serialTeam_My = lSerialHomeTeam;
            sendPacket.m_serialTeam_Other = lSerialAwayTeam;
            appLog.Log("req ON_PT_TEAM_UB_RS_TEAMINFO_OTHER - sendPacket.m_serialTeam_Other : " + sendPacket.m_serialTeam_Other.ToString() + ", sendPacket.m_serialTeam_My : " + sendPacket.m_serialTeam_My.ToString());

            utilSingleTon<appNetMgr>.Instance.OnShowNetworkLoading(true, false, 5, null, string.Empty);
            utilSingleTon<theAppMain>.Instance.m_client.Send2Server(sendPacket, SERVER_TYPE.SERVER_Lobby);
        }

        /// <summary>
        /// 메가폰 표출
        /// </summary>
        /// <param name="recvPacket"></param>
        /// <param name="bIgnore"></param>
        public void ShowMegaPhone(CPT_MEGAPHONE_BU_NT_MESSAGE recvPacket, bool bIgnore = false)
        {
            // Filters run in order, and each failing one returns: megaphones disabled, empty
            // player or team vectors, a type byte outside the allowed range, a trial notice about
            // the player's own team, a null first player, license index 0, or no table data for
            // that index. All but the first log a warning.
            if (utilSingleTon<MegaPhoneData>.Instance.m_bDoMegaPhone == false) return;

            if (null == recvPacket.m_vecPlayer || recvPacket.m_vecPlayer.Length() <= 0)
            {
                appLog.LogWarning("null == recvPacket.m_vecPlayer || recvPacket.m_vecPlayer.Length() <= 0");
                return;
            }

            if (null == recvPacket.m_vecTeam || recvPacket.m_vecTeam.Length() <= 0)
            {
                appLog.LogWarning("null == recvPacket.m_vecTeam || recvPacket.m_vecTeam.Length() <= 0");
                return;
            }

            // The range test uses enum numeric order: any type declared between System_Message and
            // MultiTrade_Info, both ends included, passes.
            if (recvPacket.m_byType < (byte)eStatusMegaPhoneType.eStatusMegaPhone_System_Message || recvPacket.m_byType > (byte)eStatusMegaPhoneType.eSatatusMegaPhone_MultiTrade_Info)
            {
                appLog.LogWarning("recvPacket.m_byType < (byte)eStatusMegaPhoneType.eStatusMegaPhone_System_Message || recvPacket.m_byType > (byte)eStatusMegaPhoneType.eSatatusMegaPhone_MultiTrade_Info");
                return;
            }

            // Only the first entry of each vector is examined, here and in the player checks
            // below.
            if (recvPacket.m_byType == (byte)eStatusMegaPhoneType.eStatusMegaPhone_Trial_Info &&
                ((T_stTeamInfoBasic)recvPacket.m_vecTeam[0]).m_serialTeam == utilSingleTon<appDataMgr>.Instance.m_pTeamBasicData.m_stTeamBasic.m_serialTeam)
            {
                appLog.LogWarning("recvPacket.m_byType < (byte)eStatusMegaPhoneType.eStatusMegaPhone_Trial_Info && ((T_stTeamInfoBasic)recvPacket.m_vecTeam[0]).m_serialTeam == appDataMgr.Instance.m_pTeamBasicData.m_stTeamBasic.m_serialTeam");
                return;
            }

            if (((T_stPlayerInfoBasic)recvPacket.m_vecPlayer[0]) == null)
            {
                appLog.LogWarning("null == (T_stPlayerInfoBasic)recvPacket.m_vecPlayer[0]");
                return;
            }

            if (((T_stPlayerInfoBasic)recvPacket.m_vecPlayer[0]).m_indexLicensePlayer == 0)
            {
                appLog.LogWarning("0 == ((T_stPlayerInfoBasic)recvPacket.m_vecPlayer[0]).m_indexLicensePlayer");
                return;
            }
            
            T_stPlayerInfo stPlayerInfo = UIDefineInfo.GetLicensePlayerTableDataToStructure(((T_stPlayerInfoBasic)recvPacket.m_vecPlayer[0]).m_indexLicensePlayer);
            if (stPlayerInfo == null)
            {
                appLog.LogWarning("UIDefineInfo.GetLicensePlayerTableDataToStructure(((T_stPlayerInfoBasic)recvPacket.m_vecPlayer[0]).m_indexLicensePlayer");
                return;
            }

            GameObject objPfbMegaPhoneIstance = GameObject.Find("pfb_MegaPhoneIstance(Clone)");

            // When a megaphone banner is already active on screen and bIgnore is false, the
            // message is queued in MegaPhoneData instead. bIgnore true creates another banner even
            // while one is showing.
            if (null != objPfbMegaPhoneIstance && false == bIgnore)
            {
                utilSingleTon<MegaPhoneData>.Instance.AddMegaPhoneWait(recvPacket);
            }
            else
            {
                GameObject objPfbMegaPhoneIstancePrefab = Resources.Load("prefabs/00_MegaPhone/pfb_MegaPhoneIstance") as GameObject;
                GameObject objPfbMegaPhoneIstanceInstance = NGUITools.AddChild(utilSingleTon<appUIMgr>.Instance.m_goRootUI, objPfbMegaPhoneIstancePrefab);
                objPfbMegaPhoneIstanceInstance.transform.localPosition = new Vector3(0, 0, -150);
                objPfbMegaPhoneIstanceInstance.GetComponent<UIMegaPhoneInstance>().SetData(recvPacket);
                objPfbMegaPhoneIstanceInstance.SetActive(true);

                // Marks a new megaphone. If the main lobby screen is registered and alive, it is
                // told to refresh its indicator; otherwise only the flag changes.
                utilSingleTon<appDataMgr>.Instance.m_flagNewMegaphone = true;

                GameObject objMain = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.MainRobby);

                if (null != objMain)
                    objMain.GetComponent<RenewalMainRobby>().SetNewMegaphone();
            }
        }

        /// <summary>
        /// 메가폰 히스토리
        /// </summary>
        public void ShowMegaPhoneHistory()
        {
            // Opens the history at z -200 under m_goRootUI and clears the new-megaphone flag
            // before calling the lobby, so the lobby refresh runs with the flag already cleared.
            GameObject objPfbMegaPhoneHistory = Resources.Load("prefabs/00_MegaPhone/pfb_MegaPhoneHistory") as GameObject;
            GameObject objPfbMegaPhoneHistoryInstance = NGUITools.AddChild(utilSingleTon<appUIMgr>.Instance.m_goRootUI, objPfbMegaPhoneHistory);
            objPfbMegaPhoneHistoryInstance.transform.localPosition = new Vector3(0, 0, -200);
            objPfbMegaPhoneHistoryInstance.GetComponent<UIMegaPhoneHistory>().SetData();
            objPfbMegaPhoneHistoryInstance.SetActive(true);

            utilSingleTon<appDataMgr>.Instance.m_flagNewMegaphone = false;

            GameObject objMain = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.MainRobby);

            if (null != objMain)
                objMain.GetComponent<RenewalMainRobby>().SetNewMegaphone();
        }

        // 재귀 함수적으로 오브젝트를 찾아 옴..
        public GameObject FindChildInParent(GameObject parent, string szObjName)
        {
            // Depth-first search that checks the parent before its children and visits children in
            // index order; the first match wins. Example: under root R with children B (which has
            // child C) and C, searching for "C" returns B's child. A null parent or name gives
            // null. Recursion depth equals the hierarchy depth.
            if (null != parent && null != szObjName)
            {
                if (parent.name == szObjName)
                {
                    return parent;
                }
                else
                {
                    Transform parentTrans = parent.transform;
                    int count = parentTrans.GetChildCount();
                    for (int i = 0; i < count; i++)
                    {
                        Transform childTrans = parentTrans.GetChild(i);
                        GameObject objChild = FindChildInParent(childTrans.gameObject, szObjName);
                        if (null != objChild)
                            return objChild;
                    }
                }
            }

            return null;
        }

        public bool OnCheckBackBtn()
        {
            // Returns true when no known popup is open, so the caller may handle back itself;
            // returns false when back was consumed. At most one popup is closed per call, chosen
            // by the order of the else-if chain below.
            bool flagValue = true;

            // All lookups run up front, by clone name. GameObject.Find only sees active objects,
            // so inactive popups never affect the result.
            GameObject objPopupConfirm = GameObject.Find("pfb_Popup_Confirm(Clone)");
            GameObject objPopupCash = GameObject.Find("pfb_Popup_Cash(Clone)");
            GameObject objPopupInput = GameObject.Find("pfb_Popup_Input(Clone)");
            GameObject objPopupInfo = GameObject.Find("pfb_Popup_Info(Clone)");
            GameObject objPopupAlert = GameObject.Find("pfb_Popup_Alert(Clone)");
            GameObject objPopupSearch = GameObject.Find("pfb_Popup_Search(Clone)");
            GameObject objPopupLoginCheck = GameObject.Find("pfb_LoginCheck(Clone)");
            GameObject objPopupConfirm2Text = GameObject.Find("pfb_Popup_Confirm_2Text(Clone)");
            GameObject objPopupTime = GameObject.Find("pfb_Popup_Time(Clone)");
            GameObject objPopupPlayerSkill = GameObject.Find("pfb_Popup_PlayerSkill(Clone)");
            GameObject objPopupLoading = GameObject.Find("pfb_Loading(Clone)");
            GameObject objPopupHelp = GameObject.Find("pfb_Help(Clone)");
            GameObject objPopupPlayerInfo = GameObject.Find("pnl_PlayerInfo(Clone)");
            GameObject objPopupSponsorMission = GameObject.Find("pfb_Popup_SponsorMission(Clone)");
            GameObject objPopupSeasonInfo = GameObject.Find("pfb_SeasonInfo(Clone)");
            GameObject objPopupMegaphoneHistory = GameObject.Find("pfb_MegaPhoneHistory(Clone)");
            GameObject objPopupPrevSeasonMission = GameObject.Find("obj_PrevSeasonMissionResult(Clone)");
            GameObject objPopupSponsorSelect = GameObject.Find("pfb_SponsorSelect(Clone)");
            GameObject objPopupSponsorContract = GameObject.Find("obj_SponsorContractPopup(Clone)");
            GameObject objPopupAdvertisement = GameObject.Find("pfb_Popup_Advertisement(Clone)");
            // This popup is looked up by its plain name, without the "(Clone)" suffix, so it only
            // matches an object named exactly that.
            GameObject objPopupFriendlyMatchRequest = GameObject.Find("pfb_PopupFriendlyMatchRequest");
            GameObject objTeamInfoMe = GameObject.Find("pnl_TeamInfoMe(Clone)");
            GameObject objTeamInfoOther = GameObject.Find("pfb_RenewalTeamInfoOther(Clone)");
            GameObject objTeamInfoFriend = GameObject.Find("pnl_Friend(Clone)");
            GameObject objPopupExpLevel = GameObject.Find("pfb_Popup_ExpLevel(Clone)");

            // An active loading screen blocks back entirely and closes nothing. It takes priority
            // over every popup.
            if (null != objPopupLoading)
            {
                flagValue = false;
            }
            else if (null != objPopupConfirm)
            {
                // An open confirm popup is closed even while a tutorial popup is up, because its
                // check comes before the tutorial test.
                UIPopup_Confirm ppPopup = objPopupConfirm.GetComponent<UIPopup_Confirm>();
                if (ppPopup != null) ppPopup.OnCloseClick();
                flagValue = false;
            }
            else if (!utilSingleTon<UIRenewalTutorialMgr>.Instance.m_bUseBackBtn && utilSingleTon<UIRenewalTutorialMgr>.Instance.m_pTutorialPopup != null)
            {
                // A tutorial popup with back disabled swallows back without closing anything.
                flagValue = false;
            }
            else if (null != objPopupCash)
            {
                UIPopup_Cash ppPopup = objPopupCash.GetComponent<UIPopup_Cash>();
                if (ppPopup != null) ppPopup.ClosePopupUI();
                flagValue = false;
            }
            else if (null != objPopupInput)
            {
                UIPopup_Input ppPopup = objPopupInput.GetComponent<UIPopup_Input>();
                if (ppPopup != null) ppPopup.ClosePopupUI();
                flagValue = false;
            }
            else if (null != objPopupInfo)
            {
                UIPopup_Info ppPopup = objPopupInfo.GetComponent<UIPopup_Info>();
                if (ppPopup != null) ppPopup.ClosePopupUI();
                flagValue = false;
            }
            else if (null != objPopupAlert)
            {
                UIPopup_Alert ppPopup = objPopupAlert.GetComponent<UIPopup_Alert>();
                if (ppPopup != null) ppPopup.OnCloseClick();
                flagValue = false;
            }
            else if (null != objPopupSearch)
            {
                UIPopupBasic ppPopup = objPopupSearch.GetComponent<UIPopupBasic>();
                if (ppPopup != null) ppPopup.ClosePopupUI();
                flagValue = false;
            }
            else if (null != objPopupLoginCheck)
            {
                LoginCheck ppPopup = objPopupLoginCheck.GetComponent<LoginCheck>();
                // The login check and the two-text confirm are driven through SendMessage with
                // DontRequireReceiver, so a missing handler method is ignored instead of logging
                // an error.
                if (ppPopup != null) ppPopup.SendMessage("OnClickOkButton", ppPopup.gameObject, SendMessageOptions.DontRequireReceiver);
                flagValue = false;
            }
            else if (null != objPopupConfirm2Text)
            {
                UIPopup_Confirm_2Text ppPopup = objPopupConfirm2Text.GetComponent<UIPopup_Confirm_2Text>();
                if (ppPopup != null) ppPopup.SendMessage("OnCloseClick", ppPopup.gameObject, SendMessageOptions.DontRequireReceiver);
                flagValue = false;
            }
            else if (null != objPopupTime)
            {
                UIPopup_Time ppPopup = objPopupTime.GetComponent<UIPopup_Time>();
                if (ppPopup != null) ppPopup.OnCloseClick();
                flagValue = false;
            }
            else if (null != objPopupExpLevel)
            {
                UIPopup_ExpLevel ppPopup = objPopupExpLevel.GetComponent<UIPopup_ExpLevel>();
                if (ppPopup != null) ppPopup.OnCloseClick();
                flagValue = false;
            }
            else if (null != objPopupPlayerInfo)
            {
                CreatePlayerInfoUI ppPopup = objPopupPlayerInfo.GetComponent<CreatePlayerInfoUI>();
                if (ppPopup != null) ppPopup.ClosePlayerInfoUI();
                flagValue = false;
            }
            else if (null != objPopupSponsorMission)
            {
                SponsorMissionPopup ppPopup = objPopupSponsorMission.GetComponent<SponsorMissionPopup>();
                if (ppPopup != null) ppPopup.OnClickClose();
                flagValue = false;
            }
            else if (null != objPopupPlayerSkill)
            {
                UIPopup_PlayerSkill ppPopup = objPopupPlayerSkill.GetComponent<UIPopup_PlayerSkill>();
                if (ppPopup != null) ppPopup.ClosePopupUI();
                flagValue = false;
            }
            else if (null != objPopupSeasonInfo)
            {
                SeasonInfoUI ppPopup = objPopupSeasonInfo.GetComponent<SeasonInfoUI>();
                // Season info is closed only when the manager holds a view reference and
                // SeasonInfoUI.IsView is true; the reference is cleared after the close message.
                // In every case back is consumed.
                if (ppPopup != null && null != utilSingleTon<SeasonInfoDataMgr>.Instance.m_pSeasonInfoUI && SeasonInfoUI.IsView)
                {
                    ppPopup.SendMessage("OnCloseEvent", ppPopup.gameObject, SendMessageOptions.DontRequireReceiver);
                    utilSingleTon<SeasonInfoDataMgr>.Instance.m_pSeasonInfoUI = null;
                }
                flagValue = false;
            }
            else if (null != objPopupMegaphoneHistory)
            {
                UIMegaPhoneHistory ppPopup = objPopupMegaphoneHistory.GetComponent<UIMegaPhoneHistory>();
                if (ppPopup != null) ppPopup.SendMessage("OnCloseEvent", ppPopup.gameObject, SendMessageOptions.DontRequireReceiver);
                flagValue = false;
            }
            else if (null != objPopupSponsorContract)
            {
                SponsorContractPopup ppPopup = objPopupSponsorContract.GetComponent<SponsorContractPopup>();
                if (ppPopup != null) ppPopup.OnClickClose();
                flagValue = false;
            }
            else if(null != objPopupPrevSeasonMission)
            {
                // The previous-season mission, sponsor select and help panels block back but are
                // not closed here.
                flagValue = false;
            }
            else if(null != objPopupSponsorSelect)
            {
                flagValue = false;
            }
            else if (null != objPopupHelp)
            {
                flagValue = false;
            }
            else if (null != objPopupAdvertisement)
            {
                // Ads, friendly-match requests and the three team-info screens come last in the
                // chain, so any earlier popup found open is closed first.
                UIPopup_Advertisement ppPopup = objPopupAdvertisement.GetComponent<UIPopup_Advertisement>();
                if (ppPopup != null) ppPopup.OnCloseClick();
                flagValue = false;
            }
            // 친선경기 요청/수락 팝업들
            else if (objPopupFriendlyMatchRequest != null)
            {
                UIPopupWindow ppPopup = objPopupFriendlyMatchRequest.GetComponent<UIPopupWindow>();

                if (ppPopup != null)
                    ppPopup.ClosePopupUI();

                flagValue = false;
            }
            // 새로 생성하는 팀 정보 화면들
            else if (objTeamInfoMe != null)
            {
                TeamInfoMe uuTeamInfoMe = objTeamInfoMe.GetComponent<TeamInfoMe>();
                if (uuTeamInfoMe != null)
                    uuTeamInfoMe.OnClickBackBtn();

                flagValue = false;
            }
            else if (objTeamInfoOther != null)
            {
                RenewalTeamInfoOtherUI uuTeamInfoOther = objTeamInfoOther.GetComponent<RenewalTeamInfoOtherUI>();
                if (uuTeamInfoOther != null)
                    uuTeamInfoOther.OnClickBackBtn();

                flagValue = false;
            }
            else if (objTeamInfoFriend != null)
            {
                Friend uuTeamInfoFriend = objTeamInfoFriend.GetComponent<Friend>();
                if (uuTeamInfoFriend != null)
                    uuTeamInfoFriend.OnClickBackBtn();

                flagValue = false;
            }

            appLog.Log("OnCheckBackBtn flagValue : " + flagValue);

            return flagValue;
        }

        // 리스트 위치 처리 함수.
        //vertical..
        public void ResetListVerti(GameObject pObj, float fOriPosY, float fOriRangeY)
        {
            appLog.Log("ResetListVerti : " + fOriPosY + " " + fOriRangeY);
            // Restores a scrolled NGUI panel. NGUI scrolls by moving the panel's local position
            // and shifting clipRange (x, y for the centre, z, w for the size) the opposite way, so
            // both must be reset together. Example: after scrolling, y is 120 and clip y is -120;
            // passing 0 and 0 returns the list to its start. With no UIPanel on pObj nothing
            // changes.
            UIPanel uiPanel = pObj.GetComponent<UIPanel>();
            if (null != uiPanel)
            {
                Vector3 localPos = uiPanel.transform.localPosition;
                Vector4 clipRange = uiPanel.clipRange;
                
                localPos.y = fOriPosY;
                clipRange.y = fOriRangeY;

                uiPanel.transform.localPosition = localPos;
                uiPanel.clipRange = clipRange;
            }
        }

        //vertical..
        public void ResetListVerti(UIPanel pResetPosUIPanel, float fOriPosY, float fOriRangeY)
        {
            appLog.Log("ResetListVerti : " + fOriPosY + " " + fOriRangeY);
            
            // This overload takes the panel directly and has no null check, so a null panel
            // throws.
            Vector3 localPos = pResetPosUIPanel.transform.localPosition;
            Vector4 clipRange = pResetPosUIPanel.clipRange;

            localPos.y = fOriPosY;
            clipRange.y = fOriRangeY;

            pResetPosUIPanel.transform.localPosition = localPos;
            pResetPosUIPanel.clipRange = clipRange;
        }

        //horizontal..
        public void ResetListHori(GameObject pObj, float fOriPosX, float fOriRangeX)
        {
            // Horizontal counterpart: it resets the local x and clipRange.x and leaves y and the
            // clip size untouched.
            appLog.Log("ResetListHori : " + fOriPosX + " " + fOriRangeX);
            UIPanel uiPanel = pObj.GetComponent<UIPanel>();
            if (null != uiPanel)
            {
                Vector3 localPos = uiPanel.transform.localPosition;
                Vector4 clipRange = uiPanel.clipRange;

                localPos.x = fOriPosX;
                clipRange.x = fOriRangeX;

                uiPanel.transform.localPosition = localPos;
                uiPanel.clipRange = clipRange;
            }
        }

        //horizontal..
        public void ResetListHori(UIPanel pResetPosUIPanel, float fOriPosX, float fOriRangeX)
        {
            appLog.Log("ResetListHori. : " + fOriPosX + " " + fOriRangeX);
            Vector3 localPos = pResetPosUIPanel.transform.localPosition;
            Vector4 clipRange = pResetPosUIPanel.clipRange;

            localPos.x = fOriPosX;
            clipRange.x = fOriRangeX;

            pResetPosUIPanel.transform.localPosition = localPos;
            pResetPosUIPanel.clipRange = clipRange;
        }

        // 내가 이미 소유한 아이템인지 판별해 줌..
        public bool CheckOwned(hdShopGoods phdShopGood)
        {
            // MaxBuyCountPerTeam이 1이 아닐 경우 지금 판단 기준인 인벤토리에서는 판단이 안됨. 그렇기 때문에 우선 false.
            if (phdShopGood.m_usMaxBuyCountPerTeam != 1)
                return false;

            // true requires all of: a maximum of one per team (checked above), an ItemShop screen
            // registered and alive, an ItemShopScene on it, and the goods index in
            // m_lstOwnedItemIndex. Example: goods with index 12 and a maximum of 1, shop open,
            // list holding 12, gives true; the same goods with the shop closed gives false.
            bool flagOwned = false;

            // 아이템 구매 창이 켜져 있을 경우만 판단. 아니면 false.
            GameObject objItemShop = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.ItemShop);
            if (null != objItemShop)
            {
                ItemShopScene itemShopScene = objItemShop.GetComponent<ItemShopScene>();

                if (null != itemShopScene)
                {
                    if (utilSingleTon<appUIMgr>.Instance.m_lstOwnedItemIndex.Contains(phdShopGood.GetIndex()))
                    {
                        appLog.Log("나한테 있는 아이템 : " + phdShopGood.m_strGoodsName + " GetIndex : " + phdShopGood.GetIndex());
                        flagOwned = true;
                    }
                }
            }
               

            return flagOwned;
        }
        public void SendPacketItemList(GameObject goObject = null, string strMethod = "")
        {
            // The go-to-event flag and the callback target are set before the request is sent, so
            // they are already in place by the time any reply can be handled. Unlike ShowTeamInfo,
            // no loading indicator is shown.
            m_bShopGoToEvent = true;

            m_pShopGoToEventObject = goObject;
            m_strShopGoToEventMethod = strMethod;

            CPT_ITEM_UB_RQ_ITEM_LIST sendPacket = new CPT_ITEM_UB_RQ_ITEM_LIST();

            // Set Data
            sendPacket.m_keyRoute = utilSingleTon<appDataMgr>.Instance.m_pLoginData.m_serialUser;

            appLog.Log("CPT_ITEM_UB_RQ_ITEM_LIST   보냄..          sendPacket.m_keyRoute : " + sendPacket.m_keyRoute);

             utilSingleTon<theAppMain>.Instance.m_client.Send2Server(sendPacket, SERVER_TYPE.SERVER_Lobby);
        }

        /// <summary>
        /// Coroutine, so it must be run with StartCoroutine. It appends szID as the strLogUserID
        /// query parameter to the configured URL and yields until the WWW request finishes.
        /// </summary>
        public IEnumerator GetGooglePlusInfo(GameObject pObj, UITexture pTex, string szID, OnDelegateGoolgePlusFunc OnFinishGetGooglePlusInfo, short sWidth = 88, short sHeight = 88)
        {
            appLog.Log("GetGooglePlusInfo szID : " + szID + " pObj : " + pObj + " pTex : " + pTex);

            string strUrlGooglePlusInfo = utilSingleTon<theAppMain>.Instance.m_urlGooglePlusInfo;

            appLog.Log("GetGooglePlusInfo strUrlGooglePlusInfo : " + strUrlGooglePlusInfo);
            strUrlGooglePlusInfo += "?strLogUserID=" + szID;
            
            // 응답
            WWW www = new WWW(strUrlGooglePlusInfo);
            yield return www;

            // On a transport error it logs and ends without calling the callback.
            if (www.error != null)
            {
                appLog.LogError(string.Format("Server Check Error : URL {0} , Error {1}", strUrlGooglePlusInfo, www.error));
                yield break;
            }

            string strJsonWWW = www.text;

            if (null != OnFinishGetGooglePlusInfo)
            {
                // The body is parsed with LitJson.JsonMapper.ToObject before the call. Text that
                // is not valid JSON throws there, and the callback does not run. With a null
                // callback the request is still made and the result is dropped.
                OnFinishGetGooglePlusInfo.Invoke(szID, pObj, pTex, LitJson.JsonMapper.ToObject(strJsonWWW));
            }
        }
        #endregion
    }
}
