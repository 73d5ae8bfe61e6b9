/*
 * A help-document item for a sound file. The file name comes from the node's inner text, and an
 * optional "save" attribute turns on saving. It draws a song icon at most 64 by 64; when saving is
 * on, it also draws a save icon and the file name below, acts as a button and offers a Save menu
 * entry. Choosing Save fetches the sound as a stream from DocImageManager and writes it to a file
 * chosen in a save dialog. MeasureHeight uses the same size rules as OnRenderDoc.
 */
using System;
using System.Collections.Generic;
using SolbeRia.Xml;
using SolbeRia;
using SolbeRia.Languages;
using SolbeRia.Art;
using SolbeRia.Menus;
using QuataRex.DocControls;
using System.IO;

namespace QuataRex.DocHelp
{
	class HelpSoundData : DocControl
	{
		private String MySound;
		private String MySoundFolder;
		private Boolean MySave = false;

		public HelpSoundData(XmlNode N, string NewSounds)
			: base(N)
		{
			// The attribute is optional; when present, Convert.ToBoolean accepts "true" or "false"
			// in any case and throws on other text.
			if (N["save"] != null)
			{
				MySave = Convert.ToBoolean(N["save"].Value);
			}

			MySoundFolder = NewSounds;
			MySound = N.InnerText;
		}

		// Overrides
		public override Boolean IsButton
		{
			get
			{
				// Only items that can be saved act as buttons, which is how the Save menu can be
				// reached.
				return Save;
			}
		}

		// Menu
		protected override void OnUpdateMenu(ref PopupMenu NewMenu)
		{
			// The Save entry is added only when this item creates the menu and a sound name is
			// set; the base class then adds its own entries.
			if (NewMenu == null)
			{
				NewMenu = new PopupMenu();

				// Save this file
				if (Save == true && !String.IsNullOrEmpty(MySound))
				{
					AddSaveMenu(NewMenu);
				}
			}

			base.OnUpdateMenu(ref NewMenu);
		}
		protected override void OnMenuPress(object NewMenu, string Value)
		{
			if (Value == "Save")
			{
				// The lookup key is folder + "." + name; when no stream comes back, nothing
				// happens. The dialog suggests the sound name, and the stream is written only on
				// OK.
				MemoryStream S = DocImageManager.GetSound(MySoundFolder + "." + MySound);
				if (S != null)
				{
					SaveFileDialog SD = new SaveFileDialog();
					SD.Filter = "Sound (*.mp3)|*.mp3";
					SD.FilterIndex = 1;
					SD.InitialDirectory = SoftwareSettings.GetRecentDirectory();
					SD.FileName = MySound;
					if (SD.ShowDialog(FindForm()) == DialogResult.OK)
					{
						HCIO.SaveStream(SD.FileName, S);
					}
				}
			}
		}

		public Boolean Save
		{
			get
			{
				return MySave;
			}
			set
			{
				MySave = value;
			}
		}

		/// <summary>
		/// This property reads and writes the sound name, the same value as MySound.
		/// </summary>
		public string Image
		{
			get
			{
				return MySound;
			}
			set
			{
				MySound = value;
			}
		}

		public override int MeasureHeight(HCGraphics Canvas, int MaxWidth, Boolean Print)
		{
			int Height = DocTools.Gap;

			if (!String.IsNullOrEmpty(MySound))
			{
				// Compute scale for the image so it fits
				int NewWidth = 64;
				int NewHeight = 64;

				// The 64 by 64 icon shrinks to fit while staying square: MaxWidth 48 gives a scale
				// of 0.75, so the icon is 48 by 48.
				if (NewWidth > MaxWidth)
				{
					float ScaleX = (float)MaxWidth / (float)NewWidth;

					NewWidth = (int)Math.Round((double)(NewWidth * ScaleX));
					NewHeight = (int)Math.Round((double)(NewHeight * ScaleX));
				}

				Height += NewHeight;

				// The save row adds one text height below the icon.
				if (Save == true)
				{
					Height += DocTools.Text;
				}
			}

			if (Print)
			{
				PrintHeight = Height;
			}
			return Height;
		}

		public override void OnRenderDoc(HCEvent e, int MaxWidth, Boolean Print, List<String> Search)
		{
			if (!String.IsNullOrEmpty(MySound))
			{
				int Width = 64;
				int Height = 64;

				if (Width > MaxWidth)
				{
					float ScaleX = (float)MaxWidth / (float)Width;

					Width = (int)Math.Round((double)(Width * ScaleX));
					Height = (int)Math.Round((double)(Height * ScaleX));
				}

				Boolean IsRTL = CyratroSettings.LanguageRTL;
				// In right-to-left layouts the icon's right edge lines up with MaxWidth.
				if (IsRTL)
				{
					IconHelper.Get(Icons.Song).Draw(e.Graphics, new HCRectangle(MaxWidth - Width, 0, Width, Height), IconDrawStyle.Default);
				}
				else
				{
					IconHelper.Get(Icons.Song).Draw(e.Graphics, new HCRectangle(0, 0, Width, Height), IconDrawStyle.Default);
				}

				if (Save == true)
				{
					HCFont Font = ArtTools.GetFont(DocTools.Text);
					if (IsRTL)
					{
						// Icon/Text
						int X = MaxWidth;
						// The save row starts at Y = icon height, just below the song icon; X
						// moves past the save icon by Text plus half a gap (leftward in RTL)
						// before the name is drawn.
						int Y = Height;

						IconHelper.Get(Icons.Save).Draw(e.Graphics, new HCRectangle(MaxWidth - DocTools.Icon, Y + 2, DocTools.Text, DocTools.Text), ArtColors.DrawStyle());
						X -= DocTools.Text + DocTools.Gap / 2;

						HelpArt.DrawText(e.Graphics, MySound, Font, ArtColors.TextBrush, 0, MaxWidth, ref X, ref Y, Print, Search);
					}
					else
					{
						// Icon/Text
						int X = 0;
						int Y = Height;

						IconHelper.Get(Icons.Save).Draw(e.Graphics, new HCRectangle(0, Y + 2, DocTools.Text, DocTools.Text), ArtColors.DrawStyle());
						X += DocTools.Text + DocTools.Gap / 2;

						HelpArt.DrawText(e.Graphics, MySound, Font, ArtColors.TextBrush, 0, MaxWidth, ref X, ref Y, Print, Search);
					}
				}
			}
		}
	}
}
