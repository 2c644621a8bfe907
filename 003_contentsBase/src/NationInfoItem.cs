/*
 * Shows one nation's flag and initials as a grid cell. Nations not open for team creation are
 * drawn at half brightness and alpha. Clicking an enabled cell passes its nation row to the popup.
 */
using UnityEngine;
using contentsBase;


public class NationInfoItem : MonoBehaviour
{
	public TextureFromBundle NationFlagTextrue;
	public UILabel NationLabel;
	
	public NationPopup _NationPopup;
	
	private hdNation m_nationData;
	
	public void SetData(hdNation nationData)
	{
		// Kept so OnClick can forward this same row later, so SetData must run before any click.
		this.m_nationData = nationData;
		
		this.NationFlagTextrue.SetTextureRuntime(this.m_nationData.m_strFlagImg);
		this.NationLabel.text = nationData.m_strInitialUI;
		
		if(nationData.m_byIsTeamCreate == 1)
		{
			this.NationFlagTextrue.m_uiTexture.color = new Color(1, 1, 1, 1);
			this.NationLabel.color = new Color(1, 1, 1, 1);
		}
		else
		{
			this.NationFlagTextrue.m_uiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
			this.NationLabel.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		}
	}
	
	
	private void OnClick()
	{
		if(m_nationData.m_byIsTeamCreate == 0)
			return;
		
		this._NationPopup.SendMessage("SetNation", this.m_nationData);
	}
}
