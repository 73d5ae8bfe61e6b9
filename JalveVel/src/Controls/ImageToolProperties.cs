/*
 * Holds the settings of the image editor's drawing tools and keeps every one of them in
 * SoftwareSettings. The constructor reads each value back under an "ImageTool…" key. When a stored
 * enum name fails to parse, it keeps the field initializer instead. Setters store the field,
 * announce the property name through GlobalChange.ChangeValue, write the matching setting and call
 * Save straight away. Most of them only do this when the value actually changes. The Editable
 * attributes name the boolean properties near the end (IsFill, IsDrawing, IsCut and the rest) and
 * pairs such as CurrentTool/PaintBrush in their Requires and RequiresValue lists. The
 * IEditableObject members derive an icon and a localized name from the current tool.
 */
using System;
using System.Windows.Forms;
using System.Text;
using QuataRex.CustomValues;
using QuataRex.Animation;
using SolbeRia.Languages;
using SolbeRia.Art;
using SolbeRia;

namespace JalveVel.Controls
{
    /// <summary>
    /// Every public setting has a backing field whose initializer matches the constructor's
    /// fallback. The exception is MyShape, so the initializers only matter when a constructor parse
    /// throws.
    /// </summary>
    class ImageToolProperties : IEditableObject
    {
        /// <summary>
        /// Has no initializer, so it keeps the enum's zero value if parsing the stored border type
        /// throws.
        /// </summary>
        BorderTypes MyBorderType;
        bool MyClose;
        HCColor MyColor = IconColors.Blue;
        HCColor MyBorderColor = IconColors.DarkBlue;
        HCColor MyGradientColor = IconColors.LightBlue;
        FillTypes  MyFillType = FillTypes .None;
        int MyBorderWidth = 1;
        int MyWidth = 20;
        Degrees MyGradientAngle = new Degrees(0);
        Easing MyGradientCenterX = new Easing(0);
        Easing MyGradientCenterY = new Easing(0);
        bool MyRotate = true;
        ImageTools MyCurrentTool = ImageTools.PaintBrush;
        /// <summary>
        /// The constructor falls back to "DrawBox" when nothing is stored, so DrawCircle survives
        /// only when the stored string cannot be parsed.
        /// </summary>
        ImageCuts MyShape = ImageCuts.DrawCircle;
        Percent MyOpacity = new Percent(100);
        Percent MyTolerance = new Percent(25);
        Percent MyDensity = new Percent(100);
        Easing  MyTaper = new Easing(0);
        Symbols MyCurrentShape = Symbols.Star;

        /// <summary>
        /// Joins the tool, the three colours converted by Tools.FromColor, and the border,
        /// gradient, width and symbol values into one string with no separators. Fill type,
        /// opacity, tolerance, density, taper, Close and RotateWithBrush are not part of it, so two
        /// states differing only in those produce the same code.
        /// </summary>
        public string ToolStringCode
        {
            get
            {
                // The enum on the left becomes text because the next operand is a string, so the
                // whole expression is string concatenation in left-to-right order.
                return CurrentTool + Tools.FromColor(Color) + Tools.FromColor(BorderColor) + Tools.FromColor(GradientColor) + BorderType + BorderWidth + GradientAngle + GradientCenterX + GradientCenterY + Width + MyCurrentShape;
            }
        }
        /// <summary>
        /// Loads the persisted state once per instance; later changes flow back to settings through
        /// the setters rather than through this constructor.
        /// </summary>
        public ImageToolProperties()
        {
            // Enum.Parse throws on a name that matches no member, and the empty catch then leaves
            // the field initializer in place. A numeric string is accepted by Enum.Parse even if
            // no member has that value.
            try
            {
                MyCurrentTool = (ImageTools)Enum.Parse(typeof(ImageTools), SoftwareSettings.GetString("ImageTool", ImageTools.PaintBrush.ToString()));
            }
            catch { }

            try
            {
                // The default here is the literal "DrawBox", while the other enum reads pass a
                // member's ToString().
                MyShape = (ImageCuts)Enum.Parse(typeof(ImageCuts), SoftwareSettings.GetString("ImageToolShape", "DrawBox"));
            }
            catch { }

            try
            {
                MyCurrentShape = (Symbols)Enum.Parse(typeof(Symbols), SoftwareSettings.GetString("ImageDrawShape", Symbols.Star.ToString()));
            }
            catch { }

            // Booleans, colours and numbers are read through getters that take their own fallback,
            // so they are not wrapped in try blocks like the enum parses.
            MyClose = SoftwareSettings.GetBoolean("ImageToolClose", false);
            MyRotate = SoftwareSettings.GetBoolean("ImageToolRotate", true);

            MyColor = SoftwareSettings.GetColor("ImageToolColor", IconColors.Blue);
            MyBorderColor = SoftwareSettings .GetColor("ImageToolBorderColor", IconColors .DarkBlue);
            MyGradientColor = SoftwareSettings .GetColor("ImageToolGradientColor", IconColors .LightBlue);
            try
            {
                MyFillType = (FillTypes ) Enum.Parse(typeof(FillTypes ), SoftwareSettings.GetString("ImageToolFillType", FillTypes .None .ToString()));
            }
            catch { }

            try
            {
                MyBorderType = (BorderTypes )Enum.Parse(typeof(BorderTypes ), SoftwareSettings.GetString("ImageToolBorderType", BorderTypes .Solid .ToString()));
            }
            catch { }
            // No range check is applied on load; the Min and Max values in the Editable attributes
            // are not consulted here, so an out-of-range stored number is used as it is.
            MyBorderWidth = SoftwareSettings.GetInteger("ImageToolBorderWidth", 1);
            MyWidth = SoftwareSettings.GetInteger("ImageToolWidth", 20);
            MyGradientAngle = new Degrees(SoftwareSettings.GetDouble ("ImageToolGradientAngle", 0));
            MyGradientCenterX = new Easing(SoftwareSettings.GetDouble ("ImageToolGradientCenterX", 0));
            MyGradientCenterY = new Easing(SoftwareSettings.GetDouble ("ImageToolGradientCenterY", 0));
            // Percent settings are saved as integers by their setters, hence GetInteger; a stored
            // 100 rebuilds MyOpacity as new Percent(100).
            MyOpacity = new Percent(SoftwareSettings.GetInteger("ImageToolOpacity", 100));
            MyTolerance = new Percent(SoftwareSettings.GetInteger("ImageToolTolerance", 25));
            MyDensity = new Percent(SoftwareSettings.GetInteger("ImageToolDensity", 100));
            MyTaper = new Easing (SoftwareSettings.GetInteger("ImageToolTaper", 0));
        }

        /// <summary>
        /// Unlike the other setters, this one has no equality guard and no GlobalChange
        /// notification; it only persists and saves, on every assignment.
        /// </summary>
        public Symbols CurrentShape
        {
            get
            {
                return MyCurrentShape;
            }
            set
            {
                MyCurrentShape = value;
                SoftwareSettings.SetString("ImageDrawShape", value.ToString());
                SoftwareSettings.Save();
            }
        }

        /// <summary>
        /// Writes and saves even when the value is unchanged. Changing the tool alters IsFill,
        /// IsDrawing, IsCut, HasWidth and the other flags, which the Editable attributes refer to
        /// by name.
        /// </summary>
        public ImageTools CurrentTool
        {
            get
            {
                return MyCurrentTool;
            }
            set
            {
                MyCurrentTool = value;
                GlobalChange.ChangeValue(this, "CurrentTool");
                SoftwareSettings.SetString("ImageTool", value.ToString());
                SoftwareSettings.Save();
            }
        }

        /// <summary>
        /// Listed under IsCut, which is true only for the Cut and CutPaste tools.
        /// </summary>
        [Editable(Help="~ShapeHelp", Requires = new string[] { "IsCut" })]
        public ImageCuts Shape
        {
            get
            {
                return MyShape;
            }
            set
            {
                // The guard skips notification and the settings write when the same value is
                // assigned again; every setter below follows this pattern.
                if (MyShape != value)
                {
                    MyShape = value;
                    GlobalChange.ChangeValue(this, "Shape");
                    SoftwareSettings.SetString("ImageToolShape", value.ToString());
                    // Save runs after each single change, so the stored settings match the object
                    // after every assignment.
                    SoftwareSettings.Save();
                }
            }
        }

        [Editable(Help="~FillTypeHelp", Requires = new string[] { "IsFill" })]
        public FillTypes FillType
        {
            get
            {
                return MyFillType;
            }
            set
            {
                if (MyFillType != value)
                {
                    MyFillType = value;
                    GlobalChange.ChangeValue(this, "FillType");
                    SoftwareSettings.SetString("ImageToolFillType", value.ToString());
                    SoftwareSettings.Save();
                }
            }
        }

        /// <summary>
        /// RequiresValue pairs a property name with a value: here FillType must equal Gradient,
        /// besides IsFill being true.
        /// </summary>
        [Editable(Help ="~GradientAngleHelp", Requires = new string[] { "IsFill" }, RequiresValue = new string[] { "FillType", "Gradient" } )]
        public Degrees GradientAngle
        {
            get
            {
                return MyGradientAngle;
            }
            set
            {
                if (MyGradientAngle != value)
                {
                    MyGradientAngle = value;
                    GlobalChange.ChangeValue(this, "GradientAngle");
                    // Only the numeric Value is stored; the constructor rebuilds the Degrees from
                    // that double.
                    SoftwareSettings.SetDouble("ImageToolGradientAngle", value .Value );
                    SoftwareSettings.Save();
                }
            }
        }

        /// <summary>
        /// Limited to -50..50 in the attribute and tied to the RadialGradient fill type;
        /// GradientCenterY below uses the same limits and condition.
        /// </summary>
        [Editable(Help="~GradientCenterXHelp", Requires = new string[] { "IsFill" }, RequiresValue = new string[] { "FillType", "RadialGradient" }, Max = 50, Min=-50)]
        public Easing GradientCenterX
        {
            get
            {
                return MyGradientCenterX;
            }
            set
            {
                if (MyGradientCenterX != value)
                {
                    MyGradientCenterX = value;
                    GlobalChange.ChangeValue(this, "GradientCenterX");
                    SoftwareSettings.SetDouble("ImageToolGradientCenterX", value .Value );
                    SoftwareSettings.Save();
                }
            }
        }

        [Editable(Help="~GradientCenterYHelp", Requires = new string[] { "IsFill" }, RequiresValue = new string[] { "FillType", "RadialGradient" }, Max = 50, Min=-50)]
        public Easing GradientCenterY
        {
            get
            {
                return MyGradientCenterY;
            }
            set
            {
                if (MyGradientCenterY != value)
                {
                    MyGradientCenterY = value;
                    GlobalChange.ChangeValue(this, "GradientCenterY");
                    SoftwareSettings.SetDouble("ImageToolGradientCenterY", value .Value );
                    SoftwareSettings.Save();
                }
            }
        }

        /// <summary>
        /// AllowAlpha lets the colour carry transparency. The condition IsDrawingOrDropOrFill
        /// covers freehand tools, flood fill and filled shapes.
        /// </summary>
        [Editable(Help="~ColorHelp", AllowAlpha = true, Requires = new string[] { "IsDrawingOrDropOrFill" })]
        public HCColor Color
        {
            get
            {
                return MyColor;
            }
            set
            {
                if (MyColor != value)
                {
                    MyColor = value;
                    GlobalChange.ChangeValue(this, "Color");
                    SoftwareSettings.SetColor("ImageToolColor", value);
                    SoftwareSettings.Save();
                }
            }
        }

        /// <summary>
        /// True for both Gradient and RadialGradient; GradientColor lists it together with
        /// IsDrawing.
        /// </summary>
        public bool IsGradientFill
        {
            get
            {
                return FillType == FillTypes .Gradient || FillType == FillTypes .RadialGradient ;
            }
        }
        [Editable(Help="~GradientColorHelp", AllowAlpha = true, Requires = new string[] { "IsDrawing", "IsGradientFill" } )]
        public HCColor GradientColor
        {
            get
            {
                return MyGradientColor;
            }
            set
            {
                if (MyGradientColor != value)
                {
                    MyGradientColor = value;
                    GlobalChange.ChangeValue(this, "GradientColor");
                    SoftwareSettings.SetColor("ImageToolGradientColor", value);
                    SoftwareSettings.Save();
                }
            }
        }

        [Editable(Help = "~BorderTypeHelp", Requires = new string[] { "IsDrawing" } )]
        public BorderTypes BorderType
        {
            get
            {
                return MyBorderType;
            }
            set
            {
                if (MyBorderType != value)
                {
                    MyBorderType = value;
                    GlobalChange.ChangeValue(this, "BorderType");
                    SoftwareSettings.SetString("ImageToolBorderType", value.ToString());
                    SoftwareSettings.Save();
                }
            }
        }

        /// <summary>
        /// Governed by IsDrawingOrDrop, so for Polygon or Rectangle it applies only while
        /// BorderType is not None.
        /// </summary>
        [Editable(Help="~BorderColorHelp", Requires = new string[] { "IsDrawingOrDrop" }, AllowAlpha = true)]
        public HCColor BorderColor
        {
            get
            {
                return MyBorderColor;
            }
            set
            {
                if (MyBorderColor != value)
                {
                    MyBorderColor = value;
                    GlobalChange.ChangeValue(this, "BorderColor");
                    SoftwareSettings.SetColor("ImageToolBorderColor", value);
                    SoftwareSettings.Save();
                }
            }
        }

        /// <summary>
        /// "!None" in RequiresValue pairs BorderType with a negated value, making the width
        /// conditional on there being a border.
        /// </summary>
        [Editable(Help="~BorderWidthHelp", Requires = new string[] { "IsDrawing" } ,RequiresValue = new string[] { "BorderType","!None"}, Max = 100, Min=0)]
        public int BorderWidth
        {
            get
            {
                return MyBorderWidth;
            }
            set
            {
                if (MyBorderWidth != value)
                {
                    MyBorderWidth = value;
                    GlobalChange.ChangeValue(this, "BorderWidth");
                    SoftwareSettings.SetInteger("ImageToolBorderWidth", value);
                    SoftwareSettings.Save();
                }
            }
        }

        /// <summary>
        /// Tied to the Erase tool and limited to 1..100, so a zero-opacity eraser is outside the
        /// attribute's range.
        /// </summary>
        [Editable(Help="~OpacityHelp", Max = 100, Min=1, RequiresValue = new string[] { "CurrentTool","Erase" })]
        public Percent Opacity
        {
            get
            {
                return MyOpacity;
            }
            set
            {
                if (MyOpacity != value)
                {
                    MyOpacity = value;
                    GlobalChange.ChangeValue(this, "Opacity");
                    // The explicit cast stores the percentage as a whole number, which the
                    // constructor reads back with GetInteger.
                    SoftwareSettings.SetInteger("ImageToolOpacity", (int)value);
                    SoftwareSettings.Save();
                }
            }
        }

        /// <summary>
        /// Although held in a Percent, the attribute marks it IsPercent = false with a 0..255
        /// range, and it is tied to FloodFill. The default is 25.
        /// </summary>
        [Editable(Help="~ToleranceHelp", IsPercent = false ,Max = 255, Min=0, RequiresValue = new string[] { "CurrentTool","FloodFill" } )]
        public Percent Tolerance
        {
            get
            {
                return MyTolerance;
            }
            set
            {
                if (MyTolerance != value)
                {
                    MyTolerance = value;
                    GlobalChange.ChangeValue(this, "Tolerance");
                    SoftwareSettings.SetInteger("ImageToolTolerance", (int)value);
                    SoftwareSettings.Save();
                }
            }
        }

        /// <summary>
        /// True only for Erase and PaintBrush; ToolStringCode includes Width whatever the tool.
        /// </summary>
        public bool HasWidth
        {
            get
            {
                return CurrentTool == ImageTools.Erase || CurrentTool == ImageTools.PaintBrush;
            }
        }
        [Editable(Help="~ImageToolWidthHelp", Max = 100, Min=1, Requires = new string[] { "HasWidth" })]
        public int Width
        {
            get
            {
                return MyWidth;
            }
            set
            {
                if (MyWidth != value)
                {
                    MyWidth = value;
                    GlobalChange.ChangeValue(this, "Width");
                    SoftwareSettings.SetInteger("ImageToolWidth", value);
                    SoftwareSettings.Save();
                }
            }
        }

        /// <summary>
        /// Tied to PaintBrush, range 0..100, default 100 from the constructor fallback.
        /// </summary>
        [Editable(Help="~DensityHelp", Max = 100, Min=0, RequiresValue = new string[] { "CurrentTool","PaintBrush" }, IsPercent = true )]
        public Percent Density
        {
            get
            {
                return MyDensity;
            }
            set
            {
                if (MyDensity != value)
                {
                    MyDensity = value;
                    GlobalChange.ChangeValue(this, "Density");
                    SoftwareSettings.SetInteger("ImageToolDensity", (int)value);
                    SoftwareSettings.Save();
                }
            }
        }

        /// <summary>
        /// Range -100..100 and tied to PaintBrush, so the taper can run in either direction.
        /// </summary>
        [Editable(Help="~TaperHelp", Max = 100, Min=-100, RequiresValue = new string[] { "CurrentTool", "PaintBrush" },  IsPercent = true)]
        public Easing Taper
        {
            get
            {
                return MyTaper;
            }
            set
            {
                if (MyTaper != value)
                {
                    MyTaper = value;
                    GlobalChange.ChangeValue(this, "Taper");
                    // Stored as a double through the explicit conversion of Easing.
                    SoftwareSettings.SetDouble("ImageToolTaper", (double)value);
                    SoftwareSettings.Save();
                }
            }
        }

        [Editable(Help="~CloseShapeHelp", Requires = new string[] { "IsFill" } )]
        public bool Close
        {
            get
            {
                return MyClose;
            }
            set
            {
                if (MyClose != value)
                {
                    MyClose = value;
                    GlobalChange.ChangeValue(this, "Close");
                    SoftwareSettings.SetBoolean("ImageToolClose", value);
                    SoftwareSettings.Save();
                }
            }
        }

        /// <summary>
        /// Tied to PaintBrush and defaulting to true.
        /// </summary>
        [Editable(Help="~RotateWithBrushHelp", RequiresValue = new string[] { "CurrentTool","PaintBrush" })]
        public bool RotateWithBrush
        {
            get
            {
                return MyRotate;
            }
            set
            {
                if (MyRotate != value)
                {
                    MyRotate = value;
                    // The notification uses the name "Rotate" rather than the property name
                    // RotateWithBrush, so listeners must match on "Rotate".
                    GlobalChange.ChangeValue(this, "Rotate");
                    SoftwareSettings.SetBoolean("ImageToolRotate", value);
                    SoftwareSettings.Save();
                }
            }
        }

        /// <summary>
        /// True for the three shape tools: Ellipse, Polygon and Rectangle.
        /// </summary>
        public bool IsFill
        {
            get
            {
                return MyCurrentTool == ImageTools.Ellipse || MyCurrentTool == ImageTools.Polygon || MyCurrentTool == ImageTools.Rectangle;
            }
        }
        /// <summary>
        /// Evaluates the same three tools as IsFill, so the two flags are always equal.
        /// </summary>
        public bool IsDrawing
        {
            get
            {
                return MyCurrentTool == ImageTools.Ellipse || MyCurrentTool == ImageTools.Polygon || MyCurrentTool == ImageTools.Rectangle; 
            }
        }

        /// <summary>
        /// Ellipse and Brush always qualify; Polygon and Rectangle qualify only with a border.
        /// Example: Rectangle with BorderType None gives false, and with Solid gives true.
        /// </summary>
        public bool IsDrawingOrDrop
        {
            get
            {
                return MyCurrentTool == ImageTools.Ellipse || MyCurrentTool == ImageTools.Brush || (MyBorderType != BorderTypes .None&& (MyCurrentTool == ImageTools.Polygon || MyCurrentTool == ImageTools.Rectangle)); 
            }
        }

        /// <summary>
        /// PaintBrush, FloodFill and Brush qualify regardless of fill. The shape tools need a
        /// FillType other than None: a Polygon with FillType None gives false, and with Gradient
        /// gives true.
        /// </summary>
        public bool IsDrawingOrDropOrFill
        {
            get
            {
                return MyCurrentTool == ImageTools.PaintBrush || MyCurrentTool == ImageTools.FloodFill || MyCurrentTool == ImageTools.Brush || (MyFillType != FillTypes .None && (MyCurrentTool == ImageTools.Ellipse || MyCurrentTool == ImageTools.Polygon || MyCurrentTool == ImageTools.Rectangle));
            }
        }

        /// <summary>
        /// Groups the two cutting tools, which are the only ones the Shape setting is listed under.
        /// </summary>
        public bool IsCut
        {
            get
            {
                return MyCurrentTool == ImageTools.Cut || MyCurrentTool == ImageTools.CutPaste;
            }
        }

        #region IEditableObject Members

        /// <summary>
        /// Maps the current tool to its icon. Polygon instead draws the chosen symbol, so its icon
        /// follows CurrentShape. Any tool value not listed here throws an Exception.
        /// </summary>
        public IDrawable GetEditorImage()
        {
            switch (MyCurrentTool)
            {
                case ImageTools.Brush:
                    return new Drawable(Icons.ImageBrush);
                case ImageTools.Polygon:
                    return new DrawableShape(MyCurrentShape);
                case ImageTools.Erase:
                    return new Drawable(Icons.ImageClear);
                case ImageTools.CutPaste:
                    return new Drawable(Icons.Paste);
                case ImageTools.Cut:
                    return new Drawable(Icons.Cut);
                case ImageTools.Ellipse:
                    return new Drawable(Icons.ImageCircle);
                case ImageTools.Pointer:
                    return new Drawable(Icons.ArrowCursor);
                case ImageTools.Rectangle:
                    return new Drawable(Icons.ImageSquare);
                case ImageTools.FloodFill:
                    return new Drawable(Icons.ImageFloodfill);
                case ImageTools.PaintBrush:
                    return new Drawable(Icons.ImagePaintbrush);
                case ImageTools.Pipette:
                    return new Drawable(Icons.Pipette);
                default:
                    throw new Exception("TODO");
            }
        }

        /// <summary>
        /// Builds the localized key by prefixing "~" to the tool name, the same form as the Help
        /// keys; PaintBrush yields "~PaintBrush".
        /// </summary>
        public LangText GetEditorName()
        {
            return new LangText("~" + MyCurrentTool.ToString());
        }

        /// <summary>
        /// A ratio of 1 describes the editor image as square.
        /// </summary>
        public double GetEditorImageRatio()
        {
            return 1;
        }

        public void RenderPreview(HCGraphics Canvas, HCRectangle Box, string Name, string ScriptId, HCBrush TextBrush, object State)
        {
        }

        #endregion

    }
}
