/*
 * Fills the scout cost panel for the region in focus and keeps the trade data's m_iUseMoney equal
 * to the shown cost; UpdateMoney recomputes both when the discount changes.
 */
using UnityEngine;
using appCommon;
using appMgr;
using contentsBase;
using utilCommon;

public class CoachTradeScouts : MonoBehaviour 
{
    public UISprite comSelectTypeIcon;
    public UILabel comSelectTypeLabel;
    public UILabel comInformationValue;
    public UILabel comCostGameMoney;

    public void SetData()
    {
        appLog.LogWarning("CoachTradeScouts :: SetData() ");

        ushort indexCurrentFocusRegion = utilSingleTon<appDataMgr>.Instance.m_pScoutData.m_indexCurrentFocusRegion;
        hdScoutRegion pRegion = (hdScoutRegion)utilSingleTon<theManagerBaseData>.Instance.GetBaseData(contentsBase.TTYPE.eData_Scout_Region, indexCurrentFocusRegion);

        comSelectTypeIcon.spriteName = string.Format("{0}{1}", "skill_", ScoutUIFindPlayerResult.GetStringLocationSpriteName(pRegion.GetIndex()));
        comSelectTypeLabel.text = pRegion.m_strRegionName;

        if (utilSingleTon<appDataMgr>.Instance.m_pScoutData.m_dicRegion.ContainsKey(indexCurrentFocusRegion))
        {
            // The single 0 placeholder in the custom format puts the information count after the
            // literal key text, e.g. 12 gives '$KeyString:UI_scout_menu_4 : 12'; a region missing
            // from m_dicRegion only logs and leaves the label as it was.
            comInformationValue.text = utilSingleTon<appDataMgr>.Instance.m_pScoutData.m_dicRegion[indexCurrentFocusRegion].m_region.m_usCurrentInformation.ToString("$KeyString:UI_scout_menu_4 : 0");
        }
        else
        {
            appLog.LogError(string.Format("CoachTradeScouts.SetData() :: m_dicRegion에 indexCurrentFocusRegion {0} 이게 없다!! ", indexCurrentFocusRegion));
        }

        float fRequireMoney = utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("requireMoney");
        utilSingleTon<appDataMgr>.Instance.m_pTradeData.m_iUseMoney = (int)fRequireMoney;

        comCostGameMoney.text = UIDefineInfo.GetUIMoney((int)fRequireMoney, true);
    }

    public void UpdateMoney(float fDiscount)
    {
        appLog.LogWarning("CoachTradeScouts :: UpdateMoney() : " + fDiscount);

        float fRequireMoney = utilSingleTon<theManagerBaseData>.Instance.Method.GetConfigValue("requireMoney");
        // Always starts from the configured base, so discounts never stack: base 1000 with -0.2
        // gives 800, and the int cast drops fractions, so 999.9 becomes 999.
        fRequireMoney = fRequireMoney * (1f + fDiscount);

        utilSingleTon<appDataMgr>.Instance.m_pTradeData.m_iUseMoney = (int)fRequireMoney;

        comCostGameMoney.text = UIDefineInfo.GetUIMoney((int)fRequireMoney, true);
    }
}
