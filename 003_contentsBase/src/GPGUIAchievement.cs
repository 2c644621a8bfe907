/*
 * Fills a reusable scrolling list with the achievements held in the shared GooglePlayGameUtil
 * list. Init clears the view and that list, shows the loading indicator and requests the
 * achievements. OnFinishGetAchievement is expected to run once they arrive: it redraws the list,
 * hides the indicator and updates the unlocked count. The list then calls SetReusableItem for each
 * visible slot by index.
 */
using UnityEngine;

public class GPGUIAchievement : MonoReusableItemSetter
{
	public AutoRelocator m_pAutoRelocator;
	public ReusableItemList m_pReusableItemList;
	public GameObject m_pReusablePanel;

	public UILabel m_ulCount;

	public float nWaitSec = 1.0f;

	public void Init()
	{
		appLog.Log("GPGUIAchievement Start");

		m_pReusableItemList.Clear();
		utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_lstGPGAchievement.Clear();// 리셋

		utilCommon.utilSingleTon<appMgr.appNetMgr>.Instance.OnShowNetworkLoading(true);
		utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.GetAchievements();
	}

	void Update()
	{

	}

	public void OnFinishGetAchievement()
	{
		appLog.Log("OnFinishGetAchievement");

		m_pReusableItemList.Invalidate();
		utilCommon.utilSingleTon<appMgr.appNetMgr>.Instance.OnHideNetworkLoading();

		SetCount();
	}
	
	/// <summary>
	/// Returns false once the index passes the end of the data, telling the list there is no item
	/// for that slot. For example, with 5 achievements, index 4 is filled and index 5 returns
	/// false. It returns true even when the item component or the entry is null, leaving that slot
	/// unchanged.
	/// </summary>
	override public bool SetReusableItem(GameObject gobItem, int iIndex)
	{
		if (utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_lstGPGAchievement.Count < iIndex + 1)
			return false;
		
		GPGUIAchievementItem pGPGUIAchievementItem = gobItem.GetComponent<GPGUIAchievementItem>();
		GPGAchievement pGPGAchievement = utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_lstGPGAchievement[(iIndex)];
		if (pGPGUIAchievementItem != null && pGPGAchievement != null)
		{
			SetAchievementInfo(pGPGUIAchievementItem, pGPGAchievement);
		}

		return true;
	}

	private void SetAchievementInfo(GPGUIAchievementItem pGPGUIAchievementItem, GPGAchievement pGPGAchievement)
	{
		pGPGUIAchievementItem.m_ulTitle.text = pGPGAchievement.achievementName;
		pGPGUIAchievementItem.m_ulDesc.text = "-" + pGPGAchievement.achievementDescription;
		// The "###,##0" pattern groups thousands and forces at least one digit: 1500 gives
		// "1,500XP" and 0 gives "0XP".
		pGPGUIAchievementItem.m_ulXP.text = pGPGAchievement.achievementXp.ToString("###,##0") + "XP";

		// Only the unlocked and revealed states set the success mark, flag and image. An entry in
		// any other state keeps whatever the reused item last displayed.
		if (pGPGAchievement.achievementState == GooglePlayGameUtil.eAS.eUNLOCKED)
		{
			pGPGUIAchievementItem.m_spSuccess.gameObject.SetActive(true);
			pGPGUIAchievementItem.m_flagCompleted = true;
			StartCoroutine(UIDefineInfo.DownLoadTextureDirect(pGPGUIAchievementItem.m_spAchievementImg.gameObject, pGPGUIAchievementItem.m_texAchievementImg, pGPGAchievement.achievementUnlockedImageUrl, 88, 88));
		}
		else if (pGPGAchievement.achievementState == GooglePlayGameUtil.eAS.eREVEALED)
		{
			pGPGUIAchievementItem.m_spSuccess.gameObject.SetActive(false);
			pGPGUIAchievementItem.m_flagCompleted = false;
			StartCoroutine(UIDefineInfo.DownLoadTextureDirect(pGPGUIAchievementItem.m_spAchievementImg.gameObject, pGPGUIAchievementItem.m_texAchievementImg, pGPGAchievement.achievementRevealedImageUrl, 88, 88));
		}

		pGPGUIAchievementItem.m_spAchievementImg.transform.localScale = new Vector3(86, 86, 1);
		pGPGUIAchievementItem.m_texAchievementImg.transform.localScale = new Vector3(86, 86, 1);
	}

	/// <summary>
	/// Counts unlocked entries against the total list size. For example, 3 unlocked out of 10 shows
	/// "3/10", and an empty list shows "0/0".
	/// </summary>
	public void SetCount()
	{
		int nCount = 0;

		for(int nCnt = 0; nCnt < utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_lstGPGAchievement.Count; nCnt++)
		{
			if (utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_lstGPGAchievement[nCnt].achievementState == GooglePlayGameUtil.eAS.eUNLOCKED)
				nCount++;
		}

		m_ulCount.text = nCount + "/" + utilCommon.utilSingleTon<GooglePlayGameUtil>.Instance.m_lstGPGAchievement.Count;
	}
}
