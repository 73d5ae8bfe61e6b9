using System;
using System.Collections.Generic;

namespace SolbeRia.Art.VSymbols
{
    public class MoneySymbol :AVSymbol
    {
        public override SymbolCategories  Category{get{ return SymbolCategories.CurrencyIcons ;}}
        public override Symbols Name{get{ return Symbols.Money;}}
        public override List<IVElement> Vectors(int Index,  IVIconElementOptions Options)
        {
            #if !NoDrawing
            List <IVElement > _Paths = new List<IVElement  >();
            switch (Index)
            {
                case 0:{
                          _Paths.Add (new VMove(40,63.3));
                          _Paths.Add (new VLine(60,63.3));
                          _Paths.Add (new VLine(60,58.3));
                          _Paths.Add (new VLine(53.3,58.3));
                          _Paths.Add (new VLine(53.3,35));
                          _Paths.Add (new VLine(47.4,35));
                          _Paths.Add (new VLine(39.7,42.1));
                          _Paths.Add (new VLine(43.7,46.3));
                          _Paths.Add (new VCurve(46.6,43.3,20.4,-5.7));
                          _Paths.Add (new VLine(46.7,43.3));
                          _Paths.Add (new VLine(46.7,58.3));
                          _Paths.Add (new VLine(40,58.3));
                          _Paths.Add (new VLine(40,63.3));
                          _Paths.Add (new VClose());
                          
                        break;
                    }
                case 1:{
                          _Paths.Add (new VMove(66.7,50));
                          _Paths.Add (new VCurve(65.6,57.4,-1.8,7.1));
                          _Paths.Add (new VCurve(62.5,64.4,0.7,6.8));
                          _Paths.Add (new VCurve(57.2,69.6,-0.4,11.7));
                          _Paths.Add (new VCurve(50,71.7,-0.3,14.2));
                          _Paths.Add (new VCurve(42.8,69.6,0.3,14.2));
                          _Paths.Add (new VCurve(37.5,64.4,0.4,11.7));
                          _Paths.Add (new VCurve(34.4,57.4,-0.7,6.8));
                          _Paths.Add (new VCurve(33.3,50,1.8,7.1));
                          _Paths.Add (new VCurve(34.4,42.6,-1.8,7.1));
                          _Paths.Add (new VCurve(37.5,35.6,0.7,6.8));
                          _Paths.Add (new VCurve(42.8,30.4,-0.4,11.7));
                          _Paths.Add (new VCurve(50,28.3,-0.3,14.2));
                          _Paths.Add (new VCurve(57.2,30.4,0.3,14.2));
                          _Paths.Add (new VCurve(62.5,35.6,0.4,11.7));
                          _Paths.Add (new VCurve(65.6,42.6,-0.7,6.8));
                          _Paths.Add (new VCurve(66.7,50,1.8,7.1));
                          _Paths.Add (new VClose());
                          
                        break;
                    }
                case 2:{
                          _Paths.Add (new VMove(93.3,63.3));
                          _Paths.Add (new VLine(93.3,36.7));
                          _Paths.Add (new VCurve(83.9,32.8,0,20.7));
                          _Paths.Add (new VCurve(80,23.3,0,20.7));
                          _Paths.Add (new VLine(20,23.3));
                          _Paths.Add (new VCurve(16.1,32.8,0,20.7));
                          _Paths.Add (new VCurve(6.7,36.7,0,20.7));
                          _Paths.Add (new VLine(6.7,63.3));
                          _Paths.Add (new VCurve(16.1,67.2,0,20.7));
                          _Paths.Add (new VCurve(20,76.7,0,20.7));
                          _Paths.Add (new VLine(80,76.7));
                          _Paths.Add (new VCurve(83.9,67.2,0,20.7));
                          _Paths.Add (new VCurve(93.3,63.3,0,20.7));
                          _Paths.Add (new VClose());
                          
                        break;
                    }
                case 3:{
                          _Paths.Add (new VMove(100,20));
                          _Paths.Add (new VLine(100,80));
                          _Paths.Add (new VCurve(99,82.3,-1,20.7));
                          _Paths.Add (new VCurve(96.7,83.3,1,20.7));
                          _Paths.Add (new VLine(3.3,83.3));
                          _Paths.Add (new VCurve(1,82.3,-1,20.7));
                          _Paths.Add (new VCurve(0,80,1,20.7));
                          _Paths.Add (new VLine(0,20));
                          _Paths.Add (new VCurve(1,17.7,-1,20.7));
                          _Paths.Add (new VCurve(3.3,16.7,1,20.7));
                          _Paths.Add (new VLine(96.7,16.7));
                          _Paths.Add (new VCurve(99,17.7,-1,20.7));
                          _Paths.Add (new VCurve(100,20,1,20.7));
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
