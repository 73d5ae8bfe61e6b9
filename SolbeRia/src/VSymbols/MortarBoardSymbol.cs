using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class MortarBoardSymbol :AVSymbol
    {
        public override SymbolCategories  Category{get{ return SymbolCategories.MapIcons ;}}
        public override Symbols Name{get{ return Symbols.MortarBoard;}}
        public override List<IVElement> Vectors(int Index,  IVIconElementOptions Options)
        {
            #if !NoDrawing
            List <IVElement > _Paths = new List<IVElement  >();
            switch (Index)
            {
                case 0:{
                          _Paths.Add (new VMove(77.0,47.4));
                          _Paths.Add (new VLine(77.8,61.1));
                          _Paths.Add (new VCurve(74.2,66.7,-13.2,26.7));
                          _Paths.Add (new VCurve(64.0,70.7,-9.8,9.1));
                          _Paths.Add (new VCurve(50.0,72.2,-3.3,5.7));
                          _Paths.Add (new VCurve(36.0,70.7,3.3,5.7));
                          _Paths.Add (new VCurve(25.8,66.7,9.8,9.1));
                          _Paths.Add (new VCurve(22.2,61.1,13.2,26.7));
                          _Paths.Add (new VLine(23.0,47.4));
                          _Paths.Add (new VLine(47.9,55.3));
                          _Paths.Add (new VCurve(50.0,55.6,-3.0,-7.7));
                          _Paths.Add (new VCurve(52.1,55.3,3.0,-7.7));
                          _Paths.Add (new VClose());
                          
                        break;
                    }
                case 1:{
                          _Paths.Add (new VMove(100.0,33.3));
                          _Paths.Add (new VCurve(99.0,34.7,-0.7,35.0));
                          _Paths.Add (new VLine(50.4,50.0));
                          _Paths.Add (new VCurve(50.0,50.0,-9.4,5.9));
                          _Paths.Add (new VCurve(49.6,50.0,9.4,5.9));
                          _Paths.Add (new VLine(21.3,41.0));
                          _Paths.Add (new VCurve(18.2,45.9,-10.8,-13.6));
                          _Paths.Add (new VCurve(16.7,53.6,-5.2,-7.2));
                          _Paths.Add (new VCurve(19.4,58.3,-0.2,29.0));
                          _Paths.Add (new VCurve(16.9,63.0,-0.2,27.0));
                          _Paths.Add (new VLine(19.4,81.8));
                          _Paths.Add (new VCurve(19.1,82.9,-1.5,23.5));
                          _Paths.Add (new VCurve(18.1,83.3,-1.6,23.7));
                          _Paths.Add (new VLine(9.7,83.3));
                          _Paths.Add (new VCurve(8.7,82.9,1.6,23.7));
                          _Paths.Add (new VCurve(8.3,81.8,1.5,23.5));
                          _Paths.Add (new VLine(10.9,63.0));
                          _Paths.Add (new VCurve(8.3,58.3,0.2,27.0));
                          _Paths.Add (new VCurve(11.2,53.5,-1.0,28.7));
                          _Paths.Add (new VCurve(15.4,39.2,8.6,14.1));
                          _Paths.Add (new VLine(1.0,34.7));
                          _Paths.Add (new VCurve(0.0,33.3,0.7,35.0));
                          _Paths.Add (new VCurve(1.0,32.0,-0.7,35.0));
                          _Paths.Add (new VLine(49.6,16.7));
                          _Paths.Add (new VCurve(50.0,16.7,-9.4,5.9));
                          _Paths.Add (new VCurve(50.4,16.7,9.4,5.9));
                          _Paths.Add (new VLine(99.0,32.0));
                          _Paths.Add (new VCurve(100.0,33.3,0.7,35.0));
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
