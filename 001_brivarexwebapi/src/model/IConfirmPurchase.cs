/*
 * Purchase confirmation passed to the COM controller, naming the point of sale and the customer's
 * card or phone and collecting transaction strings through repeated AddTran calls.
 */
namespace brivarex.webapi.model
{
    using System;
    using System.Runtime.InteropServices;
    using ia.json;

    [ComVisible(true)]
    [Guid("03353708-69F1-4450-B065-1244B0A75BFD")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IConfirmPurchase
    {
        string pos_id       { get; set; }
        string card_number  { get; set; }
        string phone_number { get; set; }

        void AddTran(string tran);
    }
}
