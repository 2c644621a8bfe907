/*
 * Drives the player-record screen for one side. SetData sets the title from m_eHometownType and
 * fills the list. The list's selection then calls back SetDetailData, which pushes the selected
 * row into the detail panel.
 */
using UnityEngine;
using contentsBase;
using appMatch;

public class MatchUIRecordPlayer : MonoBehaviour
{
	public MatchUIRecordPlayerDetail DetailScript;

	public MatchUIRecordPlayerList ListScript;
	
	public E_HometownType m_eHometownType;

	public UILabel TitleLabel;

	public UILabel ListLabel;

	/// <summary>
	/// 데이터를 불러온다.
	/// </summary>
	public void SetData()
	{
		// 타이틀의 경우 하드코딩으로 셋팅.
		TitleLabel.text = ( m_eHometownType == E_HometownType.Home ) ? "$KeyString:UI_BoradCasting_BA_30" : "$KeyString:UI_BoradCasting_BA_31";


		ListScript.SetData(m_eHometownType);
	}

	public void SetDetailData()
	{
		DetailScript.SetData(ListScript.m_SelectItem);
	}

	public void SetHometownChange()
	{
		// Text that matches neither key leaves m_eHometownType unchanged, but SetData still
		// reloads.
		switch (ListLabel.text)
		{
		case "$KeyString:UI_BoradCasting_BA_30":
			m_eHometownType = E_HometownType.Home;
			break;
		case "$KeyString:UI_BoradCasting_BA_31":
			m_eHometownType = E_HometownType.Away;
			break;
		}


		SetData();
	}
}
