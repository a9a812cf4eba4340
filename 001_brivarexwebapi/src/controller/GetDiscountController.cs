/*
 * Drives the price-reduction request for a bill. Phone and card come either from the bill itself
 * or from a RegisterView dialog; the request goes to the get_discount URL, and the reply's error
 * code picks one of the GetDiscount states. Those states call back into this controller to build
 * their message, start SMS confirmation or registration, or rerun Handle. GetBillResponse then
 * turns the stored reply into the result handed back to the caller.
 */
using System.Linq;
using System.Windows.Forms;
using brivarex.webapi.model;
using brivarex.webapi.view;

namespace brivarex.webapi.controller {
    /// <summary>
    /// Обработчик вызовов "Рассчёт цены документа"
    /// </summary>
    public class GetDiscountController : BaseController {
        #region Методы и свойства

        public sealed override string Title {
            get { return @"ФармаПлюс. Расчёт снижения цены"; }
        }

        private readonly Bill _bill;
        private readonly IGetDiscount _requestData;
        public IPhoneCardController ViewParams;
        private bool _isNotDialog;
        #endregion
        
        public GetDiscountController(IBill bill) {
            ViewParams = new PhoneCardParams(Title, @"Введите номер телефона и/или Код карты." 
                + "\n\r"
                + @"Внимание! Расчет скидки возможет только при заполненом штрих-коде производителя на товаре.");
            
            _bill = (Bill)bill;
            _requestData = new GetDiscount(_bill);

            // A non-empty pos_id in the request built from the bill makes the first ShowView skip
            // the dialog and reuse the bill's card and phone.
            _isNotDialog = !string.IsNullOrEmpty(_requestData.pos_id);
        }

        /// <summary>
        /// Показать диалог ввода номера телефона и карты. Если код ПОС сообщен, то скрыть
        /// </summary>
        protected override DialogResult ShowView() {
            if (_isNotDialog) {
                ViewParams.CardNumber = _requestData.card_number;
                ViewParams.Phone = _requestData.phone_number;
                // The flag is cleared so that any later ShowView call, such as on a rerun of
                // Handle, opens the dialog for new input.
                _isNotDialog = false;
                return DialogResult.OK;
            } else
                return new RegisterView(ViewParams).ShowDialog();
        }
        /// <summary>
        /// Отправка запроса на сервер
        /// </summary>
        protected override void SendRequest() {
            // The configured POS id overwrites the one from the bill. Card and phone come from
            // ViewParams, so values typed in the dialog replace the bill's, and the phone is sent
            // in the form PhoneWithRegion gives.
            _requestData.pos_id = AzConfig.Configuration.PosId;
            _requestData.card_number = ViewParams.CardNumber;
            _requestData.phone_number = ViewParams.PhoneWithRegion;
            string url = AzConfig.Configuration.UrlItems["get_discount"];
            Response = new AzRequest(url).SendRequest<GetDiscountResponse>(_requestData);
        }
        /// <summary>
        /// Проверка ответов и выбор состояния
        /// </summary>
        protected override ResponseState ResponseStateFactory() {
            // For code 4 the fixed coupon text set by the initializer replaces the server message,
            // and GetDiscountStateBase.Handle later extends it with item messages.
            if (Response.error_code == 0)
                return new GetDiscountStateOk(this);
            else if (Response.error_code == 2)
                return new GetDiscountStateSmsConfirm(this);
            else if (Response.error_code == 3)
                return new GetDiscountStateCardLinkPhone(this);
            else if (Response.error_code == 4)
                return new GetDiscountStateMessageAndCancel(this) {
                    Message = @"Купон уже был использован. Если пациент заинтересован в снижении цены, предложите ему оформить карту лояльности."
                };
            else if (Response.error_code == 6)
                return new GetDiscountStateMessageAndCancel(this);
            else if (Response.error_code == 1 ||
                     Response.error_code == 5 ||
                     Response.error_code == 500)
                return new GetDiscountStateTryElse(this);
            else
                return new ResponseStateError(Response.message);
        }

        /// <summary>
        /// Builds a state's text from startMsg. On overall code 0 it appends the description, then
        /// appends each order message whose error_code is non-zero, skipping code-1 orders for
        /// non-partner items. Example: startMsg "S", description "D", and orders with codes 0, 1
        /// (non-partner) and 2 with message "M" give "S D. M.".
        /// </summary>
        public string ResponseMessageCreate(string startMsg) {
            string message = startMsg;
            var response = (GetDiscountResponse)Response;
            if (response.error_code == 0)
                message = $@"{message} {response.description}.";
            foreach (GetDiscountItemResponse item in response.orders) {
                if (item.error_code == 0)
                    continue;
                if (item.error_code == 1)
                    if (!_bill.Items.First(x => x.Id == item.any_data).IsAz)
                        continue;
                message = $@"{message} {item.message}.";
            }
            return message;
        }
        /// <summary>
        /// Runs the SMS code confirmation flow and adopts its final state, so the confirmation
        /// outcome replaces the discount state for the caller.
        /// </summary>
        public void SmsConfirm() {
            var controller = new ConfirmCodeController();
            controller.Handle();
            State = controller.State;
        }
        /// <summary>
        /// Opens registration with the card number entered here already filled in; the registration
        /// outcome is not copied back into this controller's state.
        /// </summary>
        public void RunRegistration() {
            var controller = new RegisterController(ViewParams.CardNumber);
            controller.Handle();
        }
        /// <summary>
        /// Получить ответ по всем документам из ответов
        /// </summary>
        public IBillResponse GetBillResponse() {
            // A stored reply is converted as is, and its any_data goes through Convert.ToInt32,
            // which throws on non-numeric text. With no reply, a cancelled state gives error code
            // -1 with the bill's DocId and POS id, and anything else gives an empty BillResponse.
            if (Response != null) {
                return new BillResponse((GetDiscountResponse)Response);
            } else if (State.Result == StateResultEnum.Cancel)
                return new BillResponse {
                    DocId = _bill.DocId,
                    PosId = AzConfig.Configuration.PosId,
                    ErrorCode = -1,
                    Message = @"Отменено пользователем"
                };
            else
                return new BillResponse();
        }
    }
}
