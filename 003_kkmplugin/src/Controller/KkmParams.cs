/*
 * Carries a device's parameters as plain COM-visible properties with no logic; KkmController hands
 * out the instance held in the model's options.
 */
using System.Runtime.InteropServices;

namespace kkm.plugin.Controller
{
	[
		Guid("462BEEBE-D472-4272-B552-126E1F0FFA92"),
		ClassInterface(ClassInterfaceType.None),
		ComVisible(true)
	]
	public class KkmParams : IKkmParams
	{
		public string DriverVersion { get; set; }
		public string FrBuild { get; set; }
		public string FrVersion { get; set; }
		public int IaModel { get; set; }
		public bool IsFiskMode { get; set; }
		public int Model { get; set; }
		public string ModelName { get; set; }
		public string SerialNumber { get; set; }
		public string Inn { get; set; }
		public int FfdVersion { get; set; }
		public int TaxSystemAvailable { get; set; }
		public string OfdName { get; set; }
	}
}
