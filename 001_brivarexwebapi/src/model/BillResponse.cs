using System;
using System.Collections.Generic;
using System.Linq;

namespace brivarex.webapi.model {
    /// <summary>
    /// Ответ о рассчитанной цене документа
    /// </summary>
    public class BillResponse : IBillResponse {
        /// <summary>
        /// Идентификатор документа на стороне ПО
        /// </summary>
        public int DocId {
            get;
            set;
        }
        /// <summary>
        /// Код ПОС
        /// </summary>
        public string PosId {
            get;
            set;
        }
        /// <summary>
        /// Номер карты
        /// </summary>
        public string CardNumber {
            get;
            set;
        }
        /// <summary>
        /// Номер телефона
        /// </summary>
        public string PhoneNumber {
            get;
            set;
        }
        /// <summary>
        /// Код операции
        /// </summary>
        public string Status {
            get;
            set;
        }
        /// <summary>
        /// Код ошибки
        /// </summary>
        public int ErrorCode {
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
        /// <summary>
        /// Filled by the GetDiscountResponse constructor in the same order as the server's orders
        /// list; ItemsCount and GetItem index into it.
        /// </summary>
        public List<IBillItemResponse> Items = new List<IBillItemResponse>();
        /// <summary>
        /// Количество товаров в Items
        /// </summary>
        public int ItemsCount {
            get { return Items.Count; }
        }
        /// <summary>
        /// Получить товар по индексу Items
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public IBillItemResponse GetItem(int index) {
            // Throws ArgumentOutOfRangeException when index is outside 0..ItemsCount-1.
            return Items[index];
        }
        /// <summary>
        /// Конструктор по умолчанию
        /// </summary>
        public BillResponse() {
        }
        public BillResponse(GetDiscountResponse response) {
            // any_data carries the document id back from the server; Convert.ToInt32 returns 0 for
            // null and throws FormatException for non-numeric text.
            DocId = Convert.ToInt32(response.any_data);
            PosId = response.pos_id;
            CardNumber = response.card_number;
            PhoneNumber = response.phone_number;
            Status = response.status;
            ErrorCode = response.error_code;
            Message = response.message;
            // Decimal server values are cast to double here, so amounts may lose exactness beyond
            // double precision.
            Items = response.orders
                .Select(x => new BillItemResponse {
                    Barcode = x.barcode,
                    Descrpition = x.descrpition,
                    Discount = (double)x.discount,
                    ErrorCode = x.error_code,
                    Id = x.any_data,
                    Message = x.message,
                    Price = (double)x.price,
                    Qtty = (double)x.count,
                    Transaction = x.transaction,
                    Type = x.type,
                    Value = (double)x.value,
                })
                .ToList<IBillItemResponse>();
        }
    }
}
