/*
 * Produces the JavaScript source of a function that, when run in a browser, assembles an entire
 * HTML page (doctype, head, styles, scripts, loader and body) into a string variable named B. The
 * page content depends on the movie, the export options in HTMLExporterDetails, and shared static
 * feature flags. Clear resets those flags and the short-name maps before an export. CreateMovie
 * then emits browser-detection code, the head markup, library scripts, the Load function and the
 * runtime functions, in that order. GetFunctionName and GetVariableName hand out stable short
 * identifiers (F1, V1, …) that every emitted fragment must agree on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuataRex.Animation;
using QuataRex.CustomValues;
using SolbeRia;

namespace JalveVel.Exporters {
    #region *HTML5 and JavaScript Exporter*

#pragma warning disable 0219

    internal partial class HTMLExporter {

        #region *Functions*

        /// <summary>
        /// Resets every feature flag that CreateMovie reads to decide which detection code to emit.
        /// It also empties the three name maps, so the next GetFunctionName or GetVariableName call
        /// numbers from 1 again.
        /// </summary>
        private static void Clear() {
            HasFullscreen = false; HasStates = false; HasTimeline = false; HasImageGrid = false; HasImageSequence = false;
            HasImageViewer = false; HasPage = false; HasVimeo = false; HasYouTube = false; HasVideo = false;
            HasOpacity = false; HasRotate = false; HasSkew = false; HasScenes = false; HasPivot = false;
            HasCustomStyles = false; HasSVG = false; HasButton = false; HasSlider = false; HasCheckbox = false; HasText = false;
            HasFlipH = false; HasFlipV = false; HasMovieTimelineSounds = false; HasFrameScripts = false; HasTimelineSounds = false;
            HasToggle = false; HasCursorNone = false; HasFocus = false; HasOuterBorder = false; HasKeys = false;
            HasPlaceHolder = false; HasMouseButton = false; HasMp4Url = false; HasWebMUrl = false; HasOggUrl = false;
            HasOggAudio = false;
            MyFuncNames.Clear(); MyVarNames.Clear(); MyChangeExtension.Clear();
        }

        /// <summary>
        /// Output works at two levels. Statements appended directly (ending in HED.E) run when the
        /// generated function runs. Statements of the form B+="…" append text to the page being
        /// built, with HED.ER placed inside that text. The generated function takes a ShowLoader
        /// argument that is tested at run time around the Load body.
        /// </summary>
        private static string CreateMovie(Movie MyMovie, string Name, string Folder, string ImageFolder, string ButtonScripts, Dictionary<string, bool> ScriptsUsed, 
                                          Dictionary<string, bool> GoogleFonts, string EmbeddedImages, 
                                          string Orientation, HTMLExporterDetails HED) {

            var B = new HCStringBuilder();
            // Mob is true for common mobile user agents. It is also true when
            // sessionStorage.mobile is defined; the try block keeps browsers without
            // sessionStorage from failing.
            B.Append("var Mob=(navigator.userAgent.match(/iPad|iPhone|iPod|Android|Blackberry|Nokia|Mobi/i) != null);" +
                "try{Mob=Mob||((sessionStorage&&sessionStorage.mobile)!=undefined)}catch(serr){}" + HED.E);
            // An Android major version is parsed only for widgets or plugin exports. Trident user
            // agents are skipped, so they keep Android at -1.
            if (HED.IsWidget || HED.UsePlugins) {
                B.Append("var Android=-1;" +
                    "if(navigator.userAgent.indexOf(\"Trident\")==-1){" +
                    "var match = navigator.userAgent.match(/Android\\s([0-9\\.]*)/);if(match){Android=parseInt(match[1]);}" +
                    "}" + HED.E);
            }
            B.Append("function " + GetFunctionName("CreateMovie", HED) + "(ShowLoader){" + HED.E);
            B.Append("var UA=navigator.userAgent;" + HED.E);
            // Safari and Chrome versions are only needed for SVG, sound or video tests. Otherwise
            // only IE and Firefox are declared. A version is parsed from the three characters
            // after the marker, so "Firefox/45.0" gives substr "45." and parseFloat 45.
            if (HasSVG || HED.SoundsUsed.Count > 0 || HasVideo) {
                B.Append("var IE=-1,Firefox=-1,Safari=-1,Chrome=-1;" + HED.E);
                B.Append("if(UA.indexOf(\"Firefox/\")>-1){var FV=UA.indexOf(\"Firefox/\");if(FV>-1){Firefox=parseFloat(UA.substr(FV+8,3));}}" + HED.E);
                // Chrome is checked only when Firefox was not found, and Safari only when neither
                // was, because Chrome user agents also contain "Safari".
                B.Append("if(Firefox==-1&&UA.indexOf(\"Chrome/\")>-1){var CV=UA.indexOf(\"Chrome/\");if(CV>-1){Chrome=parseFloat(UA.substr(CV+7,3));}}" + HED.E);
                B.Append("if(Firefox==-1&&Chrome==-1&&UA.indexOf(\"Safari\")>-1){var V=UA.indexOf(\"Version/\");if(V>-1){Safari=parseFloat(UA.substr(V+8,3));}}" + HED.E);
            } else {
                B.Append("var IE=-1,Firefox=-1;" + HED.E);
                B.Append("if(UA.indexOf(\"Firefox/\")>-1){var FV=UA.indexOf(\"Firefox/\");if(FV>-1){Firefox=parseFloat(UA.substr(FV+8,3));}}" + HED.E);
            }
            B.Append("if(UA.indexOf(\"MSIE\")>-1){var RE=new RegExp(\"MSIE ([0-9]{1,}[\\.0-9]{0,})\");if(RE.exec(UA)!=null){IE=parseFloat(RegExp.$1);}}" + HED.E);
            // A user agent with Trident or Edge but no MSIE token is treated as IE 10.
            B.Append("if(IE==-1&&(UA.indexOf(\"Trident\")>-1||UA.indexOf(\"Edge\")>-1)){IE=10;}" + HED.E);
            if (HasSVG) {
                // Non-HTML5 exports test SVG support from browser versions or the SVG 1.1 feature
                // string. HTML5 exports assume it is present.
                if (!HED.IsHTML5) {
                    B.Append("var HasSVG=IE>=9||Firefox>=4||Safari>=5.1||Chrome>=16||document.implementation.hasFeature(\"http://www.w3.org/TR/SVG11/feature#BasicStructure\", \"1.1\");" + HED.E);
                } else {
                    B.Append("var HasSVG=true;" + HED.E);
                }
            }
            if (HasPlaceHolder) {
                B.Append("var TestPH=document.createElement(\"input\");" + HED.E);
                B.Append("var " + GetVariableName("HasPlaceHolders") + "=TestPH.placeholder!=undefined;" + HED.E);
            }
            if (HasVideo) {
                B.Append("var TestVideo=document.createElement(\"video\");" + HED.E);
                // Builds an OR of canPlayType checks. The mp4 test is included when an mp4 URL
                // exists or when neither WebM nor Ogg is used. Both only decides whether "||" is
                // needed first. For example, WebM and Ogg without mp4 yield
                // canPlayType("video/webm")!=""||canPlayType("video/ogg")!="". Mob makes HasVideo
                // true regardless.
                B.Append("var HasVideo=Mob||(((TestVideo.canPlayType)? true : false)&&(");
                bool Both = false;
                if (HasMp4Url || (!HasWebMUrl && !HasOggUrl)) {
                    B.Append("TestVideo.canPlayType(\"video/mp4\")!=\"\"");
                    Both = true;
                }
                if (HasWebMUrl) {
                    if (Both) {
                        B.Append("||");
                    }
                    B.Append("TestVideo.canPlayType(\"video/webm\")!=\"\"");
                    Both = true;
                }
                if (HasOggUrl) {
                    if (Both) {
                        B.Append("||");
                    }
                    B.Append("TestVideo.canPlayType(\"video/ogg\")!=\"\"");
                    Both = true;
                }
                B.Append("));" + HED.E);
            }
            // Audio support variables are emitted only when sounds are used and plugins are not.
            // HasWebAudio (Safari above 6 on a Mobile user agent) forces both HasMp3Audio and
            // HasOggAudio to false.
            if (HED.SoundsUsed.Count > 0 && !HED.UsePlugins) {
                B.Append("var TestAudio=document.createElement(\"audio\");" + HED.E);
                B.Append("var HasWebAudio=(Safari>6&&UA.indexOf(\"Mobile\")>-1);" + HED.E);
                B.Append("var HasMp3Audio=(!HasWebAudio)&&(Mob||( ((TestAudio.canPlayType)? true : false)&&\"no\"!=TestAudio.canPlayType(\"audio/mpeg\")&&\"\"!=TestAudio.canPlayType(\"audio/mpeg\") ));" + HED.E);
                if (HasOggAudio) {
                    B.Append("var HasOggAudio=(!HasWebAudio)&&((TestAudio.canPlayType)? true : false)&&\"no\"!=TestAudio.canPlayType(\"audio/ogg\")&&\"\"!=TestAudio.canPlayType(\"audio/ogg\");" + HED.E);
                } else {
                    B.Append("var HasOggAudio=false;" + HED.E);
                }
            }
            B.Append("var HasTouch=(Mob|| screen.width <= 480)&&('ontouchstart' in document.documentElement);" + HED.E);
            // Maps event attribute names for touch or mouse input. On touch devices a click is
            // bound to touchend. MouseOver and MouseOut become code strings that call the
            // element's own onmouseover or onmouseout, which are empty otherwise.
            B.Append("var MouseClick=\"\",MouseDown,MouseUp,MouseMove,MouseOver=\"\",MouseOut=\"\";" +
                "if(HasTouch){MouseDown=\"ontouchstart\";MouseUp=\"ontouchend\";MouseClick=MouseUp;MouseMove=\"ontouchmove\";" +
                "MouseOver=\"if(this.onmouseover){this.onmouseover();}\";MouseOut=\"if(this.onmouseout){this.onmouseout();}\";" +
                "}" +
                "else{MouseDown=\"onmousedown\";MouseUp=\"onmouseup\";MouseMove=\"onmousemove\";MouseClick=\"onclick\"}" + HED.E);
            // BackgroundColor is a shared static field set here for use by later generation steps.
            if (MyMovie.TransparentBackground) {
                BackgroundColor = "transparent";
            } else {
                BackgroundColor = Tools.FromColor(MyMovie.BackColor);
            }
            // MF is the runtime prefix for script and CSS file paths. It is empty, or the image
            // folder name with a trailing slash.
            if (string.IsNullOrEmpty(HED.ImageFolderName)) {
                B.Append("var MF=\"\";" + HED.E);
            } else {
                B.Append("var MF=\"" + HED.ImageFolderName + "/\";" + HED.E);
            }
            B.Append("var B=\"\";" + HED.E);

            //Add HTML code
            if (HED.UsePlugins) {
                //Add DOC /type to fix Firefox issues
                //DOC TYPE string divided in two parts to prevent the html file from being corrupt when used within a .net project
                B.Append("B+=\"<!DOC\"+\"TYPE html>" + HED.ER + "\";" + HED.E);
            } else {
                //Check if the files are for HTML5 or Normal Web Pages, add the appropriate type at the top
                //Add DOC /type to fix Firefox issues
                //DOC TYPE string divided in two parts to prevent the html file from being corrupt when used within a .net project
                B.Append("if(document.createElement(\"audio\").canPlayType){" + HED.E);
                // Browsers whose audio element has canPlayType get the HTML5 doctype; the rest get
                // the XHTML 1.0 Transitional doctype.
                B.Append("B+=\"<!DOC\"+\"TYPE html>" + HED.ER + "\";" + HED.E);
                B.Append("}else{" + HED.E);
                B.Append("B+=\"<!DOC\"+\"TYPE html PUBLIC \\\"-//W3C//DTD XHTML 1.0 Transitional//EN\\\" \\\"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\\\">" + HED.ER + "\";" + HED.E);
                B.Append("}" + HED.E);
            }
            if (!HED.IsHTML5) {
                // For non-HTML5 exports, IE below 9 gets an html tag with the VML namespace. Other
                // browsers get the SVG namespace tag; the braces emitted here surround that one
                // line.
                B.Append("if(IE>-1&&IE<9){" + HED.E);
                B.Append("B+=\"<html xmlns=\\\"http://www.w3.org/1999/xhtml\\\" xmlns:v=\\\"VML\\\" >" + HED.ER + "\";" + HED.E);
                B.Append("}else{" + HED.E);
            }
            string cachefile=null;
            if (HED.AllowCacheOffline) {
                // With offline caching enabled, the html tag gets a manifest attribute naming Name
                // + "_Cache.appcache".
                cachefile=" manifest=\\\"" + Name + "_Cache.appcache\\\"";
            }
            B.Append("B+=\"<html xmlns=\\\"http://www.w3.org/1999/xhtml\\\" xmlns:svg=\\\"http://www.w3.org/2000/svg\\\"" + cachefile + " >" + HED.ER + "\";" + HED.E);
            if (!HED.IsHTML5) {
                B.Append("}" + HED.E);
            }
            B.Append("B+=\"<head>" + HED.ER + "\";" + HED.E);
            //Add Movies Title
            if (string.IsNullOrEmpty(MyMovie.Title)) {
                // The page title falls back to the export name when the movie has no title; both
                // are HTML-encoded.
                B.Append("B+=\"<title>" + Tools.HtmlEncode(Name) + "</title>" + HED.ER + "\";" + HED.E);
            } else {
                B.Append("B+=\"<title>" + Tools.HtmlEncode(MyMovie.Title) + "</title>" + HED.ER + "\";" + HED.E);
            }
            B.Append("B+=\"<meta http-equiv=\\\"Content-Type\\\" content=\\\"text/html; charset=UTF-8\\\" />" + HED.ER + "\";" + HED.E);
            //Turn on IE7 emulation
            if (!HED.IsHTML5) {
                B.Append("if(IE>-1&&IE<9){" + HED.E);
                B.Append("B+=\"<meta http-equiv=\\\"X-UA-Compatible\\\" content=\\\"IE=EmulateIE7\\\" />" + HED.ER + "\";" + HED.E);
                B.Append("}" + HED.E);
            }

            //Add CSS Styles
            string CSSnode = null;
            // BasicStyles fills CSSnode through the ref parameter, and CSSnode is later passed to
            // BasicFunctions, so this call must come first.
            B.Append(BasicStyles(MyMovie, ref CSSnode, HED));

            if (!HED.IsHTML5) {
                B.Append("if(IE>-1&&IE<9){" + HED.E);
                B.Append("B+=\"<xml:namespace ns=\\\"urn:schemas-microsoft-com:vml\\\" " + GetVariableName("Prefix") + "=\\\"v\\\" />" + HED.ER + "\";" + HED.E);
                B.Append("}" + HED.E);
            }
			// When errors are shown, a window.onerror handler alerts the localized "Error" text,
			// the current StackTrace phase, the message and the line number. Single quotes in the
			// localized text are escaped so they do not end the alert's string. StackTrace starts
			// as "Initialize" and Load sets it to "Load".
			if(HED.ShowErrors){
                B.Append("B+=\"<script type=\\\"text/javascript\\\">var " + GetVariableName("StackTrace", HED) + "=\\\"Initialize\\\";try{window."
                    +"onerror=function(message,url,lineNo){alert('"+SolbeRia.Languages.Lang.Get("Error").Replace("'","\\\\'")+" ('+"
                    +GetVariableName("StackTrace", HED)
                    +"+') : '+message+' '+lineNo);return true;}} catch (e) {}<\"+\"/script>" + HED.ER + "\";" + HED.E);
			}
            //Add Google Fonts
            foreach (var Row in GoogleFonts) {
                // Font links swap a file: protocol for http:, so pages opened from disk still
                // request the fonts over the network.
                B.Append("B+=\"<link href=\\\"\"+document.location.protocol.replace('file:','http:')+\"//fonts.googleapis.com/css?family="
                    + Tools.AttEncode(Row.Key) + "&v1\\\" rel=\\\"stylesheet\\\" type=\\\"text/css\\\" />" + HED.ER + "\";" + HED.E);
            }
            //Add Global Library Items
            Dictionary<string, ScriptFile> Library = MyMovie.Library.GetScriptFiles();
            // External library scripts load from MF plus their key with a .js extension, and Link
            // scripts from their own URL when one is set. Embedded scripts are inlined later,
            // inside the main script block.
            foreach (var Files2 in Library) {
                if (Files2.Value.LinkFile == LinkFileTypes.External) {
                    B.Append("B+=\"<script src=\\\"\"+MF+\"" + Tools.AttEncode(Files2.Key)
                    + ".js\\\" type=\\\"text/javascript\\\" ><\"+\"/script>" + HED.ER + "\";" + HED.E);
                } else if(Files2.Value.LinkFile == LinkFileTypes.Link){
                    if (!string.IsNullOrEmpty(Files2.Value.Url)) {
                        B.Append("B+=\"<script src=\\\"" + Tools.AttEncode(Files2.Value.Url) + "\\\" type=\\\"text/javascript\\\" ><\"+\"/script>" + HED.ER + "\";" + HED.E);
                    }
                }
            }
            // Only the two external export modes add a script tag for the separate movie script
            // file.
            if (HED.ExportScript == "ExportHTMLExternalCompressed" || HED.ExportScript == "ExportHTMLExternal") {
                B.Append("B+=\"<script src=\\\"\"+MF+\"" + FindExternalScriptName(MyMovie) + ".js\\\" type=\\\"text/javascript\\\" ><\"+\"/script>" + HED.ER + "\";" + HED.E);
            }
            //Add Global CSS Library Items
            foreach (var Row in MyMovie.Library.GetCSSFiles()) {
                // External CSS files are written to disk during generation, under ImageFolder,
                // before the link tag pointing at them is emitted. Embedded CSS is inlined in a
                // style element.
                if (Row.Value.LinkFile == LinkFileTypes.External) {
                    HCIO.Save(ImageFolder + Row.Key + ".css", Row.Value.CSS);
                    B.Append("B+=\"<link href=\\\"\"+MF+\"" + Row.Key + ".css\\\" rel=\\\"stylesheet\\\" type=\\\"text/css\\\" />" + HED.ER + "\";" + HED.E);
                } else if (Row.Value.LinkFile == LinkFileTypes.Embedded) {
                    B.Append("B+=\"<style type=\\\"text/css\\\">" + HED.ER + "\";" + HED.E);
                    AddScriptToB(B, Row.Value.CSS, Row.Key, HED);
                    B.Append("B+=\"</style>" + HED.ER + "\";" + HED.E);
                }
            }
            // Opens the main script block. Everything up to the closing script tag at the end is
            // emitted inside it.
            B.Append("B+=\"<script type=\\\"text/javascript\\\">" + HED.ER + "\";" + HED.E);

            //Add embedded images, if any
            B.Append(EmbeddedImages);

            // Because && binds tighter than ||, a Percent loader type alone makes ShowLoaderBar
            // true. A Bar loader needs the bar flag and a size of at least 1 by 1.
            bool ShowLoaderBar = MyMovie.Loader.ShowLoaderBar && MyMovie.Loader.LoaderType == LoaderTypes.Bar
                            && MyMovie.Loader.LoaderBarSize.X >= 1 && MyMovie.Loader.LoaderBarSize.Y >= 1
                            || MyMovie.Loader.LoaderType == LoaderTypes.Percent;
            bool ShowLoaderPercent = MyMovie.Loader.ShowLoaderPercentage && MyMovie.Loader.LoaderType == LoaderTypes.Bar;
            bool ShowLoaderText = MyMovie.Loader.ShowLoaderText && MyMovie.Loader.LoaderType == LoaderTypes.Bar
                                  && !string.IsNullOrEmpty(MyMovie.Loader.LoaderText);
            // Loader.ShowCyratro alone turns on the loader image. Otherwise it needs a Bar loader,
            // a non-empty image name, and that image present in the library.
            bool ShowLoaderImage = Loader.ShowCyratro || (MyMovie.Loader.ShowLoaderImage && MyMovie.Loader.LoaderType == LoaderTypes.Bar
                                   && !string.IsNullOrEmpty(MyMovie.Loader.LoaderImage)
                                   && MyMovie.Library.Contains(MyMovie.Loader.LoaderImage));

            #region *Javascript*

            //Add loader variables
            if (!HED.IsWidget) {
                // Declares the loader element variables in the page only when some loader part
                // will show, and never for widgets. Load assigns them from the nodes with ids L,
                // LB and LP.
                if (ShowLoaderBar || ShowLoaderPercent || ShowLoaderText || ShowLoaderImage) {
                    //Add Loader Object
                    B.Append("B+=\"var "+GetVariableName("Loader") ?? "");
                    if (ShowLoaderBar) {
                        B.Append("," + GetVariableName("LoaderBar") ?? "");
                    }
                    if (ShowLoaderPercent) {
                        B.Append("," + GetVariableName("LoaderPercent") ?? "");
                    }
                    B.Append(";" + HED.ER + "\";" + HED.E);
                }
            }
            // A Background variable is declared when the movie has a background image, or when it
            // has OnClick, OnMove or OnRelease code. BackgroundImage is declared only with an
            // image. Load repeats this same test when it assigns them.
            if (string.IsNullOrEmpty(MyMovie.BackgroundImage)) {
                if (!string.IsNullOrEmpty(MyMovie.OnClick) || !string.IsNullOrEmpty(MyMovie.OnMove) || !string.IsNullOrEmpty(MyMovie.OnRelease)) {
                    B.Append("B+=\"var " + GetVariableName("Background") + ";" + HED.ER + "\";" + HED.E);
                }
            } else {
                B.Append("B+=\"var " + GetVariableName("Background") + "," + GetVariableName("BackgroundImage") + ";" + HED.ER + "\";" + HED.E);
            }
            if (HasFocus) {
                B.Append("B+=\"var CurrentFocus;" + HED.ER + "\";" + HED.E);
            }
            if (HasSlider || HasImageGrid) {
                // These helpers sum offsetLeft or offsetTop up the offsetParent chain until they
                // reach TopDiv or run out of parents. They are emitted only when sliders or image
                // grids need positions relative to a container.
                B.Append("B+=\"function " + GetFunctionName("GetLeftOffset", HED) + "(Div,TopDiv){var Left=0;while(Div!=null&&Div!=TopDiv){Left+=Div.offsetLeft;Div=Div.offsetParent;}return Left;}" + HED.ER + "\";" + HED.E);
                B.Append("B+=\"function " + GetFunctionName("GetTopOffset", HED) + "(Div,TopDiv){var Top=0;while(Div!=null&&Div!=TopDiv){Top+=Div.offsetTop;Div=Div.offsetParent;}return Top;}" + HED.ER + "\";" + HED.E);
            }
            //Javascript Common Functions
            B.Append(BasicFunctions(MyMovie, CSSnode, HED, ScriptsUsed.Count > 0));

            //Add Audio Variables and Objects
            B.Append(AddAudioVarObjects(HED));

            // Functions is a fresh map handed to DynamicFunctions for this movie only.
            var Functions = new Dictionary<string, bool>();
            //Add Functions specific to this movie
            B.Append(DynamicFunctions(MyMovie, null, Functions, HED));

            #region *Add Remaining Functions*

            // Order of the remaining code: image setup, used scripts, button scripts, the movie's
            // General script, then embedded library scripts.
            B.Append(SetImages(MyMovie, HED));
            B.Append(AddScripts(ScriptsUsed, MyMovie, HED));
            B.Append(ButtonScripts);

            // Add General Script
            AddScriptToB(B, MyMovie.General, "~General", HED);

            // Add Library Items
            foreach (var Files2 in Library) {
                if (Files2.Value.LinkFile == LinkFileTypes.Embedded) {
                    AddScriptToB(B, Files2.Value.Script, Files2.Key, HED);
                }
            }

            #endregion

            //Load Function
            B.Append("B+=\"function " + GetFunctionName("Load", HED) + "(){" + HED.ER + "\";" + HED.E);
			if(HED.ShowErrors){
				B.Append("B+=\"" + GetVariableName("StackTrace", HED) + "=\\\"Load\\\";" + HED.ER + "\";" + HED.E);
			}
            // Load first resolves the loader, background and scene element nodes through GetNode,
            // so later code can use them.
            if (ShowLoaderBar || ShowLoaderPercent || ShowLoaderText || ShowLoaderImage) {
                //Add Loader Object
                B.Append("B+=\"" + GetVariableName("Loader") + "=" + GetFunctionName("GetNode", HED) + "(\\\"L\\\");");
                if (ShowLoaderBar) {
                    B.Append(GetVariableName("LoaderBar") + "=" + GetFunctionName("GetNode", HED) + "(\\\"LB\\\");");
                }
                if (ShowLoaderPercent) {
                    B.Append(GetVariableName("LoaderPercent") + "=" + GetFunctionName("GetNode", HED) + "(\\\"LP\\\");");
                }
                B.Append(HED.ER + "\";" + HED.E);
            }
            if (string.IsNullOrEmpty(MyMovie.BackgroundImage)) {
                if (!string.IsNullOrEmpty(MyMovie.OnClick) || !string.IsNullOrEmpty(MyMovie.OnMove) || !string.IsNullOrEmpty(MyMovie.OnRelease)) {
                    B.Append("B+=\"" + GetVariableName("Background") + "=" + GetFunctionName("GetNode", HED) + "(\\\"Background\\\");" + HED.ER + "\";" + HED.E);
                }
            } else {
                B.Append("B+=\"" + GetVariableName("Background") + "=" + GetFunctionName("GetNode", HED) + "(\\\"Background\\\");" + HED.ER + "\";" + HED.E);
                B.Append("B+=\"" + GetVariableName("BackgroundImage") + "=" + GetFunctionName("GetNode", HED) + "(\\\"BackgroundI\\\");" + HED.ER + "\";" + HED.E);
            }

            //Add scene variables
            B.Append("B+=\"" + GetElements(MyMovie, null, HED) + HED.ER + "\";" + HED.E);
            //Add Audio Elements
            B.Append(AddAudioObjects(HED));
            //Resize and Initialize Timer
            B.Append("B+=\"" + GetVariableName("LastWidth") + "=-1;" + GetVariableName("LastHeight") + "=-1;"
                     + GetFunctionName("OnResize", HED) + "();" + HED.ER + "\";" + HED.E);

            //if not widget
            if (!HED.IsWidget && MyMovie.Loader.LoaderType != LoaderTypes.None) {
                B.Append("if(ShowLoader){" + HED.E);
                B.Append("B+=\"" + GetVariableName("Timer") + "=window.setTimeout(\\\"" + GetFunctionName("LoaderLoop", HED) + "();\\\",100);" + HED.ER + "\";" + HED.E);
                B.Append("}else{" + HED.E);
            } else if (HED.SoundsUsed.Count > 0) {
                // Sounds are queued from Load only when there is no loader (or for widgets), and
                // only if they are still in the library. A false value loads by file, with a
                // timeout of AudioTimeout*1000 ms (for example 5 gives 5000). A true value passes
                // the MP3 and Ogg URLs with a fixed 10000 ms timeout. The second argument is true
                // or false, depending on whether an Ogg file or Ogg URL is set.
                foreach (var Sound in HED.SoundsUsed) {
                    if (MyMovie.Library.Contains(Sound.Key)) {
                        var NewSound = ((SoundItem)MyMovie.Library[Sound.Key]);
                        if (!Sound.Value) {
                            B.Append("B+=\"" + GetFunctionName("LoadSound", HED) + "(\\\"" + Sound.Key + "\\\"," + (!string.IsNullOrEmpty(NewSound.OggFile)).ToString().ToLower()
                                + ",null,null,"+MyMovie.Loader.AudioTimeout*1000+");" + HED.ER + "\";" + HED.E);
                        } else {
                            B.Append("B+=\"" + GetFunctionName("LoadSound", HED) + "(\\\"" + Sound.Key + "\\\"," + (!string.IsNullOrEmpty(NewSound.OggUrl)).ToString().ToLower()
                                    + ",\\\"" + NewSound.MP3Url + "\\\",\\\"" + NewSound.OggUrl + "\\\",10000);" + HED.ER + "\";" + HED.E);
                        }
                    }
                }
            }
            // SetImages runs, then the start time is recorded in LTime, and then Movie_OnStart is
            // called only if the movie defines OnStart code.
            B.Append("B+=\"" + GetFunctionName("SetImages", HED) + "();" + HED.ER + "\";" + HED.E);
            B.Append("B+=\"" + GetVariableName("LTime") + "=new Date();" + HED.ER + "\";" + HED.E);
            if (!string.IsNullOrEmpty(MyMovie.OnStart)) {
                B.Append("B+=\"" + GetFunctionName("Movie_OnStart", HED) + "();" + HED.ER + "\";" + HED.E);
            }
            //if not widget
            if (!HED.IsWidget && MyMovie.Loader.LoaderType != LoaderTypes.None) {
                B.Append("B+=\"" + GetVariableName("Timer") + "=window.setTimeout(\\\"" + GetFunctionName("Loop", HED) + "();\\\",5);" + HED.ER + "\";" + HED.E);
                B.Append("}" + HED.E);
            } else {
                B.Append("B+=\"" + GetFunctionName("Loop", HED) + "();" + HED.ER + "\";" + HED.E);
            }
            B.Append("B+=\"}" + HED.ER + "\";" + HED.E);

            //Add the ShowHide Sprite Function
            B.Append(ShowHideSprite(MyMovie, Name, HED));
            B.Append(SceneFunctions(MyMovie, HED));
            //Add the Loader Loop Function
            B.Append(LoaderLoop(MyMovie, Name, HED));
            //Add Resized function to show the loader
            B.Append(Resized(MyMovie, HED));
            //Add the Loop Function
            B.Append(Loop(MyMovie, ScriptsUsed.Count > 0, HED));

            #endregion

            // Closing script tags are split into "<"+"/script>" so the literal text never appears
            // inside a script element, where it would end that element early.
            B.Append("B+=\"<\"+\"/script>" + HED.ER + "\";" + HED.E);

            // Header
            if (!string.IsNullOrEmpty(MyMovie.Header)) {
                // Custom header HTML goes after the main script and before the head closes; then
                // the body markup follows.
                AddHTMLToB(B, MyMovie.Header, HED);
            }

            B.Append("B+=\"</\"+\"head>" + HED.ER + "\";" + HED.E);
            B.Append(GetBody(MyMovie, Name, HED));

            return B.ToString();
        }

        /// <summary>
        /// Emits the assignments that bind script variables to DOM nodes for every scene and
        /// sprite. When ChangeName is None, each scene gets a C{i} variable, and the first scene
        /// also becomes CurrentScene. Sprite ids join ParentId with scene, layer and sprite
        /// indices. For example, with parent "C1L0S3", scene 0, layer 2, sprite 1 gives
        /// "C1L0S3C0L2S1".
        /// </summary>
        private static string GetElements(ISceneHolder MyMovie, string ParentId, HTMLExporterDetails HED) {
            var B = new HCStringBuilder();
            #region *Create Scene Variables*
            for (int i = 0; i < MyMovie.SceneCount; i++) {
                Scene NewScene = MyMovie[i];
                if (MyMovie.ChangeName == ISceneNames.None) {
                    B.Append("C" + i + "=" + GetFunctionName("GetNode", HED) + "(\\\"C" + i + "\\\");");
                    if (i == 0) {
                        B.Append(GetVariableName("CurrentScene") + "=C" + i + ";");
                    }
                }
                // Layers and sprites are walked from the highest index down. A sprite is bound
                // only if it has content and its item name is in the library.
                for (int j = NewScene.LayerCount - 1; j >= 0; j--) {
                    for (int k = NewScene[j].Count - 1; k >= 0; k--) {
                        Sprite NewSprite = NewScene[j][k];
                        if (NewSprite.Count > 0
                            && !string.IsNullOrEmpty(NewSprite.ItemName)
                            && MyMovie.Library.Contains(NewSprite.ItemName)) {
                            ILibraryItem LibraryItem = MyMovie.Library[NewSprite.ItemName];
                            // A timeline sprite recurses into its own timeline with its id as the
                            // new parent prefix, instead of getting a node of its own. Path and
                            // Mask items get no variable.
                            if (LibraryItem.Type == LibraryItemTypes.Timeline) {
                                B.Append(GetElements(((Timeline)LibraryItem).TimelineData, ParentId + "C" + i + "L" + j + "S" + k, HED));
                            } else if (LibraryItem.Type != LibraryItemTypes.Path && LibraryItem.Type != LibraryItemTypes.Mask) {
                                B.Append(ParentId + "C" + i + "L" + j + "S" + k + "=" + GetFunctionName("GetNode", HED) + "(\\\"" + ParentId + "C" + i + "L" + j + "S" + k + "\\\");");
                            }
                        }
                    }
                }
            }
            #endregion
            return B.ToString();
        }

        //Find ImageExport Type of a bitmap item
        private static ImageExport FindExport(ISceneHolder MyMovie, string ItemName) {
            ILibraryItem LibraryItem = MyMovie.Library[ItemName];
            if (LibraryItem is BitmapItem) {
                return ((BitmapItem)LibraryItem).Export;
            } else {
                return ImageExport.Original;
            }
        }

        /// <summary>
        /// In debug mode, and for external scripts where the name contains an underscore, a
        /// readable name from GetSafeName is returned. Otherwise the first request for a name gets
        /// "F" plus the map size plus one, and later requests reuse it. For example, on an empty
        /// map "CreateMovie" becomes F1 and the next new name F2. Numbering therefore depends on
        /// call order since the last Clear. Each new mapping is also written to the console.
        /// </summary>
        private static string GetFunctionName(string FunctionName, HTMLExporterDetails HED) {
            //Debug mode or is external script
            if ((Tools.IsDebugPC && DebugNames) || (HED != null && HED.IsExternalScript && FunctionName.IndexOf("_") > -1)) {
                return GetSafeName(FunctionName, true);
            } else if (MyFuncNames.ContainsKey(FunctionName)) {
                return MyFuncNames[FunctionName];
            } else {
                string Value = "F" + (MyFuncNames.Count + 1);
                Console.WriteLine(FunctionName + " = " + Value);
                MyFuncNames.Add(FunctionName, Value);
                return Value;
            }
        }

        /// <summary>
        /// This overload passes no export details, so the external-script exception for StackTrace
        /// cannot apply through it.
        /// </summary>
        private static string GetVariableName(string VarName) {
            return GetVariableName(VarName, null);
        }

        /// <summary>
        /// Works like GetFunctionName with a "V" prefix and its own map. The external-script
        /// exception covers only the StackTrace variable.
        /// </summary>
        private static string GetVariableName(string VarName, HTMLExporterDetails HED) {
            if ((Tools.IsDebugPC && DebugNames) || (HED != null && HED.IsExternalScript && VarName == "StackTrace")) {
                return GetSafeName(VarName, true);
            } else if (MyVarNames.ContainsKey(VarName)) {
                return MyVarNames[VarName];
            } else {
                string Value = "V" + (MyVarNames.Count + 1);
                Console.WriteLine(VarName + " = " + Value);
                MyVarNames.Add(VarName, Value);
                return Value;
            }
        }

        /// <summary>
        /// Builds the select-change handler body, calling the named function with Text and Value
        /// only when the script has code. StopBubble adds "return StopBubble(event);". With no code
        /// and no StopBubble the result is an empty string.
        /// </summary>
        private static string GetSelectChangeFunction(string FunctionName, Script NewScript, bool StopBubble, HTMLExporterDetails HED) {
            if (StopBubble) {
                if (string.IsNullOrEmpty(NewScript.Value)) {
                    return "return " + GetFunctionName("StopBubble", HED) + "(event);";
                } else {
                    return GetFunctionName(FunctionName, HED) + "(Text,Value);return " + GetFunctionName("StopBubble", HED) + "(event);";
                }
            } else if (string.IsNullOrEmpty(NewScript.Value)) {
                return "";
            } else {
                return GetFunctionName(FunctionName, HED) + "(Text,Value);";
            }
        }

        private static string GetButtonFunction(string FunctionName, Script NewScript, bool StopBubble, HTMLExporterDetails HED) {
            return GetButtonFunction(FunctionName, NewScript, StopBubble, false, HED);
        }

        /// <summary>
        /// IncludeOnMouseOut inserts "+MouseOut+", which steps out of the surrounding emitted
        /// string literal to splice in the runtime MouseOut value. On touch devices that value
        /// calls the element's onmouseout; otherwise it is empty. It is placed after the function
        /// call and before any StopBubble return. With no script code and no StopBubble, only that
        /// splice (or an empty string) is returned.
        /// </summary>
        private static string GetButtonFunction(string FunctionName, Script NewScript, bool StopBubble, bool IncludeOnMouseOut, HTMLExporterDetails HED) {
            string OM = "";
            if (IncludeOnMouseOut) {
                OM = "\"+MouseOut+\"";
            }
            if (StopBubble) {
                if (string.IsNullOrEmpty(NewScript.Value)) {
                    return OM + "return " + GetFunctionName("StopBubble", HED) + "(event);";
                } else {
                    return GetFunctionName(FunctionName, HED) + "();" + OM + "return " + GetFunctionName("StopBubble", HED) + "(event);";
                }
            } else if (string.IsNullOrEmpty(NewScript.Value)) {
                return OM;
            } else {
                return GetFunctionName(FunctionName, HED) + "();" + OM;
            }
        }

        /// <summary>
        /// Like GetButtonFunction but passes Key to the handler. It returns null rather than an
        /// empty string when there is nothing to emit.
        /// </summary>
        private static string GetKeyButtonFunction(string FunctionName, Script NewScript, bool StopBubble, HTMLExporterDetails HED) {
            if (StopBubble) {
                if (string.IsNullOrEmpty(NewScript.Value)) {
                    return "return " + GetFunctionName("StopBubble", HED) + "(event);";
                } else {
                    return GetFunctionName(FunctionName, HED) + "(Key);return " + GetFunctionName("StopBubble", HED) + "(event);";
                }
            } else if (string.IsNullOrEmpty(NewScript.Value)) {
                return null;
            } else {
                return GetFunctionName(FunctionName, HED) + "(Key);";
            }
        }

        /// <summary>
        /// Returns null for an empty script; otherwise it calls the handler with X, Y and
        /// MouseButton. It has no StopBubble option.
        /// </summary>
        private static string GetMouseButtonFunction(string FunctionName,Script NewScript, HTMLExporterDetails HED) {
            if (string.IsNullOrEmpty(NewScript.Value)) {
                return null;
            } else {
                return GetFunctionName(FunctionName, HED) + "(X,Y,MouseButton);";
            }
        }

        /// <summary>
        /// Unlike the other helpers, StopBubble here is called without "return", so its result is
        /// not returned from the handler. Index and Image are passed to the handler.
        /// </summary>
        private static string GetIndexImageButtonFunction(string FunctionName, Script NewScript, bool StopBubble, HTMLExporterDetails HED) {
            if (StopBubble) {
                if (string.IsNullOrEmpty(NewScript.Value)) {
                    return GetFunctionName("StopBubble", HED) + "(event);";
                } else {
                    return GetFunctionName(FunctionName, HED) + "(Index,Image);" + GetFunctionName("StopBubble", HED) + "(event);";
                }
            } else if (string.IsNullOrEmpty(NewScript.Value)) {
                return null;
            } else {
                return GetFunctionName(FunctionName, HED) + "(Index,Image);";
            }
        }

        /// <summary>
        /// Same shape as GetIndexImageButtonFunction but passes Value. StopBubble is again called
        /// without "return", and null is returned when there is nothing to emit.
        /// </summary>
        private static string GetValueButtonFunction(string FunctionName, Script NewScript, bool StopBubble, HTMLExporterDetails HED) {
            if (StopBubble) {
                if (string.IsNullOrEmpty(NewScript.Value)) {
                    return GetFunctionName("StopBubble", HED) + "(event);";
                } else {
                    return GetFunctionName(FunctionName, HED) + "(Value);" + GetFunctionName("StopBubble", HED) + "(event);";
                }
            } else if (string.IsNullOrEmpty(NewScript.Value)) {
                return null;
            } else {
                return GetFunctionName(FunctionName, HED) + "(Value);";
            }
        }

        #endregion
    }

#pragma warning restore 0219

    #endregion
}
