/*
 * COM-visible request body for confirming a partner sale: POS id, card, phone and the transaction
 * numbers to confirm. A COM caller fills it through the properties and AddTran, or it is built
 * from a discount BillResponse. ConfirmParchaseController posts it either way.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace brivarex.webapi.model {
    /// <summary>
    /// Партнерское подтверждение продажи
    /// </summary>
    [
        Guid("49FDCA23-EB76-47C1-95CF-41293EC61DE1"),
        ClassInterface(ClassInterfaceType.None),
        ComSourceInterfaces(typeof(IConfirmPurchase)),
        ComVisible(true)
    ]
    public class ConfirmPurchase : IConfirmPurchase {

        /// <summary>
        /// Добавить транзакцию
        /// </summary>
        /// <param name="tran"></param>
        public void AddTran(string tran) {
            // Requires transactions to be non-null; both constructors set it, but the public
            // setter can replace it.
            transactions.Add(tran);
        }

        public string pos_id {
            get;
            set;
        }

        public string card_number {
            get;
            set;
        }

        public string phone_number {
            get;
            set;
        }

        public List<string> transactions {
            get;
            set;
        }
        /// <summary>
        /// Конструктор с параметрами по умолчанию
        /// </summary>
        public ConfirmPurchase() {
            transactions = new List<string>();
        }

        /// <summary>
        /// Card and phone are copied as the server returned them. One transaction is taken per
        /// response item, in item order, with whatever Transaction holds, null included.
        /// </summary>
        public ConfirmPurchase(BillResponse response) {
            pos_id = response.PosId;
            card_number = response.CardNumber;
            phone_number = response.PhoneNumber;
            transactions = response.Items
                .Select(x=> x.Transaction)
                .ToList<string>();
        }
    }
}
