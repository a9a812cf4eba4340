/*
 * Line decorations covering font style, double height, alignment and letter case.
 */
namespace kkm.plugin.Abstract
{
	public enum LineDecorEnum
	{
		Bold,
		Italic,
		DoubleHeight,
		Left,
		Center,
		Right,
		Upper,
		Lower
	}
}
