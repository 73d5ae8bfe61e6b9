/*
 * Generates the source of the runtime JavaScript Loop function for an exported movie, emitted as a
 * series of B+="..."; lines so that the output itself builds the function text in a string named
 * B. The emitted Loop works in this order: it steps time and speed, handles clip/loop ranges and
 * scene ends, runs a per-scene switch that shows, hides and interpolates each sprite for the
 * current time, fires frame scripts and sounds once per whole time unit, and finally re-schedules
 * itself with setTimeout. While walking sprites it collects reachable timeline items into a
 * dictionary, with FindLoopTimelines following nested timelines. That dictionary is handed to
 * LoopTimeline after the Loop function is closed.
 */
using System;
using System.Collections.Generic;

using QuataRex;
using QuataRex.Animation;
using QuataRex.CustomValues;
using SolbeRia;

namespace JalveVel.Exporters
{
	internal partial class HTMLExporter
	{
		//#LOOP
		private static string Loop(Movie MyMovie, bool HasScripts, HTMLExporterDetails HED)
		{
			HCStringBuilder B = new HCStringBuilder();
			// Keyed by library item name; filled while sprites are walked in the Show section and
			// consumed by LoopTimeline at the end, so it must be complete before that call.
			Dictionary<string, TimelineData> MyTimelines = new Dictionary<string, TimelineData>();

			// Each emitted line wraps JavaScript in B+="..."; followed by HED.ER and HED.E, so the
			// escaped \\\" sequences in these strings become plain quotes in the final script. The
			// function opened here stays open until the closing brace appended near the end.
			B.Append("B+=\"function " + GetFunctionName("Loop", HED) + "()" + "{" + HED.ER + "\";" + HED.E);

			// When error display is on, StackTrace names Loop during the tick and is set back to
			// Event before the function ends.
			if(HED.ShowErrors)
				B.Append("B+=\"" + GetVariableName("StackTrace", HED) + "=\\\"Loop\\\";" + HED.ER + "\";" + HED.E);

			// Only the scale axis in use is polled; a change in page size since the last tick
			// triggers OnResize before anything is drawn.
			if(MyMovie.Scale == MovieScale.Width)
				B.Append("B+=\"if(" + GetFunctionName("GetPageWidth", HED) + "()!=" + GetVariableName("PageWidth") + "){" + GetFunctionName("OnResize", HED) + "();}" + HED.ER + "\";" + HED.E);
			else if(MyMovie.Scale == MovieScale.Height)
				B.Append("B+=\"if(" + GetFunctionName("GetPageHeight", HED) + "()!=" + GetVariableName("PageHeight") + "){" + GetFunctionName("OnResize", HED) + "();}" + HED.ER + "\";" + HED.E);

			// ResizedLoop runs on every tick while Resized is set.
			B.Append("B+=\"if(" + GetVariableName("Resized") + "){" + GetFunctionName("ResizedLoop", HED) + "();}" + HED.ER + "\";" + HED.E);

			#region Time
			// TSpan is the wall-clock milliseconds since the previous tick, which includes the
			// previous timeout delay.
			B.Append("B+=\"var CTime=new Date();" + HED.ER + "\";" + HED.E);
			B.Append("B+=\"var TSpan=CTime.getTime()-" + GetVariableName("LTime") + ".getTime();" + HED.ER + "\";" + HED.E);
			B.Append("B+=\"" + GetVariableName("LTime") + "=CTime;" + HED.ER + "\";" + HED.E);

			// SpanGap is the next setTimeout delay. With a fixed rate it is Rate minus the time
			// spent outside the last delay, clamped to 1..Rate: for Rate 40, LastSpanGap 40 and
			// TSpan 45 it gives 40-45+40 = 35. Rate 1 asks for the shortest delay and Rate -1
			// reads the rate from the FrameRate variable at run time.
			if(HED.Rate == 1)
			{
				B.Append("B+=\"var SpanGap=1;" + HED.ER + "\";" + HED.E);
			}
			else if(HED.Rate == -1)
				B.Append("B+=\"var SpanGap=Math.min(" + GetVariableName("FrameRate") + ",Math.max(1," + GetVariableName("FrameRate") + "-TSpan+" + GetVariableName("LastSpanGap") + "));" + HED.ER + "\";" + HED.E);
			else
				B.Append("B+=\"var SpanGap=Math.min(" + HED.Rate + ",Math.max(1," + HED.Rate + "-TSpan+" + GetVariableName("LastSpanGap") + "));" + HED.ER + "\";" + HED.E);

			// Stored so the next tick can add it back when its own TSpan is measured.
			B.Append("B+=\"" + GetVariableName("LastSpanGap") + "=SpanGap;" + HED.ER + "\";" + HED.E);

			// Span converts elapsed time to movie time units at 12 per second and is clamped to
			// [-1,1]: a 50 ms tick gives 0.6, while a 200 ms stall gives 2.4, cut to 1, so a long
			// pause moves at most one unit.
			B.Append("B+=\"var Span=(TSpan/1000)*12;" + HED.ER + "\";" + HED.E);
			B.Append("B+=\"if(Span>1){Span=1;};if(Span<-1){Span=-1;};" + HED.ER + "\";" + HED.E);
			#endregion

			#region Movement
			// Time moves only while Playing; a negative Speed runs it backwards.
			B.Append("B+=\"if(" + GetVariableName("Playing") + "){" + GetVariableName("Time") + "+=Span*" + GetVariableName("Speed") + ";}" + HED.ER + "\";" + HED.E);
			#endregion

			#region Scripts
			// InClip stops playback exactly at EndTime, while InLoop jumps back to StartTime; both
			// compare in the direction of Speed, so reverse play ends when Time falls to EndTime.
			if(HasScripts)
			{
				B.Append("B+=\"if(" + GetVariableName("InClip") + "&&((" + GetVariableName("Speed") + ">0&&" + GetVariableName("Time") + ">=" + GetVariableName("EndTime") + ")||(" + GetVariableName("Speed") + "<0&&" + GetVariableName("Time") + "<=" + GetVariableName("EndTime") + "))){" + GetVariableName("Time") + "=" + GetVariableName("EndTime") + ";" + GetVariableName("Playing") + "=false;}" + HED.ER + "\";" + HED.E);
				B.Append("B+=\"if(" + GetVariableName("InLoop") + "&&((" + GetVariableName("Speed") + ">0&&" + GetVariableName("Time") + ">=" + GetVariableName("EndTime") + ")||(" + GetVariableName("Speed") + "<0&&" + GetVariableName("Time") + "<=" + GetVariableName("EndTime") + "))){" + GetVariableName("Time") + "=" + GetVariableName("StartTime") + ";}" + HED.ER + "\";" + HED.E);
			}
			#endregion

			#region Loop/Stop
			// Plus stays null without scripts, and concatenating null adds nothing, so the
			// scene-end tests then have no extra terms. With scripts, scene ends are ignored while
			// paused or while a clip or loop range is active.
			string Plus = null;
			if(HasScripts)
				Plus = "&&" + GetVariableName("Playing") + "&&!" + GetVariableName("InClip") + "&&!" + GetVariableName("InLoop") + "";

			// In loop mode, running past either end of a multi-scene movie moves to the next scene
			// at Time 0 and calls Loop again at once so the new scene is drawn this tick; the
			// return keeps the outer call from continuing and scheduling a second timer. A single
			// scene simply wraps Time to 0.
			if(MyMovie.Loop)
			{
				if(MyMovie.SceneCount > 1)
					B.Append("B+=\"if(((" + GetVariableName("Speed") + ">0&&" + GetVariableName("Time") + ">" + GetVariableName("CurrentSceneLength") + ")||(" + GetVariableName("Speed") + "<0&&" + GetVariableName("Time") + "<0))" + Plus + "){" + GetFunctionName("NextScene", HED) + "();" + GetVariableName("Time") + "=0;" + GetFunctionName("Loop", HED) + "();return;}" + HED.ER + "\";" + HED.E);
				else
					B.Append("B+=\"if(((" + GetVariableName("Speed") + ">0&&" + GetVariableName("Time") + ">" + GetVariableName("CurrentSceneLength") + ")||(" + GetVariableName("Speed") + "<0&&" + GetVariableName("Time") + "<0))" + Plus + "){" + GetVariableName("Time") + "=0;}" + HED.ER + "\";" + HED.E);
			}
			else if(!MyMovie.Loop)
			{
				// The forward-end block is opened here and closed by the brace count chosen below:
				// two braces when the scene else-branch was opened, one otherwise.
				B.Append("B+=\"if(" + GetVariableName("Speed") + ">0&&" + GetVariableName("Time") + ">" + GetVariableName("CurrentSceneLength") + Plus + "){" + HED.ER + "\";" + HED.E);

				// Scene < Scenes-1 advances to the following scene; only the last scene falls
				// through to stopping.
				if(MyMovie.SceneCount > 1)
					B.Append("B+=\"if(" + GetVariableName("Scene") + "<" + GetVariableName("Scenes") + "-1){" + GetFunctionName("NextScene", HED) + "();" + GetVariableName("Time") + "=0;" + GetFunctionName("Loop", HED) + "();return;}else{" + HED.ER + "\";" + HED.E);

				// Clearing Playing before calling Movie_OnEnd means the end handler runs once,
				// since later ticks fail the Playing test.
				if(!string.IsNullOrEmpty((string)MyMovie.OnEnd))
					B.Append("B+=\"if(" + GetVariableName("Playing") + "){" + GetVariableName("Playing") + "=false;" + GetFunctionName("Movie_OnEnd", HED) + "();}" + HED.ER + "\";" + HED.E);
				else
					B.Append("B+=\"if(" + GetVariableName("Playing") + "){" + GetVariableName("Playing") + "=false;}" + HED.ER + "\";" + HED.E);

				if(MyMovie.SceneCount > 1)
					B.Append("B+=\"}}" + HED.ER + "\";" + HED.E);
				else
					B.Append("B+=\"}" + HED.ER + "\";" + HED.E);

				// Running backwards past 0 steps to the previous scene and starts at its end, with
				// CurrentSceneLength read after PreviousScene has run; on the first scene playback
				// stops with Time reset to 0.
				B.Append("B+=\"if(" + GetVariableName("Speed") + "<0&&" + GetVariableName("Time") + "<0" + Plus + "){" + HED.ER + "\";" + HED.E);

				if(MyMovie.SceneCount > 1)
					B.Append("B+=\"if(" + GetVariableName("Scene") + ">0){" + GetFunctionName("PreviousScene", HED) + "();" + GetVariableName("Time") + "=" + GetVariableName("CurrentSceneLength") + ";" + GetFunctionName("Loop", HED) + "();return;}else{" + HED.ER + "\";" + HED.E);

				B.Append("B+=\"if(" + GetVariableName("Playing") + "){" + GetVariableName("Playing") + "=false;" + GetVariableName("Time") + "=0;}" + HED.ER + "\";" + HED.E);

				if(MyMovie.SceneCount > 1)
					B.Append("B+=\"}}" + HED.ER + "\";" + HED.E);
				else
					B.Append("B+=\"}" + HED.ER + "\";" + HED.E);
			}
			#endregion

			#region Count Frames Code
			// CountTime totals Span so the debug line near the end can compare it with the tick
			// count.
			if(CountFrames)
			{
				B.Append("B+=\"CountTime+=Span;" + HED.ER + "\";" + HED.E);
			}
			#endregion

			#region Show
			// Pos, NX, NY and NA are scratch values shared by every sprite drawn in this tick.
			B.Append("B+=\"var Pos=0,NX,NY,NA;" + HED.ER + "\";" + HED.E);

			if(HasStates)
				B.Append("B+=\"" + GetFunctionName("UpdateStates", HED) + "(Span," + GetVariableName("Speed") + ",\\\"\\\",0,0,1,1,0);" + HED.ER + "\";" + HED.E);

			Sprite S;
			ILibraryItem I;
			Frame F1, F2;
			// ZX and ZY scale zoom factors to percentages, so a ZoomX of 1.5 is passed as 150; ZY
			// becomes 0 for empty fields below.
			int ZX = 100, ZY = 100;

				// One case per scene, so each tick touches only the current scene's sprites;
				// layers and sprites are walked from the last index down and the generated calls
				// keep that order.
				B.Append("B+=\"switch(" + GetVariableName("Scene") + "){" + HED.ER + "\";" + HED.E);

				Scene MyScene;
				string SpriteName = null;

				for(int B4 = 0; B4 < MyMovie.SceneCount; B4++)
				{
					MyScene = MyMovie[B4];

					B.Append("B+=\"case " + B4 + ":" + HED.ER + "\";" + HED.E);

					for(int C = MyScene.LayerCount - 1; C >= 0; C--)
					{
						if(MyScene[C].HasVisibleSprites())
						{
							for(int S2 = MyScene[C].Count - 1; S2 >= 0; S2--)
							{
								S = MyScene[C][S2];

								// Sprites with no frames, no item name or an item missing from the
								// library produce no code.
								if(S.Count > 0 && !string.IsNullOrEmpty(S.ItemName) && MyMovie.Library.Contains(S.ItemName))
								{
									// SpriteName encodes scene, layer and sprite index (scene 0,
									// layer 2, sprite 1 gives C0L2S1) and is the identifier passed
									// to the show and hide calls.
									SpriteName = "C" + B4 + "L" + C + "S" + S2;
									I = MyMovie.Library[S.ItemName];

									// A sprite driven by a state frame and script id gets no
									// per-frame code here; its timeline item is still registered
									// in MyTimelines.
									if(!S.UseTimeline && S.StateFrame != null && !string.IsNullOrEmpty(S.ScriptId))
									{
										// The ContainsKey check adds each timeline once, and
										// FindLoopTimelines then pulls in timelines nested inside
										// it.
										if(I.Type == LibraryItemTypes.Timeline && !MyTimelines.ContainsKey(S.ItemName) && ((Timeline)I).TimelineData.SceneCount > 0)
										{
											MyTimelines.Add(S.ItemName, ((Timeline)I).TimelineData);
											FindLoopTimelines(MyMovie, ((Timeline)I).TimelineData, MyTimelines);
										}
									}
									else
									{
										if(I.Type == LibraryItemTypes.Timeline && !MyTimelines.ContainsKey(S.ItemName) && ((Timeline)I).TimelineData.SceneCount > 0)
										{
											MyTimelines.Add(S.ItemName, ((Timeline)I).TimelineData);
											FindLoopTimelines(MyMovie, ((Timeline)I).TimelineData, MyTimelines);
										}

										//Sound
										if(I.Type != LibraryItemTypes.Sound && I.Type != LibraryItemTypes.SoundLoop && I.Type != LibraryItemTypes.LinkedSound)
										{
											//Empty Field
											if(I.Type == LibraryItemTypes.EmptyField)
												ZY = 0;
											else
												ZY = 100;

											// Before the first keyframe time the sprite is hidden.
											if(S[0].Time > 0)
											{
												if(I.Type == LibraryItemTypes.Timeline)
													B.Append("B+=\"if(" + GetVariableName("Time") + "<" + S[0].Time + "){" + GetFunctionName("HideTimeline" + S.ItemName, HED) + "(\\\"" + SpriteName + "\\\");}" + HED.ER + "\";" + HED.E);
												else
													B.Append("B+=\"if(" + GetVariableName("Time") + "<" + S[0].Time + "){" + GetFunctionName("HideSprite", HED) + "(" + (int)GetShowHideType(MyMovie, I) + "," + SpriteName + ");}" + HED.ER + "\";" + HED.E);
											}

											// Each keyframe F1 with its successor F2 covers
											// [F1.Time, F2.Time); a first keyframe at time 0 needs
											// only the upper bound, and the last one is
											// open-ended, becoming if(true) when it is also at
											// time 0. Each interval becomes one emitted line,
											// closed by the brace appended after the body.
											for(int F = 0; F < S.Count; F++)
											{
												F1 = S[F];
												if(F < S.Count - 1)
													F2 = S[F + 1];
												else
													F2 = null;

												if(F2 != null)
												{
													if(F1.Time == 0)
														B.Append("B+=\"if(" + GetVariableName("Time") + "<" + F2.Time + "){");
													else
														B.Append("B+=\"if(" + GetVariableName("Time") + ">=" + F1.Time + "&&" + GetVariableName("Time") + "<" + F2.Time + "){");

													// Pos is the 0..1 progress through the interval:
													// with F1.Time 10, F2.Time 30 and Time 15 it is 5/20
													// = 0.25. Full easing strength replaces Pos with the
													// easing function, while a partial strength blends
													// the two, so 40 gives 0.6*Pos+0.4*Ease(Pos).
													if(F1.Transition && (HasMoved(F1, F2)))
													{
														//Create Ratio	
														B.Append("Pos=(" + GetVariableName("Time") + "-" + F1.Time + ")/" + (F2.Time - F1.Time) + ";");
														if(F1.EasingType != EasingTypes.Linear && F1.EasingStrength == 100)
															B.Append("Pos=" + GetFunctionName(F1.EasingType.ToString(), HED) + "(Pos);");
														else if(F1.EasingType != EasingTypes.Linear && F1.EasingStrength > 0)
															B.Append("Pos=(" + (1f - (.01 * F1.EasingStrength)) + "*Pos)+(" + (.01 * F1.EasingStrength) + "*" + GetFunctionName(F1.EasingType.ToString(), HED) + "(Pos));");
													}
												}
												else if(F1.Time == 0)
													B.Append("B+=\"if(true){");
												else
													B.Append("B+=\"if(" + GetVariableName("Time") + ">=" + F1.Time + "){");

												if(F1.Visible)
												{
													//Create X Y
													if(F2 != null && (F1.Transition))
													{
														bool CreatedXY = false;

														// A curved move places the sprite on an arc from
														// CurveDetails: NA sweeps from StartAngle by Pos
														// times SweepAngle, scaled by the Rad variable, and
														// NX/NY lie at Radius from Center. If the points
														// coincide or the curve is off, the straight-line
														// interpolation below is used instead.
														if(F1.Curve != 0 && F2 != null && F1.UseTimeline)
														{
															if(F1.X != F2.X || F1.Y != F2.Y)
															{
																CurveDetails MC = CurveDetails.GetCurve(F1.X, F1.Y, F2.X, F2.Y, F1.Curve);
																B.Append("NA=(" + ToDoubleString(MC.StartAngle) + "+(Pos*" + ToDoubleString(MC.SweepAngle) + "))*" + GetVariableName("Rad") + ";");
																B.Append("NX=" + ToDoubleString(MC.Center.X) + "+(" + ToDoubleString(MC.Radius) + "*Math.cos(NA));");
																B.Append("NY=" + ToDoubleString(MC.Center.Y) + "+(" + ToDoubleString(MC.Radius) + "*Math.sin(NA));");
																CreatedXY = true;
															}
														}

														if(!CreatedXY)
														{
															// Unchanged axes are emitted as constants so the
															// script does no arithmetic for them.
															if(F1.X == F2.X)
																B.Append("NX=" + ToDoubleString(F1.X) + ";");
															else
																B.Append("NX=" + ToDoubleString(F1.X) + "+(Pos*" + ToDoubleString(F2.X - F1.X) + ");");

															if(F1.Y == F2.Y)
																B.Append("NY=" + ToDoubleString(F1.Y) + ";");
															else
																B.Append("NY=" + ToDoubleString(F1.Y) + "+(Pos*" + ToDoubleString(F2.Y - F1.Y) + ");");
														}
													}

													// Timeline items get their own generated
													// ShowTimeline function taking Span and Speed; other
													// items share ShowSprite with a numeric show/hide
													// type.
													if(I.Type == LibraryItemTypes.Timeline)
														B.Append(GetFunctionName("ShowTimeline" + S.ItemName, HED) + "(Span," + GetVariableName("Speed") + ",\\\"" + SpriteName + "\\\"");
													else
														B.Append(GetFunctionName("ShowSprite", HED) + "(" + (int)GetShowHideType(MyMovie, I) + "," + SpriteName);

													// Without a next keyframe or a transition, F1's
													// values are written as constants; otherwise each
													// argument is F1's value plus Pos times the
													// difference to F2.
													if(F2 == null || F1.Transition == false)
													{
														B.Append("," + ToDoubleString(F1.X) + "," + ToDoubleString(F1.Y));

														// Items that may not flip take absolute zoom, so a
														// negative zoom sizes the item without mirroring it.
														if(!I.AllowFlip)
															B.Append("," + ToDoubleString(Math.Abs(F1.ZoomX) * ZX) + "," + ToDoubleString(Math.Abs(F1.ZoomY) * ZY));
														else
															B.Append("," + ToDoubleString(F1.ZoomX * ZX) + "," + ToDoubleString(F1.ZoomY * ZY));

														B.Append("," + F1.Opacity);

														//Angle
														if(I.RotateDivision(MyMovie) == 360)
															B.Append(",0");
														else if(I.RotateDivision(MyMovie) == 090)
															B.Append("," + ToNinety(F1.Angle));
														else
															B.Append("," + ToDoubleString(F1.Angle));


														// Skew is never passed to timelines; the argument
														// list grows only when skew or pivot output is
														// enabled, and the interpolated branch below keeps
														// the same order.
														if(HasSkew && I.Type != LibraryItemTypes.Timeline)
														{
															B.Append("," + F1.SkewX);
															B.Append("," + F1.SkewY);
														}

														if(HasPivot)
														{
															B.Append("," + ToDoubleString(F1.CAngle));
															B.Append("," + ToDoubleString(F1.CRadius));
														}
													}
													else
													{
														//X Y
														B.Append(",NX,NY");

														//Zoom
														if(!I.AllowFlip)
														{
															// Zoom, opacity, skew and pivot each emit a constant
															// when both keyframes agree and an F1 + Pos*delta
															// expression otherwise.
															if(F1.ZoomX == F2.ZoomX)
																B.Append("," + ToDoubleString(Math.Abs(F1.ZoomX) * ZX));
															else
																B.Append("," + ToDoubleString(Math.Abs(F1.ZoomX) * ZX) + "+(Pos*" + ToDoubleString((Math.Abs(F2.ZoomX) * ZX) - (Math.Abs(F1.ZoomX) * ZX)) + ")");

															if(F1.ZoomY == F2.ZoomY)
																B.Append("," + ToDoubleString(Math.Abs(F1.ZoomY) * ZY));
															else
																B.Append("," + ToDoubleString(Math.Abs(F1.ZoomY) * ZY) + "+(Pos*" + ToDoubleString((Math.Abs(F2.ZoomY) * ZY) - (Math.Abs(F1.ZoomY) * ZY)) + ")");
														}
														else
														{
															if(F1.ZoomX == F2.ZoomX)
																B.Append("," + ToDoubleString(F1.ZoomX * ZX));
															else
																B.Append("," + ToDoubleString(F1.ZoomX * ZX) + "+(Pos*" + ToDoubleString((F2.ZoomX * ZX) - (F1.ZoomX * ZX)) + ")");

															if(F1.ZoomY == F2.ZoomY)
																B.Append("," + ToDoubleString(F1.ZoomY * ZY));
															else
																B.Append("," + ToDoubleString(F1.ZoomY * ZY) + "+(Pos*" + ToDoubleString((F2.ZoomY * ZY) - (F1.ZoomY * ZY)) + ")");
														}

														//Opacity
														if(F1.Opacity == F2.Opacity)
															B.Append("," + F1.Opacity);
														else
															B.Append("," + F1.Opacity + "+(Pos*" + ToDoubleString(F2.Opacity - F1.Opacity) + ")");

														//Rotation
														double F2A = F2.Angle;
														double F1A = F1.Angle;

														// CalculateRotate adjusts the angles by reference
														// and returns the turning direction used for extra
														// full rotations.
														bool RotatedDirection = CalculateRotate(F1.RotateDir, ref F1A, ref F2A);

														//Rotation
														if(I.Type == LibraryItemTypes.TextBox && ((TextBox)I).Scroll)
															B.Append(",0");
														else if(I.RotateDivision(MyMovie) == 360)
															B.Append(",0");
														else if(I.RotateDivision(MyMovie) == 0)
														{
															// Extra full turns add or subtract Rotations*360
															// depending on direction: from 0 to 90 with two
															// turns in the returned direction, the delta is
															// 90+720-0 = 810 degrees.
															if(F1.Rotations == 0)
															{
																if(F1.Angle == F2A)
																	B.Append("," + ToDoubleString(F1.Angle));
																else
																	B.Append("," + ToDoubleString(F1.Angle) + "+(Pos*" + ToDoubleString(F2A - F1.Angle) + ")");
															}
															else if(RotatedDirection)
																B.Append("," + ToDoubleString(F1.Angle) + "+(Pos*" + ToDoubleString(F2A + (F1.Rotations * 360) - F1.Angle) + ")");
															else
																B.Append("," + ToDoubleString(F1.Angle) + "+(Pos*" + ToDoubleString(F2A - (F1.Rotations * 360) - F1.Angle) + ")");
														}
														else
														{
															// Snapped rotation is interpolated freely and the
															// script's ToNinety snaps the result each tick,
															// while an unchanged angle is snapped once here.
															if(F1.Rotations == 0)
															{
																if(F1.Angle == F2A)
																	B.Append("," + ToNinety(F1.Angle));
																else
																	B.Append("," + GetFunctionName("ToNinety", HED) + "(" + F1.Angle + "+(Pos*" + ToDoubleString(F2A - F1.Angle) + "))");
															}
															else if(RotatedDirection)
																B.Append("," + GetFunctionName("ToNinety", HED) + "(" + F1.Angle + "+(Pos*" + ToDoubleString(F2A + (F1.Rotations * 360) - F1.Angle) + "))");
															else
																B.Append("," + GetFunctionName("ToNinety", HED) + "(" + F1.Angle + "+(Pos*" + ToDoubleString(F2A - (F1.Rotations * 360) - F1.Angle) + "))");
														}

														//Skew
														if(HasSkew && I.Type != LibraryItemTypes.Timeline)
														{
															if(F2.SkewX == F1.SkewX)
																B.Append("," + F1.SkewX);
															else
																B.Append("," + F1.SkewX + "+(Pos*" + (F2.SkewX - F1.SkewX) + ")");

															if(F2.SkewY == F1.SkewY)
																B.Append("," + F1.SkewY);
															else
																B.Append("," + F1.SkewY + "+(Pos*" + (F2.SkewY - F1.SkewY) + ")");
														}

														//Pivot
														if(HasPivot)
														{
															if(F2.CAngle == F1.CAngle)
																B.Append("," + ToDoubleString(F1.CAngle));
															else
																B.Append("," + ToDoubleString(F1.CAngle) + "+(Pos*" + ToDoubleString(F2.CAngle - F1.CAngle) + ")");

															if(F2.CRadius == F1.CRadius)
																B.Append("," + ToDoubleString(F1.CRadius));
															else
																B.Append("," + ToDoubleString(F1.CRadius) + "+(Pos*" + ToDoubleString(F2.CRadius - F1.CRadius) + ")");
														}
													}

													// Font and border arguments come last, then the call
													// is closed.
													B.Append(FontBorderParams(I, SpriteName));

													B.Append(");");

													//Container
													if(I.Type == LibraryItemTypes.InputText)
														B.Append(IsSpriteVisible(S, GetVariableName("Time"), GetFunctionName("IVUpdate" + S.ItemName, HED) + "(\\\"" + SpriteName + "\\\",Span," + GetVariableName("Speed") + ");"));
													else if(I.Type == LibraryItemTypes.List)
														B.Append(IsSpriteVisible(S, GetVariableName("Time"), GetFunctionName("SLUpdate" + S.ItemName, HED) + "(\\\"" + SpriteName + "\\\",Span," + GetVariableName("Speed") + ");"));
													else if(I.Type == LibraryItemTypes.Instance)
														B.Append(IsSpriteVisible(S, GetVariableName("Time"), GetFunctionName("ISUpdate" + S.ItemName, HED) + "(\\\"" + SpriteName + "\\\",Span," + GetVariableName("Speed") + ");"));
													else if(I.Type == LibraryItemTypes.Group)
														B.Append(IsSpriteVisible(S, GetVariableName("Time"), GetFunctionName("IGUpdate" + S.ItemName, HED) + "(\\\"" + SpriteName + "\\\",Span," + GetVariableName("Speed") + ");"));
												}
												else//Hide Current Sprite.
												{
													// An invisible keyframe hides the sprite for its
													// whole interval.
													if(I.Type == LibraryItemTypes.Timeline)
														B.Append(GetFunctionName("HideTimeline" + S.ItemName, HED) + "(\\\"" + SpriteName + "\\\");");
													else
														B.Append(GetFunctionName("HideSprite", HED) + "(" + (int)GetShowHideType(MyMovie, I) + "," + SpriteName + ");");
												}

												B.Append("}" + HED.ER + "\";" + HED.E);
											}
										}
									}
								}
							}
						}
					}

					// Each case ends in break, including scenes with no drawable sprites.
					B.Append("B+=\"break;" + HED.ER + "\";" + HED.E);
				}

				B.Append("B+=\"}" + HED.ER + "\";" + HED.E);
			#endregion

			#region Frame Scripts
			// IntTime is the whole part of Time. The block opened here runs only when IntTime or
			// the scene differs from the last tick, so frame scripts and sounds fire once per unit
			// rather than every tick; it is closed after the sound section.
			B.Append("B+=\"var IntTime=parseInt(" + GetVariableName("Time") + ");if(IntTime!=" + GetVariableName("LastIntTime") + "||" + GetVariableName("Scene") + "!=" + GetVariableName("LastIntScene") + "){" + GetVariableName("LastIntTime") + "=IntTime;" + GetVariableName("LastIntScene") + "=" + GetVariableName("Scene") + ";" + HED.ER + "\";" + HED.E);

			if(HasFrameScripts)
			{
				B.Append("B+=\"switch(" + GetVariableName("Scene") + "){" + HED.ER + "\";" + HED.E);

				ScriptFrame F;

				for(int B4 = 0; B4 < MyMovie.SceneCount; B4++)
				{
					MyScene = MyMovie[B4];
					// Scenes without scripts get no case, and empty scripts are skipped without
					// renumbering, so Frame__scene_index keeps the script's list index.
					if(MyScene.Scripts.Count > 0)
					{
						B.Append("B+=\"case " + B4 + ":" + HED.ER + "\";" + HED.E);

						for(int ScriptIndex = 0; ScriptIndex < MyScene.Scripts.Count; ScriptIndex++)
						{
							F = MyScene.Scripts[ScriptIndex];

							if(!string.IsNullOrEmpty(F.Script))
								B.Append("B+=\"if(IntTime==" + F.Time + "){" + GetFunctionName("Frame__" + B4 + "_" + ScriptIndex, HED) + "(null);}" + HED.ER + "\";" + HED.E);
						}

						B.Append("B+=\"break;" + HED.ER + "\";" + HED.E);
					}
				}

				B.Append("B+=\"}" + HED.ER + "\";" + HED.E);
			}
			#endregion

			#region Movie Timeline Sounds

			// Every scene gets a case here; only Sound and SoundLoop items are scanned, and each
			// keyframe either plays the sound, looping or not, or stops it at that whole time.
			if(HasMovieTimelineSounds)
			{
				B.Append("B+=\"switch(" + GetVariableName("Scene") + "){" + HED.ER + "\";" + HED.E);

				for(int B4 = 0; B4 < MyMovie.SceneCount; B4++)
				{
					MyScene = MyMovie[B4];

					B.Append("B+=\"case " + B4 + ":" + HED.ER + "\";" + HED.E);

					for(int C = MyScene.LayerCount - 1; C >= 0; C--)
					{
						for(int S2 = MyScene[C].Count - 1; S2 >= 0; S2--)
						{
							S = MyScene[C][S2];

							if(S.Count > 0)
							{
								I = MyMovie.Library[S.ItemName];
								// A null library result is skipped.
								if(I != null)
								{
									//Sound
									if(I.Type == LibraryItemTypes.Sound || I.Type == LibraryItemTypes.SoundLoop)
									{
										for(int F = 0; F < S.Count; F++)
										{
											F1 = S[F];

											if(F1.Play)
											{
												if(F1.Loop)
													B.Append("B+=\"if(IntTime==" + F1.Time + "){SoundPlay(\\\"" + S.ItemName + "\\\",true);}" + HED.ER + "\";" + HED.E);
												else
													B.Append("B+=\"if(IntTime==" + F1.Time + "){SoundPlay(\\\"" + S.ItemName + "\\\",false);}" + HED.ER + "\";" + HED.E);
											}
											else
												B.Append("B+=\"if(IntTime==" + F1.Time + "){SoundStop(\\\"" + S.ItemName + "\\\");}" + HED.ER + "\";" + HED.E);
										}
									}
								}
							}
						}
					}

					B.Append("B+=\"break;" + HED.ER + "\";" + HED.E);
				}

				B.Append("B+=\"}" + HED.ER + "\";" + HED.E);
			}

			#endregion

			// Closes the IntTime block opened before the frame scripts.
			B.Append("B+=\"}" + HED.ER + "\";" + HED.E);

			#region Movie OnUpdate
			// Movie_OnUpdate runs every tick with the time-unit step and the elapsed seconds, for
			// example 0.6 and 0.05 for a 50 ms tick.
			if(!string.IsNullOrEmpty((string)MyMovie.OnUpdate))
				B.Append("B+=\"" + GetFunctionName("Movie_OnUpdate", HED) + "(Span,TSpan*.001);" + HED.ER + "\";" + HED.E);
			#endregion

			#region Count Frames Debug

			// The debug output shows ticks, elapsed units and 12*CountFrames/CountTime, which is
			// ticks per second because CountTime counts 12 units a second: 24 ticks over 2 units
			// give 144. It stops updating once CountTime reaches 100.
			if(CountFrames)
			{
				//Add Counters
				B.Append("B+=\"CountFrames++;" + HED.ER + "\";" + HED.E);
				//Debug
				B.Append("B+=\"if(" + GetVariableName("Time") + "!=0&&CountTime<100){document.getElementById(\\\"Debug\\\").innerHTML=CountFrames+\\\" \\\"+CountTime.toFixed(2)+\\\" = \\\"+(12*CountFrames/CountTime).toFixed(4);}" + HED.ER + "\";" + HED.E);
			}
			#endregion

			// Re-scheduling uses the SpanGap computed at the start of the tick; the scene-change
			// paths above return before reaching it, leaving scheduling to the nested Loop call.
			B.Append("B+=\"" + GetVariableName("Timer") + "=window.setTimeout(\\\"" + GetFunctionName("Loop", HED) + "();\\\",SpanGap);" + HED.ER + "\";" + HED.E);

			if(HED.ShowErrors)
				B.Append("B+=\"" + GetVariableName("StackTrace", HED) + "=\\\"Event\\\";" + HED.ER + "\";" + HED.E);
			// Closes the Loop function; the state and timeline output is appended after it.
			B.Append("B+=\"}" + HED.ER + "\";" + HED.E);

			#region State Loop
			if(HasStates)
				B.Append(LoopStates(MyMovie, HED));
			#endregion

			#region Timeline Loop

			// LoopTimeline receives every timeline gathered in the Show section.
			B.Append(LoopTimeline(MyMovie, MyTimelines, HED));
			#endregion

			return B.ToString();
		}

		/// <summary>
		/// Adds each timeline item used in the current scene of Data, recursing into each new one.
		/// Because an item is added before recursing, the ContainsKey test keeps a timeline that
		/// contains itself, directly or through others, from being walked twice. Only CurrentScene
		/// is scanned, and nothing is added when it is null.
		/// </summary>
		private static void FindLoopTimelines(Movie MyMovie, TimelineData Data, Dictionary<string, TimelineData> MyTimelines)
		{
			if(Data.CurrentScene != null)
			{
				Sprite S;
				ILibraryItem I;

				for(int C = 0; C < Data.CurrentScene.LayerCount; C++)
				{
					for(int S2 = Data.CurrentScene[C].Count - 1; S2 >= 0; S2--)
					{
						S = Data.CurrentScene[C][S2];

						if(S.Count > 0 && !string.IsNullOrEmpty(S.ItemName) && MyMovie.Library.Contains(S.ItemName))
						{
							I = MyMovie.Library[S.ItemName];

							if(I.Type == LibraryItemTypes.Timeline && !MyTimelines.ContainsKey(S.ItemName) && ((Timeline)I).TimelineData.SceneCount > 0)
							{
								MyTimelines.Add(S.ItemName, ((Timeline)I).TimelineData);
								FindLoopTimelines(MyMovie, ((Timeline)I).TimelineData, MyTimelines);
							}
						}
					}
				}
			}
		}
	}
}
