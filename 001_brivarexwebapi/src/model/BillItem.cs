using ia.interfaces.logger;

namespace brivarex.webapi.model {
    /// <summary>
    /// Товар, передаваемый на рассчёт цены
    /// </summary>
    public class BillItem : IBillItem {
        /// <summary>
        /// Штрих-код товара
        /// </summary>
        public string BarCode {
            // Sent to the server as barcode; the discount is calculated only when the
            // manufacturer's barcode is filled in.
            get;
            set;
        }
        /// <summary>
        /// Количество товара
        /// </summary>
        public double Qtty {
            get;
            set;
        }
        /// <summary>
        /// Цена товара
        /// </summary>
        public double Price {
            get;
            set;
        }
        /// <summary>
        /// Идентификатора товара на стороне ПО
        /// </summary>
        public string Id {
            get;
            set;
        }
        /// <summary>
        /// Является ли товар товаром производителя-партнёра
        /// </summary>
        public bool IsAz {
            // Read when building the discount message: an item error code 1 is reported only for
            // items where this is true.
            get;
            set;
        }
    }
}
