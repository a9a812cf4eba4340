/*
 * COM-visible slip text that callers build by appending lines one at a time.
 */
using System.Runtime.InteropServices;

namespace kkm.plugin.Bills
{
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[Guid("4BAABF6E-A52A-484B-B96C-1BB6601EF88E")]
	public interface ISlip
	{
		void AddLine(string line);
	}
}
