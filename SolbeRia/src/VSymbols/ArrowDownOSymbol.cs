/*
 * Builds one closed outline of a downward arrow inside a 0 to 100 box, with proportions that
 * follow the requested size. Vectors clamps Options.Size to the range 5 to 99. From that it
 * derives the shaft half-width, the head depth and the head half-width. It then emits a single
 * path: a VMove at the tip (50,100), six VLine corners and a VClose. Index is not read, which
 * matches Count returning 1.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class ArrowDownOSymbol : AVSymbol
    {
        public override Symbols Name
        {
            get
            {
                return Symbols.ArrowDownO;
            }
        }

        public override VSymbolTypes Type
        {
            get
            {
                return VSymbolTypes.Custom;
            }
        }

        public override SymbolCategories Category
        {
            get
            {
                return SymbolCategories.DirectionalIcons;
            }
        }

        public override bool HasSize
        {
            get
            {
                return true;
            }
        }

        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            // Options must not be null because its Size is read first. The clamp turns anything
            // above 99 into 99 and anything below 5 into 5, so Size 150 draws like 99 and Size 0
            // draws like 5.
            int SizeW = Options.Size;
            if (Options.Size > 99)
            {
                SizeW = 99;
            }
            else if (Options.Size < 5)
            {
                SizeW = 5;
            }

            List<IVElement> Symbol = new List<IVElement>();

            // The int casts truncate. For example, SizeW 40 gives Width 14, Bottom 30 and Diagonal
            // 30, so the corners after the tip are (80,70), (64,70), (64,0), (36,0), (36,70) and
            // (20,70).
            int Width = (int)(SizeW * 0.35);
            int Bottom = (int)(SizeW * 0.75);
            // Diagonal is capped at 50 from SizeW 67 upward, which keeps 50 ± Diagonal inside 0 to
            // 100. At SizeW 99 the head spans x 0 to 100 and y 26 to 100, while Bottom keeps
            // growing to 74.
            int Diagonal = (int)Math.Min(50, SizeW * 0.75);

            // Outer
            Symbol.Add(new VMove(50, 100));
            Symbol.Add(new VLine(50 + Diagonal, 100 - Bottom));
            Symbol.Add(new VLine(50 + Width, 100 - Bottom));
            Symbol.Add(new VLine(50 + Width, 0));
            Symbol.Add(new VLine(50 - Width, 0));
            Symbol.Add(new VLine(50 - Width, 100 - Bottom));
            Symbol.Add(new VLine(50 - Diagonal, 100 - Bottom));
            Symbol.Add(new VClose());

            return Symbol;
        }

        public override int Count
        {
            get
            {
                return 1;
            }
        }
    }
}
