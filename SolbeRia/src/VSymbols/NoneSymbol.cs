/*
 * Represents no symbol. Vectors returns a new empty list for any Index, and Count is zero.
 */
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols {
  public class NoneSymbol : AVSymbol {
    public override Symbols Name {
      get { return Symbols.None; }
    }

    public override List<IVElement> Vectors(int Index, IVIconElementOptions Options) {
      return new List<IVElement>();
    }

    public override int Count {
      get { return 0; }
    }
  }
}
