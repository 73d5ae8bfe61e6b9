/*
 * Base for exporter settings, whose subclasses keep values in SoftwareSettings and clear Saved on
 * each write; Save writes the store only while Saved is false. For types implementing
 * IExportStartEnd, SetMovie fits the frame range to a movie's length.
 */
using System.Reflection;
using QuataRex.CustomValues;
using QuataRex.Animation;
using SolbeRia;
using QuataRex;
using SolbeRia.Art;

namespace JalveVel.Exporters.Settings {
	internal class ExportSettings {
		bool MySaved = false;

		public ExportSettings() {}

		public void SetMovie(Movie NewMovie) {
			int TotalFrames = NewMovie.TotalFrames;

			if(this is IExportStartEnd) {
				PropertyInfo PI;
				string[] Props = new string[]{"StartFrame", "EndFrame"};
				for(int I = 0; I < Props.Length; ++I) {
					PI = GetType().GetProperty(Props[I]);
					if(PI != null) {
						// Sets Max on the first Editable attribute found; a property without one
						// is skipped.
						EditableAttribute[] EAs = EditableAttribute.Of(PI);
						if(EAs.Length > 0)
							EAs[0].Max = TotalFrames;
					}
				}

				IExportStartEnd Settings = (IExportStartEnd)this;

				if(Settings.AllFrames) {
					Settings.StartFrame = 0;
					Settings.EndFrame = TotalFrames;
				} else {
					// Each bound is clamped on its own: with 30 frames, StartFrame 45 becomes 30.
					// These writes go through the setters, so they clear Saved.
					if(Settings.StartFrame > TotalFrames)
						Settings.StartFrame = TotalFrames;
					if(Settings.EndFrame > TotalFrames)
						Settings.EndFrame = TotalFrames;
				}
			}
		}

		public bool Saved {
			get { return MySaved; }
			set { MySaved = value; }
		}

		public virtual void Save() {
			if(!Saved)
				SoftwareSettings.Save();
		}
	}
}
