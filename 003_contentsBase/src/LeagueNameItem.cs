/*
 * Plain holder pairing a UITexture with an image URL; the two bool constructor parameters are not
 * stored.
 */
using UnityEngine;

public class LeagueNameItem
{
    public UITexture m_uiImageTexture;
    public string m_strURL = string.Empty;
	
	public LeagueNameItem( UITexture uiImageTexture, string strURL, bool bComplete = false, bool bSuccess = false )
    {
		m_uiImageTexture = uiImageTexture;
        m_strURL = strURL;
	}
}
