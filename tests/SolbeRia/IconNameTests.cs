/*
 * Checks that each IconHelper.All entry reports its key as its name, and that second names draw
 * over 20 pixels. The local Inked draws a picture in light style into a 32 x 32 image before
 * counting.
 */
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
		public void EveryDrawnIconReportsTheNameItIsFoundBy()
			{
			foreach (var Pair in IconHelper.All)
				Assert.Equal(Pair.Key, Pair.Value.Name);
			}

		[Fact]
		public void SecondNamesOnToolbarsAndMessagesDrawAPicture()
			{
			Assert.True(Inked(new Drawable(Icons.Duplicate)) > 20);
			Assert.True(Inked(Drawable.Parse("Question")) > 20);
			Assert.True(Inked(Drawable.Parse("FlipVertical")) > 20);
			}
		}
	}
