/*
 * COM-visible Z report input: KKM id and SmenaId, user and document date, counts and sums of put,
 * get, sale and return operations, and the Itog total.
 */
using System;
using System.Runtime.InteropServices;

namespace kkm.plugin.Bills
{

	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[Guid("1B2D226A-DE5E-4C7F-9254-E7FDC1CDBC1C")]
	public interface IZReport
	{
		int KkmId { get; set; }
		int SmenaId { get; set; }
		string UserName { get; set; }
		DateTime DateDoc { get; set; }
		int PutSumCount { get; set; }
		double PutSum { get; set; }
		int GetSumCount { get; set; }
		double GetSum { get; set; }
		int SaleCount { get; set; }
		double SaleSum { get; set; }
		int ReturnCount { get; set; }
		double ReturnSum { get; set; }
		double Itog { get; set; }
	}
}
