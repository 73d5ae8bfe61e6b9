/*
 * Static helpers for the HTML exporter. They turn export names into file names, variable names and
 * HTML labels, shorten numbers, snap angles to right angles, and write a test page that shows the
 * exported page in an iframe. The helpers do not depend on each other, apart from shared name
 * encoding through EncodeFilename and GetVariableName. GetImageFilename also reads the shared
 * MyChangeExtension map. TestPage reads the movie's metadata and export settings, builds the whole
 * page in memory and saves it once into Folder.
 */
using System;
using SolbeRia;
using QuataRex;
using QuataRex.Animation;
using System.Windows.Forms;
using SolbeRia.Languages;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace JalveVel.Exporters
{
    partial class HTMLExporter
    {
        /// <summary>
        /// Get the filename of an image. It might end in PNG, or the original extension if we are copying images
        /// </summary>
        /// <param name="Filename">Filename without extension</param>
        /// <returns>Filename that needs to be saved</returns>
        private static string GetImageFilename(string Filename, ImageExport Export)
        {
            // Checkered export always gives ".jpg". CopyToFolder keeps the extension stored in
            // MyChangeExtension under the unencoded name, so "bg" mapped to "gif" gives
            // EncodeFilename("bg") + ".gif", and falls back to ".png". Every other mode gives
            // ".png".
            if (Export == ImageExport.Checkered)
                return EncodeFilename(Filename) + ".jpg";
            else if (Export == ImageExport.CopyToFolder)
            {
                // Uses the original extension for copying images
                if (MyChangeExtension.ContainsKey(Filename)) return EncodeFilename(Filename) + "." + MyChangeExtension[Filename];
                return EncodeFilename(Filename) + ".png";
            }
            return EncodeFilename(Filename) + ".png";
        }

        /// <summary>
        /// Gets a gif filename
        /// </summary>
        private static string GetGIFFilename(string Filename)
        {
            return EncodeFilename(Filename) + ".gif";
        }

        /// <summary>
        /// Returns the encoded filename without spaces
        /// </summary>
        private static string GetCursorFilename(string Filename)
        {
            // Spaces are stripped after encoding, so any space that EncodeFilename leaves in place
            // is also removed.
            return EncodeFilename(Filename).Replace(" ", "");
        }

        /// <summary>
        /// Returns the Base64 variable name for each image
        /// </summary>
        public static string GetBase64VariableName(string Filename)
        {
            // In debug mode the name keeps only letters and digits and gets "_B64" appended, so
            // "my pic.png" becomes "mypicpng_B64". Otherwise the suffixed name goes through
            // GetVariableName.
            if (DebugNames)
            {
                HCStringBuilder sb = new HCStringBuilder();
                for (int i = 0; i < Filename.Length; i++)
                {
                    if (char.IsLetterOrDigit(Filename[i])) sb.Append(Filename[i]);
                }
                return sb + "_B64";
            }
            else
                return GetVariableName(Filename + "_B64");
        }

        /// <summary>
        /// Reduces the precision of a double
        /// </summary>
        private static string ToDoubleString(double Value)
        {
            // Only the exact substring ".00" is removed, so whole amounts lose their decimals
            // while a result like "2.50" keeps them.
            return Tools.ToMoney(Value).Replace(".00", "");
        }

        /// <summary>
        /// Gets name safe enough for HTML labels
        /// </summary>
        private static string GetSafeName(string Name, bool IsVariable)
        {
            HCStringBuilder Result = new HCStringBuilder();            
            for (int i = 0; i < Name.Length; i++)
            {
                // Letters, digits and underscores are always kept and hyphens only for HTML names;
                // everything else, including spaces and dots, is dropped. For example, "my-pic 1"
                // gives "my-pic1" as a label and "mypic1" as a variable.
                if (char.IsLetterOrDigit(Name[i]) || Name[i] == '_')
                    Result.Append(Name[i]);
                else if (!IsVariable && Name[i] == '-') // HTML names can contain - but variables cannot
                    Result.Append(Name[i]);
            }
            string ResultString = Result.ToString();
            // A variable that starts with a digit or underscore gets an "ID" prefix, so "1abc"
            // becomes "ID1abc". An empty result stays empty.
            if (IsVariable && ResultString.Length > 0 && !char.IsLetter(ResultString[0])) ResultString = "ID" + ResultString; // most languages cannot allow numbers at beginning of variables
            return ResultString.Trim();
        }

        /// <summary>
        /// Uses a formula to convert an angle to a multiple of 90 degrees
        /// </summary>
        private static int ToNinety(double Angle)
        {
            // The integer cast truncates toward zero. For example, 140 gives (95 / 90) → 1 → 90,
            // 100 gives (55 / 90) → 0 → 0, and 30 gives (-15 / 90) → 0 → 0.
            return 90 * (int)((Angle - 45) / 90);
        }

        /// <summary>
        /// Creates a test page that includes the main page in an iframe
        /// </summary>
        /// <param name="MyMovie"></param>
        /// <param name="Folder"></param>
        /// <param name="Name"></param>
        /// <param name="HasFlash"></param>
        private static void TestPage(Movie MyMovie, string Folder, string Name, bool HasFlash, HTMLExporterDetails HED)
        {
            // Read once and used for both the Generator meta tag (major.minor) and the footer line
            // (major.minor.build).
            Version MyVersion = Tools.Version;
            HCStringBuilder sb = new HCStringBuilder();
            sb.Append("<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n");
            sb.Append("<html xmlns=\"http://www.w3.org/1999/xhtml\" >\r\n");
            sb.Append("\t<head>\r\n");
            // The page title falls back to the export name when the movie has no title. Either
            // value is HTML-encoded.
            if (string.IsNullOrEmpty(MyMovie.Title))
                sb.Append("\t\t<title>" + Lang.Get("TestPage") + " : " + Tools.HtmlEncode(Name) + "</title>\r\n");
            else
                sb.Append("\t\t<title>" + Lang.Get("TestPage") + " : " + Tools.HtmlEncode(MyMovie.Title) + "</title>\r\n");
            sb.Append("\t\t<meta http-equiv=\"Content-Type\" content=\"text/html; charset=UTF-8\" />\r\n");
            sb.Append("\t\t<meta name=\"Generator\" content=\"" + SoftwareSettings.FullSoftwareName + " " + MyVersion.Major + "." + MyVersion.Minor + "\">\r\n");
            if (!string.IsNullOrEmpty(MyMovie.Author))
                sb.Append("\t\t<meta name=\"Author\" content=\"" + Tools.AttEncode(MyMovie.Author) + "\">\r\n");
            if (!string.IsNullOrEmpty(MyMovie.Description))
                sb.Append("\t\t<meta name=\"Description\" content=\"" + Tools.AttEncode(MyMovie.Description) + "\">\r\n");
            sb.Append("\t</head>\r\n");
            sb.Append("\t<body>\r\n");
            // The iframe starts at the movie size and is reshaped for the two aspect-fit modes.
            // AspectFit widens from height, so 600 gives 800. LandscapeAspectFit derives height
            // from width, so 800 gives 600. Other scale modes keep the movie size, and the int
            // casts truncate fractions.
            int Width = MyMovie.Width;
            int Height = MyMovie.Height;            
            switch (MyMovie.Scale)
            {
                case MovieScale.AspectFit:
                    Width = (int)(Height / 0.75);                    
                    break;
                case MovieScale.LandscapeAspectFit:
                    Height = (int)(Width * 0.75);
                    break;
            }
            // A transparent movie needs allowtransparency and a transparent background on the
            // iframe, so the page behind shows through. AllowFullscreen is appended as raw
            // attribute text in both branches.
            if (MyMovie.TransparentBackground)
                sb.Append("\t\t<iframe src=\"" + Tools.AttEncode(Name) + ".html\" frameborder=\"0\" scrolling=\"no\" allowtransparency=\"true\" style=\"width:" + Width + "px;height:" + Height + "px !important;background-color:transparent;\"" + AllowFullscreen + "></iframe>\r\n");
            else
                sb.Append("\t\t<iframe src=\"" + Tools.AttEncode(Name) + ".html\" frameborder=\"0\" scrolling=\"no\" style=\"width:" + Width + "px;height:" + Height + "px !important;\"" + AllowFullscreen + "></iframe>\r\n");
            sb.Append("\t\t<br />\r\n");
            // Direct link to the exported page, which sits beside the test page in the same
            // folder.
            sb.Append("\t\t<a href=\"" + Tools.AttEncode(Name) + ".html\">" + Tools.AttEncode(Name) + ".html</a><br /><br />\r\n");
            sb.Append("\t\t<b>" + Tools.HtmlEncode(Lang.Get("TestPageTitle")) + "</b><br />\r\n");
            if (HasFlash)
                sb.Append("\t\t" + Tools.HtmlEncode(Lang.Get("TestPageFlashInstructions")) + "<br />\r\n");
            // The upload instructions name the page and image folder. With offline caching they
            // also name the Name_Cache.appcache manifest and add a line about it.
            if (HED.AllowCacheOffline)
            {
                sb.Append("\t\t" + Tools.HtmlEncode(Lang.Get("TestPageInstructions", new object[] { Name, HED.ImageFolderName + " & " + Name + "_Cache.appcache" })) + "<br />\r\n");
                sb.Append("\t\t" + Tools.HtmlEncode(Lang.Get("TestPageCache", new object[] { Name + "_Cache.appcache" })) + "<br />\r\n");
            }
            else
                sb.Append("\t\t" + Tools.HtmlEncode(Lang.Get("TestPageInstructions", new object[] { Name, HED.ImageFolderName })) + "<br />\r\n");
            sb.Append("\t\t" + Tools.HtmlEncode(Lang.Get("TestPageCode")) + "<br /><br />\r\n");
            // The same iframe markup is written again with &lt;, &gt; and &quot; escapes inside an
            // input's value, so it shows as copyable text. It must stay in step with the live
            // iframe above, including the transparency attributes.
            if (MyMovie.TransparentBackground)
                sb.Append("\t\t<input style=\"width:600px;\" value=\"&lt;iframe src=&quot;" + Tools.AttEncode(Name) + ".html&quot; style=&quot;width:" + Width + "px;height:" + Height + "px !important;background-color:transparent;&quot; frameborder=&quot;0&quot; scrolling=&quot;no&quot; allowtransparency=&quot;true&quot;" + AllowFullscreen + "&gt;&lt;/iframe&gt;\" />\r\n");
            else
                sb.Append("\t\t<input style=\"width:600px;\" value=\"&lt;iframe src=&quot;" + Tools.AttEncode(Name) + ".html&quot; style=&quot;width:" + Width + "px;height:" + Height + "px !important;&quot; frameborder=&quot;0&quot; scrolling=&quot;no&quot;" + AllowFullscreen + "&gt;&lt;/iframe&gt;\" />\r\n");
            sb.Append("\t\t<br /><br />\r\n");
            sb.Append("\t\t<b>" + Tools.HtmlEncode(Lang.Get("TestPageGenerated", new object[] { SoftwareSettings.FullSoftwareName + " " + MyVersion.Major + "." + MyVersion.Minor + "." + MyVersion.Build })) + "</b><br />\r\n");
            sb.Append("\t\t<a href=\"http://www.Cyratro.com\" target=\"_new\">www.Cyratro.com</a>\r\n");
            sb.Append("\t</body>\r\n");
            sb.Append("</html>\r\n");
            // Folder is joined directly with the file name, so it must already end in a path
            // separator. The file is named after the localized "TestPage" text with spaces
            // removed.
            HCIO.Save(Folder + Lang.Get("TestPage").Trim().Replace(" ", "") + ".html", sb.ToString());
        }
    }
}
