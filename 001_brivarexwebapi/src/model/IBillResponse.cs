/*
 * Result of a discount request for a whole bill: it carries the same identifiers as IBill plus an
 * overall status, error code and message, and exposes its line results through ItemsCount and
 * GetItem rather than as a collection.
 */
using System;
using System.Runtime.InteropServices;
using ia.json;

namespace brivarex.webapi.model
{
    //--------------------------------------------
    [ComVisible(true)]
    [Guid("A2E55301-26B0-42A1-A980-59B138FB7B57")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IBillResponse
    {
        int    DocId           { get; set; }
        string PosId           { get; set; }
        string CardNumber      { get; set; }
        string PhoneNumber     { get; set; }
        string Status          { get; set; }
        int    ErrorCode       { get; set; }
        string Message         { get; set; }

        int ItemsCount  { get; }
        IBillItemResponse  GetItem(int index);
    }
}
