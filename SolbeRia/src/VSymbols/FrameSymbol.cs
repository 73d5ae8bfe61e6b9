/*
 * Describes a frame as two rounded rectangles built by SymbolHelper.RoundedRectangle, one per
 * index, and overrides Type to Custom.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class FrameSymbol : AVSymbol
    {
        public override Symbols Name { get { return Symbols.Frame; } }

        public override VSymbolTypes Type
        {
            get { return VSymbolTypes.Custom; }
        }

        public override SymbolCategories Category
        {
            get { return SymbolCategories.ArtIcons; }
        }

        /// <summary>
        /// The helper is handed the list to fill. Case 0 passes rectangle 7, 7, 86, 86 with corner
        /// value 4, and case 1 passes 0, 0, 100, 100 with 8. Any other index returns the list
        /// empty.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            var h = new List<IVElement>();
            switch (Index)
            {
                case 0:
                    SymbolHelper.RoundedRectangle(h, new HCRectangleD(7, 7, 86, 86), 4);
                    break;
                case 1:
                    SymbolHelper.RoundedRectangle(h, new HCRectangleD(0, 0, 100, 100), 8);
                    break;
            }

            return h;
        }

        public override int Count
        {
            get { return 2; }
        }
    }
}
