/*
 * Drives the difficulty side menu of the world tour screen, with SetUI as the entry point. SetUI
 * highlights the chosen difficulty, then fills the screen according to the scene. In the
 * LeagueLevel scene it lists the difficulty items with clear percentages. In any other scene it
 * shows one selected item with the league title, the player's points, and a bar graded against the
 * S, A and B reward cut-offs. Clicking an item reads the difficulty from its object name and
 * stores it in m_eMenuLevelType. It then redraws the side list and map of the shared WorldTourUI
 * held by WorldTourDataMgr.
 */
using contentsBase;
using System;
using UnityEngine;
using utilCommon;

public class WorldTourUIMenu : MonoBehaviour
{
    private const float m_con_fBarWidth = 256f;
    /// <summary>
    /// Bar scales at which the B, A and S cut-offs land; the bar grows linearly from 0 to the B
    /// mark, then from mark to mark.
    /// </summary>
    private const float m_con_fPosGradeB = 93f;
    private const float m_con_fPosGradeA = 174f;
    private const float m_con_fPosGradeS = 256f;
    public GameObject SelectedObject;
    public WorldTourUIMenuItem SelectedMenu;
    public UILabel DifficultyLeagueTitleLabel;
    public UILabel DifficultyLeaguePointLabel;
    public UISprite PointBarSprite;
    public GameObject MenuObject;
    public WorldTourUIMenuItem[] MenuItemList;
    /// <summary>
    /// Difficulty last clicked in this menu; SetRewardPointBar uses it to look up the player's
    /// league record, so it must be set before that runs.
    /// </summary>
    public WorldTourUI.LevelType m_eMenuLevelType;

    // Use this for initialization
    void Awake()
    {
        // Hooks each item's click to OnClickMenu and adds a collider sized to its widgets.
        // SetMenuUI later toggles that BoxCollider. Each item starts as difficulty i at 0%.
        for (int i = 0; i < this.MenuItemList.Length; i++)
        {
            UIEventListener.Get(MenuItemList[i].gameObject).onClick = this.OnClickMenu;
            NGUITools.AddWidgetCollider(MenuItemList[i].gameObject);
            MenuItemList[i].SetData(i, 0);
        }
    }

    public void SetUI(WorldTourUI.SceneType eSceneType, WorldTourUI.LevelType eLevelType)
    {
        initializeUI();
        SetButton(eLevelType);
        SetMenuUI(eSceneType, eLevelType);
    }

    /// <summary>
    /// 난이도 버튼 세팅 기업리그 월드투어만 해당
    /// </summary>
    private void SetMenuUI(WorldTourUI.SceneType eSceneType, WorldTourUI.LevelType eLevelType)
    {
        // True in the LeagueLevel scene, which shows the full list of difficulties. Any other
        // scene hides the list and shows only the selected difficulty with its league details.
        bool isSingleTourLeague = eSceneType == WorldTourUI.SceneType.LeagueLevel;
        MenuObject.SetActive(isSingleTourLeague);
        SelectedObject.SetActive(false == isSingleTourLeague);
        if (false == isSingleTourLeague)
        {
            // Clear percentage is cleared points over total points, times 100; for example, 3 of
            // 12 gives 3 / 12f × 100 = 25.
            float fPercent = utilSingleTon<WorldTourDataMgr>.Instance.GetLeagueClearPoint(eLevelType) / (float)(utilSingleTon<WorldTourDataMgr>.Instance.GetLeagueAllClearPoint(eLevelType)) * 100f;
            // LevelType values start at 1 for the first difficulty, so the item index is the value
            // minus 1.
            SelectedMenu.SetData((int)eLevelType - 1, fPercent);
            hdSingleTourLeague hdLeague = (hdSingleTourLeague)utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_SingleTour_League, utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.m_usSelectLeagueIndex);
            if (null != hdLeague)
            {
                DifficultyLeagueTitleLabel.text = hdLeague.m_szLeagueName;
            }

            ushort _usSRankPoint;
            ushort _usARankPoint;
            ushort _usBRankPoint;
            // Fills the S, A and B point cut-offs for the league and level type selected in the
            // shared WorldTourUI; the bar is then scaled against them.
            utilSingleTon<WorldTourDataMgr>.Instance.GetRewardPointCut((ushort)utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.m_eLevelType, utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.m_usSelectLeagueIndex, out _usSRankPoint, out _usARankPoint, out _usBRankPoint);
            appLog.LogWarning(_usSRankPoint + " " + _usARankPoint + " " + _usBRankPoint);
            SetRewardPointBar(_usSRankPoint, _usARankPoint, _usBRankPoint);

            return;
        }
        for (int i = 0; i < this.MenuItemList.Length; i++)
        {
            // Item i stands for LevelType i + 1.
            WorldTourUI.LevelType eType = (WorldTourUI.LevelType)(i + 1);
            bool isUsable = utilSingleTon<WorldTourDataMgr>.Instance.GetCheckUsableDifficulty(eType);
            // Locked difficulties lose their collider so they can't be clicked. They also get -1,
            // which WorldTourUIMenuItem shows as a dimmed "-".
            MenuItemList[i].GetComponent<BoxCollider>().enabled = isUsable;
            if (isUsable)
            {
                float fPercent = utilSingleTon<WorldTourDataMgr>.Instance.GetLeagueClearPoint(eType) / (float)(utilSingleTon<WorldTourDataMgr>.Instance.GetLeagueAllClearPoint(eType)) * 100f;
                MenuItemList[i].SetData(i, fPercent);
            }
            else
            {
                MenuItemList[i].SetData(i, -1f);
            }
        }
    }

    private void SetRewardPointBar(ushort usSRankPoint, ushort usARankPoint, ushort usBRankPoint)
    {
        ushort usTourLevel = (ushort)m_eMenuLevelType;
        ushort usLeagueIndex = utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.m_usSelectLeagueIndex;
        int iPoint = 0;
        // Player's point sum in this league; with no record the points label is hidden and the
        // points count as 0.
        T_stSingleTourPlayLeagueInfo playLeagueInfo = utilSingleTon<WorldTourDataMgr>.Instance.GetPlayLeagueInfo(usTourLevel, usLeagueIndex);
        if (null != playLeagueInfo)
        {
            iPoint = playLeagueInfo.m_nSumPoint;
        }
        DifficultyLeaguePointLabel.gameObject.SetActive(null != playLeagueInfo);
        DifficultyLeaguePointLabel.text = string.Format("{0}Pts.", iPoint);

        // Zero or negative points hide the bar entirely.
        if (iPoint <= 0)
        {
            PointBarSprite.gameObject.SetActive(false);
            return;
        }

        int iShowPoint = iPoint;
        // Points above the S cut-off are capped so the bar stops at the S mark.
        if (iShowPoint > usSRankPoint)
        {
            iShowPoint = usSRankPoint;
        }

        float fScaleX = 0f;
        // Each band maps linearly onto its slice of the bar. Example with cut-offs B 100, A 200, S
        // 300: 50 points gives 93/100 × 50 = 46.5; 150 gives 93 + 81/100 × 50 = 133.5; 300 gives
        // 174 + 82 = 256.
        if (iShowPoint <= usBRankPoint)
        {
            fScaleX = m_con_fPosGradeB / usBRankPoint;
            fScaleX *= iShowPoint;
            PointBarSprite.transform.localScale = new Vector3(fScaleX, PointBarSprite.transform.localScale.y, PointBarSprite.transform.localScale.z);
        }
        else if (iShowPoint <= usARankPoint)
        {
            fScaleX = m_con_fPosGradeA - m_con_fPosGradeB;
            fScaleX /= usARankPoint - usBRankPoint;
            fScaleX *= iShowPoint - usBRankPoint;
            fScaleX = m_con_fPosGradeB + fScaleX;
            PointBarSprite.transform.localScale = new Vector3(fScaleX, PointBarSprite.transform.localScale.y, PointBarSprite.transform.localScale.z);
        }
        else if (iShowPoint <= usSRankPoint)
        {
            fScaleX = m_con_fPosGradeS - m_con_fPosGradeA;
            fScaleX /= usSRankPoint - usARankPoint;
            fScaleX *= iShowPoint - usARankPoint;
            fScaleX = m_con_fPosGradeA + fScaleX;
            PointBarSprite.transform.localScale = new Vector3(fScaleX, PointBarSprite.transform.localScale.y, PointBarSprite.transform.localScale.z);
        }

        PointBarSprite.gameObject.SetActive(true);
    }

    public void initializeUI()
    {

    }

    private void OnClickMenu(GameObject go)
    {
        // The difficulty number is the two characters after the first four of the clicked object's
        // name. Item names must carry digits there, or Substring or Convert.ToInt32 throws.
        int iIdx = Convert.ToInt32(go.name.Substring(4, 2));
        m_eMenuLevelType = (WorldTourUI.LevelType)iIdx;
        // Clicking the difficulty the shared WorldTourUI already shows does nothing.
        if(m_eMenuLevelType == utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.m_eLevelType)
        {
            return;
        }
        // Updates the highlight, then redraws the shared side list and map for the new difficulty
        // in the current scene.
        SetButton(m_eMenuLevelType);
        utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.SideWindowScript.SideListScript.SetUI(utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.m_eSceneType, this.m_eMenuLevelType);
        utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.MapControlScript.SetUI(utilSingleTon<WorldTourDataMgr>.Instance.m_pWorldTourUI.m_eSceneType, this.m_eMenuLevelType);
    }

    private void SetButton(WorldTourUI.LevelType eLevelType)
    {
        // LevelType values below 1 leave the highlight untouched.
        int iIdx = (int)eLevelType - 1;
        if (0 > iIdx)
        {
            return;
        }

        for (int i = 0; i < MenuItemList.Length; i++)
        {
            // The background is hidden on the selected item and shown on all the others.
            MenuItemList[i].BGSprite.gameObject.SetActive(iIdx != i);
        }
    }
}
