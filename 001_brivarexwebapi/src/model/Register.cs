namespace brivarex.webapi.model {
    /// <summary>
    /// Регистрация карты
    /// </summary>
    public class Register {
        /// <summary>
        /// Код ПОС
        /// </summary>
        public string pos_id;
        /// <summary>
        /// Номер карты
        /// </summary>
        public string card_number;
        /// <summary>
        /// Номер телефона
        /// </summary>
        public string phone_number;
        /// <summary>
        /// Trust key
        /// </summary>
        public string trust_key;
    }
}
