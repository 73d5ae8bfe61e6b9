/*
 * Copies pixels between an HCImage's 4-byte-per-pixel buffer and flat arrays, walking each row and
 * skipping its stride padding; the data pointer is released when done.
 */
using SolbeRia.Art;

namespace SolbeRia;

class GIFTools
{
    public unsafe static byte[] GetPixels(HCImage NewImage)
    {
        int W = NewImage.Width, H = NewImage.Height;
        // Three bytes per pixel in row order, taken from each pixel's bytes 2, 1 and 0 in that
        // order; byte 3 is dropped.
        byte[] Bytes = new byte[3 * W * H];//RGB
        int Index = 0;
        int Stride = NewImage.BytesPerRow - 4 * W;
        byte* ptr = (byte*)NewImage.CreatePointerToData();
        for (int y = 0; y < H; y++)
        {
            int x = 0;
            while (x < W)
            {
                Bytes[Index++] = ptr[2];
                Bytes[Index++] = ptr[1];
                Bytes[Index++] = ptr[0];
                x++;
                ptr += 4;
            }
            ptr += Stride;
        }
        NewImage.ReleasePointerToData();
        return Bytes;
    }

    public unsafe static void SetPixels(HCImage NewImage, int[] pixels)
    {
        int W = NewImage.Width, H = NewImage.Height;
        int Index = 0;
        int Value = 0;
        int y, x;
        int Stride = NewImage.BytesPerRow - 4 * W;
        byte* ptr = (byte*)NewImage.CreatePointerToData();
        for (y = 0; y < H; y++)
        {
            x = 0;
            while (x < W)
            {
                // Bits 16-23 go to byte 2, bits 8-15 to byte 1 and bits 0-7 to byte 0, so 0x123456
                // gives 0x12, 0x34 and 0x56; byte 3 is set to 255. The pixels array needs W * H
                // values.
                Value = pixels[Index++];
                ptr[3] = (byte)255;
                ptr[2] = (byte)((Value >> 16) & 0xff);
                ptr[1] = (byte)((Value >> 8) & 0xff);
                ptr[0] = (byte)((Value >> 0) & 0xff);
                x++;
                ptr += 4;
            }
            ptr += Stride;
        }
        NewImage.ReleasePointerToData();
    }
}
