/*
 * Exports the movie frames that fall inside a frame window as separate PNG files. It checks the
 * window and speed and chooses the output folder. It counts the frames for the progress dialog in
 * a first pass over every scene. It then renders and saves each frame in a second pass, and moves
 * the movie back to its starting scene.
 */
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;
using QuataRex.Controls;
using QuataRex.Animation;
using System;
using System.IO;

namespace JalveVel.Exporters
{
	internal class ImageExporter
	{
		/// <summary>
		/// NewTestPage receives the folder the images are written to.
		/// </summary>
		public static bool ToImage(HCForm NewParent, Movie MyMovie, string Name, string Folder, int StartFrame, int EndFrame, ref string NewTestPage, bool Debug)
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
			// A window spanning more than one frame writes into a subfolder named
			// Name_ImageExport. When StartFrame equals EndFrame, the single image goes straight
			// into Folder.
			if (StartFrame < EndFrame)
			{
				ImageFolder = ImageFolder + Name + "_ImageExport" + Path.DirectorySeparatorChar;
			}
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
			AnimatedObjectDetails ImageDetails = new AnimatedObjectDetails(MyMovie);
			double RenderTime = 0;
			// One image per movie frame at Speed 1; ActualTime runs across scenes while RenderTime
			// restarts per scene.
			double MS = 1;
			Scene MyScene, FinalScene;
			FinalScene = MyMovie.CurrentScene;
			try
			{
				// Let's compute the number of frames to draw
				HCImage Image = null;
				HCGraphics ig = null;
				
				// Save Image to Size
				int Percent = 100;
				int ImageWidth = (int)Math.Ceiling((Percent / 100f) * (double)MyMovie.Width);
				int ImageHeight = (int)Math.Ceiling((Percent / 100f) * (double)MyMovie.Height);
				double ActualTime = 0;
				
				// Let's see how many images we'll draw
				int ImagesToDraw = 0;
				bool Save = false;
				for (int i = 0; i < MyMovie.SceneCount; i++)
				{
					MyScene = MyMovie[i];
					MyMovie.MoveToScene(MyScene);
					RenderTime = 0;
					while (RenderTime <= MyScene.LastTime)
					{
						if (ActualTime >= StartFrame && ActualTime <= EndFrame)
						{
							ImagesToDraw++;
						}
						ActualTime += 1.0 * MyMovie.Speed;
						RenderTime += MS * MyMovie.Speed;
					}
				}
				if (NewParent != null)
				{
					NewParent.DialogExportTotal = ImagesToDraw;
				}

				// Reset so the rendering pass matches the count made above.
				ActualTime = 0;
				Save = false;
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
							// An opaque movie gets its BackColor painted first; a transparent one
							// is left uncleared.
							if (MyMovie.TransparentBackground == false)
							{
								ig.Clear(MyMovie.BackColor);
							}
							ig.VerySmooth();
							// The sixth argument is true here, where the GIF export passes
							// TransparentBackground, so the colour behind the frame comes from the
							// Clear above.
							MyMovie.Render(ig, new HCRectangle(0, 0, ImageWidth, ImageHeight), RenderTime, null, false, true, false, true, null);

							ImageDetails.Update(MS * MyMovie.Speed, MyMovie.Speed);
							ig.Dispose();

							if (Save)
							{
								Image.Save(ImageFolder + string.Format("{0:00000000}", ActualTime) + ".png", HCImageFormats.Png);
							}
							else
							{
								// Names are Name followed by ActualTime in the current culture's
								// number format. Frame 3 of "Intro" gives Intro3.png, and at Speed
								// 0.5 fractional times appear, as in Intro1.5.png.
								Image.Save(ImageFolder + Name + ActualTime.ToString() + ".png", HCImageFormats.Png);
							}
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
			}
			catch (Exception ex)
			{
				MessageForm.Show(NewParent, Lang.Get("ErrorSaveImage") + "\r\n\r\n" + ImageFolder + Name + RenderTime.ToString() + ".png\r\n\r\n" + ex.Message, Lang.Get("Export"), Icons.Warning, MessageBoxButtons.Ok);
				return false;
			}

			// Reached only on success, because the catch returns false first.
			ImageDetails.Reset();
			MyMovie.MoveToScene(FinalScene);
			return true;
		}
	}
}
