using QuataRex.Animation;
using SolbeRia.Art;
using SolbeRia.Languages;

namespace JalveVel.Templates
{
	/// <summary>An empty movie that plays in browsers and as an app, fitted to the window.</summary>
	class UniversalBlank : ITemplate
	{
		public IDrawable Icon
		{
			get { return new Drawable(Icons.Movie); }
		}

		public MovieTypes MovieType
		{
			get { return MovieTypes.Universal; }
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
			get { return new LangText("~UniversalBlankText"); }
		}

		public LangText TypeText
		{
			get { return new LangText("~UniversalText"); }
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
