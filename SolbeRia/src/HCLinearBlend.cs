/*
 * Holds a multi-colour gradient as colours at relative positions. It converts them into a
 * System.Drawing ColorBlend for the linear gradient brushes that HCBrush builds.
 */
using System.Drawing.Drawing2D;
using System.Drawing;

namespace SolbeRia.Art {
  public class HCLinearBlend {
    private HCColor[] MyColors;
    private double[] MyPositions;
    public HCLinearBlend(HCColor[] NewColors,double[] NewPositions) {
      MyColors=NewColors;
      MyPositions=NewPositions;
    }
    /// <summary>
    /// Copies both arrays in order. GDI+ expects the two lengths to match, with positions running
    /// from 0 to 1, when the blend is set as InterpolationColors.
    /// </summary>
    public ColorBlend ToWinBlend() {
      ColorBlend B=new ColorBlend();
      Color[] C=new Color[MyColors.Length];
      for (int a=0;a<C.Length;a++) {
        C[a]=MyColors[a].ToWinColor();
      }
      float[] P=new float[MyPositions.Length];
      for (int a=0;a<P.Length;a++) {
        P[a]=(float)MyPositions[a];
      }
      B.Colors=C;
      B.Positions=P;
      return B;
    }
    public HCColor[] Colors {
      get {
        return MyColors;
      }
    }
    public double[] Positions {
      get {
        return MyPositions;
      }
    }
  }
}
