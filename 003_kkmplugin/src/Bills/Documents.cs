/*
 * Data carriers for the documents a till sends to the register: cash in and out, shift opening, X
 * and Z reports, and slips. They hold values only and do no work of their own, apart from AddItem
 * on the X report and AddLine on the slip.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace kkm.plugin.Bills
{
	[
		Guid("191EB897-EF94-410A-B02A-202E146EBE25"),
		ClassInterface(ClassInterfaceType.None),
		ComVisible(true)
	]
	public class GetPutSum : IGetPutSum
	{
		public double Sum { get; set; }
		public DateTime DateDoc { get; set; }
		public string UserName { get; set; }
	}

	[
		Guid("1AC486A8-E83C-4CD5-9FC6-6E21B5414D4D"),
		ClassInterface(ClassInterfaceType.None),
		ComVisible(true)
	]
	public class SmenaOpenBill : ISmenaOpenBill
	{
		public int KkmId { get; set; }
		public int SmenaId { get; set; }
		public string UserName { get; set; }
		public double Summa { get; set; }
	}

	[
		Guid("E63C9532-AFAF-438D-B626-5EB6C5A04555"),
		ClassInterface(ClassInterfaceType.None),
		ComVisible(true)
	]
	public class ZReport : IZReport
	{
		public int KkmId { get; set; }
		public int SmenaId { get; set; }
		public string UserName { get; set; }
		public DateTime DateDoc { get; set; }
		public int PutSumCount { get; set; }
		public double PutSum { get; set; }
		public int GetSumCount { get; set; }
		public double GetSum { get; set; }
		public int SaleCount { get; set; }
		public double SaleSum { get; set; }
		public int ReturnCount { get; set; }
		public double ReturnSum { get; set; }
		public double Itog { get; set; }
	}

	[
		Guid("3A43DA57-592A-43AC-917E-055B810F36E1"),
		ClassInterface(ClassInterfaceType.None),
		ComVisible(true)
	]
	public class XReport : IXReport
	{
		public List<IXReportItem> Items { get; } = new List<IXReportItem>();
		public int UserSmenaId { get; set; }
		public string UserName { get; set; }
		public double OpenSum { get; set; }
		public double PutSum { get; set; }
		public double GetSum { get; set; }

		public void AddItem(int billType, int paymentId, string paymentName, double summa)
		{
			// The sum is converted from double to decimal as each line is added, and lines keep
			// the order in which they were added.
			Items.Add(new XReportItem { BillType = billType, PaymentId = paymentId, PaymentName = paymentName, Summa = (decimal) summa });
		}
	}

	public class XReportItem : IXReportItem
	{
		public int BillType { get; set; }
		public int PaymentId { get; set; }
		public string PaymentName { get; set; }
		public decimal Summa { get; set; }
	}

	[
		Guid("20B1B0E4-F0BC-48FA-AD00-EBF5F16AE6B4"),
		ClassInterface(ClassInterfaceType.None),
		ComVisible(true)
	]
	public class Slip : ISlip
	{
		public List<string> Lines { get; } = new List<string>();

		public void AddLine(string line)
		{
			// Lines are kept in the order they were added, with no width check or wrapping.
			Lines.Add(line);
		}
	}
}
