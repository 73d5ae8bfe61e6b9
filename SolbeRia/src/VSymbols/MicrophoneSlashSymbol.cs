/*
 * Supplies a microphone crossed by a diagonal slash as three closed paths in the video-player
 * category, chosen by index. Each call builds a new list for the requested part: a VMove, VLine
 * and VCurve steps, then a VClose. Count is 3, matching cases 0 to 2, and other indices return an
 * empty list. Cases 1 and 2 reuse outline points from MicrophoneSymbol but cut them off where the
 * slash passes.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class MicrophoneSlashSymbol : AVSymbol
    {
        public override Symbols Name => Symbols.MicrophoneSlash;
        public override SymbolCategories Category => SymbolCategories.VideoPlayerIcons;
        public override int Count => 3;
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> Elements = new List<IVElement>();

            switch (Index)
            {
                case 0:
                    // Left arm stub. It starts from the rounded tip between x 15.4 and 23.1 around
                    // y 38.5 and runs down to y 50. It ends at a diagonal cut from 24.0, 56.8 to
                    // 17.9, 62.9, rather than continuing around the stand as MicrophoneSymbol case
                    // 0 does.
                    Elements.Add(new VMove(24.0, 56.8)); Elements.Add(new VLine(17.9, 62.9)); Elements.Add(new VCurve(15.4, 50.0, 0.1, 9.8)); Elements.Add(new VLine(15.4, 42.3)); Elements.Add(new VCurve(16.5, 39.6, -1.0, 20.7)); Elements.Add(new VCurve(19.2, 38.5, 1.0, 20.7)); Elements.Add(new VCurve(21.9, 39.6, -1.0, 20.7)); Elements.Add(new VCurve(23.1, 42.3, 1.0, 20.7)); Elements.Add(new VLine(23.1, 50.0)); Elements.Add(new VCurve(24.0, 56.8, -3.9, -6.1)); Elements.Add(new VClose());
                    break;
                case 1:
                    // Joins three pieces into one path: the lower right of the capsule from 69.2,
                    // 42.3, the right arm and base reused from MicrophoneSymbol, and the slash
                    // bar. The base spans x 30.8 to 69.2 and y 92.3 to 100. The slash bar's ends
                    // are rounded near 15.4, 95.4 and 84.6, 12.3. The diagonal lines from 43.4,
                    // 68.1 to 37.7, 73.9 and from 32.0, 79.5 to 16.8, 94.8 are where the slash
                    // meets the outline.
                    Elements.Add(new VMove(90.9, 20.6)); Elements.Add(new VLine(69.2, 42.3)); Elements.Add(new VLine(69.2, 50.0)); Elements.Add(new VCurve(63.6, 63.6, -0.2, 20.7)); Elements.Add(new VCurve(50.0, 69.2, 0.2, 20.7)); Elements.Add(new VCurve(43.4, 68.1, -1.0, 8.5)); Elements.Add(new VLine(37.7, 73.9)); Elements.Add(new VCurve(50.0, 76.9, 0.4, -12.3)); Elements.Add(new VCurve(69.0, 69.0, -0.2, -20.7)); Elements.Add(new VCurve(76.9, 50.0, 0.2, -20.7)); Elements.Add(new VLine(76.9, 42.3)); Elements.Add(new VCurve(78.1, 39.6, -1.0, 20.7)); Elements.Add(new VCurve(80.8, 38.5, 1.0, 20.7)); Elements.Add(new VCurve(83.5, 39.6, -1.0, 20.7)); Elements.Add(new VCurve(84.6, 42.3, 1.0, 20.7)); Elements.Add(new VLine(84.6, 50.0)); Elements.Add(new VCurve(75.8, 73.1, 0.1, 19.2)); Elements.Add(new VCurve(53.8, 84.4, 0.2, 19.0)); Elements.Add(new VLine(53.8, 92.3)); Elements.Add(new VLine(69.2, 92.3)); Elements.Add(new VCurve(71.9, 93.4, -1.0, 20.7)); Elements.Add(new VCurve(73.1, 96.2, 1.0, 20.7)); Elements.Add(new VCurve(71.9, 98.9, -1.0, 20.7)); Elements.Add(new VCurve(69.2, 100.0, 1.0, 20.7)); Elements.Add(new VLine(30.8, 100.0)); Elements.Add(new VCurve(28.1, 98.9, -1.0, 20.7)); Elements.Add(new VCurve(26.9, 96.2, 1.0, 20.7)); Elements.Add(new VCurve(28.1, 93.4, -1.0, 20.7)); Elements.Add(new VCurve(30.8, 92.3, 1.0, 20.7)); Elements.Add(new VLine(46.2, 92.3)); Elements.Add(new VLine(46.2, 84.4)); Elements.Add(new VCurve(32.0, 79.5, -0.8, 11.4)); Elements.Add(new VLine(16.8, 94.8)); Elements.Add(new VCurve(15.4, 95.4, 2.5, 20.7)); Elements.Add(new VCurve(14.0, 94.8, -2.5, 20.7)); Elements.Add(new VLine(9.1, 89.8)); Elements.Add(new VCurve(8.5, 88.5, 2.5, 20.7)); Elements.Add(new VCurve(9.1, 87.1, -2.5, 20.7)); Elements.Add(new VLine(83.2, 12.9)); Elements.Add(new VCurve(84.6, 12.3, 2.5, 20.7)); Elements.Add(new VCurve(86.0, 12.9, -2.5, 20.7)); Elements.Add(new VLine(90.9, 17.8)); Elements.Add(new VCurve(91.5, 19.2, 2.5, 20.7)); Elements.Add(new VCurve(90.9, 20.6, -2.5, 20.7)); Elements.Add(new VClose());
                    break;
                case 2:
                    // Upper left of the capsule, taken from the top of MicrophoneSymbol case 1. It
                    // is cut by a straight diagonal from 68.1, 12.7 to 30.8, 50.0, whose slope of
                    // minus one runs parallel to the slash bar in case 1.
                    Elements.Add(new VMove(68.1, 12.7)); Elements.Add(new VLine(30.8, 50.0)); Elements.Add(new VLine(30.8, 19.2)); Elements.Add(new VCurve(36.4, 5.6, -0.2, 20.7)); Elements.Add(new VCurve(50.0, 0.0, 0.2, 20.7)); Elements.Add(new VCurve(61.1, 3.5, 0.2, 16.0)); Elements.Add(new VCurve(68.1, 12.7, 0.7, 15.5)); Elements.Add(new VClose());
                    break;
            }

            return Elements;
        }
    }
}
