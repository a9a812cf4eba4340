/*
 * COM-visible sale or return bill: ids, payment and change sums, card kind, department, SmenaId,
 * user, referenced bill and KKM, tax system, and header and footer text.
 */
using System.Runtime.InteropServices;

namespace kkm.plugin.Bills
{
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[Guid("9E5B642E-A74E-4550-B292-440492EB40BB")]
	public interface ISaleBill
	{
		int BillId { get; set; }
		int PaymentId { get; set; }
		double PaySum { get; set; }
		double ChargeSum { get; set; }
		int CardKind { get; set; }
		int DepId { get; set; }
		bool IsVmn { get; set; }
		int SmenaId { get; set; }
		string UserName { get; set; }
		int RefBillId { get; set; }
		int RefKkmId { get; set; }
		int TaxSystemId { get; set; }
		string TaxSystemName { get; set; }
		string Header { get; set; }
		string Footer { get; set; }

		/// <summary>
		/// Adds a goods line from name, quantity, divisor, price and sums, and returns the new item
		/// so callers can set further fields.
		/// </summary>
		ISaleBillItem AddItem(string medName, int qtty, int divisor, double ePrice, double discSum, double rSum, double aSum);

		void SetElectronicType();
	}
}
