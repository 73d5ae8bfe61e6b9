/*
 * Holds the HTML5 exporter's options as properties over SoftwareSettings, with every setter
 * clearing Saved. Most keys, such as HTMLExportType and HTMLFrameRate, are the same ones
 * HTMLExportSettings uses, so a change made through either class shows up in the other.
 * HTML5Plugins has a key of its own. There is no frame range here, so SetMovie leaves these values
 * alone.
 */
using System.Text;
using QuataRex.CustomValues;
using SolbeRia;

namespace JalveVel.Exporters.Settings {
	internal class HTML5ExportSettings : ExportSettings {
		[Editable(Help="~ExportTypeHelp", Choice=new string[]{"~ExportHTMLMedia", "~ExportHTMLOnly", "~ExportClean"})]
		public string ExportType {
			// The default is stored without the leading ~ that the Choice entries carry.
			get { return SoftwareSettings.GetString("HTMLExportType", "ExportHTMLMedia"); }
			set {
				SoftwareSettings.SetString("HTMLExportType", value);
				Saved = false;
			}
		}

		[Editable(Help="~FrameRateHelp", Choice=new string[]{"~DynamicFrameRate", "12", "18", "24", "36", "48", "~MaxFrameRate"})]
		public string FrameRate {
			// The stored value is a string: either a number such as 24 or a named mode, with
			// DynamicFrameRate as the default.
			get { return SoftwareSettings.GetString("HTMLFrameRate", "DynamicFrameRate"); }
			set {
				SoftwareSettings.SetString("HTMLFrameRate", value);
				Saved = false;
			}
		}

		[Editable(Help="~ImageFolderHelp")]
		public string ImageFolder {
			// The default keeps a literal {Name} token, and nothing in this class replaces it.
			get { return SoftwareSettings.GetString("HTMLImageFolder", "{Name}_Media"); }
			set {
				SoftwareSettings.SetString("HTMLImageFolder", value);
				Saved = false;
			}
		}

		/// <summary>
		/// Only setting in this class with its own key, so HTMLExportSettings does not see it.
		/// </summary>
		[Editable(Help="~HTML5PluginsHelp")]
		public bool HTML5Plugins
		{
			get {
				return SoftwareSettings.GetBoolean("HTML5Plugins", true);
			}
			set {
				SoftwareSettings.SetBoolean("HTML5Plugins", value);
				Saved = false;
			}
		}

		/// <summary>
		/// Has no Editable attribute and stores nothing. It is read from Keyboard.F5 on every
		/// access, and ExportScript names it in its Requires list.
		/// </summary>
		public bool IsPro { get { return Keyboard.F5; } }

		[Editable(Requires=new string[]{"IsPro"}, Help="~ExportHTMLScriptHelp", Choice=new string[]{"~ExportHTMLEmbed", "~ExportHTMLExternalCompressed", "~ExportHTMLExternal"})]
		public string ExportScript {
			// The HTMLExportScript key is also read by HTMLExportSettings and
			// JavaScriptExportSettings.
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
			get { return SoftwareSettings.GetBoolean("HTMLPlay", true); }
			set {
				SoftwareSettings.SetBoolean("HTMLPlay", value);
				Saved = false;
			}
		}
	}
}
