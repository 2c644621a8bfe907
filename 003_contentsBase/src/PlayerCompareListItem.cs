/*
 * A clickable list row that shows one player's uniform number, best position and name. When
 * clicked, it sends the stored player info to a receiver object by method name.
 */
using UnityEngine;
using appCommon;
using contentsBase;
using utilCommon;

public class PlayerCompareListItem : MonoBehaviour {

	public UILabel		comBackNumber;
	public Position		comPosition;
	public UILabel		comPlayerName;

	public T_stPlayerInfo m_pPlayerInfo;
	/// <summary>
	/// Set only by SetData, so SetData must run before any click reaches OnClick.
	/// </summary>
	GameObject 			m_gobRecvTarget = null;
	/// <summary>
	/// Public so each row can be pointed at a different handler; the receiver's method gets the
	/// T_stPlayerInfo as its single argument.
	/// </summary>
	public string		strMethodName = "PlayerCompareSelected";

	public void	SetData(T_stPlayerInfo pPlayerInfo, GameObject gobRecvTarget)
	{
		m_pPlayerInfo = pPlayerInfo;
		m_gobRecvTarget = gobRecvTarget;

		comBackNumber.text = pPlayerInfo.m_byUniformNumber.ToString();
		UIDefineInfo.PositionType ePosType = UIDefineInfo.ConvertBestPosition(pPlayerInfo.m_stPosition);
		comPosition.SetPosition(ePosType);
		comPlayerName.text = pPlayerInfo.m_stPlayerInfoBasic.m_strPlayerName;
	}

	void OnClick()
	{
		// DontRequireReceiver means nothing is raised if no component on the target has a method
		// with this name.
		m_gobRecvTarget.SendMessage(strMethodName, m_pPlayerInfo, SendMessageOptions.DontRequireReceiver);
	}
}
