/*
 * Fills one reward card: the point cutoff in the given colour, plus the reward's icon and name
 * from UIDefineInfo.GetItemInfo.
 */
using UnityEngine;

public class UIPopup_WorldTourUIRewardItem : MonoBehaviour
{
    public UILabel ItemNameLabel;
    public UILabel PointLabel;
    public TextureFromBundle m_tfbItemIcon;

    public void SetData(contentsBase.hdReward pReward, ushort usPoint, Color colPoint)
    {
        PointLabel.color = colPoint;
        PointLabel.text = string.Format("{0}Pts", usPoint);

        contentsBase.eRewardType iRewardType = (contentsBase.eRewardType)pReward.m_nRewardType;

        string strImage, strName, strNote;
        bool bResult = UIDefineInfo.GetItemInfo(pReward, out strName, out strImage, out strNote);

        // Icon and name are hidden when the lookup fails, though both are still assigned whatever
        // the lookup returned.
        m_tfbItemIcon.gameObject.SetActive(bResult);
        ItemNameLabel.gameObject.SetActive(bResult);

        m_tfbItemIcon.SetTextureRuntime(strImage);
        ItemNameLabel.text = strName;
    }
}
