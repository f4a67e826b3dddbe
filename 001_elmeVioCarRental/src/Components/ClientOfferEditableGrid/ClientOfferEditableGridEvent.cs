/*
 * Carries one ClientOfferItemEditable as EventArgs data, so a handler receives the edited offer
 * item, which is fixed when the event object is constructed.
 */
using elmeVio.BriraTro.Shared.DataContracts.ClientOfferEditable;
using System;

namespace elmeVio.CarRental.Components.ClientOfferEditableGrid
{
    public class ClientOfferEditableGridEvent : EventArgs
    {
        public ClientOfferEditableGridEvent(ClientOfferItemEditable clientOfferItemEditable)
        {
            this.ClientOfferItemEditable = clientOfferItemEditable;
        }
        public ClientOfferItemEditable ClientOfferItemEditable { get; private set; }
    }
}
