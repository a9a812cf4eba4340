/*
 * COM-visible data passed to SmenaOpen: KKM id, SmenaId, user name and Summa.
 */
using System.Runtime.InteropServices;

namespace kkm.plugin.Bills
{
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[Guid("4BE487E7-75B1-495B-BD37-5C2BBD383EB3")]
	public interface ISmenaOpenBill
	{
		int KkmId { get; set; }
		int SmenaId { get; set; }
		string UserName { get; set; }
		double Summa { get; set; }
	}
}
