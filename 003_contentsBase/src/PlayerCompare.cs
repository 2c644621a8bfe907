/*
 * Shows two players side by side on either an ability tab or a record tab. SetData stores both
 * serials and the goalkeeper flag, fills the ability view and opens that tab. NaviBtnClicked
 * switches tabs through ChangeView. The record view is filled at once only when both players'
 * records are already in the shared record table. Otherwise a request listing the missing serials
 * goes to the lobby server, and RecvRecordPacket has to be called once the reply arrives so the
 * record view can be filled and shown.
 */
using UnityEngine;
using System.Collections.Generic;
using appMgr;
using appCommon;
using contentsBase;
using utilCommon;
using netCommon;

// 선수비교정보 UI..
public class PlayerCompare : MonoBehaviour 
{
	// 컴포넌트..
	public PlayerCompare.ePlayerCompareType		m_ePlayerCompareType = ePlayerCompareType.None;
	public PlayerCompareAbility	 				comPlayerCompareAbility = null;
	public PlayerCompareRecord	 				comPlayerCompareRecord = null;

	/// <summary>
	/// Serials saved by SetData. The record tab later uses them for the cache lookup, the request
	/// and the record view.
	/// </summary>
	private long 					m_n64LeftSerialPlayer = 0;
	private long 					m_n64RightSerialPlayer = 0;
	/// <summary>
	/// Set only from the left player's best position; the right player's position is never checked.
	/// Both views receive this flag.
	/// </summary>
	private bool					m_bGK	= false;

	public enum ePlayerCompareType
	{
		None = 0,
		Ability,
		Record,
	}
	
	/// <summary>
	/// Must run before any tab switch, because the record path reads the serials and flag stored
	/// here. It always ends with the ability tab visible.
	/// </summary>
	public void SetData(T_stPlayerInfo pLeftPlayerData, T_stPlayerInfo pRightPlayerData)
	{
		m_bGK	= UIDefineInfo.ConvertBestPosition( pLeftPlayerData.m_stPosition ) == UIDefineInfo.PositionType.GK;

		m_n64LeftSerialPlayer	= pLeftPlayerData.m_stPlayerInfoBasic.m_serialPlayer;
		m_n64RightSerialPlayer	= pRightPlayerData.m_stPlayerInfoBasic.m_serialPlayer;
		comPlayerCompareAbility.SetData(pLeftPlayerData, pRightPlayerData, m_bGK);
		
		ChangeView(ePlayerCompareType.Ability);
	}


	/// <summary>
	/// Records the requested tab first. When neither record branch shows anything (a request is
	/// pending, or the record table is missing), the ability view stays visible while
	/// m_ePlayerCompareType already says Record.
	/// </summary>
	private	void	ChangeView(	PlayerCompare.ePlayerCompareType		type	)
	{
		m_ePlayerCompareType = type;

		if( type == ePlayerCompareType.Ability )
		{
			comPlayerCompareAbility.gameObject.SetActive( true );
			comPlayerCompareRecord.gameObject.SetActive( false );
		}
		else if( type == ePlayerCompareType.Record )
		{
			//쿼리 안해도 된다고 했으나 일단 해놓는다~
			if(comPlayerCompareRecord.IsInit == false)
			{
				// Both checks run before the decision. Each one also marks an uncached player as
				// requested, as a side effect inside CheckRecordData.
				bool bIsLeftCachingData = CheckRecordData(m_n64LeftSerialPlayer);
				bool bIsRightCachingData = CheckRecordData(m_n64RightSerialPlayer);

				if( bIsLeftCachingData == true && bIsRightCachingData == true )
				{
					comPlayerCompareRecord.SetData(m_n64LeftSerialPlayer, m_n64RightSerialPlayer, m_bGK);

					comPlayerCompareRecord.gameObject.SetActive( true );
					comPlayerCompareAbility.gameObject.SetActive( false );
				}
				else
				{
					//받으면 창 셋팅해야 함
					SendRecordPacket(bIsLeftCachingData, bIsRightCachingData);
				}
			}
			else
			{
				// The record view is already initialised, so it is shown again without a lookup or
				// a request.
				comPlayerCompareRecord.gameObject.SetActive( true );
				comPlayerCompareAbility.gameObject.SetActive( false );
			}
		}
	}

	/// <summary>
	/// Reply path for the request built in SendRecordPacket. It uses the serials and flag saved by
	/// SetData, so it depends on this instance not having been given new players since.
	/// </summary>
	public void	RecvRecordPacket()
	{
		//받으면 창 셋팅해야 함
		comPlayerCompareRecord.SetData(m_n64LeftSerialPlayer, m_n64RightSerialPlayer, m_bGK);

		comPlayerCompareRecord.gameObject.SetActive( true );
		comPlayerCompareAbility.gameObject.SetActive( false );
	}

	/// <summary>
	/// Returns true only when the player already has an entry whose m_IsGetData is true. Any other
	/// existing entry is flagged true, a missing entry is created already flagged, and false is
	/// returned in both cases. If the record table is missing, false is returned with no change.
	/// </summary>
	private bool	CheckRecordData(	long	n64SerialPlayer	)
	{
		appDataRecord		pPlayerRecordData	= (appDataRecord) theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Record, 0);

		//아아, 이럴수가.
		if(pPlayerRecordData == null)
		{
			appLog.LogError("pPlayerRecordData 정보가 없습니다.");
			return false;
		}

		//캐싱 확인..
		if(pPlayerRecordData.m_dicPlayerRecord.ContainsKey(n64SerialPlayer))
		{
			if(pPlayerRecordData.m_dicPlayerRecord[n64SerialPlayer].m_IsGetData)
			{
				appLog.LogWarning("이미 정보받은애야~");
				return true;
			}
			else
			{
				pPlayerRecordData.m_dicPlayerRecord[n64SerialPlayer].m_IsGetData = true;
			}
		}
		else
		{
			appCommon.PlayerInfoRecord	t_sPlayerInfoRecord = new appCommon.PlayerInfoRecord();
			t_sPlayerInfoRecord.m_IsGetData = true;
			pPlayerRecordData.m_dicPlayerRecord.Add(n64SerialPlayer, t_sPlayerInfoRecord);
		}

		return false;
	}

	/// <summary>
	/// Each false argument adds that side to the request, e.g. (true, false) requests only the
	/// right serial. A missing record table or login table stops the method before anything is
	/// sent.
	/// </summary>
	private void	SendRecordPacket(	bool		IsLeft,
										bool		IsRight	)
	{
		appDataRecord		pPlayerRecordData	= (appDataRecord) theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Record, 0);

		//아아, 이럴수가.
		if(pPlayerRecordData == null)
		{
			appLog.LogError("pPlayerRecordData 정보가 없습니다.");
			return;
		}

		appLog.Log("IsLeft : " + IsLeft + "  IsRight : " + IsRight);

		// ChangeView never calls this with both sides cached, so this guard only matters for other
		// callers.
		if(IsLeft && IsRight)
			return;

		//로딩 창
		UIDefineInfo.AddLoadingPage(5f);

		// With both sides missing, the document comes out as <root><ARRAY_PLAYER><P sp="left"/><P
		// sp="right"/></ARRAY_PLAYER></root>, where sp holds the serial number.
		System.Xml.XmlDocument t_doc = new System.Xml.XmlDocument();

		// root 노드 추가
		System.Xml.XmlNode		t_root = t_doc.CreateElement(string.Empty, "root", string.Empty);
		t_doc.AppendChild(t_root);

		// parnet 노드 추가(..)
		System.Xml.XmlElement	t_eleParent	= t_doc.CreateElement(string.Empty, "ARRAY_PLAYER", string.Empty);

		//왼쪽 넣어
		if(IsLeft == false)
		{
			System.Xml.XmlElement child = t_doc.CreateElement("P");
			t_eleParent.AppendChild(child); 
			child.SetAttribute("sp", m_n64LeftSerialPlayer.ToString() );
			t_doc.DocumentElement.AppendChild(t_eleParent);
			
			// The entry that CheckRecordData just flagged is dropped again, so after sending, that
			// player has no cached entry.
			pPlayerRecordData.m_dicPlayerRecord.Remove(m_n64LeftSerialPlayer);
		}

		//오른쪽 넣어
		if(IsRight == false)
		{
			System.Xml.XmlElement child = t_doc.CreateElement("P");
			t_eleParent.AppendChild(child); 
			child.SetAttribute("sp", m_n64RightSerialPlayer.ToString() );
			// The element was already appended in the left branch, and appending it again moves it
			// rather than copying it, so the document still has one ARRAY_PLAYER.
			t_doc.DocumentElement.AppendChild(t_eleParent);
			
			pPlayerRecordData.m_dicPlayerRecord.Remove(m_n64RightSerialPlayer);
		}

		string		strXml	= string.Empty;

		using (System.IO.StringWriter sw = new System.IO.StringWriter()) 
		{
			using (System.Xml.XmlWriter xw = System.Xml.XmlWriter.Create(sw))
			{
				t_doc.WriteTo(xw);
				xw.Flush();
				
				// Read after Flush so the buffered writer output has reached the StringWriter.
				strXml = sw.GetStringBuilder().ToString(); 
			}
		}

		appLog.LogWarning(strXml);

		appDataLogin		t_pAppDataLogin	= (appDataLogin)theManagerThirdParty.Instance.DataHouse.GetObject((int)eTableData.eTable_Login, 0);
		if (t_pAppDataLogin == null)
		{
			appLog.LogError("CLoadSceneTeamLineUp::ChangeScene() 로그인서버 정보 가져오기 실패");
			return;
		}

		appLog.Log("CPT_STATISTICS_UB_RQ_PLAYER_RECORD 패킷 생성(선수검색)  ");
		
		CPT_STATISTICS_UB_RQ_PLAYER_RECORD packet = new CPT_STATISTICS_UB_RQ_PLAYER_RECORD();
		// Routed by the logged-in user's serial from the login table.
		packet.m_keyRoute = t_pAppDataLogin.m_serialUser;
		packet.m_xmlPlayers = strXml;
		packet.m_byIsCurrentSeason = 0;

		theAppMain.Instance.m_client.Send2Server(packet, SERVER_TYPE.SERVER_Lobby, 0);
	}

	public void NaviBtnClicked(int index)
	{	
		appLog.Log("NaviBtnClicked !! : " + index);

		// Index 0 is the ability tab; every other index opens the record tab.
		if( index == 0 )
		{
			ChangeView(ePlayerCompareType.Ability);
		}
		else
		{
			ChangeView(ePlayerCompareType.Record);
		}
	}
}
