/*
 * Supplies a rhombus whose side vertices move with a caller-supplied size, unlike the
 * fixed-coordinate symbols. Type and HasSize mark it as custom and sized.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class DiamondOSymbol : AVSymbol
    {
        #region IVSymbol Members

        public override Symbols Name
        {
            get { return Symbols.DiamondO; }
        }

        public override VSymbolTypes Type
        {
            get { return VSymbolTypes.Custom; }
        }

        public override bool HasSize
        {
            get { return true; }
        }

        public override SymbolCategories Category
        {
            get { return SymbolCategories.PrimitiveIcons; }
        }


        /// <summary>
        /// Index is ignored, so every index gets the same four-vertex outline. Options.Size becomes
        /// the y of the left and right vertices, and a null Options throws NullReferenceException.
        /// With Size 50 the vertices are (50,0), (100,50), (50,100), (0,50). With Size 30, the side
        /// vertices rise to y 30, nearer the top point.
        /// </summary>
        public override List<IVElement> Vectors(int Index, IVIconElementOptions Options)
        {
            int size = Options.Size;
            
            return new List<IVElement>()
            {
                new VMove(50, 0),
                new VLine(100, size),
                new VLine(50, 100),
                new VLine(0, size),
                new VClose()
            };
        }


        public override int Count
        {
            get { return 1; }
        }

        #endregion
    }
}
