/*
 * Describes a fill (solid, linear gradient, radial gradient, hatch or texture) in its own types
 * and builds the matching System.Drawing brush on demand. Each constructor sets the colours, the
 * geometry and the type. ToWinBrush creates the native brush once, caches it and returns that same
 * instance until Dispose releases it. Blend, scale and centre settings are read only at the moment
 * the native brush is built.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace SolbeRia.Art {
  public class HCBrush {
    /// <summary>
    /// Shared static brushes. Disposing one frees only its cached native brush, and the next
    /// ToWinBrush call rebuilds it.
    /// </summary>
    public static HCBrush White=new HCBrush(HCColors.White);
    public static HCBrush Black=new HCBrush(HCColors.Black);
    public static HCBrush Gray=new HCBrush(HCColors.Gray);
    public static HCBrush DarkGray=new HCBrush(HCColors.DarkGray);
    public static HCBrush DarkerGray=new HCBrush(new HCColor(80,80,80));
    public static HCBrush VeryDarkGray=new HCBrush(new HCColor(50,50,50));
    public static HCBrush LightGray=new HCBrush(HCColors.LightGray);
    public static HCBrush VeryLightGray=new HCBrush(new HCColor(230,230,230));
    public static HCBrush Transparent=new HCBrush(HCColors.Transparent);
    private HCColor MyColor;
    private HCColor MyColor2;
    private float MyAngle;
    private HCBrushTypes MyType;
    private HCLinearBlend MyLinearBlend;
    private HCRectangle MyBounds;
    /// <summary>
    /// Texture scale, applied when a texture brush is built.
    /// </summary>
    private HCSizeD MyScale=new HCSizeD(1.0,1.0);
    private HCImage MyImage;
    private HatchStyle MyHatch;
    private HCNonLinearBlend MyRadialBlend;
    private HCSize MyRadius;
    /// <summary>
    /// Stays (-1,-1) until a radial constructor sets a centre. Only the radial branch reads it.
    /// </summary>
    private HCPoint MyCenterPoint=new HCPoint(-1,-1);
    /// <summary>
    /// Cached native brush. It is null before the first ToWinBrush call and again after Dispose.
    /// </summary>
    private Brush MyBrush;
    public HCBrush(HCColor NewColor) {
      MyColor=NewColor;
      MyType=HCBrushTypes.Solid;
    }
    public HCBrush(HCImage NewImage) {
      MyImage=NewImage;
      MyType=HCBrushTypes.Texture;
    }
    public HCBrush(HCRectangle NewBounds,HCPoint NewCenter,HCColor NewColor, HCColor NewColor2) {
      MyColor=NewColor;
      MyColor2=NewColor2;
      MyBounds=NewBounds;
      MyCenterPoint=NewCenter;
      MyType=HCBrushTypes.Radial;
    }
    public HCBrush(HCRectangle NewBounds,HCPoint NewCenter,HCSize NewRadius,HCColor NewColor, HCColor NewColor2) {
      MyRadius=NewRadius;
      MyColor=NewColor;
      MyColor2=NewColor2;
      MyBounds=NewBounds;
      MyCenterPoint=NewCenter;
      MyType=HCBrushTypes.Radial;
    }
    public HCBrush(HCRectangle NewBounds,HCColor NewColor, HCColor NewColor2) {
      MyColor=NewColor;
      MyColor2=NewColor2;
      MyBounds=NewBounds;
      // The centre uses integer halves: bounds (0,0,5,5) give centre (2,2).
      MyCenterPoint=new HCPoint(NewBounds.Left+(NewBounds.Width/2),NewBounds.Top+(NewBounds.Height/2));
      MyType=HCBrushTypes.Radial;
    }
    public HCBrush(HCRectangleD NewBounds,HCPointD NewCenter,HCColor NewColor, HCColor NewColor2) {
      MyColor=NewColor;
      MyColor2=NewColor2;
      // Double bounds and centre are truncated toward zero to integers.
      MyBounds=new HCRectangle((int)NewBounds.Left,(int)NewBounds.Top,(int)NewBounds.Width,(int)NewBounds.Height);
      MyCenterPoint=new HCPoint((int)NewCenter.X,(int)NewCenter.Y);
      MyType=HCBrushTypes.Radial;
    }
    public HCBrush(HCRectangleD NewBounds,HCColor NewColor, HCColor NewColor2) {
      MyColor=NewColor;
      MyColor2=NewColor2;
      MyBounds=new HCRectangle((int)NewBounds.Left,(int)NewBounds.Top,(int)NewBounds.Width,(int)NewBounds.Height);
      MyCenterPoint=new HCPoint((int)(NewBounds.Left+(NewBounds.Width/2.0)),(int)(NewBounds.Top+(NewBounds.Height/2.0)));
      MyType=HCBrushTypes.Radial;
    }
    public HCBrush(HatchStyle NewHatch,HCColor NewColor, HCColor NewColor2) {
      MyColor=NewColor;
      MyColor2=NewColor2;
      MyHatch=NewHatch;
      MyType=HCBrushTypes.Hatch;
    }
    public HCBrush(HCRectangle NewBounds,HCColor NewColor, HCColor NewColor2,float NewAngle) {
      MyColor=NewColor;
      MyColor2=NewColor2;
      MyAngle=NewAngle;
      MyBounds=NewBounds;
      MyType=HCBrushTypes.Linear;
    }
    /// <summary>
    /// Builds the native brush on the first call and returns the cached one afterwards. Later
    /// changes to LinearBlend, RadialBlend, Scale or CenterPoint reach the brush only after Dispose
    /// clears the cache.
    /// </summary>
    public Brush ToWinBrush()
    {
      if (MyBrush==null) {
        switch (MyType) {
          case HCBrushTypes.Linear:
            // If the bounds are 2 pixels or less in either direction, the result is a solid brush
            // of the first colour instead of a gradient.
            if (MyBounds.Width>2 && MyBounds.Height>2) {
              MyBrush=new LinearGradientBrush(MyBounds.ToWinRectangle(),Color.ToWinColor(),Color2.ToWinColor(),Angle);
              if (MyLinearBlend!=null) {
                ((LinearGradientBrush)MyBrush).InterpolationColors=MyLinearBlend.ToWinBlend();
              }
            } else {
              MyBrush=new SolidBrush(Color.ToWinColor());
            }
            break;
          case HCBrushTypes.Radial:
            if (Bounds.Width>2 && Bounds.Height>2) {
              HCPath GP=new HCPath();
              int Width=Bounds.Width;
              int Height=Bounds.Height;
              int W2=(int)(Width/2);
              int H2=(int)(Height/2);
              // Ratio is always the square root of 2, because D2 equals D times cos 45°. The
              // ellipse's half-axes are therefore W2 and H2 scaled by about 1.414, and the ellipse
              // passes through the corners of the bounds. Example: 100x60 bounds give W2=50 and
              // H2=30, so W≈70.7 and H≈42.4. The corner at (50,30) from the centre gives
              // 0.5+0.5=1, which lies on the ellipse.
              double D=Math.Sqrt(W2*W2+H2*H2);
              double CX=W2*Math.Cos(Math.PI/4);
              double CY=H2*Math.Sin(Math.PI/4);
              double D2=Math.Sqrt(CX*CX+CY*CY);
              double Ratio=D/D2;
              double W=W2*Ratio;
              double H=H2*Ratio;
              // A positive radius on an axis replaces the computed half-axis for that axis only.
              if (MyRadius.Width>0) {
                W=MyRadius.Width;
              }
              if (MyRadius.Height>0) {
                H=MyRadius.Height;
              }
              // The ellipse is always centred on the middle of the bounds. CenterPoint only moves
              // where CenterColor sits.
              GP.AddEllipse((float)(Bounds.Left+W2-W),(float)(Bounds.Top+H2-H),(float)(W+W),(float)(H+H));
              PathGradientBrush B=new PathGradientBrush(GP.GetPath());
              if (MyRadialBlend!=null) {
                B.Blend=MyRadialBlend.ToWinBlend();
              }
              B.CenterColor=Color.ToWinColor();
              // The single surround colour is used along the whole ellipse edge.
              B.SurroundColors=new System.Drawing.Color[] { Color2.ToWinColor() };
              B.CenterPoint=CenterPoint.ToWinPointF();
              MyBrush=B;
            } else {
              MyBrush=new SolidBrush(Color.ToWinColor());
            }
            break;
          case HCBrushTypes.Hatch:
            MyBrush=new HatchBrush((System.Drawing.Drawing2D.HatchStyle)MyHatch,Color.ToWinColor(),Color2.ToWinColor());
            break;
          case HCBrushTypes.Texture:
            // A missing image, a null native image or any exception during building falls back to
            // a solid brush of Color.
            try {
              if (MyImage!=null && MyImage.ToNative()!=null) {
                MyBrush=new TextureBrush((System.Drawing.Image)MyImage.ToNative());
                ((TextureBrush)MyBrush).ScaleTransform((float)MyScale.Width,(float)MyScale.Height);
              } else {
                MyBrush=new SolidBrush(Color.ToWinColor());
              }
            } catch {
              MyBrush=new SolidBrush(Color.ToWinColor());
            }
            break;
        }
        // Solid brushes have no case above and are built here, as is any other type that ended
        // without a brush.
        if (MyBrush==null) { 
          MyBrush=new SolidBrush(Color.ToWinColor());
        }
      }
      return MyBrush;
    }
    /// <summary>
    /// Calling this again does nothing. The next ToWinBrush call builds a new native brush.
    /// </summary>
    public void Dispose() {
      if (MyBrush!=null) {
        MyBrush.Dispose();
        MyBrush=null;
      }
    }
    public HCColor Color {
      get {
        return MyColor;
      }
    }
    public HCColor Color2 {
      get {
        return MyColor2;
      }
    }
    public HCSize Radius {
      get {
        return MyRadius;
      }
    }
    public float Angle {
      get {
        return MyAngle;
      }
    }
    public HCRectangle Bounds {
      get {
        return MyBounds;
      }
    }
    public HCPoint CenterPoint {
      get {
        return MyCenterPoint;
      }
      set {
        MyCenterPoint=value;
      }
    }
    public HCLinearBlend LinearBlend {
      get {
        return MyLinearBlend;
      }
      set {
        MyLinearBlend=value;
      }
    }
    public HatchStyle Hatch {
      get {
        return MyHatch;
      }
    }
    public HCNonLinearBlend RadialBlend {
      get {
        return MyRadialBlend;
      }
      set {
        MyRadialBlend=value;
      }
    }
    public HCImage Image {
      get {
        return MyImage;
      }
    }
    public HCSizeD Scale {
      get {
        return MyScale;
      }
      set {
        MyScale=value;
      }
    }
    public HCBrushTypes Type {
      get {
        return MyType;
      }
    }
  }
}
