/*
 * Fills the team-info summary rows from the CPT_TEAM_UB_RS_TEAMINFO_MY packet. Each row gets a
 * key-string title, a value text and a star count, and a positive star count hides the text in
 * favour of stars. The creation date is joined as year-month-day without zero padding, so month 3
 * and day 9 appear as 3 and 9.
 */
using UnityEngine;
using contentsBase;
using appMgr;
using dataCommon;
using utilCommon;

public class TeamInfoMeBasicInfo : MonoBehaviour
{
    public TeamInfoMeBasicInfoItem Item_Create;
    public TeamInfoMeBasicInfoItem Item_League;
    public TeamInfoMeBasicInfoItem Item_Players;
    public TeamInfoMeBasicInfoItem Item_Buildings;
    public TeamInfoMeBasicInfoItem Item_Supporters;
	
	public void SetData(CPT_TEAM_UB_RS_TEAMINFO_MY recvPacket)
	{
		Item_Create.SetData("$KeyString:UI_TeamInformation_info_6", 
			string.Format("{0}-{1}-{2}", recvPacket.m_stTeamInfoDetail.m_dateCreateDate.GetnYear(), 
				recvPacket.m_stTeamInfoDetail.m_dateCreateDate.GetnMonth(), 
				recvPacket.m_stTeamInfoDetail.m_dateCreateDate.GetnDay()),
			0);
		Item_League.SetData("$KeyString:UI_TeamInformation_info_7", 
			string.Format("{0} LV.{1}-{2}", "$KeyString:Competition_1", 
				recvPacket.m_stTeamInfoDetail.m_stTeamInfoBasic.m_byRegularLeagueLevel,
				recvPacket.m_stTeamInfoDetail.m_stTeamInfoBasic.m_nRegularLeagueNode),0);
		// Random.Range with int bounds excludes the upper bound, so this row shows 1 to 9 stars
		// and its empty text is hidden.
		Item_Buildings.SetData("$KeyString:UI_TeamInformation_info_9",string.Empty,Random.Range(1,10));
		Item_Supporters.SetData("$KeyString:UI_TeamInformation_info_10",
			recvPacket.m_stTeamInfoDetail.m_stTeamInfoBasic.m_nSupporterCount.ToString(),0);
	}
}
