/*
 * Holds a block of HTML text together with box styling (fill, border, padding, font and colors) as
 * an item that can be saved, loaded and drawn in an animation. The XmlNode constructor reads
 * attributes and ToXml writes them back, and both use the same default values, so attributes left
 * out of the XML restore the field initializers. Property setters store the value and call
 * GlobalChange.ChangeValue with the property name. Render draws a centered square with the fill,
 * the border and the clipped HTML text. At run time, per-id overrides of content, colors and fill
 * live in MyIdDetails; the Get methods fall back to the item's own values, and Reset clears all
 * overrides.
 */
using QuataRex.Controls;
using QuataRex.CustomValues;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;
using SolbeRia.Xml;
using System;
using System.Collections.Generic;

namespace QuataRex.Animation
{
	[Editable(ReadOnly = true)]
	public class HTMLItem : ILibraryItem, IEditableObject, IAnimatedObject, IPropertyPreview
	{
		private HTMLSource MyHTML;
		private string MyFolder;
		private string MyCSSClass;
		private bool MyShowScrollbars;

		#region Style Variables

		private HCColor MyColor = HCColors.LightGray;
		private HCColor MyBorderColor = HCColors.DarkGray;
		private BasicFillTypes MyFillType = BasicFillTypes.Solid;
		private BorderTypes MyBorderType = BorderTypes.None;
		private int MyBorderWidth = 1;
		private int MyPadding = 1;
		/// <summary>
		/// Per-id runtime overrides, keyed by id with null stored as the empty string. Reset
		/// empties it, and the copy constructor does not carry it over.
		/// </summary>
		private Dictionary<string, HTMLStateDetails> MyIdDetails = new Dictionary<string, HTMLStateDetails>();
		/// <summary>
		/// Font settings are also read from and written to the same XML element as the other
		/// attributes, through WebFont's own constructor and ToXml.
		/// </summary>
		private WebFont MyFont = new WebFont("", FontBase.HTML);
		private HCColor MyFontColor = HCColors.Black;

		#endregion Style Variables

		public HTMLItem()
		{
		}

		/// <summary>
		/// A null node leaves every field at its default, including an empty HTML source.
		/// </summary>
		public HTMLItem(XmlNode N)
		{
			// Each attribute that is absent keeps the default set by its field initializer.
			if (N != null)
			{
				if (N["folder"] != null)
				{
					this.MyFolder = N["folder"].Value;
				}
				if (N["showscrollbars"] != null)
				{
					// Convert.ToBoolean accepts only "True" or "False", in any letter case. Any
					// other text throws out of the constructor.
					this.MyShowScrollbars = Convert.ToBoolean(N["showscrollbars"].Value);
				}
				if (N["color"] != null)
				{
					this.MyColor = N["color"].Value.ToColor(HCColors.LightGray);
				}
				if (N["bordercolor"] != null)
				{
					this.MyBorderColor = N["bordercolor"].Value.ToColor(HCColors.DarkGray);
				}
				if (N["borderwidth"] != null)
				{
					this.MyBorderWidth = N["borderwidth"].Value.ToInt();
				}
				if (N["padding"] != null)
				{
					this.MyPadding = N["padding"].Value.ToInt();
				}
				if (N["filltype"] != null)
				{
					// A filltype name that is unknown is ignored and leaves Solid in place.
					try
					{
						this.MyFillType = (BasicFillTypes)Enum.Parse(typeof(BasicFillTypes), N["filltype"].Value);
					}
					catch { }
				}
				if (N["bordertype"] != null)
				{
					// A bordertype name that is unknown is ignored and leaves None in place.
					try
					{
						this.MyBorderType = (BorderTypes)Enum.Parse(typeof(BorderTypes), N["bordertype"].Value);
					}
					catch { }
				}
				if (N["fontcolor"] != null)
				{
					this.MyFontColor = N["fontcolor"].Value.ToColor(HCColors.White);
				}
				if (N["cssclass"] != null)
				{
					this.MyCSSClass = (string)new CSS(N["cssclass"].Value);
				}
				this.MyFont = new WebFont("", N, FontBase.HTML);
				// The HTML body is the element's text content, which is what ToXml writes as
				// XML-encoded text between the tags.
				this.MyHTML = new HTMLSource(N.InnerText);
			}
		}

		public HTMLItem(HTMLItem NewHTMLItem)
		{
			this.MyHTML = (HTMLSource)NewHTMLItem.Value;
			this.MyFolder = NewHTMLItem.Folder;
			this.MyColor = NewHTMLItem.Color;
			this.MyBorderColor = NewHTMLItem.BorderColor;
			this.MyBorderWidth = NewHTMLItem.BorderWidth;
			this.MyPadding = NewHTMLItem.Padding;
			this.MyFillType = NewHTMLItem.FillType;
			this.MyBorderType = NewHTMLItem.BorderType;
			this.MyFolder = NewHTMLItem.Folder;
			this.MyShowScrollbars = NewHTMLItem.ShowScrollbars;
			this.MyFontColor = NewHTMLItem.FontColor;
			// The font is duplicated so that editing the copy's font does not change this item's
			// font. MyIdDetails is not copied, so the new item starts with no per-id overrides.
			this.MyFont = NewHTMLItem.Font.Duplicate();
			this.MyCSSClass = NewHTMLItem.CSSClass;
		}
		#region ILibraryItem Members
		public double GetEditorImageRatio()
		{
			return 1;
		}
		public bool AllowReload { get { return false; } }
		public bool HasScriptId { get { return true; } }
		public bool HasVerticalText { get { return true; } }
		public bool HasWebPage { get { return false; } }
		public bool HasOuterBorder { get { return false; } }

		/// <summary>
		/// Returns 90 only for iPhone movies and 0 for every other movie type.
		/// </summary>
		public int RotateDivision(ISceneHolder Movie)
		{
			if (Movie.MovieType != MovieTypes.IPhone)
			{return 0;}
			return 90;
		}

		public bool AllowInTimeline
		{
			get { return true; }
		}

		public bool AllowRename
		{
			get { return true; }
		}

		public bool AllowSave
		{
			get { return true; }
		}

		public bool AllowInMovie
		{
			get { return true; }
		}

		public bool AllowConvertToImage
		{
			get { return false; }
		}

		public bool ContainsImages
		{
			get { return false; }
		}

		public bool ContainsImage(string Image)
		{
			return false;
		}

		public bool AllowFlip
		{
			get { return false; }
		}

		public bool AllowSkew
		{
			get { return false; }
		}

		public bool AllowEdit
		{
			get { return false; }
		}

		public string Folder
		{
			get { return MyFolder; }
			set { MyFolder = value; }
		}

		[Editable(Help = "~EditHTMLHelp")]
		public HTMLSource HTML
		{
			get { return MyHTML; }
			set
			{
				if (MyHTML != value)
				{
					MyHTML = value;
					GlobalChange.ChangeValue(this, "HTML");
				}
			}
		}

		[Editable(Help = "~FillTypeHelp")]
		public BasicFillTypes FillType
		{
			get { return MyFillType; }
			set
			{
				if (MyFillType != value)
				{
					MyFillType = value;
					GlobalChange.ChangeValue(this, "FillType");
				}
			}
		}

		[Editable(Help = "~ColorHelp")]
		public HCColor Color
		{
			get { return MyColor; }
			set
			{
				if (MyColor != value)
				{
					MyColor = value;
					GlobalChange.ChangeValue(this, "Color");
				}
			}
		}

		[Editable(Help = "~BorderTypeHelp")]
		public BorderTypes BorderType
		{
			get { return MyBorderType; }
			set
			{
				if (MyBorderType != value)
				{
					MyBorderType = value;
					GlobalChange.ChangeValue(this, "BorderType");
				}
			}
		}

		[Editable(RequiresValue = new string[] { "BorderType", "!None" }, Help = "~BorderColorHelp")]
		public HCColor BorderColor
		{
			get { return MyBorderColor; }
			set
			{
				if (MyBorderColor != value)
				{
					MyBorderColor = value;
					GlobalChange.ChangeValue(this, "BorderColor");
				}
			}
		}

		[Editable(Min = 0, Max = 100, RequiresValue = new string[] { "BorderType", "!None" }, Help = "~BorderWidthHelp")]
		public int BorderWidth
		{
			get { return MyBorderWidth; }
			set
			{
				if (MyBorderWidth != value)
				{
					MyBorderWidth = value;
					GlobalChange.ChangeValue(this, "BorderWidth");
				}
			}
		}

		[Editable(Help = "~FontColorHelp")]
		public HCColor FontColor
		{
			get { return MyFontColor; }
			set
			{
				if (MyFontColor != value)
				{
					MyFontColor = value;
					GlobalChange.ChangeValue(this, "FontColor");
				}
			}
		}

		[Editable(Help = "~WebFontHelp")]
		public WebFont Font
		{
			get { return MyFont; }
			set
			{
				// This is a reference comparison, so assigning a different WebFont instance with
				// the same settings still raises a change notification.
				if ((object)MyFont != (object)value)
				{
					MyFont = value;
					GlobalChange.ChangeValue(this, "Font");
				}
			}
		}

		[Editable(Min = 0, Max = 100, Help = "~PaddingHelp")]
		public int Padding
		{
			get { return MyPadding; }
			set
			{
				if (MyPadding != value)
				{
					MyPadding = value;
					GlobalChange.ChangeValue(this, "Padding");
				}
			}
		}

		[Editable(Help = "~ShowScrollbarsHelp")]
		public bool ShowScrollbars
		{
			get { return MyShowScrollbars; }
			set
			{
				if (MyShowScrollbars != value)
				{
					MyShowScrollbars = value;
					GlobalChange.ChangeValue(this, "ShowScrollbars");
				}
			}
		}

		#region IProAvailable Members

		public bool IsPro
		{
			get { return Keyboard.F5; }
		}

		#endregion IProAvailable Members

		[Editable(Help = "~CSSClassHelp", Requires = new string[] { "IsPro" })]
		public string CSSClass
		{
			get { return MyCSSClass; }
			set
			{
				// Unlike the other setters, this one does not compare values, so it notifies even
				// when the value is unchanged.
				MyCSSClass = value;
				GlobalChange.ChangeValue(this, "CSSClass");
			}
		}

		public LibraryItemTypes Type
		{
			get { return LibraryItemTypes.HTML; }
		}

		public ILibraryItem Duplicate()
		{
			return new HTMLItem(this);
		}

		public HCSize DefaultSize
		{
			get { return new HCSize(100, 100); }
		}

		public object Value
		{
			get { return MyHTML; }
			set { MyHTML = (HTMLSource)value; }
		}

		public void Dispose()
		{
		}

		/// <summary>
		/// Writes a single HTML element. An attribute is emitted only when its value differs from
		/// the default that the XmlNode constructor falls back to, which keeps saved output short.
		/// </summary>
		public string ToXml(string Name)
		{
			HCStringBuilder T = new HCStringBuilder();
			T.Append("\t\t<HTML name=\"" + Name.AttEncode() + "\"");
			if (!string.IsNullOrEmpty(MyFolder))
			{
				T.Append(" folder=\"" + MyFolder.AttEncode() + "\"");
			}
			if (MyColor != HCColors.LightGray)
			{
				T.Append(" color=\"" + MyColor.FromColor() + "\"");
			}
			if (MyBorderColor != HCColors.DarkGray)
			{
				T.Append(" bordercolor=\"" + MyBorderColor.FromColor() + "\"");
			}
			if (MyFillType != BasicFillTypes.Solid)
			{
				T.Append(" filltype=\"" + MyFillType.ToString() + "\"");
			}
			if (MyBorderType != BorderTypes.None)
			{
				T.Append(" bordertype=\"" + MyBorderType.ToString() + "\"");
			}
			if (MyBorderWidth != 1)
			{
				T.Append(" borderwidth=\"" + MyBorderWidth.ToString() + "\"");
			}

			if (MyFontColor != HCColors.Black)
			{
				T.Append(" fontcolor=\"" + MyFontColor.FromColor() + "\"");
			}
			// The font's XML is placed inside the opening tag, so it must produce attribute text.
			// The constructor reads it back from the same node.
			T.Append(Font.ToXml());

			if (MyPadding != 1)
			{
				T.Append(" padding=\"" + MyPadding.ToString() + "\"");
			}

			if (ShowScrollbars)
			{
				T.Append(" showscrollbars=\"" + ShowScrollbars.ToString() + "\"");
			}
			if (!string.IsNullOrEmpty(MyCSSClass))
			{
				T.Append(" cssclass=\"" + MyCSSClass.AttEncode() + "\"");
			}

			// The body is XML-encoded so that markup inside the HTML survives as text and comes
			// back unchanged through InnerText.
			T.Append(" >" + ((string)HTML).XmlEncode() + "</HTML>\r\n");
			return T.ToString();
		}

		public IDrawable GetEditorImage()
		{
			return new Drawable(Icons.Text);
		}

		public LangText GetEditorName()
		{
			return new LangText("~" + this.GetType().Name);
		}

		public void RenderPreview(HCGraphics Canvas, HCRectangle Box, string Name, string ScriptId, HCBrush TextBrush, object State)
		{
			// The preview swatch is a square whose side is Box.Height-1, inset by 1 pixel at the
			// left of the row. The rest of the row is left for the name and script id text.
			HCRectangle R = new HCRectangle(Box.Left + 1, Box.Top + 1, Box.Height - 1, Box.Height - 1);

			if (FillType != BasicFillTypes.None)
			{
				HCBrush T = null;

				if (FillType == BasicFillTypes.Solid)
				{
					T = new HCBrush(Color);
				}

				Canvas.FillRectangle(T, R);
				T.Dispose();
			}

			if (BorderType != BorderTypes.None)
			{
				// The border width is mapped to a pen size of 1 to 3 so that the small swatch
				// stays legible. For example, 2 gives 1, 5 gives 2 and 12 gives 3. A width of 0 or
				// less also falls to the last branch and gives 3.
				int S = 0;
				if (BorderWidth > 0 && BorderWidth < 4)
				{
					S = 1;
				}
				else if (BorderWidth >= 4 && BorderWidth < 8)
				{
					S = 2;
				}
				else
				{
					S = 3;
				}

				HCPen O = new HCPen(BorderColor, S);
				O.DashStyle = BorderType;
				Canvas.DrawRectangle(O, R);
				O.Dispose();
			}

			// The text starts 4 pixels to the right of the swatch, whose width equals Box.Height,
			// and takes the remaining width.
			ArtTools.DrawScriptId(Canvas, Name, ScriptId, ArtTools.TextHeight, TextBrush, new HCRectangle(Box.Left + Box.Height + 4, Box.Top, Box.Width - 4 - Box.Height, Box.Height));
		}

		public void Render(HCGraphics Canvas, HCRectangle Box, PushButtonState Mouse, object State)
		{
			// P*100 is the side of a square that fits the box: it is the width, unless that is
			// larger than the height. For example, a 200x120 box gives P=2, so 200 is larger than
			// 120 and P becomes 1.2. The side is then 120, placed at Left+40 and Top+0, which
			// centers it.
			float P = Box.Width / (float)100;
			if (((int)(P * 100.0F)) > Box.Height)
			{
				P = Box.Height / (float)100;
			}
			HCRectangle R = new HCRectangle(Box.Left + Box.Width / 2 - (int)(P * 100.0F * 0.5F), Box.Top + Box.Height / 2 - (int)(P * 100.0F * 0.5F), (int)((float)(P) * 100.0F), (int)((float)(P) * 100.0F));

			if (FillType != BasicFillTypes.None)
			{
				HCBrush T = null;

				// In this method every fill type other than None is drawn as a solid fill of
				// Color.
				T = new HCBrush(Color);

				Canvas.FillRectangle(T, R);
				T.Dispose();
			}

			if (BorderType != BorderTypes.None)
			{
				// Unlike the preview, the pen uses the full BorderWidth here.
				HCPen O = new HCPen(BorderColor, BorderWidth);
				O.DashStyle = BorderType;
				Canvas.DrawRectangle(O, R);
				O.Dispose();
			}

			if (!string.IsNullOrEmpty(HTML.Value))
			{
				// Saving and restoring the canvas state limits the clip to the square to this text
				// draw only, so later drawing is not clipped.
				Canvas.SaveState();
				Canvas.ClipRectangle(R, GraphicsClipTypes.Intersect);

				HCBrush T = new HCBrush(FontColor);

				// Padding insets the text area on all four sides. For example, on a 120 square
				// with Padding 1, the text gets a 118x118 area at R.Left+1, R.Top+1.
				MyFont.Render(Canvas, Sprite.ParseHTMLText(HTML.Value), T, new HCRectangle(R.Left + Padding, R.Top + Padding, R.Width - Padding - Padding, R.Height - Padding - Padding), 1f, false, false, false, null, 0, 0);

				T.Dispose();

				Canvas.RestoreState();
			}
		}

		#endregion ILibraryItem Members

		#region IDisplayInTree Members

		public string SortName
		{
			get { return null; }
		}

		#endregion IDisplayInTree Members

		#region IMinimumSize Members

		/// <summary>
		/// Two items count as the same style when the font, font color, scrollbars, border color,
		/// border type, border width, fill color and fill type all match. Padding and CSSClass are
		/// not compared.
		/// </summary>
		public bool MatchesStyle(HTMLItem NewHTMLItem)
		{
			if (!NewHTMLItem.Font.Matches(Font) || NewHTMLItem.FontColor != FontColor)
			{
				return false;
			}

			return NewHTMLItem.ShowScrollbars == ShowScrollbars && NewHTMLItem.BorderColor == BorderColor && NewHTMLItem.BorderType == BorderType && NewHTMLItem.BorderWidth == BorderWidth && NewHTMLItem.Color == Color && NewHTMLItem.FillType == FillType;
		}
		#endregion IMinimumSize Members
		#region IAnimatedObject Members

		/// <summary>
		/// Nothing changes over time, so the movie speed is returned as it was passed in.
		/// </summary>
		public double Update(Sprite NewSprite, double TimeChange, double MovieSpeed)
		{
			return MovieSpeed;
		}

		public void Reset()
		{
			MyIdDetails.Clear();
		}

		public void AddState(Sprite S)
		{
		}

		public string GetContent(string NewId)
		{
			// A null id is treated as the empty string, so null and "" read and write the same
			// entry.
			if (NewId == null)
			{
				NewId = "";
			}

			if (MyIdDetails.ContainsKey(NewId))
			{
				return MyIdDetails[NewId].Content;
			}

			return MyHTML.Value;
		}

		public void SetContent(string NewId, string NewContent)
		{
			if (NewId == null)
			{
				NewId = "";
			}

			if (MyIdDetails.ContainsKey(NewId))
			{
				MyIdDetails[NewId].Content = NewContent;
			}
			else
			{
				// A new entry starts from the item's current Color, FontColor and FillType, with
				// only the content replaced.
				MyIdDetails.Add(NewId, new HTMLStateDetails(NewContent, Color, FontColor, MyFillType));
			}
		}

		public HCColor GetColor(string NewId)
		{
			if (NewId == null)
			{
				NewId = "";
			}

			if (MyIdDetails.ContainsKey(NewId))
			{
				return MyIdDetails[NewId].Color;
			}

			return Color;
		}

		public void SetColor(string NewId, HCColor NewColor)
		{
			if (NewId == null)
			{
				NewId = "";
			}

			if (MyIdDetails.ContainsKey(NewId))
			{
				MyIdDetails[NewId].Color = NewColor;
			}
			else
			{
				// A new entry created here always gets a Solid fill, whatever the item's FillType
				// is. For example, an item with FillType None on which SetColor("a", c) is called
				// will then return Solid from GetFillType("a").
				MyIdDetails.Add(NewId, new HTMLStateDetails(MyHTML.Value, NewColor, FontColor, BasicFillTypes.Solid));
			}
		}

		public HCColor GetFontColor(string NewId)
		{
			if (NewId == null)
			{
				NewId = "";
			}

			if (MyIdDetails.ContainsKey(NewId))
			{
				return MyIdDetails[NewId].FontColor;
			}

			return FontColor;
		}

		public void SetFontColor(string NewId, HCColor NewColor)
		{
			if (NewId == null)
			{
				NewId = "";
			}

			if (MyIdDetails.ContainsKey(NewId))
			{
				MyIdDetails[NewId].FontColor = NewColor;
			}
			else
			{
				// As in SetColor, a new entry is seeded with the current HTML, the item's Color
				// and a Solid fill.
				MyIdDetails.Add(NewId, new HTMLStateDetails(MyHTML.Value, Color, NewColor, BasicFillTypes.Solid));
			}
		}

		public BasicFillTypes GetFillType(string NewId)
		{
			if (NewId == null)
			{
				NewId = "";
			}

			if (MyIdDetails.ContainsKey(NewId))
			{
				return MyIdDetails[NewId].FillType;
			}

			return FillType;
		}

		#endregion IAnimatedObject Members
	}

	/// <summary>
	/// Holds one id's overridden values. Each field is set on creation and then updated in place by
	/// the matching Set method of HTMLItem.
	/// </summary>
	internal class HTMLStateDetails
	{
		public string Content;
		public HCColor Color = HCColors.Black;
		public HCColor FontColor = HCColors.Black;
		/// <summary>
		/// The constructor does not set this field, so it keeps 12.
		/// </summary>
		public double FontSize = 12;
		public BasicFillTypes FillType = BasicFillTypes.Solid;

		public HTMLStateDetails(string NewContent, HCColor NewColor, HCColor NewFontColor, BasicFillTypes NewFillType)
		{
			this.Content = NewContent;
			this.Color = NewColor;
			this.FontColor = NewFontColor;
			this.FillType = NewFillType;
		}
	}
}
