/*
 * A single card in the tutoring bottom strip records whether it is picked, its role as target,
 * material or none, and the player it shows, and mirrors picks into TutoringMgr's shared tutoring
 * list. A click goes through CardClick. With no target set, the click makes this card the target
 * and asks TutoringUI to build the material list; with a target set, it adds the card as a
 * material; and when the card is already picked, the click undoes the pick. SetIconState raises or
 * lowers the card and adds its player to the shared list. Start computes the exp-table limits that
 * the click checks rely on.
 */
using UnityEngine;
using System.Collections.Generic;
using utilCommon;

public class TutoringBottomListItem : MonoBehaviour {
    public enum eCardType
    {
        None = 0,
        Target,
        Material,
    }
	
    public eCardType					m_eCardType;
    public SimpleInfo					m_pPlayCard;
    public contentsBase.T_stPlayerInfo	m_PlayerInfo;
    public GameObject					gobTargetCard;
    public GameObject					gobMaterialCard;
    public GameObject					gobSelect;
    public GameObject					gobMax;
    public GameObject					gobCard;
	public GameObject					gobSamePlayer;
	public UISprite						sprSelect;

    /// <summary>
    /// True while the card is picked; SetIconState sets it.
    /// </summary>
    public bool IsCardClick = false;
	
	/// <summary>
	/// Exp-table row count set by SetMaxExperienceLevel. While it is 0, the top-level checks in
	/// CardClick are skipped.
	/// </summary>
	int iMaxExperienceLevel = 0;
	int iMaxLevelExp = 0;
	
	void Start() 
	{     		
		SetMaxExperienceLevel();
		
		// The selection highlight starts out following membership in the shared tutoring list.
		gobSelect.SetActive(false);
		if( utilSingleTon<TutoringMgr>.Instance.m_listTutoringList.Contains( m_PlayerInfo ) )
        {
            gobSelect.SetActive(true);
        }
    }
	
	public void SetMaxExperienceLevel()
	{
		iMaxExperienceLevel = 0;
		dataCommon.dataLinkBase tablePlayerExp = utilSingleTon<contentsBase.theManagerBaseData>.Instance.GetTableData( contentsBase.TTYPE.eData_PlayerExp ); 
		List<dataCommon.IBaseData> ltBase = tablePlayerExp.GetLinked();
		foreach( dataCommon.IBaseData it in ltBase )
		{
			++iMaxExperienceLevel;
		}
		foreach( dataCommon.IBaseData pData in ltBase )
		{
			contentsBase.hdPlayerExp pDataPlayerExp = ( contentsBase.hdPlayerExp )pData;

			// With rows in index order, iMaxLevelExp takes the second-to-last row's exp, then the
			// last row's if that is above 0. With 10 rows, row 8 gives the fallback and row 9
			// replaces it when positive.
			if( pData.GetIndex() == iMaxExperienceLevel-2 )
			{
				iMaxLevelExp = pDataPlayerExp.m_nExpValue;
			}

			if( pData.GetIndex() == iMaxExperienceLevel-1 && 0 < pDataPlayerExp.m_nExpValue )
			{
				iMaxLevelExp = pDataPlayerExp.m_nExpValue;
			}			
		}
		
	}
	
	/// <summary>
	/// Method name passed to SendMessage on gobEventTarget after a material pick.
	/// </summary>
	public string strMethodName = "RecvMessage";
	void OnClick()
	{
		CardClick();
	}

    private void CardClick()
    {
        GameObject gobTutoring = utilSingleTon<appMgr.appUIMgr>.Instance.GetUI( appMgr.eUIType.Tutoring );
        // Without the tutoring UI open, a click has no effect.
        if ( null == gobTutoring )
        {
            return;
        }

        TutoringUI csTutoringUI = gobTutoring.GetComponent<TutoringUI>();

        // A click on an already picked card undoes it. A target clears the target card, its player
        // and the applied flag, then calls RemoveAllCard; a material is passed to
        // RemoveMaterialCard alone.
        if ( IsCardClick )
        {
            if ( m_eCardType == eCardType.Target )
            {
                csTutoringUI.isApplyTargetCard = false;
                SetIconState( !IsCardClick );
                csTutoringUI.csTutoringTargetCard.SetCardStateObj();
                csTutoringUI.gobTargetCard.SetActive(false);
				csTutoringUI.csTutoringTargetCard.m_PlayerInfo = null;
                csTutoringUI.RemoveAllCard();
            }
            else if ( m_eCardType == eCardType.Material )
            {
                SetIconState( !IsCardClick );
                csTutoringUI.RemoveMaterialCard( m_PlayerInfo );
            }
			else
			{
				appLog.LogError("m_eCardType == eCardType.None일 때는 반응이 없지요");
			}
        }
        else
        {
            if ( csTutoringUI.isApplyTargetCard == false )
            {
				if( null != csTutoringUI.csTutoringTargetCard )
				{
					// A player at the top exp level whose abilities are fully expanded can't
					// become the target, so the click just returns.
					if( ( 0 != iMaxExperienceLevel ) && ( iMaxExperienceLevel-1 <= m_PlayerInfo.m_byExperienceLevel ) )
					{
						if( true == utilSingleTon<TutoringMgr>.Instance.CheckFullAbilityExpand( m_PlayerInfo ) )
						{
							return;
						}
					}
						
	                SetIconState( !IsCardClick );
				    csTutoringUI.isApplyTargetCard = true;
				    csTutoringUI.gobTargetCard.SetActive( true );
				    csTutoringUI.csTutoringTargetCard.m_PlayerInfo = m_PlayerInfo;
				    csTutoringUI.csTutoringTargetCard.SetCardStateObj();
					
					// After the card is raised, the player is recorded as the shared target and
					// the target card is tied to this slot. The UI then switches to the reserve
					// player type before MakeMaterialPlayersList is called.
					if( null != utilSingleTon<TutoringMgr>.Instance.m_TargetCardInfo )
					{
						utilSingleTon<TutoringMgr>.Instance.m_TargetCardInfo = null;
					}
					utilSingleTon<TutoringMgr>.Instance.m_TargetCardInfo = m_PlayerInfo;
				    csTutoringUI.gobTargetCard.GetComponent<TutoringSelectItem>().gobBottomItem	= this.gameObject;
				    m_eCardType = eCardType.Target;
					csTutoringUI.gobNoTopList.SetActive( true );
					csTutoringUI.m_ePlayerType = TutoringUI.PLAYERTYPE.RESERVE;
					csTutoringUI.MakeMaterialPlayersList();
					
				}
				else
				{
					appLog.LogError("csTutoringUI.csTutoringTargetCard is Null");
				}
				
            }
            else
            {
				// Materials are taken only while gobMaterialCard holds fewer than 5 children; once
				// it holds 5, a further pick does nothing.
				if( 5 > gobMaterialCard.transform.childCount )
				{
					contentsBase.hdLicensePlayer pdLicense = ( contentsBase.hdLicensePlayer )utilSingleTon<contentsBase.theManagerBaseData>.Instance.GetBaseData( contentsBase.TTYPE.eData_LicensePlayer, m_PlayerInfo.m_stPlayerInfoBasic.m_indexLicensePlayer );
				
					// Refuses the pick when the target is at the top exp level, this material
					// shares the target's original player, and the target is fully expanded.
					if( ( 0 != iMaxExperienceLevel ) && ( iMaxExperienceLevel-1 <= utilSingleTon<TutoringMgr>.Instance.m_TargetCardInfo.m_byExperienceLevel ) && ( pdLicense != null && pdLicense.m_indexOriginalPlayer == utilSingleTon<TutoringMgr>.Instance.GetTargetOriginalIndex() ) )
					{
						if( true == utilSingleTon<TutoringMgr>.Instance.CheckFullAbilityExpand( utilSingleTon<TutoringMgr>.Instance.m_TargetCardInfo ) )
						{
							return;
						}
					}
					
					// A material with the same original player as the target plays the
					// perfect-level animation. Any other material is refused once the target is
					// fully expanded, and otherwise gets the normal select animation, which also
					// plays when no target is set.
					if( utilSingleTon<TutoringMgr>.Instance.CheckInTargetCard() )
					{
						if( pdLicense != null && pdLicense.m_indexOriginalPlayer == utilSingleTon<TutoringMgr>.Instance.GetTargetOriginalIndex() )
						{
							csTutoringUI.csTutoringTargetCard.PerfectLebelAni();
						}
						else
						{
							if( true == utilSingleTon<TutoringMgr>.Instance.CheckFullAbilityExpand( utilSingleTon<TutoringMgr>.Instance.m_TargetCardInfo ) )
							{
								return;
							}
							else
							{
								csTutoringUI.csTutoringTargetCard.SelectMaterialAni();
							}
							
						}
					}
					else
					{
						csTutoringUI.csTutoringTargetCard.SelectMaterialAni();
					}

					// The card is then raised, the tutoring money is recomputed and its role
					// becomes material. gobEventTarget, if set, receives this card's object.
					SetIconState( !IsCardClick );
					csTutoringUI.SetTutoringMoney();
	                m_eCardType = eCardType.Material;

                    if ( gobEventTarget )
                    {
                        gobEventTarget.SendMessage( strMethodName, this.gameObject );
                    }
				}
            }
        }
    }

    /// <summary>
    /// A raised card sits at y -55 and a lowered one at y -46, both with x 6 and z -1. Raising adds
    /// the player to the shared list only if it is absent.
    /// </summary>
    public void SetIconState( bool bIsUpDown = false )
    {
        IsCardClick = bIsUpDown;
        if ( IsCardClick )
        {
			if( !utilSingleTon<TutoringMgr>.Instance.m_listTutoringList.Contains( m_PlayerInfo ) )
            {
                utilSingleTon<TutoringMgr>.Instance.m_listTutoringList.Add( m_PlayerInfo );
            }
            gobCard.transform.localPosition = new Vector3( 6f, -55f, -1f );
            gobSelect.SetActive( true );
        }
        else
        {
            gobSelect.SetActive( false );
            gobCard.transform.localPosition = new Vector3( 6f, -46f, -1f );
        }
    }

	public GameObject gobEventTarget;
}
