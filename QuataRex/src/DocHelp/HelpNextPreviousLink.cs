/*
 * Draws the previous and next page links at the foot of a help page, each in one half of the width
 * with an arrow. Page must be set before Measure and Render. Measure stores the next link's text
 * width, which Render uses to align that link against the outer edge. OverRight tells Click and
 * Render which link the pointer is over. Search and text members are empty.
 */
using System;
using System.Collections.Generic;
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Xml;

namespace QuataRex.DocHelp
{
    internal class HelpNextPreviousLink : IHelpPageItem
    {
        private int MyHeight;
        private int MyPrintHeight;
        /// <summary>
        /// Width of the next link's text from the last Measure; it is updated only when a next page
        /// exists.
        /// </summary>
        private int RightWidth;
        /// <summary>
        /// True selects the next link and false the previous one; both Click and Render read it.
        /// </summary>
        public bool OverRight;
        private HelpPageData MyPage;
        private readonly System.Version MyVersion = new System.Version(1, 0);
        private readonly System.Version MyMaxVersion = new System.Version(int.MaxValue, 0);

        /// <summary>
        /// N may be null, in which case the version stays 1.0 and the maximum version stays at its
        /// largest default.
        /// </summary>
        public HelpNextPreviousLink(HCForm NewParent, XmlNode N)
        {
            if (N is not null)
            {
                if (N["maxversion"] is not null)
                {
                    MyMaxVersion = new System.Version(N["maxversion"].Value);
                }

                if (N["version"] is not null)
                {
                    MyVersion = new System.Version(N["version"].Value);
                }
            }
        }
        
        public HelpPageData Page
        {
            get => MyPage;
            set => MyPage = value;
        }

        public string BasicText => null;

        public void GetSearchWords(Dictionary<string, int> NewWords)
        {
        }

        public bool Contains(List<string> Words)
        {
            return false;
        }

        public void Refresh()
        {
        }

        public ClickableTypes Clickable => ClickableTypes.Button;

        /// <summary>
        /// Returns true only when the half under the pointer has a target. OverRight with a next
        /// page gives true; OverRight with only a previous page gives false. It reports the hit and
        /// does not navigate.
        /// </summary>
        public bool Click(HCControl Parent, HCPoint P)
        {
            if (Page is not null && Page.NextPage is not null && OverRight)
            {
                return true;
            }

            if (Page is not null && Page.PreviousPage is not null && !OverRight)
            {
                return true;
            }

            return false;
        }

        public System.Version Version => MyVersion;

        public System.Version MaxVersion => MyMaxVersion;
        public int Height => MyHeight;
        public int PrintHeight => MyPrintHeight;

        public void Measure(HCGraphics Canvas, int Width, float Scale, bool Print)
        {
            // In print the links take no space, since a printed page cannot be clicked through.
            if (Print)
            {
                MyPrintHeight = 0;
                return;
            }


            if (MyPage is null)
            {
                MyHeight = 0;
                return;
            }

            HCFont Font = ArtTools.GetFont(16 * Scale);

            int L = 0, L2 = 0;

            if (MyPage.PreviousPage is not null)
            {
                // Each title is measured against half the width, matching the half it is drawn
                // into.
                HelpArt.MeasureText(Canvas, "◄ " + (string)MyPage.PreviousPage.Text, Font, 0, Width / 2, ref L, ref L2);
            }

            int R = 0, R2 = 0;

            if (MyPage.NextPage is not null)
            {
                HelpArt.MeasureText(Canvas, (string)MyPage.NextPage.Text + " ►", Font, 0, Width / 2, ref R, ref R2);
                RightWidth = R;
            }


            // Height is the taller of the two second measured values plus the font size and 10
            // padding: values of 20 and 35 with a font size of 16 give 35 + 16 + 10 = 61.
            int H = System.Math.Max(L2, R2) + (int) Font.Size;
            MyHeight = H + 10;
        }

        public void Render(HCGraphics Canvas, int Left, int Top, int Width, float Scale, bool Over, bool Pressed,
            bool Print, List<string> Search)
        {
            HCFont Font = ArtTools.GetFont(16 * Scale);

            int X = Left, Y = Top;
            char LeftArrow = '◄';
            char RightArrow = '►';

            // Right-to-left swaps the arrows and puts the previous link in the right half and the
            // next link in the left half.
            if (CyratroSettings.LanguageRTL)
            {
                X = Left + Width;
                LeftArrow = '►';
                RightArrow = '◄';
            }

            HCBrush TextBrush = null;

            // Render reads MyPage without a null check, so Page must be set before drawing.
            if (MyPage.PreviousPage is not null)
            {
                TextBrush = IconColors.DarkBlueBrush;
                // Only the link under the pointer turns white when hovered or pressed; the other
                // stays dark blue.
                if ((Pressed || Over) && !OverRight)
                {
                    TextBrush = HCBrush.White;
                }

                if (CyratroSettings.LanguageRTL)
                {
                    HelpArt.DrawText(Canvas, LeftArrow + " " + (string)MyPage.PreviousPage.Text, Font, TextBrush,
                        Left + Width / 2, Left + Width, ref X, ref Y, Print, Search);
                }
                else
                {
                    HelpArt.DrawText(Canvas, LeftArrow + " " + (string)MyPage.PreviousPage.Text, Font, TextBrush, Left,
                        Left + Width / 2, ref X, ref Y, Print, Search);
                }
            }


            if (MyPage.NextPage is not null)
            {
                TextBrush = IconColors.DarkBlueBrush;
                if ((Pressed || Over) && OverRight)
                {
                    TextBrush = HCBrush.White;
                }


                if (CyratroSettings.LanguageRTL)
                {
                    // In right-to-left layouts the next link starts RightWidth + 1 from the left
                    // edge: Left 0 and RightWidth 120 give X = 121.
                    X = Left + 1 + RightWidth;
                    HelpArt.DrawText(Canvas, (string)MyPage.NextPage.Text + " " + RightArrow, Font, TextBrush, Left,
                        Left + Width / 2, ref X, ref Y, Print, Search);
                }
                else
                {
                    // The start is set back by the measured width so the text ends one pixel
                    // before the right edge: Left 0, Width 600 and RightWidth 120 give X = 479.
                    X = Left + Width - 1 - RightWidth;
                    HelpArt.DrawText(Canvas, (string)MyPage.NextPage.Text + " " + RightArrow, Font, TextBrush, Left + Width / 2,
                        Left + Width, ref X, ref Y, Print, Search);
                }
            }
        }
    }
}
