/*
 * Shows a player's experience level and gauge, and animates the gauge after tutoring. Awake
 * records the bar's full width. SetData counts the experience table rows into the level cap,
 * writes the level label and tooltip, and scales the bar to the progress toward the next level.
 * AddExp reads that cap too, so it relies on SetData running first. AddExp compares the
 * pre-tutoring level and experience held by TutoringMgr with the new player data. It draws the old
 * fill on the base bar and tweens a second bar through the ChangeExpPercent and CheckBasicGauge
 * callbacks. It ends in StatGaugeAni, which switches the ability stats view to its ADD order.
 */
using UnityEngine;
using System.Collections.Generic;
using utilCommon;
using appMgr;
using dataCommon;
using contentsBase;

public class DetailInfoTop : MonoBehaviour {
	public UILabel comExpLevel;
	public GameObject gobExpBar;
	public GameObject m_pExpGroup = null;
	public GameObject gobAddExpBar;
	public GameObject gobTutoringButton;
	
	public SimpleInfo comSimpleInfo;	
	/// <summary>
	/// Set from the bar's x scale in Awake; every gauge width is this value times a 0 to 1
	/// fraction.
	/// </summary>
	public float ExpGaugeFullSize = 0;	
	
	/// <summary>
	/// Set by AddExp when the level changed; CheckBasicGauge reads it after each fade ends.
	/// </summary>
	private bool isLevelUp = false;
	/// <summary>
	/// Row count of the player experience table. Only levels below count minus one get a next-level
	/// target; higher levels show a full bar.
	/// </summary>
	private int iMaxExperienceLevel = 0;
    /// <summary>
    /// Has to be assigned by another script; StatGaugeAni only logs an error while it is null.
    /// </summary>
    [HideInInspector]
    public DetailInfoAbilityStats csDetailInfoStats = null;

	private void Awake(){
		ExpGaugeFullSize = gobExpBar.transform.localScale.x;
	}
		
	/// <summary>
	/// Counts the linked rows by iterating them, e.g. 31 rows gives a cap of 31, so levels 0 to 29
	/// show partial progress.
	/// </summary>
	private void MaxExpLevel(){
		iMaxExperienceLevel = 0;
        dataLinkBase pLink = utilSingleTon<theManagerBaseData>.Instance.GetTableData( TTYPE.eData_PlayerExp );

		List< IBaseData > pDataList = pLink.GetLinked();
		foreach( IBaseData data in pDataList ) {
			iMaxExperienceLevel++;
		}
	}	

	public void SetData( T_stPlayerInfo pPlayerData , bool bMatchLive = false ){
		comSimpleInfo.SetData( pPlayerData , false );
		// Recomputed on every call; AddExp depends on the value computed here.
		MaxExpLevel();
		
		// Hides a second bar left over from an earlier AddExp.
		if( gobAddExpBar.activeSelf ){
			gobAddExpBar.SetActive( false );		
		}
			
		// Level 0 shows "?" and gets no tooltip.
		if( pPlayerData.m_byExperienceLevel == 0 ){
			comExpLevel.text = "?";
		}else{
            // Debug mode also prints current and needed experience next to the level.
            if( appConfig.GetConfigBoolean( appConfig.E_ConfigType.DebugMode ) )
            {
                comExpLevel.text = "Lv." + pPlayerData.m_byExperienceLevel.ToString() + " ( " + pPlayerData.m_nExp + "/" + 
                                   UIDefineInfo.CalculateNextLvExp( pPlayerData.m_byExperienceLevel + 1, pPlayerData.m_stPlayerTalent.ab_tal_Genius ) + " )";
            }
            else
            {
                comExpLevel.text = "Lv." + pPlayerData.m_byExperienceLevel.ToString();            
            }

			// The tooltip shows current experience over the next level's requirement, at z -380.
			UIToolTip pToolTip = comExpLevel.gameObject.AddComponent<UIToolTip>();
			pToolTip.m_strToolTipText = pPlayerData.m_nExp + " / " + UIDefineInfo.CalculateNextLvExp( pPlayerData.m_byExperienceLevel + 1, pPlayerData.m_stPlayerTalent.ab_tal_Genius );
			pToolTip.m_bUseZPosition = true;
			pToolTip.m_fZPosition = -380f;
		}
		
		float fPercent = 1.0f;
		
		// At or above the cap minus one, fPercent keeps its starting 1 and the bar is full.
		if( pPlayerData.m_byExperienceLevel < iMaxExperienceLevel-1 ){
            
            appLog.LogWarning( "iTargetLv = " + ( pPlayerData.m_byExperienceLevel + 1 ) );
            appLog.LogWarning( "iGenius = " + pPlayerData.m_stPlayerTalent.ab_tal_Genius );

			// Both branches give level plus one, e.g. level 4 targets 5. If level 5 needs 600 and
			// the player has 300, the bar fills halfway.
			int iTargetLv = ( pPlayerData.m_byExperienceLevel == 0 ) ? 1 : System.Convert.ToInt32( pPlayerData.m_byExperienceLevel ) + 1;
            int iGenius = ( pPlayerData.m_stPlayerTalent.ab_tal_Genius == 0 ) ? 0 : System.Convert.ToInt32( pPlayerData.m_stPlayerTalent.ab_tal_Genius );
			int iWantExp = UIDefineInfo.CalculateNextLvExp(iTargetLv, iGenius);

			// A target of zero or less gives an empty bar instead of dividing by it.
			if( iWantExp > 0 ) {
				fPercent = (float)pPlayerData.m_nExp / iWantExp;
			}
			else {
				fPercent = 0.0f;
			}

			appLog.LogWarning("Max Exp = " + iWantExp.ToString());
			appLog.LogWarning("Cur Exp = " + pPlayerData.m_nExp.ToString());
		}
				
		appLog.LogWarning( "Per Exp = " + fPercent );
		
		// Experience above the target is clamped so the bar never grows past full width.
		if( fPercent > 1f ) {
			appLog.LogError( "경험치가 가득 임시 방편" );
			fPercent = 1f;
		}
		
		Vector3 vecExpScale = gobExpBar.transform.localScale;
		vecExpScale.x = ExpGaugeFullSize * fPercent;
		// A zero-width bar is hidden rather than drawn.
		gobExpBar.SetActive( vecExpScale.x > 0 );
		gobExpBar.transform.localScale = vecExpScale;
	}
	
	public void HideExp()
	{
		m_pExpGroup.SetActive( false );
		gobTutoringButton.SetActive( false );
	}

    /// <summary>
    /// 교육 기능 추가됨
    /// </summary>
    public void AddExp(T_stPlayerInfo pPlayerData) {
        // Shows the second bar and clears the level-up flag before deciding which path to animate.
        gobAddExpBar.SetActive(true);
        isLevelUp = false;

        if (pPlayerData.m_byExperienceLevel == 0) {
            comExpLevel.text = "?";
        } else {
            // Shows the pre-tutoring level first; the level-up path later switches it to the new
            // level.
            comExpLevel.text = "Lv." + utilSingleTon<TutoringMgr>.Instance.m_OriTargetCardExp.ab_Experience_Lv.ToString();
        }

        float fPercent = 0f;
        float fLinkPercent = 0f;
        float fTutoringExp = utilSingleTon<TutoringMgr>.Instance.m_OriTargetCardExp.ab_Experience_exp;

        float fTargetOldPercent = pPlayerData.m_nExp - utilSingleTon<TutoringMgr>.Instance.m_OriTargetCardExp.ab_Experience_exp;

        if (fTargetOldPercent > utilSingleTon<TutoringMgr>.Instance.m_OriTargetCardExp.ab_Experience_exp)
        {
            fTargetOldPercent = pPlayerData.m_nExp - utilSingleTon<TutoringMgr>.Instance.m_OriTargetCardExp.ab_Experience_exp;
        }
        else
        {
            fTargetOldPercent = pPlayerData.m_nExp;
        }

        if (0 > fTargetOldPercent) {
            fTargetOldPercent = 0f;
        }

        // The base bar shows the old progress, e.g. old level 3 with 200 experience against an 800
        // target gives 0.25. An old level above the cap minus one leaves it at 0.
        if (utilSingleTon<TutoringMgr>.Instance.m_OriTargetCardExp.ab_Experience_Lv < this.iMaxExperienceLevel - 1)
        {
            int tutoringIndex = (utilSingleTon<TutoringMgr>.Instance.m_OriTargetCardExp.ab_Experience_Lv == 0) ? 1 : System.Convert.ToInt32(utilSingleTon<TutoringMgr>.Instance.m_OriTargetCardExp.ab_Experience_Lv ) + 1;
            int iGenius = ( pPlayerData.m_stPlayerTalent.ab_tal_Genius == 0 ) ? 0 : System.Convert.ToInt32( pPlayerData.m_stPlayerTalent.ab_tal_Genius );
            
            int iTutoringExp = UIDefineInfo.CalculateNextLvExp(tutoringIndex, iGenius);

            if( 0 < iTutoringExp) {
                fLinkPercent = fTutoringExp / iTutoringExp;
            }
            else {
                fLinkPercent = 0f;
            }
        }
        else if (this.iMaxExperienceLevel - 1 == utilSingleTon<TutoringMgr>.Instance.m_OriTargetCardExp.ab_Experience_Lv)
        {	
            fLinkPercent = 1f;
            StatGaugeAni();
            return;
        }

        if (fLinkPercent > 1f) 
        {
            fLinkPercent = 1f;
        }

        // The base bar is drawn at the old fraction before the new progress is worked out.
        Vector3 vecExpScale = gobExpBar.transform.localScale;
        vecExpScale.x = ExpGaugeFullSize * fLinkPercent;
        gobExpBar.transform.localScale = vecExpScale;
        gobExpBar.SetActive(vecExpScale.x > 0);

        // The new fraction is 1 at the cap minus one or with no positive target, otherwise
        // experience over target, clamped to 0 to 1.
        if (pPlayerData.m_byExperienceLevel < this.iMaxExperienceLevel) {
            int iTargetLv = (pPlayerData.m_byExperienceLevel == 0) ? 1 : System.Convert.ToInt32(pPlayerData.m_byExperienceLevel) + 1;
            int iGenius = (pPlayerData.m_stPlayerTalent.ab_tal_Genius == 0) ? 0 : System.Convert.ToInt32(pPlayerData.m_stPlayerTalent.ab_tal_Genius);
            int iWantExp = UIDefineInfo.CalculateNextLvExp(iTargetLv, iGenius);

            if (0 < iWantExp) {
                if (this.iMaxExperienceLevel - 1 == pPlayerData.m_byExperienceLevel) {
                    fPercent = 1f;
                }
                else {
                    fPercent = (float)pPlayerData.m_nExp / iWantExp;
                }
            }
            else {
                fPercent = 1f;
            }

            if (fPercent > 1f) {
                fPercent = 1f;
            }

            if (0f > fPercent) {
                fPercent = 0;
            }

            // A level change takes the level-up path; addLvVal counts levels gained and never goes
            // below zero.
            if (utilSingleTon<TutoringMgr>.Instance.m_OriTargetCardExp.ab_Experience_Lv != pPlayerData.m_byExperienceLevel) {
                isLevelUp = true;
                int addLvVal = pPlayerData.m_byExperienceLevel - utilSingleTon<TutoringMgr>.Instance.m_OriTargetCardExp.ab_Experience_Lv;

                if (0 > addLvVal)
                {
                    addLvVal = 0;
                }

                float fBasicPosX = (gobExpBar.transform.localPosition.x) + (gobExpBar.transform.localScale.x);
                Vector3 vecLast = new Vector3(0, gobAddExpBar.transform.localScale.y, gobAddExpBar.transform.localScale.z);
                // Final fill width for the new level, animated after the full-bar passes.
                vecLast.x = ExpGaugeFullSize * fPercent;
                gobAddExpBar.SetActive(vecLast.x > 0);

                if (pPlayerData.m_byExperienceLevel == 0) {
                    comExpLevel.text = "?";
                }
                else {
                    comExpLevel.text = "Lv." + pPlayerData.m_byExperienceLevel.ToString();
                }

                // Each gained level takes 0.3 s, e.g. two levels start the final partial fill at
                // 0.6 s.
                float vTime = 0.3f * addLvVal;

                // For each gained level the second bar sweeps from 0 to full width in 0.3 s, one
                // after another. Each fade ends in CheckBasicGauge, which hides the base bar.
                for ( int iIndex = 0 ; iIndex < addLvVal ; iIndex++ )
                {
                    if( vecExpScale.x >= 0 )
                    {
                    iTween.ValueTo( gobAddExpBar, iTween.Hash(  "from", 0,
                                                                "to", ExpGaugeFullSize,
                                                                "delay", 0.3f * iIndex,
                                                                "time", 0.3f,
                                                                "isLocal", true,
                                                                "onUpdate", "ChangeExpPercent",
                                                                "onUpdatetarget", this.gameObject
                                                                )
                                  );

                    iTween.FadeTo( gobAddExpBar, iTween.Hash(   "alpha", 1,
                                                                "delay", 0.3f,
                                                                "time", 0.3f,
                                                                "easeType", iTween.EaseType.linear,
                                                                "onComplete", "CheckBasicGauge",
                                                                "onCompletetarget", this.gameObject
                                                              )
                                 );
                    }
                }

                if( vecExpScale.x >= 0 )
                {
                    if( vecLast.x > 0)
                    {
                    // The final partial sweep calls StatGaugeAni when it finishes. A zero width
                    // skips the sweep and calls it at once.
                    iTween.ValueTo( gobAddExpBar, iTween.Hash(  "from", 0,
                                                                "to", vecLast.x,
                                                                "delay", vTime,
                                                                "time", 0.3f,
                                                                "isLocal", true,
                                                                "onUpdate", "ChangeExpPercent",
                                                                "onUpdatetarget", this.gameObject,
                                                               "oncomplete", "StatGaugeAni",
                                                               "onCompletetarget", this.gameObject
                                                                )
                                  );
                    }
                    else
                    {
                        StatGaugeAni();
                    }
                }
            }
            else
            {
                // Same level: the second bar starts at the base bar's x plus its width and covers
                // only the gain, e.g. old 0.25 and new 0.6 gives 0.35 of full width.
                isLevelUp = false;
                fPercent -= fLinkPercent;

                float fBasicPosX = (gobExpBar.transform.localPosition.x) + (gobExpBar.transform.localScale.x);
                gobAddExpBar.transform.localPosition = new Vector3(fBasicPosX, gobAddExpBar.transform.localPosition.y, gobAddExpBar.transform.localPosition.z);


                Vector3 vecScale = new Vector3(0, gobAddExpBar.transform.localScale.y, gobAddExpBar.transform.localScale.z);
                vecScale.x = ExpGaugeFullSize * fPercent;

                gobAddExpBar.SetActive(vecScale.x > 0);

                if(fPercent < iWantExp)
                {
                    gobExpBar.SetActive(true);
                }

                // A positive gain is swept in over 0.3 s and then StatGaugeAni runs; otherwise
                // StatGaugeAni runs at once.
                if (vecScale.x > 0 && fPercent < iWantExp)
                {
                iTween.ValueTo( gobAddExpBar, iTween.Hash(  "from", 0,
                                                            "to", vecScale.x,
                                                            "isLocal", true,
                                                            "time", 0.3f,
                                                            "easeType", iTween.EaseType.linear,
                                                            "onUpdate", "ChangeExpPercent",
                                                            "onUpdatetarget", this.gameObject,
                                                            "oncomplete", "StatGaugeAni",
                                                            "onCompletetarget", this.gameObject
                                                          )
                              );
                }
                else
                {
                    StatGaugeAni();
                }
            }
        }
    }
        /// <summary>
        /// An iTween completion callback: on a level-up it hides the base bar so only the sweeping
        /// second bar is seen.
        /// </summary>
        public void CheckBasicGauge()
    {
        if( isLevelUp )
        {
            if( gobExpBar.activeSelf )
            {
                gobExpBar.SetActive( false );
            }
        }
    }

    /// <summary>
    /// An iTween update callback: it takes the tweened width and sets it as the second bar's x
    /// scale.
    /// </summary>
    public void ChangeExpPercent(float fValue)
    {
        Vector3 vecScale = new Vector3( ExpGaugeFullSize, gobAddExpBar.transform.localScale.y, gobAddExpBar.transform.localScale.z );
        vecScale.x = fValue;
        gobAddExpBar.transform.localScale = vecScale;
    }
    /// <summary>
    /// Switches the stats view to ADD order and refreshes each type/title pair. The loop runs over
    /// the title count, so the type list must be at least as long.
    /// </summary>
    private void StatGaugeAni()
    {
        if (null != this.csDetailInfoStats)
        {
            this.csDetailInfoStats.eOrderType = DetailInfoAbilityStats.eORDERTYPE.ADD;

            for (int i = 0; i < this.csDetailInfoStats.m_listComStatsTitle.Count; ++i)
            {
                this.csDetailInfoStats.SetTypeObject(this.csDetailInfoStats.m_listStatsType[i], this.csDetailInfoStats.m_listComStatsTitle[i]);
            }
        }
        else
            appLog.LogError("null == csDetailInfoStats");
    }

}
