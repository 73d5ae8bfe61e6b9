/*
 * Wraps a DrawingData object as a Shapes library item, forwarding each per-shape query (elements,
 * colours, border, gradient, fill, bounds) to the DrawingData entry at the given index; Count and
 * AllBounds come from it as well. The data is set by LoadCustomValues from a "Data" child node, by
 * CopyCustomValues from another Drawing, or through the DrawingData property, which reports
 * changes to both DrawingData and Size. Save picks SVG by file extension and otherwise writes XML
 * under a Drawing root. Previews and renders go through PNGRender, with the Library passed in as
 * State.
 */
using System;
using System.Collections.Generic;
using QuataRex.Controls;
using QuataRex.CustomValues;
using QuataRex.Utilities;
using QuataRex.VectorDrawing;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;
using SolbeRia.Xml;
using QuataRex;

namespace QuataRex.Animation {
  /** <summary>A vector drawing.</summary>
 */
  [Editable]
  public class Drawing : Shapes, IPropertyPreview {
    private DrawingData MyData;

    public Drawing() {
      
    }

    public Drawing(XmlNode N) : base(N) {
    }

    public Drawing(Shapes NewDrawing) : base(NewDrawing) {
    }
      
    public override LibraryItemTypes Type {
      get { return LibraryItemTypes.Drawing; }
    }

    public override ILibraryItem Duplicate() {
      return new Drawing(this);
    }

    public override HCSize DefaultSize {
      get {
        // With no data the size falls back to 100×100; otherwise it is the width and height of the
        // data's bounds.
        if (MyData == null) {
          return new HCSize(100, 100);
        }

        HCRectangle R = MyData.GetBounds();
        return new HCSize(R.Width, R.Height);
      }
    }

    public DrawingData DrawingData {
      get { return MyData; }
      set {
        if (MyData != value) {
          MyData = value;
          // Size is derived from the data, so both property names are reported.
          GlobalChange.ChangeValue(this, "DrawingData");
          GlobalChange.ChangeValue(this, "Size");
        }
      }
    }

    [Editable(ReadOnly = true, Help = "~SizeHelp")]
    public PixelSize Size {
      // Unlike DefaultSize, this reads MyData without a null check, so it needs data to be set.
      get {
        HCRectangle B = MyData.GetBounds();
        return new PixelSize(B.Width, B.Height);
      }
    }

    public override IDrawable GetEditorImage() {
      return new Drawable(Icons.MyComputer);
    }

    /// <summary>
    /// Ratio is not used here, and Index must lie within the data's shape count.
    /// </summary>
    public override List<IVElement> GetElements(int Index, double Ratio) {
      return MyData[Index].GetElements();
    }

    public override bool IsClosed(int Index) {
      return MyData[Index].IsClosed;
    }

    public override bool IsEmpty(int Index) {
      return MyData[Index].Count == 0;
    }

    public override HCColor BorderColor(int Index) {
      return MyData[Index].BorderColor;
    }

    public override HCColor GradientColor(int Index) {
      return MyData[Index].GradientColor;
    }

    public override HCColor Color(int Index) {
      return  MyData[Index].Color;
    }

    public override BorderTypes BorderType(int Index) {
      return MyData[Index].BorderType;
    }

    public override int BorderWidth(int Index) {
      return MyData[Index].BorderWidth;
    }

    public override Degrees GradientAngle(int Index) {
      return MyData[Index].GradientAngle;
    }

    public override Easing GradientCenterX(int Index) {
      return MyData[Index].GradientCenterX;
    }

    public override Easing GradientCenterY(int Index) {
      return MyData[Index].GradientCenterY;
    }

    public override FillTypes FillType(int Index) {
      return MyData[Index].FillType;
    }


    public override HCRectangle Bounds(int Index) {
      HCRectangleD R = MyData[Index].Bounds;
      // Each double is cast to int, which truncates toward zero: a left of 3.7 and a width of 10.9
      // become 3 and 10.
      return new HCRectangle((int) R.Left, (int) R.Top, (int) R.Width, (int) R.Height);
    }
    public override HCRectangle AllBounds {
      get { return MyData.GetBounds(); }
    }

    public void Save(string Filename) {
      // The name is lower-cased before the test, so "a.SVG" is saved as SVG; any other name,
      // including one without an extension, is saved as XML.
      if (Tools.StringToLower(Filename).EndsWith(".svg")) {
        SaveSVG(Filename);
        return;
      }
      SaveHippo(Filename);
    }

    private void SaveSVG(string Filename) {
      if (MyData != null) {
        MyData.SaveSVG(Filename);
      }
    }

    private void SaveHippo(string Filename) {
      // Nothing is written when there is no data; otherwise the data's XML is wrapped in an
      // opening and a closing Drawing tag.
      if (MyData!=null) {
        HCStringBuilder M=new HCStringBuilder();
        M.Append("<Drawing>\r\n");
        M.Append(MyData.ToXml());
        M.Append("</Drawing>\r\n");
        HCIO.Save(Filename,M.ToString());
      }
    }

    protected internal override void LoadCustomValues(XmlNode N) {
      // Stops at the first child named "Data" and returns, so base.LoadCustomValues runs only when
      // no Data child exists.
      for (XmlNode M=N.FirstChild;M!=null;M=M.NextSibling) {
        if (M.Name == "Data") {
          MyData = new DrawingData(M);
          return;
        }
      }
      base.LoadCustomValues(N);
    }

    protected internal override void CopyCustomValues(Shapes NewShape) {
      // The cast throws if NewShape is not a Drawing; the data is taken from Duplicate on the
      // other drawing's data, or set to null when it has none, before the base values are copied.
      Drawing Shape = (Drawing) NewShape;
      if (Shape.DrawingData == null) {
        MyData = null;
      } else {
        MyData = Shape.DrawingData.Duplicate();        
      }
      base.CopyCustomValues(NewShape);
    }

    protected internal override string SaveCustomContent() {
      // Null means there is no custom content to save.
      if (MyData!=null) {
        return MyData.ToXml();
      }
      return null;
    }

    public override int Count {
      get { return MyData.Count; }
    }

    #region Rendering
    public override void RenderPreview(HCGraphics Canvas, HCRectangle Box, string Name, string ScriptId, HCBrush TextBrush, object State) {
      // The image is inset 1 unit inside a square of side Box.Height, so a 20-high box gives an
      // 18×18 image; State must be a Library, and the image is disposed once it has been drawn.
      HCRectangle R = new HCRectangle(Box.Left + 1, Box.Top + 1, Box.Height - 2, Box.Height - 2);
      HCImage H = PNGRender.Drawing((Library) State, this, new HCSize(R.Width, R.Height));
      Canvas.DrawImage(H, R);
      H.Dispose();

      ArtTools.DrawScriptId(Canvas, Name, ScriptId, ArtTools.TextHeight, TextBrush,
                            new HCRectangle(Box.Left + Box.Height + 4, Box.Top, Box.Width - 4 - Box.Height, Box.Height));
    }

    public void Render(HCGraphics Canvas, HCRectangle Box, PushButtonState Mouse, object State) {
      // Renders at the drawing's own bounds size and centres the result in Box; this needs MyData
      // set and State to be a Library.
      HCImage S = PNGRender.Drawing((Library) State, this, MyData.GetBounds().Size);
      ArtTools.DrawImageInCentre(Canvas, S, Box);
      S.Dispose();
    }

    #endregion
  }

}
