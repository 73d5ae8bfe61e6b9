/*
 * Names three timeline line kinds: loop, transition and play.
 */
using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Languages;

namespace JalveVel.Controls
{
    enum TimelineLineTypes
    {
        Loop,
        Transition,
        Play
    }
}
