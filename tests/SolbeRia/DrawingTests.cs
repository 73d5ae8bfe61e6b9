/*
 * Draws icons, symbols, an image and a vector stroke, then checks the pixels or text that come
 * out. Inked counts pixels with any alpha. A drawn 32 x 32 icon must ink more than 20 of its 1024
 * pixels, and an icon IconHelper lacks must ink none. Other tests compare the halves of a 100 x
 * 100 Subway symbol, decode a PNG data string with System.Drawing, and round an SVG path's numbers
 * before matching.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using SolbeRia;
using SolbeRia.Art;
using QuataRex.VectorDrawing;
using Xunit;
using static Studio.Tests.TestHelpers;

namespace Studio.Tests.SolbeRia
	{
	public class DrawingTests
		{
		[Fact]
		public void IconsAndSymbolsDrawIntoABitmapAndUndrawnOnesStayBlank()
			{
			Assert.True(IconHelper.Contains(Icons.Save));
			Assert.True(Inked(new Drawable(Icons.Save).GetImage(32, 32, IconDrawStyle.Dark)) > 20);
			Assert.True(Inked(new Drawable(Symbols.ABC).GetImage(32, 32, IconDrawStyle.Dark)) > 20);
			Icons Blank = Icons.Save;
			// Takes the first icon IconHelper does not contain. If every icon is drawn, Blank
			// stays Save and the next assertion fails.
			foreach (Icons I in Enum.GetValues(typeof(Icons)))
				if (!IconHelper.Contains(I)) { Blank = I; break; }
			Assert.False(IconHelper.Contains(Blank));
			Assert.Equal(0, Inked(new Drawable(Blank).GetImage(32, 32, IconDrawStyle.Dark)));
			}

		[Fact]
		public void TheSubwayIsDrawnTheSameOnBothSides()
			{
			var Image = new Drawable(Symbols.Subway).GetImage(100, 100, IconDrawStyle.Dark);
			var Uneven = 0;
			for (var X = 0; X < 50; X++)
				for (var Y = 0; Y < 100; Y++)
					if (Image.GetColor(X, Y).A > 128 != Image.GetColor(99 - X, Y).A > 128)
						Uneven++;
			Assert.True(Uneven < 10, Uneven + " pixels differ from their mirror");
			}

		[Fact]
		public void PngEncoderKeepsThePixels()
			{
			var Image = new HCImage(8, 4);
			var G = HCGraphics.FromImage(Image);
			G.FillRectangle(new HCBrush(new HCColor(255, 200, 10, 30)), new HCRectangle(0, 0, 4, 4));
			G.Dispose();
			var Data = Image.SavePNGToBase64(32);
			// The data string holds a header before the comma and base64 PNG bytes after it.
			var Bytes = Convert.FromBase64String(Data.Substring(Data.IndexOf(',') + 1));
			using (var Back = new Bitmap(new MemoryStream(Bytes)))
				{
				Assert.Equal(Color.FromArgb(255, 200, 10, 30).ToArgb(), Back.GetPixel(1, 1).ToArgb());
				// Only the left 4 x 4 square was filled, so x = 6 stays transparent.
				Assert.Equal(0, Back.GetPixel(6, 1).A);
				}
			}

		[Fact]
		public void ACurvedStrokeIsExportedToSVGFromItsOwnCorner()
			{
			var Layer = new DrawingLayer();
			Layer.Name = "Curve";
			Layer.Add(new DrawingLines(new List<DrawingLine> { new DrawingLine(new HCPointD(10, 10), new HCPointD(30, 10), 0, 50) }));
			Layer.Refresh();
			// The control point is worked out in doubles, so the path is compared rounded.
			var Rounded = Regex.Replace(Layer.ToSVG(10, 10, 0), @"-?\d+\.\d+", N => Math.Round(double.Parse(N.Value, CultureInfo.InvariantCulture)).ToString(CultureInfo.InvariantCulture));
			// ToSVG(10, 10, 0) moves the stroke's corner to the origin. The ends (10,10) and
			// (30,10) become 0,0 and 20,0, and the control point lies at 10,-10.
			Assert.Contains("d=\" M0,0 Q10 -10 20 0", Rounded);
			}
		}
	}
