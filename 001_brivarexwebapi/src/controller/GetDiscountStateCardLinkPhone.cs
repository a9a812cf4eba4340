using System.Windows.Forms;
using brivarex.webapi.model;

namespace brivarex.webapi.controller {
    /// <summary>
    /// К карте не привязан номер телефона
    /// </summary>
    public class GetDiscountStateCardLinkPhone : GetDiscountStateBase {
        public GetDiscountStateCardLinkPhone(GetDiscountController context) : base(context) {
            Message = @"К карте не привязан номер телефона. Привязать номер телефона к карте?";
            // Ok whether or not registration is chosen; the registration result does not change
            // this state.
            Result = StateResultEnum.Ok;
        }

        /// <summary>
        /// Обработка в зависимости от выбора пользователя
        /// </summary>
        public override void Handle() {
            base.Handle();
            if (ShowQuestion() == DialogResult.Yes) {
                Context.RunRegistration();
            }
        }
    }
}
