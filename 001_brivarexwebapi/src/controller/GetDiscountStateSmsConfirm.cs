/*
 * State for error code 2: it asks whether to continue with SMS code confirmation, showing the
 * fixed question followed by the item messages.
 */
using System.Windows.Forms;
using brivarex.webapi.model;

namespace brivarex.webapi.controller {
    public class GetDiscountStateSmsConfirm : GetDiscountStateBase {
        public GetDiscountStateSmsConfirm(GetDiscountController context) : base(context) {
            Message = @"Требуется подтверждение по коду из СМС. Продолжить?";
            // This state's Result stays Cancel. If the user agrees, SmsConfirm replaces the
            // controller's State with the outcome of the confirmation.
            Result = StateResultEnum.Cancel;
        }

        /// <summary>
        /// Обработка в зависимости от выбора пользователя
        /// </summary>
        public override void Handle() {
            base.Handle();
            if (ShowQuestion() == DialogResult.Yes) {
                Context.SmsConfirm();
            }
        }
    }
}
