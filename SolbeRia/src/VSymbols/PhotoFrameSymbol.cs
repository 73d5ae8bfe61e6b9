/*
 * Supplies a plain rounded-rectangle photo frame as a custom art icon. Vectors builds a new list
 * for each index: 0 is the inner frame and 1 the larger outer shape. Count reports those two
 * indices.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;


namespace SolbeRia.Art.VSymbols {
  public class PhotoFrameSymbol : AVSymbol {
    public override Symbols Name {
      get { return Symbols.PhotoFrame; }
    }

    public override SymbolCategories Category {
      get { return SymbolCategories.ArtIcons; }
    }

    public override VSymbolTypes Type {
      get { return VSymbolTypes.Custom; }
    }

    public override List<IVElement> Vectors(int Index, IVIconElementOptions Options) {
      List<IVElement> Result = new List<IVElement>();
      switch (Index) {
        case 0:
          SymbolHelper.RoundedRectangle(Result, new HCRectangleD(7, 17, 86, 66), 5);
          break;
        case 1:
          SymbolHelper.RoundedRectangle(Result, new HCRectangleD(0, 10, 100, 80), 6);
          break;
      }
      // Any index other than 0 or 1 misses every case and returns an empty list.
      return Result;
    }

    public override int Count {
      get { return 2; }
    }
  }
}
