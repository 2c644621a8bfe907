/*
 * Holds the widgets of one achievement row. Start drops the texture's material, and Update moves
 * both image widgets back to fixed local positions whenever the sprite's x position differs from
 * 7.
 */
using UnityEngine;

public class GPGUIAchievementItem : UnityEngine.MonoBehaviour
{
	public UILabel m_ulTitle;
	public UILabel m_ulDesc;
	public UILabel m_ulXP;
	public UISprite m_spAchievementImg;
	public UITexture m_texAchievementImg;
	public UISprite m_spSuccess;

	public bool m_flagCompleted;
	
	void Start()
	{
		m_texAchievementImg.material = null;
	}
	
	void Update()
	{
		if (m_spAchievementImg.transform.localPosition.x != 7)
		{
			m_spAchievementImg.transform.localPosition = new Vector3(7, -47, 14);
			m_texAchievementImg.transform.localPosition = new Vector3(7, -47, -5);
		}
	}
}
