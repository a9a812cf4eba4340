/*
 * Letter case options: text kept as given, upper case or lower case.
 */
namespace kkm.plugin.Abstract
{
	public enum FontCaseEnum
	{
		Normal,
		Upper,
		Lower
	}
}
