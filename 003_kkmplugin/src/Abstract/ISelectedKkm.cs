/*
 * COM-visible result of choosing a KKM: success flag, model and driver numbers, printer name,
 * position id and Inn.
 */
using System.Runtime.InteropServices;

namespace kkm.plugin.Abstract
{
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[Guid("A59EDE02-37EE-41A4-BBF5-2256644C26E7")]
	public interface ISelectedKkm
	{
		bool IsSelectSuccess { get; set; }
		int IAModel { get; set; }
		int DriverVer { get; set; }
		string PrinterName { get; set; }
		int PosId { get; set; }
		string Inn { get; set; }
	}
}
