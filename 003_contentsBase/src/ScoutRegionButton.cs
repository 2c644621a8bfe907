/*
 * Builds one region label button on the scout map. SetData looks up the name of a region or a
 * region group from base data, sizes a background sprite to fit that name, and then lays out the
 * bar line, the vertical bar, the marker circle, the labels and the click collider around the
 * anchor m_vPosition. For single regions it also reads live scout data to set m_bFind. The whole
 * layout is derived from sprite scales, so those scales must already be set on the prefab before
 * SetData runs.
 */
using UnityEngine;
using contentsBase;

public class ScoutRegionButton : MonoBehaviour
{
	/// <summary>
	/// Fixed widths for the left head area and the right count area of the background; the name
	/// label is centred in the space between them.
	/// </summary>
	private const float			m_con_fheadWidth 	= 21.0f;
	private const float 		m_con_fCountWidth 	= 77.0f;	
	
	public UILabel				regionNameLabel;
	public UILabel				regionCountLabel;
	public UISprite				regionBar;
	public UISprite 			regionBGSprite;
	public GameObject			regionCircleGroup;
	public UISprite				regionCircle;
	public UISprite				regionBarLine;
    /// <summary>
    /// Anchor point in the parent's space; SetData places the button relative to this, so it must
    /// be set before the call.
    /// </summary>
    public Vector3				m_vPosition;
	/// <summary>
	/// Selects whether SetData reads the region group table or the single region table.
	/// </summary>
	public bool					m_bRegionGroup;
	/// <summary>
	/// Only updated for single regions; for region groups it keeps whatever value it already had.
	/// </summary>
	public bool					m_bFind = true;

	public void SetData(int regoinIdx, int regoinCount, Color color, bool bTopToBottom, float fLineBarHeight, float fButtonX, bool bSortLeft)
	{
		// Clamps the connecting bar to a minimum height of 14.
		if( 14.0f > fLineBarHeight)
			fLineBarHeight = 14.0f;
	
		string strRegionName = string.Empty;
		if(m_bRegionGroup)
		{
			hdScoutRegionGroup hdRegoinGroup = (hdScoutRegionGroup)utilCommon.utilSingleTon<contentsBase.theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_Scout_RegionGroup, (ushort)regoinIdx);
			strRegionName = hdRegoinGroup.m_strRegionGroupName;
		}
		else
		{
			hdScoutRegion hdRegion = (hdScoutRegion)utilCommon.utilSingleTon<contentsBase.theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_Scout_Region, (ushort)regoinIdx);
			strRegionName = hdRegion.m_strRegionName;

			appCommon.appDataScout	 scoutData = utilCommon.utilSingleTon<appMgr.appDataMgr>.Instance.m_pScoutData;


			appLog.LogError("scoutData.m_dicRegion.Count : " + scoutData.m_dicRegion.Count);
			appCommon.dataScoutRegion dataRegion;
			scoutData.m_dicRegion.TryGetValue((ushort)regoinIdx, out dataRegion);
			// True while fewer players have been found than the region holds, and false once the
			// found count equals the total.
			m_bFind = (dataRegion.m_region.m_usFoundPlayerCount == dataRegion.m_region.m_usTotalPlayerCount) ? false : true ;

			appLog.LogError("m_bFind(ScoutRegionButton) : " + m_bFind);
		}
		


		regionNameLabel.text = strRegionName;
		appLog.Log(regionNameLabel.text);
		float fFontPixel			= regionNameLabel.font.size * regionNameLabel.font.pixelSize;
		float fNameLabelWidth		= regionNameLabel.relativeSize.x * fFontPixel;

		float fButtonWidth			= fNameLabelWidth;
		
		regionBGSprite.transform.localScale = new Vector3(fButtonWidth + m_con_fCountWidth, regionBGSprite.transform.localScale.y, regionBGSprite.transform.localScale.z);
		regionBarLine.transform.localScale = new Vector3((fButtonWidth+m_con_fCountWidth )/1.5f,regionBarLine.transform.localScale.y,regionBarLine.transform.localScale.z);
		regionBar.transform.localScale = new Vector3(regionBar.transform.localScale.x, fLineBarHeight, regionBar.transform.localScale.z);
		regionBar.transform.Rotate( (bTopToBottom) ? Vector3.zero : new Vector3(0.0f, 0.0f, 180.0f));
		
		float fButtonTotalWidth 		= regionBGSprite.transform.localScale.x;		
		float fButtonTotalHalfWidth 	= fButtonTotalWidth / 2.0f;

		float fbuttonY				= 0.0f;

		// Top-to-bottom buttons sit above the anchor by bar height + background height − 6 (for
		// example 14 + 40 − 6 = 48); otherwise they sit below it by bar height − 6 (−8).
		fbuttonY =  bTopToBottom ? regionBar.transform.localScale.y + regionBGSprite.transform.localScale.y - 6.0f : -(regionBar.transform.localScale.y - 6.0f);	
		// Subtracting half the total width centres the button horizontally on the anchor.
		this.transform.localPosition 				= new Vector3(m_vPosition.x - fButtonTotalHalfWidth, m_vPosition.y + fbuttonY, m_vPosition.z);
		
		regionBGSprite.transform.localPosition 	= new Vector3(0.0f, 0.0f, 0.0f);
		regionBarLine.transform.localPosition 	= new Vector3(20.0f, -4.3f, 0.0f);		
		
		// A value of −1 means no explicit x was given; otherwise the background's left edge
		// (bSortLeft) or right edge is moved to fButtonX, converted from parent space into this
		// object's local space.
		if( -1 != fButtonX)
		{
			if(bSortLeft)
			{
				regionBGSprite.transform.localPosition 		= new Vector3(fButtonX - this.transform.localPosition.x, regionBGSprite.transform.localPosition.y, regionBGSprite.transform.localPosition.z);
			}
			else
			{
				regionBGSprite.transform.localPosition 		= new Vector3(fButtonX - this.transform.localPosition.x - fButtonTotalWidth, regionBGSprite.transform.localPosition.y, regionBGSprite.transform.localPosition.z);
			}
			Vector3 vStatePosition = regionBGSprite.transform.localPosition;
			vStatePosition.x +=20.0f;
			vStatePosition.y -=4.3f;
			regionBarLine.transform.localPosition 	= vStatePosition;			
		}
		// Name x is background x + 21 + (width − 21 − 77) / 2; for a width of 137 at x 0 that
		// gives 21 + 19.5 = 40.5.
		regionNameLabel.transform.localPosition 	= new Vector3(regionBGSprite.transform.localPosition.x + m_con_fheadWidth + (regionBGSprite.transform.localScale.x - m_con_fheadWidth - m_con_fCountWidth) / 2.0f, regionNameLabel.transform.localPosition.y, regionNameLabel.transform.localPosition.z);
		// The count label sits 33 units in from the background's right edge, for example 137 − 33
		// = 104.
		regionCountLabel.transform.localPosition 	= new Vector3(regionBGSprite.transform.localScale.x + regionBGSprite.transform.localPosition.x - m_con_fheadWidth - 12.0f, regionCountLabel.transform.localPosition.y, regionCountLabel.transform.localPosition.z);
		regionCountLabel.text 						= regoinCount.ToString();
		regionCountLabel.color 						= color;
	
		// Negating the button's y offset puts the circle back at the anchor height, so the marker
		// stays on the map point while the button moves above or below it.
		regionCircleGroup.transform.localPosition 	= new Vector3(fButtonTotalHalfWidth - regionCircle.transform.localScale.x / 2.0f, -(fbuttonY - regionCircle.transform.localScale.y / 2.0f), regionCircleGroup.transform.localPosition.z);
		// When the bar is rotated 180° about z, it is shifted right by its own width so that it
		// covers the same span as the unrotated bar.
		regionBar.transform.localPosition 			= new Vector3((bTopToBottom) ? fButtonTotalHalfWidth - regionBar.transform.localScale.x / 2.0f : fButtonTotalHalfWidth - regionBar.transform.localScale.x / 2.0f + regionBar.transform.localScale.x, (bTopToBottom) ? -regionBGSprite.transform.localScale.y + regionCircle.transform.localScale.y / 2.0f : -regionCircle.transform.localScale.y / 2.0f, regionCircleGroup.transform.localPosition.z);
		
		BoxCollider boxCollider = GetComponent<BoxCollider>();
		// Without a collider the visual layout is still done, and only the hit area is skipped.
		if(null == boxCollider)
			return;

		
		
		if ( -1 != fButtonX)
		{
			if(bSortLeft)
			{
				boxCollider.center = new Vector3(fButtonTotalWidth / 2.0f + fButtonX - this.transform.localPosition.x, -regionBGSprite.transform.localScale.y / 2.0f, boxCollider.center.z );
			}
			else
			{
				boxCollider.center = new Vector3(fButtonTotalWidth / 2.0f - this.transform.localPosition.x / 2.0f, -regionBGSprite.transform.localScale.y / 2.0f, boxCollider.center.z);
			}		
		}
		else
		{
			// With no explicit x, the collider is centred on the background's width and hangs down
			// by half its height.
			boxCollider.center = new Vector3(fButtonTotalWidth / 2.0f, -regionBGSprite.transform.localScale.y / 2.0f, boxCollider.center.z );
		}
		boxCollider.size = new Vector3(fButtonTotalWidth, regionBGSprite.transform.localScale.y, boxCollider.size.z);		
	}

	void Animation()
	{
		
	}
}
