/*
 * Generates the loading stage of an exported HTML movie as the text of an outer script. Lines it
 * emits either run directly in that script or, when prefixed with B+=, append source to a string B
 * that becomes the page script. The generated LoaderLoop function requests the used sounds and
 * preloaded images, and the outer script counts the ones to wait for in Total while it runs.
 * LoadImage advances LoaderIndex as each awaited image loads or fails. LoaderWaitLoop polls on a
 * timer, updates the loader display and, once LoaderIndex reaches Total, hides the loader and
 * starts the main Loop.
 */
using QuataRex.Animation;
using QuataRex.CustomValues;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;
using System;
using System.Collections.Generic;

namespace JalveVel.Exporters
{
    partial class HTMLExporter
    {
        /// <summary>
        /// Returns an empty string for widgets or when the loader type is None. Otherwise it
        /// returns script text whose pieces must stay in the emitted order, because opening and
        /// closing braces are split across separate Append calls.
        /// </summary>
        private static string LoaderLoop(Movie MyMovie, string Name, HTMLExporterDetails HED)
        {

            // Because && binds tighter than ?:, this is (bar shown, both bar sizes at least 1, and
            // type Bar) ? true : type is Custom. A Bar loader with size (0,5) gives false, and a
            // Custom loader always gives true.
            bool ShowStats = Convert.ToBoolean(MyMovie.Loader.ShowLoaderBar && MyMovie.Loader.LoaderBarSize.X >= 1 && MyMovie.Loader.LoaderBarSize.Y >= 1) && MyMovie.Loader.LoaderType == LoaderTypes.Bar ? true : MyMovie.Loader.LoaderType == LoaderTypes.Custom;
            bool ShowLoaderPercentage = MyMovie.Loader.ShowLoaderPercentage && MyMovie.Loader.LoaderType == LoaderTypes.Bar;
            bool ShowLoaderText = MyMovie.Loader.ShowLoaderText && MyMovie.Loader.LoaderType == LoaderTypes.Bar && !String.IsNullOrEmpty(MyMovie.Loader.LoaderText);
            // ShowCyratro forces the loader image on for every loader type; the other conditions
            // apply only when it is false.
            bool ShowLoaderImage = Loader.ShowCyratro || MyMovie.Loader.ShowLoaderImage && MyMovie.Loader.LoaderType == LoaderTypes.Bar && !String.IsNullOrEmpty(MyMovie.Loader.LoaderImage) && MyMovie.Library.Contains(MyMovie.Loader.LoaderImage);

            HCStringBuilder Out = new HCStringBuilder();

            // Every Append below sits inside this block, so an unmatched brace here would break
            // the whole emitted script.
            if (HED.IsWidget == false && MyMovie.Loader.LoaderType != LoaderTypes.None)
            {
                // Wraps the emitted loader code in a runtime check; the closing brace is emitted
                // at the end of this block.
                Out.Append("if(ShowLoader){" + HED.E);

                Out.Append("B+=\"function " + GetFunctionName("LoaderLoop", HED) + "(){" + HED.ER + "\";" + HED.E);
                // When error reporting is on, records the current phase so an error message can
                // name it; the same pattern repeats for LoadingContent and LoaderWaitLoop.
                if (HED.ShowErrors) { Out.Append("B+=\"" + GetVariableName("StackTrace", HED) + "=\\\"LoaderLoop\\\";" + HED.ER + "\";" + HED.E); }

                // This enumerator is used only by the non-HTML5 pass; a fresh one is taken before
                // the second pass.
                Dictionary<String, ExporterImageDetails>.Enumerator IDE = HED.ImageDetails.GetEnumerator();

                Out.Append("T=0;" + HED.E);

                // For each used sound found in the library, Total is raised in the outer script
                // and a LoadSound call is added to B. Keys missing from the library are neither
                // counted nor loaded.
                if (HED.SoundsUsed.Count > 0)
                {
                    Dictionary<String, bool>.Enumerator AD = HED.SoundsUsed.GetEnumerator();
                    while (AD.MoveNext())
                    {
                        if (MyMovie.Library.Contains(AD.Current.Key))
                        {
                            Out.Append(GetVariableName("Total") + "++;" + HED.E);
                            // The cast throws if the library entry under this key is not a
                            // SoundItem.
                            SoundItem SI = (SoundItem)MyMovie.Library[AD.Current.Key];
                            // A false value gives a LoadSound call with null URLs, an Ogg flag
                            // taken from OggFile, and a timeout of AudioTimeout seconds converted
                            // to milliseconds (5 becomes 5000).
                            if (!(bool)AD.Current.Value)
                            {
                                Out.Append("B+=\"" + GetFunctionName("LoadSound", HED) + "(\\\"" + AD.Current.Key + "\\\"," + (!String.IsNullOrEmpty(SI.OggFile)).ToString().ToLower() + ",null,null," + (MyMovie.Loader.AudioTimeout * 1000) + ");" + HED.ER + "\";" + HED.E);
                            }
                            else
                            {
                                // A true value passes the MP3 and Ogg URLs, sets the Ogg flag from
                                // OggUrl, and uses a fixed 10000 ms timeout.
                                Out.Append("B+=\"" + GetFunctionName("LoadSound", HED) + "(\\\"" + AD.Current.Key + "\\\"," + (!String.IsNullOrEmpty(SI.OggUrl)).ToString().ToLower() + ",\\\"" + SI.MP3Url + "\\\",\\\"" + SI.OggUrl + "\\\",10000);" + HED.ER + "\";" + HED.E);
                            }
                        }
                    }
                }

                bool IsSVG = false;
                // The first image pass runs only for non-HTML5 output. Each preloaded image it
                // emits is loaded with Wait=true, so it both adds to Total and is waited for.
                if (HED.IsHTML5 == false)
                {
                    while (IDE.MoveNext())
                    {
                        if ((bool)IDE.Current.Value.Preload)
                        {
                            IsSVG = false;
                            // Shape images are wrapped in a runtime IE/SVG test, so their Total
                            // increment and load run only when that test passes. The brace is
                            // closed after the branches.
                            if ((bool)IDE.Current.Value.IsShape)
                            {
                                IsSVG = true;
                                Out.Append("if(IE==-1&&!HasSVG){" + HED.E);
                            }
                            // Buttons and movie clips whose library item is neither a Shape nor a
                            // Gif load a Button_ image. Entries listed in RepeatButtons are
                            // skipped, so they are not counted either.
                            if ((IDE.Current.Value.ItemType == LibraryItemTypes.Button || IDE.Current.Value.ItemType == LibraryItemTypes.MovieClip) && MyMovie.Library[IDE.Current.Key].Type != LibraryItemTypes.Shape && MyMovie.Library[IDE.Current.Key].Type != LibraryItemTypes.Gif)
                            {
                                if (!HED.RepeatButtons.ContainsKey(IDE.Current.Key))
                                {
                                    Out.Append(GetVariableName("Total") + "++;" + HED.E);
                                    Out.Append("B+=\"" + GetFunctionName("LoadImage", HED) + "(MF+\\\"Button_" + GetImageFilename(IDE.Current.Key, IDE.Current.Value.ImageExport) + "\\\",true,false);" + HED.ER + "\";" + HED.E);
                                }
                            }
                            else if (IDE.Current.Value.ItemType == LibraryItemTypes.Slider && MyMovie.Library[IDE.Current.Key].Type != LibraryItemTypes.Shape && MyMovie.Library[IDE.Current.Key].Type != LibraryItemTypes.Gif)
                            {
                                if (!HED.RepeatButtons.ContainsKey(IDE.Current.Key))
                                {
                                    Out.Append(GetVariableName("Total") + "++;" + HED.E);
                                    Out.Append("B+=\"" + GetFunctionName("LoadImage", HED) + "(MF+\\\"Slider_" + GetImageFilename(IDE.Current.Key, IDE.Current.Value.ImageExport) + "\\\",true,false);" + HED.ER + "\";" + HED.E);
                                }
                            }
                            else
                            {
                                Out.Append(GetVariableName("Total") + "++;" + HED.E);
                                // SVG and Text items get their item type name as a filename
                                // prefix, for example Text_ followed by the image filename.
                                if (IsSVG || IDE.Current.Value.ItemType == LibraryItemTypes.Text)
                                {
                                    Out.Append("B+=\"" + GetFunctionName("LoadImage", HED) + "(MF+\\\"" + IDE.Current.Value.ItemType + "_" + GetImageFilename(IDE.Current.Key, IDE.Current.Value.ImageExport) + "\\\",true,false);" + HED.ER + "\";" + HED.E);
                                }
                                else if (IDE.Current.Value.ItemType == LibraryItemTypes.Gif)
                                {
                                    Out.Append("B+=\"" + GetFunctionName("LoadImage", HED) + "(MF+\\\"" + GetGIFFilename(IDE.Current.Key) + "\\\",true,false);" + HED.ER + "\";" + HED.E);
                                }
                                else
                                {
                                    // The IsBG argument is true only when the loader shows the
                                    // background image and this item is flagged as the background.
                                    Out.Append("B+=\"" + GetFunctionName("LoadImage", HED) + "(MF+\\\"" + GetImageFilename(IDE.Current.Key, IDE.Current.Value.ImageExport) + "\\\",true," + (MyMovie.Loader.ShowBackgroundImage && (bool)IDE.Current.Value.BackgroundImage).ToString().ToLower() + ");" + HED.ER + "\";" + HED.E);
                                }
                            }

                            if (IsSVG) { Out.Append("}" + HED.E); }
                        }
                    }
                }

                // The first pass may have exhausted the enumerator, so a new one is needed to walk
                // the images again.
                IDE = HED.ImageDetails.GetEnumerator();

                // The second pass runs for all output types. It adds mouse-over (only when
                // HasMouseOver) and press state images for preloaded buttons, movie clips and
                // sliders, using the same Shape/Gif and RepeatButtons exclusions as above.
                while (IDE.MoveNext())
                {
                    if ((bool)IDE.Current.Value.Preload)
                    {
                        if (IDE.Current.Value.ItemType == LibraryItemTypes.Button || IDE.Current.Value.ItemType == LibraryItemTypes.MovieClip)
                        {
                            if (MyMovie.Library[IDE.Current.Key].Type != LibraryItemTypes.Shape && MyMovie.Library[IDE.Current.Key].Type != LibraryItemTypes.Gif)
                            {
                                if (!HED.RepeatButtons.ContainsKey(IDE.Current.Key))
                                {
                                    if ((bool)IDE.Current.Value.HasMouseOver)
                                    {
                                        // These loads pass Wait=false and add nothing to Total, so
                                        // the loader never waits for them and LoaderIndex is not
                                        // advanced for them.
                                        Out.Append("B+=\"" + GetFunctionName("LoadImage", HED) + "(MF+\\\"ButtonOver_" + GetImageFilename(IDE.Current.Key, IDE.Current.Value.ImageExport) + "\\\",false,false);" + HED.ER + "\";" + HED.E);
                                    }
                                    Out.Append("B+=\"" + GetFunctionName("LoadImage", HED) + "(MF+\\\"ButtonPress_" + GetImageFilename(IDE.Current.Key, IDE.Current.Value.ImageExport) + "\\\",false,false);" + HED.ER + "\";" + HED.E);
                                }
                            }
                        }
                        else if (IDE.Current.Value.ItemType == LibraryItemTypes.Slider && MyMovie.Library[IDE.Current.Key].Type != LibraryItemTypes.Shape && MyMovie.Library[IDE.Current.Key].Type != LibraryItemTypes.Gif)
                        {
                            if (!HED.RepeatButtons.ContainsKey(IDE.Current.Key))
                            {
                                if ((bool)IDE.Current.Value.HasMouseOver)
                                {
                                    Out.Append("B+=\"" + GetFunctionName("LoadImage", HED) + "(MF+\\\"SliderOver_" + GetImageFilename(IDE.Current.Key, IDE.Current.Value.ImageExport) + "\\\",false,false);" + HED.ER + "\";" + HED.E);
                                }
                                Out.Append("B+=\"" + GetFunctionName("LoadImage", HED) + "(MF+\\\"SliderPress_" + GetImageFilename(IDE.Current.Key, IDE.Current.Value.ImageExport) + "\\\",false,false);" + HED.ER + "\";" + HED.E);
                            }
                        }
                    }
                }

                if (HED.ShowErrors) { Out.Append("B+=\"" + GetVariableName("StackTrace", HED) + "=\\\"LoadingContent\\\";" + HED.ER + "\";" + HED.E); }

                // After all requests are issued, the first poll of LoaderWaitLoop is scheduled
                // TimerGap milliseconds later.
                Out.Append("B+=\"" + GetVariableName("Timer") + "=window.setTimeout(\\\"" + GetFunctionName("LoaderWaitLoop", HED) + "();\\\"," + TimerGap + ");" + HED.ER + "\";" + HED.E);
                Out.Append("B+=\"}" + HED.ER + "\";" + HED.E);

                // In the generated LoadImage, Filename is the URL, Wait decides whether load and
                // error handlers advance LoaderIndex, and IsBG picks the background handler.
                Out.Append("B+=\"function " + GetFunctionName("LoadImage", HED) + "(Filename,Wait,IsBG){" + HED.ER + "\";" + HED.E);
                string ImageError = null;
                // Apostrophes in the localized message are escaped so they survive both levels of
                // quoting. When ShowErrors is off this stays null, and concatenating null adds
                // nothing to the handlers.
                if (HED.ShowErrors) { ImageError = "alert('" + Lang.Get("ErrorLoadImage").Replace("'", "\\\\'") + " : '+this.src);"; }

                // Firefox>-1 sits outside B's quotes, so it is evaluated while B is built and
                // embedded as a literal true or false.
                Out.Append("B+=\"var I=document.createElement(\\\"img\\\");if(IE>8||\"+(Firefox>-1)+\"){I.style.cssText=\\\"position:absolute;width:1px;height:1px;display:block;\\\";document.getElementsByTagName(\\\"body\\\")[0].appendChild(I);}" + HED.ER + "\";" + HED.E);

                // Only with a shown background image does LoadImage get an IsBG branch. The else
                // at the end of the switch and the brace after the normal handler use the same
                // condition, so the braces balance.
                if (MyMovie.Loader.ShowBackgroundImage && !String.IsNullOrEmpty(MyMovie.BackgroundImage))
                {
                    Out.Append("B+=\"if(IsBG){" + HED.ER + "\";" + HED.E);
                    // Stretch and the two repeat modes set a CSS background image, with repeat-x
                    // or repeat-y added for the repeat modes. Any other mode assigns the file to
                    // the element's src. All four then call ResizedBackground and count the image
                    // as loaded.
                    switch (MyMovie.BackgroundImageScale)
                    {
                        case BackImageScale.Stretch:
                            // onerror also increments LoaderIndex, so a failed image still counts
                            // toward Total and the loader can finish.
                            Out.Append("B+=\"if(Wait){I.onload=function(){" + GetVariableName("BackgroundImage") + ".style.cssText=\\\"background-image:url('\\\"+MF+\\\"" + GetImageFilename(MyMovie.BackgroundImage, FindExport(MyMovie, MyMovie.BackgroundImage)) + "');\\\";" + GetFunctionName("ResizedBackground", HED) + "();" + GetVariableName("LoaderIndex") + "++;};I.onerror=function(){" + GetVariableName("LoaderIndex") + "++;" + ImageError + "};}" + HED.ER + "\";" + HED.E);
                            break;
                        case BackImageScale.RepeatX:
                            Out.Append("B+=\"if(Wait){I.onload=function(){" + GetVariableName("BackgroundImage") + ".style.cssText=\\\"background-image:url('\\\"+MF+\\\"" + GetImageFilename(MyMovie.BackgroundImage, FindExport(MyMovie, MyMovie.BackgroundImage)) + "');background-repeat:repeat-x;\\\";" + GetFunctionName("ResizedBackground", HED) + "();" + GetVariableName("LoaderIndex") + "++;};I.onerror=function(){" + GetVariableName("LoaderIndex") + "++;" + ImageError + "};}" + HED.ER + "\";" + HED.E);
                            break;
                        case BackImageScale.RepeatY:
                            Out.Append("B+=\"if(Wait){I.onload=function(){" + GetVariableName("BackgroundImage") + ".style.cssText=\\\"background-image:url('\\\"+MF+\\\"" + GetImageFilename(MyMovie.BackgroundImage, FindExport(MyMovie, MyMovie.BackgroundImage)) + "');background-repeat:repeat-y;\\\";" + GetFunctionName("ResizedBackground", HED) + "();" + GetVariableName("LoaderIndex") + "++;};I.onerror=function(){" + GetVariableName("LoaderIndex") + "++;" + ImageError + "};}" + HED.ER + "\";" + HED.E);
                            break;
                        default:
                            Out.Append("B+=\"if(Wait){I.onload=function(){" + GetVariableName("BackgroundImage") + ".src=MF+\\\"" + GetImageFilename(MyMovie.BackgroundImage, FindExport(MyMovie, MyMovie.BackgroundImage)) + "\\\";" + GetFunctionName("ResizedBackground", HED) + "();" + GetVariableName("LoaderIndex") + "++;};I.onerror=function(){" + GetVariableName("LoaderIndex") + "++;" + ImageError + "};}" + HED.ER + "\";" + HED.E);
                            break;
                    }
                    Out.Append("B+=\"}else{" + HED.ER + "\";" + HED.E);
                }
                // This is the handler for ordinary images: success and failure both advance
                // LoaderIndex, but only when Wait is true.
                Out.Append("B+=\"if(Wait){I.onload=function(){" + GetVariableName("LoaderIndex") + "++;};I.onerror=function(){" + GetVariableName("LoaderIndex") + "++;" + ImageError + "};}" + HED.ER + "\";" + HED.E);

                if (MyMovie.Loader.ShowBackgroundImage && !String.IsNullOrEmpty(MyMovie.BackgroundImage))
                {
                    Out.Append("B+=\"}" + HED.ER + "\";" + HED.E);
                }
                // src is assigned after the handlers so they are in place before the load starts.
                Out.Append("B+=\"I.src=Filename;" + HED.ER + "\";" + HED.E);
                Out.Append("B+=\"}" + HED.ER + "\";" + HED.E);

                Out.Append("B+=\"function " + GetFunctionName("LoaderWaitLoop", HED) + "(){" + HED.ER + "\";" + HED.E);
                if (HED.ShowErrors) { Out.Append("B+=\"" + GetVariableName("StackTrace", HED) + "=\\\"LoaderWaitLoop\\\";" + HED.ER + "\";" + HED.E); }
                // This test is emitted outside B and runs while B is built, so the progress code
                // is included only when the outer count is above zero.
                Out.Append("if(" + GetVariableName("Total") + ">0){" + HED.E);

                if (ShowStats || ShowLoaderPercentage)
                {
                    // Total is embedded as a number. With LoaderIndex 3 and Total 8, Percent is
                    // round(37.5) = 38; the min keeps it at 100 if LoaderIndex passes Total.
                    Out.Append("B+=\"var Percent=Math.round(Math.min(100,(" + GetVariableName("LoaderIndex") + "*100)/\"+" + GetVariableName("Total") + "+\"));" + HED.ER + "\";" + HED.E);
                }

                if (ShowStats)
                {
                    Out.Append("B+=\"" + GetVariableName("LoaderBar") + ".style.width=Percent+\\\"%\\\";" + HED.ER + "\";" + HED.E);
                }

                if (ShowLoaderPercentage)
                {
                    Out.Append("B+=\"" + GetVariableName("LoaderPercent") + ".innerHTML=Percent+\\\"%\\\";" + HED.ER + "\";" + HED.E);
                }
                // The loader element is shown and positioned on every poll, but only if at least
                // one of its parts is enabled.
                if (ShowStats || ShowLoaderPercentage || ShowLoaderText || ShowLoaderImage)
                {
                    Out.Append("B+=\"" + GetVariableName("Loader") + ".style.display=" + GetVariableName("Visible") + ";" + HED.ER + "\";" + HED.E);


                    // CenterX is truncated to an int and scaled by 0.01. With CenterX 50,
                    // PageWidth 1000 and a clientWidth of 200 on L, left is round(800 × 0.5) = 400
                    // plus the unit suffix.
                    Out.Append("B+=\"" + GetVariableName("Loader") + ".style.left=Math.round((" + GetVariableName("PageWidth") + "-L.clientWidth)" + "*" + ToDoubleString((int)MyMovie.Loader.CenterX * .01) + ")+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);

                    Out.Append("B+=\"" + GetVariableName("Loader") + ".style.top=Math.round((" + GetVariableName("PageHeight") + "-L.clientHeight)" + "*" + ToDoubleString((int)MyMovie.Loader.CenterY * .01) + ")+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                }
                Out.Append("}" + HED.E);

                // The background is resized on every poll so it keeps up with page size changes
                // while loading.
                if (MyMovie.Loader.ShowBackgroundImage && !String.IsNullOrEmpty(MyMovie.BackgroundImage))
                {
                    Out.Append("B+=\"" + GetFunctionName("ResizedBackground", HED) + "();" + HED.ER + "\";" + HED.E);
                }

                // When Total was 0 this test passes on the first poll, so the movie starts without
                // showing progress.
                Out.Append("B+=\"if(" + GetVariableName("LoaderIndex") + ">=\"+" + GetVariableName("Total") + "+\"){" + HED.ER + "\";" + HED.E);
                if (ShowStats || ShowLoaderPercentage || ShowLoaderText || ShowLoaderImage)
                {
                    Out.Append("B+=\"" + GetVariableName("Loader") + ".style.display=" + GetVariableName("Hidden") + ";" + HED.ER + "\";" + HED.E);
                }
                // Completion order: hide the loader, call SetImages, stamp LTime, run
                // Movie_OnStart if the movie defines OnStart, then schedule the main Loop.
                Out.Append("B+=\"" + GetFunctionName("SetImages", HED) + "();" + HED.ER + "\";" + HED.E);
                Out.Append("B+=\"" + GetVariableName("LTime") + "=new Date();" + HED.ER + "\";" + HED.E);
                if (!String.IsNullOrEmpty(MyMovie.OnStart))
                {
                    Out.Append("B+=\"" + GetFunctionName("Movie_OnStart", HED) + "();" + HED.ER + "\";" + HED.E);
                }
                Out.Append("B+=\"" + GetVariableName("Timer") + "=window.setTimeout(\\\"" + GetFunctionName("Loop", HED) + "();\\\"," + TimerGap + ");" + HED.ER + "\";" + HED.E);
                Out.Append("B+=\"}else{" + HED.ER + "\";" + HED.E);
                // If loading is not finished, LoaderWaitLoop reschedules itself, so polling
                // continues until LoaderIndex reaches Total.
                Out.Append("B+=\"" + GetVariableName("Timer") + "=window.setTimeout(\\\"" + GetFunctionName("LoaderWaitLoop", HED) + "();\\\"," + TimerGap + ");" + HED.ER + "\";" + HED.E);
                Out.Append("B+=\"}}" + HED.ER + "\";" + HED.E);
                // Closes the ShowLoader check opened at the start of the block.
                Out.Append("}" + HED.E);
            }

            return Out.ToString();
        }
    }
}
