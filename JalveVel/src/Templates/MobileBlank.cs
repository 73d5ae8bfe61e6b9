/*
 * Describes the template for a new, empty mobile app of the size and device name given to the
 * constructor, scaled with Fit; SetupMovie gives the scene a white background and turns looping
 * on.
 */
using QuataRex.Animation;
using SolbeRia.Art;
using SolbeRia.Languages;

namespace JalveVel.Templates
{
	/// <summary>An empty app for a device screen of a given size.</summary>
	class MobileBlank : ITemplate
	{
		HCSize MySize;
		LangText MyName;

		public MobileBlank(HCSize NewSize, LangText NewName)
		{
			MySize = NewSize;
			MyName = NewName;
		}

		public IDrawable Icon
		{
			get { return new Drawable(Icons.Computer); }
		}

		public MovieTypes MovieType
		{
			get { return MovieTypes.MobileApp; }
		}

		public MovieScale MovieScale
		{
			get { return MovieScale.Fit; }
		}

		public LangText Title
		{
			// The title joins the name and the size; for example, a name "Phone" with size 320 x
			// 480 gives "Phone 320 x 480".
			get { return new LangText(MyName.Text + " " + MySize.Width + " x " + MySize.Height); }
		}

		public LangText Text
		{
			get { return new LangText("~MobileBlankText"); }
		}

		public LangText TypeText
		{
			get { return new LangText("~MobileAppText"); }
		}

		public HCSize Size
		{
			get { return MySize; }
		}

		/// <summary>A white screen that keeps playing.</summary>
		public void SetupMovie(Movie Scene)
		{
			Scene.BackColor = HCColors.White;
			Scene.Loop = true;
		}
	}
}
