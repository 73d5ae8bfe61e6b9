/*
 * Holds the HTML exporter's options as properties over SoftwareSettings, with every setter
 * clearing Saved. Every key here is also used by HTML5ExportSettings, so both classes read and
 * write the same stored values. JavaScriptExportSettings shares the HTMLExportScript key as well.
 * The class does not implement IExportStartEnd, so SetMovie leaves these values unchanged.
 */
using System.Text;
using QuataRex.CustomValues;
using SolbeRia;

namespace JalveVel.Exporters.Settings {
	internal class HTMLExportSettings : ExportSettings {
		[Editable(Help="~ExportTypeHelp", Choice=new string[]{"~ExportHTMLMedia", "~ExportHTMLOnly", "~ExportClean"})]
		public string ExportType {
			// Falls back to ExportHTMLMedia when nothing is stored, which is the first Choice
			// entry without its ~.
			get { return SoftwareSettings.GetString("HTMLExportType", "ExportHTMLMedia"); }
			set {
				SoftwareSettings.SetString("HTMLExportType", value);
				Saved = false;
			}
		}

		[Editable(Help="~FrameRateHelp", Choice=new string[]{"~DynamicFrameRate", "12", "18", "24", "36", "48", "~MaxFrameRate"})]
		public string FrameRate {
			get { return SoftwareSettings.GetString("HTMLFrameRate", "DynamicFrameRate"); }
			set {
				SoftwareSettings.SetString("HTMLFrameRate", value);
				Saved = false;
			}
		}

		[Editable(Help="~ImageFolderHelp")]
		public string ImageFolder {
			// The default folder name contains a {Name} token that this class leaves as it is.
			get { return SoftwareSettings.GetString("HTMLImageFolder", "{Name}_Media"); }
			set {
				SoftwareSettings.SetString("HTMLImageFolder", value);
				Saved = false;
			}
		}

		/// <summary>
		/// Stores nothing and has no Editable attribute. Its value comes from Keyboard.F5 each time
		/// it is read.
		/// </summary>
		public bool IsPro { get { return Keyboard.F5; } }

		/// <summary>
		/// Its Requires list names IsPro, so that property has to stay readable under this name.
		/// </summary>
		[Editable(Requires=new string[]{"IsPro"}, Help="~ExportHTMLScriptHelp", Choice=new string[]{"~ExportHTMLEmbed", "~ExportHTMLExternalCompressed", "~ExportHTMLExternal"})]
		public string ExportScript {
			// This key is shared with HTML5ExportSettings and JavaScriptExportSettings, so
			// changing it here changes it for both.
			get { return SoftwareSettings.GetString("HTMLExportScript", "ExportHTMLEmbed"); }
			set {
				SoftwareSettings.SetString("HTMLExportScript", value);
				Saved = false;
			}
		}

		[Editable(Help="~WebAppHelp")]
		public bool WebApp {
			get { return SoftwareSettings.GetBoolean("HTMLWebApp", false); }
			set {
				SoftwareSettings.SetBoolean("HTMLWebApp", value);
				Saved = false;
			}
		}

		[Editable(Help="~OfflineCacheHelp")]
		public bool OfflineCache {
			get { return SoftwareSettings.GetBoolean("HTMLOfflineCache", false); }
			set {
				SoftwareSettings.SetBoolean("HTMLOfflineCache", value);
				Saved = false;
			}
		}

		[Editable(Help="~ShowErrorsHelp")]
		public bool ShowErrors {
			get { return SoftwareSettings.GetBoolean("HTMLShowErrors", false); }
			set {
				SoftwareSettings.SetBoolean("HTMLShowErrors", value);
				Saved = false;
			}
		}

		[Editable(Help="~PlayAfterExportHelp")]
		public bool PlayAfterExport {
			// Defaults to true, while the other booleans in this class default to false.
			get { return SoftwareSettings.GetBoolean("HTMLPlay", true); }
			set {
				SoftwareSettings.SetBoolean("HTMLPlay", value);
				Saved = false;
			}
		}
	}
}
