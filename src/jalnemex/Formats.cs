/*
 * Collects newline strings, numeric format specifiers and composite format strings as constants,
 * so text formatting everywhere shares one set of literals; the composite ones are meant for
 * string.Format-style calls with the shown argument count.
 */
namespace jalnemex
{
	/// <summary>
	/// Formats.
	/// </summary>
	public static class Formats
	{
		public const string CRLF = "\r\n";
		public const string LF = "\n";
		public const string CR = "\r";

		/// <summary>
		/// With 1, 5 and 9 this gives 01:05:09; D2 pads integer arguments only.
		/// </summary>
		public const string _0_CLND2__CLN_1_CLND2__CLN_2_CLND2_ = "{0:D2}:{1:D2}:{2:D2}";
		public const string F0 = "F0";
		public const string F2 = "F2";
		public const string _0_CLN00__CLN_1_CLN00__CLN_2_CLN00_ = "{0:00}:{1:00}:{2:00}";
		public const string D = "D";
		public const string _0_CLNN_0_ = "{0:n0}";
		public const string G = "G";
		public const string N2 = "n2";
		public const string _0_CLND2__CLN_1_CLND2_ = "{0:D2}:{1:D2}";
		public const string D2 = "D2";
		public const string _CLN = ":";
		public const string _0__SIZE32_1__SIZE = "{0} <size=32>{1}</size>";
		public const string _0__SIZE26_1__SIZE = "{0} <size=26>{1}</size>";
		public const string _0__SIZE18_1__SIZE = "{0} <size=18>{1}</size>";
		public const string _0__SIZE46_1__SIZE = "{0} <size=46>{1}</size>";
		/// <summary>
		/// With A and 75 this gives A:, a newline, then 75% inside a size 32 tag.
		/// </summary>
		public const string _0__CLN_NSIZE32_1__SIZE = "{0}:\n<size=32>{1}%</size>";
		public const string _0__SIZE23_1__SIZE = "{0} <size=23>{1}</size>";
		public const string _0__SLASH_1_ = "{0}/{1}";
		public const string _0_PERCENT = "{0}%";
		public const string _0_CLN__1_ = "{0}: {1}";
		public const string PLUS_0_ = "+{0}";
		public const string _0_SPACE_1_ = "{0} {1}";
		public const string SIZE37_0__SIZE = "<size=37>{0}</size>";
	}
}
