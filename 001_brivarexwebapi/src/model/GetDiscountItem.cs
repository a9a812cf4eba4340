using ia.interfaces.logger;

namespace brivarex.webapi.model {
    /// <summary>
    /// Товар, передаваемый на рассчёт цены
    /// </summary>
    public class GetDiscountItem : IGetDiscountItem {
        /// <summary>
        /// Decimal here; BillResponse later converts the returned counts and prices to double.
        /// </summary>
        public GetDiscountItem(string barcode, decimal count, decimal price, string any_data) {
            this.barcode = barcode;
            this.count = count;
            this.price = price;
            this.any_data = any_data;
        }
        /// <summary>
        /// Штрих-код товара
        /// </summary>
        public string barcode {
            get;
            set;
        }
        /// <summary>
        /// Количество товара
        /// </summary>
        public decimal count {
            get;
            set;
        }
        /// <summary>
        /// Цена товара
        /// </summary>
        public decimal price {
            get;
            set;
        }
        /// <summary>
        /// Идентификатора товара на стороне ПО
        /// </summary>
        public string any_data {
            // Echoed back in the response items and used to match them to bill items by Id.
            get;
            set;
        }

    }
}
