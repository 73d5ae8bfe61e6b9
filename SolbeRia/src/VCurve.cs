/*
 * Path element that runs from the last point to (X,Y), given in percent of the bounds. With a
 * nonzero adjustment it is a quadratic curve, whose control point ArtTools derives from both ends
 * and the adjustment. Otherwise it is a straight line. It can append itself to an HCPath or emit
 * SVG or VML text, and each form moves LastPoint to the end point.
 */
using System;

namespace SolbeRia.Art {
  public struct VCurve : IVElement {
    public VCurve(double NewX,double NewY) {
      X = NewX;
      Y = NewY;
      AdjustX = 0;
      AdjustY = 0;
    }
    public VCurve(double NewX,double NewY,double NewAdjustX,double NewAdjustY) {
      X = NewX;
      Y = NewY;
      AdjustX = NewAdjustX;
      AdjustY = NewAdjustY;
    }
    public double X { get; set; }
    public double Y { get; set; }
    public double AdjustX { get; set; }
    public double AdjustY { get; set; }
    public VElementTypes Type {
      get {
        return VElementTypes.Curve;
      }
    }
    public void AddToPath(HCPath GP,HCRectangleD Bounds,ref HCPointD LastPoint) {
      // Example: bounds (10,10,200,100) with X=50 and Y=25 give EndP (110,35).
      HCPointD EndP=new HCPointD(Bounds.Left+X*0.01*Bounds.Width,Bounds.Top+Y*0.01*Bounds.Height);
      if (AdjustX!=0 || AdjustY!=0) {
        HCPointD CP=ArtTools.GetCPoint(LastPoint,EndP,AdjustX,AdjustY);
        // The curve is flattened into QSteps straight pieces, sampled at t=a/QSteps. The loop
        // stops before t=1, and the end point is added after it.
        int QSteps=ArtTools.GetCurveSteps(LastPoint,EndP);
        HCPointD LP=new HCPointD(LastPoint.X,LastPoint.Y);
        HCPointD QP;
        double CT=1.0/QSteps;
        for (int a=1;a<QSteps;a++) {
          QP=ArtTools.GetQPoint(a*CT,LastPoint,CP,EndP);
          // A sample equal to the previous point is skipped, so no zero-length lines are added.
          if (LP!=QP) {
            GP.AddLine(LP.X,LP.Y,QP.X,QP.Y);
            LP=QP;
          }
        }
        if (LP!=EndP) {
          GP.AddLine(LP.X,LP.Y,EndP.X,EndP.Y);
        }
      } else {
        GP.AddLine(LastPoint.X,LastPoint.Y,EndP.X,EndP.Y);
      }
      LastPoint=EndP;
    }
    public string ToSVG(HCRectangle Bounds,ref HCPointD LastPoint) {
      HCPointD EndP=new HCPointD(Bounds.Left+X*0.01*Bounds.Width,Bounds.Top+Y*0.01*Bounds.Height);
      if (AdjustX!=0 || AdjustY!=0) {
        HCPointD CP=ArtTools.GetCPoint(LastPoint,EndP,AdjustX,AdjustY);
        LastPoint=EndP;
        // SVG keeps the true quadratic with its control point rather than the flattened lines.
        return " Q"+Tools.ToDoubleOrInt(CP.X)+" "+Tools.ToDoubleOrInt(CP.Y)+" "+Tools.ToDoubleOrInt(EndP.X)+" "+Tools.ToDoubleOrInt(EndP.Y);
      }
      LastPoint=EndP;
      return " L"+Tools.ToDoubleOrInt(EndP.X)+","+Tools.ToDoubleOrInt(EndP.Y);
    }
    public string ToVML(HCRectangle Bounds,ref HCPointD LastPoint) {
      HCPointD EndP=new HCPointD(Bounds.Left+X*0.01*Bounds.Width,Bounds.Top+Y*0.01*Bounds.Height);
      if (AdjustX!=0 || AdjustY!=0) {
        HCPointD CP=ArtTools.GetCPoint(LastPoint,EndP,AdjustX,AdjustY);
        LastPoint=EndP;
        return " qb "+ScaleVML(CP.X)+","+ScaleVML(CP.Y)+","+ScaleVML(EndP.X)+","+ScaleVML(EndP.Y);
      }
      LastPoint=EndP;
      return " l "+ScaleVML(EndP.X)+","+ScaleVML(EndP.Y);
    }
    /// <summary>
    /// VML coordinates are in tenths: 110 becomes 1100 and 35.04 becomes 350.
    /// </summary>
    private int ScaleVML(double Value) {
      return (int)Math.Round(Value*10);
    }
  }
}
