/*
 * Holds the JavaScript exporter's options as properties over SoftwareSettings, with every setter
 * clearing Saved. Most keys are prefixed JavaScript, so these settings stay apart from the HTML
 * and HTML5 ones even though the property names match. ExportScript is the one setting that uses
 * the HTMLExportScript key, which it shares with both HTML settings classes. SetMovie does nothing
 * here because the class does not implement IExportStartEnd.
 */
using System.Text;
using QuataRex.CustomValues;
using SolbeRia;

namespace JalveVel.Exporters.Settings {
	internal class JavaScriptExportSettings : ExportSettings {
		[Editable(Help="~ExportTypeHelp", Choice=new string[]{"~ExportHTMLMedia", "~ExportHTMLOnly", "~ExportClean"})]
		public string ExportType {
			// The Choice list matches the HTML classes, but the stored value lives under its own
			// JavaScriptExportType key.
			get { return SoftwareSettings.GetString("JavaScriptExportType", "ExportHTMLMedia"); }
			set {
				SoftwareSettings.SetString("JavaScriptExportType", value);
				Saved = false;
			}
		}

		[Editable(Help="~FrameRateHelp", Choice=new string[]{"~DynamicFrameRate", "12", "18", "24", "36", "48", "~MaxFrameRate"})]
		public string FrameRate {
			get { return SoftwareSettings.GetString("JavaScriptFrameRate", "DynamicFrameRate"); }
			set {
				SoftwareSettings.SetString("JavaScriptFrameRate", value);
				Saved = false;
			}
		}

		[Editable(Help="~ImageFolderHelp")]
		public string ImageFolder {
			// The default is a literal {Name}_Media. Any substitution of {Name} happens outside
			// this class.
			get { return SoftwareSettings.GetString("JavaScriptImageFolder", "{Name}_Media"); }
			set {
				SoftwareSettings.SetString("JavaScriptImageFolder", value);
				Saved = false;
			}
		}

		/// <summary>
		/// Stores nothing and is read from Keyboard.F5 on every access. ExportScript's Requires
		/// list names it.
		/// </summary>
		public bool IsPro { get { return Keyboard.F5; } }

		[Editable(Requires=new string[]{"IsPro"}, Help="~ExportHTMLScriptHelp", Choice=new string[]{"~ExportHTMLEmbed", "~ExportHTMLExternalCompressed", "~ExportHTMLExternal"})]
		public string ExportScript {
			// Unlike every other key in this class, this one is not prefixed JavaScript. Its value
			// is therefore the same one HTMLExportSettings and HTML5ExportSettings read and write.
			get { return SoftwareSettings.GetString("HTMLExportScript", "ExportHTMLEmbed"); }
			set {
				SoftwareSettings.SetString("HTMLExportScript", value);
				Saved = false;
			}
		}

		[Editable(Help="~WebAppHelp")]
		public bool WebApp {
			get { return SoftwareSettings.GetBoolean("JavaScriptWebApp", false); }
			set {
				SoftwareSettings.SetBoolean("JavaScriptWebApp", value);
				Saved = false;
			}
		}

		[Editable(Help="~OfflineCacheHelp")]
		public bool OfflineCache {
			get { return SoftwareSettings.GetBoolean("JavaScriptOfflineCache", false); }
			set {
				SoftwareSettings.SetBoolean("JavaScriptOfflineCache", value);
				Saved = false;
			}
		}

		[Editable(Help="~ShowErrorsHelp")]
		public bool ShowErrors {
			get { return SoftwareSettings.GetBoolean("JavaScriptShowErrors", false); }
			set {
				SoftwareSettings.SetBoolean("JavaScriptShowErrors", value);
				Saved = false;
			}
		}

		[Editable(Help="~PlayAfterExportHelp")]
		public bool PlayAfterExport {
			// Defaults to true. WebApp, OfflineCache and ShowErrors default to false.
			get { return SoftwareSettings.GetBoolean("JavaScriptPlay", true); }
			set {
				SoftwareSettings.SetBoolean("JavaScriptPlay", value);
				Saved = false;
			}
		}
	}
}
