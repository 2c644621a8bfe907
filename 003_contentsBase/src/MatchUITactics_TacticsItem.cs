/*
 * One slider row of the tactics screen, bound to a single team or personal option kind. The
 * SetData methods read that option's value from a shared tactics detail object, set the labels and
 * place the row in the list, and SetSliderValueChanged writes the slider position back into the
 * same object. Exactly one of the two strategy fields holds a real kind while the other is None;
 * that choice decides which enum is converted to the engine option index and whether the parent is
 * notified.
 */
using UnityEngine;
using appMatch;

public class MatchUITactics_TacticsItem : MonoBehaviour {

	public	UILabel		m_lblTitle;
	public	UILabel		m_lblMin;
	public	UILabel		m_lblMax;
	
	public 	UISlider 	m_slider;
	public	UIDefineInfo.ePersonalStrategyType	m_ePersonalStrategy;
	public	UIDefineInfo.eTeamTactics			m_eTeamStrategy;

	public 	MatchUITacticsChange 					m_comParent;

	/// <summary>
	/// Detail object shared with the parent's tactics; slider changes mutate it in place.
	/// </summary>
	private	S_MatchDetailTactics			m_dataTactics = null;
	
	/// <summary>
	/// Row layout: y = -7 - 79 * enum value, so value 2 sits at -165.
	/// </summary>
	public static 	int const_iCellSizeY = 79;
	public static 	int const_iStartPositionY = -7;
	
	public void	SetData_Personal(UIDefineInfo.ePersonalStrategyType ePersonalStrategy, appMatch.S_MatchDetailTactics data)
	{
		m_dataTactics = data;
		m_ePersonalStrategy = ePersonalStrategy;
		m_eTeamStrategy = UIDefineInfo.eTeamTactics.None;
		
		// Stored options are keyed by the engine's option index, so the UI enum is converted
		// first.
		UIDefineInfo.ePersonalStrategy_MatchEngine ePersonalEngine = UIDefineInfo.ConvertToEnginePersonalTactics(ePersonalStrategy);

		string title = string.Empty;
		string min = string.Empty;
		string max = string.Empty;
		int val = 50;
		

		// The first option with that index supplies the value; a stored 0, or no matching option,
		// shows as 50, the slider midpoint.
		for(int i = 0; i < data.m_listOption.Count; i++)
		{
			if(data.m_listOption[i].m_byOptionIndex == (int)ePersonalEngine)
			{
				val = data.m_listOption[i].m_byValue;
				if(val==0)	val = 50;
				break;
			}
		}
		
		// Title and range captions are localisation key strings; a type not in the switch leaves
		// all three labels empty.
		switch(m_ePersonalStrategy)
		{
		case UIDefineInfo.ePersonalStrategyType.Dribble:
			title = "$KeyString:UI_PlyerList_menu_43";
			min = "$KeyString:UI_PlyerList_menu_51";
			max = "$KeyString:UI_PlyerList_menu_52";
			break;
		case UIDefineInfo.ePersonalStrategyType.LongShot:
			title = "$KeyString:UI_PlyerList_menu_44";
			min = "$KeyString:UI_PlyerList_menu_51";
			max = "$KeyString:UI_PlyerList_menu_52";
			break;
		case UIDefineInfo.ePersonalStrategyType.PassType:
			title = "$KeyString:UI_AddList_24";
			min = "$KeyString:UI_PlyerList_menu_53";
			max = "$KeyString:UI_PlyerList_menu_54";
			break;
		case UIDefineInfo.ePersonalStrategyType.ThroughPass:
			title = "$KeyString:UI_PlyerList_menu_45";
			min = "$KeyString:UI_PlyerList_menu_51";
			max = "$KeyString:UI_PlyerList_menu_52";
			break;
		case UIDefineInfo.ePersonalStrategyType.Cross:
			title = "$KeyString:UI_PlyerList_menu_46";
			min = "$KeyString:UI_PlyerList_menu_51";
			max = "$KeyString:UI_PlyerList_menu_52";
			break;
		case UIDefineInfo.ePersonalStrategyType.Overlapping:
			title = "$KeyString:UI_PlyerList_menu_47";
			min = "$KeyString:UI_PlyerList_menu_51";
			max = "$KeyString:UI_PlyerList_menu_52";
			break;
		case UIDefineInfo.ePersonalStrategyType.Pressure:
			title = "$KeyString:UI_PlyerList_menu_48";
			min = "$KeyString:UI_PlyerList_menu_55";
			max = "$KeyString:UI_PlyerList_menu_56";
			break;
		case UIDefineInfo.ePersonalStrategyType.DefenceType:
			title = "$KeyString:UI_PlyerList_menu_49";
			min = "$KeyString:UI_PlyerList_menu_57";
			max = "$KeyString:UI_PlyerList_menu_58";
			break;
		case UIDefineInfo.ePersonalStrategyType.MarkingDistance:
			title = "$KeyString:UI_PlyerList_menu_50";
			min = "$KeyString:UI_PlyerList_menu_55";
			max = "$KeyString:UI_PlyerList_menu_56";
			break;
		}
		
		m_lblTitle.text = title;
		m_lblMin.text = min;
		m_lblMax.text = max;
		// Slider range 0 to 1 maps to values 0 to 100, e.g. 75 gives 0.75.
		m_slider.sliderValue = (val==0)? 0.5f: val/100.0f;
		transform.localPosition = new Vector3(0, const_iStartPositionY - (MatchUITactics_TacticsItem.const_iCellSizeY*(int)m_ePersonalStrategy), 0);
		this.gameObject.SetActive(true);
	}
	
	public void	SetData_TeamStrategy(UIDefineInfo.eTeamTactics eTeamStrategy, appMatch.S_MatchDetailTactics data)
	{
		m_dataTactics = data;
		m_eTeamStrategy = eTeamStrategy;
		m_ePersonalStrategy = UIDefineInfo.ePersonalStrategyType.None;
		
		string title = string.Empty;
		string min = string.Empty;
		string max = string.Empty;
		int val = 50;
		UIDefineInfo.eTeamTactics_MatcEngine eTeamTacticsEngine = UIDefineInfo.ConvertToEngineTeamTactics(eTeamStrategy);

		// Same lookup as the personal path, using the team-to-engine conversion; a stored 0 or a
		// missing option also shows as 50.
		for(int i = 0; i < data.m_listOption.Count; i++)
		{
			if(data.m_listOption[i].m_byOptionIndex == (int)eTeamTacticsEngine)
			{
				val = data.m_listOption[i].m_byValue;
				if(val==0)	val = 50;
				break;
			}
		}
		
		// A team kind not listed leaves all three labels empty.
		switch(m_eTeamStrategy)
		{
		case UIDefineInfo.eTeamTactics.Tempo:
			title = "$KeyString:UI_PlyerList_menu_28";
			min = "$KeyString:UI_PlyerList_menu_61";
			max = "$KeyString:UI_PlyerList_menu_62";
			break;
		case UIDefineInfo.eTeamTactics.Width:
			title = "$KeyString:UI_PlyerList_menu_29";
			min = "$KeyString:UI_PlyerList_menu_63";
			max = "$KeyString:UI_PlyerList_menu_64";
			break;
		case UIDefineInfo.eTeamTactics.PassDirectionWide:
			title = "$KeyString:UI_PlyerList_menu_30";
			min = "$KeyString:UI_PlyerList_menu_65";
			max = "$KeyString:UI_PlyerList_menu_66";
			break;
		case UIDefineInfo.eTeamTactics.DefenceLine:
			title = "$KeyString:UI_PlyerList_menu_31";
			min = "$KeyString:UI_PlyerList_menu_55";
			max = "$KeyString:UI_PlyerList_menu_67";
			break;
		case UIDefineInfo.eTeamTactics.WasteTime:
			title = "$KeyString:UI_PlyerList_menu_32";
			min = "$KeyString:UI_PlyerList_menu_53";
			max = "$KeyString:UI_PlyerList_menu_54";
			break;
		case UIDefineInfo.eTeamTactics.OffsideTrap:
			title = "$KeyString:UI_PlyerList_menu_33";
			min = "$KeyString:UI_PlyerList_menu_51";
			max = "$KeyString:UI_PlyerList_menu_52";
			break;
		}
		
		m_lblTitle.text = title;
		m_lblMin.text = min;
		m_lblMax.text = max;
		m_slider.sliderValue = (val==0)? 0.5f: val/100.0f;
		transform.localPosition = new Vector3(0, const_iStartPositionY - (MatchUITactics_TacticsItem.const_iCellSizeY*(int)m_eTeamStrategy), 0);
		this.gameObject.SetActive(true);
	}
	
	/// <summary>
	/// Converts the 0 to 1 slider position to a whole value by truncating, e.g. 0.257 gives 25; 0
	/// is raised to 1 so the stored value is not read back as 50 by SetData.
	/// </summary>
	public void SetSliderValueChanged(float val)
	{
		int value = (int)(val * 100);
		if(value == 0)	value = 1;

		// Team rows set the personal kind to None, so they take the else branch; every option with
		// the matching index is updated, not only the first.
		if(m_ePersonalStrategy != UIDefineInfo.ePersonalStrategyType.None)
		{
			UIDefineInfo.ePersonalStrategy_MatchEngine ePersonalEngine = UIDefineInfo.ConvertToEnginePersonalTactics(m_ePersonalStrategy);
			for(int i = 0; i < m_dataTactics.m_listOption.Count; i++)
			{
				if((int)ePersonalEngine == m_dataTactics.m_listOption[i].m_byOptionIndex)
				{
					m_dataTactics.m_listOption[i].m_byValue = (byte)value;
				}
			}
		}
		else
		{
			UIDefineInfo.eTeamTactics_MatcEngine eTeamEngine = UIDefineInfo.ConvertToEngineTeamTactics(m_eTeamStrategy);
			for(int i = 0; i < m_dataTactics.m_listOption.Count; i++)
			{
				if((int)eTeamEngine == m_dataTactics.m_listOption[i].m_byOptionIndex)
				{
					m_dataTactics.m_listOption[i].m_byValue = (byte)value;
				}
			}
			
			// Only team changes notify the parent, which re-ticks the matching predefined strategy
			// checkbox.
			m_comParent.MainMenu_TeamStrategySliderChanged();
		}
	}
}
