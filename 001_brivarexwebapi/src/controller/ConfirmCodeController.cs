/*
 * Asks for the SMS code in a dialog, then sends the code with the POS id to the confirm_code URL.
 * It picks the next state from the error code in the reply. Cancelling the dialog sends nothing,
 * because the base Handle goes straight to the cancel state.
 */
using System.Windows.Forms;
using brivarex.webapi.model;
using brivarex.webapi.view;

namespace brivarex.webapi.controller {
    /// <summary>
    /// Подтверждение по коду из СМС
    /// </summary>
    public class ConfirmCodeController : BaseController {
        /// <summary>
        /// Set only when OK is pressed, since FieldsView runs the save delegates on OK; an empty
        /// box gives an empty string.
        /// </summary>
        private string _code;

        public override string Title {
            get { return @"ФармаПлюс. Подтверждение кода из СМС"; }
        }

        /// <summary>
        /// Показать диалог ввода кода из СМС
        /// </summary>
        protected override DialogResult ShowView() {
            using (var view = new FieldsView(Title, @"Введите код из СМС", ("Код", "", value => _code = value)))
                return view.ShowDialog();
        }
        /// <summary>
        /// Отправка запроса на сервер
        /// </summary>
        protected override void SendRequest() {
            var data = new ConfirmCode {
                pos_id = AzConfig.Configuration.PosId,
                code = _code
            };
            // The dictionary indexer throws KeyNotFoundException when no confirm_code URL was
            // added, unlike GetUrl, which returns null.
            string url = AzConfig.Configuration.UrlItems["confirm_code"];
            Response = new AzRequest(url).SendRequest<ConfirmCodeResponse>(data);
        }
        /// <summary>
        /// Проверка ответов и выбор состояния
        /// </summary>
        protected override ResponseState ResponseStateFactory() {
            // Code 0 succeeds. Codes 1 and 500 lead to the retry state; a server answering with
            // HTTP 500 also arrives here as error_code 500. Any other code, for example a 404
            // carrying its status description, becomes an error.
            if (Response.error_code == 0)
                return new ResponseStateOk(Response.message, Title);
            else if (Response.error_code == 1 ||
                Response.error_code == 500)
                return new ConfirmCodeStateTryElse(this);
            else
                return new ResponseStateError(Response.message);
        }
    }
}
