using UnityEngine;
using System.Collections;
using LitJson;

using utilCommon;
using netCommon;
using appCommon;
using appMgr;

/// <summary>
/// Script of mgr_System, the first scene's system object (appConfig.GetSystemManagerName()), kept as
/// appDataMgr.sysMgr. It sets the program going: configuration (config/client.xml and
/// config/FrontServerGroup.xml), the patch check, the data tables, then the intro screen; every
/// frame after that it runs the client's tick. Coroutines that need a living object run on it, and
/// popups that lead to the shop, the scout or back to the intro call it back by name.
/// </summary>
public class SystemManager : MonoBehaviour
{
	/// <summary>
	/// Raised when the servers may be closed for maintenance (a refused or timed-out connection, a
	/// closed login server); the next frame asks the server-check page and clears it.
	/// </summary>
	public static bool m_bNeedServerCheck = false;

	/// <summary>
	/// Scene value: a development build (developer login page, no banners).
	/// </summary>
	public bool m_bDevelopVersion = false;

	/// <summary>
	/// Seconds between two friendly-match status checks while the check is on.
	/// </summary>
	private const float m_con_fFriendlyMatchCheckTime = 30f;

	void Awake()
	{
		// The flag is copied before anything reads the configuration, whose developer login mode
		// defaults to it.
		if (m_bDevelopVersion)
		{
			utilSingleTon<appDataMgr>.Instance.m_bDevelopVersion = true;
		}

		utilSingleTon<appDataMgr>.Instance.sysMgr = this;
	}

	IEnumerator Start()
	{
		utilSingleTon<appUIMgr>.Instance.m_goRootUI = GameObject.Find("root_UI");

		// 설정 : client.xml, FrontServerGroup.xml
		if (false == utilSingleTon<theAppMain>.Instance.PrevInitialize())
		{
			Debug.LogError("SystemManager : PrevInitialize failed (config/client, config/FrontServerGroup)");
			yield break;
		}

		// 패치 확인 : the patcher runs on this object and ends with the patch status Loaded. When it
		// stops on an error it has shown its own popup, and the start goes no further.
		if (false == utilSingleTon<AssetBundleManager>.Instance.StartPatch(gameObject))
		{
			yield break;
		}

		while (AssetBundleManager.E_PATCH_STATUS.Loaded != utilSingleTon<AssetBundleManager>.Instance.m_ePatchStatus)
		{
			yield return null;
		}

		// 데이터 테이블 : the socket, the packet dispatcher and the data house, which opens the HMD.
		utilSingleTon<theAppMain>.Instance.Initialize();

		if (false == utilSingleTon<theAppMain>.Instance.m_bHMDLoaded)
		{
			Debug.LogError("SystemManager : HMD load failed");
			yield break;
		}

		// The language table follows the option (the device language on first start).
		appConfig.SetLanguage(utilSingleTon<appDataMgr>.Instance.m_stOption.iOption_Language, gameObject);

		utilSingleTon<appDataMgr>.Instance.IntializeLogin();

		// 약관 동의 : on Android the terms page comes first, and its answer opens the intro
		// (AndroidManagerTALDAVEX.cbAgreeComplete).
		if (Application.platform == RuntimePlatform.Android && false == appConfig.GetConfigBoolean(appConfig.E_ConfigType.ContractAgree))
		{
			yield break;
		}

		utilSingleTon<appUIMgr>.Instance.AttachPrefab("Prefabs/01_Intro/pfb_Intro");
	}

	void Update()
	{
		// Does nothing until Initialize has made the socket.
		utilSingleTon<theAppMain>.Instance.DoingTick();

		utilSingleTon<appSoundMgr>.Instance.Update();

		if (m_bNeedServerCheck)
		{
			m_bNeedServerCheck = false;

			StartCoroutine(coServerCheck());
		}
	}

	/// <summary>
	/// Asks the server-check page once; under maintenance the patcher shows the notice and quits.
	/// </summary>
	IEnumerator coServerCheck()
	{
		AssetBundlePatcher patcher = gameObject.AddComponent<AssetBundlePatcher>();

		yield return patcher.StartCoroutine(patcher.ServerCheck());

		Destroy(patcher);
	}

	#region Popup callbacks
	/// <summary>
	/// The reconnect popup (a login completed away from the intro): the main data is asked again,
	/// and its reply opens the lobby afresh.
	/// </summary>
	void ReconnectButtonClick()
	{
		appLog.Log("SystemManager.ReconnectButtonClick");

		utilSingleTon<appSceneMgr>.Instance.OnGotoMainScene();
	}

	/// <summary>
	/// Back to the intro: the screens are closed and the player is logged out. When the connection
	/// is already down no logout notice follows, so the intro is shown here.
	/// </summary>
	void GotoIntro()
	{
		appLog.Log("SystemManager.GotoIntro");

		utilSingleTon<appUIMgr>.Instance.DeleteUIAll();

		utilSingleTon<appDataMgr>.Instance.OnLogoutByFenvirio();

		if (utilSingleTon<theAppMain>.Instance.m_client.IsConnectionStartable())
		{
			utilSingleTon<appNetMgr>.Instance.OnHideNetworkLoading();
			utilSingleTon<appDataMgr>.Instance.OnRefreshUI();
		}
	}

	/// <summary>
	/// The in-game banners belong to the banner service, which this build does not carry: the
	/// old ones are removed and none is loaded.
	/// </summary>
	IEnumerator ReLoadInGameBanner()
	{
		utilSingleTon<appDataMgr>.Instance.OnRemoveBannerByFenvirio();

		yield break;
	}

	/// <summary>
	/// The offer wall is an ad service; none is carried, so nothing is shown.
	/// </summary>
	void ShowOfferWall()
	{
		appLog.Log("SystemManager.ShowOfferWall : no ad service");
	}

	/// <summary>
	/// Not enough cash: the shop opens on its gold (cash) charge tab, or switches to it when it is
	/// already open.
	/// </summary>
	void NoCashPopup()
	{
		appLog.Log("SystemManager.NoCashPopup");

		GameObject goShop = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.ItemShop);
		if (null != goShop && null != goShop.GetComponent<ItemShopScene>())
		{
			appDataMain pDataMain = (appDataMain)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);
			pDataMain.m_nShopMoveSaveTab = 5;
			goShop.GetComponent<ItemShopScene>().SelectNaviFromOut();
			return;
		}

		utilSingleTon<appSceneMgr>.Instance.OnGotoShop(E_InGamePageByFenvirio.Shop_Cash);
	}

	void NoMoneyPopup()
	{
		NoCashPopup();
	}

	void GoToShopToGold_CLicked()
	{
		NoCashPopup();
	}

	/// <summary>
	/// The scout is open again: back to its screen.
	/// </summary>
	void GoToScout()
	{
		utilSingleTon<appSceneMgr>.Instance.OnGoToPage(E_InGamePageByFenvirio.Scout);
	}

	/// <summary>
	/// The network failure popup of the patcher.
	/// </summary>
	void OnApplicationExit()
	{
		appLog.Log("SystemManager.OnApplicationExit");

		Application.Quit();
	}
	#endregion

	/// <summary>
	/// Reply of appUIMgr.GetGooglePlusInfo: the profile's picture is loaded into pTex, which then
	/// takes the place of pObj.
	/// </summary>
	public void OnFinishGetGooglePlusInfo(string szID, GameObject pObj, UITexture pTex, JsonData pJsonData)
	{
		if (null == pObj || null == pTex || null == pJsonData)
		{
			return;
		}

		JsonData jsonInfo = pJsonData;
		if (jsonInfo.IsArray)
		{
			if (0 >= jsonInfo.Count)
			{
				return;
			}
			jsonInfo = jsonInfo[0];
		}

		if (false == jsonInfo.IsObject)
		{
			return;
		}

		string strImageUrl = string.Empty;
		if (jsonInfo.ContainsKey("imageUrl"))
		{
			strImageUrl = jsonInfo["imageUrl"].ToString();
		}
		else if (jsonInfo.ContainsKey("image") && jsonInfo["image"].IsObject && jsonInfo["image"].ContainsKey("url"))
		{
			strImageUrl = jsonInfo["image"]["url"].ToString();
		}

		appLog.Log(string.Format("OnFinishGetGooglePlusInfo {0} : {1}", szID, strImageUrl));

		StartCoroutine(UIDefineInfo.DownLoadTexture(pObj, pTex, strImageUrl, (int)pObj.transform.localScale.x, (int)pObj.transform.localScale.y));
	}

	/// <summary>
	/// Starts the friendly-match status check, repeated while FriendlyMatch.bCheck stays on (the
	/// lobby turns it off when it closes).
	/// </summary>
	public void OnCheckFriendlyMatch()
	{
		utilSingleTon<FriendlyMatch>.Instance.bCheck = true;

		StartCoroutine(coCheckFriendlyMatch());
	}

	IEnumerator coCheckFriendlyMatch()
	{
		while (utilSingleTon<FriendlyMatch>.Instance.bCheck)
		{
			utilSingleTon<FriendlyMatch>.Instance.SendPacketStatusWeb();

			yield return new WaitForSeconds(m_con_fFriendlyMatchCheckTime);
		}
	}
}
