/*
 * Keeps a user's gift box: a list of mails and a dictionary of owned items for one data-house
 * object. dicItemData is created lazily. CheckLimitItemCount fills it once from a server item
 * list, keyed by item index, and totals the amounts into m_nInvenCount. BuyMyItemDataType adds
 * bought items or raises their amounts, keyed by the caller's type value. The two
 * GetMyItemDataType overloads log the whole dictionary and look up an entry either by key or by
 * loading group.
 */
using System;
using utilDataHouse;
using dataCommon;
using System.Collections.Generic;
using utilCommon;
using contentsBase;

namespace appCommon
{
	/// <summary>
	/// 유저 선물함
	/// </summary>
	public class appDataInven : IObject
	{
		/// <summary>
		/// Parsed mails. The list is created in the constructor and emptied by ClearAll.
		/// </summary>
		public List<CMailData> listMailData;
		/// <summary>
		/// Null until CheckLimitItemCount or BuyMyItemDataType creates it; the getters return null
		/// until then.
		/// </summary>
		public Dictionary<int, MyItemListInfo> dicItemData;
		/// <summary>
		/// Sum of item amounts, set only by CheckLimitItemCount; purchases do not change it.
		/// </summary>
		public int m_nInvenCount;

		public appDataInven( int nTable, long n64Key ) : base( nTable, n64Key )
		{
			listMailData = new List<CMailData>();
		}

		/// <summary>
		/// Factory with the IObject allocator signature; param is ignored.
		/// </summary>
		public static IObject Allocator( int nTable, long n64Key, object param ) { return new appDataInven( nTable, n64Key ); }

		public void ClearAll()
		{
			// Only the mail list is cleared; dicItemData and m_nInvenCount keep their values.
			listMailData.Clear();
		}

		/// <summary>
		/// 내 아이템 데이터 가져오기.
		/// </summary>
		public MyItemListInfo GetMyItemDataType(int eType ) 
		{
			appLog.Log( "GetMyItemDataType : " + eType + " dicItemDate : " + dicItemData );
			if ( dicItemData == null )
				return null;
			
			appLog.Log( "dicItemData.Count : " + dicItemData.Count );
			// This loop only logs. It needs every entry to have m_hdItem and m_tItem set.
			foreach ( KeyValuePair<int, MyItemListInfo >  pMyItemListInfo in dicItemData )
			{
				appLog.Log( "Key : " + pMyItemListInfo.Key  );
				appLog.Log( "pMyItemListInfo.m_hdItem.m_strItemName : " + pMyItemListInfo.Value.m_hdItem.m_strItemName );
				appLog.Log( "pMyItemListInfo.m_hdItem : " + pMyItemListInfo.Value.m_hdItem );
				appLog.Log( "pMyItemListInfo.m_tItem : " + pMyItemListInfo.Value.m_tItem );
				appLog.Log( "pMyItemListInfo.m_hdItem.m_indexItem : " + pMyItemListInfo.Value.m_tItem.m_indexItem );
				appLog.Log( "pMyItemListInfo.m_hdItem.m_vecSlot.Length() : " + pMyItemListInfo.Value.m_hdItem.m_vecSlot.Length() );
				appLog.Log( "pMyItemListInfo.m_tItem.m_usAmounts : " + pMyItemListInfo.Value.m_tItem.m_usAmounts );
			}

			MyItemListInfo pMyItem = null;
			// Returns null when the key is absent.
			dicItemData.TryGetValue( eType, out pMyItem );
			return pMyItem;
		}

		/// <summary>
		/// 내 아이템 데이터 가져오기.
		/// </summary>
		public MyItemListInfo GetMyItemDataType( eSkillLoadingGroup eType )
		{
			appLog.Log( "GetMyItemDataType : " + eType + " dicItemDate : " + dicItemData );
			if ( dicItemData == null )
				return null;

			int indexGroup = 0;

			appLog.Log( "dicItemData.Count : " + dicItemData.Count );
			foreach ( KeyValuePair<int, MyItemListInfo >  pMyItemListInfo in dicItemData )
			{
				appLog.Log( "Key : " + pMyItemListInfo.Key  );
				appLog.Log( "pMyItemListInfo.m_hdItem : " + pMyItemListInfo.Value.m_hdItem );
				appLog.Log( "pMyItemListInfo.m_hdItem.m_strItemName : " + pMyItemListInfo.Value.m_hdItem.m_strItemName );
				appLog.Log( "pMyItemListInfo.m_tItem : " + pMyItemListInfo.Value.m_tItem );
				appLog.Log( "pMyItemListInfo.m_hdItem.m_indexItem : " + pMyItemListInfo.Value.m_tItem.m_indexItem );
				appLog.Log( "pMyItemListInfo.m_hdItem.m_vecSlot.Length() : " + pMyItemListInfo.Value.m_hdItem.m_vecSlot.Length() );
				appLog.Log( "pMyItemListInfo.m_tItem.m_usAmounts : " + pMyItemListInfo.Value.m_tItem.m_usAmounts );

				// The first entry whose item loading group equals the enum value wins, and its
				// item index becomes the lookup key. This matches entries added by
				// CheckLimitItemCount, which are keyed by item index.
				if ( (int)eType == pMyItemListInfo.Value.m_hdItem.m_usLoadingGroup )
				{
					indexGroup = pMyItemListInfo.Value.m_hdItem.GetIndex();
					break;
				}
			}

			// When no entry matched, indexGroup is still 0, so the result is the entry under key 0
			// if there is one, otherwise null.
			MyItemListInfo pMyItem = null;
			dicItemData.TryGetValue( indexGroup, out pMyItem );
			return pMyItem;
		}

		/// <summary>
		/// 아이템 구매
		/// </summary>
		public void BuyMyItemDataType(int eType, ushort byItemIdx, byte byCount)
		{
			// Records a purchase under key eType. A new key gets an entry for the table item whose
			// index equals byItemIdx, with byCount as its amount; if no table item matches,
			// nothing is added. An existing key with the same item index has byCount added to its
			// amount, and a different index is only logged.
			appLog.Log("eType : " + eType + "   ,  byItemIdx : " + byItemIdx + "   ,  byCount : " + byCount);
			if (dicItemData == null)
			{
				dicItemData = new Dictionary<int, MyItemListInfo>();
				if (!dicItemData.ContainsKey(eType))
				{
					var pTableData = utilSingleTon<theManagerBaseData>.Instance.GetTableData(TTYPE.eData_Item);
					List<IBaseData> list = pTableData.GetLinked();
					foreach (hdItem pData in list)
					{
						if (pData.GetIndex() == byItemIdx)
						{
							MyItemListInfo pMyItemListInfo = new MyItemListInfo();
							pMyItemListInfo.m_hdItem = pData;
							pMyItemListInfo.m_tItem = new T_stItem();
							pMyItemListInfo.m_tItem.m_indexItem = byItemIdx;
							pMyItemListInfo.m_tItem.m_usAmounts = byCount;
							dicItemData.Add(eType, pMyItemListInfo);
						}
					}
				}
			}
			else
			{
				if (!dicItemData.ContainsKey(eType))
				{
					var pTableData = utilSingleTon<theManagerBaseData>.Instance.GetTableData(TTYPE.eData_Item);
					List<IBaseData> list = pTableData.GetLinked();
					foreach (hdItem pData in list)
					{
						if (pData.GetIndex() == byItemIdx)
						{
							MyItemListInfo pMyItemListInfo = new MyItemListInfo();
							pMyItemListInfo.m_hdItem = pData;
							pMyItemListInfo.m_tItem = new T_stItem();
							pMyItemListInfo.m_tItem.m_indexItem = byItemIdx;
							pMyItemListInfo.m_tItem.m_usAmounts = byCount;
							dicItemData.Add(eType, pMyItemListInfo);
						}
					}
				}
				else
				{
					if (dicItemData[eType].m_tItem.m_indexItem == byItemIdx)
					{
						// For example, a stored amount of 3 plus a byCount of 2 gives 5.
						dicItemData[eType].m_tItem.m_usAmounts += byCount;
					}
					else
					{
						// The existing entry is left unchanged when the indexes differ.
						appLog.LogError("dicItemData[eType].m_tItem.m_indexItem, byItemIdx  서로가 다름.." + dicItemData[eType].m_tItem.m_indexItem + ", " + byItemIdx);
					}
				}
			}
		}



		/// <summary>
		/// Runs only while dicItemData is null, so only the first call builds the dictionary and
		/// later calls return at once. Each entry of tlItem found in the item table is stored under
		/// its item index and its amount is added to the total; entries not in the table are
		/// skipped. An item index repeated in tlItem makes Dictionary.Add throw.
		/// </summary>
		public void CheckLimitItemCount(List<T_stItem> tlItem)
		{
			var pTableData = utilSingleTon<theManagerBaseData>.Instance.GetTableData(TTYPE.eData_Item);
			int Count = 0;
			if (dicItemData == null)
			{
				dicItemData = new Dictionary<int, MyItemListInfo>();
			}
			else
			{
				return;
			}

			if(tlItem.Count > 0)
			{
				foreach (var pItem in tlItem)
				{
					List<IBaseData> list = pTableData.GetLinked();
					foreach (IBaseData pData in list)
					{
						if (pItem.m_indexItem == pData.GetIndex())
						{
							hdItem pItemData = (hdItem)pData;
							// For example, amounts of 3 and 5 give a total of 8.
							Count += pItem.m_usAmounts;

							MyItemListInfo pMyItemListInfo = new MyItemListInfo();
							pMyItemListInfo.m_hdItem = pItemData;
							pMyItemListInfo.m_tItem = pItem;

							dicItemData.Add(pMyItemListInfo.m_hdItem.GetIndex(), pMyItemListInfo);
						}
					}
				}
			}

			// With an empty tlItem, the total is 0 and the dictionary stays empty but non-null,
			// which stops later calls from rebuilding it.
			m_nInvenCount = Count;
			
		}
	}
}
