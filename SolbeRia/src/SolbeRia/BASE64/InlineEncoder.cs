/*
 * Encodes an image as PNG base64 through an in-memory stream and throws when the string exceeds a
 * configured length limit.
 */
using System;
using System.IO;
using SolbeRia.Languages;

namespace SolbeRia.BASE64
{
    class InlineEncoder
    {
        public string Convert(HCImage C)
        {
            string Result;

            var ms = new MemoryStream();

            C.Save(ms, HCImageFormats.Png);

            Result = System.Convert.ToBase64String(ms.ToArray());
            ms.Close();
            ms.Dispose();

            int MaxSize = SoftwareSettings.GetInteger("MaxBase64Size", 48);
            // The limit counts thousands of characters, so 48 rejects strings over 48,000, and
            // zero or below skips the check.
            if (MaxSize > 0)
            {
                if (Result.Length > MaxSize * 1000)
                {
                    throw new HiddenException(Lang.Get("ErrorBase64TooLarge", Result.Length / 1000, MaxSize));
                }
            }
            return Result;
        }
    }
}
