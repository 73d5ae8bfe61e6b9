/*
 * Holds the image-sequence exporter's frame range and its show-after-export flag under keys
 * prefixed Image. Because it implements IExportStartEnd, ExportSettings.SetMovie caps StartFrame
 * and EndFrame to the movie length, or sets them to 0 through the frame count when AllFrames is
 * true. Each setter clears Saved.
 */
using QuataRex.CustomValues;
using SolbeRia;

namespace JalveVel.Exporters.Settings {
	internal class ImageExportSettings : ExportSettings, IExportStartEnd {
		[Editable(Help="~AllFramesHelp")]
		public bool AllFrames {
			get { return SoftwareSettings.GetBoolean("ImageAll", true); }
			set {
				SoftwareSettings.SetBoolean("ImageAll", value);
				Saved = false;
			}
		}

		[Editable(Min=0, Help="~StartFrameHelp", Requires=new string[]{"!AllFrames"})]
		public int StartFrame {
			// Defaults to 0, and the Editable attribute gives only a Min of 0.
			get { return SoftwareSettings.GetInteger("ImageStartFrame", 0); }
			set {
				SoftwareSettings.SetInteger("ImageStartFrame", value);
				Saved = false;
			}
		}

		[Editable(Min=0, Help="~EndFrameHelp", Requires=new string[]{"!AllFrames"})]
		public int EndFrame {
			get { return SoftwareSettings.GetInteger("ImageEndFrame", 0); }
			set {
				SoftwareSettings.SetInteger("ImageEndFrame", value);
				Saved = false;
			}
		}

		[Editable(Help="~ShowAfterExportHelp")]
		public bool ShowAfterExport {
			get { return SoftwareSettings.GetBoolean("ImagePlay", true); }
			set {
				SoftwareSettings.SetBoolean("ImagePlay", value);
				Saved = false;
			}
		}
	}
}
