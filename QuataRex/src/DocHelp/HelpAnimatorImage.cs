using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Xml;

namespace QuataRex.DocHelp
{
	/// <summary>
	/// The program window with an image tab open beside the movie tab: image editor and properties.
	/// </summary>
	class HelpAnimatorImage : HelpAnimator
	{
		public HelpAnimatorImage(XmlNode N, string NewImages) : base(N, NewImages)
		{
		}

		protected override int WindowHeight { get { return 535; } }

		protected override void RenderBody(HCGraphics Canvas, int X, ref int Y, int Width)
		{
			HelpRender.RenderTab(Canvas, new Drawable(Icons.Photo), "~Image", new Drawable(Icons.Movie), Title, true, X, ref Y, Width);
			HelpRender.RenderAnimatorImage(Canvas, MyEditor, MyProperties, X, ref Y, Width);
		}
	}
}
