/*
 * Builds the JSON body of a discount request from a Bill. The property names are written exactly
 * as declared, which is why they are in lower case with underscores.
 */
using System.Collections.Generic;

namespace brivarex.webapi.model {
    /// <summary>
    /// Запрос расчёта цены документа
    /// </summary>
    public class GetDiscount : IGetDiscount {
        public string pos_id { get; set; }
        public string card_number { get; set; }
        public string phone_number { get; set; }
        /// <summary>
        /// DocId as text; the server echoes it back for BillResponse.
        /// </summary>
        public string any_data { get; set; }
        public List<GetDiscountItem> orders { get; } = new List<GetDiscountItem>();

        public GetDiscount(Bill bill) {
            pos_id = bill.PosId;
            card_number = bill.CardNumber;
            phone_number = bill.PhoneNumber;
            // A DocId of 3 is sent as "3".
            any_data = bill.DocId.ToString();
            // Quantities and prices are converted from double to decimal, and each item's Id
            // becomes that order's any_data.
            foreach (var item in bill.Items)
                AddItem(item.BarCode, (decimal)item.Qtty, (decimal)item.Price, item.Id);
        }

        public IGetDiscountItem AddItem(string barcode, decimal count, decimal price, string any_data) {
            var item = new GetDiscountItem(barcode, count, price, any_data);
            orders.Add(item);
            return item;
        }
        public IGetDiscountItem AddItem(string barcode, decimal count, decimal price) {
            // Without an id, the order's any_data is sent as null.
            return AddItem(barcode, count, price, null);
        }
    }
}
