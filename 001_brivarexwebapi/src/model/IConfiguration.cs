/*
 * Connection settings for the controller: a table of URLs looked up by name, the point-of-sale id
 * and trust key, and the request method, content type and credential values used when calling out.
 */
using System;

namespace brivarex.webapi.model
{
    using System.Runtime.InteropServices;

    [ComVisible(true)]
    [Guid("72A95800-8159-4390-9E4A-183FE07FED75")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IConfiguration
    {
        void AddUrl(string name, string url);
        string GetUrl(string name);

        string PosId { get; set; }
        string TrustKey { get; set; }

        string Method { get; set; }
        string ContentType { get; set; }

        string Authorization { get; set; }
        string Token { get; set; }
        string Secret { get; set; }

    }
}
