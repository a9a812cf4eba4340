/*
 * A two-field dialog for the card number and phone. It starts with the values already in the
 * params object and writes them back into it only on OK.
 */
using brivarex.webapi.model;

namespace brivarex.webapi.view {
    /// <summary>
    /// Ввод номера карты и телефона
    /// </summary>
    public class RegisterView : FieldsView {
        public RegisterView(IPhoneCardController viewParams) : base(viewParams.Title, viewParams.Prompt,
            ("Номер карты", viewParams.CardNumber, value => viewParams.CardNumber = value),
            ("Телефон", viewParams.Phone, value => viewParams.Phone = value)) {
        }
    }
}
