namespace brivarex.webapi.model {
    /// <summary>
    /// Проверка кода подтверждения. Ответ
    /// </summary>
    public class ConfirmCodeResponse : IBaseResponse {
        /// <summary>
        /// Код операции
        /// </summary>
        public string status {
            // The controllers decide only by error_code; this status is not checked.
            get;
            set;
        }
        /// <summary>
        /// Код ошибки
        /// </summary>
        public int error_code {
            get;
            set;
        }
        /// <summary>
        /// Сообщение
        /// </summary>
        public string message {
            get;
            set;
        }
    }
}
