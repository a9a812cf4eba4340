/*
 * Retry state for SMS code confirmation: it shows the server message as a warning, then reruns the
 * confirm-code controller's whole Handle cycle without asking.
 */
using brivarex.webapi.model;

namespace brivarex.webapi.controller {
    public class ConfirmCodeStateTryElse : ResponseState {
        private readonly ConfirmCodeController _context;
        public ConfirmCodeStateTryElse(ConfirmCodeController context) : base(context.Response.message, "Подтверждение номера телефона по коду из СМС") {
            _context = context;
        }
        public override void Handle() {
            ShowWarning();
            _context.Handle();
        }
    }
}
