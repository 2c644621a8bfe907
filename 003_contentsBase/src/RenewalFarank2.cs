/*
 * Shows the single final-match card: two emblems, flags, team names, nation abbreviations and
 * either the final score or VS. Awake hides almost everything at load. SetUI takes team, schedule
 * and result lists. It shows default emblems and a placeholder text when there are no teams;
 * otherwise it fills both sides from the first schedule entry. Teams and results are placed left
 * or right by comparing their seed with that entry's home and away seeds.
 */
using UnityEngine;
using System.Collections.Generic;

public class RenewalFARank2 : MonoBehaviour
{
    /// <summary>
    /// Emblem textures for the home (left) and away (right) team; SetUI rescales both before
    /// filling them.
    /// </summary>
    public TextureFromBundle m_sprEmblemL;
    public TextureFromBundle m_sprEmblemR;
    public enum UPLIGHTEFFECT
    {
        NONE,
        START,
        LOOP,
        LAST
    }

    public UISprite m_sprShadowBG = null;
    public UISprite m_sprBottomBG = null;
    
    //팀 이름
    public UILabel m_lblTeamNameL = null;
    public UILabel m_lblTeamNameR = null;

    //국가 이미지
    public UISprite m_sprNationBG = null;
    public UILabel m_lblNationL = null;
    /// <summary>
    /// Nation abbreviation for the right-hand team, paired with m_sprNationR.
    /// </summary>
    public UILabel m_lblNationLR = null;
    public TextureFromBundle m_sprNationL = null;
    public TextureFromBundle m_sprNationR = null;

    //날짜
    public UISprite m_sprDateBG = null;
    public UILabel m_lblDate = null;

    public UILabel m_lblScoreC = null;
    public UILabel m_lblScoreL = null;
    public UILabel m_lblScoreR = null;

    public UISprite m_sprBlankTrophy = null;
    /// <summary>
    /// Placeholder text shown in place of the match details when SetUI gets no teams.
    /// </summary>
    public UILabel m_sprBlankText1 = null;
    public UILabel m_sprBlankText2 = null;

    /// <summary>
    /// Awake reads elements 2 and 3 of m_sprTest, so the array needs at least four entries.
    /// </summary>
    public UISprite[] m_sprTest = null;
    public Vector3[] m_vOrgScale = null;
    public Vector3[] m_vTarScale = null;

    private void Awake()
    {
        // Everything starts hidden, so no prefab content shows before SetUI decides what to
        // display.
        m_sprEmblemL.gameObject.SetActive(false);
        m_sprEmblemR.gameObject.SetActive(false);

        //팀 엠블럼 명칭 삭제
        m_sprNationL.gameObject.SetActive(false);
        m_sprNationR.gameObject.SetActive(false);
        m_lblDate.gameObject.SetActive(false);
        m_sprDateBG.gameObject.SetActive(false);
        m_lblTeamNameL.gameObject.SetActive(false);
        m_lblTeamNameR.gameObject.SetActive(false);
        m_lblNationL.gameObject.SetActive(false);
        m_lblNationLR.gameObject.SetActive(false);
        //팀 스코어 삭제
        m_lblScoreC.gameObject.SetActive(false);
        m_lblScoreL.gameObject.SetActive(false);
        m_lblScoreR.gameObject.SetActive(false);
        //국가 배경
        m_sprNationBG.gameObject.SetActive(false);

        m_sprBlankText1.gameObject.SetActive(false);

        m_sprBlankTrophy.gameObject.SetActive(false);
        // These two sprites stay active but are made fully transparent by setting alpha to 0.
        m_sprTest[3].color = new Color(1, 1, 1, 0);
        m_sprTest[2].color = new Color(1, 1, 1, 0);
    }


    void Update()
    {

    }


    public void SetUI(List<contentsBase.T_stMatchInfoRank_Team> pTeam, List<contentsBase.T_stMatchInfoRank_TornStyleSchedule> pStyle, List<contentsBase.T_stMatchInfoRank_TornStyleResult> pResult)
    {
        appLog.Log("FA Final pTeam : " + pTeam.Count +
            " pStyle : " + pStyle.Count + " pResult : " + pResult.Count);

        // Both emblems get a fixed 234 x 234 local scale before any branch, so default and real
        // emblems are drawn at the same size.
        m_sprEmblemL.gameObject.transform.localScale = new Vector3(234, 234, 1);
        m_sprEmblemR.gameObject.transform.localScale = new Vector3(234, 234, 1);
        
        appLog.Log("RenewalFARank2::SetUI()");
        // With no team list the card shows the two default emblems and the placeholder text, hides
        // every other widget and returns.
        if (pTeam == null)
        {
            //팀 엠블럼
            m_sprEmblemL.gameObject.SetActive(true);
            m_sprEmblemR.gameObject.SetActive(true);
            m_sprEmblemL.SetTextureRuntime("emblem_default_01");
            m_sprEmblemR.SetTextureRuntime("emblem_default_02");
            //국가 이미지
            m_sprNationL.gameObject.SetActive(false);
            m_sprNationR.gameObject.SetActive(false);

            //날짜 지우기
            m_lblDate.gameObject.SetActive(false);
            m_sprDateBG.gameObject.SetActive(false);

            //팀 이름 지우기
            m_lblTeamNameL.gameObject.SetActive(false);
            m_lblTeamNameR.gameObject.SetActive(false);
            m_lblNationL.gameObject.SetActive(false);
            m_lblNationLR.gameObject.SetActive(false);

            //스코어 지우기
            m_lblScoreC.gameObject.SetActive(false);
            m_lblScoreL.gameObject.SetActive(false);
            m_lblScoreR.gameObject.SetActive(false);
            //국가 배경
            m_sprNationBG.gameObject.SetActive(false);

            //시즌 기본 텍스트 Show
            m_sprBlankText1.gameObject.SetActive(true);

            return;
        }
        // An empty team list gets the same placeholder layout as a null one.
        if (pTeam.Count <= 0)
        {
            //팀 엠블럼
            m_sprEmblemL.gameObject.SetActive(true);
            m_sprEmblemR.gameObject.SetActive(true);
            m_sprEmblemL.SetTextureRuntime("emblem_default_01");
            m_sprEmblemR.SetTextureRuntime("emblem_default_02");
            //국가 이미지
            m_sprNationL.gameObject.SetActive(false);
            m_sprNationR.gameObject.SetActive(false);

            //날짜 지우기
            m_lblDate.gameObject.SetActive(false);
            m_sprDateBG.gameObject.SetActive(false);

            //팀 이름 지우기
            m_lblTeamNameL.gameObject.SetActive(false);
            m_lblTeamNameR.gameObject.SetActive(false);
            m_lblNationL.gameObject.SetActive(false);
            m_lblNationLR.gameObject.SetActive(false);

            //스코어 지우기
            m_lblScoreC.gameObject.SetActive(false);
            m_lblScoreL.gameObject.SetActive(false);
            m_lblScoreR.gameObject.SetActive(false);

            //국가 배경
            m_sprNationBG.gameObject.SetActive(false);
            //시즌 기본 텍스트 Show
            m_sprBlankText1.gameObject.SetActive(true);

            return;
        }

        // From here pStyle must hold at least one entry. Only pStyle[0] is read: its home seed
        // picks the left team and its away seed picks the right team.
        m_sprEmblemL.gameObject.SetActive(true);
        m_sprEmblemR.gameObject.SetActive(true);
        //국가 이미지
        m_sprNationL.gameObject.SetActive(true);
        m_sprNationR.gameObject.SetActive(true);

        //팀 이름
        m_lblTeamNameL.gameObject.SetActive(true);
        m_lblTeamNameR.gameObject.SetActive(true);
        m_lblNationL.gameObject.SetActive(true);
        m_lblNationLR.gameObject.SetActive(true);
        //스코어
        m_lblScoreC.gameObject.SetActive(true);
        m_lblScoreL.gameObject.SetActive(true);
        m_lblScoreR.gameObject.SetActive(true);
        //국가 배경
        m_sprNationBG.gameObject.SetActive(true);
        //시즌 기본 텍스트 Off
        m_sprBlankText1.gameObject.SetActive(false);

        for (int i = 0; i < pTeam.Count; ++i)
        {
            // A team whose seed matches neither side is skipped. If no team matches a side, that
            // side keeps whatever texture and text it had before.
            if (pTeam[i].m_usTeamSeed == pStyle[0].m_usHomeSeed)
            {
                m_sprEmblemL.SetTextureRuntime(UIDefineInfo.GetEmblemImage(pTeam[i].m_indexEmblem));
                m_lblTeamNameL.text = pTeam[i].m_strTeamName;
                m_lblNationL.text = UIDefineInfo.GetNationAbbrev(pTeam[i].m_indexNation);
                m_sprNationL.SetTextureRuntime(UIDefineInfo.GetNation(pTeam[i].m_indexNation));
            }
            else if (pTeam[i].m_usTeamSeed == pStyle[0].m_usAwaySeed)
            {
                m_sprEmblemR.SetTextureRuntime(UIDefineInfo.GetEmblemImage(pTeam[i].m_indexEmblem));
                m_lblTeamNameR.text = pTeam[i].m_strTeamName;
                m_lblNationLR.text = UIDefineInfo.GetNationAbbrev(pTeam[i].m_indexNation);
                m_sprNationR.SetTextureRuntime(UIDefineInfo.GetNation(pTeam[i].m_indexNation));
            }
        }

        // Finished match: each result row sets the left score when its seed is home and the right
        // score when it is away. Example: with rows (seed 5, 2 goals) and (seed 9, 1 goal), home 5
        // and away 9, the card shows 2 on the left and 1 on the right. The centre label is left as
        // it is.
        if (pStyle[0].m_byIsFinished == 1)
        {
            for (int i = 0; i < pResult.Count; ++i)
            {
                if (pResult[i].m_usTeamSeed == pStyle[0].m_usHomeSeed)
                {
                    m_lblScoreL.text = pResult[i].m_usGoals.ToString();
                }
                else if (pResult[i].m_usTeamSeed == pStyle[0].m_usAwaySeed)
                {
                    m_lblScoreR.text = pResult[i].m_usGoals.ToString();
                }
            }
        }
        else if (pStyle[0].m_byIsFinished == 0)
        {
            // Not finished: the centre shows VS and both numbers are hidden. An m_byIsFinished
            // value other than 0 or 1 leaves the score labels active with their previous text.
            m_lblScoreC.text = " VS ";
            m_lblScoreL.gameObject.SetActive(false);
            m_lblScoreR.gameObject.SetActive(false);
        }

    }
}
