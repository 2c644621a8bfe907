/*
 * Shows a player's stamina as a grade name, a number and a bar, with a recovery bonus m_fValue
 * added and capped at 100. SetData takes the player from the detail panel, else the lineup or
 * tactics selection. With no detail panel, an open training screen overrides that with its
 * recovery item's player. The base bar shows current stamina; when a bonus is set, a second bar
 * tweens from the base width to the capped total. Awake records the bar's full width, which
 * SetData scales from.
 */
using UnityEngine;
using appCommon;
using contentsBase;
using dataCommon;
using netCommon;
using appMgr;
using utilCommon;
using System;

public class CoachPlayerStamina : MonoBehaviour
{
    public UILabel		comHealth;
    public UILabel		comStamina;
    public GameObject	gobStaminaBase;
    public GameObject	gobStaminaRecovery;

	private float		m_fValue;
	/// <summary>
	/// Bar width at 100 stamina, captured in Awake from the bar's starting scale.
	/// </summary>
	private float		m_fFitnessBarFullSize;

	public void SetData()
    {
        float fPlayerHealth = 0.0f;

		appDataMain comMainData = (appDataMain)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);
		if ( null == comMainData)
		{
			appLog.LogError("appDataMain 정보가 없습니다.");
			return;
		}

        T_stPlayerInfo pPlayerInfo = null;
        GameObject objDetailInfo = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.PlayerDetailInfo);
        bool bMatchLive = false;
        if (null != objDetailInfo)
        {
            DetailInfo Detail = objDetailInfo.GetComponent<DetailInfo>();
            pPlayerInfo = Detail.m_pPlayerInfo;
            bMatchLive = Detail.m_bMatchLive;

        }
        else 
        {
            GameObject squadUI = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.TeamLineUp);
            if (squadUI != null)
            {
                SquadUI squadHealth = squadUI.GetComponent<SquadUI>();
                pPlayerInfo = squadHealth.m_comSelectPlayer.m_pPlayerInfo;
                bMatchLive = squadHealth.m_comSelectPlayer.m_bMatchLive;
            }
            else
            {
                if (null != utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.Tactics))
                {
                    squadUI = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.Tactics);
                    TacticsUI squadHealth = squadUI.GetComponent<TacticsUI>();
                    pPlayerInfo = squadHealth.m_comSelectPlayer.m_pPlayerInfo;
                    bMatchLive = squadHealth.m_comSelectPlayer.m_bMatchLive;
                }
            }
            squadUI = utilSingleTon<appUIMgr>.Instance.GetUI(eUIType.Training);
            if (squadUI != null)
            {
                RenewalTrainingUI health = squadUI.GetComponent<RenewalTrainingUI>();
                pPlayerInfo = health.m_pTraining.m_pTrainingItemForRecovery.m_tPlayerInfo;
            }
        }

        // During a live match the stored stamina is shown as is; otherwise it is computed for the
        // current server time.
        if (bMatchLive == true)
        {
            fPlayerHealth = pPlayerInfo.m_stPlayerInfoBasic.m_byStamina;
        }
        else
        {
            fPlayerHealth = PlayerFunction.GetPlayerStamina(pPlayerInfo, comMainData.GetServerMinidate());
        }           

        appLog.LogWarning("체력 : "+PlayerFunction.GetPlayerStamina(pPlayerInfo, comMainData.GetServerMinidate()));
        // 60 stamina with a bonus of 30 gives 90; 80 with 30 is capped at 100.
        int nStamina = Convert.ToInt32(fPlayerHealth + m_fValue) > 100 ? 100 : Convert.ToInt32(fPlayerHealth + m_fValue);
        comHealth.text = UIDefineInfo.GetStaminaGrade(nStamina).m_strName;

		comStamina.text = fPlayerHealth + m_fValue > 100f ? "100" : (fPlayerHealth + m_fValue).ToString();

        Vector3 vecFitnessBarSize = gobStaminaBase.transform.localScale;
		// With a full width of 200 and 60 stamina the base bar is 120 wide; a zero width also
		// hides it.
		vecFitnessBarSize.x = m_fFitnessBarFullSize * (fPlayerHealth / 100.0f);
		if (vecFitnessBarSize.x < 0)
		{
			vecFitnessBarSize.x = 0;
		}
		gobStaminaBase.transform.localScale = vecFitnessBarSize;
		gobStaminaBase.SetActive(vecFitnessBarSize.x > 0);

		if (0 == m_fValue)
		{
			gobStaminaRecovery.gameObject.SetActive(false);
		}
		else
		{
			gobStaminaRecovery.gameObject.SetActive(true);
			Vector3 vecFitRecoveryScale = gobStaminaRecovery.transform.localScale;
			// With a bonus of 30 the recovery bar tweens from 120 to 180, restarting from its
			// start on each call.
			vecFitRecoveryScale.x = m_fFitnessBarFullSize * (nStamina / 100.0f);

			TweenScale twFitnessScaleAni = gobStaminaRecovery.GetComponent<TweenScale>();
			twFitnessScaleAni.from = gobStaminaBase.transform.localScale;
			twFitnessScaleAni.to = vecFitRecoveryScale;
			twFitnessScaleAni.Reset();
			twFitnessScaleAni.enabled = true;
		}
	}

	public void UpdateUI(float fValue)
	{
		m_fValue = fValue;
		SetData();
	}

	void Awake()
	{
		m_fFitnessBarFullSize = gobStaminaBase.transform.localScale.x;
	}
}
