/*
 * Builds a grid of purchasable shop goods inside an NGUI draggable panel from a list of display
 * entries. SetListItems sorts the entries by display order, keeps the linked goods whose sell
 * window contains the current local time, then clones a hidden template cell once per entry and
 * fills price, discount, badges, icon, count, bonus money and league-level limits. ItemTypeCheck
 * loads and scales each icon, and ClearScroll destroys the previous clones so the method can be
 * called again. Start only sizes the drag collider through DrawItemList, apart from any data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using contentsBase;
using dataCommon;
using appMgr;
using appCommon;
using netCommon;
using utilCommon;
 
/// <summary>
/// Shop grid controller; m_dbcScrollItem is the template cell that is cloned under m_dbpScroll for
/// each goods entry.
/// </summary>
public class ItemShopGold : MonoBehaviour
{
	/// <summary>
	/// Row pitch used only by DrawItemList to size the drag area.
	/// </summary>
	private const float m_con_fItemSpaceHeight = 441;
	/// <summary>
	/// Top of the drag area; DrawItemList places the collider centre this far down plus half the
	/// panel height.
	/// </summary>
	private const float m_con_fItemStartPosY = -132;

	public UIPanel					m_pnlScroll;
	public UIDraggablePanel			m_dbpScroll;
	public UIDragPanelContents		m_dbcScrollItem;
	/// <summary>
	/// Clones made by the last SetListItems call, indexed like the sorted display list; null before
	/// the first call and after ClearScroll.
	/// </summary>
	private List<ItemShopGoldItem>	m_pScrollItem;
	public BoxCollider				DragBoxCollider;

	/// <summary>
	/// Goods flagged as package items while building the grid; cleared on every SetListItems call.
	/// </summary>
	List<hdShopGoods> listPackage = new List< hdShopGoods >();

	private int m_iExpectedHorizontalItemCount = 3;	// 아이템이 늘어난 수에 따라 유니? 스크롤 사이즈 늘리기 위함. ItemShopScene.cs 에 보면 m_dbcScrollItem 사이즈 1개당 135.0f 에 의존한 3이 임의로 코딩된 상태

	// Use this for initialization
	private void Start()
	{
		// Sizes the drag collider only; the cells appear once SetListItems is called.
		DrawItemList();
	}

	/// <summary>
	/// Rebuilds the whole grid. The caller's list is reordered in place, and the clone at position
	/// i is filled from the i-th sellable goods record in lt.
	/// </summary>
	public void SetListItems( List< hdShopGoodsDisplay > ltData )
	{
		// Old clones and the package list go first, so a null or empty input leaves an empty grid
		// rather than stale cells.
		ClearScroll();
		listPackage.Clear();
		if( ltData == null ) return;
		if( ltData.Count <= 0 ) return;

		hdShopGoodsDisplay tempData = new hdShopGoodsDisplay();
		// The main table supplies GetLocalMinidate for converting table dates to local time; the
		// team table supplies the league level used for purchase limits.
		appCommon.appDataMain pData = utilSingleTon< netCommon.theManagerThirdParty >.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_Main, 0 ) as appDataMain;
		appDataTeamBasic pDataTeamBasic = utilSingleTon< netCommon.theManagerThirdParty >.Instance.DataHouse.GetObject((int)appCommon.eTableData.eTable_TeamBasic, 0 ) as appDataTeamBasic;

		System.DateTime timeNow = System.DateTime.Now;

		T_MINIDATETIME currentMiniTime;
		// Every sell and discount window below is compared against this one snapshot, so all cells
		// use the same moment.
		T_MINIDATETIME.Datetime2Minidate( ref timeNow, out currentMiniTime );

		// Exchange sort, ascending by m_nDisplayOrder; entries with equal order are never swapped.
		// Example orders 3,1,2 become 1,2,3.
		for( int i=0; i<ltData.Count-1; i++ )
		{
			for( int j = i+1; j<ltData.Count; j++ )
			{
				if( ltData[i].m_nDisplayOrder > ltData[ j ].m_nDisplayOrder )
				{
					tempData = ltData[ i ];
					ltData[ i ] = ltData[ j ];
					ltData[ j ] = tempData;
				}
			}

		}

		List< hdShopGoods > lt = new List< hdShopGoods >();
		
		// Gathers, in display order, each linked goods record whose sell window includes now; both
		// ends are inclusive.
		for( int iIndex0=0; iIndex0<ltData.Count; iIndex0++ )
		{
			List< dataCommon.IBaseData > ltGoodsLink = ltData[ iIndex0 ].m_linkShopGoods.GetLinked();
			
			foreach( dataCommon.IBaseData pData0 in ltGoodsLink )
			{
				// The whole Shop_Goods table is scanned for every link to find the record with the
				// same index.
				dataLinkBase pInfo = utilSingleTon< contentsBase.theManagerBaseData >.Instance.GetTableData( TTYPE.eData_Shop_Goods );
				List< IBaseData > ltInfoSellData = pInfo.GetLinked();

				foreach( IBaseData pData1 in ltInfoSellData )
				{
					hdShopGoods pInfoSell = pData1 as hdShopGoods;

					if( pInfoSell.GetIndex() == pData0.GetIndex() )
					{
						T_MINIDATETIME startTime = pData.GetLocalMinidate( pInfoSell.m_dateSellBegin );
						T_MINIDATETIME endTime = pData.GetLocalMinidate( pInfoSell.m_dateSellEnd );

						if( startTime <= currentMiniTime &&
							endTime >= currentMiniTime)
						{
							lt.Add( pInfoSell );
						}
					}
				}
			}
		}
	
		m_pScrollItem = new List<ItemShopGoldItem>();

		// The template is switched on so the clones made from it start active; it is hidden again
		// at the end.
		m_dbcScrollItem.gameObject.SetActive(true);
		
		for(int i = 0; i < ltData.Count; i++)
		{
			// Second pass over the same sorted entries; pdataBase is the goods record fetched by
			// index, used for names, description, bonus money and payment type.
			List< dataCommon.IBaseData > ltGoodsLink = ltData[ i ].m_linkShopGoods.GetLinked();
			bool bIsBuy = false;

			foreach( dataCommon.IBaseData pData0 in ltGoodsLink )
			{
				hdShopGoods pdataBase = utilSingleTon< contentsBase.theManagerBaseData >.Instance.GetBaseData( TTYPE.eData_Shop_Goods, pData0.GetIndex() ) as hdShopGoods;

				// Ownership decides whether the purchased marker replaces the buy button further
				// down.
				bIsBuy = utilSingleTon< appMgr.appUIMgr >.Instance.CheckOwned( pdataBase );


				// Column is i mod 3 and row is i divided by 3 with integer division. Example: i =
				// 4 gives x = 310 and y = 450, the middle cell of the second row.
				float x = ( i + 3 ) % 3 * 310;	// 필요시 유니온 스크롤 사이즈 바꾸기
				float y = ( i / 3 ) * 450;		// 필요시 유니온 스크롤 사이즈 바꾸기

				// 스크롤 아이템 생성
				m_pScrollItem.Add(NGUITools.AddChild(m_dbpScroll.gameObject, m_dbcScrollItem.gameObject).GetComponent<ItemShopGoldItem>());
				m_pScrollItem[ i ].transform.localPosition = new Vector3(m_dbcScrollItem.transform.localPosition.x + x, 
																		 m_dbcScrollItem.transform.localPosition.y - y, 
																		 m_dbcScrollItem.transform.localPosition.z);
				m_pScrollItem[ i ].gameObject.layer = m_dbcScrollItem.gameObject.layer;
				// Names the clones item_0000, item_0001 and so on, so they sort by index in the
				// hierarchy.
				m_pScrollItem[ i ].name = string.Format("item_{0:D4}", i);
				// The clone keeps the sell record; its index is the key for the currency string
				// lookups below.
				m_pScrollItem[ i ].m_hdItemData = lt[ i ];

				// Localized name by default; the Cash branch later replaces it with the raw table
				// string.
				m_pScrollItem[ i ].m_lblItemDesc1.text = UIDefineInfo.GetLocalString(pdataBase.m_strGoodsName);


				//상단 텍스트 표기 여부
				if( lt[ i ].m_byIsHot == 0 )
				{
					m_pScrollItem[ i ].m_sprHot.gameObject.SetActive( false );
				}
				else
				{
					m_pScrollItem[ i ].m_sprHot.gameObject.SetActive( true );
				}

				if( lt[ i ].m_byIsNewArrived == 0 )
				{
					m_pScrollItem[ i ].m_sprNew.gameObject.SetActive( false );
				}
				else
				{
					m_pScrollItem[ i ].m_sprNew.gameObject.SetActive( true );
				}

				bool bDiscount = false;
				// Discount applies only while now lies inside the discount window, both ends
				// inclusive.
				T_MINIDATETIME startDiscountTime = pData.GetLocalMinidate( lt[ i ].m_dateDiscountBegin );
				T_MINIDATETIME endDiscountTime = pData.GetLocalMinidate( lt[ i ].m_dateDiscountEnd );

				if( startDiscountTime <= currentMiniTime &&
					endDiscountTime >= currentMiniTime)
				{
					bDiscount = true;
				}

				// 할인 여부
				if( bDiscount )
				{
					// 버튼
					m_pScrollItem[ i ].m_ibtNotSaleIbtn.gameObject.SetActive( false );
					m_pScrollItem[ i ].m_sprNotSaleIbtnBg.gameObject.SetActive( false );

					// 할인 버튼
					m_pScrollItem[ i ].m_lblSale.gameObject.SetActive(true);
					// Shows the discount rate as a percentage, for example 20 gives "20%".
					m_pScrollItem[ i ].m_lblSale.text = lt[ i ].m_byRateDiscount.ToString() + "%";
					m_pScrollItem[ i ].m_ibtSaleIbtn.gameObject.SetActive(true);
					string strCurrencyDisplayValue;
					// A cached display string for this goods index wins; otherwise
					// ItemShopScene.GetStringCurrency supplies the text.
					if( ItemShopScene.m_sta_DicCurrentcy.TryGetValue( m_pScrollItem[ i ].m_hdItemData.GetIndex(), out strCurrencyDisplayValue ) == false )
					{
						m_pScrollItem[ i ].m_lblSaleIbtnOrgSum.text = ItemShopScene.GetStringCurrency( m_pScrollItem[ i ].m_hdItemData.GetIndex() );
					}
					else
					{
						m_pScrollItem[ i ].m_lblSaleIbtnOrgSum.text = strCurrencyDisplayValue;
					}
					m_pScrollItem[ i ].m_sprSaleIbtnOrgIcon.gameObject.SetActive(false);
					// The discounted price is shown as "USD " plus the raw float value.
					m_pScrollItem[ i ].m_lblSaleIbtnSum.text = "USD " + lt[ i ].m_fPriceDiscount.ToString();
					m_pScrollItem[ i ].m_sprSaleIbtnIcon.gameObject.SetActive(false);

					// An owned item shows the purchased marker in place of the sale button.
					if( bIsBuy == true )	// 구매 완료
					{
						m_pScrollItem[ i ].m_pPurchased.SetActive( true );
						m_pScrollItem[ i ].m_ibtSaleIbtn.gameObject.SetActive( false );
					}
					else
					{
						m_pScrollItem[ i ].m_pPurchased.SetActive( false );
						m_pScrollItem[ i ].m_ibtSaleIbtn.gameObject.SetActive( true );
					}
				}
				else
				{
					// Without a discount every sale widget is hidden and the plain price button is
					// shown.
					m_pScrollItem[ i ].m_ibtSaleIbtn.gameObject.SetActive( false );
					m_pScrollItem[ i ].m_sprSaleIbtnBg.gameObject.SetActive( false );
					m_pScrollItem[ i ].m_sprSale.gameObject.SetActive( false );
					m_pScrollItem[ i ].m_lblSale.gameObject.SetActive( false );

					m_pScrollItem[ i ].m_ibtNotSaleIbtn.gameObject.SetActive( true );
					string strCurrencyDisplayValue;
					if( ItemShopScene.m_sta_DicCurrentcy.TryGetValue( m_pScrollItem[ i ].m_hdItemData.GetIndex(), out strCurrencyDisplayValue ) == false )
					{
						m_pScrollItem[ i ].m_lblNotSaleIbtnSum.text = ItemShopScene.GetStringCurrency( m_pScrollItem[ i ].m_hdItemData.GetIndex() );
					}
					else
					{
						m_pScrollItem[ i ].m_lblNotSaleIbtnSum.text = strCurrencyDisplayValue;
					}
					
					if( bIsBuy == true )	// 구매 완료
					{
						m_pScrollItem[ i ].m_pPurchased.SetActive( true );
						m_pScrollItem[ i ].m_ibtNotSaleIbtn.gameObject.SetActive( false );
					}
					else
					{
						m_pScrollItem[ i ].m_pPurchased.SetActive( false );
						m_pScrollItem[ i ].m_ibtNotSaleIbtn.gameObject.SetActive( true );

						// Same currency lookup as above, repeated for unowned items.
						if( ItemShopScene.m_sta_DicCurrentcy.TryGetValue( m_pScrollItem[ i ].m_hdItemData.GetIndex(), out strCurrencyDisplayValue ) == false )
						{
							m_pScrollItem[ i ].m_lblNotSaleIbtnSum.text = ItemShopScene.GetStringCurrency( m_pScrollItem[ i ].m_hdItemData.GetIndex() );
						}
						else
						{
							m_pScrollItem[ i ].m_lblNotSaleIbtnSum.text = strCurrencyDisplayValue;
						}
					}
				}

				// Scans every goods-element row and acts on those whose linked goods include this
				// cell's goods.
				dataLinkBase pInfo1 = utilSingleTon< contentsBase.theManagerBaseData >.Instance.GetTableData( TTYPE.eData_Shop_GoodsElement );
				List< IBaseData > ltInfoEleData = pInfo1.GetLinked();
				string strEffect = string.Empty;

				foreach( IBaseData pData2 in ltInfoEleData )
				{
					hdShopGoodsElement pInfoEle = pData2 as hdShopGoodsElement;
					List< dataCommon.IBaseData > ltEleGoodsLink = pInfoEle.m_linkShopGoods.GetLinked();

					foreach( dataCommon.IBaseData pData3 in ltEleGoodsLink )
					{
						if( pData3.GetIndex() == lt[i].GetIndex() )
						{
							// Loads the icon named by the goods record and sets its size for the
							// element type.
							ItemTypeCheck( ref m_pScrollItem[ i ].m_tfbItemIcon, pInfoEle.m_eShopGoodsType, lt[ i ].m_strIcon );

							if( pInfoEle.m_eShopGoodsType == eShopGoodsType.eShopGoodsType_Item)
							{
								// A quantity of 0 is shown as "x 1"; other values are shown as
								// they are, for example 5 gives "x 5".
								if( pInfoEle.m_nParam2 == 0 )
								{
									m_pScrollItem[ i ].m_lblItemCount.gameObject.SetActive(true);
									m_pScrollItem[ i ].m_lblItemCount.text = UIDefineInfo.GetStringLocalizing( "$KeyString:UI_Shop_menu_2" ) + " x 1";
								}
								else
								{
									m_pScrollItem[ i ].m_lblItemCount.gameObject.SetActive( true );
									m_pScrollItem[ i ].m_lblItemCount.text = UIDefineInfo.GetStringLocalizing( "$KeyString:UI_Shop_menu_2" ) + " x " + pInfoEle.m_nParam2.ToString();
								}

								// Only item-type elements supply the effect text; strEffect is not
								// shown on the cell.
								strEffect = ItemShopNH.GetStringItemEffect( pInfoEle );
							}
							else if( pInfoEle.m_eShopGoodsType == eShopGoodsType.eShopGoodsType_Emblem )
							{
								if( pInfoEle.m_nParam2 == 0 )
								{
									m_pScrollItem[ i ].m_lblItemCount.gameObject.SetActive(true);
									m_pScrollItem[ i ].m_lblItemCount.text = UIDefineInfo.GetStringLocalizing( "$KeyString:UI_Shop_menu_2" ) + " x 1";
								}
								else
								{
									m_pScrollItem[ i ].m_lblItemCount.gameObject.SetActive( true );
									m_pScrollItem[ i ].m_lblItemCount.text = UIDefineInfo.GetStringLocalizing( "$KeyString:UI_Shop_menu_2" ) + " x " + pInfoEle.m_nParam2.ToString();
								}
							}
							else if( pInfoEle.m_eShopGoodsType == eShopGoodsType.eShopGoodsType_Uniform )
							{
								if( pInfoEle.m_nParam2 == 0 )
								{
									m_pScrollItem[ i ].m_lblItemCount.gameObject.SetActive( true );
									m_pScrollItem[ i ].m_lblItemCount.text = UIDefineInfo.GetStringLocalizing( "$KeyString:UI_Shop_menu_2" ) + " x 1";
								}
								else
								{
									m_pScrollItem[ i ].m_lblItemCount.gameObject.SetActive( true );
									m_pScrollItem[ i ].m_lblItemCount.text = UIDefineInfo.GetStringLocalizing( "$KeyString:UI_Shop_menu_2" ) + " x " + pInfoEle.m_nParam2.ToString();
								}
							}
							else if( pInfoEle.m_eShopGoodsType == eShopGoodsType.eShopGoodsType_Cash )
							{
								// Cash goods show no count, use the raw name and description, and
								// centre the price label at x = 0 with a 170-unit line width.
								m_pScrollItem[ i ].m_lblItemCount.gameObject.SetActive( false );
								m_pScrollItem[ i ].m_lblItemDesc1.text = pdataBase.m_strGoodsName;
								m_pScrollItem[ i ].m_lblItemDesc2.text = pdataBase.m_strDesc;

								m_pScrollItem[ i ].m_lblNotSaleIbtnSum.pivot = UIWidget.Pivot.Center;
								m_pScrollItem[ i ].m_lblNotSaleIbtnSum.lineWidth = 170;

								m_pScrollItem[ i ].m_lblNotSaleIbtnSum.transform.localPosition = new Vector3( 0, m_pScrollItem[ i ].m_lblNotSaleIbtnSum.transform.localPosition.y, m_pScrollItem[ i ].m_lblNotSaleIbtnSum.transform.localPosition.z );
							}
							else if( pInfoEle.m_eShopGoodsType == eShopGoodsType.eShopGoodsType_RandomPlayer )
							{
								if( pInfoEle.m_nParam2 == 0 )
								{
									m_pScrollItem[ i ].m_lblItemCount.gameObject.SetActive(true);
									m_pScrollItem[ i ].m_lblItemCount.text = UIDefineInfo.GetStringLocalizing( "$KeyString:UI_Shop_menu_2" ) + " x 1";
								}
								else
								{
									m_pScrollItem[ i ].m_lblItemCount.gameObject.SetActive( true );
									m_pScrollItem[ i ].m_lblItemCount.text = UIDefineInfo.GetStringLocalizing( "$KeyString:UI_Shop_menu_2" ) + " x " + pInfoEle.m_nParam2.ToString();
								}
							}

							m_pScrollItem[ i ].m_lblItemDesc2.gameObject.SetActive( true );
							// The package flag is checked before the Fund and UseTradeMarket
							// branches, so a package goods record never gets their layout.
							if(lt[ i ].m_byIsPackageItem == 1)
							{
								listPackage.Add( lt[ i ] );

								m_pScrollItem[ i ].m_lblItemDesc1.pivot = UIWidget.Pivot.Left;
								// Package prices are drawn green and the count label is hidden.
								m_pScrollItem[ i ].m_lblNotSaleIbtnSum.color = new Color32(79, 187, 7, 255);
								m_pScrollItem[ i ].m_lblItemCount.gameObject.SetActive(false);
								m_pScrollItem[ i ].m_lblItemDesc2.maxLineCount = 7;
							}
							else if( pInfoEle.m_eShopGoodsType == eShopGoodsType.eShopGoodsType_Fund )
							{
								m_pScrollItem[ i ].m_lblItemCount.gameObject.SetActive( false );
								m_pScrollItem[ i ].m_lblItemDesc1.text = UIDefineInfo.GetLocalString( pdataBase.m_strGoodsName );
								m_pScrollItem[ i ].m_lblNotSaleIbtnSum.pivot = UIWidget.Pivot.Center;
								m_pScrollItem[ i ].m_lblNotSaleIbtnSum.lineWidth = 170;

								m_pScrollItem[ i ].m_lblNotSaleIbtnSum.transform.localPosition = new Vector3( 0, m_pScrollItem[ i ].m_lblNotSaleIbtnSum.transform.localPosition.y, m_pScrollItem[ i ].m_lblNotSaleIbtnSum.transform.localPosition.z );

								string strCurrencyDisplayValue;
								if( ItemShopScene.m_sta_DicCurrentcy.TryGetValue( m_pScrollItem[ i ].m_hdItemData.GetIndex(), out strCurrencyDisplayValue ) == false )
								{
									m_pScrollItem[ i ].m_lblNotSaleIbtnSum.text = ItemShopScene.GetStringCurrency( m_pScrollItem[ i ].m_hdItemData.GetIndex() );
								}
								else
								{
									m_pScrollItem[ i ].m_lblNotSaleIbtnSum.text = strCurrencyDisplayValue;
								}
							}
							else if( pInfoEle.m_eShopGoodsType == eShopGoodsType.eShopGoodsType_UseTradeMarket )
							{
								m_pScrollItem[ i ].m_lblItemCount.gameObject.SetActive( false );
								m_pScrollItem[ i ].m_lblItemDesc1.text = UIDefineInfo.GetLocalString( pdataBase.m_strGoodsName );
								m_pScrollItem[ i ].m_lblItemDesc1.pivot = UIWidget.Pivot.Left;
								m_pScrollItem[ i ].m_lblNotSaleIbtnSum.pivot = UIWidget.Pivot.Center;
								m_pScrollItem[ i ].m_lblNotSaleIbtnSum.lineWidth = 170;

								m_pScrollItem[ i ].m_lblNotSaleIbtnSum.transform.localPosition = new Vector3( 0, m_pScrollItem[ i ].m_lblNotSaleIbtnSum.transform.localPosition.y, m_pScrollItem[ i ].m_lblNotSaleIbtnSum.transform.localPosition.z );

								string strCurrencyDisplayValue;
								if( ItemShopScene.m_sta_DicCurrentcy.TryGetValue( m_pScrollItem[ i ].m_hdItemData.GetIndex(), out strCurrencyDisplayValue ) == false )
								{
									m_pScrollItem[ i ].m_lblNotSaleIbtnSum.text = ItemShopScene.GetStringCurrency( m_pScrollItem[ i ].m_hdItemData.GetIndex() );
								}
								else
								{
									m_pScrollItem[ i ].m_lblNotSaleIbtnSum.text = strCurrencyDisplayValue;
								}

								m_pScrollItem[ i ].m_lblItemDesc2.maxLineCount = 6;
							}
							else
							{
								// Any other element type keeps the count label and a centred title
								// with up to five description lines.
								m_pScrollItem[ i ].m_lblItemDesc1.pivot = UIWidget.Pivot.Center;
								m_pScrollItem[ i ].m_lblItemCount.gameObject.SetActive( true );

								m_pScrollItem[ i ].m_lblItemDesc2.maxLineCount = 5;
							}
						}
					}


					// 게임머니
					if( pdataBase.m_nBonudGameMoney == 0 )
					{
						m_pScrollItem[ i ].m_lblItemGetMoney.gameObject.SetActive( false );
						m_pScrollItem[ i ].m_lblItemGetMoneyIcon.gameObject.SetActive( false );
						m_pScrollItem[ i ].m_lblBonusText.gameObject.SetActive( false );

						// With no bonus, the count label moves up to the hidden bonus text's
						// height to fill its slot.
						m_pScrollItem[ i ].m_lblItemCount.transform.localPosition = new Vector3( m_pScrollItem[ i ].m_lblItemCount.transform.localPosition.x, m_pScrollItem[ i ].m_lblBonusText.transform.localPosition.y, m_pScrollItem[ i ].m_lblItemCount.transform.localPosition.z );
					}
					else
					{
						m_pScrollItem[ i ].m_lblItemGetMoney.gameObject.SetActive( true );
						m_pScrollItem[ i ].m_lblItemGetMoneyIcon.gameObject.SetActive( true );
						m_pScrollItem[ i ].m_lblBonusText.gameObject.SetActive( true );

						m_pScrollItem[i].m_lblBonusText.text = UIDefineInfo.GetStringLocalizing("$KeyString:UI_Shop_menu_1") + " + ";

						Vector2 vSize = m_pScrollItem[i].m_lblItemGetMoney.relativeSize;
						int nSize = m_pScrollItem[i].m_lblItemGetMoney.font.size;

						float fDist = (vSize.x * m_pScrollItem[i].m_lblItemGetMoney.transform.localScale.x);

						// Thousands separator format: 12345 becomes "12,345" and 7 becomes "7".
						m_pScrollItem[i].m_lblItemGetMoney.text = pdataBase.m_nBonudGameMoney.ToString( "###,##0" );
						// Places the amount 5 units right of the icon's x position plus its x
						// scale.
						m_pScrollItem[ i ].m_lblItemGetMoney.transform.localPosition = new Vector3( m_pScrollItem[ i ].m_lblItemGetMoneyIcon.transform.localPosition.x + m_pScrollItem[ i ].m_lblItemGetMoneyIcon.transform.localScale.x + 5.0f, m_pScrollItem[ i ].m_lblItemGetMoney.transform.localPosition.y, m_pScrollItem[ i ].m_lblItemGetMoney.transform.localPosition.z );
					}
				}
				

				// 리그 레벨로 제한
				if( lt[ i ].m_byMinLeagueLevelLimit > pDataTeamBasic.m_stTeamBasic.m_byRegularLeagueLevel ||
					lt[ i ].m_byMaxLeagueLevelLimit < pDataTeamBasic.m_stTeamBasic.m_byRegularLeagueLevel )
				{
					m_pScrollItem[ i ].m_ibtNotSaleIbtn.gameObject.SetActive( false );
					m_pScrollItem[ i ].m_ibtSaleIbtn.gameObject.SetActive( false );
					m_pScrollItem[ i ].m_sprNotSaleIbtnBg.gameObject.SetActive( false );
					m_pScrollItem[ i ].m_sprSaleIbtnBg.gameObject.SetActive( false );
					m_pScrollItem[ i ].sprBtnBG.gameObject.SetActive( false );
				}

				//구매 단위
				switch( pdataBase.m_ePaymentType )
				{
				case ePaymentType.ePaymentType_RealMoney:
					m_pScrollItem[ i ].m_lblNotSaleIbtnSum.color = new Color32( 79, 187, 7, 255 );
					m_pScrollItem[ i ].m_lblItemCount.gameObject.SetActive( false );
					break;
				case ePaymentType.ePaymentType_Cash:
					m_pScrollItem[ i ].m_sprSaleIbtnIcon.spriteName = "Results_icon_cash";
					m_pScrollItem[ i ].m_sprNotSaleIbtnIcon.spriteName = "Results_icon_cash";
					m_pScrollItem[ i ].m_lblNotSaleIbtnSum.color = new Color32( 79, 187, 7, 255 );
					m_pScrollItem[ i ].m_lblSaleIbtnOrgSum.color = new Color( 255.0f, 203.0f, 0.0f );
					m_pScrollItem[ i ].m_lblSaleIbtnSum.color = new Color( 255.0f, 203.0f, 0.0f );
					break;
				case ePaymentType.ePaymentType_GameMoney:
					m_pScrollItem[ i ].m_sprSaleIbtnIcon.spriteName = "Results_icon_rmoney";
					m_pScrollItem[ i ].m_sprNotSaleIbtnIcon.spriteName = "Results_icon_rmoney";
					m_pScrollItem[ i ].m_lblNotSaleIbtnSum.color = new Color( 255.0f, 255.0f, 255.0f );
					m_pScrollItem[ i ].m_lblSaleIbtnOrgSum.color = new Color( 255.0f, 255.0f, 255.0f );
					m_pScrollItem[ i ].m_lblSaleIbtnSum.color = new Color( 255.0f, 255.0f, 255.0f );
					break;
				case ePaymentType.ePaymentType_FriendPoint:
					m_pScrollItem[ i ].m_sprSaleIbtnIcon.spriteName = "Results_icon_friendship";
					m_pScrollItem[ i ].m_sprNotSaleIbtnIcon.spriteName = "Results_icon_friendship";
					m_pScrollItem[ i ].m_lblNotSaleIbtnSum.color = new Color( 255.0f, 255.0f, 255.0f );
					m_pScrollItem[ i ].m_lblSaleIbtnOrgSum.color = new Color( 255.0f, 255.0f, 255.0f );
					m_pScrollItem[ i ].m_lblSaleIbtnSum.color = new Color( 255.0f, 255.0f, 255.0f );
					break;
				}

				{
					// The literal text "null" in the table means no description, so the second
					// line is emptied and hidden.
					if( pdataBase.m_strDesc == "null" )
					{
						m_pScrollItem[ i ].m_lblItemDesc2.text = string.Empty;
						m_pScrollItem[ i ].m_lblItemDesc2.gameObject.SetActive( false );
					}
					else
					{
						m_pScrollItem[ i ].m_lblItemDesc2.text = pdataBase.m_strDesc;
					}
				}
			}
		}
		// Hides the template again, so only the clones are visible.
		m_dbcScrollItem.gameObject.SetActive(false);
	}

	/// <summary>
	/// Shows the icon, loads its texture by name at runtime and sets its local scale by goods type.
	/// The first value goes to the y scale and the second to the x scale, so the default case gives
	/// a scale of (202, 177, 1).
	/// </summary>
	void ItemTypeCheck( ref TextureFromBundle pTfb, eShopGoodsType eType, string sItemName )
	{
		pTfb.gameObject.SetActive( true );
		pTfb.SetTextureRuntime( sItemName );

		float x_value = 0.0f;
		float y_value = 0.0f;

		switch( eType )
		{
		// Cash and Fund share one size.
		case eShopGoodsType.eShopGoodsType_Cash:
		case eShopGoodsType.eShopGoodsType_Fund:
			x_value = 159;
			y_value = 182;
			break;
		case eShopGoodsType.eShopGoodsType_RandomPlayer:
			x_value = 169;
			y_value = 192;
			break;
		case eShopGoodsType.eShopGoodsType_Emblem:
			x_value = 125;
			y_value = 125;
			break;
		case eShopGoodsType.eShopGoodsType_Uniform:
			x_value = 150;
			y_value = 173;
			break;
		default:
			x_value = 177;
			y_value = 202;
			break;
		}

		pTfb.transform.localScale = new Vector3( y_value, x_value, 1.0f );

	}

	public void ClearScroll()
	{
		// Destroys each clone's GameObject from the last index down, so the removals do not shift
		// the entries still to be visited.
		if(m_pScrollItem != null && m_pScrollItem.Count > 0)
		{
			for(int i = m_pScrollItem.Count - 1; i >= 0; --i)
			{
				NGUITools.Destroy(m_pScrollItem[i].gameObject);
				m_pScrollItem.Remove(m_pScrollItem[i]);
			}

			m_pScrollItem.Clear();
		}

		// Resetting to null lets SetListItems build a fresh list.
		m_pScrollItem = null;
	}



	private void DrawItemList()
	{
		// 무시하지 마십시요. width * 0.5 입니다.
		Vector2 virtualScreen = appConfig.GetVirtualScreen();
		// 6 / 3 is integer division and gives 2, so the height is 3 × 441 = 1323. A column count
		// above 6 would make the quotient 0.
		float fDraggablePanelHeight = (1 + (6 / m_iExpectedHorizontalItemCount)) * m_con_fItemSpaceHeight;	// 유니온 상자 사이즈

		// Centres the collider horizontally on the virtual screen and vertically half the panel
		// height below the start: -132 - 661.5 = -793.5.
		DragBoxCollider.center = new Vector3( virtualScreen.x / 2, m_con_fItemStartPosY - (fDraggablePanelHeight / 2), 0 );
		// Spans the full virtual screen width and the computed height, with a thin depth of 0.1.
		DragBoxCollider.size = new Vector3( virtualScreen.x, fDraggablePanelHeight, 0.1f );

	}
}
