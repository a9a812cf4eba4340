/*
 * Holds the result of choosing a register, which is passed to Init. When IsSelectSuccess is false,
 * the console example stops before calling Init.
 */
using System.Runtime.InteropServices;

namespace kkm.plugin.Abstract
{
	[
		Guid("2344D5FB-AFA6-4398-B170-BB64B14B54BE"),
		ClassInterface(ClassInterfaceType.None),
		ComVisible(true)
	]
	public class SelectedKkm : ISelectedKkm
	{
		public bool IsSelectSuccess { get; set; }
		public int IAModel { get; set; }
		public int DriverVer { get; set; }
		public string PrinterName { get; set; }
		public int PosId { get; set; }
		public string Inn { get; set; }
	}
}
