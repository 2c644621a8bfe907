/*
 * Fills a sponsor mission panel for the sponsor stored in SponsorMgr.m_usMySponsor. SetData reads
 * that sponsor's base-data row and passes its colour index, difficulty and two image names to the
 * smaller setters. It then clones one mission row per entry in SponsorMgr's mission list that
 * belongs to this sponsor and to the current season, and stacks the rows downward. TimeCount is a
 * separate coroutine that refreshes lblTime every half second with the time left until a point
 * measured from the current season's creation time.
 */
using UnityEngine;
using utilCommon;
using contentsBase;
using appCommon;
using netCommon;

public class SponsorMissionInfo : MonoBehaviour
{
    public ObjectData objdStar;
    public ObjectData objdLogoBG;
    public UISprite sprLogo;
    public UISprite sprSponsorPic;
    public UILabel lblTime;
    public GameObject gobSeasonMissionList;
    /// <summary>
    /// Row template that is cloned once per matching mission under gobSeasonMissionList; it stays
    /// hidden except while the clones are being made.
    /// </summary>
    public ObjectData objdSeasonMissionItemBasic;

    public void SetData()
    {
        // A sponsor index of 0 stops the method before anything is drawn, so the panel keeps
        // whatever it showed before.
        if (0 == utilSingleTon<SponsorMgr>.Instance.m_usMySponsor)
        {
            appLog.LogError("0 == SponsorMgr.Instance.m_usMySponsor");
            return;
        }

        hdSponsorSponsor pSponsorData = (hdSponsorSponsor)theManagerBaseData.Instance.GetBaseData(TTYPE.eData_Sponsor_Sponsor, utilSingleTon<SponsorMgr>.Instance.m_usMySponsor);
        if (null == pSponsorData)
        {
            appLog.LogError("hdSponsorSponsor(" + utilSingleTon<SponsorMgr>.Instance.m_usMySponsor + ")가 없습니다.");
            return;
        }

        // If the colour row is missing, SetSponsorColor only logs the problem, and stars, logo and
        // picture are still set.
        SetSponsorColor(pSponsorData.m_indexColour);
        SetDifficultyStar(pSponsorData.m_nDifficulty);
        SetSponsorLogo(pSponsorData.m_szImg1);
        SetSponsorPic(pSponsorData.m_szImg2);

        appDataMain pMainData = (appDataMain)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0L);
        if (null == pMainData)
        {
            appLog.LogError("appDataMain 정보가 없습니다.");
            return;
        }

        // Counts the rows created so far; it sets both the name suffix and the vertical slot of
        // the next row.
        int mission = 0;
        // The template is switched on before cloning so that each clone starts active, and it is
        // switched off again after the loop.
        objdSeasonMissionItemBasic.gameObject.SetActive(true);

        foreach (System.Collections.Generic.KeyValuePair<ushort, T_stSponsorMission> element in utilSingleTon<SponsorMgr>.Instance.m_DicSponsorMissionList)
        {
            // Entries for other sponsors or other seasons are skipped without taking a slot, so
            // the rows stay contiguous.
            if (utilSingleTon<SponsorMgr>.Instance.m_usMySponsor != element.Value.m_indexSponsor)
                continue;

            //Season
            if (element.Value.m_serialSeason != pMainData.GetSerialSeason())
                continue;

            //시즌진행미션
            hdSponsorMission pMissionData = (hdSponsorMission)theManagerBaseData.Instance.GetBaseData(TTYPE.eData_Sponsor_Mission, element.Value.m_indexMission);
            if (null == pMissionData)
                continue;

            string strCompetitionKey = string.Empty;
            string strImage = string.Empty;

            appLog.Log("data.m_nMissionType : " + pMissionData.m_nMissionType);
            // An unknown mission type is logged, but the row is still created with an empty trophy
            // sprite and an empty title.
            switch ((eGameType)pMissionData.m_nMissionType)
            {
                case eGameType.eGameType_RegularLeague:
                    strCompetitionKey = "$KeyString:Competition_1";
                    strImage = "Trophy_Final_01_Regular";
                    break;
                case eGameType.eGameType_Champs:
                    strCompetitionKey = "$KeyString:Competition_5";
                    strImage = "Trophy_Final_02_Champions";
                    break;
                case eGameType.eGameType_FACup:
                    strCompetitionKey = "$KeyString:Competition_3";
                    strImage = "Trophy_Final_03_FAcup";
                    break;
                default:
                    appLog.LogError("이상하다");
                    break;
            }

            GameObject gobSeasonMissionItem = NGUITools.AddChild(gobSeasonMissionList, objdSeasonMissionItemBasic.gameObject);
            gobSeasonMissionItem.name = string.Format("obj_SeasonMissionItem_{0}", mission.ToString("00"));

            // Rows step down by 100 units from y = -300, so the third row (mission = 2) sits at y
            // = -500.
            gobSeasonMissionItem.transform.localPosition = new Vector3(107, -300 - 100 * mission, -10);
            gobSeasonMissionItem.GetComponent<ObjectData>().GetObject(0).GetComponent<UISprite>().spriteName = strImage;
            gobSeasonMissionItem.GetComponent<ObjectData>().GetObject(1).GetComponent<UILabel>().text = strCompetitionKey;
            gobSeasonMissionItem.GetComponent<ObjectData>().GetObject(2).GetComponent<UILabel>().text = UIDefineInfo.GetMissionDescription(pMissionData.m_nMissionNum,
                pMissionData.GetIndex(), pMissionData.m_szDesc, pMissionData.m_nClearParam1.ToString(), pMissionData.m_nClearParam2.ToString());
            // With the "##,###" format, 1234567 shows as "1,234,567" and a cost of 0 shows as an
            // empty string.
            gobSeasonMissionItem.GetComponent<ObjectData>().GetObject(3).GetComponent<UILabel>().text = pMissionData.m_nRewardCost.ToString("##,###");

            ++mission;
        }
        objdSeasonMissionItemBasic.gameObject.SetActive(false);
    }

    public void SetDifficultyStar(int nDifficulty)
    {
        // Values outside 1..5 are treated as 0, which hides all stars.
        if (1 > nDifficulty || nDifficulty > 5)
            nDifficulty = 0;
        // Expects objdStar to hold five objects; a difficulty of 3 shows stars 0 to 2 and hides
        // stars 3 and 4.
        for (int index = 0; index < 5; ++index)
        {
            if (index < nDifficulty)
                objdStar.GetObject(index).SetActive(true);
            else
                objdStar.GetObject(index).SetActive(false);
        }
    }

    public void SetSponsorColor(ushort idx)
    {
        hdSponsorColor pSponsorColorData = (hdSponsorColor)theManagerBaseData.Instance.GetBaseData(TTYPE.eData_Sponsor_Color, idx);
        if (null == pSponsorColorData)
        {
            appLog.LogError("hdSponsorColor(" + idx + ")가 없습니다.");
            return;
        }
        // Background slots sprColor0, sprColor2, sprColor3 and sprColor4 take Box1, Box3, Box4 and
        // Box5 of the colour row, in that order.
        objdLogoBG.GetObject((int)EObjSponsorLogoBgIndex.eObjSponsorLogoBg_sprColor0).GetComponent<UISprite>().color = UIDefineInfo.GetColorDataTable(pSponsorColorData.m_Box1);
        objdLogoBG.GetObject((int)EObjSponsorLogoBgIndex.eObjSponsorLogoBg_sprColor2).GetComponent<UISprite>().color = UIDefineInfo.GetColorDataTable(pSponsorColorData.m_Box3);
        objdLogoBG.GetObject((int)EObjSponsorLogoBgIndex.eObjSponsorLogoBg_sprColor3).GetComponent<UISprite>().color = UIDefineInfo.GetColorDataTable(pSponsorColorData.m_Box4);
        objdLogoBG.GetObject((int)EObjSponsorLogoBgIndex.eObjSponsorLogoBg_sprColor4).GetComponent<UISprite>().color = UIDefineInfo.GetColorDataTable(pSponsorColorData.m_Box5);
    }

    public void SetSponsorLogo(string strImg)
    {
        sprLogo.spriteName = strImg;
    }    

    public void SetSponsorPic(string strImg)
    {
        sprSponsorPic.spriteName = strImg;
    }

    /// <summary>
    /// Loops until main data is missing or the end time has passed, and updates lblTime every 0.5
    /// seconds in between.
    /// </summary>
    System.Collections.IEnumerator TimeCount()
    {
        for (; ;)
        {
            yield return new WaitForSeconds(0.5f);

            appDataMain pMainData = (appDataMain)utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Main, 0L);
            if (null == pMainData)
            {
                appLog.LogError("appDataMain 정보가 없습니다.");
                yield break;
            }

            T_MINIDATETIME tmCreateTime = pMainData.GetCurrentSeasonInfo().m_timeCreated;
            // The end point is the season's creation time with 14 added in DateAdd's first field.
            T_MINIDATETIME tmEndTime = T_MINIDATETIME.DateAdd(tmCreateTime, 14, 0, 0, 0, 0);
            // Gives the seconds from the current server time to that end point, which is positive
            // while the end is still ahead.
            double diffTime = T_MINIDATETIME.DateDiff("s", pMainData.GetServerMinidate(), tmEndTime);

            // Once the end point has passed, the coroutine stops and the label keeps its last
            // text.
            if (0 > diffTime)
            {
                diffTime = 0;
                yield break;
            }

            // Hours are not wrapped at 24, so 90061 seconds shows as "25:01:01".
            lblTime.text = string.Format("{0}:{1}:{2}", ((int)(diffTime / 3600)).ToString("00"), ((int)((diffTime % 3600) / 60)).ToString("00"), ((int)(diffTime % 60)).ToString("00"));
        }
    }
}
