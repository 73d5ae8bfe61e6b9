namespace SolbeRia.Utilities
{
    /// <summary>
    /// Unknown is 0 and None is 1, so a zeroed value reads as Unknown rather than None.
    /// </summary>
    public enum CharTypes
    {
        // Second names stand first: under Mono, ToString returns the name its search of the sorted values meets, and this order makes that the first name.
        Comment = SimpleNote,
        Operator = Symbol,
        Unknown = 0,
        None,
        DoubleQuote,
        SingleQuote,
        SimpleNote,
        ComplexNote,
        Symbol,
        Word,
        CustomWord,
        HTMLNote,
        Keyword,
        Number,
        Range,
        Bit,
        Enumerated,
        Print,
        /// <summary>
        /// The code parser's names: a quoted string, a comment, an operator sign and one of the
        /// extra words the program adds.
        /// </summary>
        String = DoubleQuote,
        CodeReference = CustomWord
    }
}
