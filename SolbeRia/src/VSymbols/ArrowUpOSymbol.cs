/*
 * Builds one closed outline of an upward arrow inside a 0 to 100 box. It mirrors the downward
 * arrow vertically: the size is clamped to 5 to 99, the shaft and head measures are derived from
 * it, and one path runs from the tip (50,0) through six VLine corners to a VClose. Index is not
 * read, and Count returns 1.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class ArrowUpOSymbol : AVSymbol
    {
        public override Symbols Name
        {
            get
            {
                return Symbols.ArrowUpO;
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
            // Options must not be null. The clamp maps sizes above 99 to 99 and sizes below 5 to
            // 5.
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
            // so the corners are (80,30), (64,30), (64,100), (36,100), (36,30) and (20,30).
            int Width = (int)(SizeW * 0.35);
            int Bottom = (int)(SizeW * 0.75);
            // Diagonal stops at 50 from SizeW 67 upward so the head never leaves 0 to 100 in x.
            // Bottom is the y of the head base, measured from the tip at 0.
            int Diagonal = (int)Math.Min(50, SizeW * 0.75);

            // Outer
            Symbol.Add(new VMove(50, 0));
            Symbol.Add(new VLine(50 + Diagonal, Bottom));
            Symbol.Add(new VLine(50 + Width, Bottom));
            Symbol.Add(new VLine(50 + Width, 100));
            Symbol.Add(new VLine(50 - Width, 100));
            Symbol.Add(new VLine(50 - Width, Bottom));
            Symbol.Add(new VLine(50 - Diagonal, Bottom));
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
