namespace brivarex.webapi.model {
    /// <summary>
    /// Результат расчёта цены товара
    /// </summary>
    public class GetDiscountItemResponse {
        /// <summary>
        /// Штрих-код производителя
        /// </summary>
        public string barcode {
            get;
            set;
        }
        /// <summary>
        /// Количество
        /// </summary>
        public decimal count {
            get;
            set;
        }
        /// <summary>
        /// Цена
        /// </summary>
        public decimal price {
            get;
            set;
        }
        /// <summary>
        /// Идентификатор на стороне ПО
        /// </summary>
        public string any_data {
            // Matched against Bill item Id with First, which throws when no item has that id.
            get;
            set;
        }
        /// <summary>
        /// Процент скидки
        /// </summary>
        public decimal discount {
            // Percent discount; value holds the sum.
            get;
            set;
        }
        /// <summary>
        /// Сумма скидки
        /// </summary>
        public decimal value {
            get;
            set;
        }
        /// <summary>
        /// Тип купона. Поля type и descrpition будут присутствовать только если к штрих-коду привязаны купоны по требованию и позволяют определить тип и скидку на купон для клиента.
        /// </summary>
        public string type {
            get;
            set;
        }
        /// <summary>
        /// Номер транзакции
        /// </summary>
        public string transaction {
            // Sent back in the confirm_purchase request to confirm the sale.
            get;
            set;
        }
        /// <summary>
        /// Описание скидки. Поля type и descrpition будут присутствовать только если к штрих-коду привязаны купоны по требованию и позволяют определить тип и скидку на купон для клиента.
        /// </summary>
        public string descrpition {
            get;
            set;
        }
        /// <summary>
        /// Код ошибки
        /// </summary>
        public int error_code {
            // 1 is shown only for partner items (IsAz); 0 is skipped in the message.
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
