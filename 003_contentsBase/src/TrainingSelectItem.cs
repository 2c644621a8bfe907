/*
 * One row of the training player list: it shows a player card and stamina, keeps per-row status in
 * a nested Flag object, and reacts to clicks. TrainingSelect fills it through SetData and SetFlag
 * and toggles m_sprNotTrainingAction. OnClick reads that overlay to decide between opening the
 * player detail popup and sending the player to m_goSendObject. The object in m_goSendObject must
 * carry a Training component, because its select type, training type and scene decide what a click
 * does.
 */
using UnityEngine;
using utilCommon;
using appMgr;
using appCommon;
using netCommon;
using contentsBase;

public class TrainingSelectItem : MonoBehaviour
{
	public SimpleInfo						m_pPlayCard;			// 카드
	public GameObject						m_goPlayCard;			// 일종의 보내는 객체
	public UISprite							m_sprLine;				// 양끝 라인
	public UISprite							m_sprBG;				// 백그라운드
	/// <summary>
	/// OnClick checks this overlay's active state, not m_flagAbleTraining, to stop a row from being
	/// chosen.
	/// </summary>
	public UISprite							m_sprNotTrainingAction;	// 훈련 못하게 하는 부분
	public bool								m_flagAbleTraining;		// 훈련 가능한지	true = 훈련 가능, false = 훈련 못함
	public T_stPlayerInfo					m_pPlayerInfo;			// 플레이어 정보
	/// <summary>
	/// Name of the message OnClick sends to m_goSendObject along with the player info. It is empty
	/// by default, so the value set on the template or by a caller decides which method receives
	/// the pick.
	/// </summary>
	public string							m_sSendFunction	= string.Empty;	// 함수명
	public GameObject						m_goSendObject;			// 함수 보낼 객체
	public UILabel							m_lblPlayerStamina;		// 훈련 피로도
	public Flag		m_flg	= new Flag();

	//------------------------------------
	public class Flag
	{
		int			m_iLocation;			// 플레이어 위치
		/// <summary>
		/// SetFlag fills this from an int with no range check, so any int passed there is stored as
		/// an enum value.
		/// </summary>
		UIDefineInfo.E_WaringType			m_eWarning;
		bool		m_bCaptain;				// 캡틴
		bool		m_bInjury;				// 부상

		bool		m_bTraining;			// 트레이닝 캠프
		bool		m_bPlayerInfoPacket;	// 플레이어 정보 패킷 전송여부

		//------------------------------------
		public Flag()
		{
			// Starts with location -1, warning None and injury on; the training camp and packet
			// flags start off.
			m_iLocation		= -1;
			m_eWarning		= UIDefineInfo.E_WaringType.None;
			m_bCaptain		= false;
			m_bInjury		= true;
			m_bTraining		= false;

			m_bPlayerInfoPacket	= false;
		}
		//------------------------------------
		public void SetFlag( int iLocation = -1, int iWarning = -1, bool bCaptain = false, bool bInjury = true )
		{
			// Resets location, warning, captain and injury together but leaves the training and
			// packet flags as they were. The int is cast unchanged, so TrainingSelect's 1, 0 or -1
			// are stored as those enum values.
			m_iLocation		= iLocation;
			m_eWarning		= (UIDefineInfo.E_WaringType)iWarning;

			m_bCaptain		= bCaptain;
			m_bInjury		= bInjury;

		}
		//------------------------------------
		// 경고 이미지 변경
		public void SetWarning( UIDefineInfo.E_WaringType eWarning )
		{
			m_eWarning	= eWarning;
		}
		//------------------------------------
		public UIDefineInfo.E_WaringType GetWarning()
		{
			return m_eWarning;
		}
		//------------------------------------
		// 플레이어 파트 변경
		public void SetLocation( int iLocation )
		{
			m_iLocation	= iLocation;
		}
		//------------------------------------
		public int GetLocation()
		{
			return m_iLocation;
		}
		//------------------------------------
		// 불포니 표시
		public void SetCaption( bool bCaptain )
		{
			m_bCaptain	= bCaptain;
		}
		//------------------------------------
		public bool GetCaption()
		{
			return m_bCaptain;
		}
		//------------------------------------
		// 부상 상태 표시
		public void SetInjury( bool bInjury )
		{
			m_bInjury	= bInjury;
		}
		//------------------------------------
		public bool GetInjury()
		{
			return m_bInjury;
		}
		//------------------------------------
		// 트레이닝 캠프 상태 표시
		public void SetTraining( bool bTraining )
		{
			m_bTraining	= bTraining;
		}
		//------------------------------------
		public bool GetTraining()
		{
			return m_bTraining;
		}
		//------------------------------------
		public void SetPacket( bool bPacket )
		{
			m_bPlayerInfoPacket	= bPacket;
		}
		//------------------------------------
		public bool GetPacket()
		{
			return	m_bPlayerInfoPacket;
		}
	}

	//------------------------------------
	public void SetFlag( int iLocation = -1, int iWarning = -1, bool bCaptain = false, bool bInjury = true )
	{
		m_flg.SetFlag( iLocation, iWarning, bCaptain, bInjury );
	}
	//------------------------------------
	public void SetFlagWarning( int iWarning )
	{
		m_flg.SetWarning( (UIDefineInfo.E_WaringType) iWarning );
	}
	//------------------------------------
	public void SetFlagLocation( int iLocation )
	{
		m_flg.SetLocation( iLocation );
	}
	//------------------------------------
	public void SetFlagCaption( bool bCaptain )
	{
		m_flg.SetCaption( bCaptain );
	}
	//------------------------------------
	public void SetFlagInjury( bool bInjury )
	{
		m_flg.SetInjury( bInjury );
	}
	//------------------------------------
	public void SetFlagTraining( bool bTraining )
	{
		m_flg.SetTraining( bTraining );
	}
	//------------------------------------
	public void SetFlagPacket( bool bPacket )
	{
		m_flg.SetPacket( bPacket );
	}
	//------------------------------------
	void Start()
	{
	}

	//------------------------------------
	void Update()
	{
	}
	//------------------------------------
	public void SetData( T_stPlayerInfo tPlayInfo )
	{
		appLog.Log("TrainingSelectItem.cs SetData tPlayInfo serial : " + tPlayInfo.m_stPlayerInfoBasic.m_serialPlayer + " 부상 : " + tPlayInfo.m_indexProtoInjury );
		// Passes the player to the card view and keeps it for OnClick, which needs it for the
		// detail popup and for the message it sends.
		m_pPlayCard.SetData( tPlayInfo, true );

		m_pPlayerInfo	= tPlayInfo;
	}
	//------------------------------------
	void OnClick()
	{
		appLog.Log( "TrainingSelectItem::OnClick()" );
		appLog.Log( "m_goSendObject.GetComponent<Training>().m_eSelectTraingType : " + 
				m_goSendObject.GetComponent<Training>().m_eSelectTraingType );

		// The overlay check comes first, so a blocked row never sends its player. Outside the
		// PALYER select type it opens the detail popup instead; with PALYER the click does
		// nothing.
		Training		scTraining	= m_goSendObject.GetComponent<Training>();
		if ( m_sprNotTrainingAction.gameObject.activeSelf == true )
		{
			if ( scTraining.m_eSelectTraingType != Training.SELECTTYPE.PALYER )
			{
				// The popup is built from the pnl_PlayerInfo prefab under the root_UI object and
				// placed at z -300. This row is then stored on Training as
				// m_pTrainingSelectItemForRecovery.
				GameObject	goRootUI	= GameObject.Find("root_UI");
				GameObject	goPlayerInfoUI	= (GameObject)appResMgr.Instance.GetResource( "pnl_PlayerInfo", "Prefabs", appResMgr.eResourceType.eResourceType_Local, appResMgr.eResourceLoadType.eResourceLoadType_Direct );
				GameObject	goPlayerInfoUI_inst	= NGUITools.AddChild( goRootUI, goPlayerInfoUI );

				goPlayerInfoUI_inst.transform.localPosition	= new Vector3( 0.0f, 0.0f, -300.0f );
				goPlayerInfoUI_inst.GetComponent<CreatePlayerInfoUI>().SetData( m_pPlayerInfo, true, null, false, DetailInfo.eDetailInfoType.Traning );
				goPlayerInfoUI_inst.SetActive( true );

				appLog.LogWarning( "플레이어 클릮!!!!!!!! : " + m_pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer +
						" " + m_pPlayerInfo.m_indexProtoInjury );

				scTraining.m_pTrainingSelectItemForRecovery	= this;
			}
			return;
		}

		if ( m_goSendObject.GetComponent<Training>() == null )
		{
			return;
		}

		appLog.Log("m_eSelectTraingType : " + m_goSendObject.GetComponent<Training>().m_eSelectTraingType );

		// With the PALYER select type, the player's best position must suit the training type.
		// Attack and defence turn away goalkeepers, goalkeeper training turns away ST, MC and DC
		// players, and other types accept anyone.
		if ( m_goSendObject.GetComponent<Training>().m_eSelectTraingType == Training.SELECTTYPE.PALYER )
		{
			appLog.Log("m_eTrainingType : " + m_goSendObject.GetComponent<Training>().m_eTrainingType );

			if ( m_goSendObject.GetComponent<Training>().m_eTrainingType == contentsBase.ePlayerTrainigType.ePlayerTraining_Att ||
				 m_goSendObject.GetComponent<Training>().m_eTrainingType == contentsBase.ePlayerTrainigType.ePlayerTraining_Def )
			{
				UIDefineInfo.PositionType			ePositionType	= UIDefineInfo.ConvertBestPosition( m_pPlayerInfo.m_stPosition );
				UIDefineInfo.PositionCate			ePositionCate	= UIDefineInfo.GetPositionCategory( ePositionType );
				if ( ePositionCate == UIDefineInfo.PositionCate.GK )
				{
					appLog.Log("in 1");
					return;
				}
			}

			else if ( m_goSendObject.GetComponent<Training>().m_eTrainingType == contentsBase.ePlayerTrainigType.ePlayerTraining_GK )
			{
				UIDefineInfo.PositionType			ePositionType	= UIDefineInfo.ConvertBestPosition( m_pPlayerInfo.m_stPosition );
				UIDefineInfo.PositionCate			ePositionCate	= UIDefineInfo.GetPositionCategory( ePositionType );
				if ( ePositionCate == UIDefineInfo.PositionCate.ST || ePositionCate == UIDefineInfo.PositionCate.MC || ePositionCate == UIDefineInfo.PositionCate.DC )
				{
					appLog.Log("in 2");
					return;
				}
			}

			// The team's slot maximum limits picks. If the scene's waiting count is already at or
			// above it, for example 5 waiting against a maximum of 5, a popup shows the maximum
			// and nothing is sent. Otherwise the player info goes to m_goSendObject under
			// m_sSendFunction.
			int nOriginCount	= appMgr.appDataMgr.Instance.m_pTeamBasicData.m_stTeamBasic.m_nTrainingSlotMaxCount;
		
			if ( m_goSendObject.GetComponent<Training>() != null )
			{
				if ( m_goSendObject.GetComponent<Training>().m_goScene.GetComponent<RenewalTrainingUI>() != null )
				{
					if ( m_goSendObject.GetComponent<Training>().m_goScene.GetComponent<RenewalTrainingUI>().GetTraingWaitCount() >= nOriginCount )
					{
						appUIMgr.Instance.AttachPopupUI( null, "$KeyString:UI_Pop_title_2", 
								string.Format( UIDefineInfo.GetStringLocalizing( "$KeyString:UI_pop_training_1" ), 
								nOriginCount ), null, string.Empty, null, 
								string.Empty, E_EffectSoundType.AlertAlarm, string.Empty );
					}
					else
					{
						appLog.Log("훈련 카운트 여유가 있구나 유휴~~      GetTraingWaitCount : " + 
								m_goSendObject.GetComponent<Training>().m_goScene.GetComponent<RenewalTrainingUI>().GetTraingWaitCount() );
						m_goSendObject.SendMessage( m_sSendFunction, m_pPlayerInfo, SendMessageOptions.DontRequireReceiver );
					}
				}
				else
				{
					appLog.Log("m_goSendObject.GetComponent<Training>().m_goScene.GetComponent<RenewalTrainingUI>()          Null");
					return;
				}
			}
			else
			{
				appLog.Log("m_goSendObject.GetComponent<Training>()          Null");
				return;
			}
		}
		else if ( m_goSendObject.GetComponent<Training>().m_eSelectTraingType == Training.SELECTTYPE.STANDBY )
		{
			GameObject	goRootUI	= GameObject.Find("root_UI");
			GameObject	goPlayerInfoUI	= (GameObject)appResMgr.Instance.GetResource( "pnl_PlayerInfo", "Prefabs", appResMgr.eResourceType.eResourceType_Local, appResMgr.eResourceLoadType.eResourceLoadType_Direct );
			GameObject	goPlayerInfoUI_inst	= NGUITools.AddChild( goRootUI, goPlayerInfoUI );

			goPlayerInfoUI_inst.transform.localPosition	= new Vector3( 0.0f, 0.0f, -300.0f );
			goPlayerInfoUI_inst.GetComponent<CreatePlayerInfoUI>().SetData( m_pPlayerInfo, true, null, false, DetailInfo.eDetailInfoType.Traning );
			goPlayerInfoUI_inst.SetActive( true );

			appLog.LogWarning( "플레이어 클릮!!!!!!!! : " + m_pPlayerInfo.m_stPlayerInfoBasic.m_serialPlayer +
					" " + m_pPlayerInfo.m_indexProtoInjury );

			scTraining.m_pTrainingSelectItemForRecovery	= this;
		}
	}
	//------------------------------------
	public void SetStamina( byte byStamina )
	{
		// Colours the stamina label by band and toggles the blocked overlay. From 61 to 100 there
		// is no overlay; from 60 down to the physical-training minimum the label turns amber with
		// no overlay; below that minimum it turns red and the overlay shows. If the minimum were
		// 20, a stamina of 35 would show amber and leave the row open.
		byte	btBorderLine	= UIDefineInfo.GetMiniumStamina( contentsBase.ePlayerTrainigType.ePlayerTraining_Phy );
		if ( 100 >= byStamina && 61 <= byStamina )
		{
			m_sprNotTrainingAction.gameObject.SetActive( false );
			m_lblPlayerStamina.color	= new Color( 255.0f, 255.0f, 255.0f );
		}
		else if ( 60 >= byStamina && btBorderLine <= byStamina )
		{
			m_sprNotTrainingAction.gameObject.SetActive( false );
			m_lblPlayerStamina.color	= new Color( 255.0f / 255.0f, 200.0f / 255.0f, 20.0f / 255.0f );
		}
		else if ( btBorderLine > byStamina && 0 <= byStamina )
		{
			// Only the overlay changes here and m_flagAbleTraining keeps its value, but OnClick
			// reads the overlay, so this still blocks picking.
			m_sprNotTrainingAction.gameObject.SetActive( true );
			m_lblPlayerStamina.color	= new Color( 220.0f / 255.0f, 0.0f, 0.0f );
		}

		// A value above 100 matches no band, so the overlay and colour keep their previous state,
		// while the text is capped; for example, 130 shows "100%".
		if ( 100 < byStamina )
		{
			byStamina	= 100;
		}

		appLog.Log( m_pPlayerInfo.m_stPlayerInfoBasic.m_strPlayerName + "            TrainingSelectItem SetStamina : " + byStamina );
		m_lblPlayerStamina.text	= byStamina.ToString() + "%";
	}
}
