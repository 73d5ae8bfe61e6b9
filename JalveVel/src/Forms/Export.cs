/*
 * Builds one shared export dialog in which each tab holds a property editor over one
 * export-settings object, and runs the exporter that belongs to the selected tab. Create either
 * constructs the form or re-targets the existing one through SetMovie. SetMovie shows or hides
 * pages by the movie's type, points every settings object at the movie, reloads the editors, picks
 * the output folder and restores the remembered tab. The output folder is read from and written
 * back to either a global setting or, when individual output is allowed, the movie itself.
 * Pressing Export dispatches on the selected tab's Id to a handler that saves its settings, runs
 * the exporter and closes the dialog on success.
 */
using JalveVel.Exporters;
using JalveVel.Exporters.Settings;
using QuataRex.Animation;
using QuataRex.Controls;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;
using System;
using System.Diagnostics;
using System.IO;

namespace JalveVel.Forms
{
	internal class Export : HCForm
	{
		private TabPropertyEditor MyHTML;

		private TabPropertyEditor MyHTML5;

		private TabPropertyEditor MyJavaScript;

		private TabPropertyEditor MyWidget;

		private TabPropertyEditor MyImage;

		private TabPropertyEditor MyGIF;

		private TabPropertyEditor MyAV;

		private HCTabPage AVPage;

		private HCTabPage HTMLPage;

		private HCTabPage HTML5Page;

		private HCTabPage JavaScriptPage;

		private HCTabPage WidgetPage;

		private HCTabPage ImagePage;

		private HCTabPage GIFPage;

		private Movie MyMovie;

		/// <summary>
		/// Name passed to every exporter alongside the movie; it is replaced on each SetMovie.
		/// </summary>
		private string MyName;

		/// <summary>
		/// The single open instance returned by Create; it is cleared when the form is disposed.
		/// </summary>
		private static Export MyForm;

		private HCTab MyTabs;

		/// <summary>
		/// Id of the last tab the user picked, persisted under "TabSelected" and matched against
		/// page Ids when SetMovie chooses which tab to show.
		/// </summary>
		private string MyTabSelected;

		private HTMLExportSettings MyHTMLSettings;

		private HTML5ExportSettings MyHTML5Settings;

		private AVExportSettings MyAVSettings;

		private GIFExportSettings MyGIFSettings;

		private ImageExportSettings MyImageSettings;

		private JavaScriptExportSettings MyJavaScriptSettings;

		private WidgetExportSettings MyWidgetSettings;

		/// <summary>
		/// Output folder editor below the tabs; its Value is the destination handed to every
		/// exporter and the path opened by OpenOutputFolder.
		/// </summary>
		private PropertyFolder MyFolder;

		/// <summary>
		/// A second call does not build new controls: it re-targets the existing form at the new
		/// movie and then calls LoadMax on it.
		/// </summary>
		public static Export Create(Movie NewMovie, string NewName)
		{
			if (Export.MyForm == null)
			{
				Export.MyForm = new Export(NewMovie, NewName);
				Export.MyForm.Disposed += new EventHandler(Export.MyForm_Disposed);
			}
			else
			{
				Export.MyForm.SetMovie(NewMovie, NewName);
				Export.MyForm.LoadMax();
			}
			return Export.MyForm;
		}

		/// <summary>
		/// Without this reset, Create would keep returning a disposed form instead of building a
		/// new one.
		/// </summary>
		private static void MyForm_Disposed(object sender, EventArgs e)
		{
			Export.MyForm = null;
		}

		public void SetMovie(Movie NewMovie, string NewName)
		{
			// Rendering stays off until the end of the method, so all the visibility, reload and
			// selection changes below happen while it is off.
			base.Rendering = false;
			this.MyMovie = NewMovie;
			this.MyName = NewName;
			// The JavaScript and Widget pages are created only under certain conditions in the
			// constructor, so any page field may be null and every page is checked first.
			if (this.HTMLPage != null)
			{
				// Each page is shown only for the movie types listed here. A Universal movie shows
				// every page that exists.
				this.HTMLPage.Visible = (NewMovie.MovieType == MovieTypes.Universal);
			}
			// For example, an HTML5 movie shows the HTML5, JavaScript and Widget pages and hides
			// HTML, Image, GIF and AV.
			if (this.HTML5Page != null)
			{
				this.HTML5Page.Visible = (NewMovie.MovieType == MovieTypes.Universal || NewMovie.MovieType == MovieTypes.HTML5 || NewMovie.MovieType == MovieTypes.MobileApp);
			}
			if (this.JavaScriptPage != null)
			{
				this.JavaScriptPage.Visible = (NewMovie.MovieType == MovieTypes.Universal || NewMovie.MovieType == MovieTypes.HTML5);
			}
			if (this.WidgetPage != null)
			{
				this.WidgetPage.Visible = (NewMovie.MovieType == MovieTypes.Universal || NewMovie.MovieType == MovieTypes.MobileApp || NewMovie.MovieType == MovieTypes.HTML5);
			}
			if (this.ImagePage != null)
			{
				this.ImagePage.Visible = (NewMovie.MovieType == MovieTypes.Universal || NewMovie.MovieType == MovieTypes.AnimationOrVideo);
			}
			if (this.AVPage != null)
			{
				this.AVPage.Visible = (NewMovie.MovieType == MovieTypes.Universal || NewMovie.MovieType == MovieTypes.AnimationOrVideo);
			}
			if (this.GIFPage != null)
			{
				this.GIFPage.Visible = (NewMovie.MovieType == MovieTypes.Universal || NewMovie.MovieType == MovieTypes.AnimationOrVideo);
			}
			// Settings objects are pointed at the new movie before the editors reload, so each
			// editor reads values that already belong to this movie.
			this.MyHTMLSettings.SetMovie(NewMovie);
			this.MyHTML5Settings.SetMovie(NewMovie);
			this.MyAVSettings.SetMovie(NewMovie);
			this.MyGIFSettings.SetMovie(NewMovie);
			this.MyImageSettings.SetMovie(NewMovie);
			this.MyJavaScriptSettings.SetMovie(NewMovie);
			this.MyWidgetSettings.SetMovie(NewMovie);
			this.MyHTML.Reload();
			this.MyHTML5.Reload();
			this.MyJavaScript.Reload();
			this.MyWidget.Reload();
			this.MyImage.Reload();
			this.MyGIF.Reload();
			this.MyAV.Reload();
			// The default folder is the documents folder plus the full software name followed by "
			// Export", ending in a separator, used when no "ExportOutput" setting is stored.
			string text = SoftwareSettings.GetString("ExportOutput", SystemInformation.MyDocumentsFolder + Path.DirectorySeparatorChar.ToString() + SoftwareSettings.FullSoftwareName + " Export" + Path.DirectorySeparatorChar.ToString());
			// The movie's own folder wins only when individual output is on, the folder is
			// non-empty and it exists; an exception while checking is swallowed and the global
			// folder stays.
			if (this.AllowIndividualOutput && !string.IsNullOrEmpty(NewMovie.OutputFolder))
			{
				try
				{
					if (Directory.Exists(NewMovie.OutputFolder))
					{
						text = NewMovie.OutputFolder;
					}
				}
				catch
				{
				}
			}
			this.MyFolder.Value = text;
			// The handler is detached while choosing a tab; otherwise picking the fallback tab
			// here would save it under "TabSelected" and lose the remembered choice.
			this.MyTabs.OnSelectedIndexChanged -= new VObject(this.MyTabs_SelectedIndexChanged);
			// The first visible tab is taken as a fallback when the loop passes it, and a later
			// visible tab whose Id matches MyTabSelected overrides it and stops the loop. If "GIF"
			// was remembered but the movie is HTML5, GIF is hidden, so HTML5, the first visible
			// page, stays selected. If no tab is visible, SelectedIndex is left unchanged.
			bool flag = true;
			for (int i = 0; i < this.MyTabs.Count; i++)
			{
				if (this.MyTabs[i].Visible && this.MyTabs[i].Id == this.MyTabSelected)
				{
					this.MyTabs.SelectedIndex = i;
					break;
				}
				if (this.MyTabs[i].Visible && flag)
				{
					this.MyTabs.SelectedIndex = i;
					flag = false;
				}
			}
			this.MyTabs.SelectPage();
			this.MyTabs.OnSelectedIndexChanged += new VObject(this.MyTabs_SelectedIndexChanged);
			this.MyTabs.Refresh();
			base.Rendering = true;
		}

		/// <summary>
		/// Read from settings on every access, defaulting to false; it decides both where SetMovie
		/// reads the folder and where MyFolder_OnChanged writes it.
		/// </summary>
		private bool AllowIndividualOutput
		{
			get
			{
				return SoftwareSettings.GetBoolean("AllowIndividualOutput", false);
			}
		}

		/// <summary>
		/// The settings objects are created before the editors that wrap them, and MyTabSelected is
		/// read before SetMovie needs it.
		/// </summary>
		public Export(Movie NewMovie, string NewName) : base(true, false)
		{
			this.MyTabs = new HCTab();
			this.MyTabSelected = SoftwareSettings.GetString("TabSelected", "HTML");
			this.MyHTMLSettings = new HTMLExportSettings();
			this.MyHTML5Settings = new HTML5ExportSettings();
			this.MyAVSettings = new AVExportSettings();
			this.MyGIFSettings = new GIFExportSettings();
			this.MyImageSettings = new ImageExportSettings();
			this.MyJavaScriptSettings = new JavaScriptExportSettings();
			this.MyWidgetSettings = new WidgetExportSettings();
			this.MyFolder = new PropertyFolder();
			base.Rendering = false;
			base.Icon = ImageManager.GetIconFromImage(Icons.Export);
			this.MyMovie = NewMovie;
			this.MyName = NewName;
			base.AddDefaultDialogButton(DialogButtonTypes.Export);
			base.AddDialogButton(DialogButtonTypes.OpenOutputFolder);
			base.Controls.Add(this.MyTabs);
			this.MyHTML = new TabPropertyEditor(this.MyHTMLSettings);
			this.MyHTML5 = new TabPropertyEditor(this.MyHTML5Settings);
			this.MyJavaScript = new TabPropertyEditor(this.MyJavaScriptSettings);
			this.MyWidget = new TabPropertyEditor(this.MyWidgetSettings);
			this.MyImage = new TabPropertyEditor(this.MyImageSettings);
			this.MyGIF = new TabPropertyEditor(this.MyGIFSettings);
			this.MyAV = new TabPropertyEditor(this.MyAVSettings);
			this.MyHTML.Fill = true;
			this.MyHTML5.Fill = true;
			this.MyJavaScript.Fill = true;
			this.MyWidget.Fill = true;
			this.MyImage.Fill = true;
			this.MyGIF.Fill = true;
			this.MyAV.Fill = true;
			// The second argument is the page Id; these strings are the ones OnDialogButton and
			// SetMovie compare against. Pages are added in the order HTML, HTML5, JavaScript,
			// Widget, Image, GIF, AV, with the two middle pages optional.
			this.HTMLPage = this.MyTabs.AddPage(new LangText("~HTML"), "HTML", new Drawable(Icons.HTML), false, this.MyHTML);
			this.HTML5Page = this.MyTabs.AddPage(new LangText("~HTML5"), "HTML5", new Drawable(Icons.HTML5), false, this.MyHTML5);
			// The JavaScript page exists only when both Tools.IsDebugPC and Keyboard.F5 are true
			// at construction; otherwise JavaScriptPage stays null.
			if (Tools.IsDebugPC && Keyboard.F5)
			{
				this.JavaScriptPage = this.MyTabs.AddPage(new LangText("~JavaScript"), "JavaScript", new Drawable(Icons.JavaScript), false, this.MyJavaScript);
			}
			// The Widget page is added only when Keyboard.F5 is true at construction; otherwise
			// WidgetPage stays null.
			if (Keyboard.F5)
			{
				this.WidgetPage = this.MyTabs.AddPage(new LangText("~Widget"), "Widget", new Drawable(Icons.Widget), false, this.MyWidget);
			}
			this.ImagePage = this.MyTabs.AddPage(new LangText("~Image"), "Image", new Drawable(Icons.Image), false, this.MyImage);
			this.GIFPage = this.MyTabs.AddPage(new LangText("~GIF"), "GIF", new Drawable(Icons.GIF), false, this.MyGIF);
			this.AVPage = this.MyTabs.AddPage(new LangText("~AV"), "AV", new Drawable(Icons.AV), false, this.MyAV);
			this.MyFolder.Name = new LangText("~OutputFolder");
			this.MyFolder.Help = new LangText("~OutputFolderHelp");
			this.MyFolder.OnChanged += new VObject(this.MyFolder_OnChanged);
			base.Controls.Add(this.MyFolder);
			// Called only after every page and the folder control exist, because SetMovie touches
			// all of them.
			this.SetMovie(this.MyMovie, NewName);
			base.CenterParent();
			base.Text = Lang.Get("Export");
			base.SetInnerSize(new HCSize(700, 400));
			base.MinimumSize = new HCSize(300, 200);
			base.LoadMax(true);
			base.Rendering = true;
		}

		/// <summary>
		/// With individual output on, the folder is stored on the movie; otherwise it becomes the
		/// global "ExportOutput" default that SetMovie reads.
		/// </summary>
		private void MyFolder_OnChanged(object Value)
		{
			if (this.AllowIndividualOutput)
			{
				this.MyMovie.OutputFolder = this.MyFolder.Value;
				return;
			}
			SoftwareSettings.SetString("ExportOutput", this.MyFolder.Value);
		}

		/// <summary>
		/// "Export" runs the handler for the selected tab's Id, and a null or unmatched Id does
		/// nothing. "OpenOutputFolder" passes the folder path to Process.Start and ignores any
		/// failure.
		/// </summary>
		public override void OnDialogButton(string Id)
		{
			if (Id == "Export")
			{
				string selectedId = this.MyTabs.SelectedId;
				if (selectedId != null)
				{
					if (selectedId == "HTML")
					{
						this.MyHTMLExport_Click(null);
						return;
					}
					if (selectedId == "HTML5")
					{
						this.MyHTML5Export_Click(null);
						return;
					}
					if (selectedId == "JavaScript")
					{
						this.MyJavaScriptExport_Click(null);
						return;
					}
					if (selectedId == "Widget")
					{
						this.MyWidgetExport_Click(null);
						return;
					}
					if (selectedId == "GIF")
					{
						this.MyGIFExport_Click(null);
						return;
					}
					if (selectedId == "Image")
					{
						this.MyImageExport_Click(null);
						return;
					}
					if (selectedId == "AV")
					{
						this.MyAVExport_Click(null);
						return;
					}
				}
			}
			else if (Id == "OpenOutputFolder")
			{
				try
				{
					Process.Start(this.MyFolder.Value);
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// The Id is stored and the settings saved at once, so the choice survives a restart; an
		/// index of -1 leaves the stored Id untouched.
		/// </summary>
		private void MyTabs_SelectedIndexChanged(object sender)
		{
			if (this.MyTabs.SelectedIndex > -1)
			{
				this.MyTabSelected = this.MyTabs.SelectedId;
				SoftwareSettings.SetString("TabSelected", this.MyTabSelected);
				SoftwareSettings.Save();
			}
		}

		/// <summary>
		/// Every export handler follows the same order: save settings, switch the dialog into its
		/// export state, call DoEvents, run the exporter, close on success, then leave the export
		/// state whether or not the export succeeded.
		/// </summary>
		private void MyHTMLExport_Click(object Value)
		{
			this.MyHTMLSettings.Save();
			string text = null;
			base.SetDialogExportState(true);
			SystemInformation.DoEvents();
			// The exporter reports the produced file through the ref argument, which is what
			// PlayAfterExport opens; a failed Process.Start is ignored because the export itself
			// already succeeded.
			if (HTMLExporter.ToHtml(this, this.MyMovie, this.MyName, this.MyFolder.Value, this.MyHTMLSettings.ImageFolder, this.MyHTMLSettings.FrameRate, this.MyHTMLSettings.ExportType, this.MyHTMLSettings.ExportScript, this.MyHTMLSettings.ShowErrors, this.MyHTMLSettings.WebApp, this.MyHTMLSettings.OfflineCache, ref text))
			{
				base.Close();
				if (this.MyHTMLSettings.PlayAfterExport)
				{
					try
					{
						Process.Start(text);
					}
					catch
					{
					}
				}
			}
			base.SetDialogExportState(false);
		}

		private void MyHTML5Export_Click(object Value)
		{
			this.MyHTML5Settings.Save();
			string text = null;
			base.SetDialogExportState(true);
			SystemInformation.DoEvents();
			// The HTML5 plugin list is taken from the HTML5 settings.
			if (HTMLExporter.ToHtml5(this, this.MyMovie, this.MyName, this.MyFolder.Value, this.MyHTMLSettings.ImageFolder, this.MyHTMLSettings.FrameRate, this.MyHTMLSettings.ExportType, this.MyHTMLSettings.ExportScript, this.MyHTMLSettings.ShowErrors, this.MyHTMLSettings.WebApp, this.MyHTMLSettings.OfflineCache, this.MyHTML5Settings.HTML5Plugins, ref text))
			{
				base.Close();
				if (this.MyHTML5Settings.PlayAfterExport)
				{
					try
					{
						Process.Start(text);
					}
					catch
					{
					}
				}
			}
			base.SetDialogExportState(false);
		}

		private void MyJavaScriptExport_Click(object Value)
		{
			this.MyJavaScriptSettings.Save();
			string text = null;
			base.SetDialogExportState(true);
			SystemInformation.DoEvents();
			if (HTMLExporter.ToJavaScript(this, this.MyMovie, this.MyName, this.MyFolder.Value, this.MyJavaScriptSettings.ImageFolder, this.MyJavaScriptSettings.FrameRate, this.MyJavaScriptSettings.ExportType, this.MyJavaScriptSettings.ExportScript, this.MyJavaScriptSettings.ShowErrors, this.MyJavaScriptSettings.WebApp, this.MyJavaScriptSettings.OfflineCache, ref text))
			{
				base.Close();
				if (this.MyJavaScriptSettings.PlayAfterExport)
				{
					try
					{
						Process.Start(text);
					}
					catch
					{
					}
				}
			}
			base.SetDialogExportState(false);
		}

		/// <summary>
		/// No output path comes back from this exporter, so ShowAfterExport opens the output folder
		/// instead of a file.
		/// </summary>
		private void MyWidgetExport_Click(object Value)
		{
			this.MyWidgetSettings.Save();
			base.SetDialogExportState(true);
			SystemInformation.DoEvents();
			if (WidgetExporter.ToWidget(this, this.MyMovie, this.MyName, this.MyFolder.Value, this.MyWidgetSettings.FrameRate, "ExportClean", this.MyWidgetSettings.WidgetFileExtension, this.MyWidgetSettings.WidgetOrientation, this.MyWidgetSettings.WidgetPlugins, this.MyWidgetSettings.WidgetSplash, this.MyWidgetSettings.ShowErrors))
			{
				base.Close();
				if (this.MyWidgetSettings.ShowAfterExport)
				{
					try
					{
						Process.Start(this.MyFolder.Value);
					}
					catch
					{
					}
				}
				base.Close();
			}
			base.SetDialogExportState(false);
		}

		private void MyImageExport_Click(object Value)
		{
			this.MyImageSettings.Save();
			string text = null;
			// The chosen range is used as entered unless AllFrames is set, which replaces it with
			// 0 to TotalFrames; for a 120-frame movie that passes 0 and 120.
			int num = this.MyImageSettings.StartFrame;
			int num2 = this.MyImageSettings.EndFrame;
			if (this.MyImageSettings.AllFrames)
			{
				num = 0;
				num2 = this.MyMovie.TotalFrames;
			}
			base.SetDialogExportState(true);
			SystemInformation.DoEvents();
			if (ImageExporter.ToImage(this, this.MyMovie, this.MyName, this.MyFolder.Value, num, num2, ref text, false))
			{
				base.Close();
				if (this.MyImageSettings.ShowAfterExport)
				{
					try
					{
						Process.Start(text);
					}
					catch
					{
					}
				}
			}
			base.SetDialogExportState(false);
		}

		private void MyGIFExport_Click(object Value)
		{
			this.MyGIFSettings.Save();
			int num = this.MyGIFSettings.StartFrame;
			int num2 = this.MyGIFSettings.EndFrame;
			if (this.MyGIFSettings.AllFrames)
			{
				num = 0;
				num2 = this.MyMovie.TotalFrames;
			}
			// The scale setting is cast to an int before it is passed to the GIF exporter.
			int gIFScale = (int)this.MyGIFSettings.GIFScale;
			bool loop = this.MyGIFSettings.Loop;
			bool transparentBack = this.MyGIFSettings.TransparentBack;
			HCColor transparentBackColor = this.MyGIFSettings.TransparentBackColor;
			string text = null;
			base.SetDialogExportState(true);
			SystemInformation.DoEvents();
			if (GIFExporter.ToGIF(this, this.MyMovie, this.MyName, this.MyFolder.Value, gIFScale, loop, transparentBack, transparentBackColor, num, num2, ref text, false))
			{
				base.Close();
				if (this.MyGIFSettings.ShowAfterExport)
				{
					try
					{
						Process.Start(text);
					}
					catch
					{
					}
				}
			}
			base.SetDialogExportState(false);
		}

		private void MyAVExport_Click(object Value)
		{
			this.MyAVSettings.Save();
			int num = this.MyAVSettings.StartFrame;
			int num2 = this.MyAVSettings.EndFrame;
			if (this.MyAVSettings.AllFrames)
			{
				num = 0;
				num2 = this.MyMovie.TotalFrames;
			}
			string path = null;
			base.SetDialogExportState(true);
			SystemInformation.DoEvents();
			// Only the exact format string "RAW Audio Video Interleaved" goes to the AVI exporter,
			// which takes no bit rate; any other format goes to the general exporter together with
			// the format and bit rate.
			if (this.MyAVSettings.AVFormat == "RAW Audio Video Interleaved")
			{
				if (AVIExporter.ToAVI(this, this.MyMovie, this.MyName, this.MyFolder.Value, this.MyAVSettings.FrameRate, num, num2, ref path, false))
				{
					base.Close();
					if (this.MyAVSettings.PlayAfterExport)
					{
						try
						{
							Process.Start(path);
						}
						catch
						{
						}
					}
				}
			}
			else if (AVExporter.ToAV(this, this.MyMovie, this.MyName, this.MyFolder.Value, this.MyAVSettings.FrameRate, this.MyAVSettings.BitRate, this.MyAVSettings.AVFormat, num, num2, ref path, false))
			{
				base.Close();
				if (this.MyAVSettings.PlayAfterExport)
				{
					try
					{
						Process.Start(path);
					}
					catch
					{
					}
				}
			}
			base.SetDialogExportState(false);
		}

		protected override void OnResize(EventArgs e)
		{
			base.Rendering = false;
			// The tabs take the full inner width and all of the height except a bottom strip of
			// PropertyMediumHeight + Gap + DialogGap. If the inner height were 400, with height
			// 24, Gap 4 and DialogGap 8, the tabs would end at 364.
			this.MyTabs.Bounds = new HCRectangle(base.InnerBounds.Left, base.InnerBounds.Top, base.InnerBounds.Width, base.InnerBounds.Height - ArtTools.PropertyMediumHeight - ArtTools.Gap - ArtTools.DialogGap);
			// The folder row is PropertyMediumHeight tall and ends DialogGap above the inner
			// bottom, so with the same numbers it starts at 368, leaving a Gap of 4 below the
			// tabs.
			this.MyFolder.Bounds = new HCRectangle(base.InnerBounds.Left, base.InnerBounds.Bottom - ArtTools.PropertyMediumHeight - ArtTools.DialogGap, base.InnerBounds.Width - ArtTools.DialogGap, ArtTools.PropertyMediumHeight);
			base.OnResize(e);
			base.Rendering = true;
		}
	}
}
