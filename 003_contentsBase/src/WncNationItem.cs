/*
 * Shows one nation row: SetNation draws the flag and full English name from a nation index,
 * SetPoint and SetPrice fill labels, and SetFlagSupport or SetFlagSelected switch between the
 * support button and the coach-team object.
 */
using UnityEngine;

public class WncNationItem : MonoBehaviour
{
	public TextureFromBundle m_tfbNation;
	public UILabel m_ulNationName;
	public UILabel m_ulPoint;
	public UILabel m_ulPrice;
	public UILabel m_ulSupport;
	public UISprite	m_spSupport;
	public GameObject m_pSupportBtn;
	public GameObject m_pCoachTeam;
	public TextureFromBundle m_pCoachNation;
	public UILabel m_ulCoachNation;
	public TextureFromBundle m_pCoachEmblem;

	public int m_nNation = 0;

	public void SetNation(int nNation)
	{
		m_nNation = nNation;

		m_tfbNation.SetTextureRuntime(UIDefineInfo.GetNation(nNation));

		m_ulNationName.text = UIDefineInfo.GetNationFullEnglishName(nNation);
	}

	public void SetPoint(int nPoint)
	{
		m_ulPoint.text = nPoint.ToString();
	}

	public void SetPrice(int nPrice)
	{
		// N0 adds group separators and drops decimals, so 1500000 shows as "$ 1,500,000" where the
		// culture uses commas.
		m_ulPrice.text = "$ " + nPrice.ToString("N0");
	}

	/// <summary>
	/// Both cases show the button and hide the coach-team object; true makes the sprite white and
	/// enables the BoxCollider so the button takes clicks, false greys it and disables the
	/// collider.
	/// </summary>
	public void SetFlagSupport(bool flag)
	{
		m_pSupportBtn.SetActive(true);
		m_pCoachTeam.SetActive(false);

		if (flag)
		{
			m_spSupport.color = Color.white;
			m_ulSupport.text = "$KeyString:UI_World_menu_9";
			var boxCollider = m_pSupportBtn.GetComponent<BoxCollider>();
			if (boxCollider != null)
			{
				boxCollider.enabled = true ;
			}
		}
		else
		{
			m_spSupport.color = Color.gray;
			m_ulSupport.text = "$KeyString:UI_World_menu_10";
			var boxCollider = m_pSupportBtn.GetComponent<BoxCollider>();
			if (boxCollider != null)
			{
				boxCollider.enabled = false;
			}
		}
	}

	/// <summary>
	/// The coach-team object ends visible only for true; false also sets the price label to "N".
	/// </summary>
	public void SetFlagSelected(bool flag)
	{
		m_pSupportBtn.SetActive(false);
		m_pCoachTeam.SetActive(true);

		if (flag)
		{
			m_pCoachTeam.SetActive(true);
		}
		else
		{
			m_pCoachTeam.SetActive(false);
			m_ulPrice.text = "N";
		}
	}

	public void AddButtonFunc()
	{
		UIEventListener.Get(m_pSupportBtn).onClick = OnClickButton;
	}

	public void OnClickButton(GameObject pGO)
	{
		appLog.Log(pGO.name);

		if (pGO == m_pSupportBtn)
		{
		}
	}
}
