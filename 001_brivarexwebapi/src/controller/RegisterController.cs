/*
 * Handles card registration. A RegisterView dialog collects card and phone, SendRequest posts them
 * with the configured POS id and trust key to the register URL, and ResponseStateFactory maps the
 * reply code to a state. Code 6 reports the card as linked to the phone, 0 and 1 move on to SMS
 * confirmation, 2 to 5 offer a retry, and other codes raise an exception.
 */
using System.Windows.Forms;
using brivarex.webapi.model;
using brivarex.webapi.view;

namespace brivarex.webapi.controller {
    /// <summary>
    /// Обработчик вызовов "Регистрация"
    /// </summary>
    public class RegisterController : BaseController {
        public IPhoneCardController ViewParams;

        public sealed override string Title {
            get { return @"ФармаПлюс. Регистрация"; }
        }
        #region Конструкторы контроллер

        public RegisterController() {
            ViewParams = new PhoneCardParams(Title, @"Выдача новой карты пациенту и привязка к ней номера телефона");
        }

        /// <summary>
        /// Used by the discount flow to prefill the dialog with a card number; the chained
        /// parameterless constructor creates ViewParams first, so it is not null here.
        /// </summary>
        public RegisterController(string cardNumber) : this() {
            ViewParams.CardNumber = cardNumber;
        }
        #endregion

        /// <summary>
        /// Показать диалог ввода номера телефона и карты
        /// </summary>
        protected override DialogResult ShowView() {
            return new RegisterView(ViewParams).ShowDialog();
        }
        /// <summary>
        /// Отправка запроса на сервер
        /// </summary>
        protected override void SendRequest() {
            // The body is rebuilt from the dialog values on each send, so a retry sends whatever
            // the user changed; the phone goes out in PhoneWithRegion form.
            var data = new Register {
                card_number = ViewParams.CardNumber,
                phone_number = ViewParams.PhoneWithRegion,
                pos_id = AzConfig.Configuration.PosId,
                trust_key = AzConfig.Configuration.TrustKey
            };
            string url = AzConfig.Configuration.UrlItems["register"];
            Response = new AzRequest(url).SendRequest<RegisterResponse>(data);
        }
        /// <summary>
        /// Проверка ответов и выбор состояния
        /// </summary>
        protected override ResponseState ResponseStateFactory() {
            // Code 6 ends with an information box. Codes 2 to 5 lead to RegisterStateTryElse,
            // which resends only if the user picks Retry.
            if (Response.error_code == 6)
                return new ResponseStateOk(@"Карта привязана к номеру телефона", Title);
            else if (Response.error_code == 0 || Response.error_code == 1)
                return new RegisterStateSmsConfirm(this);
            else if (Response.error_code == 2 || Response.error_code == 3 || Response.error_code == 4 ||
                     Response.error_code == 5)
                return new RegisterStateTryElse(this);
            else
                return new ResponseStateError(Response.message);
        }

        /// <summary>
        /// The confirmation controller's final state replaces this controller's state, so the
        /// caller sees the outcome of the SMS step.
        /// </summary>
        public void SmsConfirm() {
            var controller = new ConfirmCodeController();
            controller.Handle();
            State = controller.State;
        }
    }
}
