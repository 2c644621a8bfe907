using contentsBase;

/// <summary>
/// Coach skills (hdSkill indexes) that the coach screens put in their slots. As CoachPlayer does
/// with eSkillSlot, a skill's index is the slot it serves: the scout screen sends its three slots
/// as find rate, cost and information (ScoutUI), and the trade screen's slot is the tryout
/// (trial) rate.
/// </summary>
public class ESkill
{
	public enum SkillType
	{
		Region_Information			= eSkillSlot.eSkillSlot_Scout_ExtendedFindRate,	// 스카우트 발견 확률
		Region_Time					= eSkillSlot.eSkillSlot_Scout_Cost,				// 스카우트 비용 절약
		PowerPlay_StaminaRecovery	= eSkillSlot.eSkillSlot_Scout_Information,		// 스카우트 신뢰도
		Tryout_TalentLimit			= eSkillSlot.eSkillSlot_Trial_ExtendedRate,		// 트라이아웃 확률
		Shop_ProductDiscount		= eSkillSlot.eSkillSlot_Trial_Cost,				// 트라이아웃 비용 할인
	}
}
