/*
 * A bill passed to the COM controller: document and point-of-sale identifiers, card or phone, and
 * line items added one by one via AddItem.
 */
using System;
using System.Runtime.InteropServices;

namespace brivarex.webapi.model
{
    //--------------------------------------------
    [ComVisible(true)]
    [Guid("3EC8BFC6-B9E9-49C1-9FF5-F5CE1D660AD6")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IBill
    {
        int    DocId       { get; set; }
        string PosId       { get; set; }
        string CardNumber  { get; set; }
        string PhoneNumber { get; set; }

        /// <summary>
        /// Returns the created item, whose properties mirror these arguments; quantity and price
        /// are doubles here, unlike the decimals of IGetDiscountItem.
        /// </summary>
        IBillItem AddItem(string barcode, double qtty, double price, string id, bool isAz);
    }

    //--------------------------------------------
    public interface IBillItem
    {
        string BarCode    { get; set; }
        double Qtty       { get; set; }
        double Price      { get; set; }
        string Id         { get; set; }
        bool   IsAz       { get; set; }
    }
}
