/*
 * On click, opens the linked offer popup in ScoutOffer mode for an Offer button, or in FAOffer
 * mode for any other button type.
 */
using UnityEngine;
using appMgr;

namespace appScout
{
    public class OfferButtonEvent : MonoBehaviour
    {
        public UIOfferPopup PlayerInfoOfferPopup;
        public E_OfferButtonType m_eOfferButtonType;

        void OnClick()
        {
            UIOfferPopup.E_OfferPopupType type = UIOfferPopup.E_OfferPopupType.None;
            type = (m_eOfferButtonType == E_OfferButtonType.Offer ? UIOfferPopup.E_OfferPopupType.ScoutOffer : UIOfferPopup.E_OfferPopupType.FAOffer);
            PlayerInfoOfferPopup.SetPopup(type);
        }
    }
}
