using ia.interfaces.logger;

namespace brivarex.webapi.model {
    /// <summary>
    /// Проверка кода подтверждения
    /// </summary>
    public class ConfirmCode {
        /// <summary>
        /// Код ПОС
        /// </summary>
        public string pos_id;
        /// <summary>
        /// Код подтверждения, присланный в смс на телефон пользователя
        /// </summary>
        public string code;
    }
}
