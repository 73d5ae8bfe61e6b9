using SolbeRia;
using SolbeRia.Art;
using Xunit;

namespace Studio.Tests.SolbeRia
	{
	public class IconNameTests
		{
		static int Inked(IDrawable Picture)
			{
			var Image = new HCImage(32, 32);
			var G = HCGraphics.FromImage(Image);
			Picture.Draw(G, new HCRectangle(0, 0, 31, 31), IconDrawStyle.Light);
			G.Dispose();
			return TestHelpers.Inked(Image);
			}

		[Fact]
		public void SecondNamesOnToolbarsAndMessagesDrawThePictureOfTheirMember()
			{
			Assert.Equal(Inked(new Drawable(Icons.Printer)), Inked(new Drawable(Icons.Print)));
			Assert.Equal(Inked(new Drawable(Icons.FlipH)), Inked(new Drawable(Icons.FlipHorizontal)));
			Assert.Equal(Inked(new Drawable(Icons.ShapeLayer)), Inked(new Drawable(Icons.DrawShapes)));
			Assert.Equal(Inked(new Drawable(Icons.Alert)), Inked(new Drawable(Icons.Warning)));
			Assert.Equal(Inked(new Drawable(Symbols.Polygon)), Inked(new Drawable(Symbols.Poly)));
			Assert.True(Inked(new Drawable(Icons.Duplicate)) > 20);
			Assert.True(Inked(Drawable.Parse("Question")) > 20);
			Assert.True(Inked(Drawable.Parse("FlipVertical")) > 20);
			}
		}
	}
