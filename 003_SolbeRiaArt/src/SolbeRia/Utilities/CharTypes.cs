namespace SolbeRia.Utilities
{
    /// <summary>
    /// Unknown is 0 and None is 1, so a zeroed value reads as Unknown rather than None.
    /// </summary>
    public enum CharTypes
    {
        Unknown,
        None,
        DoubleQuote,
        SingleQuote,
        SimpleNote,
        ComplexNote,
        Symbol,
        Word,
        CustomWord,
        HTMLNote,
        String,
        Keyword,
        Operator,
        Number,
        Range,
        Bit,
        Comment,
        Enumerated,
        CodeReference,
        Print
    }
}
