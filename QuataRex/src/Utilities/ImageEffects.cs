/*
 * Produces new HCImage copies with pixel effects applied: convolution filters, per-pixel colour
 * changes, an alpha-mask erase, flips and rotations, two perspective-style tilts and a flood fill.
 * The pointer-based effects return the input unchanged when ToNative() is null. Otherwise they
 * allocate an output of the needed size and take raw pointers with CreatePointerToData. They walk
 * each row as 4-byte pixels whose offsets 0, 1, 2 and 3 are used as blue, green, red and alpha,
 * adding BytesPerRow minus 4*width after each row to skip padding, then release the pointers with
 * ReleasePointerToData. Empty catch blocks swallow any exception in a pixel loop, so a failure
 * yields a partly written image rather than an error. Sharpen and Blur share the Apply
 * convolution, TiltX, TiltY and FloodFill stage pixels in HCColor arrays indexed [x, y], and
 * FloodFill drains a breadth-first queue through ProcessFillQueue.
 */
using System;
using System.Collections.Generic;
using SolbeRia;
using SolbeRia.Art;
using RotateFlipType = System.Drawing.RotateFlipType;

namespace QuataRex.Utilities
{
	/// <summary>
	/// Holds no state: every member is static and takes the image it works on as an argument.
	/// </summary>
	public class ImageEffects
	{
        /// <summary>
        /// The weights sum to 1, so Apply's division leaves a flat area unchanged. At a border the
        /// dropped neighbours shrink the divisor too: a corner keeps 5, -1 and -1, so a flat 90
        /// gives (5-1-1)*90/3 = 90.
        /// </summary>
        public static HCImage Sharpen(HCImage img)
        {
            // Centre weight 5 minus the four edge neighbours: a pixel of 100 surrounded by 80
            // becomes 5*100 - 4*80 = 180, so differences from the surroundings are amplified.
            int[,] kernel = {{ 0, -1, 0 },
                             { -1, 5, -1 },
                             { 0, -1, 0 }};
            return Apply(img, kernel);
        }

        /// <summary>
        /// The weights sum to 25, so an interior result is a weighted mean with the centre counting
        /// most; at a corner only the in-bounds weights 9, 3, 3 and 1 (sum 16) are used as the
        /// divisor.
        /// </summary>
        public static HCImage Blur(HCImage img)
        {
            // Example: a centre of 100 with all eight neighbours at 0 becomes 9*100/25 = 36.
            int[,] kernel = {{ 1, 3, 1 },
                             { 3, 9, 3 },
                             { 1, 3, 1 }};
            return Apply(img, kernel);
        }

        /// <summary>
        /// Convolves every channel of each pixel, alpha included, with the square kernel centred on
        /// that pixel, reading only from rimg and writing only to a new image of the same size.
        /// Neighbours outside the image are left out, and the sum is divided by the total weight of
        /// the neighbours actually used, so edge pixels are normalised over a partial kernel. Each
        /// channel is then clamped to 0..255.
        /// </summary>
        private static unsafe HCImage Apply(HCImage rimg, int[,] kernel)
        {
            // avoid crash if nativeimage is missing
            if (rimg.ToNative() == null)
                return rimg;
            // The kernel must be square with an odd side from 3 to 25, so it has a single centre
            // cell; anything else throws ArgumentException before any output image is allocated.
            int kernelSize = kernel.GetLength(0);
            if ((kernelSize != kernel.GetLength(1)) || (kernelSize < 3) || (kernelSize > 25) || (kernelSize % 2 == 0))
                throw new ArgumentException();

            // Half the side, rounded down: 3 gives 1 and 5 gives 2, so filter offsets run from
            // -filterOffset to +filterOffset around the pixel.
            int filterOffset = kernelSize >> 1;

            int width = rimg.Width;
            int height = rimg.Height;

            // create filtered image object
            HCImage fimg = new HCImage(width, height);

            int bytes = width * 4;
            int alpha, red, green, blue;
            int calc, loopW, loopH, loopFW, loopFH, bpp2;

            unsafe
            {
                // Lock the image Bits
                int pitch = rimg.BytesPerRow - 4 * width;
                // The output uses its own BytesPerRow, so its row padding may differ from the
                // source's.
                int dpitch = fimg.BytesPerRow - 4 * width;
                // srcPixel and dstPixel advance in step with x and y, so at each pixel they point
                // at (x, y) in their images; neighbours are reached by offsets from srcPixel, not
                // from the buffer start.
                byte* srcPixel = (byte*)rimg.CreatePointerToData().ToPointer();
                byte* dstPixel = (byte*)fimg.CreatePointerToData().ToPointer();
                byte* p;

                try
                {

                    for (int y = 0; y < height; ++y)
                    {
                        // inner loop start
                        for (int x = 0; x < width; ++x)
                        {

                            // calc collects the summed weights of the in-bounds neighbours and
                            // becomes the divisor.
                            calc = 0;
                            // ARGB
                            alpha = red = green = blue = 0;
                            loopH = loopW = loopFW = loopFH = 0;

                            // filter row
                            for (int filterY = 0; filterY < kernelSize; ++filterY)
                            {
                                // loopFH is the row offset from the centre and loopH the absolute
                                // row it reaches.
                                loopFH = filterY - filterOffset;
                                // Rows above the image are skipped; since loopH only grows with
                                // filterY, the first row past the bottom ends the filter rows with
                                // break.
                                loopH = y + loopFH;

                                // no filter for out of bound pixels
                                if (loopH < 0)
                                    continue;
                                else if (loopH >= height)
                                    break;

                                // filter row
                                for (int filterX = 0; filterX < kernelSize; ++filterX)
                                {
                                    loopFW = filterX - filterOffset;
                                    loopW = x + loopFW;
                                    // Columns left or right of the image contribute neither a
                                    // weight nor a value.
                                    if (loopW < 0 || loopW >= width)
                                        continue;

                                    bpp2 = kernel[filterY, filterX];
                                    // The weight is counted only for neighbours that are actually
                                    // used.
                                    calc += bpp2;

                                    // The offset is taken from the current pixel's pointer, so it
                                    // reaches the neighbour at (x + loopFW, y + loopFH). Each row
                                    // step is the source's BytesPerRow, row padding included.
                                    p = &srcPixel[(loopFH * rimg.BytesPerRow + loopFW * 4)];
                                    // Bytes 3, 2, 1 and 0 of the neighbour accumulate as alpha,
                                    // red, green and blue, each times the weight; the sums are
                                    // ints and can go negative with the Sharpen kernel.
                                    alpha += bpp2 * p[3];
                                    red += bpp2 * p[2];
                                    green += bpp2 * p[1];
                                    blue += bpp2 * *p;


                                } // end of filter row
                            } // end of filter column

                            // Integer division truncates toward zero; if the used weights sum to
                            // 0, the raw weighted sums are kept and only clamped below.
                            if (calc != 0)
                            {
                                alpha /= calc;
                                red /= calc;
                                green /= calc;
                                blue /= calc;
                            }

                            // Each channel is clamped: 180 stays 180, 300 becomes 255 and -40
                            // becomes 0.
                            p = dstPixel + 3;
                            if (alpha > 255)
                                *p = 255;
                            else
                                *p = alpha < 0 ? (byte)0 : (byte)alpha;

                            p = dstPixel + 2;
                            if (red > 255)
                                *p = 255;
                            else
                                *p = red < 0 ? (byte)0 : (byte)red;

                            p = dstPixel + 1;
                            if (green > 255)
                                *p = 255;
                            else
                                *p = green < 0 ? (byte)0 : (byte)green;

                            p = dstPixel;
                            if (blue > 255)
                                *p = 255;
                            else
                                *p = blue < 0 ? (byte)0 : (byte)blue;

                            // Moves both pointers to the next pixel of the row.
                            srcPixel += 4;
                            dstPixel += 4;
                        } // end of inner loop
                        // After the last pixel of a row, skipping the padding lands each pointer
                        // on the first pixel of the next row.
                        srcPixel += pitch;
                        dstPixel += dpitch;
                    } // end of column
                }
                catch
                {
                }
            }
            // Both images are released after the loop, including after a swallowed exception.
            fimg.ReleasePointerToData();
            rimg.ReleasePointerToData();
            return fimg;
        }


        // Grayscale
        public static unsafe HCImage Grayscale(HCImage NewImage)
        {
            // avoid crash if nativeimage is missing
            if (NewImage.ToNative() == null)
                return NewImage;

            int width = NewImage.Width;
            int height = NewImage.Height;
            HCImage FilterdIMage = new HCImage(width, height);
            try
            {
                byte RGB;
                // Padding bytes after each row of the input and of the output.
                int niPitch = NewImage.BytesPerRow - 4 * width;
                int fPitch = FilterdIMage.BytesPerRow - 4 * width;
                // pFilterdIMage reads from the input NewImage, and pNewImage writes into the
                // output FilterdIMage.
                byte* pFilterdIMage = (byte*)NewImage.CreatePointerToData().ToPointer();
                byte* pNewImage = (byte*)FilterdIMage.CreatePointerToData().ToPointer();
                for (int y = 0; y < height; y++)
                {
                    for (int x = 0; x < width; x++)
                    {
                        // Unweighted mean of red, green and blue with integer division; the
                        // maximum 765/3 = 255 fits a byte, and 10, 20, 31 give 61/3 = 20.
                        RGB = (byte)((pFilterdIMage[2] + pFilterdIMage[1] + pFilterdIMage[0]) / 3);
                        // Alpha is copied, so transparency is kept.
                        pNewImage[3] = pFilterdIMage[3];
                        pNewImage[2] = RGB;
                        pNewImage[1] = RGB;
                        pNewImage[0] = RGB;
                        pFilterdIMage += 4;
                        pNewImage += 4;
                    }
                    pFilterdIMage += niPitch;
                    pNewImage += fPitch;
                }
            }
            catch
            {
            }
            FilterdIMage.ReleasePointerToData();
            NewImage.ReleasePointerToData();
            return FilterdIMage;
        }

        // Negative
        public static unsafe HCImage Negative(HCImage NewImage)
        {
            // avoid crash if nativeimage is missing
            if (NewImage.ToNative() == null)
                return NewImage;

            int width = NewImage.Width;
            int height = NewImage.Height;
            HCImage FilterdIMage = new HCImage(width, height);
            try
            {
                int niPitch = NewImage.BytesPerRow - 4 * width;
                int fPitch = FilterdIMage.BytesPerRow - 4 * width;
                // As in Grayscale, pFilterdIMage walks the input and pNewImage the output.
                byte* pFilterdIMage = (byte*)NewImage.CreatePointerToData().ToPointer();
                byte* pNewImage = (byte*)FilterdIMage.CreatePointerToData().ToPointer();
                for (int y = 0; y < height; y++)
                {
                    for (int x = 0; x < width; x++)
                    {
                        pNewImage[3] = pFilterdIMage[3];
                        // Each colour channel becomes 255 minus itself, so 200 gives 55 and
                        // applying the effect twice restores the colours; alpha is copied.
                        pNewImage[2] = (byte)(255 - pFilterdIMage[2]);
                        pNewImage[1] = (byte)(255 - pFilterdIMage[1]);
                        pNewImage[0] = (byte)(255 - pFilterdIMage[0]);
                        pFilterdIMage += 4;
                        pNewImage += 4;
                    }
                    // These pitch steps skip the row padding after each row.
                    pFilterdIMage += niPitch;
                    pNewImage += fPitch;
                }
            }
            catch
            {
            }
            FilterdIMage.ReleasePointerToData();
            NewImage.ReleasePointerToData();
            return FilterdIMage;
        }

        // Noise
        public static unsafe HCImage Noise(HCImage NewImage, int Strength)
        {
            // avoid crash if nativeimage is missing
            if (NewImage.ToNative() == null)
                return NewImage;

            int width = NewImage.Width;
            int height = NewImage.Height;

            HCImage FilterdIMage = new HCImage(width, height);
            try
            {
                int niPitch = NewImage.BytesPerRow - 4 * width;
                int fPitch = FilterdIMage.BytesPerRow - 4 * width;
                byte* pFilterdIMage = (byte*)NewImage.CreatePointerToData().ToPointer();
                byte* pNewImage = (byte*)FilterdIMage.CreatePointerToData().ToPointer();
                int Value = 0;
                // Upper argument passed to Tools.Rnd.Next for each channel; for Strength 10 it is
                // 21, and the drawn value minus Strength is the offset added to the channel.
                int StrengthMax = Strength + Strength + 1;
                for (int y = 0; y < height; y++)
                {
                    for (int x = 0; x < width; x++)
                    {
                        pNewImage[3] = pFilterdIMage[3];
                        // Only pixels with nonzero alpha get new colours; for fully transparent
                        // ones just alpha is written, and their colour bytes keep whatever the new
                        // image started with.
                        if (pFilterdIMage[3] > 0)
                        {
                            // Red, blue and green each draw their own random value, so the
                            // channels vary independently; each result is clamped to 0..255.
                            Value = pFilterdIMage[2] - Strength + Tools.Rnd.Next(StrengthMax);
                            if (Value < 0) Value = 0;
                            if (Value > 255) Value = 255;
                            pNewImage[2] = (byte)Value;

                            Value = pFilterdIMage[0] - Strength + Tools.Rnd.Next(StrengthMax);
                            if (Value < 0) Value = 0;
                            if (Value > 255) Value = 255;
                            pNewImage[0] = (byte)Value;

                            Value = pFilterdIMage[1] - Strength + Tools.Rnd.Next(StrengthMax);
                            if (Value < 0) Value = 0;
                            if (Value > 255) Value = 255;
                            pNewImage[1] = (byte)Value;
                        }
                        pFilterdIMage += 4;
                        pNewImage += 4;
                    }
                    pFilterdIMage += niPitch;
                    pNewImage += fPitch;
                }
            }
            catch
            {
            }
            FilterdIMage.ReleasePointerToData();
            NewImage.ReleasePointerToData();
            return FilterdIMage;
        }

        // Tint
        public static unsafe HCImage Tint(HCImage NewImage, HCColor Col, int Strength)
        {
            // avoid crash if nativeimage is missing
            if (NewImage.ToNative() == null)
                return NewImage;

            int width = NewImage.Width;
            int height = NewImage.Height;
            // Each component of Col is scaled by Strength as a percentage and rounded with
            // Math.Round, which rounds halves to even; R 200 at Strength 25 gives 50.
            int mR = (int)Math.Round(Col.R * (Strength / (float)100));
            int mG = (int)Math.Round(Col.G * (Strength / (float)100));
            int mB = (int)Math.Round(Col.B * (Strength / (float)100));

            HCImage FilterdIMage = new HCImage(width, height);
            try
            {
                int niPitch = NewImage.BytesPerRow - 4 * width;
                int fPitch = FilterdIMage.BytesPerRow - 4 * width;
                byte* pFilterdIMage = (byte*)NewImage.CreatePointerToData().ToPointer();
                byte* pNewImage = (byte*)FilterdIMage.CreatePointerToData().ToPointer();
                int Value = 0;
                for (int y = 0; y < height; y++)
                {
                    for (int x = 0; x < width; x++)
                    {
                        pNewImage[3] = pFilterdIMage[3];
                        // Transparent pixels keep only their alpha.
                        if (pFilterdIMage[3] > 0)
                        {
                            // The offsets are added and clamped: 230 + 50 gives 255, and a
                            // negative Strength gives negative offsets that darken, floored at 0.
                            Value = pFilterdIMage[2] + mR;
                            if (Value < 0) Value = 0;
                            if (Value > 255) Value = 255;
                            pNewImage[2] = (byte)Value;

                            Value = pFilterdIMage[0] + mB;
                            if (Value < 0) Value = 0;
                            if (Value > 255) Value = 255;
                            pNewImage[0] = (byte)Value;

                            Value = pFilterdIMage[1] + mG;
                            if (Value < 0) Value = 0;
                            if (Value > 255) Value = 255;
                            pNewImage[1] = (byte)Value;
                        }
                        pFilterdIMage += 4;
                        pNewImage += 4;
                    }
                    pFilterdIMage += niPitch;
                    pNewImage += fPitch;
                }
            }
            catch
            {
            }
            FilterdIMage.ReleasePointerToData();
            NewImage.ReleasePointerToData();
            return FilterdIMage;
        }

        // Erase using mask
        public static unsafe HCImage Erase(HCImage NewImage, HCImage Mask)
        {
            // avoid crash if nativeimage is missing
            if (NewImage.ToNative() == null)
                return NewImage;
            int width = NewImage.Width;
            int height = NewImage.Height;

            HCImage FilterdIMage = new HCImage(width, height);
            try
            {
                int niPitch = NewImage.BytesPerRow - 4 * width;
                int fPitch = FilterdIMage.BytesPerRow - 4 * width;
                // The mask is walked with the source width and height, so it needs at least that
                // many pixels per row and that many rows; its own BytesPerRow supplies its
                // padding.
                int maskPitch = Mask.BytesPerRow - 4 * width;
                byte* pFilterdIMage = (byte*)NewImage.CreatePointerToData().ToPointer();
                // pDilaetedImage walks the mask in step with the input pixels.
                byte* pDilaetedImage = (byte*)Mask.CreatePointerToData().ToPointer();
                byte* pNewImage = (byte*)FilterdIMage.CreatePointerToData().ToPointer();
                int Value = 0;
                int Value2;
                for (int y = 0; y < height; y++)
                {
                    for (int x = 0; x < width; x++)
                    {
                        Value2 = pDilaetedImage[3];
                        // The mask's alpha is subtracted from the input alpha, floored at 0: 200
                        // minus 150 leaves 50, and a mask alpha of 255 erases the pixel
                        // completely; the mask's colours are not read.
                        Value = pFilterdIMage[3] - Value2;
                        if (Value < 0) Value = 0;
                        if (Value > 255) Value = 255;
                        pNewImage[3] = (byte)Value;
                        // Colour is copied only when some alpha remains.
                        if (Value > 0)
                        {
                            pNewImage[2] = pFilterdIMage[2];
                            pNewImage[1] = pFilterdIMage[1];
                            pNewImage[0] = pFilterdIMage[0];
                        }

                        pFilterdIMage += 4;
                        pNewImage += 4;
                        pDilaetedImage += 4;
                    }
                    pFilterdIMage += niPitch;
                    pNewImage += fPitch;
                    pDilaetedImage += maskPitch;
                }
            }
            catch
            {
            }
            FilterdIMage.ReleasePointerToData();
            NewImage.ReleasePointerToData();
            // The mask pointer is released too, after the other two.
            Mask.ReleasePointerToData();
            return FilterdIMage;
        }

        // Brighten
        public static unsafe HCImage Brighten(HCImage NewImage, int Value)
        {
            // avoid crash if nativeimage is missing
            if (NewImage.ToNative() == null)
                return NewImage;
            int width = NewImage.Width;
            int height = NewImage.Height;

            HCImage FilterdIMage = new HCImage(width, height);
            try
            {
                int r;
                int niPitch = NewImage.BytesPerRow - 4 * width;
                int fPitch = FilterdIMage.BytesPerRow - 4 * width;
                byte* pFilterdIMage = (byte*)NewImage.CreatePointerToData().ToPointer();
                byte* pNewImage = (byte*)FilterdIMage.CreatePointerToData().ToPointer();
                for (int y = 0; y < height; y++)
                {
                    for (int x = 0; x < width; x++)
                    {
                        pNewImage[3] = pFilterdIMage[3];
                        // Value is added to red, green and blue, each clamped: 250 + 10 gives 255
                        // and 5 - 10 gives 0, so a negative Value darkens; alpha is copied.
                        r = pFilterdIMage[2];
                        r = r + Value;
                        if (r < 0) r = 0;
                        if (r > 255) r = 255;
                        pNewImage[2] = (byte)r;
                        r = pFilterdIMage[1];
                        r = r + Value;
                        if (r < 0) r = 0;
                        if (r > 255) r = 255;
                        pNewImage[1] = (byte)r;
                        r = pFilterdIMage[0];
                        r = r + Value;
                        if (r < 0) r = 0;
                        if (r > 255) r = 255;
                        pNewImage[0] = (byte)r;
                        pFilterdIMage += 4;
                        pNewImage += 4;
                    }
                    pFilterdIMage += niPitch;
                    pNewImage += fPitch;
                }
            }
            catch
            {
            }
            FilterdIMage.ReleasePointerToData();
            NewImage.ReleasePointerToData();
            return FilterdIMage;
        }

        // Contrast
        public static unsafe HCImage Contrast(HCImage NewImage, int Value)
        {
            // avoid crash if nativeimage is missing
            if (NewImage.ToNative() == null)
                return NewImage;
            int width = NewImage.Width;
            int height = NewImage.Height;

            HCImage FilterdIMage = new HCImage(width, height);
            try
            {
                int r;
                int niPitch = NewImage.BytesPerRow - 4 * width;
                int fPitch = FilterdIMage.BytesPerRow - 4 * width;
                byte* pFilterdIMage = (byte*)NewImage.CreatePointerToData().ToPointer();
                byte* pNewImage = (byte*)FilterdIMage.CreatePointerToData().ToPointer();
                for (int y = 0; y < height; y++)
                {
                    for (int x = 0; x < width; x++)
                    {
                        pNewImage[3] = pFilterdIMage[3];
                        r = pFilterdIMage[2];
                        // Scales each channel's distance from 128 by (100 - Value)/100 and adds
                        // 128 back. Value 50 maps 228 to 178 and 28 to 78, Value 0 leaves the
                        // colours, and Value 100 gives 128 everywhere. A negative Value stretches
                        // the distance, with clamping cutting it at 0 and 255.
                        r = 128 + Tools.RoundDouble((r - 128) * ((100 - Value) / (double)100));
                        if (r < 0) r = 0;
                        if (r > 255) r = 255;
                        pNewImage[2] = (byte)r;
                        r = pFilterdIMage[1];
                        r = 128 + Tools.RoundDouble((r - 128) * ((100 - Value) / (double)100));
                        if (r < 0) r = 0;
                        if (r > 255) r = 255;
                        pNewImage[1] = (byte)r;
                        r = pFilterdIMage[0];
                        r = 128 + Tools.RoundDouble((r - 128) * ((100 - Value) / (double)100));
                        if (r < 0) r = 0;
                        if (r > 255) r = 255;
                        pNewImage[0] = (byte)r;

                        pFilterdIMage += 4;
                        pNewImage += 4;
                    }
                    pFilterdIMage += niPitch;
                    pNewImage += fPitch;
                }

            }
            catch
            {
            }
            FilterdIMage.ReleasePointerToData();
            NewImage.ReleasePointerToData();
            return FilterdIMage;
        }

        // Make a black shadow mask
        public static unsafe HCImage Shadow(HCImage NewImage)
        {
            // avoid crash if nativeimage is missing
            if (NewImage.ToNative() == null)
                return NewImage;

            int width = NewImage.Width;
            int height = NewImage.Height;

            HCImage FilterdIMage = new HCImage(width, height);
            try
            {
                byte Value;
                int niPitch = NewImage.BytesPerRow - 4 * width;
                int fPitch = FilterdIMage.BytesPerRow - 4 * width;
                byte* pFilterdIMage = (byte*)NewImage.CreatePointerToData().ToPointer();
                byte* pNewImage = (byte*)FilterdIMage.CreatePointerToData().ToPointer();
                for (int y = 0; y < height; y++)
                {
                    for (int x = 0; x < width; x++)
                    {
                        // Alpha times 6/10 with integer division: 255 gives 153 and 100 gives 60.
                        // With all colour bytes 0 the result is a black silhouette that follows
                        // the source alpha.
                        Value = (byte)((pFilterdIMage[3] * 6) / 10);
                        pNewImage[3] = Value;
                        pNewImage[2] = 0;
                        pNewImage[1] = 0;
                        pNewImage[0] = 0;
                        pFilterdIMage += 4;
                        pNewImage += 4;
                    }
                    pFilterdIMage += niPitch;
                    pNewImage += fPitch;
                }
            }
            catch
            {
            }
            FilterdIMage.ReleasePointerToData();
            NewImage.ReleasePointerToData();
            return FilterdIMage;
        }

        // Sepia
        public static unsafe HCImage Sepia(HCImage NewImage)
        {
            // avoid crash if nativeimage is missing
            if (NewImage.ToNative() == null)
                return NewImage;

            int width = NewImage.Width;
            int height = NewImage.Height;

            HCImage FilterdIMage = new HCImage(width, height);
            try
            {
                byte Intensity;
                int niPitch = NewImage.BytesPerRow - 4 * width;
                int fPitch = FilterdIMage.BytesPerRow - 4 * width;
                byte* pFilterdIMage = (byte*)NewImage.CreatePointerToData().ToPointer();
                byte* pNewImage = (byte*)FilterdIMage.CreatePointerToData().ToPointer();
                for (int y = 0; y < height; y++)
                {
                    for (int x = 0; x < width; x++)
                    {
                        pNewImage[3] = pFilterdIMage[3];
                        // Luma with weights 0.299, 0.587 and 0.114, truncated by the cast; the
                        // weights sum to 1, so the value stays within 0..255.
                        Intensity = (byte)(0.299 * pFilterdIMage[2] + 0.587 * pFilterdIMage[1] + 0.114 * pFilterdIMage[0]);
                        // Red is Intensity + 49, capped at 255 (206 is the last value where +49
                        // still fits); green is Intensity - 14 and blue is Intensity - 56, floored
                        // at 0. Intensity 100 gives 149, 86 and 44.
                        pNewImage[2] = (byte)(Intensity > 206 ? 255 : Intensity + 49);
                        pNewImage[1] = (byte)(Intensity < 14 ? 0 : Intensity - 14);
                        pNewImage[0] = (byte)(Intensity < 56 ? 0 : Intensity - 56);

                        pFilterdIMage += 4;
                        pNewImage += 4;
                    }
                    pFilterdIMage += niPitch;
                    pNewImage += fPitch;
                }
            }
            catch
            {
            }
            FilterdIMage.ReleasePointerToData();
            NewImage.ReleasePointerToData();
            return FilterdIMage;
        }

        /// <summary>
        /// No native-image check and no pointer walk: the duplicate is mirrored left to right by
        /// RotateNoneFlipX.
        /// </summary>
        public static HCImage FlipHorizontal(HCImage NewImage)
        {
            HCImage FilterdIMage = NewImage.Duplicate();
            FilterdIMage.RotateFlip(RotateFlipType.RotateNoneFlipX);
            return FilterdIMage;
        }

        /// <summary>
        /// RotateNoneFlipY mirrors the duplicate top to bottom.
        /// </summary>
        public static HCImage FlipVertical(HCImage NewImage)
        {
            HCImage FilterdIMage = NewImage.Duplicate();
            FilterdIMage.RotateFlip(RotateFlipType.RotateNoneFlipY);
            return FilterdIMage;
        }

        /// <summary>
        /// Rotate90FlipNone turns the duplicate 90 degrees clockwise, swapping its width and
        /// height.
        /// </summary>
        public static HCImage RotateClockwise(HCImage NewImage)
        {
            HCImage FilterdIMage = NewImage.Duplicate();
            FilterdIMage.RotateFlip(RotateFlipType.Rotate90FlipNone);
            return FilterdIMage;
        }

        /// <summary>
        /// Rotate270FlipNone turns the duplicate 90 degrees anticlockwise.
        /// </summary>
        public static HCImage RotateAnticlockwise(HCImage NewImage)
        {
            HCImage FilterdIMage = NewImage.Duplicate();
            FilterdIMage.RotateFlip(RotateFlipType.Rotate270FlipNone);
            return FilterdIMage;
        }                	

        /// <summary>
        /// Turns the image as if about a vertical axis. The output width shrinks to ceil(width*cos
        /// a), and each source column is placed at a horizontal position scaled by cos a. Each
        /// column is also squeezed vertically toward the middle, more the further it is from the
        /// near edge. Only the size of Amount sets the angle; its sign picks which side recedes.
        /// </summary>
        public static unsafe HCImage TiltX(HCImage NewImage, int Amount)
        {
            // avoid crash if nativeimage is missing
            if (NewImage.ToNative() == null)
                return NewImage;

            int width = NewImage.Width;
            int height = NewImage.Height;

            float heightPerc = 0;

            float yOffset = 0;
            int segment = 0;

            int key = 0;
            int ckey = 0;

            HCColor C1;
            HCColor C2;

            // Converts |Amount| degrees to radians; 60 gives pi/3, with cos 0.5 and sin about
            // 0.866.
            double a = Math.Abs(Amount) / 180D * Math.PI;
            // Width 100 at 60 degrees gives nw = 50.
            int nw = (int)Math.Ceiling(width * Math.Cos(a));
            HCImage FilterdIMage = new HCImage(nw, height);

            HCColor[,] SourceBitmap = new HCColor[NewImage.Width, NewImage.Height];

            // FilterMatrix collects the output and is sized like the source; only its first nw
            // columns are written out.
            HCColor[,] FilterMatrix = new HCColor[NewImage.Width, NewImage.Height];

            try
            {
                // pixel pitch of bitmap
                int niPitch = NewImage.BytesPerRow - 4 * width;

                // Lock the image Bits
                byte* srcPixelToCopy = (byte*)NewImage.CreatePointerToData().ToPointer();

                for (int Vih = 0; Vih < height; ++Vih)
                {
                    for (int XOr = 0; XOr < width; ++XOr)
                    {
                        // Bytes 3, 2, 1 and 0 of each pixel are passed to HCColor in that order.
                        SourceBitmap[XOr, Vih] = new HCColor(srcPixelToCopy[3], srcPixelToCopy[2], srcPixelToCopy[1], srcPixelToCopy[0]);
                        srcPixelToCopy += 4;
                    }
                    // next row
                    srcPixelToCopy += niPitch;
                }

            }
            catch
            {
            }
            // source bitmap is ready

            NewImage.ReleasePointerToData();

            key = 0;

            for (int x = 0; x < width; x++)
            {
                if (Amount < 0)
                {
                    key = x;
                    // For a negative Amount, key is x and columns are laid from the right end nw-1
                    // leftward, so x 0 lands at nw-1.
                    ckey = (int)Math.Round((nw - 1) - (key * Math.Cos(a)));
                }
                else
                {
                    key = (width - 1) - x;
                    // Otherwise key is the distance from the right edge: with width 100 at 60
                    // degrees, x 49 gives key 50 and ckey round(25.0) = 25.
                    ckey = (int)Math.Round(key * Math.Cos(a));
                }
                // Floors ckey at 0.
                if (ckey < 0) ckey = 0;

                // Columns with a larger key get shorter: key 0 keeps heightPerc 1, and key 50 at
                // 60 degrees gives 1 - 0.5*50*0.866/100 ≈ 0.783.
                heightPerc = (float)(1 - (0.5 * key * Math.Sin(a) / width));
                // Centres the shortened column: for height 100, yOffset ≈ (100 - 78.3)/2 ≈ 10.8,
                // so rows 0..99 land on about 11..88.
                yOffset = ((height - (heightPerc * height)) / 2);

                for (int y = 0; y < height; y++)
                {
                    // Several source rows can round to the same target row, which is where
                    // blending happens.
                    segment = (int)Math.Round((yOffset + y * heightPerc));
                    // A cell with nonzero alpha already holds a pixel, so the new one is averaged
                    // in with integer halves of each channel; otherwise it is written directly.
                    if (FilterMatrix[ckey, segment].A != 0)
                    {
                        // Reads source column (width-1)-x for either sign of Amount.
                        C1 = SourceBitmap[(width - 1) - x, y];
                        C2 = FilterMatrix[ckey, segment];

                        FilterMatrix[ckey, segment] = new HCColor(((C1.A + C2.A) / 2), ((C1.R + C2.R) / 2), ((C1.G + C2.G) / 2), ((C1.B + C2.B) / 2));
                    }
                    else
                        FilterMatrix[ckey, segment] = SourceBitmap[(width - 1) - x, y];
                }
            }

            try
            {
                // pixel pitch of bitmap
                int dstPitch = FilterdIMage.BytesPerRow - 4 * nw;

                // Lock the image Bits
                byte* dstPixel = (byte*)FilterdIMage.CreatePointerToData().ToPointer();

                // Copies the first nw columns of FilterMatrix into the output, row by row, as
                // alpha, red, green and blue.
                for (int y = 0; y < height; ++y)
                {
                    for (int x = 0; x < nw; ++x)
                    {
                        dstPixel[3] = (byte)FilterMatrix[x, y].A;
                        dstPixel[2] = (byte)FilterMatrix[x, y].R;
                        dstPixel[1] = (byte)FilterMatrix[x, y].G;
                        dstPixel[0] = (byte)FilterMatrix[x, y].B;

                        dstPixel += 4;
                    }
                    // next row
                    dstPixel += dstPitch;
                }
            }
            catch
            {
            }
            FilterdIMage.ReleasePointerToData();

            return FilterdIMage;
        }

        /// <summary>
        /// Works like TiltX with rows and columns exchanged: the output height is ceil(height*cos
        /// a), and each source row is placed at a vertical position scaled by cos a and narrowed
        /// toward the horizontal centre.
        /// </summary>
        public static unsafe HCImage TiltY(HCImage NewImage, int Amount)
        {
            // avoid crash if nativeimage is missing
            if (NewImage.ToNative() == null)
                return NewImage;

            int width = NewImage.Width;
            int height = NewImage.Height;

            float widthPerc = 0;

            float xOffset = 0;
            int segment = 0;

            int key = 0;
            int rkey = 0;

            HCColor C1;
            HCColor C2;

            double a = Math.Abs(Amount) / 180D * Math.PI;
            // Height 100 at 60 degrees gives nh = 50.
            int nh = (int)Math.Ceiling(height * Math.Cos(a));
            HCImage FilterdIMage = new HCImage(width, nh);

            HCColor[,] SourceBitmap = new HCColor[NewImage.Width, NewImage.Height];

            HCColor[,] FilterMatrix = new HCColor[NewImage.Width, NewImage.Height];

            try
            {
                // pixel pitch of bitmap
                int niPitch = NewImage.BytesPerRow - 4 * width;

                // Lock the image Bits
                byte* srcPixelToCopy = (byte*)NewImage.CreatePointerToData().ToPointer();

                for (int y = 0; y < height; ++y)
                {
                    for (int x = 0; x < width; ++x)
                    {
                        SourceBitmap[x, y] = new HCColor(srcPixelToCopy[3], srcPixelToCopy[2], srcPixelToCopy[1], srcPixelToCopy[0]);
                        srcPixelToCopy += 4;
                    }
                    // next row
                    srcPixelToCopy += niPitch;
                }

            }
            catch
            {
            }
            // source bitmap is ready

            NewImage.ReleasePointerToData();

            key = 0;

            for (int y = 0; y < height; ++y)
            {
                if (Amount < 0)
                {
                    key = y;
                    // For a negative Amount rows are laid from the bottom row nh-1 upward;
                    // otherwise a row's distance from the bottom edge is scaled by cos a.
                    rkey = (int)Math.Round((nh - 1) - (key * Math.Cos(a)));
                }
                else
                {
                    key = ((height - 1) - y);
                    rkey = (int)Math.Round(key * Math.Cos(a));
                }
                if (rkey < 0) rkey = 0;

                // Rows further from the near edge get narrower, by the same formula as TiltX's
                // heightPerc with height in place of width.
                widthPerc = (float)(1 - (0.5 * key * Math.Sin(a) / height));
                xOffset = ((width - (widthPerc * width)) / 2);

                for (int x = 0; x < width; ++x)
                {
                    segment = (int)Math.Round((xOffset + x * widthPerc));
                    // Averages into an occupied cell with integer halves, otherwise writes the
                    // source pixel; the source row read is (height-1)-y.
                    if (FilterMatrix[segment, rkey].A != 0)
                    {
                        C1 = SourceBitmap[x, (height - 1) - y];
                        C2 = FilterMatrix[segment, rkey];

                        FilterMatrix[segment, rkey] = new HCColor(((C1.A + C2.A) / 2), ((C1.R + C2.R) / 2), ((C1.G + C2.G) / 2), ((C1.B + C2.B) / 2));
                    }
                    else
                        FilterMatrix[segment, rkey] = SourceBitmap[x, (height - 1) - y];
                }
            }

            try
            {
                // pixel pitch of bitmap
                int dstPitch = FilterdIMage.BytesPerRow - 4 * width;

                // Lock the image Bits
                byte* dstPixel = (byte*)FilterdIMage.CreatePointerToData().ToPointer();
                // Only the first nh rows of FilterMatrix are copied to the output.
                for (int y = 0; y < nh; ++y)
                {
                    for (int x = 0; x < width; ++x)
                    {
                        dstPixel[3] = (byte)FilterMatrix[x, y].A;
                        dstPixel[2] = (byte)FilterMatrix[x, y].R;
                        dstPixel[1] = (byte)FilterMatrix[x, y].G;
                        dstPixel[0] = (byte)FilterMatrix[x, y].B;

                        dstPixel += 4;
                    }
                    // next row
                    dstPixel += dstPitch;
                }
            }
            catch
            {
            }
            FilterdIMage.ReleasePointerToData();

            return FilterdIMage;
        }

        /// <summary>
        /// Replaces with C the 4-connected region around (X, Y) whose colours match the colour at
        /// that point, within Tolerance. The work happens on a copy in CB, which is then written
        /// into a new image of the same size.
        /// </summary>
        public static unsafe HCImage FloodFill(HCImage NewImage, int X, int Y, HCColor C, int Tolerance)
        {
            // avoid crash if nativeimage is missing
            if (NewImage.ToNative() == null)
                return NewImage;

            int width = NewImage.Width;
            int height = NewImage.Height;

            HCImage FilterdIMage = new HCImage(width, height);

            // Working copy of the pixels indexed [x, y]; the fill changes only this array.
            HCColor[,] CB = new HCColor[NewImage.Width, NewImage.Height];
            try
            {
                // pixel pitch of bitmap
                int niPitch = NewImage.BytesPerRow - 4 * width;
                // Lock the image Bits
                byte* srcPixelToCopy = (byte*)NewImage.CreatePointerToData().ToPointer();

                for (int y = 0; y < height; ++y)
                {
                    for (int x = 0; x < width; ++x)
                    {
                        CB[x, y] = new HCColor(srcPixelToCopy[3], srcPixelToCopy[2], srcPixelToCopy[1], srcPixelToCopy[0]);
                        srcPixelToCopy += 4;
                    }
                    // next row
                    srcPixelToCopy += niPitch;
                }
            }
            catch
            {
            }

            // bitmap is ready

            NewImage.ReleasePointerToData();

            // The reference colour is read with GetColor after the pointer is released; X and Y
            // must lie inside the image, since they also index AddedPoints.
            HCColor BackColor = NewImage.GetColor(X, Y);
            HCColor ForeColor = C;

            Queue<HCPoint> PointQueue = new Queue<HCPoint>();

            // Marks each point once it has been queued, sized like CB. Because no point is queued
            // twice, the fill ends even when C equals the reference colour.
            bool[,] AddedPoints = new bool[CB.GetUpperBound(0) + 1, CB.GetUpperBound(1) + 1];

            HCPoint StartPoint = new HCPoint(X, Y);
            PointQueue.Enqueue(StartPoint);
            AddedPoints[StartPoint.X, StartPoint.Y] = true;

            // Each call dequeues exactly one point, so the loop runs until every queued point has
            // been tested.
            while (PointQueue.Count > 0)
            {
                ProcessFillQueue(CB, ForeColor, BackColor, Tolerance, PointQueue, AddedPoints);
            }
            try
            {
                // pixel pitch of bitmap
                int dstPitch = FilterdIMage.BytesPerRow - 4 * width;
                // Lock the image Bits
                byte* dstPixel = (byte*)FilterdIMage.CreatePointerToData().ToPointer();
                for (int y = 0; y < height; ++y)
                {
                    for (int x = 0; x < width; ++x)
                    {
                        dstPixel[3] = (byte)CB[x, y].A;
                        dstPixel[2] = (byte)CB[x, y].R;
                        dstPixel[1] = (byte)CB[x, y].G;
                        dstPixel[0] = (byte)CB[x, y].B;


                        dstPixel += 4;
                    }
                    // next row
                    dstPixel += dstPitch;
                }
            }
            catch
            {
            }

            FilterdIMage.ReleasePointerToData();
            return FilterdIMage;
        }

        // private methods
        private static void ProcessFillQueue(HCColor[,] CB, HCColor ForeColor, HCColor BackColor, int Tolerance, Queue<HCPoint> PointQueue, bool[,] AddedPoints)
        {
            // Takes the oldest queued point, giving a breadth-first spread from (X, Y).
            HCPoint Point = PointQueue.Dequeue();
            HCColor cc = CB[Point.X, Point.Y];

            // && binds tighter than ||, so a pixel matches when it equals BackColor, or when
            // Tolerance > 0 and each of A, R, G and B is within plus or minus Tolerance. For
            // example, BackColor R 100 with Tolerance 10 accepts R 90 to 110; with Tolerance 0
            // only an exact match counts.
            if ((cc == BackColor) || ((Tolerance > 0) && ((cc.A >= (BackColor.A - Tolerance)) && (cc.A <= (BackColor.A + Tolerance)))) && (cc.R >= (BackColor.R - Tolerance)) && (cc.R <= (BackColor.R + Tolerance)) && ((cc.G >= (BackColor.G - Tolerance)) && (cc.G <= (BackColor.G + Tolerance))) && ((cc.B >= (BackColor.B - Tolerance)) && (cc.B <= (BackColor.B + Tolerance))))

            {
                // A matching pixel is recoloured; a non-matching one is simply dropped, keeps its
                // colour and stops the spread in that direction.
                CB[Point.X, Point.Y] = ForeColor;

                // Only the four neighbours above, below, left and right are considered; diagonals
                // are never reached directly.
                HCPoint[] Points = new HCPoint[]{new HCPoint(Point.X, Point.Y-1),
                new HCPoint(Point.X, Point.Y+1),
                new HCPoint(Point.X-1, Point.Y),
                new HCPoint(Point.X+1, Point.Y)};

                foreach (HCPoint p in Points)
                {
                    // Keeps neighbours within the bounds of CB.
                    if (p.X >= 0 && p.Y >= 0 &&
                        p.X <= CB.GetUpperBound(0) &&
                        p.Y <= CB.GetUpperBound(1))
                    {
                        // Each neighbour is queued at most once, even if several filled pixels
                        // border it.
                        if (!AddedPoints[p.X, p.Y])
                        {
                            AddedPoints[p.X, p.Y] = true;
                            PointQueue.Enqueue(p);
                        }
                    }
                }


            }

        }

    }
}
