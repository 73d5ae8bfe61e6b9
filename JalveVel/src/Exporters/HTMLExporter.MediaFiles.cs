/*
 * Writes an exported animation's media to the export folder and collects the inline script text
 * for images that are embedded rather than saved. SaveMediaFiles first copies fixed resources (the
 * audio/video SWF and the blank cursor), then walks HED.ImageDetails once, resolving each key to a
 * library item and dispatching on the item's type to resize, render or copy it. Buttons, sliders
 * and checkboxes that look identical are drawn only once, and later copies are recorded in HED's
 * repeat maps. Sound entries in HED.SoundsUsed are then compressed to MP3, and any linked OGG file
 * is copied. Along the way the method appends every output filename to Files, clears Preload on
 * the entries it embeds, and advances the export dialog's progress.
 */
namespace JalveVel.Exporters
{
    using System.Collections.Generic;

    using QuataRex.Animation;
    using SolbeRia;
    using SolbeRia.Art;

    using Utilities = QuataRex.Utilities;

    /// <summary>
    /// Exports an animation as HTML, including its media files.
    /// </summary>
    internal partial class HTMLExporter
    {
        /// <summary>
        /// Save all our media files to the export folder.
        /// </summary>
        /// <param name="NewParent">Our export form.</param>
        /// <param name="SceneHolder">Our scene.</param>
        /// <param name="ImageFolder">Our export folder.</param>
        /// <param name="GoogleFonts">Our list of google fonts.</param>
        /// <param name="ScriptsUsed">Our list of scripts used.</param>
        /// <param name="Files">Our list of files used.</param>
        /// <param name="HTMlOnly">Indicates that we only wish to update the HTML file.</param>
        /// <param name="HED">The exporter details.</param>
        /// <param name="EmbeddedImages">Our images embedded in the HTML result.</param>
        private static void SaveMediaFiles(
            HCForm NewParent,
            ISceneHolder SceneHolder,
            string ImageFolder,
            Dictionary<string, bool> GoogleFonts,
            Dictionary<string, bool> ScriptsUsed,
            List<string> Files,
            bool HTMlOnly,
            HTMLExporterDetails HED,
            ref string EmbeddedImages)
        {
            // The SWF helper is only needed when Flash or plugin output is enabled. HasVideo and
            // the URL flags are class-level state that other code in the exporter sets.
            if (HED.UseFlash || HED.UsePlugins)
            {
                // The SWF is copied for sound or for video that a browser may not play natively: a
                // video with an MP4 URL, or one with neither a WebM nor an OGG URL. For example, a
                // video with only a WebM URL and no sounds gets no SWF.
                if ((HasVideo && (HasMp4Url || (!HasWebMUrl && !HasOggUrl))) || (HED.SoundsUsed.Count > 0))
                {
                    if (!HTMlOnly)
                    {
                        // ImageFolder is joined by plain concatenation here and everywhere below,
                        // so it must already end with a path separator.
                        HCIO.SaveResourceContent("JalveVel.AudioVideo.AV.swf", ImageFolder + "AV.swf");
                    }
                }
            }

            // HasCursorNone is class-level state; when it is set, both the .cur and the .png form
            // of the blank cursor are written.
            if (HasCursorNone)
            {
                if (!HTMlOnly)
                {
                    HCIO.SaveResourceContent("JalveVel.Images.CursorNone.cur", ImageFolder + "CursorNone.cur");
                    HCIO.SaveResourceContent("JalveVel.Images.CursorNone.png", ImageFolder + "CursorNone.png");
                }
            }

            // Check for repeating images
            Dictionary<string, Button> MyUsedButtons = new Dictionary<string, Button>();
            // These maps are keyed by the library key of the first item drawn with a given look.
            // They live only for this call, so duplicates are detected within one export and not
            // across exports.
            Dictionary<string, InputSlider> MyUsedSliders = new Dictionary<string, InputSlider>();
            Dictionary<string, InputCheckbox> MyUsedCheckboxes = new Dictionary<string, InputCheckbox>();

            ILibraryItem MyItem;
            Button MyButton = null;
            InputCheckbox MyCheckbox = null;

            if (NewParent != null)
            {
                // Each image entry and each sound entry advances the progress once, at the end of
                // its loop iteration, so adding both counts here lets progress reach exactly this
                // added total.
                NewParent.DialogExportTotal += HED.ImageDetails.Count + HED.SoundsUsed.Count;
            }

            HCImage MyImageB;
            HCSize MyRect;
            // Collects the JavaScript declarations for embedded images; it is handed back through
            // EmbeddedImages once the image loop has finished.
            HCStringBuilder MyBase64Images = new HCStringBuilder();

            string MyTemp = null;

            // Each entry's value carries the export settings (format, MaxZoom, quality, Embed,
            // Loader) and is mutated in place when Preload is cleared.
            foreach (KeyValuePair<string, ExporterImageDetails> MyKP in HED.ImageDetails)
            {
                // Thumbnail entries are not library items of their own. A key such as "Logo_Thumb"
                // becomes "Logo" after the suffix is removed, and the thumbnail is rendered from
                // that item using the entry's own size settings.
                if (!SceneHolder.Library.Items.ContainsKey(MyKP.Key))
                {
                    if (MyKP.Key.EndsWith("_Thumb"))
                    {
                        // Replace strips every occurrence of "_Thumb" in the key, not just the
                        // trailing one.
                        MyItem = SceneHolder.Library.Items[MyKP.Key.Replace("_Thumb", string.Empty)];
                    }
                    else
                    {
                        MyItem = SceneHolder.Library.Items[MyKP.Key];
                    }
                }
                else
                {
                    MyItem = SceneHolder.Library.Items[MyKP.Key];
                }

                // The Jpg branch and the other-format branch below mirror each other. They differ
                // in how pixels are encoded and in the JPEG-only step that flattens transparency
                // onto the scene colour.
                if (MyItem.Type == LibraryItemTypes.Image)
                {
                    MyImageB = (HCImage)MyItem.Value;

                    // ZoomAdjust stays 1 for background images, so those are exported at their
                    // full size.
                    float ZoomAdjust = 1;
                    if (MyKP.Value.ImageExport == ImageExport.Jpg)
                    {
                        if (!MyKP.Value.BackgroundImage)
                        {
                            // The image is scaled so that neither side exceeds 100 × MaxZoom
                            // pixels. For example, with MaxZoom 1 and a 150×400 image, the width
                            // check gives 100/150 ≈ 0.667. The height check then sees 266.7 > 100
                            // and overrides it with 100/400 = 0.25.
                            if (MyImageB.Width > 100 * MyKP.Value.MaxZoom)
                            {
                                ZoomAdjust = (float)(100 * MyKP.Value.MaxZoom) / MyImageB.Width;
                            }

                            // The height is tested after the width scale has been applied, so
                            // whichever side is still too large sets the final factor.
                            if (MyImageB.Height * ZoomAdjust > 100 * MyKP.Value.MaxZoom)
                            {
                                ZoomAdjust = (float)(100 * MyKP.Value.MaxZoom) / MyImageB.Height;
                            }
                        }

                        // Ceiling rounds partial pixels up. In the 150×400 example at 0.25, this
                        // gives 38×100 rather than 37×100.
                        MyRect = new HCSize(
                            (int)System.Math.Ceiling(MyImageB.Width * ZoomAdjust),
                            (int)System.Math.Ceiling(MyImageB.Height * ZoomAdjust));

                        // A MaxZoom of 0 makes ZoomAdjust 0 for any non-background image with a
                        // positive width, which would give a 0×0 size. This branch uses a 1×1
                        // image in its place.
                        if (MyKP.Value.MaxZoom == 0)
                        {
                            // Every placeholder still goes through the same embed or save path, so
                            // the HTML can reference a file or variable for this key.
                            HCImage MyImage = new HCImage(1, 1); // noload

                            if (MyKP.Value.Embed)
                            {
                                // Clearing Preload on the shared details lets later HTML
                                // generation see that this image's data is inline rather than in a
                                // separate file.
                                MyKP.Value.Preload = false;
                                // With Loader set, the Base64 data is written once as a plain
                                // variable N. B then accumulates the text of a declaration that
                                // reads N at run time, so the data is not repeated inside B's
                                // string.
                                if (MyKP.Value.Loader)
                                {
                                    MyBase64Images.Append(
                                        "var " + GetBase64VariableName(MyKP.Key)
                                        + "=\""
                                        + HTMLExportItems.Base64ToString(Utilities.ImageCompress.SaveBase64Jpeg(MyImage, MyKP.Value.ImageQuality / 100f), "\"")
                                        + "\";" + HED.E);
                                    MyBase64Images.Append(
                                        "B+=\"var " + GetBase64VariableName(MyKP.Key) + "=\\\""
                                        + "\"+" + GetBase64VariableName(MyKP.Key) + "+\"\\\";" + HED.ER + "\";" + HED.E);
                                }
                                else
                                {
                                    // Without Loader, the data sits inside B's own string literal.
                                    // The quote form passed to Base64ToString therefore matches
                                    // that extra level of nesting.
                                    MyBase64Images.Append(
                                        "B+=\"var " + GetBase64VariableName(MyKP.Key) + "=\\\""
                                        + HTMLExportItems.Base64ToString(Utilities.ImageCompress.SaveBase64Jpeg(MyImage, MyKP.Value.ImageQuality / 100f), "\\\"")
                                        + "\\\";" + HED.ER + "\";" + HED.E);
                                }
                            }
                            else
                            {
                                // In HTML-only mode, image files already on disk are left
                                // untouched, but the filename is still added to Files below.
                                if (!HTMlOnly)
                                {
                                    MyImage.Save(ImageFolder + GetImageFilename(MyKP.Key, MyKP.Value.ImageExport), HCImageFormats.Jpeg);
                                }
                            }

                            MyImage.Dispose();
                        }
                        else
                        {
                            // The source is redrawn at the computed size. G is disposed before
                            // MyImage is encoded, so all drawing is complete at that point.
                            HCImage MyImage = new HCImage(MyRect.Width, MyRect.Height);
                            HCGraphics G = HCGraphics.FromImage(MyImage);
                            G.VerySmooth();
                            G.DrawImage(MyImageB, 0, 0, MyImage.Width, MyImage.Height);
                            G.Dispose();

                            if (MyKP.Value.Embed)
                            {
                                MyKP.Value.Preload = false;
                                if (MyKP.Value.Loader)
                                {
                                    MyBase64Images.Append(
                                        "var " + GetBase64VariableName(MyKP.Key)
                                        + "=\"" + HTMLExportItems.Base64ToString(Utilities.ImageCompress.SaveBase64Jpeg(MyImage, MyKP.Value.ImageQuality / 100f), "\"")
                                        + "\";" + HED.E);
                                    MyBase64Images.Append(
                                        "B+=\"var " + GetBase64VariableName(MyKP.Key) + "=\\\"\"+"
                                        + GetBase64VariableName(MyKP.Key) + "+\"\\\";" + HED.ER + "\";" + HED.E);
                                }
                                else
                                {
                                    MyBase64Images.Append(
                                        "B+=\"var " + GetBase64VariableName(MyKP.Key) + "=\\\"" + HTMLExportItems.Base64ToString(Utilities.ImageCompress.SaveBase64Jpeg(MyImage, MyKP.Value.ImageQuality / 100f), "\\\"")
                                        + "\\\";" + HED.ER + "\";" + HED.E);
                                }
                            }
                            else
                            {
                                if (!HTMlOnly)
                                {
                                    // JPEG has no transparency, so the resized image is drawn onto
                                    // an opaque canvas filled with the scene's back colour before
                                    // saving.
                                    HCImage NewImage = new HCImage(MyImage.Width, MyImage.Height);
                                    HCGraphics NewG = HCGraphics.FromImage(NewImage);

                                    // background color
                                    ISceneHolder MyScene = SceneHolder;
                                    // A holder with a ChangeName other than None is treated as a
                                    // TimelineData, and the colour comes from its parent movie.
                                    if (MyScene.ChangeName != ISceneNames.None)
                                    {
                                        MyScene = ((TimelineData)MyScene).ParentMovie;
                                    }

                                    NewG.Clear(MyScene.BackColor);
                                    NewG.DrawImage(MyImage, 0, 0, MyImage.Width, MyImage.Height);
                                    NewG.Dispose(); // needed like this!
                                    HCImage X = NewImage;
                                    Utilities.ImageCompress.SaveJpeg(X, ImageFolder + GetImageFilename(MyKP.Key, MyKP.Value.ImageExport), MyKP.Value.ImageQuality / 100f);
                                    NewImage.Dispose();
                                }
                            }

                            MyImage.Dispose();
                        }

                        // The filename is recorded whether the image was embedded or saved as a
                        // file.
                        Files.Add(GetImageFilename(MyKP.Key, MyKP.Value.ImageExport));
                    }
                    else
                    {
                        // The same 100 × MaxZoom bound applies to non-JPEG formats; see the worked
                        // example in the Jpg branch.
                        if (!MyKP.Value.BackgroundImage)
                        {
                            if (MyImageB.Width > 100 * MyKP.Value.MaxZoom)
                            {
                                ZoomAdjust = (float)(100 * MyKP.Value.MaxZoom) / MyImageB.Width;
                            }

                            if (MyImageB.Height * ZoomAdjust > 100 * MyKP.Value.MaxZoom)
                            {
                                ZoomAdjust = (float)(100 * MyKP.Value.MaxZoom) / MyImageB.Height;
                            }
                        }

                        MyRect = new HCSize(
                            (int)System.Math.Ceiling(MyImageB.Width * ZoomAdjust),
                            (int)System.Math.Ceiling(MyImageB.Height * ZoomAdjust));

                        // A MaxZoom of 0 again yields a 1×1 placeholder; here it is encoded in the
                        // entry's own format rather than as JPEG.
                        if (MyKP.Value.MaxZoom == 0)
                        {
                            HCImage MyImage = new HCImage(1, 1); // noload

                            if (MyKP.Value.Embed)
                            {
                                MyKP.Value.Preload = false;
                                if (MyKP.Value.Loader)
                                {
                                    MyBase64Images.Append(
                                        "var " + GetBase64VariableName(MyKP.Key)
                                        + "=\""
                                        + HTMLExportItems.Base64ToString(Utilities.ImageCompress.SaveBase64Image(MyImage, MyKP.Value.ImageExport), "\"")
                                        + "\";" + HED.E);
                                    MyBase64Images.Append(
                                        "B+=\"var " + GetBase64VariableName(MyKP.Key) + "=\\\"\"+"
                                        + GetBase64VariableName(MyKP.Key) + "+\"\\\";" + HED.ER + "\";" + HED.E);
                                }
                                else
                                {
                                    MyBase64Images.Append(
                                        "B+=\"var " + GetBase64VariableName(MyKP.Key) + "=\\\""
                                        + HTMLExportItems.Base64ToString(Utilities.ImageCompress.SaveBase64Image(MyImage, MyKP.Value.ImageExport), "\\\"")
                                        + "\\\";" + HED.ER + "\";" + HED.E);
                                }
                            }
                            else
                            {
                                if (!HTMlOnly)
                                {
                                    // Unlike the JPEG placeholder, this one is saved with PNG
                                    // encoding.
                                    MyImage.Save(ImageFolder + GetImageFilename(MyKP.Key, MyKP.Value.ImageExport), HCImageFormats.Png);
                                }
                            }

                            MyImage.Dispose();
                        }
                        else
                        {
                            HCImage MyImage = new HCImage(MyRect.Width, MyRect.Height);
                            HCGraphics G = HCGraphics.FromImage(MyImage);
                            G.VerySmooth();
                            G.DrawImage(MyImageB, 0, 0, MyImage.Width, MyImage.Height);
                            G.Dispose();

                            if (MyKP.Value.Embed)
                            {
                                MyKP.Value.Preload = false;
                                if (MyKP.Value.Loader)
                                {
                                    MyBase64Images.Append(
                                        "var " + GetBase64VariableName(MyKP.Key)
                                        + "=\"" + HTMLExportItems.Base64ToString(Utilities.ImageCompress.SaveBase64Image(MyImage, MyKP.Value.ImageExport), "\"")
                                        + "\";" + HED.E);
                                    MyBase64Images.Append(
                                        "B+=\"var " + GetBase64VariableName(MyKP.Key) + "=\\\"\"+"
                                        + GetBase64VariableName(MyKP.Key) + "+\"\\\";" + HED.ER + "\";" + HED.E);
                                }
                                else
                                {
                                    MyBase64Images.Append(
                                        "B+=\"var " + GetBase64VariableName(MyKP.Key) + "=\\\""
                                        + HTMLExportItems.Base64ToString(Utilities.ImageCompress.SaveBase64Image(MyImage, MyKP.Value.ImageExport), "\\\"")
                                        + "\\\";" + HED.ER + "\";" + HED.E);
                                }
                            }
                            else
                            {
                                HCImage X = MyImage;
                                // SaveHCImage returns the format it actually wrote.
                                string NewType = Utilities.ImageCompress.SaveHCImage(X, ImageFolder + GetImageFilename(MyKP.Key, MyKP.Value.ImageExport), MyKP.Value.ImageExport, true);
                                // When a format other than PNG was written, the key and that type
                                // are stored in the class-level MyChangeExtension map. A duplicate
                                // key would make Add throw.
                                if (NewType != "png")
                                {
                                    MyChangeExtension.Add(MyKP.Key, NewType);
                                }
                            }

                            MyImage.Dispose();
                        }

                        // The name recorded here comes from the requested ImageExport, not from
                        // the type that SaveHCImage returned.
                        Files.Add(GetImageFilename(MyKP.Key, MyKP.Value.ImageExport));
                    }
                }
                else if (MyItem.Type == LibraryItemTypes.AnimatedGIF)
                {
                    if (!HTMlOnly)
                    {
                        // Animated GIFs and cursors are copied byte for byte from the item's data
                        // stream, with no resizing.
                        GIFItem tG_Temp = (GIFItem)MyItem;
                        int TBytes = 0;
                        System.IO.FileStream tF_Stream = HCIO.FileOpenWrite(ImageFolder + GetGIFFilename(MyKP.Key));
                        byte[] tTBytes = new byte[1024];
                        // The stream is rewound first so that the copy always starts from the
                        // beginning, even if the stream was read earlier.
                        tG_Temp.Data.Position = 0;
                        // The copy works in 1 KB chunks and stops after a Read returns 0. The
                        // final Write then writes zero bytes, which is harmless.
                        do
                        {
                            TBytes = tG_Temp.Data.Read(tTBytes, 0, 1024);
                            tF_Stream.Write(tTBytes, 0, TBytes);
                        }
                        while (TBytes > 0);

                        tF_Stream.Close();
                    }
                }
                else if (MyItem.Type == LibraryItemTypes.Cursor)
                {
                    if (!HTMlOnly)
                    {
                        CursorItem tG_Temp = (CursorItem)MyItem;
                        int TBytes = 0;
                        // The ".cur" suffix is appended to the key before GetCursorFilename is
                        // applied.
                        System.IO.FileStream tF_Stream = HCIO.FileOpenWrite(ImageFolder + GetCursorFilename(MyKP.Key + ".cur"));
                        byte[] tTBytes = new byte[1024];
                        tG_Temp.Data.Position = 0;
                        do
                        {
                            TBytes = tG_Temp.Data.Read(tTBytes, 0, 1024);
                            tF_Stream.Write(tTBytes, 0, TBytes);
                        }
                        while (TBytes > 0);

                        tF_Stream.Close();
                    }
                }
                else if (MyItem.Type == LibraryItemTypes.Text)
                {
                    // The string returned by the renderer is what gets embedded when Embed is set.
                    // The rendered PNG lands in ImageFolder, and its Files name is prefixed with
                    // the item type's name.
                    MyTemp = Utilities.PNGRender.Text(SceneHolder, (Text)MyItem, MyKP.Key, MyKP.Value.MaxZoomX, MyKP.Value.MaxZoomY, MyKP.Value.MaxZoom, ImageFolder);

                    if (((Text)MyItem).Embed)
                    {
                        MyKP.Value.Preload = false;
                        MyBase64Images.Append("B+=\"var " + GetBase64VariableName(MyKP.Key) + "=\\\"" + HTMLExportItems.Base64ToString(MyTemp, "\\\"") + "\\\";" + HED.ER + "\";" + HED.E);
                    }

                    // Text Files entries take the form "<type>_<PNG filename>" whether or not the
                    // item is embedded.
                    Files.Add(MyItem.Type + "_" + GetImageFilename(MyKP.Key, ImageExport.Png));
                }
                else if (MyItem.Type == LibraryItemTypes.Video)
                {
                    // The video gets two renders, distinguished by the last argument: false for
                    // the normal image and true for the "_Play" image.
                    MyTemp = Utilities.PNGRender.Video(SceneHolder, (Video)MyItem, MyKP.Key, MyKP.Value.MaxZoomX, MyKP.Value.MaxZoomY, MyKP.Value.MaxZoom, ImageFolder, false);

                    MyKP.Value.Preload = false;
                    if (((Video)MyItem).Embed)
                    {
                        MyBase64Images.Append("var " + GetBase64VariableName(MyKP.Key) + "=\"" + HTMLExportItems.Base64ToString(MyTemp, "\"") + "\";" + HED.E);
                    }

                    Files.Add(MyItem.Type + "_" + GetImageFilename(MyKP.Key, ImageExport.Png));

                    // The second render's embedded variable and Files name use the key with
                    // "_Play" appended.
                    MyTemp = Utilities.PNGRender.Video(SceneHolder, (Video)MyItem, MyKP.Key, MyKP.Value.MaxZoomX, MyKP.Value.MaxZoomY, MyKP.Value.MaxZoom, ImageFolder, true);

                    MyKP.Value.Preload = false;
                    if (((Video)MyItem).Embed)
                    {
                        MyBase64Images.Append("var " + GetBase64VariableName(MyKP.Key + "_Play") + "=\"" + HTMLExportItems.Base64ToString(MyTemp, "\"") + "\";" + HED.E);
                    }

                    // Video embeds are plain var declarations rather than B+= text, and Preload is
                    // cleared for videos whether or not they are embedded.
                    Files.Add(MyItem.Type + "_" + GetImageFilename(MyKP.Key + "_Play", ImageExport.Png));
                }
                else if (MyItem.Type == LibraryItemTypes.Button || MyItem.Type == LibraryItemTypes.InputButton)
                {
                    MyButton = (Button)MyItem;

                    // Determine if already drawn
                    Dictionary<string, Button>.Enumerator MyKV = MyUsedButtons.GetEnumerator();
                    string MyOldName = null;
                    // Linear search over previously drawn buttons. A match needs equal Content
                    // plus matching normal, over and press styles, and the first match wins.
                    while (MyKV.MoveNext())
                    {
                        // Used button.
                        if (MyKV.Current.Value.Content == MyButton.Content)
                        {
                            if (MyKV.Current.Value.MatchesStyle(MyButton))
                            {
                                if (MyKV.Current.Value.MatchesOverStyle(MyButton))
                                {
                                    if (MyKV.Current.Value.MatchesPressStyle(MyButton))
                                    {
                                        MyOldName = MyKV.Current.Key;
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    // With no match, this button becomes the original that later identical buttons
                    // point to.
                    if (MyOldName == null)
                    {
                        MyUsedButtons.Add(MyKP.Key, MyButton);

                        // The returned list is read by position: index 0 is the normal image, 1
                        // the pressed image and 2 the mouse-over image. Each index is used only if
                        // the list is long enough.
                        var filenames = Utilities.PNGRender.Button(SceneHolder, MyButton, MyKP.Key, MyKP.Value.MaxZoomX, MyKP.Value.MaxZoomY, MyKP.Value.MaxZoom, MyKP.Value.AveRatio, ImageFolder);
                        if (MyButton.Embed)
                        {
                            MyKP.Value.Preload = false;
                            if (filenames.Count > 0)
                            {
                                MyBase64Images.Append("B+=\"var Button_" + GetBase64VariableName(MyKP.Key) + "=\\\"" + HTMLExportItems.Base64ToString(filenames[0], "\\\"") + "\\\";" + HED.ER + "\";" + HED.E);
                            }
                            if (filenames.Count > 1)
                            {
                                MyBase64Images.Append("B+=\"var ButtonPress_" + GetBase64VariableName(MyKP.Key) + "=\\\"" + HTMLExportItems.Base64ToString(filenames[1], "\\\"") + "\\\";" + HED.ER + "\";" + HED.E);
                            }
                            if (filenames.Count > 2)
                            {
                                MyBase64Images.Append("B+=\"var ButtonOver_" + GetBase64VariableName(MyKP.Key) + "=\\\"" + HTMLExportItems.Base64ToString(filenames[2], "\\\"") + "\\\";" + HED.ER + "\";" + HED.E);
                            }
                        }

                        // Files lists the base and press images for every new button, but the over
                        // image only when UseMouseOver is set.
                        Files.Add(MyItem.Type + "_" + GetImageFilename(MyKP.Key, ImageExport.Png));
                        if (MyButton.UseMouseOver)
                        {
                            Files.Add(MyItem.Type + "Over_" + GetImageFilename(MyKP.Key, ImageExport.Png));
                        }

                        // For example, an InputButton item with key K yields Files entries
                        // "InputButton_…" and "InputButtonPress_…" built from K's PNG filename.
                        Files.Add(MyItem.Type + "Press_" + GetImageFilename(MyKP.Key, ImageExport.Png));
                    }
                    else
                    {
                        // repeat path to original
                        HED.RepeatButtons.Add(MyKP.Key, MyOldName);
                    }
                }
                else if (MyItem.Type == LibraryItemTypes.InputSlider)
                {
                    // Sliders are rendered through the same Button renderer, and their list
                    // indices follow the same order: normal, press, over.
                    InputSlider MySlider = (InputSlider)MyItem;

                    // Determine if already drawn
                    Dictionary<string, InputSlider>.Enumerator MyKV = MyUsedSliders.GetEnumerator();
                    string MyOldName = null;
                    // A slider is a repeat only when all five style groups match. Content is not
                    // compared for sliders.
                    while (MyKV.MoveNext())
                    {
                        // Used slider.
                        if (MyKV.Current.Value.MatchesStyle(MySlider))
                        {
                            if (MyKV.Current.Value.MatchesOverStyle(MySlider))
                            {
                                if (MyKV.Current.Value.MatchesPressStyle(MySlider))
                                {
                                    if (MyKV.Current.Value.MatchesValueStyle(MySlider))
                                    {
                                        if (MyKV.Current.Value.MatchesBackStyle(MySlider))
                                        {
                                            MyOldName = MyKV.Current.Key;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // A duplicate slider draws nothing; its key is mapped to the first slider's
                    // key in HED.RepeatSliders.
                    if (MyOldName == null)
                    {
                        MyUsedSliders.Add(MyKP.Key, MySlider);

                        var filenames = Utilities.PNGRender.Button(SceneHolder, MySlider, MyKP.Key, MyKP.Value.MaxZoomX, MyKP.Value.MaxZoomY, MyKP.Value.MaxZoom, MyKP.Value.AveRatio, ImageFolder);
                        if (MySlider.Embed)
                        {
                            MyKP.Value.Preload = false;
                            if (filenames.Count > 0)
                            {
                                MyBase64Images.Append("B+=\"var Slider_" + GetBase64VariableName(MyKP.Key) + "=\\\"" + HTMLExportItems.Base64ToString(filenames[0], "\\\"") + "\\\";" + HED.ER + "\";" + HED.E);
                            }
                            if (filenames.Count > 1)
                            {
                                MyBase64Images.Append("B+=\"var SliderPress_" + GetBase64VariableName(MyKP.Key) + "=\\\"" + HTMLExportItems.Base64ToString(filenames[1], "\\\"") + "\\\";" + HED.ER + "\";" + HED.E);
                            }
                            if (filenames.Count > 2)
                            {
                                MyBase64Images.Append("B+=\"var SliderOver_" + GetBase64VariableName(MyKP.Key) + "=\\\"" + HTMLExportItems.Base64ToString(filenames[2], "\\\"") + "\\\";" + HED.ER + "\";" + HED.E);
                            }
                        }

                        Files.Add(MyItem.Type + "_" + GetImageFilename(MyKP.Key, ImageExport.Png));
                        if (MySlider.UseMouseOver)
                        {
                            Files.Add(MyItem.Type + "Over_" + GetImageFilename(MyKP.Key, ImageExport.Png));
                        }

                        Files.Add(MyItem.Type + "Press_" + GetImageFilename(MyKP.Key, ImageExport.Png));
                    }
                    else
                    {
                        // repeat path to original
                        HED.RepeatSliders.Add(MyKP.Key, MyOldName);
                    }
                }
                else if (MyItem.Type == LibraryItemTypes.InputCheckbox || MyItem.Type == LibraryItemTypes.InputRadio)
                {
                    // Radio buttons share the checkbox path, the checkbox dedupe map and the
                    // checkbox repeat list.
                    MyCheckbox = (InputCheckbox)MyItem;

                    // Determine if already drawn
                    Dictionary<string, InputCheckbox>.Enumerator MyKV = MyUsedCheckboxes.GetEnumerator();
                    string MyOldName = null;
                    // Checkboxes match on the normal, over and focus styles.
                    while (MyKV.MoveNext())
                    {
                        // Used checkbox.
                        if (MyKV.Current.Value.MatchesStyle(MyCheckbox))
                        {
                            if (MyKV.Current.Value.MatchesOverStyle(MyCheckbox))
                            {
                                if (MyKV.Current.Value.MatchesFocusStyle(MyCheckbox))
                                {
                                    MyOldName = MyKV.Current.Key;
                                    break;
                                }
                            }
                        }
                    }

                    if (MyOldName == null)
                    {
                        MyUsedCheckboxes.Add(MyKP.Key, MyCheckbox);

                        // Up to six images come back, indexed 0 normal, 1 focus, 2 over, 3
                        // checked, 4 focus checked and 5 over checked.
                        var filenames = Utilities.PNGRender.Checkbox(SceneHolder, MyCheckbox, MyKP.Key, MyKP.Value.MaxZoomX, MyKP.Value.MaxZoomY, MyKP.Value.MaxZoom, MyKP.Value.AveRatio, ImageFolder);
                        if (MyCheckbox.Embed)
                        {
                            MyKP.Value.Preload = false;
                            if (filenames.Count > 0)
                            {
                                MyBase64Images.Append("B+=\"var Checkbox_" + GetBase64VariableName(MyKP.Key) + "=\\\"" + HTMLExportItems.Base64ToString(filenames[0], "\\\"") + "\\\";" + HED.ER + "\";" + HED.E);
                            }
                            // Focus and over variants are embedded only when the checkbox uses
                            // focus or mouse-over, even if the renderer returned them.
                            if (filenames.Count > 1 && MyCheckbox.UseFocus)
                            {
                                MyBase64Images.Append("B+=\"var CheckboxFocus_" + GetBase64VariableName(MyKP.Key) + "=\\\"" + HTMLExportItems.Base64ToString(filenames[1], "\\\"") + "\\\";" + HED.ER + "\";" + HED.E);
                            }
                            if (filenames.Count > 2 && MyCheckbox.UseMouseOver)
                            {
                                MyBase64Images.Append("B+=\"var CheckboxOver_" + GetBase64VariableName(MyKP.Key) + "=\\\"" + HTMLExportItems.Base64ToString(filenames[2], "\\\"") + "\\\";" + HED.ER + "\";" + HED.E);
                            }
                            if (filenames.Count > 3)
                            {
                                MyBase64Images.Append("B+=\"var CheckboxChecked_" + GetBase64VariableName(MyKP.Key) + "=\\\"" + HTMLExportItems.Base64ToString(filenames[3], "\\\"") + "\\\";" + HED.ER + "\";" + HED.E);
                            }
                            if (filenames.Count > 4 && MyCheckbox.UseFocus)
                            {
                                MyBase64Images.Append("B+=\"var CheckboxFocusChecked_" + GetBase64VariableName(MyKP.Key) + "=\\\"" + HTMLExportItems.Base64ToString(filenames[4], "\\\"") + "\\\";" + HED.ER + "\";" + HED.E);
                            }
                            if (filenames.Count > 5 && MyCheckbox.UseMouseOver)
                            {
                                MyBase64Images.Append("B+=\"var CheckboxOverChecked_" + GetBase64VariableName(MyKP.Key) + "=\\\"" + HTMLExportItems.Base64ToString(filenames[5], "\\\"") + "\\\";" + HED.ER + "\";" + HED.E);
                            }
                        }

                        // Files lists the base, over and focus images, each gated by the same
                        // flags; the checked variants are not listed.
                        Files.Add(MyItem.Type + "_" + GetImageFilename(MyKP.Key, ImageExport.Png));
                        if (MyCheckbox.UseMouseOver)
                        {
                            Files.Add(MyItem.Type + "Over_" + GetImageFilename(MyKP.Key, ImageExport.Png));
                        }

                        if (MyCheckbox.UseFocus)
                        {
                            Files.Add(MyItem.Type + "Focus_" + GetImageFilename(MyKP.Key, ImageExport.Png));
                        }
                    }
                    else
                    {
                        // repeat path to original
                        HED.RepeatCheckboxes.Add(MyKP.Key, MyOldName);
                    }
                }
                else if (MyItem is Shape)
                {
                    // Shapes and drawings are always written as PNG files and are never embedded.
                    // Shape is tested by runtime type, not by the Type field.
                    Utilities.PNGRender.Shape(SceneHolder, (Shape)MyItem, MyKP.Key, MyKP.Value.MaxZoomX, MyKP.Value.MaxZoomY, MyKP.Value.MaxZoom, MyKP.Value.AveRatio, ImageFolder);

                    Files.Add(MyItem.Type + "_" + GetImageFilename(MyKP.Key, ImageExport.Png));
                }
                else if (MyItem.Type == LibraryItemTypes.Drawing)
                {
                    Utilities.PNGRender.Drawing(SceneHolder, (Drawing)MyItem, MyKP.Key, MyKP.Value.MaxZoomX, MyKP.Value.MaxZoomY, MyKP.Value.MaxZoom, MyKP.Value.AveRatio, ImageFolder);

                    Files.Add(MyItem.Type + "_" + GetImageFilename(MyKP.Key, ImageExport.Png));
                }

                // The progress step runs for every entry, including entries whose type matched no
                // branch.
                if (NewParent != null)
                {
                    NewParent.DialogExportProgress++;
                }
            }

            // The embedded image script is complete at this point; the sound loop below adds
            // nothing to it.
            EmbeddedImages = MyBase64Images.ToString();

            // Save sounds
            Dictionary<string, bool>.Enumerator MyKPB = HED.SoundsUsed.GetEnumerator();
            byte[] MyBytes;
            while (MyKPB.MoveNext())
            {
                // Keys missing from the library are skipped, but they still advance the progress.
                if (SceneHolder.Library.Contains(MyKPB.Current.Key))
                {
                    // Only sounds whose flag is false are written; entries flagged true produce no
                    // file and no Files entry.
                    if (!MyKPB.Current.Value)
                    {
                        MyItem = SceneHolder.Library.Items[MyKPB.Current.Key];
                        if (MyItem.Type == LibraryItemTypes.Audio)
                        {
                            SoundItem MyCurrent = (SoundItem)MyItem;
                            MyBytes = (byte[])MyCurrent.Value;
                            // The raw bytes go to a temporary file first, because the compressor
                            // works from a file path.
                            string TempFile = ImageFolder + "Sound_" + MyKPB.Current.Key + "Temp.mp3";

                            if (!HTMlOnly)
                            {
                                // A failed write is ignored; the compression step that follows
                                // then fails or succeeds on its own.
                                try
                                {
                                    HCIO.SaveBytes(TempFile, MyBytes);
                                }
                                catch
                                {
                                }
                            }

                            // In HTML-only mode the try only records the MP3 name. Otherwise a
                            // compression exception is logged and skips the Files entry for that
                            // sound.
                            try
                            {
                                if (!HTMlOnly)
                                {
                                    string FinalFile = ImageFolder + "Sound_" + MyKPB.Current.Key + ".mp3";
                                    string ErrorMessage = null;

                                    // The compressed MP3 uses the item's Mono flag and
                                    // ExportQuality. The temp file is deleted only after a
                                    // compression call that does not throw.
                                    Utilities.FFMPEG.CompressMP3(TempFile, FinalFile, MyCurrent.Mono, ref ErrorMessage, MyCurrent.ExportQuality);
                                    System.IO.File.Delete(TempFile);
                                }

                                // Names take the form "Sound_<key>.mp3", matching FinalFile
                                // without the folder.
                                Files.Add("Sound_" + MyKPB.Current.Key + ".mp3");
                            }
                            catch (System.Exception ex)
                            {
                                Tools.WriteLine("Compress Error " + ex);
                            }

                            // A linked OGG item is copied as is to "Sound_<key>.ogg", with no
                            // re-encoding. Write errors are swallowed, and the OGG name is not
                            // added to Files.
                            if (!string.IsNullOrEmpty(MyCurrent.OggFile))
                            {
                                // This lookup uses the library's indexer rather than
                                // Library.Items. The copy happens only when the result is an
                                // OggItem.
                                ILibraryItem MyOggItem = SceneHolder.Library[MyCurrent.OggFile];
                                if (MyOggItem is OggItem)
                                {
                                    if (!HTMlOnly)
                                    {
                                        TempFile = ImageFolder + "Sound_" + MyKPB.Current.Key + ".ogg";
                                        MyBytes = (byte[])((OggItem)MyOggItem).Value;

                                        try
                                        {
                                            HCIO.SaveBytes(TempFile, MyBytes);
                                        }
                                        catch
                                        {
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // Progress advances once per SoundsUsed entry, matching the sound count added to
                // DialogExportTotal at the start.
                if (NewParent != null)
                {
                    NewParent.DialogExportProgress++;
                }
            }
        }
    }
}
