using System.IO;

namespace WinClient
{
	/// <summary>
	/// Fixed strings of the download page (Form1.3): settings keys, formats, path parts, the
	/// service's replies, and the keys of the texts in the WinClient.GlobalStrings resources.
	/// </summary>
	public static class GlobalStrings
	{
		// Settings keys (element names under the settings document) and stored values.
		public const string KeylocFilePath = "LocalFilePath";
		public const string KeyRecentCorners = "RecentCorners";
		public const string varnextsetting = "filter";
		public const string VarFileName = "";
		public const string VarCorners = "";
		public const string Varnfo = "nfo";
		public const string Varogfi = "ogfi";
		public const string Varuconf = "uconf";
		public const string VarUCShared = "ucshared";
		public const string VarUCfo = "ucfo";

		// Formats and name parts.
		public const string CoordinateFormat = "0.00";
		public const string FileNamePart = "{0:yyyyMMddHHmm}";
		public const string MidBetween = "_";
		public const string VarBrocEndofFileName = ".grb";
		public const string VarDashSpace = " - ";
		public const string varlblStatusKb = "{0} of {1}";

		// Paths: appended to the program folder or the download folder, or to the server's base URL.
		public static readonly string VarBaseModelSeries = Path.DirectorySeparatorChar.ToString();
		public static readonly string httpfilepathD = VarBaseModelSeries + "download" + VarBaseModelSeries;
		public static readonly string ShapeFilePath = VarBaseModelSeries + "maps" + VarBaseModelSeries + "countries.shp";
		public static readonly string ErrorLogFile = VarBaseModelSeries + "error.log";
		public const string VarRemotePath = "files/";

		// Map layer names.
		public const string LayerCountries = "Countries";
		public const string LayerGridSearch = "Search grid";
		public const string LayerGridAcid = "Acid grid";

		// Replies of the service (Server_Live, register) and the file collector's no-file result.
		public const string LogDescipitVersionColor = "Ready";
		public const string LogDescipitFri = "DayRefused";
		public const string LogDescriptUC = "RegistrationNeeded";
		public const string RegisterRefused = "RegistrationRefused";
		public const string ResultNone = "NoFile";

		// Captions and messages shown as they are.
		public const string bigcaption = "WinClient";
		public const string ErrorCaption = "Error";
		public const string Sigcawption = "Web service";
		public const string websereverbusy = "The web service is busy. Please try again later.";
		public const string FileListFail = "File list failed";
		public const string FileListError = "The server sent an invalid file name.";
		public const string VarBrocFileListOk = "File list received.";
		public const string UserTitle = "Registration";
		public const string UserID = "";

		// Keys of texts in the WinClient.GlobalStrings resources (LogDescriptUC above is one too).
		public const string Butt_Connect = "Butt_Connect";
		public const string Butt_GroupGrid = "Butt_GroupGrid";
		public const string Butt_GroupModel = "Butt_GroupModel";
		public const string Com_GroupTarget = "Com_GroupTarget";
		public const string ContactServerConFail = "ContactServerConFail";
		public const string Diagram_GridView = "Diagram_GridView";
		public const string DownloadFail = "DownloadFail";
		public const string DownloadSuccecc = "DownloadSuccecc";
		public const string Download_GroupDownload = "Download_GroupDownload";
		public const string Download_GroupIndsert = "Download_GroupIndsert";
		public const string ErrorCornerValues = "ErrorCornerValues";
		public const string ErrorDeleteTarget = "ErrorDeleteTarget";
		public const string ErrorGridTooSmall = "ErrorGridTooSmall";
		public const string ErrorLocalPath = "ErrorLocalPath";
		public const string ErrorLocalPathNOF = "ErrorLocalPathNOF";
		public const string FridaysDescription = "FridaysDescription";
		public const string Grid_GridStep = "Grid_GridStep";
		public const string LogDescipitbad = "LogDescipitbad";
		public const string MenuRecent = "MenuRecent";
		public const string MenuTargetsDelete = "MenuTargetsDelete";
		public const string MsgRegisterBad = "MsgRegisterBad";
		public const string MsgRegisterOK = "MsgRegisterOK";
		public const string ServerUpDateFound = "ServerUpDateFound";
		public const string UCRegisterBad = "UCRegisterBad";
		public const string VarBrocFileChecksumOK = "VarBrocFileChecksumOK";
		public const string VarballoonFileChecksumBad = "VarballoonFileChecksumBad";
		public const string VarballoonNotReady = "VarballoonNotReady";
		public const string VarbtnCancel = "VarbtnCancel";
		public const string VarbtnContactServer_1 = "VarbtnContactServer_1";
		public const string VarbtnDownload_2 = "VarbtnDownload_2";
		public const string VarlblStatusCaDown = "VarlblStatusCaDown";
		public const string VarlblStatusClear_1 = "VarlblStatusClear_1";
		public const string VarlblStatusDelete = "VarlblStatusDelete";
		public const string VarlblStatusErrorR = "VarlblStatusErrorR";
		public const string VarlblStatusFile = "VarlblStatusFile";
		public const string VarlblStatusProcessi = "VarlblStatusProcessi";
		public const string VarlblStatusTry = "VarlblStatusTry";
		public const string VarlblStatusgu = "VarlblStatusgu";
		public const string WindModelReady = "WindModelReady";
		public const string pnl_DataGroup = "pnl_DataGroup";
	}
}
