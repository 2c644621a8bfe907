using UnityEngine;
using utilCommon;
using appMgr;
using contentsBase;

/// <summary>
/// Normal settings: tooltip on/off, the three volume sliders and the language. Like the alarm
/// panel, the tooltip is a pair of On/Off objects of which exactly one is active; UIOption reads
/// the panel back when it saves.
/// </summary>
public class UIOptionNormal : MonoBehaviour
{
	public	GameObject	m_goToToolTipOn;
	public	GameObject	m_goToToolTipOFF;

	public	UISlider	m_sliderBG;
	public	UISlider	m_sliderEffect;
	public	UISlider	m_sliderMatch;

	public	UILabel		m_lblLanguage;
	public	UISprite	m_sprEvent;

	void ToolTip()
	{
		appLog.Log("ToolTip()");

		bool bOn = m_goToToolTipOn.activeSelf;
		m_goToToolTipOn.SetActive(!bOn);
		m_goToToolTipOFF.SetActive(bOn);
	}

	/// <summary>
	/// The language picker's choice: a language table row (eData_String_Language). It is kept in
	/// the options; UIOption switches the language when it saves.
	/// </summary>
	public void SelectNationClick(int idx)
	{
		appDataMgr.Instance.m_stOption.iOption_Language = idx;
		SetLanguageName(idx);

		GameObject goNation = GameObject.Find("pfb_NationSelect(Clone)");
		if (null != goNation)
		{
			Destroy(goNation);
		}
	}

	/// <summary>
	/// Shows the language loaded: until one is chosen that is the device's, while the option reads
	/// 1 in memory (appConfig.GetLaguageTType).
	/// </summary>
	public	void	InitalOptionNomal()
	{
		SetLanguageName((int)AssetBundlePatcher.LastLoadedHMDType - (int)TTYPE.eData_String);
	}

	/// <summary>
	/// iLanguage: a language table row, its table's TTYPE less eData_String.
	/// </summary>
	void SetLanguageName(int iLanguage)
	{
		if (null == m_lblLanguage)
			return;

		hdStringLanguage dataLang = (hdStringLanguage)utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_String_Language, (ushort)iLanguage);
		m_lblLanguage.text = (null == dataLang) ? string.Empty : dataLang.m_strLanguageName;
	}
}
