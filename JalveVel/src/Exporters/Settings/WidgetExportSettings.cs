/*
 * Holds the widget exporter's options as properties over SoftwareSettings, each under a key
 * prefixed Widget, so nothing here is shared with the other exporters. Every setter clears Saved,
 * which lets ExportSettings.Save write the store. The class does not implement IExportStartEnd, so
 * SetMovie makes no changes to it.
 */
using System.Text;
using QuataRex.CustomValues;
using SolbeRia;

namespace JalveVel.Exporters.Settings {
	internal class WidgetExportSettings : ExportSettings {
		[Editable(Help="~FrameRateHelp", Choice=new string[]{"~DynamicFrameRate", "12", "18", "24", "36", "48", "~MaxFrameRate"})]
		public string FrameRate {
			get { return SoftwareSettings.GetString("WidgetFrameRate", "DynamicFrameRate"); }
			set {
				SoftwareSettings.SetString("WidgetFrameRate", value);
				Saved = false;
			}
		}

		[Editable(Help="~WidgetOrientationHelp", Choice=new string[]{"~OrientationDefault", "~OrientationPortrait", "~OrientationLandscape"})]
		public string WidgetOrientation {
			// Defaults to OrientationDefault, which is the first Choice entry without its ~.
			get { return SoftwareSettings.GetString("WidgetOrientation", "OrientationDefault"); }
			set {
				SoftwareSettings.SetString("WidgetOrientation", value);
				Saved = false;
			}
		}

		[Editable(Help="~ImageFolderHelp")]
		public string ImageFolder {
			// The default keeps a literal {Name} token. Nothing in this class fills it in.
			get { return SoftwareSettings.GetString("WidgetImageFolder", "{Name}_Media"); }
			set {
				SoftwareSettings.SetString("WidgetImageFolder", value);
				Saved = false;
			}
		}

		[Editable(Help="~WidgetSplashHelp")]
		public bool WidgetSplash {
			// Defaults to false, as does WidgetPlugins.
			get { return SoftwareSettings.GetBoolean("WidgetSplash", false); }
			set {
				SoftwareSettings.SetBoolean("WidgetSplash", value);
				Saved = false;
			}
		}

		[Editable(Help="~WidgetPluginsHelp")]
		public bool WidgetPlugins {
			get { return SoftwareSettings.GetBoolean("WidgetPlugins", false); }
			set {
				SoftwareSettings.SetBoolean("WidgetPlugins", value);
				Saved = false;
			}
		}

		/// <summary>
		/// The choices mix literal extensions with a ~None entry. Only the literal entries match a
		/// stored value exactly.
		/// </summary>
		[Editable(Help="~WidgetFileExtensionHelp", Choice=new string[]{".wgt", ".zip", "~None"})]
		public string WidgetFileExtension {
			// The default .wgt is stored exactly as it appears in Choice.
			get { return SoftwareSettings.GetString("WidgetFileExtension", ".wgt"); }
			set {
				SoftwareSettings.SetString("WidgetFileExtension", value);
				Saved = false;
			}
		}

		[Editable(Help="~ShowErrorsHelp")]
		public bool ShowErrors {
			get { return SoftwareSettings.GetBoolean("WidgetShowErrors", false); }
			set {
				SoftwareSettings.SetBoolean("WidgetShowErrors", value);
				Saved = false;
			}
		}

		[Editable(Help="~ShowAfterExportHelp")]
		public bool ShowAfterExport {
			// Defaults to true, the only boolean in this class that does.
			get { return SoftwareSettings.GetBoolean("WidgetPlay", true); }
			set {
				SoftwareSettings.SetBoolean("WidgetPlay", value);
				Saved = false;
			}
		}
	}
}
