/*
 * Fills one bracket card for a pairing of two teams played over two games. The top panel shows
 * each team's emblem, flag, nation abbreviation, name and combined score, and two lower rows show
 * the score of each game. SetData is the only entry point. It reads one LeagueTournamentData and
 * writes straight into the widgets linked in the Inspector, so every field it touches must be
 * assigned before it runs. Each game result describes one team, so SetData flips it when needed to
 * keep team 1 on the left, and it treats a seed of 0 as an empty slot.
 */
using UnityEngine;

public class RenewalFARankItem : MonoBehaviour
{

    //아이템 배경 테두리
    public UISprite m_sprItemBG = null;
    //아이템 중간 배경
    public UISprite m_sprNationBG = null;

    //상단 좌측 국가 및 명칭 텍스트 //Left Upper Nation
    public UILabel m_lblNationL = null;
    //상단 우측 국가 및 명칭 텍스트 //Right Upper Nation
    public UILabel m_lblNationR = null;
    /// <summary>
    /// Flag image for the left side, loaded from team 1's nation index in SetData.
    /// </summary>
    public TextureFromBundle m_sprNationL = null;
    //상단 우측 국가 및 명칭 이미지 //Right Upper Nation Image
    public TextureFromBundle m_sprNationR = null;

    //팀 판넬 배경
    public UISprite m_sprBGLight = null;

    /// <summary>
    /// Emblems for the left and right sides: team 1 is always drawn on the left and team 2 on the
    /// right.
    /// </summary>
    public TextureFromBundle m_sprEmblemL = null;
    public TextureFromBundle m_sprEmblemR = null;
    public UILabel m_lblTeamNameL = null;
    public UILabel m_lblTeamNameR = null;
    /// <summary>
    /// Centre label shows " VS " until a game has finished; the left and right labels carry the
    /// combined totals.
    /// </summary>
    public UILabel m_lblScoreC = null;
    public UILabel m_lblScoreL = null;
    public UILabel m_lblScoreR = null;


    //하단 경기 1
    public UISprite m_sprGameResultBG1 = null;
    public UISprite m_sprGameResultLine1 = null;
    public UISprite m_sprGameResultBox1 = null;
    /// <summary>
    /// Per-game labels: ScoreL1 and ScoreR1 always hold team 1's and team 2's goals for game 1,
    /// whichever team the result row itself describes.
    /// </summary>
    public UILabel m_lblGameMatch1 = null;
    public UILabel m_lblGameHome1 = null;
    public UILabel m_lblGameAway1 = null;
    public UILabel m_lblGameScoreL1 = null;
    public UILabel m_lblGameScoreR1 = null;
    public UILabel m_lblGameScoreC1 = null;
    //하단 경기 2
    public UISprite m_sprGameResultBG2 = null;
    public UISprite m_sprGameResultLine2 = null;
    public UISprite m_sprGameResultBox2 = null;
    public UILabel m_lblGameMatch2 = null;
    public UILabel m_lblGameAway2 = null;
    public UILabel m_lblGameHome2 = null;
    public UILabel m_lblGameScoreL2 = null;
    public UILabel m_lblGameScoreR2 = null;
    public UILabel m_lblGameScoreC2 = null;

    public UISprite m_sprMyTeamImage = null;

    /// <summary>
    /// 아이템 선택 시 이벤트 사용
    /// </summary>
    private void OnClick()
    {
        // NGUI sends OnClick to this object when its collider is clicked; here it only writes a
        // log line.
        appLog.Log("RenewalFARankItem::OnClick()");
    }


    /// <summary>
    /// 대진표 정보 셋팅 하기.
    /// </summary>
    public void SetData(LeagueTournamentData pData)
    {
        // Running totals for team 1 (left) and team 2 (right), summed over the game results
        // applied below; they stay 0 when no branch adds anything.
        var score_L = 0;
        var score_R = 0;

        //엠블럼 셋팅
        m_sprEmblemL.SetTextureRuntime(UIDefineInfo.GetEmblemImage(pData.m_tTeam1.m_indexEmblem));

        m_sprEmblemR.SetTextureRuntime(UIDefineInfo.GetEmblemImage(pData.m_tTeam2.m_indexEmblem));
        //국가 셋팅
        m_sprNationL.SetTextureRuntime(UIDefineInfo.GetNation(pData.m_tTeam1.m_indexNation));
        m_sprNationR.SetTextureRuntime(UIDefineInfo.GetNation(pData.m_tTeam2.m_indexNation));

        // Short nation text shown next to the flag, from the same nation index as the flag image.
        m_lblNationL.text = UIDefineInfo.GetNationAbbrev(pData.m_tTeam1.m_indexNation);
        m_lblNationR.text = UIDefineInfo.GetNationAbbrev(pData.m_tTeam2.m_indexNation);

        m_lblTeamNameL.text = pData.m_tTeam1.m_strTeamName;
        m_lblTeamNameR.text = pData.m_tTeam2.m_strTeamName;


        //판넬 스코어 셋팅-----------Start

        //경기 결과가 하나도 없을 때 스코어 처리
        if (pData.m_tSchedule1.m_byIsFinished == 0 && pData.m_tSchedule2.m_byIsFinished == 0)
        {
            // Neither game finished: the panel and both game rows show VS, and their numeric
            // labels are hidden, so the totals written later stay out of sight.
            m_lblScoreC.text = " VS ";
            m_lblScoreR.gameObject.SetActive(false);
            m_lblScoreL.gameObject.SetActive(false);

            //하단 경기 1
            m_lblGameScoreC1.text = " VS ";
            m_lblGameScoreR1.gameObject.SetActive(false);
            m_lblGameScoreL1.gameObject.SetActive(false);

            //하단 경기 2
            m_lblGameScoreC2.text = " VS ";
            m_lblGameScoreR2.gameObject.SetActive(false);
            m_lblGameScoreL2.gameObject.SetActive(false);

        }//1경기는 경기가 끝났고 2경기는 경기 완료가 안되었을때 
        else if (pData.m_tSchedule1.m_byIsFinished == 1 && pData.m_tSchedule2.m_byIsFinished == 0)
        {
            //2경기
            m_lblGameScoreC2.text = " VS ";
            // Game 1 finished and game 2 pending: only the second row falls back to VS, while row
            // 1 and the totals get numbers.
            m_lblGameScoreR2.gameObject.SetActive(false);
            m_lblGameScoreL2.gameObject.SetActive(false);
            //경기 결과 1
            if (pData.m_tFResult1 != null)
            {
                // A result row is keyed by the seed of the team it describes: m_usGoals are that
                // team's goals and m_usConcs the goals it let in. When that team is team 1 the
                // values go left and right as stored; otherwise they are swapped. Example: the
                // row's seed is team 2's, with goals 3 and concs 1, so the left shows 1, the right
                // shows 3, and the totals become 1 and 3.
                if (pData.m_tTeam1.m_usTeamSeed == pData.m_tFResult1.m_usTeamSeed)
                {
                    m_lblGameScoreL1.text = pData.m_tFResult1.m_usGoals.ToString();
                    m_lblGameScoreR1.text = pData.m_tFResult1.m_usConcs.ToString();
                    score_L += pData.m_tFResult1.m_usGoals;
                    score_R += pData.m_tFResult1.m_usConcs;
                }
                else
                {
                    m_lblGameScoreL1.text = pData.m_tFResult1.m_usConcs.ToString();
                    m_lblGameScoreR1.text = pData.m_tFResult1.m_usGoals.ToString();
                    score_L += pData.m_tFResult1.m_usConcs;
                    score_R += pData.m_tFResult1.m_usGoals;
                }
            }
        }//1, 2경기 둘다 경기 완료가 되었을때 
        else if (pData.m_tSchedule1.m_byIsFinished == 1 && pData.m_tSchedule2.m_byIsFinished == 1)
        {
            //경기 결과 1
            if (pData.m_tFResult1 != null)
            {
                // Same mapping as for the single-finished case: the row is flipped unless it
                // describes team 1.
                if (pData.m_tTeam1.m_usTeamSeed == pData.m_tFResult1.m_usTeamSeed)
                {
                    m_lblGameScoreL1.text = pData.m_tFResult1.m_usGoals.ToString();
                    m_lblGameScoreR1.text = pData.m_tFResult1.m_usConcs.ToString();
                    score_L += pData.m_tFResult1.m_usGoals;
                    score_R += pData.m_tFResult1.m_usConcs;
                }
                else
                {
                    m_lblGameScoreL1.text = pData.m_tFResult1.m_usConcs.ToString();
                    m_lblGameScoreR1.text = pData.m_tFResult1.m_usGoals.ToString();
                    score_L += pData.m_tFResult1.m_usConcs;
                    score_R += pData.m_tFResult1.m_usGoals;
                }
            }
            //경기 결과 2
            if (pData.m_tFResult2 != null)
            {
                // Game 2 adds to the same totals. Example: game 1 ends 2-1 and game 2 ends 0-2
                // from team 1's side, so score_L = 2 and score_R = 3.
                if (pData.m_tTeam1.m_usTeamSeed == pData.m_tFResult2.m_usTeamSeed)
                {
                    m_lblGameScoreL2.text = pData.m_tFResult2.m_usGoals.ToString();
                    m_lblGameScoreR2.text = pData.m_tFResult2.m_usConcs.ToString();
                    score_L += pData.m_tFResult2.m_usGoals;
                    score_R += pData.m_tFResult2.m_usConcs;
                }
                else
                {
                    m_lblGameScoreL2.text = pData.m_tFResult2.m_usConcs.ToString();
                    m_lblGameScoreR2.text = pData.m_tFResult2.m_usGoals.ToString();
                    score_L += pData.m_tFResult2.m_usConcs;
                    score_R += pData.m_tFResult2.m_usGoals;
                }
            }

            if (pData.m_tSchedule1.m_byIsFinished == 1)
            {
                // If either slot is empty (seed 0), all four per-game labels are forced to "0"
                // over whatever the results wrote.
                if (pData.m_tTeam1.m_usTeamSeed == 0 || pData.m_tTeam2.m_usTeamSeed == 0)
                {
                    var zeroStr = "0";

                    m_lblGameScoreL1.text = zeroStr;
                    m_lblGameScoreR1.text = zeroStr;
                    m_lblGameScoreL2.text = zeroStr;
                    m_lblGameScoreR2.text = zeroStr;
                    m_lblScoreL.text = zeroStr;
                    m_lblScoreR.text = zeroStr;
                }
            }
        }

        //상단 팀원 스코어 판단.
        m_lblScoreL.text = score_L.ToString();
        // Totals are written in every case. Any other finish combination, such as game 2 finished
        // while game 1 is not, changes no game labels and shows 0 and 0 here.
        m_lblScoreR.text = score_R.ToString();

        // Seed 0 marks a slot without a team, and that side's emblem, flag, abbreviation and name
        // are hidden. The checks are chained with else, so the right side is not examined when the
        // left one is empty, and nothing in SetData sets these widgets back to active.
        if (pData.m_tTeam1.m_usTeamSeed == 0)
        {
            //좌측 엠블럼, 좌측 국가, 좌측 국가 축약 명칭, 좌측 팀명 삭제
            m_sprEmblemL.gameObject.SetActive(false);

            m_sprNationL.gameObject.SetActive(false);

            m_lblNationL.gameObject.SetActive(false);

            m_lblTeamNameL.gameObject.SetActive(false);
        }
        else if (pData.m_tTeam2.m_usTeamSeed == 0)
        {
            //우측 엠블럼, 우측 국가, 우측 국가 축약 명칭, 우측 팀명 삭제
            m_sprEmblemR.gameObject.SetActive(false);

            m_sprNationR.gameObject.SetActive(false);

            m_lblNationR.gameObject.SetActive(false);

            m_lblTeamNameR.gameObject.SetActive(false);
        }
    }
}
