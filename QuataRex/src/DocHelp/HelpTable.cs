/*
 * Lays out a help table read from XML: the columns and columnwidths attributes set the grid, and
 * each Text or Icon child becomes a cell control, filled row by row. MeasureHeight fixes every
 * cell's bounds and equalizes row heights. OnRenderDoc then draws the grid lines from those
 * heights, while the cells are child controls painted through OnRender.
 */
using System;
using System.Collections.Generic;
using SolbeRia;
using QuataRex.DocControls;
using SolbeRia.Art;
using SolbeRia.Xml;

namespace QuataRex.DocHelp
{
	class HelpTable : DocControl
	{
		List<HelpCell> MyItems = new List<HelpCell>();
		int MyColumns = 3;
		/// <summary>
		/// Column widths are percentages of the available width; the default is three columns of
		/// 33.
		/// </summary>
		int[] MyColumnWidths = new int[3] { 33, 33, 33 };

		public HelpTable(XmlNode N)
		{
			if (N["columns"] != null)
			{
				MyColumns = Tools.ToInt(N["columns"].Value);
			}
			// Explicit widths win and set the array length. Otherwise a table of more than three
			// columns gets equal shares of 100 by integer division: 4 columns give 25 each, and 7
			// give 14 each, 98 in total.
			if (N["columnwidths"] != null)
			{
				string[] Splitted = N["columnwidths"].Value.Split(',');
				MyColumnWidths = new int[Splitted.Length];
				for (int i = 0; i < Splitted.Length; i++)
				{
					MyColumnWidths[i] = Tools.ToInt(Splitted[i]);
				}
			}
			else if (MyColumns > MyColumnWidths.Length)
			{
				MyColumnWidths = new int[MyColumns];
				for (int i = 0; i < MyColumns; i++)
				{
					MyColumnWidths[i] = 100 / MyColumns;
				}
			}

			// Cells keep document order; other child names are logged and skipped.
			for (XmlNode CurrentNode = N.FirstChild; CurrentNode != null; CurrentNode = CurrentNode.NextSibling)
			{
				switch (CurrentNode.Name)
				{
					case "Text":
						MyItems.Add(new HelpCellText(CurrentNode));
						break;
					case "Icon":
						MyItems.Add(new HelpCellIcon(CurrentNode));
						break;
					default:
						Console.WriteLine("Missing Table Cell " + CurrentNode.Name);
						break;
				}
			}
			for (int i = 0; i < MyItems.Count; i++)
			{
				Controls.Add(MyItems[i]);
			}
		}

		/// <summary>
		/// The cell texts joined, each followed by a space.
		/// </summary>
		public override string Text
		{
			get
			{
				HCStringBuilder Builder = new HCStringBuilder();
				for (int i = 0; i < MyItems.Count; i++)
				{
					Builder.Append(MyItems[i].Text + " ");
				}
				return Builder.ToString();
			}
		}

		public override int MeasureHeight(HCGraphics Canvas, int MaxWidth, bool Print)
		{
			int C = 0;
			int Y = 0;
			int Width = 0;
			int Left = 0;
			int Height = 0;
			int RowMax = 0;
			for (int i = 0; i < MyItems.Count; i++)
			{
				// A cell's width is its column's share of the width: 33 percent of 600 rounds to
				// 198.
				Width = (int)Math.Round(MaxWidth * (MyColumnWidths[C] / 100f));
				Height = MyItems[i].MeasureHeight(Canvas, Width, Print);
				MyItems[i].Bounds = new HCRectangle(Left, Y, Width, Height);

				if (Height > RowMax) { RowMax = Height; }
				C++;
				Left += Width;
				if (C == MyColumns)
				{
					C = 0;
					Left = 0;
					Y += RowMax;
					// At row end every cell in that row gets the tallest cell height, so borders
					// and backgrounds line up; a partial last row is not equalized, and its height
					// is added to Y after the loop.
					for (int j = i; j > i - MyColumns; j--)
					{
						MyItems[j].Height = RowMax;
					}
					RowMax = 0;
				}
			}
			// Adds the height of an unfinished last row.
			if (C != 0)
			{
				Y += RowMax;
			}

			if (Print)
			{
				PrintHeight = Y + DocTools.Gap;
			}
			return Y + DocTools.Gap;
		}

		public override void OnRender(HCEvent e)
		{
			base.OnRender(e);
			HCControls(e);
		}

		/// <summary>
		/// Draws only the grid lines: Top holds the bottom of the previous row and RowMax the
		/// lowest bottom in the current one. Vertical dividers are drawn during the first row only,
		/// each at the running Left and spanning the whole table height. A horizontal line closes
		/// each complete row.
		/// </summary>
		public override void OnRenderDoc(HCEvent e, int MaxWidth, bool Print, List<string> Search)
		{
			int C = 0;
			int Y = 0;
			int Width = 0;
			int Left = 0;
			int RowMax = 0;
			int Top = 0;
			e.Graphics.DrawLine(ArtColors.ButtonFaceBorder, 0, Top, MaxWidth, Top);
			e.Graphics.DrawLine(ArtColors.ButtonFaceBorder, 0, Top, 0, Top + GetHeight(Print) - DocTools.Gap);
			bool Closing = true;
			for (int i = 0; i < MyItems.Count; i++)
			{
				Width = (int)Math.Round(MaxWidth * (MyColumnWidths[C] / 100f));
				if (Top + MyItems[i].GetHeight(Print) > RowMax) { RowMax = Top + MyItems[i].GetHeight(Print); }
				C++;
				Left += Width;
				if (Closing)
				{
					e.Graphics.DrawLine(ArtColors.ButtonFaceBorder, Left, Y, Left, Y + GetHeight(Print) - DocTools.Gap);
				}
				if (C == MyColumns)
				{
					Closing = false;
					C = 0;
					Top = RowMax;
					Left = 0;
					e.Graphics.DrawLine(ArtColors.ButtonFaceBorder, 0, Top, MaxWidth, Top);
				}
			}
		}
	}
}
