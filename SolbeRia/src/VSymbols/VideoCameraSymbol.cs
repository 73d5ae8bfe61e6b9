/*
 * Supplies a single closed vector path for a symbol reported as Symbols.VideoCamera in the
 * VideoPlayerIcons category. Vectors fills a new list only when Index is 0. Count returns 1, so
 * that is the only index with content; every other index returns an empty list.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace SolbeRia.Art.VSymbols
{
	/// <summary>
	/// Vector image for 'VideoCamera' icon.
	/// </summary>
	public class VideoCameraSymbol : AVSymbol
	{
		public VideoCameraSymbol()
			:base()
		{
			
		}
		
		
		public override Symbols Name { get { return Symbols.VideoCamera; } }
		public override SymbolCategories Category { get { return SymbolCategories.VideoPlayerIcons; } }
		public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
		{
			List<IVElement> elems = new List<IVElement>();
			switch (Index)
			{
				// Outline starting and ending at (100, 19.6). It is symmetric about y = 50:
				// matching y values sum to 100, such as 19.6 and 80.4, 14.3 and 85.7, 39.6 and
				// 60.4. Changing one half without the other breaks that balance.
				case 0:
					elems.Add(new VMove(100, 19.6));
					elems.Add(new VLine(100, 80.4));
					elems.Add(new VCurve(97.8, 83.6, -0.5, 32.7));
					elems.Add(new VCurve(96.4, 83.9, 3.8, 9.2));
					elems.Add(new VCurve(93.9, 82.9, 0.9, 21.5));
					elems.Add(new VLine(71.4, 60.4));
					elems.Add(new VLine(71.4, 69.6));
					elems.Add(new VCurve(66.7, 81, -0.1, 20.7));
					elems.Add(new VCurve(55.4, 85.7, 0.1, 20.7));
					elems.Add(new VLine(16.1, 85.7));
					elems.Add(new VCurve(4.7, 81, -0.1, 20.7));
					elems.Add(new VCurve(0, 69.6, 0.1, 20.7));
					elems.Add(new VLine(0, 30.4));
					elems.Add(new VCurve(4.7, 19, -0.1, 20.7));
					elems.Add(new VCurve(16.1, 14.3, 0.1, 20.7));
					elems.Add(new VLine(55.4, 14.3));
					elems.Add(new VCurve(66.7, 19, -0.1, 20.7));
					elems.Add(new VCurve(71.4, 30.4, 0.1, 20.7));
					elems.Add(new VLine(71.4, 39.6));
					elems.Add(new VLine(93.9, 17.1));
					elems.Add(new VCurve(96.4, 16.1, -0.9, 21.5));
					elems.Add(new VCurve(97.8, 16.4, -3.8, 9.2));
					elems.Add(new VCurve(100, 19.6, 0.5, 32.7));
					elems.Add(new VClose());
					break;
			}

			return elems;

		}

		/// <summary>
		/// One path, so only Index 0 yields elements.
		/// </summary>
		public override int Count { get { return 1; } }
	}
}
