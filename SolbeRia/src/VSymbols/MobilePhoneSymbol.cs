using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class MobilePhoneSymbol :AVSymbol
    {
        public override SymbolCategories  Category{get{ return SymbolCategories.TechIcons ;}}
        public override Symbols Name{get{ return Symbols.MobilePhone;}}
        public override List<IVElement> Vectors(int Index,  IVIconElementOptions Options)
        {
            #if !NoDrawing
            List <IVElement > _Paths = new List<IVElement  >();
            switch (Index)
            {
                case 0:{
                          _Paths.Add (new VMove(56.3,90));
                          _Paths.Add (new VCurve(54.4,85.6,-0.2,-20.7));
                          _Paths.Add (new VCurve(50,83.8,0.2,-20.7));
                          _Paths.Add (new VCurve(45.6,85.6,-0.2,-20.7));
                          _Paths.Add (new VCurve(43.8,90,0.2,-20.7));
                          _Paths.Add (new VCurve(45.6,94.4,-0.2,-20.7));
                          _Paths.Add (new VCurve(50,96.3,0.2,-20.7));
                          _Paths.Add (new VCurve(54.4,94.4,-0.2,-20.7));
                          _Paths.Add (new VCurve(56.3,90,0.2,-20.7));
                          _Paths.Add (new VClose());
                          
                        break;
                    }
                case 1:{
                          _Paths.Add (new VMove(72.5,77.5));
                          _Paths.Add (new VLine(72.5,22.5));
                          _Paths.Add (new VCurve(71.8,20.7,-1,-20.7));
                          _Paths.Add (new VCurve(70,20,1,-20.7));
                          _Paths.Add (new VLine(30,20));
                          _Paths.Add (new VCurve(28.2,20.7,-1,-20.7));
                          _Paths.Add (new VCurve(27.5,22.5,1,-20.7));
                          _Paths.Add (new VLine(27.5,77.5));
                          _Paths.Add (new VCurve(28.2,79.3,-1,-20.7));
                          _Paths.Add (new VCurve(30,80,1,-20.7));
                          _Paths.Add (new VLine(70,80));
                          _Paths.Add (new VCurve(71.8,79.3,-1,-20.7));
                          _Paths.Add (new VCurve(72.5,77.5,1,-20.7));
                          _Paths.Add (new VClose());
                          
                        break;
                    }
                case 2:{
                          _Paths.Add (new VMove(57.5,11.3));
                          _Paths.Add (new VCurve(56.3,10,0,-50));
                          _Paths.Add (new VLine(43.8,10));
                          _Paths.Add (new VCurve(42.5,11.3,0,-50));
                          _Paths.Add (new VCurve(43.8,12.5,0,-50));
                          _Paths.Add (new VLine(56.3,12.5));
                          _Paths.Add (new VCurve(57.5,11.3,0,-50));
                          _Paths.Add (new VClose());
                          
                        break;
                    }
                case 3:{
                          _Paths.Add (new VMove(80,10));
                          _Paths.Add (new VLine(80,90));
                          _Paths.Add (new VCurve(77,97,-1,20.7));
                          _Paths.Add (new VCurve(70,100,1,20.7));
                          _Paths.Add (new VLine(30,100));
                          _Paths.Add (new VCurve(23,97,-1,20.7));
                          _Paths.Add (new VCurve(20,90,1,20.7));
                          _Paths.Add (new VLine(20,10));
                          _Paths.Add (new VCurve(23,3,-1,20.7));
                          _Paths.Add (new VCurve(30,0,1,20.7));
                          _Paths.Add (new VLine(70,0));
                          _Paths.Add (new VCurve(77,3,-1,20.7));
                          _Paths.Add (new VCurve(80,10,1,20.7));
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
            get{return 4;} 
        }        
}

}
