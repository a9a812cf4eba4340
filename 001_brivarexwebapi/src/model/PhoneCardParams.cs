using System.Linq;

namespace brivarex.webapi.model {
    /// <summary>
    /// Номер карты и телефон, вводимые в диалоге
    /// </summary>
    public class PhoneCardParams : IPhoneCardController {
        public string CardNumber { get; set; }
        public string Phone { get; set; }
        public string Title { get; }
        public string Prompt { get; }

        public PhoneCardParams(string title, string prompt) {
            Title = title;
            Prompt = prompt;
        }

        /// <summary>
        /// The country code 7 before the last ten digits of Phone: "8 (912) 345-67-89" gives
        /// "79123456789"; empty when there is no phone.
        /// </summary>
        public string PhoneWithRegion {
            get {
                string digits = new string((Phone ?? "").Where(char.IsDigit).ToArray());
                if (digits.Length == 0)
                    return "";
                return "7" + digits.Substring(System.Math.Max(0, digits.Length - 10));
            }
        }
    }
}
