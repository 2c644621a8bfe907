/// <summary>
/// Drives the position tabs and grade sort arrow of the tutoring screen and rebuilds the bottom
/// card list from them. SetPosition filters TutoringMgr.m_listCurList by the chosen tab, leaves out
/// the target card itself and puts cards sharing the target's original player index first. It then
/// orders the rest by the stored sort type and passes the result to TutoringBottomList.MakeList.
/// SetSort and SetIconState flip the sort direction and rerun SetPosition with the stored position
/// filter, so the two enum fields carry the current tab and order between calls.
/// </summary>
public class TutoringPosition : UnityEngine.MonoBehaviour {

	/// <summary>
	/// Tab objects in the same order as the val index used by SetBGImage and SetPosition; each
	/// needs an ObjectData with the background in slot 0 and a UILabel object in slot 1.
	/// </summary>
	public				UnityEngine.GameObject[]		gobPositionSort;

	// Sort
	public 				UISprite						sprArrowIcon;					// Arrow Sprite
	public 				UISprite						sprBarIcon;						// Bar Sprite
	public 				bool							IsArrowIconUpDown = false;		// 위 아래방향

	public enum eTutoringSortType
	{
		ePlayerSortType_Default	= 0,
		ePlayerSortType_Grade_up,
		ePlayerSortType_Grade_down,

	};

	public enum ePositionSortType
	{
		ePositionSort_None = 0,

		ePositionSort_FW,
		ePositionSort_MF,
		ePositionSort_DF,
		ePositionSort_GK,
	};

	/// <summary>
	/// Default leaves non-target cards in m_listCurList order; only SetIconState changes this
	/// field, and it only ever sets one of the two grade orders.
	/// </summary>
	public eTutoringSortType ePlayerTutoringSortType  = eTutoringSortType.ePlayerSortType_Default;
	/// <summary>
	/// Set inside SetPosition's loop, so with an empty m_listCurList it keeps its previous value;
	/// SetIconState passes it back as the tab index.
	/// </summary>
	public ePositionSortType ePlayerPositionSortType  = ePositionSortType.ePositionSort_None;

	/// <summary>
	/// Highlights tab val and dims every other tab; it stops at the first null tab, leaving later
	/// tabs untouched. A val outside the array range dims every tab it reaches.
	/// </summary>
	public void		 SetBGImage(int val)
	{
		for (int i = 0; i < this.gobPositionSort.Length; i++) 
		{
			UnityEngine.GameObject gobPositionTab = this.gobPositionSort[i];
			if( null == gobPositionTab )
				return;

			UnityEngine.GameObject bgImg = gobPositionTab.GetComponent<ObjectData>().GetObject( 0 );
			UILabel uiLabel = gobPositionTab.GetComponent<ObjectData>().GetObject( 1 ).GetComponent<UILabel>();

			if( val == i )
			{
				bgImg.SetActive( true );
				uiLabel.color = new UnityEngine.Color32( 255,255,255,255 );
			}
			else
			{
				bgImg.SetActive( false );
				uiLabel.color = new UnityEngine.Color32( 140,140,140,160 );
			}
		}
	}

	/// <summary>
	/// Tab 0 takes every card; tabs 1 to 4 keep only cards whose best position falls in the ST, MC,
	/// DC or GK category. Any other val matches no case, so both lists stay empty and an empty list
	/// is sent.
	/// </summary>
	public void		SetPosition( int val )
	{
		System.Collections.Generic.List<contentsBase.T_stPlayerInfo> p_listPlayer = new System.Collections.Generic.List<contentsBase.T_stPlayerInfo>();
		System.Collections.Generic.List<contentsBase.T_stPlayerInfo> p_targetListPlayer = new System.Collections.Generic.List<contentsBase.T_stPlayerInfo>();
		System.Collections.Generic.List<contentsBase.T_stPlayerInfo> p_listPlayerTotal = new System.Collections.Generic.List<contentsBase.T_stPlayerInfo>();

		SetBGImage (val);

		for (int i = 0; utilCommon.utilSingleTon<TutoringMgr>.Instance.m_listCurList.Count > i; i++) 
		{		
			UIDefineInfo.PositionType	PT = UIDefineInfo.ConvertBestPosition(TutoringMgr.Instance.m_listCurList[i].m_stPosition);
			UIDefineInfo.PositionCate	PC = UIDefineInfo.GetPositionCategory( PT );

			// Looked up once per card and compared with the target's original index; cards without
			// license data always go to the ordinary list.
			contentsBase.hdLicensePlayer playerLicenseHp = (contentsBase.hdLicensePlayer)utilCommon.utilSingleTon<contentsBase.theManagerBaseData>.Instance.GetBaseData (contentsBase.TTYPE.eData_LicensePlayer, TutoringMgr.Instance.m_listCurList[i].m_stPlayerInfoBasic.m_indexLicensePlayer);

			switch( val )
			{
			case 0:
				{
					ePlayerPositionSortType = ePositionSortType.ePositionSort_None;

					// The target card itself is dropped by serial, so it never appears in the list
					// it is matched against.
					if( utilCommon.utilSingleTon<TutoringMgr>.Instance.m_TargetCardInfo != null && utilCommon.utilSingleTon<TutoringMgr>.Instance.m_TargetCardInfo.m_stPlayerInfoBasic.m_serialPlayer == TutoringMgr.Instance.m_listCurList[i].m_stPlayerInfoBasic.m_serialPlayer )
						continue;

					if (playerLicenseHp != null && playerLicenseHp.m_indexOriginalPlayer == utilCommon.utilSingleTon<TutoringMgr>.Instance.GetTargetOriginalIndex())
					{
						p_targetListPlayer.Add( utilCommon.utilSingleTon<TutoringMgr>.Instance.m_listCurList[i] );
					}
					else
					{
						p_listPlayer.Add(utilCommon.utilSingleTon<TutoringMgr>.Instance.m_listCurList[i]);
					}
				}
				break;
			case 1:
				{		
					ePlayerPositionSortType = ePositionSortType.ePositionSort_FW;
					
					if( 	PC == UIDefineInfo.PositionCate.ST )
					{
						if( utilCommon.utilSingleTon<TutoringMgr>.Instance.m_TargetCardInfo != null && utilCommon.utilSingleTon<TutoringMgr>.Instance.m_TargetCardInfo.m_stPlayerInfoBasic.m_serialPlayer == TutoringMgr.Instance.m_listCurList[i].m_stPlayerInfoBasic.m_serialPlayer )
							continue;
						
						if (playerLicenseHp != null && playerLicenseHp.m_indexOriginalPlayer == utilCommon.utilSingleTon<TutoringMgr>.Instance.GetTargetOriginalIndex())
						{
							p_targetListPlayer.Add( utilCommon.utilSingleTon<TutoringMgr>.Instance.m_listCurList[i] );
						}
						else
						{
							p_listPlayer.Add(utilCommon.utilSingleTon<TutoringMgr>.Instance.m_listCurList[i]);
						}
					}
				}
				break;
			case 2:
				{
					ePlayerPositionSortType = ePositionSortType.ePositionSort_MF;

					if( 	PC == UIDefineInfo.PositionCate.MC )
					{
						if( utilCommon.utilSingleTon<TutoringMgr>.Instance.m_TargetCardInfo != null && utilCommon.utilSingleTon<TutoringMgr>.Instance.m_TargetCardInfo.m_stPlayerInfoBasic.m_serialPlayer == TutoringMgr.Instance.m_listCurList[i].m_stPlayerInfoBasic.m_serialPlayer )
							continue;
						
						if (playerLicenseHp != null && playerLicenseHp.m_indexOriginalPlayer == utilCommon.utilSingleTon<TutoringMgr>.Instance.GetTargetOriginalIndex())
						{
							p_targetListPlayer.Add( utilCommon.utilSingleTon<TutoringMgr>.Instance.m_listCurList[i] );
						}
						else
						{
							p_listPlayer.Add(utilCommon.utilSingleTon<TutoringMgr>.Instance.m_listCurList[i]);
						}
					}
				}
				break;
			case 3:
				{						
					ePlayerPositionSortType = ePositionSortType.ePositionSort_DF;

					if( 	PC == UIDefineInfo.PositionCate.DC )
					{
						if( utilCommon.utilSingleTon<TutoringMgr>.Instance.m_TargetCardInfo != null && utilCommon.utilSingleTon<TutoringMgr>.Instance.m_TargetCardInfo.m_stPlayerInfoBasic.m_serialPlayer == TutoringMgr.Instance.m_listCurList[i].m_stPlayerInfoBasic.m_serialPlayer )
							continue;
						
						if (playerLicenseHp != null && playerLicenseHp.m_indexOriginalPlayer == utilCommon.utilSingleTon<TutoringMgr>.Instance.GetTargetOriginalIndex())
						{
							p_targetListPlayer.Add( utilCommon.utilSingleTon<TutoringMgr>.Instance.m_listCurList[i] );
						}
						else
						{
							p_listPlayer.Add(utilCommon.utilSingleTon<TutoringMgr>.Instance.m_listCurList[i]);
						}
					}
				}
				break;
			case 4:
				{					
					ePlayerPositionSortType = ePositionSortType.ePositionSort_GK;

					if( 	PC == UIDefineInfo.PositionCate.GK )
					{
						if( utilCommon.utilSingleTon<TutoringMgr>.Instance.m_TargetCardInfo != null && utilCommon.utilSingleTon<TutoringMgr>.Instance.m_TargetCardInfo.m_stPlayerInfoBasic.m_serialPlayer == TutoringMgr.Instance.m_listCurList[i].m_stPlayerInfoBasic.m_serialPlayer )
							continue;
						
						if (playerLicenseHp != null && playerLicenseHp.m_indexOriginalPlayer == utilCommon.utilSingleTon<TutoringMgr>.Instance.GetTargetOriginalIndex())
						{
							p_targetListPlayer.Add( utilCommon.utilSingleTon<TutoringMgr>.Instance.m_listCurList[i] );
						}
						else
						{
							p_listPlayer.Add(utilCommon.utilSingleTon<TutoringMgr>.Instance.m_listCurList[i]);
						}
					}
				}
				break;
			}
		}	

		// Same-original cards are always ordered higher grade first, whatever the sort setting.
		p_targetListPlayer.Sort (delegate(contentsBase.T_stPlayerInfo objA, contentsBase.T_stPlayerInfo objB) {
			
			if( contentsBase.PlayerFunction.GetPlayerGrade( objA.m_stPlayerInfoBasic.m_fAvgAbility ) > contentsBase.PlayerFunction.GetPlayerGrade (objB.m_stPlayerInfoBasic.m_fAvgAbility) )
				return -1;
			else if( contentsBase.PlayerFunction.GetPlayerGrade( objA.m_stPlayerInfoBasic.m_fAvgAbility ) < contentsBase.PlayerFunction.GetPlayerGrade (objB.m_stPlayerInfoBasic.m_fAvgAbility) )
				return 1;
			else
				return 0;
		});

		// Grade_up puts higher grades first and Grade_down puts lower grades first; Default leaves
		// the list unsorted.
		if(eTutoringSortType.ePlayerSortType_Grade_up == ePlayerTutoringSortType)
		{
			p_listPlayer.Sort (delegate(contentsBase.T_stPlayerInfo objA, contentsBase.T_stPlayerInfo objB) {
				
				if( contentsBase.PlayerFunction.GetPlayerGrade( objA.m_stPlayerInfoBasic.m_fAvgAbility ) > contentsBase.PlayerFunction.GetPlayerGrade (objB.m_stPlayerInfoBasic.m_fAvgAbility) )
					return -1;
				else if( contentsBase.PlayerFunction.GetPlayerGrade( objA.m_stPlayerInfoBasic.m_fAvgAbility ) < contentsBase.PlayerFunction.GetPlayerGrade (objB.m_stPlayerInfoBasic.m_fAvgAbility) )
					return 1;
				else
					return 0;
			});
		}
		else if(eTutoringSortType.ePlayerSortType_Grade_down == ePlayerTutoringSortType)
		{
			p_listPlayer.Sort (delegate(contentsBase.T_stPlayerInfo objA, contentsBase.T_stPlayerInfo objB) {
				
				if( contentsBase.PlayerFunction.GetPlayerGrade( objA.m_stPlayerInfoBasic.m_fAvgAbility ) < contentsBase.PlayerFunction.GetPlayerGrade (objB.m_stPlayerInfoBasic.m_fAvgAbility) )
					return -1;
				else if( contentsBase.PlayerFunction.GetPlayerGrade( objA.m_stPlayerInfoBasic.m_fAvgAbility ) > contentsBase.PlayerFunction.GetPlayerGrade (objB.m_stPlayerInfoBasic.m_fAvgAbility) )
					return 1;
				else
					return 0;
			});
		}
		
		// When same-original cards exist, the total list becomes that same list object and the
		// others are appended after it, so that group always leads. Otherwise the fresh empty list
		// receives only the others.
		if (0 < p_targetListPlayer.Count) {
			p_listPlayerTotal = p_targetListPlayer;
		}
		for (int j = 0; j < p_listPlayer.Count; j++) 
		{
			p_listPlayerTotal.Add (p_listPlayer[j]);
		}

		// The Tutoring UI object is looked up on every call; MakeList is skipped when its
		// TutoringUI holds no bottom list.
		UnityEngine.GameObject g_obj = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI (appMgr.eUIType.Tutoring);
		TutoringBottomList tblist = g_obj.GetComponent<TutoringUI> ().csTutoringBottomList;
		if( null != tblist )
			tblist.MakeList(p_listPlayerTotal);
	}
	/// <summary>
	/// Toggles the order: each call flips IsArrowIconUpDown and rebuilds the list through
	/// SetIconState.
	/// </summary>
	public void		 SetSort()
	{		
		SetIconState( true, !IsArrowIconUpDown );
	}

	/// <summary>
	/// Shows the arrow when bIsUse is true and the bar otherwise. Then it sets rotation and sort
	/// type from bIsUpDown: true gives 0 degrees and Grade_up, false gives 180 degrees and
	/// Grade_down. Calling it with bIsUpDown false, which the default allows, still selects
	/// Grade_down rather than Default.
	/// </summary>
	public void	SetIconState( bool bIsUse, bool bIsUpDown = false )
	{
		IsArrowIconUpDown	 = bIsUpDown;
		
		if( bIsUse )
		{
			this.sprArrowIcon.gameObject.SetActive( true );
			this.sprBarIcon.gameObject.SetActive( false );
		}
		else
		{
			this.sprArrowIcon.gameObject.SetActive( false );
			this.sprBarIcon.gameObject.SetActive( true );
		}
		
		if( IsArrowIconUpDown ) 
		{ 
			this.sprArrowIcon.transform.localRotation = UnityEngine.Quaternion.AngleAxis( 0.0F, new UnityEngine.Vector3( 0f,0f,1f ) );
			ePlayerTutoringSortType = eTutoringSortType.ePlayerSortType_Grade_up;
		}
		else
		{
			this.sprArrowIcon.transform.localRotation =UnityEngine.Quaternion.AngleAxis (180.0F, new UnityEngine.Vector3( 0f,0f,1f ));
			ePlayerTutoringSortType = eTutoringSortType.ePlayerSortType_Grade_down;
		}
		
		// Rebuilds the list with the stored position filter, so the new order shows at once.
		SetPosition( (int)ePlayerPositionSortType );
	}

}
