/*
 * Path element that ends the current figure. It adds no point and leaves LastPoint unchanged.
 */
namespace SolbeRia.Art {
  public struct VClose : IVElement {
    public VElementTypes Type {
      get {
        return VElementTypes.Close;
      }
    }
    public void AddToPath(HCPath GP,HCRectangleD Bounds,ref HCPointD LastPoint) {
      GP.CloseFigure();
    }
    /// <summary>
    /// Emits the SVG close command. The VML form uses x instead.
    /// </summary>
    public string ToSVG(HCRectangle Bounds,ref HCPointD LastPoint) {
      return " Z";
    }
    public string ToVML(HCRectangle Bounds,ref HCPointD LastPoint) {
      return " x";
    }
  }
}
