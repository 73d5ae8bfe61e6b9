namespace SolbeRia.PNG
{
    /// <summary>
    /// Sets the stragegy to use while deflating data.
    /// </summary>
    public enum DeflateStrategy
    {
        /// <summary>
        /// The default strategy.
        /// </summary>
        Default = 0,
        
        /// <summary>
        /// The filtered strategy.
        /// </summary>
        Filtered = 1,
        
        /// <summary>
        /// Huffman compression only.
        /// </summary>
        HuffmanOnly = 2
    }
}
