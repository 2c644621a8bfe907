/*
 * Splits the other-team response by comparing each entry's team serial with the login serial, then
 * hands the whole packet to the comparison list and each side to its header. A side with no entry
 * is passed as null, which hides that header. If several entries don't match, the last one is
 * used.
 */
using UnityEngine;

using appCommon;

using appMgr;
using utilCommon;
using contentsBase;
public class TeamInfoOtherCompare : MonoBehaviour {
	public TeamInfoOtherCompareList ComparteList;
	public TeamInfoOtherTop MyTeamInfo;
	public TeamInfoOtherTop OtherTeamInfo;
	
	public void SetData(CPT_TEAM_UB_RS_TEAMINFO_OTHER recvPacket)
	{
		ComparteList.SetData(recvPacket);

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

		MyTeamInfo.SetData(true, MyInfo);
		OtherTeamInfo.SetData(false, OtherInfo);
	}
}
