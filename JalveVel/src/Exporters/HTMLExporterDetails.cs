using System.Collections.Generic;
using SolbeRia;

namespace JalveVel.Exporters
{
	/// <summary>
	/// The settings and shared state of one HTML export, passed to every HTMLExporter step.
	/// </summary>
	internal class HTMLExporterDetails
	{
		private bool MyIsHTML5;
		private bool MyIsWidget;
		private bool MyUsePlugins;
		private bool MyShowErrors;
		private string MyE;
		private string MyER;
		private HCStringBuilder MyExternalScript = new HCStringBuilder();
		private Dictionary<string, ExporterImageDetails> MyImageDetails = new Dictionary<string, ExporterImageDetails>();
		private Dictionary<string, bool> MySoundsUsed = new Dictionary<string, bool>();
		private Dictionary<string, bool> MyStylesAdded = new Dictionary<string, bool>();
		private Dictionary<string, string> MyRepeatStyle = new Dictionary<string, string>();
		private Dictionary<string, string> MyRepeatButtons = new Dictionary<string, string>();
		private Dictionary<string, string> MyRepeatSliders = new Dictionary<string, string>();
		private Dictionary<string, string> MyRepeatCheckboxes = new Dictionary<string, string>();

		/// <summary>
		/// In debug mode the generated code gets line breaks: E after each page statement and ER
		/// (an escaped break) inside the B+="..." text; otherwise both are empty.
		/// </summary>
		public HTMLExporterDetails(bool IsHTML5, bool IsWidget, bool UsePlugins, bool ShowErrors, bool Debug)
		{
			MyIsHTML5 = IsHTML5;
			MyIsWidget = IsWidget;
			MyUsePlugins = UsePlugins;
			MyShowErrors = ShowErrors;
			MyE = Debug ? "\r\n" : "";
			MyER = Debug ? "\\r\\n" : "";
		}

		public bool IsHTML5 { get { return MyIsHTML5; } }
		public bool IsWidget { get { return MyIsWidget; } }
		public bool UsePlugins { get { return MyUsePlugins; } }
		public bool ShowErrors { get { return MyShowErrors; } }

		/// <summary>
		/// Ends a statement of the page script.
		/// </summary>
		public string E { get { return MyE; } }

		/// <summary>
		/// Ends a line inside the string literal of a B+="..." statement.
		/// </summary>
		public string ER { get { return MyER; } }

		public bool UseFlash;
		public bool AllowCacheOffline;
		public bool AllowWebApp;
		public bool HasIFrame;
		public bool Success;

		/// <summary>
		/// The frame timer in milliseconds; -1 for a dynamic frame rate.
		/// </summary>
		public int Rate;

		/// <summary>
		/// The media folder relative to the page; empty when media sits beside the page.
		/// </summary>
		public string ImageFolderName;

		/// <summary>
		/// How scripts are written: "ExportHTMLEmbed", "ExportHTMLExternal" or "ExportHTMLExternalCompressed".
		/// </summary>
		public string ExportScript;

		/// <summary>
		/// True when user scripts go to a separate .js file.
		/// </summary>
		public bool IsExternalScript
		{
			get { return ExportScript == "ExportHTMLExternal" || ExportScript == "ExportHTMLExternalCompressed"; }
		}

		/// <summary>
		/// The text of the separate .js file.
		/// </summary>
		public HCStringBuilder ExternalScript { get { return MyExternalScript; } }

		/// <summary>
		/// The images saved for the page, by library item name.
		/// </summary>
		public Dictionary<string, ExporterImageDetails> ImageDetails { get { return MyImageDetails; } }

		/// <summary>
		/// The sounds the scripts use, by library name; the value is true for a linked sound.
		/// </summary>
		public Dictionary<string, bool> SoundsUsed { get { return MySoundsUsed; } }

		/// <summary>
		/// The items whose styles were already written.
		/// </summary>
		public Dictionary<string, bool> StylesAdded { get { return MyStylesAdded; } }

		/// <summary>
		/// Style class keys redirected to an identical class written earlier.
		/// </summary>
		public Dictionary<string, string> RepeatStyle { get { return MyRepeatStyle; } }

		/// <summary>
		/// Button, slider and checkbox images redirected to an identical image saved earlier.
		/// </summary>
		public Dictionary<string, string> RepeatButtons { get { return MyRepeatButtons; } }
		public Dictionary<string, string> RepeatSliders { get { return MyRepeatSliders; } }
		public Dictionary<string, string> RepeatCheckboxes { get { return MyRepeatCheckboxes; } }
	}
}
