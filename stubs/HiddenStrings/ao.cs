// Stand-in for the maker's hidden string table ao (read by Form1.4-1.6, which Form1.4 calls cns). It holds no text: every member
// returns what Supply gave for its name, else the empty string. The program never calls Supply;
// tests reach it through InternalsVisibleTo. See shared/hidden-strings.md.
using System.Collections.Generic;

namespace aa
{
	public static class ao
	{
		static readonly Dictionary<string, string> supplied = new Dictionary<string, string>();

		internal static void Supply(string name, string text) { lock (supplied) supplied[name] = text; }

		static string Read(string name)
		{
			string text;
			lock (supplied) return supplied.TryGetValue(name, out text) ? text : string.Empty;
		}

		public static string vy() { return Read("vy"); }
		public static string we() { return Read("we"); }
		public static string wi() { return Read("wi"); }
		public static string wj() { return Read("wj"); }
		public static string wl() { return Read("wl"); }
		public static string xb() { return Read("xb"); }
		public static string xc() { return Read("xc"); }
		public static string xd() { return Read("xd"); }
		public static string xe() { return Read("xe"); }
		public static string xf() { return Read("xf"); }
		public static string xg() { return Read("xg"); }
		public static string xh() { return Read("xh"); }
		public static string xi() { return Read("xi"); }
		public static string xj() { return Read("xj"); }
		public static string xk() { return Read("xk"); }
		public static string xl() { return Read("xl"); }
		public static string xm() { return Read("xm"); }
		public static string xn() { return Read("xn"); }
		public static string xo() { return Read("xo"); }
		public static string xp() { return Read("xp"); }
		public static string xq() { return Read("xq"); }
		public static string xr() { return Read("xr"); }
		public static string xs() { return Read("xs"); }
		public static string xt() { return Read("xt"); }
		public static string xu() { return Read("xu"); }
		public static string xv() { return Read("xv"); }
		public static string xw() { return Read("xw"); }
		public static string xx() { return Read("xx"); }
		public static string xy() { return Read("xy"); }
		public static string xz() { return Read("xz"); }
		public static string ya() { return Read("ya"); }
		public static string yb() { return Read("yb"); }
		public static string yc() { return Read("yc"); }
		public static string yd() { return Read("yd"); }
		public static string ye() { return Read("ye"); }
		public static string yh() { return Read("yh"); }
		public static string yi() { return Read("yi"); }
		public static string yj() { return Read("yj"); }
		public static string yk() { return Read("yk"); }
		public static string yl() { return Read("yl"); }
		public static string ym() { return Read("ym"); }
		public static string yn() { return Read("yn"); }
		public static string yo() { return Read("yo"); }
		public static string yp() { return Read("yp"); }
		public static string yq() { return Read("yq"); }
		public static string yr() { return Read("yr"); }
		public static string ys() { return Read("ys"); }
		public static string ze() { return Read("ze"); }
		public static string zf() { return Read("zf"); }
		public static string zz() { return Read("zz"); }
		public static string aaa() { return Read("aaa"); }
		public static string aab() { return Read("aab"); }
		public static string aac() { return Read("aac"); }
		public static string aad() { return Read("aad"); }
		public static string aae() { return Read("aae"); }
		public static string aaf() { return Read("aaf"); }
		public static string aag() { return Read("aag"); }
		public static string aah() { return Read("aah"); }
		public static string aai() { return Read("aai"); }
		public static string aaj() { return Read("aaj"); }
		public static string aak() { return Read("aak"); }
		public static string aal() { return Read("aal"); }
		public static string aam() { return Read("aam"); }
		public static string aan() { return Read("aan"); }
		public static string aao() { return Read("aao"); }
		public static string aap() { return Read("aap"); }
		public static string aaq() { return Read("aaq"); }
		public static string aar() { return Read("aar"); }
		public static string aas() { return Read("aas"); }
		public static string aat() { return Read("aat"); }
		public static string aau() { return Read("aau"); }
		public static string aav() { return Read("aav"); }
		public static string aaw() { return Read("aaw"); }
		public static string aax() { return Read("aax"); }
		public static string aay() { return Read("aay"); }
		public static string aaz() { return Read("aaz"); }
		public static string aba() { return Read("aba"); }
		public static string abb() { return Read("abb"); }
		public static string abc() { return Read("abc"); }
		public static string abd() { return Read("abd"); }
		public static string aok() { return Read("aok"); }
	}
}
