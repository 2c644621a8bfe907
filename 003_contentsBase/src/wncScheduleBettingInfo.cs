/// <summary>
/// Holds a long betting amount and two int fields defaulting to -1.
/// </summary>
public class WncScheduleBettingInfo
{
    public long n64BettingMoney = 0;
    public int nExpactation = -1;
    public int nBettingMoney = -1;
}
