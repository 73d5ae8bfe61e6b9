/*
 * A width and height in doubles, stored without checks, so negative or NaN values are kept as
 * given.
 */
namespace SolbeRia.Art
{
	public struct HCSizeD
	{
		double MyWidth, MyHeight;

		public HCSizeD(double NewWidth, double NewHeight)
		{
			MyWidth = NewWidth;
			MyHeight = NewHeight;
		}

		public double Width
		{
			get { return MyWidth; }
			set { MyWidth = value; }
		}

		public double Height
		{
			get { return MyHeight; }
			set { MyHeight = value; }
		}
	}
}
