/*
 * Lays out a row of dialog buttons aligned to the right and, optionally, two color swatches on the
 * left that show an old and a new color. Add and AddDefault both create a button whose Id is the
 * enum name and whose label is that name with "Auto" removed and a "~" prefix added. Both route
 * clicks through B_Click, which raises OnClick with the button's Id. The Export button tracked by
 * AddDefault also serves as a progress display: Exporting sets its Total to 1, and clicks on it
 * are swallowed while Total is above zero. OnResize places buttons from the right edge leftward
 * and stretches the new-color swatch over the space that remains.
 */
using System;
using System.Collections.Generic;
using SolbeRia.Art;
using SolbeRia.Languages;

namespace SolbeRia
{
    /// <summary>
    /// Buttons for the dialog boxes
    /// </summary>
    class DialogButtons : HCControl
    {
        /// <summary>
        /// Old and new colors
        /// </summary>
        ColorPot OldPot;
        /// <summary>
        /// Both swatches are created together in AddColors, which is why OnResize checks only
        /// OldPot before placing the pair.
        /// </summary>
        ColorPot NewPot;

        /// <summary>
        /// Buttons are kept in insertion order, and OnResize places the first one added at the far
        /// right.
        /// </summary>
        List<HCButton> MyButtons = new List<HCButton>();

        /// <summary>
        /// The exporting button
        /// </summary>
        private HCButton MyExport;

        /// <summary>
        /// Event for when a button is clicked
        /// </summary>
        public event VObjectString OnClick;
        /// <summary>
        /// This is raised, with this object as the sender, when the old-color swatch is clicked.
        /// </summary>
        public event VObject OnOldColor;

        /// <summary>
        /// Constructor
        /// </summary>
        public DialogButtons()
            : base()
        {
        }
        /// <summary>
        /// The swatches are created only on the first call; later calls just update both colors and
        /// their tooltips.
        /// </summary>
        public void AddColors(HCColor OldColor, HCColor NewColor)
        {
            if (OldPot == null)
            {
                OldPot = new ColorPot();
                OldPot.Click += new VObject(OldPot_Click);
                NewPot = new ColorPot();
                Controls.Add(NewPot);
                Controls.Add(OldPot);
                // Only the new swatch accepts dropped colors, so the old swatch keeps showing the
                // starting color.
                NewPot.AllowDrop = true;
            }
            OldPot.Color = OldColor;
            NewPot.Color = NewColor;
            OldPot.Help = new LangText(Tools.FromColor(OldPot.Color));
            NewPot.Help = new LangText(Tools.FromColor(NewPot.Color));
        }

        private void OldPot_Click(object Value)
        {
            if (OnOldColor != null)
            {
                OnOldColor(this);
            }
        }
        /// <summary>
        /// Adds a button to the layout
        /// </summary>
        public void Add(DialogButtonTypes NewType)
        {
            HCButton TempButton;

            TempButton = new HCButton();
            // The label is the enum name with any "Auto" removed, so a name such as AutoX becomes
            // "~X"; the Id keeps the full name.
            TempButton.Text = new LangText("~" + NewType.ToString().Replace("Auto", ""));
            TempButton.Id = NewType.ToString();
            TempButton.Click += new VObject(B_Click);
            if (NewType == DialogButtonTypes.OpenOutputFolder)
            {
                TempButton.Arrangement = ButtonArrangements.SymbolLeftText;
                TempButton.Icon = new Drawable(Icons.Folder);
            }
            else if (NewType == DialogButtonTypes.Import)
            {
                TempButton.Arrangement = ButtonArrangements.SymbolLeftText;
                TempButton.Icon = new Drawable(Icons.Import);
            }
            this.Controls.Add(TempButton);
            MyButtons.Add(TempButton);
            // The layout is recomputed straight away so the new button gets its bounds.
            OnResize();
        }
        public void AddDefault(DialogButtonTypes NewType)
        {
            HCButton TempButton;

            TempButton = new HCButton();
            TempButton.Id = NewType.ToString();
            TempButton.Text = new LangText("~" + NewType.ToString().Replace("Auto", ""));
            TempButton.Click += new VObject(B_Click);
            if (NewType == DialogButtonTypes.Export)
            {
                TempButton.Arrangement = ButtonArrangements.SymbolLeftText;
                TempButton.Icon = new Drawable(Icons.Export);
                // Only Export buttons added through AddDefault are tracked; an Export added
                // through Add gets no progress behaviour.
                MyExport = TempButton;
            }
            else  if (NewType == DialogButtonTypes.Import)
            {
                TempButton.Arrangement = ButtonArrangements.SymbolLeftText;
                TempButton.Icon = new Drawable(Icons.Import);
            }
            this.Controls.Add(TempButton);
            MyButtons.Add(TempButton);
            // Each call moves focus to the button it creates, so the last default button added
            // ends up with focus.
            TempButton.Focus();
            OnResize();
        }

        public void Exporting(bool State)
        {
            if (MyExport != null)
            {
                // Total is set to 1 while exporting, which B_Click treats as busy; resetting Total
                // to 0 lets clicks through again. Nothing happens when there is no export button.
                if (State == true)
                {
                    MyExport.Text = new LangText("~Exporting");
                    MyExport.Cursor = HCCursor.WaitCursor;
                    MyExport.Progress = 0;
                    MyExport.Total = 1;
                }
                else
                {
                    MyExport.Text = new LangText("~Export");
                    MyExport.Cursor = HCCursor.Hand;
                    MyExport.Progress = 0;
                    MyExport.Total = 0;
                }
            }
        }
        /// <summary>
        /// Without an export button, reading returns 0 and setting is ignored; ExportTotal works
        /// the same way.
        /// </summary>
        public int ExportProgress
        {
            get
            {
                if (MyExport == null)
                {
                    return 0;
                }
                else
                {
                    return MyExport.Progress;
                }
            }
            set
            {
                if (MyExport != null)
                {
                    MyExport.Progress = value;
                }
            }
        }
        public int ExportTotal
        {
            get
            {
                if (MyExport == null)
                {
                    return 0;
                }
                else
                {
                    return MyExport.Total;
                }
            }
            set
            {
                if (MyExport != null)
                {
                    MyExport.Total = value;
                }
            }
        }
        /// <summary>
        /// Only the buttons are removed and disposed; the swatches stay. MyExport is reset, so
        /// Exporting does nothing until AddDefault(Export) is called again. No layout pass follows
        /// this.
        /// </summary>
        public void Clear()
        {
            HCButton TempButton;
            for (int i = 0; i < MyButtons.Count; i++)
            {
                TempButton = MyButtons[i];
                Controls.Remove(TempButton);
                TempButton.Click -= new VObject(B_Click);
                TempButton.Dispose();
            }
            MyButtons.Clear();
            MyExport = null;
        }

        /// <summary>
        /// Processes a button click
        /// </summary>
        private void B_Click(object Value)
        {
            // Clicks on the export button are dropped while a nonzero Total marks an export as
            // running.
            if (Value == MyExport)
            {
                if(((HCButton)Value).Total>0)
                {
                    return;
                }
            }
            if (OnClick != null)
            {
                OnClick(this, ((HCButton)Value).Id);
            }
        }

        public int GetMinWidth()
        {
            // This covers the buttons only; the swatches add nothing to it.
            return (ArtTools.DialogButtonWidth + ArtTools.Gap) * MyButtons.Count;
        }

        public int GetMinHeight()
        {
            return ArtTools.DialogButtonHeight + ArtTools.DialogGap;
        }

        protected override void OnResize()
        {
            // Layout is skipped entirely while either dimension is zero or negative.
            if (Width > 0)
            {
                if (Height > 0)
                {
                    // Rendering is switched off while the children are moved and is restored once
                    // every bound is set.
                    Rendering = false;
                    // For example, with a Width of 400, a Gap of 4, a DialogGap of 8 and a button
                    // width of 80, ItemLeft starts at 396. The first button then lands at 312 and
                    // ends at 392, leaving the DialogGap as the right margin; the next button goes
                    // at 228.
                    int ItemLeft = Width + ArtTools.Gap - ArtTools.DialogGap;

                    for (int i = 0; i < MyButtons.Count; i++)
                    {
                        ItemLeft -= ArtTools.DialogButtonWidth + ArtTools.Gap;
                        MyButtons[i].Bounds = new HCRectangle(ItemLeft, 0, ArtTools.DialogButtonWidth, ArtTools.DialogButtonHeight);
                    }

                    if (OldPot != null)
                    {
                        // The old swatch is a square as tall as a button, placed Gap + DialogGap
                        // from the left. The new swatch starts one Gap after it, and its width
                        // shrinks as the buttons push ItemLeft further left.
                        OldPot.Bounds = new HCRectangle(ArtTools.Gap + ArtTools.DialogGap, 0, ArtTools.DialogButtonHeight, ArtTools.DialogButtonHeight);
                        NewPot.Bounds = new HCRectangle(ArtTools.Gap + ArtTools.DialogGap + ArtTools.DialogButtonHeight + ArtTools.Gap, 0, ItemLeft - ArtTools.Gap - ArtTools.Gap - ArtTools.DialogButtonHeight - ArtTools.Gap, ArtTools.DialogButtonHeight);
                    }
                    base.OnResize();
                    Rendering = true;
                }
            }
        }
    }
}
