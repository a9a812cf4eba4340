/*
 * COM-visible goods line of a bill: name, quantity with its divisor, unit price, discount, Nds,
 * and the RSum and ASum values.
 */
using System.Runtime.InteropServices;

namespace kkm.plugin.Bills
{
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[Guid("40FFCFDA-6A5E-4C17-A61B-C20BFFCFF1F9")]
	public interface ISaleBillItem
	{
		int Qtty { get; set; }
		int Divisor { get; set; }
		double EPrice { get; set; }
		double DiscSum { get; set; }
		double Nds { get; set; }
		string MedName { get; set; }
		double RSum { get; set; }
		double ASum { get; set; }
	}
}
