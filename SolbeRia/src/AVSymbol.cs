/*
 * Base for vector symbols built from one or more lists of path elements, such as moves, lines,
 * curves and closes. GetPath and AddToPath walk those lists in order, and each element appends
 * itself to an HCPath, scaled from percent coordinates into a bounding rectangle. The Draw
 * overloads fill or outline that path. Subclasses supply Count, Name and Vectors, and may override
 * SuggestedBorder and the capability flags.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace SolbeRia.Art {
  public abstract class AVSymbol : IVSymbol, IDrawable {
    /// <summary>
    /// Shared default options object used wherever no options are given. IconElement also defaults
    /// to it, so all of these users hold the same instance.
    /// </summary>
    public static IVIconElementOptions BlankOptions=new IconElementOptions();
    public abstract int Count { get; }
    public abstract Symbols Name { get; }
    public abstract List<IVElement> Vectors(int Index,IVIconElementOptions Options);
    public virtual SymbolCategories Category {
      get {
        return SymbolCategories.MiscIcons;
      }
    }
    public virtual VSymbolTypes Type {
      get {
        return VSymbolTypes.Awesome;
      }
    }
    /// <summary>
    /// Joins every vector list into one path. LP carries the last point from one list into the
    /// next, so a line or curve at the start of a list continues from where the previous list
    /// ended.
    /// </summary>
    public HCPath GetPath(HCRectangleD Bounds,IVIconElementOptions Options) {
      HCPath RV=new HCPath();
      List<IVElement> V;
      HCPointD LP=new HCPointD();
      for (int h=0;h<Count;h++) {
        V=Vectors(h,Options);
        for (int i=0;i<V.Count;i++) {
          V[i].AddToPath(RV,Bounds,ref LP);
        }
      }
      return RV;
    }
    /// <summary>
    /// Builds a path from one list only, with LP starting fresh at the default point.
    /// </summary>
    public HCPath GetPath(HCRectangleD Bounds,int Index,IVIconElementOptions Options) {
      HCPath RV=new HCPath();
      List<IVElement> V;
      HCPointD LP=new HCPointD();
      V=Vectors(Index,Options);
      for (int i=0;i<V.Count;i++) {
        V[i].AddToPath(RV,Bounds,ref LP);
      }
      return RV;
    }
    /// <summary>
    /// Appends to a path owned by the caller. It uses BlankOptions, so any option-dependent shape
    /// gets the default options here.
    /// </summary>
    public void AddToPath(HCPath Path,HCRectangleD Bounds,int Index) {
      List<IVElement> V;
      HCPointD LP=new HCPointD();
      V=Vectors(Index,BlankOptions);
      for (int i=0;i<V.Count;i++) {
        V[i].AddToPath(Path,Bounds,ref LP);
      }
    }
    public void AddToPath(HCPath Path,HCRectangleD Bounds) {
      HCPointD LP=new HCPointD();
      for (int x=0;x<Count;x++) {
        List<IVElement>V=Vectors(x,BlankOptions);
        for (int i=0;i<V.Count;i++) {
          V[i].AddToPath(Path,Bounds,ref LP);
        }
      }
    }
    public void Draw(HCGraphics Canvas,HCRectangleD Box,IconDrawStyle Style) {
      // The border is a percent of the box height, applied to all four sides. Example: height 50
      // and border 10 give B=5, so a 50x50 box becomes 40x40, moved by (+5,+5).
      if (SuggestedBorder>0) {
        double B=(SuggestedBorder/100f)*Box.Height;
        Box=new HCRectangleD(
           Box.Left+B,
           Box.Top+B,
           Box.Width-B-B,
           Box.Height-B-B);
      }
      // Light fills with the dark brush and Dark fills with the light brush. Any other style,
      // including the disabled ones, only outlines the path with a grey pen.
      switch (Style) {
        case IconDrawStyle.Light:
          Canvas.FillPath(AVIcon.DarkBrush,GetPath(Box,BlankOptions));
          break;
        case IconDrawStyle.Dark:
          Canvas.FillPath(AVIcon.LightBrush,GetPath(Box,BlankOptions));
          break;
        default:
          Canvas.DrawPath(HCPen.Gray,GetPath(Box,BlankOptions));
          break;
      }
    }
    public void Draw(HCGraphics Canvas,HCRectangle Box,IconDrawStyle Style) {
      Draw(Canvas,Box.ToRectangleD(),Style);
    }
    public void Draw(HCGraphics Canvas,HCBrush B,HCRectangle Box) {
      Canvas.FillPath(B,GetPath(Box.ToRectangleD(),BlankOptions));
    }
    public void Draw(HCGraphics Canvas,HCBrush B,HCRectangleD Box) {
      Canvas.FillPath(B,GetPath(Box,BlankOptions));
    }
    public void Draw(HCGraphics Canvas,HCPen P,HCRectangle Box) {
      Canvas.DrawPath(P,GetPath(Box.ToRectangleD(),BlankOptions));
    }
    public void Draw(HCGraphics Canvas,HCPen P,HCRectangleD Box) {
      Canvas.DrawPath(P,GetPath(Box,BlankOptions));
    }
    /// <summary>
    /// Percent inset applied by Draw. Zero means no inset.
    /// </summary>
    public virtual int SuggestedBorder {
      get {
        return 0;
      }
    }
    public virtual bool HasSegment {
      get {
        return false;
      }
    }
    public virtual bool HasSize {
      get {
        return false;
      }
    }
    public virtual bool HasPoints {
      get {
        return false;
      }
    }
    public virtual bool HasInnerRadius {
      get {
        return false;
      }
    }
    public virtual bool HasCorners {
      get {
        return false;
      }
    }
    public bool IsFolder {
      get {
        return Name==Symbols.Folder
            || Name==Symbols.FolderO
            || Name==Symbols.FolderOpen
            || Name==Symbols.FolderOpenO;
      }
    }
    public bool IsNone {
      get {
        return Name==Symbols.None;
      }
    }
  }
}
