namespace appScout
{
    /// <summary>
    /// Kind of offer a button opens: a scout offer, or a transfer (free agent) offer.
    /// </summary>
    public enum E_OfferButtonType
    {
        Offer = 0,
        Transfer,
    }
}
