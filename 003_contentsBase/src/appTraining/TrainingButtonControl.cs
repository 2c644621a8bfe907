/*
 * Routes a click on a training screen button according to the type given through SetButtonType.
 * TrainingList asks the result list to refresh and goes back to the training list page. CoachSkill
 * sends a coach skill request to the lobby server. MainRobby changes the scene to the main lobby.
 * Until SetButtonType is called, the type holds the enum's default value.
 */
using UnityEngine;
using appTraining;

using appMgr;

using contentsBase;

namespace appTraining
{
	public class TrainingButtonControl : MonoBehaviour {

		E_ButtonControlType m_eButtonType;
	
		// Use this for initialization
		void Start () {
		
		}
	
		// Update is called once per frame
		void Update () {
		
		}
		
		public void SetButtonType( E_ButtonControlType eButtonType )
		{
			m_eButtonType = eButtonType;
		}
		
		public E_ButtonControlType GetButtonType()
		{
			return m_eButtonType;
		}
		
		void OnClick()
		{
			switch( m_eButtonType )
			{
				case E_ButtonControlType.TrainingList:
				{
					//리스트 추가 데이터 요청
					TrainingMgr.Instance.m_pTrainingUI.m_pResultUI.resultList.SetRefreshData();
					TrainingMgr.Instance.m_pTrainingUI.GoPage( E_TrainingPage.List );					
				}
				break;
				case E_ButtonControlType.CoachSkill:
				{
					//스킬 사용 요청 코드
					SendCoachSkill();
				}
				break;
				case E_ButtonControlType.MainRobby:
				{
					//메인 로비로 나가게 되는 코드.
					GoToMainRobby();
				}
				break;
			}
		}
		
		//메인로비로 보내주기.
		public void GoToMainRobby()
		{
			// The scene change starts by attaching a ChangeScene_T component and setting its
			// target scene.
			ChangeScene_T comChangeScene = this.transform.gameObject.AddComponent<ChangeScene_T>();			
			comChangeScene.SceneType = appMgr.eUIType.MainRobby;
		}
		
		private void SendCoachSkill()
		{
			CPT_SKILL_UB_RQ_USABLE sendPacket = new CPT_SKILL_UB_RQ_USABLE();
			appCommon.appDataCoach coachData = appMgr.appDataMgr.Instance.m_pCoachData;
			// The coach prefab flag is cleared before the request goes out. The packet carries the
			// user serial as its route key, the team serial, and the training loading group.
			coachData.m_bCoachPrefabAdd = false;
			sendPacket.m_keyRoute = appMgr.appDataMgr.Instance.m_pLoginData.m_serialUser;
			sendPacket.m_serialTeam = appMgr.appDataMgr.Instance.m_pLoginData.m_serialTeam;
			sendPacket.m_eLoadingGroup = eSkillLoadingGroup.eSkillLoadingGroup_Training;
			
			// The network loading indicator is shown before the packet is sent to the lobby
			// server.
			appMgr.appNetMgr.Instance.OnShowNetworkLoading(true, false, 5f);
			appCommon.theAppMain.Instance.m_client.Send2Server(sendPacket, netCommon.SERVER_TYPE.SERVER_Lobby);
		}
	}
}
