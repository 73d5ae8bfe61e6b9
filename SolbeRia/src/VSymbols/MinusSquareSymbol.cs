using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class MinusSquareSymbol :AVSymbol
    {
        public override SymbolCategories  Category{get{ return SymbolCategories.FormControlIcons ;}}
        public override Symbols Name{get{ return Symbols.MinusSquare;}}
        public override List<IVElement> Vectors(int Index,  IVIconElementOptions Options)
        {
            #if !NoDrawing
            List <IVElement > _Paths = new List<IVElement  >();
            switch (Index)
            {
                case 0:{
                          _Paths.Add (new VMove(83.3,54.2));
                          _Paths.Add (new VLine(83.3,45.8));
                          _Paths.Add (new VCurve(82.1,42.9,-1,-20.7));
                          _Paths.Add (new VCurve(79.2,41.7,1,-20.7));
                          _Paths.Add (new VLine(20.8,41.7));
                          _Paths.Add (new VCurve(17.9,42.9,-1,-20.7));
                          _Paths.Add (new VCurve(16.7,45.8,1,-20.7));
                          _Paths.Add (new VLine(16.7,54.2));
                          _Paths.Add (new VCurve(17.9,57.1,-1,-20.7));
                          _Paths.Add (new VCurve(20.8,58.3,1,-20.7));
                          _Paths.Add (new VLine(79.2,58.3));
                          _Paths.Add (new VCurve(82.1,57.1,-1,-20.7));
                          _Paths.Add (new VCurve(83.3,54.2,1,-20.7));
                          _Paths.Add (new VClose());
                          
                        break;
                    }
                case 1:{
                          _Paths.Add (new VMove(100,18.7));
                          _Paths.Add (new VLine(100,81.2));
                          _Paths.Add (new VCurve(94.5,94.5,-0.1,20.7));
                          _Paths.Add (new VCurve(81.2,100,0.1,20.7));
                          _Paths.Add (new VLine(18.8,100));
                          _Paths.Add (new VCurve(5.5,94.5,-0.1,20.7));
                          _Paths.Add (new VCurve(0,81.2,0.1,20.7));
                          _Paths.Add (new VLine(0,18.7));
                          _Paths.Add (new VCurve(5.5,5.5,-0.1,20.7));
                          _Paths.Add (new VCurve(18.8,0,0.1,20.7));
                          _Paths.Add (new VLine(81.2,0));
                          _Paths.Add (new VCurve(94.5,5.5,-0.1,20.7));
                          _Paths.Add (new VCurve(100,18.7,0.1,20.7));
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
            get{return 2;} 
        }        
}

}
