/*
 * Fills one labelled bar row. It shows the title, scales the bar's width from the value and shows
 * the value cut to an integer.
 */
using contentsBase;
using UnityEngine;
using utilCommon;

public class TeamInfoMeBaseInfoSquadItem : MonoBehaviour
{
    public UILabel comTitle;
    public UILabel comValue;
    public GameObject gobValue;
    float m_StartSize;

    void Awake()
    {
        m_StartSize = 107f;
    }
    public void SetData(string strTitle, float val)
    {
        comTitle.text = strTitle;

        // Example: a val of 50 gives a ratio of 0.5 and a width of 53.5. A val of zero or less
        // gives 0 and hides the bar. Values above 100 are not clamped.
        float fRatio = (val <= 0f) ? 0f : val / 100f;
        gobValue.transform.localScale = new Vector3(m_StartSize * fRatio, gobValue.transform.localScale.y, gobValue.transform.localScale.z);
        gobValue.SetActive(fRatio != 0f);

        comValue.text = ((int)val).ToString();
    }
}
