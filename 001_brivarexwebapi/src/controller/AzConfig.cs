/*
 * Static holder of the settings that controllers read URLs, the POS id and the trust key from.
 */
using brivarex.webapi.model;
using ia.interfaces.logger;

namespace brivarex.webapi.controller {
    public class AzConfig {
        public static Configuration Configuration { get; set; }
        public static ILogger Logger { get; set; }
    }
}
