/*
 * Enums used with Aura3 for report kinds, payment types, operation types and money placement.
 * Values run from 0 in the order declared, as the trailing comments show.
 */
namespace kkm.plugin.Kkm.Aura3.Models
{
	public enum ReportEnum
	{
		REPORT_Z, // 0
		REPORT_X, // 1
		REPORT_CASHIER, // 2
		REPORT_SECTION, // 3
		REPORT_CHECK_SHORT, // 4
		REPORT_CHECK_FULL // 5
	}

	public enum PaymentTypeEnum
	{
		PAYMENT_CASH, // 0
		PAYMENT_CARD, // 1
		PAYMENT_CREDIT, // 2
		PAYMENT_TARE // 3
	}

	public enum OperationTypeEnum
	{
		OPERATION_BUY, // 0
		OPERATION_BUY_RETURN, // 1
		OPERATION_SELL, // 2
		OPERATION_SELL_RETURN // 3
	}

	public enum MoneyPlacementEnum
	{
		MONEY_PLACEMENT_DEPOSIT, // 0
		MONEY_PLACEMENT_WITHDRAWAL // 1
	}
}
