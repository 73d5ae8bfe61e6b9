/*
 * Renders the movie frames that fall inside a frame window into an animated GIF. After the same
 * checks as the AVI export, it walks every scene twice. The first pass counts the frames for the
 * progress dialog. The second renders each frame at ImageQuality percent of the movie size and
 * adds it to the encoder. It then finishes the file and moves the movie back to its starting
 * scene.
 */
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.GIF;
using SolbeRia.Languages;
using QuataRex.Controls;
using QuataRex;
using QuataRex.Animation;
using System;
using System.IO;

namespace JalveVel.Exporters
{
	internal class GIFExporter
	{
		/// <summary>
		/// NewTestPage receives the output folder, not the file path. Returns false after a message
		/// when validation, folder creation or encoding fails.
		/// </summary>
		public static bool ToGIF(HCForm NewParent, Movie MyMovie, string Name,
								 string Folder, int ImageQuality, bool Loop,
								 bool Transparent, HCColor TransparentColor,
								 int StartFrame, int EndFrame,
								 ref string NewTestPage, bool Debug)
		{
			if (StartFrame > EndFrame)
			{
				MessageForm.Show(NewParent, Lang.Get("FrameOrderWarning"), Lang.Get("Export"), Icons.Warning, MessageBoxButtons.Ok);
				return false;
			}
			if (MyMovie.Speed <= 0)
			{
				MessageForm.Show(NewParent, Lang.Get("PositiveSpeedWarning"), Lang.Get("Export"), Icons.Warning, MessageBoxButtons.Ok);
				return false;
			}
			// Check the export directory
			if (!Folder.EndsWith(Path.DirectorySeparatorChar.ToString()))
			{
				Folder += Path.DirectorySeparatorChar;
			}

			// Check that the output directory exists
			string ImageFolder = Folder;
			NewTestPage = ImageFolder;
			try
			{
				if (!Directory.Exists(ImageFolder))
				{
					Directory.CreateDirectory(ImageFolder);
				}
			}
			catch (Exception ex)
			{
				MessageForm.Show(NewParent, Lang.Get("ErrorOutputFolder") + "\r\n\r\n" + Folder + "\r\n\r\n" + ex.Message, Lang.Get("Export"), Icons.Warning, MessageBoxButtons.Ok);
				return false;
			}

			// Handle the inevitable Save As exception
			double RenderTime = 0;
			// MS is 1, so a GIF frame is made for each movie frame at Speed 1 and for every other
			// frame at Speed 2. RenderTime restarts per scene, while ActualTime runs on across
			// scenes and is tested against the window.
			double MS = 1;
			Scene MyScene, FinalScene;
			FinalScene = MyMovie.CurrentScene;
			AnimatedObjectDetails ImageDetails = new AnimatedObjectDetails(MyMovie);
			FileStream Stream = null;
			
			try
			{
				// Let's compute the number of frames to draw
				HCImage Image=null;
				HCGraphics ig=null;

				// Save Image to Size
				int ImageWidth = (int)Math.Ceiling((ImageQuality / 100f) * (double)MyMovie.Width);
				int ImageHeight = (int)Math.Ceiling((ImageQuality / 100f) * (double)MyMovie.Height);
				double ActualTime = 0;

				int ImagesDrawn = 0;
				for (int i = 0; i < MyMovie.SceneCount; i++)
				{
					MyScene = MyMovie[i];
					MyMovie.MoveToScene(MyScene);
					RenderTime = 0;
					while (RenderTime <= MyScene.LastTime)
					{
						if (ActualTime >= StartFrame && ActualTime <= EndFrame)
						{
							ImagesDrawn ++;
						}
						ActualTime += 1.0 * MyMovie.Speed;
						RenderTime += MS * MyMovie.Speed;
					}
				}
				// At least one frame is reported, so the progress total is never zero.
				if (ImagesDrawn < 1)
				{
					ImagesDrawn = 1;
				}
				if (NewParent != null)
				{
					NewParent.DialogExportTotal = ImagesDrawn;
				}

				string FileName = ImageFolder + Name + ".gif";
				AnimatedGifEncoder Encoder = new AnimatedGifEncoder();
				// The encoder is started on the file first, and delay, repeat and transparency are
				// all set before any frame is added.
				Encoder.Start(FileName);
				Encoder.SetDelay(83);
				if (Loop)
				{
					Encoder.SetRepeat(0); // Repeat Forever
				}
				else
				{
					Encoder.SetRepeat(-1); // Repeat No Times
				}
				if (Transparent)
				{
					Encoder.SetTransparent(TransparentColor);
				}

				// Reset so the rendering pass tests the window exactly as the counting pass did.
				ActualTime = 0;

				for (int i = 0; i < MyMovie.SceneCount; i++)
				{
					MyScene = MyMovie[i];
					MyMovie.MoveToScene(MyScene);
					RenderTime = 0;
					while (RenderTime <= MyScene.LastTime)
					{
						if (ActualTime >= StartFrame && ActualTime <= EndFrame)
						{
							Image = new HCImage(ImageWidth, ImageHeight);
							ig = HCGraphics.FromImage(Image);
							ig.VerySmooth();
							// Background transparency follows the movie's TransparentBackground
							// setting.
							MyMovie.Render(ig, new HCRectangle(0, 0, ImageWidth, ImageHeight), RenderTime, null, false, MyMovie.TransparentBackground, false, true, null);
							ImageDetails.Update(MS * MyMovie.Speed, MyMovie.Speed);
							ig.Dispose();

							Encoder.AddFrame(Image);
							Image.Dispose();

							if (NewParent != null)
							{
								NewParent.DialogExportProgress++;
							}
						}
						ActualTime += MS * MyMovie.Speed;
						RenderTime += MS * MyMovie.Speed;
					}
				}
				// Finish completes the GIF; frames added after it would not be part of the file.
				Encoder.Finish();
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex);
				MessageForm.Show(NewParent, Lang.Get("ErrorSaveGIF") + "\r\n\r\n" + ImageFolder + Name + ".gif\r\n\r\n" + ex.Message, Lang.Get("Export"), Icons.Warning, MessageBoxButtons.Ok);
				return false;
			}

			// Reached only on success, because the catch returns false first.
			ImageDetails.Reset();
			MyMovie.MoveToScene(FinalScene);
			if (Stream != null)
			{
				try
				{
					Stream.Dispose();
				}
				catch
				{
				}
			}
			return true;
		}
	}
}
