/*
 * Exports a range of a movie's frames as a video file and returns whether it succeeded. ToAV first
 * steps through every scene only to count the output frames. It then steps through again, saving
 * each frame in range as a numbered PNG and calling Animate to queue the sounds that start on that
 * frame into an AWriter. Finally it saves the queued audio as a WAV and passes the folder to
 * FFMPEG.CreateVideo. Animate and AddTimelineSounds share two static fields that remember the last
 * whole timeline frame already handled, so each sound keyframe is queued once even though the
 * output steps through the timeline in fractional frames.
 */
using QuataRex.Animation;
using QuataRex.Controls;
using QuataRex.Utilities;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;
using System;
using System.Collections.Generic;
using System.IO;

namespace JalveVel.Exporters {
	class AVExporter {
		/// <summary>
		/// Integer scene frame whose sound keyframes Animate has already queued. It is reset to -1
		/// for each scene so that frame 0 is handled.
		/// </summary>
		private static int LastSoundFrame = -1;
		/// <summary>
		/// Last whole frame already handled for each nested timeline sprite, read and updated by
		/// AddTimelineSounds. ToAV clears it before each export.
		/// </summary>
		private static Dictionary<Sprite, int> LastTimelineTimes = new Dictionary<Sprite, int>();

		/// <summary>
		/// Checks the inputs, then renders frames StartFrame..EndFrame, counted in output frames
		/// across all scenes. On success NewTestPage holds the path of the written video. Debug is
		/// not read.
		/// </summary>
		public static bool ToAV(HCForm NewParent, Movie MyMovie, string Name, string Folder, int FrameRate, int BitRate, string Format, int StartFrame, int EndFrame, ref string NewTestPage, bool Debug) {
			if (StartFrame > EndFrame) {
				MessageForm.Show(NewParent, Lang.Get("FrameOrderWarning"), Lang.Get("Export"), Icons.Warning, MessageBoxButtons.OK);
				return false;
			}
			// The loops advance by AudioFrameRate * Speed each step, so a speed of zero or less
			// would never reach the scene's LastTime.
			if (MyMovie.Speed <= 0.0) {
				MessageForm.Show(NewParent, Lang.Get("PositiveSpeedWarning"), Lang.Get("Export"), Icons.Warning, MessageBoxButtons.OK);
				return false;
			}
			if (String.IsNullOrEmpty(Format)) {
				MessageForm.Show(NewParent, Lang.Get("NoFormatWarning"), Lang.Get("Export"), Icons.Warning, MessageBoxButtons.OK);
				return false;
			}
			// Adds a trailing separator so that Dir + Name below forms a path inside the folder.
			if (!Folder.EndsWith("" + Path.DirectorySeparatorChar)) {
				Folder += Path.DirectorySeparatorChar;
			}
			string Dir = Folder;
			try {
				if (!Directory.Exists(Dir)) {
					Directory.CreateDirectory(Dir);
				}
			} catch (Exception ee) {
				MessageForm.Show(NewParent, Lang.Get("ErrorOutputFolder") + "\r\n\r\n" + Folder + "\r\n\r\n" + ee.Message, Lang.Get("Export"), Icons.Warning, MessageBoxButtons.OK);
				return false;
			}
			Scene PreviousScene = MyMovie.CurrentScene;
			try {
				// Frame images and Audio.wav are gathered here, and this folder is what
				// CreateVideo is given.
				string TempDir = SystemInformation.TempFolder + "VideoExport" + Path.DirectorySeparatorChar;
				if (!Directory.Exists(TempDir)) {
					Directory.CreateDirectory(TempDir);
				}
				HCGraphics g = null;
				int scale = 100;
				int NewWidth = (int)Math.Ceiling(scale / 100f * MyMovie.Width);
				int NewHeight = (int)Math.Ceiling(scale / 100f * MyMovie.Height);
				// Rounds the width down to a multiple of 4 and the height down to a multiple of 2,
				// for example 642x481 becomes 640x480.
				NewWidth = 4 * (NewWidth / 4);
				NewHeight = 2 * (NewHeight / 2);
				// Timeline frames advanced per output frame, with the timeline counted at 12
				// frames per second. For example, at 24 fps each output frame moves 0.5 timeline
				// frames at speed 1.
				double AudioFrameRate = 12.0 / FrameRate;
				double MaxFrames = 0;
				double CurrentFrame = 0;
				Scene MyScene;
				// Counting pass only. It uses the same stepping and range test as the render loop
				// below, so the writer's frame count and the progress total match the number of
				// images produced.
				for (int i = 0; i < MyMovie.SceneCount; i++) {
					MyScene = MyMovie[i];
					double SceneLastTime = 0;
					while (SceneLastTime <= MyScene.LastTime) {
						if ((CurrentFrame >= StartFrame) && (CurrentFrame <= EndFrame)) {
							MaxFrames++;
						}
						CurrentFrame += AudioFrameRate * MyMovie.Speed;
						SceneLastTime += AudioFrameRate * MyMovie.Speed;
					}
				}
				// Keeps at least one frame when the range selects nothing.
				if (MaxFrames < 1) {
					MaxFrames = 1;
				}
				if (NewParent != null) {
					NewParent.DialogExportTotal = (int)Math.Ceiling(MaxFrames);
				}
				// The audio is written at the lowest sample rate of any sound used, so that no
				// source needs resampling up.
				uint Rate = MinSoundRate(MyMovie);
				Console.WriteLine("Min Sound Rate = " + Rate);
				AWriter MyWriter = new AWriter((int)Math.Ceiling(MaxFrames), FrameRate, Rate);
				int Counter = 0;
				if (!MyWriter.Error) {
					AnimatedObjectDetails MyDetails = new AnimatedObjectDetails(MyMovie);
					CurrentFrame = 0;
					double SceneFrame = 0;
					LastSoundFrame = -1;
					LastTimelineTimes.Clear();
					for (int i = 0; i < MyMovie.SceneCount; i++) {
						MyScene = MyMovie[i];
						SceneFrame = 0;
						// Each scene's keyframes are numbered from 0, so the sound cursor restarts
						// for every scene.
						LastSoundFrame = -1;
						// Makes this scene current, because Animate reads sprites from
						// MyMovie.CurrentScene.
						MyMovie.MoveToScene(MyScene);
						double SceneLastTime = 0;
						while (SceneLastTime <= MyScene.LastTime) {
							if ((CurrentFrame >= StartFrame) && (CurrentFrame <= EndFrame)) {
								HCImage NewImage = new HCImage(NewWidth, NewHeight);
								g = HCGraphics.FromImage(NewImage);
								g.VerySmooth();
								MyMovie.Render(g, new HCRectangle(0, 0, NewWidth, NewHeight), SceneLastTime, null, false, false, false, true, null);
								MyDetails.Update(AudioFrameRate * MyMovie.Speed, MyMovie.Speed);
								// Counter * AudioFrameRate * Speed, once Animate divides it by
								// Speed and 12, is the output time in seconds. For example,
								// Counter 48 at 24 fps gives 48 * 0.5 / 12 = 2 s.
								Animate(MyWriter, MyMovie, Counter * AudioFrameRate * MyMovie.Speed, SceneFrame, AudioFrameRate, MyMovie.Speed);
								g.Dispose();
								Counter++;
								// Counter is incremented before the save, so the files are
								// numbered 00000001.png, 00000002.png and so on with no gaps.
								NewImage.Save(TempDir + string.Format("{0:00000000}", Counter) + ".png");
								NewImage.Dispose();
								if (NewParent != null) {
									NewParent.DialogExportProgress++;
								}
							}
							CurrentFrame += AudioFrameRate * MyMovie.Speed;
							SceneFrame += AudioFrameRate * MyMovie.Speed;
							SceneLastTime += AudioFrameRate * MyMovie.Speed;
						}
					}
					MyDetails.Reset();
					MyWriter.Save(TempDir + "Audio.wav");
					string FFmpegExt = FFMPEG.GetExt(Format);
					NewTestPage = Dir + Name + "." + FFmpegExt;
					string OutputError = null;
					// On failure, the text returned in OutputError is shown to the user and the
					// original scene is restored.
					if (!FFMPEG.CreateVideo(TempDir, NewWidth, NewHeight, BitRate, FrameRate, NewTestPage, ref OutputError, null)) {
						MessageForm.Show(NewParent, Lang.Get("ErrorAVCodec") + "\r\n\r\n" + OutputError, Lang.Get("Export"), Icons.Warning, MessageBoxButtons.OK);
						NewTestPage = null;
						MyMovie.MoveToScene(PreviousScene);
						return false;
					}
				} else {
					MyMovie.MoveToScene(PreviousScene);
					return false;
				}
			} catch (Exception ee) {
				Console.WriteLine(ee.StackTrace);
				MessageForm.Show(NewParent, Lang.Get("ErrorSaveAVI") + "\r\n\r\n" + Dir + Name + ".avi" + "\r\n\r\n" + ee.Message, Lang.Get("Export"), Icons.Warning, MessageBoxButtons.OK);
				return false;
			}
			MyMovie.MoveToScene(PreviousScene);
			return true;
		}

		/// <summary>
		/// Returns the lowest SamplesPerSec among the sound items placed in any scene, and recurses
		/// into nested timelines. It starts at 48000, so that is the result when there are no
		/// sounds or all of them are faster.
		/// </summary>
		private static uint MinSoundRate(QuataRex.Animation.ISceneHolder MyMovie) {
			uint MaxRate = 48000;
			Sprite Content;
			ILibraryItem Item;
			SoundItem MySound;
			Scene Scene;
			uint currentRate = 0;
			for (int i = 0; i < MyMovie.SceneCount; i++) {
				Scene = MyMovie[i];
				for (int Layers = Scene.LayerCount - 1; Layers >= 0; --Layers) {
					for (int s = Scene[Layers].Count - 1; s >= 0; --s) {
						Content = Scene[Layers][s];
						if (Content.Count > 0) {
							Item = MyMovie.Library[Content.ItemName];
							if (Item != null) {
								if (Item.Type == LibraryItemTypes.Sound) {
									MySound = Item as SoundItem;
									if (MySound != null) {
										currentRate = MySound.GetWaveFile().Format.SamplesPerSec;
										if (currentRate < MaxRate) {
											MaxRate = currentRate;
										}
									}
								} else if (Item.Type == LibraryItemTypes.Timeline) {
									currentRate = MinSoundRate((Item as Timeline).TimelineData);
									if (currentRate < MaxRate) {
										MaxRate = currentRate;
									}
								}
							} else {
								Console.WriteLine("item not found! " + Content.ItemName);
							}
						}
					}
				}
			}
			return MaxRate;
		}

		/// <summary>
		/// Queues the sounds of the current scene that start at this output frame. Time is
		/// converted to seconds as Frame / MovieSpeed / 12. Nested timeline sprites that are
		/// visible are passed on to AddTimelineSounds.
		/// </summary>
		private static void Animate(AWriter Writer, ISceneHolder MyMovie, double Frame, double SceneFrame, double Rate, double MovieSpeed) {
			Sprite MySprite;
			ILibraryItem Item;
			double Time = (((Frame / MovieSpeed) / 12.0));
			double Duration = 0;
			if (MyMovie.CurrentScene != null) {
				int SFrame = (int)(SceneFrame);
				bool NewFrame = false;
				// SFrame is the whole part of the fractional scene frame. Sound keyframes are only
				// examined when it changes, for example SceneFrame 0, 0.5, 1, 1.5 examines them at
				// 0 and 1.
				if (SFrame != LastSoundFrame) {
					NewFrame = true;
				}
				Frame ThisFrame = null;
				Frame NextFrame = null;
				for (int i = 0; i < MyMovie.CurrentScene.LayerCount; i++) {
					for (int j = 0; j < MyMovie.CurrentScene[i].Count; j++) {
						MySprite = MyMovie.CurrentScene[i][j];
						if ((MySprite.Count > 0) && (MySprite.CurrentFrame != null)) {
							Item = MyMovie.Library[MySprite.ItemName];
							if (NewFrame && (Item.Type == LibraryItemTypes.Sound)) {
								// Walks every whole frame since the last one handled, so no
								// keyframe is skipped when one output step crosses several
								// timeline frames.
								for (int f = LastSoundFrame + 1; f <= SFrame; f++) {
									ThisFrame = GetSoundFrames(MySprite, f, out NextFrame);
									if (ThisFrame != null) {
										SoundItem MySound = Item as SoundItem;
										if (NextFrame != null) {
											// The sound's length is the gap to the next keyframe
											// converted to seconds. For example, keyframes at 10
											// and 34 at speed 1 give 24 / 12 = 2 s.
											Duration = (((NextFrame.Time - ThisFrame.Time) / MovieSpeed)) / 12.0;
											Writer.AddSound(Time, Duration, ThisFrame.Loop, MySound.GetWaveFile());
										} else {
											Writer.AddSound(Time, MySound.GetWaveFile());
										}
									}
								}
							}
							if (MySprite.CurrentFrame.Visible && (Item.Type == LibraryItemTypes.Timeline)) {
								AddTimelineSounds(Writer, MyMovie, MySprite, Item as Timeline, Frame, SceneFrame, Time, Rate, MovieSpeed);
							}
						}
					}
				}
				if (SFrame != LastSoundFrame) {
					LastSoundFrame = SFrame;
				}
			}
		}

		/// <summary>
		/// Queues the sounds in a nested timeline's current scene. It steps one frame at a time
		/// from that sprite's last recorded frame toward its current frame, moving backward when
		/// the combined speed is negative. Deeper timelines are handled by recursion with the
		/// speeds multiplied together.
		/// </summary>
		private static void AddTimelineSounds(AWriter Writer, ISceneHolder MyMovie, Sprite TimelineSprite, Timeline MyTimeline, double Frame, double SceneFrame, double Time, double Rate, double MovieSpeed) {
			TimelineState TheState = MyTimeline.GetIdDetails(TimelineSprite);
			// Without a recorded frame, stepping starts just outside the timeline: from -1 going
			// forward and from 1 going backward, so the first step reaches frame 0.
			int PreviousFrame = -1;
			if (MyTimeline.Speed * MovieSpeed < 0) {
				PreviousFrame = 1;
			}
			if (LastTimelineTimes.ContainsKey(TimelineSprite)) {
				PreviousFrame = LastTimelineTimes[TimelineSprite];
			}
			int TFrame = (int)(TheState.Frame);
			bool NewFrame = false;
			if (TFrame != PreviousFrame) {
				NewFrame = true;
			}
			if (MyTimeline.TimelineData.CurrentScene != null) {
				ILibraryItem Item;
				Sprite TS;
				Frame ThisFrame = null;
				Frame NextFrame = null;
				// Limits the target to the scene's last frame so the stepping below can reach it.
				if (TFrame > MyTimeline.TimelineData.CurrentScene.LastTime) {
					TFrame = MyTimeline.TimelineData.CurrentScene.LastTime;
					NewFrame = (TFrame != PreviousFrame);
				}
				for (int i = 0; i < MyTimeline.TimelineData.CurrentScene.LayerCount; i++) {
					for (int j = 0; j < MyTimeline.TimelineData.CurrentScene[i].Count; j++) {
						TS = MyTimeline.TimelineData.CurrentScene[i][j];
						if ((TS.Count > 0) && (TS.CurrentFrame != null)) {
							Item = MyMovie.Library[TS.ItemName];
							if (NewFrame && (Item.Type == LibraryItemTypes.Sound)) {
								int ThisSoundFrame = PreviousFrame;
								do {
									if (MyTimeline.Speed * MovieSpeed > 0) {
										ThisSoundFrame++;
									} else {
										ThisSoundFrame--;
									}
									// A looping timeline wraps past its ends, so the steps
									// continue from the other end toward TFrame.
									if (MyTimeline.Loop) {
										if (MyTimeline.Speed * MovieSpeed > 0) {
											if (ThisSoundFrame > MyTimeline.TimelineData.CurrentScene.LastTime) {
												ThisSoundFrame = 0;
											}
										} else {
											if (ThisSoundFrame < 0) {
												ThisSoundFrame = MyTimeline.TimelineData.CurrentScene.LastTime;
											}
										}
									}
									NextFrame = null;
									ThisFrame = GetTimelineSoundFrames(TS, MyTimeline, ThisSoundFrame, MovieSpeed, out NextFrame);
									if (ThisFrame != null) {
										SoundItem MySound = Item as SoundItem;
										if (NextFrame != null) {
											double Diff = 0;
											if (MyTimeline.Speed * MovieSpeed > 0) {
												if (NextFrame.Time > ThisFrame.Time) {
													Diff = NextFrame.Time - ThisFrame.Time;
												} else {
													// The next keyframe lies past the loop point, so the
													// gap is taken around the wrap. For example,
													// LastTime 20, this keyframe at 18 and the next at 2
													// give 2 + 20 - 18 = 4.
													Diff = NextFrame.Time + MyTimeline.TimelineData.CurrentScene.LastTime - ThisFrame.Time;
												}
											} else {
												if (NextFrame.Time < ThisFrame.Time) {
													Diff = ThisFrame.Time - NextFrame.Time;
												} else {
													Diff = ThisFrame.Time - NextFrame.Time + MyTimeline.TimelineData.CurrentScene.LastTime;
												}
											}
											// The absolute value of the combined speed is used, so
											// reverse playback still gives a positive length.
											double Duration = (Diff / Math.Abs(MovieSpeed * MyTimeline.Speed)) / 12.0;
											Writer.AddSound(Time, Duration, ThisFrame.Loop, MySound.GetWaveFile());
										} else {
											Writer.AddSound(Time, MySound.GetWaveFile());
										}
									}
								} while (ThisSoundFrame != TFrame);
							}
							if (TS.CurrentFrame.Visible && (Item.Type == LibraryItemTypes.Timeline)) {
								AddTimelineSounds(Writer, MyMovie, TS, Item as Timeline, Frame, SceneFrame, Time, Rate, MovieSpeed * MyTimeline.Speed);
							}
						}
					}
				}
			}
			// The frame is recorded only when it changed, which keeps the starting point of the
			// next call's stepping.
			if (NewFrame) {
				if (LastTimelineTimes.ContainsKey(TimelineSprite)) {
					LastTimelineTimes[TimelineSprite] = TFrame;
				} else {
					LastTimelineTimes.Add(TimelineSprite, TFrame);
				}
			}
		}

		/// <summary>
		/// Returns the sprite's keyframe at exactly Time if it has Play set, and sets NextFrame to
		/// the keyframe after it. It returns null if that keyframe does not play or if no keyframe
		/// has that time. The scan stops at the first later time, so it treats keyframes as ordered
		/// by time.
		/// </summary>
		private static Frame GetSoundFrames(Sprite S, int Time, out Frame NextFrame) {
			Frame First = null;
			NextFrame = null;
			for (int l = 0; l < S.Count; l++) {
				if (First != null) {
					NextFrame = S[l];
					break;
				} else if (S[l].Time == Time) {
					if (S[l].Play) {
						First = S[l];
					} else {
						return null;
					}
				} else if (S[l].Time > Time) {
					return null;
				}
			}
			return First;
		}

		/// <summary>
		/// Direction-aware version of GetSoundFrames. For a negative combined speed it scans from
		/// the end and NextFrame is the keyframe before the match. On a looping timeline the
		/// keyframe at the far end is the next one after the last in that direction.
		/// </summary>
		private static Frame GetTimelineSoundFrames(Sprite S, Timeline MyTimeline, int Time, double MovieSpeed, out Frame NextFrame) {
			Frame First = null;
			NextFrame = null;
			if (MyTimeline.Speed * MovieSpeed > 0) {
				for (int l = 0; l < S.Count; l++) {
					if (First != null) {
						NextFrame = S[l];
						break;
					} else if (S[l].Time == Time) {
						if (S[l].Play) {
							First = S[l];
							if ((l == S.Count - 1) && (MyTimeline.Loop)) {
								NextFrame = S[0];
								break;
							}
						} else {
							return null;
						}
					} else if (S[l].Time > Time) {
						return null;
					}
				}
			} else {
				for (int l = S.Count - 1; l >= 0; l--) {
					if (First != null) {
						NextFrame = S[l];
						break;
					} else if (S[l].Time == Time) {
						if (S[l].Play) {
							First = S[l];
							if ((l == 0) && (MyTimeline.Loop)) {
								NextFrame = S[S.Count - 1];
								break;
							}
						} else {
							return null;
						}
					} else if (S[l].Time < Time) {
						return null;
					}
				}
			}
			return First;
		}
	}
}
