/*
 * Lists players the base player can be compared with. Candidates are filtered from the player
 * table by selected kind, excluding the base player and negative serials, and by matching
 * goalkeeper status. Each one is shown as a grid item that reports to the receiving object. Two
 * tab handlers switch the kind and rebuild the list. Awake must run before SetData, because it
 * saves the panel start position that SetData springs back to.
 */
using UnityEngine;
using appMgr;
using appCommon;
using contentsBase;
using utilCommon;
using netCommon;
using System.Linq;

// 선수비교 리스트 선수 리스트...
public class PlayerCompareList : MonoBehaviour 
{
	// 컴포넌트..
	public GameObject		gobPlayerCompareListGrid = null;

	private	GameObject		m_gobRecvTarget = null;
	
	private contentsBase.T_stPlayerInfo 	m_pBasePlayerData = null;

	private	Vector3			m_vPanel_StartPos;

	private ePlayerKind				m_eSelectPlayerKind	= ePlayerKind.ePlayerKind_1;

	/// <summary>
	/// The first call to each tab handler is swallowed. Only later calls can change the kind.
	/// </summary>
	private	bool					IsFirst_1	= true;
	private	bool					IsFirst_2	= true;

	// 초기화 함수..
	void Awake()
	{
		m_vPanel_StartPos		= gobPlayerCompareListGrid.transform.parent.localPosition;
	}
	
	/// <summary>
	/// Rebuilds from scratch: existing children are cleared, the kind filter is applied, and the
	/// scroll panel springs back to its starting position. Goalkeepers are only offered
	/// goalkeepers, and outfield players only outfield players.
	/// </summary>
	public void SetData(T_stPlayerInfo pBasePlayerData, GameObject gobRecvTarget)
	{
		m_pBasePlayerData	= pBasePlayerData;
		m_gobRecvTarget		= gobRecvTarget;
		gameObject.transform.localPosition = new Vector3(0,0,-50);
		UIDefineInfo.ClearChild(gobPlayerCompareListGrid);

		appDataPlayer t_pAppDataPlayer = (appDataPlayer)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Player, 0);
		if(t_pAppDataPlayer == null)
		{
			appLog.LogError("선수 정보 가져오기 실패");
			return;
		}
			
		GameObject		gobPlayerCompareListItem	= (GameObject) appResMgr.Instance.GetResource("obj_PlayerCompareListItem", "Prefabs", 
			appResMgr.eResourceType.eResourceType_Local, appResMgr.eResourceLoadType.eResourceLoadType_Direct);

		bool	IsGK	= false;

		if( UIDefineInfo.ConvertBestPosition( pBasePlayerData.m_stPosition ) == UIDefineInfo.PositionType.GK )
		{
			IsGK	= true;
		}
		
		int	nCount	= 0;
		// ToList copies the values, so the loop walks a snapshot of the table.
		foreach (T_stPlayerInfo pPlayerData in t_pAppDataPlayer.DicPlayerInfo.Values.ToList()) 
		{
			//or문 돌면서 선수 사전 편성은 제외 시키자
			if(m_eSelectPlayerKind != pPlayerData.m_ePlayerKind )
				continue;

			if( pBasePlayerData.m_stPlayerInfoBasic.m_serialPlayer == pPlayerData.m_stPlayerInfoBasic.m_serialPlayer )
				continue;

			//용병이면.. 넣지 마~ 
			if(0 > pPlayerData.m_stPlayerInfoBasic.m_serialPlayer)
				continue;
			
			if(IsGK)
			{
				if( UIDefineInfo.ConvertBestPosition( pPlayerData.m_stPosition ) != UIDefineInfo.PositionType.GK )
				{
					continue;
				}
			}
			else
			{
				if( UIDefineInfo.ConvertBestPosition( pPlayerData.m_stPosition ) == UIDefineInfo.PositionType.GK )
				{
					continue;
				}
			}

			GameObject					gobInst;
			
			gobInst = NGUITools.AddChild(gobPlayerCompareListGrid, gobPlayerCompareListItem);
			PlayerCompareListItem com = gobInst.GetComponent<PlayerCompareListItem>();
			com.SetData(pPlayerData, gobRecvTarget);
			
			eLocationPlayer			eLocation	= UIDefineInfo.GetPlayerTacticsLocation(pPlayerData.m_stPlayerInfoBasic.m_serialPlayer);
			// The item's name is its lineup sort key. Players without a lineup spot get "040" plus
			// the running count of all added items, e.g. the third item added becomes "042".
			gobInst.name	= UIDefineInfo.SortItemByLineUp(eLocation);
			
			if(gobInst.name == "NONE")
			{
				gobInst.name	= (40+nCount).ToString("000");
			}

			nCount ++;
		}

		SpringPanel.Begin(gobPlayerCompareListGrid.transform.parent.gameObject, m_vPanel_StartPos, 13f, null);
		gobPlayerCompareListGrid.GetComponent<UIGrid>().repositionNow = true;
	}

	public void OnClick()
	{
		// RequireReceiver makes Unity log an error if the target has no matching method.
		m_gobRecvTarget.SendMessage( "DestroyPlayerCompareList", SendMessageOptions.RequireReceiver );
	}


	//선수리스트 정렬
	
	public void OnItem01()
	{
		appLog.Log("OnItem01 !!");

		if(IsFirst_1)
		{
			IsFirst_1	= false;
			return;
		}

		// Picking the tab that is already active does nothing, so there is no rebuild.
		if(m_eSelectPlayerKind == ePlayerKind.ePlayerKind_1)
		{
			return;
		}

		m_eSelectPlayerKind	= ePlayerKind.ePlayerKind_1;
		SetData(m_pBasePlayerData, m_gobRecvTarget);
	}

	public void OnItem02()
	{
		appLog.Log("OnItem02 !!");
		
		if(IsFirst_2)
		{
			IsFirst_2	= false;
			return;
		}
		
		if(m_eSelectPlayerKind == ePlayerKind.ePlayerKind_2)
		{
			return;
		}

		m_eSelectPlayerKind	= ePlayerKind.ePlayerKind_2;
		SetData(m_pBasePlayerData, m_gobRecvTarget);
	}
}
