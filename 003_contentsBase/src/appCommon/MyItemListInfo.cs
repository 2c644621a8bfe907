using contentsBase;

namespace appCommon
{
	/// <summary>
	/// An item the team owns: the item row of the table, the owned amount from the server, and
	/// (for coach items) the skill group it serves.
	/// </summary>
	public class MyItemListInfo
	{
		public hdItem				m_hdItem;
		public T_stItem				m_tItem;
		public eSkillLoadingGroup	m_eLoadingGroup	= eSkillLoadingGroup.eSkillLoadingGroup_Invalid;
	}
}
