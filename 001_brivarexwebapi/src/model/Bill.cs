/*
 * Holds the till's document for a discount request. The GetDiscount constructor copies its fields
 * and items into the body that is sent to the server.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace brivarex.webapi.model {
    /// <summary>
    /// Документ, передаваемый на рассчёт цены
    /// </summary>
    [
        Guid("AE720CDB-86F6-4B4B-8198-7D8C3F6F07F2"),
        ClassInterface(ClassInterfaceType.None),
        ComVisible(true)
    ]
    public class Bill : IBill {
        public int DocId { get; set; }
        public string PosId { get; set; }
        public string CardNumber { get; set; }
        public string PhoneNumber { get; set; }
        public List<BillItem> Items { get; } = new List<BillItem>();

        /// <summary>
        /// Nothing is checked here: duplicate barcodes and zero or negative quantities are all
        /// kept, in the order they are added.
        /// </summary>
        public IBillItem AddItem(string barcode, double qtty, double price, string id, bool isAz) {
            var item = new BillItem { BarCode = barcode, Qtty = qtty, Price = price, Id = id, IsAz = isAz };
            Items.Add(item);
            return item;
        }
    }
}
