/*
 * Supplies the microphone symbol in the video-player category as two closed paths, chosen by
 * index: the stand with its base, and the capsule. Vectors fills a new list with a VMove, VLine
 * and VCurve steps, and a VClose for the chosen case. Count of 2 covers indices 0 and 1, and any
 * other index produces an empty list.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class MicrophoneSymbol : AVSymbol
    {
        public override Symbols Name => Symbols.Microphone;
        public override SymbolCategories Category => SymbolCategories.VideoPlayerIcons;
        public override int Count => 2;
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            List<IVElement> Elements = new List<IVElement>();

            switch (Index)
            {
                case 0:
                    // Stand and base in one outline. An outer arc from x 15.4 to 84.6 runs down to
                    // a stem at x 46.2 to 53.8, which ends in a base bar from x 30.8 to 69.2
                    // between y 92.3 and 100. An inner arc passes through 50, 76.9, and the arm
                    // tips are rounded at y 38.5. MicrophoneSlashSymbol reuses these points.
                    Elements.Add(new VMove(84.6, 42.3)); Elements.Add(new VLine(84.6, 50.0)); Elements.Add(new VCurve(75.8, 73.1, 0.1, 19.2)); Elements.Add(new VCurve(53.8, 84.4, 0.2, 19.0)); Elements.Add(new VLine(53.8, 92.3)); Elements.Add(new VLine(69.2, 92.3)); Elements.Add(new VCurve(71.9, 93.4, -1.0, 20.7)); Elements.Add(new VCurve(73.1, 96.2, 1.0, 20.7)); Elements.Add(new VCurve(71.9, 98.9, -1.0, 20.7)); Elements.Add(new VCurve(69.2, 100.0, 1.0, 20.7)); Elements.Add(new VLine(30.8, 100.0)); Elements.Add(new VCurve(28.1, 98.9, -1.0, 20.7)); Elements.Add(new VCurve(26.9, 96.2, 1.0, 20.7)); Elements.Add(new VCurve(28.1, 93.4, -1.0, 20.7)); Elements.Add(new VCurve(30.8, 92.3, 1.0, 20.7)); Elements.Add(new VLine(46.2, 92.3)); Elements.Add(new VLine(46.2, 84.4)); Elements.Add(new VCurve(24.2, 73.1, -0.2, 19.0)); Elements.Add(new VCurve(15.4, 50.0, -0.1, 19.2)); Elements.Add(new VLine(15.4, 42.3)); Elements.Add(new VCurve(16.5, 39.6, -1.0, 20.7)); Elements.Add(new VCurve(19.2, 38.5, 1.0, 20.7)); Elements.Add(new VCurve(21.9, 39.6, -1.0, 20.7)); Elements.Add(new VCurve(23.1, 42.3, 1.0, 20.7)); Elements.Add(new VLine(23.1, 50.0)); Elements.Add(new VCurve(31.0, 69.0, -0.2, -20.7)); Elements.Add(new VCurve(50.0, 76.9, 0.2, -20.7)); Elements.Add(new VCurve(69.0, 69.0, -0.2, -20.7)); Elements.Add(new VCurve(76.9, 50.0, 0.2, -20.7)); Elements.Add(new VLine(76.9, 42.3)); Elements.Add(new VCurve(78.1, 39.6, -1.0, 20.7)); Elements.Add(new VCurve(80.8, 38.5, 1.0, 20.7)); Elements.Add(new VCurve(83.5, 39.6, -1.0, 20.7)); Elements.Add(new VCurve(84.6, 42.3, 1.0, 20.7)); Elements.Add(new VClose());
                    break;
               case 1:
                    // Capsule shaped as a rounded rectangle from x 30.8 to 69.2 and y 0 to 69.2.
                    // Its half-round ends have radius 19.2 and are centred at 50, 19.2 and 50, 50.
                    Elements.Add(new VMove(69.2, 19.2)); Elements.Add(new VLine(69.2, 50.0)); Elements.Add(new VCurve(63.6, 63.6, -0.2, 20.7)); Elements.Add(new VCurve(50.0, 69.2, 0.2, 20.7)); Elements.Add(new VCurve(36.4, 63.6, -0.2, 20.7)); Elements.Add(new VCurve(30.8, 50.0, 0.2, 20.7)); Elements.Add(new VLine(30.8, 19.2)); Elements.Add(new VCurve(36.4, 5.6, -0.2, 20.7)); Elements.Add(new VCurve(50.0, 0.0, 0.2, 20.7)); Elements.Add(new VCurve(63.6, 5.6, -0.2, 20.7)); Elements.Add(new VCurve(69.2, 19.2, 0.2, 20.7)); Elements.Add(new VClose());
                    break;
            }


            return Elements;
        }
    }
}
