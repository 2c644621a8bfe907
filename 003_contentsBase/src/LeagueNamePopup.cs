using UnityEngine;

/// <summary>
/// Small popup naming the league of a division (1 is the top division). A click on it closes it.
/// </summary>
public class LeagueNamePopup : MonoBehaviour
{
	public UILabel m_lblLeagueName;
	public UILabel m_lblDivision;

	public int m_iDivision = 0;

	public void SetData(int division)
	{
		m_iDivision = division;

		m_lblLeagueName.text = UIDefineInfo.GetStringLeagueName(division);
		if (null != m_lblDivision)
		{
			m_lblDivision.text = division.ToString();
		}
	}

	void OnClick()
	{
		Destroy(gameObject);
	}
}
