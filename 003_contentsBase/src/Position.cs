/*
 * Writes position names onto paired label and sprite slots, filling slots in order and hiding
 * unused ones.
 */
using System.Collections.Generic;
using UnityEngine;

public class Position : MonoBehaviour
{
	public List<UILabel> comPositionLabel;
	public List<UISprite> comPositionSprite;

	public Position()
	{
	}

	/// <summary>
	/// Only the first slot's text changes; active states stay as they are.
	/// </summary>
	public void SetPosition(UIDefineInfo.PositionType ePosition)
	{
		ChangeValue(comPositionLabel[0], comPositionSprite[0], ePosition);
	}

	public void SetPosition(List<UIDefineInfo.PositionType> listPosition)
	{
		int nIndex = 0;
		foreach (UISprite comSprite in comPositionSprite)
		{
			// E.g. two positions across four sprites show slots 0–1 and hide 2–3; needs at least
			// as many labels as sprites.
			if (listPosition.Count <= nIndex)
			{
				comPositionLabel[nIndex].gameObject.SetActive(false);
				comSprite.gameObject.SetActive(false);
				nIndex++;
				continue;
			}

			ChangeValue(comPositionLabel[nIndex], comSprite, listPosition[nIndex]);

			comPositionLabel[nIndex].gameObject.SetActive(true);
			comSprite.gameObject.SetActive(true);

			nIndex++;
		}
	}

	public void ChangeValue(UILabel comLabel, UISprite comSprite, UIDefineInfo.PositionType ePosition)
	{
		comLabel.text = UIDefineInfo.ConvertToStringPosition(ePosition);
	}
}
