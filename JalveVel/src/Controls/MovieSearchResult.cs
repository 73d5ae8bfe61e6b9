/*
 * Builds one clickable search result for a document viewer. A result holds a type, the matched
 * object, and optional name/value properties whose text is joined into a clipped source line
 * around the keyword. MeasureHeight and OnRenderDoc lay out the same stack: an icon, an optional
 * dotted bold title, then that source line. The icon comes from the value or item when they are
 * editable objects, otherwise from the result type. The source line is built once, on the first
 * measure or render, and then reused.
 */
using System;
using System.Collections.Generic;
using SolbeRia;
using SolbeRia.Art;
using QuataRex.Animation;
using QuataRex.DocControls;
using QuataRex.DocHelp;
using QuataRex.CustomValues;

namespace JalveVel.Controls
{
	/// <summary>
	/// A Search Result Item
	/// </summary>
	class MovieSearchResult : DocControl
	{
		/// <summary>
		/// The time of the result
		/// </summary>
		public int Time;
		/// <summary>
		/// The number of references
		/// </summary>
		public int References;
		/// <summary>
		/// Holds the title
		/// </summary>
		private String MyTitle;
		/// <summary>
		/// Stores all the items
		/// </summary>
		private List<DocControl> MyItems = new List<DocControl>();
		/// <summary>
		/// Stores all the properties
		/// </summary>
		public Dictionary<string, string> Properties;
		/// <summary>
		/// Stores the type of result
		/// </summary>
		public SearchResultTypes Type;
		/// <summary>
		/// Stores the actual value
		/// </summary>
		public object Value;
		/// <summary>
		/// Stores the Source of the Result
		/// </summary>
		public String Source;
		/// <summary>
		/// The script Id if its a timeline result
		/// </summary>
		public string ScriptId;
		/// <summary>
		/// The Item of a timeline result
		/// </summary>
		public ILibraryItem Item;

		/// <summary>
		/// Creates a MovieSearchResult
		/// </summary>
		public MovieSearchResult(SearchResultTypes NewType, object NewValue)
		{
			IsSolid = true;
			Selectable = true;
			Type = NewType;
			Value = NewValue;

			Cursor = HCCursor.Hand;
		}
		/// <summary>
		/// Creates a MovieSearchResult
		/// </summary>
		public MovieSearchResult(SearchResultTypes NewType, object NewValue, String NewPropertyName, String NewPropertyValue)
		{
			IsSolid = true;
			Selectable = true;
			Type = NewType;
			// AddProperty creates the dictionary on first use. The pair becomes part of the source
			// line that GetSource builds.
			AddProperty(NewPropertyName, NewPropertyValue);
			Value = NewValue;

			Cursor = HCCursor.Hand;
		}
		/// <summary>
		/// Gets the source
		/// </summary>
		private String GetSource()
		{
			// The text is built only while Source is null, so properties added after the first
			// measure or render never show. A Source assigned from outside takes the place of the
			// properties.
			if (Source == null && Properties != null)
			{
				Dictionary<string, string>.Enumerator E = Properties.GetEnumerator();
				bool First = true;
				while (E.MoveNext())
				{
					if (First)
					{
						First = false;
					}
					else
					{
						// Every entry after the first is preceded by a bullet with spaces, so two
						// properties read as "A • B".
						Source += " " + '\u2022' + " ";
					}
					// Code-like results and the HTML and Content keys show only the clipped value.
					// Every other property shows as its localized name, " = ", then the value.
					if (Type == SearchResultTypes.HTML || Type == SearchResultTypes.CSS || Type == SearchResultTypes.XML || Type == SearchResultTypes.Script || E.Current.Key == "HTML" || E.Current.Key == "Content")
						Source += GetValueText(E.Current.Value);
					else
						Source += SolbeRia.Languages.Lang.Get(E.Current.Key) + " = " + GetValueText(E.Current.Value);
				}
			}
			return Source;
		}
		/// <summary>
		/// Gets a clipped piece of the value
		/// </summary>
		private String GetValueText(String Value)
		{
			// Null or empty values are returned unchanged, so the keyword search below never runs
			// on them.
			if (String.IsNullOrEmpty(Value))
				return Value;

			//Strip out the \r\n \t etc. 
			HCStringBuilder TheValue = new HCStringBuilder();
			char Letter;
			// Each CR, LF or tab becomes one space, so "a\r\nb" becomes "a  b" with two spaces.
			// The text stays on one line.
			for (int i = 0; i < Value.Length; i++)
			{
				Letter = Value[i];
				if (Letter != '\r' && Letter != '\n' && Letter != '\t')
				{
					TheValue.Append(Letter);
				}
				else
				{ 
					TheValue.Append(' ');
				}
			}
			Value = TheValue.ToString();

			// The match is made against a lowercased copy, so Keywords only finds text when it is
			// lowercase. SearchTab gives it the lowercased query.
			int Index = Value.ToLower().IndexOf(Keywords);
			if (Index > -1)
			{
				// The window starts up to 200 characters before the match and spans at most 400. A
				// match at index 50 gives First 0 and End 400. In a 300-character value, End is
				// clamped to 300. With no match, the whole cleaned value is returned.
				int First = Index - 200;
				if (First < 0)
				{
					First = 0;
				}
				else
				{
					Value = "..." + Value;
				}
				int End = First + 400;
				if (End > Value.Length)
				{
					End = Value.Length;
					Value += "...";
				}
				return Value.Substring(First, End - First);
			}
			return Value;
		}
		/// <summary>
		/// Adds a property
		/// </summary>
		public void AddProperty(string Name, string Value)
		{
			// Dictionary.Add throws on a duplicate name, so each property name can be added to one
			// result only once.
			if (Properties == null)
			{
				Properties = new Dictionary<string, string>();
			}
			Properties.Add(Name, Value);
		}
		/// <summary>
		/// set to true if you want a rounded highlight when you press the item
		/// </summary>
		public override bool IsButton
		{
			get
			{
				// Always true, so the item gets the rounded highlight when pressed.
				return true;
			}
		}
		/// <summary>
		/// Adds an item
		/// </summary>
		public void AddItems(DocControl Item)
		{
			MyItems.Add(Item);
		}
		/// <summary>
		/// Gets the value of the items
		/// </summary>
		private String GetItemText(DocControl Item)
		{
			// Only the listed control types yield text. Any other control gives null, which Text
			// turns into an empty line.
			String Answer = null;
			if (Item is DocText)
			{
				Answer = ((DocText)Item).Text;
			}
			else if (Item is DocTitle)
			{
				Answer = ((DocTitle)Item).Text;
			}
			else if (Item is DocSubTitle)
			{
				Answer = ((DocSubTitle)Item).Text;
			}
			else if (Item is HelpCodeData)
			{
				Answer = ((HelpCodeData)Item).Text;
			}
			else if (Item is DocIcon)
			{
				// An icon joins its text, subtext and note with bullets, leaving out the empty
				// parts. Text "A" and note "C" give "A • C".
				DocIcon MyIcon = ((DocIcon)Item);
				String TheText = MyIcon.Text;

				String SubText = MyIcon.SubText;
				if (!String.IsNullOrEmpty(SubText))
				{
					if (!String.IsNullOrEmpty(TheText))
					{
						TheText += " " + '\u2022' + " ";
					}
					TheText += SubText;
				}
				String Note = MyIcon.GetNote();
				if (!String.IsNullOrEmpty(Note))
				{
					if (!String.IsNullOrEmpty(TheText))
					{
						TheText += " " + '\u2022' + " ";
					}
					TheText += Note;
				}
				Answer = TheText;
			}
			if (Answer != null)
			{
				// Trimming and replacing CRLF with a space keep each item on one line of the
				// combined Text.
				Answer = Answer.Trim().Replace("\r\n", " ");
			}
			return Answer;
		}
		/// <summary>
		/// The Text of the object
		/// </summary>
		public override string Text
		{
			get
			{
				String Answer = null;
				// Each item is prefixed with CRLF, so a non-empty result starts with a line break.
				// With no items the answer stays null.
				for (int i = 0; i < MyItems.Count; i++)
				{
					Answer += "\r\n" + GetItemText(MyItems[i]);
				}
				// The 400-character limit counts the leading line breaks, and "..." is added only
				// when text was cut.
				if (Answer != null && Answer.Length > 400)
				{
					Answer = Answer.Substring(0, 400) + "...";
				}
				return Answer;
			}
		}
		/// <summary>
		/// The Title of the Result
		/// </summary>
		public String Title
		{
			get
			{
				return MyTitle;
			}
			set
			{
				MyTitle = value;
			}
		}
		/// <summary>
		/// Gets the icon
		/// </summary>
		private IDrawable GetIcon()
		{
			// The value wins over the item. Only when neither is an editable object does the
			// result type pick a stock icon.
			IDrawable Icon = SolbeRia.Art.Drawable.None;
			if (Value is IEditableObject)
			{
				Icon = ((IEditableObject)Value).GetEditorImage();
			}
			else if (Item is IEditableObject)
			{
				Icon = ((IEditableObject)Item).GetEditorImage();
			}
			else
			{
				// Types without a case keep Drawable.None and print a console message.
				switch (Type)
				{
					case SearchResultTypes.Layer:
						Icon = new Drawable(Icons.Layer);
						break;
					case SearchResultTypes.ScriptFrame:
						Icon = new Drawable(Icons.Script);
						break;
					case SearchResultTypes.Help:
						Icon = new Drawable(Icons.Help);
						break; 
					case SearchResultTypes.Script:
						Icon = new Drawable(Icons.Script);
						break;
					default:
						System.Console.WriteLine("Not found!!! " + Type);
						break;
				}
			}
			return Icon;
		}
		/// <summary>
		/// Measures the Height of the item
		/// </summary>
		public override int MeasureHeight(HCGraphics Canvas, int MaxWidth, bool Print)
		{
			HCFont TextFont = SolbeRia.Art.ArtTools.GetFont(DocTools.Text);
			HCFont TitleFont = SolbeRia.Art.ArtTools.GetFontBold(DocTools.Text);

			int X = 0;
			int Y = 0;

			String Text = GetSource();
			String Title = this.Title;
			// These layout steps mirror OnRenderDoc. Change both together, or drawn text can spill
			// past the measured height.
			Y = Tools.RoundDouble(6);

			// The icon column is taken from the width first, so text wraps in the space beside the
			// icon.
			MaxWidth -= DocTools.Icon;
			if (!String.IsNullOrEmpty(Title))
			{
				HelpArt.MeasureDot(0, MaxWidth, ref X, ref Y, 8, (int)TextFont.Size);
				HelpArt.MeasureText(Canvas, Title, TitleFont, 0, MaxWidth, ref X, ref Y);
				// After the title, Y moves down by 1.3 times the title font size, and X returns to
				// the start of the line for the source text.
				Y += (int)(TitleFont.Size * 1.3);
				X = 0;
			}
			if (!String.IsNullOrEmpty(Text))
			{
				HelpArt.MeasureText(Canvas, Text, TextFont, 0, MaxWidth, ref X, ref Y);
			}
			// One more text line plus DocTools.Gap is added below the last text. When printing,
			// the same height is stored in PrintHeight.
			int Answer = Y + (int)(TextFont.Size * 1.3);
			if (Print) PrintHeight = Answer + DocTools.Gap;
			return (Answer + DocTools.Gap);
		}
		/// <summary>
		/// Renders the Object
		/// </summary>
		override public void OnRenderDoc(HCEvent e, int MaxWidth, bool Print, List<String> Search)
		{
			// Pressed takes priority over hover. Otherwise the window background is filled over
			// the item's full height.
			if (Press)
			{
				SolbeRia.Art.ArtTools.DrawFlatButton(e.Graphics, new HCRectangle(0, 0, MaxWidth, GetHeight(Print)), PushButtonState.Press);
			}
			else if (Over)
			{
				SolbeRia.Art.ArtTools.DrawFlatButton(e.Graphics, new HCRectangle(0, 0, MaxWidth, GetHeight(Print)), PushButtonState.Over);
			}
			else
			{
				e.Graphics.FillFlatRectangle(ArtColors.WindowBrush, new HCRectangle(0, 0, MaxWidth, GetHeight(Print)));
			}

			HCFont TextFont = SolbeRia.Art.ArtTools.GetFont(DocTools.Text);
			HCFont TitleFont = SolbeRia.Art.ArtTools.GetFontBold(DocTools.Text);

			int X = 0;
			int Y = 0;
			String Text = GetSource();
			String Title = this.Title;
			HCBrush Brush = ArtColors.TextBrush;

			// Hovered or pressed items switch to the highlight text brush so the text stays
			// readable on the button fill.
			if (Over || Press)
			{
				Brush = ArtColors.HighlightTextBrush;
			}

			IDrawable Icon = GetIcon();
			int IconX = DocTools.Icon;
			// The icon is drawn in a square 2 pixels smaller than the icon column.
			int IconWidth = IconX - 2;
			int IconHeight = IconX - 2;

			int Go = X;
			// In right-to-left languages the pen starts at the right edge. The icon is drawn to
			// the left of that point, and X then moves leftward.
			if (CyratroSettings.LanguageRTL)
			{
				Go += MaxWidth;
			}
			X = Go;

			if (CyratroSettings.LanguageRTL)
			{
				Icon.Draw(e.Graphics, new HCRectangle(X - IconWidth, Y, IconWidth, IconHeight), ArtColors.DrawStyle());
				X -= IconX;
			}
			else
			{
				Icon.Draw(e.Graphics, new HCRectangle(X, Y, IconWidth, IconHeight), ArtColors.DrawStyle());
				X += IconX;
			}
			// The text starts 6 pixels below the icon's top.
			Y += 6;

			if (CyratroSettings.LanguageRTL)
			{
				if (!String.IsNullOrEmpty(Title))
				{
					HelpArt.DrawDot(e.Graphics, ArtColors.HighlightBrush, 0, MaxWidth, ref X, ref Y, 8, (int)TextFont.Size);
					HelpArt.DrawText(e.Graphics, Title, TitleFont, Brush, Left, MaxWidth, ref X, ref Y, Print, Search);
					Y += (int)(TitleFont.Size * 1.3);
					// In right-to-left layout, X goes back to the right edge minus the icon column
					// before the source text is drawn.
					X = MaxWidth - IconX;
				}
				if (!String.IsNullOrEmpty(Text))
				{
					HelpArt.DrawText(e.Graphics, Text, TextFont, Brush, Left, MaxWidth, ref X, ref Y, Print, Search);
				}

			}
			else
			{
				if (!String.IsNullOrEmpty(Title))
				{
					HelpArt.DrawDot(e.Graphics, ArtColors.HighlightBrush, 0, MaxWidth, ref X, ref Y, 8, (int)TextFont.Size);
					HelpArt.DrawText(e.Graphics, Title, TitleFont, Brush, 0, MaxWidth, ref X, ref Y, Print, Search);
					Y += (int)(TitleFont.Size * 1.3);
					// In left-to-right layout, X goes back past the icon column, measured from
					// Left.
					X = Left + IconX;
				}
				if (!String.IsNullOrEmpty(Text))
				{
					HelpArt.DrawText(e.Graphics, Text, TextFont, Brush, 0, MaxWidth, ref X, ref Y, Print, Search);
				}
			}
		}
	}
}
