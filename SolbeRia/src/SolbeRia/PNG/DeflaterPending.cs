/*
 * Holds pending deflate output in a buffer of 65536 bytes.
 */
using ICSharpCode.SharpZipLib.Zip.Compression;

namespace SolbeRia.PNG
{
    internal class DeflaterPending : PendingBuffer
    {
        public DeflaterPending() : base(65536) { }
    }
}
