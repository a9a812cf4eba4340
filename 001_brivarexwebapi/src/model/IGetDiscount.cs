/*
 * Discount request with snake_case members and decimal amounts; items are added through AddItem,
 * which returns the new item.
 */
namespace brivarex.webapi.model
{
    // ----------------------------------------
    public interface IGetDiscount
    {
        string pos_id       { get; set; }
        string card_number  { get; set; }
        string phone_number { get; set; }
        string any_data     { get; set; }

        IGetDiscountItem AddItem(string barcode, decimal count, decimal price, string any_data);
        /// <summary>
        /// This overload takes no any_data argument; the four-argument form supplies it.
        /// </summary>
        IGetDiscountItem AddItem(string barcode, decimal count, decimal price);
    }

    // ----------------------------------------
    // Элемент списка покупок
    public interface IGetDiscountItem
    {
        string  barcode     { get; set; }
        decimal count       { get; set; }
        decimal price       { get; set; }
        string  any_data    { get; set; }
    }
}
