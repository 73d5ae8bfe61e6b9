/*
 * Exports a movie as a packaged web widget. ToWidget validates the app id, creates an output
 * folder named after the export, and has HTMLExporter.GetContent write the HTML into it. It then
 * writes icon.png and a config.xml whose plugin and preference entries depend on the export
 * options. When a splash screen is requested, CreateSplash renders each PNG into a splash
 * subfolder and returns the matching config entry. Afterwards the folder is zipped and the raw
 * folder removed, unless FileExtension is "None". DrawImageInCentre and DrawBoldTextInCenter lay
 * out the splash art.
 */
using System;
using System.IO;
using QuataRex.Animation;
using QuataRex.CustomValues;
using QuataRex.Utilities;
using ICSharpCode.SharpZipLib.Zip;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;

namespace JalveVel.Exporters {
	internal class WidgetExporter {
	
		/// <summary>
		/// Returns false after showing a message when the app id is missing or malformed or a
		/// folder cannot be created; otherwise it returns the success flag of the HTML export.
		/// </summary>
		public static bool ToWidget(HCForm NewParent, Movie MyMovie, string Name, string Folder, string FrameRate, string AudioCompression, string FileExtension, string Orientation, bool UsePlugins, bool IncludeSplashScreen, bool ShowErrors) {
			if (string.IsNullOrEmpty(MyMovie.AppId)) {
				MessageForm.Show(NewParent, Lang.Get("ErrorAppIdRequired"), Lang.Get("Export"), Icons.Warning_Small, MessageBoxButtons.OK);
				return false;
			}
			// Every character must be a letter, digit, dot or hyphen, and at least one dot is
			// required: "com.my-app" passes, while "myapp" (no dot) and "a_b.c" (underscore) are
			// rejected.
			int dot = 0;
			for (int i = 0; i < MyMovie.AppId.Length; i++) {
				if (MyMovie.AppId[i] != '.' && MyMovie.AppId[i] != '-' && !char.IsLetterOrDigit(MyMovie.AppId[i])) {
					MessageForm.Show(NewParent, Lang.Get("ErrorAppIdInvalid"), Lang.Get("Export"), Icons.Warning_Small, MessageBoxButtons.OK);
					return false;
				}
				if (MyMovie.AppId[i] == '.') dot++;
			}
			if (dot < 1) {
				MessageForm.Show(NewParent, Lang.Get("ErrorAppIdInvalid"), Lang.Get("Export"), Icons.Warning_Small, MessageBoxButtons.OK);
				return false;
			}
			if (IncludeSplashScreen) {
				// Adds the fifteen CreateSplash calls below to the progress total; each call
				// advances DialogExportProgress by one.
				NewParent.DialogExportTotal += 15;
			}
			//Set up final output folders
			if (!Folder.EndsWith(Path.DirectorySeparatorChar.ToString())) Folder += Path.DirectorySeparatorChar.ToString();
			// The zip sits beside the raw folder: Folder "out" and Name "Game" give the archive
			// "out/Game" + FileExtension and the working folder "out/Game/".
			string ZipFilename = Folder + Name + FileExtension;
			Folder += Name + Path.DirectorySeparatorChar.ToString();
			try {
				if (!Directory.Exists(Folder)) Directory.CreateDirectory(Folder);
			} catch (Exception ex) {
				MessageForm.Show(NewParent, Lang.Get("ErrorOutputFolder") + "\r\n\r\n" + Folder + "\r\n\r\n" + ex.Message, Lang.Get("Export"), Icons.Warning_Small, MessageBoxButtons.OK);
				return false;
			}
			string SplashFolder = Folder + "splash" + Path.DirectorySeparatorChar.ToString();
			if (IncludeSplashScreen) {
				try {
					if (!Directory.Exists(SplashFolder)) Directory.CreateDirectory(SplashFolder);
				} catch (Exception ex) {
					MessageForm.Show(NewParent, Lang.Get("ErrorOutputFolder") + "\r\n\r\n" + SplashFolder + "\r\n\r\n" + ex.Message, Lang.Get("Export"), Icons.Warning_Small, MessageBoxButtons.OK);
					return false;
				}
			}
			//Create the output files
			string O = Orientation.Replace("Orientation", "").ToLower();
			bool H = false;
			// The flag returned through the out argument decides below whether the media plugin
			// entry is written.
			HTMLExporterDetails DE = HTMLExporter.GetContent(NewParent, MyMovie, "index", Folder, "img", FrameRate, "ExportClean", "ExportHTMLEmbed", O, true, true, UsePlugins, false, out H, ShowErrors, false, false);
			if (DE.Success) {
				//Create icon
				bool H2 = false;
				if (!string.IsNullOrEmpty(MyMovie.Icon)) {
					ILibraryItem I = MyMovie.Library[MyMovie.Icon];
					if (I is BitmapItem) {
						if (I.Value != null) {
							HCImage Bit = new HCImage(144, 144);
							HCGraphics G = HCGraphics.FromImage(Bit);
							ArtTools.DrawImageInCentre(G, (HCImage)I.Value, new HCRectangle(0, 0, 144, 144));
							G.Dispose();
							ImageCompress.SaveHCImage(
								Bit,
								Folder + "icon.png",
								ImageExport.Png,
								false
							);
							Bit.Dispose();
							H2 = true;
						}
					}
				}
				if (!H2) {
					HCImage Bit = new Drawable(Icons.RocketJump_Tiny).GetImage(64, 64, IconDrawStyle.Colour);
					ImageCompress.SaveHCImage(
						Bit,
						Folder + "icon.png",
						ImageExport.Png,
						false
					);
					Bit.Dispose();
				}
				//Create config file
				HCStringBuilder B = new HCStringBuilder();
				B.Append("<?xml version=\"1.0\" encoding=\"UTF-8\"?>\r\n");
				if (UsePlugins) {
					// The only difference between the two widget headers is the extra gap
					// namespace, which the gap:plugin and gap:splash entries need when plugins are
					// used.
					B.Append("<widget xmlns=\"http://www.w3.org/ns/widgets\" xmlns:gap=\"http://phonegap.com/ns/1.0\" id=\"" + Tools.AttEncode(MyMovie.AppId) + "\" version=\"1.0." + MyMovie.Build + "\" width=\"" + MyMovie.Width + "\" height=\"" + MyMovie.Height + "\" viewmodes=\"windowed fullscreen\">\r\n");
				} else {
					B.Append("<widget xmlns=\"http://www.w3.org/ns/widgets\" id=\"" + Tools.AttEncode(MyMovie.AppId) + "\" version=\"1.0." + MyMovie.Build + "\" width=\"" + MyMovie.Width + "\" height=\"" + MyMovie.Height + "\" viewmodes=\"windowed fullscreen\">\r\n");
				}
				B.Append("<content src=\"index.html\"/>\r\n");
				B.Append("<icon src=\"icon.png\"/>\r\n");
				string Title = MyMovie.Title;
				// An empty movie title falls back to the export name, which is also used as the
				// short name.
				if (string.IsNullOrEmpty(Title)) Title = Name;
				B.Append("<name short=\"" + Tools.AttEncode(Name) + "\">" + Tools.XmlEncode(Title) + "</name>\r\n");
				B.Append("<description>" + Tools.XmlEncode(MyMovie.Description) + "</description>\r\n");
				B.Append("<author href=\"" + Tools.AttEncode(MyMovie.Website) + "\" email=\"" + Tools.AttEncode(MyMovie.EMail) + "\">" + Tools.XmlEncode(MyMovie.Author) + "</author>\r\n");
				B.Append("<licence>Copyright (c) " + System.DateTime.Now.Year + " " + Tools.XmlEncode(MyMovie.Author) + ".</licence>\r\n");
				B.Append("<access origin=\"*\" />\r\n");
				B.Append("<preference name=\"Fullscreen\" value=\"true\" />\r\n");
				// The first character of the colour text is dropped, and six remaining digits get
				// an opaque "ff" alpha prefix, e.g. "336699" becomes "ff336699".
				string Col = Tools.FromColor(MyMovie.BackColor).ToLower().Substring(1);
				if (Col.Length == 6) Col = "ff" + Col;
				B.Append("<preference name=\"BackgroundColor\" value=\"0x" + Col + "\"/>\r\n");
				B.Append("<preference name=\"Orientation\" value=\"" + O + "\" />\r\n");
				// Navigation and intent permissions are added only when the HTML export reports
				// both an iframe and a widget.
				if (DE.HasIFrame && DE.IsWidget) {
					B.Append("<gap:plugin name=\"cordova-plugin-whitelist\" source=\"npm\" />\r\n");
					B.Append("<allow-navigation href=\"*\" />\r\n");
					B.Append("<allow-intent href=\"*\" />\r\n");
					B.Append("<access origin=\"*\" />\r\n");
				}
				if (UsePlugins) B.Append("<gap:plugin name=\"cordova-plugin-statusbar\" source=\"npm\" />\r\n");
				if (UsePlugins & H) B.Append("<gap:plugin name=\"cordova-plugin-media\" source=\"npm\" />\r\n");
				if (UsePlugins) {
					// The orientation plugin is added only for a fixed orientation; any other
					// value of O leaves it out.
					if (O == "landscape" || O == "portrait") {
						B.Append("<gap:plugin name=\"net.yoik.cordova.plugins.screenorientation\" version=\"1.3.1\" />\r\n");
					}
				}
				if (IncludeSplashScreen & UsePlugins) {
					B.Append("<gap:plugin name=\"cordova-plugin-splashscreen\" source=\"npm\" />\r\n");
					// With the splash plugin present, automatic hiding of the splash screen is
					// turned off.
					B.Append("<preference name=\"auto-hide-splash-screen\" value=\"false\" />\r\n");
				}
				if (IncludeSplashScreen) {
					B.Append("<preference name=\"splashscreen\" value=\"splash\" />\r\n");
					//iOS splashscreens
					B.Append(CreateSplash(NewParent, MyMovie, SplashFolder, "ios", null, O, 320, 480));
					B.Append(CreateSplash(NewParent, MyMovie, SplashFolder, "ios", null, O, 640, 960));
					B.Append(CreateSplash(NewParent, MyMovie, SplashFolder, "ios", null, O, 640, 1136));
					B.Append(CreateSplash(NewParent, MyMovie, SplashFolder, "ios", null, O, 768, 1024));
					B.Append(CreateSplash(NewParent, MyMovie, SplashFolder, "ios", null, O, 1024, 768));
					B.Append(CreateSplash(NewParent, MyMovie, SplashFolder, "ios", null, O, 1536, 2048));
					B.Append(CreateSplash(NewParent, MyMovie, SplashFolder, "ios", null, O, 2048, 1536));
					B.Append(CreateSplash(NewParent, MyMovie, SplashFolder, "ios", null, O, 750, 1334));
					B.Append(CreateSplash(NewParent, MyMovie, SplashFolder, "ios", null, O, 1242, 2208));
					B.Append(CreateSplash(NewParent, MyMovie, SplashFolder, "ios", null, O, 2208, 1242));
					//Android splashscreens
					B.Append(CreateSplash(NewParent, MyMovie, SplashFolder, "android", "ldpi", O, 200, 320));
					B.Append(CreateSplash(NewParent, MyMovie, SplashFolder, "android", "mdpi", O, 320, 480));
					B.Append(CreateSplash(NewParent, MyMovie, SplashFolder, "android", "hdpi", O, 480, 800));
					B.Append(CreateSplash(NewParent, MyMovie, SplashFolder, "android", "xhdpi", O, 720, 1280));
					//Windows Phone splashscreens
					B.Append(CreateSplash(NewParent, MyMovie, SplashFolder, "wp8", null, O, 768, 1280));
				}
				B.Append("</widget>\r\n");
				// config.xml is written before zipping so that the archive contains it.
				HCIO.Save(Folder + "config.xml", B.ToString());
				//Create ZIP file
				if (FileExtension != "None") new FastZip().CreateZip(ZipFilename, Folder, true, null);
			}
			//Delete raw folders
			if (FileExtension != "None") {
				try {
					if (Directory.Exists(Folder)) Directory.Delete(Folder, true);
				} catch {
				}
			}
			//Finish
			return DE.Success;
		}

		/// <summary>
		/// Renders one splash image of W by H pixels into Folder, bumps the export progress and
		/// returns a gap:splash XML line naming that file.
		/// </summary>
		private static string CreateSplash(HCForm NewParent, Movie MyMovie, string Folder, string Platform, string Density, string Orientation, int W, int H) {
			// Android images ignore orientation and are squared to the shorter side, e.g. 200x320
			// becomes 200x200.
			if (Platform == "android") {
				Orientation = null;
				if (W > H) {
					W = H;
				} else if (H > W) {
					H = W;
				}
			}
			string Filename;
			//Layout
			HCImage Img = new HCImage(W, H);
			HCGraphics G = HCGraphics.FromImage(Img);
			HCColor BCol = MyMovie.BackColor;
			// Pure black is replaced by a near-black colour of 1,1,1; every other colour is used
			// unchanged.
			if (BCol.R == 0 && BCol.G == 0 && BCol.B == 0) BCol = new HCColor(1, 1, 1);
			HCBrush B = new HCBrush(BCol);
			// For Android the fill stops one pixel short of each edge, and black strokes are drawn
			// on the outer ring; with the .9.png name this follows the nine-patch format, where
			// that ring marks stretchable areas.
			if (Platform == "android") {
				G.FillFlatRectangle(B, 1, 1, W - 2, H - 2);
				G.Rough();
				G.DrawLine(HCPen.Black, 1, 0, 2, 0);
				G.DrawLine(HCPen.Black, W - 3, 0, W - 2, 0);
				G.DrawLine(HCPen.Black, 0, 1, 0, 2);
				G.DrawLine(HCPen.Black, 0, H - 3, 0, H - 2);
				G.DrawLine(HCPen.Black, W - 1, 1, W - 1, H - 2);
				G.DrawLine(HCPen.Black, 1, H - 1, W - 2, W - 1);
				G.VerySmooth();
			} else {
				G.FillFlatRectangle(B, 0, 0, W, H);
			}
			B.Dispose();
			//Transform?
			if (W > H && Orientation == "portrait") {
				G.RotateTransformAt(90, W / 2, H / 2);
			} else if (H > W && Orientation == "landscape") {
				G.RotateTransformAt(270, W / 2, H / 2);
			}
			//Icon
			int S = (int)Math.Min(W, H);
			S = (int)((double)S * 0.9);
			HCRectangle OuterBox = new HCRectangle((W - S) / 2, (H - S) / 2, S, S);
			HCRectangle TitleBox = new HCRectangle(
				OuterBox.Left,
				OuterBox.Top,
				OuterBox.Width,
				(int)((double)OuterBox.Height * 0.2)
			);
			HCRectangle LogoBox = new HCRectangle(
				OuterBox.Left,
				OuterBox.Top + (int)((double)OuterBox.Height * 0.23),
				OuterBox.Width,
				(int)((double)OuterBox.Height * 0.62)
			);
			HCRectangle PageBox = new HCRectangle(
				OuterBox.Left,
				OuterBox.Top + (int)((double)OuterBox.Height * 0.93),
				OuterBox.Width,
				(int)((double)OuterBox.Height * 0.07)
			);
			HCRectangle HandBox = new HCRectangle(
				OuterBox.Left,
				OuterBox.Top + (int)((double)OuterBox.Height * 0.84),
				OuterBox.Width,
				(int)((double)OuterBox.Height * 0.07)
			);
			// Shrinks the logo by the hand-line height so it ends above HandBox when a website or
			// author line will be drawn; in the 640x960 case the logo now ends at 641, before 675.
			if (!Loader.ShowCyratro) {
				if (!string.IsNullOrEmpty(MyMovie.Author) || !string.IsNullOrEmpty(MyMovie.Website)) {
					LogoBox.Height -= (int)((double)OuterBox.Height * 0.07);
				}
			}
			//Text
			string Title = MyMovie.Title;
			// Title falls back to the loader text, then to the movie's file name without
			// extension.
			if (string.IsNullOrEmpty(Title)) Title = MyMovie.Loader.LoaderText;
			if (string.IsNullOrEmpty(Title)) Title = Path.GetFileNameWithoutExtension(MyMovie.Filename);
			// Integer average of the RGB channels; above 128 counts as light, so 200,200,200 gets
			// black text and the coloured logo style.
			bool BlackOnWhite = ((MyMovie.BackColor.R + MyMovie.BackColor.G + MyMovie.BackColor.B) / 3 > 128);
			HCBrush Brsh = HCBrush.Black;
			if (!BlackOnWhite) Brsh = HCBrush.White;
			string FontName = ArtTools.FontName;
			// Without ShowCyratro, the loader's font and text colour replace the defaults.
			if (!Loader.ShowCyratro) {
				FontName = MyMovie.Loader.LoaderTextFont.GetFontName();
				Brsh = new HCBrush(MyMovie.Loader.LoaderTextColor);
			}
			DrawBoldTextInCenter(
				G,
				Title,
				FontName,
				(float)TitleBox.Height * 0.7f,
				Brsh,
				TitleBox
			);
			// With the 40-pixel PageBox of the 640x960 case, Pad is 4.
			int Pad = (int)((double)PageBox.Height * 0.1); //Padding between icon, text and version
			//Draw Logo
			if (Loader.ShowCyratro) {
				IconHelper.Get(Icons.EM_Small).Draw(G, LogoBox, BlackOnWhite ? IconDrawStyle.Colour : IconDrawStyle.White);
			} else {
				bool IsDone = false;
				if (!string.IsNullOrEmpty(MyMovie.Loader.LoaderImage)) {
					ILibraryItem I = MyMovie.Library[MyMovie.Loader.LoaderImage];
					if (I is BitmapItem) {
						if (I.Value != null) {
							DrawImageInCentre(
								G,
								(HCImage)I.Value,
								LogoBox,
								Pad
							);
							IsDone = true;
						}
					}
				}
				// The built-in icon is drawn when no loader image was set or the item is not a
				// loaded bitmap.
				if (!IsDone) {
					IconHelper.Get(Icons.EM_Small).Draw(G, LogoBox, BlackOnWhite ? IconDrawStyle.Colour : IconDrawStyle.White);
				}
				//Website
				if (!string.IsNullOrEmpty(MyMovie.Website)) {
					DrawBoldTextInCenter(G, MyMovie.Website, FontName, (float)HandBox.Height * 0.9f, Brsh, HandBox);
				} else if (!string.IsNullOrEmpty(MyMovie.Author)) {
					DrawBoldTextInCenter(G, MyMovie.Author, FontName, (float)HandBox.Height * 0.7f, Brsh, HandBox);
				}
			}
			//Version
			HCSizeD BuildSize = G.MeasureString("1.0." + MyMovie.Build, ArtTools.GetFont((double)(PageBox.Height * 0.7f)),
				PageBox.Width, ArtTools.SFormat);
			HCSizeD CyratroSize = G.MeasureString(
				Tools.Version.Major + "." + Tools.Version.Minor + "." + Tools.Version.Build,
				ArtTools.GetFont((double)(PageBox.Height * 0.7f)), PageBox.Width, ArtTools.SFormat);
			// W2 is the width of the whole version row: two square icons, both text widths, three
			// pads and a half-height gap. Subtracting it from PageBox.Width and halving centres
			// the row.
			int W2 = (int)((double)BuildSize.Width + (double)CyratroSize.Width + (double)PageBox.Height + (double)PageBox.Height +
						   (double)Pad * 3 +
						   (double)(PageBox.Height / 2));
			//Build version
			IconHelper.Get(Icons.EM_Small).Draw(G,
				new HCRectangle(PageBox.Left + (PageBox.Width - W2) / 2, PageBox.Top,
					PageBox.Height, PageBox.Height), BlackOnWhite ? IconDrawStyle.Colour : IconDrawStyle.White);
			G.DrawString("1.0." + MyMovie.Build, ArtTools.GetFont((double)(PageBox.Height * 0.7f)), Brsh,
				(double)(PageBox.Left + (PageBox.Width - W2) / 2 + Pad + PageBox.Height),
				(double)PageBox.Top + (double)(PageBox.Height - BuildSize.Height) / 2, ArtTools.SFormat);
			//Application version
			IconHelper.Get(Icons.EM_Small).Draw(G,
				new HCRectangle(PageBox.Left + (PageBox.Width - W2) / 2 + PageBox.Height + Pad + Pad + (int)BuildSize.Width +
								PageBox.Height / 2, PageBox.Top, PageBox.Height,
					PageBox.Height), BlackOnWhite ? IconDrawStyle.Colour : IconDrawStyle.White);
			G.DrawString(Tools.Version.Major + "." + Tools.Version.Minor + "." + Tools.Version.Build,
				ArtTools.GetFont((double)(PageBox.Height * 0.7f)), Brsh,
				(double)PageBox.Left + (PageBox.Width - W2) / 2 + Pad + Pad + Pad + PageBox.Height + PageBox.Height +
				BuildSize.Width + PageBox.Height / 2,
				(double)PageBox.Top + (double)(PageBox.Height - CyratroSize.Height) / 2, ArtTools.SFormat);
			//Output
			Filename = "splash-" + W + "x" + H + ".png";
			// Android files get the nine-patch suffix and only one dimension in the name, since
			// the image is square.
			if (Platform == "android") Filename = "splash-" + W + ".9.png";
			Img.Save(Folder + Filename);
			Img.Dispose();
			// Only the brush built from the loader colour is disposed; the shared black and white
			// brushes are left alone.
			if (!Loader.ShowCyratro) Brsh.Dispose();
			NewParent.DialogExportProgress++;
			//Return the XML entries
			if (Density != null) {
				return "<gap:splash src=\"splash/" + Filename + "\" gap:platform=\"" + Platform + "\" gap:density=\"" + Density + "\" width=\"" + W + "\" height=\"" + H + "\" />\r\n";
			} else {
				return "<gap:splash src=\"splash/" + Filename + "\" gap:platform=\"" + Platform + "\" width=\"" + W + "\" height=\"" + H + "\" />\r\n";
			}
		}

		/// <summary>
		/// Fits Img inside Box minus Padding on each side, keeping its aspect ratio and never
		/// enlarging it more than twofold. For a 100x100 box and a 20x40 image, the fit scale of
		/// 2.5 is capped to 2, drawing 40x80 at offset 30,10.
		/// </summary>
		public static void DrawImageInCentre(HCGraphics Canvas, HCImage Img, HCRectangle Box, int Padding) {
			if ((object)Img == null) return;
			if (Padding > 0) Box = new HCRectangle(Box.Left + Padding, Box.Top + Padding, Box.Width - Padding - Padding, Box.Height - Padding - Padding);
			double Scale = Math.Min((double)Box.Height / (double)Img.Height, (double)Box.Width / (double)Img.Width);
			if (Scale > 2) Scale = 2;
			Canvas.DrawImage(
				Img,
				Box.Left + (Box.Width - Img.Width * Scale) / 2,
				Box.Top + (Box.Height - Img.Height * Scale) / 2,
				Img.Width * Scale,
				Img.Height * Scale
			);
		}

		/// <summary>
		/// Draws Text horizontally and vertically centred in Box, shrinking the font by 10% per
		/// step until the measured text fits. It does nothing for null text, a negative box size or
		/// a zero font size.
		/// </summary>
		public static void DrawBoldTextInCenter(HCGraphics Canvas, string Text, string FontName, double FontSize, HCBrush B, HCRectangle Box) {
			if (Text == null || Box.Width < 0 || Box.Height < 0 || FontSize == 0.0) return;
			// Leaves a one-pixel margin on the right and bottom, so the text fits within the
			// reduced box.
			Box = new HCRectangle(Box.Left, Box.Top, Box.Width - 1, Box.Height - 1);
			HCFont F = new HCFont(FontName, FontSize);
			HCSizeD S = Canvas.MeasureString(Text, F, Box.Width, ArtTools.SCFormat);
			// Each failed fit disposes the old font before measuring again at 90% of the size.
			while (S.Height > (float)Box.Height || S.Width > (float)Box.Width) {
				FontSize *= 0.9f;
				F.Dispose();
				F = new HCFont(FontName, FontSize);
				S = Canvas.MeasureString(Text, F, Box.Width, ArtTools.SCFormat);
			}
			// The drawing rectangle is as tall as the measured text and offset by half the spare
			// height, which centres the text vertically.
			Canvas.DrawString(Text, F, B,
				new HCRectangle(
					Box.Left,
					Box.Top + Tools.RoundDouble((double)(((float)Box.Height - S.Height) / 2)),
					Box.Width,
					Tools.RoundDouble(S.Height)
				),
				ArtTools.SCFormat
			);
			F.Dispose();
		}
	}

}
