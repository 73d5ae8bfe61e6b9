using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class MinusSquareOSymbol :AVSymbol
    {
        public override SymbolCategories  Category{get{ return SymbolCategories.FormControlIcons ;}}
        public override Symbols Name{get{ return Symbols.MinusSquareO;}}
        public override List<IVElement> Vectors(int Index,  IVIconElementOptions Options)
        {
            #if !NoDrawing
            List <IVElement > _Paths = new List<IVElement  >();
            switch (Index)
            {
                case 0:{
                          _Paths.Add (new VMove(81.8,47.7));
                          _Paths.Add (new VLine(81.8,52.3));
                          _Paths.Add (new VCurve(81.2,53.9,2.8,20.7));
                          _Paths.Add (new VCurve(79.5,54.5,-2.8,20.7));
                          _Paths.Add (new VLine(20.5,54.5));
                          _Paths.Add (new VCurve(18.8,53.9,2.8,20.7));
                          _Paths.Add (new VCurve(18.2,52.3,-2.8,20.7));
                          _Paths.Add (new VLine(18.2,47.7));
                          _Paths.Add (new VCurve(18.8,46.1,2.8,20.7));
                          _Paths.Add (new VCurve(20.5,45.5,-2.8,20.7));
                          _Paths.Add (new VLine(79.5,45.5));
                          _Paths.Add (new VCurve(81.2,46.1,2.8,20.7));
                          _Paths.Add (new VCurve(81.8,47.7,-2.8,20.7));
                          _Paths.Add (new VClose());
                          
                        break;
                    }
                case 1:{
                          _Paths.Add (new VMove(90.9,79.5));
                          _Paths.Add (new VLine(90.9,20.5));
                          _Paths.Add (new VCurve(87.6,12.4,-0.2,-20.7));
                          _Paths.Add (new VCurve(79.5,9.1,0.2,-20.7));
                          _Paths.Add (new VLine(20.5,9.1));
                          _Paths.Add (new VCurve(12.4,12.4,-0.2,-20.7));
                          _Paths.Add (new VCurve(9.1,20.5,0.2,-20.7));
                          _Paths.Add (new VLine(9.1,79.5));
                          _Paths.Add (new VCurve(12.4,87.6,-0.2,-20.7));
                          _Paths.Add (new VCurve(20.5,90.9,0.2,-20.7));
                          _Paths.Add (new VLine(79.5,90.9));
                          _Paths.Add (new VCurve(87.6,87.6,-0.2,-20.7));
                          _Paths.Add (new VCurve(90.9,79.5,0.2,-20.7));
                          _Paths.Add (new VClose());
                          
                        break;
                    }
                case 2:{
                          _Paths.Add (new VMove(100,20.5));
                          _Paths.Add (new VLine(100,79.5));
                          _Paths.Add (new VCurve(94,94,-0.1,20.7));
                          _Paths.Add (new VCurve(79.5,100,0.1,20.7));
                          _Paths.Add (new VLine(20.5,100));
                          _Paths.Add (new VCurve(6,94,-0.1,20.7));
                          _Paths.Add (new VCurve(0,79.5,0.1,20.7));
                          _Paths.Add (new VLine(0,20.5));
                          _Paths.Add (new VCurve(6,6,-0.1,20.7));
                          _Paths.Add (new VCurve(20.5,0,0.1,20.7));
                          _Paths.Add (new VLine(79.5,0));
                          _Paths.Add (new VCurve(94,6,-0.1,20.7));
                          _Paths.Add (new VCurve(100,20.5,0.1,20.7));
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
            get{return 3;} 
        }        
}

}
