using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class MinusSymbol :AVSymbol
    {
        public override SymbolCategories  Category{get{ return SymbolCategories.FormControlIcons ;}}
        public override Symbols Name{get{ return Symbols.Minus;}}
        public override List<IVElement> Vectors(int Index,  IVIconElementOptions Options)
        {
            #if !NoDrawing
            List <IVElement > _Paths = new List<IVElement  >();
            switch (Index)
            {
                case 0:{
                          _Paths.Add (new VMove(100,43.2));
                          _Paths.Add (new VLine(100,56.8));
                          _Paths.Add (new VCurve(98,61.6,0.3,20.7));
                          _Paths.Add (new VCurve(93.2,63.6,-0.3,20.7));
                          _Paths.Add (new VLine(6.8,63.6));
                          _Paths.Add (new VCurve(2,61.6,0.3,20.7));
                          _Paths.Add (new VCurve(0,56.8,-0.3,20.7));
                          _Paths.Add (new VLine(0,43.2));
                          _Paths.Add (new VCurve(2,38.4,0.3,20.7));
                          _Paths.Add (new VCurve(6.8,36.4,-0.3,20.7));
                          _Paths.Add (new VLine(93.2,36.4));
                          _Paths.Add (new VCurve(98,38.4,0.3,20.7));
                          _Paths.Add (new VCurve(100,43.2,-0.3,20.7));
                          _Paths.Add (new VClose());
                          
                        break;
                    }
            }
            return _Paths;
            #else
            return null;
            #endif
        }
        public override int Count 
        { 
            get{return 1;} 
        }        
}

}
