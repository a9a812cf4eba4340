/*
 * VAT rates as percent values, with VatBezNds stored as -1.
 */
namespace kkm.plugin.Abstract
{
	public enum VatEnum
	{
		VatBezNds = -1,
		Vat0 = 0,
		Vat10 = 10,
		Vat18 = 18,
		Vat20 = 20,
	}
}
