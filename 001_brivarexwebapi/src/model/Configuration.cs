/*
 * Holds the connection settings as plain properties, plus the request URLs keyed by request name.
 * AzRequest reads these settings on every call.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace brivarex.webapi.model {
    /// <summary>
    /// Настройки подключения к серверу
    /// </summary>
    [
        Guid("E80B5E26-197B-4B26-B1D1-082F4DD1B736"),
        ClassInterface(ClassInterfaceType.None),
        ComVisible(true)
    ]
    public class Configuration : IConfiguration {
        /// <summary>
        /// Адреса запросов по имени: register, get_discount, confirm_purchase, confirm_code
        /// </summary>
        public Dictionary<string, string> UrlItems { get; } = new Dictionary<string, string>();

        public void AddUrl(string name, string url) {
            // The indexer assignment replaces an existing URL with the same name instead of
            // throwing.
            UrlItems[name] = url;
        }
        public string GetUrl(string name) {
            // A missing name gives null, which the settings dialog shows as an empty field.
            return UrlItems.TryGetValue(name, out string url) ? url : null;
        }

        public string PosId { get; set; }
        public string TrustKey { get; set; }
        public string Method { get; set; }
        public string ContentType { get; set; }
        public string Authorization { get; set; }
        public string Token { get; set; }
        public string Secret { get; set; }
    }
}
