/*
 * Builds one closed outline of a leftward arrow inside a 0 to 100 box. The arithmetic matches the
 * downward arrow with the axes swapped: Options.Size is clamped to 5 to 99, and the shaft
 * half-width, head depth and head half-width are derived from it. The single path starts at the
 * tip (0,50), runs through six VLine corners and ends with a VClose. Index is not read, and Count
 * returns 1.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class ArrowLeftOSymbol : AVSymbol
    {
        public override Symbols Name
        {
            get
            {
                return Symbols.ArrowLeftO;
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
            // Options must not be null. A size above 99 is drawn as 99 and a size below 5 is drawn
            // as 5.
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

            // The casts truncate. For example, SizeW 40 gives Width 14, Bottom 30 and Diagonal 30,
            // giving corners (30,80), (30,64), (100,64), (100,36), (30,36) and (30,20).
            int Width = (int)(SizeW * 0.35);
            int Bottom = (int)(SizeW * 0.75);
            // The cap of 50 keeps 50 ± Diagonal within 0 to 100. Bottom is used directly as the x
            // of the head base because the tip sits at x 0.
            int Diagonal = (int)Math.Min(50, SizeW * 0.75);

            // Outer
            Symbol.Add(new VMove(0, 50));
            Symbol.Add(new VLine(Bottom, 50 + Diagonal));
            Symbol.Add(new VLine(Bottom, 50 + Width));
            Symbol.Add(new VLine(100, 50 + Width));
            Symbol.Add(new VLine(100, 50 - Width));
            Symbol.Add(new VLine(Bottom, 50 - Width));
            Symbol.Add(new VLine(Bottom, 50 - Diagonal));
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
