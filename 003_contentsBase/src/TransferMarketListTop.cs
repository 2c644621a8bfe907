using UnityEngine;

/// <summary>
/// Header row of the transfer market list (star, bid price, buyout and remaining time titles).
/// TransferMarketList keeps it as comTransferMarketListTop; the sort buttons themselves are
/// TransferListTopBtn components.
/// </summary>
public class TransferMarketListTop : MonoBehaviour
{
}
