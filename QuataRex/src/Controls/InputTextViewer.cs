/*
 * Wraps a single HCTextBox child configured from an InputText description and relays the box's
 * focus, blur and key events to this control's own OnFocus, OnBlur and OnKeyPressed subscribers,
 * with this control as sender. The constructor copies flags, colours, font and length limit once;
 * after that only ZoomY, Content and OnResize push changes into the box. A placeholder is kept
 * only when the InputText had no content at construction. The focus handlers then swap it in and
 * out of the box's text, so the box text serves both as placeholder display and as real content.
 */
using System;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;
using QuataRex.Animation;
using QuataRex;
using QuataRex.CustomValues;

namespace QuataRex.Controls
{
    public class InputTextViewer : HCControl
    {
        /// <summary>
        /// Source description kept after construction; GotFocus reads its Password flag again to
        /// restore masking once the placeholder is cleared.
        /// </summary>
        private InputText MyInputText;
        private String MyScriptId;
        private HCTextBox MyTextBox = new HCTextBox();
        private WebFont MyFont = new WebFont("", FontBase.Normal);
        private HCColor MyBorderColor = HCColors.DarkGray;
        private String MyPlaceHolder;
        /// <summary>
        /// Copied once from InputText.TextScale; decides whether ZoomY may change the font size at
        /// all.
        /// </summary>
        private TextScaleTypes Scale;
        private Double MyZoomY = 1;
        /// <summary>
        /// Unscaled font size from the InputText. ZoomY multiplies this value rather than the box's
        /// current size, so repeated zoom changes do not compound.
        /// </summary>
        private Double FontSize = 12;

        public event VObject OnFocus;
        public event VObject OnBlur;
        public event VObjectInt OnKeyPressed;

        public InputTextViewer(InputText NewInputText)
        {
            MyInputText = NewInputText;
            Scale = NewInputText.TextScale;
            MyTextBox.AllowClear = true;
            MyTextBox.Multiline = NewInputText.Multiline;
            MyTextBox.ReadOnly = NewInputText.ReadOnly;
            MyTextBox.Password = NewInputText.Password;
            // The placeholder is remembered only on this branch. If content existed at
            // construction, MyPlaceHolder stays null and the focus handlers never touch the text.
            if (String.IsNullOrEmpty(NewInputText.GetContent()))
            {
                MyPlaceHolder = NewInputText.PlaceHolder;
                MyTextBox.Text = NewInputText.PlaceHolder;
            }
            else
            {
                MyTextBox.Password = NewInputText.Password;
                MyTextBox.Text = NewInputText.GetContent();
            }
            Controls.Add(MyTextBox);

            // Native style ignores every colour and border setting of the InputText and uses the
            // shared ArtColors input palette with a 1-pixel edge.
            if (!NewInputText.UseNativeStyle)
            {
                MyTextBox.Customize(NewInputText.BackColor, NewInputText.FontColor,
                    NewInputText.BorderType, NewInputText.BorderColor, NewInputText.BorderWidth);
                if (NewInputText.UseMouseOver)
                {
                    MyTextBox.CustomizeOver(NewInputText.BackOverColor, NewInputText.FontOverColor,
                        NewInputText.BorderOverColor);
                }
                if (NewInputText.UseFocus)
                {
                    MyTextBox.CustomizeFocus(NewInputText.BackFocusColor, NewInputText.FontFocusColor,
                        NewInputText.BorderFocusColor);
                }
            }
            else
            {
                MyTextBox.Customize(ArtColors.Input, ArtColors.InputText,
                    BorderTypes.None, ArtColors.InputEdge, 1);
            }
            MyTextBox.FontName = NewInputText.Font.GetFontName();
            MyTextBox.FontSize = NewInputText.Font.FontSize;
            FontSize = NewInputText.Font.FontSize;
            MyTextBox.GotFocus += new VObject(MyTextBox_GotFocus);
            MyTextBox.LostFocus += new VObject(MyTextBox_LostFocus);
            MyTextBox.OnKeyPressed += new VObjectInt(MyTextBox_OnKeyPressed);
            // A zero or negative MaxLength leaves the box's own limit unchanged.
            if (NewInputText.MaxLength > 0)
            {
                MyTextBox.MaxLength = NewInputText.MaxLength;
            }
        }
        #region InputText
        public InputText InputText
        {
            get { return this.MyInputText; }
        }
        #endregion

        #region MyTextBox_OnKeyPressed
        private void MyTextBox_OnKeyPressed(Object Value1, int Value2)
        {
            if (OnKeyPressed != null)
            {
                OnKeyPressed(this, Value2);
            }
        }
        #endregion

        #region MyTextBox_LostFocus
        /// <summary>
        /// Only an empty box gets the placeholder back, and masking is turned off first so the
        /// placeholder shows as readable text. OnBlur fires afterwards, so subscribers already see
        /// the placeholder in Content.
        /// </summary>
        private void MyTextBox_LostFocus(Object Value)
        {
            if (String.IsNullOrEmpty(MyPlaceHolder) == false)
            {
                if (MyTextBox.Text == "")
                {
                    MyTextBox.Password = false;
                    MyTextBox.Text = MyPlaceHolder;
                }
            }
            if (OnBlur != null)
            {
                OnBlur(this);
            }
        }
        #endregion

        #region MyTextBox_GotFocus
        /// <summary>
        /// Clears the box only when it still shows exactly the placeholder, then restores masking
        /// from the InputText before OnFocus subscribers run.
        /// </summary>
        private void MyTextBox_GotFocus(Object Value)
        {
            if (String.IsNullOrEmpty(MyPlaceHolder) == false)
            {
                if (MyTextBox.Text == MyPlaceHolder)
                {
                    MyTextBox.Text = "";
                    MyTextBox.Password = MyInputText.Password;
                }
            }
            if (OnFocus != null)
            {
                OnFocus(this);
            }
        }
        #endregion

        #region InputFocus
        public void InputFocus()
        {
            MyTextBox.Focus();
        }
        #endregion

        #region WebFont
        public WebFont WebFont
        {
            get
            {
                return MyFont;
            }
            set
            {
                MyFont=value;
            }
        }
        #endregion

        #region BorderColor
        public HCColor BorderColor
        {
            get { return this.MyBorderColor; }
            set { this.MyBorderColor = value; }
        }
        #endregion

        #region ZoomY
        public Double ZoomY
        {
            get { return this.MyZoomY; }
            // With TextScaleNone any assigned zoom is stored as 1, so the box stays at the base
            // size. Otherwise, for example, a base size of 12 and a zoom of 1.5 give a font size
            // of 18.
            set 
            {
                if (Scale != TextScaleTypes.TextScaleNone)
                {
                    MyZoomY = value;
                }
                else
                {
                    MyZoomY = 1;
                }
                MyTextBox.FontSize = (float)(this.FontSize * this.MyZoomY);
            }
        }
        #endregion

        #region ScriptId
        public String ScriptId
        {
            get
            {
                return MyScriptId;
            }
            set
            {
                MyScriptId = value;
            }
        }
        #endregion

        #region Content
        public String Content
        {
            get
            {
                return MyTextBox.Text;
            }
            set
            {
                // Skips the assignment when the value is unchanged, so the box's text is not
                // rewritten with the same string.
                if (MyTextBox.Text != value)
                {
                    MyTextBox.Text = value;
                }
            }
        }
        #endregion

        #region OnResize
        protected override void OnResize()
        {
            // A zero or negative dimension leaves the box at its previous size instead of
            // collapsing it.
            if (Width > 0 && Height > 0)
            {
                MyTextBox.Size = Size;
            }
        }
        #endregion

    }
}
