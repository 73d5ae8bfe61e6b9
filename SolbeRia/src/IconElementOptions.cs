/*
 * Mutable parameters a symbol may read while building its vectors: segment angles, size, point
 * count, inner radius, corner values and a ratio. Each has a default.
 */
namespace SolbeRia.Art {
  public class IconElementOptions : IVIconElementOptions {
    /// <summary>
    /// Builds options for a segment from a start angle and a sweep. Every other setting keeps its
    /// default.
    /// </summary>
    public static IVIconElementOptions CreateSegment(int NewSegmentStart,int NewSegmentSweep) {
      IconElementOptions RV=new IconElementOptions();
      RV.StartAngle=NewSegmentStart;
      RV.SweepAngle=NewSegmentSweep;
      return RV;
    }
    /// <summary>
    /// Defaults: inner radius and size 50, sweep 90, five points, each corner 10 and ratio 1.
    /// </summary>
    private int MyInnerRadius=50;
    private int MySegmentSweep=90;
    private int MyPoints=5;
    private int MySize=50;
    private int MyTopLeftCorner=10;
    private int MyTopRightCorner=10;
    private int MyBottomLeftCorner=10;
    private int MyBottomRightCorner=10;
    private double MyRatio=1.0f;
    public IconElementOptions() { }
    public double Ratio {
      get {
        return MyRatio;
      }
      set {
        MyRatio=value;
      }
    }
    /// <summary>
    /// Auto-property, so it defaults to 0, while SweepAngle defaults to 90.
    /// </summary>
    public int StartAngle { get; set; }
    public int SweepAngle {
      get {
        return MySegmentSweep;
      }
      set {
        MySegmentSweep=value;
      }
    }
    public int Size {
      get {
        return MySize;
      }
      set {
        MySize=value;
      }
    }
    public int Points {
      get {
        return MyPoints;
      }
      set {
        MyPoints=value;
      }
    }
    public int InnerRadius {
      get {
        return MyInnerRadius;
      }
      set {
        MyInnerRadius=value;
      }
    }
    public int TopLeftCorner {
      get {
        return MyTopLeftCorner;
      }
      set {
        MyTopLeftCorner=value;
      }
    }
    public int TopRightCorner {
      get {
        return MyTopRightCorner;
      }
      set {
        MyTopRightCorner=value;
      }
    }
    public int BottomLeftCorner {
      get {
        return MyBottomLeftCorner;
      }
      set {
        MyBottomLeftCorner=value;
      }
    }
    public int BottomRightCorner {
      get {
        return MyBottomRightCorner;
      }
      set {
        MyBottomRightCorner=value;
      }
    }
  }
}
