/*
 * Holds my team's detail as received from the server and rebuilds lookups from it. Coach skills
 * are keyed by skill index, history is grouped by the competition's game type, and owned uniforms
 * and emblems are keyed by index. Each InitializeData overload clears only the part it fills, so
 * the detail and the uniform list can arrive in either order. ClearAll resets everything.
 */
using System.Collections.Generic;
using utilDataHouse;
using utilCommon;
using contentsBase;

namespace appCommon
{
	/// <summary>
	/// 내 팀정보 : the team detail from the server, the manager (coach) skills, the competition
	/// history by kind of competition, and the uniforms and emblems the team owns. While the screen
	/// saves, m_usSavePacketNum counts the requests still waiting for their answer.
	/// </summary>
	public class appDataTeamInfoMe : IObject
	{
		public T_stTeamInfoDetailMy						m_stTeamInfoDetailMy	= new T_stTeamInfoDetailMy();
		public CCoachData								m_pCoachData			= new CCoachData();

		public Dictionary<eGameType, CTeamInfoHistory>	m_dicHistory			= new Dictionary<eGameType, CTeamInfoHistory>();
		public Dictionary<ushort, T_stTeam_Uni_Em>		m_dicUniform			= new Dictionary<ushort, T_stTeam_Uni_Em>();
		public Dictionary<ushort, T_stTeam_Uni_Em>		m_dicEmblem				= new Dictionary<ushort, T_stTeam_Uni_Em>();

		/// <summary>
		/// The answer handlers decrement this and close the loading page at zero, so it must equal
		/// the number of save requests sent.
		/// </summary>
		public ushort									m_usSavePacketNum		= 0;
		public bool										m_bIsNewSkill_Point		= false;

		public appDataTeamInfoMe(int nTable, long n64Key) : base(nTable, n64Key)
		{
		}

		public static IObject Allocator(int nTable, long n64Key, object param)
		{
			return new appDataTeamInfoMe(nTable, n64Key);
		}

		public void ClearAll()
		{
			m_stTeamInfoDetailMy = new T_stTeamInfoDetailMy();
			m_pCoachData.ClearAll();
			// These two fields are reset explicitly after ClearAll, whatever ClearAll itself
			// covers.
			m_pCoachData.m_bySkillPoint = 0;
			m_pCoachData.m_phdAttribute = null;

			m_dicHistory.Clear();
			m_dicUniform.Clear();
			m_dicEmblem.Clear();

			m_usSavePacketNum = 0;
			m_bIsNewSkill_Point = false;
		}

		/// <summary>
		/// 팀 상세 : 팀 정보, 감독 스킬, 대회 기록.
		/// </summary>
		public void InitializeData(CPT_TEAM_UB_RS_TEAMINFO_MY packet)
		{
			m_stTeamInfoDetailMy = packet.m_stTeamInfoDetail;
			// A null detail returns before the coach data and history are cleared, so their
			// earlier contents stay.
			if (null == m_stTeamInfoDetailMy)
				return;

			// 감독 스킬
			m_pCoachData.ClearAll();
			// The attribute is then taken from the first skill, in packet order, whose base data
			// links a manager attribute. With no such skill it stays null.
			m_pCoachData.m_phdAttribute = null;
			if (null != m_stTeamInfoDetailMy.m_stTeamInfoBasic)
				m_pCoachData.m_bySkillPoint = m_stTeamInfoDetailMy.m_stTeamInfoBasic.m_bySkillPoint;

			if (null != m_stTeamInfoDetailMy.m_vecSkill)
			{
				for (int i = 0; i < m_stTeamInfoDetailMy.m_vecSkill.Length(); ++i)
				{
					T_stSkill_Info stSkill = m_stTeamInfoDetailMy.m_vecSkill[i] as T_stSkill_Info;
					if (null == stSkill)
						continue;

					CCoachSkillData pSkill = new CCoachSkillData();
					pSkill.m_stSkillInfo = stSkill;
					pSkill.m_phdSkill = utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_Skill, stSkill.m_indexSkill) as hdSkill;
					// A repeated skill index keeps the last entry.
					m_pCoachData.m_dicSkill[stSkill.m_indexSkill] = pSkill;

					// 감독 속성은 스킬의 속성
					if (null == m_pCoachData.m_phdAttribute && null != pSkill.m_phdSkill && null != pSkill.m_phdSkill.m_linkManagerAttribute)
						m_pCoachData.m_phdAttribute = pSkill.m_phdSkill.m_linkManagerAttribute.GetFirstData() as hdSkillManagerAttribute;
				}
			}

			// 대회 기록 (대회 종류별)
			m_dicHistory.Clear();
			if (null != m_stTeamInfoDetailMy.m_vecTeamInfoHistory)
			{
				for (int i = 0; i < m_stTeamInfoDetailMy.m_vecTeamInfoHistory.Length(); ++i)
				{
					T_stTeamInfoHistory stHistory = m_stTeamInfoDetailMy.m_vecTeamInfoHistory[i] as T_stTeamInfoHistory;
					if (null == stHistory)
						continue;

					hdCompetiton pCompetition = utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_Competition, stHistory.m_indexCompetition) as hdCompetiton;
					if (null == pCompetition)
						continue;

					CTeamInfoHistory pHistory;
					// Competitions that share a game type share one CTeamInfoHistory. Entries
					// whose competition lacks base data are dropped.
					if (!m_dicHistory.TryGetValue(pCompetition.m_eGameType, out pHistory))
					{
						pHistory = new CTeamInfoHistory(pCompetition.m_eGameType);
						m_dicHistory.Add(pCompetition.m_eGameType, pHistory);
					}
					pHistory.Add(stHistory);
				}
			}
		}

		/// <summary>
		/// 보유 유니폼과 엠블렘.
		/// </summary>
		public void InitializeData(CPT_TEAM_UB_RS_UNI_EM_LIST packet)
		{
			// Both lists are cleared first, so a null vector leaves the team with none.
			m_dicUniform.Clear();
			m_dicEmblem.Clear();

			if (null == packet.m_vecUniEm)
				return;

			for (int i = 0; i < packet.m_vecUniEm.Length(); ++i)
			{
				T_stTeam_Uni_Em stUniEm = packet.m_vecUniEm[i] as T_stTeam_Uni_Em;
				if (null == stUniEm)
					continue;

				// A nonzero m_isUniform marks a uniform and zero marks an emblem. A repeated index
				// keeps the last entry.
				if (0 != stUniEm.m_isUniform)
					m_dicUniform[stUniEm.m_index_Uni_Em] = stUniEm;
				else
					m_dicEmblem[stUniEm.m_index_Uni_Em] = stUniEm;
			}
		}
	}
}
