/*
 * Holds inspector-assigned label and sprite references for one training ability entry.
 */
using UnityEngine;

public class TrainingAbility : MonoBehaviour 
{
	public UILabel m_lblTitle = null;
	public UILabel m_lblValue = null;

	public UISprite m_sprBG = null;

	public UISprite m_sprStatPoint = null;		// 스탯 포인트
	public UISprite m_sprSkillPoint = null;		// 스킬 포인트
}
