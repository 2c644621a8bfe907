/*
 * Holds the trade-market list filter as plain public fields: option flags, age, ability-average
 * and betting-money bounds, nation, position and player name.
 */
using contentsBase;

public class T_stTradeMarket_ListFilter_Json
{
    public byte m_byBuyOutCheck;
    public byte m_byEndDateCheck;
    public byte m_byFriendOption;
    public byte m_byMaxAge;
    public byte m_byMinAge;
    public byte m_bMaxAbilAvg;
    public byte m_bMinAbilAvg;
    public long m_n64MaxBettingMoney;
    public long m_n64MinBettingMoney;
    public ushort m_protoNation;
    public T_stPlayerPosition m_stPosition = new T_stPlayerPosition();
    public string m_strPlayerName = string.Empty;
}
