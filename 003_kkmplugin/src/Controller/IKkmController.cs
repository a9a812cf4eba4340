/*
 * COM-visible contract a KKM driver fulfils: Init with the chosen device and Final, cashier
 * setting, sales, returns, put and get sums, Smena opening, X and Z reports and slips. Most print
 * operations have a Copy twin taking the same input.
 */
using System.Runtime.InteropServices;
using kkm.plugin.Abstract;
using kkm.plugin.Bills;

namespace kkm.plugin.Controller
{
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[Guid("03B3E4E4-9E3F-471E-96AA-6364CA7CE05E")]
	public interface IKkmController
	{
		IKkmParams KkmParams { get; }
		IKkmState GetKkmState(IKkmState stateDefault);
		void Init(ISelectedKkm kkmOptions);
		void Final();
		void SetCashierName(string name, string inn);
		void GetSum(IGetPutSum getPutSum);
		void GetSumCopy(IGetPutSum getPutSum);
		void GoodsBill(ISaleBill bill);
		void PutSum(IGetPutSum getPutSum);
		void PutSumCopy(IGetPutSum getPutSum);
		void Return(ISaleBill bill);
		void ReturnCopy(ISaleBill bill);
		void Sale(ISaleBill bill);
		void SaleCopy(ISaleBill bill);
		void ZReport(IZReport zReport);
		/// <summary>
		/// Unlike the other copies, this one takes a bill number and a user name instead of a
		/// report object.
		/// </summary>
		void SmenaCloseCopy(int billSmenaN, string userName);
		void SmenaOpen(ISmenaOpenBill smenaOpenBill);
		void SmenaOpenCopy(ISmenaOpenBill smenaOpenBill);
		void XReport(IXReport bill);
		void PrintSlip(ISlip slip);
		/// <summary>
		/// Returns the chosen device settings with a flag telling whether the selection succeeded.
		/// </summary>
		ISelectedKkm SelectKkm();
	}
}
