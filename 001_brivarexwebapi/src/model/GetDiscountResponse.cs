using System.Collections.Generic;
using ia.interfaces.logger;

namespace brivarex.webapi.model {
    /// <summary>
    /// Ответ о рассчитанной цене документа
    /// </summary>
    public class GetDiscountResponse : IBaseResponse{
        /// <summary>
        /// Код ПОС
        /// </summary>
        public string pos_id {
            get;
            set;
        }
        /// <summary>
        /// Номер карты
        /// </summary>
        public string card_number {
            get;
            set;
        }
        /// <summary>
        /// Номер телефона
        /// </summary>
        public string phone_number {
            get;
            set;
        }
        /// <summary>
        /// Идентификатор документа на стороне ПО
        /// </summary>
        public string any_data {
            // Holds the document id as text; BillResponse parses it with Convert.ToInt32.
            get;
            set;
        }
        /// <summary>
        /// Статус
        /// </summary>
        public string status {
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
        /// Текст ошибки
        /// </summary>
        public string message {
            get;
            set;
        }
        /// <summary>
        /// Тип карты
        /// </summary>
        public string description {
            get;
            set;
        }

        public List<GetDiscountItemResponse> orders {
            get;
            set;
        }

        /// <summary>
        /// Initialised so that iterating orders works when the server omits the list.
        /// </summary>
        public GetDiscountResponse() {
            orders = new List<GetDiscountItemResponse>();
        }
    }
}
