/*
 * Event arguments that carry the ClientOfferItem a client offer grid event concerns; the item is
 * set only in the constructor.
 */
using System;
using elmeVio.BriraTro.Shared.DataContracts.ClientOffer;

namespace elmeVio.CarRental.Components.ClientOfferGrid
{
    public class ClientOfferGridEvent : EventArgs
    {
        public ClientOfferItem ClientOfferItem { get; private set; }

        public ClientOfferGridEvent(ClientOfferItem clientOfferItem)
        {
            ClientOfferItem = clientOfferItem;
        }
    }
}
