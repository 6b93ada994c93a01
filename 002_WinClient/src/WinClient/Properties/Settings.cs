/*
 * Provides typed, read-only application settings through the single synchronized instance Default.
 * Each property reads its value from the settings indexer using a StringCatalog key. When
 * configuration supplies no value, it falls back to the value in its DefaultSettingValue
 * attribute.
 */
using System.CodeDom.Compiler;
using System.Configuration;
using System.Diagnostics;
using App.Strings;

namespace WinClient.Properties
{
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "8.0.0.0")]
	sealed class Settings : ApplicationSettingsBase
	{
		/// <summary>
		/// Synchronized wraps the instance so its members can be used from several threads.
		/// </summary>
		static Settings defaultInstance
			 = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

		public Settings(){
		}

		void SettingChangingEventHandler(object sender, SettingChangingEventArgs e){
		}

		void SettingsSavingEventHandler(object sender, global::System.ComponentModel.CancelEventArgs e){
		}

		public static Settings Default {
			get {
				return defaultInstance;
			}
		}

		/// <summary>
		/// Marked as a web service address; being application-scoped, it has no setter here.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
		[global::System.Configuration.DefaultSettingValueAttribute("http://forecast.example/forecastservice.asmx")]
		[global::System.Configuration.ApplicationScopedSettingAttribute()]
		public string WinClient_GribService_GribService {
			get {
				return (string)this[StringCatalog.ReadText8704()];
			}
		}

		[global::System.Configuration.ApplicationScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("http://forecast.example/")]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string BaseUrl {
			get {
				return (string)this[StringCatalog.ReadText4608()];
			}
		}
	}
}
