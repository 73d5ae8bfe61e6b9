using System.Drawing;
using System.Drawing.Drawing2D;

namespace SolbeRia.Art
{
	/// <summary>
	/// A 2D affine transform. Scale, Translate, Rotate and Multiply act after the transform so far;
	/// MultiplyBefore acts before it.
	/// </summary>
	public class HCMatrix
	{
		Matrix MyMatrix;

		public HCMatrix()
		{
			MyMatrix = new Matrix();
		}

		/// <summary>
		/// The elements in the order of a canvas transform: X' = A*X + C*Y + E, Y' = B*X + D*Y + F.
		/// </summary>
		public HCMatrix(double A, double B, double C, double D, double E, double F)
		{
			MyMatrix = new Matrix((float)A, (float)B, (float)C, (float)D, (float)E, (float)F);
		}

		HCMatrix(Matrix NewMatrix)
		{
			MyMatrix = NewMatrix;
		}

		public HCMatrix Duplicate()
		{
			return new HCMatrix(MyMatrix.Clone());
		}

		public void Multiply(HCMatrix Other)
		{
			MyMatrix.Multiply(Other.MyMatrix, MatrixOrder.Append);
		}

		public void MultiplyBefore(HCMatrix Other)
		{
			MyMatrix.Multiply(Other.MyMatrix, MatrixOrder.Prepend);
		}

		/// <summary>
		/// Angle in degrees, clockwise on screen.
		/// </summary>
		public void Rotate(double Angle)
		{
			MyMatrix.Rotate((float)Angle, MatrixOrder.Append);
		}

		public void RotateAt(double Angle, HCPointD Center)
		{
			MyMatrix.RotateAt((float)Angle, Center.ToWinPointF(), MatrixOrder.Append);
		}

		public void Scale(double X, double Y)
		{
			MyMatrix.Scale((float)X, (float)Y, MatrixOrder.Append);
		}

		public void Translate(double X, double Y)
		{
			MyMatrix.Translate((float)X, (float)Y, MatrixOrder.Append);
		}

		/// <summary>
		/// Transforms the points in place, rounding to whole pixels.
		/// </summary>
		public void TransformPoints(HCPoint[] Points)
		{
			PointF[] P = new PointF[Points.Length];
			for (int i = 0; i < P.Length; i++) P[i] = Points[i].ToWinPointF();
			MyMatrix.TransformPoints(P);
			for (int i = 0; i < P.Length; i++) Points[i] = new HCPoint((int)System.Math.Round(P[i].X), (int)System.Math.Round(P[i].Y));
		}

		public void TransformPoints(HCPointD[] Points)
		{
			PointF[] P = new PointF[Points.Length];
			for (int i = 0; i < P.Length; i++) P[i] = Points[i].ToWinPointF();
			MyMatrix.TransformPoints(P);
			for (int i = 0; i < P.Length; i++) Points[i] = new HCPointD(P[i].X, P[i].Y);
		}

		public Matrix ToWinMatrix()
		{
			return MyMatrix;
		}
	}
}
