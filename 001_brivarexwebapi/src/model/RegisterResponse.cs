namespace brivarex.webapi.model {
    /// <summary>
    /// Ответ регистрации карты
    /// </summary>
    public class RegisterResponse : IBaseResponse {
        /// <summary>
        /// Код подтверждения
        /// </summary>
        public string code;
        /// <summary>
        /// Код операции
        /// </summary>
        public string status {
            get;
            set;
        }
        /// <summary>
        /// Код ошибки
        /// </summary>
        public int error_code {
            // 6 means the card is already linked; 0 or 1 need an SMS code; 2 to 5 offer a retry.
            get;
            set;
        }
        /// <summary>
        /// Текст ошибки
        /// </summary>
        public string message {
            get;
            set;
        }
    }
}
