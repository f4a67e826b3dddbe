/*
 * Event data that carries one ClientOrderItemEditable row; the item is set once by the constructor
 * and can only be read afterwards, because its setter is private.
 */
using System;
using elmeVio.BriraTro.Shared.DataContracts.ClientOrderEditable;

namespace elmeVio.CarRental.Components.ClientOrderEditableGrid
{
    public class ClientOrderEditableGridEvent : EventArgs
    {
        public ClientOrderItemEditable ClientOrderItemEditable { get; private set; }

        public ClientOrderEditableGridEvent(ClientOrderItemEditable clientOrderItemEditable)
        {
            ClientOrderItemEditable = clientOrderItemEditable;
        }
    }
}
