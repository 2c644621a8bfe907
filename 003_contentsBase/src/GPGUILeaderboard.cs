/*
 * Shows a Google Play Games leaderboard: the player's own rank, up to three entries in fixed rank
 * slots, and other entries in a reusable scrolling list. Init resets the flags and widgets, clears
 * the shared GooglePlayGameUtil rank map and list, shows the loading indicator and requests the
 * player's own entry for a collection and time span. OnFinishGetLeaderboard is expected to run
 * when the data arrives; it then calls SetLeaderboardList and SetDataRank123 in that order. The
 * social and public buttons and ViewChange re-run Init with a new collection or time span.
 * Scrolling past the end of a list of 20 or more entries asks for more.
 */
using UnityEngine;

public class GPGUILeaderboard : MonoReusableItemSetter
{
	public GPGUI m_pGPGUI;


	public GameObject m_pEmpty;
	public GameObject m_pNotEmpty;

	/// <summary>
	/// Set when the player's own entry has rank -1. Combined with the social collection, it selects
	/// the private-profile panels in SetLeaderboardList. Init resets it.
	/// </summary>
	private bool m_flagPrivate = false;
	private bool m_flagNoneScore = false;

	public GameObject m_pPrivateProfile_Empty;
	public GameObject m_pPrivateProfile_NotEmpty;
	public UIPanel m_pPrivatePanel;
	public UIPanel m_pNotPrivatePanel;
	public UISprite m_spEmptyOver4th;

	float m_fOriginalPanelPoSx;
	float m_fOriginalPanelClipSizeX;
	float m_fOriginalPanelClipSizeY;


	public ReusableItemList m_pReusableItemList;

	public UILabel m_ulMyRank;
	public GameObject m_pMyImg;
	public UITexture m_texMyImg;
	public UISprite m_spMyImg_Mask;

	public GameObject m_pSocial;
	public GameObject m_pEntirety;

	public UISprite m_spSocial;
	public UISprite m_spEntirety;


	public GameObject m_pRank1Obj;
	public UILabel m_ulRank1Name;
	public UILabel m_ulRank1Score;
	public UILabel m_ulRank1Level;
	public UISprite m_spRank1LevelImg;
	public GameObject m_pRank1Img;
	public UITexture m_texRank1Img;

	public GameObject m_pRank2Obj;
	public UILabel m_ulRank2Name;
	public UILabel m_ulRank2Score;
	public UILabel m_ulRank2Level;
	public UISprite m_spRank2LevelImg;
	public GameObject m_pRank2Img;
	public UITexture m_texRank2Img;

	public GameObject m_pRank3Obj;
	public UILabel m_ulRank3Name;
	public UILabel m_ulRank3Score;
	public UILabel m_ulRank3Level;
	public UISprite m_spRank3LevelImg;
	public GameObject m_pRank3Img;
	public UITexture m_texRank3Img;



	/// <summary>
	/// Both panels stay hidden until SetLeaderboardList picks one. Click handlers are attached here
	/// once; calling AddButtonFunc again would subscribe OnClickButton twice and run Init twice per
	/// click.
	/// </summary>
	public void Start()
	{
		m_pPrivatePanel.gameObject.SetActive(false);
		m_pNotPrivatePanel.gameObject.SetActive(false);

		AddButtonFunc();
	}

	/// <summary>
	/// SetTypeButton reads the collection from GooglePlayGameUtil.m_eLC rather than from eLC, so
	/// the highlighted button follows whatever value is stored there when it runs.
	/// </summary>
	public void Init(GooglePlayGameUtil.eLeaderbpardCollection eLC, GooglePlayGameUtil.eLeaderbpardTimeSpan eLTS)
	{
		appLog.Log("GPGUILeaderboard Init");

		m_flagPrivate = false;
		m_flagNoneScore = false;

		m_pRank1Obj.SetActive(false);
		m_pRank2Obj.SetActive(false);
		m_pRank3Obj.SetActive(false);

		m_pMyImg.SetActive(false);
		m_texMyImg.gameObject.SetActive(false);
		m_ulMyRank.gameObject.SetActive(false);

		// Clearing the view and both shared collections before the request keeps earlier results
		// off screen. SetReusableItem then sees a count of 0 until new data arrives.
		m_pReusableItemList.Clear();
		utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_mpGPGLeaderboardRank123.Clear();// 리셋
		utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_lstGPGLeaderboard.Clear();// 리셋

		utilCommon.utilSingleTon<appMgr.appNetMgr>.Instance.OnShowNetworkLoading(true);
		utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.GetLeaderboardMyInfo(eLC, eLTS);

		SetTypeButton();
	}

	/// <summary>
	/// While the A key is held, the list is redrawn every frame. The mask scale is forced back to
	/// 39 by 35 whenever its x scale drifts from 39.
	/// </summary>
	void Update()
	{
		if (Input.GetKey(KeyCode.A) == true)
			ResetLeaderboardList();

		if (m_spMyImg_Mask.transform.localScale.x != 39)
		{
			m_spMyImg_Mask.transform.localScale = new Vector3(39, 35, 1);
		}
	}

	/// <summary>
	/// Shows exactly one of the two collection sprites for social or public. Any other stored value
	/// leaves both sprites as they were.
	/// </summary>
	private void SetTypeButton()
	{
		appLog.Log("SetTypeButton : " + utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_eLC);
		switch(utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_eLC)
		{
			case GooglePlayGameUtil.eLeaderbpardCollection.eSOCIAL:
				m_spSocial.gameObject.SetActive(true);
				m_spEntirety.gameObject.SetActive(false);
				break;
			
			case GooglePlayGameUtil.eLeaderbpardCollection.ePublic:
				m_spSocial.gameObject.SetActive(false);
				m_spEntirety.gameObject.SetActive(true);
				break;
		}
	}

	/// <summary>
	/// The player's own entry has three outcomes. If it is missing, the rank widgets are hidden and
	/// m_flagNoneScore is set. If its rank is -1, they are hidden and m_flagPrivate is set.
	/// Otherwise the rank label is shown (rank 5 reads "내 순위:5위") and the profile image download
	/// starts. After that, the list is redrawn and the empty and private panels are chosen.
	/// </summary>
	public void SetLeaderboardList()
	{
		if (utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_pMyGPGLeaderboard == null)
		{
			m_flagNoneScore = true;

			m_pMyImg.SetActive(false);
			m_texMyImg.gameObject.SetActive(false);
			m_ulMyRank.gameObject.SetActive(false);
		}

		if (utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_pMyGPGLeaderboard != null)
		{
			if (utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_pMyGPGLeaderboard.leaderboardRank == -1)
			{
				m_flagPrivate = true;
				m_pMyImg.SetActive(false);
				m_texMyImg.gameObject.SetActive(false);
				m_ulMyRank.gameObject.SetActive(false);
			}
			else
			{
				m_ulMyRank.gameObject.SetActive(true);
				
				StartCoroutine(UIDefineInfo.DownLoadTextureDirect(m_pMyImg, m_texMyImg, utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_pMyGPGLeaderboard.leaderboardImgUrl, 88, 88));

				m_ulMyRank.text = "내 순위:" + utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_pMyGPGLeaderboard.leaderboardRank + "위";
			}
		}
		else
		{
			m_pMyImg.SetActive(false);
			m_texMyImg.gameObject.SetActive(false);
			m_ulMyRank.gameObject.SetActive(false);
			appLog.Log("GooglePlayGameUtil.Instance.m_pMyGPGLeaderboard is null");
		}

		ResetLeaderboardList();

		// All four panels are hidden first, so only the branch below decides which of them end up
		// visible.
		m_pPrivatePanel.gameObject.SetActive(false);
		m_pNotPrivatePanel.gameObject.SetActive(false);
		m_pPrivateProfile_Empty.SetActive(false);
		m_pPrivateProfile_NotEmpty.SetActive(false);

		// The view counts as empty only when the scrolling list and the top-three map are both
		// empty. A board with just a rank-1 entry still takes the non-empty branch.
		if (utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_lstGPGLeaderboard.Count == 0 && utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_mpGPGLeaderboardRank123.Count == 0)
		{
			appLog.Log("리스트가 없네 m_flagPrivate : " + m_flagPrivate + " " + utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_eLC);
			
			m_pEmpty.SetActive(true);
			m_pNotEmpty.SetActive(false);
			
			// A private profile in the social collection centres the empty view and adds the
			// private notice. Every other case shifts the empty view up to y 40.
			if (m_flagPrivate == true && utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_eLC == GooglePlayGameUtil.eLeaderbpardCollection.eSOCIAL)
			{
				m_pEmpty.transform.localPosition = new Vector3(0, 0, 0);
				appLog.Log("리스트가 없을 때 프로필이 비공개네");
				m_pPrivateProfile_Empty.SetActive(true);
			}
			else
			{
				m_pEmpty.transform.localPosition = new Vector3(0, 40, 0);
			}
		}
		else
		{
			// Top-three entries exist but the scrolling list has none, so the placeholder for the
			// lower ranks is shown.
			if (utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_lstGPGLeaderboard.Count == 0)
			{
				m_spEmptyOver4th.gameObject.SetActive(true);
			}
			else
			{
				m_spEmptyOver4th.gameObject.SetActive(false);
			}

			m_pEmpty.SetActive(false);
			m_pNotEmpty.SetActive(true);
			
			// Exactly one of the private and non-private panels becomes active here, chosen by the
			// same private-and-social test as the empty branch.
			if (m_flagPrivate == true && utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_eLC == GooglePlayGameUtil.eLeaderbpardCollection.eSOCIAL)
			{
				appLog.Log("리스트 있을 때 프로필이 비공개네");
				m_pPrivateProfile_NotEmpty.SetActive(true);
				m_pPrivatePanel.gameObject.SetActive(true);
			}
			else
			{
				m_pPrivateProfile_NotEmpty.SetActive(false);
				m_pNotPrivatePanel.gameObject.SetActive(true);
			}
		}
	}

	public void ResetLeaderboardList()
	{
		m_pReusableItemList.Invalidate();
	}

	/// <summary>
	/// Comparator that places rank -1 entries first. Comparing (-1, 5) gives -1, and comparing (5,
	/// -1) gives 1. When both are -1, the first test wins and gives -1. Any two other ranks compare
	/// equal, so their numeric ranks are never compared.
	/// </summary>
	int CompareLeaderboardList(GPGLeaderboard pGPGLeaderboard1, GPGLeaderboard pGPGLeaderboard2)
	{
		if (pGPGLeaderboard1.leaderboardRank == -1)
			return -1;
		else if (pGPGLeaderboard2.leaderboardRank == -1)
			return 1;
		else
			return 0;
	}

	/// <summary>
	/// Fills each of the three fixed slots independently from map keys 1, 2 and 3, and hides any
	/// slot whose key is missing. For example, a map holding only keys 1 and 2 shows two slots and
	/// hides the third. Each level sprite takes its colour from GetLevelColor for that entry's
	/// level.
	/// </summary>
	private void SetDataRank123()
	{
		appLog.Log("SetDataRank123  " + utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_mpGPGLeaderboardRank123.Count);

		// 1위
		if (utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_mpGPGLeaderboardRank123.ContainsKey(1))
		{
			appLog.Log("SetDataRank123 1위");
			m_pRank1Obj.SetActive(true);

			GPGLeaderboard pGPGLeaderboard1 = utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_mpGPGLeaderboardRank123[1];
			m_ulRank1Name.text = pGPGLeaderboard1.leaderboardName;
			m_ulRank1Score.text = pGPGLeaderboard1.leaderboardScore.ToString();
			m_ulRank1Level.text = pGPGLeaderboard1.leaderboardLevel.ToString();

			m_spRank1LevelImg.color = utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.GetLevelColor(pGPGLeaderboard1.leaderboardLevel);
			StartCoroutine(UIDefineInfo.DownLoadTextureDirect(m_pRank1Img, m_texRank1Img, pGPGLeaderboard1.leaderboardImgUrl, 88, 88));
		}
		else
		{
			m_pRank1Obj.SetActive(false);
			appLog.Log("1위 없음");
		}

		// 2위
		if (utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_mpGPGLeaderboardRank123.ContainsKey(2))
		{
			appLog.Log("SetDataRank123 2위");
			m_pRank2Obj.SetActive(true);

			GPGLeaderboard pGPGLeaderboard2 = utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_mpGPGLeaderboardRank123[2];
			m_ulRank2Name.text = pGPGLeaderboard2.leaderboardName;
			m_ulRank2Score.text = pGPGLeaderboard2.leaderboardScore.ToString();
			m_ulRank2Level.text = pGPGLeaderboard2.leaderboardLevel.ToString();

			m_spRank2LevelImg.color = utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.GetLevelColor(pGPGLeaderboard2.leaderboardLevel);
			StartCoroutine(UIDefineInfo.DownLoadTextureDirect(m_pRank2Img, m_texRank2Img, pGPGLeaderboard2.leaderboardImgUrl, 88, 88));
		}
		else
		{
			m_pRank2Obj.SetActive(false);
			appLog.Log("2위 없음");
		}

		// 3위
		if (utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_mpGPGLeaderboardRank123.ContainsKey(3))
		{
			appLog.Log("SetDataRank123 3위");
			m_pRank3Obj.SetActive(true);

			GPGLeaderboard pGPGLeaderboard3 = utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_mpGPGLeaderboardRank123[3];
			m_ulRank3Name.text = pGPGLeaderboard3.leaderboardName;
			m_ulRank3Score.text = pGPGLeaderboard3.leaderboardScore.ToString();
			m_ulRank3Level.text = pGPGLeaderboard3.leaderboardLevel.ToString();

			m_spRank3LevelImg.color = utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.GetLevelColor(pGPGLeaderboard3.leaderboardLevel);
			StartCoroutine(UIDefineInfo.DownLoadTextureDirect(m_pRank3Img, m_texRank3Img, pGPGLeaderboard3.leaderboardImgUrl, 88, 88));
		}
		else
		{
			m_pRank3Obj.SetActive(false);
			appLog.Log("3위 없음");
		}
	}
	
	/// <summary>
	/// Returns true only when the slot was filled from an existing entry. It returns false for an
	/// empty list, for an index past the end, and for a null entry.
	/// </summary>
	override public bool SetReusableItem(GameObject gobItem, int iIndex)
	{
		appLog.Log("SetReusableItem iIndex : " + iIndex + " GooglePlayGameUtil.Instance.m_lstGPGLeaderboard.Count : " + utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_lstGPGLeaderboard.Count);

		if (utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_lstGPGLeaderboard.Count == 0)
		{
			appLog.Log("리스트 없음");
			return false;
		}

		if (utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_lstGPGLeaderboard.Count < iIndex + 1)
		{
			appLog.Log("끝까지 왔음 " + utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_lstGPGLeaderboard.Count);

			// More data is requested only when the list already holds 20 or more entries. For
			// example, with 20 entries, index 20 triggers GetLeaderboardMore(0) and returns false;
			// with 12 entries, index 12 just returns false.
			if (utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_lstGPGLeaderboard.Count >= 20)
			{
				appLog.Log("현재 리스트가 20개 이상일 떄만 리스트를 요청한다.");
				utilCommon.utilSingleTon<appMgr.appNetMgr>.Instance.OnShowNetworkLoading(true);
				utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.GetLeaderboardMore(0);
			}
			return false;
		}

		if (utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_lstGPGLeaderboard[(iIndex)] != null)
		{
			GPGUILeaderboardItem pGPGUILeaderboardItem = gobItem.GetComponent<GPGUILeaderboardItem>();
			// The recycled item is activated before its data is set. If the component is missing,
			// the item keeps its previous contents.
			gobItem.SetActive(true);

			GPGLeaderboard pGPGLeaderboard = utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_lstGPGLeaderboard[(iIndex)];

			if (pGPGUILeaderboardItem != null && pGPGLeaderboard != null)
			{
				pGPGUILeaderboardItem.SetData(pGPGLeaderboard);
			}
			
			return true;
		}
		else
			return false;
	}

	/// <summary>
	/// The own-rank state and the panel choice are set before the three fixed slots are filled.
	/// </summary>
	public void OnFinishGetLeaderboard()
	{
		appLog.Log("OnFinishGetLeaderboard");
		utilCommon.utilSingleTon<appMgr.appNetMgr>.Instance.OnHideNetworkLoading();

		SetLeaderboardList();
		SetDataRank123();
	}

	private void AddButtonFunc()
	{
		UIEventListener.Get(m_pSocial).onClick += OnClickButton;
		UIEventListener.Get(m_pEntirety).onClick += OnClickButton;
	}

	/// <summary>
	/// Keeps the stored time span and switches only the collection. Each call restarts the whole
	/// fetch through Init.
	/// </summary>
	void OnClickButton(GameObject pObj)
	{
		appLog.Log("OnClickButton : " + pObj.name);
		if(pObj == m_pSocial)
		{
			Init(GooglePlayGameUtil.eLeaderbpardCollection.eSOCIAL, utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_eLTS);
		}
		else if (pObj == m_pEntirety)
		{
			Init(GooglePlayGameUtil.eLeaderbpardCollection.ePublic, utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_eLTS);
		}
	}

	/// <summary>
	/// Writes fixed sample entries into the shared GooglePlayGameUtil data without clearing it
	/// first. Dictionary.Add throws ArgumentException if rank keys 1 to 3 are already present, so
	/// this must run after Init has cleared the map. It does not refresh the view;
	/// OnFinishGetLeaderboard has to run afterwards to display the entries. Social gets ranks 1 and
	/// 2; public gets ranks 1 to 3 plus list entries.
	/// </summary>
	public void SetTestData(GooglePlayGameUtil.eLeaderbpardCollection eLC)
{
		if (eLC == GooglePlayGameUtil.eLeaderbpardCollection.eSOCIAL)
		{
			GPGLeaderboard pData1 = new GPGLeaderboard();
			pData1.leaderboardImgUrl = "https://photos.example/profile/test-player/photo.jpg?sz=50";
			pData1.leaderboardId = "Test" + 1;
			pData1.leaderboardName = "Test" + 1;
			pData1.leaderboardRank = 1;
			pData1.leaderboardLevel = 4;
			pData1.leaderboardScore = 100;
			utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_mpGPGLeaderboardRank123.Add(pData1.leaderboardRank, pData1);

			GPGLeaderboard pData2 = new GPGLeaderboard();
			pData2.leaderboardImgUrl = "https://photos.example/profile/test-player/photo.jpg?sz=50";
			pData2.leaderboardName = "Test" + 2;
			pData2.leaderboardRank = 2;
			pData2.leaderboardLevel = 5;
			pData2.leaderboardScore = 200;
			utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_mpGPGLeaderboardRank123.Add(pData2.leaderboardRank, pData2);
		}
		else if (eLC == GooglePlayGameUtil.eLeaderbpardCollection.ePublic)
		{
			GPGLeaderboard pData1 = new GPGLeaderboard();
			pData1.leaderboardImgUrl = "https://photos.example/profile/test-player/photo.jpg?sz=50";
			pData1.leaderboardId = "Test" + 1;
			pData1.leaderboardName = "Test" + 1;
			pData1.leaderboardRank = 1;
			pData1.leaderboardLevel = 4;
			pData1.leaderboardScore = 100;
			utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_mpGPGLeaderboardRank123.Add(pData1.leaderboardRank, pData1);

			GPGLeaderboard pData2 = new GPGLeaderboard();
			pData2.leaderboardImgUrl = "https://photos.example/profile/test-player/photo.jpg?sz=50";
			pData2.leaderboardName = "Test" + 2;
			pData2.leaderboardRank = 2;
			pData2.leaderboardLevel = 5;
			pData2.leaderboardScore = 200;
			utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_mpGPGLeaderboardRank123.Add(pData2.leaderboardRank, pData2);

			GPGLeaderboard pData3 = new GPGLeaderboard();
			pData3.leaderboardImgUrl = "https://photos.example/profile/test-player/photo.jpg?sz=50";
			pData3.leaderboardName = "Test" + 3;
			pData3.leaderboardRank = 3;
			pData3.leaderboardLevel = 6;
			pData3.leaderboardScore = 300;
			utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_mpGPGLeaderboardRank123.Add(pData3.leaderboardRank, pData3);

			// Adds 20 list entries for ranks 4 to 23, with level rank+3 and score rank×100 (rank 4
			// gives level 7 and score 400). That count meets the 20-entry threshold in
			// SetReusableItem, so scrolling past the end requests more.
			for (int nCnt = 4; nCnt <= 23; nCnt++)
			{
			GPGLeaderboard pData = new GPGLeaderboard();
			pData.leaderboardImgUrl = "https://photos.example/profile/test-player/photo.jpg?sz=50";
				if (nCnt == 4)
				{
					// Only the first list entry gets an id, and it matches the id given to the
					// player's own entry below.
					pData.leaderboardId = "100000000000000000001";
				}
				else
				{
					pData.leaderboardId = string.Empty;
				}
			pData.leaderboardName = "Test" + nCnt;
			pData.leaderboardRank = nCnt;
			pData.leaderboardLevel = nCnt + 3;
			pData.leaderboardScore = nCnt * 100;
			utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_lstGPGLeaderboard.Add(pData);
			}
		}


		utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_pMyGPGLeaderboard = new GPGLeaderboard();
		utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_pMyGPGLeaderboard.leaderboardImgUrl = "http://photos.example/profile/test-me/s96-ns-s200/";
		utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_pMyGPGLeaderboard.leaderboardName = "hahah";
		utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_pMyGPGLeaderboard.leaderboardRank = 5;



		utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_pMyGPGLeaderboard.leaderboardId = "100000000000000000001";

		
		// Stores the collection so that SetTypeButton and the private-profile checks use the
		// sample's collection.
		utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_eLC = eLC;
	}

	/// <summary>
	/// Index 0, 1 and 2 select the all-time, daily and weekly spans, keeping the current
	/// collection. Any other index does nothing.
	/// </summary>
	public void ViewChange(int nIndex)
	{
		appLog.Log("ViewChange nIndex : " + nIndex);
		
		switch(nIndex)
		{
			case 0:
				Init(utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_eLC, GooglePlayGameUtil.eLeaderbpardTimeSpan.eAll);
				break;

			case 1:
				Init(utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_eLC, GooglePlayGameUtil.eLeaderbpardTimeSpan.eDaily);
				break;

			case 2:
				Init(utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_eLC, GooglePlayGameUtil.eLeaderbpardTimeSpan.eWeekly);
				break;
		}
	}
}
