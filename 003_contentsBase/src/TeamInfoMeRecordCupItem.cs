/*
 * Shows one trophy slot: a filled cup with a count badge when the count is positive, otherwise an
 * empty cup. The competition name comes from the base table and is empty when the index is
 * unknown.
 */
using UnityEngine;
using dataCommon;
using utilCommon;
using appMgr;
using contentsBase;

public class TeamInfoMeRecordCupItem : MonoBehaviour
{
    public UISprite CupSprite;
    public GameObject CountGroup;
    public UISprite CountSprite;
    public UILabel GameTypeLabel;

    public void SetData(ushort indexCompetition, int iCount)
    {
        bool bCount = 0 < iCount;

        // Counts are clamped to 9 before the badge sprite is picked, so 12 wins shows 9. The badge
        // is hidden at 0.
        if (iCount>9 ) iCount = 9;
        CountSprite.spriteName = string.Format("player_small_icon_text_{0}", iCount);
        CountGroup.SetActive(bCount);
        CupSprite.spriteName = bCount ? "trophy_01" : "trophy_01_none";
        hdCompetiton pData = (hdCompetiton)utilCommon.utilSingleTon<contentsBase.theManagerBaseData>.Instance.GetBaseData(contentsBase.TTYPE.eData_Competition, indexCompetition);
        GameTypeLabel.text = null != pData ? pData.m_strCompetitionName : string.Empty;
    }
}
