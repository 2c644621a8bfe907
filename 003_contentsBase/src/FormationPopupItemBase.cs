/*
 * Holds the shared behaviour of a formation popup marker. SetData stores a player and shows its
 * name, a click is forwarded by SendMessage to gobRecvObject under RecvFuncName, and SelectItemOn
 * colours the name red or white.
 */
using UnityEngine;
using appCommon;
using contentsBase;
using utilCommon;
using netCommon;

public class FormationPopupItemBase : MonoBehaviour
{
	public UILabel comName;
	public GameObject gobRecvObject;
	public string RecvFuncName = "FormationPopupItemClicked";
	public T_stPlayerInfo m_pPlayerData;

	public virtual void SetData(T_stPlayerInfo pPlayerData)
	{
		m_pPlayerData = pPlayerData;

		comName.text = m_pPlayerData.m_stPlayerInfoBasic.m_strPlayerName;
	}

	protected virtual void OnClick()
	{
		if (null != gobRecvObject)
		{
			gobRecvObject.SendMessage(RecvFuncName, gameObject.GetComponent<FormationPopupItemBase>(), SendMessageOptions.DontRequireReceiver);
		}
	}

	public void SelectItemOn(bool IsOn)
	{
		if (IsOn)
		{
			comName.color = new Color(1, 0, 0);
		}
		else
		{
			comName.color = new Color(1, 1, 1);
		}
	}
}
