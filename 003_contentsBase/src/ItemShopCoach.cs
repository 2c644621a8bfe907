/*
 * Builds a grid of coach shop tiles from shop display rows. SetListItems sorts the rows by display
 * order and collects the linked goods whose sell window contains now. It then clones a template
 * tile for each goods and fills in its price, discount, icon, text, bonus and payment look.
 * ClearScroll destroys the previous clones first, so each call replaces the grid. On Start,
 * DrawItemList sizes the drag collider over the list area once, and ItemTypeCheck loads and scales
 * each tile's icon by goods type.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using appMgr;
using appCommon;
using contentsBase;
using dataCommon;

public class ItemShopCoach : MonoBehaviour
{
	private const float m_con_fItemSpaceHeight		= 441f;				///< 아이템 하나 세로 크기
	private const float m_con_fItemStartPosY		= -132f;			///< 아이템 시작 Y 좌표
	public UIPanel m_pnlScroll;							///< 이벤트가 붙은 panel													
	public UIDraggablePanel m_dbpScroll;				///< 이를 붙인 대상
	public UIDragPanelContents m_dbcScrollItem;			///< 스크롤 콘텐츠
	/// <summary>
	/// Tiles cloned by SetListItems, indexed by display row; null before the first fill and after
	/// ClearScroll.
	/// </summary>
	private List<ItemShopCoachItem> m_pScrollItem;
	/// <summary>
	/// Resized once in DrawItemList to span the virtual screen width and the list height.
	/// </summary>
	public BoxCollider DragBoxCollider;

	/// <summary>
	/// Columns per row used by DrawItemList; with 3, six items make 6 / 3 = 2 rows in integer
	/// division.
	/// </summary>
	private int	m_iExpectedHorizontalItemCount	= 3;


	// Use this for initialization
	void Start() 
	{
		// Runs only when the component starts, so later calls to SetListItems do not change the
		// collider size.
		DrawItemList();
	}

	/// <summary>
	/// Rebuilds the grid from ltData. The list is sorted in place, so the caller's list order
	/// changes. Null or empty input leaves an empty grid with m_pScrollItem null.
	/// </summary>
	public void SetListItems(List<hdShopGoodsDisplay> ltData)
	{
		// Clears the old tiles before any check, so even null or empty input clears the grid.
		ClearScroll();
		
		if (ltData==null)
			return;
		
		if (ltData.Count <= 0)
			return;

		hdShopGoodsDisplay hdtemp = new hdShopGoodsDisplay();

		// Main data converts stored dates to local time; team data supplies the league level
		// checked for each tile.
		appDataMain dataMain = utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Main, 0) as appDataMain;
		appDataTeamBasic dataTeam = utilCommon.utilSingleTon<netCommon.theManagerThirdParty>.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_TeamBasic, 0) as appDataTeamBasic;

		// One snapshot of the current time is used for every sell and discount window check below,
		// so all tiles are judged against the same moment.
		DateTime dtamNow = DateTime.Now;
		T_MINIDATETIME minDateTimeNow;
		T_MINIDATETIME.Datetime2Minidate(ref dtamNow, out minDateTimeNow);
		
		//sort 하기(리스트)
		for(int i = 0; i < ltData.Count-1; i++)
		{
			for(int j = i+1; j < ltData.Count; j++)
			{
				if(ltData[i].m_nDisplayOrder > ltData[j].m_nDisplayOrder)
				{
					hdtemp = ltData[i];
					ltData[i] = ltData[j];
					ltData[j] = hdtemp;
				}
			}
		}

		// Goods whose sell window contains now, in sorted display order and then link order; the
		// tile loop reads them by row index.
		List<hdShopGoods> ltDataReal = new List<hdShopGoods>();
		
		for (int i = 0; i < ltData.Count; i++)
		{
			List<IBaseData> pList = ltData[i].m_linkShopGoods.GetLinked();
			
			foreach (IBaseData pData in pList)
			{
				// The whole shop goods table is scanned for each linked entry, and goods are
				// matched by index.
				dataLinkBase shopTable = utilCommon.utilSingleTon<theManagerBaseData>.Instance.GetTableData(TTYPE.eData_Shop_Goods);
				List<IBaseData> pListitem = shopTable.GetLinked();
				
				foreach (IBaseData itemData in pListitem)
				{
					hdShopGoods hdGoods = (hdShopGoods)itemData;
					
					if (hdGoods.GetIndex() == pData.GetIndex())
					{
						T_MINIDATETIME minimal_start = dataMain.GetLocalMinidate(hdGoods.m_dateSellBegin);
						T_MINIDATETIME minimal_end = dataMain.GetLocalMinidate(hdGoods.m_dateSellEnd);
						// Both window ends are inclusive; goods outside the window are left out of
						// ltDataReal.
						if (minimal_start <= minDateTimeNow && minimal_end >= minDateTimeNow)
						{
							ltDataReal.Add(hdGoods);
						}
					}
				}
			}
		}
	
		m_pScrollItem = new List<ItemShopCoachItem>();
		
		// The template is activated so its clones start active; it is hidden again after the loop.
		m_dbcScrollItem.gameObject.SetActive(true);
		for (int i = 0; i < ltData.Count; i++)
		{
			List<IBaseData> pList = ltData[i].m_linkShopGoods.GetLinked();
			
			foreach (IBaseData pData in pList)
			{
				// hdGoods is looked up directly by the linked index, without the sell window
				// filter. Name, description, bonus money, league limits and payment type below
				// come from it, while prices and flags come from ltDataReal.
				hdShopGoods hdGoods = (hdShopGoods)utilCommon.utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_Shop_Goods, pData.GetIndex());
										
				float fItemSpaceWidth = 310;
				
				// Three columns 310 apart and rows 450 apart, measured from the template position;
				// (i + 3) % 3 equals i % 3 here. Example: i = 4 gives column 1 and row 1, so x =
				// template x + 310 and y = template y - 450.
				float x = (m_dbcScrollItem.transform.localPosition.x + (((i + 3) % 3) * fItemSpaceWidth));
				float y = (m_dbcScrollItem.transform.localPosition.y - ((i / 3) * 450));
				
				// NGUITools.AddChild instantiates the template under the draggable panel's object.
				// The tile is then placed, given the template's layer and named item_0000,
				// item_0001 and so on.
				m_pScrollItem.Add(NGUITools.AddChild(m_dbpScroll.gameObject, m_dbcScrollItem.gameObject).GetComponent<ItemShopCoachItem>());
				m_pScrollItem[i].transform.localPosition = new Vector3(x, y, m_dbcScrollItem.transform.localPosition.z);
				m_pScrollItem[i].gameObject.layer		= m_dbcScrollItem.gameObject.layer;
				m_pScrollItem[i].name					= string.Format("item_{0:D4}",	i);
				m_pScrollItem[i].m_hdItemData = ltDataReal[i];

				// The Hot and New badges follow their byte flags: zero hides a badge and any other
				// value shows it.
				if (ltDataReal[i].m_byIsHot == 0)
					m_pScrollItem[i].m_sprHot.gameObject.SetActive(false);
				else
					m_pScrollItem[i].m_sprHot.gameObject.SetActive(true);

				if (ltDataReal[i].m_byIsNewArrived == 0)
					m_pScrollItem[i].m_sprNew.gameObject.SetActive(false);
				else
					m_pScrollItem[i].m_sprNew.gameObject.SetActive(true);

				bool bCheck = false;

				T_MINIDATETIME discount_begin = dataMain.GetLocalMinidate(ltDataReal[i].m_dateDiscountBegin);
				T_MINIDATETIME discount_end = dataMain.GetLocalMinidate(ltDataReal[i].m_dateDiscountEnd);

				// The discount window is also inclusive at both ends. Inside it, the tile shows
				// the sale button with the rate and the original and discounted prices; otherwise
				// it shows only the regular button with the original price.
				if (discount_begin <= minDateTimeNow && discount_end >= minDateTimeNow)
				{
					bCheck = true;
				}
				

				if (bCheck)
				{
					m_pScrollItem[i].m_ibtNotSaleIbtn.gameObject.SetActive(false);
					m_pScrollItem[i].m_sprNotSaleIbtnBg.gameObject.SetActive(false);
					m_pScrollItem[i].m_lblSale.gameObject.SetActive(true);
					// Example: a rate of 20 shows as 20%.
					m_pScrollItem[i].m_lblSale.text = ltDataReal[i].m_byRateDiscount.ToString() + "%";
					m_pScrollItem[i].m_ibtSaleIbtn.gameObject.SetActive(true);
					m_pScrollItem[i].m_lblSaleIbtnOrgSum.text = ltDataReal[i].m_fPriceOrgin.ToString();
					m_pScrollItem[i].m_sprSaleIbtnOrgIcon.gameObject.SetActive(true);
					
					m_pScrollItem[i].m_lblSaleIbtnSum.text = ltDataReal[i].m_fPriceDiscount.ToString();
					m_pScrollItem[i].m_sprSaleIbtnIcon.gameObject.SetActive(true);
					
					
				
					
				}
				
				else
				{
					m_pScrollItem[i].m_ibtSaleIbtn.gameObject.SetActive(false);
					m_pScrollItem[i].m_sprSaleIbtnBg.gameObject.SetActive(false);
					m_pScrollItem[i].m_sprSale.gameObject.SetActive(false);
					m_pScrollItem[i].m_lblSale.gameObject.SetActive(false);
					
					
					m_pScrollItem[i].m_ibtNotSaleIbtn.gameObject.SetActive(true);
					m_pScrollItem[i].m_lblNotSaleIbtnSum.text = ltDataReal[i].m_fPriceOrgin.ToString();
					
				}
				
				// Scans every goods element row and acts on those whose linked goods include this
				// tile's goods index.
				dataLinkBase pElement = utilCommon.utilSingleTon<theManagerBaseData>.Instance.GetTableData(TTYPE.eData_Shop_GoodsElement);
				List<IBaseData> pListElement = pElement.GetLinked();
				string strString = string.Empty;
				
				foreach (IBaseData pData_ele in pListElement)
				{
					hdShopGoodsElement hdElement = (hdShopGoodsElement)pData_ele;
					List<IBaseData> pListitem = hdElement.m_linkShopGoods.GetLinked();
					
					foreach (IBaseData pData_item in pListitem)
					{
						if (pData_item.GetIndex() == ltDataReal[i].GetIndex())
						{
							//sprite 출력
							ItemTypeCheck(ref m_pScrollItem[i].m_tfbItemIcon, hdElement.m_eShopGoodsType, ltDataReal[i].m_strIcon);
							
							// A zero m_nParam2 is shown as quantity 1; otherwise the value is
							// shown, e.g. 5 gives x 5 after the localized prefix.
							if (hdElement.m_nParam2 == 0)
							{
								m_pScrollItem[i].m_lblItemCount.gameObject.SetActive(true);
								m_pScrollItem[i].m_lblItemCount.text = UIDefineInfo.GetStringLocalizing("$KeyString:UI_Shop_menu_2")+" x 1";	
							}
							else
							{
								m_pScrollItem[i].m_lblItemCount.gameObject.SetActive(true);
								m_pScrollItem[i].m_lblItemCount.text = UIDefineInfo.GetStringLocalizing("$KeyString:UI_Shop_menu_2")+" x "+ hdElement.m_nParam2;	
							}
							
							if (hdElement.m_eShopGoodsType == eShopGoodsType.eShopGoodsType_Item)
							{
								// Item goods build their second line from the localized
								// description; when GetStringItemEffect returns an effect string,
								// that string fills the description's format placeholder.
								strString = ItemShopNH.GetStringItemEffect(hdElement);
								m_pScrollItem[i].m_lblItemDesc1.text = hdGoods.m_strGoodsName;
								
								if (string.Empty == strString)
								{
									m_pScrollItem[i].m_lblItemDesc2.text = UIDefineInfo.GetStringLocalizing(ltDataReal[i].m_strDesc);
								}
								else
								{
									m_pScrollItem[i].m_lblItemDesc2.text = string.Format(UIDefineInfo.GetStringLocalizing(ltDataReal[i].m_strDesc), strString);	
								}
								
							}
							else if (hdElement.m_eShopGoodsType == eShopGoodsType.eShopGoodsType_Emblem)
							{
								m_pScrollItem[i].m_lblItemDesc1.text = hdGoods.m_strGoodsName;
								m_pScrollItem[i].m_lblItemDesc2.text = hdGoods.m_strDesc;
							}
							else if (hdElement.m_eShopGoodsType == eShopGoodsType.eShopGoodsType_Uniform)
							{
								m_pScrollItem[i].m_lblItemDesc1.text = hdGoods.m_strGoodsName;
								m_pScrollItem[i].m_lblItemDesc2.text = hdGoods.m_strDesc;
							}
							else if (hdElement.m_eShopGoodsType == eShopGoodsType.eShopGoodsType_Cash)
							{
								m_pScrollItem[i].m_lblItemDesc1.text = hdGoods.m_strGoodsName;
								m_pScrollItem[i].m_lblItemDesc2.text = hdGoods.m_strDesc;
							}
							//선수 랜덤뽑기
							else if (hdElement.m_eShopGoodsType == eShopGoodsType.eShopGoodsType_RandomPlayer)
							{
								// Random player goods format their localized name and description
								// with the value 1.
								m_pScrollItem[i].m_lblItemDesc1.text = string.Format(UIDefineInfo.GetStringLocalizing(ltDataReal[i].m_strGoodsName), 1);
								
								// The literal text null in the description hides the second line.
								if (hdGoods.m_strDesc == "null")
								{
									m_pScrollItem[i].m_lblItemDesc2.text = string.Empty;
									m_pScrollItem[i].m_lblItemDesc2.gameObject.SetActive(false);
								}
								else
								{
									m_pScrollItem[i].m_lblItemDesc2.text = string.Format(UIDefineInfo.GetStringLocalizing(ltDataReal[i].m_strDesc), 1);
								}
								
							}
						}
					}
					
					//bonus gold가 없을 시에 보여 주는 부분
					if (hdGoods.m_nBonudGameMoney == 0)
					{
						// Runs once per element row scanned and depends only on hdGoods. With no
						// bonus money, the bonus widgets are hidden and the count label moves down
						// to the bonus text's height.
						m_pScrollItem[i].m_lblBonusText.gameObject.SetActive(false);
						m_pScrollItem[i].m_lblItemGetMoney.gameObject.SetActive(false);
						m_pScrollItem[i].m_lblItemGetMoneyIcon.gameObject.SetActive(false);
						
						//아이템 개수 설명 y축을 내려 줌
						m_pScrollItem[i].m_lblItemCount.transform.localPosition = new Vector3(m_pScrollItem[i].m_lblItemCount.transform.localPosition.x,
						                                                                      m_pScrollItem[i].m_lblBonusText.transform.localPosition.y,
						                                                                      m_pScrollItem[i].m_lblItemCount.transform.localPosition.z);
					}
					else //bonus gold가 있을 시에 보여 주는 부분
					{
						m_pScrollItem[i].m_lblItemGetMoney.gameObject.SetActive(true);
						m_pScrollItem[i].m_lblItemGetMoneyIcon.gameObject.SetActive(true);
						m_pScrollItem[i].m_lblBonusText.gameObject.SetActive(true);
						m_pScrollItem[i].m_lblBonusText.text = UIDefineInfo.GetStringLocalizing("$KeyString:UI_Shop_menu_1") + " + ";
						
						
						// The coin icon is placed 5 units right of the bonus text's rendered width
						// (relativeSize.x times scale.x), and the money label 5 units right of the
						// icon's x scale. Example: text at x 10 with width 60 puts the icon at 75.
						Vector2 Size = m_pScrollItem[i].m_lblBonusText.relativeSize;
						int fontSize = m_pScrollItem[i].m_lblBonusText.font.size;
						float outlineWidth = (Size.x * m_pScrollItem[i].m_lblBonusText.transform.localScale.x);
						
						m_pScrollItem[i].m_lblItemGetMoneyIcon.transform.localPosition = new Vector3(m_pScrollItem[i].m_lblBonusText.transform.localPosition.x + outlineWidth + 5.0f,
						                                                                           m_pScrollItem[i].m_lblItemGetMoneyIcon.transform.localPosition.y,
						                                                                           m_pScrollItem[i].m_lblItemGetMoneyIcon.transform.localPosition.z);
						
						// The ###,##0 format groups thousands and keeps at least one digit: 12345
						// shows as 12,345 where commas group digits, and 0 shows as 0.
						m_pScrollItem[i].m_lblItemGetMoney.text = hdGoods.m_nBonudGameMoney.ToString("###,##0");
						m_pScrollItem[i].m_lblItemGetMoney.transform.localPosition = new Vector3(m_pScrollItem[i].m_lblItemGetMoneyIcon.transform.localPosition.x + m_pScrollItem[i].m_lblItemGetMoneyIcon.transform.localScale.x + 5.0f,
						                                                                      m_pScrollItem[i].m_lblItemGetMoney.transform.localPosition.y,
						                                                                      m_pScrollItem[i].m_lblItemGetMoney.transform.localPosition.z);
					}
					
				}
			
				// If the team's regular league level lies outside the goods' min..max range, both
				// buy buttons, their backgrounds and sprBtnBG are hidden.
				if (hdGoods.m_byMinLeagueLevelLimit > dataTeam.m_stTeamBasic.m_byRegularLeagueLevel || hdGoods.m_byMaxLeagueLevelLimit < dataTeam.m_stTeamBasic.m_byRegularLeagueLevel)
				{
					m_pScrollItem[i].m_ibtNotSaleIbtn.gameObject.SetActive(false);
					m_pScrollItem[i].m_ibtSaleIbtn.gameObject.SetActive(false);
					m_pScrollItem[i].m_sprNotSaleIbtnBg.gameObject.SetActive(false);
					m_pScrollItem[i].m_sprSaleIbtnBg.gameObject.SetActive(false);
					
					m_pScrollItem[i].sprBtnBG.gameObject.SetActive(false);
				}
			
				 // Sets icon sprites and price colors by payment type. Real money only recolors
				 // the regular price label green and leaves the icons unchanged.
				 switch (hdGoods.m_ePaymentType)
				{
				case ePaymentType.ePaymentType_RealMoney:
					m_pScrollItem[i].m_lblNotSaleIbtnSum.color = new Color32(79, 187, 7, 255);
					
					break;
				case ePaymentType.ePaymentType_Cash:
					m_pScrollItem[i].m_sprSaleIbtnIcon.spriteName ="Results_icon_cash" ;
					m_pScrollItem[i].m_sprNotSaleIbtnIcon.spriteName = "Results_icon_cash" ;
					m_pScrollItem[i].m_lblNotSaleIbtnSum.color = new Color(255, 203, 0);
					m_pScrollItem[i].m_lblSaleIbtnOrgSum.color = new Color(255, 203, 0);
					m_pScrollItem[i].m_lblSaleIbtnSum.color = new Color(255, 203, 0);
					break;
				case ePaymentType.ePaymentType_GameMoney:
					m_pScrollItem[i].m_sprSaleIbtnIcon.spriteName = "Results_icon_rmoney" ;
					m_pScrollItem[i].m_sprNotSaleIbtnIcon.spriteName = "Results_icon_rmoney";
					m_pScrollItem[i].m_lblNotSaleIbtnSum.color = new Color(255, 255, 255);
					m_pScrollItem[i].m_lblSaleIbtnOrgSum.color = new Color(255, 255, 255);
					m_pScrollItem[i].m_lblSaleIbtnSum.color = new Color(255, 255, 255);
					
					break;
				case ePaymentType.ePaymentType_FriendPoint:
					m_pScrollItem[i].m_sprSaleIbtnIcon.spriteName = "Results_icon_friendship";
					m_pScrollItem[i].m_sprNotSaleIbtnIcon.spriteName = "Results_icon_friendship";
					m_pScrollItem[i].m_lblNotSaleIbtnSum.color = new Color(255, 255, 255);
					m_pScrollItem[i].m_lblSaleIbtnOrgSum.color = new Color(255, 255, 255);
					m_pScrollItem[i].m_lblSaleIbtnSum.color = new Color(255, 255, 255);
					
					break;
				}

			}
		}
		
		// The template is hidden again so only the clones show.
		m_dbcScrollItem.gameObject.SetActive(false);
	}

	/// <summary>
	/// Walks backward so removing an entry does not shift the ones still to visit. Ends with
	/// m_pScrollItem null whether or not there were tiles.
	/// </summary>
	public void ClearScroll()
	{
		if (m_pScrollItem != null && m_pScrollItem.Count > 0)
		{
			for (int i = m_pScrollItem.Count - 1; i >= 0; --i)
			{
				NGUITools.Destroy(m_pScrollItem[i].gameObject);
				m_pScrollItem.Remove(m_pScrollItem[i]);
			}

			m_pScrollItem.Clear();
		}
		m_pScrollItem = null;
	}
	

	/// <summary>
	/// Shows the icon, loads its texture by name and scales it by goods type. Cash and Fund share
	/// 182 x 159, and types not listed fall back to 202 x 177.
	/// </summary>
	private void ItemTypeCheck(ref TextureFromBundle pTfb, eShopGoodsType eType, string sItemName)
	{
		pTfb.gameObject.SetActive(true);	
		pTfb.SetTextureRuntime(sItemName);

		float TransformY = 0;
		float TransformX = 0;

		switch (eType)
		{
		case eShopGoodsType.eShopGoodsType_Cash:
		case eShopGoodsType.eShopGoodsType_Fund:
			TransformY = 159.0f;
			TransformX = 182.0f;
			break;
		case eShopGoodsType.eShopGoodsType_RandomPlayer:
			TransformY = 169.0f;
			TransformX = 192.0f;
			break;
		case eShopGoodsType.eShopGoodsType_Emblem:
			TransformY = 125.0f;
			TransformX = 125.0f;
			break;
		case eShopGoodsType.eShopGoodsType_Uniform:
			TransformY = 150.0f;
			TransformX = 173.0f;
			break;
		default:
			TransformY = 177.0f;
			TransformX = 202.0f;
			break;
		}

		pTfb.transform.localScale = new Vector3(TransformX, TransformY, 1);
	}
		




	/// <summary>
	/// Sizes the drag collider once: its width is the virtual screen width, centered at half of
	/// that width, and its height covers the expected rows.
	/// </summary>
	void DrawItemList()
	{
		Vector2 vVirtual		= appConfig.GetVirtualScreen();
		
		// Integer division: 6 / 3 is 2, so the height is (1 + 2) * 441 = 1323.
		float fItemListHeight	= (1 + 6 / m_iExpectedHorizontalItemCount) * 441;
		
		// Centered half the height below the item start Y: -132 - 661.5 = -793.5.
		DragBoxCollider.center	= new Vector3(vVirtual.x * 0.5f, m_con_fItemStartPosY - ( fItemListHeight * 0.5f ), 0);
		DragBoxCollider.size	= new Vector3(vVirtual.x, fItemListHeight, 0.1f);	
	}



}
