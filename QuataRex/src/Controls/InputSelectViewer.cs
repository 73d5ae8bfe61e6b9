/*
 * Shows a select input as a box with the selected option's text and a down arrow, and opens a
 * PopupSelect listing every option when clicked. The constructor copies the option texts into the
 * popup and takes the preselected option. A choice in the popup hides popups, finds the option by
 * its text and raises OnChange only when the selected index changes. MySelected is the state
 * shared by the popup handler, Content and OnRender. Focus and hover only change colors, so they
 * repaint, and focus changes also raise OnFocus or OnBlur.
 */
using System;
using SolbeRia;
using SolbeRia.Art;
using QuataRex.Animation;
using SolbeRia.Languages;

namespace QuataRex.Controls
{
    public class InputSelectViewer : HCControl
    {
        private string MyScriptId;
        private InputSelect MyInputSelect;

        public event VObjectStringString OnChange;
        public event VObject OnFocus;
        public event VObject OnBlur;
        bool Over;

        /// <summary>
        /// The comparisons are strict, so a release on the first row or column, or outside the
        /// control, does not count, and dragging off the control before releasing opens no popup.
        /// </summary>
        bool IsOverButton(HCMouseEvent e)
        {
            if ((e.X > 0) && (e.Y > 0) && (e.Y < Height) && (e.X < Width))
            {
                return true;
            }
            return false;
        }

        public InputSelectViewer(InputSelect NewInputSelect)
        {
            MyInputSelect = NewInputSelect;
            MyComboBox.OnSelect += MyComboBox_OnSelect;
            LangText[] Choice = new LangText[MyInputSelect.OptionList.Count];
            for (int i = 0; i < Choice.Length; i++)
            {
                Choice[i] = new LangText(MyInputSelect.OptionList[i].OptionText);
                // If several options are marked selected, the last one wins; with none, MySelected
                // stays -1 and no text is drawn.
                if (MyInputSelect.OptionList[i].OptionSelected)
                {
                    MySelected = i;
                }
            }
            MyComboBox.Choice = Choice;
            Cursor = HCCursor.Hand;
            Selectable = true;
        }
        public override void OnMouseEnter()
        {
            // Hover is tracked only for styled, non-native selects, because Over only feeds the
            // color getters.
            if (MyInputSelect.UseMouseOver && (!MyInputSelect.UseNativeStyle))
            {
                Over = true;
                Invalidate();
            }
        }
        public override void OnMouseLeave()
        {
            if (MyInputSelect.UseMouseOver && (!MyInputSelect.UseNativeStyle))
            {
                Over = false;
                Invalidate();
            }
        }


        private PopupSelect MyComboBox = new PopupSelect();
        double MyZoomY = 1;
        double MyOpacity = 100;
        int MySelected = -1;

        private void MyComboBox_OnSelect(object Value1, string Value2)
        {
            if (Controls.HostForm != null)
            {
                Controls.HostForm.HidePopups();
            }
            for (int i = 0; i < MyInputSelect.OptionList.Count; i++)
            {
                // Matches by text and stops at the first option with that text, so two options
                // with the same text resolve to the earlier one. Choosing the current option again
                // raises no OnChange.
                if (MyInputSelect.OptionList[i].OptionText == Value2)
                {
                    if (MySelected != i)
                    {
                        MySelected = i;
                        if (OnChange != null)
                        {
                            OnChange(this, MyInputSelect.OptionList[i].OptionText, MyInputSelect.OptionList[i].OptionValue);
                        }
                    }
                    break;
                }
            }
        }

        private void Pop()
        {
            // The popup font is rebuilt from the model font scaled by ZoomY each time the popup
            // opens, so a zoom change applies at the next open.
            MyComboBox.Font = new HCFont(MyInputSelect.Font.GetFontName(), MyInputSelect.Font.FontSize * ZoomY, MyInputSelect.Font.GetFontStyle());
            // Placed just below the control at x = Width - PreferredWidth + 14; a 150-wide control
            // with a 200-wide popup gives x = -36, so the popup reaches left past the control.
            Controls.HostForm.ShowPopup((HCPopup)MyComboBox, this, new HCPoint(Width - MyComboBox.PreferredWidth + 12 + 2, Height + 1));
        }

        public override void OnMouseDown(HCMouseEvent e)
        {
            // A press only takes focus; the popup opens on release.
            Focus();
        }

        public override void OnMouseUp(HCMouseEvent e)
        {
            if (IsOverButton(e))
            {
                Pop();
            }
        }

        public override void Dispose()
        {
            // The popup belongs to this control and is disposed with it.
            MyComboBox.Dispose();
            base.Dispose();
        }

        public double ZoomY
        {
            get { return MyZoomY; }
            set { MyZoomY = value; }
        }
        public double Opacity
        {
            get { return MyOpacity; }
            set { MyOpacity = value; }
        }
        public string Content
        {
            get
            {
                if (MySelected > -1)
                {
                    // An option without a value sends its text, as a browser does.
                    return MyInputSelect.OptionList[MySelected].OptionValue ?? MyInputSelect.OptionList[MySelected].OptionText;
                }
                return null;
            }
            set
            {
                // Matches on OptionValue only and takes the first match; an unknown value leaves
                // the selection as it is. Setting Content raises no OnChange.
                for (int i = 0; i < MyInputSelect.OptionList.Count; i++)
                {
                    if (MyInputSelect.OptionList[i].OptionValue == value)
                    {
                        MySelected = i;
                        Invalidate();
                        break;
                    }
                }
            }
        }

        public InputSelect InputSelectItem
        {
            get
            {
                return MyInputSelect;
            }
        }
        public string ScriptId
        {
            get { return MyScriptId; }
            set { MyScriptId = value; }
        }


        protected override void OnGotFocus()
        {
            // The colors depend on Focused, so the control repaints before the event is raised.
            Invalidate();
            if (OnFocus != null)
            {
                OnFocus(this);
            }
        }

        protected override void OnLostFocus()
        {
            Invalidate();
            if (OnBlur != null)
            {
                OnBlur(this);
            }
        }


        public override void OnRender(HCEvent e)
        {
            HCRectangle Box = new HCRectangle(0, 0, Width, Height);
            HCPath Oval = new HCPath();
            Oval.AddLine(Box.Left, Box.Top, Box.Right, Box.Top);
            Oval.AddLine(Box.Right, Box.Bottom, Box.Left, Box.Bottom);
            Oval.CloseAllFigures();
            HCGraphics Canvas = e.Graphics;
            HCBrush BackBrush = new HCBrush(new HCColor(Tools.GetArgbPart(Opacity, 2.55), InputSelectItem.GetBackColor(Focused, Over)));
            HCBrush AsteriskBrush = new HCBrush(new HCColor(Tools.GetArgbPart(Opacity, 2.55), InputSelectItem.GetFontColor(Focused, Over)));
            Canvas.FillPath(BackBrush, Oval);
            // The arrow cell is a fifth of the width but no wider than the height; a 200x30 box
            // gives min(40, 30) = 30, and TriSize is min(21, 21) cast to int, which is 21,
            // centered in that cell.
            int TriangleWidth = System.Math.Min(Box.Width / 5, Box.Height);
            HCRectangle TriangleBox = new HCRectangle(Box.Right - TriangleWidth, Box.Top, TriangleWidth, Box.Height);
            if (InputSelectItem.BorderType != BorderTypes.None)
            {
                HCPen BorderPen = new HCPen(new HCColor(Tools.GetArgbPart(Opacity, 2.55), InputSelectItem.GetBorderColor(Focused, Over)), (float)ZoomY * InputSelectItem.BorderWidth);
                // Native style keeps the pen's default dash style.
                if (!InputSelectItem.UseNativeStyle)
                {
                    BorderPen.DashStyle = InputSelectItem.BorderType;
                }
                Canvas.DrawPath(BorderPen, Oval);
                BorderPen.Dispose();
            }
            Canvas.SaveState();
            Canvas.ClipRectangle(Box, GraphicsClipTypes.Intersection);
            int TriSize = (int)System.Math.Min(TriangleBox.Height * 0.7, TriangleBox.Width * 0.7);
            SymbolHelper.Get(Symbols.SortDown).Draw(Canvas, AsteriskBrush, new HCRectangleD(TriangleBox.Left + (TriangleBox.Width - TriSize) / 2, TriangleBox.Top + (TriangleBox.Height - TriSize) / 2, TriSize, TriSize));
            if (MySelected > -1)
            {
                string Text = MyInputSelect.OptionList[MySelected].OptionText;
                int Add = 1;
                Canvas.SaveState();
                // The text is clipped short of the arrow: width = Width - 2 - Height + (Height - 2
                // - TriSize) / 2, so a 200x30 box with TriSize 21 gives 200 - 2 - 30 + 3 = 171.
                Canvas.ClipRectangle(new HCRectangle(Box.Left + Add, Box.Top + Add, Box.Width - Add - Add - Box.Height + (Box.Height - Add - Add - TriSize) / 2, Box.Height - Add - Add), GraphicsClipTypes.Intersection);
                int FontSize = MyInputSelect.Font.FontSize;
                // The shared model font is scaled for this one Render call and its size is put
                // back right after, so the InputSelect keeps its unzoomed size.
                MyInputSelect.Font.FontSize = (int)System.Math.Round(MyInputSelect.Font.FontSize * ZoomY);
                MyInputSelect.Font.Render(Canvas, Text, AsteriskBrush, new HCRectangle(Box.Left + Add, Box.Top + Add, Box.Width - Add - Add - Box.Height + (Box.Height - Add - Add - TriSize) / 2, Box.Height - Add - Add), ZoomY, false, false, false, false, ArtColors.ShadowBrush, 0, 0);
                MyInputSelect.Font.FontSize = FontSize;
                Canvas.RestoreState();
            }
            Canvas.RestoreState();
            BackBrush.Dispose();
            AsteriskBrush.Dispose();
        }



    }
}
