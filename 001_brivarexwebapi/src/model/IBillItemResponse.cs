/*
 * Result for one bill line as returned by the COM controller: the item's identity and amounts, its
 * discount and value, a type, a transaction string, a description and a per-item error code with
 * message.
 */
using System.Runtime.InteropServices;

namespace brivarex.webapi.model
{
    [ComVisible(true)]
    [Guid("F0961BFA-BA58-4131-9D84-6E60CEEFE15F")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IBillItemResponse
    {
        string  Id          { get; set; }
        string  Barcode     { get; set; }
        double  Qtty        { get; set; }
        double  Price       { get; set; }
        double  Discount    { get; set; }
        double  Value       { get; set; }
        string  Type        { get; set; }
        string  Transaction { get; set; }
        string  Descrpition { get; set; }
        int     ErrorCode   { get; set; }
        string  Message     { get; set; }
    }
}
