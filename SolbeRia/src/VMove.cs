/*
 * Path element that sets the current point to (X,Y), in percent of the bounds, without drawing
 * anything.
 */
using System;

namespace SolbeRia.Art {
  public struct VMove : IVElement {
    public VMove(double NewX,double NewY) {
      X=NewX;
      Y=NewY;
    }
    public double X { get; set; }
    public double Y { get; set; }
    public VElementTypes Type {
      get {
        return VElementTypes.Move;
      }
    }
    /// <summary>
    /// Adds nothing to the path. Only LastPoint changes, so the next line or curve starts from
    /// here.
    /// </summary>
    public void AddToPath(HCPath GP,HCRectangleD Bounds,ref HCPointD LastPoint) {
      HCPointD EndP=new HCPointD(Bounds.Left+X*0.01*Bounds.Width,Bounds.Top+Y*0.01*Bounds.Height);
      LastPoint=EndP;
    }
    public string ToSVG(HCRectangle Bounds,ref HCPointD LastPoint) {
      HCPointD EndP=new HCPointD(Bounds.Left+X*0.01*Bounds.Width,Bounds.Top+Y*0.01*Bounds.Height);
      LastPoint=EndP;
      // SVG and VML emit move commands, and VML scales by ten like the line and curve elements.
      return " M"+Tools.ToDoubleOrInt(EndP.X)+","+Tools.ToDoubleOrInt(EndP.Y);
    }
    public string ToVML(HCRectangle Bounds,ref HCPointD LastPoint) {
      HCPointD EndP=new HCPointD(Bounds.Left+X*0.01*Bounds.Width,Bounds.Top+Y*0.01*Bounds.Height);
      LastPoint=EndP;
      return " m "+ScaleVML(EndP.X)+","+ScaleVML(EndP.Y);
    }
    private int ScaleVML(double Value) {
      return (int)Math.Round(Value*10);
    }
  }
}
