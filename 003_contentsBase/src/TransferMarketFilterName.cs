/*
 * Relays a player name chosen in an autocomplete popup to gobEventTarget's strMethodName handler
 * and then hides the popup; SetData fills the popup's name list first.
 */
using UnityEngine;

public class TransferMarketFilterName : MonoBehaviour
{
	public GameObject	gobEventTarget;
	
	public TransferMarketFilterNameList m_NameList;
	
	public UIInput NameInput;//인풋텍스트
	
	public string strMethodName = "RecvMessage";
	
	public void SetData()
	{
		m_NameList.SetData();
	}
	
	public void SetAutoCompleteName(object value)
	{
		// A picked list entry sends its name. AutoCompleteClose sends whatever is typed in
		// NameInput instead.
		gobEventTarget.SendMessage(strMethodName, value);
		gameObject.SetActive(false);
	}
	
	public void AutoCompleteClose()
	{
		gobEventTarget.SendMessage(strMethodName, NameInput.text);
		gameObject.SetActive(false);
	}
}
