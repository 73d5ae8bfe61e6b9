/*
 * Draws an icon made of several placed parts. Each part names a symbol, a colour and a placement
 * given in percent of the icon box. Draw scales each placement into the target rectangle, asks the
 * symbol for a path and fills that path with a brush chosen by colour and draw style. The two
 * disabled styles first draw the normal light or dark icon into an offscreen image, then hand that
 * image to ArtTools to be drawn disabled.
 */
using System;

namespace SolbeRia.Art {
  public abstract class AVIcon : IVIcon, IDrawable {
    /// <summary>
    /// AVSymbol.Draw also fills plain symbols with these two public brushes.
    /// </summary>
    public static HCBrush DarkBrush=new HCBrush(new HCColor(50,50,50));
    public static HCBrush LightBrush=new HCBrush(new HCColor(255,255,255));
    /// <summary>
    /// These private brushes are static, so every icon shares the same instances.
    /// </summary>
    private static HCBrush GreyBrush=new HCBrush(new HCColor(128,128,128));
    private static HCBrush LightGreyBrush=new HCBrush(new HCColor(179,179,179));
    private static HCBrush VeryLightGreyBrush=new HCBrush(new HCColor(224,224,224));
    private static HCBrush DarkGreyBrush=new HCBrush(new HCColor(77,77,77));
    private static HCBrush ShadowBrush=new HCBrush(new HCColor(50,0,0,0));
    private static HCBrush TintBrush=new HCBrush(new HCColor(50,255,255,255));
    public abstract int Count { get; }
    public abstract Icons Name { get; }
    public abstract IVIconElement Vectors(int Index);
    /// <summary>
    /// True only for the five folder variants listed below.
    /// </summary>
    public bool IsFolder {
      get {
        return Name==Icons.Folder
            || Name==Icons.ClosedFolder
            || Name==Icons.UsedFolder
            || Name==Icons.AddFolder
            || Name==Icons.RemoveFolder;
      }
    }
    public bool IsNone {
      get {
        return Name==Icons.None;
      }
    }
    public void Draw(HCGraphics Canvas,HCRectangleD Bounds,IconDrawStyle Style) {
      if (Style==IconDrawStyle.DisabledDark || Style==IconDrawStyle.DisabledLight) {
        // The offscreen image is sized to the rounded bounds (15.6 x 16.4 becomes 16 x 16), and
        // the icon is drawn at its origin rather than at the Bounds offset.
        HCImage DI=new HCImage((int)Math.Round(Bounds.Width),(int)Math.Round(Bounds.Height));
        HCGraphics DC=HCGraphics.FromImage(DI);
        // DisabledDark renders as Dark and DisabledLight as Light. CS is never a disabled style,
        // so the recursive call takes the else branch.
        IconDrawStyle CS=IconDrawStyle.Light;
        if (Style==IconDrawStyle.DisabledDark) {
          CS=IconDrawStyle.Dark;
        }
        Draw(DC,new HCRectangleD(0,0,Bounds.Width,Bounds.Height),CS);
        // The graphics object is released before the image is drawn, and the image is disposed
        // right after, so neither outlives this call.
        DC.Dispose();
        ArtTools.DrawImageDisabled(Canvas,DI,Bounds.ToHCRectangle());
        DI.Dispose();
      } else {
        IVIconElement IE;
        for (int a=0;a<Count;a++) {
          IE=Vectors(a);
          // Element bounds are percentages of the icon box. Example: Bounds (10,20,40,40) and
          // element bounds (50,0,50,50) give W=H=0.5 and RectDW (30,20,20,20), which is the
          // top-right quarter.
          float W=IE.Bounds.Width*0.01f;
          float H=IE.Bounds.Height*0.01f;
          HCRectangleD RectDW=new HCRectangleD(Bounds.Left+IE.Bounds.Left*0.01f*Bounds.Width,Bounds.Top+IE.Bounds.Top*0.01f*Bounds.Height,W*Bounds.Width,H*Bounds.Height);
          IVSymbol IVS=SymbolHelper.Get(IE.Symbol);
          // Index -1 merges all of the symbol's vector lists into one path. Any other value draws
          // only that one list.
          if (IE.Index==-1) {
            Canvas.FillPath(GetBrush(IE.Color,Style),IVS.GetPath(RectDW,IE.Options));
          } else {
            Canvas.FillPath(GetBrush(IE.Color,Style),IVS.GetPath(RectDW,IE.Index,IE.Options));
          }
        }
      }
    }
    /// <summary>
    /// Maps an element colour to a shared brush. Black, and any colour without a case, falls back
    /// to black. Dark, Light, Shadow and Tint depend on the style: under Dark or DisabledLight,
    /// Dark gives the dark brush and Shadow gives the shadow brush. Under any other style each of
    /// these pairs swaps.
    /// </summary>
    private HCBrush GetBrush(DrawColors Color,IconDrawStyle Style) {
      switch (Color) {
        case DrawColors.Grey:
          return GreyBrush;
        case DrawColors.Red:
          return IconColors.RedBrush;
        case DrawColors.Orange:
          return IconColors.OrangeBrush;
        case DrawColors.Yellow:
          return IconColors.YellowBrush;
        case DrawColors.Purple:
          return IconColors.PurpleBrush;
        case DrawColors.Blue:
          return IconColors.BlueBrush;
        case DrawColors.Green:
          return IconColors.GreenBrush;
        case DrawColors.LightRed:
          return IconColors.LightRedBrush;
        case DrawColors.LightOrange:
          return IconColors.LightOrangeBrush;
        case DrawColors.LightYellow:
          return IconColors.LightYellowBrush;
        case DrawColors.LightPurple:
          return IconColors.LightPurpleBrush;
        case DrawColors.LightBlue:
          return IconColors.LightBlueBrush;
        case DrawColors.LightGreen:
          return IconColors.LightGreenBrush;
        case DrawColors.DarkRed:
          return IconColors.DarkRedBrush;
        case DrawColors.DarkOrange:
          return IconColors.DarkOrangeBrush;
        case DrawColors.DarkYellow:
          return IconColors.DarkYellowBrush;
        case DrawColors.DarkPurple:
          return IconColors.DarkPurpleBrush;
        case DrawColors.DarkBlue:
          return IconColors.DarkBlueBrush;
        case DrawColors.DarkGreen:
          return IconColors.DarkGreenBrush;
        case DrawColors.White:
          return HCBrush.White;
        case DrawColors.Dark:
          if (Style==IconDrawStyle.Dark
            || Style==IconDrawStyle.DisabledLight) {
            return DarkBrush;
          }
          return LightBrush;
        case DrawColors.Light:
          if (Style==IconDrawStyle.Dark
            || Style==IconDrawStyle.DisabledLight) {
            return LightBrush;
          }
          return DarkBrush;
        case DrawColors.Shadow:
          if (Style==IconDrawStyle.Dark
            || Style==IconDrawStyle.DisabledLight) {
            return ShadowBrush;
          }
          return TintBrush;
        case DrawColors.Tint:
          if (Style==IconDrawStyle.Dark
            || Style==IconDrawStyle.DisabledLight) {
            return TintBrush;
          }
          return ShadowBrush;
        case DrawColors.LightGrey:
          return LightGreyBrush;
        case DrawColors.VeryLightGrey:
          return VeryLightGreyBrush;
        case DrawColors.DarkGrey:
          return DarkGreyBrush;
        case DrawColors.Black:
        default:
          return HCBrush.Black;
      }
    }
    /// <summary>
    /// Integer overload: it converts the box to doubles and delegates to the double version.
    /// </summary>
    public void Draw(HCGraphics Canvas,HCRectangle Box,IconDrawStyle Style) {
      Draw(Canvas,new HCRectangleD(Box.Left,Box.Top,Box.Width,Box.Height),Style);
    }
  }
}
