/*
 * Describes a movie template by its icon, movie type and scale, title texts and size, and sets up
 * a given movie.
 */
using SolbeRia.Art;
using QuataRex.Animation;
using SolbeRia.Languages;

namespace JalveVel.Templates
{
    interface ITemplate
    {
        IDrawable Icon { get;}
        MovieTypes MovieType { get;}
        MovieScale MovieScale { get;}
        LangText Title { get; }
        LangText Text { get; }
        LangText TypeText { get; }
        HCSize Size { get; }
        void SetupMovie(Movie Scene);
    }
}
