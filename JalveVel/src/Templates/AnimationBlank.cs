using QuataRex.Animation;
using SolbeRia.Art;
using SolbeRia.Languages;

namespace JalveVel.Templates
{
	/// <summary>An empty animation or video of a given frame size.</summary>
	class AnimationBlank : ITemplate
	{
		HCSize MySize;

		public AnimationBlank(HCSize NewSize)
		{
			MySize = NewSize;
		}

		public IDrawable Icon
		{
			get { return new Drawable(Icons.Screen); }
		}

		public MovieTypes MovieType
		{
			get { return MovieTypes.AnimationOrVideo; }
		}

		public MovieScale MovieScale
		{
			get { return MovieScale.Fit; }
		}

		public LangText Title
		{
			get { return new LangText(MySize.Width + " x " + MySize.Height); }
		}

		public LangText Text
		{
			get { return new LangText("~AnimationBlankText"); }
		}

		public LangText TypeText
		{
			get { return new LangText("~AnimationOrVideoText"); }
		}

		public HCSize Size
		{
			get { return MySize; }
		}

		/// <summary>A white frame; the animation plays once, as a video does.</summary>
		public void SetupMovie(Movie Scene)
		{
			Scene.BackColor = HCColors.White;
			Scene.Loop = false;
		}
	}
}
