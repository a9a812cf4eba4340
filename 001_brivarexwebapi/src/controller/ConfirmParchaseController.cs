/*
 * Confirms a partner sale by posting a ConfirmPurchase body to the confirm_purchase URL and
 * turning the reply's error code into a state. Code 0 succeeds silently, 1 and 500 offer a retry,
 * and any other code becomes an exception.
 */
using brivarex.webapi.model;

namespace brivarex.webapi.controller {
    /// <summary>
    /// Подтверждения покупки
    /// </summary>
    public class ConfirmParchaseController : BaseController {
        #region Методы и свойства
        private readonly ConfirmPurchase _confirmPurchase;
        public override string Title {
            get { return @"ФармаПлюс. Подтверждение покупки"; }
        }
        #endregion

        public ConfirmParchaseController(IBillResponse bill) {
            // The bill must be a concrete BillResponse, or the cast throws; one transaction per
            // bill item is taken from it.
            _confirmPurchase = new ConfirmPurchase((BillResponse)bill);
        }
        public ConfirmParchaseController(IConfirmPurchase confirmPurchase) {
            // Only ConfirmPurchase instances pass this cast; any other IConfirmPurchase
            // implementation throws InvalidCastException.
            _confirmPurchase = (ConfirmPurchase)confirmPurchase;
        }

        /// <summary>
        /// Отправка запроса на сервер
        /// </summary>
        protected override void SendRequest() {
            string url = AzConfig.Configuration.UrlItems["confirm_purchase"];
            // Response is replaced on every send, so a retry state reads the newest message.
            Response = new AzRequest(url).SendRequest<ConfirmPurchaseResponse>(_confirmPurchase);
        }
        /// <summary>
        /// Проверка ответов и выбор состояния
        /// </summary>
        protected override ResponseState ResponseStateFactory() {
            if (Response.error_code == 0)
                return new ConfirmPurchaseStateOk(Response.message, Title);
            else if (Response.error_code == 1 || 
                Response.error_code == 500)
                return new ConfirmPurchaseStateTryElse(this);
            else
                return new ResponseStateError(Response.message);
        }
    }
}
