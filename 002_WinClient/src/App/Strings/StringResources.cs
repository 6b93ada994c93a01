/*
 * Exposes localized strings as static properties. Each property asks one shared ResourceManager
 * for the entry whose key comes from StringCatalog, in the culture held by Culture. The manager is
 * built on the first read and reused afterwards. The strings themselves are not cached here, so
 * every property read goes through the manager again. Setting Culture changes the language of
 * every later read in the application. Leaving it null lets the manager use the current UI
 * culture.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace App.Strings
{
	[global::System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
	[DebuggerNonUserCode]
	class StringResources
	{
		/// <summary>
		/// Shared by all properties; it stays null until the ResourceManager getter first runs.
		/// </summary>
		static System.Resources.ResourceManager resourceMan;

		/// <summary>
		/// Null unless Culture is set; it is passed unchanged to every GetString call below.
		/// </summary>
		static CultureInfo resourceCulture;

		/// <summary>
		/// Holds no state of its own; all lookups go through the static members.
		/// </summary>
		internal StringResources() {
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static System.Resources.ResourceManager ResourceManager {
			get {
				if (object.ReferenceEquals(resourceMan, null)) {
					// The base name comes from StringCatalog and the resources are searched in
					// this class's assembly. AboutBox1 builds a second manager with the same base
					// name and reads the same keys that about, about_message and version use here.
					System.Resources.ResourceManager manager = new System.Resources.ResourceManager(StringCatalog.ReadText4372(), typeof(StringResources).Assembly);
					resourceMan = manager;
				}
				return resourceMan;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static CultureInfo Culture {
			get {
				return resourceCulture;
			}
			set {
				resourceCulture = value;
			}
		}

		/// <summary>
		/// Every property below follows this pattern: a fixed StringCatalog key is passed with
		/// resourceCulture to GetString. When no entry with that key exists for the culture or its
		/// fallbacks, GetString returns null, so callers can receive null. The property name and
		/// the lookup key are independent, so renaming a property does not change which entry it
		/// reads.
		/// </summary>
		internal static string about {
			get {
				return ResourceManager.GetString(StringCatalog.ReadText3522(), resourceCulture);
			}
		}

		internal static string about_message {
			get {
				return ResourceManager.GetString(StringCatalog.ReadText3458(), resourceCulture);
			}
		}

		internal static string animation_available {
			get {
				return ResourceManager.GetString(StringCatalog.ReadText3036(), resourceCulture);
			}
		}

		internal static string animation_cancelled {
			get {
				return ResourceManager.GetString(StringCatalog.ReadText2564(), resourceCulture);
			}
		}

		internal static string animation_complete {
			get {
				return ResourceManager.GetString(StringCatalog.ReadText2018(), resourceCulture);
			}
		}

		internal static string animation_control {
			get {
				return ResourceManager.GetString(StringCatalog.ReadText1412(), resourceCulture);
			}
		}

		internal static string animation_error {
			get {
				return ResourceManager.GetString(StringCatalog.ReadText1030(), resourceCulture);
			}
		}

		internal static string animation_steps {
			get {
				return ResourceManager.GetString(StringCatalog.ReadText662(), resourceCulture);
			}
		}

		internal static string area_exists {
			get {
				return ResourceManager.GetString(StringCatalog.ReadText348(), resourceCulture);
			}
		}

		internal static string area_too_small {
			get {
				return ResourceManager.GetString(StringCatalog.ReadText11224(), resourceCulture);
			}
		}

		internal static string balloon_cancelled {
			get {
				return ResourceManager.GetString(StringCatalog.ReadText13254(), resourceCulture);
			}
		}

		internal static string balloon_connected {
			get {
				return ResourceManager.GetString(StringCatalog.ReadText12794(), resourceCulture);
			}
		}

		internal static string balloon_download_complete {
			get {
				return ResourceManager.GetString(StringCatalog.ReadText12416(), resourceCulture);
			}
		}

		internal static string cancel {
			get {
				return ResourceManager.GetString(StringCatalog.ReadText11778(), resourceCulture);
			}
		}

		internal static string cancel_animation {
			get {
				return ResourceManager.GetString(StringCatalog.ReadText11654(), resourceCulture);
			}
		}

		internal static string cancelling {
			get {
				return ResourceManager.GetString(StringCatalog.ReadText11274(), resourceCulture);
			}
		}

		internal static string checking_hash {
			get {
				return ResourceManager.GetString(StringCatalog.ReadText10924(), resourceCulture);
			}
		}

		internal static string confirm_area_delete {
			get {
				return ResourceManager.GetString(StringCatalog.ReadText10634(), resourceCulture);
			}
		}

		internal static string connected {
			get {
				return ResourceManager.GetString(StringCatalog.ReadText10124(), resourceCulture);
			}
		}

		internal static string connection_problem {
			get {
				return ResourceManager.GetString(StringCatalog.ReadText9956(), resourceCulture);
			}
		}

		internal static string create_animation {
			get {
				return ResourceManager.GetString(StringCatalog.ReadText9484(), resourceCulture);
			}
		}

		internal static string dataoptions {
			get {
				return ResourceManager.GetString(StringCatalog.ReadText8884(), resourceCulture);
			}
		}

		/// <summary>
		/// day and days are separate entries, and nothing here chooses between them.
		/// </summary>
		internal static string day {
			get {
				return ResourceManager.GetString(StringCatalog.ReadText8608(), resourceCulture);
			}
		}

		internal static string days {
			get {
				return ResourceManager.GetString(StringCatalog.ReadText8452(), resourceCulture);
			}
		}

		internal static string deletearea {
			get {
				return ResourceManager.GetString(StringCatalog.ReadText8346(), resourceCulture);
			}
		}

		internal static string dns_failed {
			get {
				return ResourceManager.GetString(StringCatalog.ReadText2836(), resourceCulture);
			}
		}

		internal static string dont_show_again {
			get {
				return ResourceManager.GetString(StringCatalog.ReadText7872(), resourceCulture);
			}
		}

		internal static string download_cancelled {
			get {
				return ResourceManager.GetString(StringCatalog.ReadText7574(), resourceCulture);
			}
		}

		internal static string download_complete {
			get {
				return ResourceManager.GetString(StringCatalog.ReadText7214(), resourceCulture);
			}
		}

		internal static string download_error {
			get {
				return ResourceManager.GetString(StringCatalog.ReadText6742(), resourceCulture);
			}
		}

		internal static string download_failed {
			get {
				return ResourceManager.GetString(StringCatalog.ReadText6460(), resourceCulture);
			}
		}

		internal static string download_grib_file {
			get {
				return ResourceManager.GetString(StringCatalog.ReadText3000(), resourceCulture);
			}
		}

		internal static string download_path_gone {
			get {
				return ResourceManager.GetString(StringCatalog.ReadText2528(), resourceCulture);
			}
		}

		internal static string download_selected_file {
			get {
				return ResourceManager.GetString(StringCatalog.ReadText7364(), resourceCulture);
			}
		}

		internal static string exception_caption {
			get {
				return ResourceManager.GetString(StringCatalog.ReadText1368(), resourceCulture);
			}
		}

		internal static string exception_message {
			get {
				return ResourceManager.GetString(StringCatalog.ReadText3866(), resourceCulture);
			}
		}

		internal static string file_corrupt {
			get {
				return ResourceManager.GetString(StringCatalog.ReadText3484(), resourceCulture);
			}
		}

		internal static string file_zero_records {
			get {
				return ResourceManager.GetString(StringCatalog.ReadText3074(), resourceCulture);
			}
		}

		internal static string file_zero_size {
			get {
				return ResourceManager.GetString(StringCatalog.ReadText2602(), resourceCulture);
			}
		}

		internal static string geoselect {
			get {
				return ResourceManager.GetString(StringCatalog.ReadText12986(), resourceCulture);
			}
		}

		internal static string hash_bad {
			get {
				return ResourceManager.GetString(StringCatalog.ReadText12754(), resourceCulture);
			}
		}

		internal static string hash_good {
			get {
				return ResourceManager.GetString(StringCatalog.ReadText1684(), resourceCulture);
			}
		}

		internal static string hours {
			get {
				return ResourceManager.GetString(StringCatalog.ReadText1402(), resourceCulture);
			}
		}

		internal static string initializing_transfer {
			get {
				return ResourceManager.GetString(StringCatalog.ReadText1278(), resourceCulture);
			}
		}

		internal static string input_area {
			get {
				return ResourceManager.GetString(StringCatalog.ReadText838(), resourceCulture);
			}
		}

		internal static string interpolate_warning {
			get {
				return ResourceManager.GetString(StringCatalog.ReadText532(), resourceCulture);
			}
		}

		internal static string knots {
			get {
				return ResourceManager.GetString(StringCatalog.ReadText0(), resourceCulture);
			}
		}

		internal static string lastarea {
			get {
				return ResourceManager.GetString(StringCatalog.ReadText13470(), resourceCulture);
			}
		}

		internal static string layers {
			get {
				return ResourceManager.GetString(StringCatalog.ReadText13324(), resourceCulture);
			}
		}

		internal static string livedata {
			get {
				return ResourceManager.GetString(StringCatalog.ReadText13170(), resourceCulture);
			}
		}

		internal static string meteogram_date {
			get {
				return ResourceManager.GetString(StringCatalog.ReadText10044(), resourceCulture);
			}
		}

		internal static string meteogram_pressure {
			get {
				return ResourceManager.GetString(StringCatalog.ReadText3604(), resourceCulture);
			}
		}

		internal static string meteogram_rainfall {
			get {
				return ResourceManager.GetString(StringCatalog.ReadText12132(), resourceCulture);
			}
		}

		internal static string meteogram_title {
			get {
				return ResourceManager.GetString(StringCatalog.ReadText5870(), resourceCulture);
			}
		}

		internal static string meteogram_twd {
			get {
				return ResourceManager.GetString(StringCatalog.ReadText8186(), resourceCulture);
			}
		}

		internal static string meteogram_tws {
			get {
				return ResourceManager.GetString(StringCatalog.ReadText10898(), resourceCulture);
			}
		}

		internal static string minutes {
			get {
				return ResourceManager.GetString(StringCatalog.ReadText10620(), resourceCulture);
			}
		}

		internal static string model_updated {
			get {
				return ResourceManager.GetString(StringCatalog.ReadText10380(), resourceCulture);
			}
		}

		internal static string my_area {
			get {
				return ResourceManager.GetString(StringCatalog.ReadText10072(), resourceCulture);
			}
		}

		internal static string negotiate_speed {
			get {
				return ResourceManager.GetString(StringCatalog.ReadText9926(), resourceCulture);
			}
		}

		internal static string no_area {
			get {
				return ResourceManager.GetString(StringCatalog.ReadText9564(), resourceCulture);
			}
		}

		internal static string no_data_for_now {
			get {
				return ResourceManager.GetString(StringCatalog.ReadText9328(), resourceCulture);
			}
		}

		internal static string no_download_path {
			get {
				return ResourceManager.GetString(StringCatalog.ReadText5982(), resourceCulture);
			}
		}

		internal static string no_response {
			get {
				return ResourceManager.GetString(StringCatalog.ReadText8324(), resourceCulture);
			}
		}

		internal static string of {
			get {
				return ResourceManager.GetString(StringCatalog.ReadText8110(), resourceCulture);
			}
		}

		internal static string open_files {
			get {
				return ResourceManager.GetString(StringCatalog.ReadText8018(), resourceCulture);
			}
		}

		internal static string pause_animation {
			get {
				return ResourceManager.GetString(StringCatalog.ReadText7774(), resourceCulture);
			}
		}

		internal static string play_animation {
			get {
				return ResourceManager.GetString(StringCatalog.ReadText7474(), resourceCulture);
			}
		}

		internal static string pleasewait {
			get {
				return ResourceManager.GetString(StringCatalog.ReadText7194(), resourceCulture);
			}
		}

		internal static string processing_request {
			get {
				return ResourceManager.GetString(StringCatalog.ReadText6920(), resourceCulture);
			}
		}

		internal static string rain_hour {
			get {
				return ResourceManager.GetString(StringCatalog.ReadText6546(), resourceCulture);
			}
		}

		internal static string ready {
			get {
				return ResourceManager.GetString(StringCatalog.ReadText6196(), resourceCulture);
			}
		}

		internal static string register {
			get {
				return ResourceManager.GetString(StringCatalog.ReadText9998(), resourceCulture);
			}
		}

		internal static string transferoptions {
			get {
				return ResourceManager.GetString(StringCatalog.ReadText5900(), resourceCulture);
			}
		}

		internal static string transferred {
			get {
				return ResourceManager.GetString(StringCatalog.ReadText5356(), resourceCulture);
			}
		}

		internal static string validate_failed {
			get {
				return ResourceManager.GetString(StringCatalog.ReadText5128(), resourceCulture);
			}
		}

		internal static string validate_failed_unknown {
			get {
				return ResourceManager.GetString(StringCatalog.ReadText4802(), resourceCulture);
			}
		}

		internal static string validate_succesful {
			get {
				return ResourceManager.GetString(StringCatalog.ReadText4012(), resourceCulture);
			}
		}

		internal static string version {
			get {
				return ResourceManager.GetString(StringCatalog.ReadText11202(), resourceCulture);
			}
		}

		internal static string version_expired {
			get {
				return ResourceManager.GetString(StringCatalog.ReadText13638(), resourceCulture);
			}
		}

		internal static string wind_true {
			get {
				return ResourceManager.GetString(StringCatalog.ReadText2920(), resourceCulture);
			}
		}
	}
}
