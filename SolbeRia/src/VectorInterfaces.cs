/*
 * Contracts for vector art: drawable items, path parts, vector elements that write to a path or to
 * SVG or VML text, icons made of elements, element options, and symbols. An icon hands out
 * IVIconElement entries, each naming a symbol, colour, rectangle and options. An IVSymbol turns an
 * index and options into IVElement lists or a path, or draws directly.
 */
using System;
using System.Collections.Generic;

namespace SolbeRia.Art
{
    public interface IDrawable
    {
        void Draw(HCGraphics Canvas, HCRectangle Box, IconDrawStyle Style);
        void Draw(HCGraphics Canvas, HCRectangleD Box, IconDrawStyle Style);

        bool IsFolder { get;} 
        bool IsNone { get;}

    }

    /// <summary>
    /// Has no access modifier, so it is internal; it could not be public anyway, because its Type
    /// uses the internal HCPathPartTypes.
    /// </summary>
    interface IHCPathPart
    {
        HCPathPartTypes Type { get;}

        void AddToPath(System.Drawing.Drawing2D.GraphicsPath Path);
    }

    public interface IVElement
    {
        VElementTypes Type { get; }
        /// <summary>
        /// LastPoint is passed by ref, so the callee can read it and replace the caller's variable.
        /// Passing the same variable along a list lets each element see the value the previous
        /// element left.
        /// </summary>
        void AddToPath(HCPath GP, HCRectangleD Bounds, ref HCPointD LastPoint);
        string ToSVG(HCRectangle Bounds, ref HCPointD LastPoint);
        string ToVML(HCRectangle Bounds, ref HCPointD LastPoint);
     }

    /// <summary>
    /// Extends IDrawable, so every icon must also draw itself and answer IsFolder and IsNone.
    /// </summary>
    public interface IVIcon : Art.IDrawable
    {
        Icons Name { get;}
        IVIconElement Vectors(int Index);
        int Count { get;}
    }

    public interface IVIconElement
    {
        Symbols Symbol { get; }
        int Index { get;}
        DrawColors Color { get;}
        HCRectangle Bounds { get;}
        IVIconElementOptions Options { get; set;}
    }

    public interface IVIconElementOptions
    {
        double Ratio { get;  set; }
        int StartAngle { get;  set; }
        int SweepAngle { get;  set; }
        int Size { get;  set; }
        int Points { get;  set; }
        int InnerRadius { get;  set; }
        int TopLeftCorner { get;  set; }
        int TopRightCorner { get;  set; }
        int BottomLeftCorner { get;  set; }
        int BottomRightCorner { get;  set; }
    }

    public interface IVSymbol : Art.IDrawable
    {
        Symbols Name { get;}
        SymbolCategories Category { get;}
        List<IVElement> Vectors(int Index, IVIconElementOptions Options);
        int Count { get;}
        int SuggestedBorder { get;}
        VSymbolTypes Type { get;}
        void AddToPath(HCPath Path, Art.HCRectangleD Bounds, int Index);
        void AddToPath(HCPath Path, Art.HCRectangleD Bounds);
        HCPath GetPath(Art.HCRectangleD Bounds, IVIconElementOptions Options);
        HCPath GetPath(Art.HCRectangleD Bounds, int Index, IVIconElementOptions Options);
        bool HasSegment { get;}
        bool HasInnerRadius { get;}
        bool HasSize { get;}
        bool HasPoints { get;}
        bool HasCorners { get;}
        void Draw(HCGraphics Canvas, HCBrush B, Art.HCRectangle Box);
        void Draw(HCGraphics Canvas, HCBrush B, HCRectangleD Box);
        void Draw(HCGraphics Canvas, HCPen P, HCRectangle Box);
        void Draw(HCGraphics Canvas, HCPen P, HCRectangleD Box);
    }
}
