/*
 * Success state: it replaces the server message with fixed start text, extends it with the card
 * description and item errors, then shows it as information.
 */
using brivarex.webapi.model;

namespace brivarex.webapi.controller {
    public class GetDiscountStateOk : GetDiscountStateBase {
        public GetDiscountStateOk(GetDiscountController context) : base(context) {
            Message = @"Снижение цены рассчитано.";
            Result = StateResultEnum.Ok;
        }

        /// <summary>
        /// Обработка в зависимости от выбора пользователя
        /// </summary>
        public override void Handle() {
            base.Handle();
            ShowInformation();
        }
    }
}
