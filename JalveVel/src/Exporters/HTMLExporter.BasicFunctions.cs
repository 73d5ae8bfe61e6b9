/*
 * Generates, as text, the runtime prelude shared by HTML exports: global variables, input and
 * event helpers, state and timeline constructors, style helpers and page measuring. The single
 * method writes lines of an outer script. Most have the form B+="…"; with HED.ER inside the quotes
 * and HED.E after them, so the outer script, when it runs, builds the runtime code up in B. A few
 * lines sit outside any B+= and run in the outer script itself, guarding later parts with tests on
 * IE or HasWebAudio. Which pieces appear depends on the movie, on HED and on class-level flags
 * read at call time. Every emitted name comes from GetVariableName or GetFunctionName.
 */
using System;
using QuataRex.Animation;
using QuataRex.CustomValues;
using SolbeRia;
using SolbeRia.Xml;

namespace JalveVel.Exporters {
	partial class HTMLExporter {
		/// <summary>
		/// Returns the whole block as one string and leaves placing it to the caller. Text inside
		/// B+= is escaped twice. In this C# source, \\\" becomes \" in the outer script and then a
		/// plain quote in B, so a quote inside a string literal of B's code needs \\\" in the outer
		/// text, as the scene names show. MF and IE are not fixed here: the outer script splices
		/// its own values into B when it runs.
		/// </summary>
		private static string BasicFunctions(Movie MyMovie, String ObjectList, HTMLExporterDetails HED, bool HasScripts) {
			HCStringBuilder Output = new HCStringBuilder();
			
			// Total (just for debugging)
			Output.Append("var " + GetVariableName("Total") + "=0;" + HED.E);
			
			// MF
			Output.Append("B+=\"var MF=\\\"\"+MF+\"\\\";" + HED.ER + "\";" + HED.E);

			// FrameRate
			if (HED.Rate == -1) {
				// FrameRate is declared as 1 only when HED.Rate is -1; with any other rate this
				// block declares no FrameRate variable.
				Output.Append("B+=\"var " + GetVariableName("FrameRate") + "=1;" + HED.ER + "\";" + HED.E);
			}

			// Speed
			Output.Append("B+=\"var " + GetVariableName("Speed") + "=" + MyMovie.Speed + ";" + HED.ER + "\";" + HED.E);

			// CountFrames
			if (CountFrames) {
				// These two counters use fixed names rather than going through GetVariableName,
				// unlike most variables here, and they appear only when the class flag CountFrames
				// is set.
				Output.Append("B+=\"var CountFrames=0,CountTime=0;" + HED.ER + "\";" + HED.E);
			}

			// CurrentScene
			Output.Append("B+=\"var " + GetVariableName("CurrentScene") + ";" + HED.ER + "\";" + HED.E);

			// SceneLengths
			Output.Append("B+=\"var " + GetVariableName("SceneLengths") + "=[");
			// One entry per scene, in index order, taken from each scene's LastTime. Two scenes
			// with LastTime 120 and 45 give [120,45], and no scenes give [].
			for (int i = 0; i < MyMovie.SceneCount; i++) {
				// The comma goes before every item but the first, so the list has no trailing
				// comma.
				if (i > 0) Output.Append(",");
				Output.Append(MyMovie[i].LastTime);
			}
			// A literal, since new Array(20) would make an empty array of length 20.
			Output.Append("];" + HED.ER + "\";" + HED.E);

			// SceneNames
			Output.Append("B+=\"var " + GetVariableName("SceneNames") + "=new Array(");
			// SceneNames can use new Array(...) because its items are strings: new Array("Intro")
			// makes a one-element array, unlike the single-number case above. With no scenes it is
			// new Array(), an empty array.
			for (int i = 0; i < MyMovie.SceneCount; i++) {
				if (i > 0) Output.Append(",");
                // Each name sits in a string literal inside B's code, so its double quotes are
                // escaped for both levels. The C# literal writes \\\", the outer script turns that
                // into \" in B, and the runtime reads a plain quote, so a name like Say "hi"
                // arrives as written.
                Output.Append("\\\"" + MyMovie[i].Name.Replace("\"", "\\\\\\\"") + "\\\"");
            }
            // Closes the constructor call, the B+= string and the outer statement, in that order.
            Output.Append(");" + HED.ER + "\";" + HED.E);

			// ObjectList
			Output.Append("B+=\"var " + ObjectList + ";" + HED.ER + "\";" + HED.E);

			// PScale
			Output.Append("B+=\"var " + GetVariableName("PScale") + "=1;" + HED.ER + "\";" + HED.E);

			// Video posters
			if (HasVideo) {
				// Poster starts as null and is declared only when the class flag HasVideo is set.
				Output.Append("B+=\"var " + GetVariableName("Poster") + "=null;" + HED.ER + "\";" + HED.E);
			}

			// RunRelease
			if (HasToggle || HasButton) {
				// Toggles and buttons share this one RunRelease flag, which starts false and is
				// declared when either kind is flagged.
				Output.Append("B+=\"var " + GetVariableName("RunRelease") + "=false;" + HED.ER + "\";" + HED.E);
			}

			// AudioContext
			if (HED.SoundsUsed.Count > 0 && !HED.UsePlugins) {
				// Emitted only when the export uses sounds and HED.UsePlugins is false. The
				// if(HasWebAudio) sits outside the B+= string, so the outer script runs the test
				// and adds the AudioContext line to B only when it passes. The webkit-prefixed
				// constructor serves as the fallback when the unprefixed one is missing.
				Output.Append("if(HasWebAudio){B+=\"window.AudioContext=window.AudioContext||window.webkitAudioContext;var " + GetVariableName("AudioContext") + "=new AudioContext();" + HED.ER + "\";}" + HED.E);
			}

			// LTime
			Output.Append("B+=\"var " + GetVariableName("LTime") + "=new Date();" + HED.ER + "\";" + HED.E);

			// Rad, Time
			Output.Append("B+=\"var " + GetVariableName("Rad") + "=(Math.PI*2)/360," + GetVariableName("Time") + "=0;" + HED.ER + "\";" + HED.E);

			// Var rest
			int CScene = -1;
			// CurrentSceneLength starts as the first scene's LastTime, or as -1 when the movie has
			// no scenes.
			if (MyMovie.SceneCount > 0) CScene = MyMovie[0].LastTime;
			// LastWidth and LastHeight start at -1. OnResize sets them from Max2 or clientWidth
			// results, which are never negative, so its first call always finds a change and sets
			// Resized. Scene starts at 0 and Scenes holds the scene count.
			Output.Append("B+=\"var " + GetVariableName("Timer") + "," + GetVariableName("LastIntScene") + "=-1," + GetVariableName("LastIntTime") + "=-1," + GetVariableName("LastWidth") + "=-1," + GetVariableName("LastHeight") + "=-1," + GetVariableName("LastSpanGap") + "=0," + GetVariableName("Scene") + "=0," + GetVariableName("Scenes") + "=" + MyMovie.SceneCount + "," + GetVariableName("CurrentSceneLength") + "=" + CScene + ";" + HED.ER + "\";" + HED.E);

			// Var rest
			Output.Append("B+=\"var " + GetVariableName("Hidden") + "=\\\"none\\\"," + GetVariableName("Visible") + "=\\\"block\\\"," + GetVariableName("Table") + "=\\\"TABLE\\\"," + GetVariableName("PX") + "=\\\"px\\\"," + GetVariableName("Style") + "=\\\"\\\";" + HED.ER + "\";" + HED.E);

			// Var rest
			Output.Append("B+=\"var IE=\"+IE+\"," + GetVariableName("LoaderIndex") + "=0;" + HED.ER + "\";" + HED.E);

			// Playing
			Output.Append("B+=\"var " + GetVariableName("Playing") + "=" + Tools.StringToLower(MyMovie.AutoPlay.ToString()) + "," + GetVariableName("Resized") + "=false;" + HED.ER + "\";" + HED.E);

			// Clips & Loops
			if (HasScripts) {
				// Global clip and loop state is declared only when the movie has scripts; CreateT
				// below gives each timeline object its own fields of the same names.
				Output.Append("B+=\"var " + GetVariableName("InClip") + "=false," + GetVariableName("InLoop") + "=false;" + HED.ER + "\";" + HED.E);
				// StartTime and EndTime both start at 0, matching the values CreateT gives each
				// timeline.
				Output.Append("B+=\"var " + GetVariableName("StartTime") + "=0," + GetVariableName("EndTime") + "=0;" + HED.ER + "\";" + HED.E);
			}

			// WE_SB
			Output.Append("B+=\"function " + GetFunctionName("StopBubble", HED) + "(e){e=" + GetFunctionName("GetEvent", HED) + "(e);if(e.target&&e.target.nodeName.toLowerCase()=='td'){return true;}if(e){if(e.stopPropagation){e.stopPropagation();}if(e.preventDefault){e.preventDefault();}e.cancelBubble = true;e.returnValue=false;}return false;}" + HED.ER + "\";" + HED.E);

			// Key
			if (HasKeys) {
				// GetKey keeps a fixed name instead of going through GetFunctionName. It prefers
				// window.event.keyCode, falls back to e.which and returns 0 when neither event is
				// present.
				Output.Append("B+=\"function GetKey(e){if(window.event){return window.event.keyCode;}else if (e){return e.which;}else{return 0;}}" + HED.ER + "\";" + HED.E);
			}

			// Mouse
			Output.Append("B+=\"var " + GetVariableName("LastMouse") + "=null;function " + GetFunctionName("GetMouse", HED) + "(e){if(window.event){e=window.event;}if(e.touches){if(e.touches.length==0){return " + GetVariableName("LastMouse") + ";}e=e.touches[0];}var Mouse=new Object();Mouse.X=e.clientX;Mouse.Y=e.clientY;" + HED.ER + "\";" + HED.E);
			// GetMouse takes the first touch when the event has touches and otherwise uses the
			// event itself. This switch converts the client point in Mouse to movie coordinates
			// for the export's scale mode, using PageWidth and PageHeight as OnResize last set
			// them, with the movie size written in as numbers. Modes not listed emit nothing, so
			// Mouse keeps raw client coordinates. Each case subtracts half the leftover space to
			// centre, subtracts all of it to align the far edge, or divides by a Scale taken from
			// Math.min (movie fits inside) or Math.max (movie covers the page).
			switch (MyMovie.Scale) {

				// Middle
				case MovieScale.MiddleNoScaling:
					// No scaling, only centring. With a page 1000 wide and a movie 800 wide, a
					// click at clientX 100 maps to 100-(1000-800)/2 = 0, the movie's left edge.
					Output.Append("B+=\"Mouse.X-=(" + GetVariableName("PageWidth") + "-" + MyMovie.Width + ")/2;" + HED.ER + "\";" + HED.E);
					// The same centring on the vertical axis, using the spare height.
					Output.Append("B+=\"Mouse.Y-=(" + GetVariableName("PageHeight") + "-" + MyMovie.Height + ")/2;" + HED.ER + "\";" + HED.E);
					break;

				// DoNotBorder
				case MovieScale.ShowAllFitContent:
					// Math.max makes the scaled movie cover the page and overhang on one axis.
					// Page 1000x800 with movie 800x400 gives Scale max(1.25,2) = 2. The scaled
					// width of 1600 overhangs by 600, so the offset is -300, and clientX 500 maps
					// to (500+300)/2 = 400, the movie's middle.
					Output.Append("B+=\"var Scale=Math.max(" + GetVariableName("PageWidth") + "/" + MyMovie.Width + "," + GetVariableName("PageHeight") + "/" + MyMovie.Height + ");" + HED.ER + "\";" + HED.E);
					Output.Append("B+=\"Mouse.X=(Mouse.X-(" + GetVariableName("PageWidth") + "-(Scale*" + MyMovie.Width + "))/2)/Scale;" + HED.ER + "\";" + HED.E);
					Output.Append("B+=\"Mouse.Y=(Mouse.Y-(" + GetVariableName("PageHeight") + "-(Scale*" + MyMovie.Height + "))/2)/Scale;" + HED.ER + "\";" + HED.E);
					break;
			
				// Border
				case MovieScale.ShowAll:
					// Math.min fits the whole movie inside the page and leaves bands on one axis.
					// Page 1000x800 with movie 800x400 gives Scale 1.25 and a scaled height of
					// 500, which leaves 300, or 150 per side. A click at clientY 400 maps to
					// (400-150)/1.25 = 200.
					Output.Append("B+=\"var Scale=Math.min(" + GetVariableName("PageWidth") + "/" + MyMovie.Width + "," + GetVariableName("PageHeight") + "/" + MyMovie.Height + ");" + HED.ER + "\";" + HED.E);
					Output.Append("B+=\"Mouse.X=(Mouse.X-(" + GetVariableName("PageWidth") + "-(Scale*" + MyMovie.Width + "))/2)/Scale;" + HED.ER + "\";" + HED.E);
					Output.Append("B+=\"Mouse.Y=(Mouse.Y-(" + GetVariableName("PageHeight") + "-(Scale*" + MyMovie.Height + "))/2)/Scale;" + HED.ER + "\";" + HED.E);
					break;

				// StretchWide
				case MovieScale.StretchX:
				// Both modes divide both axes by PageWidth/Width. For StretchX, OnResize sets
				// PageWidth to PageHeight*Width/Height, so this equals PageHeight/Height. An
				// 800x400 movie on a page 600 high gives PageWidth 1200 and Scale 1.5.
				case MovieScale.StretchWide:
					Output.Append("B+=\"var Scale=(" + GetVariableName("PageWidth") + "/" + MyMovie.Width + ");" + HED.ER + "\";" + HED.E);
					Output.Append("B+=\"Mouse.X=Mouse.X/Scale;" + HED.ER + "\";" + HED.E);
					Output.Append("B+=\"Mouse.Y=Mouse.Y/Scale;" + HED.ER + "\";" + HED.E);
					break;

				// StretchMin
				case MovieScale.StretchMin:
					// Only X is shifted, by half the spare width, with no scaling; Y is left as
					// measured.
					Output.Append("B+=\"Mouse.X-=(" + GetVariableName("PageWidth") + "-" + MyMovie.Width + ")/2;" + HED.ER + "\";" + HED.E);
					break;

				// StretchWideMin
				case MovieScale.StretchWideMin:
					// Subtracting the full spare width puts the movie's right edge on the page's
					// right edge. With page 1000, movie 800 and clientX 900, the result is 700.
					Output.Append("B+=\"Mouse.X-=" + GetVariableName("PageWidth") + "-" + MyMovie.Width + ";" + HED.ER + "\";" + HED.E);
					break;

				// StretchWideMax
				case MovieScale.StretchWideMax:
					// X aligns to the right edge, and Y is centred in the spare height.
					Output.Append("B+=\"Mouse.X-=" + GetVariableName("PageWidth") + "-" + MyMovie.Width + ";" + HED.ER + "\";" + HED.E);
					Output.Append("B+=\"Mouse.Y-=(" + GetVariableName("PageHeight") + "-" + MyMovie.Height + ")/2;" + HED.ER + "\";" + HED.E);
					break;

				// StretchXYMax
				case MovieScale.StretchXYMax:
					// Both axes subtract their full spare space, aligning the movie with the
					// bottom-right corner.
					Output.Append("B+=\"Mouse.X-=" + GetVariableName("PageWidth") + "-" + MyMovie.Width + ";" + HED.ER + "\";" + HED.E);
					Output.Append("B+=\"Mouse.Y-=" + GetVariableName("PageHeight") + "-" + MyMovie.Height + ";" + HED.ER + "\";" + HED.E);
					break;

				// StretchYMinMaxX
				case MovieScale.StretchYMinMaxX:
					// X is centred, and Y subtracts its full spare height.
					Output.Append("B+=\"Mouse.X-=(" + GetVariableName("PageWidth") + "-" + MyMovie.Width + ")/2;" + HED.ER + "\";" + HED.E);
					Output.Append("B+=\"Mouse.Y-=" + GetVariableName("PageHeight") + "-" + MyMovie.Height + ";" + HED.ER + "\";" + HED.E);
					break;

				// StretchYMax
				case MovieScale.StretchYMax:
					// Only Y changes, by the full spare height; X is left as measured.
					Output.Append("B+=\"Mouse.Y-=" + GetVariableName("PageHeight") + "-" + MyMovie.Height + ";" + HED.ER + "\";" + HED.E);
					break;
				
				// StretchYMin
				case MovieScale.StretchYMin:
					// Only Y changes, centred in half the spare height.
					Output.Append("B+=\"Mouse.Y-=(" + GetVariableName("PageHeight") + "-" + MyMovie.Height + ")/2;" + HED.ER + "\";" + HED.E);
					break;

                // DoNotBorderStretchWideMin
                case MovieScale.DoNotBorderStretchWideMin:
					// The remaining modes pick Scale with Math.max (DoNotBorder*) or Math.min
					// (Border*). Then, per axis, each either divides alone, keeping the origin at
					// the page's left or top, or subtracts half or all of the leftover before
					// dividing.
					Output.Append("B+=\"var Scale=Math.max(" + GetVariableName("PageWidth") + "/" + MyMovie.Width + "," + GetVariableName("PageHeight") + "/" + MyMovie.Height + ");" + HED.ER + "\";" + HED.E);
					Output.Append("B+=\"Mouse.X/=Scale;" + HED.ER + "\";" + HED.E);
					Output.Append("B+=\"Mouse.Y/=Scale;" + HED.ER + "\";" + HED.E);
                    break;

                // DoNotBorderStretchWideMax
                case MovieScale.DoNotBorderStretchWideMax:
					Output.Append("B+=\"var Scale=Math.max(" + GetVariableName("PageWidth") + "/" + MyMovie.Width + "," + GetVariableName("PageHeight") + "/" + MyMovie.Height + ");" + HED.ER + "\";" + HED.E);
					Output.Append("B+=\"Mouse.X=(Mouse.X-(" + GetVariableName("PageWidth") + "-(Scale*" + MyMovie.Width + "))/2)/Scale;" + HED.ER + "\";" + HED.E);
					Output.Append("B+=\"Mouse.Y/=Scale;" + HED.ER + "\";" + HED.E);
                    break;

                // DoNotBorderStretchXYMax
                case MovieScale.DoNotBorderStretchXYMax:
					Output.Append("B+=\"var Scale=Math.max(" + GetVariableName("PageWidth") + "/" + MyMovie.Width + "," + GetVariableName("PageHeight") + "/" + MyMovie.Height + ");" + HED.ER + "\";" + HED.E);
					// Subtracting all the leftover aligns the scaled movie's right edge with the
					// page. With page 1000x800, movie 800x400 and Scale 2, the leftover is -600,
					// so clientX 500 maps to (500+600)/2 = 550.
					Output.Append("B+=\"Mouse.X=(Mouse.X-(" + GetVariableName("PageWidth") + "-(Scale*" + MyMovie.Width + ")))/Scale;" + HED.ER + "\";" + HED.E);
					Output.Append("B+=\"Mouse.Y/=Scale;" + HED.ER + "\";" + HED.E);
					break;

				// DoNotBorderStretchYMinMaxX
				case MovieScale.DoNotBorderStretchYMinMaxX:
					Output.Append("B+=\"var Scale=Math.max(" + GetVariableName("PageWidth") + "/" + MyMovie.Width + "," + GetVariableName("PageHeight") + "/" + MyMovie.Height + ");" + HED.ER + "\";" + HED.E);
					Output.Append("B+=\"Mouse.X=(Mouse.X-(" + GetVariableName("PageWidth") + "-(Scale*" + MyMovie.Width + ")))/Scale;" + HED.ER + "\";" + HED.E);
					Output.Append("B+=\"Mouse.Y=(Mouse.Y-(" + GetVariableName("PageHeight") + "-(Scale*" + MyMovie.Height + "))/2)/Scale;" + HED.ER + "\";" + HED.E);
					break;

				// DoNotBorderStretchYMinMaxY
				case MovieScale.DoNotBorderStretchYMinMaxY:
					Output.Append("B+=\"var Scale=Math.max(" + GetVariableName("PageWidth") + "/" + MyMovie.Width + "," + GetVariableName("PageHeight") + "/" + MyMovie.Height + ");" + HED.ER + "\";" + HED.E);
					Output.Append("B+=\"Mouse.X=(Mouse.X-(" + GetVariableName("PageWidth") + "-(Scale*" + MyMovie.Width + ")))/Scale;" + HED.ER + "\";" + HED.E);
					Output.Append("B+=\"Mouse.Y=(Mouse.Y-(" + GetVariableName("PageHeight") + "-(Scale*" + MyMovie.Height + ")))/Scale;" + HED.ER + "\";" + HED.E);
					break;

				// DoNotBorderStretchMinMaxX
				case MovieScale.DoNotBorderStretchMinMaxX:
					Output.Append("B+=\"var Scale=Math.max(" + GetVariableName("PageWidth") + "/" + MyMovie.Width + "," + GetVariableName("PageHeight") + "/" + MyMovie.Height + ");" + HED.ER + "\";" + HED.E);
					Output.Append("B+=\"Mouse.X=(Mouse.X-(" + GetVariableName("PageWidth") + "-(Scale*" + MyMovie.Width + "))/2)/Scale;" + HED.ER + "\";" + HED.E);
					Output.Append("B+=\"Mouse.Y=(Mouse.Y-(" + GetVariableName("PageHeight") + "-(Scale*" + MyMovie.Height + ")))/Scale;" + HED.ER + "\";" + HED.E);
					break;

				// DoNotBorderStretchMinMaxY
				case MovieScale.DoNotBorderStretchMinMaxY:
					Output.Append("B+=\"var Scale=Math.max(" + GetVariableName("PageWidth") + "/" + MyMovie.Width + "," + GetVariableName("PageHeight") + "/" + MyMovie.Height + ");" + HED.ER + "\";" + HED.E);
					Output.Append("B+=\"Mouse.X/=Scale;" + HED.ER + "\";" + HED.E);
					Output.Append("B+=\"Mouse.Y=(Mouse.Y-(" + GetVariableName("PageHeight") + "-(Scale*" + MyMovie.Height + ")))/Scale;" + HED.ER + "\";" + HED.E);
					break;

				// DoNotBorderStretchWideMinMaxY
				case MovieScale.DoNotBorderStretchWideMinMaxY:
					Output.Append("B+=\"var Scale=Math.max(" + GetVariableName("PageWidth") + "/" + MyMovie.Width + "," + GetVariableName("PageHeight") + "/" + MyMovie.Height + ");" + HED.ER + "\";" + HED.E);
					Output.Append("B+=\"Mouse.X/=Scale;" + HED.ER + "\";" + HED.E);
					Output.Append("B+=\"Mouse.Y=(Mouse.Y-(" + GetVariableName("PageHeight") + "-(Scale*" + MyMovie.Height + "))/2)/Scale;" + HED.ER + "\";" + HED.E);
					break;

				// BorderStretchWideMin
				case MovieScale.BorderStretchWideMin:
					// With Math.min the movie fits inside the page, and dividing both axes alone
					// anchors it at the top-left corner.
					Output.Append("B+=\"var Scale=Math.min(" + GetVariableName("PageWidth") + "/" + MyMovie.Width + "," + GetVariableName("PageHeight") + "/" + MyMovie.Height + ");" + HED.ER + "\";" + HED.E);
					Output.Append("B+=\"Mouse.X/=Scale;" + HED.ER + "\";" + HED.E);
					Output.Append("B+=\"Mouse.Y/=Scale;" + HED.ER + "\";" + HED.E);
					break;

				// BorderStretchWideMax
				case MovieScale.BorderStretchWideMax:
					Output.Append("B+=\"var Scale=Math.min(" + GetVariableName("PageWidth") + "/" + MyMovie.Width + "," + GetVariableName("PageHeight") + "/" + MyMovie.Height + ");" + HED.ER + "\";" + HED.E);
					Output.Append("B+=\"Mouse.X=(Mouse.X-(" + GetVariableName("PageWidth") + "-(Scale*" + MyMovie.Width + "))/2)/Scale;" + HED.ER + "\";" + HED.E);
					Output.Append("B+=\"Mouse.Y/=Scale;" + HED.ER + "\";" + HED.E);
					break;

				// BorderStretchXYMax
				case MovieScale.BorderStretchXYMax:
					Output.Append("B+=\"var Scale=Math.min(" + GetVariableName("PageWidth") + "/" + MyMovie.Width + "," + GetVariableName("PageHeight") + "/" + MyMovie.Height + ");" + HED.ER + "\";" + HED.E);
					Output.Append("B+=\"Mouse.X=(Mouse.X-(" + GetVariableName("PageWidth") + "-(Scale*" + MyMovie.Width + ")))/Scale;" + HED.ER + "\";" + HED.E);
					Output.Append("B+=\"Mouse.Y/=Scale;" + HED.ER + "\";" + HED.E);
					break;

				// BorderStretchYMinMaxX
				case MovieScale.BorderStretchYMinMaxX:
					Output.Append("B+=\"var Scale=Math.min(" + GetVariableName("PageWidth") + "/" + MyMovie.Width + "," + GetVariableName("PageHeight") + "/" + MyMovie.Height + ");" + HED.ER + "\";" + HED.E);
					Output.Append("B+=\"Mouse.X=(Mouse.X-(" + GetVariableName("PageWidth") + "-(Scale*" + MyMovie.Width + ")))/Scale;" + HED.ER + "\";" + HED.E);
					Output.Append("B+=\"Mouse.Y=(Mouse.Y-(" + GetVariableName("PageHeight") + "-(Scale*" + MyMovie.Height + "))/2)/Scale;" + HED.ER + "\";" + HED.E);
					break;

				// BorderStretchYMinMaxY
				case MovieScale.BorderStretchYMinMaxY:
					Output.Append("B+=\"var Scale=Math.min(" + GetVariableName("PageWidth") + "/" + MyMovie.Width + "," + GetVariableName("PageHeight") + "/" + MyMovie.Height + ");" + HED.ER + "\";" + HED.E);
					Output.Append("B+=\"Mouse.X=(Mouse.X-(" + GetVariableName("PageWidth") + "-(Scale*" + MyMovie.Width + ")))/Scale;" + HED.ER + "\";" + HED.E);
					Output.Append("B+=\"Mouse.Y=(Mouse.Y-(" + GetVariableName("PageHeight") + "-(Scale*" + MyMovie.Height + ")))/Scale;" + HED.ER + "\";" + HED.E);
					break;

				// BorderStretchMinMaxX
				case MovieScale.BorderStretchMinMaxX:
					Output.Append("B+=\"var Scale=Math.min(" + GetVariableName("PageWidth") + "/" + MyMovie.Width + "," + GetVariableName("PageHeight") + "/" + MyMovie.Height + ");" + HED.ER + "\";" + HED.E);
					Output.Append("B+=\"Mouse.X=(Mouse.X-(" + GetVariableName("PageWidth") + "-(Scale*" + MyMovie.Width + "))/2)/Scale;" + HED.ER + "\";" + HED.E);
					Output.Append("B+=\"Mouse.Y=(Mouse.Y-(" + GetVariableName("PageHeight") + "-(Scale*" + MyMovie.Height + ")))/Scale;" + HED.ER + "\";" + HED.E);
					break;

				// BorderStretchMinMaxY
				case MovieScale.BorderStretchMinMaxY:
					Output.Append("B+=\"var Scale=Math.min(" + GetVariableName("PageWidth") + "/" + MyMovie.Width + "," + GetVariableName("PageHeight") + "/" + MyMovie.Height + ");" + HED.ER + "\";" + HED.E);
					Output.Append("B+=\"Mouse.X/=Scale;" + HED.ER + "\";" + HED.E);
					Output.Append("B+=\"Mouse.Y=(Mouse.Y-(" + GetVariableName("PageHeight") + "-(Scale*" + MyMovie.Height + ")))/Scale;" + HED.ER + "\";" + HED.E);
					break;

				// BorderStretchWideMinMaxY
				case MovieScale.BorderStretchWideMinMaxY:
					Output.Append("B+=\"var Scale=Math.min(" + GetVariableName("PageWidth") + "/" + MyMovie.Width + "," + GetVariableName("PageHeight") + "/" + MyMovie.Height + ");" + HED.ER + "\";" + HED.E);
					Output.Append("B+=\"Mouse.X/=Scale;" + HED.ER + "\";" + HED.E);
					Output.Append("B+=\"Mouse.Y=(Mouse.Y-(" + GetVariableName("PageHeight") + "-(Scale*" + MyMovie.Height + "))/2)/Scale;" + HED.ER + "\";" + HED.E);
					break;
			}
			// Every case ends here, closing the GetMouse body opened before the switch. The
			// converted point is stored in LastMouse, which is null until the first call. An event
			// whose touch list is empty returns that stored point instead of measuring.
			Output.Append("B+=\"" + GetVariableName("LastMouse") + "=Mouse;return Mouse;}" + HED.ER + "\";" + HED.E);

			// GetButton
			if (HasMouseButton) {
				// Returns 2 for a right click and 1 for anything else. The right click is read
				// from which==3, or from button==2 when which is absent or 0.
				Output.Append("B+=\"function " + GetFunctionName("GetButton", HED) + "(e){var R=false;if(!e){var e=window.event;}if(e.which){R=(e.which==3);}else if(e.button){R=(e.button==2);}if(R){return 2;}else{return 1;}}" + HED.ER + "\";" + HED.E);
			}

			// GetEvent
			Output.Append("B+=\"function " + GetFunctionName("GetEvent", HED) + "(e){if(window.event){return window.event;}else{return e;}}" + HED.ER + "\";" + HED.E);

			// ToNinety
			Output.Append("B+=\"function " + GetFunctionName("ToNinety", HED) + "(Angle){return 90*Math.round((Angle-45)/90);}" + HED.ER + "\";" + HED.E);

			// States
			if (HasStates) {
				// Packs its 19 positional arguments into one state object, so calls must pass
				// values in exactly this order. SetBounds converts a left/top box to the stored
				// centre: L=10, T=20, W=100, H=50 give X=60, Y=45. ParentId is the object id up to
				// its last C, so C1C4 gives C1. An id without C gives lastIndexOf -1, and
				// substr(0,-1) is the empty string.
				Output.Append("B+=\"function " + GetFunctionName("GetState", HED) + "(X,Y,W,H,A,O,V,SX,SY,CA,CR,FS,BW,SC,TP,ID,OID,FN1,FN2){var S=new Object();S.X=X;S.Y=Y;S.Width=W;S.Height=H;S.Angle=A;S.Opacity=O;S.Visible=V;S.SkewX=SX;S.SkewY=SY;S.CAngle=CA;S.CRadius=CR;S.FontSize=FS;S.BorderWidth=BW;S.Scene=SC;S.Type=TP;S.ID=ID;S.ObjectId=OID;S.Function1=FN1;S.Function2=FN2;S.SetBounds=function(L,T,W,H){this.Width=W;this.Height=H;this.X=L+(W/2);this.Y=T+(H/2);};S.SetCenter=function(X,Y){this.X=X;this.Y=Y;};S.SetSize=function(W,H){this.Width=W;this.Height=H;};var FindC=OID.lastIndexOf('C');S.ParentId=OID.substr(0,FindC);return S;}" + HED.ER + "\";" + HED.E);
				// AddStates output is appended straight after GetState, so whatever it writes
				// lands in B after that function's definition.
				Output.Append(AddStates(MyMovie, HED));
			}

			// Create Timelines
			if (HasTimeline) {
				// Each timeline starts at Time 0. It keeps an I-prefixed twin beside the working
				// speed, playing, loop and last time, both set from the same argument. LastIntTime
				// and LastIntScene start at -1, like the global ones.
				Output.Append("B+=\"function " + GetFunctionName("CreateT", HED) + "(SP,PL,LO,LT,ID){var T=new Object();T.Time=0;T.ISpeed=SP;T.Speed=SP;T.IPlaying=PL;T.Playing=PL;T.ILoop=LO;T.Loop=LO;T.ILastTime=LT;T.LastTime=LT;T.InClip=false;T.InLoop=false;T.StartTime=0;T.EndTime=0;T.LastIntTime=-1;T.LastIntScene=-1;T.ID=ID;return T;}" + HED.ER + "\";" + HED.E);
			}

			// Easings
			Output.Append(AddEasingScripts(MyMovie, HED));

			// AddFilter
			if (!HED.IsHTML5) {
				// This if is outer-script code, not part of B. AddFilter reaches B only for
				// non-HTML5 exports and only when the outer script's IE is above -1 and below 9.
				// The matching brace is written after the function's last line.
				Output.Append("if(IE>-1&&IE<9){" + HED.E);
				Output.Append("B+=\"function " + GetFunctionName("AddFilter", HED) + "(Style,NewFilter){" + HED.ER + "\";" + HED.E);
				// indexOf finds the first filter: in the style text; -1 means there is none, so a
				// whole new declaration is appended.
				Output.Append("B+=\"var Filter=Style.indexOf(\\\"filter:\\\");" + HED.ER + "\";" + HED.E);
				Output.Append("B+=\"if(Filter==-1){" + HED.ER + "\";" + HED.E);
				Output.Append("B+=\"Style+=\\\"filter: progid:DXImageTransform.Microsoft.\\\"+NewFilter+\\\";\\\";" + HED.ER + "\";" + HED.E);
				Output.Append("B+=\"}else{" + HED.ER + "\";" + HED.E);
				// 7 is the length of "filter:", so the new filter goes right after the colon,
				// ahead of any filters already there. For example, "filter: A;" with NewFilter X
				// becomes "filter: progid:DXImageTransform.Microsoft.X A;".
				Output.Append("B+=\"Style=Style.substring(0,Filter+7)+\\\" progid:DXImageTransform.Microsoft.\\\"+NewFilter+Style.substring(Filter+7);" + HED.ER + "\";" + HED.E);
				Output.Append("B+=\"}" + HED.ER + "\";" + HED.E);
				Output.Append("B+=\"var MSFilter=Style.indexOf(\\\"-ms-filter:'\\\");" + HED.ER + "\";" + HED.E);
				Output.Append("B+=\"if(MSFilter==-1){" + HED.ER + "\";" + HED.E);
				Output.Append("B+=\"Style+=\\\"-ms-filter:'progid:DXImageTransform.Microsoft.\\\"+NewFilter+\\\"';\\\";" + HED.ER + "\";" + HED.E);
				Output.Append("B+=\"}else{" + HED.ER + "\";" + HED.E);
				// 12 is the length of "-ms-filter:'", so the new filter goes just inside the
				// opening quote, followed by a comma and space that separate it from the existing
				// entries.
				Output.Append("B+=\"Style=Style.substring(0,MSFilter+12)+\\\"progid:DXImageTransform.Microsoft.\\\"+NewFilter+\\\", \\\"+Style.substring(MSFilter+12);" + HED.ER + "\";" + HED.E);
				Output.Append("B+=\"}" + HED.ER + "\";" + HED.E);
				Output.Append("B+=\"return Style;" + HED.ER + "\";" + HED.E);
				Output.Append("B+=\"}" + HED.ER + "\";" + HED.E);
				Output.Append("}" + HED.E);
			}

			// AddTransform
			if (HasRotate || HasFlipH || HasFlipV || HasSkew) {
				// Emitted only when rotate, flip or skew is flagged. For non-HTML5 exports, the
				// outer guard limits it to IE -1 or 9 and above, the opposite of the AddFilter
				// test.
				if (!HED.IsHTML5) {
					Output.Append("if(IE==-1||IE>=9){" + HED.E);
				}
				// Prefix holds five entries, matching the loop bound of 5 in AddTransform; the two
				// must change together.
				Output.Append("B+=\"var " + GetVariableName("Prefix") + "=new Array(\\\"\\\",\\\"-webkit-\\\",\\\"-moz-\\\",\\\"-o-\\\",\\\"-ms-\\\");" + HED.ER + "\";" + HED.E);
				Output.Append("B+=\"function " + GetFunctionName("AddTransform", HED) + "(Style,NewTransform){" + HED.ER + "\";" + HED.E);
				Output.Append("B+=\"for(var i=0;i<5;i++){" + HED.ER + "\";" + HED.E);
				Output.Append("B+=\"var Trans=Style.indexOf(" + GetVariableName("Prefix") + "[i]+\\\"transform:\\\");" + HED.ER + "\";" + HED.E);
				Output.Append("B+=\"if(Trans==-1){" + HED.ER + "\";" + HED.E);
				Output.Append("B+=\"Style+=" + GetVariableName("Prefix") + "[i]+\\\"transform: \\\"+NewTransform+\\\";\\\";" + HED.ER + "\";" + HED.E);
				Output.Append("B+=\"}else{" + HED.ER + "\";" + HED.E);
				// 10 is the length of "transform:", so the new transform goes right after each
				// prefixed property's colon and before its existing value. For example,
				// "transform: rotate(5deg);" with NewTransform scaleX(-1) becomes "transform:
				// scaleX(-1) rotate(5deg);". Each of the five properties is updated or appended in
				// turn.
				Output.Append("B+=\"Style=Style.substring(0,Trans+" + GetVariableName("Prefix") + "[i].length+10)+\\\" \\\"+NewTransform+Style.substring(Trans+" + GetVariableName("Prefix") + "[i].length+10);" + HED.ER + "\";" + HED.E);
				Output.Append("B+=\"}" + HED.ER + "\";" + HED.E);
				Output.Append("B+=\"}" + HED.ER + "\";" + HED.E);
				Output.Append("B+=\"return Style;" + HED.ER + "\";" + HED.E);
				Output.Append("B+=\"}" + HED.ER + "\";" + HED.E);
				if (!HED.IsHTML5) {
					Output.Append("}" + HED.E);
				}
			}

			// GetPageWidth
			Output.Append("B+=\"var " + GetVariableName("PageWidth") + "=0," + GetVariableName("PageHeight") + "=0;" + HED.ER + "\";" + HED.E);
			// Measures the parent document, not this one. When documentElement.clientWidth is 0,
			// it falls back to the larger of innerWidth and body.clientWidth through Max2.
			// PageWidth and PageHeight stay 0 until OnResize assigns them.
			Output.Append("B+=\"function " + GetFunctionName("GetPageWidth", HED) + "() {if (parent.document.documentElement.clientWidth > 0){return parent.document.documentElement.clientWidth;}else{return " + GetFunctionName("Max2", HED) + "(parent.window.innerWidth, parent.document.body.clientWidth);}}" + HED.ER + "\";" + HED.E);

			// GetPageHeight
			Output.Append("B+=\"function " + GetFunctionName("GetPageHeight", HED) + "() {if (parent.document.documentElement.clientHeight > 0){return parent.document.documentElement.clientHeight;}else{return " + GetFunctionName("Max2", HED) + "(parent.window.innerHeight, parent.document.body.clientHeight);}}" + HED.ER + "\";" + HED.E);

			// Max2
			Output.Append("B+=\"function " + GetFunctionName("Max2", HED) + "(Value1, Value2) {" + HED.ER + "\";" + HED.E);
			// Starting from 0 means the result is never negative.
			Output.Append("B+=\"var Value=0;" + HED.ER + "\";" + HED.E);
			// Each argument counts only if it is a number above the current value, so NaN or
			// undefined inputs are skipped. Max2(undefined,640) is 640, and Max2(NaN,NaN) is 0.
			Output.Append("B+=\"if (!isNaN(Value1) && Value1 > Value) {Value= Value1;}if (!isNaN(Value2) && Value2 > Value) {Value= Value2;}" + HED.ER + "\";" + HED.E);
			Output.Append("B+=\"return Value;" + HED.ER + "\";" + HED.E);
			Output.Append("B+=\"}" + HED.ER + "\";" + HED.E);

			// OnResize
			switch (MyMovie.Scale) {
				// StretchWide
				case MovieScale.StretchWide:
					// Only the width is measured; the height follows from the movie's aspect
					// ratio, computed here and written as a number. An 800x400 movie gives 0.5, so
					// a page width of 1200 sets PageHeight to 600.
					Output.Append("B+=\"function " + GetFunctionName("OnResize", HED) + "() {" + GetVariableName("PageWidth") + "=" + GetFunctionName("GetPageWidth", HED) + "();" + GetVariableName("PageHeight") + "=" + GetVariableName("PageWidth") + "*" + ToDoubleString((double)MyMovie.Height / (double)MyMovie.Width) + ";if(!" + GetVariableName("Resized") + "){" + GetVariableName("Resized") + "=" + GetVariableName("PageWidth") + "!=" + GetVariableName("LastWidth") + "||" + GetVariableName("PageHeight") + "!=" + GetVariableName("LastHeight") + ";}" + GetVariableName("LastWidth") + "=" + GetVariableName("PageWidth") + ";" + GetVariableName("LastHeight") + "=" + GetVariableName("PageHeight") + ";}" + HED.ER + "\";" + HED.E);
					break;

				// StretchX
				case MovieScale.StretchX:
					// The mirror of StretchWide: the height is measured and the width derived. For
					// an 800x400 movie the factor is 2, so a page height of 600 sets PageWidth to
					// 1200.
					Output.Append("B+=\"function " + GetFunctionName("OnResize", HED) + "() {" + GetVariableName("PageHeight") + "=" + GetFunctionName("GetPageHeight", HED) + "();" + GetVariableName("PageWidth") + "=" + GetVariableName("PageHeight") + "*" + ToDoubleString((double)MyMovie.Width / (double)MyMovie.Height) + ";if(!" + GetVariableName("Resized") + "){" + GetVariableName("Resized") + "=" + GetVariableName("PageWidth") + "!=" + GetVariableName("LastWidth") + "||" + GetVariableName("PageHeight") + "!=" + GetVariableName("LastHeight") + ";}" + GetVariableName("LastWidth") + "=" + GetVariableName("PageWidth") + ";" + GetVariableName("LastHeight") + "=" + GetVariableName("PageHeight") + ";}" + HED.ER + "\";" + HED.E);
					break;

				// All Else
				default:
					// Both sizes are measured. Resized is recomputed only while it is false, so
					// once a size change sets it, later calls here never set it back. LastWidth
					// and LastHeight always take the new sizes.
					Output.Append("B+=\"function " + GetFunctionName("OnResize", HED) + "() {" + GetVariableName("PageWidth") + "=" + GetFunctionName("GetPageWidth", HED) + "();" + GetVariableName("PageHeight") + "=" + GetFunctionName("GetPageHeight", HED) + "();if(!" + GetVariableName("Resized") + "){" + GetVariableName("Resized") + "=" + GetVariableName("PageWidth") + "!=" + GetVariableName("LastWidth") + "||" + GetVariableName("PageHeight") + "!=" + GetVariableName("LastHeight") + ";}" + GetVariableName("LastWidth") + "=" + GetVariableName("PageWidth") + ";" + GetVariableName("LastHeight") + "=" + GetVariableName("PageHeight") + ";}" + HED.ER + "\";" + HED.E);
					break;
			}

			// GetNode
			Output.Append("B+=\"function " + GetFunctionName("GetNode", HED) + "(Id) {return document.getElementById(Id);}" + HED.ER + "\";" + HED.E);

			// Done
			return Output.ToString();
		}
	}
}
