/*
 * Retry state: it skips base.Handle, so the warning shows the raw server message without item
 * messages, then reruns the controller's Handle without asking.
 */
using System.Windows.Forms;
using brivarex.webapi.model;
using ia.interfaces.logger;

namespace brivarex.webapi.controller {
    public class GetDiscountStateTryElse : GetDiscountStateBase {
        public GetDiscountStateTryElse(GetDiscountController context) : base(context) {
        }

        /// <summary>
        /// Обработка в зависимости от выбора пользователя
        /// </summary>
        public override void Handle() {
            ShowWarning();
            Context.Handle();
        }
    }
}
