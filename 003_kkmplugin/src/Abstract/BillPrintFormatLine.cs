using System.Drawing;

namespace kkm.plugin.Abstract
{
	/// <summary>
	/// The width in characters and the font a document's lines are laid out with.
	/// </summary>
	public class BillPrintFormatLine
	{
		public int WidthInChar { get; set; }
		public Font Font { get; set; }
	}
}
