/*
 * Generates script text for a movie's resize handling and provides small lookup helpers for the
 * rest of the exporter. Resized returns statements of the form B+="…"; and running them appends
 * function definitions to a variable B. When the movie names a background image, a function that
 * places and scales that image for the current page size is emitted first. A loop function then
 * calls it, sizes the background area, re-shows the current scene, optionally picks a frame rate
 * and runs a resize handler, and finally clears a Resized flag. HasMoved compares two frames, the
 * GetRepeat helpers map a name to a replacement recorded in HTMLExporterDetails dictionaries, and
 * EncodeFilename drops quote characters.
 */
using System;
using QuataRex.Animation;
using SolbeRia;
using SolbeRia.Art;

namespace JalveVel.Exporters
{
    internal partial class HTMLExporter
    {
        #region Private Methods
        
        /// <summary>
        /// Builds the text in one pass and returns it, so nothing is written to the movie or to
        /// HED; the image's pixel width and height are embedded as number literals, so every
        /// division in the emitted formulas happens when the script runs, not here.
        /// </summary>
        private static string Resized(Movie MyMovie, HTMLExporterDetails HED)
        {
            // Each Append adds one complete B+="…"; statement, with HED.ER inside the quoted text
            // and HED.E after the statement, so the result is a sequence of statements rather than
            // a single expression.
            HCStringBuilder B = new HCStringBuilder();
            // The background function is emitted only under this test, and the same test guards
            // the call to it, so the loop never calls a function that was not defined.
            if (!String.IsNullOrEmpty(MyMovie.BackgroundImage))
            {
                // The opening line is written before the library lookup, and the closing brace is
                // added after it, so the function is still well formed and simply empty when the
                // item or its image is missing.
                B.Append("B+=\"function " + GetFunctionName("ResizedBackground", HED) + "(){" + HED.ER + "\";" + HED.E);
                // A null result skips all placement code but keeps the empty function, so the call
                // emitted later still resolves.
                ILibraryItem MyItem = MyMovie.Library[MyMovie.BackgroundImage];
                if (MyItem != null)
                {
                    // A hard cast: a library item whose Value is not an HCImage throws
                    // InvalidCastException here, while a null Value passes the cast and is caught
                    // by the next test.
                    HCImage MyHCImage = (HCImage)MyItem.Value;
                    if (MyHCImage != null)
                    {
                        // Assigning cssText replaces the element's whole inline style, so left,
                        // top, width and height from an earlier resize are cleared before the
                        // chosen mode sets only the properties it needs; the three excluded modes
                        // instead set display in their own case below.
                        if (MyMovie.BackgroundImageScale != BackImageScale.Transparent && MyMovie.BackgroundImageScale != BackImageScale.BottomCenter && MyMovie.BackgroundImageScale != BackImageScale.BottomLeft)
                            B.Append("B+=\"" + GetVariableName("BackgroundImage") + ".style.cssText=\\\"display:block;\\\";" + HED.ER + "\";" + HED.E);
                        // Each mode sets some of left, top, width and height in pixels against the
                        // page size; any property a mode leaves out stays cleared by the cssText
                        // reset above.
                        switch (MyMovie.BackgroundImageScale)
                        {
                            // Keeps the natural size and centres it; with an 800x600 page and a
                            // 200x100 image, left is (800-200)/2 = 300 and top is (600-100)/2 =
                            // 250.
                            case BackImageScale.Center:
                                B.Append("B+=\"" + GetVariableName("BackgroundImage") + ".style.left=((" + GetVariableName("PageWidth") + "-" + MyHCImage.Width + ")/2)+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                B.Append("B+=\"" + GetVariableName("BackgroundImage") + ".style.top=((" + GetVariableName("PageHeight") + "-" + MyHCImage.Height + ")/2)+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                break;
                            // Fill modes scale by the larger of the two page-to-image ratios, so
                            // the image covers the page and overflows on one axis.
                            case BackImageScale.FillCenter:
                                // BIZoom is declared with var inside the generated function, and
                                // only one case runs, so it is declared exactly once per function
                                // body.
                                B.Append("B+=\"var BIZoom=Math.max(" + GetVariableName("PageWidth") + "/" + MyHCImage.Width + ", " + GetVariableName("PageHeight") + "/" + MyHCImage.Height + ");" + HED.ER + "\";" + HED.E);
                                // With an 800x600 page and a 200x100 image, BIZoom = max(4, 6) =
                                // 6, the image becomes 1200x600, left = (800-1200)/2 = -200 and
                                // top = 0, so the overflow is split equally off both sides.
                                B.Append("B+=\"" + GetVariableName("BackgroundImage") + ".style.left=((" + GetVariableName("PageWidth") + "-(BIZoom*" + MyHCImage.Width + "))/2)+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                B.Append("B+=\"" + GetVariableName("BackgroundImage") + ".style.top=((" + GetVariableName("PageHeight") + "-(BIZoom*" + MyHCImage.Height + "))/2)+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                B.Append("B+=\"" + GetVariableName("BackgroundImage") + ".style.width=(BIZoom*" + MyHCImage.Width + ")+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                B.Append("B+=\"" + GetVariableName("BackgroundImage") + ".style.height=(BIZoom*" + MyHCImage.Height + ")+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                break;
                            // Fit modes scale by the smaller ratio, so the whole image stays
                            // visible and a gap appears on one axis.
                            case BackImageScale.FitCenter:
                                // With an 800x600 page and a 200x100 image, BIZoom = min(4, 6) =
                                // 4, the image becomes 800x400, left = 0 and top = (600-400)/2 =
                                // 100.
                                B.Append("B+=\"var BIZoom=Math.min(" + GetVariableName("PageWidth") + "/" + MyHCImage.Width + ", " + GetVariableName("PageHeight") + "/" + MyHCImage.Height + ");" + HED.ER + "\";" + HED.E);
                                B.Append("B+=\"" + GetVariableName("BackgroundImage") + ".style.left=((" + GetVariableName("PageWidth") + "-(BIZoom*" + MyHCImage.Width + "))/2)+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                B.Append("B+=\"" + GetVariableName("BackgroundImage") + ".style.top=((" + GetVariableName("PageHeight") + "-(BIZoom*" + MyHCImage.Height + "))/2)+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                B.Append("B+=\"" + GetVariableName("BackgroundImage") + ".style.width=(BIZoom*" + MyHCImage.Width + ")+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                B.Append("B+=\"" + GetVariableName("BackgroundImage") + ".style.height=(BIZoom*" + MyHCImage.Height + ")+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                break;
                            // Stretches the element to the full page size; the image's own
                            // dimensions are not used in this case.
                            case BackImageScale.Tiled:
                                B.Append("B+=\"" + GetVariableName("BackgroundImage") + ".style.width=" + GetVariableName("PageWidth") + "+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                B.Append("B+=\"" + GetVariableName("BackgroundImage") + ".style.height=" + GetVariableName("PageHeight") + "+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                break;
                            // These three modes share one body: they show the element through the
                            // Visible variable rather than the display:block reset, and size it to
                            // the whole page.
                            case BackImageScale.Transparent:
                            case BackImageScale.BottomCenter:
                            case BackImageScale.BottomLeft:
                                // This assignment replaces the display:block written for the other
                                // modes, which were skipped for these three by the test above.
                                B.Append("B+=\"" + GetVariableName("BackgroundImage") + ".style.display=" + GetVariableName("Visible") + ";" + HED.ER + "\";" + HED.E);
                                B.Append("B+=\"" + GetVariableName("BackgroundImage") + ".style.width=" + GetVariableName("PageWidth") + "+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                B.Append("B+=\"" + GetVariableName("BackgroundImage") + ".style.height=" + GetVariableName("PageHeight") + "+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                break;
                            case BackImageScale.MiddleCenter:
                                B.Append("B+=\"" + GetVariableName("BackgroundImage") + ".style.left=((" + GetVariableName("PageWidth") + "-" + MyHCImage.Width + ")/2)+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                break;
                            case BackImageScale.BottomRight:
                                B.Append("B+=\"" + GetVariableName("BackgroundImage") + ".style.left=((" + GetVariableName("PageWidth") + "-" + MyHCImage.Width + "))+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                break;
                            case BackImageScale.MiddleLeft:
                                B.Append("B+=\"" + GetVariableName("BackgroundImage") + ".style.left=((" + GetVariableName("PageWidth") + "-" + MyHCImage.Width + "))+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                B.Append("B+=\"" + GetVariableName("BackgroundImage") + ".style.top=((" + GetVariableName("PageHeight") + "-" + MyHCImage.Height + ")/2)+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                break;
                            case BackImageScale.MiddleRight:
                                B.Append("B+=\"" + GetVariableName("BackgroundImage") + ".style.left=((" + GetVariableName("PageWidth") + "-" + MyHCImage.Width + "))+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                B.Append("B+=\"" + GetVariableName("BackgroundImage") + ".style.top=((" + GetVariableName("PageHeight") + "-" + MyHCImage.Height + "))+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                break;
                            case BackImageScale.TopCenter:
                                B.Append("B+=\"" + GetVariableName("BackgroundImage") + ".style.left=((" + GetVariableName("PageWidth") + "-" + MyHCImage.Width + ")/2)+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                B.Append("B+=\"" + GetVariableName("BackgroundImage") + ".style.top=((" + GetVariableName("PageHeight") + "-" + MyHCImage.Height + "))+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                break;
                            case BackImageScale.TopLeft:
                                B.Append("B+=\"" + GetVariableName("BackgroundImage") + ".style.top=((" + GetVariableName("PageHeight") + "-" + MyHCImage.Height + "))+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                break;
                            case BackImageScale.TopRight:
                                B.Append("B+=\"" + GetVariableName("BackgroundImage") + ".style.top=((" + GetVariableName("PageHeight") + "-" + MyHCImage.Height + ")/2)+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                break;

                            // With no left or top written, the scaled image stays at the position
                            // left by the cssText reset, which is the top-left anchor.
                            case BackImageScale.FitTopLeft:
                                B.Append("B+=\"var BIZoom=Math.min(" + GetVariableName("PageWidth") + "/" + MyHCImage.Width + ", " + GetVariableName("PageHeight") + "/" + MyHCImage.Height + ");" + HED.ER + "\";" + HED.E);
                                B.Append("B+=\"" + GetVariableName("BackgroundImage") + ".style.width=(BIZoom*" + MyHCImage.Width + ")+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                B.Append("B+=\"" + GetVariableName("BackgroundImage") + ".style.height=(BIZoom*" + MyHCImage.Height + ")+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                break;

                            // Scales to fit and centres horizontally only; top is left unset, so
                            // the image sits against the top edge.
                            case BackImageScale.FitTopCenter:
                                B.Append("B+=\"var BIZoom=Math.min(" + GetVariableName("PageWidth") + "/" + MyHCImage.Width + ", " + GetVariableName("PageHeight") + "/" + MyHCImage.Height + ");" + HED.ER + "\";" + HED.E);
                                B.Append("B+=\"" + GetVariableName("BackgroundImage") + ".style.left=((" + GetVariableName("PageWidth") + "-(BIZoom*" + MyHCImage.Width + "))/2)+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                B.Append("B+=\"" + GetVariableName("BackgroundImage") + ".style.width=(BIZoom*" + MyHCImage.Width + ")+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                B.Append("B+=\"" + GetVariableName("BackgroundImage") + ".style.height=(BIZoom*" + MyHCImage.Height + ")+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                break;

                            // Right-aligned modes drop the /2, so left is the whole leftover
                            // width.
                            case BackImageScale.FitTopRight:
                                B.Append("B+=\"var BIZoom=Math.min(" + GetVariableName("PageWidth") + "/" + MyHCImage.Width + ", " + GetVariableName("PageHeight") + "/" + MyHCImage.Height + ");" + HED.ER + "\";" + HED.E);
                                // With an 800x600 page and a 100x200 image, BIZoom = min(8, 3) =
                                // 3, the image becomes 300x600 and left = 800-300 = 500, touching
                                // the right edge.
                                B.Append("B+=\"" + GetVariableName("BackgroundImage") + ".style.left=((" + GetVariableName("PageWidth") + "-(BIZoom*" + MyHCImage.Width + ")))+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                B.Append("B+=\"" + GetVariableName("BackgroundImage") + ".style.width=(BIZoom*" + MyHCImage.Width + ")+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                B.Append("B+=\"" + GetVariableName("BackgroundImage") + ".style.height=(BIZoom*" + MyHCImage.Height + ")+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                break;

                            // Right-aligned horizontally and centred vertically, by using the full
                            // horizontal remainder and half of the vertical one.
                            case BackImageScale.FitMiddleRight:
                                B.Append("B+=\"var BIZoom=Math.min(" + GetVariableName("PageWidth") + "/" + MyHCImage.Width + ", " + GetVariableName("PageHeight") + "/" + MyHCImage.Height + ");" + HED.ER + "\";" + HED.E);
                                B.Append("B+=\"" + GetVariableName("BackgroundImage") + ".style.left=((" + GetVariableName("PageWidth") + "-(BIZoom*" + MyHCImage.Width + ")))+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                B.Append("B+=\"" + GetVariableName("BackgroundImage") + ".style.top=((" + GetVariableName("PageHeight") + "-(BIZoom*" + MyHCImage.Height + "))/2)+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                B.Append("B+=\"" + GetVariableName("BackgroundImage") + ".style.width=(BIZoom*" + MyHCImage.Width + ")+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                B.Append("B+=\"" + GetVariableName("BackgroundImage") + ".style.height=(BIZoom*" + MyHCImage.Height + ")+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                break;

                            // Both offsets use the full remainder, pinning the scaled image to the
                            // bottom-right corner.
                            case BackImageScale.FitBottomRight:
                                B.Append("B+=\"var BIZoom=Math.min(" + GetVariableName("PageWidth") + "/" + MyHCImage.Width + ", " + GetVariableName("PageHeight") + "/" + MyHCImage.Height + ");" + HED.ER + "\";" + HED.E);
                                B.Append("B+=\"" + GetVariableName("BackgroundImage") + ".style.left=((" + GetVariableName("PageWidth") + "-(BIZoom*" + MyHCImage.Width + ")))+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                B.Append("B+=\"" + GetVariableName("BackgroundImage") + ".style.top=((" + GetVariableName("PageHeight") + "-(BIZoom*" + MyHCImage.Height + ")))+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                B.Append("B+=\"" + GetVariableName("BackgroundImage") + ".style.width=(BIZoom*" + MyHCImage.Width + ")+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                B.Append("B+=\"" + GetVariableName("BackgroundImage") + ".style.height=(BIZoom*" + MyHCImage.Height + ")+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                break;

                            // Centres horizontally with /2 and pins to the bottom with the full
                            // vertical remainder.
                            case BackImageScale.FitBottomCenter:
                                B.Append("B+=\"var BIZoom=Math.min(" + GetVariableName("PageWidth") + "/" + MyHCImage.Width + ", " + GetVariableName("PageHeight") + "/" + MyHCImage.Height + ");" + HED.ER + "\";" + HED.E);
                                B.Append("B+=\"" + GetVariableName("BackgroundImage") + ".style.left=((" + GetVariableName("PageWidth") + "-(BIZoom*" + MyHCImage.Width + "))/2)+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                B.Append("B+=\"" + GetVariableName("BackgroundImage") + ".style.top=((" + GetVariableName("PageHeight") + "-(BIZoom*" + MyHCImage.Height + ")))+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                B.Append("B+=\"" + GetVariableName("BackgroundImage") + ".style.width=(BIZoom*" + MyHCImage.Width + ")+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                B.Append("B+=\"" + GetVariableName("BackgroundImage") + ".style.height=(BIZoom*" + MyHCImage.Height + ")+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                break;

                            // Only top is written, to the full vertical remainder; left stays
                            // cleared, giving the bottom-left corner.
                            case BackImageScale.FitBottomLeft:
                                B.Append("B+=\"var BIZoom=Math.min(" + GetVariableName("PageWidth") + "/" + MyHCImage.Width + ", " + GetVariableName("PageHeight") + "/" + MyHCImage.Height + ");" + HED.ER + "\";" + HED.E);
                                B.Append("B+=\"" + GetVariableName("BackgroundImage") + ".style.top=((" + GetVariableName("PageHeight") + "-(BIZoom*" + MyHCImage.Height + ")))+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                B.Append("B+=\"" + GetVariableName("BackgroundImage") + ".style.width=(BIZoom*" + MyHCImage.Width + ")+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                B.Append("B+=\"" + GetVariableName("BackgroundImage") + ".style.height=(BIZoom*" + MyHCImage.Height + ")+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                break;

                            // Only top is written, centred vertically; left stays cleared at the
                            // left edge.
                            case BackImageScale.FitMiddleLeft:
                                B.Append("B+=\"var BIZoom=Math.min(" + GetVariableName("PageWidth") + "/" + MyHCImage.Width + ", " + GetVariableName("PageHeight") + "/" + MyHCImage.Height + ");" + HED.ER + "\";" + HED.E);
                                B.Append("B+=\"" + GetVariableName("BackgroundImage") + ".style.top=((" + GetVariableName("PageHeight") + "-(BIZoom*" + MyHCImage.Height + "))/2)+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                B.Append("B+=\"" + GetVariableName("BackgroundImage") + ".style.width=(BIZoom*" + MyHCImage.Width + ")+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                B.Append("B+=\"" + GetVariableName("BackgroundImage") + ".style.height=(BIZoom*" + MyHCImage.Height + ")+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                break;

                            // Like FitTopLeft but with Math.max, so the image covers the page and
                            // any overflow falls off the right or bottom.
                            case BackImageScale.FillTopLeft:
                                B.Append("B+=\"var BIZoom=Math.max(" + GetVariableName("PageWidth") + "/" + MyHCImage.Width + ", " + GetVariableName("PageHeight") + "/" + MyHCImage.Height + ");" + HED.ER + "\";" + HED.E);
                                B.Append("B+=\"" + GetVariableName("BackgroundImage") + ".style.width=(BIZoom*" + MyHCImage.Width + ")+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                B.Append("B+=\"" + GetVariableName("BackgroundImage") + ".style.height=(BIZoom*" + MyHCImage.Height + ")+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                break;

                            // Centring with Math.max gives a negative left whenever the scaled
                            // width exceeds the page, trimming both sides equally.
                            case BackImageScale.FillTopCenter:
                                B.Append("B+=\"var BIZoom=Math.max(" + GetVariableName("PageWidth") + "/" + MyHCImage.Width + ", " + GetVariableName("PageHeight") + "/" + MyHCImage.Height + ");" + HED.ER + "\";" + HED.E);
                                B.Append("B+=\"" + GetVariableName("BackgroundImage") + ".style.left=((" + GetVariableName("PageWidth") + "-(BIZoom*" + MyHCImage.Width + "))/2)+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                B.Append("B+=\"" + GetVariableName("BackgroundImage") + ".style.width=(BIZoom*" + MyHCImage.Width + ")+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                B.Append("B+=\"" + GetVariableName("BackgroundImage") + ".style.height=(BIZoom*" + MyHCImage.Height + ")+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                break;

                            // With an 800x600 page and a 100x200 image, BIZoom = max(8, 3) = 8,
                            // the image becomes 800x1600 and left = 800-800 = 0; overflow falls
                            // off the bottom.
                            case BackImageScale.FillTopRight:
                                B.Append("B+=\"var BIZoom=Math.max(" + GetVariableName("PageWidth") + "/" + MyHCImage.Width + ", " + GetVariableName("PageHeight") + "/" + MyHCImage.Height + ");" + HED.ER + "\";" + HED.E);
                                B.Append("B+=\"" + GetVariableName("BackgroundImage") + ".style.left=((" + GetVariableName("PageWidth") + "-(BIZoom*" + MyHCImage.Width + ")))+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                B.Append("B+=\"" + GetVariableName("BackgroundImage") + ".style.width=(BIZoom*" + MyHCImage.Width + ")+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                B.Append("B+=\"" + GetVariableName("BackgroundImage") + ".style.height=(BIZoom*" + MyHCImage.Height + ")+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                break;

                            // Anchors right and centres vertically; a covering image gives a
                            // negative top, trimming equal amounts above and below.
                            case BackImageScale.FillMiddleRight:
                                B.Append("B+=\"var BIZoom=Math.max(" + GetVariableName("PageWidth") + "/" + MyHCImage.Width + ", " + GetVariableName("PageHeight") + "/" + MyHCImage.Height + ");" + HED.ER + "\";" + HED.E);
                                B.Append("B+=\"" + GetVariableName("BackgroundImage") + ".style.left=((" + GetVariableName("PageWidth") + "-(BIZoom*" + MyHCImage.Width + ")))+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                B.Append("B+=\"" + GetVariableName("BackgroundImage") + ".style.top=((" + GetVariableName("PageHeight") + "-(BIZoom*" + MyHCImage.Height + "))/2)+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                B.Append("B+=\"" + GetVariableName("BackgroundImage") + ".style.width=(BIZoom*" + MyHCImage.Width + ")+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                B.Append("B+=\"" + GetVariableName("BackgroundImage") + ".style.height=(BIZoom*" + MyHCImage.Height + ")+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                break;

                            // Both offsets are the full remainder and so at most zero when
                            // covering, which keeps the bottom-right corner of the image on the
                            // page corner.
                            case BackImageScale.FillBottomRight:
                                B.Append("B+=\"var BIZoom=Math.max(" + GetVariableName("PageWidth") + "/" + MyHCImage.Width + ", " + GetVariableName("PageHeight") + "/" + MyHCImage.Height + ");" + HED.ER + "\";" + HED.E);
                                B.Append("B+=\"" + GetVariableName("BackgroundImage") + ".style.left=((" + GetVariableName("PageWidth") + "-(BIZoom*" + MyHCImage.Width + ")))+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                B.Append("B+=\"" + GetVariableName("BackgroundImage") + ".style.top=((" + GetVariableName("PageHeight") + "-(BIZoom*" + MyHCImage.Height + ")))+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                B.Append("B+=\"" + GetVariableName("BackgroundImage") + ".style.width=(BIZoom*" + MyHCImage.Width + ")+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                B.Append("B+=\"" + GetVariableName("BackgroundImage") + ".style.height=(BIZoom*" + MyHCImage.Height + ")+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                break;

                            // Centres horizontally and pins to the bottom; any vertical overflow
                            // is pushed off the top.
                            case BackImageScale.FillBottomCenter:
                                B.Append("B+=\"var BIZoom=Math.max(" + GetVariableName("PageWidth") + "/" + MyHCImage.Width + ", " + GetVariableName("PageHeight") + "/" + MyHCImage.Height + ");" + HED.ER + "\";" + HED.E);
                                B.Append("B+=\"" + GetVariableName("BackgroundImage") + ".style.left=((" + GetVariableName("PageWidth") + "-(BIZoom*" + MyHCImage.Width + "))/2)+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                B.Append("B+=\"" + GetVariableName("BackgroundImage") + ".style.top=((" + GetVariableName("PageHeight") + "-(BIZoom*" + MyHCImage.Height + ")))+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                B.Append("B+=\"" + GetVariableName("BackgroundImage") + ".style.width=(BIZoom*" + MyHCImage.Width + ")+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                B.Append("B+=\"" + GetVariableName("BackgroundImage") + ".style.height=(BIZoom*" + MyHCImage.Height + ")+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                break;

                            // Only top is set, to the full remainder; left stays at the left edge
                            // from the reset.
                            case BackImageScale.FillBottomLeft:
                                B.Append("B+=\"var BIZoom=Math.max(" + GetVariableName("PageWidth") + "/" + MyHCImage.Width + ", " + GetVariableName("PageHeight") + "/" + MyHCImage.Height + ");" + HED.ER + "\";" + HED.E);
                                B.Append("B+=\"" + GetVariableName("BackgroundImage") + ".style.top=((" + GetVariableName("PageHeight") + "-(BIZoom*" + MyHCImage.Height + ")))+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                B.Append("B+=\"" + GetVariableName("BackgroundImage") + ".style.width=(BIZoom*" + MyHCImage.Width + ")+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                B.Append("B+=\"" + GetVariableName("BackgroundImage") + ".style.height=(BIZoom*" + MyHCImage.Height + ")+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                break;

                            // Only top is set, centred; horizontal overflow falls off the right
                            // because left stays cleared.
                            case BackImageScale.FillMiddleLeft:
                                B.Append("B+=\"var BIZoom=Math.max(" + GetVariableName("PageWidth") + "/" + MyHCImage.Width + ", " + GetVariableName("PageHeight") + "/" + MyHCImage.Height + ");" + HED.ER + "\";" + HED.E);
                                B.Append("B+=\"" + GetVariableName("BackgroundImage") + ".style.top=((" + GetVariableName("PageHeight") + "-(BIZoom*" + MyHCImage.Height + "))/2)+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                B.Append("B+=\"" + GetVariableName("BackgroundImage") + ".style.width=(BIZoom*" + MyHCImage.Width + ")+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                B.Append("B+=\"" + GetVariableName("BackgroundImage") + ".style.height=(BIZoom*" + MyHCImage.Height + ")+" + GetVariableName("PX") + ";" + HED.ER + "\";" + HED.E);
                                break;

                        }
                    }
                }
                // Closes the background function whatever happened inside it, matching the opening
                // brace written before the lookup.
                B.Append("B+=\"}" + HED.ER + "\";" + HED.E);
            }
            // The loop function is emitted in every case, unlike the background function, so
            // callers can rely on it existing.
            B.Append("B+=\"function " + GetFunctionName("ResizedLoop", HED) + "(){" + HED.ER + "\";" + HED.E);
            // Uses the same test that decided whether the background function was emitted, so the
            // call and the definition always appear together.
            if (!String.IsNullOrEmpty(MyMovie.BackgroundImage))
                B.Append("B+=\"" + GetFunctionName("ResizedBackground", HED) + "();" + HED.ER + "\";" + HED.E);
            // The background area is resized when there is a background image or any of the click,
            // move or release handlers, because each of these needs the element to cover the page;
            // the handler values are cast to string before the empty test.
            if (!String.IsNullOrEmpty(MyMovie.BackgroundImage) || !String.IsNullOrEmpty((string)MyMovie.OnClick) || !String.IsNullOrEmpty((string)MyMovie.OnMove) || !String.IsNullOrEmpty((string)MyMovie.OnRelease))
                B.Append("B+=\"" + GetVariableName("Background") + ".style.cssText=\\\"width:\\\"+" + GetVariableName("PageWidth") + "+\\\"px;height:\\\"+" + GetVariableName("PageHeight") + "+\\\"px;\\\";" + HED.ER + "\";" + HED.E);
            // Redraws the current scene after the background is placed; the second argument is the
            // lowercased text of the movie's Clip value.
            B.Append("B+=\"" + GetFunctionName("ShowScene", HED) + "(" + GetVariableName("CurrentScene") + "," + Tools.StringToLower(MyMovie.Clip.ToString()) + ");" + HED.ER + "\";" + HED.E);
            // A Rate of -1 leaves the frame rate to be chosen at run time from the screen width,
            // with strict thresholds: a width of 1280 gives 1, 800 gives 40, 500 gives 60 and 320
            // gives 80.
            if (HED.Rate == -1)
                B.Append("B+=\"if(screen.width>1024){" + GetVariableName("FrameRate") + "=1;}else if(screen.width>600){" + GetVariableName("FrameRate") + "=40;}else if(screen.width>400){" + GetVariableName("FrameRate") + "=60;}else{" + GetVariableName("FrameRate") + "=80;}" + HED.ER + "\";" + HED.E);
            // The movie's resize handler is called only when one is set, and after the scene is
            // shown, so it runs against the resized layout.
            if (!String.IsNullOrEmpty((string)MyMovie.OnResize))
                B.Append("B+=\"" + GetFunctionName("Movie_OnResize", HED) + "();" + HED.ER + "\";" + HED.E);
            // Cleared as the last step, so the flag reads false only after all the steps above
            // have been emitted into the function.
            B.Append("B+=\"" + GetVariableName("Resized") + "=false;" + HED.ER + "\";" + HED.E);
            B.Append("B+=\"}" + HED.ER + "\";" + HED.E);
            // The returned text holds only statements, so callers must place it where those
            // statements will be run.
            return B.ToString();
        }
        
        /// <summary>
        /// Returns true as soon as any compared property differs between M and N, or when M has a
        /// nonzero rotation count regardless of N; values are compared with exact inequality, so
        /// any tiny difference counts as a change.
        /// </summary>
        private static bool HasMoved(Frame M, Frame N)
        {
            if (M.Angle != N.Angle) return true;
            if (M.Opacity != N.Opacity) return true;
            // Only M's rotation count is checked, so a frame that spins reports movement even when
            // every other property matches N.
            if (M.Rotations != 0) return true;
            if (M.X != N.X) return true;
            if (M.Y != N.Y) return true;
            if (M.ZoomX != N.ZoomX) return true;
            if (M.ZoomY != N.ZoomY) return true;
            if (M.SkewX != N.SkewX) return true;
            if (M.SkewY != N.SkewY) return true;
            if (M.CAngle != N.CAngle) return true;
            if (M.CRadius != N.CRadius) return true;
            return false;
        }
        
        
        /// <summary>
        /// When Style has a recorded replacement in RepeatStyle, the replacement's name is used
        /// instead, so elements with identical styles share one; either way the name goes through
        /// GetVariableName.
        /// </summary>
        private static string GetRepeatStyle(HTMLExporterDetails HED, string Style)
        {
            // The looked-up value, not the key, is passed to GetVariableName, so a mapping from S3
            // to S1 yields the variable name for S1.
            if (HED.RepeatStyle.ContainsKey(Style)) return GetVariableName(HED.RepeatStyle[Style]);
            else return GetVariableName(Style); 
        }
        
        /// <summary>
        /// Same mapping as the two-argument overload, with Class appended after a single space when
        /// it is non-empty, so the result can be used as a list of two class names.
        /// </summary>
        private static string GetRepeatStyle(HTMLExporterDetails HED, string Style, string Class)
        {
            // A null or empty Class gives exactly the two-argument result with no trailing space;
            // for example Style S3 mapped to S1 with Class btn gives the name for S1 followed by "
            // btn".
            if (!String.IsNullOrEmpty(Class))
            {
                if (HED.RepeatStyle.ContainsKey(Style)) return GetVariableName(HED.RepeatStyle[Style])+" "+Class;
                else return GetVariableName(Style) + " " + Class;
            }
            else
            {
                if (HED.RepeatStyle.ContainsKey(Style)) return GetVariableName(HED.RepeatStyle[Style]);
                else return GetVariableName(Style);
            }
        }
        
        /// <summary>
        /// Returns the recorded replacement for a button image, or the name unchanged; unlike the
        /// style helpers, the result is not passed through GetVariableName.
        /// </summary>
        private static string GetRepeatButtonImage(HTMLExporterDetails HED, string Image)
        {
            // One call does two dictionary lookups, ContainsKey then the indexer, and both use the
            // same key.
            if (HED.RepeatButtons.ContainsKey(Image)) return HED.RepeatButtons[Image];
            else return Image;
        }
        
        /// <summary>
        /// Same lookup-or-return pattern as the button helper, backed by RepeatSliders instead.
        /// </summary>
        private static string GetRepeatSliderImage(HTMLExporterDetails HED, string Image)
        {
            if (HED.RepeatSliders.ContainsKey(Image)) return HED.RepeatSliders[Image];
            else return Image;
        }
        
        /// <summary>
        /// Same lookup-or-return pattern, backed by RepeatCheckboxes.
        /// </summary>
        private static string GetRepeatCheckboxImage(HTMLExporterDetails HED, string Image)
        {
            if (HED.RepeatCheckboxes.ContainsKey(Image)) return HED.RepeatCheckboxes[Image];
            else return Image;
        }
        
        /// <summary>
        /// Drops every single and double quote character and keeps all others in order, so the
        /// result cannot close a quoted literal it is placed into; other characters are not
        /// escaped.
        /// </summary>
        private static string EncodeFilename(string Filename)
        {
            HCStringBuilder MyFileName = new HCStringBuilder();
            for (int i = 0; i < Filename.Length; i++)
            {
                char C = Filename[i];
                // Quotes are removed, not escaped, so a name such as it's"a.png becomes itsa.png,
                // and two names that differ only by quotes map to the same result.
                if (C != '\'' && C != '"') MyFileName.Append(C);
            }
            // An empty name gives an empty result; a null name throws when Length is read in the
            // loop test.
            return MyFileName.ToString();
        }
        #endregion Private Methods 
    }
}
