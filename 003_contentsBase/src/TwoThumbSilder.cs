using UnityEngine;

/// <summary>
/// Slider with two thumbs that choose a range between fMinVal and fMaxVal in whole steps (age,
/// grade). The thumbs sit along fFullWidth from the slider's left end; the bar between them shows
/// the chosen range. SetSliderValue places both thumbs; a change is reported to eventReceiver
/// (functionName, with the slider) so it can read MinValue and MaxValue.
/// </summary>
public class TwoThumbSilder : MonoBehaviour
{
	public Transform	thumbMin		= null;
	public Transform	thumbMax		= null;
	public Transform	foreground		= null;		// 두 손잡이 사이의 막대
	public float		fFullWidth		= 300.0f;

	public float		fMinVal			= 0.0f;
	public float		fMaxVal			= 1.0f;

	public GameObject	eventReceiver	= null;
	public string		functionName	= "OnTwoThumbSliderChange";

	private int			m_nStepCount	= 1;
	private int			m_nMinValue		= 0;
	private int			m_nMaxValue		= 1;

	public int MinValue { get { return m_nMinValue; } }
	public int MaxValue { get { return m_nMaxValue; } }

	/// <summary>
	/// 범위가 바뀌면 단계 수를 다시 계산한다.
	/// </summary>
	public void StepUpdate()
	{
		m_nStepCount = Mathf.Max(1, Mathf.RoundToInt(fMaxVal - fMinVal));
		SetSliderValue(m_nMaxValue, m_nMinValue);
	}

	public void SetSliderValue(int nMaxValue, int nMinValue)
	{
		int nMin = Mathf.RoundToInt(fMinVal);
		int nMax = Mathf.RoundToInt(fMaxVal);

		nMinValue = Mathf.Clamp(nMinValue, nMin, nMax);
		nMaxValue = Mathf.Clamp(nMaxValue, nMinValue, nMax);

		bool bChanged = (nMinValue != m_nMinValue || nMaxValue != m_nMaxValue);
		m_nMinValue = nMinValue;
		m_nMaxValue = nMaxValue;

		float fMinPos = GetPosition(m_nMinValue);
		float fMaxPos = GetPosition(m_nMaxValue);

		if (null != thumbMin)
			thumbMin.localPosition = new Vector3(fMinPos, thumbMin.localPosition.y, thumbMin.localPosition.z);
		if (null != thumbMax)
			thumbMax.localPosition = new Vector3(fMaxPos, thumbMax.localPosition.y, thumbMax.localPosition.z);
		if (null != foreground)
		{
			foreground.localPosition = new Vector3(fMinPos, foreground.localPosition.y, foreground.localPosition.z);
			foreground.localScale = new Vector3(Mathf.Max(0.0f, fMaxPos - fMinPos), foreground.localScale.y, foreground.localScale.z);
		}

		if (bChanged && null != eventReceiver && !string.IsNullOrEmpty(functionName))
			eventReceiver.SendMessage(functionName, this, SendMessageOptions.DontRequireReceiver);
	}

	float GetPosition(int nValue)
	{
		return fFullWidth * (nValue - Mathf.RoundToInt(fMinVal)) / m_nStepCount;
	}
}
