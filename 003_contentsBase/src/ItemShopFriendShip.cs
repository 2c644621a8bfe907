/*
 * Builds the friendship-point shop grid. SetListItems sorts the display entries by display order
 * and keeps the linked goods whose selling window contains the current local time. It then clones
 * a hidden template cell once for each linked goods entry and fills in its badges, price, icon,
 * description, bonus and buy-button styling. SetListItems always calls ClearScroll first, which
 * destroys the previous cells, so each call replaces the grid. On Start, DrawItemList only sizes
 * the drag collider to cover the list area, and ItemTypeCheck loads each icon texture and scales
 * it by goods type.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

using netCommon;
using contentsBase;
using utilCommon;
using appMgr;
using appCommon;
using dataCommon;

public class ItemShopFriendShip : MonoBehaviour 
{
	const float m_con_iItemMaxWidth = 3;
	const float m_con_fItemSpaceWidth = 300.0f;
	const float m_con_fItemSpaceHeight = 441.0f;
	const float m_con_fItemStartPosX = 47.0f;
	const float m_con_fItemStartPosY = -132.0f;

    public UIPanel m_pnlScroll;
    public UIDraggablePanel m_dbpScroll;
    public UIDragPanelContents m_dbcScrollItem;
	/// <summary>
	/// Cells cloned by SetListItems; null until the first fill and again after ClearScroll.
	/// </summary>
	private List<ItemShopFriendShipItem> m_pScrollItem;
	public BoxCollider DragBoxCollider;

	/// <summary>
	/// Columns per row; SetListItems turns an index into column and row with % and integer /, and
	/// DrawItemList uses it to size the drag area.
	/// </summary>
	int m_iExpectedHorizontalItemCount = 3;

	void Start()
	{
		// Only the collider is sized here; cells appear only once SetListItems is called.
		DrawItemList();
	}

	//스크롤뷰 만들기
	public void SetListItems( List<hdShopGoodsDisplay> ltData )
    {
		// Clearing first means a null or empty list leaves the scroll empty rather than still
		// showing the previous goods.
		ClearScroll();
		
		if( null == ltData )
		{
			return;
		}
		
		if( ltData.Count == 0 )
		{
			return;
		}

		hdShopGoodsDisplay tmp = new hdShopGoodsDisplay();
		// Shop main data converts goods dates to local time, and team basics supplies the user's
		// league level for the buy-button check further down.
		appDataMain theShopMainData = utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject( 16, 0 ) as appDataMain;
		appDataTeamBasic theTeamBasic = utilSingleTon<theManagerThirdParty>.Instance.DataHouse.GetObject( 3, 0 ) as appDataTeamBasic;

		T_MINIDATETIME date;
		System.DateTime sysdate = System.DateTime.Now ;
		
		// The current local time is taken once, in the same minidate form, so every sell and
		// discount window below is compared against one instant.
		T_MINIDATETIME.Datetime2Minidate( ref sysdate, out date );

		// Exchange sort ascending by m_nDisplayOrder, done in place so the caller's list is
		// reordered too; e.g. orders 3,1,2 become 1,3,2 after the first pass and 1,2,3 after the
		// second.
		for( int j=0; j < ltData.Count-1; j++ )
		{
            for (int i = j + 1; i < ltData.Count; i++)
            {
				if( ltData[j].m_nDisplayOrder > ltData[i].m_nDisplayOrder )
				{
					tmp = ltData[j];
					ltData[j] = ltData[i];
					ltData[i] = tmp;

				}
			}
		}
		
		//상품을 진열하기 전, 유저가 구입가능한 행사일에 맞는지 체크
		List<hdShopGoods> goods = new List<hdShopGoods>();
		// For each linked goods index the whole goods table is scanned for the matching record,
		// which is kept only when its sell window contains now, both ends inclusive, so goods
		// follows display order.
		for( int j=0; j < ltData.Count; j++ )
		{
			List<IBaseData> tmpList = ltData[j].m_linkShopGoods.GetLinked();
			
			foreach( IBaseData data in tmpList )
			{
				dataLinkBase or = utilSingleTon<theManagerBaseData>.Instance.GetTableData( TTYPE.eData_Shop_Goods );

				List<IBaseData> datalist = or.GetLinked();
				
				foreach( IBaseData d in datalist )
				{
					hdShopGoods theHD = d as hdShopGoods;


					if( theHD.GetIndex() == data.GetIndex() )
                    {

						T_MINIDATETIME mintime = theShopMainData.GetLocalMinidate( theHD.m_dateSellBegin );
						T_MINIDATETIME maxtime = theShopMainData.GetLocalMinidate( theHD.m_dateSellEnd );
						
						if( mintime <= date && maxtime >= date )
						{
							goods.Add(theHD);
						}
					}
				}
			}
		}

		// The template is switched on before cloning because an instance copies the template's
		// active state; it is switched off again after the loop so only the clones show.
		m_pScrollItem = new List<ItemShopFriendShipItem>();
		
		//복사할 자식개체 활성화 시키기
        m_dbcScrollItem.gameObject.SetActive(true);

		for( int j=0; j < ltData.Count; j++ )
		{
			List<IBaseData> tmpList = ltData[j].m_linkShopGoods.GetLinked();
			
			foreach( IBaseData data in tmpList )
			{
				// theHD is looked up by the linked index and supplies names, bonus, league limits
				// and payment type, while goods[j] supplies badges, prices, icon and discount
				// dates.
				hdShopGoods theHD = utilSingleTon<theManagerBaseData>.Instance.GetBaseData(TTYPE.eData_Shop_Goods, data.GetIndex()) as hdShopGoods;			

				//일단.... 어쩔수없이. for문을 돌림. 표시개수만큼 루프를 돌리자.
	            float posX = ((j + m_iExpectedHorizontalItemCount) % m_iExpectedHorizontalItemCount) * 310;
				// Cell offset from j: column j % 3 at 310 units apart, row j / 3 (integer
				// division) at 450 down; e.g. j = 4 gives column 1, row 1, so (+310, -450) from
				// the template.
				float posY = j / m_iExpectedHorizontalItemCount * 450;

                // The clone is parented under the draggable panel so it scrolls with it, takes the
                // template's layer, and is named item_0004 for j = 4.
                m_pScrollItem.Add(NGUITools.AddChild(m_dbpScroll.gameObject, m_dbcScrollItem.gameObject).GetComponent<ItemShopFriendShipItem>());
                m_pScrollItem[j].transform.localPosition = new Vector3(m_dbcScrollItem.transform.localPosition.x  + posX , m_dbcScrollItem.transform.localPosition.y - posY, m_dbcScrollItem.transform.localPosition.z);
				m_pScrollItem[j].gameObject.layer = m_dbcScrollItem.gameObject.layer;
                m_pScrollItem[j].name = string.Format("item_{0:D4}", j );

				m_pScrollItem[j].m_hdItemData = goods[j];
				
				// Hot and new badges show when their flag is nonzero.
				if( 0 == goods[j].m_byIsHot )
				{
					m_pScrollItem[j].m_sprHot.gameObject.SetActive(false);
				}
				else
				{
					m_pScrollItem[j].m_sprHot.gameObject.SetActive(true);
				}
				
				if( 0 == goods[j].m_byIsNewArrived )
				{
					m_pScrollItem[j].m_sprNew.gameObject.SetActive(false);
				}
				else
				{
					m_pScrollItem[j].m_sprNew.gameObject.SetActive(true);
				}
				
				
				bool discountFlag = false;
				
				//현재 할인중인지 검사
				T_MINIDATETIME mindatetime = theShopMainData.GetLocalMinidate( goods[j].m_dateDiscountBegin );
				T_MINIDATETIME maxdatetime = theShopMainData.GetLocalMinidate( goods[j].m_dateDiscountEnd );
				
				// The discount window is inclusive at both ends; inside it the sale button shows
				// the rate, the original and the discounted price, otherwise only the normal
				// button with the original price shows.
				if( mindatetime <= date && maxdatetime >= date )
				{
					discountFlag = true;
				}
				
				if( discountFlag )
				{
					//세일진열
					m_pScrollItem[j].m_ibtNotSaleIbtn.gameObject.SetActive(false);
					m_pScrollItem[j].m_sprNotSaleIbtnBg.gameObject.SetActive(false);
					
					m_pScrollItem[j].m_lblSale.gameObject.SetActive(true);
					m_pScrollItem[j].m_lblSale.text = (goods[j].m_byRateDiscount).ToString() + "%";
					m_pScrollItem[j].m_ibtSaleIbtn.gameObject.SetActive(true);
					m_pScrollItem[j].m_lblSaleIbtnOrgSum.text = goods[j].m_fPriceOrgin.ToString();
					m_pScrollItem[j].m_sprSaleIbtnOrgIcon.gameObject.SetActive(true);
					
					m_pScrollItem[j].m_lblSaleIbtnSum.text = goods[j].m_fPriceDiscount.ToString();
					m_pScrollItem[j].m_sprSaleIbtnIcon.gameObject.SetActive(true);
				}
				else
				{
					//일반가격 진열
					m_pScrollItem[j].m_ibtSaleIbtn.gameObject.SetActive(false);
					m_pScrollItem[j].m_sprSaleIbtnBg.gameObject.SetActive(false);
					
					m_pScrollItem[j].m_sprSale.gameObject.SetActive(false);
					m_pScrollItem[j].m_lblSale.gameObject.SetActive(false);
					m_pScrollItem[j].m_ibtNotSaleIbtn.gameObject.SetActive(true);
					m_pScrollItem[j].m_lblNotSaleIbtnSum.text = goods[j].m_fPriceOrgin.ToString();
                }

				// Every goods element is scanned, and an element whose linked goods include this
				// goods sets the icon, the count label and the description text for its goods
				// type.
				dataLinkBase or = utilSingleTon<theManagerBaseData>.Instance.GetTableData( TTYPE.eData_Shop_GoodsElement );
				List<IBaseData> datalist = or.GetLinked();
				
				string sTemp = string.Empty;

				foreach( IBaseData d in datalist )
				{
					hdShopGoodsElement element = d as hdShopGoodsElement;
					
					List<IBaseData> tmpitemlist = element.m_linkShopGoods.GetLinked();
					foreach( IBaseData tmpData in tmpitemlist )
                    {
						//맞는아이템을 찾았으면
						if( tmpData.GetIndex() == goods[j].GetIndex() )
                        {
							ItemTypeCheck(ref m_pScrollItem[j].m_tfbItemIcon, element.m_eShopGoodsType, goods[j].m_strIcon);
							
							// A zero m_nParam2 is shown as a count of 1; e.g. 5 shows "x 5".
							if( element.m_nParam2 == 0 )
							{
								m_pScrollItem[j].m_lblItemCount.gameObject.SetActive(true);
								m_pScrollItem[j].m_lblItemCount.text = UIDefineInfo.GetStringLocalizing("$KeyString:UI_Shop_menu_2") + " x 1";
							}
							else
							{
								m_pScrollItem[j].m_lblItemCount.gameObject.SetActive(true);
								m_pScrollItem[j].m_lblItemCount.text = UIDefineInfo.GetStringLocalizing("$KeyString:UI_Shop_menu_2") + " x " + element.m_nParam2.ToString();
							}
							
							if( element.m_eShopGoodsType == eShopGoodsType.eShopGoodsType_Item )
							{
								// For item goods the localized description is formatted with the
								// effect text, or, when that is empty, with m_nParam3 of the item
								// that m_nParam1 indexes.
								sTemp = ItemShopNH.GetStringItemEffect(element);
								
								m_pScrollItem[j].m_lblItemDesc1.text = theHD.m_strGoodsName;
								
								if( sTemp == string.Empty )
								{
									hdItem resHd = utilSingleTon<theManagerBaseData>.Instance.GetBaseData( TTYPE.eData_Item, (ushort)element.m_nParam1 ) as hdItem;
									m_pScrollItem[j].m_lblItemDesc2.text = string.Format( UIDefineInfo.GetStringLocalizing(goods[j].m_strDesc), resHd.m_nParam3 );
								}
								else
								{
									m_pScrollItem[j].m_lblItemDesc2.text = string.Format( UIDefineInfo.GetStringLocalizing(goods[j].m_strDesc), sTemp );
								}

							}
							else if( element.m_eShopGoodsType == eShopGoodsType.eShopGoodsType_Emblem )
							{
								m_pScrollItem[j].m_lblItemDesc1.text = theHD.m_strGoodsName;
								m_pScrollItem[j].m_lblItemDesc2.text = theHD.m_strDesc;
							}
							else if( element.m_eShopGoodsType == eShopGoodsType.eShopGoodsType_Uniform )
							{
								m_pScrollItem[j].m_lblItemDesc1.text = theHD.m_strGoodsName;
								m_pScrollItem[j].m_lblItemDesc2.text = theHD.m_strDesc;
							}
							else if( element.m_eShopGoodsType == eShopGoodsType.eShopGoodsType_Cash )
							{
								m_pScrollItem[j].m_lblItemDesc1.text = theHD.m_strGoodsName;						
								m_pScrollItem[j].m_lblItemDesc2.text = theHD.m_strDesc;
							}
                            else if( element.m_eShopGoodsType == eShopGoodsType.eShopGoodsType_RandomPlayer )
							{
								m_pScrollItem[j].m_lblItemDesc1.text = string.Format( UIDefineInfo.GetStringLocalizing(goods[j].m_strGoodsName), goods[j].m_strDescParam );
								// The literal text "null" in the description hides the second
								// description line.
								if( theHD.m_strDesc == "null" )
								{
									m_pScrollItem[j].m_lblItemDesc2.text = string.Empty;
									m_pScrollItem[j].m_lblItemDesc2.gameObject.SetActive(false);
								}
								else
								{
									m_pScrollItem[j].m_lblItemDesc2.text = string.Format( UIDefineInfo.GetStringLocalizing(goods[j].m_strDesc), goods[j].m_strDescParam );
								}
							}
						}
					}

					// This block depends only on theHD; with no bonus the bonus labels hide and
					// the count label moves up to the bonus text's height.
					if( theHD.m_nBonudGameMoney == 0 )
					{
						m_pScrollItem[j].m_lblItemGetMoney.gameObject.SetActive(false);
						m_pScrollItem[j].m_lblItemGetMoneyIcon.gameObject.SetActive(false);
						m_pScrollItem[j].m_lblBonusText.gameObject.SetActive(false);

						m_pScrollItem[j].m_lblItemCount.transform.localPosition= new Vector3(m_pScrollItem[j].m_lblItemCount.transform.localPosition.x, m_pScrollItem[j].m_lblBonusText.transform.localPosition.y, m_pScrollItem[j].m_lblItemCount.transform.localPosition.z);
					}
					else
					{
						m_pScrollItem[j].m_lblItemGetMoney.gameObject.SetActive(true);
						m_pScrollItem[j].m_lblItemGetMoneyIcon.gameObject.SetActive(true);
						m_pScrollItem[j].m_lblBonusText.gameObject.SetActive(true);

						//지급액이 있는 경우,

						m_pScrollItem[j].m_lblBonusText.text = UIDefineInfo.GetStringLocalizing("$KeyString:UI_Shop_menu_1") + " + ";

						// Left to right: icon x = bonus label x + its drawn width (relativeSize.x
						// times scale.x) + 5, then money x = icon x + icon scale.x + 5; e.g. label
						// at 0, relativeSize.x 4, scale 20 puts the icon at 85, and an icon scale
						// of 30 puts the money at 120.
						Vector2 textrange =  m_pScrollItem[j].m_lblBonusText.relativeSize;
						int fontsize = m_pScrollItem[j].m_lblBonusText.font.size;
						float temp = textrange.x * m_pScrollItem[j].m_lblBonusText.transform.localScale.x;

						m_pScrollItem[j].m_lblItemGetMoneyIcon.transform.localPosition = new Vector3(m_pScrollItem[j].m_lblBonusText.transform.localPosition.x + temp + 5 , m_pScrollItem[j].m_lblItemGetMoneyIcon.transform.localPosition.y, m_pScrollItem[j].m_lblItemGetMoneyIcon.transform.localPosition.z );

						// Grouped digits, e.g. 12345 shows as 12,345 with the current culture's
						// separator.
						m_pScrollItem[j].m_lblItemGetMoney.text = theHD.m_nBonudGameMoney.ToString("###,##0"); 

						m_pScrollItem[j].m_lblItemGetMoney.transform.localPosition = new Vector3(m_pScrollItem[j].m_lblItemGetMoneyIcon.transform.localPosition.x + m_pScrollItem[j].m_lblItemGetMoneyIcon.transform.localScale.x + 5, m_pScrollItem[j].m_lblItemGetMoney.transform.localPosition.y, m_pScrollItem[j].m_lblItemGetMoney.transform.localPosition.z );
					}
                }


				//하단 구매 버튼 부분
				//사용자 리그가 상품판매 리그와 맞지 않는 경우 안보이게 할 것.
				if( theHD.m_byMinLeagueLevelLimit > theTeamBasic.m_stTeamBasic.m_byRegularLeagueLevel ||
				    theHD.m_byMaxLeagueLevelLimit < theTeamBasic.m_stTeamBasic.m_byRegularLeagueLevel	)
				{
					// Outside the goods' league range, with both limits allowed, every buy button
					// and background is hidden; e.g. min 2, max 4 hides them for league 1 or 5.
					m_pScrollItem[j].m_ibtNotSaleIbtn.gameObject.SetActive(false);
					m_pScrollItem[j].m_ibtSaleIbtn.gameObject.SetActive(false);
					m_pScrollItem[j].m_sprNotSaleIbtnBg.gameObject.SetActive(false);
					m_pScrollItem[j].m_sprSaleIbtnBg.gameObject.SetActive(false);
					m_pScrollItem[j].sprBtnBG.gameObject.SetActive(false);
				}



				// Payment type picks the currency icon and the price colours; real money only
				// recolours the normal price and keeps the template icons.
				switch( theHD.m_ePaymentType )
				{
				case ePaymentType.ePaymentType_RealMoney:
		             m_pScrollItem[j].m_lblNotSaleIbtnSum.color = new Color32(79,187,7,255);
					break;
				case ePaymentType.ePaymentType_Cash:
					m_pScrollItem[j].m_sprSaleIbtnIcon.spriteName = "Results_icon_cash";
					m_pScrollItem[j].m_sprNotSaleIbtnIcon.spriteName = "Results_icon_cash";
					m_pScrollItem[j].m_lblNotSaleIbtnSum.color = new Color(255,203,0);
					m_pScrollItem[j].m_lblSaleIbtnOrgSum.color = new Color(255,203,0);
					m_pScrollItem[j].m_lblSaleIbtnSum.color = new Color(255,203,0);
					break;
				case ePaymentType.ePaymentType_GameMoney:
					m_pScrollItem[j].m_sprSaleIbtnIcon.spriteName = "Results_icon_rmoney";
					m_pScrollItem[j].m_sprNotSaleIbtnIcon.spriteName = "Results_icon_rmoney";
 					m_pScrollItem[j].m_lblNotSaleIbtnSum.color = new Color(255,255,255);
					m_pScrollItem[j].m_lblSaleIbtnOrgSum.color = new Color(255,255,255);
					m_pScrollItem[j].m_lblSaleIbtnSum.color = new Color(255,255,255);
					break;
				case ePaymentType.ePaymentType_FriendPoint:
					m_pScrollItem[j].m_sprSaleIbtnIcon.spriteName = "Results_icon_friendship";
					m_pScrollItem[j].m_sprNotSaleIbtnIcon.spriteName = "Results_icon_friendship";
                    m_pScrollItem[j].m_lblNotSaleIbtnSum.color = new Color(255,255,255);
					m_pScrollItem[j].m_lblSaleIbtnOrgSum.color = new Color(255,255,255);
					m_pScrollItem[j].m_lblSaleIbtnSum.color = new Color(255,255,255);
					break;
				}
			}
		}

		m_dbcScrollItem.gameObject.SetActive(false);
	}

	//컨텐츠 스크롤뷰 지우기
	public void ClearScroll()
	{
		// Cells are destroyed from the end so removing from the list does not shift the ones still
		// to visit; the list is then set to null, and SetListItems builds a new one.
		if( m_pScrollItem != null && m_pScrollItem.Count > 0 )
		{
			for( int i=m_pScrollItem.Count-1; i >= 0; i-- )
			{
                NGUITools.Destroy(m_pScrollItem[i].gameObject);
                m_pScrollItem.Remove(m_pScrollItem[i]);
			}
			
            m_pScrollItem.Clear();
		}
        m_pScrollItem = null;
	}

	/// <summary>
	/// Shows the icon, loads its texture by name and sets its scale to a per-type width and height;
	/// cash and fund share one size, and any other type gets 202 by 177.
	/// </summary>
	void ItemTypeCheck(ref TextureFromBundle pTfb, contentsBase.eShopGoodsType eType, string sItemName)
	{
		pTfb.gameObject.SetActive(true);

		pTfb.SetTextureRuntime( sItemName );
		
		float fHeight = 0.0f;
		float fWidth = 0.0f;
		
		switch( eType )
		{
		case contentsBase.eShopGoodsType.eShopGoodsType_Cash:
		case contentsBase.eShopGoodsType.eShopGoodsType_Fund:
            fHeight = 159.0f;
			fWidth = 182.0f;
			break;
        case contentsBase.eShopGoodsType.eShopGoodsType_RandomPlayer:
			fHeight = 169.0f;
			fWidth = 192.0f;
			break;
		case contentsBase.eShopGoodsType.eShopGoodsType_Emblem:
			fHeight = 125.0f;
			fWidth = 125.0f;
			break;
		case contentsBase.eShopGoodsType.eShopGoodsType_Uniform:
			fHeight = 150.0f;
			fWidth = 173.0f;
			break;
		default:
			fHeight = 177.0f;
			fWidth = 202.0f;
			break;
		}
		pTfb.transform.localScale = new Vector3(fWidth, fHeight, 1.0f);
	}

	private void DrawItemList()
	{
		Vector2 screenSize = appConfig.GetVirtualScreen();
		// Drag area height is (1 + 6 / 3) rows at 441 each = 1323; its centre sits half that below
		// the start y, e.g. -132 - 661.5 = -793.5, and it spans the virtual screen width.
		float itemListHeight = (1 + (6 / m_iExpectedHorizontalItemCount)) * m_con_fItemSpaceHeight;

		DragBoxCollider.center = new Vector3( screenSize.x / 2.0f , m_con_fItemStartPosY - itemListHeight / 2.0f, 0.0f );
		DragBoxCollider.size = new Vector3( screenSize.x, itemListHeight, 0.1f );
	}
}
