using UnityEngine;

/// <summary>
/// One tactic slider row: its title and the words at both ends of the slider. Moving the slider
/// sends the new value (0 to 1, as a float) to the target's method.
/// </summary>
public class StrategySettingItem : MonoBehaviour
{
	public UILabel		comTitle	= null;
	public UILabel		comMin		= null;
	public UILabel		comMax		= null;
	public UISlider		comSlider	= null;

	/// <summary>
	/// nValue is the tactic value, 0 to 100.
	/// </summary>
	public void SetData(string strTitle, string strMin, string strMax, int nValue, GameObject gobTarget, string strMethod)
	{
		if (null != comTitle)	comTitle.text	= strTitle;
		if (null != comMin)		comMin.text		= strMin;
		if (null != comMax)		comMax.text		= strMax;

		if (null == comSlider)
			comSlider = GetComponentInChildren<UISlider>();
		if (null == comSlider)
			return;

		// 처음 값은 알리지 않는다.
		comSlider.eventReceiver = null;
		comSlider.sliderValue	= Mathf.Clamp(nValue / 100.0f, 0.0f, 1.0f);
		comSlider.eventReceiver	= gobTarget;
		comSlider.functionName	= strMethod;
	}
}
