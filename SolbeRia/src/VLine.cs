/*
 * Path element for a straight line from the last point to (X,Y), where X and Y are percent of the
 * bounds. Each output form moves LastPoint to the end point.
 */
using System;

namespace SolbeRia.Art {
  public struct VLine : IVElement {
    public VLine(double NewX,double NewY) {
      X=NewX;
      Y=NewY;
    }
    public double X { get; set; }
    public double Y { get; set; }
    public VElementTypes Type {
      get {
        return VElementTypes.Line;
      }
    }
    public void AddToPath(HCPath GP,HCRectangleD Bounds,ref HCPointD LastPoint) {
      HCPointD EndP=new HCPointD(Bounds.Left+X*0.01*Bounds.Width,Bounds.Top+Y*0.01*Bounds.Height);
      // The start comes from LastPoint, so a preceding move, line or curve decides where this line
      // begins.
      GP.AddLine(LastPoint.X,LastPoint.Y,EndP.X,EndP.Y);
      LastPoint=EndP;
    }
    public string ToSVG(HCRectangle Bounds,ref HCPointD LastPoint) {
      HCPointD EndP=new HCPointD(Bounds.Left+X*0.01*Bounds.Width,Bounds.Top+Y*0.01*Bounds.Height);
      LastPoint=EndP;
      return " L"+Tools.ToDoubleOrInt(EndP.X)+","+Tools.ToDoubleOrInt(EndP.Y);
    }
    public string ToVML(HCRectangle Bounds,ref HCPointD LastPoint) {
      HCPointD EndP=new HCPointD(Bounds.Left+X*0.01*Bounds.Width,Bounds.Top+Y*0.01*Bounds.Height);
      LastPoint=EndP;
      return " l "+ScaleVML(EndP.X)+","+ScaleVML(EndP.Y);
    }
    /// <summary>
    /// Multiplies by ten and rounds, so 12.34 becomes 123.
    /// </summary>
    private int ScaleVML(double Value) {
      return (int)Math.Round(Value*10);
    }
  }
}
