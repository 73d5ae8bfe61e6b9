/*
 * Checks that HCConvert.GetCursor gives the matching Windows Forms cursor: the same instance for
 * Hand, and a separately loaded cursor, not the arrow, for None.
 */
using SolbeRia;
using Xunit;

namespace Studio.Tests.SolbeRia
	{
	public class CursorTests
		{
		[Fact]
		public void CursorsMapToWindowsFormsCursorsAndNoneLoadsTheEmbeddedCursor()
			{
			Assert.Same(System.Windows.Forms.Cursors.Hand, HCConvert.GetCursor(HCCursor.Hand));
			var None = HCConvert.GetCursor(HCCursor.None);
			Assert.NotNull(None);
			Assert.NotSame(System.Windows.Forms.Cursors.Arrow, None);
			}
		}
	}
