/*
 * Walks every scene, layer and sprite of a scene holder and builds the script text for an HTML
 * export's style sheet. It emits one CSS rule for each distinct look of each library item it
 * finds. For each styled sprite it also appends an element id to the comma-separated ObjectList.
 * For timeline items it calls itself on the nested timeline data with a longer id prefix, so
 * nested ids and styles are produced in the same pass. Two HTMLExporterDetails dictionaries carry
 * state across all calls: StylesAdded stops an item name from being handled twice, and RepeatStyle
 * maps a new style key to an earlier key whose emitted rule already matches, so that class can be
 * reused. Each rule is written as a B+= statement wrapping ".class{...}" followed by HED.ER and
 * HED.E, and all rules are joined into the returned string.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using QuataRex.Animation;
using SolbeRia;

namespace JalveVel.Exporters {
	internal partial class HTMLExporter {
		/// <summary>
		/// ParentId is the id prefix for every element found at this level, and it is empty at the
		/// top level. ObjectList is passed by ref so that nested calls keep appending to the same
		/// list. A null start means no leading comma is written, because concatenating onto a null
		/// string yields just the appended text. HED must already hold the StylesAdded and
		/// RepeatStyle dictionaries, since both are read and filled on every call, including
		/// recursive ones. With zero scenes the method returns an empty string and leaves
		/// ObjectList unchanged.
		/// </summary>
		private static string GetStyles(ISceneHolder MyMovie, string ParentId, ref string ObjectList, HTMLExporterDetails HED) {
			HCStringBuilder styles = new HCStringBuilder();
			Sprite s;
			ILibraryItem li;
			// These local caches map a style key (item name plus a suffix such as Style, OverStyle
			// or FocusStyle) to the item whose rule was emitted under that key. Later items are
			// compared against them to find a rule they can reuse. They are created anew on each
			// call, so a nested timeline's call cannot match rules emitted by its parent, or the
			// reverse, even though StylesAdded and RepeatStyle span both.
			Dictionary<string, Text>			TextStyle = new Dictionary<string, Text>();
			Dictionary<string, TextBox>			TextBoxStyle = new Dictionary<string, TextBox>();
			Dictionary<string, InputText>		TextInputStyle = new Dictionary<string, InputText>();
			Dictionary<string, InputSelect>		ComboBoxStyle = new Dictionary<string, InputSelect>();
			Dictionary<string, Link>			LinkStyle = new Dictionary<string, Link>();
			Dictionary<string, Button>			ButtonStyle = new Dictionary<string, Button>();
			Dictionary<string, InputSlider>		TrackBarStyle = new Dictionary<string,InputSlider>();
			Dictionary<string, HotSpot>			AreaStyle = new Dictionary<string, HotSpot>();
			Dictionary<string, ImageViewer>		FSImageStyle = new Dictionary<string, ImageViewer>();
			Dictionary<string, ImageGrid>		ScrollStyle = new Dictionary<string, ImageGrid>();
			Dictionary<string, HTMLItem>		HTMLStyle = new Dictionary<string, HTMLItem>();
			Dictionary<string, BitmapItem>		ImageStyle = new Dictionary<string,BitmapItem>();
			Dictionary<string, Canvas>			CanvasStyle = new Dictionary<string, Canvas>();
			Dictionary<string, GIFItem>			GIFStyle = new Dictionary<string, GIFItem>();
			Dictionary<string, Line>			LineStyle =  new Dictionary<string, Line>();

			// Scenes are visited in index order, and that index t becomes the C part of every id
			// built below.
			for (int t = 0; t < MyMovie.SceneCount; t++) {
				Scene s1 = MyMovie[t];
				// When the holder names its scenes automatically, each scene gets the id "C" + t
				// without ParentId. For example, scenes 0 and 1 add "C0,C1". A nested timeline
				// whose holder is also set to Auto adds its own C ids in the same way.
				if (MyMovie.ChangeName == ISceneNames.Auto) {
					if (ObjectList != null) ObjectList += ",";
					ObjectList += "C" + t;
				}
				// Layers and sprites are walked from the highest index down. The first item with a
				// given look claims the shared style key, and every later match points back at it
				// through RepeatStyle, so this order decides which item name owns each reused
				// class.
				for (int u = s1.LayerCount - 1; u >= 0; u--) {
					for (int v = s1[u].Count - 1; v >= 0; v--) {
						s = s1[u][v];
						// A sprite is skipped entirely, with no id and no style, when its Count is
						// zero, its item name is empty, or the holder's library has no item of
						// that name.
						if (s.Count > 0 && !string.IsNullOrEmpty(s.ItemName) && MyMovie.Library.Contains(s.ItemName)) {
							li = MyMovie.Library[s.ItemName];
							// Timeline, Sound and SpriteComponent items get no element id of their
							// own. Every other library type gets one, even types with no style
							// branch below.
							if (li.Type != LibraryItemTypes.Timeline &&
								li.Type != LibraryItemTypes.Sound &&
								li.Type != LibraryItemTypes.SpriteComponent) {
								if (ObjectList != null)
									ObjectList += ",";
								// The id joins the prefix with the scene, layer and sprite
								// indexes. With an empty ParentId, t=0, u=1 and v=2 it is
								// "C0L1S2". A sprite inside that timeline at scene 0, layer 0,
								// sprite 0 becomes "C0L1S2C0L0S0".
								ObjectList += ParentId + "C" + t + "L" + u + "S" + v;
							}
							if (li.Type == LibraryItemTypes.Timeline) {
								// Recursion extends ParentId with this sprite's position and
								// shares ObjectList and HED. The nested rules are placed in the
								// output at this point, between the rules of the sprites around
								// it.
								styles.Append(GetStyles(((Timeline)li).TimelineData, ParentId + "C" + t + "L" + u + "S" + v, ref ObjectList, HED));
							} else if (li.Type == LibraryItemTypes.Text) {
								Text full = (Text)li;
								// Text rendered as an image gets no rule, and in that case its
								// name is not recorded in StylesAdded either.
								if (!full.ConvertToImage && !HED.StylesAdded.ContainsKey(s.ItemName)) {
									// The name is recorded before matching, so every later sprite
									// using the same item is skipped at once, whether its rule was
									// new or reused.
									HED.StylesAdded.Add(s.ItemName, true);
									Dictionary<string, Text>.Enumerator ienm = TextStyle.GetEnumerator();
									bool found = false;
									while (ienm.MoveNext()) {
										// The first cached text whose MatchesStyle accepts this
										// item wins, and the search stops there. Dictionary.Add on
										// RepeatStyle would throw if the key were already present;
										// the StylesAdded guard keeps each item name, and so each
										// ItemName + "Style" key, to a single pass.
										if (ienm.Current.Value.MatchesStyle(full)) {
											HED.RepeatStyle.Add(s.ItemName + "Style", ienm.Current.Key);
											found = true;
											break;
										}
									}
									if (!found) {
										TextStyle.Add(s.ItemName + "Style", full);
										// The class name comes from GetVariableName applied to
										// ItemName + "Style". Later code must derive the same name
										// to use this rule, or to look up a reused key in
										// RepeatStyle.
										styles.Append("B+=\"." + GetVariableName(s.ItemName + "Style") + "{");
										styles.Append(full.Font.ToCSS());
										// With Adjust scaling, an explicit pixel font-size is
										// written after the font CSS. If the font CSS also sets a
										// size, this later declaration takes precedence in the
										// browser.
										if (full.TextScale == TextScaleTypes.Adjust) {
											styles.Append("font-size:" + ToDoubleString((full.Font.FontSize * 1)) + "px;");
										}
										styles.Append("color:" + Tools.FromColor(full.Color) + ";");
										styles.Append("}" + HED.ER + "\";" + HED.E);
									}
								}
							} else if (li.Type == LibraryItemTypes.TextBox) {
								TextBox full = (TextBox)li;
								if (!HED.StylesAdded.ContainsKey(s.ItemName)) {
									HED.StylesAdded.Add(s.ItemName, true);
									Dictionary<string, TextBox>.Enumerator ienm = TextBoxStyle.GetEnumerator();
									bool found = false;
									while (ienm.MoveNext()) {
										if (ienm.Current.Value.MatchesStyle(full)) {
											HED.RepeatStyle.Add(s.ItemName + "Style", ienm.Current.Key);
											found = true;
											break;
										}
									}
									if (!found) {
										TextBoxStyle.Add(s.ItemName + "Style", full);
										styles.Append("B+=\"." + GetVariableName(s.ItemName + "Style") + "{");
										styles.Append(full.Font.ToCSS());
										styles.Append("color:" + Tools.FromColor(full.Color) + ";");
										// A scrolling text box is made a relatively positioned
										// block that fills its parent and scrolls its overflow.
										if (full.Scroll) {
											styles.Append("display:block;position:relative;overflow:auto;width:100%;height:100%;");
										}
										if (full.TextScale == TextScaleTypes.Adjust) {
											styles.Append("font-size:" + ToDoubleString((full.Font.FontSize * 1)) + "px;");
										}
										styles.Append("}" + HED.ER + "\";" + HED.E);
									}
								}
							} else if (li.Type == LibraryItemTypes.TextField || li.Type == LibraryItemTypes.Password || li.Type == LibraryItemTypes.TextArea) {
								// Text fields, password fields and text areas all share the
								// InputText branch, the same cache and the same rules.
								InputText full = (InputText)li;
								if (!HED.StylesAdded.ContainsKey(s.ItemName)) {
									HED.StylesAdded.Add(s.ItemName, true);

									Dictionary<string, InputText>.Enumerator ienm = TextInputStyle.GetEnumerator();
									bool foundNorm = false;
									bool foundOver = false;
									bool foundFocus = false;

									// One pass looks for three kinds of match at once. Each flag
									// stops further checks of its own kind, but there is no break,
									// so the loop always runs through every cached entry.
									while (ienm.MoveNext()) {
										if (!foundNorm) {
											if (ienm.Current.Value.MatchesStyle(full)) {
												HED.RepeatStyle.Add(s.ItemName + "Style", ienm.Current.Key);
												foundNorm = true;
											}
										}
										if (!foundOver) {
											if (ienm.Current.Value.UseMouseOver) {
												// Hover rules are matched only against entries
												// stored under an OverStyle key whose item has
												// UseMouseOver set. This keeps normal-rule entries
												// from being mistaken for hover rules.
												if (ienm.Current.Key.EndsWith("OverStyle")) {
													if (ienm.Current.Value.MatchesOverStyle(full)) {
														HED.RepeatStyle.Add(s.ItemName + "OverStyle", ienm.Current.Key);
														foundOver = true;
													}
												}
											}
										}
										if (!foundFocus) {
											if (ienm.Current.Value.UseFocus) {
												if (ienm.Current.Key.EndsWith("FocusStyle")) {
													if (ienm.Current.Value.MatchesFocusStyle(full)) {
														HED.RepeatStyle.Add(s.ItemName + "FocusStyle", ienm.Current.Key);
														foundFocus = true;
													}
												}
											}
										}
									}
									if (!foundNorm) {
										TextInputStyle.Add(s.ItemName + "Style", full);
										styles.Append("B+=\"." + GetVariableName(s.ItemName + "Style") + "{");
										styles.Append(full.Font.ToCSS());
										// With UseNativeStyle, colours and borders are left to the
										// browser, and only the font and any scaled size are
										// written.
										if (!full.UseNativeStyle) {
											styles.Append("color:" + Tools.FromColor(full.FontColor) + ";");
											styles.Append("background-color:" + Tools.FromColor(full.BackColor) + ";");
											// A border is styled only when its type is not None
											// and its width is positive. Otherwise it is
											// suppressed with border-style:none, and no width is
											// written here.
											if (full.BorderType != BorderTypes.None && full.BorderWidth > 0) {
												styles.Append("border-color:" + Tools.FromColor(full.BorderColor) + ";");
												styles.Append("border-style:" + Tools.StringToLower(full.BorderType.ToString()) + ";");
											} else {
												styles.Append("border-style:none;");
											}
										}
										if (full.TextScale == TextScaleTypes.Adjust) {
											styles.Append("font-size:" + ToDoubleString((full.Font.FontSize * 1)) + "px;");
										}
										styles.Append("}" + HED.ER + "\";" + HED.E);
									}
									// The hover entry is cached under ItemName + "OverStyle", but
									// the selector is the ItemName + "Style" class with :hover.
									// For an item named Name, the cache key is "NameOverStyle"
									// while the selector is GetVariableName("NameStyle") +
									// ":hover", so the rule applies to the same element class as
									// the normal rule.
									if (full.UseMouseOver && !foundOver) {
										TextInputStyle.Add(s.ItemName + "OverStyle", full);
										styles.Append("B+=\"." + GetVariableName(s.ItemName + "Style") + ":hover{");
										styles.Append(full.Font.ToCSS());
										if (!full.UseNativeStyle) {
											styles.Append("color:" + Tools.FromColor(full.FontOverColor) + ";");
											styles.Append("background-color:" + Tools.FromColor(full.BackOverColor) + ";");
											if (full.BorderType != BorderTypes.None && full.BorderWidth > 0) {
												styles.Append("border-color:" + Tools.FromColor(full.BorderOverColor) + ";");
												styles.Append("border-style:" + Tools.StringToLower(full.BorderType.ToString()) + ";");
											} else {
												styles.Append("border-style:none;");
											}
										}
										if (full.TextScale == TextScaleTypes.Adjust) {
											styles.Append("font-size:" + ToDoubleString((full.Font.FontSize * 1)) + "px;");
										}
										styles.Append("}" + HED.ER + "\";" + HED.E);
									}
									// The focus rule follows the same pattern, using the focus
									// colours and a :focus selector on the Style class.
									if (full.UseFocus && !foundFocus) {
										TextInputStyle.Add(s.ItemName + "FocusStyle", full);
										styles.Append("B+=\"." + GetVariableName(s.ItemName + "Style") + ":focus{");
										styles.Append(full.Font.ToCSS());
										if (!full.UseNativeStyle) {
											styles.Append("color:" + Tools.FromColor(full.FontFocusColor) + ";");
											styles.Append("background-color:" + Tools.FromColor(full.BackFocusColor) + ";");
											if (full.BorderType != BorderTypes.None && full.BorderWidth > 0) {
												styles.Append("border-color:" + Tools.FromColor(full.BorderFocusColor) + ";");
												styles.Append("border-style:" + Tools.StringToLower(full.BorderType.ToString()) + ";");
											} else {
												styles.Append("border-style:none;");
											}
										}
										if (full.TextScale == TextScaleTypes.Adjust) {
											styles.Append("font-size:" + ToDoubleString((full.Font.FontSize * 1)) + "px;");
										}
										styles.Append("}" + HED.ER + "\";" + HED.E);
									}
								}
							} else if (li.Type == LibraryItemTypes.ComboBox) {
								// Combo boxes follow the same three-rule scheme as text inputs,
								// with a pointer cursor added to each rule.
								InputSelect full = (InputSelect)li;
								if (!HED.StylesAdded.ContainsKey(s.ItemName)) {
									HED.StylesAdded.Add(s.ItemName, true);

									Dictionary<string, InputSelect>.Enumerator ienm = ComboBoxStyle.GetEnumerator();
									bool foundNorm = false;
									bool foundOver = false;
									bool foundFocus = false;

									while (ienm.MoveNext()) {
										if (!foundNorm) {
											if (ienm.Current.Value.MatchesStyle(full)) {
												HED.RepeatStyle.Add(s.ItemName + "Style", ienm.Current.Key);
												foundNorm = true;
											}
										}
										if (!foundOver) {
											if (ienm.Current.Value.UseMouseOver) {
												if (ienm.Current.Key.EndsWith("OverStyle")) {
													if (ienm.Current.Value.MatchesOverStyle(full)) {
														HED.RepeatStyle.Add(s.ItemName + "OverStyle", ienm.Current.Key);
														foundOver = true;
													}
												}
											}
										}
										if (!foundFocus) {
											if (ienm.Current.Value.UseFocus) {
												if (ienm.Current.Key.EndsWith("FocusStyle")) {
													if (ienm.Current.Value.MatchesFocusStyle(full)) {
														HED.RepeatStyle.Add(s.ItemName + "FocusStyle", ienm.Current.Key);
														foundFocus = true;
													}
												}
											}
										}
									}

									if (!foundNorm) {
										ComboBoxStyle.Add(s.ItemName + "Style", full);
										styles.Append("B+=\"." + GetVariableName(s.ItemName + "Style") + "{cursor:pointer;");
										styles.Append(full.Font.ToCSS());
										if (!full.UseNativeStyle) {
											// Outside native style, the vendor-prefixed and
											// standard appearance properties are set to none, so
											// the browser's own drop-down look is dropped and the
											// custom colours and borders show.
											styles.Append("-webkit-appearance:none;-moz-appearance:none;appearance:none;");
											styles.Append("color:" + Tools.FromColor(full.FontColor) + ";");
											styles.Append("background-color:" + Tools.FromColor(full.BackColor) + ";");
											if (full.BorderType != BorderTypes.None && full.BorderWidth > 0) {
												styles.Append("border-color:" + Tools.FromColor(full.BorderColor) + ";");
												styles.Append("border-style:" + Tools.StringToLower(full.BorderType.ToString()) + ";");
											} else {
												styles.Append("border-style:none;");
											}
										}
										if (full.TextScale == TextScaleTypes.Adjust) {
											styles.Append("font-size:" + ToDoubleString((full.Font.FontSize * 1)) + "px;");
										}
										styles.Append("}" + HED.ER + "\";" + HED.E);
									}
									if (full.UseMouseOver && !foundOver) {
										ComboBoxStyle.Add(s.ItemName + "OverStyle", full);
										styles.Append("B+=\"." + GetVariableName(s.ItemName + "Style") + ":hover{cursor:pointer;");
										styles.Append(full.Font.ToCSS());
										if (!full.UseNativeStyle) {
											styles.Append("-webkit-appearance:none;-moz-appearance:none;appearance:none;");
											styles.Append("color:" + Tools.FromColor(full.FontOverColor) + ";");
											styles.Append("background-color:" + Tools.FromColor(full.BackOverColor) + ";");
											if (full.BorderType != BorderTypes.None && full.BorderWidth > 0) {
												styles.Append("border-color:" + Tools.FromColor(full.BorderOverColor) + ";");
												styles.Append("border-style:" + Tools.StringToLower(full.BorderType.ToString()) + ";");
											} else {
												styles.Append("border-style:none;");
											}
										}
										if (full.TextScale == TextScaleTypes.Adjust) {
											styles.Append("font-size:" + ToDoubleString((full.Font.FontSize * 1)) + "px;");
										}
										styles.Append("}" + HED.ER + "\";" + HED.E);
									}
									if (full.UseFocus && !foundFocus) {
										ComboBoxStyle.Add(s.ItemName + "FocusStyle", full);
										styles.Append("B+=\"." + GetVariableName(s.ItemName + "Style") + ":focus{cursor:pointer;");
										styles.Append(full.Font.ToCSS());
										if (!full.UseNativeStyle) {
											styles.Append("-webkit-appearance:none;-moz-appearance:none;appearance:none;");
											styles.Append("color:" + Tools.FromColor(full.FontFocusColor) + ";");
											styles.Append("background-color:" + Tools.FromColor(full.BackFocusColor) + ";");
											if (full.BorderType != BorderTypes.None && full.BorderWidth > 0) {
												styles.Append("border-color:" + Tools.FromColor(full.BorderFocusColor) + ";");
												styles.Append("border-style:" + Tools.StringToLower(full.BorderType.ToString()) + ";");
											} else {
												styles.Append("border-style:none;");
											}
										}
										if (full.TextScale == TextScaleTypes.Adjust) {
											styles.Append("font-size:" + ToDoubleString((full.Font.FontSize * 1)) + "px;");
										}
										styles.Append("}" + HED.ER + "\";" + HED.E);
									}
								}
							}
							// This starts a separate if chain after the one above. A Link is not
							// any of the types tested earlier, so for each sprite at most one
							// branch of either chain runs.
							if (li.Type == LibraryItemTypes.Link) {
								if (!HED.StylesAdded.ContainsKey(s.ItemName)) {
									HED.StylesAdded.Add(s.ItemName, true);
									Link full = (Link)li;

									Dictionary<string, Link>.Enumerator ienm = LinkStyle.GetEnumerator();
									bool foundNorm = false;
									bool foundTable = false;
									// Normal-rule matches skip TableStyle keys, while table-rule
									// matches consider only TableStyle keys. The loop breaks as
									// soon as both kinds have been found.
									while (ienm.MoveNext()) {
										if (!ienm.Current.Key.EndsWith("TableStyle")) {
											if (ienm.Current.Value.MatchesStyle(full)) {
												HED.RepeatStyle.Add(s.ItemName + "Style", ienm.Current.Key);
												foundNorm = true;
												if (foundTable) {
													break;
												}
											}
										}
										if (ienm.Current.Key.EndsWith("TableStyle")) {
											if (ienm.Current.Value.MatchesTableStyle(full)) {
												HED.RepeatStyle.Add(s.ItemName + "TableStyle", ienm.Current.Key);
												foundTable = true;
												if (foundNorm) {
													break;
												}
											}
										}
									}
									// The table rule holds only pointer-events:auto and the
									// alignment CSS from the font.
									if (!foundTable) {
										LinkStyle.Add(s.ItemName + "TableStyle", full);
										styles.Append("B+=\"." + GetVariableName(s.ItemName + "TableStyle") + "{pointer-events:auto;");
										styles.Append(full.Font.ToAlignCSS());
										styles.Append("}" + HED.ER + "\";" + HED.E);
									}
									if (!foundNorm) {
										LinkStyle.Add(s.ItemName + "Style", full);
										// The selector lists the class and its :visited state
										// together, so visited links keep the same colour and font
										// as unvisited ones.
										styles.Append("B+=\"." + GetVariableName(s.ItemName + "Style") + ",." + GetVariableName(s.ItemName + "Style") + ":visited{cursor:pointer;");
										styles.Append("color:" + Tools.FromColor(full.Color) + ";");
										styles.Append(full.Font.ToFontCSS());
										if (full.TextScale == TextScaleTypes.Adjust) {
											styles.Append("font-size:" + ToDoubleString((full.Font.FontSize * 1)) + "px;");
										}
										// Text decoration is removed only when the font has
										// neither underline nor strikeout.
										if (!full.Font.Underline && !full.Font.Strikeout) {
											styles.Append("text-decoration:none;");
										}
										styles.Append("}" + HED.ER + "\";" + HED.E);
										// A hover colour rule is added only when UseMouseOver is
										// set, while the :active rule with the press colour is
										// always written.
										if (full.UseMouseOver) {
											styles.Append("B+=\"." + GetVariableName(s.ItemName + "Style") + ":hover{color:" + Tools.FromColor(full.OverColor) + ";}" + HED.ER + "\";" + HED.E);
										}
										styles.Append("B+=\"." + GetVariableName(s.ItemName + "Style") + ":active{color:" + Tools.FromColor(full.PressColor) + ";}" + HED.ER + "\";" + HED.E);
									}
								}
							} else if (li.Type == LibraryItemTypes.ImageViewer) {
								if (!HED.StylesAdded.ContainsKey(s.ItemName)) {
									HED.StylesAdded.Add(s.ItemName, true);
									ImageViewer full = (ImageViewer)li;
									Dictionary<string, ImageViewer>.Enumerator ienm = FSImageStyle.GetEnumerator();
									bool found = false;
									while (ienm.MoveNext()) {
										if (ienm.Current.Value.MatchesStyle(full)) {
											HED.RepeatStyle.Add(s.ItemName + "Style", ienm.Current.Key);
											found = true;
											break;
										}
									}
									if (!found) {
										FSImageStyle.Add(s.ItemName + "Style", full);
										styles.Append("B+=\"." + GetVariableName(s.ItemName + "Style") + "{");
										// Only the Fill fill type writes a background colour. Any
										// other fill type that is not None writes nothing here.
										if (full.FillType != BasicFillTypes.None) {
											if (full.FillType == BasicFillTypes.Fill) {
												styles.Append("background-color:" + Tools.FromColor(full.Color) + ";");
											}
										}
										if (full.BorderType != BorderTypes.None && full.BorderWidth > 0) {
											styles.Append("border-color:" + Tools.FromColor(full.BorderColor) + ";");
											styles.Append("border-style:" + Tools.StringToLower(full.BorderType.ToString()) + ";");
										}
										styles.Append("overflow:hidden;");
										// A pointer cursor is shown when swiping is allowed or an
										// OnClick handler is set.
										if (full.AllowSwipe || !string.IsNullOrEmpty(full.OnClick)) {
											styles.Append("cursor:pointer;");
										}
										styles.Append("}" + HED.ER + "\";" + HED.E);
									}
								}
							} else if (li.Type == LibraryItemTypes.ImageGrid) {
								if (!HED.StylesAdded.ContainsKey(s.ItemName)) {
									HED.StylesAdded.Add(s.ItemName, true);
									ImageGrid full = (ImageGrid)li;
									Dictionary<string, ImageGrid>.Enumerator ienm = ScrollStyle.GetEnumerator();
									bool foundNorm = false;
									bool foundImageStyle = false;
									bool foundOverStyle = false;
									bool foundPressStyle = false;
									while (ienm.MoveNext()) {
										if (!foundNorm) {
											if (ienm.Current.Value.MatchesStyle(full)) {
												HED.RepeatStyle.Add(s.ItemName + "Style", ienm.Current.Key);
												foundNorm = true;
											}
										}
										// The first cached key ending in ImageStyle is reused
										// without comparing any properties. After one image grid
										// has been emitted in this call, later grids always point
										// at that image rule.
										if (!foundImageStyle) {
											if (ienm.Current.Key.EndsWith("ImageStyle")) {
												HED.RepeatStyle.Add(s.ItemName + "ImageStyle", ienm.Current.Key);
												foundImageStyle = true;
											}
										}
										if (!foundOverStyle) {
											if (ienm.Current.Key.EndsWith("ImageOverStyle")) {
												if (ienm.Current.Value.MatchesImageOverStyle(full)) {
													HED.RepeatStyle.Add(s.ItemName + "ImageOverStyle", ienm.Current.Key);
													foundOverStyle = true;
												}
											}
										}
										if (!foundPressStyle) {
											if (ienm.Current.Key.EndsWith("ImagePressStyle")) {
												if (ienm.Current.Value.MatchesImagePressStyle(full)) {
													HED.RepeatStyle.Add(s.ItemName + "ImagePressStyle", ienm.Current.Key);
													foundPressStyle = true;
												}
											}
										}
									}

									if (!foundNorm) {
										ScrollStyle.Add(s.ItemName + "Style", full);
										styles.Append("B+=\"." + GetVariableName(s.ItemName + "Style") + "{");

										// Only the two scroll arrangements let the grid scroll its
										// overflow, and every other arrangement clips it.
										if (full.ArrangeType == GridArrangeTypes.VerticalScroll || full.ArrangeType == GridArrangeTypes.HorizontalScroll) {
											styles.Append("overflow:auto;");
										} else {
											styles.Append("overflow:hidden;");
										}

										if (full.FillType != BasicFillTypes.None) {
											if (full.FillType == BasicFillTypes.Fill) {
												styles.Append("background-color:" + Tools.FromColor(full.Color) + ";");
											}
										}
										if (full.BorderType != BorderTypes.None && full.BorderWidth > 0) {
											styles.Append("border-color:" + Tools.FromColor(full.BorderColor) + ";");
											styles.Append("border-style:" + Tools.StringToLower(full.BorderType.ToString()) + ";");
											// Unlike most branches, the image grid writes the
											// border width in pixels here as well.
											styles.Append("border-width:" + full.BorderWidth + "px;");
										}
										if (!string.IsNullOrEmpty(full.OnClick)) {
											styles.Append("cursor:pointer;");
										}
										styles.Append("}" + HED.ER + "\";" + HED.E);
									}
									if (!foundImageStyle) {
										ScrollStyle.Add(s.ItemName + "ImageStyle", full);
										// When image borders have a width, a transparent solid
										// border is set in the base image rule.
										styles.Append("B+=\"." + GetVariableName(s.ItemName + "ImageStyle") + "{display:block;overflow:hidden;");
										if (full.BorderImageWidth > 0) {
											styles.Append("border-color:transparent;");
											styles.Append("border-style:solid;");
										}
										styles.Append("}" + HED.ER + "\";" + HED.E);
									}
									// The hover image rule is written only when UseMouseOver is
									// set, but the :active image rule is written whenever no
									// matching press rule exists.
									if (!foundOverStyle) {
										if (full.UseMouseOver) {
											ScrollStyle.Add(s.ItemName + "ImageOverStyle", full);
											styles.Append("B+=\"." + GetVariableName(s.ItemName + "ImageStyle") + ":hover{display:block;overflow:hidden;");
											if (full.BorderImageOverType != BorderTypes.None && full.BorderImageWidth > 0) {
												styles.Append("border-color:" + Tools.FromColor(full.BorderImageOverColor) + ";");
												styles.Append("border-style:" + Tools.StringToLower(full.BorderImageOverType.ToString()) + ";");
											}
											styles.Append("}" + HED.ER + "\";" + HED.E);
										}
									}
									if (!foundPressStyle) {
										ScrollStyle.Add(s.ItemName + "ImagePressStyle", full);
										styles.Append("B+=\"." + GetVariableName(s.ItemName + "ImageStyle") + ":active{display:block;overflow:hidden;");
										if (full.BorderImagePressType != BorderTypes.None && full.BorderImageWidth > 0) {
											styles.Append("border-color:" + Tools.FromColor(full.BorderImagePressColor) + ";");
											styles.Append("border-style:" + Tools.StringToLower(full.BorderImagePressType.ToString()) + ";");
										}
										styles.Append("}" + HED.ER + "\";" + HED.E);
									}
								}
							} else if (li.Type == LibraryItemTypes.HTML) {
								if (!HED.StylesAdded.ContainsKey(s.ItemName)) {
									HED.StylesAdded.Add(s.ItemName, true);
									HTMLItem full = (HTMLItem)li;
									Dictionary<string, HTMLItem>.Enumerator ienm = HTMLStyle.GetEnumerator();
									bool found = false;
									while (ienm.MoveNext()) {
										if (ienm.Current.Value.MatchesStyle(full)) {
											HED.RepeatStyle.Add(s.ItemName + "Style", ienm.Current.Key);
											found = true;
											break;
										}
									}
									if (!found) {
										HTMLStyle.Add(s.ItemName + "Style", full);
										styles.Append("B+=\"." + GetVariableName(s.ItemName + "Style") + "{");

										if (full.FillType != BasicFillTypes.None) {
											if (full.FillType == BasicFillTypes.Fill) {
												styles.Append("background-color:" + Tools.FromColor(full.Color) + ";");
											}
										}
										if (full.BorderType != BorderTypes.None && full.BorderWidth > 0) {
											styles.Append("border-color:" + Tools.FromColor(full.BorderColor) + ";");
											styles.Append("border-style:" + Tools.StringToLower(full.BorderType.ToString()) + ";");
										}
										styles.Append("color:" + Tools.FromColor(full.FontColor) + ";");
										styles.Append(full.Font.ToFontCSS());
										// Padding is written as the raw Padding value followed by
										// px.
										styles.Append("padding:" + full.Padding + "px;");

										// ShowScrollbars gives overflow:scroll, which shows
										// scrollbars even when the content fits. Without it,
										// overflow is hidden.
										if (full.ShowScrollbars) {
											styles.Append("overflow:scroll;");
										} else {
											styles.Append("overflow:hidden;");
										}

										styles.Append("}" + HED.ER + "\";" + HED.E);
									}
								}
							} else if (li.Type == LibraryItemTypes.Line) {
								if (!HED.StylesAdded.ContainsKey(s.ItemName)) {
									HED.StylesAdded.Add(s.ItemName, true);
									Line full = (Line)li;
									Dictionary<string, Line>.Enumerator ienm = LineStyle.GetEnumerator();
									bool found = false;
									while (ienm.MoveNext()) {
										if (ienm.Current.Value.MatchesStyle(full)) {
											HED.RepeatStyle.Add(s.ItemName + "Style", ienm.Current.Key);
											found = true;
											break;
										}
									}
									if (!found) {
										LineStyle.Add(s.ItemName + "Style", full);
										// Outside HTML5 output, the rule is wrapped in a script
										// condition on IE. Inside the IE>-1&&IE<9 branch the class
										// gets an empty rule, and the bordered rule goes in the
										// else branch, which is closed after it.
										if (!HED.IsHTML5) {
											styles.Append("if(IE>-1&&IE<9){");
											styles.Append("B+=\"." + GetVariableName(s.ItemName + "Style") + "{}" + HED.ER + "\";" + HED.E);
											styles.Append("}else{");
										}
										styles.Append("B+=\"." + GetVariableName(s.ItemName + "Style") + "{");
										if (full.BorderType != BorderTypes.None && full.BorderWidth > 0) {
											styles.Append("border-color:" + Tools.FromColor(full.BorderColor) + ";");
											// The four-value border-style shorthand runs top,
											// right, bottom, left, so only the top edge is drawn
											// and the line is rendered as that single edge.
											styles.Append("border-style:" + Tools.StringToLower(full.BorderType.ToString()) + " none none none;");
										}
										styles.Append("}" + HED.ER + "\";" + HED.E);
										if (!HED.IsHTML5) {
											styles.Append("}");
										}
									}
								}
							} else if (li.Type == LibraryItemTypes.Button || li.Type == LibraryItemTypes.Hyperlink) {
								// Hyperlinks are cast to Button and share the button branch and
								// its cache.
								Button full = (Button)li;
								// Custom-filled buttons get normal, hover and press rules. Any
								// other fill type gets only a cursor rule.
								if (full.FillType == ButtonFillTypes.Custom) {
									if (!HED.StylesAdded.ContainsKey(s.ItemName)) {
										HED.StylesAdded.Add(s.ItemName, true);

										Dictionary<string, Button>.Enumerator ienm = ButtonStyle.GetEnumerator();
										bool foundNorm = false;
										bool foundOver = false;
										bool foundPress = false;

										while (ienm.MoveNext()) {
											if (!foundNorm) {
												if (ienm.Current.Value.MatchesStyle(full)) {
													HED.RepeatStyle.Add(s.ItemName + "Style", ienm.Current.Key);
													foundNorm = true;
												}
											}
											// Unlike the input branches, the hover lookup runs
											// only when this button itself uses mouse-over.
											if (full.UseMouseOver && !foundOver) {
												if (ienm.Current.Key.EndsWith("OverStyle")) {
													if (ienm.Current.Value.MatchesOverStyle(full)) {
														HED.RepeatStyle.Add(s.ItemName + "OverStyle", ienm.Current.Key);
														foundOver = true;
													}
												}
											}
											if (!foundPress) {
												if (ienm.Current.Key.EndsWith("PressStyle")) {
													if (ienm.Current.Value.MatchesPressStyle(full)) {
														HED.RepeatStyle.Add(s.ItemName + "PressStyle", ienm.Current.Key);
														foundPress = true;
													}
												}
											}
										}
										if (!foundNorm) {
											ButtonStyle.Add(s.ItemName + "Style", full);
											styles.Append("B+=\"." + GetVariableName(s.ItemName + "Style") + "{pointer-events:auto;");
											styles.Append("background-color:" + Tools.FromColor(full.Color) + ";");
											if (full.BorderType != BorderTypes.None && full.BorderWidth > 0) {
												styles.Append("border-color:" + Tools.FromColor(full.BorderColor) + ";");
												styles.Append("border-style:" + Tools.StringToLower(full.BorderType.ToString()) + ";");
											}
											// Text colour and font are written only when the
											// button has content.
											if (!string.IsNullOrEmpty(full.Content)) {
												styles.Append("color:" + Tools.FromColor(full.FontColor) + ";");
												styles.Append(full.Font.ToCSS());
											}
											// The cursor value comes from Library.GetCSSCursor
											// using the cursor type and the custom cursor. The
											// hover and press rules repeat it so the cursor stays
											// the same in every state.
											styles.Append("cursor:" + Library.GetCSSCursor(full.Cursor, full.CustomCursor) + ";");
											styles.Append("}" + HED.ER + "\";" + HED.E);
										}
										if (full.UseMouseOver && !foundOver) {
											ButtonStyle.Add(s.ItemName + "OverStyle", full);
											styles.Append("B+=\"." + GetVariableName(s.ItemName + "Style") + ":hover{pointer-events:auto;");
											styles.Append("background-color:" + Tools.FromColor(full.OverColor) + "" + ";");
											if (full.BorderType != BorderTypes.None && full.BorderWidth > 0) {
												styles.Append("border-color:" + Tools.FromColor(full.BorderOverColor) + ";");
												styles.Append("border-style:" + Tools.StringToLower(full.BorderType.ToString()) + ";");
											}
											if (!string.IsNullOrEmpty(full.Content)) {
												styles.Append("color:" + Tools.FromColor(full.FontOverColor) + ";");
												styles.Append(full.Font.ToCSS());
											}
											styles.Append("cursor:" + Library.GetCSSCursor(full.Cursor, full.CustomCursor) + ";");
											styles.Append("}" + HED.ER + "\";" + HED.E);
										}
										// The :active rule is written whenever no matching press
										// rule exists, because there is no flag that turns the
										// press state off.
										if (!foundPress) {
											ButtonStyle.Add(s.ItemName + "PressStyle", full);
											styles.Append("B+=\"." + GetVariableName(s.ItemName + "Style") + ":active{pointer-events:auto;");
											styles.Append("background-color:" + Tools.FromColor(full.PressColor) + ";");
											if (full.BorderType != BorderTypes.None && full.BorderWidth > 0) {
												styles.Append("border-color:" + Tools.FromColor(full.BorderPressColor) + ";");
												styles.Append("border-style:" + Tools.StringToLower(full.BorderType.ToString()) + ";");
											}
											if (!string.IsNullOrEmpty(full.Content)) {
												styles.Append("color:" + Tools.FromColor(full.FontPressColor) + ";");
												styles.Append(full.Font.ToCSS());
											}
											styles.Append("cursor:" + Library.GetCSSCursor(full.Cursor, full.CustomCursor) + ";");
											styles.Append("}" + HED.ER + "\";" + HED.E);
										}
									}
								} else {
									// Non-custom buttons are matched on cursor alone, against
									// every entry in ButtonStyle, including entries stored for
									// custom buttons.
									if (!HED.StylesAdded.ContainsKey(s.ItemName)) {
										HED.StylesAdded.Add(s.ItemName, true);

										Dictionary<string, Button>.Enumerator ienm = ButtonStyle.GetEnumerator();
										bool foundNorm = false;

										while (ienm.MoveNext()) {
											if (!foundNorm) {
												if (ienm.Current.Value.Cursor == full.Cursor) {
													HED.RepeatStyle.Add(s.ItemName + "Style", ienm.Current.Key);
													foundNorm = true;
												}
											}
										}
										if (!foundNorm) {
											ButtonStyle.Add(s.ItemName + "Style", full);
											styles.Append("B+=\"." + GetVariableName(s.ItemName + "Style") + "{");
											styles.Append("cursor:" + Library.GetCSSCursor(full.Cursor, full.CustomCursor) + ";");
											styles.Append("}" + HED.ER + "\";" + HED.E);
										}
									}
								}
							} else if (li.Type == LibraryItemTypes.TrackBar) {
								// A track bar produces up to four rules: a cursor rule on the
								// Style class and separate BackStyle, ButtonStyle and ValueStyle
								// classes.
								InputSlider full = (InputSlider)li;
								if (!HED.StylesAdded.ContainsKey(s.ItemName)) {
									HED.StylesAdded.Add(s.ItemName, true);

									Dictionary<string, InputSlider>.Enumerator ienm = TrackBarStyle.GetEnumerator();
									bool foundCursorStyle = false;
									bool foundBackStyle = false;
									bool foundValueStyle = false;
									bool foundButtonStyle = false;
									while (ienm.MoveNext()) {
										if (!foundCursorStyle) {
											// The cursor check runs against every cached entry,
											// whatever its key suffix, so any track bar in this
											// call with the same cursor supplies the reused key.
											if (ienm.Current.Value.Cursor == full.Cursor) {
												HED.RepeatStyle.Add(s.ItemName + "Style", ienm.Current.Key);
												foundCursorStyle = true;
											}
										}
										if (!foundBackStyle) {
											if (ienm.Current.Key.EndsWith("BackStyle")) {
												if (ienm.Current.Value.MatchesBackStyle(full)) {
													HED.RepeatStyle.Add(s.ItemName + "BackStyle", ienm.Current.Key);
													foundBackStyle = true;
												}
											}
										}
										if (!foundValueStyle) {
											if (ienm.Current.Key.EndsWith("ValueStyle")) {
												if (ienm.Current.Value.MatchesValueStyle(full)) {
													HED.RepeatStyle.Add(s.ItemName + "ValueStyle", ienm.Current.Key);
													foundValueStyle = true;
												}
											}
										}
										if (!foundButtonStyle) {
											if (ienm.Current.Key.EndsWith("ButtonStyle")) {
												if (ienm.Current.Value.MatchesButtonStyle(full)) {
													HED.RepeatStyle.Add(s.ItemName + "ButtonStyle", ienm.Current.Key);
													foundButtonStyle = true;
												}
											}
										}
									}
									if (!foundCursorStyle) {
										TrackBarStyle.Add(s.ItemName + "Style", full);
										styles.Append("B+=\"." + GetVariableName(s.ItemName + "Style") + "{");
										styles.Append("cursor:" + Library.GetCSSCursor(full.Cursor, full.CustomCursor) + ";");
										styles.Append("}" + HED.ER + "\";" + HED.E);
									}
									if (!foundBackStyle) {
										TrackBarStyle.Add(s.ItemName + "BackStyle", full);
										styles.Append("B+=\"." + GetVariableName(s.ItemName + "BackStyle") + "{background-color:" + Tools.FromColor(full.BackColor) + ";display:block;");
										// Left-to-right and right-to-left bars are centred
										// vertically, and all other directions are centred
										// horizontally.
										if (full.Direction == ImageViewTransitionDirection.LeftToRight || full.Direction == ImageViewTransitionDirection.RightToLeft) {
											// The offset is (100 - BarSize) / 2 using integer
											// division after the cast. BarSize 30 gives top 35%
											// and height 30%. BarSize 25 gives 75 / 2 = 37, so top
											// is 37% while the height stays 25%.
											styles.Append("top:" + ((100 - (int)full.BarSize) / 2) + "%;height:" + full.BarSize + "%;");
										} else {
											styles.Append("left:" + ((100 - (int)full.BarSize) / 2) + "%;width:" + full.BarSize + "%;");
										}
										styles.Append("}" + HED.ER + "\";" + HED.E);
									}
									if (!foundButtonStyle) {
										TrackBarStyle.Add(s.ItemName + "ButtonStyle", full);
										styles.Append("B+=\"." + GetVariableName(s.ItemName + "ButtonStyle") + "{display:block;");
										if (full.Direction == ImageViewTransitionDirection.LeftToRight || full.Direction == ImageViewTransitionDirection.RightToLeft) {
											// Only the button's offset is written, and it is
											// centred the same way. ButtonSize 40 gives (100 - 40)
											// / 2 = 30%.
											styles.Append("top:" + ((100 - (int)full.ButtonSize) / 2) + "%;");
										} else {
											styles.Append("left:" + ((100 - (int)full.ButtonSize) / 2) + "%;");
										}
										styles.Append("}" + HED.ER + "\";" + HED.E);
									}
									if (!foundValueStyle) {
										TrackBarStyle.Add(s.ItemName + "ValueStyle", full);
										styles.Append("B+=\"." + GetVariableName(s.ItemName + "ValueStyle") + "{background-color:" + Tools.FromColor(full.ValueColor) + ";display:block;");
										// Only the four listed directions get a position. Any
										// other direction value leaves the value rule with just
										// its colour and display.
										switch (full.Direction) {
											case ImageViewTransitionDirection.LeftToRight:
												styles.Append("top:" + ((100 - (int)full.BarSize) / 2) + "%;height:" + full.BarSize + "%;");
												break;
											case ImageViewTransitionDirection.RightToLeft:
												styles.Append("top:" + ((100 - (int)full.BarSize) / 2) + "%;height:" + full.BarSize + "%;");
												break;
											case ImageViewTransitionDirection.BottomToTop:
												styles.Append("left:" + ((100 - (int)full.BarSize) / 2) + "%;width:" + full.BarSize + "%;");
												break;
											case ImageViewTransitionDirection.TopToBottom:
												styles.Append("left:" + ((100 - (int)full.BarSize) / 2) + "%;width:" + full.BarSize + "%;");
												break;
										}
										styles.Append("}" + HED.ER + "\";" + HED.E);
										}
								}
							} else if (li.Type == LibraryItemTypes.HotSpot) {
								// Hot spots are matched on cursor alone, and the rule pairs that
								// cursor with font-size:10000px and overflow:hidden.
								HotSpot full = (HotSpot)li;
								if (!HED.StylesAdded.ContainsKey(s.ItemName)) {
									HED.StylesAdded.Add(s.ItemName, true);

									Dictionary<string, HotSpot>.Enumerator ienm = AreaStyle.GetEnumerator();
									bool foundNorm = false;

									while (ienm.MoveNext()) {
										if (!foundNorm) {
											if (ienm.Current.Value.Cursor == full.Cursor) {
												HED.RepeatStyle.Add(s.ItemName + "Style", ienm.Current.Key);
												foundNorm = true;
											}
										}
									}
									if (!foundNorm) {
										AreaStyle.Add(s.ItemName + "Style", full);
										styles.Append("B+=\"." + GetVariableName(s.ItemName + "Style") + "{");
										styles.Append("cursor:" + Library.GetCSSCursor(full.Cursor, full.CustomCursor) + ";"
											 + "font-size:10000px;overflow:hidden;");
										styles.Append("}" + HED.ER + "\";" + HED.E);
									}
								}
							} else if (li.Type == LibraryItemTypes.Image) {
								// Image items use the same cursor-only matching and the same rule
								// body as hot spots, in their own cache.
								BitmapItem full = (BitmapItem)li;
								if (!HED.StylesAdded.ContainsKey(s.ItemName)) {
									HED.StylesAdded.Add(s.ItemName, true);

									Dictionary<string, BitmapItem>.Enumerator ienm = ImageStyle.GetEnumerator();
									bool foundNorm = false;

									while (ienm.MoveNext()) {
										if (!foundNorm) {
											if (ienm.Current.Value.Cursor == full.Cursor) {
												HED.RepeatStyle.Add(s.ItemName + "Style", ienm.Current.Key);
												foundNorm = true;
											}
										}
									}
									if (!foundNorm) {
										ImageStyle.Add(s.ItemName + "Style", full);
										styles.Append("B+=\"." + GetVariableName(s.ItemName + "Style") + "{");
										styles.Append("cursor:" + Library.GetCSSCursor(full.Cursor, full.CustomCursor) + ";"
											 + "font-size:10000px;overflow:hidden;");
										styles.Append("}" + HED.ER + "\";" + HED.E);
									}
								}
							} else if (li.Type == LibraryItemTypes.Canvas) {
								Canvas full = (Canvas)li;
								if (!HED.StylesAdded.ContainsKey(s.ItemName)) {
									HED.StylesAdded.Add(s.ItemName, true);

									Dictionary<string, Canvas>.Enumerator ienm = CanvasStyle.GetEnumerator();
									bool foundNorm = false;

									while (ienm.MoveNext()) {
										if (!foundNorm) {
											// A canvas reuses a rule only when both its cursor and
											// its colour equal those of a cached canvas.
											if (ienm.Current.Value.Cursor == full.Cursor && ienm.Current.Value.Color == full.Color) {
												HED.RepeatStyle.Add(s.ItemName + "Style", ienm.Current.Key);
												foundNorm = true;
											}
										}
									}
									if (!foundNorm) {
										CanvasStyle.Add(s.ItemName + "Style", full);
										styles.Append("B+=\"." + GetVariableName(s.ItemName + "Style") + "{");
										// A background is written only for a colour with some
										// opacity, using the rgba form so that partial alpha is
										// kept. A fully transparent colour writes no background.
										if (full.Color.A > 0) {
											styles.Append("background-color:" + Tools.ToRGBAColor(full.Color) + ";");
										}
										styles.Append("cursor:" + Library.GetCSSCursor(full.Cursor, full.CustomCursor) + ";");
										styles.Append("}" + HED.ER + "\";" + HED.E);
									}
								}
							} else if (li.Type == LibraryItemTypes.GIF) {
								// GIF items repeat the cursor-only matching and rule body of
								// images, in their own cache.
								GIFItem full = (GIFItem)li;
								if (!HED.StylesAdded.ContainsKey(s.ItemName)) {
									HED.StylesAdded.Add(s.ItemName, true);

									Dictionary<string, GIFItem>.Enumerator ienm = GIFStyle.GetEnumerator();
									bool foundNorm = false;

									while (ienm.MoveNext()) {
										if (!foundNorm) {
											if (ienm.Current.Value.Cursor == full.Cursor) {
												HED.RepeatStyle.Add(s.ItemName + "Style", ienm.Current.Key);
												foundNorm = true;
											}
										}
									}
									if (!foundNorm) {
										GIFStyle.Add(s.ItemName + "Style", full);
										styles.Append("B+=\"." + GetVariableName(s.ItemName + "Style") + "{");
										styles.Append("cursor:" + Library.GetCSSCursor(full.Cursor, full.CustomCursor) + ";"
											 + "font-size:10000px;overflow:hidden;");
										styles.Append("}" + HED.ER + "\";" + HED.E);
									}
								}
							}
						}
					}
				}
			}
			// The text holds this level's rules and every nested timeline's rules in walk order.
			// It is empty when nothing new was styled.
			return styles.ToString();
		}
	}
}
