/*
 * Fills the general page from the my-team packet. It sets the manager name, or the team name
 * followed by "'s MANAGER" when the name is empty. It also fills the summary rows through
 * TeamInfoMeBasicInfo, the home and away uniforms, and the skill slots. Each skill slot is filled
 * from the base skill table, and the manager attribute of the last skill found decides the
 * attribute icon and name.
 */
using UnityEngine;
using contentsBase;
using appMgr;
using dataCommon;
using utilCommon;

public class TeamInfoMeGeneral : MonoBehaviour
{
    public UISprite CoachPhoteSprite;
    public UILabel CoachNameLabel;
    public TeamInfoMeUniformItem UniformHome;
    public TeamInfoMeUniformItem UniformAway;

    public TeamInfoMeBasicInfo BasicInfo;

    public UISprite StadiumImageSprite;
    public UILabel StadiumLevelLabel;
    public UILabel StadiumDescripttionLabel;

    public GameObject AttributeSkillGroup;
    public UILabel AttributeName;
    public UISprite AttributeIcon;
    public UILabel[] SkiilLevel;
    public UISprite[] SkiilIcon;
    public UISprite[] SkiilBG;

    public GameObject btnGroup;

	public void SetData(CPT_TEAM_UB_RS_TEAMINFO_MY m_recvPacket)
	{
		T_stTeamInfoBasic stBasic = m_recvPacket.m_stTeamInfoDetail.m_stTeamInfoBasic;

		CoachNameLabel.text = stBasic.m_strManagerName;
		if(CoachNameLabel.text.Length <= 0)
		{
			CoachNameLabel.text = string.Format("{0}{1}", stBasic.m_strTeamName, "'s MANAGER");
		}
		
		BasicInfo.SetData(m_recvPacket);
		
		SetUniform(stBasic);
		SetAttributeSkill(m_recvPacket.m_stTeamInfoDetail.m_vecSkill);
	}

public void SetUniform(T_stTeamInfoBasic stBasic)
{
	UniformHome.SetData(stBasic.m_indexUniformHome);
	UniformAway.SetData(stBasic.m_indexUniformAway);
}
public void SetAttributeSkill(packetVector vecAttributeSkill)
{
	hdSkillManagerAttribute pManagerAttribute = null;

	// Slots are indexed by SkiilIcon, so SkiilLevel and SkiilBG need at least as many entries.
	// Slots beyond the packet's skill count are hidden.
	for(int i = 0 ; i < SkiilIcon.Length ; ++i)
	{
		if(i < vecAttributeSkill.Length())
		{
			T_stSkill_Info stSkillInfo = (T_stSkill_Info)vecAttributeSkill[i];

			hdSkill pData 
				= (hdSkill)utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_Skill, stSkillInfo.m_indexSkill);
			// A skill missing from the table leaves that slot as it was, neither filled nor
			// hidden.
			if(null == pData)
				continue;

			pManagerAttribute = (hdSkillManagerAttribute)pData.m_linkManagerAttribute.GetFirstData();

			SkiilIcon[i].spriteName = pData.m_strIcon.ToString();
			// The attribute icon string holds '/'-separated parts. Part 1 names the skill
			// background here, and part 0 names the attribute icon below.
			SkiilBG[i].spriteName = UIDefineInfo.GetParsingString(pManagerAttribute.m_strIcon,'/',1);
			// D2 pads the level to two digits, so level 5 shows as 05.
			SkiilLevel[i].text = string.Format("{0:D2}", stSkillInfo.m_bySkillLevel);
			SkiilLevel[i].gameObject.SetActive(true);
			SkiilIcon[i].gameObject.SetActive(true);
			SkiilBG[i].gameObject.SetActive(true);
		}
		else
		{
			SkiilLevel[i].gameObject.SetActive(false);
			SkiilIcon[i].gameObject.SetActive(false);
			SkiilBG[i].gameObject.SetActive(false);
		}
	}

	// pManagerAttribute keeps the value from the last skill found in the table, so the attribute
	// group shows only when at least one skill resolved.
	bool isDisp = (null != pManagerAttribute);
	
	if(isDisp)
	{
		AttributeIcon.spriteName = UIDefineInfo.GetParsingString(pManagerAttribute.m_strIcon,'/',0);
		AttributeName.text = pManagerAttribute.m_strAttributeName;
	}

	AttributeSkillGroup.SetActive(isDisp);
}
}
