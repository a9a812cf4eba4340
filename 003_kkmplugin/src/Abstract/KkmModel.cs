using System.Collections.Generic;
using kkm.plugin.Bills;

namespace kkm.plugin.Abstract
{
	/// <summary>
	/// One model of register: its options, its state and its registrators, over the model's driver.
	/// </summary>
	public abstract class KkmModel
	{
		public KkmOption Option { get; protected set; }
		/// <summary>
		/// Null where the model cannot report its state.
		/// </summary>
		public KkmState State { get; protected set; }
		/// <summary>
		/// The cashier set by the till, for the documents the model prints.
		/// </summary>
		public string CashierName { get; set; }
		public string CashierInn { get; set; }

		public abstract void Enable();
		public abstract void Release();
		public abstract KkmRegistrator SaleRegistrator(SaleBill bill);
		public abstract KkmRegistrator ReturnRegistrator(SaleBill bill);
		/// <summary>
		/// Readies the device for a new check.
		/// </summary>
		public abstract void NewDocument();
		/// <summary>
		/// Throws with the driver's description and code when its last call failed.
		/// </summary>
		public abstract void CheckResult();
		public abstract void SmenaOpen();
		/// <summary>
		/// Cash in.
		/// </summary>
		public abstract void PutSum(double sum);
		/// <summary>
		/// Cash out.
		/// </summary>
		public abstract void GetSum(double sum);
		/// <summary>
		/// The device's X report, or with closeShift its Z report, which closes the shift.
		/// </summary>
		public abstract void Report(bool closeShift);
		/// <summary>
		/// Prints a text document line by line.
		/// </summary>
		public abstract void PrintLines(IEnumerable<LineStyle> lines);
	}
}
