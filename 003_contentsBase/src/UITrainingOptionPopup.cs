/*
 * Training-option popup. On Start it loads the manager's saved option into the UITrainingOption
 * toggles. On OK it copies the toggle states into the manager's temporary option as 0 or 1 and
 * sends that to the lobby server. X closes the popup without writing anything.
 */
using UnityEngine;
using utilCommon;


public class UITrainingOptionPopup : MonoBehaviour {
	
	public UITrainingOption m_pOption;



	void Start(){

		// Runs in Start so that m_pOption, set in the inspector, is ready before its setters are
		// called.
		LoadSetting();

	}


	void BtnOKClick(){

		appLog.Log("BtnOKClick()");

		// Destroy takes effect only at the end of the frame, so the copying and sending below
		// still run.
		Destroy( this.gameObject );


		// RESTON maps to 0 and anything else to 1, the inverse of the mapping in LoadSetting.
		if( m_pOption.m_eStartingType == UITrainingOption.BUTTONTYPE.RESTON )
			utilSingleTon<TrainingMgr>.Instance.m_stTrainingOptionTemp.m_optionStarting = 0;
		else
			utilSingleTon<TrainingMgr>.Instance.m_stTrainingOptionTemp.m_optionStarting = 1;


		
		if( m_pOption.m_eSubsututeType == UITrainingOption.BUTTONTYPE.RESTON )
			utilSingleTon<TrainingMgr>.Instance.m_stTrainingOptionTemp.m_optionSub = 0;
		else
			utilSingleTon<TrainingMgr>.Instance.m_stTrainingOptionTemp.m_optionSub = 1;

		SaveOption();
		
	}
	
	void BtnXClick(){
		
		appLog.Log("BtnOKClick()");
		
		Destroy( this.gameObject );		
		
	}


	/// <summary>
	/// Reapplies the manager's saved option through SetTrainingOption, then mirrors it into the
	/// toggles.
	/// </summary>
	void LoadSetting(){

		utilSingleTon<TrainingMgr>.Instance.SetTrainingOption( utilSingleTon<TrainingMgr>.Instance.m_stTrainingOption );

		// Only the value 1 selects training. Example: a stored 0, or any other value such as 2,
		// shows rest.
		if( utilSingleTon<TrainingMgr>.Instance.m_stTrainingOption.m_optionStarting == 1  )
			m_pOption.SetStarting( UITrainingOption.BUTTONTYPE.TRAINGON );
		else 
			m_pOption.SetStarting( UITrainingOption.BUTTONTYPE.RESTON );

		if( utilSingleTon<TrainingMgr>.Instance.m_stTrainingOption.m_optionSub == 1  )
			m_pOption.SetSubsutute( UITrainingOption.BUTTONTYPE.TRAINGON );
		else 
			m_pOption.SetSubsutute( UITrainingOption.BUTTONTYPE.RESTON );;
	}

	
	/// <summary>
	/// Sends the manager's temporary option, not m_stTrainingOption, to the lobby server. It
	/// returns before showing the loading indicator when no login data exists.
	/// </summary>
	public  void SaveOption()
	{
		appCommon.appDataLogin serialUser = utilSingleTon<appMgr.appDataMgr>.Instance.m_pLoginData;
		if (serialUser == null)
			return;
		
		var sendPacket = new contentsBase.CPT_TRAINING_UB_RQ_SAVE_OPTION();
		
		// Shows the network loading indicator before sending; 5.0f is the timeout argument passed
		// to OnShowNetworkLoading.
		utilSingleTon<appMgr.appNetMgr>.Instance.OnShowNetworkLoading(true, false, 5.0f, null, string.Empty);
		
		// The request is routed by the logged-in user's serial.
		sendPacket.m_keyRoute = serialUser.m_serialUser;

		appLog.Log("SaveOption m_optionStarting : " + utilSingleTon<TrainingMgr>.Instance.m_stTrainingOptionTemp.m_optionStarting );
		appLog.Log("SaveOption m_optionSub : " + utilSingleTon<TrainingMgr>.Instance.m_stTrainingOptionTemp.m_optionSub );

		sendPacket.m_stTrainingOption = utilSingleTon<TrainingMgr>.Instance.m_stTrainingOptionTemp;

		utilSingleTon<appCommon.theAppMain>.Instance.m_client.Send2Server(sendPacket, netCommon.SERVER_TYPE.SERVER_Lobby, 0);
	}

}
