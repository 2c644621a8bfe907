/*
 * Shows the sponsor contract popup. SetData looks up a sponsor record from base data by index,
 * sets the logo sprite from it, and clears the sponsor tutorial step if that tutorial is the
 * current one. Both buttons close any open sponsor selection object, ask SponsorMgr for the
 * mission list with argument 0, and destroy the popup. PlaySignature reveals the signature by
 * sliding the clip window of the UIPanel on dirSignature, driven frame by frame through the
 * SignatureMove callback.
 */
using UnityEngine;
using contentsBase;
using appMgr;
using netCommon;
using dataCommon;
using utilCommon;

public class SponsorContractPopup : MonoBehaviour
{
	#region variable & component

	// 스폰서 로고
	public UISprite sprLogo;
	public UIDirection dirSignature;
	#endregion

	#region Component Control

    //팀 테이블의 스폰서 인덱스 값을 받아옴
    public void SetData(ushort index)
    {
        // The cast assumes the eData_Sponsor_Sponsor entry is an hdSponsorSponsor; a failed lookup
        // returns before the logo is touched.
        hdSponsorSponsor pSponsorData = (hdSponsorSponsor)utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_Sponsor_Sponsor, index);
        if (null == pSponsorData)
        {
            appLog.LogError("null == pMissionData");
            return;
        }

        sprLogo.spriteName = pSponsorData.m_szImg1;

		if(utilSingleTon<UIRenewalTutorialMgr>.Instance.IsCurrentTutorial(UIRenewalTutorialMgr.eTutorial.Tutorial_Sponsor)) 
		{		
			utilSingleTon<UIRenewalTutorialMgr>.Instance.SetTutorial(UIRenewalTutorialMgr.eTutorial.Tutorial_Sponsor, UIRenewalTutorialMgr.Tutorial_Step.None);
		}
    }

    

    #endregion

    #region Button Handler
    public void OnClickOK()
	{
        // Matches the selection object by the name Unity gives an instantiated clone, so a renamed
        // instance is not found.
        GameObject gobSponsorSelect = GameObject.Find("pfb_SponsorSelect(Clone)");
        if (null != gobSponsorSelect)
        {
            Destroy(gobSponsorSelect);
        }


        SponsorMgr.Instance.RequestSponsorMissionList(0);

		Destroy(gameObject);
	}

	public void OnClickClose()
	{
        GameObject gobSponsorSelect = GameObject.Find("pfb_SponsorSelect(Clone)");
        if (null != gobSponsorSelect)
        {
            Destroy(gobSponsorSelect);
        }

        

		SponsorMgr.Instance.RequestSponsorMissionList(0);

		Destroy(gameObject);
	}

    #endregion 
	
	public void PlaySignature()
	{
		dirSignature.gameObject.SetActive(true);
		dirSignature.GetComponent<UIPanel>().Refresh();
		dirSignature.Clear();

		// Clip range is (center x, center y, width, height); the window starts centred at x =
		// -220.
		dirSignature.GetComponent<UIPanel>().clipRange = new Vector4(-220.0f, -70.0f, 400.0f, 200.0f);
		dirSignature.Speed = 1.5f;
		dirSignature.Reset();

		dirSignature.DirectionUpdate = SignatureMove;
	}

	private void SignatureMove(float fTime)
	{
		// Clamping keeps Lerp at its end point; for example fTime 0.5 gives a centre of -220 + 0.5
		// * 390 = -25.
		if(fTime >= 1.0f) fTime = 1.0f;
		dirSignature.GetComponent<UIPanel>().clipRange = new Vector4(Mathf.Lerp(-220.0f, 170.0f, fTime), -70.0f, 400.0f, 200.0f);
		if(fTime == 1.0f)
		{
			// Once progress reaches 1, the final window is set and Clear is called.
			dirSignature.GetComponent<UIPanel>().clipRange = new Vector4(170.0f, -70.0f, 400.0f, 200.0f);
			dirSignature.Clear();
		}
	}

}
