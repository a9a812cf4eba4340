/*
 * Static helpers that change letter case or pad a line with a fill character to a width for left,
 * right or centred placement.
 */
namespace kkm.plugin.Abstract
{
	public static class LineTrasformation
	{
		public static string ToUpper(string line) => line.ToUpper();
		public static string ToLower(string line) => line.ToLower();

		/// <summary>
		/// Lines at or over the width return unchanged; an odd pad goes right, so "ab" in width 5
		/// gets 1 left, 2 right.
		/// </summary>
		public static string ToCenter(string line, int len, char paddingChar)
		{
			if (line.Length >= len) return line;

			int left = (len - line.Length) / 2;
			int right = len - line.Length - left;

			return "".PadRight(left, paddingChar) + line + "".PadRight(right, paddingChar);
		}

		public static string ToCenter(string line, int len)
		{
			return ToCenter(line, len, ' ');
		}

		/// <summary>
		/// PadRight never shortens, so a line longer than the width is not cut.
		/// </summary>
		public static string ToLeft(string line, int len, char paddingChar)
		{
			return line.PadRight(len, paddingChar);
		}

		public static string ToLeft(string line, int len)
		{
			return ToLeft(line, len, ' ');
		}

		public static string ToRight(string line, int len, char paddingChar)
		{
			return line.PadLeft(len, paddingChar);
		}

		public static string ToRight(string line, int len)
		{
			return ToRight(line, len, ' ');
		}


	}
}
