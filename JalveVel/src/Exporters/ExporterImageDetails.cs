/*
 * Collects per-item facts for an export and keeps a running average of item sizes, whose
 * width-to-height ratio AveRatio reports.
 */
using SolbeRia.Art;
using QuataRex.Animation;

namespace JalveVel.Exporters
{
	internal class ExporterImageDetails
	{
		public double MaxZoom;
		public double MaxZoomX;
		public double MaxZoomY;
		private int TotalAve;
		public double AveWidth;
		public double AveHeight;
		
		public double AveRatio
		{
			get
			{
				// Returns 1 before any non-zero height has been averaged, avoiding a division by
				// zero.
				if (AveHeight == 0)
				{
					return 1;
				}
				return System.Math.Abs(AveWidth / AveHeight);
			}
		}
		public bool HasRotate;
		public bool HasMouseOver;
		public bool HasOpacity;
		public bool Loader;
		public bool Preload = true;
		public int ImageQuality = 100;
		public LibraryItemTypes ItemType;
		public bool IsShape;
		public bool BackgroundImage;
		public bool Embed;
		public ImageExport ImageExport;

		/// <summary>
		/// Running mean: with AveWidth 100 over one sample, adding 200 gives (100 * 1 + 200) / 2 =
		/// 150.
		/// </summary>
		public void AddAverageSize(double NewWidth, double NewHeight)
		{
			double TotalHeight = AveHeight * TotalAve + NewHeight;
			double TotalWidth = AveWidth * TotalAve + NewWidth;
			TotalAve++;
			AveWidth = TotalWidth / TotalAve;
			AveHeight = TotalHeight / TotalAve;
		}
	}
}
