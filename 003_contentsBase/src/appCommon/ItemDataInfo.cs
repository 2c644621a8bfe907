using contentsBase;

namespace appCommon
{
	/// <summary>
	/// One reward line of a mail (CMailData.dicItemDataList): what the line gives and how the mail
	/// box shows it. A package mail holds one line per element of the package.
	/// </summary>
	public class ItemDataInfo
	{
		public string m_strRewardValue = string.Empty;
		public int m_nItemCount = 0;
		public long m_lMoney = 0;			// 자금
		public long m_lGold = 0;			// 골드(캐쉬)
		public long m_lBonusMoney = 0;		// 보너스 자금
		public long m_lBonusGold = 0;		// 보너스 골드

		public int m_nShopGoodIndex = 0;
		public eShopGoodsType m_eShopGoodsType = eShopGoodsType.eShopGoodsType_Invalid;

		public string m_strMessage = string.Empty;
		public string m_strIconName = string.Empty;
		public string m_strPackageText = string.Empty;
	}
}
