using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Grade stars of a player: one star object per grade level (grades run 0..11 from
/// PlayerFunction.GetPlayerGrade), each star placed one step after the previous. Unlike
/// TotalAverage, every level is a star of the same size, so listStarSprite should hold as many
/// objects as the highest grade; levels beyond the list are not drawn.
/// </summary>
public class TotalAverageStar10 : MonoBehaviour
{
	public List<GameObject> listStarSprite = new List<GameObject>();

	/// <summary>Distance between two stars (stars overlap a little).</summary>
	public float m_fStarStep = 20.0f;

	private int m_nLevel = 0;
	private bool m_bDisable = false;

	public int GetLevel()
	{
		return m_nLevel;
	}

	/// <summary>
	/// Shows lv stars, laid out from the origin to the right (isHoriz) or downward. A level of
	/// zero or less hides every star.
	/// </summary>
	public void SetTotalAverage(int lv, bool isHoriz = false)
	{
		m_nLevel = lv;

		if (null == listStarSprite)
			return;

		for (int i = 0; i < listStarSprite.Count; ++i)
		{
			GameObject gobStar = listStarSprite[i];
			if (null == gobStar)
				continue;

			bool bShow = i < lv;
			gobStar.SetActive(bShow);
			if (!bShow)
				continue;

			gobStar.transform.localPosition = isHoriz
				? new Vector3(m_fStarStep * i, 0.0f, gobStar.transform.localPosition.z)
				: new Vector3(0.0f, -m_fStarStep * i, gobStar.transform.localPosition.z);
		}

		if (lv > listStarSprite.Count)
			appLog.LogWarning("TotalAverageStar10 : level " + lv + " has more stars than " + listStarSprite.Count);

		// Stars shown again after a level change keep the disabled look.
		ApplyAlpha();
	}

	/// <summary>
	/// A disabled player (injured, suspended...) shows its stars at half alpha.
	/// </summary>
	public void SetDisable(bool bDisable)
	{
		m_bDisable = bDisable;
		ApplyAlpha();
	}

	private void ApplyAlpha()
	{
		if (null == listStarSprite)
			return;

		float fAlpha = m_bDisable ? 0.5f : 1.0f;
		foreach (GameObject gobStar in listStarSprite)
		{
			if (null == gobStar)
				continue;
			foreach (UIWidget widget in gobStar.GetComponentsInChildren<UIWidget>(true))
			{
				Color color = widget.color;
				color.a = fAlpha;
				widget.color = color;
			}
		}
	}
}
