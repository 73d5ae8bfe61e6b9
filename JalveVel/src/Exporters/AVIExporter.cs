/*
 * Renders a movie frame by frame into an AVI file and mixes in the sounds that its sprites
 * trigger. ToAVI checks the frame window and the speed, makes sure the folder exists, then walks
 * every scene twice. The first pass counts the frames inside the window so the writer and the
 * progress dialog know the total. The second pass renders each of those frames, hands it to the
 * writer, and calls Animate. Animate emits sound keys of the current scene and descends through
 * AddTimelineSounds into visible timeline sprites. LastSoundFrame and LastTimelineTimes are static
 * state shared by these methods, and ToAVI resets them before rendering.
 */
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;
using QuataRex.Controls;
using QuataRex;
using QuataRex.Animation;
using QuataRex.Utilities;
using System;
using System.Collections.Generic;
using System.IO;

namespace JalveVel.Exporters
{
	internal class AVIExporter
	{
		/// <summary>
		/// Returns false after showing a message when the window or speed is invalid, the folder
		/// can't be created, the writer reports an error or an exception is thrown. On success
		/// NewTestPage holds the path of the written .avi file and the movie is back on the scene
		/// it started on.
		/// </summary>
		public static bool ToAVI(HCForm NewParent, Movie MyMovie, string Name,
								 string Folder, int FrameRate, int StartFrame,
								 int EndFrame, ref string NewTestPage, bool Debug)
		{
			if (StartFrame > EndFrame)
			{
				MessageForm.Show(NewParent, Lang.Get("FrameOrderWarning"), Lang.Get("Export"), Icons.Warning, MessageBoxButtons.Ok);
				return false;
			}
			// A zero or negative speed would keep the time loops below from ever passing LastTime.
			if (MyMovie.Speed <= 0)
			{
				MessageForm.Show(NewParent, Lang.Get("PositiveSpeedWarning"), Lang.Get("Export"), Icons.Warning, MessageBoxButtons.Ok);
				return false;
			}
			// Check the export directory
			if (!Folder.EndsWith(Path.DirectorySeparatorChar.ToString()))
			{
				// The trailing separator lets Name + ".avi" be appended directly.
				Folder += Path.DirectorySeparatorChar;
			}

			// Check that the output directory exists
			string ImageFolder = Folder;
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
			Scene MyScene, FinalScene;
			// Rendering moves the movie from scene to scene, so the starting scene is kept to move
			// back to afterwards.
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
				// Width is rounded down to a multiple of 4 and height to an even number, e.g. a
				// 641 x 481 movie gives 640 x 480.
				ImageWidth = 4 * (ImageWidth / 4);
				ImageHeight = 2 * (ImageHeight / 2);

				// Movie time advanced per output frame at Speed 1. At 24 fps MS is 0.5, so each
				// movie frame yields two video frames; output frame n then sits at n * 12 /
				// FrameRate, which Animate turns back into n / FrameRate seconds.
				double MS = 12.0 / FrameRate;
				NewTestPage = ImageFolder + Name + ".avi";

				// ElapsedTime runs on across scenes, so the StartFrame..EndFrame window is
				// measured over the whole movie, not per scene.
				double ImagesDrawn = 0;
				double ElapsedTime = 0;
				for (int i = 0; i < MyMovie.SceneCount; i++)
				{
					MyScene = MyMovie[i];
					double Time = 0;
					// Time runs from 0 up to and including LastTime: LastTime 10 at MS 0.5 and
					// Speed 1 gives 21 steps.
					while (Time <= MyScene.LastTime)
					{
						if (ElapsedTime >= StartFrame && ElapsedTime <= EndFrame)
						{
							ImagesDrawn++;
						}

						ElapsedTime += MS * MyMovie.Speed;
						Time += MS * MyMovie.Speed;
					}
				}

				// At least one frame is reported, so the writer and the progress total are never
				// given zero.
				if (ImagesDrawn < 1)
				{
					ImagesDrawn = 1;
				}

				if (NewParent != null)
				{
					NewParent.DialogExportTotal = (int)Math.Ceiling(ImagesDrawn);
				}

                // The lowest sample rate among all sounds, nested timelines included, capped at
                // 48000.
                uint ms = MinSoundRate(MyMovie);
				System.Console.WriteLine("Min Sound Rate = " + ms);
				// The second pass uses the same stepping and window test as the count above, so it
				// adds as many images as counted here, apart from the floor of one.
				AviWriter Writer = new AviWriter(NewParent, NewTestPage, ImageWidth, ImageHeight, (int)Math.Ceiling(ImagesDrawn), FrameRate, ms);
				if (!Writer.Error)
				{
					AnimatedObjectDetails ImageDetails = new AnimatedObjectDetails(MyMovie);

					ElapsedTime = 0;
					double SceneFrame = 0;

					// Clearing the static sound state keeps a previous export from leaving frames
					// or timeline positions marked as already emitted.
					LastSoundFrame = -1;
					LastTimelineTimes.Clear();

					for (int i = 0; i < MyMovie.SceneCount; i++)
					{
						MyScene = MyMovie[i];
						SceneFrame = 0;
						// SceneFrame and LastSoundFrame restart per scene because sound keys are
						// matched against frames within the current scene.
						LastSoundFrame = -1;
						// Makes this scene CurrentScene, which Animate reads.
						MyMovie.MoveToScene(MyScene);
						double Time = 0;
						while (Time <= MyScene.LastTime)
						{
							if (ElapsedTime >= StartFrame && ElapsedTime <= EndFrame)
							{
								Image = new HCImage(ImageWidth, ImageHeight);
								ig = HCGraphics.FromImage(Image);
								ig.VerySmooth();
								MyMovie.Render(ig, new HCRectangle(0, 0, ImageWidth, ImageHeight), Time, null, false, false, false, true, null);
								// Sounds are collected at ElapsedTime - StartFrame, so the first
								// exported frame's sounds start at 0 seconds.
								ImageDetails.Update(MS * MyMovie.Speed, MyMovie.Speed);

								// Get the list of Sounds / Animate properties of all items
								Animate(Writer, MyMovie, ElapsedTime - StartFrame, SceneFrame, MS, MyMovie.Speed);

								// The graphics object is released before the image is added, and
								// the image is disposed only after the writer has taken it.
								ig.Dispose();

								// Append the Image to the AVI File
								Writer.AddImage(Image);
								Image.Dispose();

								if (NewParent != null)
								{
									NewParent.DialogExportProgress++;
								}
							}
							ElapsedTime += MS * MyMovie.Speed;
							SceneFrame += MS * MyMovie.Speed;
							Time += MS * MyMovie.Speed;
						}
					}
					ImageDetails.Reset();

					Writer.close();
				}
				else
				{
					// The writer could not be opened: restore the scene and fail without
					// rendering.
					MyMovie.MoveToScene(FinalScene);
					return false;
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.StackTrace);
				MessageForm.Show(NewParent, Lang.Get("ErrorSaveAVI") + "\r\n\r\n" + ImageFolder + Name + ".avi\r\n\r\n" + ex.Message, Lang.Get("Export"), Icons.Warning, MessageBoxButtons.Ok);
				return false;
			}

			MyMovie.MoveToScene(FinalScene);
			return true;
		}

        /// <summary>
        /// Walks every scene, layer and sprite that has frames, reads the sample rate of each sound
        /// item and recurses into timeline items' scenes. Because the minimum starts at 48000, a
        /// movie with no sounds returns 48000, while one 22050 Hz sound anywhere, even nested,
        /// makes it 22050.
        /// </summary>
        private static uint MinSoundRate(ISceneHolder MyMovie)
        {
            uint MinRate = 48000;
            Sprite S;
            ILibraryItem LI;
            SoundItem SI;
            Scene Sc;
            uint Rate = 0;
            for (int sn = 0; sn < MyMovie.SceneCount; sn++)
            {
                Sc = MyMovie[sn];
                for (int l = Sc.LayerCount - 1; l >= 0; l--)
                {
                    for (int o = Sc[l].Count - 1; o >= 0; o--)
                    {
                        S = Sc[l][o];
                        if (S.Count > 0)
                        {
                            // An ItemName missing from the library is only logged and skipped.
                            LI = MyMovie.Library[S.ItemName];
                            if (LI != null)
                            {
                                if (LI.Type == LibraryItemTypes.Sound)
                                {
                                    SI = (SoundItem)LI;
                                    if (SI != null)
                                    {
                                        Rate = SI.GetWaveFile().Format.SamplesPerSec;
                                        if (Rate < MinRate)
                                        {
                                            MinRate = Rate;
                                        }
                                    }
                                }
                                else if (LI.Type == LibraryItemTypes.Timeline)
                                {
                                    // The timeline's own scenes are searched with the same walk.
                                    Rate = MinSoundRate(((Timeline)LI).TimelineData);
                                    if (Rate < MinRate)
                                    {
                                        MinRate = Rate;
                                    }
                                }
                            }
                            else
                            {
                                Console.WriteLine("item not found! " + S.ItemName);
                            }
                        }
                    }
                }
            }
            return MinRate;
        }

        /// <summary>
        /// Integer scene frame whose sound keys Animate last emitted. The value -1 means none yet,
        /// so frame 0 is checked on the first call in a scene.
        /// </summary>
        private static int LastSoundFrame = -1;
		/// <summary>
		/// Last inner frame index emitted for each timeline sprite, so each inner frame's sounds
		/// are added once as the timeline advances.
		/// </summary>
		private static Dictionary<Sprite, int> LastTimelineTimes = new Dictionary<Sprite, int>();

        /// <summary>
        /// Adds the sounds that start on one output frame. FrameTime is movie time since StartFrame
        /// and SceneFrame is movie time since the scene began.
        /// </summary>
        private static void Animate(AviWriter Writer, ISceneHolder MyMovie, double FrameTime, double SceneFrame, double Rate, double MovieSpeed)
        {
			// Converts movie time to output seconds: at 24 fps and Speed 1, output frame 48 has
			// FrameTime 24, giving 24 / 1 / 12 = 2 seconds.
			double Time = FrameTime / MovieSpeed / 12.0;
			double NextTime = 0;
            if (MyMovie.CurrentScene != null)
            {
                Sprite S;
                ILibraryItem LI;
				int Fr = (int)SceneFrame;

				bool SceneChanged = false;
				// SceneChanged is true whenever the integer frame has moved, not only when the
				// scene changes.
				if (Fr != LastSoundFrame)
				{
					SceneChanged = true;
				}

                Frame CF = null;
                Frame NF = null;
                for (int l = 0; l < MyMovie.CurrentScene.LayerCount; l++)
                {
                    for (int o = 0; o < MyMovie.CurrentScene[l].Count; o++)
                    {
                        S = MyMovie.CurrentScene[l][o];
						if (S.Count > 0)
						{
							if (S.CurrentFrame != null)
							{
								LI = MyMovie.Library[S.ItemName];
								if (SceneChanged == true && LI.Type == LibraryItemTypes.Sound)
								{
									// Every integer frame since the last one handled is checked,
									// so keys are not skipped when a step spans several frames. At
									// 6 fps MS is 2, and moving from frame 0 to frame 2 checks
									// frames 1 and 2, both added at the same Time.
									for (int i = LastSoundFrame + 1; i <= Fr; i++)
									{
										CF = GetSoundFrames(S, i, ref NF);
										if (CF != null)
										{
											SoundItem SI = (SoundItem)LI;
											if (NF != null)
											{
												// The sound lasts until the sprite's next key,
												// converted to seconds; the last key is added
												// without a length.
												NextTime = (NF.Time - CF.Time) / MovieSpeed / 12.0;
												Writer.AddSound(Time, NextTime, CF.Loop, SI.GetWaveFile());
											}
											else
											{
												Writer.AddSound(Time, SI.GetWaveFile());
											}
										}
									}
								}
								// Timelines are visited on every output frame, not only when
								// SceneFrame's integer part moves, because their inner position is
								// tracked separately in LastTimelineTimes.
								if (S.CurrentFrame.Visible && LI.Type == LibraryItemTypes.Timeline)
								{
									AddTimelineSounds(Writer, MyMovie, S, (Timeline)LI, FrameTime, SceneFrame, Time, Rate, MovieSpeed);
								}
							}
						}
                    }
                }
				if (Fr != LastSoundFrame)
				{
					LastSoundFrame = Fr;
				}
            }
        }
		
		/// <summary>
		/// Emits the sounds inside one timeline sprite for every inner frame stepped over since the
		/// previous call, in the direction of the combined speed. It then recurses into visible
		/// nested timelines.
		/// </summary>
		private static void AddTimelineSounds(AviWriter Writer, ISceneHolder MyMovie, Sprite TimelineSprite, Timeline MyTimeline, double FrameTime, double SceneFrame, double Time, double Rate, double MovieSpeed)
		{
            TimelineState TheData = MyTimeline.GetIdDetails(TimelineSprite);
			int OldIndex = -1;
			// With no stored position, stepping starts just outside frame 0: at -1 going forward
			// and at 1 going backward, so either first step lands on 0.
			if (MyTimeline.Speed * MovieSpeed < 0)
			{
				OldIndex = 1;
			}
			if (LastTimelineTimes.ContainsKey(TimelineSprite))
			{
				OldIndex = LastTimelineTimes[TimelineSprite];
			}
			// NewIndex is clamped to the inner scene's LastTime below, and TimeChanged is
			// recomputed so a frame already reached is not replayed.
			int NewIndex = (int)(TheData.Frame);
			bool TimeChanged = false;
			if (NewIndex != OldIndex)
			{
				TimeChanged = true;
			}
            if (MyTimeline.TimelineData.CurrentScene != null)
            {
				if (NewIndex > MyTimeline.TimelineData.CurrentScene.LastTime)
				{
					NewIndex = MyTimeline.TimelineData.CurrentScene.LastTime;
					TimeChanged = (NewIndex != OldIndex);
				}
            
                Sprite S;
                ILibraryItem LI;
                Frame CF = null;
                Frame NF = null;
                for (int l = 0; l < MyTimeline.TimelineData.CurrentScene.LayerCount; l++)
                {
                    for (int o = 0; o < MyTimeline.TimelineData.CurrentScene[l].Count; o++)
                    {
                        S = MyTimeline.TimelineData.CurrentScene[l][o];
						if (S.Count > 0)
						{
							if (S.CurrentFrame != null)
							{
								LI = MyMovie.Library[S.ItemName];
								if (TimeChanged == true && LI.Type == LibraryItemTypes.Sound)
								{
									int Fr = OldIndex;
									// Stepping starts from OldIndex, which was handled on an
									// earlier call, and ends on NewIndex. Forward and looping with
									// LastTime 10, OldIndex 9 and NewIndex 1, Fr visits 10, 0, 1.
									do
									{												
										if (MyTimeline.Speed * MovieSpeed > 0)
										{
											Fr++;
										}
										else
										{
											Fr--;
										}
										if (MyTimeline.Loop)
										{
											if (MyTimeline.Speed * MovieSpeed > 0)
											{
												if (Fr > MyTimeline.TimelineData.CurrentScene.LastTime)
												{
													Fr = 0;
												}
											}
											else
											{
												if (Fr < 0)
												{
													Fr = MyTimeline.TimelineData.CurrentScene.LastTime;
												}
											}
										}
										
										NF = null;
										CF = GetTimelineSoundFrames(S, MyTimeline, Fr, MovieSpeed, ref NF);
										if (CF != null)
										{
											SoundItem SI = (SoundItem)LI;
											if (NF != null)
											{
												double TotalTime = 0;
												if (MyTimeline.Speed * MovieSpeed > 0)
												{
													if (NF.Time > CF.Time)
													{
														TotalTime = NF.Time - CF.Time;
													}
													else
													{
														// The next key wrapped to the start of a looping
														// timeline: with LastTime 20, CF at 18 and NF at 2,
														// TotalTime is 2 + 20 - 18 = 4.
														TotalTime = NF.Time + (MyTimeline.TimelineData.CurrentScene.LastTime) - CF.Time;
													}
												}
												else
												{
													if (NF.Time < CF.Time)
													{
														TotalTime = CF.Time - NF.Time;
													}
													else
													{
														// Mirror of the forward wrap for a timeline playing
														// backwards.
														TotalTime = CF.Time - NF.Time + (MyTimeline.TimelineData.CurrentScene.LastTime);
													}
												}
												// Converts the frame span into seconds using the
												// combined absolute speed.
												double NextTime = TotalTime / Math.Abs(MovieSpeed * MyTimeline.Speed) / 12.0;
												Writer.AddSound(Time, NextTime, CF.Loop, SI.GetWaveFile());
											}
											else
											{
												Writer.AddSound(Time, SI.GetWaveFile());
											}
										}
									} while (Fr != NewIndex);
								}
								
								if (S.CurrentFrame.Visible && LI.Type == LibraryItemTypes.Timeline)
								{
									// Nested speeds compound: a timeline at Speed 2 inside one at
									// Speed -1 runs at -2.
									AddTimelineSounds(Writer, MyMovie, S, (Timeline)LI, FrameTime, SceneFrame, Time, Rate, MovieSpeed * MyTimeline.Speed);
								}
							}
						}
                    }
                }
            }
			// The position is stored only when it moved, and the next call steps on from it.
			if (TimeChanged)
			{
				if (LastTimelineTimes.ContainsKey(TimelineSprite))
				{
					LastTimelineTimes[TimelineSprite] = NewIndex;
				}
				else
				{
					LastTimelineTimes.Add(TimelineSprite, NewIndex);
				}
			}
		}

        /// <summary>
        /// Returns the key exactly at Time if it has Play set, with NextFrame set to the following
        /// key or null for the last key. It returns null if the key at Time doesn't play or there
        /// is no such key. The scan stops at the first key later than Time, so it relies on keys
        /// being in ascending time order.
        /// </summary>
        private static Frame GetSoundFrames(Sprite S, int Time, ref Frame NextFrame)
        {
            Frame Current = null;
            NextFrame = null;
            for (int f = 0; f < S.Count; f++)
            {
                if (Current != null)
                {
                    NextFrame = S[f];
                    break;
                }
                if (S[f].Time == Time)
                {
                    if (S[f].Play)
                    {
                        Current = S[f];
                    }
                    else
                    {
                        return null;
                    }
                }
                else if (S[f].Time > Time)
                {
                    return null;
                }
            }
            return Current;
        }

        /// <summary>
        /// Same lookup as GetSoundFrames, but aware of direction and looping. Going backwards, the
        /// next key is the preceding one. In a looping timeline, the key after the last one wraps
        /// to the first, or to the last when going backwards.
        /// </summary>
        private static Frame GetTimelineSoundFrames(Sprite S, Timeline MyTimeline, int Time, double MovieSpeed, ref Frame NextFrame)
        {
            Frame Current = null;
            NextFrame = null;
			if (MyTimeline.Speed * MovieSpeed > 0)
			{
				for (int f = 0; f < S.Count; f++)
				{
					if (Current != null)
					{
						NextFrame = S[f];
						break;
					}
					if (S[f].Time == Time)
					{
						if (S[f].Play)
						{
							Current = S[f];
							if (f == S.Count - 1 && MyTimeline.Loop)
							{
								NextFrame = S[0];
								break;
							}
						}
						else
						{
							return null;
						}
					}
					else if (S[f].Time > Time)
					{
						return null;
					}
				}
			}
			else
			{
				// The reverse scan runs from the last key down and stops at the first key earlier
				// than Time.
				for (int f = S.Count - 1; f >= 0; f--)
				{
					if (Current != null)
					{
						NextFrame = S[f];
						break;
					}
					if (S[f].Time == Time)
					{
						if (S[f].Play)
						{
							Current = S[f];
							if (f == 0 && MyTimeline.Loop)
							{
								NextFrame = S[S.Count - 1];
								break;
							}
						}
						else
						{
							return null;
						}
					}
					else if (S[f].Time < Time)
					{
						return null;
					}
				}
			}
			return Current;
		}
	}
}
