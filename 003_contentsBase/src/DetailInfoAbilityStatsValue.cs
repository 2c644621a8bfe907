/*
 * Shows one ability stat as a title and a value label. When the team-color bonus plus the added
 * bonus is nonzero, the value label appends that sum in parentheses. The label color depends only
 * on the base value.
 */
using UnityEngine;
using System;
using appMgr;
using appCommon;
using contentsBase;
using netCommon;

public class DetailInfoAbilityStatsValue : MonoBehaviour
{
    public UILabel	comTitle;
    public UILabel	comValue;
    public UISprite	comBG;

    #region Public Func
    public void SetData(string strTitle, byte byValue, byte byTeamColorBuffer, byte byAddValue)
    {
        comTitle.text = strTitle;

        // The two bytes are promoted to int before they are added, so 200 + 100 gives 300 with no
        // byte wraparound.
        int nTotalAdd = byTeamColorBuffer + byAddValue;
        if (0 != nTotalAdd)
        {
            comValue.text = string.Format("{0} (+{1})", byValue, nTotalAdd);
        }
        else
        {
            comValue.text = string.Format("{0}", byValue);
        }
        comValue.color = UIDefineInfo.TransStatusColor(byValue);
    }	
    #endregion
}
