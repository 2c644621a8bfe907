/*
 * Displays one emblem and keeps its packet entry so that GetData can return it for save requests
 * or drag-and-drop. The same component serves both list items and the selected slot, and they are
 * told apart by whether SelectedObject is assigned.
 */
using UnityEngine;
using utilCommon;
using netCommon;
using contentsBase;
using dataCommon;

public class TeamInfoMeEmblemItem : MonoBehaviour
{
	public UILabel EmblemNameLabel;
	public UISprite EmblemSprite;

	public GameObject SelectedObject;
	public UILabel SelectedTypeLabel;

	public TeamInfoMeEmblem EmblemUIScript;

	private T_stTeam_Uni_Em m_stUniEmData;
	public T_stTeam_Uni_Em GetData()	{	return m_stUniEmData;	}
    
	public void SetData(T_stTeam_Uni_Em stUniEmData)
	{
		m_stUniEmData = stUniEmData;

        hdEmblem pData = UIDefineInfo.GetEmblemData(stUniEmData.m_index_Uni_Em);
		// An unknown emblem index still stores the data but leaves the previous name and sprite on
		// screen.
		if (pData == null)
		{
			return;
		}

		EmblemNameLabel.text = pData.m_strEmblemName;
        EmblemSprite.spriteName = pData.m_strImg;

		if(null == SelectedObject || null == SelectedTypeLabel)
			return;

		bool active = eUni_Em_SelectType.eUni_Em_Select_Home == stUniEmData.m_eUni_Em_SelectType;
		SelectedObject.SetActive(active);

		SelectedTypeLabel.text = "$KeyString:UI_TeamInformation_info_37";
	}

	void OnDrop( GameObject go )
	{
		appLog.LogError(gameObject.name);

		// Only an item without SelectedObject accepts drops, and it copies the dropped item's data
		// into itself.
		if(null == SelectedObject)
		{
			SetData(go.GetComponent< TeamInfoMeEmblemItem >().GetData());
		}
	}
}
