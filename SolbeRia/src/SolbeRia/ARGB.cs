namespace SolbeRia
{
    /// <summary>
    /// Byte positions of each channel in a packed colour, with blue in the lowest byte.
    /// </summary>
    public class ARGB
    {
        public const short A = 3;
        public const short R = 2;
        public const short G = 1;
        public const short B = 0;
    }
}
