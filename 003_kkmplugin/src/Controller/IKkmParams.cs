/*
 * COM-visible device parameters: driver version, firmware build and version, model ids and name,
 * serial number, Inn, Ffd version, fiscal mode flag, available tax systems and OfdName.
 */
using System.Runtime.InteropServices;

namespace kkm.plugin.Controller
{
	[ComVisible(true)]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[Guid("60725293-72F9-4EA1-A768-CD71BB657BD5")]
	public interface IKkmParams
	{
		string DriverVersion { get; set; }
		string FrBuild { get; set; }
		string FrVersion { get; set; }
		int IaModel { get; set; }
		bool IsFiskMode { get; set; }
		int Model { get; set; }
		string ModelName { get; set; }
		string SerialNumber { get; set; }
		string Inn { get; set; }
		int FfdVersion { get; set; }
		int TaxSystemAvailable { get; set; }
		string OfdName { get; set; }
	}
}
