/*
 * Supplies the palette used to draw the interface: named colors, plus pens and brushes built from
 * those colors, each made on first read and then reused by this instance. Colors come from virtual
 * properties that return private defaults, so a subclass can override Focus, Over, Highlight, the
 * ramp end colors and others to change everything built from them. GetColor maps an index onto a
 * ramp from BottomColor through MidColor to TopColor. GetTintColor, GetShadowColor and
 * GetAdjustColor instead blend all four channels in one step. Each of these has matching
 * Get...Brush or Get...Pen methods that cache one object per index in their own dictionary.
 * Because results are cached, a color must be final before the first read of anything built from
 * it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace SolbeRia.Art
{
    public class GUIDetails
    {
        /// <summary>
        /// Default returned by Border; a subclass that overrides Border bypasses this field.
        /// </summary>
        private HCColor MyBorder = new HCColor(140, 140, 140);

        /// <summary>
        /// The base form returns Amount unchanged; because it is virtual, a subclass may map the
        /// same input to another value.
        /// </summary>
        public virtual int Lighten(int Amount)
        {
            return Amount;
        }

        public virtual HCColor Border
        {
            get
            {
                return MyBorder;
            }
        }

        /// <summary>
        /// Returns MyLightFocus (IconColors.Blue) by default. FocusBrush, FocusPen,
        /// InputFocusEdgePen and ButtonFocusBorder are each built from whatever this returns at
        /// their own first read.
        /// </summary>
        public virtual HCColor Focus
        {
            get
            {
                return MyLightFocus;
            }
        }

        /// <summary>
        /// Returns MyLightOver by default; OverBrush, InputOverEdgePen and ButtonOverBorder take
        /// their color from it.
        /// </summary>
        public virtual HCColor Over
        {
            get
            {
                return MyLightOver;
            }
        }

        /// <summary>
        /// Built once from ArtTools.Adjust(Focus, 30) and then kept. If an override of Focus later
        /// returns something else, this pen does not change.
        /// </summary>
        public virtual HCPen ButtonFocusBorder
        {
            get
            {
                if (MyButtonFocusBorder == null)
                {
                    MyButtonFocusBorder = new HCPen(ArtTools.Adjust(Focus, 30));
                }

                return MyButtonFocusBorder;
            }
        }

        /// <summary>
        /// Same pattern as ButtonFocusBorder, starting from Over with the same step of 30.
        /// </summary>
        public virtual HCPen ButtonOverBorder
        {
            get
            {
                if (MyButtonOverBorder == null)
                {
                    MyButtonOverBorder = new HCPen(ArtTools.Adjust(Over, 30));
                }
                return MyButtonOverBorder;
            }
        }

        /// <summary>
        /// Reads the MyPress field directly rather than a virtual property, so a subclass can
        /// change this brush only by overriding PressBrush itself.
        /// </summary>
        public virtual HCBrush PressBrush
        {
            get
            {
                if (MyPressBrush == null)
                {
                    MyPressBrush = new HCBrush(MyPress);
                }
                return MyPressBrush;
            }
        }

        /// <summary>
        /// Index 255 gives Percent (255 - 128) / 127 = 1 in GetColor, so this is a brush of
        /// TopColor. It comes from the MyBrushes cache and is the same object that GetBrush(255)
        /// returns.
        /// </summary>
        public virtual HCBrush PanelActiveTextBrush
        {
            get
            {
                return GetBrush(255);
            }
        }

        /// <summary>
        /// Index 0 gives Percent 0, so every channel is BottomColor's own value.
        /// </summary>
        public virtual HCBrush PanelInactiveTextBrush
        {
            get
            {
                return GetBrush(0);
            }
        }

        /// <summary>
        /// Goes through ArtColors.CurrentGUI instead of this instance, so the pen follows whichever
        /// GUIDetails is current. Index 180 falls in the upper half of that object's ramp, between
        /// MidColor and TopColor.
        /// </summary>
        public HCPen BorderPen
        {
            get
            {
                return ArtColors.CurrentGUI.GetPen(180);
            }
        }

        /// <summary>
        /// Reads the color back from InputFocusEdgePen, so a call creates and caches that pen if it
        /// does not exist yet.
        /// </summary>
        public HCColor InputFocusEdge
        {
            get
            {
                return InputFocusEdgePen.Color;
            }
        }

        public HCColor InputOverEdge
        {
            get
            {
                return InputOverEdgePen.Color;
            }
        }

        /// <summary>
        /// Width 2, colored with Focus as it reads at the first call.
        /// </summary>
        public HCPen InputFocusEdgePen
        {
            get
            {
                if (MyInputFocusEdgePen == null)
                {
                    MyInputFocusEdgePen = new HCPen(Focus, 2);
                }
                return MyInputFocusEdgePen;
            }
        }

        private HCPen MyInputFocusEdgePen;

        public HCPen InputOverEdgePen
        {
            get
            {
                if (MyInputOverEdgePen == null)
                {
                    MyInputOverEdgePen = new HCPen(Over, 2);
                }
                return MyInputOverEdgePen;
            }
        }

        private HCPen MyInputOverEdgePen;
        /// <summary>
        /// Dotted pen of width 2 in GetColor(20). With the default black and mid-gray ramp that is
        /// RoundDouble(128 * 20/128) = 20 per channel. NarrowLoopPen differs only in its width of
        /// 1.
        /// </summary>
        public HCPen LoopPen
        {
            get
            {
                if (MyLoopPen == null)
                {
                    MyLoopPen = new HCPen(GetColor(20), 2);
                    MyLoopPen.DashStyle = BorderTypes.Dotted;
                }

                return MyLoopPen;
            }
        }

        public HCPen NarrowLoopPen
        {
            get
            {
                if (MyNarrowLoopPen == null)
                {
                    MyNarrowLoopPen = new HCPen(GetColor(20), 1);
                    MyNarrowLoopPen.DashStyle = BorderTypes.Dotted;
                }
                return MyNarrowLoopPen;
            }
        }

        /// <summary>
        /// The highlight pens pair with the plain ones: same width and dash style, but Highlight in
        /// place of a ramp color.
        /// </summary>
        public HCPen HighlightLoopPen
        {
            get
            {
                if (MyHighlightLoopPen == null)
                {
                    MyHighlightLoopPen = new HCPen(Highlight, 2);
                    MyHighlightLoopPen.DashStyle = BorderTypes.Dotted;
                }

                return MyHighlightLoopPen;
            }
        }

        /// <summary>
        /// Solid pen, since no DashStyle is set, of width 3 in BottomColor through GetColor(0).
        /// </summary>
        public HCPen TransitionPen
        {
            get
            {
                if (MyTransitionPen == null)
                {
                    MyTransitionPen = new HCPen(GetColor(0), 3);
                }

                return MyTransitionPen;
            }
        }

        public HCPen HighlightTransitionPen
        {
            get
            {
                if (MyHighlightTransitionPen == null)
                {
                    MyHighlightTransitionPen = new HCPen(Highlight, 3);
                }
                return MyHighlightTransitionPen;
            }
        }
        public HCPen NarrowHighlightLoopPen
        {
            get
            {
                if (MyNarrowHighlightLoopPen == null)
                {
                    MyNarrowHighlightLoopPen = new HCPen(Highlight, 1);
                    MyNarrowHighlightLoopPen.DashStyle = BorderTypes.Dotted;
                }
                return MyNarrowHighlightLoopPen;
            }
        }

        public HCPen NarrowTransitionPen
        {
            get
            {
                if (MyNarrowTransitionPen == null)
                {
                    MyNarrowTransitionPen = new HCPen(GetColor(0), 1);
                }
                return MyNarrowTransitionPen;
            }
        }

        public HCPen NarrowHighlightTransitionPen
        {
            get
            {
                if (MyNarrowHighlightTransitionPen == null)
                {
                    MyNarrowHighlightTransitionPen = new HCPen(Highlight, 1);
                }
                return MyNarrowHighlightTransitionPen;
            }
        }

        /// <summary>
        /// Solid width-1 pen in GetColor(0). NarrowTransitionPen is built the same way but is a
        /// separate cached object.
        /// </summary>
        public HCPen SoundWavePen
        {
            get
            {
                if (MySoundWavePen == null)
                {
                    MySoundWavePen = new HCPen(GetColor(0), 1);
                }
                return MySoundWavePen;
            }
        }

        public HCPen HighlightSoundWavePen
        {
            get
            {
                if (MyHighlightSoundWavePen == null)
                {
                    MyHighlightSoundWavePen = new HCPen(Highlight, 1);
                }
                return MyHighlightSoundWavePen;
            }
        }

        /// <summary>
        /// Dotted pen at GetColor(60). With the default ramp that is 60/128 = 0.46875 of the way to
        /// MidColor, or 128 * 0.46875 = 60 per channel.
        /// </summary>
        public HCPen NormalPlayPen
        {
            get
            {
                if (MyNormalPlayPen == null)
                {
                    MyNormalPlayPen = new HCPen(GetColor(60), 2);
                    MyNormalPlayPen.DashStyle = BorderTypes.Dotted;
                }

                return MyNormalPlayPen;
            }
        }

        public HCPen NarrowNormalPlayPen
        {
            get
            {
                if (MyNarrowNormalPlayPen == null)
                {
                    MyNarrowNormalPlayPen = new HCPen(GetColor(60), 1);
                    MyNarrowNormalPlayPen.DashStyle = BorderTypes.Dotted;
                }
                return MyNarrowNormalPlayPen;
            }
        }

        /// <summary>
        /// Dashed pen in GrabColor at GrabPenWidth. The other grab pens also take their width from
        /// GrabPenWidth, read when each one is first built.
        /// </summary>
        public HCPen GrabPen
        {
            get
            {
                if (MyGrabPen == null)
                {
                    MyGrabPen = new HCPen(GrabColor, GrabPenWidth);
                    MyGrabPen.DashStyle = BorderTypes.Dashed;
                }

                return MyGrabPen;
            }
        }

        /// <summary>
        /// Fixed to IconColors.Red, so overriding GrabColor does not change it.
        /// </summary>
        public HCPen GrabPen2
        {
            get
            {
                if (MyGrabPen2 == null)
                {
                    MyGrabPen2 = new HCPen(IconColors.Red, GrabPenWidth);
                    MyGrabPen2.DashStyle = BorderTypes.Dashed;
                }
                return MyGrabPen2;
            }
        }

        /// <summary>
        /// Passes 50 and GrabColor to the two-argument HCColor constructor, the same form
        /// GetDisabledColor uses with 100.
        /// </summary>
        public HCPen LightGrabPen
        {
            get
            {
                if (MyLightGrabPen == null)
                {
                    MyLightGrabPen = new HCPen(new HCColor(50, GrabColor), GrabPenWidth);
                    MyLightGrabPen.DashStyle = BorderTypes.Dashed;
                }
                return MyLightGrabPen;
            }
        }

        /// <summary>
        /// Dotted, twice GrabPenWidth, in IconColors.Yellow.
        /// </summary>
        public HCPen HiddenGrabPen
        {
            get
            {
                if (MyHiddenGrabPen == null)
                {
                    MyHiddenGrabPen = new HCPen(IconColors.Yellow, GrabPenWidth * 2);
                    MyHiddenGrabPen.DashStyle = BorderTypes.Dotted;
                }
                return MyHiddenGrabPen;
            }
        }

        /// <summary>
        /// Solid pen in HCColors.White at GrabPenWidth.
        /// </summary>
        public HCPen BackGrabPen
        {
            get
            {
                if (MyBackGrabPen == null)
                {
                    MyBackGrabPen = new HCPen(HCColors.White, GrabPenWidth);
                }
                return MyBackGrabPen;
            }
        }

        /// <summary>
        /// Virtual, unlike GrabPen2's fixed red. GrabPen, LightGrabPen and GrabBrush read it.
        /// </summary>
        public virtual HCColor GrabColor
        {
            get
            {
                return IconColors.Blue;
            }
        }

        public HCBrush GrabBrush
        {
            get
            {
                if (MyGrabBrush == null)
                {
                    MyGrabBrush = new HCBrush(GrabColor);
                }

                return MyGrabBrush;
            }
        }

        public virtual HCColor OverText
        {
            get
            {
                return MyOverText;
            }
        }

        /// <summary>
        /// Same lazy pattern as the other brushes: null means not built yet, and the color read at
        /// that moment is the one kept.
        /// </summary>
        public HCBrush OverTextBrush
        {
            get
            {
                if (MyOverTextBrush == null)
                {
                    MyOverTextBrush = new HCBrush(OverText);
                }
                return MyOverTextBrush;
            }
        }

        public virtual HCColor HighlightText
        {
            get
            {
                return MyHighlightText;
            }
        }

        public HCBrush HighlightTextBrush
        {
            get
            {
                if (MyHighlightTextBrush == null)
                {
                    MyHighlightTextBrush = new HCBrush(HighlightText);
                }
                return MyHighlightTextBrush;
            }
        }

        public virtual HCColor Highlight
        {
            get
            {
                return MyHighlight;
            }
        }

        public HCBrush HighlightBrush
        {
            get
            {
                if (MyHighlightBrush == null)
                {
                    MyHighlightBrush = new HCBrush(Highlight);
                }
                return MyHighlightBrush;
            }
        }

        public virtual HCColor InputText
        {
            get
            {
                return MyInputText;
            }
        }

        public HCBrush InputTextBrush
        {
            get
            {
                if (MyInputTextBrush == null)
                {
                    MyInputTextBrush = new HCBrush(InputText);
                }
                return MyInputTextBrush;
            }
        }

        public HCPen InputTextPen
        {
            get
            {
                if (MyInputTextPen == null)
                {
                    MyInputTextPen = new HCPen(InputText);
                }
                return MyInputTextPen;
            }
        }

        public virtual HCColor Input
        {
            get
            {
                return MyInput;
            }
        }

        public HCBrush InputBrush
        {
            get
            {
                if (MyInputBrush == null)
                {
                    MyInputBrush = new HCBrush(Input);
                }
                return MyInputBrush;
            }
        }

        /// <summary>
        /// Spelled Carot here. It defaults through MyCarot to IconColors.Red, the same color as
        /// MyPress.
        /// </summary>
        public virtual HCColor Carot
        {
            get
            {
                return MyCarot;
            }
        }

        public HCBrush CarotBrush
        {
            get
            {
                if (MyCarotBrush == null)
                {
                    MyCarotBrush = new HCBrush(Carot);
                }
                return MyCarotBrush;
            }
        }

        public HCBrush FocusBrush
        {
            get
            {
                if (MyFocusBrush == null)
                {
                    MyFocusBrush = new HCBrush(Focus);
                }
                return MyFocusBrush;
            }
        }

        public HCPen FocusPen
        {
            get
            {
                if (MyFocusPen == null)
                {
                    MyFocusPen = new HCPen(Focus);
                }
                return MyFocusPen;
            }
        }

        public HCBrush OverBrush
        {
            get
            {
                if (MyOverBrush == null)
                {
                    MyOverBrush = new HCBrush(Over);
                }
                return MyOverBrush;
            }
        }

        /// <summary>
        /// Width shared by the grab pens. It is read only when each pen is first built, so a change
        /// afterwards would leave existing pens as they are.
        /// </summary>
        private float GrabPenWidth = 1;

        /// <summary>
        /// Backing fields for the lazy properties above. Each stays null until its property's first
        /// read and is never reset in this class.
        /// </summary>
        private HCBrush MyGrabBrush;
        private HCBrush MyPressBrush;
        private HCBrush MyFocusBrush;
        private HCBrush MyHighlightBrush;
        private HCBrush MyHighlightTextBrush;
        private HCBrush MyOverBrush;
        private HCBrush MyCarotBrush;
        private HCBrush MyInputBrush;
        private HCBrush MyInputTextBrush;
        private HCBrush MyOverTextBrush;

        private HCPen MyButtonOverBorder;
        private HCPen MyButtonFocusBorder;
        private HCPen MyInputTextPen;
        private HCPen MyFocusPen;

        private HCPen MyGrabPen2;
        private HCPen MyGrabPen;
        private HCPen MyLightGrabPen;
        private HCPen MyHiddenGrabPen;
        private HCPen MyBackGrabPen;

        private HCPen MyLoopPen;
        private HCPen MyHighlightLoopPen;
        private HCPen MyNormalPlayPen;
        private HCPen MyHighlightTransitionPen;
        private HCPen MyTransitionPen;
        private HCPen MyNarrowLoopPen;
        private HCPen MyNarrowHighlightLoopPen;
        private HCPen MyNarrowNormalPlayPen;
        private HCPen MyNarrowHighlightTransitionPen;
        private HCPen MyNarrowTransitionPen;
        private HCPen MyHighlightSoundWavePen;
        private HCPen MySoundWavePen;

        /// <summary>
        /// Per-index caches for GetBrush, GetDisabledBrush and GetPen. Keys are the raw Index with
        /// no range check, and entries are never removed, so each distinct int adds an entry that
        /// lives as long as this instance.
        /// </summary>
        private Dictionary<int, HCBrush> MyBrushes = new Dictionary<int, HCBrush>();
        private Dictionary<int, HCBrush> MyDisabledBrushes = new Dictionary<int, HCBrush>();

        private Dictionary<int, HCPen> MyPens = new Dictionary<int, HCPen>();

        /// <summary>
        /// Middle stop of the GetColor ramp, 128 per channel, reached exactly at index 128.
        /// </summary>
        private HCColor MyMidColor = new HCColor(128, 128, 128);
        private Dictionary<int, HCBrush> MyTintBrushes = new Dictionary<int, HCBrush>();

        /// <summary>
        /// Shadow ramp ends in the (A, R, G, B) order that GetShadowColor reads them. Alpha falls
        /// from 150 at index 0 to 20 at index 255, while R, G and B stay 0.
        /// </summary>
        private HCColor MyBottomShadowColor = new HCColor(150, 0, 0, 0);
        private HCColor MyTopShadowColor = new HCColor(20, 0, 0, 0);
        private Dictionary<int, HCBrush> MyShadowBrushes = new Dictionary<int, HCBrush>();
        private Dictionary<int, HCPen> MyShadowPens = new Dictionary<int, HCPen>();

        /// <summary>
        /// Adjust ramp ends. Alpha holds at 100 while R, G and B climb from 0 to 255, so low
        /// indexes give translucent black and high indexes give translucent white.
        /// </summary>
        private HCColor MyBottomAdjustColor = new HCColor(100, 0, 0, 0);
        private HCColor MyTopAdjustColor = new HCColor(100, 255, 255, 255);
        private Dictionary<int, HCBrush> MyAdjustBrushes = new Dictionary<int, HCBrush>();
        private Dictionary<int, HCPen> MyAdjustPens = new Dictionary<int, HCPen>();

        /// <summary>
        /// Defaults returned by the virtual color properties. The IconColors values are static
        /// fields of that class, read when this instance is created.
        /// </summary>
        private HCColor MyHighlight = IconColors.DarkBlue;
        private HCColor MyLightFocus = IconColors.Blue;
        private HCColor MyLightOver = IconColors.LightBlue;
        private HCColor MyPress = IconColors.Red;
        private HCColor MyCarot = IconColors.Red;
        private HCColor MyInput = new HCColor(250, 250, 250);
        private HCColor MyInputText = new HCColor(40, 40, 40);
        private HCColor MyOverText = HCColors.White;
        private HCColor MyHighlightText = HCColors.White;

        /// <summary>
        /// Splits at 128. Indexes up to 128 run from BottomColor to MidColor over 128 steps, and
        /// higher ones run from MidColor to TopColor over 127 steps, so 128 gives MidColor and 255
        /// gives TopColor. If BottomColor is 0 per channel, index 64 gives 0 + RoundDouble(128 *
        /// 0.5) = 64. Only R, G and B are passed, so the ramp colors carry no alpha of their own.
        /// </summary>
        public HCColor GetColor(int Index)
        {
            float Percent = 0.0f;

            if (Index <= 128)
            {
                Percent = ((float)Index) / 128;

                return new HCColor(BottomColor.R + Tools.RoundDouble((MidColor.R - BottomColor.R) * Percent),
                                     BottomColor.G + Tools.RoundDouble((MidColor.G - BottomColor.G) * Percent),
                                       BottomColor.B + Tools.RoundDouble((MidColor.B - BottomColor.B) * Percent));
            }
            else
            {
                // There is no clamping. An index above 255 gives Percent over 1, and one below 0
                // takes the first branch with Percent under 0, so the channels land beyond the end
                // colors.
                Percent = ((float)Index - 128) / 127;

                return new HCColor(MidColor.R + Tools.RoundDouble((TopColor.R - MidColor.R) * Percent),
                                     MidColor.G + Tools.RoundDouble((TopColor.G - MidColor.G) * Percent),
                                       MidColor.B + Tools.RoundDouble((TopColor.B - MidColor.B) * Percent));
            }
        }

        /// <summary>
        /// Returns the cached brush if present; otherwise builds one from GetColor(Index) and
        /// stores it. Repeated calls with one index return the same object, so all callers share
        /// it.
        /// </summary>
        public HCBrush GetBrush(int Index)
        {
            if (MyBrushes.ContainsKey(Index))
            {
                return MyBrushes[Index];
            }

            HCBrush NewBrush = new HCBrush(GetColor(Index));

            MyBrushes.Add(Index, NewBrush);

            return NewBrush;
        }

        /// <summary>
        /// Same caching as GetBrush, in its own dictionary, with the ramp color passed together
        /// with 100 to the two-argument HCColor constructor. GetDisabledColor below builds that
        /// same color but makes a new one on every call.
        /// </summary>
        public HCBrush GetDisabledBrush(int Index)
        {
            if (MyDisabledBrushes.ContainsKey(Index))
            {
                return MyDisabledBrushes[Index];
            }

            HCBrush NewBrush = new HCBrush(new HCColor(100, GetColor(Index)));

            MyDisabledBrushes.Add(Index, NewBrush);

            return NewBrush;
        }

        public HCColor GetDisabledColor(int Index)
        {
            return new HCColor(100, GetColor(Index));
        }

        /// <summary>
        /// Pens come from the one-argument HCPen constructor and are cached per index, like
        /// GetBrush.
        /// </summary>
        public HCPen GetPen(int Index)
        {
            if (MyPens.ContainsKey(Index))
            {
                return MyPens[Index];
            }

            HCPen NewPen = new HCPen(GetColor(Index));

            MyPens.Add(Index, NewPen);

            return NewPen;
        }

        /// <summary>
        /// The ramp stops are virtual and read on every GetColor call. However, objects already
        /// cached in MyBrushes or MyPens keep the stop values seen when they were built.
        /// </summary>
        public virtual HCColor MidColor
        {
            get
            {
                return MyMidColor;
            }
        }

        public virtual HCColor BottomColor
        {
            get
            {
                return HCColors.Black;
            }
        }

        public virtual HCColor TopColor
        {
            get
            {
                return HCColors.White;
            }
        }

        /// <summary>
        /// Blends A, R, G and B in one step with Percent = Index / 255. Index 0 gives
        /// BottomTintColor (HCColors.Transparent by default) and 255 gives TopTintColor
        /// (HCColors.White by default). As in GetColor, indexes outside 0..255 are not clamped.
        /// </summary>
        public HCColor GetTintColor(int Index)
        {
            float Percent = ((float)Index) / 255;

            return new HCColor(BottomTintColor.A + Tools.RoundDouble((TopTintColor.A - BottomTintColor.A) * Percent),
                                 BottomTintColor.R + Tools.RoundDouble((TopTintColor.R - BottomTintColor.R) * Percent),
                                   BottomTintColor.G + Tools.RoundDouble((TopTintColor.G - BottomTintColor.G) * Percent),
                                     BottomTintColor.B + Tools.RoundDouble((TopTintColor.B - BottomTintColor.B) * Percent));
        }

        public virtual HCColor BottomTintColor
        {
            get
            {
                return HCColors.Transparent;
            }
        }

        public virtual HCColor TopTintColor
        {
            get
            {
                return HCColors.White;
            }
        }

        public HCBrush GetTintBrush(int Index)
        {
            if (MyTintBrushes.ContainsKey(Index))
            {
                return MyTintBrushes[Index];
            }

            HCBrush NewBrush = new HCBrush(GetTintColor(Index));

            MyTintBrushes.Add(Index, NewBrush);

            return NewBrush;
        }

        /// <summary>
        /// Same one-step blend over the shadow ends. Index 128 gives alpha 150 + RoundDouble(-130 *
        /// 128/255), about 150 - 65 = 85, with R, G and B left at 0.
        /// </summary>
        public HCColor GetShadowColor(int Index)
        {
            float Percent = ((float)Index) / 255;

            return new HCColor(BottomShadowColor.A + Tools.RoundDouble((TopShadowColor.A - BottomShadowColor.A) * Percent),
                                 BottomShadowColor.R + Tools.RoundDouble((TopShadowColor.R - BottomShadowColor.R) * Percent),
                                   BottomShadowColor.G + Tools.RoundDouble((TopShadowColor.G - BottomShadowColor.G) * Percent),
                                     BottomShadowColor.B + Tools.RoundDouble((TopShadowColor.B - BottomShadowColor.B) * Percent));
        }

        public virtual HCColor BottomShadowColor
        {
            get
            {
                return MyBottomShadowColor;
            }
        }

        public virtual HCColor TopShadowColor
        {
            get
            {
                return MyTopShadowColor;
            }
        }

        /// <summary>
        /// Shadow brushes and shadow pens use separate dictionaries, so the brush and pen for one
        /// index are built and cached independently.
        /// </summary>
        public HCBrush GetShadowBrush(int Index)
        {
            if (MyShadowBrushes.ContainsKey(Index))
            {
                return MyShadowBrushes[Index];
            }

            HCBrush NewBrush = new HCBrush(GetShadowColor(Index));

            MyShadowBrushes.Add(Index, NewBrush);

            return NewBrush;
        }

        public HCPen GetShadowPen(int Index)
        {
            if (MyShadowPens.ContainsKey(Index))
            {
                return MyShadowPens[Index];
            }

            HCPen NewPen = new HCPen(GetShadowColor(Index));

            MyShadowPens.Add(Index, NewPen);

            return NewPen;
        }

        /// <summary>
        /// Example: index 51 gives Percent 0.2. Alpha stays 100 + 0, and each of R, G and B becomes
        /// 0 + RoundDouble(255 * 0.2) = 51.
        /// </summary>
        public HCColor GetAdjustColor(int Index)
        {
            float Percent = ((float)Index) / 255;

            return new HCColor(BottomAdjustColor.A + Tools.RoundDouble((TopAdjustColor.A - BottomAdjustColor.A) * Percent),
                                 BottomAdjustColor.R + Tools.RoundDouble((TopAdjustColor.R - BottomAdjustColor.R) * Percent),
                                   BottomAdjustColor.G + Tools.RoundDouble((TopAdjustColor.G - BottomAdjustColor.G) * Percent),
                                     BottomAdjustColor.B + Tools.RoundDouble((TopAdjustColor.B - BottomAdjustColor.B) * Percent));
        }

        public virtual HCColor BottomAdjustColor
        {
            get
            {
                return MyBottomAdjustColor;
            }
        }

        public virtual HCColor TopAdjustColor
        {
            get
            {
                return MyTopAdjustColor;
            }
        }

        /// <summary>
        /// Cached per index in MyAdjustBrushes, like GetShadowBrush; GetAdjustPen below uses its
        /// own dictionary.
        /// </summary>
        public HCBrush GetAdjustBrush(int Index)
        {
            if (MyAdjustBrushes.ContainsKey(Index))
            {
                return MyAdjustBrushes[Index];
            }

            HCBrush NewBrush = new HCBrush(GetAdjustColor(Index));

            MyAdjustBrushes.Add(Index, NewBrush);

            return NewBrush;
        }

        public HCPen GetAdjustPen(int Index)
        {
            if (MyAdjustPens.ContainsKey(Index))
            {
                return MyAdjustPens[Index];
            }

            HCPen NewPen = new HCPen(GetAdjustColor(Index));

            MyAdjustPens.Add(Index, NewPen);

            return NewPen;
        }
    }
}
