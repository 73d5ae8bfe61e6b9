/*
 * Supplies four closed vector paths for a symbol reported as Symbols.VideoPlayer in the
 * VideoPlayerIcons category. Vectors puts the path for Index into a new list, and unmatched
 * indexes return it empty. Count returns 4 for cases 0 to 3. Unlike the other symbols in this
 * document, it also overrides Type.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace SolbeRia.Art.VSymbols
{
	/// <summary>
	/// Vector image for 'VideoPlayer' icon.
	/// </summary>
	public class VideoPlayerSymbol : AVSymbol
	{
		public VideoPlayerSymbol()
			:base()
		{
			
		}
		
		
		public override Symbols Name { get { return Symbols.VideoPlayer; } }
		/// <summary>
		/// The only symbol in this document that overrides Type, returning VSymbolTypes.Custom
		/// instead of inheriting the base value.
		/// </summary>
		public override VSymbolTypes Type { get { return VSymbolTypes.Custom; } }
		public override SymbolCategories Category { get { return SymbolCategories.VideoPlayerIcons; } }
		public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
		{
			List<IVElement> elems = new List<IVElement>();
			switch (Index)
			{
				// Frame covering 0 to 100 on both axes. Each corner is replaced by a curve that
				// starts and ends 4.3 in from the corner.
				case 0:
					elems.Add(new VMove(95.7, 0));
					elems.Add(new VLine(4.3, 0));
					elems.Add(new VCurve(0, 4.3, 0, -49.7));
					elems.Add(new VLine(0, 95.7));
					elems.Add(new VCurve(4.3, 100, 0, -49.7));
					elems.Add(new VLine(95.7, 100));
					elems.Add(new VCurve(100, 95.7, 0, -49.7));
					elems.Add(new VLine(100, 4.3));
					elems.Add(new VCurve(95.7, 0, 0, -49.7));
					elems.Add(new VClose());
					break;

				// Horizontal bar from x 8.1 to 91.9, between y 87.2 and 91.9. Between x 26.2 and
				// 31.8 it bulges up to y 83.3 and down to y 95.6 around x 29.
				case 1:
					elems.Add(new VMove(91.9, 91.9));
					elems.Add(new VLine(31.8, 91.9));
					elems.Add(new VLine(31.8, 92.8));
					elems.Add(new VCurve(29, 95.6, 0, 49.7));
					elems.Add(new VCurve(26.2, 92.8, 0, 49.7));
					elems.Add(new VLine(26.2, 91.9));
					elems.Add(new VLine(8.1, 91.9));
					elems.Add(new VLine(8.1, 87.2));
					elems.Add(new VLine(26.2, 87.2));
					elems.Add(new VLine(26.2, 86.1));
					elems.Add(new VCurve(29, 83.3, 0, 49.7));
					elems.Add(new VCurve(31.8, 86.1, 0, 49.7));
					elems.Add(new VLine(31.8, 87.2));
					elems.Add(new VLine(91.9, 87.2));
					elems.Add(new VLine(91.9, 91.9));
					elems.Add(new VClose());
					break;

				// Straight-edged rectangle from x 6.7 to 93.3 and y 5.6 to 79.1, lying above the
				// bar of case 1.
				case 2:
					elems.Add(new VMove(93.3, 79.1));
					elems.Add(new VLine(6.7, 79.1));
					elems.Add(new VLine(6.7, 5.6));
					elems.Add(new VLine(93.3, 5.6));
					elems.Add(new VLine(93.3, 79.1));
					elems.Add(new VLine(93.3, 79.1));
					elems.Add(new VClose());
					break;

				// Closed shape that starts and ends at (62.8, 45.8). Its x range is 42 to 64.2.
				case 3:
					elems.Add(new VMove(62.8, 45.8));
					elems.Add(new VLine(47.5, 56.9));
					elems.Add(new VCurve(45.5, 57.6, 0.6, 19));
					elems.Add(new VCurve(43.9, 57.2, -0.6, 14.2));
					elems.Add(new VCurve(42, 54.1, 0, 33.8));
					elems.Add(new VLine(42, 31.9));
					elems.Add(new VCurve(43.9, 28.8, 0, 33.8));
					elems.Add(new VCurve(47.5, 29.1, 0, 33.9));
					elems.Add(new VLine(62.8, 40.2));
					elems.Add(new VCurve(64.2, 43, 0, 28.8));
					elems.Add(new VCurve(62.8, 45.8, 0, 28.8));
					elems.Add(new VClose());
					break;
			}

			return elems;

		}

		/// <summary>
		/// Matches the four switch cases.
		/// </summary>
		public override int Count { get { return 4; } }
	}
}
