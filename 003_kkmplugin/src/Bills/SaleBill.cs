/*
 * Holds a sale or return bill that the till builds over COM. AddItem appends lines to Items and
 * returns each new one. The payment kind starts as cash until SetElectronicType switches it.
 * KkmController casts the ISaleBill it receives back to SaleBill, then prints or registers it from
 * Items, PaymentId and UserName.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace kkm.plugin.Bills
{
	[
		Guid("D0498604-D2C1-4650-A6AF-2D4DCC3BF542"),
		ClassInterface(ClassInterfaceType.None),
		ComVisible(true)
	]
	public class SaleBill : ISaleBill
	{
		public List<SaleBillItem> Items { get; } = new List<SaleBillItem>();
		public int BillId { get; set; }
		public int PaymentId { get; set; } = (int) PaymentEnum.Cash;
		public double PaySum { get; set; }
		public double ChargeSum { get; set; }
		public int CardKind { get; set; }
		public int DepId { get; set; }
		public bool IsVmn { get; set; }
		public int SmenaId { get; set; }
		public string UserName { get; set; }
		public int RefBillId { get; set; }
		public int RefKkmId { get; set; }
		public int TaxSystemId { get; set; }
		public string TaxSystemName { get; set; }
		public string Header { get; set; }
		public string Footer { get; set; }

		/// <summary>
		/// Nds is not an argument, so it stays 0 unless it is set on the returned item, which is
		/// the same object held in Items.
		/// </summary>
		public ISaleBillItem AddItem(string medName, int qtty, int divisor, double ePrice, double discSum, double rSum, double aSum)
		{
			var item = new SaleBillItem
			{
				MedName = medName, Qtty = qtty, Divisor = divisor, EPrice = ePrice, DiscSum = discSum, RSum = rSum, ASum = aSum
			};
			Items.Add(item);
			return item;
		}

		public void SetElectronicType()
		{
			PaymentId = (int) PaymentEnum.Electronic;
		}
	}

	[
		Guid("3A2279CB-0758-469F-96B4-D52371CBBEA0"),
		ClassInterface(ClassInterfaceType.None),
		ComVisible(true)
	]
	public class SaleBillItem : ISaleBillItem
	{
		public int Qtty { get; set; }
		/// <summary>
		/// Divisor defaults to 1, so QttyRow equals Qtty. Qtty 3 with Divisor 2 gives 1.5, and
		/// Divisor 0 makes QttyRow throw DivideByZeroException.
		/// </summary>
		public int Divisor { get; set; } = 1;
		/// <summary>
		/// The quantity the device registers: Qtty of Divisor parts.
		/// </summary>
		public decimal QttyRow => (decimal) Qtty / Divisor;
		public double EPrice { get; set; }
		public double DiscSum { get; set; }
		public double Nds { get; set; }
		public string MedName { get; set; }
		public double RSum { get; set; }
		public double ASum { get; set; }
	}
}
