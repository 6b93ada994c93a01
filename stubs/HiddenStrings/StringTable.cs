// Stand-in for the maker's hidden string table StringTable (read by 003_AppStrings). It holds no text: every member
// returns what Supply gave for its name, else the empty string. The program never calls Supply;
// tests reach it through InternalsVisibleTo. See shared/hidden-strings.md.
using System.Collections.Generic;

namespace App.Strings
{
	public static class StringTable
	{
		static readonly Dictionary<string, string> supplied = new Dictionary<string, string>();

		internal static void Supply(string name, string text) { lock (supplied) supplied[name] = text; }

		static string Read(string name)
		{
			string text;
			lock (supplied) return supplied.TryGetValue(name, out text) ? text : string.Empty;
		}

		public static string ReadSegment772() { return Read("ReadSegment772"); }
		public static string ReadSegment962() { return Read("ReadSegment962"); }
		public static string ReadSegment970() { return Read("ReadSegment970"); }
	}
}
