/*
 * Turns a Movie into a standalone web page: an HTML file whose script builds the movie inside an
 * iframe, plus the media, script, XML and optional offline-cache files written next to it. ToHtml,
 * ToHtml5 and ToJavaScript are thin entry points that call GetContent with fixed mode flags. The
 * two HTML entry points then point the caller at a test page once the export has succeeded.
 * GetContent makes sure the folders exist, gathers the movie's scripts, saves media through the
 * rest of the partial class, and asks CreateMovie for the movie script. It then wraps that script
 * in the page head from PageHead and the iframe bootstrap. Feature flags and name tables are
 * static, so every export in the process shares them, and GetContent empties or resets some of
 * them at its start.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using QuataRex.Animation;
using QuataRex.CustomValues;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;

namespace JalveVel.Exporters
{
    internal partial class HTMLExporter
    {
        /// <summary>
        /// Written into the body's inline background-color style in GetContent; it is static, so it
        /// keeps whatever value it last received across exports.
        /// </summary>
        private static string BackgroundColor = null;

        /// <summary>
        /// Static feature flags shared by all exports; GetContent reads HasFullscreen and HasVideo
        /// after media and scripts have been processed, and ToHtml reads HasVideo after GetContent
        /// returns.
        /// </summary>
        private static bool HasTimeline = false;
        private static bool HasStates = false;
        private static bool HasFullscreen = false;
        private static bool HasImageGrid = false;
        private static bool HasImageSequence = false;
        private static bool HasImageViewer = false;
        private static bool HasPage = false;
        private static bool HasVideo = false;
        private static bool HasVimeo = false;
        private static bool HasScenes = false;
        private static bool HasYouTube = false;
        private static bool HasOpacity = false;
        private static bool HasRotate = false;
        private static bool HasSkew = false;
        private static bool HasCheckbox = false;
        private static bool HasSVG = false;
        private static bool HasButton = false;
        private static bool HasText = false;
        private static bool HasFlipH = false;
        private static bool HasFlipV = false;

        private static bool HasTimelineSounds = false;
        private static bool HasFrameScripts = false;
        private static bool HasMovieTimelineSounds = false;
        private static bool HasToggle = false;
        private static bool HasFocus = false;
        private static bool HasOuterBorder = false;
        private static bool HasKeys = false;
        private static bool HasPlaceHolder = false;
        private static bool HasMouseButton = false;

        private static bool HasCustomStyles = false;
        private static bool HasCursorNone = false;
        private static bool HasPivot = false;
        private static bool HasMp4Url = false;
        private static bool HasWebMUrl = false;
        private static bool HasOggUrl = false;
        private static bool HasOggAudio = false;
        private static bool HasSlider = false;

        /// <summary>
        /// Combined with Debug in GetContent, so either one turns on debug mode, but only when
        /// Tools.IsDebugPC is also true.
        /// </summary>
        private static bool CountFrames = false;

        private static int TimerGap = 15;

        /// <summary>
        /// Attribute text added to the generated iframe tag; GetContent recomputes it on every
        /// export, so a value from an earlier run never carries over.
        /// </summary>
        private static string AllowFullscreen = null;

        /// <summary>
        /// Emptied at the start of each GetContent run after the early checks, so entries from a
        /// previous export do not remain.
        /// </summary>
        private static Dictionary<string, string> MyFuncNames = new Dictionary<string, string>();
        private static Dictionary<string, string> MyVarNames = new Dictionary<string, string>();

        private static Dictionary<string, string> MyChangeExtension = new Dictionary<string, string>();

        private static bool Debug = false;

        private static bool DebugNames = false;

        /// <summary>
        /// Runs the same generation as ToHtml (XHTML doctype, no widget, no plugins) and returns
        /// only the success flag; unlike the HTML entry points it sets up no test page.
        /// </summary>
        public static bool ToJavaScript(
            HCForm NewParent,
            Movie MyMovie,
            string Name,
            string Folder,
            string ImageFolderName,
            string FrameRate,
            string ExportType,
            string ExportScript,
            bool ShowErrors,
            bool AllowWebApp,
            bool AllowCacheOffline,
            ref string NewTestPage)
        {
            return GetContent(NewParent, MyMovie, Name, Folder, ImageFolderName, FrameRate, ExportType, ExportScript, null, false, false, false, true, out bool _, ShowErrors, AllowWebApp, AllowCacheOffline).Success;
        }

        /// <summary>
        /// Exports the movie with the XHTML transitional doctype and plugins off, and on success
        /// also produces a test page beside the export. NewTestPage receives that page's path. For
        /// example, folder "out" and a localized name "Test Page" give "out/TestPage.html" on a
        /// system that uses "/" as the separator.
        /// </summary>
        public static bool ToHtml(
            HCForm NewParent,
            Movie MyMovie,
            string Name,
            string Folder,
            string ImageFolderName,
            string FrameRate,
            string ExportType,
            string ExportScript,
            bool ShowErrors,
            bool AllowWebApp,
            bool AllowCacheOffline,
            ref string NewTestPage)
        {
            HTMLExporterDetails NewDetails = GetContent(NewParent, MyMovie, Name, Folder, ImageFolderName, FrameRate, ExportType, ExportScript, null, false, false, false, true, out bool _, ShowErrors, AllowWebApp, AllowCacheOffline);
            Console.WriteLine("Use Flash " + NewDetails.UseFlash);
            if (NewDetails.Success)
            {
                // GetContent normalizes only its own copy of Folder, so the trailing separator
                // must be added again here before building the test page path.
                if (!Folder.EndsWith(Path.DirectorySeparatorChar.ToString()))
                {
                    Folder += Path.DirectorySeparatorChar.ToString();
                }
                NewTestPage = Folder + Lang.Get("TestPage").Trim().Replace(" ", "") + ".html";
                // The media flag passed to TestPage is true when any sound was used or when the
                // shared HasVideo flag was set during generation.
                TestPage(MyMovie, Folder, GetSafeName(Name, false), NewDetails.SoundsUsed.Count > 0 || HasVideo, NewDetails);
            }
            return NewDetails.Success;
        }

        /// <summary>
        /// Same flow as ToHtml, but requests the HTML5 doctype; widget and plugin modes stay off.
        /// </summary>
        public static bool ToHtml5(
            HCForm NewParent,
            Movie MyMovie,
            string Name,
            string Folder,
            string ImageFolderName,
            string FrameRate,
            string ExportType,
            string ExportScript,
            bool ShowErrors,
            bool AllowWebApp,
            bool AllowCacheOffline,
            bool UsePlugins,
            ref string NewTestPage)
        {
            HTMLExporterDetails NewDetails = GetContent(NewParent, MyMovie, Name, Folder, ImageFolderName, FrameRate, ExportType, ExportScript, null, true, false, false, UsePlugins, out bool _, ShowErrors, AllowWebApp, AllowCacheOffline);
            Console.WriteLine("Use Flash " + NewDetails.UseFlash);
            if (NewDetails.Success)
            {
                if (!Folder.EndsWith(Path.DirectorySeparatorChar.ToString()))
                {
                    Folder += Path.DirectorySeparatorChar.ToString();
                }
                NewTestPage = Folder + Lang.Get("TestPage").Trim().Replace(" ", "") + ".html";
                TestPage(MyMovie, Folder, GetSafeName(Name, false), NewDetails.SoundsUsed.Count > 0 || HasVideo, NewDetails);
            }
            return NewDetails.Success;
        }

        /// <summary>
        /// Produces the complete export and returns a details object whose Success is set to true
        /// only at the very end. Every early return (a float setting, a folder error, any
        /// exception) comes back with Success left as the details object was created, after showing
        /// a message in most cases. HasMedia becomes true only after the HTML file has been saved
        /// and at least one sound was used.
        /// </summary>
        public static HTMLExporterDetails GetContent(HCForm NewParent,
            Movie MyMovie,
            string Name,
            string Folder,
            string ImageFolderName,
            string FrameRate,
            string ExportType,
            string ExportScript,
            string Orientation,
            bool IsHTML5,
            bool IsWidget,
            bool UsePlugins,
            bool UseFlash,
            out bool HasMedia,
            bool ShowErrors,
            bool AllowWebApp,
            bool AllowCacheOffline)
        {
            // Incremented on every call, including calls that fail later; PageHead writes it into
            // the Version meta tag, so a Build of 7 becomes 8 and appears as "1.0.8".
            MyMovie.Build++;
            HasMedia = false;
            // Rate is a timer interval in milliseconds, not frames per second. "25" becomes 1000 /
            // 25 = 40, "DynamicFrameRate" gives -1, and "MaxFrameRate" gives 1.
            int Rate = 1;
            if (FrameRate == "DynamicFrameRate")
            {
                Rate = -1;
            }
            else if (FrameRate == "MaxFrameRate")
            {
                Rate = 1;
            }
            else
            {
                Rate = 1000 / Tools.ToInt(FrameRate);
            }

            Debug = (Debug || CountFrames) && Tools.IsDebugPC;
            if (Debug)
            {
                MessageForm.Show(NewParent, "Debug Mode!", "Debug");
            }
            HTMLExporterDetails NewDetails = new HTMLExporterDetails(IsHTML5, IsWidget, UsePlugins, ShowErrors, Debug);
            NewDetails.UseFlash = UseFlash;
            NewDetails.Rate = Rate;
            // The token is replaced with the raw Name before GetSafeName runs; for example
            // "{Name}_files" with Name "Intro" becomes "Intro_files".
            NewDetails.ImageFolderName = ImageFolderName.Replace("{Name}", Name);
            NewDetails.AllowCacheOffline = AllowCacheOffline;
            NewDetails.AllowWebApp = AllowWebApp;
            NewDetails.ExportScript = ExportScript;
            // Returns before anything is written and before Success is set, so callers treat this
            // case as a failed export.
            if (Tools.UseFloat)
            {
                return NewDetails;
            }

            MyFuncNames.Clear();

            Name = GetSafeName(Name, false);

            // Ensures a trailing separator, so "out" becomes "out/" and later paths can be built
            // by plain concatenation.
            if (!Folder.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                Folder += Path.DirectorySeparatorChar.ToString();
            }
            try
            {
                if (!Directory.Exists(Folder))
                {
                    Directory.CreateDirectory(Folder);
                }
            }
            catch (Exception ex)
            {
                MessageForm.Show(NewParent, Lang.Get("ErrorOutputFolder") + "\r\n\r\n" + Folder + "\r\n\r\n" + ex.Message, Lang.Get("Export"), Icons.IconError);
                return NewDetails;
            }

            try
            {
                string MediaFolder;
                // With an image folder name, media goes into a subfolder of the output folder;
                // without one, media shares the output folder with the HTML file.
                if (!string.IsNullOrEmpty(NewDetails.ImageFolderName))
                {
                    MediaFolder = Folder + NewDetails.ImageFolderName + Path.DirectorySeparatorChar;
                    // A clean export empties the existing media subfolder first. Any delete
                    // failure is swallowed, so the export carries on with whatever files remain.
                    if (ExportType == "ExportClean")
                    {
                        if (Directory.Exists(MediaFolder))
                        {
                            try
                            {
                                foreach (string Dir in Directory.GetDirectories(MediaFolder))
                                {
                                    Directory.Delete(Dir, true);
                                }
                                foreach (string File in Directory.GetFiles(MediaFolder))
                                {
                                    System.IO.File.Delete(File);
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                }
                else
                {
                    MediaFolder = Folder;
                }
                // Created after the clean step, so a media folder that was just emptied, or never
                // existed, is available before any file is saved into it.
                try
                {
                    if (!Directory.Exists(MediaFolder))
                    {
                        Directory.CreateDirectory(MediaFolder);
                    }
                }
                catch (Exception ex)
                {
                    MessageForm.Show(NewParent, Lang.Get("ErrorOutputFolder") + "\r\n\r\n" + MediaFolder + "\r\n\r\n" + ex.Message, Lang.Get("Export"), Icons.IconError);
                    return NewDetails;
                }

                HCStringBuilder NewHtml = new HCStringBuilder();
                // Clear runs before any script or media is processed, so state reset there cannot
                // wipe what this export is about to collect.
                Clear();

                Dictionary<string, bool> MediaUsedFiles = new Dictionary<string, bool>();
                // Shared by AddScript, AddButtonScripts, SaveMedia, SaveMediaFiles and
                // CreateMovie, so each can see what the others have already handled.
                Dictionary<string, bool> ScriptsAlreadyDone = new Dictionary<string, bool>();

                // The movie's general script is added first, then every library script file that
                // is linked in any way. Files linked as JavaScript are also saved as separate .js
                // files named after their library key.
                AddScript(MyMovie, MyMovie.General, ScriptsAlreadyDone, NewDetails);
                foreach (KeyValuePair<string, ScriptFile> NewScriptFile in MyMovie.Library.GetScriptFiles())
                {
                    if (NewScriptFile.Value.LinkFile != LinkFileTypes.NoLink)
                    {
                        AddScript(MyMovie, NewScriptFile.Value.Script, ScriptsAlreadyDone, NewDetails);
                    }
                    if (NewScriptFile.Value.LinkFile == LinkFileTypes.JavaScript)
                    {
                        HCIO.Save(MediaFolder + NewScriptFile.Key + ".js", (string)NewScriptFile.Value.Script);
                    }
                }
                // Only XML files linked for HTML/JavaScript are copied into the media folder; the
                // others are not written.
                foreach (KeyValuePair<string, XMLFile> NewXmlFile in MyMovie.Library.GetXMLFiles())
                {
                    if (NewXmlFile.Value.LinkFile == LinkOnlyFileTypes.HtmlJavaScript)
                    {
                        HCIO.Save(MediaFolder + NewXmlFile.Key + ".xml", (string)NewXmlFile.Value.XML);
                    }
                }

                HCStringBuilder NewScript = new HCStringBuilder();
                AddButtonScripts(MyMovie, NewScript, ScriptsAlreadyDone, NewDetails);

                //Update Images
                List<string> NewImages = new List<string>();
                string BackgroundImage = null;
                // Media must be saved before the cache manifest is built, because the manifest
                // lists only names in NewImages that already exist on disk. SaveMediaFiles also
                // hands back the background image used later by CreateMovie.
                SaveMedia(MyMovie, MediaFolder, MediaUsedFiles, ScriptsAlreadyDone, NewImages, NewDetails);
                SaveMediaFiles(NewParent, MyMovie, MediaFolder, MediaUsedFiles, ScriptsAlreadyDone, NewImages, ExportType == "ExportHTMLOnly", NewDetails, ref BackgroundImage);
                // Builds an application cache manifest. Each listed path is made relative to the
                // HTML file, and spaces are percent-encoded, so "Images" plus "My Pic.png" becomes
                // "Images/My%20Pic.png".
                if (NewDetails.AllowCacheOffline)
                {
                    HCStringBuilder NewCache = new HCStringBuilder();
                    string NL = "\r\n";
                    NewCache.Append("CACHE MANIFEST" + NL);
                    NewCache.Append("CACHE:" + NL);
                    if (!string.IsNullOrEmpty(MyMovie.Icon))
                    {
                        // Both icon names are listed whenever an icon is set, but the existence
                        // check below drops either one if its file was not written.
                        NewImages.Add("Icon16.ico");
                        NewImages.Add("Icon144.png");
                    }
                    for (int i = 0; i < NewImages.Count; i++)
                    {
                        if (System.IO.File.Exists(MediaFolder + NewImages[i]))
                        {
                            if (!string.IsNullOrEmpty(NewDetails.ImageFolderName))
                            {
                                NewCache.Append((NewDetails.ImageFolderName + "/" + NewImages[i]).Replace(" ", "%20") + NL);
                            }
                            else
                            {
                                NewCache.Append(NewImages[i].Replace(" ", "%20") + NL);
                            }
                        }
                    }
                    HCIO.Save(Folder + Name + "_Cache.appcache", NewCache.ToString());
                }

                // Read only after media and scripts have been processed, so the flags reflect this
                // movie; the attribute list lets the iframe go fullscreen.
                if (HasFullscreen || HasVideo)
                {
                    AllowFullscreen = " allowfullscreen webkitallowfullscreen mozallowfullscreen oallowfullscreen msallowfullscreen";
                }
                else
                {
                    AllowFullscreen = null;
                }

                string CacheManifest = null;
                if (NewDetails.AllowCacheOffline)
                {
                    // Points the html element at the manifest file written above, using the same
                    // name-based file name.
                    CacheManifest = " manifest=\"" + Name + "_Cache.appcache\"";
                }
                if (NewDetails.IsHTML5)
                {
                    NewHtml.Append("<!DOCTYPE html>\r\n");
                }
                else
                {
                    NewHtml.Append(@"<!DOCTYPE html PUBLIC ""-//W3C//DTD XHTML 1.0 Transitional//EN"" ""http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd"">" + "\r\n");
                }
                NewHtml.Append("<html xmlns=\"http://www.w3.org/1999/xhtml\"" + CacheManifest + ">" + NewDetails.E);
                NewHtml.Append("<head>" + NewDetails.E);
                NewHtml.Append(PageHead(MyMovie, Name, MediaFolder, NewDetails));
                NewHtml.Append("<style type=\"text/css\">html,body{height:100%;overflow:hidden;border:0;margin:0;padding:0;}</style>" + NewDetails.E);
                // With ShowErrors, the page installs a window.onerror handler that alerts every
                // error except those whose message contains "StatusBar", and returns true.
                if (ShowErrors)
                {
                    NewHtml.Append("<script type=\"text/javascript\">try{window.onerror=function(message,url,lineNo){if(message.indexOf('StatusBar')==-1){alert('Error : '+message+' '+lineNo);}return true;}} catch (e) {}</script>" + NewDetails.E);
                }
                if (UsePlugins)
                {
                    NewHtml.Append("<script src=\"cordova.js\" type=\"text/javascript\" charset=\"utf-8\" ></script>" + NewDetails.E);
                }
                NewHtml.Append("<script type=\"text/javascript\">" + NewDetails.E);
                NewHtml.Append("//<![CDATA[\r\n");

                // The generated page script finds the iframe holding the movie by its id
                // "Movie".
                NewHtml.Append("function GetMovie(){return document.getElementById(\"Movie\").contentWindow;}");

                // For widgets without plugins, defines a rotation callback: landscape accepts only
                // ±90 degrees, and portrait accepts rotations where rotation % 180 is 0, such as 0
                // and 180. Any other Orientation value adds nothing.
                if (IsWidget && !UsePlugins)
                {
                    if (Orientation == "landscape")
                    {
                        NewHtml.Append("function shouldRotateToOrientation (rotation) {return rotation==90||rotation==-90;}" + NewDetails.E);
                    }
                    else if (Orientation == "portrait")
                    {
                        NewHtml.Append("function shouldRotateToOrientation (rotation) {return !(rotation%180);}" + NewDetails.E);

                    }
                }

                // Inserts the movie-building script produced from the collected button scripts,
                // media and background image. The lines appended after it finish that script and
                // then close it with a brace.
                NewHtml.Append(CreateMovie(MyMovie, Name, Folder, MediaFolder, NewScript.ToString(), ScriptsAlreadyDone, MediaUsedFiles, BackgroundImage, Orientation, NewDetails));

                // The external script file is named by FindExternalScriptName, so it cannot
                // overwrite a library script already saved as a .js file in the same folder.
                if (NewDetails.ExportScript == "ExportHTMLExternalCompressed" || NewDetails.ExportScript == "ExportHTMLExternal")
                {
                    HCIO.Save(MediaFolder + FindExternalScriptName(MyMovie) + ".js", NewDetails.ExternalScript.ToString());
                }

                // Both show-all scales give the iframe scrolling="auto", while every other scale
                // uses "no". A transparent background adds a transparent iframe background and
                // allowtransparency.
                switch (MyMovie.Scale)
                {
                    case MovieScale.ShowAllStretchToWindow:
                    case MovieScale.ShowAllCropToWindow:
                        if (MyMovie.TransparentBackground)
                        {
                            NewHtml.Append("document.body.innerHTML = \"<iframe id=\\\"Movie\\\" style=\\\"width:100%;height:100%;background-color:transparent;\\\" scrolling=\\\"auto\\\" frameborder=\\\"0\\\" allowtransparency=\\\"true\\\"" + AllowFullscreen + "></iframe>\";" + NewDetails.E);
                        }
                        else
                        {
                            NewHtml.Append("document.body.innerHTML = \"<iframe id=\\\"Movie\\\" style=\\\"width:100%;height:100%;\\\" scrolling=\\\"auto\\\" frameborder=\\\"0\\\"" + AllowFullscreen + "></iframe>\";" + NewDetails.E);
                        }
                        break;
                    default:
                        if (MyMovie.TransparentBackground)
                        {
                            NewHtml.Append("document.body.innerHTML = \"<iframe id=\\\"Movie\\\" style=\\\"width:100%;height:100%;background-color:transparent;\\\" scrolling=\\\"no\\\" frameborder=\\\"0\\\" allowtransparency=\\\"true\\\"" + AllowFullscreen + "></iframe>\";" + NewDetails.E);
                        }
                        else
                        {
                            NewHtml.Append("document.body.innerHTML = \"<iframe id=\\\"Movie\\\" style=\\\"width:100%;height:100%;\\\" scrolling=\\\"no\\\" frameborder=\\\"0\\\"" + AllowFullscreen + "></iframe>\";" + NewDetails.E);
                        }
                        break;
                }
                // Writes the page text held in the script variable B into the new iframe's
                // document. The document is opened, written and closed in that order so the
                // browser finishes loading the content.
                NewHtml.Append("var IFrame = document.body.firstChild;" + NewDetails.E);
                NewHtml.Append("var Doc = IFrame.contentDocument || IFrame.contentWindow.document;" + NewDetails.E);
                NewHtml.Append("Doc.open();" + NewDetails.E);
                NewHtml.Append("Doc.write(B);" + NewDetails.E);
                NewHtml.Append("Doc.close();" + NewDetails.E);
                NewHtml.Append("}" + NewDetails.E);

                // On mobile (the script's Mob variable) a resize only scrolls a top-level window
                // back to the origin. Otherwise the iframe is resized to the window's inner size,
                // falling back to the document element's client size.
                NewHtml.Append("window.onresize=function(){if(Mob){if(window==window.top){window.scrollTo(0,0);}}else{document.getElementById('Movie').style.cssText='width:'+(window.innerWidth||document.documentElement.clientWidth)+'px;height:'+(window.innerHeight||document.documentElement.clientHeight)+'px;';}};" + NewDetails.E);
                // Plugin mode adds success and error callbacks, a media helper when sounds are
                // used, and a DeviceReady function. DeviceReady hides the status bar, locks
                // orientation, builds the movie and hides the splash screen.
                if (NewDetails.UsePlugins)
                {
                    NewHtml.Append("function " + GetFunctionName("OnPluginSuccess", NewDetails) + "(){};" + NewDetails.E);
                    if (NewDetails.ShowErrors)
                    {
                        // The localized error text has its single quotes escaped, because it is
                        // placed inside a single-quoted JavaScript string.
                        NewHtml.Append("function " + GetFunctionName("OnPluginError", NewDetails) + "(error){if(error.code>1){if(error.message){alert('" + Lang.Get("Error").Replace("'", "\\'") + " (Plugin) : '+error.message+' '+error.code);}else{alert('" + Lang.Get("Error").Replace("'", "\\'") + " (Plugin) : '+error+' '+error.code);}}};" + NewDetails.E);
                    }
                    else
                    {
                        NewHtml.Append("function " + GetFunctionName("OnPluginError", NewDetails) + "(error){};" + NewDetails.E);
                    }
                    if (NewDetails.SoundsUsed.Count > 0)
                    {
                        NewHtml.Append("function newMedia(Url,Status){return new Media(Url," + GetFunctionName("OnPluginSuccess", NewDetails) + "," + GetFunctionName("OnPluginError", NewDetails) + ",Status);}" + NewDetails.E);
                    }

                    NewHtml.Append("function DeviceReady(){" + NewDetails.E);
                    NewHtml.Append("if(StatusBar){StatusBar.hide();}");
                    if (Orientation == "landscape")
                    {
                        NewHtml.Append("if(screen){screen.lockOrientation('landscape');}" + NewDetails.E);

                    }
                    else if (Orientation == "portrait")
                    {
                        NewHtml.Append("if(screen){screen.lockOrientation('portrait');}" + NewDetails.E);
                    }
                    // The argument is the inverse of IsWidget written in lowercase, so a
                    // non-widget export calls the generated function with true.
                    NewHtml.Append(GetFunctionName("CreateMovie", NewDetails) + "(" + (!IsWidget).ToString().ToLower() + ");" + NewDetails.E);
                    if (UsePlugins)
                    {
                        NewHtml.Append("if(navigator&&navigator.splashscreen){navigator.splashscreen.hide();}" + NewDetails.E);
                    }
                    NewHtml.Append("}" + NewDetails.E);
                }
                NewHtml.Append("\r\n//]]>" + NewDetails.E);
                NewHtml.Append("</script>" + NewDetails.E);
                NewHtml.Append("</head>" + NewDetails.E);
                // With plugins the movie is built only after the deviceready event fires; without
                // them it is built directly from the body's onload.
                if (UsePlugins)
                {
                    NewHtml.Append("<body onload=\"document.addEventListener('deviceready',DeviceReady, false);\" style=\"width:100%;height:100%;background-color:" + BackgroundColor + ";\" >" + NewDetails.E);
                }
                else
                {
                    NewHtml.Append("<body onload=\"" + GetFunctionName("CreateMovie", NewDetails) + "(" + (!IsWidget).ToString().ToLower() + ");\" style=\"width:100%;height:100%;background-color:" + BackgroundColor + ";\" >" + NewDetails.E);
                }
                NewHtml.Append("<div id=\"Frame\"></div>" + NewDetails.E);
                // The movie's NoScript text is inserted as-is, without encoding, inside a noscript
                // element.
                if (!string.IsNullOrEmpty((string)MyMovie.NoScript))
                {
                    NewHtml.Append("<noscript>" + NewDetails.E);
                    NewHtml.Append((string)MyMovie.NoScript);
                    NewHtml.Append("</noscript>" + NewDetails.E);
                }
                // Adds the asynchronous Google Analytics loader with the movie's account id. The
                // id is placed inside a single-quoted string without escaping.
                if (!string.IsNullOrEmpty(MyMovie.GoogleAnalytics))
                {
                    NewHtml.Append("<script type=\"text/javascript\">" + NewDetails.E);
                    NewHtml.Append("var _gaq = _gaq || [];" + NewDetails.E);
                    NewHtml.Append("_gaq.push(['_setAccount', '" + MyMovie.GoogleAnalytics + "']);" + NewDetails.E);
                    NewHtml.Append("_gaq.push(['_trackPageview']);" + NewDetails.E);
                    NewHtml.Append("(function() {" + NewDetails.E);
                    NewHtml.Append("var ga = document.createElement('script'); ga.type = 'text/javascript'; ga.async = true;" + NewDetails.E);
                    NewHtml.Append("ga.src = ('https:' == document.location.protocol ? 'https://ssl' : 'http://www') + '.google-analytics.com/ga.js';" + NewDetails.E);
                    NewHtml.Append("var s = document.getElementsByTagName('script')[0]; s.parentNode.insertBefore(ga, s);" + NewDetails.E);
                    NewHtml.Append("})();" + NewDetails.E);
                    NewHtml.Append("</script>" + NewDetails.E);
                }
                NewHtml.Append("</body>" + NewDetails.E);
                NewHtml.Append("</html>" + NewDetails.E);

                // Saving the HTML file is the last write. HasMedia and the progress counter change
                // only after it has succeeded.
                HCIO.Save(Folder + Name + ".html", NewHtml.ToString());
                HasMedia = NewDetails.SoundsUsed.Count > 0;

                // Without a parent form there is no progress to report, so the step and its 100 ms
                // pause are skipped.
                if (NewParent != null)
                {
                    NewParent.DialogExportProgress++;
                    Thread.Sleep(100);
                }
            }
            catch (IOException ex1)
            {
                MessageForm.Show(NewParent, Lang.Get("ErrorExport") + "\r\n\r\n" + Folder + Name + ".html\r\n\r\n" + ex1.Message, Lang.Get("Export"), Icons.IconError);
                return NewDetails;
            }
            catch (HiddenException ex1)
            {
                MessageForm.Show(NewParent, Lang.Get("ErrorExport") + "\r\n\r\n" + Folder + Name + ".html\r\n\r\n" + ex1.Message, Lang.Get("Export"), Icons.IconError);
                return NewDetails;
            }
            catch (Exception ex2)
            {
                Tools.WriteLine(ex2.ToString());
                Tools.TrackError("HTML Export " + ex2.ToString());
                MessageForm.Show(NewParent, Lang.Get("ErrorExport") + "\r\n\r\n" + Folder + Name + ".html\r\n\r\n" + ex2.Message, Lang.Get("Export"), Icons.IconError);
                return NewDetails;
            }
            NewDetails.Success = true;
            return NewDetails;
        }

        /// <summary>
        /// Picks a script file name not already used as a library script key. "Script" is used when
        /// free; otherwise the lowest free "ScriptN" from 1 upward, so a library holding "Script"
        /// and "Script1" yields "Script2".
        /// </summary>
        private static string FindExternalScriptName(Movie MyMovie)
        {
            Dictionary<string, ScriptFile> NewFiles = MyMovie.Library.GetScriptFiles();
            if (NewFiles.ContainsKey("Script"))
            {
                int i = 1;
                while (NewFiles.ContainsKey("Script" + i))
                {
                    i++;
                }
                return "Script" + i;
            }
            return "Script";
        }

        /// <summary>
        /// Builds the page's head tags: the title (falling back to the file name), charset,
        /// generator and version metas, the icon, author/description, cache-busting, security
        /// policy, viewport and web-app tags.
        /// </summary>
        private static string PageHead(Movie MyMovie, string Name, string ImageFolder, HTMLExporterDetails HED)
        {
            Version v = Tools.Version;

            HCStringBuilder NewHtml = new HCStringBuilder();
            if (string.IsNullOrEmpty(MyMovie.Title))
            {
                NewHtml.Append("<title>" + Tools.HtmlEncode(Name) + "</title>" + HED.E);
            }
            else
            {
                NewHtml.Append("<title>" + Tools.HtmlEncode(MyMovie.Title) + "</title>" + HED.E);
            }
            NewHtml.Append("<meta http-equiv=\"Content-Type\" content=\"text/html; charset=UTF-8\" />" + HED.E);
            NewHtml.Append("<meta name=\"Generator\" content=\"" + SoftwareSettings.FullSoftwareName + " " + v.Major + "." + v.Minor + "\" />" + HED.E);
            NewHtml.Append("<meta name=\"Version\" content=\"1.0." + MyMovie.Build + "\" />" + HED.E);
            // SaveIcon is given the media folder, so icon files go beside the other media, and its
            // returned markup is added to the head.
            if (!string.IsNullOrEmpty(MyMovie.Icon))
            {
                NewHtml.Append(SaveIcon(MyMovie, ImageFolder, HED));
            }
            // When ShowCyratro is set, the fixed description and author link replace the movie's
            // own author and description.
            if (Loader.ShowCyratro)
            {
                NewHtml.Append("<meta name=\"Description\" content=\"" + Tools.AttEncode(Lang.Get("FreeVersionMovieDescription")) + "\" />" + HED.E);
                NewHtml.Append("<link rel=\"author\" href=\"http://www.vendor.example?Link=FV\" />" + HED.E);
            }
            else
            {
                if (!string.IsNullOrEmpty(MyMovie.Author))
                {
                    NewHtml.Append("<meta name=\"Author\" content=\"" + Tools.AttEncode(MyMovie.Author) + "\" />" + HED.E);
                }
                if (!string.IsNullOrEmpty(MyMovie.Description))
                {
                    NewHtml.Append("<meta name=\"Description\" content=\"" + Tools.AttEncode(MyMovie.Description) + "\" />" + HED.E);
                }
            }

            if (MyMovie.DoNotCache)
            {
                NewHtml.Append("<meta http-equiv=\"cache-control\" content=\"no-cache\">" + HED.E);
                NewHtml.Append("<meta http-equiv=\"expires\" content=\"0\">" + HED.E);
                NewHtml.Append("<meta http-equiv=\"pragma\" content=\"no-cache\">" + HED.E);
            }

            // Added only when the details report an iframe and the export is a widget.
            if (HED.HasIFrame && HED.IsWidget)
            {
                NewHtml.Append("<meta http-equiv=\"Content-Security-Policy\" content=\"default-src *;nstyle-src * 'self' 'unsafe-inline' 'unsafe-eval'; script-src * 'self' 'unsafe-inline' 'unsafe-eval';\">" + HED.E);
            }

            string UserScaleable = null;
            UserScaleable = ",minimal-ui";

            // Show-all scales fix the viewport to the movie's pixel width and height. Other scales
            // get a non-zooming viewport only for the two no-zoom gesture settings, and no
            // viewport tag for any other gesture value.
            switch (MyMovie.Scale)
            {
                case MovieScale.ShowAllStretchToWindow:
                case MovieScale.ShowAllCropToWindow:
                    NewHtml.Append("<meta id=\"viewport\" name=\"viewport\" content=\"width=" + MyMovie.Width + ",height=" + MyMovie.Height + UserScaleable + "\">" + HED.E);
                    break;
                default:
                    if (MyMovie.AllowGestures == Gestures.NoZooming)
                    {
                        NewHtml.Append("<meta id=\"viewport\" name=\"viewport\" content=\"minimum-scale=1.0, maximum-scale=1.0,initial-scale=1.0,user-scalable=no" + UserScaleable + "\">" + HED.E);
                    }
                    else if (MyMovie.AllowGestures == Gestures.NoZoomingOrScrolling)
                    {
                        NewHtml.Append("<meta id=\"viewport\" name=\"viewport\" content=\"minimum-scale=1.0,maximum-scale=1.0,initial-scale=1.0,user-scalable=no" + UserScaleable + "\">" + HED.E);
                    }
                    break;
            }

            // Web-app mode adds the meta tags that let the page run full-screen from a home screen
            // with a black status bar.
            if (HED.AllowWebApp)
            {
                NewHtml.Append("<meta name=\"apple-mobile-web-app-capable\" content=\"yes\" />" + HED.E);
                NewHtml.Append("<meta name=\"apple-mobile-web-app-status-bar-style\" content=\"black\" />" + HED.E);
                NewHtml.Append("<meta name=\"HandheldFriendly\" content=\"true\" />" + HED.E);
            }

            return NewHtml.ToString();
        }
    }
}
