/*
 * Builds a back-number list screen and sends changed uniform numbers to the lobby server. On Awake
 * the component registers itself with the UI manager and shows the team level and name. It then
 * fills a grid with one prefab item per entry of the player table. Pending changes are kept in
 * m_dicPlayerUniform, SaveData turns each entry into one line of a change packet, and OnDestroy
 * unregisters the screen.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using contentsBase;
using netCommon;
using System;
using appCommon;
using appMgr;
using utilCommon;

public class ChangeBacknumber : MonoBehaviour {

	public GameObject gobChangeBacknumber;
	// 백넘버
	public GameObject gobBacknumberListGrid;

	/// <summary>
	/// Pending uniform changes keyed by a long, so one key holds at most one change; SaveData sends
	/// nothing while this is empty.
	/// </summary>
	public Dictionary<long, T_stPlayerUniformNumber> m_dicPlayerUniform = new Dictionary<long, T_stPlayerUniformNumber>();

	// 팀레벨
	public UILabel comTeamLvName;

	/// <summary>
	/// Raises the UI registation event.
	/// </summary>
	void Awake()
	{
		appLog.Log ("ChangeBacknumber - InitiializeUI");
		// Registration comes before InitializeUI, so the screen is registered even when the data
		// lookups below fail and return early.
		utilSingleTon<appUIMgr>.Instance.RegisterUI (eUIType.ChangeBacknumber, this.gameObject, true, true);

		InitializeUI ();
	}
	#region Ui
	/// <summary>
	/// Initiliaze the ui.
	/// </summary>
	void InitializeUI()
	{
		appDataTeamBasic dataTeamBasic = utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_TeamBasic, 0) as appDataTeamBasic;
		if (dataTeamBasic == null) { appLog.LogError("appDataTeamBasic가 가져올수 없습니다."); return; }
		comTeamLvName.text = string.Format("Lv.{0} {1}", dataTeamBasic.m_stTeamBasic.m_byTeamLevel, dataTeamBasic.m_stTeamBasic.m_strTeamName);

		appDataPlayer dataPlayer = utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Player, 0) as appDataPlayer;
		if (dataPlayer == null) { appLog.LogError("선수 정보 가져오기 실패"); return; }

		GameObject pfbBacknumberItem = utilSingleTon<appResMgr>.Instance.GetResource("obj_BacknumberItem", "Prefabs", 
			appResMgr.eResourceType.eResourceType_Local, appResMgr.eResourceLoadType.eResourceLoadType_Direct) as GameObject;

		int i = 0;
		foreach(T_stPlayerInfo playerInfo in dataPlayer.DicPlayerInfo.Values.ToList())
		{
			GameObject gobItem = NGUITools.AddChild (gobBacknumberListGrid, pfbBacknumberItem); 
			// Zero-padding to three digits makes name order follow numeric order: 7 becomes "007",
			// which sorts before "012".
			gobItem.name = playerInfo.m_byUniformNumber.ToString("000");
			gobItem.GetComponent<BacknumberItem> ().SetData (playerInfo);
			i++;
		}

		gobBacknumberListGrid.GetComponent<UIGrid> ().Reposition ();
	}

	public void BacknumberListUpdate()
	{
		// Every child of the grid must carry a BacknumberItem, or GetComponent returns null and
		// the call throws.
		for (int i = 0; i < gobBacknumberListGrid.transform.childCount; i++) {
			gobBacknumberListGrid.transform.GetChild (i).GetComponent<BacknumberItem>().PositUpdateUI();
		}
		// Setting repositionNow defers the layout to the grid's next update instead of
		// repositioning here.
		gobBacknumberListGrid.GetComponent<UIGrid> ().repositionNow = true;
	}
	#endregion

	#region 콜백
	private void SaveData()
	{
		appLog.Log ("저장 버튼 눌림");
		if (m_dicPlayerUniform.Count == 0) {
			utilSingleTon<appUIMgr>.Instance.AttachPopupUI (null, "$KeyString:UI_Pop_title_2", "등번호 변경 없음", null, string.Empty, null, string.Empty, E_EffectSoundType.AlertAlarm, string.Empty);
			return;
		}
		// A missing login record aborts the send without any popup; only the empty case above
		// tells the user.
		appDataLogin dataLogin = utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Login, 0) as appDataLogin;
		if (dataLogin == null) { appLog.Log("appDataLogin 데이터 찾을 수 없습니다."); return; }

		CPT_PLAYER_UB_RQ_UNIFORMNUMBER_CHANGE packet = new CPT_PLAYER_UB_RQ_UNIFORMNUMBER_CHANGE ();
		packet.m_keyRoute = dataLogin.m_serialUser;
		appLog.Log ("서버에 보내는 선수 변경 갯수 : " + m_dicPlayerUniform.Count);
		foreach (KeyValuePair<long, T_stPlayerUniformNumber> item in m_dicPlayerUniform) {
			appLog.LogWarning (	"m_byUniformNumber : " + item.Value.m_byUniformNumber +
				",  m_serialPlayer : " + item.Value.m_serialPlayer);
			// Each pending value is added to the packet's list; the dictionary itself is not
			// cleared here.
			packet.m_vecPlayerUniformNumber.Add (item.Value);
		}
		appLog.Log ("CPT_PLAYER_UB_RQ_UNIFORMNUMBER_CHANGE 전송");
		utilSingleTon<theAppMain>.Instance.m_client.Send2Server (packet, SERVER_TYPE.SERVER_Lobby, 0);
	}
	#endregion

	#region destory
	/// <summary>
	/// Raises the destroy event.
	/// </summary>
	void OnDestroy()
	{
		appDataPlayer dataPlayer = utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject((int)eTableData.eTable_Player, 0) as appDataPlayer;
		// If player data can't be found, the method returns before UnregisterUI, so the screen
		// stays registered.
		if (dataPlayer == null) { appLog.LogError("선수 정보 가져오기 실패"); return; }

		appLog.Log ("ChangeBacknumber - DestroyUI");
		utilSingleTon<appUIMgr>.Instance.UnregisterUI (eUIType.ChangeBacknumber);
	}
	#endregion
}
