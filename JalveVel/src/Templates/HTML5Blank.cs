/*
 * Describes the template for a new, empty HTML5 movie: its icon, three LangText texts, a fixed 800
 * by 600 frame size with Fit scaling, and SetupMovie, which gives the scene a white background and
 * turns looping on.
 */
using QuataRex.Animation;
using SolbeRia.Art;
using SolbeRia.Languages;

namespace JalveVel.Templates
{
	/// <summary>An empty HTML5 movie fitted to the window.</summary>
	class HTML5Blank : ITemplate
	{
		public IDrawable Icon
		{
			get { return new Drawable(Icons.HTMLItem); }
		}

		public MovieTypes MovieType
		{
			get { return MovieTypes.HTML5; }
		}

		public MovieScale MovieScale
		{
			get { return MovieScale.Fit; }
		}

		public LangText Title
		{
			get { return new LangText("~Blank"); }
		}

		public LangText Text
		{
			get { return new LangText("~HTML5BlankText"); }
		}

		public LangText TypeText
		{
			get { return new LangText("~HTML5Text"); }
		}

		public HCSize Size
		{
			get { return new HCSize(800, 600); }
		}

		/// <summary>A white stage that keeps playing.</summary>
		public void SetupMovie(Movie Scene)
		{
			Scene.BackColor = HCColors.White;
			Scene.Loop = true;
		}
	}
}
