/*
 * Describes a line library item by its border type, colour, width, CSS class and folder. An
 * instance is built from an XML node, copied through the copy constructor that Duplicate calls, or
 * written back by ToXml. ToXml leaves out attributes equal to the defaults: dark blue, width 1,
 * Solid type and an empty folder or class. The XML constructor keeps the colour and width defaults
 * when those attributes are absent. Most editable setters report changes through
 * GlobalChange.ChangeValue with the property name, and RenderPreview draws a small sample with the
 * script id beside it.
 */
using System;
using System.Windows.Forms;
using SolbeRia.Art;
using SolbeRia;
using QuataRex.CustomValues;
using SolbeRia.Languages;

namespace QuataRex.Animation
{
    public class Line : ILibraryItem, IEditableObject
    {
        /// <summary>
        /// This field starts at the enum's default value, while ToXml drops the bordertype
        /// attribute only when the value equals Solid.
        /// </summary>
        private BorderTypes MyBorderType;
        private string MyFolder;
        /// <summary>
        /// These two initial values are the ones ToXml leaves out, so an element without
        /// bordercolor or borderwidth reads back with the same colour and width.
        /// </summary>
        private HCColor MyBorderColor = IconColors.DarkBlue;
        private int MyBorderWidth = 1;
        private string MyCSSClass;
        public Line()
        {
        }
        public Line(SolbeRia.Xml.XmlNode N)
        {
            if (N["folder"] != null)
            {
                MyFolder = N["folder"].Value;
            }

            if (N["cssclass"] != null)
            {
                // The attribute text is wrapped in a CSS value and converted back to a string
                // before it is stored.
                MyCSSClass = (string)new CSS(N["cssclass"].Value);
            }

            if (N["bordercolor"] != null)
            {
                MyBorderColor = Tools.ToColor(N["bordercolor"].Value, IconColors.DarkBlue);
            }

            if (N["borderwidth"] != null)
            {
                MyBorderWidth = Tools.ToInt(N["borderwidth"].Value);
            }

            if (N["bordertype"] != null)
            {
                // An unparsable bordertype value is swallowed, so the field keeps its initial
                // value.
                try
                {
                    MyBorderType = (BorderTypes)Enum.Parse(typeof(BorderTypes), N["bordertype"].Value);
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// The copy constructor assigns fields directly, so building the copy raises no
        /// GlobalChange notification.
        /// </summary>
        public Line(Line NewLine)
        {
            MyBorderColor = NewLine.BorderColor;
            MyBorderWidth = NewLine.BorderWidth;
            MyBorderType = NewLine.BorderType;
            MyFolder = NewLine.Folder;
            MyCSSClass = NewLine.CSSClass;
        }
        public double GetEditorImageRatio()
        {
            return 1;
        }

        public bool HasScriptId => false;


        public bool HasVerticalText => false;


        public bool HasWebPage => false;

        public bool HasOuterBorder => false;


        public int RotateDivision(ISceneHolder Movie)
        {
            return 0;
        }

        public bool AllowInTimeline => true;

        public bool AllowReload => false;

        public bool AllowRename => true;

        public bool AllowSave => true;

        public bool AllowInMovie => true;

        public bool AllowConvertToImage => false;

        public bool ContainsImages => false;

        public bool ContainsImage(string Image)
        {
            return false;
        }

        public bool AllowFlip => true;

        public bool AllowSkew => false;

        public bool AllowEdit => false;

        /// <summary>
        /// A new line is 200 wide and 4 high by default.
        /// </summary>
        public HCSize DefaultSize => new HCSize(200, 4);

        public string Folder
        {
            get
            {
                return MyFolder;
            }
            set
            {
                MyFolder = value;
            }
        }

        public LibraryItemTypes Type => LibraryItemTypes.Line;

        public ILibraryItem Duplicate()
        {
            return new Line(this);
        }

        [Editable(Help = "~BorderTypeHelp")]
        public BorderTypes BorderType
        {
            get
            {
                return MyBorderType;
            }
            set
            {
                // The change is reported only when the value actually differs, so assigning the
                // current type again does nothing.
                if (MyBorderType != value)
                {
                    MyBorderType = value;
                    GlobalChange.ChangeValue(this, "BorderType");
                }
            }
        }

        [Editable(Help = "~BorderColorHelp")]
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
                }
            }
        }

        /// <summary>
        /// Min 0 and Max 100 describe the editor's range, and the setter itself does no clamping.
        /// </summary>
        [Editable(Min = 0, Max = 100, Help = "~BorderWidthHelp")]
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
                }
            }
        }

        [Editable(Help = "~CSSClassHelp", Requires = new[] { "IsPro" }, ScriptDependant = true)]
        public string CSSClass
        {
            get
            {
                return MyCSSClass;
            }
            set
            {
                // Unlike the other setters, this one notifies on every assignment, even when the
                // class is unchanged.
                MyCSSClass = value;
                GlobalChange.ChangeValue(this, "CSSClass");
            }
        }

        /// <summary>
        /// A line has no content value: the getter returns null and the setter discards what it is
        /// given.
        /// </summary>
        public object Value
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        public string SortName => null;

        public void Dispose()
        {
        }
        public IDrawable GetEditorImage()
        {
            return new DrawableShape(Symbols.Minus);
        }
        public LangText GetEditorName()
        {
            return new LangText("~" + GetType().Name);
        }
        /// <summary>
        /// The name comes from the caller and is not stored on the line, and each optional
        /// attribute is appended only when it differs from its default.
        /// </summary>
        public string ToXml(string Name)
        {
            SolbeRia.HCStringBuilder SB = new SolbeRia.HCStringBuilder();
            SB.Append("\t\t<Line name=\"" + Tools.AttEncode(Name) + "\"");
            if (!string.IsNullOrEmpty(MyFolder))
            {
                SB.Append(" folder=\"" + Tools.AttEncode(MyFolder) + "\"");
            }

            if (MyBorderColor != IconColors.DarkBlue)
            {
                SB.Append(" bordercolor=\"" + Tools.FromColor(MyBorderColor) + "\"");
            }

            if (MyBorderType != BorderTypes.Solid)
            {
                SB.Append(" bordertype=\"" + MyBorderType.ToString() + "\"");
            }

            if (MyBorderWidth != 1)
            {
                SB.Append(" borderwidth=\"" + MyBorderWidth + "\"");
            }

            // The check reads the CSSClass property, which returns the same field that is written.
            if (!string.IsNullOrEmpty(CSSClass))
            {
                SB.Append(" cssclass=\"" + Tools.AttEncode(MyCSSClass) + "\"");
            }
            SB.Append(" />\r\n");
            return SB.ToString();
        }

        /// <summary>
        /// Only colour, type and width are compared, and folder and CSS class are ignored.
        /// </summary>
        public bool MatchesStyle(Line NewLine)
        {
            return (NewLine.BorderColor == BorderColor) && (NewLine.BorderType == BorderType) && (NewLine.BorderWidth == BorderWidth);
        }
        public void RenderPreview(HCGraphics Canvas, HCRectangle Box, string Name, string ScriptId, HCBrush TextBrush, object State)
        {
            // A bar BorderWidth high is drawn vertically centred in a square of side Box.Height.
            // With Box.Height 20 and BorderWidth 4, it starts at Top+2+8 = Top+10 and is 18 wide.
            Canvas.FillRectangle(ArtColors.ShadowBrush, new HCRectangle(Box.Left + 2, Box.Top + 2 + ((Box.Height - BorderWidth) / 2), Box.Height - 2, BorderWidth));
            HCRectangle BR = new HCRectangle(Box.Left + 1, Box.Top + 1, Box.Height - 2, Box.Height - 2);
            // Solid lines show only the bar above, and other types add a dashed line across the
            // square's middle.
            if (BorderType != BorderTypes.Solid)
            {
                int W = 0;
                // The dash pen width is 1 for widths 1–3, 2 for widths 4–7, and 3 for anything
                // else, including 0 and widths of 8 or more.
                if (BorderWidth > 0 && BorderWidth < 4)
                {
                    W = 1;
                }
                else if (BorderWidth >= 4 && BorderWidth < 8)
                {
                    W = 2;
                }
                else
                {
                    W = 3;
                }
                HCPen P = new HCPen(BorderColor, W);
                P.DashStyle = BorderType;
                Canvas.DrawLine(P, BR.Left, BR.Top + BR.Height / 2, BR.Right, BR.Top + BR.Height / 2);
                P.Dispose();
            }


            // The script id text fills the space right of the square, starting 4 pixels after it.
            ArtTools.DrawScriptId(Canvas, Name, ScriptId, ArtTools.TextHeight, TextBrush, new HCRectangle(Box.Left + Box.Height + 4, Box.Top, Box.Width - 4 - Box.Height, Box.Height));
        }

    }
}
