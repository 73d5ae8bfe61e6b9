/*
 * Encodes an HCImage as a PNG, either as 32-bit ARGB pixels or, for 8 bits, as a palette image.
 * The palette image is built by counting colors, optionally quantizing and dithering them, and
 * mapping each pixel to one of 256 palette entries. The palette path runs in a fixed order:
 * GetColorList counts colors, and Compress reduces and sorts them. GetPalette then fills a shared
 * Index dictionary with the first 256 colors and nearest matches for the rest. Last, DrawImage
 * looks up every pixel in that Index, adding unseen colors as it meets them. MakeSafe forces alpha
 * fully on or off, using a 2x2 pattern to stand in for partial transparency.
 */
using System;
using System.Collections.Generic;
using SolbeRia.Art;

namespace SolbeRia.PNG
{
    internal class PNGCompress
    {
        /// <summary>
        /// Every channel is zero; SortColorList moves this color to palette slot 0 whenever it is
        /// counted.
        /// </summary>
        private static HCColor Transparent = new HCColor(0, 0, 0, 0);
        /// <summary>
        /// Candidate quantization steps, from finest to coarsest, tried in order by GetSteps.
        /// </summary>
        private static int[] Steps = new int[] { 2, 3, 5, 9, 13, 19 };

        public static string SaveImageToBase64(HCImage C, int NewBits, bool MakeSafe)
        {
            System.IO.MemoryStream FS = new System.IO.MemoryStream();
            SaveImage(C, FS, NewBits, MakeSafe);
            string Res = Convert.ToBase64String(FS.ToArray());
            FS.Close();
            // The limit is in thousands of base64 characters, so the default of 48 rejects text
            // longer than 48000 characters; a setting of zero or less turns the check off.
            int Max = SoftwareSettings.GetInteger("MaxBase64Size", 48);
            if (Max > 0 && Res.Length > Max * 1000)
            {
                throw new HiddenException(Languages.Lang.Get("ErrorBase64TooLarge", Res.Length / 1000, Max));
            }
            return "data:image/png;base64," + Res;
        }

        /// <summary>
        /// Writes the PNG to the file at Location through the stream overload, then closes the
        /// file.
        /// </summary>
        public static void SaveImage(HCImage C, string Location, int NewBits, bool MakeSafe)
        {
            System.IO.FileStream FS = HCIO.FileOpenWrite(Location);
            SaveImage(C, FS, NewBits, MakeSafe);
            FS.Close();
        }

        /// <summary>
        /// With NewBits 8 a palette image is written, otherwise each pixel is packed into one ARGB
        /// int.
        /// </summary>
        public static unsafe void SaveImage(HCImage C, System.IO.Stream FS, int NewBits, bool MakeSafe)
        {
            if(NewBits == 8)
            {
                bool HasAlpha = false;
                int PaddingMarginLeft = 0;
                // When Width % 4 is 2 or 3, one padding column goes on the left of each row and
                // the rest on the right. Width % 4 columns are added in all: width 6 gives 8 with
                // columns 0 and 7 as padding, width 5 gives 6 with only column 5 as padding.
                if(C.Width % 4 >= 2)
                {
                    PaddingMarginLeft = 1;
                }
                // A transparent entry is seeded into the counts whenever padding will be added, so
                // the padding has a palette color.
                Dictionary<HCColor, int> ColorList = GetColorList(C, NewBits, MakeSafe, ((C.Width % 4) != 0), out HasAlpha);
                HCColor[] Pal;
                int[,] Data = Compress(C, ColorList, MakeSafe, out Pal);
                int PaddedWidth = C.Width + C.Width % 4;
                int ExtraIndex = 0;
                // Padding uses the last palette index whose alpha is zero, or index 0 if none is
                // found.
                if (C.Width % 4 != 0)
                {
                    for (int i = 0; i < Pal.Length; i++)
                    {
                        if (Pal[i].A == 0)
                        {
                            ExtraIndex = i;
                        }
                    }
                }
                int[] FlatData = new int[C.Height * PaddedWidth];
                for (int y = 0; y < C.Height; y++)
                {
                    for (int x = 0; x < C.Width; x++)
                    {
                        // Data is indexed [x, y]; a left margin shifts every pixel one column
                        // right.
                        FlatData[y * PaddedWidth + x + PaddingMarginLeft] = Data[x, y];
                    }
                    if(PaddingMarginLeft == 1)
                    {
                        FlatData[y * PaddedWidth] = ExtraIndex;
                    }
                    // Fills the right-hand padding columns until the row reaches PaddedWidth.
                    for (int x = C.Width; x < PaddedWidth - PaddingMarginLeft; x++)
                    {
                        FlatData[y * PaddedWidth + x + PaddingMarginLeft] = ExtraIndex;
                    }
                }
                PngEncoder encoder = new PngEncoder(FlatData, PaddedWidth, C.Height, NewBits, Pal);
                byte[] byteStream = encoder.pngEncode();//	get encoded PNG as byte stream
                FS.Write(byteStream, 0, byteStream.Length);
            }
            else
            {
                int[] Data = new int[C.Height * C.Width];
                // Bytes beyond the 4-byte pixels at the end of each row, skipped after every row.
                int PaddingMargin = C.BytesPerRow - 4 * C.Width;
                byte* CP = (byte*)C.CreatePointerToData().ToPointer();
                for (int y = 0; y < C.Height; y++)
                {
                    for (int x = 0; x < C.Width; x++)
                    {
                        // Source bytes are in B, G, R, A order and are packed as A<<24 | R<<16 |
                        // G<<8 | B; under MakeSafe, alpha becomes 0xFF only above 128 and 0
                        // otherwise.
                        int I = 0;
                        if (MakeSafe)
                        {
                            if (CP[3] > 128)
                            {
                                I |= unchecked((int)0xFF000000);
                            }
                        }
                        else
                        {
                            I |= CP[3] << 24;
                        }
                        I |= CP[2] << 16;
                        I |= CP[1] << 8;
                        I |= CP[0];
                        Data[y * C.Width + x] = I;
                        CP += 4;
                    }
                    CP += PaddingMargin;
                }
                C.ReleasePointerToData();
                PngEncoder encoder = new PngEncoder(Data, C.Width, C.Height, NewBits);
                byte[] byteStream = encoder.pngEncode();//	get encoded PNG as byte stream

                FS.Write(byteStream, 0, byteStream.Length);
            }
        }

        /// <summary>
        /// Compresses the image by removing duplicate colors using values 
        /// defined by Step and MakeSafe.
        /// </summary>
        /// <param name="C">The HCImage to compress</param>
        /// <param name="ColorList">The list of colors used. Typically generated with GetColorList</param>
        /// <param name="MakeSafe">Set to true if colors must be binary
        /// <param name="Pal">OUT: The color palette</param>
        /// pixels (255 or 0 values only)</param>
        /// <returns>An 2 dimensional array, containing indexes of the color palette for each pixel</returns>
        private static int[,] Compress(HCImage C, Dictionary<HCColor, int> ColorList, bool MakeSafe, out HCColor[] Pal)
        {
            // The palette has 256 entries; colors are quantized only when there are more than 384
            // distinct ones.
            int Cols = 256;
            int Step = 1;
            if (ColorList.Count > Cols * 1.5)
            {
                // The loop tries this step, then steps 2 finer, until the reduced list keeps at
                // least 225 colors or the step is 3 or less. For 5000 colors GetSteps gives 5, so
                // 5 is tried first and, if that leaves fewer than 225 colors, 3.
                Step = GetSteps(ColorList.Count, Cols);
                Dictionary<HCColor, int> NewList = null;
                // Offsets the subtraction at the top of the loop, so the first pass uses the step
                // GetSteps returned.
                Step += 2;
                do
                {
                    Step -= 2;
                    NewList = ReduceColorList(ColorList, C.Width, C.Height, Step, MakeSafe);
                    if (NewList.Count >= 255 - 30)
                    {
                        break;
                    }
                } while (Step > 3);
                // If more than 1500 colors remain, the step grows by one until they no longer do.
                while (NewList.Count > 1500)//Too many HCColors in the list
                {
                    Step++;
                    NewList = ReduceColorList(ColorList, C.Width, C.Height, Step, MakeSafe);
                }
                ColorList = NewList;
            }
            // Index is shared: GetPalette fills it for every sorted color, and DrawImage extends
            // it.
            List<HCColor> Sort = SortColorList(ColorList);
            int[,] NewImage = new int[C.Width, C.Height];
            Dictionary<HCColor, int> Index = new Dictionary<HCColor, int>();
            Pal = GetPalette(Sort, Index, Cols, Step);
            DrawImage(C, NewImage, Index, Sort, Cols, Step, MakeSafe);
            return NewImage;
        }

        /// <summary>
        /// Quantizes each pixel with the GetStep rules, now at its real x and y so the dither
        /// pattern varies across the image, and stores the palette index in NewImage[x, y]. A
        /// quantized color missing from Index is matched to its nearest palette entry once and
        /// cached.
        /// </summary>
        private static unsafe void DrawImage(HCImage Source, int[,] NewImage, Dictionary<HCColor, int> Index,
            List<HCColor> Sort, int MaxCols, int Step, bool MakeSafe)
        {
            // Here nothing is written, so NewImage stays all zeros, which is palette index 0.
            if (Source == null || Source.ToNative() == null)
            {
                return;
            }
            int w = Source.Width;
            int h = Source.Height;
            // If reading fails, pixels not yet reached keep index 0.
            try
            {
                HCColor C;
                byte* CP = (byte*)Source.CreatePointerToData().ToPointer();
                // Row padding in bytes, skipped after each row.
                int PM = Source.BytesPerRow - 4 * w;
                for (int y = 0; y < h; y++)
                {
                    for (int x = 0; x < w; x++)
                    {
                        // HCColor takes alpha first, while the source bytes run B, G, R, A.
                        C = new HCColor(GetStep(*(CP+3), Step, x, y, true, MakeSafe), GetStep(*(CP+2), Step, x, y, false, MakeSafe),
                            GetStep(CP[1], Step, x, y, false, MakeSafe), GetStep(*(CP), Step, x, y, false, MakeSafe));
                        if (!Index.ContainsKey(C))
                        {
                            AddColorToIndex(C, Index, Sort, MaxCols, Step);
                        }
                        NewImage[x, y] = Index[C];
                        CP += 4;
                    }
                    CP += PM;
                }
                Source.ReleasePointerToData();
            }
            catch
            {
                //If we get an error, skip this image
            }
        }

        /// <summary>
        /// Quantizes only rare colors, those on fewer than Width*Height/200 pixels (under 500 for a
        /// 100000-pixel image), and merges their counts with any color they fall onto. Common
        /// colors keep their exact value. Position (0, 0) is used, so the dither pattern does not
        /// vary here.
        /// </summary>
        private static Dictionary<HCColor, int> ReduceColorList(Dictionary<HCColor, int> CountList, int Width, int Height, int Step, bool MakeSafe)
        {
            Dictionary<HCColor, int> NewList = new Dictionary<HCColor, int>();
            var E = CountList.GetEnumerator();
            HCColor C;
            int Limit = (Width * Height) / 200;
            while (E.MoveNext())
            {
                C = E.Current.Key;
                if (E.Current.Value < Limit)
                {
                    C = new HCColor(GetStep(C.A, Step, 0, 0, true, MakeSafe), GetStep(C.R, Step, 0, 0, false, MakeSafe),
                        GetStep(C.G, Step, 0, 0, false, MakeSafe), GetStep(C.B, Step, 0, 0, false, MakeSafe));
                }
                if (!NewList.ContainsKey(C))
                {
                    NewList.Add(C, E.Current.Value);
                }
                else
                {
                    NewList[C] = NewList[C] + E.Current.Value;
                }
            }
            return NewList;
        }

        /// <summary>
        /// Quantizes one channel value for the pixel at (X, Y).
        /// </summary>
        private static int GetStep(int Value, int Step, int X, int Y, bool Alpha, bool MakeSafe)
        {
            if (!MakeSafe || !Alpha)
            {
                // Values 0 and 255, and any value when the step is 1, pass through unchanged,
                // except for alpha under MakeSafe.
                if (Value == 255 || Value == 0 || Step == 1)//If Value is 255, it should always stay 255 - edge cases are easier to indetify
                {
                    return Value;
                }
            }
            // Under MakeSafe, alpha becomes 0 or 255, and partial alpha is drawn as a 2x2 pattern:
            // 40 to 117 turns on 1 pixel of 4, 118 to 161 a checkerboard of 2, and 162 to 235 3 of
            // 4.
            if (Alpha && MakeSafe)
            {
                if (Value > 235)
                {
                    return 255;
                }
                else if (Value < 40)
                {
                    return 0;
                }
                else if (Value < 118)
                {
                    if (X % 2 == 0 && Y % 2 == 0)
                    {
                        return 255;
                    }
                    return 0;
                }
                else if (Value < 162)
                {
                    if ((X % 2) == (Y % 2))
                    {
                        return 255;
                    }
                    return 0;
                }
                else
                {
                    if (X % 2 == 0 && Y % 2 == 0)
                    {
                        return 0;
                    }
                    return 255;
                }
            }
            else//Not safe or not alpha, anti-alias it
            {
                if (Alpha)
                {
                    // Alpha is quantized twice as coarsely as color.
                    Step *= 2;
                }
                // Ordered dither: pixels whose x and y parity match round to the nearest multiple
                // of Step, even-x odd-y pixels round down, and odd-x even-y pixels round up. For
                // Value 100 and Step 9 these give 99, 99 and 108.
                int xmod = X % 2;
                int ymod = Y % 2;
                if (xmod == ymod)//Round off
                {
                    int Val = Step * (int)Math.Round(Value / (float)Step);
                    // A multiple of Step can pass 255: Value 254 with Step 13 rounds to 20 × 13 =
                    // 260, clamped here to 255.
                    if (Val > 255)
                    {
                        Val = 255;
                    }
                    return Val;
                }
                else if (xmod == 0)//Bucket down
                {
                    int Val = Step * (int)Math.Floor(Value / (float)Step);
                    if (Val > 255)
                    {
                        Val = 255;
                    }
                    return Val;
                }
                else//Bucket up
                {
                    int Val = Step * (int)Math.Ceiling(Value / (float)Step);
                    if (Val > 255)
                    {
                        Val = 255;
                    }
                    return Val;
                }
            }
        }

        /// <summary>
        /// Returns the colors in descending order of count, with Transparent first when present.
        /// </summary>
        private static List<HCColor> SortColorList(Dictionary<HCColor, int> CountList)
        {
            List<HCColor> List = new List<HCColor>();
            int Start = 0;
            if (CountList.ContainsKey(Transparent))
            {
                List.Add(Transparent);
                // Removing Transparent keeps the enumeration below from adding it twice; the
                // caller's dictionary loses that entry.
                CountList.Remove(Transparent);
                Start++;
            }
            var E = CountList.GetEnumerator();
            while (E.MoveNext())
            {
                List.Add(E.Current.Key);
            }

            HCColor TempC;
            int Ctr = 0;
            bool Switched = false;
            do
            {
                Ctr++;
                Switched = false;
                // Bubble sort from Start, so slot 0 keeps Transparent; passes repeat until one
                // makes no swap. Equal counts are never swapped, so they keep their enumeration
                // order.
                for (int i = Start; i < List.Count - 1; i++)
                {
                    if (CountList[List[i]] < CountList[List[i + 1]])
                    {
                        TempC = List[i];
                        List[i] = List[i + 1];
                        List[i + 1] = TempC;
                        Switched = true;
                    }
                }
            } while (Switched);
            return List;
        }

        /// <summary>
        /// Returns the first entry of Steps for which Count / step is under MaxCols * 6, or the
        /// last entry if none is. For 256 palette colors the bound is 1536, so 3000 colors gives 2
        /// (1500 &lt; 1536) and 5000 gives 5.
        /// </summary>
        private static int GetSteps(int Count, int MaxCols)
        {
            int Step = 1;
            for (int x = 0; x < Steps.Length; x++)
            {
                Step = Steps[x];
                if (Count / Steps[x] < MaxCols * 6)
                {
                    break;
                }
            }
            return Step;
        }

        /// <summary>
        /// The palette always has MaxCols slots. The first MaxCols sorted colors fill them in order
        /// and map to their own index, and slots stay at their default value when there are fewer
        /// colors.
        /// </summary>
        private static HCColor[] GetPalette(List<HCColor> Sort, Dictionary<HCColor, int> Index, int MaxCols, int Step)
        {
            HCColor[] Pal = new HCColor[MaxCols];
            for (int i = 0; i < MaxCols && i < Sort.Count; i++)
            {
                Pal[i] = Sort[i];
                Index.Add(Sort[i], i);
            }
            // Each remaining color maps to the entry with the smallest sum of absolute A, R, G and
            // B differences. On a tie the earlier, more frequent entry wins, and an exact match
            // ends the search.
            if (Sort.Count > MaxCols)//Too many colors, find 255 colors that are similar
            {
                int Dif = 0;
                int LastDif = int.MaxValue;
                int Pos = 0;
                HCColor C, D;
                for (int i = MaxCols; i < Sort.Count; i++)
                {
                    C = Sort[i];
                    Pos = 0;
                    LastDif = int.MaxValue;
                    for (int j = 0; j < MaxCols; j++)
                    {
                        D = Sort[j];
                        Dif = Math.Abs(C.A - D.A) + Math.Abs(C.R - D.R) + Math.Abs(C.G - D.G) + Math.Abs(C.B - D.B);
                        if (Dif < LastDif)
                        {
                            LastDif = Dif;
                            Pos = j;
                            if (LastDif == 0)
                            {
                                break;
                            }
                        }
                    }
                    Index.Add(Sort[i], Pos);
                }
            }
            return Pal;
        }

        /// <summary>
        /// Runs the same nearest-color search as GetPalette over at most the first MaxCols sorted
        /// colors. The result is cached in Index, so later pixels of this color skip the search.
        /// </summary>
        private static void AddColorToIndex(HCColor Col, Dictionary<HCColor, int> Index, List<HCColor> Sort, int MaxCols, int Step)
        {
            int Dif = 0;
            int LastDif = int.MaxValue;
            int Pos = 0;
            LastDif = int.MaxValue;
            HCColor D;
            for (int j = 0; j < MaxCols && j < Sort.Count; j++)
            {
                D = Sort[j];
                Dif = Math.Abs(Col.A - D.A) + Math.Abs(Col.R - D.R) + Math.Abs(Col.G - D.G) + Math.Abs(Col.B - D.B);
                if (Dif < LastDif)
                {
                    LastDif = Dif;
                    Pos = j;
                    if (LastDif == 0)
                    {
                        break;
                    }
                }
            }
            Index.Add(Col, Pos);
        }

        /// <summary>
        /// Counts how often each color occurs, reading B, G, R, A bytes row by row and skipping row
        /// padding.
        /// </summary>
        private static unsafe Dictionary<HCColor, int> GetColorList(HCImage NewImage, int Bits, bool MakeSafe, bool IncludeTransparent, out bool HasAlpha)
        {
            Dictionary<HCColor, int> CountList = new Dictionary<HCColor, int>();
            if (NewImage == null)
            {
                HasAlpha = false;
                return CountList;
            }
            int w = NewImage.Width;
            int h = NewImage.Height;
            HasAlpha = false;
            try
            {
                HCColor C;
                // The seeded transparent color starts with a count of 1.
                if (IncludeTransparent)
                {
                    C = HCColors.Transparent;
                    if (!CountList.ContainsKey(C))
                    {
                        HasAlpha = true;
                        CountList.Add(C, 1);
                    }
                }
                byte* CP = (byte*)NewImage.CreatePointerToData().ToPointer();
				int PM = NewImage.BytesPerRow - 4 * w;
                int A;
                for (int y = 0; y < h; y++)
                {
                    for (int x = 0; x < w; x++)
                    {
                        A = *(CP + 3);
                        // Under MakeSafe every pixel is counted as its opaque color. A pixel with
                        // alpha below 255 also registers the fully transparent version of its RGB,
                        // whose count stays 0.
                        if (MakeSafe)
                        {
                            if (A < 255)
                            {
                                C = new HCColor(0, *(CP + 2), CP[1], *(CP + 0));
                                if (!CountList.ContainsKey(C))
                                {
                                    HasAlpha = true;
                                    CountList.Add(C, 0);
                                }
                            }
                            C = new HCColor(255, *(CP + 2), CP[1], *(CP + 0));
                        }
                        else
                        {
                            C = new HCColor(*(CP + 3), *(CP + 2), CP[1], *(CP + 0));
                        }
                        // A new opaque color starts at 2 and a new translucent one at 0, with each
                        // later hit adding 1. So a color seen 3 times scores 4 if opaque and 2 if
                        // not, and translucent colors sort behind equally common opaque ones.
                        if (!CountList.ContainsKey(C))
                        {
                            if (C.A < 255)
                            {
                                HasAlpha = true;
                                CountList.Add(C, 0);
                            }
                            else
                            {
                                CountList.Add(C, 2);
                            }
                        }
                        else
                        {
                            CountList[C] = CountList[C] + 1;
                        }
                        CP += 4;
                    }
                    CP += PM;
                }
                NewImage.ReleasePointerToData();
            }
            catch
            {
                //If we get an error, just return an empty list, which will skip this image.
            }
            return CountList;
        }
    }
}
