/*
 * Shows one difficulty entry. SetData picks the title sprite for index 0 to 3, resizes it and
 * writes the clear percentage. A negative percentage marks the entry as unavailable: title and
 * label are drawn at half alpha, and the label shows "-" instead of a number.
 */
using UnityEngine;

public class WorldTourUIMenuItem : MonoBehaviour
{
    public UISprite MenuSprite;
    public UISprite BGSprite;
    public UISprite BarSprite;
    public UILabel PercentLabel;

    public void SetData(int iIdx, float fPercent)
    {
        string strSprite = string.Empty;
        // Indexes outside 0–3 leave the sprite name empty.
        switch (iIdx)
        {
            case 0:
                strSprite = "WT_Right_Dif_Tit_01_Easy";
                break;
            case 1:
                strSprite = "WT_Right_Dif_Tit_02_Normal";
                break;
            case 2:
                strSprite = "WT_Right_Dif_Tit_03_Hard";
                break;
            case 3:
                strSprite = "WT_Right_Dif_Tit_04_Hell";
                break;
        }

        bool usable = !(fPercent < 0);
        MenuSprite.spriteName = strSprite;
        MenuSprite.MakePixelPerfect();
        MenuSprite.alpha = usable ? 1f : 0.5f;
        PercentLabel.alpha = usable ? 1f : 0.5f;
        if (usable)
        {
            // Two decimal places, so 25 shows as "25.00%".
            PercentLabel.text = string.Format("{0:f2}%", fPercent);

        }
        else
        {
            PercentLabel.text = string.Format("-");
        }
    }
}
