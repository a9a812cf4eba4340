/*
 * COM-visible state of a KKM: whether state was read, check number, Smena flag, totals, and the
 * last bill's number, fiscal sign, date and sum.
 */
using System;
using System.Runtime.InteropServices;

namespace kkm.plugin.Abstract
{
	/// <summary>
	/// Dual interface with a fixed GUID, so COM clients can bind early or late through IDispatch.
	/// </summary>
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[Guid("A789C51F-1E9F-4BE6-A97F-95DF3B9167BE")]
	public interface IKkmState
	{
		bool IsKkmHasState { get; set; }
		int CheckNumber { get; set; }
		bool IsSmenaOpen { get; set; }
		double SumItog { get; set; }
		double SumKassa { get; set; }
		int TotalSmena { get; set; }
		int LastBillNum { get; set; }
		string FiscalSign { get; set; }
		DateTime LastBillDate { get; set; }
		double LastBillSum { get; set; }
	}
}
