/*
 * Supported driver kinds with fixed, non-contiguous numeric ids, such as Aura3 at 12.
 */
namespace kkm.plugin
{
	public enum KkmTypesEnum
	{
		Emulator = 0,
		Shtrih = 3,
		Atol = 7,
		WinPrn = 10,
		Console = 11,
		Aura3 = 12
	}
}
