/*
 * Generates the JavaScript that an exported HTML page runs to assign image, video and frame
 * sources to its elements, plus helpers that turn sprite visibility into a run-time condition and
 * pick how an item is shown or hidden. Every emitted line has the form B+="...";, so the text
 * written here appends JavaScript source to a buffer B, which is why inner quotes are escaped
 * twice. SetImages writes the function wrapper and the movie background, then hands the scene tree
 * to SetHolderImages, which walks scenes, layers and sprites and recurses into nested timelines.
 * Element ids are built from scene, layer and sprite indexes, prefixed by the enclosing sprite's
 * id.
 */
using SolbeRia.Art;
using QuataRex.Animation;
using SolbeRia;
using QuataRex;
namespace JalveVel.Exporters
{
    internal partial class HTMLExporter
    {
        #region SetImages Methods
		/// <summary>
		/// Turns a sprite's frame list into a JavaScript condition on the variable named TimeName
		/// that holds while the sprite is visible, and wraps Content in it. Visibility starts
		/// hidden, and each later change adds a bound: becoming visible opens "(T&gt;=t", and
		/// becoming hidden adds "T&lt;t" and closes the group. Example: visible at 0, hidden at 10,
		/// visible at 20 and hidden at 30 gives T&lt;10||(T&gt;=20&amp;&amp;T&lt;30).
		/// </summary>
		private static string IsSpriteVisible(Sprite S, string TimeName, string Content) {
			HCStringBuilder str = new HCStringBuilder();
			// Current visibility as the frames are walked; a frame that repeats it adds nothing.
			bool visible = false;
			Frame F;
			bool lessthan = false;
			for (int c = 0; c < S.Count; c++) {
				F = S[c];
				// A visible frame at time 0 only sets the start state and writes no bound, so a
				// sprite shown from the start begins with an upper bound alone.
				if (F.Time == 0 && F.Visible) {
					visible = true;
				} else if (F.Visible != visible) {
					if (visible) {
						// With nothing written yet, the sprite has been visible since time 0, so
						// this first range needs no lower bound and no parenthesis.
						if (str.Length == 0) {
							str.Append("" + TimeName + "<" + F.Time + "");
						} else {
							// Otherwise a "(TimeName>=t" group is open, and this closes it into a
							// range.
							str.Append("&&");
							str.Append("" + TimeName + "<" + F.Time + ")");
							lessthan = false;
						}
					} else {
						if (str.Length > 0) {
							str.Append("||");
						}
						// Opens a group that stays unclosed until the next hide frame; lessthan
						// records that it is open.
						str.Append("(" + TimeName + ">=" + F.Time);
						lessthan = true;
					}
					visible = F.Visible;
				}
			}
			// The sprite stays visible after its last change, so the open group has no upper bound
			// and only needs its closing parenthesis.
			if (lessthan) {
				str.Append(")");
			}
			// When no change after time 0 was recorded, Content comes back unwrapped.
			if (str.Length > 0) {
				return "if(" + str + "){" + Content + "}";
			} else {
				return Content;
			}
		}

		/// <summary>
		/// Emits the SetImages function definition as B+= lines. It writes an optional StackTrace
		/// assignment when errors are shown, then the background image and every sprite source from
		/// SetHolderImages. A focus() call follows when HasKeys is set, then the closing brace.
		/// Each statement carries HED.ER inside the string and HED.E after it.
		/// </summary>
		private static string SetImages(Movie MyMovie, HTMLExporterDetails HED)
		{
			HCStringBuilder str = new HCStringBuilder();
			str.Append("B+=\"function " + GetFunctionName("SetImages", HED) + "(){" + HED.ER + "\";" + HED.E);
			if (HED.ShowErrors == true)
			{
				str.Append("B+=\"" + GetVariableName("StackTrace", HED) + "=\\\"SetImages\\\";" + HED.ER + "\";" + HED.E);
			}
			// The background is written only when the loader does not show it and a background
			// image name is set.
			if (MyMovie.Loader.ShowBackgroundImage == false && string.IsNullOrEmpty(MyMovie.BackgroundImage) == false)
			{
				// Embeddable images reference a base64 variable by name; others load from MF plus
				// the exported file name that FindExport locates.
				if (CanEmbedImage(MyMovie, MyMovie.BackgroundImage))
				{
					switch (MyMovie.BackgroundImageScale)
					{
						// Topleft, Repeatx and Repeaty set a CSS background on the element, and
						// the last two add background-repeat; any other scale assigns the image to
						// the element's src instead.
						case BackImageScale.Topleft:
							str.Append("B+=\"" + GetVariableName("BackgroundImage") + ".style.cssText=\\\"background-image:url('\\\"+" + GetBase64VariableName(MyMovie.BackgroundImage) + "+\\\"');\\\";" + HED.ER + "\";" + HED.E);
							break;
						case BackImageScale.Repeatx:
							str.Append("B+=\"" + GetVariableName("BackgroundImage") + ".style.cssText=\\\"background-image:url('\\\"+" + GetBase64VariableName(MyMovie.BackgroundImage) + "+\\\"');background-repeat:repeat-x;\\\";" + HED.ER + "\";" + HED.E);
							break;
						case BackImageScale.Repeaty:
							str.Append("B+=\"" + GetVariableName("BackgroundImage") + ".style.cssText=\\\"background-image:url('\\\"+" + GetBase64VariableName(MyMovie.BackgroundImage) + "+\\\"');background-repeat:repeat-y;\\\";" + HED.ER + "\";" + HED.E);
							break;
						default:
							str.Append("B+=\"" + GetVariableName("BackgroundImage") + ".src=" + GetBase64VariableName(MyMovie.BackgroundImage) + ";" + HED.ER + "\";" + HED.E);
							break;
					}
				}
				else
				{
					switch (MyMovie.BackgroundImageScale)
					{
						case BackImageScale.Topleft:
							str.Append("B+=\"" + GetVariableName("BackgroundImage") + ".style.cssText=\\\"background-image:url('\\\"+MF+\\\"" + GetImageFilename(MyMovie.BackgroundImage, FindExport(MyMovie, MyMovie.BackgroundImage)) + "');\\\";" + HED.ER + "\";" + HED.E);
							break;
						case BackImageScale.Repeatx:
							str.Append("B+=\"" + GetVariableName("BackgroundImage") + ".style.cssText=\\\"background-image:url('\\\"+MF+\\\"" + GetImageFilename(MyMovie.BackgroundImage, FindExport(MyMovie, MyMovie.BackgroundImage)) + "');background-repeat:repeat-x;\\\";" + HED.ER + "\";" + HED.E);
							break;
						case BackImageScale.Repeaty:
							str.Append("B+=\"" + GetVariableName("BackgroundImage") + ".style.cssText=\\\"background-image:url('\\\"+MF+\\\"" + GetImageFilename(MyMovie.BackgroundImage, FindExport(MyMovie, MyMovie.BackgroundImage)) + "');background-repeat:repeat-y;\\\";" + HED.ER + "\";" + HED.E);
							break;
						default:
							str.Append("B+=\"" + GetVariableName("BackgroundImage") + ".src=MF+\\\"" + GetImageFilename(MyMovie.BackgroundImage, FindExport(MyMovie, MyMovie.BackgroundImage)) + "\\\";" + HED.ER + "\";" + HED.E);
							break;
					}
				}
			}
			// ParentId is null at the top level; concatenating null gives an empty string, so
			// top-level ids start with C.
			str.Append(SetHolderImages(MyMovie, null, HED));
			// When HasKeys is set, the generated function calls focus() after all sources are
			// assigned.
			if (HasKeys == true)
			{
				str.Append("B+=\"focus();" + HED.ER + "\";" + HED.E);
			}
			str.Append("B+=\"}" + HED.ER + "\";" + HED.E);
			return str.ToString();
		}

		/// <summary>
		/// Appends source assignments for every sprite in every scene of Holder. A sprite is
		/// handled only if it has at least one frame and its item name is in the holder's library,
		/// and the item's type picks the assignment. A continue inside the switch moves on to the
		/// next sprite; nothing follows the switch, so it only drops that sprite's output.
		/// </summary>
		private static string SetHolderImages(ISceneHolder Holder, string ParentId, HTMLExporterDetails HED)
		{
			HCStringBuilder img = new HCStringBuilder();
			Sprite S;
			Scene C;
			ILibraryItem LI;
			string src = null;
			string pid = null;

			for (int sc = 0; sc < Holder.SceneCount; sc++)
			{
				C = Holder[sc];
				// Layers and sprites run from highest index to lowest, so statements for the last
				// layer come first in the output.
				for (int l = C.LayerCount - 1; l >= 0; l--)
				{
					for (int sp = C[l].Count - 1; sp >= 0; sp--)
					{
						S = C[l][sp];
						if (S.Count > 0 && string.IsNullOrEmpty(S.ItemName) == false && Holder.Library.Contains(S.ItemName))
						{
							LI = Holder.Library[S.ItemName];
							if (LI != null)
							{
								// Element id. For example, scene 0, layer 2, sprite 1 under a null
								// ParentId gives C0L2S1, and a sprite inside that one's timeline
								// gets C0L2S1C0L0S0.
								pid = ParentId + "C" + sc + "L" + l + "S" + sp;
								switch (LI.Type)
								{
									case LibraryItemTypes.YouTube:
										YouTube Y = (YouTube)LI;
										if (string.IsNullOrEmpty(Y.VideoId))
										{
											continue;
										}
										// The id is trimmed here and again for the playlist
										// parameter; Loop, AutoPlay and hidden controls append
										// query parameters in that order.
										src = "http://www.youtube.com/embed/" + Y.VideoId.Trim() + "?version=3&iv_load_policy=3&rel=0&showinfo=0&showsearch=0&modestbranding=1";
										if (Y.Loop == true)
										{
											src += "&loop=1&playlist=" + Y.VideoId.Trim();
										}
										if (Y.AutoPlay == true)
										{
											src += "&autoplay=1";
										}
										if (Y.ShowControls == false)
										{
											src += "&controls=0";
										}
										img.Append("B+=\"" + pid + ".src=\\\"" + src + "\\\";" + HED.ER + "\";" + HED.E);
										// The title copies src from the element named by the
										// scene, layer and sprite indexes alone, without ParentId.
										img.Append("B+=\"" + pid + ".title=C" + sc + "L" + l + "S" + sp + ".src;" + HED.ER + "\";" + HED.E);
										break;
									case LibraryItemTypes.Vimeo:
										Vimeo VI = (Vimeo)LI;
										if (string.IsNullOrEmpty(VI.VideoId))
										{
											continue;
										}
										src = "http://player.vimeo.com/video/" + VI.VideoId + "?title=0&byline=0&portrait=0";
										if (VI.Loop == true)
										{
											src += "&loop=1";
										}
										if (VI.AutoPlay == true)
										{
											src += "&autoplay=1";
										}
										img.Append("B+=\"" + pid + ".src=\\\"" + src + "\\\";" + HED.ER + "\";" + HED.E);
										img.Append("B+=\"" + pid + ".title=C" + sc + "L" + l + "S" + sp + ".src;" + HED.ER + "\";" + HED.E);
										break;
									case LibraryItemTypes.Page:
										Page P = (Page)LI;
										// Preloaded pages and pages without a URL get nothing
										// here; otherwise the URL and title go on the element's
										// first child.
										if (P.Preload == false && string.IsNullOrEmpty(P.Url) == false)
										{
											img.Append("B+=\"" + pid + ".firstChild.src=\\\"" + P.Url + "\\\";" + HED.ER + "\";" + HED.E);
											img.Append("B+=\"" + pid + ".firstChild.title=C" + sc + "L" + l + "S" + sp + ".src;" + HED.ER + "\";" + HED.E);
										}
										break;
									case LibraryItemTypes.InputVolume:
										// Volume and scrubber controls delegate to run-time
										// helpers, passing the id as a string, the element itself
										// and 0.
										img.Append("B+=\"" + GetFunctionName("IVSetImg", HED) + "(\\\"" + pid + "\\\"," + pid + ",0,true);" + HED.ER + "\";" + HED.E);
										break;
									case LibraryItemTypes.InputScrubber:
										img.Append("B+=\"" + GetFunctionName("ISSetImg", HED) + "(\\\"" + pid + "\\\"," + pid + ",0);" + HED.ER + "\";" + HED.E);
										break;
									case LibraryItemTypes.Image:
										// Embedded images point src at their base64 variable, and
										// others load from MF plus the exported file name; GIFs
										// below always load from a file.
										if (((BitmapItem)LI).Embed == true)
										{
											img.Append("B+=\"" + pid + ".src=" + GetBase64VariableName(S.ItemName) + ";" + HED.ER + "\";" + HED.E);
										}
										else
										{
											img.Append("B+=\"" + pid + ".src=MF+\\\"" + GetImageFilename(S.ItemName, FindExport(Holder, S.ItemName)) + "\\\";" + HED.ER + "\";" + HED.E);
										}
										break;
									case LibraryItemTypes.GIF:
										img.Append("B+=\"" + pid + ".src=MF+\\\"" + GetGIFFilename(S.ItemName) + "\\\";" + HED.ER + "\";" + HED.E);
										break;
									case LibraryItemTypes.ImageGrid:
										ImageGrid IG = (ImageGrid)LI;
										// Each grid image has an element id of pid plus i and its
										// index. Only embeddable images get a thumbnail here,
										// taken from the variable named after the image plus
										// Thumb.
										for (int p = 0; p < IG.ImageList.Count; p++)
										{
											if (CanEmbedImage(Holder, IG.ImageList[p].Name))
											{
												img.Append("B+=\"document.getElementById(\\\"" + pid + "i" + p + "\\\").src=" + GetBase64VariableName(IG.ImageList[p].Name + "Thumb") + ";" + HED.ER + "\";" + HED.E);
											}
										}
										break;
									case LibraryItemTypes.Text:
										Text T = (Text)LI;
										// Text not converted to an image has no picture to assign;
										// converted text uses its base64 variable or a file with
										// the Text_ prefix.
										if (T.ConvertToImage == false)
										{
											continue;
										}
										if (T.Embed == true)
										{
											img.Append("B+=\"" + pid + ".src=" + GetBase64VariableName(S.ItemName) + ";" + HED.ER + "\";" + HED.E);
										}
										else
										{
											img.Append("B+=\"" + pid + ".src=MF+\\\"Text_" + GetImageFilename(S.ItemName, FindExport(Holder, S.ItemName)) + "\\\";" + HED.ER + "\";" + HED.E);
										}
										break;
									case LibraryItemTypes.InputButton:
									case LibraryItemTypes.Dynamic_Button:
										Button B = (Button)LI;
										// Color-filled buttons are skipped. Image-filled buttons
										// use the library image named by B.Image and are skipped
										// when that name is empty or missing from the library.
										// Other fills use the image from GetRepeatButtonImage with
										// a Button_ prefix.
										if (B.FillType == ButtonFillTypes.Color)
										{
											continue;
										}
										else if (B.FillType == ButtonFillTypes.Image)
										{
											if (CanEmbedImage(Holder, B.Image))
											{
												string base64 = null;
												if (string.IsNullOrEmpty(B.Image) == false && Holder.Library.Contains(B.Image))
												{
													base64 = GetBase64VariableName(B.Image);
												}
												if (base64 == null)
												{
													continue;
												}
												img.Append("B+=\"" + pid + ".src=" + Tools.AttEncode(base64) + ";" + HED.ER + "\";" + HED.E);
											}
											else
											{
												string file = null;
												if (string.IsNullOrEmpty(B.Image) == false && Holder.Library.Contains(B.Image))
												{
													file = GetImageFilename(B.Image, FindExport(Holder, B.Image));
												}
												if (file == null)
												{
													continue;
												}
												img.Append("B+=\"" + pid + ".src=MF+\\\"" + Tools.AttEncode(file) + "\\\";" + HED.ER + "\";" + HED.E);
											}
										}
										else
										{
											if (B.Embed == true)
											{
												string baseName = "Button_" + GetBase64VariableName(GetRepeatButtonImage(HED, S.ItemName));
												if (baseName == null)
												{
													continue;
												}
												img.Append("B+=\"" + pid + ".src=" + Tools.AttEncode(baseName) + ";" + HED.ER + "\";" + HED.E);
											}
											else
											{
												string image = "Button_" + GetImageFilename(GetRepeatButtonImage(HED, S.ItemName), FindExport(Holder, GetRepeatButtonImage(HED, S.ItemName)));
												if (image == null)
												{
													continue;
												}
												img.Append("B+=\"" + pid + ".src=MF+\\\"" + Tools.AttEncode(image) + "\\\";" + HED.ER + "\";" + HED.E);
											}
										}
										break;
									case LibraryItemTypes.InputSlider:
										{
											InputSlider slide = (InputSlider)LI;
											// Sliders follow the button rules but set the
											// element's last child, with a Slider_ prefix for
											// fills that are not images.
											if (slide.FillType == ButtonFillTypes.Image)
											{
												if (CanEmbedImage(Holder, slide.Image))
												{
													string imgSrc = null;
													if (string.IsNullOrEmpty(slide.Image) == false && Holder.Library.Contains(slide.Image))
													{
														imgSrc = GetBase64VariableName(slide.Image);
													}
													if (imgSrc == null)
													{
														continue;
													}
													img.Append("B+=\"" + pid + ".lastChild.src=" + Tools.AttEncode(imgSrc) + ";" + HED.ER + "\";" + HED.E);
												}
												else
												{
													string file = null;
													if (string.IsNullOrEmpty(slide.Image) == false && Holder.Library.Contains(slide.Image))
													{
														file = GetImageFilename(slide.Image, FindExport(Holder, slide.Image));
													}
													if (file == null)
													{
														continue;
													}
													img.Append("B+=\"" + pid + ".lastChild.src=MF+\\\"" + Tools.AttEncode(file) + "\\\";" + HED.ER + "\";" + HED.E);
												}
											}
											else
											{
												if (slide.Embed == true)
												{
													string baseName = "Slider_" + GetBase64VariableName(GetRepeatSliderImage(HED, S.ItemName));
													if (baseName == null)
													{
														continue;
													}
													img.Append("B+=\"" + pid + ".lastChild.src=" + Tools.AttEncode(baseName) + ";" + HED.ER + "\";" + HED.E);
												}
												else
												{
													string image = "Slider_" + GetImageFilename(GetRepeatSliderImage(HED, S.ItemName), FindExport(Holder, GetRepeatSliderImage(HED, S.ItemName)));
													if (image == null)
													{
														continue;
													}
													img.Append("B+=\"" + pid + ".lastChild.src=MF+\\\"" + Tools.AttEncode(image) + "\\\";" + HED.ER + "\";" + HED.E);
												}
											}
											break;
										}

									case LibraryItemTypes.InputCheckbox:
									case LibraryItemTypes.InputRadio:
										{
											InputCheckbox cb = (InputCheckbox)LI;
											// Native-style boxes keep the browser's own control.
											// Otherwise src gets the CheckboxChecked_ or Checkbox_
											// image, chosen by the stored Checked state.
											if (cb.UseNativeStyle == true)
											{
												continue;
											}
											string imgsrc;
											if (cb.Embed == true)
											{
												imgsrc = null;
												if (cb.Checked == true)
												{
													imgsrc = "CheckboxChecked_" + GetBase64VariableName(GetRepeatCheckboxImage(HED, S.ItemName));
												}
												else
												{
													imgsrc = "Checkbox_" + GetBase64VariableName(GetRepeatCheckboxImage(HED, S.ItemName));
												}
												if (imgsrc != null)
												{
													img.Append("B+=\"" + pid + ".src=" + Tools.AttEncode(imgsrc) + ";" + HED.ER + "\";" + HED.E);
												}
												// For an option that belongs to a group, alt also
												// receives the unchecked image reference, in the
												// same form as src.
												if (cb.Option == true && string.IsNullOrEmpty(cb.OptionGroup) == false)
												{
													imgsrc = "Checkbox_" + GetBase64VariableName(GetRepeatCheckboxImage(HED, S.ItemName));
													if (imgsrc == null)
													{
														continue;
													}
													img.Append("B+=\"" + pid + ".alt=" + Tools.AttEncode(imgsrc) + ";" + HED.ER + "\";" + HED.E);
												}
											}
											else
											{
												imgsrc = null;
												if (cb.Checked == true)
												{
													imgsrc = "CheckboxChecked_" + GetImageFilename(GetRepeatCheckboxImage(HED, S.ItemName), FindExport(Holder, GetRepeatCheckboxImage(HED, S.ItemName)));
												}
												else
												{
													imgsrc = "Checkbox_" + GetImageFilename(GetRepeatCheckboxImage(HED, S.ItemName), FindExport(Holder, GetRepeatCheckboxImage(HED, S.ItemName)));
												}
												if (imgsrc != null)
												{
													img.Append("B+=\"" + pid + ".src=MF+\\\"" + Tools.AttEncode(imgsrc) + "\\\";" + HED.ER + "\";" + HED.E);
												}
												if (cb.Option == true && string.IsNullOrEmpty(cb.OptionGroup) == false)
												{
													imgsrc = "Checkbox_" + GetImageFilename(GetRepeatCheckboxImage(HED, S.ItemName), FindExport(Holder, GetRepeatCheckboxImage(HED, S.ItemName)));
													if (imgsrc == null)
													{
														continue;
													}
													img.Append("B+=\"" + pid + ".alt=MF+\\\"" + Tools.AttEncode(imgsrc) + "\\\";" + HED.ER + "\";" + HED.E);
												}
											}
											break;
										}

									case LibraryItemTypes.Timeline:
										// Nested timelines recurse with this sprite's id as
										// ParentId, so their element ids carry it as a prefix.
										img.Append(SetHolderImages(((Timeline)LI).TimelineData, pid, HED));
										break;
									default:
										// Only non-HTML5 exports emit shape images. The emitted if
										// lets the page append the line only when IE is -1 and
										// HasSVG is false, and the file name takes the shape's
										// Type as a prefix.
										if (HED.IsHTML5 == false)
										{
											if (LI is Shapes)
											{
												Shapes SS = (Shapes)LI;
												img.Append("if(IE==-1&&!HasSVG){B+=\"" + pid + ".src=MF+\\\"" + SS.Type + "_" + GetImageFilename(S.ItemName, FindExport(Holder, S.ItemName)) + "\\\";" + HED.ER + "\";}" + HED.E);
											}
											else if (LI is Shape)
											{
												Shape SS = (Shape)LI;
												img.Append("if(IE==-1&&!HasSVG){B+=\"" + pid + ".src=MF+\\\"" + SS.Type + "_" + GetImageFilename(S.ItemName, FindExport(Holder, S.ItemName)) + "\\\";" + HED.ER + "\";}" + HED.E);
											}
										}
										break;
								}
							}
						}
					}
				}
			}
			return img.ToString();
		}

		/// <summary>
		/// Classifies an item for show/hide handling, and the first match wins. Text boxes, shapes,
		/// images, icons and non-color buttons return Shape before rotation is checked. Rotation 0
		/// with vertical text gives VText, and rotation 90 is tested from most to least specific:
		/// border with vertical text, vertical text, border, then plain. Example: rotation 90 with
		/// an outer border and no vertical text gives Rotate90HasOuterBorder, while rotation 180
		/// with vertical text falls through to WebPage or Normal.
		/// </summary>
		private static ShowHideTypes GetShowHideType(Movie MyMovie, ILibraryItem Item)
		{
			if (Item.Type == LibraryItemTypes.TextBox ||
				Item is Shape ||
				Item is Shapes ||
				Item.Type == LibraryItemTypes.Image ||
				Item.Type == LibraryItemTypes.Icon ||
				(Item is Button && ((Button)Item).FillType != ButtonFillTypes.Color))
			{
				return ShowHideTypes.Shape;
			}
			else if (Item.RotateDivision(MyMovie) == 0 && Item.HasVerticalText == true)
			{
				return ShowHideTypes.VText;
			}
			else if (Item.RotateDivision(MyMovie) == 90 && Item.HasOuterBorder == true && Item.HasVerticalText == true)
			{
				return ShowHideTypes.Rotate90HasOuterBorderVText;
			}
			else if (Item.RotateDivision(MyMovie) == 90 && Item.HasVerticalText == true)
			{
				return ShowHideTypes.Rotate90VText;
			}
			else if (Item.RotateDivision(MyMovie) == 90 && Item.HasOuterBorder == true)
			{
				return ShowHideTypes.Rotate90HasOuterBorder;
			}
			else if (Item.RotateDivision(MyMovie) == 90)
			{
				return ShowHideTypes.Rotate90;
			}
			else if (Item.HasWebPage == true)
			{
				return ShowHideTypes.WebPage;
			}
			else
			{
				return ShowHideTypes.Normal;
			}
		}
        #endregion
    }
}
