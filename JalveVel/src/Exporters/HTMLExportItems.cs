/*
 * Builds the HTML rows and CSS rules for a movie loader (text, image, progress bar, percentage),
 * prepares waveform draw data for sounds on background threads, and mixes sounds into a mono
 * 16-bit WAV file. The markup is emitted with backslash-escaped quotes and splices such as "+MF+",
 * so it is meant to sit inside a double-quoted JavaScript string. LoaderToHTML and LoaderToCSS
 * evaluate the same four visibility rules, so the rows written and the classes styled match.
 * GetWaveData caches results in MySounds, starting CollectWaveData on first request and returning
 * null until that thread stores a list. WavCreator collects samples through AddSound calls, and
 * Save then writes the header and samples.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using QuataRex.Animation;
using QuataRex.CustomValues;
using QuataRex.Utilities;
using SolbeRia;
using SolbeRia.Art;

namespace JalveVel.Exporters
{
    internal class HTMLExportItems
    {
        public static string LoaderToHTML(Movie MyMovie, Loader MyLoader, Library Lib, HTMLExporterDetails HED)
        {
            // && binds tighter than ||, so an HTML-type loader always gets the bar, while a
            // Default loader needs the bar enabled and both bar dimensions at least 5.
            bool ShowBar = MyLoader.ShowLoaderBar && MyLoader.LoaderType == LoaderTypes.Default && MyLoader.LoaderBarSize.X >= 5 && MyLoader.LoaderBarSize.Y >= 5 || MyLoader.LoaderType == LoaderTypes.HTML;
            bool ShowPercentage = MyLoader.ShowLoaderPercentage && MyLoader.LoaderType == LoaderTypes.Default;
            bool ShowText = MyLoader.ShowLoaderText && MyLoader.LoaderType == LoaderTypes.Default && !string.IsNullOrEmpty(MyLoader.LoaderText);
            // ShowCyratro forces the image row on for any loader type, without consulting the
            // library.
            bool ShowImage = Loader.ShowCyratro || MyLoader.ShowLoaderImage && MyLoader.LoaderType == LoaderTypes.Default && !string.IsNullOrEmpty(MyLoader.LoaderImage) && Lib.Contains(MyLoader.LoaderImage);

            // Rows are appended top to bottom in the order text, image, bar, percentage; if no
            // flag is set, an empty string is returned.
            HCStringBuilder SB = new HCStringBuilder();

            if (ShowBar || ShowPercentage || ShowText || ShowImage)
            {
                // Each \\\" in the C# source becomes \" in the output, an escaped quote inside the
                // enclosing JavaScript string.
                SB.Append("<table id=\\\"L\\\" class=\\\"Loader\\\">");
                #region Text
                if (ShowText)
                {
                    SB.Append("<tr><td class=\\\"LoaderText\\\">" + (Tools.HtmlEncode(MyLoader.LoaderText)) +
                              "</td></tr>");
                }
                #endregion
                #region Image
                if (ShowImage)
                {

                    if (Loader.ShowCyratro)
                    {
                        // The average of the three channels picks the image: for example a
                        // background of (30,30,30) averages 30, below 128, so the first image is
                        // used; a transparent movie always takes the second.
                        if (!MyMovie.TransparentBackground && (MyMovie.BackColor.R + MyMovie.BackColor.G + MyMovie.BackColor.B) / 3 < 128)
                        {
                            SB.Append("<tr><td ><img src=\\\"data:image/png;base64," +
                              "iVBORw0KGgoAAAANSUhEUgAAACAAAAAgCAYAAABzenr0AAAAB3RJTUUH3wMbCTccZNNp4AAAAAlwSF" +
                              "lzAAAOwgAADsIBFShKgAAAAARnQU1BAACxjwv8YQUAAAJfSURBVHja7ZXPaxNREMe7L8nmIqShwWx+" +
                              "WbGSHhTxD1BvXiooVEE86kWvtp70Iogg2r/AqzcFBUW9qNiDKEgvouDPKMQk5lB0U43kx2b9vLAJ6" +
                              "5LKvk1jLxkYdnbem5nvzLz3ZmJiTGPaZNL8biwWi4dCodAl27YN+EG9Xl/I5/O1/wKA4HuEEC81TdN" +
                              "7OkDczGQyxzccAI6FaZqTjUajH6zdbp8j+KJna4u9O8PhcNNPoGg02ozFYj/w0xkIoFwuT/O5CB/" +
                              "GcZyNvtvjh/Bp4/I7fE/GSaVSX/oASqXSfhbuIk5uZNB/kAkfSafTy1qlUtkKuDcoEopO2tIO4HHk" +
                              "bQFArNLm3QInZwME/9DpdHZxCPeSxTTyKfxYij6mdF1fEAhzqtDJ+kw2m31P607Ay05vbwTwMydUy" +
                              "yczbbVazx0HV+EDiJfRP1MFgE1OtiCsaCe4etsd+Tb28lrdAcgOVQDdHCjhGsZbFJHfp/fz2DWRdQ" +
                              "7yDGpZgbiin7VAABx6J59kJ+ixgD5qquV30yxBZ33s+w2HYH3AWlUMAcAPrXDVDMuyZIsq3kUq+Gik" +
                              "AAjwMJFI1HK53FfeiheetV9M16VRV6A/eDxDqMl0PWkYRmHUALwVseCniPsYRrekbphD6CV5Da8zut" +
                              "+SXXdERyKRb64KLNKG07ygq26jYa5hLys5Zq+Q0QW+tqr9ui3A72d4nmdXnuCjcGGdrfJROh8kuKS" +
                              "BLSBwg+f2YDKZ/OSoCtVq9RXlfU2g6F8l1LRrQavXq8BP+SS6Gd1jV/Au8f+RzxPPPhMAK8MAGNOYN" +
                              "p3+AFYzG5s8vT3pAAAAAElFTkSuQmCC\\\" style=\\\"width:32px;height" +
                              ":32px;position:relative;padding-bottom:" +
                              8 +
                              "px;display:block;padding-left:" +
                              44 +
                              "px\\\" /></td></tr>");
                        }
                        else
                        {
                            SB.Append("<tr><td ><img src=\\\"data:image/png;base64," +
                              "iVBORw0KGgoAAAANSUhEUgAAACAAAAAgCAYAAABzenr0AAAAB3RJTUUH3wMbDyoZ71iNwQAAAAlwSF" +
                              "lzAAAOwgAADsIBFShKgAAAAARnQU1BAACxjwv8YQUAAAJfSURBVHja7ZXLa1NBFMbvnUiDoNCikW60ooI" +
                              "QJa+1unNTQUEFcaku7E5sXemmIIJY/wK34kqooFg3KnZRdHPJy4aoMboQ1EDR9iohrxt/Y2/LNKRyZ2roJ" +
                              "gc+zty5M+f75px5WFbf+rbJZgcdGI/HTwghbtIcBjOu646XSqWljQrYEmRQMpmM4aZt2x7wuy5tx/Dnep" +
                              "EBEY1GB/ErZFY4HL4G+YQ6qN1uN2q12gGa9YBc9UKh8BPvdRXAKkdwk+AkGIIwcHmCGILbuB/gied5k9ls9" +
                              "vOqgFQqdRT3GAz+T9J/iFkEpzKZzKwdi8V2hUKheRa8UzNIEzfvZ2uPgYgFSnhYQH7VgPxDq9U6lE6nE2C" +
                              "E74ugpRMDzh3srXFBY1RXPXPGcrnc+0QicZ7yzVJTWdv7unGwUYFyrfTJlVYqlde+kDu4Y9wPt+ifMxCwW" +
                              "1gB7wLFRCQS2eu3pyH2EPII7DMQYAvtGcvHc4q7YoD6X2EjbUXEA/rGDARYNuffJeY23YmQvgMzzB3i86x" +
                              "hjCXd9KuZOCgRgKSKCynXuGrftUugaQ6P1nCz2dyPkK9d/j/vqQCO5zP5Yubz+S98vunIzG+E3e2pANK++v" +
                              "DI06K06+ACwsq9LsEak3cIeAWO8A48lH3Gm7BL8DlwDxQt/4luNBrflGxMVKvVy8VicWFNlkyPoUIsn9nb3" +
                              "Ak35Kfu/HVLQNxPuNOsQu7gM6C8ztCnkF83IZfWtQSQ1bjfjzuO89HvKpOpHP1vyVa4Y/iUafZWMvCLwK4K" +
                              "+l4o5H+NVZZwLzvGLvIsOxsR0Le+bbr9AdSwQAbXDReKAAAAAElFTkSuQmCC\\\" style=\\\"width:32px;height" +
                              ":32px;position:relative;padding-bottom:" +
                              8 +
                              "px;display:block;padding-left:" +
                              44 +
                              "px\\\" /></td></tr>");
                        }
                    }
                    else
                    {
                        HCImage ImageBitmap = null;
                        float ImageSize = 1;

                        if (ShowImage)
                        {
                            ILibraryItem I = Lib[MyLoader.LoaderImage];
                            if (I.Type == LibraryItemTypes.Image)
                            {
                                BitmapItem B = (BitmapItem)I;
                                string Filename = GetImageFilename(MyLoader.LoaderImage, B.Export);

                                if (B.Bitmap != null)
                                {
                                    ImageBitmap = B.Bitmap;

                                    // The image is sized against a 120px reference width, or
                                    // against the bar width when the bar is shown, so that the two
                                    // line up.
                                    int BW = 120;
                                    if (ShowBar) BW = (int)MyLoader.LoaderBarSize.X;
                                    // LoaderImageSize is a percentage of that width: with a 200px
                                    // bar and a size of 50, Wi is 100.
                                    float Wi = BW * MyLoader.LoaderImageSize.Value * 0.01f;

                                    // One scale factor is used for both axes, keeping the aspect
                                    // ratio: a 400x200 bitmap with Wi of 100 gets a factor of 0.25
                                    // and is drawn at 100x50.
                                    ImageSize = Wi / ImageBitmap.Width;

                                    ILibraryItem I2 = Lib[MyLoader.LoaderImage];
                                    if (I2 != null && I2.Type == LibraryItemTypes.Image && ((BitmapItem)I2).Embed)
                                    {
                                        // The src closes the JavaScript string, concatenates the
                                        // variable named by GetBase64VariableName, and reopens the
                                        // string, so the image data is taken from that script
                                        // variable.
                                        SB.Append("<tr><td ><img src=\\\"\"+" + HTMLExporter.GetBase64VariableName(MyLoader.LoaderImage) + "+\"\\\" style=\\\"width:" +
                                              (int)Math.Round(ImageBitmap.Width*ImageSize) + "px;height:" +
                                              (int)Math.Round(ImageBitmap.Height*ImageSize) + "px;position:relative;padding-bottom:" +
                                              MyLoader.LoaderImageBorderWidth + "px;padding-left:" + (BW - Wi)/2f +
                                              "px;display:block;\\\" /></td></tr>");
                                    }
                                    else
                                    {
                                        // For images that are not embedded, MF is concatenated in
                                        // front of the encoded file name produced by
                                        // GetImageFilename.
                                        SB.Append("<tr><td ><img src=\\\"\"+MF+\"" + Tools.AttEncode(Filename) + "\\\" style=\\\"width:" +
                                              (int)Math.Round(ImageBitmap.Width*ImageSize) + "px;height:" +
                                              (int)Math.Round(ImageBitmap.Height*ImageSize) + "px;position:relative;padding-bottom:" +
                                              MyLoader.LoaderImageBorderWidth + "px;padding-left:" + (BW - Wi)/2f +
                                              "px;display:block;\\\" /></td></tr>");
                                    }
                                }
                            }
                        }
                    }
                }
                #endregion
                #region Bar
                if (ShowBar)
                {
                    // The LB div inside the LoaderBorder cell is the bar itself; its CSS starts it
                    // at width 0%.
                    SB.Append("<tr><td class=\\\"LoaderBorder\\\"><div id=\\\"LB\\\" class=\\\"LoaderBar\\\"></div>" +
                              "</td></tr>");
                }
                #endregion
                #region Percentage
                if (ShowPercentage)
                {
                    // The percentage cell starts with the text 0%.
                    SB.Append("<tr><td id=\\\"LP\\\" class=\\\"LoaderPercent\\\">0%</td></tr>");
                }
                #endregion
                SB.Append("</table>");
            }

            return SB.ToString();
        }
        /// <summary>
        /// Returns the CSS for the classes used by LoaderToHTML and sizes every part against one
        /// bar width; MaxSize limits the bar so that it fits the stage.
        /// </summary>
        public static string LoaderToCSS(Loader MyLoader, Library Lib, HCColor BackColor, HCSize MaxSize)
        {
            HCStringBuilder SB = new HCStringBuilder();

            // A 1x1 image exists only to give a graphics context for MeasureString; both are
            // disposed before the method returns.
            HCImage TestImage = new HCImage(1, 1);
            HCGraphics TestG = HCGraphics.FromImage(TestImage);

            bool ShowBar = MyLoader.ShowLoaderBar && MyLoader.LoaderType == LoaderTypes.Default && MyLoader.LoaderBarSize.X >= 5 && MyLoader.LoaderBarSize.Y >= 5 || MyLoader.LoaderType == LoaderTypes.HTML;
            bool ShowPercentage = MyLoader.ShowLoaderPercentage && MyLoader.LoaderType == LoaderTypes.Default;
            bool ShowText = MyLoader.ShowLoaderText && MyLoader.LoaderType == LoaderTypes.Default && !string.IsNullOrEmpty(MyLoader.LoaderText);
            bool ShowImage = Loader.ShowCyratro || MyLoader.ShowLoaderImage && MyLoader.LoaderType == LoaderTypes.Default && !string.IsNullOrEmpty(MyLoader.LoaderImage) && Lib.Contains(MyLoader.LoaderImage);

            int BarHeight = 0;
            // Defaults of 120x18 apply to HTML-type loaders; only a Default loader with a visible
            // bar takes its size from LoaderBarSize.
            int BarWidth = 120;
            int DivHeight = 18;

            if (ShowBar && MyLoader.LoaderType == LoaderTypes.Default)
            {
                BarWidth = (int)Math.Round(MyLoader.LoaderBarSize.X);
                DivHeight = (int)Math.Round(MyLoader.LoaderBarSize.Y);
            }

            // The bar keeps a 20px margin inside MaxSize: a 200px bar on a 100px-wide stage
            // becomes 80px.
            if (BarWidth > MaxSize.Width - 20) BarWidth = MaxSize.Width - 20;
            if (DivHeight > MaxSize.Height - 20) DivHeight = MaxSize.Height - 20;

            if (ShowBar)
            {
                BarHeight += DivHeight;
            }

            HCImage ImageBitmap = null;
            float ImageSize = 1;

            if (ShowImage)
            {
                if (Loader.ShowCyratro)
                {
                    // The fixed images are 32px tall, plus the configured border width.
                    BarHeight += 32 + MyLoader.LoaderImageBorderWidth;
                }
                else
                {
                    ILibraryItem I = Lib[MyLoader.LoaderImage];
                    if (I.Type == LibraryItemTypes.Image)
                    {
                        BitmapItem B = (BitmapItem)I;

                        if (B.Bitmap != null)
                        {
                            ImageBitmap = B.Bitmap;
                            // Same scaling as LoaderToHTML, but against the clamped BarWidth.
                            float Wi = BarWidth * MyLoader.LoaderImageSize.Value * 0.01f;

                            ImageSize = Wi / ImageBitmap.Width;

                            BarHeight += (int)(ImageSize * ImageBitmap.Height) + MyLoader.LoaderImageBorderWidth;
                        }
                    }
                }
            }

            int TextHeight = 0;
            HCFont TextFont = null;

            if (ShowText)
            {
                SB.Append(".LoaderText{" + MyLoader.LoaderTextFont.ToFontCSS() + "color:" +
                          Tools.FromColor(MyLoader.LoaderTextColor) + ";");
                TextFont = new HCFont(MyLoader.LoaderTextFont.GetFontName(), MyLoader.LoaderTextFont.FontSize, MyLoader.LoaderTextFont.GetFontStyle());
                // The text is measured with wrapping at BarWidth, so a long text gives a taller
                // box.
                HCSizeD BoxSize = TestG.MeasureString(MyLoader.LoaderText, TextFont, BarWidth, ArtTools.SFormat);

                if (MyLoader.LoaderTextFont.Align != HAligns.Left)
                {
                    SB.Append("text-align:" + Tools.StringToLower(MyLoader.LoaderTextFont.Align.ToString()) + ";");
                }

                SB.Append("font-size:" + MyLoader.LoaderTextFont.FontSize + "px;");

                // The cell height is a multiple of the measured height: one for Bottom, two for
                // Center, three for Top; with a measured height of 14 and Top, the height is 42.
                // Any other value leaves it at 0.
                switch (MyLoader.LoaderTextFont.VerticalAlign)
                {
                    case VAligns.Bottom:
                        TextHeight = (int)BoxSize.Height;
                        break;
                    case VAligns.Center:
                        TextHeight = (int)(BoxSize.Height*2);
                        break;
                    case VAligns.Top:
                        TextHeight = (int)(BoxSize.Height*3);
                        break;
                }

                // The text cell is anchored at the top and has no padding, so the height worked
                // out above is what places the text.
                SB.Append("vertical-align:top;padding:0;");
                SB.Append("width:" + BarWidth + "px;height:" + TextHeight + "px;}");

                BarHeight += TextHeight;
            }

            int PercentHeight = 0;
            HCFont PercentFont = null;

            if (ShowPercentage)
            {
                SB.Append(".LoaderPercent{" + MyLoader.LoaderPercentageFont.ToFontCSS() + "color:" +
                          Tools.FromColor(MyLoader.LoaderPercentageColor) + ";");
                PercentFont = new HCFont(MyLoader.LoaderPercentageFont.GetFontName(), MyLoader.LoaderPercentageFont.FontSize, MyLoader.LoaderPercentageFont.GetFontStyle());
                // "100%" is measured because it is the longest text the percentage cell shows.
                HCSizeD BoxSize = TestG.MeasureString("100%", PercentFont, BarWidth, ArtTools.SFormat);

                if (MyLoader.LoaderPercentageFont.Align != HAligns.Left)
                {
                    SB.Append("text-align:" + Tools.StringToLower(MyLoader.LoaderPercentageFont.Align.ToString()) +
                              ";");
                }

                SB.Append("font-size:" + MyLoader.LoaderPercentageFont.FontSize + "px;");

                // Here the multiples run the other way: one for Top, two for Center, three for
                // Bottom.
                switch (MyLoader.LoaderPercentageFont.VerticalAlign)
                {
                    case VAligns.Top:
                        PercentHeight = (int)BoxSize.Height;
                        break;
                    case VAligns.Center:
                        PercentHeight = (int)(BoxSize.Height * 2);
                        break;
                    case VAligns.Bottom:
                        PercentHeight = (int)(BoxSize.Height * 3);
                        break;
                }

                // The percentage cell is anchored at the bottom, next to the bar that precedes it.
                SB.Append("vertical-align:bottom;padding:0;");
                SB.Append("width:" + BarWidth + "px;height:" + PercentHeight + "px;}");

                BarHeight += PercentHeight;
            }

            if (ShowBar)
            {
                HCColor BorderColor = MyLoader.LoaderBarBorderColor;
                HCColor BarColor = MyLoader.LoaderBarColor;
                HCColor BackgroundColor = MyLoader.LoaderBarBackColor;

                // An HTML-type loader ignores the configured colours and derives all three from
                // the page background, adjusting by positive amounts on a dark background (average
                // below 128) and by negative amounts on a light one.
                if (MyLoader.LoaderType == LoaderTypes.HTML)
                {
                    if ((BackColor.R + BackColor.G + BackColor.B)/3 < 128)
                    {
                        BackgroundColor = ArtTools.Adjust(BackColor, -20);
                    }
                    else
                    {
                        BackgroundColor = ArtTools.Adjust(BackColor, 20);
                    }
                    if ((BackColor.R + BackColor.G + BackColor.B)/3 < 128)
                    {
                        BorderColor = ArtTools.Adjust(BackColor, 60);
                    }
                    else
                    {
                        BorderColor = ArtTools.Adjust(BackColor, -60);
                    }
                    if ((BackColor.R + BackColor.G + BackColor.B)/3 < 128)
                    {
                        BarColor = ArtTools.Adjust(BackColor, 30);
                    }
                    else
                    {
                        BarColor = ArtTools.Adjust(BackColor, -30);
                    }
                }

                SB.Append(".LoaderBorder{width:" + BarWidth + "px;height:" + DivHeight + "px;background-color:" +
                          Tools.FromColor(BackgroundColor) + ";");

                // HTML-type loaders always get a 2px border; Default loaders get one only when
                // LoaderBarBorderWidth is above zero.
                if (MyLoader.LoaderType != LoaderTypes.Default || MyLoader.LoaderBarBorderWidth > 0)
                {
                    int Width = 2;
                    if (MyLoader.LoaderType == LoaderTypes.Default)
                    {
                        Width = MyLoader.LoaderBarBorderWidth;
                    }

                    SB.Append("border:" + Width + "px solid " + Tools.FromColor(BorderColor) +
                              ";padding:0;font-size:1px;");
                }

                // The bar begins at width 0% and fills the full height of its border cell; its
                // width is the value to change as progress increases.
                SB.Append("}.LoaderBar{position:relative;background-color:" + Tools.FromColor(BarColor) +
                          ";font-size:1px;width:0%;height:100%;margin:0;display:block;}");
            }

            // The table width always matches the bar width, even when no bar is shown.
            SB.Append(".Loader{width:" + BarWidth + "px;}");

            TestG.Dispose();
            TestImage.Dispose();

            return SB.ToString();
        }
        /// <summary>
        /// Strips double quotes, so the name cannot end the quoted attribute, and adds .jpg or .png
        /// to match the export format; "logo" with Jpg export becomes logo.jpg.
        /// </summary>
        private static string GetImageFilename(string Filename, ImageExport Export)
        {
            if (Export == ImageExport.Jpg)
            {
                return Filename.Replace("\"", "") + ".jpg";
            }
            return Filename.Replace("\"", "") + ".png";
        }
        /// <summary>
        /// Returns the cached draw data for a sound, or null while it is being collected. The first
        /// call stores a null entry before starting the worker thread, so repeated calls during
        /// collection return null and never start a second thread.
        /// </summary>
        public static List<int> GetWaveData(SoundItem Item)
        {
            lock (MySounds)
            {
                if (MySounds.ContainsKey(Item))
                {
                    return MySounds[Item];
                }
                else
                {
                    MySounds.Add(Item, null);

                    HCSafeThread.Start(CollectWaveData, Item);

                    return null;
                }
            }
        }
        /// <summary>
        /// Runs when a sound is disposed; removing its entry means a later GetWaveData call for
        /// that sound would collect the data again.
        /// </summary>
        private static void SoundOnDisposed(object Obj)
        {
            SoundItem S = (SoundItem)Obj;

            lock (MySounds)
            {
                if (MySounds.ContainsKey(S))
                {
                    MySounds.Remove(S);
                }
            }
        }
        /// <summary>
        /// Runs on the thread started by GetWaveData and expects a SoundItem whose Value holds the
        /// audio bytes.
        /// </summary>
        public static void CollectWaveData(object Obj)
        {
            SoundItem S = (SoundItem)Obj;
            byte[] B = (byte[])S.Value;

            if (B != null)
            {
                // The disposal handler is attached only once there is data to collect.
                S.OnDisposed += SoundOnDisposed;

                double Seconds = S.Seconds;

                try
                {
                    // Every conversion uses the same Temp.mp3 and Temp.wav paths, so the lock on
                    // the type serialises the threads that would otherwise overwrite each other's
                    // files.
                    lock (typeof (HTMLExportItems))
                    {
                        string TempFolder = SystemInformation.TempFolder + Path.DirectorySeparatorChar;

                        string TempMP3 = TempFolder + "Temp.mp3";
                        string TempWAV = TempFolder + "Temp.wav";

                        HCIO.SaveBytes(TempMP3, B);

                        string Msg = null;

                        // The saved bytes are converted from MP3 to WAV; Msg receives any message
                        // from the converter.
                        FFMPEG.MP3ToWav(TempMP3, TempWAV, ref Msg);

                        // GetDrawData may correct the duration through the ref parameter; the
                        // corrected value is written back to the sound.
                        List<int> D = new WaveFile(TempWAV).GetDrawData(ref Seconds);

                        S.Seconds = Seconds;

                        lock (MySounds)
                        {
                            // The cache lock is taken separately, so GetWaveData readers wait only
                            // for this store and not for the conversion.
                            MySounds[S] = D;
                        }
                    }
                }
                catch (Exception e)
                {
                    // A failed conversion is only printed, and the entry stays null.
                    Console.WriteLine(e);
                }

                // Sent whether or not the conversion worked, so listeners of WaveImage are told
                // that the collection has finished.
                GlobalChange.ChangeThreadValue(S, "WaveImage");
            }
        }
        /// <summary>
        /// Copies Source while collapsing each run of more than 30 identical characters into a
        /// JavaScript expression that rebuilds it. Quote ends and restarts the enclosing string
        /// literal around that expression.
        /// </summary>
        public static string Base64ToString(string Source, string Quote)
        {
            HCStringBuilder SB = new HCStringBuilder();
            HCStringBuilder Same = new HCStringBuilder();

            char C;
            // Same holds the current run of equal characters; Last is the character of that run.
            // An empty Source returns an empty string.
            char Last = '?';

            for (int i = 0; i < Source.Length; i++)
            {
                C = Source[i];

                if (C != Last)
                {
                    if (Same.Length > 0)
                    {
                        // new Array(n+1).join(c) yields n copies of c, so a run of 40 'A'
                        // characters becomes Quote+new Array(41).join('A')+Quote, while runs of 30
                        // or fewer are copied unchanged.
                        if (Same.Length > 30) SB.Append(Quote + "+new Array(" + (Same.Length + 1) + ").join('" + Last + "')+" + Quote);
                        else SB.Append(Same);
                        Same.Length = 0;
                    }

                    Last = C;
                }
                Same.Append(C);
            }

            // Flushes the final run, which the loop leaves pending.
            if (Same.Length > 0)
            {
                if (Same.Length > 30) SB.Append(Quote + "+new Array(" + (Same.Length + 1) + ").join('" + Last + "')+" + Quote);
                else SB.Append(Same);
                Same.Length = 0;
            }

            return SB.ToString();
        }
        /// <summary>
        /// Cache shared by the worker threads and callers, always accessed under its own lock. A
        /// null value means the sound is registered but has no data yet.
        /// </summary>
        private static Dictionary<SoundItem, List<int>> MySounds = new Dictionary<SoundItem, List<int>>();
    }
    /// <summary>
    /// Mixes WAV data into one mono 16-bit buffer at a set sample rate; AddSound places sounds in
    /// time, and Save writes the result as a PCM WAV file.
    /// </summary>
    internal class WavCreator
    {
        /// <summary>
        /// One short per output sample; the length is fixed by the constructor, and sounds that run
        /// past it are cut off.
        /// </summary>
        private short[] MyData;
        private int MySamplesPerSecond = 11025;
        private int MyBitsPerSample = 16;
        private int MyChannels = 1;

        public WavCreator(int NewSeconds, uint NewSamplesPerSecond)
        {
            MySamplesPerSecond = (int)NewSamplesPerSecond;
            // The buffer holds rate times seconds samples: 3 seconds at 11025 Hz gives 33075
            // samples, all starting at silence.
            MyData = new short[MySamplesPerSecond * NewSeconds];
            Console.WriteLine("Wav Creator " + NewSeconds + " " + MyData.Length);
        }
        public short[] Data
        {
            get { return MyData; }
        }
        public int Channels
        {
            get { return MyChannels; }
        }
        public int SamplesPerSecond
        {
            get { return MySamplesPerSecond; }
        }
        public int BitsPerSample
        {
            get { return MyBitsPerSample; }
        }
        public void AddSound(double Time, WaveFile Wav)
        {
            short[] D = Wav.GetData();
            if (D == null) return;

            // Samples per second across all channels: a 22050 Hz stereo file gives 44100, so 88200
            // shorts last 2 seconds.
            int Block = (int)(Wav.Format.SamplesPerSec * Wav.Format.Channels);
            double Dr = ((double)D.Length) / Block;

            // Plays the whole sound once, with its own length as the duration.
            AddSound(Time, Dr, false, Wav);
        }
        public void AddSound(double Time, double Duration, bool Loop, WaveFile Wav)
        {
            short[] D = Wav.GetData();
            if (D == null || D.Length == 0) return;

            int Block = (int)(Wav.Format.SamplesPerSec * Wav.Format.Channels);
            double WavSeconds = ((double)D.Length) / Block;

            // Start and length are converted from seconds to output samples: a Time of 1.5 at
            // 11025 Hz starts at 16538.
            int Start = (int)Math.Round(Time * MySamplesPerSecond);

            // Target is the source's length in output samples; dividing by it and multiplying by
            // D.Length maps each output index to a fractional source index, resampling to
            // MySamplesPerSecond.
            double Target = Math.Round(WavSeconds * MySamplesPerSecond);

            double Samples = Math.Round(Duration * MySamplesPerSecond);

            // Stops at the requested duration or at the buffer end, whichever comes first.
            for (int i = Start; i < Start + Samples && i < MyData.Length; i++)
            {
                double I2 = (i - Start) / Target * D.Length;

                if (Loop)
                {
                    while (I2 >= D.Length) I2 -= D.Length;
                }
                else
                {
                    if (I2 >= D.Length) break;
                }

                int Fl = (int)Math.Floor(I2);
                int Cei = Fl + 1;

                short Df, Dd;

                Df = D[Fl];

                // At the final source sample, the sample is repeated instead of reading past the
                // array.
                if (Cei < D.Length) Dd = D[Cei];
                else Dd = Df;

                // Linear interpolation is used only when both neighbours share a sign; for Df 100,
                // Dd 200 and fraction 0.25 the result is 125. Otherwise the nearer sample is taken
                // as is.
                if ((Df > 0 && Dd > 0) || (Df < 0 && Dd < 0))
                {
                    SetSample(i, (short)Math.Round(Df + (Dd - Df) * (I2 - Fl)));
                }
                else
                {
                    if (I2 - Fl < 0.5) SetSample(i, Df);
                    else SetSample(i, Dd);
                }
            }
        }
        /// <summary>
        /// Mixes by addition: zero inputs are skipped, an empty slot takes the value directly, and
        /// an occupied one gets the clamped sum.
        /// </summary>
        private void SetSample(int Index, short Value)
        {
            if (Value == 0) return;
            if (MyData[Index] == 0)
            {
                MyData[Index] = Value;
                return;
            }
            MyData[Index] = ToShort(Value + MyData[Index]);
        }
        /// <summary>
        /// Clamps to the 16-bit range: 30000 plus 10000 gives 40000, which becomes 32767.
        /// </summary>
        private short ToShort(int Value)
        {
            if (Value > Int16.MaxValue) return Int16.MaxValue;
            if (Value < Int16.MinValue) return Int16.MinValue;
            return (short)Value;
        }
        public void Save(string FN)
        {
            using (FileStream Fs = new FileStream(FN, FileMode.Create))
            {
                using (BinaryWriter BWr = new BinaryWriter(Fs))
                {
                    // The header is written before the samples, and its sizes come from the sample
                    // count.
                    WriteWavHeader(BWr, MyChannels, MyBitsPerSample, MySamplesPerSecond, Data.Length);

                    for (int i = 0; i < Data.Length; i++)
                    { 
                        //write the value to the file
                        byte[] lengthBytes = BitConverter.GetBytes(Data[i]);
                        // Each sample is written low byte first whatever the byte order of the
                        // host.
                        if (BitConverter.IsLittleEndian)
                        { 
                            BWr.Write(lengthBytes[0]);
                            BWr.Write(lengthBytes[1]);
                        }
                        else
                        {
                            BWr.Write(lengthBytes[1]);
                            BWr.Write(lengthBytes[0]);
                        }
                    }
                }
                // Closes the stream before the outer using disposes it again.
                Fs.Close();
            }
        }
        private void WriteWavHeader(BinaryWriter wr, int numchannels, int samplelength, int samplerate, int numsamples)
        {
            // lazy conversion from bits per sample to bytes per sample
            samplelength /= 8;
 
            // write out the relevant "RIFF" data
            wr.Write(Encoding.ASCII.GetBytes("RIFF"), 0, 4);
            // The RIFF size counts the data bytes plus the 36 header bytes after this field: one
            // second of mono 16-bit at 11025 Hz is 22050 data bytes and a size of 22086.
            wr.Write(BitConverter.GetBytes((numsamples * samplelength) + 36), 0, 4);
            wr.Write(Encoding.ASCII.GetBytes("WAVE"), 0, 4);
 
            // write out the FORMAT portion of the wav file
            wr.Write(Encoding.ASCII.GetBytes("fmt "), 0, 4);
            // The fmt chunk size is 16, the size of the PCM format block.
            wr.Write(BitConverter.GetBytes(16), 0, 4);
            bool IsFloat = false;
            // A format tag of 1 marks integer PCM; IsFloat is fixed at false, so the 3 branch
            // never applies.
            wr.Write(BitConverter.GetBytes((ushort)(IsFloat ? 0x0003: 0x0001)), 0, 2);
            wr.Write(BitConverter.GetBytes((ushort)numchannels), 0, 2);
            wr.Write(BitConverter.GetBytes(samplerate), 0, 4);
            // The byte rate is rate times channels times bytes per sample, which gives 22050 for
            // mono 16-bit at 11025 Hz.
            wr.Write(BitConverter.GetBytes(samplerate * numchannels * samplelength), 0, 4);
            // Block align, the bytes per sample frame: the low two bytes of the int on a
            // little-endian host.
            wr.Write(BitConverter.GetBytes(numchannels * samplelength), 0, 2);
            wr.Write(BitConverter.GetBytes((ushort)(samplelength * 8)), 0, 2);
 
            // write the beginning of data chunk header
            wr.Write(Encoding.ASCII.GetBytes("data"), 0, 4);
            // The data size equals the bytes the loop in Save writes next.
            wr.Write(BitConverter.GetBytes(samplelength * numsamples), 0, 4);
        }
    }
}
