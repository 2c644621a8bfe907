/*
 * Fills one side's team header. With team data it shows every widget and writes the uniform,
 * level, name, emblem and coach name. Given null it hides all the widgets and stops.
 * TeamInfoOtherTop calls it once for each side, passing a flag that says whether the data belongs
 * to the logged-in user's team.
 */
using UnityEngine;
using appCommon;
using contentsBase;

using appMgr;
using utilCommon;

public class TeamInfoOtherBasic : MonoBehaviour {
	public UISprite CoachPictureSprite;
	public UISprite CoachPictureSpriteBG;
	public UISprite CoachSkillSprite;
	public TextureFromBundle TeamUniform;
	public TextureFromBundle TeamUniformSub;
	public UILabel TeamLevelLabel;
	public UISprite TeamNationSprite;
	public UILabel TeamNameLabel;
	public UISprite TeamEmblemSprite;
	public UILabel CoachNameLabel;

	
	public void SetData(bool bIsMyTeamInfo, T_stTeamInfoDetail pTeamInfo)
	{
		// Null means that side had no entry in the response, so the whole block is hidden rather
		// than left showing earlier values.
		bool bIsDataVisible = (pTeamInfo != null);

		CoachPictureSprite.gameObject.SetActive(bIsDataVisible);
		CoachPictureSpriteBG.gameObject.SetActive(bIsDataVisible);
		CoachSkillSprite.gameObject.SetActive(bIsDataVisible);
		TeamUniform.gameObject.SetActive(bIsDataVisible);
		TeamUniformSub.gameObject.SetActive(bIsDataVisible);
		TeamLevelLabel.gameObject.SetActive(bIsDataVisible);
		TeamNationSprite.gameObject.SetActive(bIsDataVisible);
		TeamNameLabel.gameObject.SetActive(bIsDataVisible);
		TeamEmblemSprite.gameObject.SetActive(bIsDataVisible);
		CoachNameLabel.gameObject.SetActive(bIsDataVisible);

		if(bIsDataVisible == false)
		{
			return;
		}

		hdUniform pUniform = UIDefineInfo.GetUniformData(pTeamInfo.m_stTeamInfoBasic.m_indexUniformHome);
		// If no uniform matches the home index, both uniform textures keep whatever they showed
		// before.
		if(null != pUniform)
		{
			UIDefineInfo.SetUniform(pUniform, ref TeamUniform, ref TeamUniformSub);
		}
		
		// The own team puts the slash after the level and the other team puts it before, so level
		// 7 gives "LV 7 /" or "/ LV 7".
		if(bIsMyTeamInfo == true)
		{
			TeamLevelLabel.text = string.Format("LV {0} /", pTeamInfo.m_stTeamInfoBasic.m_byTeamLevel);
		}
		else
		{
			TeamLevelLabel.text = string.Format("/ LV {0}", pTeamInfo.m_stTeamInfoBasic.m_byTeamLevel);
		}
		TeamNameLabel.text = pTeamInfo.m_stTeamInfoBasic.m_strTeamName;
		TeamEmblemSprite.spriteName = UIDefineInfo.GetEmblemImage(pTeamInfo.m_stTeamInfoBasic.m_indexEmblem);
		CoachNameLabel.text = pTeamInfo.m_stTeamInfoBasic.m_strManagerName;
	}
}
