namespace kkm.plugin.Bills
{
	public enum PaymentEnum
	{
		/// <summary>
		/// Наличными
		/// </summary>
		Cash = 1,

		/// <summary>
		/// Безналично
		/// </summary>
		Electronic = 2
	}

	/// <summary>
	/// Values are tax system ids passed to SetTaxSystem and ISaleBill.TaxSystemId.
	/// </summary>
	public enum TaxSystemEnum
	{
		Osn = 1,
		UsnDohod = 2,
		UsnDohodRashod = 3,
		Envd = 4,
		Esn = 5,
		Patent = 6
	}
}
