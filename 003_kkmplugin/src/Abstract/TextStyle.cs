using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace kkm.plugin.Abstract
{
	/// <summary>
	/// Holds one receipt text with its alignment and width, and splits it into aligned lines no
	/// wider than WidthInChar.
	/// </summary>
	public class TextStyle
	{
		private List<string> _multiLine;

		public readonly AlignmentEnum Alignment;
		public string TextOriginal { get; }
		/// <summary>
		/// Recomputed on every read; the padded result is what MultiLine wraps.
		/// </summary>
		public virtual string Text => SetAlign(TextOriginal);
		public int WidthInChar { get; set; }

		public TextStyle()
		{
			TextOriginal = string.Empty;
		}

		public TextStyle(string text, AlignmentEnum alignment, int widthInChar)
		{
			TextOriginal = text;
			WidthInChar = widthInChar;
			Alignment = alignment;
		}

		public TextStyle(string text)
			: this(text, AlignmentEnum.Left, 0)
		{

		}

		public TextStyle(DateTime date, AlignmentEnum alignment, int widthInChar)
			: this(date.ToString("dd.MM.yy HH:mm"), alignment, widthInChar)
		{

		}

		/// <summary>
		/// With WidthInChar 0 the padding calls return the line unchanged.
		/// </summary>
		private string SetAlign(string line)
		{
			char padChar = ' ';
			if (Alignment == AlignmentEnum.Left)
				return LineTrasformation.ToLeft(line, WidthInChar, padChar);
			if (Alignment == AlignmentEnum.Right)
				return LineTrasformation.ToRight(line, WidthInChar, padChar);
			if (Alignment == AlignmentEnum.Center)
				return LineTrasformation.ToCenter(line, WidthInChar, padChar);
			return line;
		}

		private List<string> GetStrings(string line)
		{
			// Takes up to WidthInChar characters ending at whitespace or end of text; with width
			// 10, "aaa bbb ccc" gives "aaa bbb" and "ccc". A word longer than the width is cut at
			// the width, and WidthInChar 0 leaves each line whole.
			var max = WidthInChar > 0 ? WidthInChar.ToString() : string.Empty;
			var regex = new Regex($@"(?<line>.{{1,{max}}})(?:\s|$)|(?<line>.{{1,{max}}})");

			var matches = regex.Matches(line);
			var result = new List<string>();
			foreach (Match m in matches)
			{
				result.Add(m.Groups[1].Value);
			}
			return result;
		}

		public List<string> MultiLine
		{
			get
			{
				// Computed once; later changes to WidthInChar do not affect the cached lines.
				if (_multiLine == null)
				{
					_multiLine = new List<string>();
					if (Text != string.Empty)
					{
						var lines = GetStrings(Text);
						foreach (var line in lines)
						{
							string result = SetAlign(line);
							_multiLine.Add(result);
						}
					}
					else _multiLine.Add(string.Empty);
				}

				return _multiLine;
			}
		}
	}

	/// <summary>
	/// The default base constructor sets TextOriginal to empty, so only the overridden Text is
	/// used.
	/// </summary>
	public class SplitTextStyle : TextStyle
	{
		private readonly char _symbol;

		public SplitTextStyle(char symbol, int widthInChar)
		{
			_symbol = symbol;
			WidthInChar = widthInChar;
		}

		public override string Text => "".PadRight(WidthInChar, _symbol);
	}

	public class LabelValueTextStyle : TextStyle
	{
		private readonly string _label;
		private readonly string _value;

		public LabelValueTextStyle(string label, string value, int widthInChar)
		{
			_label = label;
			_value = value;
			WidthInChar = widthInChar;
		}

		public LabelValueTextStyle(string label, DateTime date, int widthInChar)
			: this(label, date.ToString("dd.MM.yy HH:mm"), widthInChar)
		{ }

		public override string Text
		{
			get
			{
				// Fills the gap so label plus value exactly span the width: width 20, label 5,
				// value 6 gives 9 spaces. When they together exceed the width one space parts them
				// and MultiLine wraps the line.
				var gap = WidthInChar - _label.Length - _value.Length;
				var center = string.Empty.PadLeft(gap < 0 ? 1 : gap, ' ');
				return _label + center + _value;
			}
		}
	}
}
