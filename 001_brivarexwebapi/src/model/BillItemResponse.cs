namespace brivarex.webapi.model {
    /// <summary>
    /// Результат расчёта цены товара
    /// </summary>
    public class BillItemResponse : IBillItemResponse {
        /// <summary>
        /// Идентификатор на стороне ПО
        /// </summary>
        public string Id {
            get;
            set;
        }
        /// <summary>
        /// Штрих-код производителя
        /// </summary>
        public string Barcode {
            get;
            set;
        }
        /// <summary>
        /// Количество
        /// </summary>
        public double Qtty {
            get;
            set;
        }
        /// <summary>
        /// Цена
        /// </summary>
        public double Price {
            get;
            set;
        }
        /// <summary>
        /// Процент скидки
        /// </summary>
        public double Discount {
            // Percentage, while Value holds the amount; both are copied from decimal server
            // fields.
            get;
            set;
        }
        /// <summary>
        /// Сумма скидки
        /// </summary>
        public double Value {
            get;
            set;
        }
        /// <summary>
        /// Тип купона. Поля type и descrpition будут присутствовать только если к штрих-коду привязаны купоны по требованию и позволяют определить тип и скидку на купон для клиента.
        /// </summary>
        public string Type {
            // Null unless on-demand coupons are bound to the barcode.
            get;
            set;
        }
        /// <summary>
        /// Номер транзакции
        /// </summary>
        public string Transaction {
            // Collected into ConfirmPurchase.transactions to confirm the sale, one entry per item.
            get;
            set;
        }
        /// <summary>
        /// Описание скидки. Поля type и descrpition будут присутствовать только если к штрих-коду привязаны купоны по требованию и позволяют определить тип и скидку на купон для клиента.
        /// </summary>
        public string Descrpition {
            get;
            set;
        }
        /// <summary>
        /// Код ошибки
        /// </summary>
        public int ErrorCode {
            // 0 means the item was calculated; other codes add the item's Message to the dialog
            // text.
            get;
            set;
        }
        /// <summary>
        /// Текст ошибки
        /// </summary>
        public string Message {
            get;
            set;
        }
    }
}
