// Stand-in for the maker's hidden string table StringCatalog (read by 002_WinClient). It holds no text: every member
// returns what Supply gave for its name, else the empty string. The program never calls Supply;
// tests reach it through InternalsVisibleTo. See shared/hidden-strings.md.
using System.Collections.Generic;

namespace App.Strings
{
	public static class StringCatalog
	{
		static readonly Dictionary<string, string> supplied = new Dictionary<string, string>();

		internal static void Supply(string name, string text) { lock (supplied) supplied[name] = text; }

		static string Read(string name)
		{
			string text;
			lock (supplied) return supplied.TryGetValue(name, out text) ? text : string.Empty;
		}

		public static string ReadText0() { return Read("ReadText0"); }
		public static string ReadText174() { return Read("ReadText174"); }
		public static string ReadText348() { return Read("ReadText348"); }
		public static string ReadText532() { return Read("ReadText532"); }
		public static string ReadText662() { return Read("ReadText662"); }
		public static string ReadText838() { return Read("ReadText838"); }
		public static string ReadText1030() { return Read("ReadText1030"); }
		public static string ReadText1178() { return Read("ReadText1178"); }
		public static string ReadText1278() { return Read("ReadText1278"); }
		public static string ReadText1368() { return Read("ReadText1368"); }
		public static string ReadText1402() { return Read("ReadText1402"); }
		public static string ReadText1412() { return Read("ReadText1412"); }
		public static string ReadText1684() { return Read("ReadText1684"); }
		public static string ReadText2018() { return Read("ReadText2018"); }
		public static string ReadText2122() { return Read("ReadText2122"); }
		public static string ReadText2528() { return Read("ReadText2528"); }
		public static string ReadText2564() { return Read("ReadText2564"); }
		public static string ReadText2602() { return Read("ReadText2602"); }
		public static string ReadText2734() { return Read("ReadText2734"); }
		public static string ReadText2794() { return Read("ReadText2794"); }
		public static string ReadText2836() { return Read("ReadText2836"); }
		public static string ReadText2920() { return Read("ReadText2920"); }
		public static string ReadText3000() { return Read("ReadText3000"); }
		public static string ReadText3036() { return Read("ReadText3036"); }
		public static string ReadText3074() { return Read("ReadText3074"); }
		public static string ReadText3294() { return Read("ReadText3294"); }
		public static string ReadText3458() { return Read("ReadText3458"); }
		public static string ReadText3484() { return Read("ReadText3484"); }
		public static string ReadText3522() { return Read("ReadText3522"); }
		public static string ReadText3604() { return Read("ReadText3604"); }
		public static string ReadText3640() { return Read("ReadText3640"); }
		public static string ReadText3866() { return Read("ReadText3866"); }
		public static string ReadText3918() { return Read("ReadText3918"); }
		public static string ReadText4012() { return Read("ReadText4012"); }
		public static string ReadText4302() { return Read("ReadText4302"); }
		public static string ReadText4372() { return Read("ReadText4372"); }
		public static string ReadText4462() { return Read("ReadText4462"); }
		public static string ReadText4586() { return Read("ReadText4586"); }
		public static string ReadText4608() { return Read("ReadText4608"); }
		public static string ReadText4682() { return Read("ReadText4682"); }
		public static string ReadText4744() { return Read("ReadText4744"); }
		public static string ReadText4802() { return Read("ReadText4802"); }
		public static string ReadText4988() { return Read("ReadText4988"); }
		public static string ReadText5128() { return Read("ReadText5128"); }
		public static string ReadText5288() { return Read("ReadText5288"); }
		public static string ReadText5342() { return Read("ReadText5342"); }
		public static string ReadText5356() { return Read("ReadText5356"); }
		public static string ReadText5812() { return Read("ReadText5812"); }
		public static string ReadText5870() { return Read("ReadText5870"); }
		public static string ReadText5900() { return Read("ReadText5900"); }
		public static string ReadText5982() { return Read("ReadText5982"); }
		public static string ReadText6196() { return Read("ReadText6196"); }
		public static string ReadText6284() { return Read("ReadText6284"); }
		public static string ReadText6402() { return Read("ReadText6402"); }
		public static string ReadText6460() { return Read("ReadText6460"); }
		public static string ReadText6546() { return Read("ReadText6546"); }
		public static string ReadText6742() { return Read("ReadText6742"); }
		public static string ReadText6920() { return Read("ReadText6920"); }
		public static string ReadText7194() { return Read("ReadText7194"); }
		public static string ReadText7214() { return Read("ReadText7214"); }
		public static string ReadText7364() { return Read("ReadText7364"); }
		public static string ReadText7474() { return Read("ReadText7474"); }
		public static string ReadText7574() { return Read("ReadText7574"); }
		public static string ReadText7626() { return Read("ReadText7626"); }
		public static string ReadText7774() { return Read("ReadText7774"); }
		public static string ReadText7872() { return Read("ReadText7872"); }
		public static string ReadText8018() { return Read("ReadText8018"); }
		public static string ReadText8110() { return Read("ReadText8110"); }
		public static string ReadText8174() { return Read("ReadText8174"); }
		public static string ReadText8186() { return Read("ReadText8186"); }
		public static string ReadText8324() { return Read("ReadText8324"); }
		public static string ReadText8346() { return Read("ReadText8346"); }
		public static string ReadText8452() { return Read("ReadText8452"); }
		public static string ReadText8608() { return Read("ReadText8608"); }
		public static string ReadText8614() { return Read("ReadText8614"); }
		public static string ReadText8680() { return Read("ReadText8680"); }
		public static string ReadText8704() { return Read("ReadText8704"); }
		public static string ReadText8884() { return Read("ReadText8884"); }
		public static string ReadText8906() { return Read("ReadText8906"); }
		public static string ReadText9066() { return Read("ReadText9066"); }
		public static string ReadText9204() { return Read("ReadText9204"); }
		public static string ReadText9296() { return Read("ReadText9296"); }
		public static string ReadText9328() { return Read("ReadText9328"); }
		public static string ReadText9422() { return Read("ReadText9422"); }
		public static string ReadText9424() { return Read("ReadText9424"); }
		public static string ReadText9484() { return Read("ReadText9484"); }
		public static string ReadText9558() { return Read("ReadText9558"); }
		public static string ReadText9564() { return Read("ReadText9564"); }
		public static string ReadText9578() { return Read("ReadText9578"); }
		public static string ReadText9746() { return Read("ReadText9746"); }
		public static string ReadText9762() { return Read("ReadText9762"); }
		public static string ReadText9864() { return Read("ReadText9864"); }
		public static string ReadText9926() { return Read("ReadText9926"); }
		public static string ReadText9956() { return Read("ReadText9956"); }
		public static string ReadText9998() { return Read("ReadText9998"); }
		public static string ReadText10014() { return Read("ReadText10014"); }
		public static string ReadText10036() { return Read("ReadText10036"); }
		public static string ReadText10044() { return Read("ReadText10044"); }
		public static string ReadText10072() { return Read("ReadText10072"); }
		public static string ReadText10124() { return Read("ReadText10124"); }
		public static string ReadText10370() { return Read("ReadText10370"); }
		public static string ReadText10380() { return Read("ReadText10380"); }
		public static string ReadText10504() { return Read("ReadText10504"); }
		public static string ReadText10580() { return Read("ReadText10580"); }
		public static string ReadText10620() { return Read("ReadText10620"); }
		public static string ReadText10634() { return Read("ReadText10634"); }
		public static string ReadText10704() { return Read("ReadText10704"); }
		public static string ReadText10898() { return Read("ReadText10898"); }
		public static string ReadText10924() { return Read("ReadText10924"); }
		public static string ReadText11202() { return Read("ReadText11202"); }
		public static string ReadText11224() { return Read("ReadText11224"); }
		public static string ReadText11274() { return Read("ReadText11274"); }
		public static string ReadText11530() { return Read("ReadText11530"); }
		public static string ReadText11654() { return Read("ReadText11654"); }
		public static string ReadText11778() { return Read("ReadText11778"); }
		public static string ReadText11812() { return Read("ReadText11812"); }
		public static string ReadText12052() { return Read("ReadText12052"); }
		public static string ReadText12132() { return Read("ReadText12132"); }
		public static string ReadText12416() { return Read("ReadText12416"); }
		public static string ReadText12548() { return Read("ReadText12548"); }
		public static string ReadText12754() { return Read("ReadText12754"); }
		public static string ReadText12794() { return Read("ReadText12794"); }
		public static string ReadText12828() { return Read("ReadText12828"); }
		public static string ReadText12986() { return Read("ReadText12986"); }
		public static string ReadText13170() { return Read("ReadText13170"); }
		public static string ReadText13254() { return Read("ReadText13254"); }
		public static string ReadText13324() { return Read("ReadText13324"); }
		public static string ReadText13368() { return Read("ReadText13368"); }
		public static string ReadText13470() { return Read("ReadText13470"); }
		public static string ReadText13638() { return Read("ReadText13638"); }
		public static string ReadText66062() { return Read("ReadText66062"); }
	}
}
