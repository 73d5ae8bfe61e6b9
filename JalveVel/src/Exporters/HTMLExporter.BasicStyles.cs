/*
 * Builds the script text that creates the exported page's CSS, as a series of statements appending
 * to a JavaScript variable B between opening and closing style tags. It reads the movie's gesture,
 * scale, loader and background settings plus class-level flags such as HasFullscreen, HasCheckbox
 * and HasPage to choose which rules to emit. Some choices are made at export time in C#, while the
 * loader and IE checks are written as script conditions the browser evaluates. GetStyles adds the
 * per-object rules and may update ObjectList through the shared ref.
 */
using QuataRex.Animation;
using SolbeRia;
using SolbeRia.Art;
using System;

namespace JalveVel.Exporters
{
    internal partial class HTMLExporter
    {
        private static string BasicStyles(Movie MyMovie, ref string ObjectList, HTMLExporterDetails HED)
        {
            HCStringBuilder StyleBuilder = new HCStringBuilder();

            // Each emitted piece follows the pattern B+="..." then HED.ER, a closing quote and
            // semicolon, then HED.E, so B grows into the style sheet when the generated script
            // runs.
            StyleBuilder.Append("B+=\"<style type=\\\"text/css\\\">" + HED.ER + "\";" + HED.E);
            // This literal opens a B+=" string without closing it; the body rule appended in one
            // of the three branches below closes it, so nothing may be appended between them.
            StyleBuilder.Append("B+=\"div,input,textarea,video,object,select,canvas{display:none;position:absolute;padding:0;margin:0;}table,svg,img,iframe{position:absolute;border-collapse:collapse;table-layout:fixed;display:none;background-color:transparent;padding:0;margin:0;border-style:none;-webkit-user-select: none;-webkit-touch-callout: none;}td,tr,form{padding:0;margin:0;border-style:none;}img,image,v:image,svg:image{background-repeat:no-repeat;}html{-webkit-backface-visibility: hidden;}.Background{position:relative;display:block;}table{pointer-events:none;}");

            // Any gesture setting other than None or Zoom leaves this null, and concatenating null
            // in C# adds nothing, so the body rule then has no touch properties.
            string TouchActionString = null;
            if (MyMovie.AllowGestures == Gestures.None)
            {
                TouchActionString = "touch-action:none;-ms-touch-action:none;touch-zooming:none;-ms-touch-zooming:none;";
            }
            else if (MyMovie.AllowGestures == Gestures.Zoom)
            {
                TouchActionString = "touch-zooming:none;-ms-touch-zooming:none;";
            }

            // Null without fullscreen support, so no fullscreen rules are added.
            string FullscreenColor = null;
            if (HasFullscreen)
            {
                FullscreenColor = "html:fullscreen{background-color:" + BackgroundColor + ";}html:-moz-full-screen{background-color:" + BackgroundColor + ";}html:-webkit-full-screen{background-color:" + BackgroundColor + ";}";
            }


            // ScaleWidth hides only horizontal overflow, so the page can scroll vertically;
            // ScaleHeight does the reverse; any other scale hides both.
            if (MyMovie.Scale == MovieScale.ScaleWidth)
            {
                StyleBuilder.Append("body{" + TouchActionString + "margin:0;overflow-x:hidden;background-color:" + BackgroundColor + ";}" + FullscreenColor + HED.ER + "\";" + HED.E);
            }
            else if (MyMovie.Scale == MovieScale.ScaleHeight)
            {
                StyleBuilder.Append("body{" + TouchActionString + "margin:0;overflow-y:hidden;background-color:" + BackgroundColor + ";}" + FullscreenColor + HED.ER + "\";" + HED.E);
            }
            else
            {
                StyleBuilder.Append("body{" + TouchActionString + "margin:0;overflow:hidden;background-color:" + BackgroundColor + ";}" + FullscreenColor + HED.ER + "\";" + HED.E);
            }

            //Loader
            if (HED.IsWidget == false && MyMovie.Loader.LoaderType != LoaderTypes.NoLoader && MyMovie.Loader.LoaderType != LoaderTypes.Boot)
            {
                // The ShowLoader test is emitted into the script, so the loader CSS is added only
                // if the page decides at runtime to show it.
                StyleBuilder.Append("if(ShowLoader){" + HED.E);
                // With a transparent background, light gray is passed to LoaderToCSS in place of
                // BackColor.
                if (MyMovie.TransparentBackground)
                {
                    StyleBuilder.Append("B+=\"" + HTMLExportItems.LoaderToCSS(MyMovie.Loader, MyMovie.Library, SolbeRia.Art.HCColors.LightGray, new SolbeRia.Art.HCSize(MyMovie.Width, MyMovie.Height)) + HED.ER + "\";" + HED.E);
                }
                else
                {
                    StyleBuilder.Append("B+=\"" + HTMLExportItems.LoaderToCSS(MyMovie.Loader, MyMovie.Library, MyMovie.BackColor, new SolbeRia.Art.HCSize(MyMovie.Width, MyMovie.Height)) + HED.ER + "\";" + HED.E);
                }
                StyleBuilder.Append("}" + HED.E);
            }

            if (HasCheckbox)
            {
                StyleBuilder.Append("B+=\".Button{cursor:pointer;}" + HED.ER + "\";" + HED.E);
            }

            if (HasImageViewer || HasImageSequence)
            {
                StyleBuilder.Append("B+=\".ViewImg{position:absolute;display:none;overflow:hidden;}.ViewInner{display:block;overflow:hidden;}" + HED.ER + "\";" + HED.E);
            }

            if (HasPage)
            {
                StyleBuilder.Append("B+=\".PageScroll{-webkit-overflow-scrolling:touch;overflow:auto;}" + HED.ER + "\";" + HED.E);
            }

            //Get Style String
            StyleBuilder.Append(GetStyles(MyMovie, null, ref ObjectList, HED));

            //Fix for IE8 
            if (HED.IsHTML5 == false)
            {
                StyleBuilder.Append("if(IE>-1&&IE<9){" + HED.E);
                // The doubled C# escapes become v\:* in the CSS, the selector for VML elements.
                StyleBuilder.Append("B+=\"v\\\\:*{behavior:url(#default#VML);position:absolute;display:none;}" + HED.ER + "\";" + HED.E);
                StyleBuilder.Append("}" + HED.E);
            }

            // Appended last so every rule above ends up inside the style element.
            StyleBuilder.Append("B+=\"</style>" + HED.ER + "\";" + HED.E);

            return StyleBuilder.ToString();
        }
    }
}
