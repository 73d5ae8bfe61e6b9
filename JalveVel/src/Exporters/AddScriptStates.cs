/*
 * Lists states: none, inside comments, or inside single or double quotes.
 */
using QuataRex.Animation;

namespace JalveVel.Exporters
{
    enum AddScriptStates
    {
        None,
        InComment,
        InMultiComment,
        InSingleQuote,
        InDoubleQuote,
    }
}
