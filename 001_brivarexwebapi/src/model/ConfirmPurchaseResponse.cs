namespace brivarex.webapi.model {
    /// <summary>
    /// Партнерское подтверждение продажи. Ответ
    /// </summary>
    public class ConfirmPurchaseResponse : IBaseResponse {
        /// <summary>
        /// Код операции
        /// </summary>
        public string status {
            // Not read; ConfirmParchaseController decides only by error_code.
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
