/*
 * Card-and-phone input contract: card number and phone are settable, while title, prompt and the
 * phone with region are read-only.
 */
namespace brivarex.webapi.model
{
    public interface IPhoneCardController
    {
        // Номер карты
        string CardNumber { get; set; }

        // Телефон
        string Phone { get; set; }
        string Title { get; }
        string Prompt { get; }
        string PhoneWithRegion { get; }
    }
}
