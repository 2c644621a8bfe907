/*
 * Shows one team's penalty shootout panel: the current kicker's name, back number and best
 * position, plus a goal score beside a row of result slots kept by MatchUIShootOutStateList.
 * Initialization runs lazily, from Start or from whichever public call comes first. For a ready
 * record, SetData only makes sure empty slots exist; for a finished kick, it adds a goal or a
 * miss. DelData removes the last result and recounts goals from the list.
 */
using UnityEngine;

public class MatchUIShootOut : MonoBehaviour 
{
    
    public UILabel ScoreLabel;
    public UILabel TeamNameLabel;
    public UILabel PlayerNameLabel;
    public UISprite PositionSprite;
    public UILabel PositionLabel;
    public UILabel BackNumberLabel;

    public MatchUIShootOutStateList stateList;


    bool m_bInitialized;
    void Start()
    {
        if (m_bInitialized == false)
            InitializeUI();
    }
	/// <summary>
	/// Goal total shown in ScoreLabel; AddShootoutResult increments it and DelData recomputes it
	/// from the list.
	/// </summary>
	private int iGoalCount = 0;

    void InitializeUI()
    {
        PlayerNameLabel.gameObject.SetActive(false);
        PositionSprite.gameObject.SetActive(false);
        PositionLabel.gameObject.SetActive(false);
        BackNumberLabel.gameObject.SetActive(false);
        // The dash means no kicks yet; the first result replaces it with a number.
        ScoreLabel.text = "-";
        stateList.m_iCurrentUseCount = 0;

        iGoalCount = 0;
        m_bInitialized = true;
    }

    public void Clear()
    {
        stateList.Clear();
        // The list items are cleared first, then InitializeUI hides the player fields and zeroes
        // the score.
        InitializeUI();
    }

    public void DelData()
    {
        stateList.DelItem();
        // Recounting from the list keeps the score matched to the visible slots.
        iGoalCount = stateList.CountGoal();
        ScoreLabel.text = iGoalCount.ToString();
    }

    public void AddShootoutResult( bool bGoal )
    {
        if (m_bInitialized == false)
            InitializeUI();
        stateList.AddItem(bGoal);
        if (bGoal)
            iGoalCount++;

        ScoreLabel.text = iGoalCount.ToString();


    }
    
    public void SetData(appMatch.S_RecordHistory rs, appMatch.S_MatchPlayerInfo playerInfo)
    {
        if (m_bInitialized == false)
            InitializeUI();

        PlayerNameLabel.text = UIDefineInfo.GetLocalString(playerInfo.m_szPlayerName);
        // The number followed by a period, so 7 becomes "7.".
        BackNumberLabel.text = string.Format("{0}.", playerInfo.m_byBackNumber );

        //컬럼에서 포지션을 가져오는 코드
        contentsBase.T_stPlayerPosition playerPosition = UIDefineInfo.GetConvertPlayerPosition(playerInfo.m_afPositionAbility);
        // The best position comes from the player's position ability values and drives both the
        // position sprite and the label.
        UIDefineInfo.PositionType pos = UIDefineInfo.ConvertBestPosition(playerPosition);
        UIDefineInfo.SetPosition((contentsBase.ePositionPlayer)pos, ref PositionSprite, ref PositionLabel);

        PlayerNameLabel.gameObject.SetActive(true);
        PositionSprite.gameObject.SetActive(true);
        PositionLabel.gameObject.SetActive(true);
        BackNumberLabel.gameObject.SetActive(true);

        if (rs.m_eShootoutType == appMatch.E_MatchRecordType.ShootoutReady)
        {
            stateList.SetData();
            return;
        }

        bool bGoal = (rs.m_eShootoutType == appMatch.E_MatchRecordType.ShootoutSuccess);
        AddShootoutResult(bGoal);
    }
}
