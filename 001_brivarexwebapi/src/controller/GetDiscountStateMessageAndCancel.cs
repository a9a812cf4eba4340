/*
 * Marks the result as cancelled and shows a warning with the message, which the caller may
 * replace, plus the item messages.
 */
using System.Windows.Forms;
using brivarex.webapi.model;
using ia.interfaces.logger;

namespace brivarex.webapi.controller {
    public class GetDiscountStateMessageAndCancel : GetDiscountStateBase {
        public GetDiscountStateMessageAndCancel(GetDiscountController context) : base(context) {
            Result = StateResultEnum.Cancel;
        }

        public override void Handle() {
            base.Handle();
            ShowWarning();
        }
    }
}
