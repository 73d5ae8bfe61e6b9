/*
 * Lays out and paints the inline pieces of help text (shortcut keys, wrapped plain text, bullet
 * dots, red script-id boxes and colour-coded StringPlus characters) by moving a pen position X, Y
 * that is passed by reference from one call to the next. Most pieces have a Measure method that
 * only advances the pen and a Draw method that paints at it. HelpCellText, for example, uses
 * MeasureText for its height and DrawText to paint, so each pair must wrap and space in the same
 * way. An item wraps when it would cross the edge and the pen is not already at the line start.
 * After an item is placed, the pen moves past its width, often plus a gap of a quarter of the font
 * size. When CyratroSettings.LanguageRTL is set, DrawShortcut, DrawDot, DrawText, DrawScriptId and
 * MeasureScriptId start lines at Right and move X leftward.
 */
using System;
using System.Collections.Generic;

using SolbeRia.Menus;
using SolbeRia.Art;
using SolbeRia;
using SolbeRia.Utilities;

namespace QuataRex.DocHelp
{
    public class HelpArt
    {
        /// <summary>
        /// Advances the pen past a shortcut key without painting, moving left to right. The key's
        /// height is the height of a measured "A", and its width comes from ShortcutArt.GetWidth
        /// for a box that tall and as wide as the line. An empty key leaves X and Y untouched.
        /// Example: with Left 0, Right 200 and X 180, a key 40 wide wraps to X 0 and Y plus 1.2
        /// line heights, then X becomes 40 plus a quarter of the font size.
        /// </summary>
        public static void MeasureShortcut(HCGraphics Canvas, ShortcutKey Key, HCFont F, int Left, int Right, ref int X, ref int Y)
        {
            if (Key.IsEmpty)
                return;

            HCSizeD S = Canvas.MeasureString("A", F, (Right - Left), ArtTools.SFormat);
            int TextHeight = (int)S.Height;
            int Width = ShortcutArt.GetWidth(Key, new HCRectangle(0, 0, (Right - Left), TextHeight));
            S.Width = Width;
            S.Height = TextHeight;

            // The X != Left test keeps an item wider than the whole line on the current line
            // instead of leaving an empty line above it.
            if ((X + S.Width > Right) && (X != Left))
            {
                X = Left;
                Y = Y + (int)(S.Height * 1.2);
            }

            X = X + (int)S.Width + (int)(F.Size * .25);
        }

        /// <summary>
        /// Paints a shortcut key at the pen, using the same size, wrap rule and gap as
        /// MeasureShortcut. It mirrors them for right to left, where X is the key's right edge and
        /// moves leftward. While not printing, the key gets a yellow backdrop if Key.Contains
        /// matches any search word. The words are passed as given, without lowering.
        /// </summary>
        public static void DrawShortcut(HCGraphics Canvas, ShortcutKey Key, HCFont F, HCBrush B, int Left, int Right, ref int X, ref int Y, bool Print, List<string> SearchWords)
        {
            if (Key.IsEmpty)
                return;

            bool Hilite = false;
            bool RightToLeft = CyratroSettings.LanguageRTL;

            HCSizeD S = Canvas.MeasureString("A", F, (Right - Left), ArtTools.SFormat);
            int TextHeight = (int)S.Height;
            int Width = ShortcutArt.GetWidth(Key, new HCRectangle(0, 0, (Right - Left), TextHeight));
            S.Width = Width;
            S.Height = TextHeight;

            if (RightToLeft)
            {
                // Right to left the test is against Left: the key would cross it, so the pen
                // returns to Right on the next line.
                if ((X - S.Width < Left) && (X != Right))
                {
                    X = Right;
                    Y = Y + (int)(S.Height * 1.2);
                }
            }
            else
            {
                if ((X + S.Width > Right) && (X != Left))
                {
                    X = Left;
                    Y = Y + (int)(S.Height * 1.2);
                }
            }

            if ((SearchWords != null) && (SearchWords.Count > 0) && !Print)
            {
                Hilite = false;
                for (int tli = 0; tli < SearchWords.Count; tli++)
                {
                    if (Key.Contains(SearchWords[tli]))
                    {
                        Hilite = true;
                        break;
                    }
                }
                if (Hilite)
                {
                    if (RightToLeft)
                        Canvas.FillRectangleD(IconColors.YellowBrush, (X - S.Width), Y, S.Width, S.Height);
                    else
                        Canvas.FillRectangleD(IconColors.YellowBrush, (X), Y, S.Width, S.Height);
                }
            }

            if (RightToLeft)
            {
                ShortcutArt.Draw(Canvas, Key, new HCRectangle(X - (int)S.Width, Y, Width, TextHeight), B, ArtColors.LightShadowBrush);
                X = X - ((int)S.Width + (int)(F.Size * .25));
            }
            else
            {
                ShortcutArt.Draw(Canvas, Key, new HCRectangle(X, Y, Width, TextHeight), B, ArtColors.LightShadowBrush);
                X = X + ((int)S.Width + (int)(F.Size * .25));
            }
        }

        /// <summary>
        /// The word-wrap pass for plain text. It must split and space words the same way DrawText
        /// does. It also trims Text first, as DrawText does.
        /// </summary>
        public static void MeasureText(HCGraphics Canvas, string Text, HCFont F, int Left, int Right, ref int X, ref int Y)
        {
            if (String.IsNullOrEmpty(Text))
                return;

            Text = Text.Trim();
            // Read once so the splitting and the gap rule below agree for the whole call.
            bool SymbolLanguage = IsSymbolLanguage;
            string[] Parts = SplitText(Text);
            HCSizeD S2 = Canvas.MeasureString("A", F, (Right - Left), ArtTools.SFormat);

            for (int i = 0; i < Parts.Length; i++)
            {
                // A newline part resets X and drops two heights of "A", more than the 1.2 used for
                // a wrapped line, so paragraphs get extra space.
                if (Parts[i] == "\n")
                {
                    X = Left;
                    Y = Y + (int)(S2.Height * 2);
                }
                else if (SymbolLanguage && (Parts[i] == " "))
                {
                    // In symbol languages each character is its own part with no gap after it, so
                    // only an actual space character adds the quarter-font gap.
                    X = X + (int)(F.Size * .25);
                }
                else
                {
                    Parts[i] = Parts[i].Trim();
                    HCSizeD S = Canvas.MeasureString(Parts[i], F, (Right - Left), ArtTools.SFormat);
                    if ((X + S.Width > Right) && (X != Left))
                    {
                        X = Left;
                        Y = Y + (int)(S2.Height * 1.2);
                    }
                    // Example in other languages: with a 12-point font the gap is 3, so words 30
                    // and 20 wide starting at X 0 leave X at 56. Empty parts from repeated spaces
                    // still add the gap, here and in DrawText.
                    if (!SymbolLanguage)
                        X = X + (int)S.Width + (int)(F.Size * .25);
                    else
                        X = X + (int)S.Width;
                }
            }
        }

        /// <summary>
        /// Reserves a cell TextHeight wide for a bullet dot of diameter Size. The wrap test uses
        /// Size, but the pen moves by TextHeight, like DrawDot's left-to-right branch. A wrap drops
        /// Y by exactly TextHeight, with no 1.2 factor.
        /// </summary>
        public static void MeasureDot(int Left, int Right, ref int X, ref int Y, int Size, int TextHeight)
        {
            if ((X + Size > Right) && (X != Left))
            {
                X = Left;
                Y = Y + TextHeight;
            }

            X = X + TextHeight;
        }

        /// <summary>
        /// Paints a filled circle Size across, centred in a TextHeight square cell at the pen.
        /// Example: TextHeight 16 and Size 6 give an offset of (16-6)/2 = 5, so left to right the
        /// dot spans X+5 to X+11. Right to left it starts at X-(16+6)/2 = X-11, the same place
        /// within the cell from X-16 to X.
        /// </summary>
        public static void DrawDot(HCGraphics Canvas, HCBrush B, int Left, int Right, ref int X, ref int Y, int Size, int TextHeight)
        {
            bool RightToLeft = CyratroSettings.LanguageRTL;

            if (RightToLeft)
            {
                if ((X - Size < Left) && (X != Right))
                {
                    X = Right;
                    Y = Y + TextHeight;
                }

                Canvas.FillEllipse(B, new HCRectangle(X - ((TextHeight + Size) / 2), (Y + ((TextHeight - Size) / 2)), Size, Size));

                X = X - TextHeight;
            }
            else
            {
                if ((X + Size > Right) && (X != Left))
                {
                    X = Left;
                    Y = Y + TextHeight;
                }

                Canvas.FillEllipse(B, new HCRectangle(X + ((TextHeight - Size) / 2), (Y + ((TextHeight - Size) / 2)), Size, Size));

                X = X + TextHeight;
            }
        }

        /// <summary>
        /// Breaks Text into the parts the wrap loops place one by one. In Chinese or Japanese every
        /// character becomes a part, tabs and carriage returns are dropped, and '\n' and ' ' stay
        /// as parts that the loops treat specially. Otherwise it splits on spaces, carriage returns
        /// and tabs. There a '\n' is its own part only when spaces surround it, and runs of
        /// separators give empty parts.
        /// </summary>
        static string[] SplitText(string Text)
        {
            if (IsSymbolLanguage)
            {
                List<string> TextList = new List<string>();
                char C;

                for (int i = 0; i < Text.Length; i++)
                {
                    C = Text[i];
                    switch (C)
                    {
                        case '\t':
                            continue; 
                        case '\r':
                            continue;
                        default:
                            TextList.Add(C.ToString());
                            break;
                    }
                }

                string[] TextArray = new string[TextList.Count];

                for (int i = 0; i < TextList.Count; i++)
                    TextArray[i] = TextList[i];

                return TextArray;
            }
            else
            {
                return Text.Split(new char[] { ' ', '\r', '\t' });
            }
        }

        /// <summary>
        /// True for the two Chinese languages and Japanese, which are laid out per character. It is
        /// read afresh on each access, so it follows language changes.
        /// </summary>
        static bool IsSymbolLanguage
        {
            get
            {
                return
                    (CyratroSettings.Language == LanguageNames.ChineseSimplified) ||
                    (CyratroSettings.Language == LanguageNames.ChineseTraditional) ||
                    (CyratroSettings.Language == LanguageNames.Japanese)
                    ;
            }
        }

        /// <summary>
        /// Paints Text in white on a red box 10 wider than the text, with three small white squares
        /// at X+1 and the text starting 8 in. It then moves the pen past the box with no extra gap.
        /// Print does not change the drawing, and there is no search highlight.
        /// </summary>
        public static void DrawScriptId(HCGraphics Canvas, string Text, HCFont F, int Left, int Right, ref int X, ref int Y, bool Print)
        {
            if (String.IsNullOrEmpty(Text))
                return;

            HCSizeD S = Canvas.MeasureString(Text, F, (Right - Left), ArtTools.SFormat);
            S.Width = S.Width + 10;
            bool RightToLeft = CyratroSettings.LanguageRTL;

            if (RightToLeft)
            {
                if ((X - S.Width < Left) && (X != Right))
                {
                    X = Right;
                    Y = Y + (int)(S.Height * 1.2);
                }
            }
            else
            {
                if ((X + S.Width > Right) && (X != Left))
                {
                    X = Left;
                    Y = Y + (int)(S.Height * 1.2);
                }
            }

            if (RightToLeft)
                Canvas.FillRectangleD(IconColors.RedBrush, X - S.Width, Y, S.Width, S.Height);
            else
                Canvas.FillRectangleD(IconColors.RedBrush, X, Y, S.Width, S.Height);

            // Splits the box height, less 2 and two pen widths of 5%, into thirds for the squares.
            // Example: height 20 gives PenWidth 1 and ThirdHeight round(16/3) = 5, so squares 3 by
            // 4 sit at Y+1, Y+6 and Y+11.
            int PenWidth = (int)(S.Height * .05);
            int ThirdHeight = (int)Math.Round((S.Height - 2 - PenWidth - PenWidth) / 3);
            Canvas.FillRectangle(HCBrush.White, X + 1, Y + 1, ThirdHeight - 2, ThirdHeight - 1);
            Canvas.FillRectangle(HCBrush.White, X + 1, Y + 1 + ThirdHeight, ThirdHeight - 2, ThirdHeight - 1);
            Canvas.FillRectangle(HCBrush.White, X + 1, Y + 1 + ThirdHeight + ThirdHeight, ThirdHeight - 2, ThirdHeight - 1);

            if (RightToLeft)
            {
                Canvas.DrawString(Text, F, HCBrush.White, (float)((X - S.Width) + 8), (float)Y, ArtTools.SFormat);
                X = X - (int)S.Width;
            }
            else
            {
                Canvas.DrawString(Text, F, HCBrush.White, X + 8, Y, ArtTools.SFormat);
                X = X + (int)S.Width;
            }
        }

        /// <summary>
        /// Sizing twin of DrawScriptId, with the same 10-pixel widening, wrap rule and
        /// right-to-left handling, and no gap after the box.
        /// </summary>
        public static void MeasureScriptId(HCGraphics Canvas, string Text, HCFont F, int Left, int Right, ref int X, ref int Y)
        {
            if (String.IsNullOrEmpty(Text))
                return;

            HCSizeD S = Canvas.MeasureString(Text, F, Right - Left, ArtTools.SFormat);
            S.Width = S.Width + 10;

            bool RightToLeft = CyratroSettings.LanguageRTL;

            if (RightToLeft)
            {
                if ((X - S.Width < Left) && (X != Right))
                {
                    X = Right;
                    Y = Y + (int)(S.Height * 1.2);
                }
            }
            else
            {
                if ((X + S.Width > Right) && (X != Left))
                {
                    X = Left;
                    Y = Y + (int)(S.Height * 1.2);
                }
            }

            if (RightToLeft)
                X = X - (int)S.Width;
            else
                X = X + (int)S.Width;
        }

        /// <summary>
        /// The drawing pass that matches MeasureText. It trims Text first, and each part is
        /// trimmed before it is measured.
        /// </summary>
        public static void DrawText(HCGraphics Canvas, string Text, HCFont F, HCBrush B, int Left, int Right, ref int X, ref int Y, bool Print, List<string> SearchWords)
        {
            if (String.IsNullOrEmpty(Text))
                return;

            Text = Text.Trim();
            bool SymbolLanguage = IsSymbolLanguage;
            string[] Parts = SplitText(Text);
            bool RightToLeft = CyratroSettings.LanguageRTL;
            string TestText;
            HCSizeD S;
            // Line height comes from a measured "A" rather than from each part, so wrap and
            // newline steps match MeasureText.
            HCSizeD S2 = Canvas.MeasureString("A", F, Right - Left, ArtTools.SFormat);
            bool Hilite = false;

            for (int i = 0; i < Parts.Length; i++)
            {
                if (Parts[i] == "\n")
                {
                    if (RightToLeft)
                        X = Right;
                    else
                        X = Left;

                    S = S2;
                    Y = Y + (int)(S.Height * 2.0);
                }
                else if (SymbolLanguage && (Parts[i] == " "))
                {
                    if (RightToLeft)
                        X = X - (int)(F.Size * .25);
                    else
                        X = X + (int)(F.Size * .25);
                }
                else
                {
                    // Each part is measured after trimming and before any right-to-left
                    // rearranging, so the width matches the characters that are drawn.
                    Parts[i] = Parts[i].Trim();
                    S = Canvas.MeasureString(Parts[i], F, Right - Left, ArtTools.SFormat);
                    if (RightToLeft)
                    {
                        if ((X - S.Width < Left) && (X != Right))
                        {
                            X = Right;
                            Y = Y + (int)(S2.Height * 1.2);
                        }
                    }
                    else
                    {
                        if ((X + S.Width > Right) && (X != Left))
                        {
                            X = Left;
                            Y = Y + (int)(S2.Height * 1.2);
                        }
                    }

                    // Only the part is lowered, so search words must already be lower case to
                    // match. IndexOf finds a word anywhere inside the part.
                    TestText = Tools.StringToLower(Parts[i]);

                    // Printing never highlights; a highlighted part gets a yellow backdrop and is
                    // drawn in the input-text colour.
                    if ((SearchWords != null) && (SearchWords.Count > 0) && !Print)
                    {
                        Hilite = false;
                        for (int tli = 0; tli < SearchWords.Count; tli++)
                        {
                            if (TestText.IndexOf(SearchWords[tli]) > -1)
                            {
                                Hilite = true;
                                break;
                            }
                        }
                        if (Hilite)
                        {
                            if (RightToLeft)
                                Canvas.FillRectangleD(IconColors.YellowBrush, X - S.Width, Y, S.Width, S.Height);
                            else
                                Canvas.FillRectangleD(IconColors.YellowBrush, X, Y, S.Width, S.Height);
                        }
                    }
                    else
                        Hilite = false;

                    if (RightToLeft)
                    {
                        // Right to left, a trailing mark that is not a letter, digit or '+' is
                        // moved to the front, so "end." is drawn as ".end" and the mark lands on
                        // the left of the word.
                        if (Parts[i].Length > 0)
                        {
                            char CC = Parts[i][Parts[i].Length - 1];
                            if (!Char.IsLetterOrDigit(CC))
                            {
                                if (CC != '+')
                                    Parts[i] = CC.ToString() + Parts[i].Substring(0, Parts[i].Length - 1);
                            }
                        }

                        if (Hilite)
                            Canvas.DrawString(Parts[i], F, ArtColors.InputTextBrush, (X - S.Width), Y, ArtTools.SFormat);
                        else
                            Canvas.DrawString(Parts[i], F, B, (X - S.Width), Y, ArtTools.SFormat);

                        if (!SymbolLanguage)
                            X = X - ((int)S.Width + (int)(F.Size * .25));
                        else
                            X = X - (int)S.Width;
                    }
                    else
                    {
                        if (Hilite)
                            Canvas.DrawString(Parts[i], F, ArtColors.InputTextBrush, X, Y, ArtTools.SFormat);
                        else
                            Canvas.DrawString(Parts[i], F, B, X, Y, ArtTools.SFormat);

                        if (!SymbolLanguage)
                            X = X + ((int)S.Width + (int)(F.Size * .25));
                        else
                            X = X + (int)S.Width;
                    }
                }
            }
        }

        /// <summary>
        /// Picks the brush for a parsed character's type. Strings, print text and any unlisted type
        /// keep the caller's Default brush.
        /// </summary>
        static HCBrush GetParseColor(CharTypes Type, HCBrush Default)
        {
            switch (Type)
            {
                case CharTypes.String:
                    return Default;
                case CharTypes.Keyword:
                case CharTypes.Operator:
                    return IconColors.VeryDarkPurpleBrush;
                case CharTypes.Number:
                case CharTypes.Range:
                case CharTypes.Bit:
                    return IconColors.VeryDarkGreenBrush;
                case CharTypes.Comment:
                    return IconColors.VeryDarkRedBrush;
                case CharTypes.Enumerated:
                    return IconColors.VeryDarkBlueBrush;
                case CharTypes.CodeReference:
                    return IconColors.LightishBlueBrush;
                case CharTypes.Print:
                default:
                    return Default;
            }
        }

        /// <summary>
        /// Advances the pen character by character through a StringPlus, with no gap between
        /// characters, moving left to right. A '\n' drops 1.5 heights of "A", measured with
        /// NoFormat in a 2000-wide box, while a wrap drops 1.2 of that height. These steps must
        /// stay in step with DrawTextPlus.
        /// </summary>
        public static void MeasureTextPlus(HCGraphics Canvas, StringPlus Text, HCFont F, int Left, int Right, ref int X, ref int Y)
        {
            if (Text.Length == 0)
                return;

            HCSizeD S = default(HCSizeD);
            HCSizeD S2 = Canvas.MeasureString("A", F, 2000, ArtTools.NoFormat);

            for (int i = 0; i < Text.Length; i++)
            {
                if (Text[i].Value == '\n')
                {
                    X = Left;
                    Y = Y + (int)(S2.Height * 1.5);
                }
                else
                {
                    S = Canvas.MeasureString(Text[i].Value.ToString(), F, Right - Left, ArtTools.SFormat);
                    if ((X + S.Width > Right) && (X != Left))
                    {
                        X = Left;
                        Y = Y + (int)(S2.Height * 1.2);
                    }
                    X = X + (int)S.Width;
                }
            }
        }

        /// <summary>
        /// Paints each character at the pen in the colour that GetParseColor gives its type,
        /// following the same newline, wrap and advance steps as MeasureTextPlus.
        /// </summary>
        public static void DrawTextPlus(HCGraphics Canvas, StringPlus Text, HCFont F, HCBrush B, int Left, int Right, ref int X, ref int Y, bool Print, List<string> SearchWords)
        {
            if (Text.Length == 0)
                return;

            HCSizeD S = default(HCSizeD);
            HCSizeD S2 = Canvas.MeasureString("A", F, 2000, ArtTools.NoFormat);

            for (int i = 0; i < Text.Length; i++)
            {
                if (Text[i].Value == '\n')
                {
                    X = Left;
                    Y = Y + (int)(S2.Height * 1.5);
                }
                else
                {
                    S = Canvas.MeasureString(Text[i].Value.ToString(), F, Right - Left, ArtTools.SFormat);
                    if ((X + S.Width > Right) && (X != Left))
                    {
                        X = Left;
                        Y = Y + (int)(S2.Height * 1.2);
                    }
                    Canvas.DrawString(Text[i].Value.ToString(), F, GetParseColor(Text[i].Type, B), X, Y, ArtTools.SFormat);
                    X = X + (int)S.Width;
                }
            }
        }
    }
}
