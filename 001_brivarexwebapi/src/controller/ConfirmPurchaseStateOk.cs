/*
 * Success state whose empty Handle skips the information box that ResponseStateOk would show.
 */
using brivarex.webapi.model;

namespace brivarex.webapi.controller {
    public class ConfirmPurchaseStateOk : ResponseStateOk {
        public ConfirmPurchaseStateOk(string message, string title) : base(message, title) { }
        public override void Handle() { }
    }
}
