/*
 * Fills one trial-player slot. With no player it shows only InfoObject[0] and turns off the other
 * two; otherwise it fills the player info and shows InfoObject[2] when the trial status is
 * Offered. InfoObject[0] is then hidden only when a cover index is given and the stored preference
 * for that slot names this player.
 */
using UnityEngine;

public class TrialPlayerInfoUI : MonoBehaviour {
	public GameObject[]			InfoObject;
	public enum E_TrialPlayerInfoUIType
	{
		SecretCover = 0,
		Offer,	
		Competele,
		OfferText,

		Max,
		End = Max,
	}	
	public CreatePlayerInfoUI PlayerInfoScript;
	
	public contentsBase.T_stPlayerTrial	m_pTrialPlayerInfo	= null;	
	public int							m_iSecretCoverIndex	= -1;
	
	public void	SetData(contentsBase.T_stPlayerTrial pTrialPlayerInfo, int iSecretCoverIndex = -1)
	{
		m_pTrialPlayerInfo	= pTrialPlayerInfo;
		m_iSecretCoverIndex	= iSecretCoverIndex;
		
		if(null == pTrialPlayerInfo)
		{
			appLog.Log("null == pTrialPlayerInfo");
			InfoObject[0].SetActive(true);
			InfoObject[1].SetActive(false);
			InfoObject[2].SetActive(false);
			
			return;
		}		
		if(null != PlayerInfoScript)
		{
			appLog.Log("null != pTrialPlayerInfo");
			PlayerInfoScript.SetData(pTrialPlayerInfo, false, null, false, DetailInfo.eDetailInfoType.BasicMyTeamPlayer);
		}		

		appLog.Log("pTrialPlayerInfo.m_nSlotNum");
		appLog.Log(appMgr.appDataMgr.Instance.m_pTradeData.m_bCreate);
		appLog.Log(pTrialPlayerInfo.m_nSlotNum);
		
		bool bShowWhite = contentsBase.eStatusPlayerTrial.eStatusPlayerTrial_Offered == pTrialPlayerInfo.m_eStatusPlayerTrial ;		
		InfoObject[2].SetActive(bShowWhite);
		
		// An index of -1 means no cover slot, so InfoObject[0] is left as it was.
		if(iSecretCoverIndex == -1)
		{
			return;
		}
		
		// Cover indexes map onto consecutive config types starting at JoinedOpenCard_01, so an
		// index of 2 gives the third one.
		appConfig.E_ConfigType	pEnType  = (appConfig.E_ConfigType)((int)appConfig.E_ConfigType.JoinedOpenCard_01 + iSecretCoverIndex);
		// The preference key joins the config value for this cover with the advertisement index. A
		// missing key reads as "0" before conversion.
		bool					bIsOpened = (pTrialPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer == System.Convert.ToInt64(PlayerPrefs.GetString(string.Format("{0}_{1}", appConfig.Get(pEnType), pTrialPlayerInfo.m_indexAdvertisement), "0")));

		InfoObject[0].SetActive(!bIsOpened);
	}
}
