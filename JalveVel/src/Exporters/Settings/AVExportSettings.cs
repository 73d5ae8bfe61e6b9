/*
 * Holds the audio/video export options. Each option is read from and written to SoftwareSettings
 * under its own key with a default, and each setter marks the settings as not Saved. Building an
 * instance refreshes the sorted format list held on Tools, which Installed and the default
 * AVFormat both read.
 */
using SolbeRia;
using QuataRex.CustomValues;
using QuataRex.Utilities;

namespace JalveVel.Exporters.Settings
{
	internal class AVExportSettings : ExportSettings, IExportStartEnd
	{
		public AVExportSettings()
		{
			// Each new instance re-queries FFMPEG, so the format list reflects the current setup
			// when the settings are shown.
			Tools.AVFormatList = Tools.Sort(FFMPEG.GetAVFormatList());
			return;
		}

		[EditableAttribute(Min = 1, Max = 100, Help = "~FrameRateHelp")]
		public int FrameRate
		{
			get
			{
				// Defaults to 24 frames per second.
				return SoftwareSettings.GetInteger("AVFrameRate", 24);
			}
			set
			{
				SoftwareSettings.SetInteger("AVFrameRate", value);
				Saved = false;
			}
		}

		[EditableAttribute(Help = "~AllFramesHelp")]
		public bool AllFrames
		{
			get
			{
				// Defaults to exporting every frame.
				return SoftwareSettings.GetBoolean("AVAll", true);
			}
			set
			{
				SoftwareSettings.SetBoolean("AVAll", value);
				Saved = false;
			}
		}

		[EditableAttribute(Min = 0, Help = "~StartFrameHelp", Requires = new string[] { "!AllFrames" })]
		public int StartFrame
		{
			get
			{
				return SoftwareSettings.GetInteger("AVStartFrame", 0);
			}
			set
			{
				SoftwareSettings.SetInteger("AVStartFrame", value);
				Saved = false;
			}
		}

		[EditableAttribute(Min = 0, Help = "~EndFrameHelp", Requires = new string[] { "!AllFrames" })]
		public int EndFrame
		{
			get
			{
				return SoftwareSettings.GetInteger("AVEndFrame", 0);
			}
			set
			{
				SoftwareSettings.SetInteger("AVEndFrame", value);
				Saved = false;
			}
		}

		/// <summary>
		/// Whether the ffmpeg program of the setting FFMPEGPath ran: only then does the format list
		/// hold its formats besides the program's own AVI writer.
		/// </summary>
		public bool Installed
		{
			get { return Tools.AVFormatList.Length > 1; }
		}

		[EditableAttribute(Min = 1, Help = "~BitRateHelp", Requires = new string[] { "Installed" })]
		public int BitRate
		{
			get
			{
				// Defaults to 1024.
				return SoftwareSettings.GetInteger("AVBitRate", 1024);
			}
			set
			{
				SoftwareSettings.SetInteger("AVBitRate", value);
				Saved = false;
			}
		}

		[EditableAttribute(Help = "~AVFormatHelp", Requires = new string[] { "Installed" }, Choice = new string[] { "#AVFormatList" })]
		public string AVFormat
		{
			get
			{
				// Default choice when none is stored. An MP4 entry wins at once; otherwise the
				// last entry starting with Ogg, WebM or RAW Audio Video Interleaved wins. For
				// example, a list of "Ogg…", "RAW Audio Video Interleaved…" and "WebM…" yields the
				// WebM entry, and a list with none of these yields an empty string.
				string Format = "";
				for (int i = 0; i < Tools.AVFormatList.Length; i++)
				{
					if (Tools.AVFormatList[i].StartsWith("MP4"))
					{
						Format = Tools.AVFormatList[i];
						break;
					}
					else if (Tools.AVFormatList[i].StartsWith("Ogg"))
					{
						Format = Tools.AVFormatList[i];
					}
					else if (Tools.AVFormatList[i].StartsWith("WebM"))
					{
						Format = Tools.AVFormatList[i];
					}
					else if (Tools.AVFormatList[i].StartsWith("RAW Audio Video Interleaved"))
					{
						Format = Tools.AVFormatList[i];
					}
				}
				// A stored AVFormat overrides the computed default.
				return SoftwareSettings.GetString("AVFormat", Format);
			}
			set
			{
				SoftwareSettings.SetString("AVFormat", value);
				Saved = false;
			}
		}

        [EditableAttribute(Help = "~PlayAfterExportHelp")]
        public bool PlayAfterExport
        {
            get
            {
                // Defaults to playing the result once the export is done.
                return SoftwareSettings.GetBoolean("AVPlay", true);
            }
            set
            {
                SoftwareSettings.SetBoolean("AVPlay", value);
                Saved = false;
            }
        }
	}
}
