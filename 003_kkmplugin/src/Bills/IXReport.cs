/*
 * COM-visible X report input: user and UserSmenaId, opening, put and get sums, with one AddItem
 * entry for each bill type and payment.
 */
using System.Runtime.InteropServices;

namespace kkm.plugin.Bills
{
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[Guid("3DE592DC-C0A3-468E-9723-0E5EACDAC8EF")]
	public interface IXReport
	{
		int UserSmenaId { get; set; }
		string UserName { get; set; }
		double OpenSum { get; set; }
		double PutSum { get; set; }
		double GetSum { get; set; }

		void AddItem(int billType, int paymentId, string paymentName, double summa);
	}

	/// <summary>
	/// One AddItem entry; Summa is decimal here, while AddItem takes a double.
	/// </summary>
	public interface IXReportItem
	{
		int BillType { get; set; }
		int PaymentId { get; set; }
		string PaymentName { get; set; }
		decimal Summa { get; set; }
	}
}
