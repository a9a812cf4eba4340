/*
 * Horizontal placement of text inside a line of fixed character width.
 */
namespace kkm.plugin.Abstract
{
	public enum AlignmentEnum
	{
		Left,
		Center,
		Right
	}
}
