/*
 * Holds the GIF exporter's options, each read from and written to SoftwareSettings under a key
 * prefixed GIF, so they stay apart from the image exporter's frame range. Because it implements
 * IExportStartEnd, ExportSettings.SetMovie resets or clamps StartFrame and EndFrame to the movie's
 * frame count. Every setter clears Saved.
 */
using QuataRex.CustomValues;
using SolbeRia;
using SolbeRia.Art;

namespace JalveVel.Exporters.Settings {
	internal class GIFExportSettings : ExportSettings, IExportStartEnd {
		[Editable(Min=1, Max=200, Help="~GIFScaleHelp")]
		public Percent GIFScale {
			// The scale is kept as a plain integer with a default of 100. Writing casts the
			// Percent back to int, so reading then writing 150 stores 150.
			get { return new Percent(SoftwareSettings.GetInteger("GIFScale", 100)); }
			set {
				SoftwareSettings.SetInteger("GIFScale", (int)value);
				Saved = false;
			}
		}

		[Editable(Help="~GIFLoopHelp")]
		public bool Loop {
			get { return SoftwareSettings.GetBoolean("GIFLoop", true); }
			set {
				SoftwareSettings.SetBoolean("GIFLoop", value);
				Saved = false;
			}
		}

		[Editable(Help="~TransparentBackHelp")]
		public bool TransparentBack {
			get { return SoftwareSettings.GetBoolean("GIFTransparentBack", false); }
			set {
				SoftwareSettings.SetBoolean("GIFTransparentBack", value);
				Saved = false;
			}
		}

		/// <summary>
		/// Its Requires list names TransparentBack. The color defaults to HCColors.Black when no
		/// value is stored.
		/// </summary>
		[Editable(Help="~TransparentBackColorHelp", Requires=new string[]{"TransparentBack"})]
		public HCColor TransparentBackColor {
			get { return SoftwareSettings.GetColor("GIFTransparentBackColor", HCColors.Black); }
			set {
				SoftwareSettings.SetColor("GIFTransparentBackColor", value);
				Saved = false;
			}
		}

		[Editable(Help="~AllFramesHelp")]
		public bool AllFrames {
			// Defaults to true, in which case SetMovie overwrites the range with 0 through the
			// movie's frame count.
			get { return SoftwareSettings.GetBoolean("GIFAll", true); }
			set {
				SoftwareSettings.SetBoolean("GIFAll", value);
				Saved = false;
			}
		}

		[Editable(Min=0, Help="~StartFrameHelp", Requires=new string[]{"!AllFrames"})]
		public int StartFrame {
			get { return SoftwareSettings.GetInteger("GIFStartFrame", 0); }
			set {
				SoftwareSettings.SetInteger("GIFStartFrame", value);
				Saved = false;
			}
		}

		[Editable(Min=0, Help="~EndFrameHelp", Requires=new string[]{"!AllFrames"})]
		public int EndFrame {
			// Defaults to 0 like StartFrame. The Editable attribute sets only Min, and SetMovie
			// fills in Max.
			get { return SoftwareSettings.GetInteger("GIFEndFrame", 0); }
			set {
				SoftwareSettings.SetInteger("GIFEndFrame", value);
				Saved = false;
			}
		}

		[Editable(Help="~ShowAfterExportHelp")]
		public bool ShowAfterExport {
			get { return SoftwareSettings.GetBoolean("GIFPlay", true); }
			set {
				SoftwareSettings.SetBoolean("GIFPlay", value);
				Saved = false;
			}
		}
	}
}
