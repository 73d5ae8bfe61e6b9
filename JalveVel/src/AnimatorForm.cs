/*
 * Builds the animation editor's main window: a toolbar of commands, and a tab control holding the
 * movie tab plus editor, help, search and settings tabs. The constructor registers every toolbar
 * id, hooks the form to tab, library, settings and global change events, and then picks the first
 * tab from the command-line file and the start-page setting. Toolbar clicks and shortcut keys go
 * through OnToolBarSelect and OnBaseCmdKeyPressed, which either handle an id here or hand it to
 * the focused key control or the current tab. After nearly every tab, focus or selection change,
 * UpdateToolbar recomputes which ids are visible, enabled or held, based on the current tab, the
 * focused control and the movie type. Save writes the movie's XML and media into a temporary
 * folder, zips it to a temporary file and copies that over the movie file; LocalChange.Saved is
 * the shared dirty flag that CheckSaved, autosave and the Save button all read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuataRex;
using QuataRex.Animation;
using QuataRex.CustomValues;
using QuataRex.Utilities;
using QuataRex.VectorDrawing;
using ICSharpCode.SharpZipLib.Zip;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;
using SolbeRia.Menus;
using SolbeRia.Utilities;
using QuataRex.Forms;
using QuataRex.Controls;
using JalveVel.Controls;
using JalveVel.Templates;
using JalveVel.Forms;
using QuataRex.DocHelp;
using QuataRex.DocControls;
using Keys = SolbeRia.Keys;

namespace JalveVel
	{
	/// <summary>Main form of the animation engine.</summary>
	class AnimatorForm: HCForm, IKeyControl
		{
		/// <summary>ClipArt site chooser.</summary>
		PropertyChoice MyClipArtChoice = new PropertyChoice();

		/// <summary>Autosave manager.</summary>
		SaveManager MySaveManager;

		/// <summary>Animator header tab.</summary>
		AnimatorTab MyAnimatorTab = new AnimatorTab();

		/// <summary>Start page tab.</summary>
		StartTab MyStartTab;

		/// <summary>New movie tab.</summary>
		NewTab MyNewTab;

		/// <summary>Search results tab.</summary>
		SearchTab MySearchTab;

		/// <summary>Language editor tab.</summary>
		LanguageTab MyLanguageTab;

		/// <summary>Demos tab.</summary>
		DemosTab MyDemosTab;

		/// <summary>Loader editor tab.</summary>
		LoaderTab MyLoaderTab;

		/// <summary>Preferences tab.</summary>
		PreferencesTab MyPreferencesTab;

		/// <summary>Clip art tab.</summary>
		ClipArtTab MyClipArtTab;

		/// <summary>Tab control of the application.</summary>
		HCTab MyTabs = new HCTab();

		/// <summary>Page holding the movie tab.</summary>
		HCTabPage MyAnimator;

		/// <summary>Help tab.</summary>
		HelpTab MyHelpTab;

		/* Files that are allowed based on movie */
		string[] FileList = { "ScriptFile", "CSSFile", "XMLFile" };

		/* Objects that are allowed based on movie */
		string[] ObjectList = { "TextBox", "Timeline","Button", "ToggleButton", "HotSpot", "Link", "Canvas", "GIF", "ImageGrid", "ImageViewer", "ImageSequence", "Page", "InputText", "InputPassword", "InputHidden", "InputMultilineText", "InputCheckbox", "InputOption", "InputSelect", "InputSlider", "Sound", "SoundLink", "Ogg", "Video", "YouTube", "Vimeo", "HTML", "Cursor" };

		/// <summary>Objects allowed in timelines.</summary>
		Dictionary<string, bool> MyTimelineObjects;

		/// <summary>Objects hidden in animate movies.</summary>
		Dictionary<string, bool> MyAnimationObjects;

		/// <summary>Objects hidden in browser movies.</summary>
		Dictionary<string, bool> MyUniversalObjects;

		/// <summary>Create a new Animator form.</summary>
		public AnimatorForm(string NewFilename): base(true, true)
			{
			// Drawing stays off while the toolbar and tabs are built and is switched back on at
			// the end of the constructor. Nearly every method below brackets its batch of tab and
			// toolbar changes with the same Rendering false/true pair, so a new step must sit
			// between them.
			Rendering = false;
			ArtColors.Load();
			// The save manager raises OnSave for autosave, which MySaveManager_OnSave handles. Key
			// presses, toolbar commands, resizes and change notifications all call its Move
			// method.
			MySaveManager = new SaveManager(this);
			MySaveManager.OnSave += MySaveManager_OnSave;

			// The update check can report from another thread, so Update_OnUpdateFound marshals
			// onto the form's thread before showing anything.
			QuataRex.Forms.Update.OnUpdateFound += Update_OnUpdateFound;
			
			// The second argument is the menu section the command goes into. The id strings
			// registered in this constructor, such as "Print" or "Grid", are the same strings that
			// OnToolBarSelect switches on and that UpdateToolbar shows, hides and enables, so a
			// renamed id has to be changed in all three places.
			ToolBar.Add(CommonMenus.FileNew, "~TopFile");
			ToolBar.Add(CommonMenus.FileOpen, "~TopFile");
			ToolBar.Add(CommonMenus.FileSave, "~TopFile");
			ToolBar.Add(CommonMenus.FileSaveAs, "~TopFile");
			// In this longer overload the arguments are the display text key, the command id, the
			// help text key, the icon, the section and the shortcut. The trailing flags vary from
			// entry to entry and are passed through to the toolbar unchanged.
			ToolBar.Add("~Print", "Print","~PrintHelp", new Drawable(Icons.Print), "~TopFile", new ShortcutKey(Keys.Control, Keys.P), true);
			ToolBar.Add("~PrintAll", "PrintAll", "~PrintAllHelp", new Drawable(Icons.Print), "~TopFile", new ShortcutKey(), false);
			ToolBar.AddRecentList("~TopFile");
			ToolBar.Add(CommonMenus.Preferences, "~TopFile");

			ToolBar.Add(CommonMenus.Undo, "~TopEdit");
			ToolBar.Add(CommonMenus.Redo, "~TopEdit");
			ToolBar.AddBreak("RedoBreak", "~TopEdit");
			ToolBar.Add(CommonMenus.SelectAll, "~TopEdit");
			ToolBar.Add(CommonMenus.SelectNone, "~TopEdit");
			ToolBar.Add(CommonMenus.Cut, "~TopEdit");
			ToolBar.Add(CommonMenus.Copy, "~TopEdit");
			ToolBar.Add(CommonMenus.Paste, "~TopEdit");
			ToolBar.Add(CommonMenus.Delete, "~TopEdit");
			ToolBar.AddBreak("MoveBreak", "~TopEdit");
			ToolBar.Add(CommonMenus.Align, "~TopEdit");
			ToolBar.Add(CommonMenus.Move, "~TopEdit");
			ToolBar.Add(CommonMenus.Rotate, "~TopEdit");
			ToolBar.Add(CommonMenus.Duplicate, "~TopEdit");
			ToolBar.Add(CommonMenus.Rename, "~TopEdit");
			ToolBar.Add("~Indent", "Indent", "~IndentHelp", new Drawable(Icons.Indent), "~TopEdit", new ShortcutKey(), true);
			// Add returns the new button, so Gap can be set on it in the same statement.
			// Indent/Unindent and Comment/Uncomment each form a pair followed by a gap.
			ToolBar.Add("~Unindent", "Unindent", "~UnindentHelp", new Drawable(Icons.Unindent), "~TopEdit", new ShortcutKey(), true).Gap = true;
			ToolBar.Add("~Comment", "Comment", "~CommentHelp", new Drawable(Icons.Comment), "~TopEdit", new ShortcutKey(), true);
			ToolBar.Add("~Uncomment", "Uncomment", "~UncommentHelp", new Drawable(Icons.Uncomment), "~TopEdit", new ShortcutKey(), true).Gap = true;

			// Alt+Up and Alt+Down zoom the stage. The timeline submenu later uses Ctrl+Alt+Up and
			// Ctrl+Alt+Down for its own zoom ids, so the two shortcut pairs do not collide.
			ToolBar.Add("~ZoomPlus", "ZoomPlus", "~ZoomPlusHelp", new Drawable(Icons.ZoomPlus), "~TopView", new ShortcutKey(Keys.Alt, Keys.Up), false);
			ToolBar.Add("~ZoomMinus", "ZoomMinus", "~ZoomMinusHelp", new Drawable(Icons.ZoomMinus), "~TopView", new ShortcutKey(Keys.Alt, Keys.Down), false);
			ToolBar.AddBreak("ZoomBreak", "~TopView");
			ToolBar.Add("~Grid", "Grid", null, new Drawable(Icons.Grid), "~TopView", new ShortcutKey(Keys.Control, Keys.G), false);
			ToolBar.Add("~Guides", "Guides", "~GuidesHelp", new Drawable(Icons.Guides), "~TopView", new ShortcutKey(Keys.Control, Keys.Shift, Keys.G), false, true);
			ToolBar.Add("~ClearGuides", "ClearGuides", "~ClearGuidesHelp", Drawable.None, "~TopView", new ShortcutKey(), false, true);
			// The rulers toggle is a check item with two shortcuts, Ctrl+R and Alt+R.
			ToolBar.AddCheckMenu("~ShowRulers", "ShowRulers", new Drawable(Icons.Ruler), "~TopView", new ShortcutKey(Keys.Control, Keys.R), new ShortcutKey(Keys.Alt, Keys.R), false, true);
			ToolBar.Add(CommonMenus.Interface, "~TopView");

			ToolBar.Add("~Play", "Play", "~PlayHelp", new Drawable(Icons.Play), "~TopMovie", new ShortcutKey(Keys.F5));
			ToolBar.Add("~PlayFromFrame", "PlayFromFrame", "~PlayFromFrameHelp", new Drawable(Icons.Play), "~TopMovie", new ShortcutKey(Keys.Shift, Keys.F5), false, true);
			ToolBar.Add("~PlayScene", "PlayScene", "~PlaySceneHelp", new Drawable(Icons.Play), "~TopMovie", new ShortcutKey(Keys.F6), false, true);
			ToolBar.AddBreak("PlayBreak", "~TopMovie");
			// Scenes has two shortcuts, F7 and Ctrl+K. Both reach the "Scenes" case of
			// OnToolBarSelect, which opens the scene list dialog.
			ToolBar.Add("~Scenes", "Scenes", "~ScenesHelp", new Drawable(Icons.Scenes), "~TopMovie", new ShortcutKey(Keys.F7), new ShortcutKey(Keys.Control, Keys.K), true, true);
			ToolBar.Add("~Folder", "AddFolder", "~FolderHelp", new Drawable(Icons.FolderAdd), "~TopLibrary", new ShortcutKey(Keys.Control, Keys.Shift, Keys.F), false);
			ToolBar.Add("~Import", "Import", "~ImportHelp", new Drawable(Icons.Import), "~TopLibrary", new ShortcutKey(Keys.Control, Keys.I), true);
			ToolBar.Add("~ClipArt", "ClipArt", "~ClipArtHelp", new Drawable(Icons.ClipArt), "~TopLibrary", new ShortcutKey(Keys.Control, Keys.Shift, Keys.C), true, true);
			ToolBar.Add("~Export", "Export", "~ExportHelp", new Drawable(Icons.Export), "~TopMovie", new ShortcutKey(Keys.Control, Keys.E)).Gap = true;

			// The same display text "~Resize" is registered under two ids. UpdateToolbar shows
			// ResizeDrawing only on drawing tabs and ResizeImage only on image tabs, so only one
			// of them is visible at a time.
			ToolBar.Add("~Resize", "ResizeDrawing", "~ResizeDrawingHelp", new Drawable(Icons.Resize), "~TopEdit");
			ToolBar.Add("~Resize", "ResizeImage", "~ResizeImageHelp", new Drawable(Icons.Resize), "~TopEdit");
			ToolBar.Add("~FlipHorizontal", "FlipHorizontal", null, new Drawable(Icons.FlipHorizontal), "~TopEdit", new ShortcutKey(), false);
			ToolBar.Add("~FlipVertical", "FlipVertical", null, new Drawable(Icons.FlipVertical), "~TopEdit", new ShortcutKey(), false);
			// The tool buttons are kept in fields and marked Hold. UpdateToolbar sets each
			// button's HoldValue to whether its tool is the active one, which makes the group
			// behave like a set of radio buttons.
			AdjustButton = ToolBar.Add("~Adjust", "Adjust", "~AdjustHelp", new Drawable(Icons.Adjust), "~TopEdit", new ShortcutKey());
			AdjustButton.Hold = true;
			ScaleButton = ToolBar.Add("~ScaleShape", "ScaleShape", "~ScaleShapeHelp", new Drawable(Icons.ScaleBrush), "~TopEdit", new ShortcutKey());
			ScaleButton.Hold = true;
			RotateButton = ToolBar.Add("~Rotate", "RotateShape", "~RotateHelp", new Drawable(Symbols.Alternative), "~TopEdit", new ShortcutKey());
			RotateButton.Hold = true;
			MoveButton = ToolBar.Add("~Move", "MoveShape", "~MoveHelp", new Drawable(Symbols.Move), "~TopEdit", new ShortcutKey());
			MoveButton.Hold = true;

			ToolBar.Add("~Layer", "AddLayer", "~LayerHelp", new Drawable(Icons.FolderAdd), "~TopMovie", new ShortcutKey(Keys.Control, Keys.L), false);

			ToolBar.Add("~DrawShapes", "DrawShapes", "~DrawShapeHelp", new Drawable(Icons.DrawShapes), "~TopDrawShape", new ShortcutKey(Keys.Alt, Keys.S), false);
			ToolBar.Add("~DrawLines", "DrawLines", "~DrawLinesHelp", new Drawable(Icons.DrawLine), "~TopDrawShape", new ShortcutKey(Keys.Alt, Keys.L), false);

			ToolBar.Add("~Tools", "Tools", null, Drawable.None, "~TopDrawShape", new ShortcutKey(), false);
			// AddDrop creates the dropdown named "Tools". The entries below with section ".Tools"
			// and group "Tools" are placed inside it.
			ToolBar.AddDrop("Tools", "~ToolsHelp");

			// A section that starts with "." names a submenu or dropdown by the id of an entry
			// already added. Here the drawing tools go under the "Tools" entry added just above.
			AddPointButton = ToolBar.Add("~AddPoint", "AddPoint", "~AddPointHelp", new Drawable(Icons.AddPoint), ".Tools", "Tools", new ShortcutKey(), new ShortcutKey(), true);
			AddPointButton.Hold = true;
			DrawButton = ToolBar.Add("~Draw", "Draw", "~DrawHelp", new Drawable(Icons.Draw), ".Tools", "Tools", new ShortcutKey(), new ShortcutKey(), true);
			DrawButton.Hold = true;
			DrawLineButton = ToolBar.Add("~DrawLine", "DrawLine", "~DrawLineHelp", new Drawable(Icons.Line), ".Tools", "Tools", new ShortcutKey(), new ShortcutKey(), true);
			DrawLineButton.Hold = true;
			DrawShapeButton = ToolBar.Add("~DrawShape", "DrawShape", "~DrawShapeHelp", new Drawable(Symbols.Poly), ".Tools", "Tools", new ShortcutKey(), new ShortcutKey(), true);
			DrawShapeButton.Hold = true;
			EraseButton = ToolBar.Add("~Erase", "Erase", "~EraseHelp", new Drawable(Icons.Eraser), ".Tools", "Tools", new ShortcutKey(), new ShortcutKey(), true);
			EraseButton.Hold = true;
			// Trace sits directly in the ~TopDrawShape section rather than in the Tools dropdown.
			// It is both a hold button and followed by a gap.
			TraceButton = ToolBar.Add("~Trace", "Trace", "~TraceHelp", new Drawable(Icons.Mosaic), "~TopDrawShape", new ShortcutKey(), true, true);
			TraceButton.Hold = true;
			TraceButton.Gap = true;

			CropButton = ToolBar.Add("~Crop", "Crop", "~CropHelp", new Drawable(Icons.Cut), "~TopImage");
			CropButton.Hold = true;
			CutoutButton = ToolBar.Add("~Cutout", "Cutout", "~CutoutHelp", new Drawable(Icons.Oval3), "~TopImage");
			CutoutButton.Hold = true;
			PaintBrushButton = ToolBar.Add("~PaintBrush", "PaintBrush", "~PaintBrushHelp", new Drawable(Icons.PaintBrushOutline), "~TopDrawShape", new ShortcutKey());
			PaintBrushButton.Hold = true;
			// The image editor's tools use their own ids (ImageDraw, ImageDrawLine, ImageErase and
			// so on) even where they share display texts with the drawing tools. This lets
			// UpdateToolbar show one set on image tabs and the other on drawing tabs.
			ImageDrawButton = ToolBar.Add("~Draw", "ImageDraw", "~DrawHelp", new Drawable(Icons.Draw), "~TopDrawShape", new ShortcutKey());
			ImageDrawButton.Hold = true;
			ImageDrawLineButton = ToolBar.Add("~DrawLine", "ImageDrawLine", "~DrawLineHelp", new Drawable(Icons.Line), "~TopDrawShape", new ShortcutKey());
			ImageDrawLineButton.Hold = true;
			ImageDrawShapeButton = ToolBar.Add("~DrawShape", "ImageDrawShape", "~DrawShapeHelp", new Drawable(Symbols.Poly), "~TopDrawShape", new ShortcutKey(), new ShortcutKey(), true);
			ImageDrawShapeButton.Hold = true;
			FloodFillButton = ToolBar.Add("~FloodFill", "FloodFill", "~FloodFillHelp", new Drawable(Icons.Fill), "~TopDrawShape", new ShortcutKey());
			FloodFillButton.Hold = true;
			ImageEraseButton = ToolBar.Add("~Erase", "ImageErase", "~EraseImageHelp", new Drawable(Icons.Eraser), "~TopDrawShape", new ShortcutKey());
			ImageEraseButton.Hold = true;
			DropperButton = ToolBar.Add("~ColorDropper", "ColorDropper", "~ColorDropperHelp", new Drawable(Icons.Droper), "~TopImage");
			DropperButton.Hold = true;
			DropperButton.Gap = true;

			ToolBar.Add("~Filters", "Filters", null, Drawable.None, "~TopImage", new ShortcutKey(), false, true);
			// The Filters dropdown is flagged Pro, and each filter entry below is placed inside it
			// through the ".Filters" section.
			ToolBar.AddDrop("Filters", "~FiltersHelp").Pro = true;

			ToolBar.Add("~Blur", "Blur", "~BlurHelp", new Drawable(Icons.Blur), ".Filters", "Filters", new ShortcutKey(), new ShortcutKey(), true, true);
			ToolBar.Add("~Sharpen", "Sharpen", "~SharpenHelp", new Drawable(Icons.Sharpen2), ".Filters", "Filters", new ShortcutKey(), new ShortcutKey(), true, true);
			ToolBar.Add("~Grayscale", "Grayscale", "~GrayscaleHelp", new Drawable(Icons.Grayscale), ".Filters", "Filters", new ShortcutKey(), new ShortcutKey(), true, true);
			ToolBar.Add("~Sepia", "Sepia", "~SepiaHelp", new Drawable(Icons.Sepia), ".Filters", "Filters", new ShortcutKey(), new ShortcutKey(), true, true);
			ToolBar.Add("~Tint", "Tint", "~TintHelp", new Drawable(Icons.Tint), ".Filters", "Filters", new ShortcutKey(), new ShortcutKey(), true, true);
			ToolBar.Add("~Shadow", "Shadow", "~ShadowHelp", new Drawable(Icons.Shadow), ".Filters", "Filters", new ShortcutKey(), new ShortcutKey(), true, true);
			ToolBar.Add("~Noise", "Noise", "~NoiseHelp", new Drawable(Icons.Noise), ".Filters", "Filters", new ShortcutKey(), new ShortcutKey(), true, true);
			ToolBar.Add("~Negative", "Negative", "~NegativeHelp", new Drawable(Icons.Negative), ".Filters", "Filters", new ShortcutKey(), new ShortcutKey(), true, true);
			ToolBar.Add("~Brighten", "Brighten", "~BrightenHelp", new Drawable(Icons.Sun_2), ".Filters", "Filters", new ShortcutKey(), new ShortcutKey(), true, true);
			ToolBar.Add("~Darken", "Darken", "~DarkenHelp", new Drawable(Icons.Moon), ".Filters", "Filters", new ShortcutKey(), new ShortcutKey(), true, true);
			ToolBar.Add("~IncreaseContrast", "IncreaseContrast", "~IncreaseContrastHelp", new Drawable(Icons.IncreaseContrast), ".Filters", "Filters", new ShortcutKey(), new ShortcutKey(), true, true);
			ToolBar.Add("~DecreaseContrast", "DecreaseContrast", "~DecreaseContrastHelp", new Drawable(Icons.DecreaseContrast), ".Filters", "Filters", new ShortcutKey(), new ShortcutKey(), true, true);
			ToolBar.Add("~TiltX", "TiltX", "~TiltXHelp", new Drawable(Icons.TiltSX), ".Filters", "Filters", new ShortcutKey(), new ShortcutKey(), true, true);
			ToolBar.Add("~TiltY", "TiltY", "~TiltYHelp", new Drawable(Icons.TiltSY), ".Filters", "Filters", new ShortcutKey(), new ShortcutKey(), true, true);

			ToolBar.AddBreak("ShapesBreak", "~TopLibrary");
			// The Line and Shapes entries use a DrawableShape icon built from a symbol, where the
			// other entries use an icon Drawable.
			ToolBar.Add("~Line", "AddLine", "~LineHelp", new DrawableShape(Symbols.Line), "~TopLibrary", new ShortcutKey());
			ToolBar.Add("~Shapes", "Shapes", "~ShapesHelp", new DrawableShape(Symbols.Poly), "~TopLibrary", new ShortcutKey(), true);

			ToolBar.Add("~Objects", "Objects", null, Drawable.None, "~TopLibrary", new ShortcutKey(), false);
			ToolBar.AddDrop("MoreObjects", "~MoreObjectsHelp");
			// Drawing, Image and Text are added by hand into the MoreObjects dropdown; every other
			// object type is added by the loop below. Each of the three has the same shortcut in
			// both of its shortcut slots.
			ToolBar.Add("~Drawing", "Drawing", "~DrawingHelp", new Drawable(Icons.Drawing), ".Objects", "MoreObjects", new ShortcutKey(Keys.Control, Keys.Shift, Keys.D), new ShortcutKey(Keys.Control, Keys.Shift, Keys.D), true);
			ToolBar.Add("~Image", "AddImage", "~ImageHelp", new Drawable(Icons.Photo), ".Objects", "MoreObjects", new ShortcutKey(Keys.Control, Keys.Shift, Keys.I), new ShortcutKey(Keys.Control, Keys.Shift, Keys.I), true);
			ToolBar.Add("~Text", "AddText", "~TextHelp", new Drawable(Icons.Text), ".Objects", "MoreObjects", new ShortcutKey(Keys.Control, Keys.Shift, Keys.T), new ShortcutKey(Keys.Control, Keys.Shift, Keys.T), true);

			// Each object name becomes an entry whose id is "Add" plus the name, whose text key is
			// "~" plus the name and whose help key adds "Help". For example, "Sound" becomes id
			// "AddSound" with text "~Sound" and help "~SoundHelp", and its Pro flag comes from
			// Library.IsPro("Sound"). UpdateToolbar rebuilds the same "Add" ids from ObjectList to
			// show or hide them. Canvas is registered only when Tools.IsDebugPC is true.
			for (int i = 0; i < ObjectList.Length; i++)
				if (ObjectList[i] == "Canvas")
					{
					if (Tools.IsDebugPC)
						ToolBar.Add("~" + ObjectList[i], "Add" + ObjectList[i], "~" + ObjectList[i] + "Help", Drawable.Parse(ObjectList[i]), ".Objects", "MoreObjects", new ShortcutKey(), new ShortcutKey(), true, Library.IsPro(ObjectList[i]));
					}
				else
					ToolBar.Add("~" + ObjectList[i], "Add" + ObjectList[i], "~" + ObjectList[i] + "Help", Drawable.Parse(ObjectList[i]), ".Objects", "MoreObjects", new ShortcutKey(), new ShortcutKey(), true, Library.IsPro(ObjectList[i]));
			// The favourites list names command ids as one comma-separated string, so each name
			// must match an id exactly.
			ToolBar.SetFavs("AnimatorShapes", "AddDrawing,AddImage,AddText,AddButton,AddSound,AddVideo,AddTimeline");


			ToolBar.AddBreak("FilesBreak", "~TopLibrary");
			// These three ids match the names in FileList. UpdateToolbar loops over that array to
			// show or hide them for each movie type.
			ToolBar.Add("~ScriptFile", "ScriptFile", "~ScriptFileHelp", new Drawable(Icons.Script), "~TopLibrary", new ShortcutKey(), false, true);
			ToolBar.Add("~CSSFile", "CSSFile", "~CSSFileHelp", new Drawable(Icons.CSS), "~TopLibrary", new ShortcutKey(), false, true);
			ToolBar.Add("~XMLFile", "XMLFile", "~XMLFileHelp", new Drawable(Icons.XML), "~TopLibrary", new ShortcutKey(), false, true);
			
			// EditMovie is sent to the current timeline tab when one is showing, or else to the
			// movie tab after bringing it to the front.
			ToolBar.Add("~EditMovie", "EditMovie", "~EditMovieHelp", new Drawable(Icons.Movie), "~TopMovie", new ShortcutKey(Keys.Control, Keys.M), false);

			ToolBar.Add("~Timeline", "Timeline", null, Drawable.None, "~TopMovie", new ShortcutKey(), false);
			// These entries sit under the "Timeline" entry through the ".Timeline" section. Their
			// Alt+Home, Alt+Left, Alt+Right and Alt+End shortcuts step through the timeline.
			ToolBar.Add("~TimelineStart", "TimelineStart", null, Drawable.None, ".Timeline", new ShortcutKey(Keys.Alt, Keys.Home), false);
			ToolBar.Add("~TimelineBackward", "TimelineBackward", null, Drawable.None, ".Timeline", new ShortcutKey(Keys.Alt, Keys.Left), false);
			ToolBar.Add("~TimelineForward", "TimelineForward", null, Drawable.None, ".Timeline", new ShortcutKey(Keys.Alt, Keys.Right), false);
			ToolBar.Add("~TimelineEnd", "TimelineEnd", null, Drawable.None, ".Timeline", new ShortcutKey(Keys.Alt, Keys.End), false);
			ToolBar.Add("~ZoomPlus", "TimelineZoomPlus", "~ZoomPlusHelp", new Drawable(Icons.ZoomPlus), ".Timeline", new ShortcutKey(Keys.Control, Keys.Alt, Keys.Up), false);
			ToolBar.Add("~ZoomMinus", "TimelineZoomMinus", "~ZoomMinusHelp", new Drawable(Icons.ZoomMinus), ".Timeline", new ShortcutKey(Keys.Control, Keys.Alt, Keys.Down), false);

			// AddScriptOptions fills the ~ScriptOptions section before help texts and search boxes
			// are added. Two search boxes are created: UpdateToolbar shows the one added with true
			// on script and code tabs, and the one added with false on all other listed tabs.
			AddScriptOptions();
			ToolBar.AddAllHelp();
			ToolBar.AddSearch(true);
			ToolBar.AddSearch(false);
			// Toolbar search is not handled here; it is forwarded to whichever tab control is
			// current.
			ToolBar.OnSearch += ToolBar_OnSearch;
			ToolBar.OnShowSearch += ToolBar_OnShowSearch;

			// The movie tab's requests to edit custom values, open a script editor or import are
			// handled by this form. Timeline tabs created in ShowTimelineTab are wired to the same
			// handlers.
			MyAnimatorTab.OnCustomChoice += MyProperties_OnCustomChoice;
			MyAnimatorTab.OnCustomEdit += MyProperties_OnCustomEdit;
			MyAnimatorTab.OnScriptEdit += MyProperties_OnScriptEdit;
			MyAnimatorTab.OnImport += MyMovie_OnImport;
			((Movie)MyAnimatorTab.Movie).OnDeleteItem += AnimatorForm_OnDeleteItem;

			// The tab control fills the form; OnResize keeps it sized to InnerBounds.
			Controls.Add(MyTabs);
			// OnClosing lets the movie page refuse to close, through CheckSaved. OnClosed cleans
			// up dependent tabs and disposes editor controls.
			MyTabs.OnClosing += MyTabs_OnClosing;
			MyTabs.OnClosed += MyTabs_OnClosed;
			MyTabs.OnSelectedIndexChanged += MyTabs_OnSelectedIndexChanged;

			// LoadMovie and MyNewTab_OnCreateTemplate detach this handler before loading and
			// re-read Movie.Library afterwards to attach it again. The subscription therefore
			// always follows the library the movie currently has.
			MyAnimatorTab.Movie.Library.OnRename += Library_OnRename;

			/* Find current movie template */
			string f = SoftwareSettings.GetString("LastFile");
			// A file passed on the command line wins over the remembered one, but only if it
			// exists. It is stored as LastFile and as a recent file, the settings are saved, and
			// the recent list on the toolbar is refreshed. If it does not exist, f keeps the
			// remembered LastFile and the start page setting decides what happens.
			if (!string.IsNullOrEmpty(NewFilename) && File.Exists(NewFilename))
				{
				f = NewFilename;
				SoftwareSettings.SetString("LastFile", f);
				SoftwareSettings.AddRecent(f);
				SoftwareSettings.Save();
				ToolBar.UpdateRecent();
				}
			else if (SoftwareSettings.StartPage == StartPageTypes.StartPage)
				{
				/* Show Start Page */
				ShowStartTab();
				}
		
			// The first tab depends on the file and the setting. If the file exists and it came
			// from the command line, or the setting is LastFile, the movie page is added and the
			// file loaded. With the NewMovie setting the movie page opens without loading. A
			// remembered file that no longer exists shows the start page. For example, starting
			// without an argument, with the LastFile setting and a deleted last file, ends on the
			// start tab.
			if (!string.IsNullOrEmpty(f))
				{
				/* Load Last File */
				if (File.Exists(f))
					{
					/* Open saved file */
					if (!string.IsNullOrEmpty(NewFilename) || SoftwareSettings.StartPage == StartPageTypes.LastFile)
						{
						/* Show the new tab */
						MyAnimator = MyTabs.AddPage(new LangText("~Movie"), "Movie", new Drawable(Icons.Movie), true, MyAnimatorTab);
						// LoadMovie checks the extension first and may ask the user about an
						// unknown one. MyAnimator has been set just above, so HasAnimator is
						// already true when the title and toolbar are refreshed.
						LoadMovie(f);
						}
					else if (SoftwareSettings.StartPage == StartPageTypes.NewMovie)
						{
						/* Show the new tab */
						MyAnimator = MyTabs.AddPage(new LangText("~Movie"), "Movie", new Drawable(Icons.Movie), true, MyAnimatorTab);
						// The NewMovie setting shows the movie page with whatever movie the movie
						// tab already holds; no file is loaded.
						ShowMovieTab();
						}
					}
				else
					{
					/* Show Start Page */
					ShowStartTab();
					}
				}
			else if (SoftwareSettings.StartPage == StartPageTypes.NewMovie)
				{
				/* Show the new tab */
				MyAnimator = MyTabs.AddPage(new LangText("~Movie"), "Movie", new Drawable(Icons.Movie), true, MyAnimatorTab);
				ShowMovieTab();
				}

			GlobalChange.OnItemChanged += GlobalChange_OnItemChanged;
			GlobalChange.OnValueChanged += GlobalChange_OnValueChanged;
			Tools.OnFocusChanged += Tools_OnFocusChanged;

			// The names of the Scripts enum are added to the code parser's word list.
			// AddScriptOptions turns the same names into the script menu.
			CodeParser.AddExtraWords(Enum.GetNames(typeof(Scripts)));

			UpdateTitle();

			CyratroSettings.OnChanged += CyratroSettings_OnChanged;
			// The window's inner area starts at 940 by 600, and the form can never be shrunk below
			// 400 by 300.
			SetInnerSize(new HCSize(940, 600));
			MinimumSize = new HCSize(400, 300);
			LoadMax(false, true);
			BringToFront();

			Tools.Track(Tools.PlatformCode + "Animator");
			Tools.TrackAddConversion(Tools.GetConversionState("Ani"));

			ArtTools.OnInterfaceSizeChanged += Art_OnInterfaceSizeChanged;
			ErrorForm.OnError += ErrorForm_OnError;

			// The toolbar is brought into line with the chosen first tab before drawing is turned
			// back on, so the first paint already shows the right commands.
			UpdateToolbar();
			Rendering = true;
			}

		/// <summary>Event from my tab control when closed.</summary>
		void MyTabs_OnClosed(object Value1, string Id, HCControl Control)
			{
			// When the movie page closes, every tab that depends on the movie goes with it: the
			// editor tabs closed by CloseOldTabs, plus any clip art tabs. The loop runs backwards
			// because ClosePage removes by index. For example, with clip art at indexes 3 and 5,
			// closing 5 first leaves index 3 pointing at the same page.
			if (Id == "Movie")
				{
				/* Remove Old Tabs */
				CloseOldTabs();
				for (int i = MyTabs.Count - 1; i >= 0; i--)
					if (MyTabs[i].Id == "ClipArt")
						{
						MyTabs[i].Control.Clear();
						MyTabs.ClosePage(i);
						}
				// Clearing MyAnimator makes HasAnimator false, so UpdateToolbar hides Save, Play,
				// Import and the other movie commands.
				MyAnimator = null;
				UpdateToolbar();
				}

			// Editor controls are created fresh for each item and disposed when their page closes.
			// The single shared tabs, such as Start, Help and Preferences, stay in fields for
			// reuse and are not disposed here.
			if (Control is TimelineTab || Control is DrawingTab || Control is ImageTab || Control is ScriptTab || Control is CSSTab || Control is XMLTab || Control is HTMLTab || Control is TXTTab)
				Control.Dispose();
			}

		/// <summary>Event from my tab control when closing.</summary>
		bool MyTabs_OnClosing(object Value1, string Id)
			{
			// Only the movie page can refuse to close. CheckSaved returns false when the user
			// cancels the save prompt or when the save fails.
			if (Id == "Movie")
				return CheckSaved();
			return true;
			}

		/// <summary>Show the movie tab.</summary>
		void ShowMovieTab()
			{
			Rendering = false;
			// Pages are looked up by id. If the user closed the movie page, it is added again with
			// the same MyAnimatorTab control, and MyAnimator is set again so HasAnimator becomes
			// true. The index is read again after Refresh because it was -1.
			int i = MyTabs.FindIndex("Movie");
			if (i == -1)
				{
				MyAnimator = MyTabs.AddPage(new LangText("~Movie"), "Movie", new Drawable(Icons.Movie), true, MyAnimatorTab);
				i = MyTabs.FindIndex("Movie");
				MyTabs.Refresh();
				}
			MyTabs.SelectedIndex = i;
			UpdateToolbar();
			MyTabs.Invalidate();
			Rendering = true;
			}

		/// <summary>Show the start tab.</summary>
		void ShowStartTab()
			{
			Rendering = false;
			// The start tab is created and its events are subscribed once. Later calls reuse the
			// same instance, so the handlers are never attached twice.
			if (MyStartTab == null)
				{
				MyStartTab = new StartTab();
				MyStartTab.OnMenuPress += MyStartTab_OnMenuPress;
				MyStartTab.OnRecentPress += MyStartTab_OnRecentPress;
				MyStartTab.OnTutorialPress += MyStartTab_OnTutorialPress;
				MyStartTab.OnDemoPress += MyStartTab_OnDemoPress;
				}
			// Same pattern as ShowMovieTab: find the page by id, add it if absent, select it, then
			// refresh the toolbar for the new current tab.
			int i = MyTabs.FindIndex("Start");
			if (i == -1)
				{
				MyTabs.AddPage(new LangText("~Start"), "Start", new Drawable(Icons.Home), true, MyStartTab);
				i = MyTabs.FindIndex("Start");
				MyTabs.Refresh();
				}
			MyTabs.SelectedIndex = i;
			UpdateToolbar();
			MyTabs.Invalidate();
			Rendering = true;
			}

		/// <summary>Show the new movie tab.</summary>
		void ShowNewTab()
			{
			Rendering = false;
			if (MyNewTab == null)
				{
				// Like the start tab, the new-movie tab is built once and kept. Its only event,
				// OnCreateTemplate, starts a movie from the chosen template.
				MyNewTab = new NewTab();
				MyNewTab.OnCreateTemplate += MyNewTab_OnCreateTemplate;
				}
			int i = MyTabs.FindIndex("New");
			if (i == -1)
				{
				MyTabs.AddPage(new LangText("~New"), "New", new Drawable(Icons.Asterisk), true, MyNewTab);
				i = MyTabs.FindIndex("New");
				MyTabs.Refresh();
				}
			MyTabs.SelectedIndex = i;
			UpdateToolbar();
			MyTabs.Invalidate();
			Rendering = true;
			}

		/// <summary>NewTab event.</summary>
		void MyNewTab_OnCreateTemplate(object Value)
			{
			// Unsaved work is checked first; if the user cancels, the current movie stays as it
			// is. The rename handler is detached before NewMovie and attached again afterwards to
			// the library the new movie ends up with. Editors belonging to the old movie are
			// closed before the new movie replaces it.
			if (CheckSaved())
				{
				ITemplate f = (ITemplate)Value;
				Rendering = false;

				MyAnimatorTab.Movie.Library.OnRename -= Library_OnRename;
				/* Remove Old Tabs */
				CloseOldTabs();
				MyAnimatorTab.NewMovie(f);
				ShowMovieTab();
				UpdateTitle();
				MyAnimatorTab.Movie.Library.OnRename += Library_OnRename;
				
				Rendering = true;
				}
			}

		/// <summary>Show the search tab.</summary>
		void ShowSearchTab(string Query)
			{
			Rendering = false;
			if (MySearchTab == null)
				{
				// The search tab is created once, and its OnResult event is the only hookup it
				// needs.
				MySearchTab = new SearchTab();
				MySearchTab.OnResult += MySearchTab_OnResult;
				}
			int i = MyTabs.FindIndex("Search");
			if (i == -1)
				{
				MyTabs.AddPage(new LangText("~Search"), "Search", new Drawable(Icons.Search), true, MySearchTab);
				i = MyTabs.FindIndex("Search");
				MyTabs.Refresh();
				}
			MyTabs.SelectedIndex = i;
			UpdateToolbar();
			MyTabs.Invalidate();
			// The search starts only after the tab is selected. It runs against the main movie
			// with the given query, so each call begins a fresh search.
			MySearchTab.Start(MyAnimatorTab.Movie, Query);
			Rendering = true;
			}

		/// <summary>Search results.</summary>
		void MySearchTab_OnResult(object Value)
			{
			Rendering = false;
			// A documentation hit opens the help tab through the "Help" toolbar command, which
			// creates MyHelpTab if needed, and then searches help for the hit's keywords. This
			// branch restores Rendering itself because it returns early.
			if (Value is DocButton)
				{
				OnToolBarSelect(MyStartTab, "Help");
				MyHelpTab.Search(((DocButton)Value).Keywords);
				Rendering = true;
				return;
				}
			else
				{
				ISceneHolder Owner = null;
				MovieSearchResult Find = (MovieSearchResult)Value;
				// The result is written to the console as a diagnostic before being handled.
				Console.WriteLine("Search Object " + Find.Value + ' ' + Find.Type);
				switch (Find.Type)
					{
					case SearchResultTypes.Scene:
						ShowMovieTab();
						MyAnimatorTab.SetScene(((Scene)Find.Value).Name);
						break;

					case SearchResultTypes.Layer:
						// A result is placed by its holder. When the holder's ChangeName equals
						// the zero value of ISceneNames, the scene is selected in the movie tab.
						// Any other holder is cast to TimelineData, and its ParentTimeline opens
						// in a timeline tab. A layer's Parent is its scene, and the scene's Parent
						// is the holder.
						if (((Layer)Find.Value).Parent.Parent.ChangeName == (ISceneNames)0)
							{
							ShowMovieTab();
							MyAnimatorTab.SetScene(((Layer)Find.Value).Parent.Name);
							}
						else
							ShowTimelineTab(((TimelineData)((Layer)Find.Value).Parent.Parent).ParentTimeline);
						break;
					
					case SearchResultTypes.Timeline:
						// For a timeline object the chain upward is Sprite, layer, scene, holder.
						// That is why the holder is three Parent steps away and the scene two.
						Owner = ((Sprite)Find.Value).Parent.Parent.Parent;
						if (Owner.ChangeName == (ISceneNames)0)
							{
							ShowMovieTab();
							MyAnimatorTab.SetScene(((Sprite)Find.Value).Parent.Parent.Name);
							}
						else
							ShowTimelineTab(((TimelineData)((Sprite)Find.Value).Parent.Parent.Parent).ParentTimeline);
						// The sprite's first frame is selected only when it has frames, which
						// avoids indexing an empty sprite.
						if (((Sprite)Find.Value).Count > 0)
							LocalChange.Get(Owner).SelectedFrame = ((Sprite)Find.Value)[0];
						break;
					
					case SearchResultTypes.Frame:
						// For a frame the holder is four Parent steps up: frame, sprite, layer,
						// scene, holder. Find.Time is passed to SetScene so the movie tab moves to
						// the frame's time.
						Owner = ((Frame)Find.Value).Parent.Parent.Parent.Parent;
						if (Owner.ChangeName == (ISceneNames)0)
							{
							ShowMovieTab();
							MyAnimatorTab.SetScene(((Frame)Find.Value).Parent.Parent.Parent.Name, Find.Time);
							}
						else
							ShowTimelineTab(((TimelineData)((Frame)Find.Value).Parent.Parent.Parent.Parent).ParentTimeline);
						LocalChange.Get(Owner).SelectedFrame = (Frame)Find.Value;
						break;

					case SearchResultTypes.ScriptFrame:
						// Script frames know their holder directly through FindHolder. Only the
						// movie tab is brought forward for them; for a timeline holder the frame
						// is just selected in that holder's local state.
						Owner = ((ScriptFrame)Find.Value).FindHolder;
						if (Owner.ChangeName == (ISceneNames)0)
							{
							ShowMovieTab();
							MyAnimatorTab.SetScene(((ScriptFrame)Find.Value).ParentScene.Name, Find.Time);
							}
						LocalChange.Get(Owner).SelectedFrame = (ScriptFrame)Find.Value;
						break;
					
					case SearchResultTypes.Item:
						ILibraryItem i = (ILibraryItem)Find.Value;
						// Loaders, image grids, drawings and timelines open their own editors
						// through MyProperties_OnCustomEdit. Every other library item is shown in
						// the movie tab's property panel.
						switch (i.Type)
							{
							case LibraryItemTypes.Loader:
							case LibraryItemTypes.ImageGrid:
							case LibraryItemTypes.Drawing:
							case LibraryItemTypes.Timeline:
								MyProperties_OnCustomEdit(i);
								break;
							default:
								ShowMovieTab();
								MyAnimatorTab.SetPropertyObject(i);
								break;
							}
						break;

					case SearchResultTypes.Script:
						// The result's Properties dictionary is read only for its first entry,
						// whose key is taken as the event name to open. The owner's name is the
						// translated "Movie" for the movie itself, or the item's library id
						// otherwise; MyProperties_OnScriptEdit uses that name as the tab title.
						Dictionary<string, string>.Enumerator rs = Find.Properties.GetEnumerator();
						rs.MoveNext();
						if (Find.Value is Movie)
							MyProperties_OnScriptEdit(Find.Value, Lang.Get("Movie"), rs.Current.Key, TextBoxParseTypes.Script);
						else
							MyProperties_OnScriptEdit(Find.Value, MyAnimatorTab.Movie.Library.FindId(Find.Value), rs.Current.Key, TextBoxParseTypes.Script);
						break;

					case SearchResultTypes.CSS:
						// The CSS, XML and HTML results follow the same steps as scripts and
						// differ only in the parse type passed on, which picks the editor tab.
						Dictionary<string, string>.Enumerator cs = Find.Properties.GetEnumerator();
						cs.MoveNext();
						if (Find.Value is Movie)
							MyProperties_OnScriptEdit(Find.Value, Lang.Get("Movie"), cs.Current.Key, TextBoxParseTypes.CSS);
						else
							MyProperties_OnScriptEdit(Find.Value, MyAnimatorTab.Movie.Library.FindId(Find.Value), cs.Current.Key, TextBoxParseTypes.CSS);
						break;

					case SearchResultTypes.XML:
						Dictionary<string, string>.Enumerator XMLE = Find.Properties.GetEnumerator();
						XMLE.MoveNext();
						if (Find.Value is Movie)
							MyProperties_OnScriptEdit(Find.Value, Lang.Get("Movie"), XMLE.Current.Key, TextBoxParseTypes.XML);
						else
							MyProperties_OnScriptEdit(Find.Value, MyAnimatorTab.Movie.Library.FindId(Find.Value), XMLE.Current.Key, TextBoxParseTypes.XML);
						break;

					case SearchResultTypes.HTML:
						Dictionary<string, string>.Enumerator html = Find.Properties.GetEnumerator();
						html.MoveNext();
						if (Find.Value is Movie)
							MyProperties_OnScriptEdit(Find.Value, Lang.Get("Movie"), html.Current.Key, TextBoxParseTypes.HTML);
						else
							MyProperties_OnScriptEdit(Find.Value, MyAnimatorTab.Movie.Library.FindId(Find.Value), html.Current.Key, TextBoxParseTypes.HTML);
						break;

					case SearchResultTypes.Help:
						// A help result reuses the query typed into the search tab, rather than
						// the result's own keywords as in the DocButton branch.
						OnToolBarSelect(MyStartTab, "Help");
						MyHelpTab.Search(MySearchTab.Query);
						break;

					default:
						// Result types without a case are only logged.
						Console.WriteLine("Unknown Result " + Find.Type);
						break;
					}
				}
			Rendering = true;
			}

		/// <summary>Demo from tab.</summary>
		void MyStartTab_OnDemoPress(string Value1)
			{
			// A demo chosen on the start page goes through the same download and load path as one
			// chosen on the demos tab; no sender is passed.
			MyDemosTab_OnDownload(null, Value1);
			}

		/// <summary>Tutorial from tab.</summary>
		void MyStartTab_OnTutorialPress(string Value1)
			{
			Rendering = false;
			// Selecting "Help" through OnToolBarSelect creates MyHelpTab when it does not exist
			// yet, so SetPage has an instance to work on.
			OnToolBarSelect(MyStartTab, "Help");
			MyHelpTab.SetPage(Value1);
			Rendering = true;
			}

		/// <summary>Recent press.</summary>
		void MyStartTab_OnRecentPress(string Value1)
			{
			OnToolBarSelectRecent(MyStartTab, Value1);
			}

		/// <summary>Toolbar on search.</summary>
		int ToolBar_OnSearch(object Value1, string Value2)
			{
			// Toolbar searches go to whichever tab is current, and that tab's result is returned
			// to the toolbar unchanged.
			return MyTabs.CurrentControl.Search(Value2);
			}

		/// <summary>Toolbar on show search menu.</summary>
		void ToolBar_OnShowSearch(object Value1, int Value2)
			{
			MyTabs.CurrentControl.ShowSearch(Value2);
			}

		/// <summary>Menu from tab.</summary>
		void MyStartTab_OnMenuPress(string Value1)
			{
			OnToolBarSelect(MyStartTab, Value1);
			}

		/// <summary>
		/// These buttons are kept so UpdateToolbar can set their HoldValue from the active drawing
		/// or image tool. The two DrawShape buttons also get their icon from the tab's current
		/// shape.
		/// </summary>
		HCToolbarButton ScaleButton;
		HCToolbarButton RotateButton;
		HCToolbarButton TraceButton;
		HCToolbarButton AdjustButton;
		HCToolbarButton MoveButton;
		HCToolbarButton DrawButton;
		HCToolbarButton AddPointButton;
		HCToolbarButton DrawLineButton;
		HCToolbarButton DrawShapeButton;
		HCToolbarButton EraseButton;

		HCToolbarButton CropButton;
		HCToolbarButton CutoutButton;
		HCToolbarButton ImageDrawShapeButton;
		HCToolbarButton PaintBrushButton;
		HCToolbarButton FloodFillButton;
		HCToolbarButton DropperButton;
		HCToolbarButton ImageDrawButton;
		HCToolbarButton ImageDrawLineButton;
		HCToolbarButton ImageEraseButton;

		/// <summary>Clip Art event from tab.</summary>
		void MyClipArtChoice_OnChanged(object Value)
			{
			if (MyClipArtTab != null)
				MyClipArtTab.SiteChoice = MyClipArtChoice.Value;
			}

		/// <summary>Movie event from tab.</summary>
		void MyMovie_OnImport(object Value)
			{
			Import();
			}

		/// <summary>Does this form have an Animator tab?</summary>
		bool HasAnimator
			{
			// True only while the movie page is open: MyAnimator is set wherever the Movie page is
			// added and cleared in MyTabs_OnClosed.
			get { return MyAnimator != null; }
			}

		/// <summary>Keeps track of the last tab name.</summary>
		string LastTab;

		/// <summary>Update the toolbar.</summary>
		void UpdateToolbar()
			{
			// This is the single place where toolbar state is computed. It runs after tab changes,
			// focus changes, tool changes and some item changes, so a new command only needs rules
			// here to stay in step. Save is enabled only while LocalChange.Saved is false.
			Rendering = false;
			ToolBar.Enable("Save", !LocalChange.Saved);

			// These commands depend only on whether a movie page exists, not on which tab is
			// showing.
			ToolBar.Show("Save", HasAnimator);
			ToolBar.Show("SaveAs", HasAnimator);
			ToolBar.Show("Play", HasAnimator);
			ToolBar.Show("Import", HasAnimator);
			ToolBar.Show("ClipArt", HasAnimator);
			ToolBar.Show("Export", HasAnimator);
			ToolBar.Show("Undo", HasAnimator);
			ToolBar.Show("Redo", HasAnimator);
			ToolBar.Show("SelectAll", HasAnimator);
			ToolBar.Show("SelectNone", HasAnimator);
			ToolBar.Show("~TopMovie", HasAnimator);
			ToolBar.Show("~TopEdit", HasAnimator);
			ToolBar.Show("Delete", HasAnimator);

			// Move, Resize, Rotate, Delete, Rename and Duplicate are enabled from the first
			// IKeyControl found walking up from the focused control, falling back to the movie
			// tab. While a menu list or menu grid has focus, the previous states are left alone.
			// Each check tests one bit of AllowedKeyTypes. For example, a control that allows Move
			// and Delete enables those two and disables the other four.
			HCControl CurrentFocus = Tools.ActiveControl;
			if (!(CurrentFocus is HCMenuList) && !(CurrentFocus is HCMenuGrid))
				{
				while (CurrentFocus != null)
					{
					if (CurrentFocus is IKeyControl)
						break;
					CurrentFocus = CurrentFocus.Parent;
					}
				if (CurrentFocus == null)
					CurrentFocus = MyAnimatorTab;
				if (CurrentFocus is IKeyControl)
					{
					IKeyControl NewT = (IKeyControl)CurrentFocus;
					ToolBar.Enable("Move", (NewT.AllowedKeyTypes & KeyControlTypes.Move) == KeyControlTypes.Move);
					ToolBar.Enable("Resize", (NewT.AllowedKeyTypes & KeyControlTypes.Resize) == KeyControlTypes.Resize);
					ToolBar.Enable("Rotate", (NewT.AllowedKeyTypes & KeyControlTypes.Rotate) == KeyControlTypes.Rotate);
					ToolBar.Enable("Delete", (NewT.AllowedKeyTypes & KeyControlTypes.Delete) == KeyControlTypes.Delete);
					ToolBar.Enable("Rename", (NewT.AllowedKeyTypes & KeyControlTypes.Rename) == KeyControlTypes.Rename);
					ToolBar.Enable("Duplicate", (NewT.AllowedKeyTypes & KeyControlTypes.Duplicate) == KeyControlTypes.Duplicate);
					}
				else
					{
					ToolBar.Enable("Move", false);
					ToolBar.Enable("Resize", false);
					ToolBar.Enable("Rotate", false);
					ToolBar.Enable("Delete", false);
					ToolBar.Enable("Rename", false);
					ToolBar.Enable("Duplicate", false);
					}
				}

			// The current tab's type decides which groups of commands are visible below. Script
			// tabs and the other code editors are kept apart because comment commands and the
			// script menu apply only to scripts.
			bool IsAnimationTab = MyTabs.CurrentControl is AnimatorTab;
			bool IsSearchTab = MyTabs.CurrentControl is SearchTab;
			bool IsHelpTab = MyTabs.CurrentControl is HelpTab;
			bool IsStartTab = MyTabs.CurrentControl is StartTab;
			bool IsNewTab = MyTabs.CurrentControl is NewTab;
			bool IsScriptTab = MyTabs.CurrentControl is ScriptTab;
			bool IsCodeTab = (MyTabs.CurrentControl is CSSTab || MyTabs.CurrentControl is HTMLTab || MyTabs.CurrentControl is XMLTab || MyTabs.CurrentControl is TXTTab);
			bool IsTimelineTab = MyTabs.CurrentControl is TimelineTab;
			bool IsDrawingTab = MyTabs.CurrentControl is DrawingTab;
			bool IsImageTab = MyTabs.CurrentControl is ImageTab;
			bool IsLanguageTab = MyTabs.CurrentControl is LanguageTab;
			bool IsClipArtTab = MyTabs.CurrentControl is ClipArtTab;
			bool IsPreferencesTab = MyTabs.CurrentControl is PreferencesTab;
			bool IsLoaderTab = MyTabs.CurrentControl is LoaderTab;

			// Tab-key focus cycling follows the current tab's own AllowTabbing setting, and stays
			// on when there is no current tab.
			if (MyTabs.CurrentControl != null)
				AllowTabbing = MyTabs.CurrentControl.AllowTabbing;
			else
				AllowTabbing = true;

			ToolBar.Show("Print", IsHelpTab);
			ToolBar.Show("PrintAll", IsHelpTab);

			ToolBar.Show("Align", IsAnimationTab | IsTimelineTab);
			ToolBar.Show("Rotate", IsAnimationTab | IsTimelineTab);
			ToolBar.Show("Resize", IsAnimationTab | IsTimelineTab);
			ToolBar.Show("Move", IsAnimationTab | IsTimelineTab);
			ToolBar.Show("Duplicate", IsAnimationTab | IsTimelineTab);
			ToolBar.Show("Rename", IsAnimationTab | IsTimelineTab);
			ToolBar.Show("Transform", IsAnimationTab | IsTimelineTab);

			ToolBar.Show("Grid", IsAnimationTab | IsTimelineTab | IsDrawingTab);
			ToolBar.Show("Guides", IsAnimationTab | IsTimelineTab);
			ToolBar.Show("ClearGuides", IsAnimationTab | IsTimelineTab);
			ToolBar.Show("ShowGuides", IsAnimationTab | IsTimelineTab);

			ToolBar.Show("ShowRulers", IsAnimationTab | IsTimelineTab | IsDrawingTab);

			ToolBar.Show("~TopLibrary", IsAnimationTab | IsTimelineTab);

			ToolBar.Show("Timeline", IsAnimationTab | IsTimelineTab);
			
			ToolBar.Show("PlayFromFrame", IsAnimationTab);
			ToolBar.Show("PlayScene", IsAnimationTab | IsTimelineTab);
			ToolBar.Show("PlayBreak", HasAnimator);
			ToolBar.Show("EditMovie", IsAnimationTab | IsTimelineTab);
			ToolBar.Show("AddLayer", IsAnimationTab | IsTimelineTab);

			ToolBar.Show("ZoomPlus", IsAnimationTab | IsTimelineTab | IsHelpTab | IsDrawingTab);
			ToolBar.Show("ZoomMinus", IsAnimationTab | IsTimelineTab | IsHelpTab | IsDrawingTab);
			ToolBar.Show("ZoomBreak", IsAnimationTab | IsTimelineTab | IsHelpTab | IsDrawingTab);
			ToolBar.Show("~TopView", IsAnimationTab | IsTimelineTab | IsHelpTab | IsDrawingTab);

			ToolBar.Show("ResizeDrawing", (IsDrawingTab));
			ToolBar.Show("Adjust", (IsDrawingTab));
			ToolBar.Show("AddPoint", (IsDrawingTab));
			ToolBar.Show("Trace", (IsDrawingTab));
			ToolBar.Show("Erase", (IsDrawingTab));
			ToolBar.Show("Draw", (IsDrawingTab));
			ToolBar.Show("DrawLine", (IsDrawingTab));
			ToolBar.Show("DrawShape", (IsDrawingTab));
			// The shape button's icon is taken from the drawing tab's current shape, so it shows
			// the shape that will be drawn next.
			if (IsDrawingTab)
				{
				DrawingTab CastFocus = (DrawingTab)MyTabs.CurrentControl;
				DrawShapeButton.Icon = new Drawable(CastFocus.CurrentShape);
				}

			ToolBar.Show("RotateShape", (IsDrawingTab));
			ToolBar.Show("MoveShape", (IsDrawingTab));
			ToolBar.Show("ScaleShape", (IsDrawingTab));
			ToolBar.Show("~TopDrawShape", (IsDrawingTab));
			ToolBar.Show("Tools", (IsDrawingTab));

			ToolBar.Show("Filters", (IsImageTab));
			
			ToolBar.Show("~TopImage", (IsImageTab));
			ToolBar.Show("ResizeImage", (IsImageTab));
			ToolBar.Show("FlipHorizontal", (IsImageTab));
			ToolBar.Show("FlipVertical", (IsImageTab));

			ToolBar.Show("PaintBrush", (IsImageTab));
			ToolBar.Show("ImageDraw", (IsImageTab));
			ToolBar.Show("ImageDrawLine", (IsImageTab));
			ToolBar.Show("ImageDrawShape", (IsImageTab));
			ToolBar.Show("ImageErase", (IsImageTab));
			ToolBar.Show("Crop", (IsImageTab));
			ToolBar.Show("Cutout", (IsImageTab));
			ToolBar.Show("ColorDropper", (IsImageTab));
			ToolBar.Show("FloodFill", (IsImageTab));
			ToolBar.Show("Blur", (IsImageTab));
			ToolBar.Show("Sharpen", (IsImageTab));
			ToolBar.Show("Grayscale", (IsImageTab));
			ToolBar.Show("Sepia", (IsImageTab));
			ToolBar.Show("Tint", (IsImageTab));
			ToolBar.Show("Shadow", (IsImageTab));
			ToolBar.Show("Noise", (IsImageTab));
			ToolBar.Show("Negative", (IsImageTab));
			ToolBar.Show("Brighten", (IsImageTab));
			ToolBar.Show("Darken", (IsImageTab));
			ToolBar.Show("IncreaseContrast", (IsImageTab));
			ToolBar.Show("DecreaseContrast", (IsImageTab));
			ToolBar.Show("TiltX", (IsImageTab));
			ToolBar.Show("TiltY", (IsImageTab));
			if (IsImageTab)
				{
				ImageTab CastFocus = (ImageTab)MyTabs.CurrentControl;
				ImageDrawShapeButton.Icon = new Drawable(CastFocus.CurrentShape);
				}
			
			// Indent and Unindent apply to every code editor, but Comment and Uncomment only to
			// script tabs.
			ToolBar.Show("Indent", IsScriptTab | IsCodeTab);
			ToolBar.Show("Unindent", IsScriptTab | IsCodeTab);
			ToolBar.Show("Comment", IsScriptTab);
			ToolBar.Show("Uncomment", IsScriptTab);

			ToolBar.Show("Shapes", IsAnimationTab | IsTimelineTab);
			ToolBar.Show("AddLine", IsAnimationTab | IsTimelineTab);

			// The movie whose type limits the Add commands is the main movie on the animation tab,
			// or the timeline's own movie on a timeline tab. Elsewhere it stays null and no
			// movie-type rule applies.
			ISceneHolder SelectedMovie = null;
			if (IsAnimationTab)
				SelectedMovie = MyAnimatorTab.Movie;
			else if (IsTimelineTab)
				SelectedMovie = ((TimelineTab)MyTabs.CurrentControl).Movie;

			// The three object sets are built once, on the first call, and used only as lookup
			// sets; the stored bool values are never read. Names in MyTimelineObjects are the
			// objects that may be added on a timeline tab. Names in the other two sets are hidden
			// in Browser and Animate movies.
			if (MyTimelineObjects == null)
				{
				/* Only for timeliens */
				MyTimelineObjects = new Dictionary<string, bool>();
				string[] Baddies = { "Timeline", "TextBox", "Button", "ToggleButton", "HotSpot", "Link", "Canvas", "GIF", "ImageSequence", "Sound", "SoundLink", "Cursor", "Page", "InputText", "InputPassword", "InputHidden", "InputMultilineText", "InputCheckbox", "InputOption", "InputSelect", "InputSlider", "HTML", "ImageViewer", "ImageGrid", "Video", "YouTube", "Vimeo" };
				foreach (string i in Baddies)
					MyTimelineObjects.Add(i, true);
				}
			if (MyUniversalObjects == null)
				{
				MyUniversalObjects = new Dictionary<string, bool>();
				string[] Baddies = { "Canvas" };
				foreach (string i in Baddies)
					MyUniversalObjects.Add(i, true);
				}

			if (MyAnimationObjects == null)
				{
				MyAnimationObjects = new Dictionary<string, bool>();
				string[] Baddies = { "ScriptFile", "CSSFile", "XMLFile", "ImageGrid", "ImageViewer", "Link", "Button", "ToggleButton", "HotSpot", "Canvas", "Page", "InputText", "InputPassword", "InputHidden", "InputMultilineText", "InputCheckbox", "InputOption", "InputSelect", "InputSlider", "Sound", "SoundLink", "Ogg", "Video", "YouTube", "Vimeo", "HTML", "Cursor" };
				foreach (string i in Baddies)
					MyAnimationObjects.Add(i, true);
				}

			// An Add command is shown when its object is not barred for the movie's type and the
			// current tab is either the animation tab, or a timeline tab that allows that object.
			// For example, on the animation tab of an Animate movie "AddSound" is hidden because
			// Sound is in MyAnimationObjects. On a timeline tab "AddOgg" is hidden because Ogg is
			// not in MyTimelineObjects.
			bool IsMovie = SelectedMovie != null && SelectedMovie.MovieType == MovieTypes.Browser;
			bool IsAnimate = SelectedMovie != null && SelectedMovie.MovieType == MovieTypes.Animate;
			for (int i = 0; i < ObjectList.Length; i++)
				{
				ToolBar.Show("Add" + ObjectList[i], !(IsMovie && MyUniversalObjects.ContainsKey(ObjectList[i])) && !(IsAnimate && MyAnimationObjects.ContainsKey(ObjectList[i])) && (IsAnimationTab || (IsTimelineTab && MyTimelineObjects.ContainsKey(ObjectList[i]))));
				}

			/* Files */
			for (int i = 0; i < FileList.Length; i++)
				ToolBar.Show(FileList[i], !(IsMovie && MyUniversalObjects.ContainsKey(FileList[i])) && !(IsAnimate && MyAnimationObjects.ContainsKey(FileList[i])));

			ToolBar.Show("Drawing", IsAnimationTab | IsTimelineTab);
			ToolBar.Show("AddImage", IsAnimationTab | IsTimelineTab);
			ToolBar.Show("AddText", IsAnimationTab | IsTimelineTab);
			ToolBar.Show("MoreShapes", IsAnimationTab | IsTimelineTab);
			ToolBar.Show("MoreObjects", IsAnimationTab | IsTimelineTab);
			ToolBar.Show("Scenes", IsAnimationTab);
			ToolBar.Show("ShapesBreak", IsAnimationTab | IsTimelineTab);
			ToolBar.Show("FilesBreak", IsAnimationTab | IsTimelineTab);

			// Exactly one search box is meant to show: the code search box for script and code
			// tabs, and the general one for the other tab types listed here.
			ToolBar.ShowSearch(false, IsHelpTab | IsLanguageTab | IsClipArtTab | IsPreferencesTab | IsLoaderTab | IsStartTab | IsNewTab | IsAnimationTab | IsTimelineTab | IsSearchTab | IsImageTab | IsDrawingTab);
			ToolBar.ShowSearch(true, IsScriptTab | IsCodeTab);

			ToolBar.Show("~ScriptOptions", IsScriptTab);

			/* Show special edit buttons */
			ToolBar.Enable("Transform", (SelectedMovie != null && LocalChange.Get(SelectedMovie).SelectedFrame != null));
			ToolBar.Enable("SelectNone", SelectedMovie != null && LocalChange.Get(SelectedMovie).SelectedFrame != null || CurrentFocus is HCTextBox);
			ToolBar.Enable("Align", SelectedMovie != null && LocalChange.Get(SelectedMovie).SelectedFrameCount > 1);

			/* Which image tool is active? */
			if (IsImageTab)
				{
				// Only one image tool button is held at a time: each HoldValue is true only for
				// the button matching the tab's ImageTool.
				ImageTools SelectedTool = MyTabs.CurrentControl.ImageTool;
				CropButton.HoldValue = (SelectedTool == ImageTools.Crop);
				CutoutButton.HoldValue = (SelectedTool == ImageTools.Cutout);
				DropperButton.HoldValue = (SelectedTool == ImageTools.ColorDropper);
				PaintBrushButton.HoldValue = (SelectedTool == ImageTools.PaintBrush);
				ImageDrawButton.HoldValue = (SelectedTool == ImageTools.Draw);
				ImageDrawLineButton.HoldValue = (SelectedTool == ImageTools.DrawLine);
				ImageDrawShapeButton.HoldValue = (SelectedTool == ImageTools.DrawShape);
				ImageEraseButton.HoldValue = (SelectedTool == ImageTools.Erase);
				FloodFillButton.HoldValue = (SelectedTool == ImageTools.Fill);
				}

			/* What drawing tool is active? */
			if (IsDrawingTab)
				{
				// Drawing tool buttons are held, and the matching dropdown entries checked, from
				// the tab's DrawTool. The Trace check mirrors the main movie's Trace flag, not a
				// setting of the drawing itself.
				DrawTools SelectedTool = MyTabs.CurrentControl.DrawTool;
				AdjustButton.HoldValue = (SelectedTool == DrawTools.Select);
				MoveButton.HoldValue = (SelectedTool == DrawTools.Move);
				RotateButton.HoldValue = (SelectedTool == DrawTools.Rotate);
				ScaleButton.HoldValue = (SelectedTool == DrawTools.Scale);
				DrawShapeButton.HoldValue = (SelectedTool == DrawTools.Shapes);
				ToolBar.SetCheck("Draw", SelectedTool == DrawTools.Draw, false);
				ToolBar.SetCheck("AddPoint", SelectedTool == DrawTools.AddPoint, false);
				ToolBar.SetCheck("DrawShape", SelectedTool == DrawTools.Shapes, false);
				ToolBar.SetCheck("Erase", SelectedTool == DrawTools.Erase, false);
				ToolBar.SetCheck("DrawLine", SelectedTool == DrawTools.Line, false);
				ToolBar.SetCheck("DrawShape", SelectedTool == DrawTools.Shapes, false);
				ToolBar.SetCheck("Trace", MyAnimatorTab.Movie.Trace, false);
				}

			ToolBar.RefreshToolbar();

			// A full toolbar resize runs only when the selected page's id changes. For example,
			// switching between two "Drawing" tabs skips it, while going from a Drawing tab to a
			// Script tab forces it. When no page is selected, TabId stays null.
			string TabId = null;
			if(MyTabs.SelectedIndex >= 0 && MyTabs.SelectedIndex < MyTabs.Count)
				TabId = MyTabs[MyTabs.SelectedIndex].Id;
			if(TabId != LastTab)
				{
				ToolBar.ForceResize();
				LastTab = TabId;
				}
			Rendering = true;
			}

		/// <summary>Add all of the script options to the toolbar under a new menu section.</summary>
		void AddScriptOptions()
			{
			/* Add options to the script editor toolbar menu */
			string[] Codes = Enum.GetNames(typeof(Scripts));
			// Every name in the Scripts enum is a candidate. Names listed in Movie40 or Movie30
			// would be dropped depending on Tools.IsVersion6, but both lists are empty, so Length
			// equals Codes.Length and every name is kept.
			int Length = Codes.Length;
			string[] Movie40 = { };
			string[] Movie30 = { };
			if (!Tools.IsVersion6)
				Length -= Movie40.Length;
			else
				Length -= Movie30.Length;
			LangText[] Values = new LangText[Length];

			/* Change to language codes */
			int c = 0;
			bool Good = true;
			for (int i = 0; i < Codes.Length; i++)
				{
				Good = true;
				if (!Tools.IsVersion6)
					for (int j = 0; j < Movie40.Length; j++)
						{
						if (Movie40[j] == Codes[i])
							{
							Good = false;
							break;
							}
						}
				else
					for (int j = 0; j < Movie30.Length; j++)
						{
						if (Movie30[j] == Codes[i])
							{
							Good = false;
							break;
							}
						}

				if (Good)
					{
					// Each kept name becomes a LangText keyed "~" plus the name; c counts the
					// slots filled so far.
					Values[c] = new LangText("~" + Codes[i]);
					c++;
					}
				}

			/* Sort list */
			bool UnSorted = false;
			LangText Temp;
			do
				{
				// Each pass swaps neighbours whose translated texts are out of order, ignoring
				// case, and passes repeat until one makes no swap. Entries are therefore added to
				// their submenus in alphabetical order of the current language.
				UnSorted = false;
				for (int i = 1; i < Values.Length - 1; i++)
					if (String.Compare(Values[i].Text, Values[i + 1].Text, true) > 0)
						{
						Temp = Values[i];
						Values[i] = Values[i + 1];
						Values[i + 1] = Temp;
						UnSorted = true;
						}

				} while (UnSorted);

			/* Add categories and add items onto toolbar */
			ToolBar.Add("~Movie", "ScriptOptionsMovie", null, new Drawable(Icons.Movie), "~ScriptOptions", new ShortcutKey(), new ShortcutKey(), false);
			ToolBar.Add("~Scene", "ScriptOptionsScene", null, new Drawable(Icons.Scenes), "~ScriptOptions", new ShortcutKey(), new ShortcutKey(), false);
			ToolBar.Add("~Timeline", "ScriptOptionsTimeline", null, new Drawable(Icons.Timeline), "~ScriptOptions", new ShortcutKey(), new ShortcutKey(), false);
			ToolBar.Add("~Player", "ScriptOptionsPlayer", null, new Drawable(Icons.Play), "~ScriptOptions", new ShortcutKey(), new ShortcutKey(), false);
			ToolBar.Add("~Timer", "ScriptOptionsTimer", null, new Drawable(Icons.Clock), "~ScriptOptions", new ShortcutKey(), new ShortcutKey(), false);
			// The Canvas category exists only on a debug PC. That matches the guards on its items
			// below and the Canvas object being registered only there.
			if (Tools.IsDebugPC)
				ToolBar.Add("~Canvas", "ScriptOptionsCanvas", null, new Drawable(Icons.Canvas), "~ScriptOptions", new ShortcutKey(), new ShortcutKey(), false);
			ToolBar.Add("~ImageSequence", "ScriptOptionsImageSequence", null, new Drawable(Icons.AnimatedGIF), "~ScriptOptions", new ShortcutKey(), new ShortcutKey(), false);
			ToolBar.Add("~ImageViewer", "ScriptOptionsImageViewer", null, new Drawable(Icons.ImageList), "~ScriptOptions", new ShortcutKey(), new ShortcutKey(), false);
			ToolBar.Add("~ImageGrid", "ScriptOptionsImageGrid", null, new Drawable(Icons.CropImageList), "~ScriptOptions", new ShortcutKey(), new ShortcutKey(), false);
			ToolBar.Add("~TextBox", "ScriptOptionsTextBox", null, new Drawable(Icons.TextBox), "~ScriptOptions", new ShortcutKey(), new ShortcutKey(), false);
			ToolBar.Add("~Input", "ScriptOptionsInput", null, new Drawable(Icons.Pencil), "~ScriptOptions", new ShortcutKey(), new ShortcutKey(), false);
			ToolBar.Add("~InputSlider", "ScriptOptionsInputSlider", null, new Drawable(Icons.HorizontalSlider), "~ScriptOptions", new ShortcutKey(), new ShortcutKey(), false);
			ToolBar.Add("~ToggleButton", "ScriptOptionsToggleButton", null, new Drawable(Icons.ToggleButton), "~ScriptOptions", new ShortcutKey(), new ShortcutKey(), false);
			ToolBar.Add("~Link", "ScriptOptionsLink", null, new Drawable(Icons.Link), "~ScriptOptions", new ShortcutKey(), new ShortcutKey(), false);
			ToolBar.Add("~Page", "ScriptOptionsPage", null, new Drawable(Icons.Page), "~ScriptOptions", new ShortcutKey(), new ShortcutKey(), false);
			ToolBar.Add("~Sound", "ScriptOptionsSound", null, new Drawable(Icons.Sound), "~ScriptOptions", new ShortcutKey(), new ShortcutKey(), false);
			ToolBar.Add("~Video", "ScriptOptionsVideo", null, new Drawable(Icons.Screen), "~ScriptOptions", new ShortcutKey(), new ShortcutKey(), false);
			ToolBar.Add("~Vimeo", "ScriptOptionsVimeo", null, new Drawable(Icons.Vimeo), "~ScriptOptions", new ShortcutKey(), new ShortcutKey(), false);
			ToolBar.Add("~YouTube", "ScriptOptionsYouTube", null, new Drawable(Icons.YouTube), "~ScriptOptions", new ShortcutKey(), new ShortcutKey(), false);
			ToolBar.Add("~XML","ScriptOptionsXML", null, new Drawable(Icons.XML), "~ScriptOptions", new ShortcutKey(), new ShortcutKey(), false);
			ToolBar.Add("~HTMLItem", "ScriptOptionsHTMLItem", null, new Drawable(Icons.HTMLItem), "~ScriptOptions", new ShortcutKey(), new ShortcutKey(), false);
			ToolBar.Add("Math", "ScriptOptionsMath", null, Drawable.None, "~ScriptOptions", new ShortcutKey(), new ShortcutKey(), false);
			ToolBar.Add("document", "ScriptOptionsdocument", null, Drawable.None, "~ScriptOptions", new ShortcutKey(), new ShortcutKey(), false);
			ToolBar.Add("navigator", "ScriptOptionsnavigator", null, Drawable.None, "~ScriptOptions", new ShortcutKey(), new ShortcutKey(), false);
			ToolBar.Add("~HelpJavascriptTitleGlobal", "ScriptOptionsGlobal", null, Drawable.None, "~ScriptOptions", new ShortcutKey(), new ShortcutKey(), false);

			// Each script name is routed into a category submenu by its "~" key, which serves as
			// both the display text key and the command id. The first group of names is
			// deliberately not added to any menu. A name with no case falls through to the default
			// and is logged, so a new Scripts member needs a case here to appear.
			for (int i = 1; i < Values.Length; i++)
				{
				string k = Values[i].Value;
				switch (k)
					{
					case "~OpenImageViewerIndex":
					case "~OpenImageViewerImage":
					case "~OpenImageSequenceIndex":
					case "~OpenImageSequenceImage":
					case "~GetSceneIndex":
					case "~GetSceneName":
						continue;

					case "~GotoAndPlay":
					case "~GotoAndStop":
					case "~Play":
					case "~Pause":
					case "~PlayClip":
					case "~PlayLoop":
					case "~Stop":
					case "~GetFrame":
					case "~SetFrame":
					case "~GetTime":
					case "~SetTime":
					case "~GetSpeed":
					case "~SetSpeed":
					case "~GetMovieWidth":
					case "~GetMovieHeight":
					case "~PlayThenLoop":
					case "~Resume":
						ToolBar.Add(Values[i].Value, Values[i].Value, null, Drawable.None, ".ScriptOptionsMovie", new ShortcutKey(), false);
						continue;
					case "~ItemDuplicate":
					case "~ItemDelete":
					case "~ItemMoveForward":
					case "~ItemMoveBackward":
					case "~ItemMoveToFront":
					case "~ItemMoveToBack":
						ToolBar.Add(Values[i].Value, Values[i].Value, null, Drawable.None, ".ScriptOptionsMovie", new ShortcutKey(), false);
						continue;

					case "~TimerStart":
					case "~TimerStop":
						ToolBar.Add(Values[i].Value, Values[i].Value, null, Drawable.None, ".ScriptOptionsTimer", new ShortcutKey(), false);
						continue;

					case "~TimelineGotoAndPlay":
					case "~TimelineGotoAndStop":
					case "~TimelinePlay":
					case "~TimelinePause":
					case "~TimelinePlayClip":
					case "~TimelinePlayLoop":
					case "~TimelineStop":
					case "~TimelineGetFrame":
					case "~TimelineSetFrame":
					case "~TimelineGetSpeed":
					case "~TimelineSetSpeed":
					case "~TimelineGetTime":
					case "~TimelineSetTime":
					case "~TimelineGetMovieWidth":
					case "~TimelineGetMovieHeight":
					case "~TimelinePlayThenLoop":
					case "~TimelineResume":
						ToolBar.Add(Values[i].Value, Values[i].Value, null, Drawable.None, ".ScriptOptionsTimeline", new ShortcutKey(), false);
						continue;

					case "~SceneGetNameAt":
					case "~GotoSceneIndex":
					case "~GotoSceneName":
					case "~GotoSceneIndexAndPlay":
					case "~GotoSceneNameAndPlay":
					case "~GotoSceneIndexAndStop":
					case "~GotoSceneNameAndStop":
					case "~SceneFirst":
					case "~SceneLast":
					case "~SceneNext":
					case "~ScenePrevious":
					case "~SceneGetLength":
					case "~SceneGetName":
					case "~SceneGetIndex":
						ToolBar.Add(Values[i].Value, Values[i].Value, null, Drawable.None, ".ScriptOptionsScene", new ShortcutKey(), false);
						continue;

					case "~ClosePage":
					case "~OpenPage":
					case "~PageExecute":
						ToolBar.Add(Values[i].Value, Values[i].Value, null, Drawable.None, ".ScriptOptionsPage", new ShortcutKey(), false);
						continue;

					case "~CloseVideo":
					case "~OpenVideo":
					case "~VideoPause":
					case "~VideoCanPlay":
					case "~VideoPlay":
					case "~VideoResume":
					case "~VideoStop":
					case "~VideoGetDuration":
					case "~VideoGetPosition":
					case "~VideoSetPosition":
					case "~VideoGetVolume":
					case "~VideoSetVolume":
						ToolBar.Add(Values[i].Value, Values[i].Value, null, Drawable.None, ".ScriptOptionsVideo", new ShortcutKey(), false);
						continue;

					case "~CloseVimeo":
					case "~OpenVimeo":
						ToolBar.Add(Values[i].Value, Values[i].Value, null, Drawable.None, ".ScriptOptionsVimeo", new ShortcutKey(), false);
						continue;

					case "~CloseYouTube":
					case "~OpenYouTube":
						ToolBar.Add(Values[i].Value, Values[i].Value, null, Drawable.None, ".ScriptOptionsYouTube", new ShortcutKey(), false);
						continue;

					case "~Debug":
					case "~Fullscreen":
					case "~FullscreenToggle":
					case "~GetAvailableWidth":
					case "~GetAvailableHeight":
					case "~GetLeft":
					case "~GetTop":
					case "~GetWidth":
					case "~GetHeight":
					case "~GetCookie":
					case "~SetCookie":
					case "~GetEMail":
					case "~GetUrl":
					case "~GetQueryString":
					case "~SubmitGetUrl":
					case "~SubmitPostUrl":
					case "~GetTopUrl":
					case "~GetNewUrl":
					case "~GetFrameUrl":
					case "~RemoveCookie":
					case "~IsMovieTop":
					case "~IsCyratro":
					case "~IsMobile":
					case "~CanAutoPlay":
					case "~ScrollBy":
					case "~ScrollTo":
					case "~GetElement":
						ToolBar.Add(Values[i].Value, Values[i].Value, null, Drawable.None, ".ScriptOptionsPlayer", new ShortcutKey(), false);
						continue;

					case "~ImageSequenceAddUrl":
					case "~ImageSequenceRemoveUrl":
					case "~ImageSequenceFirst":
					case "~ImageSequenceLast":
					case "~ImageSequenceNext":
					case "~ImageSequencePrevious":
					case "~ImageSequencePlay":
					case "~ImageSequenceStop":
					case "~ImageSequenceSetIndex":
					case "~ImageSequenceSetImage":
					case "~ImageSequenceGetIndex":
					case "~ImageSequenceGetImage":
					case "~ImageSequenceGetSpeed":
					case "~ImageSequenceSetSpeed":
						ToolBar.Add(Values[i].Value, Values[i].Value, null, Drawable.None, ".ScriptOptionsImageSequence", new ShortcutKey(), false);
						continue;

					case "~ImageViewerAddUrl":
					case "~ImageViewerRemoveUrl":
					case "~ImageViewerFirst":
					case "~ImageViewerLast":
					case "~ImageViewerNext":
					case "~ImageViewerPrevious":
					case "~ImageViewerPlay":
					case "~ImageViewerStop":
					case "~ImageViewerGetIndex":
					case "~ImageViewerGetImage":
					case "~ImageViewerSetIndex":
					case "~ImageViewerSetImage":
						ToolBar.Add(Values[i].Value, Values[i].Value, null, Drawable.None, ".ScriptOptionsImageViewer", new ShortcutKey(), false);
						continue;

					case "~ImageGridScrollBy":
					case "~ImageGridScrollTo":
						ToolBar.Add(Values[i].Value, Values[i].Value, null, Drawable.None, ".ScriptOptionsImageGrid", new ShortcutKey(), false);
						continue;

					case "~InputFocus":
					case "~InputGet":
					case "~InputSet":
						ToolBar.Add(Values[i].Value, Values[i].Value, null, Drawable.None, ".ScriptOptionsInput", new ShortcutKey(), false);
						continue;

					case "~InputGetChecked":
					case "~InputSetChecked":
						ToolBar.Add(Values[i].Value, Values[i].Value, null, Drawable.None, ".ScriptOptionsInput", new ShortcutKey(), false);
						continue;

					// Slider functions are added only when Tools.IsVersion6 is true; on other
					// versions they are skipped silently.
					case "~SliderGet":
					case "~SliderSet":
						if (Tools.IsVersion6)
							ToolBar.Add(Values[i].Value, Values[i].Value, null, Drawable.None, ".ScriptOptionsInputSlider", new ShortcutKey(), false);
						continue;

					case "~LinkGet":
					case "~LinkSet":
						ToolBar.Add(Values[i].Value, Values[i].Value, null, Drawable.None, ".ScriptOptionsLink", new ShortcutKey(), false);
						continue;

					case "~LinkGetFontSize":
					case "~LinkSetFontSize":
						ToolBar.Add(Values[i].Value, Values[i].Value, null, Drawable.None, ".ScriptOptionsLink", new ShortcutKey(), false);
						continue;

					case "~TextBoxGet":
					case "~TextBoxSet":
						ToolBar.Add(Values[i].Value, Values[i].Value, null, Drawable.None, ".ScriptOptionsTextBox", new ShortcutKey(), false);
						continue;

					case "~TextBoxGetFontSize":
					case "~TextBoxSetFontSize":
						ToolBar.Add(Values[i].Value, Values[i].Value, null, Drawable.None, ".ScriptOptionsTextBox", new ShortcutKey(), false);
						continue;

					case "~HTMLGet":
					case "~HTMLSet":
					case "~HTMLGetColor":
					case "~HTMLSetColor":
					case "~HTMLGetFontColor":
					case "~HTMLSetFontColor":
						ToolBar.Add(Values[i].Value, Values[i].Value, null, Drawable.None, ".ScriptOptionsHTMLItem", new ShortcutKey(), false);
						continue;

					case "~OpenXML":
					case "~OpenXMLUrl":
					case "~OpenXMLMethodUrl":
						ToolBar.Add(Values[i].Value, Values[i].Value, null, Drawable.None, ".ScriptOptionsXML", new ShortcutKey(), false);
						continue;

					case "~CloseSound":
					case "~OpenSound":
					case "~SoundPause":
					case "~SoundPlay":
					case "~SoundResume":
					case "~SoundStop":
					case "~SoundGetDuration":
					case "~SoundGetPosition":
					case "~SoundSetPosition":
					case "~SoundGetVolume":
					case "~SoundSetVolume":
						ToolBar.Add(Values[i].Value, Values[i].Value, null, Drawable.None, ".ScriptOptionsSound", new ShortcutKey(), false);
						continue;

					case "~ToggleButtonPress":
					case "~ToggleButtonRelease":
					case "~ToggleButtonToggle":
					case "~ToggleButtonPressed":
						ToolBar.Add(Values[i].Value, Values[i].Value, null, Drawable.None, ".ScriptOptionsToggleButton", new ShortcutKey(), false);
						continue;

					case "~CanvasGet2DContext":
						// The Canvas submenu exists only on a debug machine.
						if (Tools.IsDebugPC)
							ToolBar.Add(Values[i].Value, Values[i].Value, null, Drawable.None, ".ScriptOptionsCanvas", new ShortcutKey(), false);
						continue;
					// Canvas members drop the leading "~" for their display text, so the menu
					// shows the raw name such as "fillRect" untranslated, while the id keeps the
					// "~" key.
					case "~fillStyle":
					case "~strokeStyle":
					case "~lineWidth":
					case "~fillRect":
					case "~stokeRect":
					case "~clearRect":
					case "~beginPath":
					case "~closePath":
					case "~moveTo":
					case "~lineTo":
					case "~fill":
					case "~stroke":
					case "~scale":
					case "~rotate":
					case "~translate":
					case "~transform":
					case "~setTranslate":
					case "~font":
					case "~isPointInPath":
					case "~quadraticCurveTo":
					case "~bezierCurveTo":
					case "~arc":
					case "~arcTo":
						if (Tools.IsDebugPC)
							ToolBar.Add(Values[i].Value.Substring(1), Values[i].Value, null, Drawable.None, ".ScriptOptionsCanvas", new ShortcutKey(), false);
						continue;

					default:
						Console.WriteLine("Missing function: " + k);
						break;
					}
				}

			// Math, document, navigator and global entries are literal code snippets with no
			// translation key; the snippet itself is both the text and the id. Each list is sorted
			// with Tools.Sort before being added under its submenu.
			string[] MathOptions = { "Math.abs(Value)", "Math.acos(Value)", "Math.asin(Value)", "Math.atan(Value)", "Math.atan2(Value)", "Math.ceil(Value)", "Math.cos(Value)", "Math.exp(Value)", "Math.floor(Value)", "Math.log(Value)", "Math.tan(Value)", "Math.sqrt(Value)", "Math.sin(Value)", "Math.round(Value)", "Math.random()", "Math.pow(Value1,Value2)", "Math.min(Value1,Value2,...)", "Math.max(Value1,Value2,...)", "Math.E", "Math.LN10", "Math.LN2", "Math.LOG2E", "Math.LOG10E", "Math.PI", "Math.SQRT1_2", "Math.SQRT2" };
			MathOptions = Tools.Sort(MathOptions);
			for (int i = 0; i < MathOptions.Length; i++)
				ToolBar.Add(MathOptions[i], MathOptions[i], null, Drawable.None, ".ScriptOptionsMath", new ShortcutKey(), false);

			string[] documentOptions = { "document.location", "document.title", "document.body" };
			documentOptions = Tools.Sort(documentOptions);
			for (int i = 0; i < documentOptions.Length; i++)
				ToolBar.Add(documentOptions[i], documentOptions[i], null, Drawable.None, ".ScriptOptionsdocument", new ShortcutKey(), false);

			string[] navigatorOptions = { "navigator.userAgent", "navigator.appName", "navigator.appVersion" };
			navigatorOptions = Tools.Sort(navigatorOptions);
			for (int i = 0; i < navigatorOptions.Length; i++)
				ToolBar.Add(navigatorOptions[i], navigatorOptions[i], null, Drawable.None, ".ScriptOptionsnavigator", new ShortcutKey(), false);

			string[] GlobalOptions = { "alert(\"Message\")", "confirm(\"Message\")", "prompt(\"Message\",\"Value\")", "Nan", "Infinity", "undefined", "Null", "parseInt(Value)", "parseFloat(Value)", "isNaN(Value)", "isFinite(Value)", "encodeURI(\"Value\")", "decodeURI(\"Value\")", "encodeURIComponent(\"Value\")", "decodeURIComponent(\"Value\")", "escape(\"Value\")", "unescape(\"Value\")" };
			GlobalOptions = Tools.Sort(GlobalOptions);
			for (int i = 0; i < GlobalOptions.Length; i++)
				ToolBar.Add(GlobalOptions[i], GlobalOptions[i], null, Drawable.None, ".ScriptOptionsGlobal", new ShortcutKey(), false);
			}

		/// <summary>Import a file.</summary>
		public void Import(string[] FileNames)
			{
			/* Supported: .hani, .jpg, .gif, .bmp, .png, .jpeg, .tif, .tiff, .wmf, .hdrw, .svg, .wav, .mp3, .ogg, .cur, .ani, .js, .css, .xml*/
			bool AllGood;
			CSSFile TempCSS = null;
			object Imported = null;
			string Filename = null;
			string Ext = null;

			for (int i = 0; i < FileNames.Length; i++)
				{
				try
					{
					
					// Each file is imported under its name without extension. A name already in
					// the library triggers a Yes/No prompt, and answering No skips that file.
					// .hani files are exempt from the prompt because they merge a whole library
					// through LoadLibrary. Every file has its own try block, so one failure shows
					// an error and the loop moves on to the next file.
					AllGood = true;
					Ext = Tools.StringToLower(Path.GetExtension(FileNames[i]));
					Filename = Path.GetFileNameWithoutExtension(FileNames[i]);
					if (MyAnimatorTab.Movie.Library.Contains(Filename) && Ext != ".hani")
						{
						if (MessageForm.Show(this, Lang.Get("ErrorFileExists", Filename), Lang.Get("Import"), Icons.Import, MessageBoxButtons.YesNo) != DialogResult.Yes)
							AllGood = false;
						}
					if (AllGood)
						switch (Ext)
							{
							// A file with no extension is reported by throwing its file name,
							// which the catch below shows after the ErrorFile text.
							case "":
								/* Users don't know about file ext? */
								throw new Exception(Path.GetFileName(FileNames[i]));

							/* Audio */
							case ".wav":
							case ".mp3":
								// A WAV file is first converted to an MP3 at a fixed temporary
								// path, Temp.mp3, and that MP3's bytes are what the library
								// stores. The original path is still passed as the source. For
								// example, "beep.wav" becomes library item "beep" holding MP3
								// data. The conversion's error text in LocalError is not read.
								string OldName = FileNames[i];
								if (Tools.StringToLower(OldName).EndsWith(".wav"))
									{
									/* Change WAV to MP3 */
									OldName = SystemInformation.TempFolder + Path.DirectorySeparatorChar + "Temp.mp3";
									string LocalError = null;
									FFMPEG.WavToMp3(FileNames[i], OldName, ref LocalError);
									}
								SoundItem TempObject1 = MyAnimatorTab.Movie.Library.AddSound(Filename, HCIO.LoadBytes(OldName), FileNames[i]);
								// New items go into the library folder currently open in the
								// current tab.
								TempObject1.Folder = MyTabs.CurrentControl.CurrentFolderName;
								Imported = TempObject1;
								break;

							case ".ogg":
								OggItem TempObject2 = MyAnimatorTab.Movie.Library.AddOgg(Filename, HCIO.LoadBytes(FileNames[i]), FileNames[i]);
								TempObject2.Folder = MyTabs.CurrentControl.CurrentFolderName;
								Imported = TempObject2;
								break;

							/* Image */
							case ".jpg":
							case ".bmp":
							case ".png":
							case ".jpeg":
							case ".tif":
							case ".tiff":
							case ".wmf":
								HCImage TempImage = null;
								try
									{
									// Any failure to decode the image is replaced by the
									// translated ErrorInvalidImage message, so the user sees that
									// text rather than the decoder's error.
									TempImage = new HCImage(FileNames[i]);
									}
								catch
									{
									throw new Exception(Lang.Get("ErrorInvalidImage"));
									}

								BitmapItem TempObject4 = MyAnimatorTab.Movie.Library.AddImage(Filename, TempImage, FileNames[i]);
								TempObject4.Folder = MyTabs.CurrentControl.CurrentFolderName;
								Imported = TempObject4;
								break;

							case ".gif":
								// GIFs are stored as raw bytes rather than decoded like the other
								// image types above, so the file's data goes into the library
								// unchanged.
								byte[] NewData = HCIO.LoadBytes(FileNames[i]);
								GIFItem TempObject5 = MyAnimatorTab.Movie.Library.AddGIF(Filename, NewData, FileNames[i]);
								TempObject5.Folder = MyTabs.CurrentControl.CurrentFolderName;
								Imported = TempObject5;
								break;

							case ".cur":
							case ".ani":
								byte[] CursorData = HCIO.LoadBytes(FileNames[i]);
								CursorItem TempObject6 = MyAnimatorTab.Movie.Library.AddCursor(Filename, CursorData, FileNames[i]);
								TempObject6.Folder = MyTabs.CurrentControl.CurrentFolderName;
								Imported = TempObject6;
								break;

							/* Drawing */
							case ".svg":
							case ".hdrw":
								/* Check quality vs size */
							    int Quality = 100;
								if (Ext == ".svg")
								    {
								    ImportQualityForm FormQuality = ImportQualityForm.Create(MyAnimatorTab.Movie);
								    if (FormQuality.ShowDialog(this) != DialogResult.OK)
									    return;
								    Quality = FormQuality.NewQuality;
								    }
							    DrawingData NewTrace = new DrawingData(FileNames[i], Quality);
								Drawing TempObject7 = MyAnimatorTab.Movie.Library.AddDrawing(NewTrace, Filename);
								((Shapes)TempObject7).Folder = MyTabs.CurrentControl.CurrentFolderName;
								Imported = TempObject7;
								break;

							/* Scripts */
							case ".js":
								ScriptFile TempObject8 = MyAnimatorTab.Movie.Library.AddScriptFile(Filename, HCIO.Load(FileNames[i]), LinkFileTypes.Development, FileNames[i]);
								TempObject8.Folder = MyTabs.CurrentControl.CurrentFolderName;
								Imported = TempObject8;
								break;

							case ".css":
								TempCSS = MyAnimatorTab.Movie.Library.AddCSSFile(Filename, HCIO.Load(FileNames[i]), LinkFileTypes.Development, FileNames[i]);
								TempCSS.Folder = MyTabs.CurrentControl.CurrentFolderName;
								Imported = TempCSS;
								break;

							case ".xml":
								// XML files are added as linked files, while scripts and style
								// sheets above are added as development files.
								MyAnimatorTab.Movie.Library.AddXMLFile(Filename, HCIO.Load(FileNames[i]), LinkOnlyFileTypes.Linked, FileNames[i]).Folder = MyTabs.CurrentControl.CurrentFolderName;
								Imported = TempCSS;
								break;

							/* Libraries */
							case ".hani":
								// A .hani library is merged into the movie's library; it does not
								// become the selected imported item.
								MyAnimatorTab.LoadLibrary(FileNames[i]);
								break;

							/* Error */
							default:
								// Extensions not listed here are skipped without a message.
								break;
							}
					}
				catch (Exception e)
					{
					MessageForm.Show(this, Lang.Get("ErrorFile") + "\r\n\r\n" + e.Message, Lang.Get("Import"), Icons.Import, MessageBoxButtons.OK);
					}
				} //End of all files

			/* Library folder changed */
			Rendering = false;
			// After all files, the library is announced as changed. If neither the movie tab nor a
			// timeline tab is current, the movie tab is shown so the library is visible. Imported
			// and Filename hold the last file handled, so with several files only the last one is
			// selected.
			GlobalChange.ChangeItem("Library");

			/* Always show a file fab */
			bool IsAnimationTab2 = MyTabs.CurrentControl is AnimatorTab;
			bool IsTimelineTab = MyTabs.CurrentControl is TimelineTab;
			if (!IsAnimationTab2 && !IsTimelineTab)
				ShowMovieTab();
			if (Imported != null)
				MyTabs.CurrentControl.SelectLibrary(Imported, true);
			MyTabs.CurrentControl.SetProperty(Imported, Filename);

			// The movie is marked unsaved after every import, even when every file was skipped.
			LocalChange.Saved = false;
			Rendering = true;
			}

		/// <summary>Import was pressed.</summary>
		void Import()
			{
			/* Select file to open */
			OpenFileDialog FileDialog = new OpenFileDialog();
			// The dialog opens in the folder of the last import. The existence test sits in a try
			// so a malformed stored path just leaves the default folder.
			string StartDir = SoftwareSettings.GetString("LastImportDir");
			try
				{
				if (Directory.Exists(StartDir))
					FileDialog.InitialDirectory = StartDir;
				}
			catch
				{
				/* Invalid directory error */
				}
			// The filter string is a series of label|patterns pairs. The first pair lists every
			// importable type, and the others narrow the list to one kind.
			FileDialog.Filter = Lang.Get("Import") + "|*.hani;*.jpg;*.gif;*.bmp;*.png;*.jpeg;*.tif;*.tiff;*.wmf;*.hdrw;*.svg;*.js;*.css;*.xml;*.wav;*.mp3;*.ogg;*.cur;|" + Lang.Get("Library") + "|*.hani;|" + Lang.Get("Image") + "|*.jpg;*.gif;*.bmp;*.png;*.jpeg;|" + Lang.Get("Sound") + "|*.wav;*.mp3;*.ogg;|" + Lang.Get("Drawing") + "|*.hdrw;*.svg;|" + Lang.Get("ScriptFile") + "|*.js;|" + Lang.Get("CSSFile") + "|*.css;|" + Lang.Get("XMLFile") + "|*.xml;|" + Lang.Get("Cursor") + "|*.cur;";
			FileDialog.Multiselect = true;

			/* Save data */
			if (DialogResult.OK == FileDialog.ShowDialog(this) && FileDialog.FileNames.Length > 0)
				{
				// The folder of the first selected file is remembered for the next import dialog.
				SoftwareSettings.SetString("LastImportDir", Path.GetDirectoryName(FileDialog.FileNames[0]));
				SoftwareSettings.Save();
				Import(FileDialog.FileNames);
				}
			}

		/// <summary>Open a code editor tab for a script, style, text, HTML or XML event.</summary>
		void MyProperties_OnScriptEdit(object NewOwner, string NewOwnerName, string NewEvent, TextBoxParseTypes ParseType)
			{
			// Editor pages are looked up by title and id together, with the owner's name as the
			// title and the editor kind as the id. An open editor is reused and switched to the
			// new event. For example, opening a second event of "Button1" reselects the existing
			// "Script" page titled Button1. The same owner can therefore have one Script, CSS,
			// TXT, HTML and XML page at once.
			Rendering = false;
			if (ParseType == TextBoxParseTypes.Script)
				{
				int Found = MyTabs.FindTitle(new LangText(NewOwnerName), "Script");
				if (Found != -1)
					{
					MyTabs.SelectedIndex = Found;
					// The type test guards the cast in case the page found has a different control
					// than the id suggests.
					if (MyTabs.CurrentControl is ScriptTab)
						((ScriptTab)MyTabs.CurrentControl).SetEvent(NewOwner, NewOwnerName, NewEvent);
					}
				else
					{
					ScriptTab Editor = new ScriptTab();
					Editor.SetEvent(NewOwner, NewOwnerName, NewEvent);
					MyTabs.AddPage(new LangText(NewOwnerName), "Script", new Drawable(Icons.Script), true, Editor);
					MyTabs.Show(Editor);
					}
				}
			else if (ParseType == TextBoxParseTypes.CSS)
				{
				int Found = MyTabs.FindTitle(new LangText(NewOwnerName), "CSS");
				if (Found != -1)
					{
					MyTabs.SelectedIndex = Found;
					if (MyTabs.CurrentControl is CSSTab)
						((CSSTab)MyTabs.CurrentControl).SetEvent(NewOwner, NewOwnerName, NewEvent);
					}
				else
					{
					CSSTab Editor = new CSSTab();
					Editor.SetEvent(NewOwner, NewOwnerName, NewEvent);
					MyTabs.AddPage(new LangText(NewOwnerName), "CSS", new Drawable(Icons.CSS), true, Editor);
					MyTabs.Show(Editor);
					}
				}
			else if (ParseType == TextBoxParseTypes.Text)
				{
				int Found = MyTabs.FindTitle(new LangText(NewOwnerName), "TXT");
				if (Found != -1)
					{
					MyTabs.SelectedIndex = Found;
					if (MyTabs.CurrentControl is TXTTab)
						((TXTTab)MyTabs.CurrentControl).SetEvent(NewOwner, NewOwnerName, NewEvent);
					}
				else
					{
					TXTTab Editor = new TXTTab();
					Editor.SetEvent(NewOwner, NewOwnerName, NewEvent);
					MyTabs.AddPage(new LangText(NewOwnerName), "TXT", new Drawable(Icons.Text), true, Editor);
					MyTabs.Show(Editor);
					}
				}
			else if (ParseType == TextBoxParseTypes.HTML)
				{
				int Found = MyTabs.FindTitle(new LangText(NewOwnerName), "HTML");
				if (Found != -1)
					{
					MyTabs.SelectedIndex = Found;
					if (MyTabs.CurrentControl is HTMLTab)
						((HTMLTab)MyTabs.CurrentControl).SetEvent(NewOwner, NewOwnerName, NewEvent);
					}
				else
					{
					HTMLTab Editor = new HTMLTab();
					Editor.SetEvent(NewOwner, NewOwnerName, NewEvent);
					MyTabs.AddPage(new LangText(NewOwnerName), "HTML", new Drawable(Icons.HTMLItem), true, Editor);
					MyTabs.Show(Editor);
					}
				}
			else if (ParseType == TextBoxParseTypes.XML)
				{
				int Found = MyTabs.FindTitle(new LangText(NewOwnerName), "XML");
				if (Found != -1)
					{
					MyTabs.SelectedIndex = Found;
					if (MyTabs.CurrentControl is XMLTab)
						((XMLTab)MyTabs.CurrentControl).SetEvent(NewOwner, NewOwnerName, NewEvent);
					}
				else
					{
					XMLTab Editor = new XMLTab();
					Editor.SetEvent(NewOwner, NewOwnerName, NewEvent);
					MyTabs.AddPage(new LangText(NewOwnerName), "XML", new Drawable(Icons.XML), true, Editor);
					MyTabs.Show(Editor);
					}
				}
			// After any branch the tab strip is refreshed and the toolbar recomputed, because the
			// current tab may have changed.
			MyTabs.Refresh();
			UpdateToolbar();
			MyTabs.Invalidate();
			Rendering = true;
			}

		/// <summary>Program an object tab.</summary>
		void ShowTimelineTab(Timeline D)
			{
			// A timeline tab's title is the timeline's library name. Library_OnRename keeps titles
			// in step with renames, so this lookup still finds an open tab after its timeline is
			// renamed.
			Rendering = false;
			int Show2 = MyTabs.FindTitle(new LangText(MyAnimatorTab.Movie.Library.GetName(D)), "Timeline");
			if (Show2 == -1)
				{
				// New timeline tabs are wired to the same handlers as the movie tab, so script,
				// custom-value and import requests from inside a timeline open tabs and dialogs
				// the same way. SetTimeline receives the main movie as well.
				TimelineTab NewTab = new TimelineTab();
				NewTab.OnImport += MyTimelineTab_OnImport;
				NewTab.OnScriptEdit += MyProperties_OnScriptEdit;
				NewTab.OnCustomChoice += MyProperties_OnCustomChoice;
				NewTab.OnCustomEdit += MyProperties_OnCustomEdit;
				NewTab.SetTimeline(D, (Movie)MyAnimatorTab.Movie);

				MyTabs.AddPage(new LangText(MyAnimatorTab.Movie.Library.GetName(D)), "Timeline", new Drawable(Icons.Timeline), true, NewTab);
				MyTabs.Show(NewTab);
				MyTabs.Refresh();
				}
			else
				MyTabs.SelectedIndex = Show2;
			MyTabs.Invalidate();
			UpdateToolbar();
			Rendering = true;
			}

		/// <summary>Property edit from tab.</summary>
		object MyProperties_OnCustomEdit(object Value)
			{
			// The return value is the edited value: callers receive either the object passed in or
			// a replacement. Tabs and dialogs are opened by the value's runtime type, and a value
			// of any other type is returned unchanged.
			if(Value is Timeline)
				ShowTimelineTab((Timeline)Value);
			
			else if (Value is Loader)
				{
				Tools.Track(Tools.PlatformCode + "Loader");
				Rendering = false;
				// The loader editor is a single shared tab. SetLoader loads it with the chosen
				// loader and the movie's background colour on every call.
				if (MyLoaderTab == null)
				    MyLoaderTab = new LoaderTab();
				MyLoaderTab.SetLoader((Movie)MyAnimatorTab.Movie, (Loader)Value, MyAnimatorTab.Movie.BackColor);
				
				int Show = MyTabs.FindIndex("Loader");
				if (Show == -1)
					{
					MyTabs.AddPage(new LangText("~Loader"), "Loader", new Drawable(Icons.Progress), true, MyLoaderTab);
					Show = MyTabs.FindIndex("Loader");
					MyTabs.Refresh();
					}
				MyTabs.SelectedIndex = Show;
				UpdateToolbar();
				MyTabs.Invalidate();
				Rendering = true;
				}
			else if (Value is BitmapItem)
				{
				Rendering = false;
				BitmapItem Temp = (BitmapItem)Value;
				// Image editors are keyed by the bitmap's library name under the id "Image", so
				// each bitmap gets at most one editor tab.
				int Show = MyTabs.FindTitle(new LangText(MyAnimatorTab.Movie.Library.GetName(Temp)), "Image");

				if (Show == -1)
					{
					ImageTab TabPage = new ImageTab();
					// The image tab reports tool changes so UpdateToolbar can move the held button
					// to the new tool.
					TabPage.OnImageToolChanged += MyImageTab_OnImageToolChanged;
					TabPage.SetImage((Movie)MyAnimatorTab.Movie, Temp);
					
					MyTabs.AddPage(new LangText(MyAnimatorTab.Movie.Library.GetName(Temp)), "Image", new Drawable(Icons.Photo), true, TabPage);
					MyTabs.Show(TabPage);
					MyTabs.Refresh();
					}
				else
					MyTabs.SelectedIndex = Show;

				MyTabs.Invalidate();
				UpdateToolbar();
				Rendering = true;
				}
			else if (Value is ImageList)
				{
				// Image and option lists are edited in a modal dialog. The list from FinalList is
				// returned only after OK and only when it is a different object; otherwise the
				// original Value comes back.
				ImageList CurrentList = (ImageList)Value;
				ImageListForm NewForm2 = ImageListForm.Create(MyAnimatorTab.Movie.Library, CurrentList);
				DialogResult Status = NewForm2.ShowDialog(this);
				ImageList ToChange = CurrentList;
				if (Status == DialogResult.OK)
					ToChange = NewForm2.FinalList;
			
				if (ToChange != CurrentList)
					return ToChange;
				}
			else if (Value is OptionList)
				{
				OptionList CurrentList = (OptionList)Value;
				OptionListForm NewForm2 = OptionListForm.Create(MyAnimatorTab.Movie.Library, CurrentList);
				DialogResult Status = NewForm2.ShowDialog(this);
				OptionList ToChange = CurrentList;
				if (Status == DialogResult.OK)
					ToChange = NewForm2.FinalList;

				if (ToChange != CurrentList)
					return ToChange;
				}
			else if (Value is SoundItem)
				{
				// The sound dialog opens only for embedded sounds; linked sounds are not opened.
				if (!((SoundItem)Value).IsLink)
					SoundForm.Create((SoundItem)Value).ShowDialog(this);
				}
			else if (Value is Drawing)
				{
				Rendering = false;
				Drawing TempDrawing = (Drawing)Value;
				int Show = MyTabs.FindTitle(new LangText(MyAnimatorTab.Movie.Library.GetName(TempDrawing)), "Drawing");

				if (Show == -1)
					{
					DrawingTab TabPage = new DrawingTab();
					TabPage.OnDrawToolChanged += MyDrawingTab_OnDrawToolChanged;
					TabPage.SetDrawing(TempDrawing, MyAnimatorTab.Movie);
					
					MyTabs.AddPage(new LangText(MyAnimatorTab.Movie.Library.GetName(TempDrawing)), "Drawing", new Drawable(Icons.Drawing), true, TabPage);
					MyTabs.Show(TabPage);
					MyTabs.Refresh();
					}
				else
					MyTabs.SelectedIndex = Show;

				MyTabs.Invalidate();
				UpdateToolbar();
				Rendering = true;
				}
			else if (Value is ImageSequence)
				{
				// For sequences, viewers and grids the edited list is written straight back into
				// the object, and the object itself is returned.
				ImageList CurrentList = ((ImageSequence)Value).ImageList;
				ImageListForm NewForm2 = ImageListForm.Create(MyAnimatorTab.Movie.Library, CurrentList);
				DialogResult Status = NewForm2.ShowDialog(this);
				ImageList ToChange = CurrentList;
				if (Status == DialogResult.OK)
					ToChange = NewForm2.FinalList;

				if (ToChange != CurrentList)
					((ImageSequence)Value).ImageList = ToChange;
				}
			else if (Value is ImageViewer)
				{
				ImageList CurrentList = ((ImageViewer)Value).ImageList;
				ImageListForm NewForm2 = ImageListForm.Create(MyAnimatorTab.Movie.Library, CurrentList);
				DialogResult Status = NewForm2.ShowDialog(this);
				ImageList ToChange = CurrentList;
				if (Status == DialogResult.OK)
					ToChange = NewForm2.FinalList;

				if (ToChange != CurrentList)
					((ImageViewer)Value).ImageList = ToChange;
				}
			else if (Value is ImageGrid)
				{
				ImageList CurrentList = ((ImageGrid)Value).ImageList;
				ImageListForm NewForm2 = ImageListForm.Create(MyAnimatorTab.Movie.Library, CurrentList);
				DialogResult Status = NewForm2.ShowDialog(this);
				ImageList ToChange = CurrentList;
				if (Status == DialogResult.OK)
					ToChange = NewForm2.FinalList;

				if (ToChange != CurrentList)
					((ImageGrid)Value).ImageList = ToChange;
				}
			return Value;
			}

		/// <summary>Draw tool changed.</summary>
		void MyImageTab_OnImageToolChanged(object Value)
			{
			UpdateToolbar();
			}

		/// <summary>Draw tool changed.</summary>
		void MyDrawingTab_OnDrawToolChanged(object Value)
			{
			UpdateToolbar();
			}

		/// <summary>Import image event from tab.</summary>
		void MyTimelineTab_OnImport(object Value)
			{
			Import();
			}

		/// <summary>Custom choice list from tab.</summary>
		string[] MyProperties_OnCustomChoice(string Value1)
			{
			// The list holds the library names whose items match the requested kind, after a first
			// slot that is left null. For example, with a library of Logo (bitmap), Beep (sound)
			// and Photo (bitmap), "#LibraryImage" returns [null, "Logo", "Photo"]. An unknown kind
			// returns just [null].
			Library I = MyAnimatorTab.Movie.Library;
			List<string> Values = new List<string>();

			for (int i = 0; i < I.Count; i++)
				switch (Value1)
					{
					case "#LibraryImage":
						// I[i] gives the name at position i, and I[name] gives the item, whose
						// type is then tested.
						if (I[I[i]] is BitmapItem)
							Values.Add(I[i]);
						break;

					case "#LibraryCursor":
						if (I[I[i]] is CursorItem)
							Values.Add(I[i]);
						break;

					case "#LibraryOgg":
						if (I[I[i]] is OggItem)
							Values.Add(I[i]);
						break;
					}

			string[] JustID = new string[1 + Values.Count];
			for (int i = 0; i < Values.Count; i++)
				JustID[i + 1] = Values[i];
			return JustID;
			}

		/// <summary>Move the form out of view when the namespace check fails.</summary>
		protected override void OnBaseMouseMove(HCMouseEvent e)
			{
			// When Tools.Namespace is false, every mouse move puts the form far above the screen.
			// For example, with a height of 600 the top becomes -1800.
			if (!Tools.Namespace)
				Top = -Height * 3;
			base.OnBaseMouseMove(e);
			}

		/// <summary>Show a tab by name.</summary>
		public override void ShowTab(string Name, object Data)
			{
			// Lets other code open a tab by name. Data carries the language id, the search query
			// or the help keywords, depending on the name. Any other name does nothing.
			if (Name == "Language")
				{
				/* Language */
				Tools.Track(Tools.PlatformCode + "Language");
				Rendering = false;
				if (MyLanguageTab == null)
					MyLanguageTab = new LanguageTab();
				int i = MyTabs.FindIndex("Language");
				if (i == -1)
					{
					MyTabs.AddPage(new LangText("~Language"), "Language", new Drawable(Icons.Globe), true, MyLanguageTab);
					i = MyTabs.FindIndex("Language");
					MyTabs.Refresh();
					}
				MyTabs.SelectedIndex = i;
				UpdateToolbar();
				MyTabs.Invalidate();
				// The language editor is selected and the toolbar updated before SetID loads the
				// requested language id into it.
				MyLanguageTab.SetID((string)Data);
				Rendering = true;
				}
			else if (Name == "Movie")
				{
				ShowMovieTab();
				}
			else if (Name == "Search")
				{
				ShowSearchTab((string)Data);
				}
			else if (Name == "Help")
				{
				OnToolBarSelect(MyStartTab, "Help");
				MyHelpTab.Search((string)Data);
				}
			}

		/// <summary>Activate a button from the Toolbar.</summary>
		protected override void OnToolBarSelect(object Value1, string NewId)
			{
			// Before any command runs, the save manager's Move is called and the focused control
			// gets RunBlur. Every command runs inside one try block; an exception is only sent to
			// error tracking with the command id, and no message is shown to the user.
			MySaveManager.Move();
			if (Tools.ActiveControl != null)
				Tools.ActiveControl.RunBlur();
			try
				{
				int i;
				switch (NewId)
					{
					case "LanguageEditor":
						/* Language */
						Tools.Track(Tools.PlatformCode + "Language");
						Rendering = false;
						if (MyLanguageTab == null)
							MyLanguageTab = new LanguageTab();
						i = MyTabs.FindIndex("Language");
						if (i == -1)
							{
							MyTabs.AddPage(new LangText("~Language"), "Language", new Drawable(Icons.Globe), true, MyLanguageTab);
							i = MyTabs.FindIndex("Language");
							MyTabs.Refresh();
							}
						MyTabs.SelectedIndex = i;
						UpdateToolbar();
						MyTabs.Invalidate();
						Rendering = true;
						break;

					case "Import":
						Import();
						break;

					case "About":
						// After the About dialog the form is repainted and its title rebuilt,
						// because UpdateTitle's suffix reads Keyboard.F5.
						SpriteCache.Create(true).ShowDialog(this);
						AddInvalidate();
						Refresh();
						UpdateTitle();
						break;

					case "Update":
						QuataRex.Forms.Update.Create(true).ShowDialog(this);
						break;

					case "Help":
						Tools.Track(Tools.PlatformCode + "Help");
						Rendering = false;
						if (MyHelpTab == null)
							{
							// The help tab is built once, from help XML and image resource names
							// formed from the software name. Its search events are routed to the
							// toolbar's search box.
							MyHelpTab = new HelpTab(this, "Cyratro." + SoftwareSettings.SoftwareName + ".Help.xml", "Cyratro." + SoftwareSettings.SoftwareName + ".HelpImages");
							MyHelpTab.OnRequestSearch += MyTab_OnRequestSearch;
							MyHelpTab.OnNextSearch += MyTab_OnNextSearch;
							}
						i = MyTabs.FindIndex("Help");
						if (i == -1)
							{
							MyTabs.AddPage(new LangText("~Help"), "Help", new Drawable(Icons.Help), true, MyHelpTab);
							i = MyTabs.FindIndex("Help");
							MyTabs.Refresh();
							}
						MyTabs.SelectedIndex = i;
						UpdateToolbar();
						MyTabs.Invalidate();
						Rendering = true;
						break;

					case "Start":
						ShowStartTab();
						break;

					case "Play":
						{
						// On a timeline tab, Play plays that timeline's own movie from the start.
						// Otherwise it plays the main movie, but only when it has scenes and a
						// current scene.
						if (MyTabs.CurrentControl is TimelineTab)
							{
							TimelineTab Value = (TimelineTab)MyTabs.CurrentControl;
							if (Value.Movie.SceneCount > 0)
								Player.Show(this, (TimelineData)Value.Movie, 0, 0);
							}
						else
							{
							if (MyAnimatorTab.Movie != null && MyAnimatorTab.Movie.SceneCount > 0 && MyAnimatorTab.Movie.CurrentScene != null)
								{
								Tools.Track(Tools.PlatformCode + "Play");
								Player.Show(this, (Movie)MyAnimatorTab.Movie, 0, 0);
								}
							}
						}
						break;

					case "PlayFromFrame":
					case "PlayScene":
						{
						if (MyAnimatorTab.Movie.SceneCount == 0)
							break;
						Tools.Track(Tools.PlatformCode + "Play");
						// I1 becomes the index of the current scene, or stays 0 if it is not
						// found. PlayScene starts that scene at time 0, while PlayFromFrame starts
						// at the time held in LocalChange. For example, with the third scene
						// current and time 120, PlayScene calls Show(…, 0, 2) and PlayFromFrame
						// calls Show(…, 120, 2).
						int I1 = 0;
						int I2 = LocalChange.Get(MyAnimatorTab.Movie).Time;
						if (NewId == "PlayScene")
							{
							for (int i2 = 0; i2 < MyAnimatorTab.Movie.SceneCount; i2++)
								{
								if (MyAnimatorTab.Movie[i2] == MyAnimatorTab.Movie.CurrentScene)
									{
									I1 = i2;
									break;
									}
								}
							Player.Show(this, (Movie)MyAnimatorTab.Movie, 0, I1);
							}
						else
							{
							for (int i2 = 0; i2 < MyAnimatorTab.Movie.SceneCount; i2++)
								{
								if (MyAnimatorTab.Movie[i2] == MyAnimatorTab.Movie.CurrentScene)
									{
									I1 = i2;
									break;
									}
								}
							Player.Show(this, (Movie)MyAnimatorTab.Movie, I2, I1);
							}
						break;
						}

					case "ClipArt":
						Tools.Track(Tools.PlatformCode + "ClipArt");
						Rendering = false;
						if (MyClipArtTab == null)
							{
							MyClipArtTab = new ClipArtTab();
							MyClipArtTab.OnDownload += MyClipArtTab_OnDownload;
							}
						i = MyTabs.FindIndex("ClipArt");
						if (i == -1)
							{
							MyTabs.AddPage(new LangText("~ClipArt"), "ClipArt", new Drawable(Icons.ClipArt), true, MyClipArtTab);
							i = MyTabs.FindIndex("ClipArt");
							MyTabs.Refresh();
							}
						MyTabs.SelectedIndex = i;
						UpdateToolbar();
						MyTabs.Invalidate();
						Rendering = true;
						break;

					case "Demos":
						Tools.Track(Tools.PlatformCode + "Demos");
						Rendering = false;
						if (MyDemosTab == null)
							{
							MyDemosTab = new DemosTab();
							MyDemosTab.OnDownload += MyDemosTab_OnDownload;
							}
						i = MyTabs.FindIndex("Demos");
						if (i == -1)
							{
							MyTabs.AddPage(new LangText("~Demos"), "Demos", new Drawable(Icons.Computer), true, MyDemosTab);
							i = MyTabs.FindIndex("Demos");
							MyTabs.Refresh();
							}
						MyTabs.SelectedIndex = i;
						UpdateToolbar();
						MyTabs.Invalidate();
						Rendering = true;
						break;

					case "EditMovie":
						if (MyTabs.CurrentControl is TimelineTab)
							MyTabs.CurrentControl.OnToolBarSelect(Value1, NewId);
						else
							{
							ShowMovieTab();
							MyAnimatorTab.OnToolBarSelect(Value1, NewId);
							}
						break;

					case "Scenes":
						{
						// The scene list is edited in a dialog. Only after OK is the old list
						// recorded for undo, the new list's temporary names applied, and the list
						// put in place, with the scene name on the movie tab updated to match.
						SceneListForm SceneWin = SceneListForm.Create(MyAnimatorTab.Movie, MyAnimatorTab.Movie.SceneList);
						if (SceneWin.ShowDialog(this) == DialogResult.OK)
							{
							LocalChange.Get(MyAnimatorTab.Movie).Undo.ChangeProperty(MyAnimatorTab.Movie, "SceneList");
							Rendering = false;
							SceneList NewList = SceneWin.SceneList;
							NewList.ApplyTempNames();
							MyAnimatorTab.Movie.SceneList = NewList;
							MyAnimatorTab.SetSceneName();
							Rendering = true;
							}
						}
						break;
					
					case "Preferences":
						Tools.Track(Tools.PlatformCode + "Preferences");
						Rendering = false;
						if (MyPreferencesTab == null)
							MyPreferencesTab = new PreferencesTab();
						i = MyTabs.FindIndex("Preferences");
						if (i == -1)
							{
							MyTabs.AddPage(new LangText("~Preferences"), "Preferences", new Drawable(Icons.Wrench), true, MyPreferencesTab);
							i = MyTabs.FindIndex("Preferences");
							MyTabs.Refresh();
							}
						MyTabs.SelectedIndex = i;
						UpdateToolbar();
						MyTabs.Invalidate();
						Rendering = true;
						break;

					case "New":
						// New only shows the template tab; unsaved work is checked later, when a
						// template is picked in MyNewTab_OnCreateTemplate.
						NewMovie();
						break;

					case "Open":
						// Open asks about unsaved work before showing the file dialog, so
						// cancelling keeps the current movie.
						if (!CheckSaved())
							break;
						Open();
						break;

					case "SaveAs":
						SaveAs();
						break;

					case "Save":
						Save(false);
						break;

					case "Export":
						{
						// The movie's time is remembered before the export dialog. Afterwards the
						// movie is moved back to that time and redrawn. An untitled movie is
						// offered the name "Untitled" for export.
						int TimelineTime = LocalChange.Get(MyAnimatorTab.Movie).Time;
						Tools.Track(Tools.PlatformCode + "Export");
						Export NewForm;
						if (MyAnimatorTab.Movie.Filename == null)
							NewForm = Export.Create((Movie)MyAnimatorTab.Movie, Lang.Get("Untitled"));
						else
							NewForm = Export.Create((Movie)MyAnimatorTab.Movie, Path.GetFileNameWithoutExtension(MyAnimatorTab.Movie.Filename));
						NewForm.ShowDialog(this);
						MyAnimatorTab.Movie.MoveToTime(TimelineTime);
						MyAnimatorTab.Invalidate();
						}
						break;

					case "BuyNow":
						Keyboard.F4(this, false);
						break;
					
					default:
						if (MyTabs.CurrentControl is StartTab)
							{
							// On the start tab, the listed link ids are run by the toolbar itself,
							// and no other handler sees them.
							if (NewId == "Facebook" || NewId == "Twitter" || NewId == "Google+" || NewId == "Cyratro" || NewId == "EMail" || NewId == "Forum" || NewId == "TryPro")
								{
								ToolBar.Run(NewId);
								return;
								}
							}
						// Edit commands (Cut, Copy, Paste, Duplicate, Rename, Move, Rotate, Delete) go
						// to the focused control and the key controls above it, as UpdateToolbar
						// enables them, then to those above the movie tab.
						for (HCControl Controller = Tools.ActiveControl; Controller != null; Controller = Controller.Parent)
							if (Controller is IKeyControl && ((IKeyControl)Controller).RunShortcut(NewId))
								return;
						// If no focused key control takes the id, this form's RunShortcut offers
						// it to the movie tab and the key controls above it. Only after that does
						// the current tab get it through OnToolBarSelect.
						if (RunShortcut(NewId))
							return;
						if(MyTabs.CurrentControl != null)
							MyTabs.CurrentControl.OnToolBarSelect(Value1, NewId);
						break;
				}
				}
			catch (Exception e)
				{
				Tools.TrackError("MainMenu " + e.ToString() + "," + NewId);
				}
			}

		/// <summary>Download a clip art file.</summary>
		void MyClipArtTab_OnDownload(object Value1, string Value2)
			{
			// A downloaded clip art file is imported only when the download dialog ends with OK
			// and the file exists.
			Download FormDownload = Download.Create(Value2);
			if (FormDownload.ShowDialog(this) == DialogResult.OK)
				if (File.Exists(FormDownload.Filename))
					Import(new string[] { FormDownload.Filename });
			}

		/// <summary>Download a demo file.</summary>
		void MyDemosTab_OnDownload(object Value1, string Value2)
			{
			// A downloaded demo replaces the current movie only after the usual unsaved-work
			// check.
			Download FormDownload = Download.Create(Value2);
			if (FormDownload.ShowDialog(this) == DialogResult.OK)
				if (File.Exists(FormDownload.Filename))
					if (CheckSaved())
						{
						LoadMovie(FormDownload.Filename);
						ShowMovieTab();
						}
			}

		/// <summary>Tab changed.</summary>
		void MyTabs_OnSelectedIndexChanged(object Value)
			{
			UpdateToolbar();
			}

		/// <summary>Help next pressed.</summary>
		void MyTab_OnNextSearch(object Value)
			{
			ToolBar.NextSearch();
			}

		/// <summary>Help search pressed.</summary>
		void MyTab_OnRequestSearch(object Value1, string Value2)
			{
			ToolBar.Search(Value2);
			}

		/// <summary>Open a recent file.</summary>
		protected override void OnToolBarSelectRecent(object Value1, string Value2)
			{
			// Picking a recent file logs the choice, blurs the focused control, and loads the file
			// only if CheckSaved allows it.
			Console.WriteLine(Value1 + " " + Value2);
			if (Tools.ActiveControl != null)
				Tools.ActiveControl.RunBlur();

			if (CheckSaved())
				LoadMovie(Value2);
			}

		/// <summary>Open one or more files.</summary>
		public void OpenFiles(string[] filenames)
			{
			// Only the first file is opened. A null or empty array is ignored, and unsaved work is
			// checked before loading.
			if (filenames != null && filenames.Length > 0 && CheckSaved())
				LoadMovie(filenames[0]);
			}

		/// <summary>Create a new movie.</summary>
		void NewMovie()
			{
			ShowNewTab();
			}

		/// <summary>Show what movie is open.</summary>
		public override void UpdateTitle()
			{
			// The window title is the software name and version alone when there is no movie page.
			// With a movie, it also shows the file name, or "Untitled.hani" for a movie that has
			// never been saved. For example, a movie saved as Intro.hani gives "Intro.hani : "
			// followed by the full software name and version, and the movie page is titled
			// "Intro".
			Version v = Tools.Version;

			if (!HasAnimator)
				Text = SoftwareSettings.FullSoftwareName + " " + v.Major + "." + v.Minor;
			else
				{
				if (MyAnimatorTab.Movie.Filename == null)
					{
					Text = Lang.Get("Untitled") + ".hani : " + SoftwareSettings.FullSoftwareName + " " + v.Major + "." + v.Minor;
					MyAnimator.Text = new LangText(Lang.Get("Untitled"));
					}
				else
					{
					Text = Path.GetFileName(MyAnimatorTab.Movie.Filename) + " : " + SoftwareSettings.FullSoftwareName + " " + v.Major + "." + v.Minor;
					MyAnimator.Text = new LangText(Path.GetFileNameWithoutExtension(MyAnimatorTab.Movie.Filename));
					}
				}

			/* Show watermarks on beta and free version */
			if (Tools.IsBeta)
				Text += " [Beta]";
			// The free-version tag is added whenever Keyboard.F5 is false.
			if (!Keyboard.F5)
				Text += " [" + Lang.Get("FreeVersion") + "]";
			}

		/// <summary>An error occurred while saving.</summary>
		void ErrorForm_OnError()
			{
			// Any reported error is followed by the usual unsaved-work prompt.
			CheckSaved();
			}

		/// <summary>Check to see if we can close this tab.</summary>
		bool CheckSaved()
			{
			// Returns whether the caller may go ahead and drop the current movie. With no movie
			// page the answer is always yes. The focused control gets RunBlur before
			// LocalChange.Saved is read.
			if (!HasAnimator)
				return true;

			if (Tools.ActiveControl != null)
				Tools.ActiveControl.RunBlur();

			if (LocalChange.Saved)
				return true;

			/* Ask user if he wants to save */
			DialogResult Status = MessageForm.Show(this, Lang.Get("SaveWarning"), Lang.Get("Save"), Icons.Save, MessageBoxButtons.YesNoCancel);
			// Yes returns the save's own result, so a failed save also stops the close or load. No
			// returns true and the changes are dropped.
			if (Status == DialogResult.Yes)
				return Save(false);
			else if (Status == DialogResult.Cancel)
				return false;
			return true;
			}

		/// <summary>Keystroke pressed.</summary>
		protected override bool OnBaseCmdKeyPressed(SolbeRia.Menus.ShortcutKey keyData)
			{
			// Keys are offered in a fixed order: toolbar shortcuts first, then the current tab,
			// then the base form. Ctrl+Left and Ctrl+Right skip the current tab while a text box
			// has focus, so the text box handles them.
			MySaveManager.Move();
			if (ToolBar.RunShortcut(keyData))
				return true;

			if (keyData == SolbeRia.Menus.ShortcutKey.ControlRight)
				{
				if (GetActiveControl() is HCTextBox)
					return base.OnBaseCmdKeyPressed(keyData);
				}
			else if (keyData == SolbeRia.Menus.ShortcutKey.ControlLeft)
				{
				if (GetActiveControl() is HCTextBox)
					return base.OnBaseCmdKeyPressed(keyData);
				}

			if (MyTabs.CurrentControl != null && MyTabs.CurrentControl.RunShortcut(keyData))
				return true;

			return base.OnBaseCmdKeyPressed(keyData);
			}

		/// <summary>CurrentFocus changed.</summary>
		void Tools_OnFocusChanged()
			{
			// Moving focus can change which key control's AllowedKeyTypes apply, so the toolbar is
			// recomputed.
			UpdateToolbar();
			}

		/// <summary>Something changed.</summary>
		void GlobalChange_OnValueChanged(Object Value1, string Value2)
			{
			MySaveManager.Move();
			}

		/// <summary>CyratroSettings changed.</summary>
		void CyratroSettings_OnChanged()
			{
			// Move runs before the thread check, so when the event arrives on another thread Move
			// runs once there and again after Invoke re-enters on the form's thread. Only the
			// Refresh afterwards is limited to the form's thread.
			MySaveManager.Move();
			if (this.InvokeRequired)
				{
				Invoke(new VEmpty(CyratroSettings_OnChanged));
				return;
				}

			CyratroSettings.Refresh();
			}

		/// <summary>Form shown.</summary>
		protected override void OnActivated(EventArgs e)
			{
			base.OnActivated(e);
			Tools.F24(this);
			}

		/// <summary>Form no longer active.</summary>
		protected override void OnDeactivate(EventArgs e)
			{
			/* Search the computer for new dates */
			Rendering = false;
			// When Tools.FindNextDate returns true and Keyboard.F7 is null or not exactly 12
			// characters long, an error is tracked, the form is hidden and Keyboard.F24 is called.
			// Drawing is held off for the length of this check.
			if (Tools.FindNextDate())
				{
				if (Keyboard.F7 == null || Keyboard.F7.Length != 12)
					{
					Tools.TrackError("SmileDeactivateFormEmpty");
					Visible = false;
					Keyboard.F24();
					}
				}
			base.OnDeactivate(e);
			Rendering = true;
			}

		/// <summary>Item in a form changed.</summary>
		void GlobalChange_OnItemChanged(string Value1)
			{
			MySaveManager.Move();
			// Only these three changes affect selection-dependent or Save-dependent toolbar state;
			// every other change just calls Move.
			if (Value1 == "MovieSelectedFrame" || Value1 == "Saved" || Value1 == "TimelineSelectedFrame")
				UpdateToolbar();
			}

		/// <summary>Update found by updater.</summary>
		void Update_OnUpdateFound(string NewVersion)
			{
			// The update event can arrive from another thread, so the prompt is shown on the
			// form's thread through Invoke.
			if (this.InvokeRequired)
				{
				this.Invoke(new VString(TSUpdate), new object[] { NewVersion });
				return;
				}
			TSUpdate(NewVersion);
			}
		void TSUpdate(string NewVersion)
			{
			try
			    {
				// Answering Yes opens the updater dialog. Any exception from the prompt or the
				// updater is swallowed.
				if (MessageForm.Show(this, Lang.Get("Update") + " " + NewVersion + "\r\n\r\n" + Lang.Get("UpdateAvailable"), Lang.Get("Update") + " " + NewVersion, Icons.Web, MessageBoxButtons.YesNo) == DialogResult.Yes)
					QuataRex.Forms.Update.Create(true).ShowDialog(this);
			    } catch {
			    }
			}

		/// <summary>Interface appearance changed.</summary>
		void Art_OnInterfaceSizeChanged()
			{
			// Calling OnResize again refits the tab control to InnerBounds after the interface
			// size changes.
			this.OnResize(null);
			}

		/// <summary>Autosave.</summary>
		void MySaveManager_OnSave()
			{
			// Autosave happens only while there are unsaved changes, and it is marshalled onto the
			// form's thread. An exception from Invoke is ignored.
			if (!LocalChange.Saved)
				{
				if (this.InvokeRequired)
					{
					try
						{
						this.Invoke(new VEmpty(TSSave));
						}
					catch (Exception)
						{
						/* Something happened */
						}
					return;
					}
				TSSave();
				}
			}

		/// <summary>Dispose this form.</summary>
		protected override void Dispose(bool disposing)
			{
			// Static and shared events hold references to this form, so every handler attached in
			// the constructor is detached here, including the library rename handler on the
			// current library.
			MySaveManager.OnSave -= MySaveManager_OnSave;
			if (MySaveManager != null)
				MySaveManager.Dispose();
			QuataRex.Forms.Update.OnUpdateFound -= Update_OnUpdateFound;
			ToolBar.OnSearch -= ToolBar_OnSearch;
			ToolBar.OnShowSearch -= ToolBar_OnShowSearch;
			MyAnimatorTab.OnCustomChoice -= MyProperties_OnCustomChoice;
			MyAnimatorTab.OnCustomEdit -= MyProperties_OnCustomEdit;
			MyAnimatorTab.OnScriptEdit -= MyProperties_OnScriptEdit;
			MyAnimatorTab.OnImport -= MyMovie_OnImport;
			((Movie)MyAnimatorTab.Movie).OnDeleteItem -= AnimatorForm_OnDeleteItem;

			MyTabs.OnClosing -= MyTabs_OnClosing;
			MyTabs.OnClosed -= MyTabs_OnClosed;
			MyTabs.OnSelectedIndexChanged -= MyTabs_OnSelectedIndexChanged;

			MyAnimatorTab.Movie.Library.OnRename -= Library_OnRename;
			GlobalChange.OnItemChanged -= GlobalChange_OnItemChanged;
			GlobalChange.OnValueChanged -= GlobalChange_OnValueChanged;
			Tools.OnFocusChanged -= Tools_OnFocusChanged;
			CyratroSettings.OnChanged -= CyratroSettings_OnChanged;
			ArtTools.OnInterfaceSizeChanged -= Art_OnInterfaceSizeChanged;
			ErrorForm.OnError -= ErrorForm_OnError;

			base.Dispose(disposing);
			}

		/// <summary>Autosave.</summary>
		void TSSave()
			{
			// Autosave writes only movies that already have a file name; an untitled movie is left
			// for the user to save. The Save button is highlighted while the save runs.
			if (MyAnimatorTab.Movie.Filename != null)
				{
				ToolBar.Highlight("Save", true);
				Save(true);
				ToolBar.Highlight("Save", false);
				}
			}

		/// <summary>Test to see if we can save.</summary>
		bool SaveTest()
			{
			// Test stays -1 if Keyboard.F15 throws. When this method returns true,
			// LocalChange.Saved has been set and Save returns success without writing the file.
			int Test = -1;
			try
				{
				Test = Keyboard.F15();
				}
			catch
				{
				/* Domain Error */
				}

			// This branch runs when Test is negative, Keyboard.F5 is true, and Keyboard.F7 is null
			// or not exactly 12 characters long. It tracks an error and calls Keyboard.F4.
			if (Test < 0 && Keyboard.F5)
				{
				if (Keyboard.F7 == null || Keyboard.F7.Length != 12)
					{
					LocalChange.Saved = true;
					Tools.TrackError("SmileDeactivate" + MouseCache.E30 + " " + Tools.F11());
					Keyboard.F4(this, true);
					return true;
					}
				}
			// This branch runs when Tools.FindNextDate returns true and Keyboard.F7 fails the same
			// 12-character test. It tracks an error and calls Tools.FindPrevious.
			if (Tools.FindNextDate())
				{
				if (Keyboard.F7 == null || Keyboard.F7.Length != 12)
					{
					LocalChange.Saved = true;
					Tools.TrackError("SmileDeactivateKey " + Tools.F11());

					Tools.FindPrevious();
					return true;
					}
				}
			return false;
			}

		/// <summary>Allow .hani, images and media.</summary>
		bool AllowExtension(string Filename)
			{
			if(string.IsNullOrEmpty(Filename))
				return false;

			// Only .hani files open directly. Known media and code files are refused with a
			// message, and the separate UnknownImportExtension text is shown for them. Video files
			// get their own message. Any other extension is opened only if the user answers Yes.
			// For example, "clip.mp4" is refused with the video message, while "scene.bak" asks
			// first.
			switch (Path.GetExtension(Filename).ToLower())
				{
				/* Correct Extension */
				case ".hani":
					return true;

				/* Videos */
				case ".mp4":
				case ".wmv":
				case ".avi":
				case ".mov":
					MessageForm.Show(Lang.Get("UnknownVideoExtension", Path.GetFileName(Filename)), Lang.Get("Open"), Icons.Screen, MessageBoxButtons.OK);
					return false;

				/* Media */
				case ".bmp":
				case ".gif":
				case ".jpg":
				case ".png":
				case ".jpeg":
				case ".tif":
				case ".tiff":
				case ".wmf":
				case ".hdrw":
				case ".svg":
				case ".js":
				case ".css":
				case ".xml":
				case ".wav":
				case ".mp3":
				case ".ogg":
					MessageForm.Show(Lang.Get("UnknownImportExtension", Path.GetFileName(Filename)), Lang.Get("Open"), Icons.Import, MessageBoxButtons.OK);
					return false;
					

				/* Unknown */
				default:
					if (MessageForm.Show(Lang.Get("UnknownExtension", Path.GetFileName(Filename)), Lang.Get("Open"), Icons.ExclamationPoint, MessageBoxButtons.YesNo) == DialogResult.Yes)
						return true;
					return false;
				}
			}

		/// <summary>Close all old document tabs.</summary>
		void CloseOldTabs()
			{
			// Closes every per-item editor tab, plus the loader, search and new-movie tabs,
			// because they refer to the movie being replaced. Start, Help, Preferences, Language,
			// Demos and clip art tabs stay open. Each control is cleared before its page is
			// closed, and the loop runs backwards so removals do not shift the indexes still to
			// visit.
			for (int i = MyTabs.Count - 1; i >= 0; i--)
				if (MyTabs[i].Id == "Script" || MyTabs[i].Id == "Timeline" || MyTabs[i].Id == "Drawing" || MyTabs[i].Id == "Image" || MyTabs[i].Id == "CSS" || MyTabs[i].Id == "TXT" || MyTabs[i].Id == "HTML" || MyTabs[i].Id == "XML" || MyTabs[i].Id == "Loader" || MyTabs[i].Id == "Search" || MyTabs[i].Id == "New")
					{
					MyTabs[i].Control.Clear();
					MyTabs.ClosePage(i);
					}
			}
		
		/// <summary>An item was deleted by the movie.</summary>
		void AnimatorForm_OnDeleteItem(object Value1, string Value2)
			{
			// A deleted item's editor tabs are found by title, which is the item's library name.
			// Only editor kinds are closed; the loader, search and new-movie tabs are left.
			for (int i = MyTabs.Count - 1; i >= 0; i--)
				{
				if ((string)MyTabs[i].Text == Value2)
					if (MyTabs[i].Id == "Script" || MyTabs[i].Id == "Timeline" || MyTabs[i].Id == "Drawing" || MyTabs[i].Id == "Image" || MyTabs[i].Id == "CSS" || MyTabs[i].Id == "TXT" || MyTabs[i].Id == "HTML" || MyTabs[i].Id == "XML")
						MyTabs.ClosePage(i);
				}
			}

		/// <summary>Item name changed.</summary>
		void Library_OnRename(string Value1, string Value2)
			{
			/* Rename an item on an open tab */
			for (int i = MyTabs.Count - 1; i >= 0; i--)
				if (MyTabs[i].Id == "Script" || MyTabs[i].Id == "Image" || MyTabs[i].Id == "Drawing" || MyTabs[i].Id == "Timeline" || MyTabs[i].Id == "CSS" || MyTabs[i].Id == "TXT" || MyTabs[i].Id == "HTML" || MyTabs[i].Id == "XML")
					if (MyTabs[i].Text.ToString() == Value1)
						{
						// Both the page title and the editor's own record of the name are updated.
						// For example, renaming "Intro" to "Opening" retitles the Script tab
						// "Intro" to "Opening", so later lookups by the new library name still
						// find it.
						MyTabs[i].Text = new LangText(Value2);
						if (MyTabs[i].Control != null)
							MyTabs[i].Control.Rename(Value1, Value2);
						MyTabs.Refresh();
						MyTabs.Invalidate();
						}
			}

		/// <summary>Load a movie file into this app.</summary>
		void LoadMovie(string FileName)
			{
			// Files refused by AllowExtension leave the current movie and tabs untouched.
			// Otherwise the old editors are closed, the file is loaded, and the rename handler is
			// attached to the library the loaded movie has.
			if (AllowExtension(FileName))
				{
				Rendering = false;
				/* Remove Old Tabs */
				MyAnimatorTab.Movie.Library.OnRename -= Library_OnRename;
				CloseOldTabs();
				MyAnimatorTab.Load(FileName);
				ToolBar.UpdateRecent();
				ShowMovieTab();
				UpdateTitle();
				MyAnimatorTab.Movie.Library.OnRename += Library_OnRename;
				Rendering = true;
				}
			}

		/// <summary>SaveAs was pressed and now we need to Save.</summary>
		bool SaveAs()
			{
			try
				{
				SaveFileDialog SaveF = new SaveFileDialog();
				SaveF.Filter = "Cyratro Animation (*.hani)|*.hani;";
				SaveF.FilterIndex = 1;
				SaveF.InitialDirectory = SoftwareSettings.GetRecentDirectory();
				// An untitled movie is offered "Untitled" in the recent folder. Otherwise the
				// dialog starts in the movie's own folder, found by cutting the file name and one
				// separator off the path. For example, "C:\Movies\Intro.hani" is 20 characters
				// with a 10-character name, so Substring(0, 9) gives "C:\Movies".
				if (MyAnimatorTab.Movie.Filename == null)
					SaveF.FileName = Lang.Get("Untitled");
				else
					{
					string Filename = Path.GetFileName(MyAnimatorTab.Movie.Filename);
					SaveF.InitialDirectory = MyAnimatorTab.Movie.Filename.Substring(0, MyAnimatorTab.Movie.Filename.Length - Filename.Length - 1);
					SaveF.FileName = Filename;
					}
				if (DialogResult.OK == SaveF.ShowDialog(this))
					{
					// The new file name is stored on the movie, as LastFile and in the recent list
					// before saving. Save then sees a file name and writes the file instead of
					// calling SaveAs again.
					MyAnimatorTab.Movie.Filename = SaveF.FileName;
					SoftwareSettings.SetString("LastFile", SaveF.FileName);
					SoftwareSettings.AddRecent(SaveF.FileName);
					SoftwareSettings.Save();

					ToolBar.UpdateRecent();
					UpdateTitle();

					// The movie tab is focused before saving, and the save result is what SaveAs
					// returns.
					MyAnimatorTab.Focus();
					bool Saved = Save(false);
					AddInvalidate();
					return Saved;
					}
				}
			catch (Exception e)
				{
				MessageForm.Show(this, Lang.Get("ErrorSave") + "\r\n\r\n" + e.Message, Lang.Get("Save"), Icons.Save, MessageBoxButtons.OK);
				}
			return false;
			}

		/// <summary>Open was pressed.</summary>
		void Open()
			{
			OpenFileDialog FileDialog = new OpenFileDialog();
			FileDialog.DefaultExt = "hani";
			FileDialog.Filter = "Cyratro Animation (*.hani)|*.hani;|All files (*.*)|*.*";
			FileDialog.InitialDirectory = SoftwareSettings.GetRecentDirectory();
			if (DialogResult.OK == FileDialog.ShowDialog(this))
				{
				// The movie tab is brought forward after the load attempt, even if AllowExtension
				// refused the file. Unsaved work is checked by the caller in OnToolBarSelect, not
				// here.
				LoadMovie(FileDialog.FileName);
				Tools.Track(Tools.PlatformCode + "Open");
				ShowMovieTab();
				}
			}
		
		/// <summary>Save was pressed.</summary>
		bool Save(bool AutoSave)
			{
			if (SaveTest())
				return true;

			// An untitled movie goes through SaveAs, which asks for a name and calls back here
			// with a file name set.
			if (MyAnimatorTab.Movie.Filename == null)
				return SaveAs();

			/* Do XML/ZIP save routine */
			string TempName = null;
			string NewTempFolder = null;
			try
				{
				// Backups are made before anything is written, so the existing movie file is
				// covered before it is overwritten.
				MySaveManager.SaveBackups(MyAnimatorTab.Movie.Filename);

				/* Temp Folder */
				string TempFolder = SystemInformation.TempFolder + Path.DirectorySeparatorChar;

				/* .hani */
				TempName = SystemInformation.TempFolder + "TempHani.hani";
				// A temporary archive name not yet in use is chosen: TempHani.hani first, then
				// TempHani1.hani, TempHani2.hani and so on.
				if (File.Exists(TempName))
					{
					int TestNumber = 0;
					do
						{
						TestNumber++;
						TempName = SystemInformation.TempFolder + "TempHani" + TestNumber + ".hani";
						}
					while (File.Exists(TempName));
					}

				/* Folder for Zip */
				NewTempFolder = TempFolder + "CyratroAnimationSave" + Path.DirectorySeparatorChar;
				// The staging folder gets a unique name the same way, such as CyratroAnimation1,
				// CyratroAnimation2 and so on. The first name tried differs from the numbered
				// pattern.
				if (Directory.Exists(NewTempFolder))
					{
					int TestNumber = 0;
					do
						{
						TestNumber++;
						NewTempFolder = TempFolder + "CyratroAnimation" + TestNumber + Path.DirectorySeparatorChar;
						}
					while (Directory.Exists(NewTempFolder));
					}
				// The staging folder gets Animation.xml at its root and every media file under
				// Images. The folder is then zipped recursively into the temporary archive.
				Directory.CreateDirectory(NewTempFolder);

				/* Save .xml file */
				HCIO.Save(NewTempFolder + "Animation.xml", MyAnimatorTab.Movie.ToXml());

				/* Save all images. */
				MyAnimatorTab.Movie.Library.SaveMedia(NewTempFolder + "Images" + Path.DirectorySeparatorChar);

				FastZip FastZip = new FastZip();
				FastZip.CreateZip(TempName, NewTempFolder, true, null);
				// An empty archive is treated as a failed save, so the real movie file is not
				// replaced by an empty one.
				if (new FileInfo(TempName).Length == 0)
					{
					throw new Exception("File Zip Failed.");
					}

				// Only a complete archive is copied over the movie file. The temporary archive and
				// the staging folder are then removed, and the movie is marked saved only after
				// all of this succeeds.
				File.Copy(TempName, MyAnimatorTab.Movie.Filename, true);
				if (File.Exists(TempName))
					File.Delete(TempName);
				if (Directory.Exists(NewTempFolder))
					Directory.Delete(NewTempFolder, true);

				LocalChange.Saved = true;
				if (AutoSave)
					Tools.Track(Tools.PlatformCode + "AutoSave");
				else
					Tools.Track(Tools.PlatformCode + "Save");
				}
			catch (Exception e)
				{
				// On failure, the temporary archive and the staging folder are removed, ignoring
				// any error while deleting. The error is tracked and shown, and false is returned,
				// so CheckSaved does not let a close or load go ahead.
				try
					{
					if (TempName != null && File.Exists(TempName))
						File.Delete(TempName);
					}
				catch {
				    }

				try
					{
					if (NewTempFolder != null && Directory.Exists(NewTempFolder))
						Directory.Delete(NewTempFolder, true);
					}
				catch {
				    }

				Tools.TrackError("Save " + e.ToString());
				MessageForm.Show(this, Lang.Get("ErrorSave") + "\r\n\r\n" + e.Message, Lang.Get("Save"), Icons.Save, MessageBoxButtons.OK);
				return false;
				}

			// The title is rebuilt after a successful save.
			UpdateTitle();

			Tools.WriteLine("Save");
			return true;
			}

		/// <summary>Form is closing.</summary>
		public override void OnBaseClosing(HCCancelEvent e)
			{
			// Closing the form goes through the same unsaved-work check as closing the movie page.
			// If the check passes, Destroy is set. The quit is tracked only outside the debug PC
			// and only when the close was not cancelled.
			if (!CheckSaved())
				e.Cancel = true;
			else
				e.Destroy = true;
			if (!e.Cancel && !Tools.IsDebugPC)
				Tools.TSTrack(Tools.PlatformCode + "Quit");
			base.OnBaseClosing(e);
			}

		/// <summary>Fit the tabs to the form.</summary>
		protected override void OnResize(EventArgs e)
			{
			MySaveManager.Move();
			((HCControl)MyTabs).Bounds = InnerBounds;
			base.OnResize(e);
			}

		#region IKeyControl

		/// <summary>KeyControl interface.</summary>
		public KeyControlTypes AllowedKeyTypes
			{
			get
				{
				// The form itself allows only selection, so when focus resolves to this form
				// UpdateToolbar disables Move, Resize, Rotate, Delete, Rename and Duplicate.
				return KeyControlTypes.Select;
			    }
		    }

		/// <summary>KeyControl interface.</summary>
		public bool RunShortcut(string NewId)
			{
			/* Look for any children controls that can use this function */
			for (HCControl Controller = MyAnimatorTab; Controller != null; Controller = Controller.Parent)
				if (Controller is IKeyControl)
					if (((IKeyControl)Controller).RunShortcut(NewId))
						return true;
			
			// No key control from the movie tab upward accepted the id, so OnToolBarSelect goes on
			// to the current tab.
			return false;
			}
			#endregion
		}
	}
