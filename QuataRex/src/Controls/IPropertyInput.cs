/*
 * Internal contract for a property input that carries a settable LangText name.
 */
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;

namespace QuataRex.Controls
{
    internal interface IPropertyInput
    {
        LangText Name { get; set; }
    }
}
