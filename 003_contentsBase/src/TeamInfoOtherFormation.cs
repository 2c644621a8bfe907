/*
 * Lays out the other team's squad. Each player card in the response is cloned from a small player
 * prefab and placed on the pitch or on the bench, at the local position of a matching dummy child.
 * Cards with no location are skipped; location values below 26 count as starters, values up to
 * SUB_7 as substitutes, and anything above that is ignored. The two position lookups read the slot
 * number from the dummy's name and fall back to the origin when nothing matches. Once the starting
 * group has children, the method returns before adding cards.
 */
using UnityEngine;

using appCommon;

using appMgr;
using utilCommon;
using contentsBase;

public class TeamInfoOtherFormation : MonoBehaviour {
	
	private const int m_confStartingLocationEnd = 26;

	public UILabel TeamLevelNameLabel;
	public GameObject StartingGroupObject;
	public GameObject SubGroupObject;
	
	public GameObject FormationDummyGroup;
	public GameObject SubtitutionDummuyGroup;
	
	public void SetData(CPT_TEAM_UB_RS_TEAMINFO_OTHER recvPacket)
	{
		T_stTeamInfoDetail MyInfo = null;
		T_stTeamInfoDetail OtherInfo = null;
		
		appDataLogin pDataLogin = utilSingleTon<appDataMgr>.Instance.m_pLoginData;
		
		for(int i=0; i < recvPacket.m_vecTeamInfoDetail.Length(); i++)
		{
			T_stTeamInfoDetail pTeamInfo = (T_stTeamInfoDetail)recvPacket.m_vecTeamInfoDetail[i];

			if(pDataLogin.m_serialTeam == pTeamInfo.m_stTeamInfoBasic.m_serialTeam)
			{
				MyInfo = pTeamInfo;	
			}
			else
			{
				OtherInfo = pTeamInfo;
			}
		}

		// SetPage calls this each time the formation page is shown, so existing starter cards mean
		// the layout is already built.
		if(StartingGroupObject.transform.childCount > 0)
			return;

		for(int i = 0; i < StartingGroupObject.transform.childCount; i++)
		{
			GameObject.DestroyObject(StartingGroupObject.transform.GetChild(i));
		}
		
		for(int i=0; i < recvPacket.m_vecPlayerCardInfo.Length(); i++)
		{
			T_stPlayerCardInfo pCardInfo = (T_stPlayerCardInfo)recvPacket.m_vecPlayerCardInfo[i];


			appLog.Log( UIDefineInfo.GetStringLocalizing(pCardInfo.m_stPlayerInfoBasic.m_strPlayerName) + " " + pCardInfo.m_stPlayerInfoBasic.m_eLocationPlayer);


			if(pCardInfo.m_stPlayerInfoBasic.m_eLocationPlayer == eLocationPlayer.LOC_NONE)
			{
				continue;
			}
			else if((int)pCardInfo.m_stPlayerInfoBasic.m_eLocationPlayer < m_confStartingLocationEnd)
			{
				GameObject PlayerInfoSmallPrefab = (GameObject)Resources.Load("prefabs/obj_PlayerInfoSmall");
				PlayerInfoSmallPrefab = Instantiate(PlayerInfoSmallPrefab) as GameObject;
				// Any UIPanel on the clone is removed, so the card has no panel of its own under
				// the group it is parented to.
				if (null != PlayerInfoSmallPrefab.GetComponent<UIPanel>())
				{
					Destroy(PlayerInfoSmallPrefab.GetComponent<UIPanel>());
				}


				PlayerInfoSmallPrefab.transform.parent = StartingGroupObject.transform;
				// Scale is reset after reparenting so the card keeps its prefab size inside the
				// group.
				PlayerInfoSmallPrefab.transform.localScale = Vector3.one;
				PlayerInfoSmallPrefab.transform.localPosition = GetFormationUIPosition(pCardInfo.m_stPlayerInfoBasic.m_eLocationPlayer);
				// Only z is overridden, set to -1, keeping the slot's x and y.
				PlayerInfoSmallPrefab.transform.localPosition = new Vector3(PlayerInfoSmallPrefab.transform.localPosition.x, PlayerInfoSmallPrefab.transform.localPosition.y, -1.0F);
				PlayerInfoSmallPrefab.GetComponent<PlayerInfoSmall>().SetData(pCardInfo);
				PlayerInfoSmallPrefab.GetComponent<PlayerInfoSmall>().SetFlagPacket(true);
				Collider collider = PlayerInfoSmallPrefab.GetComponent<Collider>();
			}
			else if(pCardInfo.m_stPlayerInfoBasic.m_eLocationPlayer <= eLocationPlayer.SUB_7)
			{
				GameObject PlayerInfoSmallPrefab = (GameObject)Resources.Load("prefabs/obj_PlayerInfoSmall");
				PlayerInfoSmallPrefab = Instantiate(PlayerInfoSmallPrefab) as GameObject;
				
				if (null != PlayerInfoSmallPrefab.GetComponent<UIPanel>())
				{
					Destroy(PlayerInfoSmallPrefab.GetComponent<UIPanel>());
				}
					
				PlayerInfoSmallPrefab.transform.parent = SubGroupObject.transform;
				PlayerInfoSmallPrefab.transform.localScale = Vector3.one;
				PlayerInfoSmallPrefab.transform.localPosition = GetSubtitutionUIPosition(pCardInfo.m_stPlayerInfoBasic.m_eLocationPlayer);
				PlayerInfoSmallPrefab.transform.localPosition = new Vector3(PlayerInfoSmallPrefab.transform.localPosition.x, PlayerInfoSmallPrefab.transform.localPosition.y, -1.0F);
				PlayerInfoSmallPrefab.GetComponent<PlayerInfoSmall>().SetData(pCardInfo);
				PlayerInfoSmallPrefab.GetComponent<PlayerInfoSmall>().SetFlagPacket(true);
				Collider collider = PlayerInfoSmallPrefab.GetComponent<Collider>();
			}
			
		}
	}
	
	public Vector3 GetFormationUIPosition(eLocationPlayer eLocation)
	{
		int nLocationValue = (int)eLocation;
		
		for(int i=0; i < FormationDummyGroup.transform.childCount; i++)
		{
			string strSlotName = FormationDummyGroup.transform.GetChild(i).name;
			// Slot names carry a four-character prefix followed by the location number, so a name
			// ending "12" after those four characters matches location value 12. A non-numeric
			// remainder makes Convert.ToInt32 throw, and a name shorter than four characters makes
			// Substring throw.
			string inputFormationNumberString = strSlotName.Substring( 4, strSlotName.Length - 4);
			if(nLocationValue == System.Convert.ToInt32(inputFormationNumberString))
			{
				return FormationDummyGroup.transform.GetChild(i).localPosition;
			}
		}
		// With no matching slot, the card is left at the group's origin.
		return Vector3.zero;
	}
	
	public Vector3 GetSubtitutionUIPosition(eLocationPlayer eLocation)
	{
		// Bench slots are numbered from 1, so SUB_1 maps to obj_Slot1, the
		// next to obj_Slot2, and so on.
		int nSlotNumber = (int)eLocation - (int)eLocationPlayer.SUB_1;
		nSlotNumber++;
		appLog.LogError("GetSubtitutionUIPosition : " + nSlotNumber);
		for(int i=0; i < SubtitutionDummuyGroup.transform.childCount; i++)
		{
			string strSlotName = SubtitutionDummuyGroup.transform.GetChild(i).name;
			// Children must be named obj_Slot followed by a number; anything else after the prefix
			// makes Convert.ToInt32 throw.
			string inputSubtitutionNumberString = strSlotName.Substring( "obj_Slot".Length, strSlotName.Length - "obj_Slot".Length);
			
			if(nSlotNumber == System.Convert.ToInt32(inputSubtitutionNumberString))
			{
				return SubtitutionDummuyGroup.transform.GetChild(i).localPosition;
			}
		}
		
		return Vector3.zero;
	}
}
