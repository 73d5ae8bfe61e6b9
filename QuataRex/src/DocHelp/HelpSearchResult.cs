/*
 * One search hit, drawn as a clickable entry on the results page. It is either a "did you mean"
 * suggestion built from alternative words or a pointer to item Index of a HelpPageData. The
 * constructor sets a starting weight from the kind of item hit, and HelpSearchPage later adds
 * weight and extra items when it merges hits. Text builds the preview and Title the bold heading.
 * MeasureHeight and OnRenderDoc lay both out with the same steps, so the measured height matches
 * the drawing.
 */
using System;
using System.Collections.Generic;
using SolbeRia;
using SolbeRia.Languages;
using SolbeRia.Art;
using QuataRex.DocControls;

namespace QuataRex.DocHelp
{
	class HelpSearchResult : DocControl
	{
		public HelpPageData Page;
		public int Index;
		private int MyWeight = 0;
		private Boolean MyIsVideo = false;
		private List<String> MyAlternative;
		private List<DocControl> MyItems = new List<DocControl>();

		/// <summary>
		/// This is the suggestion form: its weight of 1000000 puts it above page hits when
		/// HelpSearchPage sorts, and Page is left null.
		/// </summary>
		public HelpSearchResult(List<String> NewAlternative)
		{
			MyWeight = 1000000;
			MyAlternative = NewAlternative;
			IsSolid = true;
		}
		/// <summary>
		/// Weight starts at 0: a title hit scores 50, a subtitle hit 5, and anything else 0. Video
		/// items only set IsVideo, which makes HelpSearchPage send them to its video list.
		/// </summary>
		public HelpSearchResult(HelpPageData NewPage, int NewIndex)
		{
			IsSolid = true;
			Page = NewPage;
			Index = NewIndex;
			DocControl C = NewPage[NewIndex];

			if (C is DocTitle)
			{
				MyWeight += 50;
			}
			else if (C is DocSubTitle)
			{
				MyWeight += 5;
			}
			else if (C is HelpVideoData)
			{
				MyIsVideo = true;
			}
			else if (C is HelpVideoListData)
			{
				MyIsVideo = true;
			}

			// The check compares the language key, not the translated text; a title hit on that
			// page therefore ends at -50 and sorts below ordinary hits.
			if (NewPage.Text.Value == "~HelpVersionInformationTitle")
			{
				// This help page basically matches every search in existance
				MyWeight -= 100;
			}
		}

		// Overrides
		public override bool IsButton
		{
			get
			{
				return true;
			}
		}

		// Custom
		public List<String> Alternative
		{
			get
			{
				return MyAlternative;
			}
		}
		public bool IsVideo
		{
			get
			{
				return MyIsVideo;
			}
		}

		/// <summary>
		/// These are other hits from the same page merged in by HelpSearchPage; Text appends each
		/// one on its own line.
		/// </summary>
		public void AddItems(DocControl Item)
		{
			MyItems.Add(Item);
		}

		public int Weight
		{
			get
			{
				return MyWeight;
			}
			set
			{
				MyWeight = value;
			}
		}

		/// <summary>
		/// Pulls plain text from one control by its type. For a DocIcon, Text, SubText and the note
		/// are joined with " • " and empty parts are skipped, so "A", "", "N" gives "A • N". Other
		/// types fall back to Convert.ToString. The result is trimmed and CRLF becomes a space, so
		/// each item fills one preview line.
		/// </summary>
		private String GetItemText(DocControl Item)
		{
			String Test = null;
			if (Item is DocText)
			{
				Test = ((DocText)Item).Text;
			}
			else if (Item is DocTitle)
			{
				Test = ((DocTitle)Item).Text;
			}
			else if (Item is DocSubTitle)
			{
				Test = ((DocSubTitle)Item).Text;
			}
			else if (Item is HelpCodeData)
			{
				Test = ((HelpCodeData)Item).Text;
			}
			else if (Item is DocIcon)
			{
				DocIcon I = (DocIcon)Item;
				String Dat = I.Text;
				if (!String.IsNullOrEmpty(I.SubText))
				{
					if (!String.IsNullOrEmpty(Dat))
					{
						Dat += " • ";
					}
					Dat += I.SubText;
				}
				String Note = I.GetNote();
				if (!String.IsNullOrEmpty(Note))
				{
					if (!String.IsNullOrEmpty(Dat))
					{
						Dat += " • ";
					}
					Dat += Note;
				}
				Test = Dat;
			}
			else
			{
				Test = Convert.ToString(Item);
			}

			if (Test != null)
			{
				Test = Test.Trim().Replace("\r\n", " ");
			}
			return Test;
		}

		/// <summary>
		/// A suggestion joins its words with single spaces and returns before the 400-character
		/// cut. A page hit takes item 1 as the preview if it is DocText, then the hit item if Index
		/// &gt; 1, then each merged item, each joined by CRLF.
		/// </summary>
		public override String Text
		{
			get
			{
				String Result = null;

				if (MyAlternative != null)
				{
					for (int I = 0; I < MyAlternative.Count; I++)
					{
						if (I > 0)
						{
							Result += " ";
						}
						Result += MyAlternative[I];
					}
					return Result;
				}
				else
				{
					DocControl C = Page[Index];

					// Get the preview from the first paragraph
					if (Page.Count > 1 && Page[1] is DocText)
					{
						Result = GetItemText(Page[1]);
					}

					// Add the search result
					if (Index > 1)
					{
						Result += "\r\n" + GetItemText(C);
					}

					// Add any items that might have that tag too
					for (int I = 0; I < MyItems.Count; I++)
					{
						Result += "\r\n" + GetItemText(MyItems[I]);
					}
				}

				// Shorten it as needed
				if (Result != null && Result.Length > 400)
				{
					Result = Result.Substring(0, 400) + "...";
				}

				return Result;
			}
		}

		/// <summary>
		/// For page hits the heading comes from item 0 only if that item is a DocTitle; a null
		/// result hides both the heading and its dot.
		/// </summary>
		private String Title
		{
			get
			{
				if (MyAlternative != null)
				{
					return Lang.Get("DidYouMean");
				}
				else if (Page[0] is DocTitle)
				{
					return ((DocTitle)Page[0]).Text.ToString();
				}
				else
				{
					return null;
				}
			}
		}

		/// <summary>
		/// Measures the same layout OnRenderDoc draws: dot and bold title, a line advance of 1.3
		/// times the bold size, then the description, then one more 1.3 line and a gap. An empty
		/// description is replaced by the related-results text, so every entry has a body line.
		/// </summary>
		public override int MeasureHeight(HCGraphics Canvas, int MaxWidth, Boolean Print)
		{
			HCFont Font = ArtTools.GetFont(DocTools.Text);
			HCFont BoldFont = ArtTools.GetFontBold(DocTools.Text);

			int X = 0;
			int Y = 0;

			// Get the text
			String Description = Text;
			String Title = this.Title;

			if (String.IsNullOrEmpty(Description))
			{
				Description = Lang.Get("HelpSearchRelated");
			}

			if (!String.IsNullOrEmpty(Title))
			{
				HelpArt.MeasureDot(0, MaxWidth, ref X, ref Y, 8, (int)Font.Size);
				HelpArt.MeasureText(Canvas, Title, BoldFont, 0, MaxWidth, ref X, ref Y);
				Y += (int)(BoldFont.Size * 1.3);
				X = 0;
			}

			if (!String.IsNullOrEmpty(Description))
			{
				HelpArt.MeasureText(Canvas, Description, Font, 0, MaxWidth, ref X, ref Y);
			}

			// Adjust
			int Height = Y + (int)(Font.Size * 1.3);
			if (Print)
			{
				PrintHeight = Height + DocTools.Gap;
			}
			return Height + DocTools.Gap;
		}

		/// <summary>
		/// Pressed and hovered entries use the flat button states, and all others are filled with
		/// the window brush; in both the pressed and hovered states the text switches to the
		/// highlight brush.
		/// </summary>
		public override void OnRenderDoc(HCEvent e, int MaxWidth, Boolean Print, List<String> Search)
		{
			// Draw the button
			if (Press)
			{
				ArtTools.DrawFlatButton(e.Graphics, new HCRectangle(0, 0, MaxWidth, GetHeight(Print)), PushButtonState.Press);
			}
			else if (Over)
			{
				ArtTools.DrawFlatButton(e.Graphics, new HCRectangle(0, 0, MaxWidth, GetHeight(Print)), PushButtonState.Over);
			}
			else
			{
				e.Graphics.FillFlatRectangle(ArtColors.WindowBrush, new HCRectangle(0, 0, MaxWidth, GetHeight(Print)));
			}

			// Render
			HCFont Font = ArtTools.GetFont(DocTools.Text);
			HCFont BoldFont = ArtTools.GetFontBold(DocTools.Text);

			int X = 0;
			int Y = 0;

			// Get the text
			String Description = Text;
			String Title = this.Title;

			if (String.IsNullOrEmpty(Description))
			{
				Description = Lang.Get("HelpSearchRelated");
			}

			HCBrush TextBrush = ArtColors.TextBrush;
			if (Over || Press)
			{
				TextBrush = ArtColors.HighlightTextBrush;
			}

			// Set up..
			if (CyratroSettings.LanguageRTL == true)
			{
				X = Left + Width;
				if (!String.IsNullOrEmpty(Title))
				{
					if (MyAlternative != null)
					{
						HelpArt.DrawDot(e.Graphics, IconColors.RedBrush, 0, MaxWidth, ref X, ref Y, 8, (int)Font.Size);
					}
					else
					{
						HelpArt.DrawDot(e.Graphics, ArtColors.HighlightBrush, 0, MaxWidth, ref X, ref Y, 8, (int)Font.Size);
					}
					HelpArt.DrawText(e.Graphics, Title, BoldFont, TextBrush, Left, MaxWidth, ref X, ref Y, Print, Search);
					Y += (int)(BoldFont.Size * 1.3);
					X = MaxWidth;
				}

				if (!String.IsNullOrEmpty(Description))
				{
					HelpArt.DrawText(e.Graphics, Description, Font, TextBrush, Left, MaxWidth, ref X, ref Y, Print, Search);
				}
			}
			else
			{
				if (!String.IsNullOrEmpty(Title))
				{
					if (MyAlternative != null)
					{
						HelpArt.DrawDot(e.Graphics, IconColors.RedBrush, 0, MaxWidth, ref X, ref Y, 8, (int)Font.Size);
					}
					else
					{
						HelpArt.DrawDot(e.Graphics, ArtColors.HighlightBrush, 0, MaxWidth, ref X, ref Y, 8, (int)Font.Size);
					}
					HelpArt.DrawText(e.Graphics, Title, BoldFont, TextBrush, 0, MaxWidth, ref X, ref Y, Print, Search);
					Y += (int)(BoldFont.Size * 1.3);
					X = Left;
				}

				if (!String.IsNullOrEmpty(Description))
				{
					HelpArt.DrawText(e.Graphics, Description, Font, TextBrush, 0, MaxWidth, ref X, ref Y, Print, Search);
				}
			}
		}
	}
}
