/*
 * Fills one row of a personal strategy menu with a player's location dot colour, name, best
 * positions and stamina, looked up by serial in the shared player table, and reports selection
 * changes to a receiver object. SetData must run before any selection so that ItemSelected has a
 * serial to send. A selected item sends RecvFuncName, inherited from the base class, and a
 * deselected one sends RecvFuncName2, both with the serial as the argument.
 */
using UnityEngine;
using appCommon;
using netCommon;
using contentsBase;

public class PersonalStrategyItem : StrategyRightMenuItem
{
    public UISprite comLocation;
    public UILabel comPlayerName;
    public UILabel comPosition;
    public UILabel comStamina;

	/// <summary>
	/// Message name sent to gobRecvObject when the item is deselected; the selected case uses the
	/// inherited RecvFuncName.
	/// </summary>
	public string RecvFuncName2 = "ChangePersonalStrategyItemOff";
	/// <summary>
	/// Serial stored by SetData and passed as the argument of both selection messages; it stays 0
	/// until SetData runs.
	/// </summary>
	private long m_n64PlayerSerial;
	
	public void SetData(long n64PlayerSerial)
	{
		m_n64PlayerSerial = n64PlayerSerial;
		
		appDataPlayer dataPlayer = (appDataPlayer)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Player, 0);
		if(dataPlayer == null)
		{
			appLog.LogError("내정 선수 리스에서 에러");
			return;
		}
		
		T_stPlayerInfo pPlayerInfo = null;
		// A serial missing from the player dictionary leaves every widget untouched and returns,
		// but m_n64PlayerSerial has already been stored.
		if(!dataPlayer.DicPlayerInfo.TryGetValue(m_n64PlayerSerial , out pPlayerInfo))
		{
			appLog.Log("맵에서 정보를 찾을 수 없습니다.");
			return;
		}

        eLocationPlayer ePlayerTacticsLocation = UIDefineInfo.GetPlayerTacticsLocation(pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer);

        comLocation.color = UIDefineInfo.GetColorLocationDot(ePlayerTacticsLocation);

       
		// A negative serial hides the name, position and stamina labels; only the location dot
		// colour is still set.
		if(0 > pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer)
		{
			comPlayerName.gameObject.SetActive(false);
			comPosition.gameObject.SetActive(false);
			comStamina.gameObject.SetActive(false);
		}
		else
		{
			comPlayerName.text = pPlayerInfo.m_stPlayerInfoBasic.m_strPlayerName;
			comPosition.text = UIDefineInfo.ConvertBest3PositionToString((UIDefineInfo.PositionType)pPlayerInfo.m_stPlayerInfoBasic.m_eBestPosition , pPlayerInfo.m_stPosition);

            appDataMain dataMain = (appDataMain)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0);
            if (dataMain == null)
            {
                appLog.LogError("appDataMain 정보가 없습니다.");
                return;
            }

            appDataPlayer dataMyPlayer = (appDataPlayer)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Player, 0);
            if (dataMyPlayer == null)
            {
                appLog.LogError("내정 선수 리스에서 에러");
                return;
            }

            // In Match line-up mode the stored stamina byte is shown as is; otherwise stamina is
            // computed from the player info and the server's current date.
            if (dataMyPlayer.m_eTeamLineUpType == UIDefineInfo.eTeamLineUpType.Match)
            {
                comStamina.text = pPlayerInfo.m_stPlayerInfoBasic.m_byStamina.ToString() + "%";
            }
            else
            {
                comStamina.text = PlayerFunction.GetPlayerStamina(pPlayerInfo, dataMain.GetServerMinidate()).ToString() + "%";
            }          
		}
	}
	
	protected override void ItemSelected(System.Object val)
	{
		base.ItemSelected(val);

		if((bool)val)
		{
			gobRecvObject.SendMessage(RecvFuncName , m_n64PlayerSerial , SendMessageOptions.DontRequireReceiver);
		}
		else
		{
			gobRecvObject.SendMessage(RecvFuncName2 , m_n64PlayerSerial , SendMessageOptions.DontRequireReceiver);
		}
	}


}
