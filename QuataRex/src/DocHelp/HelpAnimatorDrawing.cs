using SolbeRia;
using SolbeRia.Art;
using SolbeRia.Xml;

namespace QuataRex.DocHelp
{
	/// <summary>
	/// The program window with a drawing tab open beside the movie tab: layers, drawing editor and
	/// properties.
	/// </summary>
	class HelpAnimatorDrawing : HelpAnimator
	{
		public HelpAnimatorDrawing(XmlNode N, string NewImages) : base(N, NewImages)
		{
		}

		protected override int WindowHeight { get { return 535; } }

		protected override void RenderBody(HCGraphics Canvas, int X, ref int Y, int Width)
		{
			HelpRender.RenderTab(Canvas, new Drawable(Icons.Drawing), "~Drawing", new Drawable(Icons.Movie), Title, true, X, ref Y, Width);
			HelpRender.RenderAnimatorDrawing(Canvas, MyLibrary, MyEditor, MyProperties, X, ref Y, Width);
		}
	}
}
