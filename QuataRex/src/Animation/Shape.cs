/*
 * Defines a base library shape that keeps fill, gradient and border styling, reads and writes that
 * styling as attributes of a Shape XML element, and turns an outline from the overridable
 * GetElementGroups into paths, SVG and VML strings and editor previews. Subclasses hook in through
 * LoadCustomValues, CopyCustomValues, SaveCustomValues and SaveCustomContent, which the XML
 * constructor, the copy constructor and ToXml call after the shared styling is handled. Each
 * styling setter reports a real change through GlobalChange.ChangeValue with the property name.
 * Drawing walks every group and element in order, threading one HCPointD by reference through all
 * of them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QuataRex.Controls;
using QuataRex.CustomValues;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;
using SolbeRia.Xml;

namespace QuataRex.Animation
{
    /// <summary>
    /// A library shape whose outline comes from GetElementGroups in subclasses. It holds the fill,
    /// gradient and border styling, loads and saves it as XML, and draws previews from the outline.
    /// </summary>
    [Editable(ReadOnly = true)]
    public class Shape : ILibraryItem, IEditableObject, IPropertyPreview
    {
        /// <summary>
        /// No initializer, so the fill type starts at the enum's zero value, which is also the
        /// value ToXml leaves out.
        /// </summary>
        private FillTypes MyFillType;
        private string MyFolder;
        private string MyCSSClass;

        /// <summary>
        /// These three defaults are the values ToXml skips and the fallbacks handed to
        /// Tools.ToColor in the XML constructor, so a shape saved with default colors reloads with
        /// the same colors.
        /// </summary>
        private HCColor MyColor = IconColors.Blue;
        private HCColor MyBorderColor = IconColors.DarkBlue;
        private HCColor MyGradientColor = IconColors.LightBlue;

        /// <summary>
        /// Border defaults of None and width 1 match the values ToXml omits.
        /// </summary>
        private BorderTypes MyBorderType = BorderTypes.None;
        private int MyBorderWidth = 1;

        /// <summary>
        /// Angle and both radial centers start at zero, the values ToXml skips.
        /// </summary>
        private Degrees MyGradientAngle = new Degrees(0);
        private Easing MyGradientCenterX = new Easing(0);
        private Easing MyGradientCenterY = new Easing(0);

        public Shape()
        {
        }

        /// <summary>
        /// Each attribute is optional; a missing one leaves the field at its initializer value.
        /// </summary>
        public Shape(XmlNode N)
        {
            if (N["folder"] != null)
            {
                MyFolder = N["folder"].Value;
            }
            if (N["cssclass"] != null)
            {
                // The class name is passed through a CSS value and cast back to string before it
                // is stored.
                MyCSSClass = (string)new CSS(N["cssclass"].Value);
            }

            if (N["color"] != null)
            {
                MyColor = Tools.ToColor(N["color"].Value, IconColors.Blue);
            }
            if (N["bordercolor"] != null)
            {
                MyBorderColor = Tools.ToColor(N["bordercolor"].Value, IconColors.DarkBlue);
            }
            if (N["gradientcolor"] != null)
            {
                MyGradientColor = Tools.ToColor(N["gradientcolor"].Value, IconColors.LightBlue);
            }
            if (N["gradientangle"] != null)
            {
                MyGradientAngle = new Degrees(N["gradientangle"].Value);
            }
            if (N["borderwidth"] != null)
            {
                MyBorderWidth = Tools.ToInt(N["borderwidth"].Value);
            }
            if (N["gradientcenterx"] != null)
            {
                MyGradientCenterX = new Easing(Tools.ToDouble(N["gradientcenterx"].Value));
            }
            if (N["gradientcentery"] != null)
            {
                MyGradientCenterY = new Easing(Tools.ToDouble(N["gradientcentery"].Value));
            }
            if (N["filltype"] != null)
            {
                // Enum.Parse throws on a name that is not in FillTypes; the empty catch keeps the
                // default, so one bad value does not stop the shape from loading.
                try
                {
                    MyFillType = (FillTypes)Enum.Parse(typeof(FillTypes), N["filltype"].Value);
                }
                catch
                {
                }
            }
            if (N["bordertype"] != null)
            {
                try
                {
                    MyBorderType = (BorderTypes)Enum.Parse(typeof(BorderTypes), N["bordertype"].Value);
                }
                catch
                {
                }
            }
            // Runs last so a subclass reads its own attributes after the shared styling is set; as
            // a virtual call from a constructor, the override runs before the subclass's own
            // constructor body.
            LoadCustomValues(N);
        }

        /// <summary>
        /// Copies through the public getters, then lets the subclass copy its own values through
        /// CopyCustomValues.
        /// </summary>
        public Shape(Shape NewShape)
        {
            MyColor = NewShape.Color;
            MyBorderColor = NewShape.BorderColor;
            MyGradientColor = NewShape.GradientColor;

            MyBorderWidth = NewShape.BorderWidth;

            MyFillType = NewShape.FillType;
            MyBorderType = NewShape.BorderType;

            MyGradientAngle = NewShape.GradientAngle;
            MyGradientCenterX = NewShape.GradientCenterX;
            MyGradientCenterY = NewShape.GradientCenterY;

            MyFolder = NewShape.Folder;
            MyCSSClass = NewShape.CSSClass;

            CopyCustomValues(NewShape);
        }

        //Properties
        public bool HasScriptId
        {
            // The Has and Allow flags are fixed for a plain shape: no script id, vertical text,
            // web page, outer border, images, reload or edit, while timeline, movie, rename, save,
            // image conversion, flip and skew are allowed.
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
            // Returns 0 whatever movie is passed.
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
            get { return false; }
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
            get { return LibraryItemTypes.Shape; }
        }

        public virtual ILibraryItem Duplicate()
        {
            // new Shape(this) always produces the base type, so a subclass needs its own override
            // for the copy to keep its outline.
            return new Shape(this);
        }

        public virtual List<IVElement> GetElements(double Ratio)
        {
            return null;
        }

        /// <summary>
        /// GetPath, GetSVG and GetVML iterate this result directly, so any shape that is drawn must
        /// return a list here rather than the base null.
        /// </summary>
        public virtual List<List<IVElement>> GetElementGroups(double Ratio)
        {
            return null;
        }

        protected internal virtual void LoadCustomValues(XmlNode N)
        {
        }

        protected internal virtual void CopyCustomValues(Shape NewShape)
        {
        }

        /// <summary>
        /// Whatever this returns is appended right after the built-in attributes inside the opening
        /// tag, so it must carry its own leading space.
        /// </summary>
        protected internal virtual string SaveCustomValues()
        {
            return null;
        }

        /// <summary>
        /// A non-empty result switches ToXml from a self-closing tag to an open and close pair with
        /// this text between them.
        /// </summary>
        protected internal virtual string SaveCustomContent()
        {
            return null;
        }

        [Editable(Requires = new String[] { "IsClosed" }, Help = "~FillTypeHelp")]
        public FillTypes FillType
        {
            get { return MyFillType; }
            set
            {
                // Comparing first means GlobalChange.ChangeValue fires only for a real change;
                // assigning the current value is silent.
                if (MyFillType != value)
                {
                    MyFillType = value;
                    GlobalChange.ChangeValue(this, "FillType");
                }
            }
        }

        [Editable(RequiresValue = new string[] { "FillType", "Gradient" }, Help = "~GradientAngleHelp")]
        public Degrees GradientAngle
        {
            get { return MyGradientAngle; }
            set
            {
                if (MyGradientAngle != value)
                {
                    MyGradientAngle = value;
                    GlobalChange.ChangeValue(this, "GradientAngle");
                }
            }
        }

        [Editable(Min = -50, Max = 50, RequiresValue = new string[] { "FillType", "RadialGradient" }, Help = "~GradientCenterXHelp")]
        public Easing GradientCenterX
        {
            get { return MyGradientCenterX; }
            set
            {
                if (MyGradientCenterX != value)
                {
                    MyGradientCenterX = value;
                    GlobalChange.ChangeValue(this, "GradientCenterX");
                }
            }
        }

        [Editable(Min = -50, Max = 50, RequiresValue = new string[] { "FillType", "RadialGradient" }, Help = "~GradientCenterYHelp")]
        public Easing GradientCenterY
        {
            get { return MyGradientCenterY; }
            set
            {
                if (MyGradientCenterY != value)
                {
                    MyGradientCenterY = value;
                    GlobalChange.ChangeValue(this, "GradientCenterY");
                }
            }
        }

        [Editable(AllowAlpha = true, Requires = new string[] { "IsClosed" }, Help = "~ColorHelp")]
        public HCColor Color
        {
            get { return MyColor; }
            set
            {
                if (MyColor != value)
                {
                    MyColor = value;
                    GlobalChange.ChangeValue(this, "Color");
                }
            }
        }

        public bool IsGradientFill
        {
            // True for both linear and radial gradients; GradientColor's Editable metadata names
            // this property.
            get { return FillType == FillTypes.Gradient || FillType == FillTypes.RadialGradient; }
        }

        [Editable(AllowAlpha = true, Requires = new String[] { "IsGradientFill" }, Help = "~GradientColorHelp")]
        public HCColor GradientColor
        {
            get { return MyGradientColor; }
            set
            {
                if (MyGradientColor != value)
                {
                    MyGradientColor = value;
                    GlobalChange.ChangeValue(this, "GradientColor");
                }
            }
        }

        [Editable(Help = "~BorderTypeHelp")]
        public BorderTypes BorderType
        {
            get { return MyBorderType; }
            set
            {
                if (MyBorderType != value)
                {
                    MyBorderType = value;
                    GlobalChange.ChangeValue(this, "BorderType");
                }
            }
        }

        [Editable(AllowAlpha = true, RequiresValue = new String[] { "BorderType", "!None" }, Help = "~BorderColorHelp")]
        public HCColor BorderColor
        {
            get { return MyBorderColor; }
            set
            {
                if (MyBorderColor != value)
                {
                    MyBorderColor = value;
                    GlobalChange.ChangeValue(this, "BorderColor");
                }
            }
        }

        [Editable(Min = 0, Max = 100, RequiresValue = new String[] { "BorderType", "!None" }, Help = "~BorderWidthHelp")]
        public int BorderWidth
        {
            get { return MyBorderWidth; }
            set
            {
                if (MyBorderWidth != value)
                {
                    MyBorderWidth = value;
                    GlobalChange.ChangeValue(this, "BorderWidth");
                }
            }
        }

        [Editable(Help = "~CSSClassHelp", Requires = new string[] { "IsPro" }, ScriptDependant = true)]
        public string CSSClass
        {
            get { return MyCSSClass; }
            set
            {
                // Unlike the other setters, this one reports a change even when the same class is
                // assigned again.
                MyCSSClass = value;
                GlobalChange.ChangeValue(this, "CSSClass");
            }
        }

        //ILibraryItem
        public object Value
        {
            // Always null; assigned values are discarded.
            get { return null; }
            set { }
        }

        public void Dispose()
        {
        }

        public virtual bool IsClosed
        {
            // RenderPreview and Render fill only when this is true; the border is drawn either
            // way.
            get { return true; }
        }

        public virtual IDrawable GetEditorImage()
        {
            return SolbeRia.Art.Drawable.None;
        }

        public LangText GetEditorName()
        {
            // Builds "~" plus the runtime type name, so a subclass named Star would yield "~Star".
            return new LangText("~" + this.GetType().Name);
        }

        public string SortName
        {
            get { return null; }
        }


        /// <summary>
        /// Writes one Shape element indented by two tabs, with only the attributes that differ from
        /// their defaults; for example a shape whose only change is a border width of 3 gives name
        /// and borderwidth="3" followed by " /&gt;". Folder and CSS class go through
        /// Tools.AttEncode, colors and numbers do not.
        /// </summary>
        public string ToXml(string Name)
        {
            HCStringBuilder T = new HCStringBuilder();
            T.Append("\t\t<Shape name=\"" + Tools.AttEncode(Name) + "\"");
            if (!string.IsNullOrEmpty(MyFolder))
            {
                T.Append(" folder=\"" + Tools.AttEncode(MyFolder) + "\"");
            }
            if (MyColor != IconColors.Blue)
            {
                T.Append(" color=\"" + Tools.FromColor(MyColor) + "\"");
            }
            if (MyGradientColor != IconColors.LightBlue)
            {
                T.Append(" gradientcolor=\"" + Tools.FromColor(MyGradientColor) + "\"");
            }
            // Zero angle and zero centers are left out, matching the field initializers the XML
            // constructor falls back to.
            if (MyGradientAngle != 0)
            {
                T.Append(" gradientangle=\"" + MyGradientAngle.ToString() + "\"");
            }
            if (MyGradientCenterX != 0)
            {
                T.Append(" gradientcenterx=\"" + Tools.ToDoubleOrInt(MyGradientCenterX.Value) + "\"");
            }
            if (MyGradientCenterY != 0)
            {
                T.Append(" gradientcentery=\"" + Tools.ToDoubleOrInt(MyGradientCenterY.Value) + "\"");
            }
            if (MyBorderColor != IconColors.DarkBlue)
            {
                T.Append(" bordercolor=\"" + Tools.FromColor(MyBorderColor) + "\"");
            }
            if (MyFillType != 0)
            {
                T.Append(" filltype=\"" + MyFillType.ToString() + "\"");
            }
            if (MyBorderType != BorderTypes.None)
            {
                T.Append(" bordertype=\"" + MyBorderType.ToString() + "\"");
            }
            if (MyBorderWidth != 1)
            {
                T.Append(" borderwidth=\"" + MyBorderWidth.ToString() + "\"");
            }
            if (!string.IsNullOrEmpty(CSSClass))
            {
                T.Append(" cssclass=\"" + Tools.AttEncode(MyCSSClass) + "\"");
            }
            T.Append(SaveCustomValues());
            // Empty content gives a self-closing tag; otherwise the content is written between the
            // open and close tags and must supply its own indentation and line breaks.
            string C = SaveCustomContent();
            if (string.IsNullOrEmpty(C))
            {
                T.Append(" />\r\n");
            }
            else
            {
                T.Append(" >\r\n");
                T.Append(C);
                T.Append("\t\t</Shape>\r\n");
            }
            return T.ToString();
        }

        /// <summary>
        /// The ratio is width over height, so a 200 by 100 box asks for the outline at ratio 2.
        /// </summary>
        public HCPath GetPath(HCRectangleD Box)
        {
            return GetPath(Box, Box.Width / Box.Height);
        }

        public HCPath GetPath(HCRectangleD Box, double Ratio)
        {
            // W is created once and passed to every element of every group, so it is not reset
            // between groups.
            List<List<IVElement>> Elements = GetElementGroups(Ratio);
            HCPath R = new HCPath();
            List<IVElement>  V;
            HCPointD W = new HCPointD();
			for (int Q0 = 0; Q0 < Elements.Count; Q0++) {
				V = Elements [Q0];
				for (int Q1 = 0; Q1 < V.Count; Q1++) {
					V [Q1].AddToPath (R, Box, ref W);
				}
			}
            return R;
        }

        public string GetSVG(int Offset, double Ratio)
        {
            // The box is 100 units high and 100 times Ratio wide at (Offset, Offset); Ratio 1.5
            // with Offset 10 gives a 150 by 100 box at 10,10.
            HCRectangle Box = new HCRectangle(Offset, Offset, (int)Math.Round(100 * Ratio), 100);
            List<List<IVElement>> Elements = GetElementGroups(Ratio);
            string R = "";
            List<IVElement>  V;
            HCPointD W = new HCPointD();
			for (int Q0 = 0; Q0 < Elements.Count; Q0++) {
				V = Elements [Q0];
				for (int Q1 = 0; Q1 < V.Count; Q1++) {
					R += V [Q1].ToSVG (Box, ref W);
				}
			}
            return R;
        }

        public string GetVML(int Offset, double Ratio)
        {
            // The VML box is always 100 by 100. Ratio only reaches the elements through
            // GetElementGroups.
            HCRectangle Box = new HCRectangle(Offset, Offset, 100, 100);
            // W carries across groups in the same way as in GetPath.
            List<List<IVElement>> Elements = GetElementGroups(Ratio);
            string R = "";
            List<IVElement> V;
            HCPointD W = new HCPointD();
			for (int Q0 = 0; Q0 < Elements.Count; Q0++) {
				V = Elements [Q0];
				for (int Q1 = 0; Q1 < V.Count; Q1++) {
					R += V [Q1].ToVML (Box, ref W);
				}
			}
            return R;
        }
        /// <summary>
        /// Reports a square editor image.
        /// </summary>
        public double GetEditorImageRatio()
        {
            return 1;
        }

        /// <summary>
        /// Draws the shape in a square at the left of the row and the name and script id to its
        /// right.
        /// </summary>
        public void RenderPreview(HCGraphics Canvas, HCRectangle Box, String Name, string ScriptId, HCBrush TextBrush, object State)
        {
            // The square's side is Box.Height - 1, so the shape takes the row height whatever
            // Box.Width is.
            HCRectangleD Box2 = new HCRectangleD(Box.Left, Box.Top, Box.Height - 1, Box.Height - 1);
            HCPath Path = null;
            Path = GetPath(Box2);

            if (IsClosed)
            {
                if (FillType != FillTypes.None)
                {
                    HCBrush FillBrush = null;
                    if (FillType == FillTypes.Solid)
                    {
                        FillBrush = new HCBrush(Color);
                    }
                    else if (FillType == FillTypes.RadialGradient)
                    {
                        // Both gradient brushes span the whole Box, not the square the path
                        // occupies.
                        FillBrush = ArtTools.CreateRadialGradient(Box, Color, GradientColor, GradientCenterX.Value, GradientCenterY.Value);
                    }
                    else
                    {
                        // The linear brush angle is GradientAngle plus 90, so an angle of 0 is
                        // passed as 90.
                        FillBrush = new HCBrush(Box, Color, GradientColor, 90f + (float)(double)GradientAngle);
                    }
                    Canvas.FillPath(FillBrush, Path);
                    // The brush is disposed right after use; no brush or pen outlives the call.
                    FillBrush.Dispose();
                }
            }

            if (BorderType != BorderTypes.None)
            {
                // BorderWidth maps onto a 1 to 3 pixel pen: 1 to 3 gives 1, 4 to 7 gives 2, and
                // everything else, including 0, negatives and 8 or more, gives 3.
                int BorderSize = 0;
                if (BorderWidth > 0 && BorderWidth < 4)
                {
                    BorderSize = 1;
                }
                else if (BorderWidth >= 4 && BorderWidth < 8)
                {
                    BorderSize = 2;
                }
                else
                {
                    BorderSize = 3;
                }
                HCPen BorderPen = new HCPen(BorderColor, BorderSize);
                BorderPen.LineJoin = LineJoin.Round;
                BorderPen.MiterLimit = 1;
                // The BorderTypes value is assigned straight to the pen's dash style.
                BorderPen.DashStyle = this.BorderType;
                Canvas.DrawPath(BorderPen, Path);
                BorderPen.Dispose();
            }

            // Text starts 4 pixels right of the square; a 200 by 20 box at 0,0 puts it at x 24
            // with width 176.
            ArtTools.DrawScriptId(Canvas, Name, ScriptId, ArtTools.TextHeight, TextBrush, new HCRectangle(Box.Left + Box.Height + 4, Box.Top, Box.Width - 4 - Box.Height, Box.Height));
        }

        /// <summary>
        /// Fits the largest centered square into Box and draws the shape in it.
        /// </summary>
        public void Render(HCGraphics Canvas, HCRectangle Box, PushButtonState Mouse, object State)
        {
            // Zoom starts at width/100 and drops to height/100 when that square would be too tall;
            // a 300 by 120 box gives zoom 1.2 and a 120 square starting 90 pixels in.
            float Zoom = Box.Width / 100f;
            if ((int)(Zoom * 100) > Box.Height)
            {
                Zoom = Box.Height / 100f;
            }
            HCRectangleD Box2 = new HCRectangleD(Box.Left + Box.Width * 0.5 - Zoom * 100 * 0.5, Box.Top + Box.Height * 0.5 - Zoom * 100 * 0.5, Zoom * 100, Zoom * 100);

            HCPath Path = GetPath(Box2);

            if (IsClosed)
            {
                if (FillType != FillTypes.None)
                {
                    HCBrush FillBrush = null;
                    if (FillType == FillTypes.Solid)
                    {
                        FillBrush = new HCBrush(Color);
                    }
                    else if (FillType == FillTypes.RadialGradient)
                    {
                        // Unlike RenderPreview, the gradient is sized to the rounded square plus
                        // one pixel in each direction, so it tracks the drawn shape.
                        FillBrush = ArtTools.CreateRadialGradient(new HCRectangle((int)Math.Round(Box2.Left), (int)Math.Round(Box2.Top), (int)Math.Round(Box2.Width) + 1, (int)Math.Round(Box2.Height) + 1), Color, GradientColor, GradientCenterX.Value, GradientCenterY.Value);
                    }
                    else
                    {
                        FillBrush = new HCBrush(new HCRectangle((int)Math.Round(Box2.Left), (int)Math.Round(Box2.Top), (int)Math.Round(Box2.Width) + 1, (int)Math.Round(Box2.Height) + 1), Color, GradientColor, 90f + (float)(double)GradientAngle);
                    }
                    Canvas.FillPath(FillBrush, Path);
                    FillBrush.Dispose();
                }
            }

            if (BorderType != BorderTypes.None)
            {
                // Same width-to-pen mapping as in RenderPreview.
                int BorderSize = 0;
                if (BorderWidth > 0 && BorderWidth < 4)
                {
                    BorderSize = 1;
                }
                else if (BorderWidth >= 4 && BorderWidth < 8)
                {
                    BorderSize = 2;
                }
                else
                {
                    BorderSize = 3;
                }
                HCPen BorderPen = new HCPen(BorderColor, BorderSize);
                BorderPen.LineJoin = LineJoin.Round;
                BorderPen.MiterLimit = 1;
                BorderPen.DashStyle = this.BorderType;
                Canvas.DrawPath(BorderPen, Path);
                BorderPen.Dispose();
            }
        }
    }
}
