/*
 * Fills a substitute marker. After the base class sets the name, a player whose status is not
 * normal has the name, position and stamina labels hidden, and the method stops. Otherwise the
 * marker shows position text built from the best position and position data, plus a stamina
 * percentage. That percentage is used as stored in match line-ups and is otherwise computed from
 * the server date, so a stamina of 75 shows as "75%".
 */
using UnityEngine;
using appCommon;
using contentsBase;
using utilCommon;
using netCommon;

public class FormationPopupSubItem : FormationPopupItemBase
{
	public UILabel comPosition;
	public UILabel comStamina;

	public override void SetData(T_stPlayerInfo pPlayerData)
	{
		base.SetData(pPlayerData);


		if (eStatusPlayer.eStatusPlayer_Normal != m_pPlayerData.m_eStatusPlayer)
		{
			comName.gameObject.SetActive(false);
			comPosition.gameObject.SetActive(false);
			comStamina.gameObject.SetActive(false);

			return;
		}

		comPosition.text = UIDefineInfo.ConvertBest3PositionToString((UIDefineInfo.PositionType)pPlayerData.m_stPlayerInfoBasic.m_eBestPosition,
			pPlayerData.m_stPosition);

		appDataMain AppDataMain = (appDataMain)theManagerThirdParty.Instance.DataHouse.GetObject(
			(int)eTableData.eTable_Main, 0);

		if (null == AppDataMain)
		{
			appLog.LogError("appDataMain 정보가 없습니다.");
			return;
		}

		appDataPlayer AppDataPlayer = (appDataPlayer)theManagerThirdParty.Instance.DataHouse.GetObject(
			(int)eTableData.eTable_Player, 0);

		if (null == AppDataPlayer)
		{
			appLog.LogError("전술 선수 정보에러 에러");
			return;
		}

		if (UIDefineInfo.eTeamLineUpType.Match == AppDataPlayer.m_eTeamLineUpType)
		{
			comStamina.text = pPlayerData.m_stPlayerInfoBasic.m_byStamina.ToString() + "%";
		}
		else
		{
			comStamina.text = PlayerFunction.GetPlayerStamina(pPlayerData, AppDataMain.GetServerMinidate()).ToString() + "%";
		}
	}

	protected override void OnClick()
	{
		base.OnClick();
	}
}
