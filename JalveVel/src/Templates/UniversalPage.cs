using QuataRex.Animation;
using SolbeRia.Art;
using SolbeRia.Languages;

namespace JalveVel.Templates
{
	/// <summary>A web page: the width fills the window and the page scrolls down.</summary>
	class UniversalPage : ITemplate
	{
		public IDrawable Icon
		{
			get { return new Drawable(Icons.Page); }
		}

		public MovieTypes MovieType
		{
			get { return MovieTypes.Universal; }
		}

		public MovieScale MovieScale
		{
			get { return MovieScale.HorizontalDocument; }
		}

		public LangText Title
		{
			get { return new LangText("~Page"); }
		}

		public LangText Text
		{
			get { return new LangText("~UniversalPageText"); }
		}

		public LangText TypeText
		{
			get { return new LangText("~UniversalText"); }
		}

		public HCSize Size
		{
			get { return new HCSize(1000, 1500); }
		}

		/// <summary>A white page that stops at its last frame.</summary>
		public void SetupMovie(Movie Scene)
		{
			Scene.BackColor = HCColors.White;
			Scene.Loop = false;
		}
	}
}
