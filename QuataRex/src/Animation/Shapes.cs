/*
 * Defines a base library item made of several indexed sub-shapes, each with styling read through
 * overridable per-index methods, plus a folder and CSS class that are loaded from and saved to
 * XML. Subclasses supply Count, the per-index styling, element lists, and the bounds of each
 * sub-shape and of the whole set; this class only gives defaults. GetSVG and GetVML place one
 * sub-shape in a 100-unit frame by where its bounds sit within AllBounds, and HasGradient and
 * GetMaxBorderWidth scan every non-empty sub-shape. The styling is not stored here and its
 * per-index methods raise no change notices.
 */
using System;
using System.Collections.Generic;
using QuataRex.Controls;
using QuataRex.CustomValues;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;
using SolbeRia.Xml;

namespace QuataRex.Animation
{
    public class Shapes : ILibraryItem, IEditableObject
    {

        private string MyFolder;
        private string MyCSSClass;

        public Shapes()
        {
        }

        /// <summary>
        /// Reads only folder and cssclass, then hands the node to LoadCustomValues for the
        /// subclass's data.
        /// </summary>
        public Shapes(XmlNode N)
        {
            if (N["folder"] != null)
            {
                MyFolder = N["folder"].Value;
            }
            if (N["cssclass"] != null)
            {
                MyCSSClass = (string)new CSS(N["cssclass"].Value);
            }

            LoadCustomValues(N);
        }

        /// <summary>
        /// Copies the folder and class, then lets the subclass copy its own data.
        /// </summary>
        public Shapes(Shapes NewShape)
        {
            MyFolder = NewShape.Folder;
            MyCSSClass = NewShape.CSSClass;

            CopyCustomValues(NewShape);
        }

        //Properties
        public bool HasScriptId
        {
            // The flags match Shape except AllowEdit, which is true here.
            get { return false; }
        }

        public bool HasVerticalText
        {
            get { return false; }
        }

        public bool HasWebPage
        {
            get { return false; }
        }

        public bool HasOuterBorder
        {
            get { return false; }
        }

        public int RotateDivision(ISceneHolder Movie)
        {
            return 0;
        }

        public bool AllowInTimeline
        {
            get { return true; }
        }

        public bool AllowReload
        {
            get { return false; }
        }

        public bool AllowRename
        {
            get { return true; }
        }

        public bool AllowSave
        {
            get { return true; }
        }

        public bool AllowInMovie
        {
            get { return true; }
        }

        public bool AllowConvertToImage
        {
            get { return true; }
        }

        public bool ContainsImages
        {
            get { return false; }
        }

        public bool ContainsImage(string Image)
        {
            return false;
        }

        public bool AllowFlip
        {
            get { return true; }
        }

        public bool AllowSkew
        {
            get { return true; }
        }

        public bool AllowEdit
        {
            get { return true; }
        }

        public string Folder
        {
            get { return MyFolder; }
            set { MyFolder = value; }
        }

        public virtual HCSize DefaultSize
        {
            get { return new HCSize(100, 100); }
        }

        public virtual LibraryItemTypes Type
        {
            // ToXml uses this name as the element tag, so the base class writes a Shape element
            // unless a subclass overrides it.
            get { return LibraryItemTypes.Shape; }
        }

        public virtual ILibraryItem Duplicate()
        {
            // As in Shape, the copy constructor builds the base type, so a subclass needs its own
            // override to keep its data.
            return new Shapes(this);
        }

        /// <summary>
        /// GetSVG and GetVML loop over this result with foreach, so a sub-shape that is drawn needs
        /// a list here.
        /// </summary>
        public virtual List<IVElement> GetElements(int Index, double Ratio)
        {
            return null;
        }

        protected internal virtual void LoadCustomValues(XmlNode N)
        {
        }

        protected internal virtual void CopyCustomValues(Shapes NewShape)
        {
        }

        protected internal virtual string SaveCustomValues()
        {
            return null;
        }

        protected internal virtual string SaveCustomContent()
        {
            return null;
        }

        //ILibraryItem
        public object Value
        {
            get { return null; }
            set { }
        }

        public void Dispose()
        {
        }

        public virtual IDrawable GetEditorImage()
        {
            return SolbeRia.Art.Drawable.None;
        }

        public LangText GetEditorName()
        {
            return new LangText("~" + this.GetType().Name);
        }

        public string ToXml(string Name)
        {
            HCStringBuilder T = new HCStringBuilder();
            // The tag name comes from Type.ToString(), and the closing tag below uses the same
            // call so the pair always match.
            T.Append("\t\t<" + Type.ToString() + " name=\"" + Tools.AttEncode(Name) + "\"");
            if (!string.IsNullOrEmpty(MyFolder))
            {
                T.Append(" folder=\"" + Tools.AttEncode(MyFolder) + "\"");
            }
            if (!string.IsNullOrEmpty(CSSClass))
            {
                T.Append(" cssclass=\"" + Tools.AttEncode(MyCSSClass) + "\"");
            }
            T.Append(SaveCustomValues());
            string C = SaveCustomContent();
            if (string.IsNullOrEmpty(C))
            {
                T.Append(" />\r\n");
            }
            else
            {
                T.Append(" >\r\n");
                T.Append(C);
                T.Append("\t\t</" + Type.ToString() + ">\r\n");
            }
            return T.ToString();
        }

        //Shapes

        public virtual int Count
        {
            // With a count of 0 the base has no sub-shapes, so HasGradient is false and
            // GetMaxBorderWidth is 0.
            get { return 0; }
        }

        public virtual bool IsClosed(int Index)
        {
            return true;
        }

        /// <summary>
        /// Empty sub-shapes are skipped by HasGradient and GetMaxBorderWidth.
        /// </summary>
        public virtual bool IsEmpty(int Index)
        {
            return false;
        }

        /// <summary>
        /// Default per-index styling: black border, gray gradient, white fill, a solid border of
        /// width 1, zero centers and angle, and a solid fill.
        /// </summary>
        public virtual HCColor BorderColor(int Index)
        {
            return HCColors.Black;
        }
        
        public virtual HCColor GradientColor(int Index)
        {
            return HCColors.Gray;
        }

        public virtual HCColor Color(int Index)
        {
            return HCColors.White;
        }

        public virtual Easing GradientCenterX(int Index)
        {
            return new Easing(0);
        }

        public virtual Easing GradientCenterY(int Index)
        {
            return new Easing(0);
        }

        public virtual BorderTypes BorderType(int Index)
        {
            return BorderTypes.Solid;
        }

        public virtual int BorderWidth(int Index)
        {
            return 1;
        }

        public virtual Degrees GradientAngle(int Index)
        {
            return new Degrees(0);
        }

        public virtual FillTypes FillType(int Index)
        {
            return FillTypes.Solid;
        }

        [Editable(Help = "~CSSClassHelp", Requires = new string[] { "IsPro" }, ScriptDependant = true)]
        public string CSSClass
        {
            get { return MyCSSClass; }
            set
            {
                MyCSSClass = value;
                // Reports a change on every assignment, even of the same value.
                GlobalChange.ChangeValue(this, "CSSClass");
            }
        }

        /// <summary>
        /// Bounds and AllBounds feed the placement math in GetSVG and GetVML.
        /// </summary>
        public virtual HCRectangle Bounds(int Index)
        {
            return new HCRectangle();
        }

        public virtual HCRectangle AllBounds
        {
            get { return new HCRectangle(); }
        }

        //Helpers

        public string SortName
        {
            get { return null; }
        }

        public bool HasGradient
        {
            get
            {
                // Returns on the first non-empty sub-shape with a linear or radial gradient.
                for (int Q0 = 0; Q0 < Count; Q0++)
                {
                    if (!IsEmpty(Q0))
                    {
                        if (FillType(Q0) == FillTypes.Gradient || FillType(Q0) == FillTypes.RadialGradient)
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
        }

        public int GetMaxBorderWidth()
        {
            // Starts at 0, so the result is never negative; widths 2 and 5 on bordered sub-shapes
            // plus 9 on one with BorderType None give 5.
            int R = 0;
            int I = 0;
            for (int Q0 = 0; Q0 < Count; Q0++)
            {
                if (!IsEmpty(Q0))
                {
                    if (BorderType(Q0) != BorderTypes.None)
                    {
                        I = BorderWidth(Q0);
                        if (I > R)
                        {
                            R = I;
                        }
                    }
                }
            }
            return R;
        }

        public HCPath GetPath(int Index, HCRectangle Box)
        {
            // The cast keeps the ratio fractional: a 150 by 100 box gives 1.5 rather than the
            // integer 1.
            return GetPath(Index, Box, (double)Box.Width / Box.Height);
        }

        public HCPath GetPath(int Index, HCRectangle Box, double Ratio)
        {
            return null;
        }

        public string GetVML(int Index, int Offset, double Ratio)
        {
            List<IVElement> Elements = GetElements(Index, Ratio);
            HCRectangle ShapeBounds = Bounds(Index);
            HCRectangle AllBounds = this.AllBounds;
            // The sub-shape is scaled and offset by its share of AllBounds; with AllBounds
            // 0,0,200,100, bounds 50,0,100,50 and Offset 10 the box is 35,10 sized 50 by 50.
            double ReducedWidth = (double)ShapeBounds.Width / AllBounds.Width;
            double ReducedHeight = (double)ShapeBounds.Height / AllBounds.Height;

            double Left = (Offset + 100.0 * ((double)(ShapeBounds.Left - AllBounds.Left) / AllBounds.Width));
            double Top = (Offset + 100.0 * ((double)(ShapeBounds.Top - AllBounds.Top) / AllBounds.Height));
            HCRectangle Box = new HCRectangle((int)Math.Round(Left), (int)Math.Round(Top), (int)Math.Round(ReducedWidth * 100), (int)Math.Round(ReducedHeight * 100));

            // R starts null and C# treats null as empty in +=, so with no elements the method
            // returns null and otherwise the joined strings.
            string R = null;
            // Previous is fresh per call and shared by every element of this one sub-shape.
            HCPointD Previous = new HCPointD();
            foreach (IVElement V in Elements)
            {
                R += V.ToVML(Box, ref Previous);
            }
            return R;
        }

        private int ScaleVML(double Value)
        {
            // Multiplies by ten and rounds, so 3.14 becomes 31.
            return (int)Math.Round(Value * 10.0);
        }

        public double GetEditorImageRatio()
        {
            return 1;
        }

        /// <summary>
        /// Placement matches GetVML; only the per-element call differs.
        /// </summary>
        public string GetSVG(int Index, int Offset, double Ratio)
        {
            List<IVElement> Elements = GetElements(Index, Ratio);
            HCRectangle ShapeBounds = Bounds(Index);
            HCRectangle AllBounds = this.AllBounds;
            double ReducedWidth = (double)ShapeBounds.Width / AllBounds.Width;
            double ReducedHeight = (double)ShapeBounds.Height / AllBounds.Height;

            double Left = (Offset + 100.0 * ((double)(ShapeBounds.Left - AllBounds.Left) / AllBounds.Width));
            double Top = (Offset + 100.0 * ((double)(ShapeBounds.Top - AllBounds.Top) / AllBounds.Height));
            HCRectangle Box = new HCRectangle((int)Math.Round(Left), (int)Math.Round(Top), (int)Math.Round(ReducedWidth * 100), (int)Math.Round(ReducedHeight * 100));

            string R = null;
            HCPointD Previous = new HCPointD();
            foreach (IVElement V in Elements)
            {
                R += V.ToSVG(Box, ref Previous);
            }
            return R;
        }

        /// <summary>
        /// Draws nothing in the base class; a subclass overrides it to give a preview.
        /// </summary>
        public virtual void RenderPreview(HCGraphics Canvas, HCRectangle Box, String Name, string ScriptId, HCBrush TextBrush, object State)
        {
        }
    }
}
