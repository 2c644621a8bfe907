/*
 * Shows one labelled row as either a text value or a run of stars.
 */
using UnityEngine;

public class TeamInfoMeBasicInfoItem : MonoBehaviour
{
    public UILabel TypeLabel;
    public UILabel ValueLabel;
    public UISprite[] StarSrpite;

	public void SetData(string strType , string strValue, int iStarCount = 0)
	{
		TypeLabel.text = strType;
		// Sprite i is lit when i is below the count, so a count of 3 lights the first three stars.
		bool bStar = 0 < iStarCount;

		ValueLabel.text = strValue;
		ValueLabel.gameObject.SetActive(!bStar);

        for (int i = 0; i < StarSrpite.Length; ++i)
        {
            StarSrpite[i].gameObject.SetActive(i < iStarCount);
        }
	}
}
