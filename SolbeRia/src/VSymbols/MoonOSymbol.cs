using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class MoonOSymbol :AVSymbol
    {
        public override SymbolCategories  Category{get{ return SymbolCategories.MiscIcons ;}}
        public override Symbols Name{get{ return Symbols.MoonO;}}
        public override List<IVElement> Vectors(int Index,  IVIconElementOptions Options)
        {
            #if !NoDrawing
            List <IVElement > _Paths = new List<IVElement  >();
            switch (Index)
            {
                case 0:{
                          _Paths.Add (new VMove(84.2,76.5));
                          _Paths.Add (new VCurve(77,77.1,-0.6,4.1));
                          _Paths.Add (new VCurve(55.1,71.2,0.4,13.5));
                          _Paths.Add (new VCurve(39.2,55.3,0,13.3));
                          _Paths.Add (new VCurve(33.3,33.4,-0.4,13.5));
                          _Paths.Add (new VCurve(40.1,10.1,-0.4,14.4));
                          _Paths.Add (new VCurve(18.7,25,-0.3,-16.4));
                          _Paths.Add (new VCurve(10.4,50,-0.4,-16.7));
                          _Paths.Add (new VCurve(13.7,66.2,0.2,-10.3));
                          _Paths.Add (new VCurve(22.6,79.5,1.7,-9.6));
                          _Paths.Add (new VCurve(35.9,88.4,-1.7,-9.6));
                          _Paths.Add (new VCurve(52,91.7,-0.2,-10.3));
                          _Paths.Add (new VCurve(69.8,87.7,0.1,-11.3));
                          _Paths.Add (new VCurve(84.2,76.5,0.1,-11.1));
                          _Paths.Add (new VClose());
                          
                        break;
                    }
                case 1:{
                          _Paths.Add (new VMove(97.4,71));
                          _Paths.Add (new VCurve(79,92.1,-0.2,14.6));
                          _Paths.Add (new VCurve(52,100,0.1,14.7));
                          _Paths.Add (new VCurve(32.7,96,0.2,10.3));
                          _Paths.Add (new VCurve(16.7,85.4,1.5,9.6));
                          _Paths.Add (new VCurve(6.1,69.4,-1.5,9.6));
                          _Paths.Add (new VCurve(2.1,50,-0.2,10.3));
                          _Paths.Add (new VCurve(5.8,31,0.4,9.9));
                          _Paths.Add (new VCurve(16,15.3,1.6,9.5));
                          _Paths.Add (new VCurve(31.3,4.6,-1.6,9.5));
                          _Paths.Add (new VCurve(50.2,0.1,-0.4,9.8));
                          _Paths.Add (new VCurve(54.1,2.7,-0.3,35.1));
                          _Paths.Add (new VCurve(53.2,7.4,-0.4,35.3));
                          _Paths.Add (new VCurve(44.6,19.2,0.7,-10.7));
                          _Paths.Add (new VCurve(41.6,33.4,-0.4,-10.5));
                          _Paths.Add (new VCurve(46.4,51.1,0.6,-13.5));
                          _Paths.Add (new VCurve(59.3,64,0,-13.1));
                          _Paths.Add (new VCurve(77,68.8,-0.6,-13.5));
                          _Paths.Add (new VCurve(91.9,65.5,-0.7,-11));
                          _Paths.Add (new VCurve(96.6,66.3,0.8,34.2));
                          _Paths.Add (new VCurve(97.7,68.5,-0.7,15.8));
                          _Paths.Add (new VCurve(97.4,71,0.8,15.2));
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
