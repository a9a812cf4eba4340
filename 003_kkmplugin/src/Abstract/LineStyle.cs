/*
 * Pairs a TextStyle, which does the wrapping and alignment, with the Font used to print it. The
 * constructors choose the TextStyle kind: plain aligned text, one symbol repeated across the
 * width, or a label and value pushed to opposite edges. The BillPrintFormatLine overloads take
 * both width and font from the format.
 */
using System.Collections.Generic;
using System.Drawing;

namespace kkm.plugin.Abstract
{
	public class LineStyle
	{
		public TextStyle TextStyle { get; private set; }
		public Font Font { get; set; }
		/// <summary>
		/// Wrapped lines are built on the first read and then cached, so later changes to the width
		/// do not rebuild them.
		/// </summary>
		public List<string> MultiLine => TextStyle.MultiLine;

		public LineStyle(TextStyle textStyle, Font font)
		{
			TextStyle = textStyle;
			Font = font;
		}

		public LineStyle(string text, AlignmentEnum alignment, int widthInChar, Font font)
			: this(new TextStyle(text, alignment, widthInChar), font)
		{
		}

		public LineStyle(string text, AlignmentEnum alignment, BillPrintFormatLine format)
			: this(new TextStyle(text, alignment, format.WidthInChar), format.Font)
		{
		}

		public LineStyle(string text, BillPrintFormatLine format)
			: this(new TextStyle(text, AlignmentEnum.Left, format.WidthInChar), format.Font)
		{
		}

		public LineStyle(char symbol, BillPrintFormatLine format)
			: this(new SplitTextStyle(symbol, format.WidthInChar), format.Font)
		{
		}

		public LineStyle(string label, string value, BillPrintFormatLine format)
			: this(new LabelValueTextStyle(label, value, format.WidthInChar), format.Font)
		{

		}

		public bool IsNeedWrap()
		{
			return true;
		}
	}
}
