/*
 * Holds a gradient falloff as positions and factors. It converts them into a System.Drawing Blend,
 * which HCBrush applies to radial gradient brushes.
 */
using System.Drawing.Drawing2D;

namespace SolbeRia.Art {
  public class HCNonLinearBlend {
    private double[] MyPositions;
    private double[] MyFactors;
    public HCNonLinearBlend(double[] NewPositions,double[] NewFactors) {
      MyPositions=NewPositions;
      MyFactors=NewFactors;
    }
    /// <summary>
    /// Casts each double to float and copies both arrays in order. GDI+ expects the factor and
    /// position arrays to have the same length.
    /// </summary>
    public Blend ToWinBlend() {
      Blend B=new Blend();
      float[] P=new float[MyPositions.Length];
      for (int a=0;a<P.Length;a++) {
        P[a]=(float)MyPositions[a];
      }
      float[] F=new float[MyFactors.Length];
      for (int a=0;a<F.Length;a++) {
        F[a]=(float)MyFactors[a];
      }
      B.Factors=F;
      B.Positions=P;
      return B;
    }
    public double[] Positions {
      get {
        return MyPositions;
      }
    }
    public double[] Factors {
      get {
        return MyFactors;
      }
    }
  }
}
