using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Xml;

namespace QuataRex.DocHelp
{
	/// <summary>
	/// The program window with a timeline tab open beside the movie tab.
	/// </summary>
	class HelpAnimatorTimeline : HelpAnimator
	{
		public HelpAnimatorTimeline(XmlNode N, string NewImages) : base(N, NewImages)
		{
		}

		protected override void RenderBody(HCGraphics Canvas, int X, ref int Y, int Width)
		{
			HelpRender.RenderTab(Canvas, new Drawable(Icons.Timeline), "~Timeline", new Drawable(Icons.Movie), Title, true, X, ref Y, Width);
			HelpRender.RenderAnimator(Canvas, MyTimeline, MyLibrary, MyEditor, MyProperties, X, ref Y, Width);
		}
	}
}
