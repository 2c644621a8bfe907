/*
 * Draws a 16-cell position grid for a player and handles requests to add or change positions.
 * Awake clones a background cell for each position type. SetData converts the player's position
 * data into a best-position list, labels and highlights the best-position buttons, and spawns a
 * marker for each main or sub position, reusing any marker already spawned for that type. Marker
 * clicks reach PositionItemClicked through SendMessage, which opens a cash popup naming
 * SendPacket_AddPosition as its callback. ChangeBestPosition sends a change request and records
 * the chosen index that GetBestPositionType reads later.
 */
using UnityEngine;
using System.Collections.Generic;
using appMgr;
using contentsBase;


public class DetailInfoAbilityPosition : MonoBehaviour
{
	public GameObject gobPositionBGBasicItem;
	public GameObject gobPositionBasicItem;
	public GameObject gobCentered;

	public List<DetailInfoAbilityPositionBestPosition> listComBestPosition = new List<DetailInfoAbilityPositionBestPosition>();

	public UIDefineInfo.PositionType		SelectPositionType	= UIDefineInfo.PositionType.NONE;
	/// <summary>
	/// Stays at -1 until ChangeBestPosition stores an index, so GetBestPositionType needs that call
	/// first.
	/// </summary>
	int m_iSelectBest3PositionIndex = -1;

	List<UIDefineInfo.PositionType> m_listBest3Position = new List<UIDefineInfo.PositionType>();
	List<UIDefineInfo.PositionType> m_listMainPos	= new List<UIDefineInfo.PositionType>();
	List<UIDefineInfo.PositionType> m_listSubPos		= new List<UIDefineInfo.PositionType>();

	List<GameObject> m_listGobSub = new List<GameObject> ();

	/// <summary>
	/// These map keep one spawned marker per position type, which stops repeated SetData calls from
	/// cloning duplicates.
	/// </summary>
	Dictionary<UIDefineInfo.PositionType, GameObject> m_DicGobMain = new Dictionary<UIDefineInfo.PositionType, GameObject> ();
	Dictionary<UIDefineInfo.PositionType, GameObject> m_DicGobSub	= new Dictionary<UIDefineInfo.PositionType, GameObject> ();

	void Awake()
	{
		// 16칸 먼저 그리는 그 녀석
		for(UIDefineInfo.PositionType eType = UIDefineInfo.PositionType.GK; (int)eType < 16; eType++)
		{
			// Iterates from GK while the numeric value is below 16 and places a background cell at
			// each type's grid coordinate. A value with no case in GetPositionItemLoctionPos lands
			// at the origin and logs an error.
			GameObject gob				= NGUITools.AddChild(gobCentered, gobPositionBGBasicItem);
			gob.transform.localPosition 	= GetPositionItemLoctionPos(eType);
		}
		// The template is destroyed once cloning is done, so only the 16 clones stay under
		// gobCentered.
		Destroy(gobPositionBGBasicItem);
	}

	public void SetData(T_stPlayerInfo pPlayerData)
	{
		m_listBest3Position.Clear();
		// The list returned here replaces the old one, and its count decides how many
		// best-position buttons get filled.
		m_listBest3Position = UIDefineInfo.ConvertBest3Position (pPlayerData.m_stPosition);
		appLog.Log ("리스트 순서값 : " + m_listBest3Position.Count);

//		Main 리스트 만들기
		
		m_listMainPos.Clear ();
		m_listSubPos.Clear ();
		
		// The flag is never changed in this loop, so every SetPosList call returns before it looks
		// up linked positions.
		bool IsMaxPosition = true;
		int Index = 0;
		foreach (UIDefineInfo.PositionType item in m_listBest3Position) {
			SetPosList(item, IsMaxPosition);
			
			appLog.LogWarning("m_eBestPosition : " + pPlayerData.m_stPlayerInfoBasic.m_eBestPosition);
			
			// The buttons are indexed by position order, so listComBestPosition must hold at least
			// as many buttons as the best-position list has entries.
			listComBestPosition[Index].comName.text = UIDefineInfo.ConvertToStringPosition(item);
			
			// Because && binds tighter than ||, an entry is highlighted if it is first while no
			// best position is stored, or if it equals the stored best. For example, with POS_NONE
			// stored and a list of [ST, AMC], ST is highlighted and AMC gets a live collider.
			if(pPlayerData.m_stPlayerInfoBasic.m_eBestPosition == ePositionPlayer.POS_NONE && Index == 0 ||
			   (int)item == (int)pPlayerData.m_stPlayerInfoBasic.m_eBestPosition)
			{
				listComBestPosition[Index].comName.gameObject.SetActive(true);
				listComBestPosition[Index].gobSelectOnBG.SetActive(true);
			}
			else
			{
				listComBestPosition[Index].comName.gameObject.SetActive(true);
				listComBestPosition[Index].GetComponent<BoxCollider>().enabled = true;

				
				listComBestPosition[Index].gobSelectOnBG.SetActive(false);
			}
			
			Index++;
		}

		// Hides and disables any buttons past the filled ones. For example, two positions and
		// three buttons leave button 2 blank and unclickable.
		for(; Index <listComBestPosition.Count; Index++)
		{
			listComBestPosition[Index].GetComponent<BoxCollider>().enabled = false;
			listComBestPosition[Index].comName.gameObject.SetActive(false);
			listComBestPosition[Index].gobSelectOnBG.SetActive(false);
		}
		
		// 1. 메인을 뿌립니다.
		appLog.Log("본문");
		// The template's sprite is set before cloning so that the new markers inherit it. It is
		// switched to the learn sprite further down, before the sub markers are cloned.
		gobPositionBasicItem.GetComponent<DetailInfoAbilityPositionItem>().comPosition.spriteName = "PlayerDetail_Position_Circle_Best";
		foreach(UIDefineInfo.PositionType ePositionType in m_listMainPos)
		{
			appLog.Log("본문에서 포지션 : " + ePositionType);

			if(!m_DicGobMain.ContainsKey(ePositionType))
			{
				GameObject gob		= NGUITools.AddChild(gobCentered, gobPositionBasicItem);
				m_DicGobMain.Add(ePositionType, gob);
				gob.transform.localPosition 	= GetPositionItemLoctionPos(ePositionType);
				gob.GetComponent<DetailInfoAbilityPositionItem>().currType = ePositionType;
				
				// Main markers lose their collider, so they cannot trigger PositionItemClicked.
				// Sub markers keep theirs.
				gob.GetComponent<BoxCollider>().enabled = false;
				gob.SetActive(true);
			}
		}
		
		// 2. 배움을 뿌립니다.
		appLog.Log("배움");
		gobPositionBasicItem.GetComponent<DetailInfoAbilityPositionItem>().comPosition.spriteName = "PlayerDetail_Position_Circle_Learn";
			
		foreach(UIDefineInfo.PositionType ePositionType in m_listSubPos)
		{
			appLog.Log("배움에서 포지션 : " + ePositionType);

			if(!m_DicGobSub.ContainsKey(ePositionType))
			{
				GameObject gob		= NGUITools.AddChild(gobCentered, gobPositionBasicItem);
				m_DicGobSub.Add(ePositionType, gob);
				gob.transform.localPosition 	= GetPositionItemLoctionPos(ePositionType);	
				gob.GetComponent<DetailInfoAbilityPositionItem>().currType = ePositionType;

				gob.SetActive(true);
			}
		}

		// Only the template is hidden. The clones were activated one by one as they were created.
		gobPositionBasicItem.SetActive(false);
	}

	/// <summary>
	/// Reached via SendMessage from DetailInfoAbilityPositionItem.OnClick. It remembers the clicked
	/// type for SendPacket_AddPosition, then opens the cash popup with the position-addition cost,
	/// passing this gameObject and the method name.
	/// </summary>
	void PositionItemClicked(UIDefineInfo.PositionType val)
	{
		appLog.Log("PositionItemClicked!! : " + val);
		SelectPositionType = val;

		int NeedCash = UIDefineInfo.GetCashUse(eCashUseType.eCashUseType_Position_Addition, 0f, 0f, 0f, 0f);
		appLog.Log("eCashUseType.eCashUseType_Position_Addition : " + NeedCash);
		utilCommon.utilSingleTon<appUIMgr>.Instance.AttachPopupCashUI(null,
		                                                              "$KeyString:UI_TEXT_pop_81",
		                                                              "$KeyString:UI_TEXT_pop_82",
		                                                              "$KeyString:UI_TEXT_pop_83",
		                                                              NeedCash,
		                                                              gameObject,
		                                                              "SendPacket_AddPosition",
		                                                              true);
	}

	void SendPacket_AddPosition()
	{
		// The login record supplies the route key. If it is null, the method logs an error and
		// sends nothing.
		appCommon.appDataLogin	data = (appCommon.appDataLogin)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Login, 0);
		if(data==null)
		{
			appLog.LogError("appDataLogin가 비정상입니다.");
			return;
		}

		CPT_PLAYER_UB_RQ_POSITION_ADDITION protocol = new CPT_PLAYER_UB_RQ_POSITION_ADDITION();

		protocol.m_keyRoute = data.m_serialUser;
		// The player serial is read from the detail UI's current player, not from the data passed
		// to SetData.
		protocol.m_serialPlayer = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.PlayerDetailInfo)
			.GetComponent<DetailInfo>().m_pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer;

		// The cast assumes PositionType and ePositionPlayer share the same numeric values.
		// ChangeBestPosition and GetBestPositionType cast the same way.
		protocol.m_ePositionPlayer = (ePositionPlayer)SelectPositionType;

		appLog.Log("CPT_PLAYER_UB_RQ_POSITION_ADDITION 전송");
		utilCommon.utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server(protocol, netCommon.SERVER_TYPE.SERVER_Lobby, 0);
	}

	/// <summary>
	/// Columns run left to right along x: GK at 324, then 410, 514, 618, 722 and 826, each 104
	/// apart. Rows sit at y -184, -316 and -448 for left, centre and right; GK takes the centre
	/// row.
	/// </summary>
	public Vector3 GetPositionItemLoctionPos(UIDefineInfo.PositionType type)
	{
		Vector3 vec3Pos = new Vector3();
		switch(type)
		{
		case UIDefineInfo.PositionType.GK:
			vec3Pos = new Vector3(324f, -316f, -2f);
			break;
		case UIDefineInfo.PositionType.DL:
			vec3Pos = new Vector3(410f, -184f, -2f);
			break;
		case UIDefineInfo.PositionType.DC:
			vec3Pos = new Vector3(410f, -316f, -2f);
			break;
		case UIDefineInfo.PositionType.DR:
			vec3Pos = new Vector3(410f, -448f, -2f);
			break;
		case UIDefineInfo.PositionType.WBL:
			vec3Pos = new Vector3(514f, -184f, -2f);
			break;
		case UIDefineInfo.PositionType.DM:
			vec3Pos = new Vector3(514f, -316f, -2f);
			break;
		case UIDefineInfo.PositionType.WBR:
			vec3Pos = new Vector3(514f, -448f, -2f);
			break;
		case UIDefineInfo.PositionType.ML:
			vec3Pos = new Vector3(618f, -184f, -2f);
			break;
		case UIDefineInfo.PositionType.MC:
			vec3Pos = new Vector3(618f, -316f, -2f);
			break;
		case UIDefineInfo.PositionType.MR:
			vec3Pos = new Vector3(618f, -448f, -2f);
			break;
		case UIDefineInfo.PositionType.AML:
			vec3Pos = new Vector3(722f, -184f, -2f);
			break;
		case UIDefineInfo.PositionType.AMC:
			vec3Pos = new Vector3(722f, -316f, -2f);
			break;
		case UIDefineInfo.PositionType.AMR:
			vec3Pos = new Vector3(722f, -448f, -2f);
			break;
		case UIDefineInfo.PositionType.LWF:
			vec3Pos = new Vector3(826f, -184f, -2f);
			break;
		case UIDefineInfo.PositionType.ST:
			vec3Pos = new Vector3(826f, -316f, -2f);
			break;
		case UIDefineInfo.PositionType.RWF:
			vec3Pos = new Vector3(826f, -448f, -2f);
			break;
		default:
			appLog.LogError("PositionType 값이 잘못됬습니다.  : " + type);
			vec3Pos = new Vector3(0f, 0f, 0f);
			break;
		}

		return vec3Pos;
	}

	/// <summary>
	/// Adds a type to the main list once, first removing it from the sub list. Sub positions are
	/// pulled in only for a non-GK type when IsMaxPosition is false.
	/// </summary>
	void SetPosList(UIDefineInfo.PositionType type, bool IsMaxPosition)
	{
		if (m_listMainPos.Contains(type)) {
			return;
		}

		if (m_listSubPos.Contains (type)) {
			m_listSubPos.Remove(type);
		}
		m_listMainPos.Add (type);

		if (type == UIDefineInfo.PositionType.GK || IsMaxPosition) {
			return;
		}

		// The base data row is keyed by the type converted to UInt16. Each linked position is
		// offered to AddSubPosition, which filters it.
		hdPositionRelation hdPosRelationaData = (hdPositionRelation)utilCommon.utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_PositionRelation, System.Convert.ToUInt16(type));
		appLog.Log("DDFD : " + hdPosRelationaData.m_ePositionPlayer);
		foreach(hdPosition Item in hdPosRelationaData.m_linkPosition.GetLinked())
		{
			appLog.Log("Asdasd");
			AddSubPosition((UIDefineInfo.PositionType)Item.m_ePositionPlayer);
		}
	}

	/// <summary>
	/// Skips a type that is already a sub or main position, so every type appears in at most one
	/// list, and only once.
	/// </summary>
	void AddSubPosition(UIDefineInfo.PositionType type)
	{
		if (m_listSubPos.Contains (type) || m_listMainPos.Contains(type)) {
			return;
		}
		m_listSubPos.Add (type);
	}



	/// <summary>
	/// Does nothing while m_flagWorldNationsCup is set, or when the chosen button is already
	/// highlighted, meaning it is the current best position.
	/// </summary>
	void ChangeBestPosition(int index)
	{
		if (!utilCommon.utilSingleTon<appUIMgr>.Instance.m_flagWorldNationsCup) 
		{
			appLog.Log("ChangeBestPosition" + index);
			if(listComBestPosition[index].gobSelectOnBG.activeSelf)
			{
				return;
			}
			
			// Stored before the login check, so the index changes even if the request is never
			// sent.
			m_iSelectBest3PositionIndex = index;
			
			appCommon.appDataLogin	data = (appCommon.appDataLogin)utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Login, 0);
			if(data==null)
			{
				appLog.LogError("appDataLogin가 비정상입니다.");
				return;
			}
			
			CPT_PLAYER_UB_RQ_POSITION_CHANGE protocol = new CPT_PLAYER_UB_RQ_POSITION_CHANGE();
			
			protocol.m_keyRoute = data.m_serialUser;
			protocol.m_serialPlayer = utilCommon.utilSingleTon<appMgr.appUIMgr>.Instance.GetUI(appMgr.eUIType.PlayerDetailInfo)
				.GetComponent<DetailInfo>().m_pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer;
			
			protocol.m_ePositionPlayer = (ePositionPlayer)m_listBest3Position[index];
			
			appLog.Log("CPT_PLAYER_UB_RQ_POSITION_CHANGE 전송" +
			           " m_keyRoute : " + protocol.m_keyRoute +
			           " m_serialPlayer : " + protocol.m_serialPlayer +
			           " m_ePositionPlayer : " + protocol.m_ePositionPlayer);
			utilCommon.utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server(protocol, netCommon.SERVER_TYPE.SERVER_Lobby, 0);
		}
	}

	/// <summary>
	/// Returns the best position at the index ChangeBestPosition last stored, cast to
	/// ePositionPlayer.
	/// </summary>
	public ePositionPlayer GetBestPositionType()
	{
		return (ePositionPlayer)m_listBest3Position[m_iSelectBest3PositionIndex];
	}
}
