/*
 * Fills one reward cell of the friend-invite popup with the required invite count, an icon and a
 * name label. The icon comes from the uniform or emblem table, looked up by the element's first
 * parameter. Uniform rewards also get base and pattern sprites added beside the label. A quantity
 * badge from the second parameter sits at the icon's lower-right corner and shows only for counts
 * above one.
 */
using UnityEngine;

public class UIPopupFriendInviteEventItem : MonoBehaviour {
	public UILabel InviteCountLabel = null;
	public UILabel EventItemLabel = null;
	public UILabel EventItemCountLabel = null;
	
	public TextureFromBundle EventIconTexture = null;
	
	public void SetData(contentsBase.hdRewardInviteFacebook pRewardInviteFacebook, contentsBase.hdShopGoods pShopGoods, contentsBase.hdShopGoodsElement pShopGoodsElement)
	{
		InviteCountLabel.text = pRewardInviteFacebook.m_nInvitedCount.ToString();
		
		SetIcon(pShopGoods, pShopGoodsElement);

		EventItemLabel.text = SetLabel(pShopGoods, pShopGoodsElement );
	}
	
	/// <summary>
	/// Elements that are not uniforms are looked up in the emblem table, using param1 cast to
	/// ushort as the index.
	/// </summary>
	void SetIcon(contentsBase.hdShopGoods pShopGoods, contentsBase.hdShopGoodsElement pShopGoodsElement)
	{
		UIWidget widget = null;
		bool bUniform = contentsBase.eShopGoodsType.eShopGoodsType_Uniform == pShopGoodsElement.m_eShopGoodsType;
		
		dataCommon.IBaseData baseData = utilCommon.utilSingleTon<contentsBase.theManagerBaseData>.Instance.GetBaseData(bUniform ? contentsBase.TTYPE.eData_Uniform:contentsBase.TTYPE.eData_emblem, (ushort)pShopGoodsElement.m_nParam1);
		string strTextureName = bUniform?((contentsBase.hdUniform)baseData).m_strImg : ((contentsBase.hdEmblem)baseData).m_strImg;
		
		EventIconTexture.m_strTextureName = strTextureName;
		
		EventIconTexture.SetTextureRuntime(strTextureName);
		// Uniform icons start at 240x207 and others at 125x125, before the width cap below.
		float fScaleX = bUniform?240:125;
		float fScaleY = bUniform?207:125;
		EventIconTexture.transform.localScale = new Vector3(fScaleX, fScaleY, EventIconTexture.transform.localScale.z);
		EventIconTexture.m_uiTexture.pivot = UIWidget.Pivot.Center;
		EventIconTexture.transform.localPosition = new Vector3(93, -48, EventIconTexture.transform.localPosition.z);		
		widget = EventIconTexture.m_uiTexture;
		
		if(bUniform)
		{
			SetUniformIcon(baseData.GetIndex());
		}
		
		if(null != widget)
		{
			// Caps the width at 100 and keeps the aspect ratio. A 240x207 uniform icon gets
			// multiple 2.4 and becomes 100x86.25; a 125x125 emblem becomes 100x100.
			if(widget.transform.localScale.x > 100)
			{
				float multiple = widget.transform.localScale.x / 100;
				
				widget.transform.localScale = new Vector3(100, widget.transform.localScale.y / multiple, widget.transform.localScale.z);
			}
		}

		EventIconTexture.gameObject.SetActive(true);
		// Anchors the count label at the icon's right edge, 20 above its bottom, using the capped
		// scale; for example, a 100x100 icon at (93, -48) puts it at (143, -78).
		EventItemCountLabel.transform.localPosition = new Vector3(widget.transform.localPosition.x + widget.transform.localScale.x / 2, widget.transform.localPosition.y - widget.transform.localScale.y / 2 + 20, EventItemCountLabel.transform.localPosition.z);
		EventItemCountLabel.text = string.Format("x{0}",pShopGoodsElement.m_nParam2);
		EventItemCountLabel.gameObject.SetActive(pShopGoodsElement.m_nParam2 > 1);
	}
	
	/// <summary>
	/// Uniform and emblem names come from their tables. Fund shows "$ " followed by the formatted
	/// amount, and cash shows the amount followed by " GOLD". Other types, or a missing table row,
	/// fall back to the goods name.
	/// </summary>
	string SetLabel(contentsBase.hdShopGoods pShopGoods, contentsBase.hdShopGoodsElement pShopGoodsElement)
	{
		switch(pShopGoodsElement.m_eShopGoodsType)
		{
		case contentsBase.eShopGoodsType.eShopGoodsType_Uniform:
			contentsBase.hdUniform pUniformData = (contentsBase.hdUniform)utilCommon.utilSingleTon<contentsBase.theManagerBaseData>.Instance.GetBaseData(contentsBase.TTYPE.eData_Uniform, (ushort)pShopGoodsElement.m_nParam1);
			
			if(null != pUniformData)
			{
				return pUniformData.m_strUniformName;
			}
			break;
		case contentsBase.eShopGoodsType.eShopGoodsType_Emblem:
			contentsBase.hdEmblem pEmblemData = (contentsBase.hdEmblem)utilCommon.utilSingleTon<contentsBase.theManagerBaseData>.Instance.GetBaseData(contentsBase.TTYPE.eData_emblem, (ushort)pShopGoodsElement.m_nParam1);
			
			if(null != pEmblemData)
			{
				return pEmblemData.m_strEmblemName;
			}
			break;
		case contentsBase.eShopGoodsType.eShopGoodsType_Fund:
			return string.Format("$ {0} ",UIDefineInfo.GetUIMoney(pShopGoodsElement.m_nParam1, true));
		case contentsBase.eShopGoodsType.eShopGoodsType_Cash:
			return string.Format("{0} GOLD",UIDefineInfo.GetUIMoney(pShopGoodsElement.m_nParam1, true));
		}

		return pShopGoods.m_strGoodsName;
	}
	
	/// <summary>
	/// Adds base and pattern sprites from the Common atlas to the label's parent, sizes them
	/// pixel-perfect and puts both at (140, -70); nothing is added if the atlas is missing.
	/// </summary>
	void SetUniformIcon(ushort usUniformIndex)
	{
		// 유니폼
		UIAtlas uiAtlas = UIDefineInfo.GetUIAtlas("Common");
		if(null == uiAtlas)
		{
			return;
		}
		
		UISprite baseSprite = NGUITools.AddWidget<UISprite>(EventItemLabel.transform.parent.gameObject);
		baseSprite.name = "spr_Base";
		baseSprite.atlas = uiAtlas;
		UISprite patternSprite = NGUITools.AddWidget<UISprite>(EventItemLabel.transform.parent.gameObject);
		patternSprite.atlas = uiAtlas;
		patternSprite.name = "spr_Pattern";
		
		UIDefineInfo.SetUniformDotPatternSprites(usUniformIndex, baseSprite, patternSprite);
		
		baseSprite.MakePixelPerfect();
		patternSprite.MakePixelPerfect();
		
		baseSprite.transform.localPosition = new Vector3(140, -70, 0);
		patternSprite.transform.localPosition = new Vector3(140, -70, 0);
	}
}
